/*
 * Managed contract for fetching external resources and nested providers by URL.
 */
using GARRIMEX;


namespace GARRIMEX.NET.SVG
{
    public interface ILoadProvider
    {
        ISequentialStream GetExtResource(string sURL);
        ILoadProvider GetResourceProvider(string sURL);
    }

}
