/*
 * Collects pages that finish in any order and raises OnImageAvailable strictly by ascending
 * Ordinal, starting at 0. Handlers run on the thread that called AddItem, while the lock is held.
 */
namespace RalviVik.Desktop.Scanner.PdfProducer.PagePreparation
{
    using System;
    using System.Collections.Generic;
    using Logging;

    internal class OrderedNotifier : IOrderedNotifier
    {
        #region Members
        private readonly object lockObject = new object();
        private readonly Dictionary<int, IDocumentPage> pagesRequiringNotification;
        private Guid instanceID = Guid.NewGuid();

        private int eventCount;
        private static ILogger logger = Logger.GetLogger(typeof(OrderedNotifier));
        #endregion

        #region Constructors
        public OrderedNotifier()
        {
            this.pagesRequiringNotification = new Dictionary<int, IDocumentPage>();
        }
        #endregion
        #region Methods
        public void AddItem(IDocumentPage item)
        {
            lock (this.lockObject)
            {
                // An ordinal that is already present makes Dictionary.Add throw, and no event is
                // raised for that call.
                this.pagesRequiringNotification.Add(item.Ordinal, item);
                this.RaiseEventIfPossible();
            }
        }

        /// <summary>
        /// For example, if ordinals arrive as 1, 2, 0, the first two are only stored. When 0
        /// arrives, events fire for 0, 1 and 2, and eventCount ends at 3. Notified pages stay in
        /// the dictionary.
        /// </summary>
        private void RaiseEventIfPossible()
        {
            // if an event can be raised, raise it
            // then increase eventCount and check regarding the following page..
            if (pagesRequiringNotification.ContainsKey(eventCount))
            {
                var page = this.pagesRequiringNotification[eventCount];
                var genericArgs = new OnImageAvailableEventArgs(page);
                this.RaisePreviewAvailableEvent(genericArgs);

                eventCount++;
                this.RaiseEventIfPossible();
            }
        }
        #endregion

        #region RaiseEvents
        public event OnImageAvailableEventHandler OnImageAvailable;
        private void RaisePreviewAvailableEvent(OnImageAvailableEventArgs e)
        {
            // The handler is copied first so that an unsubscribe between the null check and the
            // call cannot leave a null delegate.
            OnImageAvailableEventHandler tmp_Delegate = OnImageAvailable;

            if (tmp_Delegate != null)
            {
                tmp_Delegate(this, e);
            }
        }
        #endregion
    }
}
