/*
 * Declares a provider holding an indexed, titled list of child providers that are added by type,
 * moved or removed.
 */
using GARRIMEX.NET.Graphics;
using GARRIMEX.NET.Viewer;

namespace GARRIMEX.NET.Layout
{
    public interface IMultiProvider : IProvider
    {
	    uint GetCount();
	    IProvider GetItem(uint ind);
	    IProvider AddItem(prov_type t);
	    void MoveItem(uint from,uint to);
	    void RemoveItem(uint ind);
	    string GetItemTitle(uint ind);
	    void SetItemTitle(uint ind,string t);
    };
}
