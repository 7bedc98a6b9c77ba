/*
 * Plugin exceptions for scanning and config-service failures. Each one derives from
 * LocalizedPluginsException and takes its message from the resources, except the two whose
 * constructors take a caller-supplied message.
 */
using System;
using RalviVik.Desktop.Plugins.Exceptions;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Exceptions
{
    /// <summary>
    /// A scan setting the user proposed lacks a value; the message says which.
    /// </summary>
    public class ProposedScanSettingInvalidException : LocalizedPluginsException
    {
        /// <summary>
        /// The caller's message must name the setting that has no value.
        /// </summary>
        public ProposedScanSettingInvalidException(string message) : base(message) { }
    }

    /// <summary>
    /// An image no longer matches the hash taken when it was acquired.
    /// </summary>
    public class HashVerificationFailedException : LocalizedPluginsException
    {
        public HashVerificationFailedException() : base(Resources.Error_HashVerificationFailed) { }
    }

    public class CertificateMissingException : LocalizedPluginsException
    {
        public CertificateMissingException() : base(Resources.Error_CertificateIsMissing) { }
    }

    /// <summary>
    /// ConfigServiceClient throws this when there is no current user configuration, or when that
    /// configuration holds no target system with the requested id.
    /// </summary>
    public class TargetSystemNotFoundException : LocalizedPluginsException
    {
        public TargetSystemNotFoundException() : base(Resources.Exception_InvalidTargetSystem) { }
    }

    public class PdfCreationFailedException : LocalizedPluginsException
    {
        public PdfCreationFailedException() : base(Resources.Error_DocumentCreationFailed) { }
    }

    public class QueuingDocumentException : LocalizedPluginsException
    {
        public QueuingDocumentException() : base(Resources.Exception_QueuingDocumentFailed) { }
    }

    public class NoScannerConnectedException : LocalizedPluginsException
    {
        public NoScannerConnectedException() : base(Resources.Error_NoScannerConnected) { }
    }

    public class CancelAcquisitionFailedException : LocalizedPluginsException
    {
        public CancelAcquisitionFailedException(string message) : base(message) { }
    }

    public class DesktopServiceUnavailableException : LocalizedPluginsException
    {
        public DesktopServiceUnavailableException() : base(Resources.Exception_DesktopServiceUnavailable) { }
    }

    public class UnknownInternalFaultException : LocalizedPluginsException
    {
        public UnknownInternalFaultException() : base(Resources.Error_UnknownInternalError) { }
    }

    /// <summary>
    /// ConfigServiceClient throws this when the target system lists no settings service URL. It
    /// also throws it when a call fails with a CommunicationException or a TimeoutException, so the
    /// user sees one message for all of these cases.
    /// </summary>
    public class SettingsServiceNotAvailableException : LocalizedPluginsException
    {
        public SettingsServiceNotAvailableException() : base(Resources.Exception_SettingsServiceNotAvailable) { }
    }

    /// <summary>
    /// ConfigServiceClient raises this for a FaultException&lt;DWLoginException&gt; from the login
    /// step.
    /// </summary>
    public class RalviVikCredentialsInvalidException : LocalizedPluginsException
    {
        public RalviVikCredentialsInvalidException() : base(Resources.Exception_RalviVikCredentialsInvalid) { }
    }

    /// <summary>
    /// Every other FaultException from the settings service ends up here. The login fault is caught
    /// first, so it never reaches this exception.
    /// </summary>
    public class InternalSettingsServiceFaultException : LocalizedPluginsException
    {
        public InternalSettingsServiceFaultException() : base(Resources.Exception_InternalSettingsServiceFault) { }
    }
}
