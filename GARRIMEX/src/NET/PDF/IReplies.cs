/*
 * Manages replies keyed by annotation. GetReply steps from a previous reply, and AddReply, Remove
 * and Clear change the set. Marked and review states are read and written per author, and
 * GetNextAuthor steps from a previous author name.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
	public interface IReplies
	{
		IReply GetReply(IAnnot pAnnot, IReply pPrevReply);
		IReply AddReply(IAnnot pAnnot);
		void Remove(IReply pReply);
		void Clear(IAnnot pAnnot);
		[return: MarshalAs(UnmanagedType.U1)] bool GetMarkedState(IAnnot pAnnot, string sAuthor);
		void SetMarkedState(IAnnot pAnnot, string sAuthor, [MarshalAs(UnmanagedType.U1)] bool bMarked);
		review_state GetReviewState(IAnnot pAnnot, string sAuthor);
		void SetReviewState(IAnnot pAnnot, string sAuthor, review_state State);
		string GetNextAuthor(IAnnot pAnnot, string sPrevAuthor);
	}
}
