using System;
using System.Globalization;
using System.ServiceModel;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.Exceptions;

namespace RalviVik.Jobs.Exceptions
{
    /// <summary>
    /// The settings service could not be reached.
    /// </summary>
    public class SettingsServiceConnectionFault : Exception
    {
        public SettingsServiceConnectionFault(CultureInfo culture, Exception innerException)
            : base(innerException?.Message, innerException)
        {
        }
    }

    /// <summary>
    /// The settings service refused the credentials.
    /// </summary>
    public class CredentialsInvalid : Exception
    {
        public CredentialsInvalid(CultureInfo culture, Exception innerException)
            : base(innerException?.Message, innerException)
        {
        }
    }

    /// <summary>
    /// The settings service failed inside.
    /// </summary>
    public class InternalSettingsServiceFault : Exception
    {
        public InternalSettingsServiceFault(CultureInfo culture, Exception innerException)
            : base(innerException?.Message, innerException)
        {
        }
    }

    /// <summary>
    /// Turns what a settings service call threw into the exception that tells its kind; anything else comes back as
    /// it was.
    /// </summary>
    public static class SettingsServiceExceptionHandler
    {
        public static Exception ConvertToCustomizedException(Exception ex, CultureInfo culture)
        {
            var login = ex as FaultException<DWLoginException>;
            if (login != null)
            {
                if (login.Detail != null && login.Detail.Reason == LoginFailedReason.MistypedCredentials)
                    return new CredentialsInvalid(culture, ex);
                return new InternalSettingsServiceFault(culture, ex);
            }
            if (ex is FaultException)
                return new InternalSettingsServiceFault(culture, ex);
            if (ex is EndpointNotFoundException || ex is TimeoutException || ex is CommunicationException)
                return new SettingsServiceConnectionFault(culture, ex);
            return ex;
        }
    }
}
