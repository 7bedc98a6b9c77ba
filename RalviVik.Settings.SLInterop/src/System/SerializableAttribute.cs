/*
 * Declares a marker attribute with no data for classes, enums, structs and delegates, which
 * derived types do not inherit.
 */
namespace System {
    using System;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Struct | AttributeTargets.Delegate, Inherited = false)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class SerializableAttribute : Attribute {
        public SerializableAttribute() {
        }
    }
}
