using RalviVik.Common.ProcessPool;
using RalviVik.OCR.Services.OCRService.ProviderService;
using System;
namespace RalviVik.OCR.Services.OCRService
{
    /// <summary>
    /// Process that encapsulates a pool process which is usable by a client
    /// </summary>
    public interface IOCRProcess : IProcess
    {
        /// <summary>
        /// The provider that this process serves
        /// </summary>
        Guid Provider { get; }

        /// <summary>
        /// Client to the process
        /// </summary>
        ProviderServiceClient Client { get; }

        /// <summary>
        /// Handler that is called when a exception occurred during process execution
        /// </summary>
        /// <param name="sender">Request thats was processed </param>
        /// <param name="ex">Exception that occurred</param>
        void OnExceptionThrown(Request sender, Exception ex);

        /// <summary>
        /// Indicates if the process executes a request in this moment
        /// </summary>
        bool ExecutesRequest
        {
            // Write-only here; callers can set the flag but cannot read it through this interface.
            set;
        }
    }
}
