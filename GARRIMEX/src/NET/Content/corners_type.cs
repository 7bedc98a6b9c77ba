/*
 * Corner layouts as sequential values 0 to 10, not flags, so combinations such as one_rnd_trnk
 * have their own members.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public enum corners_type
	{
		corners_type_all_normal	= 0,
		corners_type_all_rnd		= 1,
		corners_type_all_trnk		= 2,
		corners_type_one_rnd		= 3,
		corners_type_one_trnk		= 4,
		corners_type_two_rnd		= 5,
		corners_type_two_trnk		= 6,
		corners_type_diag_rnd		= 7,
		corners_type_diag_trnk		= 8,
		corners_type_one_rnd_trnk	= 9,
		corners_type_diag_rnd_trnk	= 10
	}

}
