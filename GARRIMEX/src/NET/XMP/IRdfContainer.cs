using System;
using System.Linq;

namespace GARRIMEX.NET.XMP
{
    /// <summary>
    /// RDF Bag, Seq or Alt container with items indexed from 0 to Count - 1.
    /// </summary>
    public interface IRdfContainer
    {
        rdf_cont_type Type { get; }
        uint Count { get;  }

        IRdfProperty Item(uint ind);

        // append a new property. The type of value depends upon the container type (see IXMPContainer::Type).
        // The value may be considered nested under an 'rdf:li' array element.
        IRdfProperty Add();

        /// <summary>
        /// Changes the item order, which matters for Seq containers.
        /// </summary>
        void Move(uint from, uint to);
        void Remove(uint ind);
    }
}
