/*
 * Declares an element pairing a System.DateTime value with a datetime_code format setting.
 */
using System;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IDateTime : IElement
	{
		System.DateTime Date
		{
			get;
			set;
		}
		datetime_code format
		{
			get;
			set;
		}
	}
}
