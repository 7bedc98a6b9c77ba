/*
 * Data contracts that describe a stamp: index fields with typed values, numbered form fields
 * embedded in the stamp text, general behaviour and colour settings, and header, query and
 * signature types. StampTextContent ties two of them together. Adding a form field asks
 * StampFormFields for the lowest free identifier, keeps that list sorted by identifier, and
 * appends the field's "<#n>" placeholder to the text. StampFormFields caps its list at
 * MaxItemsCount and relies on the sorted order to find and reuse gaps. Colours are stored as an
 * eight-digit hex string and converted to and from a media Color.
 */
#region

using System;
using System.Runtime.Serialization;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

#endregion

namespace RalviVik.WAFServices.DataContracts.Organization
{
	#region StampField

	/// <summary>
	/// Value may hold any of the three StampFieldValue subclasses that are registered as known
	/// types below.
	/// </summary>
	[DataContract(Namespace = "http://dev.ralvivik.com/settings/stamp")]
	public class StampField
	{
		#region Construction


		public StampField()
		{
			FieldGuid = Guid.Empty;
		}

		#endregion
		#region Properties

		[DataMember]
		public string FieldName { get; set; }

		[DataMember]
		public Guid FieldGuid { get; set; }

		[DataMember]
		public DWFieldType DWType { get; set; }

		[DataMember]
		public int Length { get; set; }

		[DataMember]
		public int DW4Index { get; set; }

		[DataMember]
		public StampFieldValue Value { get; set; }

		#endregion
	}

	#endregion

	#region StampFieldValues

	/// <summary>
	/// The KnownType attributes let the data contract serializer accept the fixed, prompt and
	/// predefined subclasses wherever a StampFieldValue is declared, such as StampField.Value. A
	/// new subclass needs its own attribute here.
	/// </summary>
	[DataContract(Namespace = "http://dev.ralvivik.com/settings/stamp")]
	[KnownType( typeof(StampFieldFixedValue) )]
	[KnownType( typeof(StampFieldPromptValue) )]
	[KnownType( typeof(StampFieldPredefinedValue) )]
	public abstract class StampFieldValue
	{
		#region Construction

		protected StampFieldValue()
		{
		}

		#endregion
	}


	[DataContract(Namespace = "http://dev.ralvivik.com/settings/stamp")]
	public class StampFieldFixedValue : StampFieldValue
	{
		#region Construction

		public StampFieldFixedValue()
		{
		}

		#endregion

		#region Properties

		[DataMember]
		public string Value { get; set; }

		#endregion
	}


	[DataContract(Namespace = "http://dev.ralvivik.com/settings/stamp")]
	public class StampFieldPromptValue : StampFieldValue
	{
		#region Construction

		public StampFieldPromptValue()
		{
		}

		#endregion

		#region Properties

		[DataMember]
		public string StampFormFieldUId { get; set; }

		#endregion
	}


	[DataContract(Namespace = "http://dev.ralvivik.com/settings/stamp")]
	public class StampFieldPredefinedValue : StampFieldValue
	{
		#region Construction

		public StampFieldPredefinedValue()
		{
		}

		#endregion

		#region Properties

		[DataMember]
		public DWSystemVariableName Value { get; set; }

		#endregion
	}

	#endregion

	#region Core settings classes

	[DataContract(Namespace = "http://dev.ralvivik.com/settings/stamp")]
	public class StampFields
	{
		#region Construction

		/// <summary>
		/// Starts with five empty StampField entries, which callers fill in through Fields rather
		/// than by adding entries.
		/// </summary>
		public StampFields()
		{
			InnerFields = new List<StampField>();

			for( int i = 0; i < 5; i++ )
				InnerFields.Add( new StampField() );
		}

		#endregion

		#region Properties

		[DataMember]
		public bool OverrideExistingEntries { get; set; }

		[DataMember]
		public Guid? FCGuid { get; set; }

		[DataMember]
		public bool InAssignedFCOnly { get; set; }

		/// <summary>
		/// Internal, so only this assembly can replace or resize the list. It is still a data
		/// member, so the serializer sends and restores the entries.
		/// </summary>
		[DataMember]
		internal List<StampField> InnerFields { get; set; }

		/// <summary>
		/// Wraps InnerFields in a new read-only view on each read. Callers cannot add or remove
		/// entries but can still change each StampField's properties, and the view reflects later
		/// changes to InnerFields.
		/// </summary>
		public ReadOnlyCollection<StampField> Fields
		{
			get
			{
				return new ReadOnlyCollection<StampField>( InnerFields );
			}
		}

		#endregion
	}

	#endregion

	#region StampFormField

	[DataContract(Namespace = "http://dev.ralvivik.com/settings/stamp")]
	public class StampFormField
	{
		#region Constants

		/// <summary>
		/// Placeholder pattern for a form field inside stamp text; UIdentifier 3 gives
		/// "&lt;#3&gt;".
		/// </summary>
		public const string UIdentifierFormat = "<#{0}>";

		#endregion

		#region Construction

		public StampFormField()
		{
			this.SelectLists = new List<Guid>();
		}

		#endregion

		#region Properties

		[DataMember]
		public Guid Field { get; set; }

		/// <summary>
		/// Assigned by StampFormFields when the field is added, starting at 1. XmlIgnore keeps it
		/// out of XmlSerializer output, while the data contract still carries it.
		/// </summary>
		[DataMember]
		[XmlIgnore]
		public int UIdentifier { get; internal set; }

		[DataMember]
		public string Label { get; set; }

		[DataMember]
		public List<Guid> SelectLists { get; set; }

		[DataMember]
		public Guid RegularExpression { get; set; }

		#endregion

		#region Other members

		public string UIdentifierAsString
		{
			get
			{
				return string.Format( UIdentifierFormat, UIdentifier.ToString() );
			}
		}

		#endregion
	}

	#endregion

	#region StampFormFields

	/// <summary>
	/// Add, Clear, Contains, CopyTo, Remove and enumeration are implemented explicitly. Code
	/// holding the concrete type therefore sees only Count, Sort, ContentServerGuids and the
	/// internal AddFormField overloads.
	/// </summary>
	[DataContract(Namespace = "http://dev.ralvivik.com/settings/stamp")]
	public class StampFormFields : ICollection<StampFormField>
	{
		#region Constants

		/// <summary>
		/// Upper bound on the list; AddFormField throws once Count reaches it.
		/// </summary>
		public const uint MaxItemsCount = 5;

		#endregion

		#region Construction

		public StampFormFields()
		{
		}

		#endregion

		#region Fields

		/// <summary>
		/// Kept sorted by UIdentifier in ascending order, because GetFirstFreeUId depends on that
		/// order.
		/// </summary>
		[DataMember]
		private List<StampFormField> items = new List<StampFormField>();

		#endregion

		#region Properties

		[DataMember]
		public List<Guid> ContentServerGuids { get; set; }

		#endregion

		#region Other members

		/// <summary>
		/// Creates an empty form field, adds it, and returns it so the caller can read its assigned
		/// UIdentifier.
		/// </summary>
		internal StampFormField AddFormField()
		{
			StampFormField formField = new StampFormField();
			AddFormField( formField );
			return formField;
		}


		/// <summary>
		/// Overwrites any UIdentifier already on newItem with the lowest free one. It then re-sorts
		/// so the order holds for the next call.
		/// </summary>
		internal void AddFormField( StampFormField newItem )
		{
			// Count is compared with the uint constant after both widen to long. A list that
			// already holds five items is rejected and nothing is added.
			if( !( ( items.Count >= MaxItemsCount ) ) )
			{		// sanity check
				newItem.UIdentifier = GetFirstFreeUId();
				items.Add( newItem );
				// Example: with identifiers 1, 2 and 4, the new item gets 3 and the sort places it
				// between 2 and 4.
				items.Sort( delegate( StampFormField field1, StampFormField field2 ) { return field1.UIdentifier.CompareTo( field2.UIdentifier ); } );
			}
			else
				throw new Exception( string.Format( "You cannot have more than {0} form fields!", MaxItemsCount ) );
		}


		/// <summary>
		/// Restores order by UIdentifier; AddFormField already sorts after every insert.
		/// </summary>
		public void Sort()
		{
			//sort by UId
			items.Sort( delegate( StampFormField field1, StampFormField field2 ) { return field1.UIdentifier.CompareTo( field2.UIdentifier ); } );
		}

		#endregion

		#region ICollection<StampFormField> Members

		/// <summary>
		/// Routes through AddFormField, so items added through the interface also get an identifier
		/// and respect the limit.
		/// </summary>
		void ICollection<StampFormField>.Add( StampFormField item )
		{
			AddFormField( item );
		}

		void ICollection<StampFormField>.Clear()
		{
			items.Clear();
		}

		bool ICollection<StampFormField>.Contains( StampFormField item )
		{
			return items.Contains( item );
		}

		void ICollection<StampFormField>.CopyTo( StampFormField[] array, int arrayIndex )
		{
			items.CopyTo( array, arrayIndex );
		}

		public int Count
		{
			get
			{
				return items.Count;
			}
		}

		bool ICollection<StampFormField>.IsReadOnly
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Does not renumber. Removing identifier 2 from 1, 2, 3 leaves 1, 3, and the next add
		/// reuses 2.
		/// </summary>
		bool ICollection<StampFormField>.Remove( StampFormField item )
		{
			return items.Remove( item );
		}

		#endregion

		#region IEnumerable<StampFormField> Members

		IEnumerator<StampFormField> IEnumerable<StampFormField>.GetEnumerator()
		{
			return items.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return items.GetEnumerator();
		}

		#endregion

		#region Private members

		/// <summary>
		/// Returns the smallest positive identifier not in use, assuming items are sorted and
		/// unique. Position i should hold i + 1, so the first mismatch marks the gap.
		/// </summary>
		private int GetFirstFreeUId()
		{
			for( int i = 0; i < items.Count; i++ )
			{
				// Example: identifiers 1, 3 mismatch at i = 1, so 2 is returned. Identifiers 1, 2
				// have no mismatch, so Count + 1 = 3 is returned. An empty list returns 1.
				if( items[i].UIdentifier != ( i + 1 ) )
				{
					// this is the free one
					return ( i + 1 );
				}
			}

			// everything is set - return the next one
			return ( items.Count + 1 );
		}

		#endregion
	}

	#endregion

	#region StampGeneralSettings

	/// <summary>
	/// Behaviour options and colour for a stamp. AutoSaveType starts as AfterSet and every flag
	/// starts false.
	/// </summary>
	[DataContract(Namespace = "http://dev.ralvivik.com/settings/stamp")]
	public class StampGeneralSettings
	{
		#region Construction

		public StampGeneralSettings()
		{
			this.AutoSaveType = AutoSaveStampTypes.AfterSet;
		}


		#endregion

		#region Properties

		[DataMember]
		public bool RequiredPassword { get; set; }

		[DataMember]
		public bool HiddenStamp { get; set; }

		[DataMember]
		public bool CloseWindowAfterStampSet { get; set; }

		[DataMember]
		public AutoSaveStampTypes AutoSaveType { get; set; }

		[DataMember]
		public uint AutoSaveTime { get; set; }

		[DataMember]
		public string ColorAsString { get; set; }

		#endregion

		#region Other members

		/// <summary>
		/// Reads ColorAsString as alpha, red, green and blue, two hex digits each, the layout
		/// SetColor writes. It needs at least eight characters; for example, "80FF0000" gives alpha
		/// 128, red 255, green 0 and blue 0.
		/// </summary>
		public System.Windows.Media.Color GetColor()
		{
			// Null or empty means no colour was stored, and it is returned as fully transparent
			// black.
			if( string.IsNullOrEmpty( ColorAsString ) )
				return System.Windows.Media.Color.FromArgb( 0, 0, 0, 0 );

			return System.Windows.Media.Color.FromArgb(
				System.Convert.ToByte( ColorAsString.Substring( 0, 2 ), 16 ),
				System.Convert.ToByte( ColorAsString.Substring( 2, 2 ), 16 ),
				System.Convert.ToByte( ColorAsString.Substring( 4, 2 ), 16 ),
				System.Convert.ToByte( ColorAsString.Substring( 6, 2 ), 16 ) );
		}

		/// <summary>
		/// Writes each channel as two upper-case hex digits in A, R, G, B order, so GetColor
		/// returns the same colour.
		/// </summary>
		public void SetColor( System.Windows.Media.Color value )
		{
			this.ColorAsString = value.A.ToString( "X2" ) + value.R.ToString( "X2" ) + value.G.ToString( "X2" ) + value.B.ToString( "X2" );
		}

		#endregion
	}

	#endregion

	#region StampHeader

	[DataContract(Namespace = "http://dev.ralvivik.com/settings/stamp")]
	public class StampHeader : SettingsHeader
	{
		#region Construction
		public StampHeader()
		{
		}

		#endregion

		#region SettingsHeader implementation

		#region Properties
		[DataMember]
		public string InnerName{ get; set; }

		#endregion

		#region Other members

		public override string ToString()
		{
			return string.Format( "Stamp {0}, InnerName {1} ", base.ToString(), InnerName );
		}
		/// <summary>
		/// Defers to the base header's check; casting to StampQuery does not change the result.
		/// </summary>
		public override bool IsSuitedToQuery( IDWQuery query )
		{
			bool baseSayOk = base.IsSuitedToQuery( query );

			StampQuery stampQuery = query as StampQuery;
			if( stampQuery == null )
				return baseSayOk;

			return baseSayOk;
		}

		#endregion

		#endregion
	}

	#endregion

	#region StampQuery class

	[DataContract(Namespace = "http://dev.ralvivik.com/settings/stamp")]
	public class StampQuery : SettingsQuery
	{
		#region Construction

		public StampQuery()
		{
		}

		#endregion

		#region Properties

		[DataMember]
		public StampType? Types { get; set; }

		#endregion

		#region Overrides

		/// <summary>
		/// A stamp query has a condition when the base query has one or when Types is set.
		/// </summary>
		public override bool ContainsCondition
		{
			get
			{
				return base.ContainsCondition || Types.HasValue;
			}
		}

		#endregion
	}

	#endregion

	#region StampSignature

	/// <summary>
	/// KnownType lets the serializer accept StampSimpleSignature wherever a StampSignature is
	/// declared.
	/// </summary>
	[DataContract(Namespace = "http://dev.ralvivik.com/settings/stamp")]
	[KnownType( typeof(StampSimpleSignature) )]
	public abstract class StampSignature
	{
		public StampSignature()
		{
		}
	}

	[DataContract(Namespace = "http://dev.ralvivik.com/settings/stamp")]
	public class StampSimpleSignature : StampSignature
	{
		public StampSimpleSignature()
		{
		}

		[DataMember]
		public bool MassAllowed { get; set; }

		#region Overrides

		public override string ToString()
		{
			return string.Format( "Simple signature.MassAllowed : {0}",
				MassAllowed );
		}

		#endregion
	}

	#endregion

	#region StampTextContent

	[DataContract(Namespace = "http://dev.ralvivik.com/settings/stamp")]
	public class StampTextContent
	{
		#region Construction

		public StampTextContent()
		{
			FormFields = new StampFormFields();
			// Both are set here so that FormFields and TextFont are not null on a newly
			// constructed instance.
			TextFont = new FontSettings() { FontFamily = "Microsoft Sans Serif", Size = 11F };
		}

		#endregion

		#region Properties

		[DataMember]
		public FontSettings TextFont { get; set; }

		/// <summary>
		/// Internal setter: outside this assembly, text only grows through AddText and
		/// AddFormField.
		/// </summary>
		[DataMember]
		public string Text { get; internal set; }

		[DataMember]
		public StampFormFields FormFields { get; set; }

		#endregion

		#region Other members

		public void AddText( string text )
		{
			// Appending to a null Text yields just the new text, so the first call needs no
			// initial value.
			Text += text;
		}

		/// <summary>
		/// Keeps text and form fields in step. The new field gets the lowest free identifier, and
		/// its placeholder, such as "&lt;#1&gt;" for the first field, is appended to Text. When
		/// FormFields is full it throws and Text is left unchanged.
		/// </summary>
		public StampFormField AddFormField()
		{
			StampFormField field = FormFields.AddFormField();
			AddText( field.UIdentifierAsString );
			return field;
		}


		public override string ToString()
		{
			return Text;
		}

		#endregion
	}

	#endregion
}
