/*
 * Wraps desktop-side service calls as ServiceData commands: showing or selecting a signature
 * certificate, listing printers, registering the current connection as default, and opening a
 * page. Each Execute gets a service proxy or an error from ServiceFactory.Create. It then starts
 * the Begin call and, in its callback, runs the matching End call, turning any exception into
 * LastError. Each path ends with one NotifyCompleted call, so callers learn the outcome through
 * completion rather than a return value. ShowPage chains two of these: it runs
 * SetDefaultConnection first and opens the page only once that has finished without error.
 */
using System;
using System.ServiceModel;
using RalviVik.Desktop;
using RalviVik.Desktop.Plugins.Signature;
using RalviVik.Desktop.PrinterService;
using RalviVik.Security;
using RalviVik.Silverlight.Common;

namespace RalviVik.Silverlight.DesktopClient
{
    public class ShowSignatureCertificate : ServiceData
    {
        /// <summary>
        /// Only the Binary form of this certificate is sent to the service; the whole object stays
        /// readable through Certificate.
        /// </summary>
        private CertificateInfo certificate;

        public ShowSignatureCertificate(CertificateInfo certificate)
        {
            this.certificate = certificate;
        }

        public CertificateInfo Certificate
        {
            get { return certificate; }
        }

        /// <summary>
        /// Nothing comes back from the display call, so success shows only as LastError left
        /// untouched.
        /// </summary>
        public override void Execute(IServicesManager servicesManager)
        {
            ServiceFactory.Create<ISignatureService>(servicesManager,
                (pService, err) =>
                {
                    // A non-null err means no proxy was obtained, so the service is never called;
                    // the error is passed on as is and completion is still signalled.
                    if (err == null)
                    {
                        pService.BeginShowCertificate(Certificate.Binary, asyncResult =>
                        {
                            try
                            {
                                pService.EndShowCertificate(asyncResult);
                            }
                            catch (Exception e)
                            {
                                LastError = new DesktopError(e);
                            }
                            NotifyCompleted();
                        }, null);
                    }
                    else
                    {
                        LastError = err;
                        NotifyCompleted();
                    }
                });
        }

        public override bool IsCompleted
        {
            get { return true; }
        }
    }

    public class GetSignatureCertificate : ServiceData 
    {
        public CertificateInfo Certificate { get; private set; }

        public override void Execute(IServicesManager servicesManager)
        {
            ServiceFactory.Create<ISignatureService>(servicesManager,
                (pService, err) =>
                {
                    if (err == null)
                    {
                        pService.BeginSelectCertificate(asyncResult =>
                        {
                            try
                            {
                                // Certificate is assigned only when EndSelectCertificate returns;
                                // if it throws, the property keeps its previous value, so callers
                                // should check HasError before reading it.
                                Certificate = pService.EndSelectCertificate(asyncResult);
                            }
                            catch (Exception e)
                            {
                                LastError = new DesktopError(e);
                            }
                            NotifyCompleted();
                        }, null);
                    }
                    else
                    {
                        LastError = err;
                        NotifyCompleted();
                    }
                });
        }

        public override bool IsCompleted
        {
            get { return true; }
        }
    }

    public class GetPrinters : ServiceData
    {
        public string[] Printers { get; private set; }

        public override void Execute(IServicesManager servicesManager)
        {
            ServiceFactory.Create<IPrinterService>(servicesManager,
                (pService, err) =>
                {
                    if (err == null)
                    {
                        pService.BeginGetPrinters(printersArgs =>
                        {
                            try
                            {                               
                                // As with Certificate above, Printers is set only on success and
                                // is otherwise left as it was.
                                Printers = pService.EndGetPrinters(printersArgs);                                
                            }
                            catch (Exception e)
                            {
                                LastError = new DesktopError(e);
                            }
                            NotifyCompleted();
                        }, null);
                    }
                    else
                    {
                        LastError = err;
                        NotifyCompleted();
                    }
                });      
        }

        public override bool IsCompleted
        {
            get { return true; }
        }
    }

    public class SetDefaultConnection : ServiceData
    {
        public SetDefaultConnection() { }

        public override void Execute(IServicesManager servicesManager)
        {
            // The user data comes from the shared DesktopDataBuilder instance, which must already
            // hold Organization, User and DesktopCredentials before Execute is called.
            UserInfo userInfo = new UserInfo()
            {
                Organization = DesktopDataBuilder.Instance.Organization,
                UserName = DesktopDataBuilder.Instance.User,
                Token = DesktopDataBuilder.Instance.DesktopCredentials.Token
            };
            // Unlike the other commands, this one calls servicesManager directly rather than
            // through ServiceFactory, so there is no proxy-error branch. The token is passed both
            // inside userInfo and as its own argument.
            servicesManager.BeginSetConnectionAsDefault(
                userInfo,
                DesktopDataBuilder.Instance.Urls,
                userInfo.Token,
                args =>
                {
                    try
                    {
                        servicesManager.EndSetConnectionAsDefault(args);
                    }
                    catch (Exception e)
                    {
                        LastError = new DesktopError(e);
                    }
                    NotifyCompleted();
                },
                null);
        }

        public override bool IsCompleted
        {
            get { return true; }
        }
    }

    public class ShowPage : ServiceData
    {
        public ShowPage(string page)
        {
            Page = page;
        }

        public string Page { get; set; }

        public override void Execute(IServicesManager servicesManager)
        {
            // openPage is only built here and runs later from the completion handler below, so the
            // dialog call never starts before the default connection is set.
            Action openPage = () =>
                {
                    ServiceFactory.Create<IDialogService>(servicesManager,
                        (dlgService, err) =>
                            {
                                if (err == null)
                                {
                                    dlgService.BeginShow(Page, args =>
                                        {
                                            try
                                            {
                                                dlgService.EndShow(args);
                                            }
                                            catch (CommunicationException ce)
                                            {
                                                // A CommunicationException is reported under the
                                                // code NotStarted, keeping the exception. It must be
                                                // caught before the general Exception clause, which
                                                // wraps everything else.
                                                LastError = new DesktopError("NotStarted", ce);
                                            }
                                            catch (Exception e)
                                            {
                                                LastError = new DesktopError(e);
                                            }
                                            NotifyCompleted();
                                        }, null);
                                }
                                else
                                {
                                    LastError = err;
                                    NotifyCompleted();
                                }
                            });
                };

            SetDefaultConnection s = new SetDefaultConnection();
            // Declared as null first so the lambda can refer to itself when it unsubscribes.
            EventHandler<GuidEventArgs> completed = null;
            completed = (param0, param1) =>
            {
                // Removing the handler first means this instance reacts only once to s completing.
                s.Completed -= completed;
                // If setting the connection failed, its error becomes this command's error and the
                // page is never opened. ShowPage completes once, either here or inside openPage.
                if (s.HasError)
                {
                    LastError = s.LastError;
                    NotifyCompleted();
                }
                else
                {
                    openPage();
                }
            };
            // The handler is attached before Execute so it is in place even if s completes before
            // Execute returns.
            s.Completed += completed;            
            s.Execute(servicesManager);
        }

        public override bool IsCompleted
        {
            get
            {
                return true;
            }
        }
    }
}
