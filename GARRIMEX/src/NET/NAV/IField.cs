/*
 * Declares the navigator package model. An INavPackage is opened from a stream or a file, saved
 * back either way, and hands out an INavigator. The navigator carries string metadata and three
 * collections: initial fields, locales and resources. Fields and resources are enumerated by
 * calling GetID with an index below Count, then passing the returned ID to the ID-based methods.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace GARRIMEX.NET.NAV
{
	public interface IField : IDisposable
	{
		field_type Type { get; }
		String Name { get; set;  }
		Boolean Visible { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set;  }
		Boolean Editable { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set;  }
		uint Order { get; set;  }
	}

	/// <summary>
	/// Add takes an ID and a field_type, and Get and Remove take the same string ID. GetID is the
	/// only member here that works by position.
	/// </summary>
	public interface IFields
	{
		uint Count { get; }
		String GetID(uint ind);
		IField Get(String id);
		IField Add(String id, field_type type);
		void Remove(String id);
	}

	/// <summary>
	/// Entries are string pairs keyed by ID and enumerated through GetID like the other
	/// collections; Name identifies the locale itself.
	/// </summary>
	public interface ILocale : IDisposable
	{
		String Name { get; }
		uint Count { get; }
		String GetID(uint ind);
		String Get(String id);
		void Set(String id, String s);
		void Remove(String id);
	}

	/// <summary>
	/// Locales differ from fields and resources: Item returns the ILocale directly by index, and
	/// lookups use a name rather than an ID. SetDefault takes a name, while GetDefault returns the
	/// object.
	/// </summary>
	public interface ILocales
	{
		uint Count { get; }
		ILocale Item(uint ind);
		ILocale Get(String name);
		ILocale Add(String name);
		void Remove(String name);
		ILocale GetDefault();
		void SetDefault(String name);
	}

	public interface INavPackage : IDisposable
	{
		String FilePath { get; }
		Boolean Modified { [return: MarshalAs(UnmanagedType.U1)] get; }

		void OpenStream(ISequentialStream pStream);
		void OpenFile(String sFilePath);
		/// <summary>
		/// SaveAsStream returns a ulong, while SaveAsFile returns nothing.
		/// </summary>
		ulong SaveAsStream(ISequentialStream pStream);
		void SaveAsFile(String sFilePath);
		INavigator GetNavigator();
	}

	public interface INavigator : IDisposable
	{
		String Name { get; set;  }
		String Description { get; set;  }
		String ID { get; set;  }
		String Version { get; set;  }
		String APIVersion { get; set;  }
		load_type LoadType { get; set;  }
		String StartRes { get; set;  }
		String IconRes { get; set;  }

		IFields GetInitialFields();
		ILocales GetLocales();
		IResources GetResources();

		void CopyTo(INavigator pNav);
	}

	public interface IResources
	{
		uint Count { get; }
		String GetID(uint ind);
		ISequentialStream GetResStream(String id);
		void SetResStream(String id, ISequentialStream pStream);
		void Remove(String id);
	}

	/// <summary>
	/// Set pairs a field name with a priority and a one-byte ascending flag. Entries are read back
	/// by index through GetName and GetAsc.
	/// </summary>
	public interface ISortFields
	{
		uint Count { get; }
		String GetName(uint ind);
		[return: MarshalAs(UnmanagedType.U1)]
		Boolean GetAsc(uint ind);
		void Set(String name, uint prio, [MarshalAs(UnmanagedType.U1)] Boolean bAsc);
		void Clear(uint name);
	}

	/// <summary>
	/// Zero is unknown, 1 to 3 are general value kinds, and 4 to 9 follow them, with 4 to 8
	/// carrying a file_ prefix.
	/// </summary>
	public enum field_type
	{
		field_type_unknown = 0,
		field_type_string = 1,
		field_type_date = 2,
		field_type_numeric = 3,
		field_type_file_name = 4,
		field_type_file_desc = 5,
		field_type_file_cdate = 6,
		field_type_file_mdate = 7,
		field_type_file_size = 8,
		field_type_comp_size = 9
	}
	public enum load_type
	{
		load_type_unknown = 0,
		load_type_default = 1,
		load_type_module = 2
	}
}
