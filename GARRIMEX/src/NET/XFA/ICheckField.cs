/*
 * Check field with a settable check_state, a read-only default state, and a name for each state.
 */
namespace GARRIMEX.NET.XFA
{
    public interface ICheckField : IFormField
    {
        check_state State { set; get; }
        check_state DefaultState { get; }

        string GetStateName(check_state eState);
    }
}
