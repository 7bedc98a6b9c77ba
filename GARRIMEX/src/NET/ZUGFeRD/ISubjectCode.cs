
/*
 * Extends the code element with a typed subj_code Code, readable and writable.
 */
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface ISubjectCode : ICodeElement
	{
		subj_code Code
		{
			get;
			set;
		}
	}
}
