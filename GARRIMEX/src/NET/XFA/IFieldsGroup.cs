using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XFA
{
    /// <summary>
    /// A repeating subform; Item holds instances 0 to Count - 1.
    /// </summary>
    public interface IFieldsGroup : IFormNode
    {
        uint Count { get; }  // nuber of /subform instances
        IFormNode Item(uint idx);

        /// <summary>
        /// With bMerge set, the current instance is merged into the document before the new one is
        /// added.
        /// </summary>
        IFormNode AddInstance (string str, [MarshalAs(UnmanagedType.U1)] bool bMerge); // bMerge -> current instance goes to document (if any)

        void RemoveInstance(string str, uint idx);      
    }
}
