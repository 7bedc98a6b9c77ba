/*
 * Serves OCR results over HTTP through a WCF web host. A page of a document is recognized as XML
 * and returned with a stylesheet instruction, and the XSLT and CSS that instruction relies on are
 * served from embedded resources. UploadDocument is not supported.
 */
namespace RalviVik.OCR.Services.OCRService
{
	using System;
	using System.Linq;
	using System.Reflection;
	using System.ServiceModel;
	using System.ServiceModel.Channels;
	using System.ServiceModel.Web;
	using System.Xml.Linq;

	using RalviVik.OCR.Services;
	using System.Text;

	public class HttpOcrService : IHttpOcrService
	{
		#region implemented members of the IHttpOcrService interface

		public Message GetTextHtml(string document, int pageNumber)
		{
			var service = new OCRService.Service();
			// The document string becomes a LocalDocument under a fresh random id, so each request
			// is handled as a new document.
			var inputDoc = new LocalDocument(Guid.NewGuid(), document);
			ResultXmlText result = service.GetTextXml(inputDoc, pageNumber, null);

			// The processing instruction points the client at ./textshot2html.xslt, which
			// GetTextshot2Html serves, so a browser can transform the returned XML.
			XProcessingInstruction styleLink = new XProcessingInstruction("xml-stylesheet", new StringBuilder("type=\"text/xsl\" href=\"", 256).Append("./textshot2html.xslt").Append("\"").ToString());
			XDocument xdoc = new XDocument(styleLink, result.Result);
			return WebOperationContext.Current.CreateTextResponse(xdoc.ToString(), "text/xml");
		}

		public static ServiceHost CreateHttpService(string baseUri)
		{
			return new WebServiceHost(typeof(HttpOcrService), new Uri(baseUri));
		}

		private static string GetResourceStreamText(string resourceName)
		{
			var serviceAssembly = Assembly.GetAssembly(typeof(HttpOcrService));
			// Manifest resource names carry a namespace prefix, so the first name ending with the
			// requested name is chosen.
			var name = serviceAssembly.GetManifestResourceNames().FirstOrDefault(manifestName => manifestName.EndsWith(resourceName));
			var resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
			using (var reader = new System.IO.StreamReader(resourceStream))
			{
				return reader.ReadToEnd();
			}
		}

		public Message GetTextshot2Html()
		{
			string contents = GetResourceStreamText("textshot2html.xslt");
			return WebOperationContext.Current.CreateTextResponse(contents, "text/xml");
		}

		public Message GetTextshotCss()
		{
			string contents = GetResourceStreamText("textshot.css");
			return WebOperationContext.Current.CreateTextResponse(contents, "text/css");
		}

		public Message UploadDocument(System.IO.Stream input)
		{
			throw new NotSupportedException();
		}

		#endregion

	}
}
