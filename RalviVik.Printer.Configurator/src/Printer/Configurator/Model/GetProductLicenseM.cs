/*
 * Checks a list of product licenses one after another against the settings service and reports the
 * outcome once through a callback. GetProductLicenseM walks the list with currentIndex; each
 * service reply advances the index and calls Execute again, so only one request is outstanding at
 * a time. GetProductLicenseResult collects the installed licenses and any error.
 */
using System;
using System.Collections.Generic;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Model
{
    public class GetProductLicenseM
    {
        public GetProductLicenseM(IConfigSettingsService settingsService, List<DWProductTypes> requestedLicenses, Action<GetProductLicenseResult> callback)
        {
            this.settingsService = settingsService;
            this.requestedLicenses = requestedLicenses;
            this.callback = callback;
            result = new GetProductLicenseResult(requestedLicenses);
            result.AvailableLicenses = new List<DWProductTypes>();
        }

        public List<DWProductTypes> RequestedLicenses { get { return requestedLicenses; } }

        public void Execute()
        {
            // An empty list reaches the callback immediately; after the last reply currentIndex
            // equals Count and the callback fires with the collected result.
            if (currentIndex < requestedLicenses.Count)
            {
                DWProductTypes currentLicense = requestedLicenses[currentIndex];
                settingsService.HasProductLicenseInstalled(currentLicense, HasProductLicenseInstalledFinished);
            }
            else
            {
                callback(result);
            }
        }

        private void HasProductLicenseInstalledFinished(bool? hasLicense, Exception error)
        {
            // Only an error without an answer stops the walk: the callback fires with the licenses
            // found so far and the remaining ones are never checked. A null answer without an
            // error counts as not installed and the walk continues.
            if (!hasLicense.HasValue && error != null)
            {
                result.Error = error;
                callback(result);
            }
            else
            {
                // Example: requests [A, B, C] answered true, false, true leave AvailableLicenses
                // as [A, C].
                if (hasLicense.HasValue && hasLicense.Value)
                {
                    DWProductTypes license = requestedLicenses[currentIndex];
                    result.AvailableLicenses.Add(license);
                }

                currentIndex++;
                this.Execute();
            }
        }

        private IConfigSettingsService settingsService;
        private List<DWProductTypes> requestedLicenses;
        private Action<GetProductLicenseResult> callback;
        private int currentIndex = 0;
        private GetProductLicenseResult result;
    }

    public class GetProductLicenseResult
    {
        private List<DWProductTypes> requestedLicenses;
        private List<DWProductTypes> availableLicenses;
        private Exception error;

        public GetProductLicenseResult(List<DWProductTypes> requestedLicenses)
        {
            this.requestedLicenses = requestedLicenses;
        }

        public List<DWProductTypes> RequestedLicenses { get { return requestedLicenses; } }
        public List<DWProductTypes> AvailableLicenses
        {
            set { availableLicenses = value; }
            get { return availableLicenses; }
        }
        public Exception Error
        {
            set { error = value; }
            get { return error; }
        }

        /// <summary>
        /// Any recorded error makes this false, even for a product that was added before the error
        /// occurred.
        /// </summary>
        public bool ValidLicenseFound(DWProductTypes product)
        {
            return Error == null
                    && AvailableLicenses != null
                    && AvailableLicenses.Contains(product);
        }
    }
}
