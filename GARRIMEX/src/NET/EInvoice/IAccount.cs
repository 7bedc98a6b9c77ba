/*
 * Account identified by a string ID and a uint type code.
 */
using System;
using GARRIMEX;

namespace GARRIMEX.NET.EInvoice
{
	public interface IAccount
	{
		string ID { get; set; }
		uint TypeCode { get; set; }
	}

}
