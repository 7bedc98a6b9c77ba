/*
 * Enumerations shared by the XFA form interfaces: presence, check state, field kinds and form node
 * kinds.
 */
namespace GARRIMEX.NET.XFA
{
    public enum attr_presence
    {
        attr_presence_visible = 0,
        attr_presence_invisible = 1,
        attr_presence_hidden = 2
    };

    public enum check_state
    {
        check_state_off = 0,
        check_state_on = 1,
        check_state_neutral = 2
    };

    /// <summary>
    /// Each field_type above undefined is a distinct power of two from 0x1 to 0x200, so kinds can
    /// be OR'd into one mask. For example, text | numeric gives 0x14, and undefined (0) sets no
    /// bit.
    /// </summary>
    public enum field_type
    {
        field_type_undefined = 0x0,
        field_type_button = 0x1,
        field_type_check_button = 0x2,
        field_type_text = 0x4,
        field_type_datetime = 0x8,
        field_type_numeric = 0x10,
        field_type_password = 0x20,
        field_type_choice = 0x40,
        field_type_signature = 0x80,
        field_type_barcode = 0x100,
        field_type_image = 0x200
    };

    public enum form_node
    {
        form_node_group = 1,
        form_node_rgroup = 2,
        form_node_field = 3
    };
}
