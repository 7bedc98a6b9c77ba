/*
 * Configuration that EditorToolsVM reads to build its buttons: an ordered list of tool
 * definitions, the tool that starts active, and the element tool key that starts checked when that
 * tool is AddNode or AddLink.
 */
using System.Collections.Generic;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class EditorToolsDefinition
	{
		List<ToolDefinition> toolDefs;
		ToolType initialToolType;
		string defaultElementToolTypeKey;

		public EditorToolsDefinition()
		{
			this.toolDefs = new List<ToolDefinition>();
			// Select is the start tool unless a caller sets InitialToolType.
			initialToolType = ToolType.Select;
		}

		/// <summary>
		/// There is no setter, so callers fill this list in place. EditorToolsVM creates its
		/// buttons in list order.
		/// </summary>
		public List<ToolDefinition> ToolDefs
		{
			get { return this.toolDefs; }
		}

		public ToolType InitialToolType
		{
			get { return initialToolType; }
			set { initialToolType = value; }
		}

		public string DefaultElementToolTypeKey
		{
			get { return defaultElementToolTypeKey; }
			set { defaultElementToolTypeKey = value; }
		}
	}
}
