/*
 * Span blocks by uint index, each read back as first and last column and row.
 */
using GARRIMEX;

namespace GARRIMEX.NET.Content
{
	public interface ITableSpan
	{
		uint Blocks { get; }
		uint GetFirstCol ( uint ind );
		uint GetFirstRow ( uint ind );
		uint GetLastCol ( uint ind );
		uint GetLastRow ( uint ind );
		void AddBlock ( uint fc, uint fr, uint lc, uint lr );
		void RemoveBlock ( uint ind );
	}

}
