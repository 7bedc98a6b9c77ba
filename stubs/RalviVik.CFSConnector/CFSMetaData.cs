// Stand-in for the CFS connector's metadata types (customer id, product type, version, system data):
// they only take what the log collector passes; the folder stand-in sends nothing of them.
namespace RalviVik.CFSConnector
{
    public enum DWProductTypes
    {
    }

    public class DWVersion
    {
        public DWVersion(string version)
        {
        }
    }

    public class CFSMetaData
    {
        public CFSMetaData(string customerID, DWProductTypes productType, DWVersion version)
        {
        }
    }

    public class CFSSystemData_Default
    {
    }
}
