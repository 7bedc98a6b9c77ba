namespace UiPath
{
    using System.Runtime.InteropServices;

    // Coclasses that UiFactory only names for their class id (GetTypedObjectForIUnknown); the
    // objects are used through their coclass interfaces. Ids: placeholders, the tree holds no copy
    // of these class ids in the type library.

    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("AF73867C-0E13-47A2-8875-A0F4B4D7CBDC"), ComSourceInterfaces("UiPath.IUiNodeEvents\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class UiNodeClass
    {
    }

    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("A7D38504-41B7-4D8A-9B8E-B5D0D2608F72"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class UiRegionClass
    {
    }

    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("ECBA8B04-4BD1-472C-938C-15F66598F0C1"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class UiNodeMonitorClass
    {
    }

    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("1B822AA9-527D-40AF-A476-97CB24E88B15"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class UiScrapeOptionsClass
    {
    }
}
