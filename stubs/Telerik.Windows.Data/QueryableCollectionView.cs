// Stand-in for Telerik.Windows.Data.QueryableCollectionView: a collection view over a source list that
// shows one page of PageSize items at a time (all items while PageSize is 0).
using System.Collections;
using System.Linq;
using System.Windows.Data;

namespace Telerik.Windows.Data
{
    public class QueryableCollectionView : ListCollectionView
    {
        private readonly IList source;
        private int pageSize;
        private int pageIndex;

        public QueryableCollectionView(IEnumerable source)
            : base(source as IList ?? source.Cast<object>().ToList())
        {
            this.source = (IList)SourceCollection;
        }

        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = value; ApplyPage(); }
        }

        public int PageIndex
        {
            get { return pageIndex; }
        }

        public int PageCount
        {
            get { return pageSize <= 0 ? 1 : (source.Count + pageSize - 1) / pageSize; }
        }

        public bool MoveToPage(int index)
        {
            if (index < 0 || index >= PageCount)
                return false;
            pageIndex = index;
            ApplyPage();
            return true;
        }

        private void ApplyPage()
        {
            if (pageSize <= 0)
                Filter = null;
            else
                Filter = item =>
                {
                    int position = source.IndexOf(item);
                    return position >= pageIndex * pageSize && position < (pageIndex + 1) * pageSize;
                };
            MoveCurrentToFirst();
        }
    }
}
