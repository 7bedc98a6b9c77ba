/*
 * Creates service clients by contract type, each on a thread-pool thread. Create looks up the
 * creator registered for TService and asks the services manager for that service's URL by the
 * creator's name. The creator then builds the client from that URL. A process-wide AutoResetEvent
 * lets only one creation run at a time, from lookup until the URL result has been handled. The
 * caller's callback gets either the instance or a DesktopError, and it runs as a separate work
 * item.
 */
using System;
using System.Collections.Generic;
using RalviVik.Desktop;
using System.Threading;
using System.Windows;
using RalviVik.Desktop.PrinterService;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.Desktop.Plugins.Signature;
namespace RalviVik.Silverlight.DesktopClient
{
    internal static class ServiceFactory
    {
        /// <summary>
        /// Starts signalled so the first creation can proceed. Each branch below calls Set once its
        /// callback is queued; a missed Set would leave later Create calls blocked on their pool
        /// threads.
        /// </summary>
        private static readonly AutoResetEvent lockdlgServices = new AutoResetEvent(true);

        /// <summary>
        /// Keyed by contract type. A lookup only succeeds when the stored creator is a
        /// BaseServiceCreator of that same type.
        /// </summary>
        private static readonly Dictionary<Type, IServiceCreator> definitions = new Dictionary<Type, IServiceCreator>
                                                                                    {
                                                                                        { typeof(IDialogService), new DialogServiceCreator() },
                                                                                        { typeof(IPrinterService), new PrinterServiceCreator() },
                                                                                        { typeof(ISignatureService), new SignatureServiceCreator() },
                                                                                        { typeof(ISmartConnectService), new SmartConnectServiceCreator() }
                                                                                    };

        /// <summary>
        /// Create service over connection to its URL
        /// </summary>
        /// <typeparam name="TService">Type of service</typeparam>
        /// <param name="serviceDispatcher">Dispatcher service for service URL retrieval</param>
        /// <param name="callback">Callback function to be called with service instance and error state</param>
        public static void Create<TService>(IServicesManager serviceDispatcher, Action<TService, DesktopError> callback)
        {
            // make waiting in background process
            ThreadPool.QueueUserWorkItem(state =>
            {
                lockdlgServices.WaitOne();

                var serviceType = typeof(TService);
                BaseServiceCreator<TService> creator = null;

                // for unknown service return error
                if (!definitions.ContainsKey(serviceType) || (creator = (definitions[serviceType] as BaseServiceCreator<TService>)) == null)
                {
                    ThreadPool.QueueUserWorkItem(state1 => callback(default(TService), new DesktopError(new Exception(string.Format("Service of type '{0}' could not be created!", serviceType)))));
                    lockdlgServices.Set();
                }
                else
                {
                    // retrieve service URL
                    serviceDispatcher.BeginRetrieveServiceUrl(creator.Name, args =>
                    {
                        string serviceUrl;
                        DesktopError exeption = null;
                        TService service = default(TService);
                        try
                        {
                            // retrieve and convert service URL to true service URL
                            serviceUrl = serviceDispatcher.EndRetrieveServiceUrl(args);
                            // create service instance for its type
                            service = creator.Create(serviceUrl);
                        }
                        catch (DesktopError err)
                        {
                            exeption = err;
                        }
                        catch (Exception err)
                        {
                            exeption = new DesktopError(err);
                        }
                        finally
                        {
                            // Being in finally, this queues the callback and releases the lock
                            // whether the URL lookup or creation failed or not. Exceptions of
                            // either kind arrive as a DesktopError alongside a default service.
                            ThreadPool.QueueUserWorkItem(state1 => callback(service, exeption));
                            lockdlgServices.Set();
                        }

                    }, null);
                }
            });
        }
    }
}
