/*
 * Declares a layout document on top of IBaseDocument. It has a reference document and an indexed
 * page list that supports add, insert, move and remove. It also has factories for decoration
 * elements, providers and packages.
 */
using System.Linq;

using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.Layout
{
    public interface IDocument : IBaseDocument
    {
	    IBaseDocument GetRefDoc();
	    void SetRefDoc(IBaseDocument pDoc);

	    uint GetPageCount();
	    IPage GetPage(uint ind);
	    IPage AddPage(double w,double h);
	    IPage InsertPage(uint to,double w,double h);
	    void MovePage(uint from,uint to);
	    void RemovePage(uint ind);
	    uint IndexOfPage(IPage pPage);

	    IDecoElement CreateDeco();

	    IProvider CreateProvider(prov_type t);

	    IPackage CreatePackage();

	    ILayer GetLayers(uint opt);
	    void ImportNavigation(uint opt);
    }
}
