/*
 * Abstract base for link layouter settings. It holds a fixed key, an editable name and
 * description, and the layouter's runtime Type, which only subclasses can set through
 * SetRuntimeType.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public abstract class LinkLayouterDefinition
	{
		string key;
		string name;
		string description;
		Type runtimeType;

		public LinkLayouterDefinition(string key)
		{
			this.key = key;
		}

		public string Key
		{
			get { return key; }
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		/// <summary>
		/// This stays null until a subclass calls SetRuntimeType.
		/// </summary>
		public Type RuntimeType
		{
			get { return runtimeType; }
		}

		protected void SetRuntimeType(Type type)
		{
			runtimeType = type;
		}
	}
}
