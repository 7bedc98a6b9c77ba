/*
 * Text recognition of one hashed source image into document content, with a factory that creates
 * recognizers.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing.Steps
{
    internal interface IRecognizer
    {
        RalviVik.DocumentContentProcessing.DocumentContent Recognize(HashedFileInfo sourceImageFile, ProcessingSettings settings);
    }

    internal interface IRecognizerFactory
    {
        IRecognizer Create();
    }
}
