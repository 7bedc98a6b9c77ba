namespace GARRIMEX.NET.Viewer
{
	using System;
	using System.Drawing;
	using System.Runtime.InteropServices;

	using GARRIMEX.NET;
	using GARRIMEX.NET.XHTML;
	using GARRIMEX.NET.Graphics;
	using GARRIMEX.NET.PDF;
	using GARRIMEX.NET.Media;
	using GARRIMEX.NET.Content;

	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EAttachDoc(IViewerEvent_Doc ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EChangeActPage(IViewerEvent_SetActivePage ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EChangedActPage(IViewerEvent_Page ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EChangedConfig(IViewerEvent ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EChangedLayout(IViewerEvent ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EChangedMarking(IViewerEvent ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EChangedPageVisibility(IViewerEvent_Page ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EChangedThumbMarking(IViewerEvent ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EDetachDoc(IViewerEvent_Doc ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EDocActivity(IViewerEvent_DocActivity ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EInvalidate(IViewerEvent ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EKeyboard(IViewerEvent_KeyboardActivity ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void ELinkEvent(IViewerEvent_Link ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EMediaPlayerEvent(IViewerEvent_MediaPlayer ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EMouse(IViewerEvent_MouseActivity ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EPDFAnnotEvent(IViewerEvent_PDF_Annot ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EPDFEvent(IViewerEvent_PDF ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EPopupEvent(IViewerEvent_PopupActivity ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EScrollCanvas(IViewerEvent_ScrollCanvas ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EScrolledCanvas(IViewerEvent ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void ETextEditorEvent(IViewerEvent_TextEditor ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void ETool(IViewerEvent_ToolActivity ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EToolAnnot(IViewerEvent_ToolActivity pToolActivity, IToolAnnot pState);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EToolCropper(IViewerEvent_ToolActivity pToolActivity, IToolCropper pState);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EToolEraser(IViewerEvent_ToolActivity pToolActivity, IToolEraser pState);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EToolFreeText(IViewerEvent_ToolActivity pToolActivity, IToolFreeText pState);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EToolInk(IViewerEvent_ToolActivity pToolActivity, IToolInk pState);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EToolLens(IViewerEvent_ToolActivity pToolActivity, IToolLens pState);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EToolPageContent (IViewerEvent_ToolActivity pToolActivity, IToolPageContent pState);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EToolRectMark(IViewerEvent_ToolActivity pToolActivity, IToolRectMark pState);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EToolSelectText(IViewerEvent_ToolActivity pToolActivity, IToolTextSelect pState);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EToolShape(IViewerEvent_ToolActivity pToolActivity, IToolShape pState);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EToolSnapshot(IViewerEvent_ToolActivity pToolActivity, IToolSnapshot pState);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EToolStylus(IViewerEvent_ToolActivity pToolActivity, IToolStylus pState);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EToolTextBox(IViewerEvent_ToolActivity pToolActivity, IToolTextBox pState);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EToolTracker(IViewerEvent_ToolActivity pToolActivity, IToolTracker pState);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EUndoEvent(IViewerEvent_Undo ve);
	/// <summary>Represents an viewer's event handler.</summary>
	public delegate void EXPSLinkEvent(IViewerEvent_XPS_Link ve);

	/// <summary>Specifies a full-feature circle.</summary>
	public interface IDynCircle : IDynPath
	{
		/// <summary>Gets a bounding rectangle.</summary>
		/// <param name="bbox">A bounding box [points].</param>
		void GetBox (ref RectangleF bbox);

		/// <summary>Sets a bounding rectangle.</summary>
		/// <param name="bbox">A bounding box [points].</param>
		void SetBox (RectangleF bbox);
	}

	/// <summary>Specifies a ink note.</summary>
	public interface IDynInk : IDynNote
	{
		/// <summary>
		/// The setter swaps in the whole ink image on this note, not a single stroke.
		/// </summary>
		IInkImage Ink
		{
			///<summary>Gets a ink image.</summary>
			get;

			///<summary>Replaces the ink image.</summary>
			set;

		}
	}

	/// <summary>Specifies a line or polyline.</summary>
	public interface IDynLine : IDynPath
	{
		/// <summary>Gets the start point.</summary>
		/// <param name="pt">A point [points].</param>
		void GetStart (ref PointF pt);

		/// <summary>Sets the start point.</summary>
		/// <param name="pt">A point [points].</param>
		void SetStart (PointF pt);

		/// <summary>Gets the end point.</summary>
		/// <param name="pt">A point [points].</param>
		void GetEnd (ref PointF pt);

		/// <summary>Sets the end point.</summary>
		/// <param name="pt">A point [points].</param>
		void SetEnd (PointF pt);
	}

	/// <summary>Specifies a viewer's note.</summary>
	public interface IDynNote : IDisposable
	{
		/// <summary>
		/// This is read-only, so the type of a note cannot change once the note exists. The type is
		/// fixed by IDynNotes.Add.
		/// </summary>
		dyn_note Type
		{
			///<summary>Gets the type of a note.</summary>
			get;
		}

		/// <summary>
		/// This is read-only, so a note stays on the page it was added to.
		/// </summary>
		uint Page
		{
			///<summary>Gets the page number of the note.</summary>
			get;
		}

		string Ident
		{
			///<summary>Gets the identifier string of the note.</summary>
			get;

			///<summary>Associates an identifier string with the note.</summary>
			set;
		}

		/// <summary>
		/// Each U1 marshal attribute makes the bool cross the interop edge as one byte. Taking one
		/// off changes the native layout.
		/// </summary>
		bool Visible
		{
			///<summary>Gets a visibility flag.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;

			///<summary>Specifies a visibility of the note.</summary>
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		/// <summary>
		/// This can be empty. ResetPopup does nothing for note types that have no pop-up.
		/// </summary>
		IDynPopup Popup
		{
			///<summary>Gets associated popup note.</summary>
			get;
		}

		/// <summary>Removes (or keeps) an associated popup note.</summary>
		/// <param name="bClear">Flag specifying whether to remove the popup.</param>
		///<remarks>If the specified note type dosn't support a pop-up the method does nothing.</remarks>
		void ResetPopup ([MarshalAs(UnmanagedType.U1)] bool bClear);
	}

	/// <summary>Represents a note container.</summary>
	public interface IDynNotes
	{
		uint Count
		{
			///<summary>Gets the total number of notes.</summary>
			get;
		}

		/// <summary>
		/// This is a uint, not a bool, so it can carry more than on/off. Do not treat it as a bool.
		/// </summary>
		uint Visible
		{
			///<summary>Gets the visibility flag.</summary>
			get;

			///<summary>Specifies the visibility flag.</summary>
			set;
		}

		uint Focusable
		{
					///<summary>Gets the focus flag.</summary>
			get;

			///<summary>Specifies the focus flag.</summary>
			set;
		}

		viewer_popups Popups
		{
			///<summary>Gets the popup notes flag.</summary>
			get;

			///<summary>Enables a manage of the popup notes (deprecated).</summary>
			set;
		}

		/// <summary>Gets a note by its index.</summary>
		/// <param name="uIndex">The index.</param>
		/// <returns>An instance of the viewer note; null on failure.</returns>
		IDynNote Item (uint uIndex);

		/// <summary>Obtains subsequently the notes placed on a specified page.</summary>
		/// <param name="uPage">The page number [base 1].</param>
		/// <param name="pPrev">An instance of the viewer note preceding the current call; null if searching should be started from the beginning.</param>
		/// <returns>An instance of the viewer note; null on failure (the notes are missing).</returns>
		IDynNote ItemAtPage (uint uPage, IDynNote pPrev);

		/// <summary>Obtains subsequently the notes placed on a page and queried by a point.</summary>
		/// <param name="uPage">The page number [base 1].</param>
		/// <param name="p">A querying point [points].</param>
		/// <param name="pPrev">An instance of the viewer note preceding the current call; null if searching should be started from the beginning.</param>
		/// <returns>An instance of the viewer note; null on failure (the notes are missing).</returns>
		IDynNote ItemByLocation (uint uPage, PointF p, IDynNote pPrev);

		/// <summary>Adds a note corresponding to a specified type.</summary>
		/// <param name="uPage">The page number [base 1].</param>
		/// <param name="type">The note type.</param>
		/// <returns>An instance of the viewer note; null on failure.</returns>
		IDynNote Add (uint uPage, dyn_note type);

		/// <summary>Removes a note.</summary>
		/// <param name="pAnnot">An instance of the viewer note.</param>
		void Remove (IDynNote pAnnot);

		/// <summary>Removes all notes on a page.</summary>
		/// <param name="uPage">The page number [base 1].</param>
		void RemoveAtPage (uint uPage);

		/// <summary>Removes all notes.</summary>
		void RemoveAll ();

		/// <summary>Makes a sub-selection marking.</summary>
		/// <param name="pTC">An instance of the viewer's text.</param>
		/// <param name="prim">The primary match flag.</param>
		/// <param name="side">A side border color.</param>
		/// <param name="diff">A differential (akcent) border color.</param>
		/// <param name="opt">The marking options, a combination of two lower bytes of marking_options.</param>
		/// <returns>A total number of sub-records.</returns>
		uint CreateTextMarkup (ITextCompare pTC, [MarshalAs(UnmanagedType.U1)] bool prim, sx_color_i_rgb side, sx_color_i_rgb diff, uint opt);
	}

	/// <summary>Specifies a vector shape.</summary>
	public interface IDynPath : IDynNote
	{
		/// <summary>
		/// Border thickness is given in points.
		/// </summary>
		double Thickness
		{
					///<summary>Gets a line thickness.</summary>
			get;

			///<summary>Specifies the border thickness of the shape.</summary>
			set;
		}

		line_style Style
		{
			///<summary>Gets a line style.</summary>
			get;

			///<summary>Specifies a border's attributes of the shape.</summary>
			set;
		}

		/// <summary>Gets a border color.</summary>
		/// <param name="color">A standard color space descriptor [values].</param>
		void GetColor (sx_color_i_rgba color);

		/// <summary>Specifies a border color.</summary>
		/// <param name="color">A standard color space descriptor [values].</param>
		void SetColor (sx_color_i_rgba color);


		/// <summary>Gets a fill color of the shape background.</summary>
		/// <param name="color">A standard color space descriptor [values].</param>
		void GetFillColor (sx_color_i_rgba color);

		/// <summary>Specifies a fill color of the shape background.</summary>
		/// <param name="color">A standard color space descriptor [values].</param>
		void SetFillColor (sx_color_i_rgba color);

	}

	/// <summary>Specifies a multi-segment line.</summary>
	public interface IDynPolyline : IDynPath, GARRIMEX.NET.Graphics.IPointsArray
	{
		bool Closed
		{
					///<summary>Gets the closed flag.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;

			///<summary>Specifies a closing state of the path (disposition of filling).</summary>
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		/// <summary>Gets a bounding rectangle.</summary>
		/// <param name="bbox">A bounding box [points].</param>
		void GetBox (ref RectangleF bbox);
	}

	/// <summary>Specifies a note preview window.</summary>
	public interface IDynPopup
	{
		bool Visible
		{
			///<summary>Gets a visibility flag.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;

			///<summary>Specifies a visibility of the pop-up note.</summary>
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		string Subject
		{
			///<summary>Gets the subject text.</summary>
			get;

			///<summary>Specifies the subject text.</summary>
			set;
		}

		string Description
		{
			///<summary>Gets the description text.</summary>
			get;

			///<summary>Specifies the description text.</summary>
			set;
		}

		/// <summary>Gets a background color.</summary>
		/// <param name="color">A standard color space descriptor [<c>RGB</c>].</param>
		///<remarks>The alignment of hext is not applicable to this type of note.</remarks>
		void GetColor (sx_color_i_rgb color);

		/// <summary>Specifies a background color.</summary>
		/// <param name="color">A standard color space descriptor [<c>RGB</c>].</param>
		///<remarks>The alignment of hext is not applicable to this type of note.</remarks>
		void SetColor (sx_color_i_rgb color);

		/// <summary>Gets a bounding rectangle.</summary>
		/// <param name="box">A bounding box [points].</param>
		void GetRectArea (ref RectangleF box);

		/// <summary>Sets a bounding rectangle.</summary>
		/// <param name="box">A bounding box [points].</param>
		void SetRectArea (RectangleF box);
	}

	/// <summary>Specifies a rectangle.</summary>
	public interface IDynSquare : IDynPath
	{
		/// <summary>Gets a bounding rectangle.</summary>
		/// <param name="bbox">A bounding box [points].</param>
		void GetBox (ref RectangleF bbox);

		/// <summary>Sets a bounding rectangle.</summary>
		/// <param name="bbox">A bounding box [points].</param>
		void SetBox (RectangleF bbox);
	}

	/// <summary>Specifies a stamp note.</summary>
	public interface IDynStamp : IDynNote
	{
		/// <summary>Gets a bounding rectangle.</summary>
		/// <param name="bbox">A bounding box [points].</param>
		void GetBox (ref RectangleF bbox);

		/// <summary>Sets a bounding rectangle.</summary>
		/// <param name="bbox">A bounding box [points].</param>
		void SetBox (RectangleF bbox);

		/// <summary>Sets a new stamp image.</summary>
		/// <param name="pImage">An instance of the <see cref="IBitmapData">bitmap</see>.</param>
		void SetImage (IBitmapData pImage);
	}

	/// <summary>Specifies a sticky note.</summary>
	public interface IDynStickyNote : IDynNote
	{
		/// <summary>Gets an anchor point.</summary>
		/// <param name="pt">A point [points].</param>
		void GetAnchor (ref PointF pt);

		/// <summary>Sets an anchor point.</summary>
		/// <param name="pt">A point [points].</param>
		void SetAnchor (PointF pt);

		/// <summary>Sets a new sticky icon.</summary>
		/// <param name="pIcon">An instance of the <see cref="IBitmapData">bitmap</see>.</param>
		/// <param name="DPI">The reference resolution [dpi].</param>
		/// <param name="x">The horizontal size of the icon [points].</param>
		/// <param name="y">The vertical size of the icon [points].</param>
		///<remarks>The resolution and sizes can't take arbitrary values.
		///Reference values 72dpi and 15x18pt are recommended.</remarks>
		void SetIcon (IBitmapData pIcon, uint DPI, uint x, uint y);

	}

	/// <summary>Specifies a note that consist of regioned markings.</summary>
	public interface IDynTextMarkup : IDynNote
	{
		/// <summary>Gets a region, that bounds the highlighting.</summary>
		/// <returns>An instance of the <see cref="IRegion">region</see>.</returns>
		IRegion GetRegion ();

		/// <summary>Changes a shape of the note's region.</summary>
		/// <param name="pReg">An instance of the <see cref="IRegion">region</see>.</param>
		void SetRegion (IRegion pReg);

		/// <summary>Gets the markings color.</summary>
		/// <param name="color">A standard color space descriptor [RGB].</param>
		///<remarks>The alignment of hext is not applicable to this type of note.</remarks>
		void GetColor (sx_color_i_rgb color);

		/// <summary>Specifies the markings color.</summary>
		/// <param name="color">A standard color space descriptor [RGB].</param>
		///<remarks>The alignment of hext is not applicable to this type of note.</remarks>
		void SetColor (sx_color_i_rgb color);
	}

	/// <summary>Represents an editor's tracker style.</summary>
	public interface IEditorTrackerStyle
	{
		/// <summary>Specifies a thickness of the frame border.</summary>
		/// <param name="width">The border thickness [points].</param>
		/// <remarks>If the passsed value is zero, the border will not be imaged.</remarks>
		void SetFrameWidth (double width);

		/// <summary>Specifies a border color of the frame.</summary>
		/// <param name="color">The border color [RGB].</param>
		///	<remarks>The alignment is not applicable to this level.</remarks>
		void SetFrameColor (sx_color_i_rgb color);

		/// <summary>Specifies a line style of the frame.</summary>
		/// <param name="style">The line style.</param>
		void SetFrameStyle (line_style style);

		/// <summary>Specifies an opacity value of the frame.</summary>
		/// <param name="op">The linear opacity coefficient; 0 equals to full transparency, 255 to full opacity.</param>
		void SetFrameOpacity (byte op);

		/// <summary>Specifies a size of resize handles.</summary>
		/// <param name="size">The handle size [points].</param>
		void SetResizeHandleSize (double size);

		/// <summary>Specifies a shape of resize handles.</summary>
		/// <param name="style">The handle shape.</param>
		void SetResizeHandleStyle (tracker_handle_style style);

		/// <summary>Specifies a fill color of resize handles.</summary>
		/// <param name="color">The fill color [RGB].</param>
		///	<remarks>The alignment is not applicable to this level.</remarks>
		void SetResizeHandleColor (sx_color_i_rgb color);

		/// <summary>Specifies a height of rotate stalk.</summary>
		/// <param name="size">The stalk height [points].</param>
		void SetRotateStalkSize (double size);

		/// <summary>Specifies a size of rotate handles.</summary>
		/// <param name="size">The handle size [points].</param>
		void SetRotateHandleSize (double size);

		/// <summary>Specifies a shape of rotate handles.</summary>
		/// <param name="style">The handle shape.</param>
		void SetRotateHandleStyle (tracker_handle_style style);

		/// <summary>Specifies a fill color of rotate handles.</summary>
		/// <param name="color">The fill color [RGB].</param>
		///	<remarks>The alignment is not applicable to this level.</remarks>
		void SetRotateHandleColor (sx_color_i_rgb color);

		/// <summary>Specifies a size of ordinary (attach) handles.</summary>
		/// <param name="size">The handle size [points].</param>
		void SetControlHandleSize (double size);

		/// <summary>Specifies a shape of ordinary (attach) handles.</summary>
		/// <param name="style">The handle shape.</param>
		void SetControlHandleStyle (tracker_handle_style style);

		/// <summary>Specifies a fill color of ordinary (attach) handles.</summary>
		/// <param name="color">The fill color [RGB].</param>
		///	<remarks>The alignment is not applicable to this level.</remarks>
		void SetControlHandleColor (sx_color_i_rgb color);

		/// <summary>Specifies a thickness of the outline.</summary>
		/// <param name="size">The outline thickness [points].</param>
		/// <remarks>If the passsed value is zero, the outline will not be imaged.</remarks>
		void SetOutlineWidth (double size);

		/// <summary>Specifies a border color of the outline.</summary>
		/// <param name="color">The border color [RGB].</param>
		///	<remarks>The alignment is not applicable to this level.</remarks>
		void SetOutlineColor (sx_color_i_rgb color);

		/// <summary>Specifies a line style of the outline.</summary>
		/// <param name="style">The line style.</param>
		void SetOutlineStyle (line_style style);

		/// <summary>Specifies a size of node handles.</summary>
		/// <param name="size">The handle size [points].</param>
		void SetNodeHandleSize (double size);

		/// <summary>Specifies a shape of node handles.</summary>
		/// <param name="style">The handle shape.</param>
		void SetNodeHandleStyle (tracker_handle_style style);

		/// <summary>Specifies a fill color of node handles.</summary>
		/// <param name="color">The fill color [RGB].</param>
		///	<remarks>The alignment is not applicable to this level.</remarks>
		void SetNodeHandleColor (sx_color_i_rgb color);
	}

	/// <summary>Represents a basic instance of the multimedia player.</summary>
	public interface IMediaPlayer
	{
		IPlayer BasePlayer
		{
			///<summary>Gets the base player.</summary>
			get;

		}
	}

	/// <summary>Represents an editor of the rich text.</summary>
	public interface IRichTextEditor
	{
		string Chars
		{
			///<summary>Gets the plain text.</summary>
			get;
		}

		uint NumberChars
		{
			///<summary>Gets the current number of chars.</summary>
			get;
		}

		GARRIMEX.NET.Content.IRichText RichText
		{
			///<summary>Gets a wrapper of rich text content.</summary>
			get;
		}

		/// <summary>
		/// Any movement of the frame is limited to the container's area.
		/// </summary>
		bool Moveable
		{
			///<summary>Gets the current state, whether the editor's area is moveable within a container.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;

			///<summary>Enables or disables movements of the editor's frame within a container's area.</summary>
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		/// <summary>
		/// There is no setter, so editability comes from the container and cannot be changed
		/// through the editor.
		/// </summary>
		bool ReadOnly
		{
			///<summary>Gets the editor's editability state.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		/// <summary>
		/// The caret is an offset into the plain text given by Chars.
		/// </summary>
		uint Caret
		{
			///<summary>Gets caret's offset.</summary>
			get;

			///<summary>Specifies a caret's position.</summary>
			set;
		}

		uint SelectionStart
		{
			///<summary>Gets the selection start index.</summary>
			get;
		}

		uint SelectionEnd
		{
			///<summary>Gets the selection end index.</summary>
			get;
		}

		/// <summary>
		/// Only a free text container has this, so it can be empty for other hosts.
		/// </summary>
		IAnnot ContainerAnnot
		{
			///<summary>Gets the parent annotation instance (free text).</summary>
			get;
		}

		IDynNote ContainerNote
		{
			///<summary>Gets the parent note instance (free text).</summary>
			get;
		}

		/// <summary>Sets a selection range.</summary>
		/// <param name="start">The starting index.</param>
		/// <param name="end">The ending index.</param>
		///<remarks>If both values are zero, the selection is removed.</remarks>
		void SetSelection (uint start, uint end);
	}

	/// <summary>Represents a system's clipboard.</summary>
	public interface ISystemClipboard
	{

		bool EnableHotkeys
		{
			///<summary>Gets whether the clipboard accepts the application's hotkeys and shortcuts.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;

			///<summary>Sets whether the clipboard accepts the application's hotkeys and shortcuts.</summary>
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		/// <summary>
		/// Check this before calling Paste. The same goes for AllowCopy and AllowCut with their
		/// calls.
		/// </summary>
		bool AllowPaste
		{
			///<summary>Specifies whether a paste operation is possible.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		bool AllowCopy
		{
			///<summary>Specifies whether a copy operation is possible.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		bool AllowCut
		{
			///<summary>Specifies whether a cut operation is possible.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		/// <summary>Pastes data from clipboard.</summary>
		///<remarks>The method does nothing if the viewer has no support for the pasted annotations.</remarks>
		[return: MarshalAs(UnmanagedType.U1)]
		bool Paste ();

		/// <summary>Copies selected data to the clipboard.</summary>
		///<remarks>The method requires a support of the viewer for the annotations, copied or cuted.
		///If the copying is not supported, no action is taken.</remarks>
		[return: MarshalAs(UnmanagedType.U1)]
		bool Copy ();

		/// <summary>Copies selected content to the clipboard and deletes it.</summary>
		///<remarks>This operation only operates with the viewer annotations.</remarks>
		[return: MarshalAs(UnmanagedType.U1)]
		bool Cut ();
	}

	/// <summary>Represents a button of the navigational thumbnails widget.</summary>
	public interface IThumbButton : IDisposable
	{
		bool Sensitive
		{
			///<summary>Gets or sets the state whether the button is clickable.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;

			///<summary>Gets or sets the state whether the button is clickable.</summary>
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		label_place Place
		{
			///<summary>Gets or sets the location placement of buttons around a thumbnail.</summary>
			get;
			// This setter carries no doc comment of its own. It shares the getter's meaning.
			set;
		}

		/// <summary>
		/// This holds a single character drawn in the font named by Font, not a bitmap.
		/// </summary>
		string IconChar
		{
			///<summary>Gets or sets the UTF-8 character code implementing a label.</summary>
			get;

			///<summary>Gets or sets the UTF-8 character code implementing a label.</summary>
			set;
		}

		string Font
		{
			///<summary>Gets or sets the name of a font of the icon char.</summary>
			get;

			///<summary>Gets or sets the name of a font of the icon char.</summary>
			set;
		}

		uint Size
		{
			///<summary>Gets or sets the size of the button.</summary>
			get;

			///<summary>Gets or sets the size of the button.</summary>
			set;
		}

		/// <summary>Gets a color of pen or background brush.</summary>
		/// <param name="back">Whether the brush or pen is queried.</param>
		///<remarks>The alignment of text is not applicable to this level.</remarks>
		sx_color_i_rgb	GetColor ([MarshalAs(UnmanagedType.U1)] bool back);

		/// <summary>Specifies a color of pen or background brush.</summary>
		/// <param name="c">The color descriptor.</param>
		/// <param name="back">Whether the brush or pen is specified.</param>
		///<remarks>The alignment of text is not applicable to this level.</remarks>
		void			SetColor (sx_color_i_rgb c, [MarshalAs(UnmanagedType.U1)] bool back);
	}

	/// <summary>Represents a tool interface.</summary>
	public interface IToolAnnot : IToolState
	{
		ITrackerStyle TrackerStyle
		{
			///<summary>Gets the tracker's style.</summary>
			get;
		}

		bool MultiSelect
		{
			///<summary>Gets the multi-selection state.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;

			///<summary>Enables the multi-selection mode.</summary>
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		/// <summary>
		/// This is a bit mask of annotation types that may be marked. Types outside the mask are
		/// ignored when selecting.
		/// </summary>
		uint MarkMask
		{
			///<summary>Gets a group of allowed marked types.</summary>
			get;

			///<summary>Specifies a group of mark types.</summary>
			set;
		}

		uint Count
		{
			///<summary>Gets total number of marked records.</summary>
			get;
		}

		/// <summary>Accesses by the index to the marked annotations.</summary>
		/// <param name="uAnnot">The index.</param>
		IAnnot GetItem (uint uAnnot);

		/// <summary>Gets a status of the marked annotation.</summary>
		/// <param name="uAnnot">The index.</param>
		tool_annot_status GetStatus (uint uAnnot);

		/// <summary>Gets an entry index recently changed by a selection.</summary>
		uint GetPrimaryItem ();

		/// <summary>Adds for tool's processing an additional annotation.</summary>
		/// <param name="pAnnot">An instance of the annotation. </param>
		/// <remarks>Because of tool's technical way of dealing with annotations, after adding the previously cached attribute marking information becomes altered. To avoid it, set specific values in the desired attributes of the annotation before calling this method, obtained from <see cref="GetMarkedArea"/> method. </remarks>
		void MarkAnnot (IAnnot pAnnot);

		/// <summary>Removes an annotation from the tool's processing.</summary>
		/// <param name="pAnnot">An instance of the annotation.</param>
		void UnmarkAnnot (IAnnot pAnnot);

		/// <summary>Gets a boundage box of all entries.</summary>
		/// <param name="quad">The instance of <see cref="sx_quad"/>.</param>
		void GetMarkedArea (ref sx_quad quad);

		/// <summary>Gets a matrix of transformation.</summary>
		/// <param name="mx">The instance of <see cref="sx_matrix"/>.</param>
		///<remarks>The tool applies for transformed the matrix of page coordinates, in which the marked area is enclosed.</remarks>
		void GetTransformation (ref sx_matrix mx);
	}

	/// <summary>Represents a tool interface.</summary>
	public interface IToolCropper : IToolState
	{
		ITrackerStyle TrackerStyle
		{
			///<summary>Gets the tracker's style.</summary>
			get;
		}

		/// <summary>Gets extends of a current marking area in a page coordinate system.</summary>
		/// <param name="rect">The bounding box [points].</param>
		void GetPageArea (ref RectangleF rect);

		/// <summary>Specifies a position and dimensions of a marking area in a page coordinate system.</summary>
		/// <param name="rect">The bounding box [points].</param>
		void SetPageArea (RectangleF rect);
	}

	/// <summary>Represents a tool interface.</summary>
	public interface IToolEraser : IToolState
	{
		ITrackerStyle TrackerStyle
		{
			///<summary>Gets the tracker's style.</summary>
			get;
		}


		bool ShowFrame
		{
			///<summary>Gets the border flag.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;

			///<summary>Enables a border if true.</summary>
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		double Size
		{
			///<summary>Gets a height of the eraser cursor.</summary>
			get;

			///<summary>Specifies a height of the eraser cursor.</summary>
			set;
		}

		/// <summary>
		/// This is the number of records erased so far. Use GetInk to index them from 0 to Inks-1.
		/// </summary>
		uint Inks
		{
			///<summary>Gets total number of erased records.</summary>
			get;
		}

		/// <summary>Accesses by the index to the erased ink annotations.</summary>
		/// <param name="uInk">The index.</param>
		IInk GetInk (uint uInk);

		/// <summary>Adds for tool's processing an erased ink annotation.</summary>
		/// <param name="pInk">An instance of the ink annotation.</param>
		/// <remarks>Because of tool's technical way of dealing with annotations, after adding the previously cached attribute marking information becomes altered. To avoid it, set specific values in the desired attributes of the annotation before calling this method, obtained from <see cref="GARRIMEX.NET.PDF.IAnnot.GetRect"/> or <see cref="GARRIMEX.NET.PDF.IPDF.GetAnnotRect"/> method. </remarks>
		void AddInk (IInk pInk);

		/// <summary>Gets a current position of the eraser cursor in the page space.</summary>
		/// <param name="pt">An instance of the <see cref="PointF">point</see>.</param>
		void GetToolPoint (ref PointF pt);
	}

	/// <summary>Represents a tool interface.</summary>
	public interface IToolFreeText : IToolState
	{
		bool AllowNew
		{
			///<summary>Gets the state whether editing or creating new annotations is allowed.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;

			///<summary>Enables or disables editing or creating new annotations.</summary>
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		bool AltCallout
		{
			///<summary>Gets alternate callout mode.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;

			///<summary>Switches alternate callout mode.</summary>
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		ITrackerStyle TrackerStyle
		{
			///<summary>Gets the tracker's style.</summary>
			get;
		}

		/// <summary>
		/// Replacing this makes the tool work on the given free text instead.
		/// </summary>
		IFreeText FreeText
		{
			///<summary>Gets a current instance of the annotation.</summary>
			get;

			///<summary>Replaces a current annotation instance with a specified one.</summary>
			set;
		}

		IRichTextEditor TextEditor
		{
			///<summary>Acceses to the tool's text editor.</summary>
			get;
		}

		/// <summary>Gets a current position of the tool in the page space.</summary>
		/// <param name="pt">An instance of the <see cref="PointF">point</see>.</param>
		///<remarks>The method gets either a current position of free text created by the tool or initial position of that free text.</remarks>
		void GetToolPoint (ref PointF pt);
	}

	/// <summary>Represents a tool interface.</summary>
	public interface IToolInk : IToolState
	{
		ITrackerStyle TrackerStyle
		{
			///<summary>Gets the tracker's style.</summary>
			get;
		}

		bool ShowFrame
		{
			///<summary>Gets the border flag.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;

			///<summary>Enables a border if true.</summary>
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		/// <summary>
		/// This is read-only and covers only the last path segment.
		/// </summary>
		double LastSegmentPressure
		{
			///<summary>Gets the pressure force value for last path segment.</summary>
			get;
		}

		uint ShowPressure
		{
			///<summary>Gets the drawing mode for inks in dependence of a stylus pressure.</summary>
			get;

			///<summary>Specifies the drawing mode for inks in dependence of a stylus pressure.</summary>
			set;
		}

		IInk Ink
		{
			///<summary>Gets a current instance of the annotation.</summary>
			get;

			///<summary>Replaces a current annotation instance with a specified one.</summary>
			set;
		}

		/// <summary>Gets a position assotiated with a current stylus position in the page space.</summary>
		/// <param name="pt">An instance of the <see cref="PointF">point</see>.</param>
		void GetToolPoint (ref PointF pt);
	}

	/// <summary>Represents a zoom lens tool interface.</summary>
	public interface IToolLens : IToolState
	{
		ITrackerStyle TrackerStyle
		{
			///<summary>Gets the tracker's style.</summary>
			get;
		}

		double Zoom
		{
			///<summary>Gets a zoom factor of the lens.</summary>
			get;

			///<summary>Specifies a zoom factor of the lens.</summary>
			set;
		}

		/// <summary>Specifies a horizontal and vertical dimensions of the lens.</summary>
		/// <param name="w">The width [points].</param>
		/// <param name="h">The height [points].</param>
		/// <remarks>By default, the lens size is "estimated" from a viewer's dimensions. That function actually resizes a tracker around the lens.</remarks>
		void SetLensSize (uint w, uint h);

		/// <summary>Specifies a cursor's position in the page space.</summary>
		/// <param name="pt">The point [points].</param>
		void SetPagePos (PointF pt);

		/// <summary>Gets extends of a current lens area in a page coordinate system.</summary>
		/// <param name="rect">The bounding box [points].</param>
		void GetPageArea (ref RectangleF rect);

		/// <summary>Gets a bitmap.</summary>
		/// <returns>An instance of the <see cref="IBitmapData">bitmap</see>; else null.</returns>
		IBitmapData GetBitmap ();

		/// <summary>Renders directly a zoomed image to the display device.</summary>
		/// <param name="ctx">An instance of the <see cref="IDrawingContext">drawing context</see> of a rendering target.</param>
		///<remarks>The method is suited to instantly disposable rendering like zooming bock in window for zoom lenses.
		///Before rendering, should be set the lens size direcetly or implicitly by several ways. For direct setting, call <see cref="SetLensSize"/> as many times against a selected size [points]. For implicit estimation, call <see cref="GARRIMEX.NET.Viewer.IToolTracker.MoveTrackerBounds"/> if the tool's target viewer is AcroFormView, this tool automatically re-estimates the lens. Otherwise an application-provided viewer should implement <see cref="GARRIMEX.NET.Viewer.IViewerInput.EventToolActivity"/> to apply the proper lens size.
		///The <paramref name="ctx"/> must represent a valid graphics handle that can not be converted into smaller objects like <see cref="GARRIMEX.NET.Graphics.IDrawingFragment"/> of <see cref="GARRIMEX.NET.Graphics.IDrawingBrickmap"/>. Its matrix should servive standard linear algebraic operations (use <see cref="IDrawingContext.ModifyMatrix"/> and <see cref="IDrawingContext.RevertMatrix"/>.
		///Virtual zoomer doesn't provides an alpha-channel preserving mixture for multi-layered structure. Use <see cref="GetBitmap"/> for such applications.</remarks>
		void Draw (IDrawingContext ctx);
	}

	/// <summary>Represents a tool interface.</summary>
	public interface IToolPageContent : IToolState
	{
		ITrackerStyle TrackerStyle
		{
			///<summary>Gets the tracker's style.</summary>
			get;
		}

		IRichContent Content
		{
			///<summary>Gets the current content.</summary>
			get;
		}

		IRichTextEditor TextEditor
		{
			///<summary>Gets the textsome action.</summary>
			get;
		}

		bool MultiSelect
		{
			///<summary>Gets the multi-selection mode flag.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;

			///<summary>Manages multi-selection mode.</summary>
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		tool_pc_mode Mode
		{
			///<summary>Gets the editor's state.</summary>
			get;

			///<summary>Switches the editor's state.</summary>
			set;
		}

		uint HitTest
		{
			///<summary>Gets the hit test mask</summary>
			get;

			///<summary>Specifies the hit test mask</summary>
			set;
		}

		uint RCOptions
		{
			///<summary>Gets the rich content processing mask</summary>
			get;

			///<summary>Specifies the rich content processing mask</summary>
			set;
		}

		bool EnableUndo
		{
			///<summary>Gets the state of the undo capabilities.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;

			///<summary>Enables undo logs and an undo menu.</summary>
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		/// <summary>Gets a current position of the content mover in the page space.</summary>
		/// <param name="pt">An instance of the <see cref="PointF">point</see>.</param>
		void GetBeginPoint (ref PointF pt);

		/// <summary>Gets an ending position of the content mover in the page space.</summary>
		/// <param name="pt">An instance of the <see cref="PointF">point</see>.</param>
		void GetEndPoint (ref PointF pt);

		/// <summary>Gets clipping area of the content.</summary>
		/// <param name="rect">An instance of the <see cref="RectangleF">rectangle</see>.</param>
		void GetClipArea (ref RectangleF rect);

		/// <summary>Invalidates a viewer.</summary>
		/// <param name="opt">Invalidation options (see <see cref="pc_inval"/>).</param>
		void Invalidate (uint opt);

		uint SelCount
		{
			///<summary>Gets the number of selected objects.</summary>
			get;
		}

		/// <summary>
		/// This is a uint identifier, not an object. Use GetSelObject to get an object.
		/// </summary>
		uint PrimSelObject
		{
			///<summary>Gets the object that identifies the content.</summary>
			get;
		}

		/// <summary>Gets a selected object.</summary>
		/// <param name="ind">The 0-based index.</param>
		/// <returns>The instance of <see cref="IObjectTrunk"/>.</returns>
		IObjectTrunk GetSelObject (uint ind);

		/// <summary>Sets the state of a page object and optionally makes it primary.</summary>
		/// <param name="pObj">The instance of <see cref="IObjectTrunk"/>.</param>
		/// <param name="sel">Whether the object should be selected.</param>
		/// <param name="prim">Whether the object should be primary.</param>
		///<remarks>Only one object may be primary among all objects.</remarks>
		void SetObjectSel (IObjectTrunk pObj, [MarshalAs(UnmanagedType.U1)] bool sel, [MarshalAs(UnmanagedType.U1)] bool prim);

		/// <summary>Clears all selections made.</summary>
		/// <param name="remain_prim">Whether the primary object should be unselected.</param>
		void ClearSelection ([MarshalAs(UnmanagedType.U1)] bool remain_prim);
	}

	/// <summary>Represents a tool interface.</summary>
	public interface IToolRectMark : IToolState
	{
		ITrackerStyle TrackerStyle
		{
			///<summary>Gets the tracker's style.</summary>
			get;
		}

		bool AllowNew
		{
			///<summary>Gets the state whether creating new entries is allowed.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;

			///<summary>Enables or disables creating new entries.</summary>
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		/// <summary>Replaces current thumbnailImage.</summary>
		/// <param name="pThumb">An instance of the <see cref="IBitmapData">bitmap</see>.</param>
		/// <param name="reserved">Reserved.</param>
		void SetThumbnail (IBitmapData pThumb, uint reserved);

		uint Count
		{
			///<summary>Gets the number of entries.</summary>
			get;
		}

		/// <summary>Gets an entry.</summary>
		/// <param name="uIndex">A 0-based index.</param>
		/// <param name="rect">The marked rectangle [points].</param>
		void GetItem (uint uIndex, ref RectangleF rect);

		/// <summary>Gets a primary entry's index.</summary>
		/// <returns>The index; -1 if no entrable.</returns>
		uint GetPrimaryItem ();

		/// <summary>Sets an entry as primary.</summary>
		/// <param name="uItem">The index.</param>
		void SetPrimaryItem (uint uItem);

		/// <summary>Adds a new entry with specified dimensions.</summary>
		/// <param name="rect">The rectangle [points].</param>
		void Add (ref RectangleF rect);

		/// <summary>Removes an entry.</summary>
		/// <param name="uIndex">A 0-based index.</param>
		void Remove (uint uIndex);

		/// <summary>Removes all entries.</summary>
		void RemoveAll ();
	}

	/// <summary>Represents a tool interface.</summary>
	public interface IToolShape : IToolState
	{
		ITrackerStyle TrackerStyle
		{
			///<summary>Gets the tracker's style.</summary>
			get;
		}

		IAnnot Shape
		{
			///<summary>Gets a current instance of the annotation.</summary>
			get;

			///<summary>Replaces a current annotation instance with a specified one.</summary>
			set;
		}

		/// <summary>Stops a recording a shape for a free-hand shapes.</summary>
		///<remarks>This method must be called to complete a polyline or polygon (the two tools "GoesFurther") before a document for their author is destroyed.</remarks>
		[return: MarshalAs(UnmanagedType.U1)]
		bool		Stop();

		/// <summary>Gets a position assotiated with a current cursor position in the page space.</summary>
		/// <param name="pt">An instance of the <see cref="PointF">point</see>.</param>
		void		GetToolPoint(ref PointF pt);
	}

	/// <summary>Represents a tool interface.</summary>
	public interface IToolSnapshot : IToolCropper
	{
		/// <summary>Gets a snapshot image.</summary>
		/// <returns>An instance of the <see cref="IBitmapData">bitmap</see>; else null.</returns>
		IBitmapData GetBitmap ();

		/// <summary>Renders directly a cropped image to the display device.</summary>
		/// <param name="ctx">An instance of the <see cref="IDrawingContext">drawing context</see> of a rendering target.</param>
		///<remarks>The method is suited to instantly disposable rendering like displaying a temporary cutting object.
		///Before rendering, the cropping area should be set via <see cref="IToolCropper.SetPageArea"/>.
		///The <paramref name="ctx"/> must represent a valid graphics handle that can not be converted into smaller objects like <see cref="GARRIMEX.NET.Graphics.IDrawingFragment"/>. Its matrix should servive standard linear algebraic operations (use <see cref="IDrawingContext.ModifyMatrix"/> and <see cref="IDrawingContext.RevertMatrix"/>.</remarks>
		void Draw (IDrawingContext ctx);
	}

	/// <summary>Represents a tool interface.</summary>
	public interface IToolState
	{
		tool_mode ToolMode
		{
			///<summary>Gets the tool's function.</summary>
			get;
		}

		sx_tool_act Activity
		{
			///<summary>Gets the current phase of the designating tool.</summary>
			get;
		}

		uint Page
		{
			///<summary>Gets a current index of the page associated with the tool.</summary>
			get;

			///<summary>Associates a tool with a page.</summary>
			set;
		}

		/// <summary>
		/// The setter forces a key state that replaces the real keyboard. It can stay set after the
		/// key is let go.
		/// </summary>
		bool CtrlKey
		{
			///<summary>Queries naturally the state of the &lt;<c>Ctrl</c>&gt; key on the booard.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;

			///<summary>Sets an artificial state of the &lt;<c>Ctrl</c>&gt; key.</summary>
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		bool ShftKey
		{
			///<summary>Queries naturally the state of the &lt;<c>Shift</c>&gt; key on the booard.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;

			///<summary>Sets an artificial state of the &lt;<c>Shift</c>&gt; key.</summary>
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		bool AutoScroll
		{
			///<summary>Gets a current behavior state on the selection.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;

			///<summary>Allows a viewer to automatic scroll to keep selection within its area.</summary>
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		/// <summary>
		/// Returns the tool to its starting state. Shared by every tool interface.
		/// </summary>
		void ResetTool ();

		/// <summary>
		/// Gives the tracker zone under x, y. The coordinates are unsigned, so they cannot be
		/// negative.
		/// </summary>
		tracker_zone GetTrackerZone (uint x, uint y);
	}

	/// <summary>Represents a tool interface.</summary>
	public interface IToolStylus : IToolState
	{
		/// <summary>
		/// This is read-only. Strokes are drawn into this ink image.
		/// </summary>
		IInkImage Ink
		{
			///<summary>Gets the destination instance of the <see cref="IInkImage">ink image</see>.</summary>
			get;
		}

		ITrackerStyle TrackerStyle
		{
			///<summary>Gets the tracker's style</summary>
			get;
		}

		/// <summary>Specifies a position and dimensions of a inking area in a page coordinate system.</summary>
		/// <param name="rect">The bounding box [points].</param>
		void SetPageArea (RectangleF rect);

		/// <summary>Gets extends of a current inking area in a page coordinate system.</summary>
		/// <param name="rect">The bounding box [points].</param>
		void GetPageArea (ref RectangleF rect);

		uint ShowPressure
		{
			///<summary>Gets the drawing mode for inks in dependence of a stylus pressure.</summary>
			get;

			///<summary>Specifies the drawing mode for inks in dependence of a stylus pressure.</summary>
			set;
		}

		/// <summary>
		/// When this is on, the stylus erases instead of drawing. EraserSize sets the cursor
		/// height.
		/// </summary>
		bool EraseMode
		{
			///<summary>Gets a current state of eraser.</summary>
			[return: MarshalAs(UnmanagedType.U1)]
			get;

			///<summary>Turns the eraser on or off.</summary>
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		double EraserSize
		{
			///<summary>Gets a height of the eraser cursor.</summary>
			get;

			///<summary>Specifies a height of the eraser cursor.</summary>
			set;
		}

		/// <summary>Gets a position assotiated with a current stylus position in the page space.</summary>
		/// <param name="pt">An instance of the <see cref="PointF">point</see>.</param>
		void GetToolPoint (ref PointF pt);
	}
}
