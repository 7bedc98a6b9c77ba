/*
 * Image field holding a content type, a data reference string, and binary data moved through
 * ISequentialStream. GetData returns a one-byte bool.
 */
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XFA
{
    public interface IImageField : IFormField
    {
        string ContentType
        {
            set; get;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetData(ISequentialStream pData);
        void SetData(ISequentialStream pData);
        string DataRef
        {
            set; get;
        }
    }
}
