/*
 * Exposes a code element whose value is a transport_means_code member.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
  public interface ITransportCode : ICodeElement
  {
    transport_means_code Code { set; get; }
  }
}
