/*
 * Creates a new default Recognizer on every call.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing.Steps
{
	internal class RecognizerFactory : IRecognizerFactory
    {
		public IRecognizer Create()
		{
			return new Recognizer();
		}
    }
}
