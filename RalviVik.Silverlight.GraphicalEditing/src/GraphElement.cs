/*
 * Base for graph elements; each gets a settable key defaulting to a fresh GUID string.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public abstract class GraphElement
	{
		private string key;

		public GraphElement()
		{
			key = Guid.NewGuid().ToString();
		}

		public string Key
		{
			get { return key; }
			set { key = value; }
		}
	}
}
