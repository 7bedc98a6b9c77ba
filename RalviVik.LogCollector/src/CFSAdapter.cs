/*
 * Sends one file through the CFS connector's feedback handler, tagged with the customer ID and
 * this assembly's version, and reports whether sending succeeded.
 */
using RalviVik.CFSConnector;
using System;
using System.Reflection;
using System.Threading.Tasks;

namespace RalviVik.LogCollector
{
    internal class CFSAdapter
    {
        private FeedbackHandler cfsFeedBackHandler;

        public async Task<Boolean> Send(string filePath, string customerID)
        {
            Boolean success = false;
            // A new handler is created on each call and replaces the one held in the field.
            cfsFeedBackHandler = new FeedbackHandler(new CFSMetaData(customerID, (DWProductTypes)2, new DWVersion(Assembly.GetExecutingAssembly().GetName().Version.ToString())), new CFSSystemData_Default(), null);

            cfsFeedBackHandler.AddFile(filePath);

            // Only failures while sending are caught and turned into false.
            try
            {
                success = await cfsFeedBackHandler.SendAsync().ConfigureAwait(false);
            }
            catch (Exception)
            {
                return success;
            }

            return success;
        }
    }
}
