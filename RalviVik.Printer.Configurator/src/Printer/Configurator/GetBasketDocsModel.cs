/*
 * Asks the platform service for the newest documents of one web basket and hands them to the
 * callback given at construction. Execute requests one document more than the limit. When that
 * extra document arrives, OnGetBasketDocsFinished drops it and sets BasketContainsMoreDocuments,
 * so the caller learns that more exist without receiving them. An error skips the trimming and
 * goes straight to the callback. A success is stored and passed through OnLoad, which fires the
 * callback only once docsFetched is set.
 */
namespace RalviVik.Printer.Configurator {
    using RalviVik.Jobs.Config;
    using RalviVik.Printer.Configurator.Infrastructure;
    using RalviVik.WAFServices.DataContracts.Common;
    using System;
    using System.Windows;
    using DWP = RalviVik.Platform.Contracts.Model;

    namespace Model.PlatformServices {

        /// <summary>
        /// Fetches the latest documents of a web basket and flags whether the basket holds more documents
        /// than requested.
        /// </summary>
        public class GetBasketDocsModel : PlatformExecutionModel {
            #region PRIVATE FIELDS
            private DWP.FileCabinet webBasket;
            private Action<GetBasketDocsResult> callback;
            private IPlatformService platformService;
            private GetBasketDocsResult result;
            private bool docsFetched;
            private int maxDocCount;
            #endregion PRIVATE FIELDS

            #region CONSTRUCTORS

            public GetBasketDocsModel(IPlatformService platformService, DWP.FileCabinet basket, int maxDocCount, Action<GetBasketDocsResult> callback) {
                this.result = new GetBasketDocsResult();
                this.platformService = platformService;
                this.webBasket = basket;
                this.maxDocCount = maxDocCount;
                this.callback = callback;
            }
            #endregion CONSTRUCTORS

            #region METHODS

            public void Execute() {
                this.docsFetched = false;
                // Asks for maxDocCount + 1 documents: with a limit of 5, six are requested, and
                // getting a sixth back proves the basket holds more than five.
                this.platformService.GetLatestWebBasketDocuments(this.WebBasket, this.maxDocCount + 1, this.OnGetBasketDocsFinished);
            }

            private void OnLoad() {
                // Guards the callback so it runs only after a successful fetch has stored its
                // result.
                if (this.docsFetched) {
                    this.callback(this.result);
                }
            }

            private void OnGetBasketDocsFinished(GetBasketDocsResult result) {
                if (result.Error != null) {
                    this.result.Error = result.Error;
                    this.callback(result);
                    return;
                }

                this.docsFetched = true;
                // A limit of zero or less skips the trimming. With limit 5 and six documents
                // returned, the last one is removed, leaving five, and the flag is set.
                if (this.maxDocCount > 0 && result.Documents.Count > this.maxDocCount) {
                    result.BasketContainsMoreDocuments = true;
                    result.Documents.RemoveAt(result.Documents.Count - 1);
                }
                this.result = result;
                this.OnLoad();
            }
            #endregion METHODS

            #region PROPERTIES

            public DWP.FileCabinet WebBasket { get { return this.webBasket; } }
            #endregion PROPERTIES
        }
    }
}
