// --- IFieldChoice.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;
	using System.Text;
	using GARRIMEX.NET.Graphics;

	/// <summary>
	/// Choice types fields refer to IFormField
	/// </summary>
	public interface IFieldChoice: IFormField
	{
/////////////////////////////////////////////////////////////
// Non-apply to XML Form field.
		bool ComboBox
		{
			// Every bool in these interfaces is marshalled as a single byte (U1) instead of the
			// default 4-byte BOOL. The native side reads one byte, so removing the attribute
			// changes the size of the value crossing the boundary.
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			// The setter needs its own param attribute. The return attribute on the getter does
			// not cover the value passed to set.
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
  
		/// <summary>
		/// Like ComboBox, this flag is in the block that does not apply to XML Form fields.
		/// </summary>
		bool Editable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		bool MultiSelect
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
  
		bool Sort
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
  
		bool NoSpellCheck
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
  
		bool CommitOnChange
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
/////////////////////////////////////////////////////////////

		/// <summary>
		///  Get the number of items.
		/// </summary>
		uint Items  { get; }
  
		/// <summary>
		///  Get/Set the position of the field in the list when the field is SORTED.
		/// </summary>
		uint FirstVisibleItem  { get; set; }
  
		/// <summary>
		///  Request in this;s only if NOT-multi select combo box
		/// </summary>
		uint FirstCheckedItem { get; }

		/// <summary>
		///  Get the value by its definition in the selection list.
		/// </summary>
		string  GetValueByDef();
  
		/// <summary>
		///  Set the value by its definition in the selection list.
		/// </summary>
		void  SetValueByDef(string name);

		/// <summary>
		///  Get the custom value (it depends on 
		/// definition first, and only then custom value)
		/// </summary>
		string  GetCustomValue();
  
		/// <summary>
		///  Set the custom value (it should be full 
		/// MK, value, item string as in original PDF)
		/// </summary>
		void  SetCustomValue(string name);
  
		/// <summary>
		/// Get item state
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetItemState(uint item);

		/// <summary>
		///  Set item state
		/// </summary>
		void  SetItemState(uint item, [MarshalAs(UnmanagedType.U1)] bool bCheck);
  
		/// <summary>
		///  Get item name
		/// </summary>
		/// <param name="bExpName">
		/// export (true) or present (false) value
		/// </param>
		string  GetItemName(uint item, [MarshalAs(UnmanagedType.U1)] bool bExpName);
  
		/// <summary>
		///  Set item name
		/// </summary>
		void  SetItemName(uint item, string name, [MarshalAs(UnmanagedType.U1)] bool bExpName);
  
		/// <summary>
		/// Add the item into the list 
		/// (made unhidden if changing values field)
		/// </summary>
		uint  AddItem(string name);
  
		/// <summary>
		/// Remove the item from the list
		/// </summary>
		void  RemoveItem(uint item);

		/// <summary>
		/// Both positions are unsigned item indices on the same list counted by Items.
		/// </summary>
		void MoveItem(uint from, uint to);
	}
}
// --- IFieldSignature.cs

namespace GARRIMEX.NET.PDF
{
	using System.Runtime.InteropServices;

	/// <summary>
	///  This interface must be queried by clients to get 
	/// information about the signed form field. 
	/// </summary>
	public interface IFieldSignature: IFormField
	{
		/// <param name="bForSign">get signature (true) or get signatire handler (false)
		/// Signature Handler release should be called explicitly in SAMPL
		/// </param>
		ISignature GetSignature([MarshalAs(UnmanagedType.U1)] bool bForSign);

		/// <summary>
		/// Clear is declared beside GetSignature. When GetSignature is called with false it returns
		/// a handler, and its parameter note says that handler must be released explicitly.
		/// </summary>
		void Clear();
	}
}
// --- IFieldText.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Text types fields refer to IFormField
	/// </summary>
	public interface IFieldText : IFormField
	{
		/////////////////////////////////////////////////////////////
		// Non-apply to XML Form field.
		bool Multiline
		{
			// Same single-byte bool marshalling as the choice field flags. These text flags do not
			// apply to XML Form fields.
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
  
		bool Password
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
  
		bool FileSelect
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
  
		bool RichText
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
  
		bool NotSpellCheck
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		bool NonScrollable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
  
		bool SeparateChars
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		/////////////////////////////////////////////////////////////
  
		// Apply to XML forms field. Field limits.
		/// <summary>
		/// Zero value means unlimited.
		/// </summary>
		uint MaxLength  { get; set; }
  
		// Barcode filed data convertion. Example: DataMatrix ECC 200 is better encoding big amount of data 
		// than code 128C for nmimber only.
		barcode_data_prep BarcodeDataPrep  { get; set; }
  
		/// <summary>
		/// Text type value got by this string.
		/// </summary>
		string Value  { get; set; }
  
		/// <summary>
		/// If an external set values taken by name (cannot hold reference) 
		/// then use explicit function for set values by definition.
		/// </summary>
		string ValueByDef  { get; set; }
  
		/// <summary>
		/// This is read-only. Rich content is reached through the returned IRichText, while plain
		/// text goes through Value.
		/// </summary>
		IRichText FormattedValue  { get; }	
 
		// For text type fields.
  		[return:MarshalAs(UnmanagedType.U1)]
		bool IsTimeField();
  
  		/// <summary>
  		/// The DateTime is passed by ref and is filled only when the method returns true. On false,
  		/// the value passed in should be treated as unchanged input.
  		/// </summary>
  		[return: MarshalAs(UnmanagedType.U1)]
		bool GetTimeValue(ref DateTime t);

		/// <summary>
		/// IsTimeField tells whether the field is a time field; only then is a time value
		/// meaningful here.
		/// </summary>
		void SetTimeValue(DateTime t);
  
  		/// <summary>
  		/// IsNumField is the check to make before the GetNumValue and SetNumValue pair.
  		/// </summary>
  		[return: MarshalAs(UnmanagedType.U1)]
		bool IsNumField();

  		/// <summary>
  		/// The double is passed by ref and is valid only when the method returns true.
  		/// </summary>
  		[return:MarshalAs(UnmanagedType.U1)]
		bool GetNumValue(ref double d);

		/// <summary>
		/// This is the numeric counterpart of the Value string setter.
		/// </summary>
		void SetNumValue(double d);
  }
}
// --- IFieldsList.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	///  List of formfields instances. Without form structures,
	/// but it is possible to hold the form or subform.
	/// </summary>
	public interface IFieldsList: IDisposable
	{
		/// <summary>
		/// Count bounds the uIndex accepted by Item and Remove: valid indices run from 0 to Count -
		/// 1, and an empty list has none.
		/// </summary>
		uint Count  { get; }
  
		IFormNode Item(uint uIndex);

		/// <summary>
		/// The list can hold a form or a subform node as well as a field, since it takes any
		/// IFormNode.
		/// </summary>
		void  Add(IFormNode pItem);

		void  Remove(uint uIndex);

		[return: MarshalAs(UnmanagedType.U1)]
		bool  IsBlank();
  
		/// <summary>
		/// The flag passed here is the state that IsBlank reports on.
		/// </summary>
		void  Reset([MarshalAs(UnmanagedType.U1)] bool bBlank);
	}
}
// --- IFileFields.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Values are keyed by string IDs. Each value type has its own getter and setter pair.
	/// </summary>
	public interface IFileFields
	{
		string  GetString(string sID);

		void SetString(string sID, string sVal);

		double  GetNumeric(string sID);

		void SetNumeric(string sID, double dblVal);

		DateTime GetDate(string sID);

		/// <summary>
		/// The date goes by ref here, while GetDate returns by value.
		/// </summary>
		void SetDate(string sID, ref DateTime tm);
	}
}
// --- IFileRef.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;
	using GARRIMEX.NET.Graphics;

	public interface IFileRef: IDisposable
	{
		string Description  { get; set; }

		string FullName  { get; set; }

		string MIMEType  { get; set; }

		/// <summary>
		/// Size is unsigned 32-bit, so it cannot express a file of 4 GiB or more.
		/// </summary>
		uint Size  { get; }   
  
		string Association  { get; }

		DateTime GetMDate();

		DateTime GetCDate();

		string GetURL();
  
		void SetURL(string sURL);
		/// <summary>
		/// Data is moved through caller-supplied ISequentialStream objects, for both reading and
		/// writing.
		/// </summary>
		void GetData(ISequentialStream pData);

		void SetData(ISequentialStream pData);
  
		/// <summary>
		/// The flag is passed as a single-byte bool.
		/// </summary>
		void SetEmbFile([MarshalAs(UnmanagedType.U1)]bool bEmbFile);
	}
}
// --- IFont.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;
	using GARRIMEX.NET.Graphics;

	public interface IFont: IDisposable
	{
		GARRIMEX.NET.PDF.FontType Type  { get; }

		GARRIMEX.NET.Graphics.FontFormat Format  { get; }

		/// <summary>
		/// These font flags are read-only. Embedding changes go through Embed and EmbedFullFont.
		/// </summary>
		bool Embedded	{
  			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		bool Subset
		{
  			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		bool Symbolic  
		{
  			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		GARRIMEX.NET.PDF.FontSynthStyle SynthStyle  { get; }

		string  PostScriptName { get; }

		string Encoding { get; }

		bool EncodingExt
		{
  			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		/// <summary>
		/// Embed reports success as a single-byte bool and may return false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool Embed();

		/// <summary>
		/// This embeds the full font rather than a subset, as IFormFields.EmbedFullFonts also
		/// notes.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool EmbedFullFont();
  
		string GetLocalFontName();
	}
}
// --- IFonts.cs

namespace GARRIMEX.NET.PDF
{
	using System;

	public interface IFonts :IDisposable
	{
		/// <summary>
		/// Count bounds the index accepted by Item, from 0 to Count - 1.
		/// </summary>
		uint Count { get; }

		IFont Item(uint uIndex);
	}
}
// --- IFormData.cs

namespace GARRIMEX.NET.PDF
{
	using System.Runtime.InteropServices;

	public interface IFormData
	{
		/// <summary>
		/// opt is an unsigned bit set of import options.
		/// </summary>
		void ImportData(ISequentialStream pStream, uint opt);

		/// <summary>
		/// When the flag is true, a temporary list is requested rather than the stored one.
		/// </summary>
		IFieldsList GetExportFields([MarshalAs(UnmanagedType.U1)] bool bCreateTempList);

		void SetExportFields(IFieldsList pList);

		/// <summary>
		/// This routine may be "Exportable" fillable/flattnable form fields.
		/// </summary>
		void ExportData(ISequentialStream pStream, submit_format eFormat, uint opt, string sPDFPath, string sUsername, string sSubmitBut);

		/// <summary>
		/// This uses the same submit_format and option bits as ExportData, but sends to a URL
		/// instead of a stream.
		/// </summary>
		void SubmitData(string sURL, submit_format eFormat, uint opt, string sUsername, string sSubmitBut);
	}
}
// --- IFormField.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Common Interface for any Form fields
	/// </summary>
	public interface IFormField: IFormNode
	{
		/// <summary>
		/// Available only when IsField() returns true
		/// </summary>
		field_type FieldType { get; }

		/// <summary>
		/// DisplayName has no marshalling attribute, so it uses the default string marshalling.
		/// </summary>
		string DisplayName	
		{
			get;
			set;
		}

		bool Readonly	
		{
  			[return:MarshalAs(UnmanagedType.U1)]
			get;
  			[param:MarshalAs(UnmanagedType.U1)]
			set;
		}

		bool Required	
		{
  			[return:MarshalAs(UnmanagedType.U1)]
			get;
  			[param:MarshalAs(UnmanagedType.U1)]
			set;
		}

		/// <summary>
		/// affects only on export or flattening.
		/// </summary>
		bool Exportable	
		{
  			[return: MarshalAs(UnmanagedType.U1)]
			get;
  			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		/// <summary>
		/// Widgets are walked as a chain: FirstWidget starts it, and each NextWidget call takes the
		/// previous widget.
		/// </summary>
		IWidget FirstWidget();

		/// <summary>
		/// The widget passed in must be the one returned by the previous step of the same walk.
		/// </summary>
		IWidget NextWidget(IWidget pPrev);
  
		void  AttachWidget(IWidget pWidget);
  
		///<summary>
		/// Gets actions that associated with event.
		/// </summary>
		IPDFActions  GetEventActions(pdf_event evn, [MarshalAs(UnmanagedType.U1)] bool bCreate);

		/// <summary>
		/// This resets the value of this one field. IFormFields.ResetValues covers all fields.
		/// </summary>
		void  ResetValue();
	}
}
// --- IFormFields.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;
	using GARRIMEX.NET.Graphics;

	public interface IFormFields
	{
		/// <summary>
		/// Count bounds the index accepted by Item.
		/// </summary>
		uint Count  { get; }
  
		/// <summary>
		/// Root gives the field tree through IFormGroupNode. The flat Item and Find calls address
		/// fields by index.
		/// </summary>
		IFormGroupNode Root { get; }

		/// <summary>
		/// NeedAppearances is a single-byte bool. ResetAppearances re-checks it.
		/// </summary>
		bool NeedAppearances	
		{
  			[return: MarshalAs(UnmanagedType.U1)]
			get;
  			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		/// <summary>
		/// Auto calculate field's value when document has calculation order request=true.
		/// <remark> required XFA form. </remark>
		/// </summary>
		bool AutoCalculate	
		{
  			[return: MarshalAs(UnmanagedType.U1)]
			get;
  			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		/// <summary>
		/// Enables/disables change events for form fileds.
		/// <remark> affects only on change field values events. </remark>
		/// </summary>
		bool RaiseEvents	
		{
  			[return: MarshalAs(UnmanagedType.U1)]
			get;
  			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		IFormField Item(uint uIndex);
  
		/// <summary>
		/// Find returns an unsigned index for a full dotted name, such as top.node.valnode.
		/// </summary>
		uint  Find(string sFullName);
  
		/// <summary>
		/// Just an simple field name - not tree-node.
		/// </summary>
		IFormField Add(field_type Type, string sFullName);
  
		/// <summary>
		/// Names here are full dotted names. As IFormNode explains, leaf names may repeat across
		/// branches.
		/// </summary>
		void  Remove(string sFullName);
  
		/// <summary>
		/// The source is named by its full name.
		/// </summary>
		void  Rename(string sFullName,  string sNewName);
  
		///<summary>
		/// Return destination field
		/// </summary>
		IFormField  Copy(string sSrcFullName,  string sDestFullName);

		/// <summary>
		/// This takes no arguments and returns nothing.
		/// </summary>
		void  VerifySignatures();
  
		/// <summary>
		/// Returns Calculation Order instance.
		/// </summary>
		ICalculationOrder GetOrder();

		/// <summary>
		/// Performs calculation for each field that observes wait for calculation flag.
		/// </summary>
		void  Calculate();
  
		/// <summary>
		/// Returns data provider for implementation a linkage between source of data and form.
		/// </summary>
		IFormData GetDataProvider();

		void  ResetValues();
  
		/// <summary>
		/// The flag chooses whether appearances are cleared.
		/// </summary>
		void  ResetAppearances([MarshalAs(UnmanagedType.U1)] bool bClear);
		//
		// Recheks NeedAppearances.
		//
  
		/// <summary>
		/// Returns all available (system and form installed) fonts with current document.
		/// </summary>
		IFonts  GetFonts();

		/// <summary>
		/// Embedd all or partly available (system and form installed) fonts with current document.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool EmbedFullFonts([MarshalAs(UnmanagedType.U1)] bool bEmbPDFStd, [MarshalAs(UnmanagedType.U1)] bool bEmbWinStd);
		//
		// Call this function to embed full fonts instead Subset flag usage.
		//

		/// <summary>
		/// Adds the font to form document. The font is embedded with document when an annotation or other link object
		///	refers to this font. To embedd a font into the form document call function EmbedFullFonts().
		/// </summary>
		void  AddFont(IFont pFont);

		/// <summary>
		/// This is the counterpart of AddFont.
		/// </summary>
		void  RemoveFont(IFont pFont);

		/// <summary>
		/// uPart selects the XFA part to read, and the unsigned result is returned by value.
		/// </summary>
		uint  GetXFA(uint uPart, ISequentialStream pStream);

		/// <summary>
		/// uPart selects which XFA part is written from the stream.
		/// </summary>
		void  SetXFA(uint uPart, ISequentialStream pStream);

		/// <summary>
		///GetXFAOptions | fl_default_data(0x100) | fl_preset_data(0x200)
		/// </summary>
		uint  GetXFAOptions();

		/// <summary>
		/// fl_scripting_owner = 0x0, fl_forms_owner = 0x1, fl_packets_owner = 0x1 | 0x2 | _is_xdp | _is_root; 
		/// </summary>
		/// <remark>XFA Packages, XFA Data, and XFA Scripting</remark>
		void  SetXFAOptions(uint opt);
	}
}
// --- IFormGroupNode.cs

namespace GARRIMEX.NET.PDF
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Working with the field tree provides client functions
	/// for getting sub-nodes.
	/// </summary>
	public interface IFormGroupNode : IFormNode
	{
		/// <summary>
		/// SubNodes bounds the index accepted by GetSubNode, AscendSubNode, DescendSubNode and
		/// MoveSubNode.
		/// </summary>
		uint SubNodes  { get; }   
  
		IFormNode GetSubNode(uint uIndex);

		/// <summary>
		/// This searches only direct sub-nodes, by single name and not by full dotted name.
		/// </summary>
		uint  FindSubNode(string sNode);

		void AscendSubNode(uint ind);
  
		/// <summary>
		/// sInterNode names the intermediate node that is inserted.
		/// </summary>
		void DescendSubNode(uint ind, string sInterNode);

		/// <summary>
		/// The node at ind is re-parented under pNewParent.
		/// </summary>
		void MoveSubNode(uint ind, IFormGroupNode pNewParent);
	}
}
// --- IFormNode.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Working with the field of any type within the interface
	/// manipulations with fields values, options. Common interface is also
	/// applied to a node these used to create hierarchy of the fields.
	/// <code>
	///		All nodes (terminal and non-terminal) present node 
	///		tree graph that may be browsed by parents and children. 
	///		Each node have fullname including all parents 
	///		e.g. top.parentnode.mynode.finalnode. 
	///		A terminal node cannot use to create a domain more deeply. 
	///		Nodes can have the same (sub-) name e.g top.node.valnode = 1.2.3, 
	///		top.node1.valnode = 3.2.1. Notice, they aren't belong to a same 
	///		group root as "node" is differ and "valnode" is only a single 
	///		name of two different branches.
	/// </code>
	/// </summary>
	public interface IFormNode: IDisposable
	{
		/// <summary>
		/// Name is the single segment, while FullName joins all parent names with dots.
		/// </summary>
		string Name 
		{
			get;
		}

		string FullName	
		{
			get;
		}

		IFormGroupNode Parent { get; }

		/// <summary>
		/// The result tells whether the node is a field. IFormField.FieldType is available only
		/// when this returns true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsField(); 
	}
}
// --- IFreeText.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;
	using GARRIMEX.NET.Graphics;

	public interface IFreeText : IMarkupAnnot
	{
		/// <summary>
		/// Retrieve FreeText's text box area
		/// </summary>
		/// <param name="box">out: text box area</param>
		/// <returns>
		/// Return "true" or "false" if text box area defined or did'n.
		/// There is no "textbox" for FreeText having callout.
		/// </returns>
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetTextBox(ref System.Drawing.RectangleF box); 

		/// <summary>
		/// A FreeText that has a callout has no text box, so GetTextBox then returns false.
		/// </summary>
		void SetTextBox(System.Drawing.RectangleF box);

		/// <summary>
		/// The callout is set by three points in order: start, knee and end. RemoveKnee drops only
		/// the middle point.
		/// </summary>
		void SetCallout(System.Drawing.RectangleF rectAnnot, System.Drawing.RectangleF textbox,
			System.Drawing.PointF start, System.Drawing.PointF knee, System.Drawing.PointF end);

		void RemoveCallout();

		/// <summary>
		/// Each point getter fills the ref argument only when it returns true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetStartPoint(ref System.Drawing.PointF p); 

		void SetStartPoint(System.Drawing.PointF p);

		[return: MarshalAs(UnmanagedType.U1)]
		bool GetKneePoint(ref System.Drawing.PointF pt); 

		void SetKneePoint(System.Drawing.PointF pt);

		void RemoveKnee();

		[return: MarshalAs(UnmanagedType.U1)]
		bool GetEndPoint(ref System.Drawing.PointF p);

		void SetEndPoint(System.Drawing.PointF p);

		/// <summary>
		/// Get/set text rotation angle in text box
		/// </summary>
		GARRIMEX.NET.sx_rotation_angle Rotation { get; set; }

		/// <summary>
		/// Get/set the version of used font.
		/// </summary>
		GARRIMEX.NET.PDF.IFont TextFont { get; set; }

		/// <summary>
		/// The text size is unsigned.
		/// </summary>
		uint TextSize	{ get; set; }

		/// <summary>
		/// Request text color
		/// </summary>
		GARRIMEX.NET.sx_color GetTextColor();

		/// <summary>
		/// Set text color
		/// </summary>
		void SetTextColor(GARRIMEX.NET.sx_color c);

		/// <summary>
		/// Get/set text alighnment in text box
		/// </summary>	
		GARRIMEX.NET.PDF.text_alignment TextAlignment { get; set; }

		/// <summary>
		/// the width in default user space units
		/// </summary>
		double BorderWidth { get; set; }

		GARRIMEX.NET.PDF.border_style BorderStyle	{ get; set; }

		GARRIMEX.NET.PDF.border_effect BorderEffect	{ get; set; }

		/// <summary>
		/// The intensity pairs with BorderEffect.
		/// </summary>
		double BorderEffectIntensity { get; set; }

		GARRIMEX.NET.PDF.line_ending EndStyle	{ get; set; }

		string Intent  { get; set; }

		void ResetAppearance(); 
	}
}
// --- IGeoCoordSystem.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;
	using GARRIMEX.NET.Graphics;

	/// <summary>
	/// Projected selects a projected coordinate system. EPSGCode and WKT are alternative ways to
	/// identify it.
	/// </summary>
	public interface IGeoCoordSystem : IDisposable
	{
		bool Projected 
		{
  			[return: MarshalAs(UnmanagedType.U1)]
			get;
  			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		uint EPSGCode  { get; set; }

		string WKT  
		{
			get;
			set;
		}
	}
}
// --- IGeoPoints.cs

namespace GARRIMEX.NET.PDF
{
	using GARRIMEX.NET.Graphics;

	/// <summary>
	/// Latitude and longitude share the point indices of IPointsArray.
	/// </summary>
	public interface IGeoPoints: IPointsArray
	{
		double GetLatitude(uint idx);

		void SetLatitude(uint idx, double v);

		double GetLongitude(uint idx);

		void SetLongitude(uint idx, double v);
	}
}
// --- IGeospatialProvider.cs

namespace GARRIMEX.NET.PDF
{
	using System.Drawing;
	using System.Runtime.InteropServices;

	public interface IGeospatialProvider: IMeasureProvider
	{
		/// <summary>
		/// The result is false when the location cannot be mapped; pt is meaningful only on true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetPointByLocation(double lat, double lng, ref PointF pt);
	}
}
// --- IIconProperties.cs

namespace GARRIMEX.NET.PDF
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// This controls how an icon is placed and scaled.
	/// </summary>
	public interface IIconProperties
	{
		GARRIMEX.NET.PDF.icon_place Placement  { get; set; }

		GARRIMEX.NET.PDF.icon_scale Scale  { get; set; }

		bool PropScale	{
  			[return: MarshalAs(UnmanagedType.U1)]
			get;
  			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		double HorzOffset  { get; set; }

		double VertOffset  { get; set; }

	}
}
// --- IImageObject.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;
	using GARRIMEX.NET.Graphics;

	public interface IImageObject: IDisposable
	{
		/// <summary>
		/// IsRaster tells whether the image is a raster image.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsRaster();

		/// <summary>
		/// Gets/sets the Optional Content Group layer ownership. ILayer is derived from IDisposable.
		/// </summary>
		ILayer Layer  { get; set; }

		/// <summary>
		/// Gets/sets the Logical Structure Element identifier (LSID).
		/// </summary>
		uint LSID	{ get; set; }

		/// <summary>
		/// Gets the Associated Files collection.
		/// </summary>
		IAssociatedFiles AssocFiles  { get; }
  
		/// <summary>
		/// Copies image object to target document.
		/// </summary>
		/// <param name="pTargetDoc">A target document.</param>
		/// <returns>A copy may return null value as it does if the same document passed.</returns>
		IImageObject CopyTo( IDocument pTargetDoc );
	}
}
// --- IImageOptimizer.cs

namespace GARRIMEX.NET.PDF
{
	using System.Runtime.InteropServices;
	using GARRIMEX.NET.Graphics;

	public interface IImageOptimizer
	{
		/// <summary>
		/// Gets/sets a filter for the container image data. see Filter enum.
		/// </summary>
		Filter Compression	{ get; set; }

		/// <summary>
		/// JPEG compression quality level. The quality is ranging 1 to 100. JPEG artifacts are appers
		/// when lowering a quality expecially for monochrome or graphics images.
		/// </summary>
		uint JpgQuality	{ get; set; }

		/// <summary>
		/// Gets/sets the minimal pixels number for downsampling. Downsampling to be performed
		/// when pixels count (width * height) much than value of this property.
		/// </summary>
		uint ThresholdPixNum  { get; set; }

		/// <summary>
		/// Gets/sets the minimal pixels number for downsampling. Downsampling to be succeeded
		/// when pixels count (width * height) * DownsamplingScale  is more than this value.
		/// </summary>
		uint DownsamplingPixNum  { get; set; }
  
		/// <summary>
		/// DownsamplingScale multiplies the pixel count in the DownsamplingPixNum test. For
		/// example, a 1000 x 800 image has 800000 pixels; with a scale of 0.25 that gives 200000,
		/// which is compared against DownsamplingPixNum.
		/// </summary>
		double DownsamplingScale  { get; set; }
  
		/// <summary>
		/// Gets/sets the scaling interpolation mode.
		/// <code>
		///<see cref="ImageInterpolation"/>
		/// </code>
		/// </summary>
		ImageInterpolation Interpolation  { get; set; }
  
		color_mode ChangedColorMode	{ get; set; }
  
		/// <summary>
		/// Downsample a source image if its DPI resolution is more than this.
		/// </summary>
		uint TargetDPI	{ get; set; }
  
		/// <summary>
		/// Allow to downsample a source image if their resolution bigger than target
		/// or smaller. Number of source image pixels will be remained if value become
		/// false.
		/// </summary>
		bool EnableGrowDPI
		{
  			[return: MarshalAs(UnmanagedType.U1)]
			get;
  			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
	}
}
// --- IImages.cs

namespace GARRIMEX.NET.PDF
{
	using System;

	public interface IImages: IDisposable
	{
		uint Count  { get; }

		/// <summary>
		/// Count bounds the index accepted by Item.
		/// </summary>
		IImageObject Item(uint uIndex);
	}
}
// --- IInk.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Inherits IMarkupAnnot.
	/// </summary>
	public interface IInk: IMarkupAnnot 
	{
		/// <summary>
		/// Get line segments count in ink annotation.
		/// </summary>
		uint SegmentsCount  { get; } 
  
		/// <summary>
		/// Get ink line segment by index.
		/// </summary>
		GARRIMEX.NET.Graphics.IInkLineSegment GetSegment(uint uInd);

		/// <summary>
		///  Insert line segment.
		/// </summary>
		/// <param name="uBefore">The segment index that refers line segment.</param>
		/// <returns>The instance of inserted segment.</returns>
		GARRIMEX.NET.Graphics.IInkLineSegment InsertSegment(uint uBefore);

		/// <summary>
		/// Remove line segment.
		/// </summary>
		/// <param name="uInd">Index of segment.</param>
		void RemoveSegment(uint uInd);

		/// <summary>
		/// The eraser is a point array. Its Apply method takes a width and reports success as a
		/// bool.
		/// </summary>
		IInkEraser GetInkEraser();

		/// <summary>
		/// Line width in user space units.
		/// </summary>
		double BorderWidth	{ get; set; }

		border_style BorderStyle	{ get; set; }

		void ResetAppearance();
	}
}
// --- IInkEraser.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;
	using GARRIMEX.NET.Graphics;

	public interface IInkEraser : IDisposable, IPointsArray
	{
		/// <summary>
		/// Reset is the counterpart of Apply on the eraser's points.
		/// </summary>
		void Reset();

		[return:MarshalAs(UnmanagedType.U1)]
		bool Apply(double Width);
	}
}
// --- ILayer.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;

	public interface ILayer: IDisposable
	{
		/// <summary>
		/// Content group visibility.
		/// </summary>
		bool Visible 
		{
  			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		/// <summary>
		/// It is "false" when a layer is anonymous.
		/// </summary>
		bool IsNamed 
		{
  			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}
	}
}
// --- ILayers.cs

namespace GARRIMEX.NET.PDF
{
	public interface ILayers
	{
		/// <summary>
		/// Count bounds the index accepted by Item and Remove.
		/// </summary>
		uint Count  { get; }

		ILayersOrder Order  { get; }

		INamedLayer Item(uint uIndex);

		/// <summary>
		/// Find returns an index for use with Item and Remove.
		/// </summary>
		uint Find(string sName);

		INamedLayer Add(string sName);
  
		void Remove(uint uIndex);
	}
}
// --- ILayersOrder.cs

namespace GARRIMEX.NET.PDF
{
	using System.Runtime.InteropServices;

	public interface ILayersOrder
	{
		/// <summary>
		/// pPrev steps through the layers under pUnder in order.
		/// </summary>
		INamedLayer Find(INamedLayer pPrev, INamedLayer pUnder); 

		INamedLayer FindFirst(string sName, INamedLayer pUnder); 

		/// <summary>
		/// The layer is moved to sit before pBefore within pUnder.
		/// </summary>
		void Move(INamedLayer pLayer, INamedLayer pBefore, INamedLayer pUnder); 

		void Remove(INamedLayer pLayer);

		/// <summary>
		/// Removes all layers from UI tree.
		/// </summary>
		/// <param name="bHideAll">
		/// Determines if is changed visibility for removed layers or not.
		/// </param>
		void Clear([MarshalAs(UnmanagedType.U1)] bool bHideAll);

    		/// <summary>
    		/// IsOrdered reports whether a UI order exists, for example after Clear.
    		/// </summary>
    		[return: MarshalAs(UnmanagedType.U1)]
		bool IsOrdered();
	}
}
// --- ILine.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;
	using GARRIMEX.NET.Graphics;

	public interface ILine: IMarkupAnnot
	{
		/// <summary>
		/// Unlike the FreeText getters, these return nothing, so the ref point is always the
		/// result.
		/// </summary>
		void GetStartPoint(ref System.Drawing.PointF p);

		void SetStartPoint(System.Drawing.PointF p);

		GARRIMEX.NET.PDF.line_ending StartStyle  { get; set; }

	  	void GetEndPoint(ref System.Drawing.PointF p);

		void SetEndPoint(System.Drawing.PointF p);

		GARRIMEX.NET.PDF.line_ending EndStyle	{ get; set; }

		double Width  { get; set; }

		GARRIMEX.NET.PDF.border_style Style { get; set; }

		///<summary>
		/// Interior color.
		/// </summary>
		GARRIMEX.NET.sx_color FillColor { get; set; }

		///<summary>
		/// The length of the leader line(Optional; PDF 1.6 / 2.0).
		/// Assigning the value caption is made visible. Resetting the value to zero hides caption.
		///</summary>
		double LeaderLine { get; set; }

		/// <summary>
		/// The length of leader line extensions(Optional; PDF 1.6 / 2.0)
		/// Reset to zero value disable this option.
		/// </summary>
		double LeaderLineExt { get; set; }

		///<summary>
		/// The length of the leader line offset (Optional; PDF 1.6 / 2.0)
		///</summary>
		double LeaderLineOffset { get; set; }


		///<summary>
		/// Caption mode (Optional; PDF 1.6 / 2.0)
		///</summary>
		GARRIMEX.NET.PDF.line_caption CaptionStyle  { get; set; }

		/// <summary>
		/// The caption horizontal and vertical offset (Optional; PDF 1.6 / 2.0).
		/// from the midpoint of the line.
		/// </summary>
		void GetCaptionOffset(ref System.Drawing.PointF p);

		/// <summary>
		/// The offset is measured from the midpoint of the line.
		/// </summary>
		void SetCaptionOffset(System.Drawing.PointF p);

		/// <summary>
		/// The annotation subtype (Optional; PDF 1.6 / 2.0 Required for LineDimension)
		/// </summary>
		string Intent	{ get; set; }

		///<summary>
		/// Request OptContent degined measruement provider.       
		/// Returns ILineDimensionMeasure interface that derived from IMeasure. (optional PDF2.0).
		/// Call this function with intent="LineDimension" enables the mode and reset to default for other intent.
		/// 
		/// Returns nullptr " is returned if source legacy measurement dictionary or
		/// intent "LineDimension" aren't defined whereas second parameter bCreate true (create).
		///</summary>
		IMeasure GetMeasure([MarshalAs(UnmanagedType.U1)] bool bCreate, measure_sys_type t);

		/// <summary>
		/// This rebuilds the line's appearance.
		/// </summary>
		void ResetAppearance();
	}
}
// --- ILink.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;
	using GARRIMEX.NET.Graphics;

	public interface ILink: IAnnot
	{
		string NamedDest	
		{
			get;
			set;
		}

		string FormedURI	
		{
			get;
			set;
		}

		/// <summary>
		/// Dest is read-only. ResetDest returns a new destination.
		/// </summary>
		IDest Dest  { get; }

		/// <summary>
		/// Gets a link region reference.
		/// </summary>
		IRegion  Region  { get; }

		/// <summary>
		/// The method returns the destination it resets.
		/// </summary>
		IDest  ResetDest (); 

		/// <summary>
		/// This is the counterpart of the read-only Region property.
		/// </summary>
		void SetRegion(IRegion pReg);

		GARRIMEX.NET.PDF.link_highlight Highlight	{ get; set; }

		/// <summary>
		/// The width in default user space units
		/// </summary>
		double BorderWidth	{ get; set; }

		GARRIMEX.NET.PDF.border_style BorderStyle	{ get; set; }

		GARRIMEX.NET.sx_color GetBorderColor();

		void SetBorderColor(GARRIMEX.NET.sx_color c);
	}
}
// --- ILogAttributes.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;

	public interface ILogAttributes: IDisposable
	{
		/// <summary>
		/// Blocks bounds the uBlock argument used by every accessor below.
		/// </summary>
		uint Blocks  { get; }   

		raw_type GetPropType(uint uBlock, string name);

		/// <summary>
		/// The property count is per block, and it bounds uIndex in GetPropName.
		/// </summary>
		uint GetPropCount(uint uBlock);

		string GetPropName(uint uBlock, uint uIndex);

		void RemovePropW(uint uBlock, string sName);

		string GetString(uint uBlock, string name);

		/// <summary>
		/// The bName flag marks the value as a name rather than a string.
		/// </summary>
		void SetString(uint uBlock, string name, string val, [MarshalAs(UnmanagedType.U1)] bool bName);

		double GetNum(uint uBlock, string name);

		void SetNum(uint uBlock, string name, double val);

		[return: MarshalAs(UnmanagedType.U1)]
		bool GetBool(uint uBlock, string name);

		void SetBool(uint uBlock, string name, [MarshalAs(UnmanagedType.U1)] bool val);

		/// <summary>
		/// When bCreate is false, an absent array may come back empty.
		/// </summary>
		IRawProps GetArray(uint uBlock, string name, [MarshalAs(UnmanagedType.U1)] bool bCreate);
	}
}
// --- ILogClasses.cs

namespace GARRIMEX.NET.PDF
{
	using System.Runtime.InteropServices;

	public interface ILogClasses
	{
		uint Count  { get; }   
  
		string Item(uint uIndex);

		ILogAttributes Get(string sName);

		ILogAttributes Add(string sName);
  
		void Remove(string sName);
	}
}
// --- ILogMCID.cs

namespace GARRIMEX.NET.PDF
{
	public interface ILogMCID : ILogObject
	{
		/// <summary>
		/// The MCID is read-only here, while ILogNode exposes a settable MCID.
		/// </summary>
		uint MCID { get; }

	}
}
// --- ILogNode.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// <remark>
	///  Removing read-only logical attributes has no effect.
	///  Write and remove attributes only when they are R/W for owner.
	/// </remark>
	/// </summary>
	public interface ILogNode : ILogObject
	{
		string Name  { get; }
  
		ILogNode SuperNode  { get; }
  
		ILogObject SubItem  { get; }
  
		/// <summary>
		/// The same node also offers SetSubRef to choose between MCID and object references.
		/// </summary>
		uint MCID  { get; set; }
  
		IPage Page  { get; set; }  
  
		string Title { get; set; }  

		string Alt  { get; set; }

		string Lang  { get; set; } 
  
		ILogAttributes Attributes  { get; }
  
		IAssociatedFiles AssocFiles  { get; }

		/// <summary>
		/// bMult is passed as a single-byte bool.
		/// </summary>
		ILogObject SetSubNode(string sNode, [MarshalAs(UnmanagedType.U1)] bool bMult);

		/// <summary>
		/// [true = Object Reference, false = MCID Reference]
		/// </summary>
		ILogObject SetSubRef([MarshalAs(UnmanagedType.U1)] bool bObj);

		void  RemoveSubItem();

		/// <summary>
		/// Note the name is AscentSubNode; it takes a sub-node index.
		/// </summary>
		ILogObject AscentSubNode(uint ind);

		/// <summary>
		/// Get class descriptions applied to this node
		/// </summary>
		uint  GetClasses  ();

		/// <summary>
		/// Read class definition name applied to this node
		/// </summary>
		string  GetClassName(uint uIndex);

		/// <summary>
		/// Append a class definition applied to this node
		/// </summary>
		void  AddClassName(string sName);

		/// <summary>
		/// Remove a class definition applied to this node
		/// </summary>
		void  RemoveClassName(uint uIndex);
	}
}
// --- ILogNodes.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;

	public interface ILogNodes : ILogObject
	{
		/// <summary>
		/// Count bounds the index accepted by Item, Insert, Move and Remove.
		/// </summary>
		uint Count { get; }   
  
		ILogNode SuperNode { get; }
  
		ILogObject Item(uint uIndex);

		ILogObject Add(string sName);

		ILogObject Insert(uint uTo, string sName);  
  
		/// <summary>
		/// The flag follows SetSubRef: true gives an object reference, false gives an MCID
		/// reference.
		/// </summary>
		ILogObject InsertRef(uint uTo, [MarshalAs(UnmanagedType.U1)] bool bObj);  

		/// <summary>
		/// Both indices refer to the same collection.
		/// </summary>
		void  Move(uint uFrom, uint uTo);
  
		void Remove(uint uIndex);
	}
}
// --- ILogObjReference.cs

namespace GARRIMEX.NET.PDF
{
	public interface ILogObjReference : ILogObject
	{
		IPage Page  { get; set; }  
  
		IAnnot Annot  { get; set; }

		IImageObject Image  { get; set; }

	}
}
// --- ILogObject.cs

namespace GARRIMEX.NET.PDF
{
	using System;

	/// <summary>
	/// Represents an entity(classification) of logical structure. Must be cast to the specific type.
	/// </summary>
	public interface ILogObject: IDisposable
	{
		log_struct_obj Type  { get; }

	}
}
// --- ILogReference.cs

namespace GARRIMEX.NET.PDF
{
	/// <summary>
	/// Represents an MCID or Object Reference.
	/// </summary>
	public interface ILogReference : ILogObject
	{
		/// <summary>
		/// Reference for the page as step in objects containing.
		/// </summary>
		IPage Page  { get; set; }  
  
		/// <summary>
		/// When dictionary type is "OBJR" refers to annotation.
		/// </summary>
		IAnnot Annot  { get; set; }

		/// <summary>
		/// When dictionary type is "OBJR" refers to image XObject.
		/// </summary>
		IImageObject Image  { get; set; }
  
		/// <summary>
		/// This is used when the reference is an MCID reference rather than an OBJR.
		/// </summary>
		uint MCID  { get; set; }

	}
}
// --- ILogRelation.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;

	public interface ILogRelation : IDisposable
	{
		/// <summary>
		/// This differs from GetObjectsCount, which is a separate count.
		/// </summary>
		uint Count  { get; }   
  
		uint GetObjectsCount();

		ILogNode Item(uint uIndex);

		/// <summary>
		/// Add returns the new index.
		/// </summary>
		uint Add(ILogNode pNode);
  
		void Set(uint uIndex, ILogNode pNode);
  
		/// <summary>
		/// Find looks a node up by MCID, not by index.
		/// </summary>
		ILogNode Find(uint mcid);
	}
}
// --- ILogRoles.cs

namespace GARRIMEX.NET.PDF
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// This class defines the interface for working with Roles constants.
	/// <remarks>
	/// All roles returned AS-IS as it's defined in raw dictionary
	/// so it can be custom and may diff to standard enumeration.
	/// </remarks>
	/// </summary>
	public interface ILogRoles
	{
		uint Count  { get; }   
  
		/// <summary>
		/// Roles are returned exactly as stored, so they may be custom names.
		/// </summary>
		string Item(uint uIndex);

		string Get(string sRole);

		/// <summary>
		/// sStd is the standard role that sRole maps to.
		/// </summary>
		void Add(string sRole, string sStd);
  
		void Remove(string sRole);
	}
}
// --- ILogicalStructure.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;
	using GARRIMEX.NET.Graphics;

	/// <summary>
	/// Working with document logical structures.
	/// </summary>
	public interface ILogicalStructure
	{
		bool MarkedContent
		{
  			[return: MarshalAs(UnmanagedType.U1)]
			get;
  			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
  
		ILogObject Root  { get; }

		ILogRoles Roles  { get; }
  
		ILogClasses Classes  { get; }

		/// <summary>
		/// The id is the value returned by AddLogRelation.
		/// </summary>
		ILogRelation FindLogRelation(uint id);
  
		uint AddLogRelation();
  
		/// <summary>
		/// This overload resets by index with a bMult flag; the other resets by root node name.
		/// </summary>
		void Reset([MarshalAs(UnmanagedType.U1)] bool bMult, uint ind);

		void Reset(string sRootNode, [MarshalAs(UnmanagedType.U1)] bool bClear);
  
		IObjectFinder CreateObjectFinder();
	}
}
// --- IMarkInfo.cs

namespace GARRIMEX.NET.PDF
{
	using System.Runtime.InteropServices;

	public interface IMarkInfo
	{
		string Name  { get; }

		IRawProps Props  { get; }

		/// <summary>
		/// This MCID is signed, unlike the unsigned MCIDs on the logical structure interfaces.
		/// </summary>
		int MCID  { get; set; }

		ILayer Layer  { get; set; }
  
		/// <summary>
		/// Both flags are single-byte bools.
		/// </summary>
		void ResetProps([MarshalAs(UnmanagedType.U1)] bool bClear, [MarshalAs(UnmanagedType.U1)] bool bIndirect);
	}
}
// --- IMarkupAnnot.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;

	public interface IMarkupAnnot : IAnnot
	{
		IPopup Popup  { get; }
  
		/// <summary>
		/// Color
		/// </summary>
		GARRIMEX.NET.sx_color GetColor();

		void SetColor(GARRIMEX.NET.sx_color c);

		string Author	
		{
			get;
			set;
		}

		string Subject	
		{
			get;
			set;
		}

		IRichText FormattedDescription  { get; }

		/// <summary>
		/// The date is filled only when the method returns true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetCreateDate(ref DateTime time);
	}
}
// --- IMeasure.cs

namespace GARRIMEX.NET.PDF
{
	using System;

	public interface IMeasure: IDisposable
	{
		GARRIMEX.NET.PDF.measure_sys_type Type  { get; }
 
		/// <summary>
		/// The target measure receives the copy.
		/// </summary>
		void CopyTo(IMeasure pMeasure);
	}
}
// --- IMeasureFormatter.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;

	public interface IMeasureFormatter
	{
		/// <summary>
		/// Count bounds the index accepted by Item and Remove.
		/// </summary>
		uint Count 	 { get; }

		IMeasureUnit Item(uint idx); 

		/// <summary>
		/// Appends converter for custom measurement (D) unit.
		/// </summary>
		/// <param name="ratio">Conversion from default units into labeled units.</param>
		/// <param name="sLabel">Unit postfix label.</param>
		IMeasureUnit Add(double ratio, string sLabel);

		/// <summary>
		/// Removing an index shifts the items after it, so indices read before the call may no
		/// longer point to the same unit.
		/// </summary>
		void Remove(uint idx);
	}
}
// --- IMeasureGeospatial.cs

namespace GARRIMEX.NET.PDF
{
	using System.Runtime.InteropServices;
	using GARRIMEX.NET.Graphics;

	public interface IMeasureGeospatial : IMeasure
	{
		/// <summary>
		/// The neatline is exposed as a point array.
		/// </summary>
		IPointsArray Neatline  { get; }

		IGeoPoints GeoPoints  { get; }

		measure_linear_unit LinearUnit  { get; set; }

		measure_area_unit AreaUnit	{ get; set; }

		measure_angular_unit AngularUnit	{ get; set; }

		IGeospatialProvider Provider  { get; }

		/// <summary>
		/// bCreate asks for creation and bProj asks for a projected system. Without creation the
		/// result may be null.
		/// </summary>
		IGeoCoordSystem GetGCS([MarshalAs(UnmanagedType.U1)] bool bCreate, [MarshalAs(UnmanagedType.U1)] bool bProj);

		/// <summary>
		/// This takes the same flags as GetGCS.
		/// </summary>
		IGeoCoordSystem GetDCS([MarshalAs(UnmanagedType.U1)] bool bCreate, [MarshalAs(UnmanagedType.U1)] bool bProj);
	}
}
// --- IMeasureProvider.cs

namespace GARRIMEX.NET.PDF
{
	using System.Drawing;
	using System.Runtime.InteropServices;
	using GARRIMEX.NET.Graphics;

	public interface IMeasureProvider: IPointsArray
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsEntity(measure_calc ent);

		/// <summary>
		/// Call IsEntity first, since GetEntity returns a double with no success flag.
		/// </summary>
		double GetEntity(measure_calc ent);
  
		/// <summary>
		/// This clears the points inherited from IPointsArray.
		/// </summary>
		void ClearPoints();
	}
}
// --- IMeasureRectilinear.cs

namespace GARRIMEX.NET.PDF
{
	using System.Runtime.InteropServices;

	public interface IMeasureRectilinear : IMeasure
	{
		string ScaleLabel  { get; set; }

		/// <summary>
		/// CXY is the factor in the distance formula on GetDistanceFormat: D = CXY * sqrt(F_x^2 +
		/// F_y^2). For example, with CXY = 0.5 and point offsets F_x = 6 and F_y = 8, D = 0.5 * 10
		/// = 5.
		/// </summary>
		double CXY  { get; set; }

		IRectilinearProvider Provider  { get; }

		[return: MarshalAs(UnmanagedType.U1)]
		bool GetOrigin(ref System.Drawing.PointF pt);

		/// <summary>
		/// The origin pairs with GetOrigin, which returns false through its bool result when no
		/// origin is defined, so callers must check that result before using the point.
		/// </summary>
		void SetOrigin(System.Drawing.PointF pt);

		/// <summary>
		/// Gets X-label format converter.
		/// Xf - Conversion factor (real xd distance divided by label xl distance).
		/// X' - PDF Distance between points.
		/// F_x - Cartesian Distance between points.
		/// </summary>
		/// <param name="bCreate">Create formatting group if it isn't exists.</param>
		IMeasureFormatter GetXFormat([System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool bCreate);

		/// <summary>
		/// Gets Y-label format converter.
		/// Yf - Conversion factor (real yd distance divided by label yl distance).
		/// Y' - PDF Distance between points.
		/// F_y - Cartesian Distance between points.
		/// </summary>
		/// <param name="bCreate">Create formatting group if it isn't exists.</param>
		IMeasureFormatter GetYFormat([System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool bCreate);

		/// <summary>
		/// Gets distance-label format converter.
		/// D = sqrt ((Xf * X')^2 + (Yf * Y')^2) = CXY * sqrt( F_x^2 + F_y^2 ).
		/// </summary>
		/// <param name="bCreate">Create formatting group if it isn't exists.</param>
		IMeasureFormatter GetDistanceFormat([System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool bCreate);

		/// <summary>
		/// Gets area-label format converter(A = Xf * Yf * A').
		/// </summary>
		/// <param name="bCreate">Create formatting group if it isn't exists.</param>
		IMeasureFormatter GetAreaFormat([System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool bCreate);

		/// <summary>
		/// Gets angle-label format converter.
		/// This converter just show following equation:
		/// TanX = (Yd / Ydl) / (Xd / Xdl) = Y' / X'(Measured in degrees and minutes).
		/// </summary>
		/// <param name="bCreate">Create formatting group if it isn't exists.</param>
		IMeasureFormatter GetAngleFormat([System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool bCreate);

		/// <summary>
		/// Gets slope-label format converter.
		/// This converter make equattion:
		/// S = (Yd / Ydl) / (Xd / Xdl) = Y' / X'.
		/// </summary>
		/// <param name="bCreate">Create formatting group if it isn't exists.</param>
		IMeasureFormatter GetLineSlopeFormat([System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool bCreate);
	}
}
// --- IMeasureUnit.cs

namespace GARRIMEX.NET.PDF
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// A unit pairs a label and ratio with number formatting.
	/// </summary>
	public interface IMeasureUnit: IDisposable
	{
		string Label  
		{
			get;
			set;
		}

		/// <summary>
		/// Ratio converts default units into this unit's labelled units, as with the ratio passed
		/// to IMeasureFormatter.Add. For example, a ratio of 12 with label "in" shows 2 default
		/// units as 24 in.
		/// </summary>
		double Ratio  { get; set; }
  
		GARRIMEX.NET.PDF.measure_fract_value DisplayFractValue	{ get; set; }

		/// <summary>
		/// Precision is unsigned, so a negative count cannot be passed; zero is a legal value.
		/// </summary>
		uint Precision	{ get; set; }

		/// <summary>
		/// This is a single-byte bool.
		/// </summary>
		bool TruncateZeros  
		{
  			[return: MarshalAs(UnmanagedType.U1)]
			get;
  			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		string DecimalSep  
		{
			get;
			set;
		}

		string ThousandsSep  
		{
			get;
			set;
		}

		string Prefix  
		{
			get;
			set;
		}

		string Suffix  
		{
			get;
			set;
		}
	}
}
