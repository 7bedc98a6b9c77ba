/*
 * Fetches the web baskets of one organization through the platform service and returns them to a
 * callback. Execute clears basketsFetched and starts the request. OnGetBasketsFinished either
 * forwards an error straight to the callback, or stores the service's result and calls OnLoad.
 * OnLoad invokes the callback once basketsFetched is true.
 */
namespace RalviVik.Printer.Configurator {
    using System;
    using RalviVik.Printer.Configurator.Infrastructure;

    namespace Model.PlatformServices {

        /// <summary>
        /// Fetches the web baskets of an organization.
        /// </summary>
        public class GetBasketsModel : PlatformExecutionModel {
            #region PRIVATE FIELDS
            private string organizationName;
            private Action<GetBasketsResult> callback;
            private IPlatformService docRenderingService;
            private GetBasketsResult result;
            private bool basketsFetched;
            #endregion PRIVATE FIELDS

            #region CONSTRUCTORS

            public GetBasketsModel(IPlatformService docRenderingService, string orgName, Action<GetBasketsResult> callback) {
                this.result = new GetBasketsResult();
                this.docRenderingService = docRenderingService;
                this.organizationName = orgName;
                this.callback = callback;
            }
            #endregion CONSTRUCTORS

            #region METHODS

            public void Execute() {
                this.basketsFetched = false;
                // Resetting the flag first means a repeated Execute reports only after its own
                // request succeeds.
                this.docRenderingService.GetWebBaskets(this.organizationName, this.OnGetBasketsFinished);
            }

            private void OnLoad() {
                if (this.basketsFetched) {
                    this.callback(this.result);
                }
            }

            private void OnGetBasketsFinished(GetBasketsResult result) {
                if (result.Error != null) {
                    this.result.Error = result.Error;
                    this.callback(result);
                    return;
                }

                this.basketsFetched = true;
                // On success the service's result object replaces the one created in the
                // constructor. The callback therefore receives exactly what the service returned.
                this.result = result;
                this.OnLoad();
            }

            #endregion METHODS
        }
    }
}
