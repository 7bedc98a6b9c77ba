/*
 * Resolves the bitmap and textshot that an exchange refers to, then hands them to the wrapped
 * IExchangeDataWithTransformer. When a piece's payload is present in the request, it is taken from
 * there and stored in the shared Cache under its Id; otherwise it is looked up in the Cache by Id.
 * If either piece cannot be found, the reply lists only the ids, with NeedTransfer for each
 * missing piece. Any exception becomes a reply carrying just an error message.
 */
using System;
using RalviVik.Desktop.Logging;
using System.Drawing;
using System.Runtime.InteropServices;
using RalviVik.Desktop.Plugins.SmartConnect.Contract.Grabber;
using RalviVik.Desktop.SmartConnect;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System.IO;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    #region Distributor


    public class ExchangeDataWithTransformer
    {
        private static ILogger logger = Logger.GetLogger(typeof(ExchangeDataWithTransformer));
        readonly IExchangeDataWithTransformer fun;

        public ExchangeDataWithTransformer(IExchangeDataWithTransformer fun)
        {
            this.fun = fun;
        }


        Bitmap GetBitmapFromExchangeData(ExchangeType inp)
        {
            Bitmap bmp;
            if (inp.Image.ImageData != null)
            {
                // The stream is left open, which GDI+ requires for a Bitmap built from a stream
                // for as long as the Bitmap is in use.
                bmp = new Bitmap(new MemoryStream(inp.Image.ImageData));
                // An image with an empty Id is not cached, so it cannot be found later and must be
                // sent with each request.
                if (!inp.Image.Id.Equals(Guid.Empty))
                {
                    Cache.Instance.AddBitmap(inp.Image.Id, bmp);
                }
            }
            else
            {
                // The Cache returns null for an unknown or evicted id, which leads to NeedTransfer
                // below.
                bmp = Cache.Instance.GetBitmap(inp.Image.Id);
                if (bmp != null)
                {
                    logger.Debug(string.Format("Take image with id {0} from cache.", inp.Image.Id));
                }
            }

            if (bmp == null)
            {
                logger.Debug(string.Format("Did not find or load image with id {0}.", inp.Image.Id));
            }

            return bmp;
        }

        Textshot GetTextshotFromExchangeData(ExchangeType inp)
        {
            Textshot textToGet;
            if (inp.Textshot.TextShot != null)
            {
                textToGet = inp.Textshot.TextShot;
                // Same rule as for images: only textshots with non-empty Ids are cached.
                if (!inp.Textshot.Id.Equals(Guid.Empty))
                {
                    Cache.Instance.AddTextShot(inp.Textshot.Id, textToGet);
                }
            }
            else
            {
                textToGet = Cache.Instance.GetTextShot(inp.Textshot.Id);
                if (textToGet != null)
                {
                    logger.Debug(string.Format("Take Textshot with id {0} from cache.", inp.Textshot.Id));
                }
            }

            if (textToGet == null)
            {
                logger.Debug(string.Format("Did not find or load Textshot with id {0}.", inp.Textshot.Id));
            }

            return textToGet;
        }


        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#", Justification="Wrong CA warning")]
        public ExchangeType Transform(ExchangeType input)
        {
            try
            {
                Bitmap bmp = GetBitmapFromExchangeData(input);
                Textshot txtshot = GetTextshotFromExchangeData(input);

                // Example: image found in the cache, textshot evicted, giving Image Processed and
                // Textshot NeedTransfer; the transformer is not called and no other fields are
                // set.
                if (bmp == null || txtshot == null)
                {
                    return new ExchangeType
                    {
                        Image = new ExchangeImageType
                        {
                            Id = input.Image.Id,
                            Response = (bmp == null) ? ExchangeImageResponseType.NeedTransfer : ExchangeImageResponseType.Processed
                        },
                        Textshot = new ExchangeTextshotType
                        {
                            Id = input.Textshot.Id,
                            Response = (txtshot == null) ? ExchangeImageResponseType.NeedTransfer : ExchangeImageResponseType.Processed
                        }
                    };
                }

                // The wrapped transformer receives the original input together with the resolved
                // objects, and its result is returned unchanged.
                return fun.Transform(input, bmp, txtshot);
            }
            catch (Exception e)
            {
                logger.Error("Exception in Transform.", e);
                // Errors are reported in the response rather than thrown; the reply has no Image
                // or Textshot, only one Error message holding the exception text.
                return new ExchangeType
                {
                    ExecutionResultType = new ExecutionResultType
                    {
                        Messages = new ExchangeConfigurationMessages
                        {
                            Message = new System.Collections.ObjectModel.ObservableCollection<ExecutionMessageType>
                            {
                                new ExecutionMessageType
                                {
                                    Severity = MessageSeverityType.Error,
                                     Text = new System.Collections.ObjectModel.ObservableCollection<string>
                                     { 
                                        e.Message 
                                    }
                                }
                            }
                        }
                    }
                };
            }
        }
    }

    #endregion
}
