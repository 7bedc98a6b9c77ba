/*
 * Communication contact with number, URI and format strings.
 */
using GARRIMEX;

namespace GARRIMEX.NET.EInvoice
{
	public interface ICommCont
	{
		string Number { get; set; }
		string URI { get; set; }
		string Format { get; set; }
	}

}
