namespace RalviVik.Tests.Tracking
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using RalviVik.TrackingUI;
    using Xunit;

    /// <summary>
    /// The tracking window's binding source: the list box binds Docs, the chosen document is held as SelectedDoc.
    /// </summary>
    public class TrackingViewModelTests
    {
        [Fact]
        public void SelectingADocumentKeepsItAndTellsTheBindings()
        {
            var model = new TrackingViewModel<string> { Docs = new ObservableCollection<string> { "a.pdf", "b.pdf" } };
            var changed = new List<string>();
            model.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            model.SelectedDoc = model.Docs[1];
            model.Docs = new ObservableCollection<string>();

            Assert.Equal("b.pdf", model.SelectedDoc);
            Assert.Equal(new[] { "SelectedDoc", "Docs" }, changed);
        }
    }
}
