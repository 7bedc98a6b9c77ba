/*
 * Holds a read-only snapshot of one page: its number and whether it is first or last, with even
 * and odd derived from the number.
 */
namespace RalviVik.Jobs.Config
{
	public class PageInfo
	{
		// members
		bool isFirstPage;
		bool isLastPage;
		int pageNumber;

		public PageInfo(bool isFirstPage, bool isLastPage, int pageNumber)
		{
			this.isFirstPage = isFirstPage;
			this.isLastPage = isLastPage;
			this.pageNumber = pageNumber;
		}

		
		public bool IsFirstPage 
		{ 
			get { return this.isFirstPage; }
		}

		public bool IsLastPage
		{
			get { return this.isLastPage; }
		}

		public int PageNumber
		{
			get { return this.pageNumber; }
		}

		public bool IsEvenPage
		{ 
			get { return (PageNumber % 2 == 0) ? true : false; }
		}

		/// <summary>
		/// Page 0 counts as even, and page -3 gives remainder -1, so it counts as odd.
		/// </summary>
		public bool IsOddPage
		{
			get { return (PageNumber % 2 == 0) ? false : true; }
		}
	}
}
