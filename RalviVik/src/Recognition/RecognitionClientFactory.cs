/*
 * Creates IRecognitionService clients through ClientFactory's POX client, either at a caller-given
 * URL or at a default local endpoint.
 */
using RalviVik.Recognition;
using RalviVik.Security;
using RalviVik.Wcf;

namespace RalviVik.Recognition
{
    public class RecognitionClientFactory
    {
        /// <summary>
        /// Read on each parameterless call, so reassigning it affects only clients created
        /// afterwards.
        /// </summary>
        public static string RecognitionServiceDefaultUrl =
            "http://127.0.0.1:8090/RecognitionService";

        public static IRecognitionService CreateRecognitionClient()
        {
            return CreateRecognitionClient(RecognitionServiceDefaultUrl);
        }

        public static IRecognitionService CreateRecognitionClient(string serviceUrl)
        {
            // The UserInfo returned through the out parameter is dropped.
            UserInfo ui;
            return ClientFactory.CreatePoxClient<IRecognitionService>(serviceUrl, out ui);
        }
    }
}
