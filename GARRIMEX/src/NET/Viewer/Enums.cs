#pragma warning disable 1591
namespace GARRIMEX.NET.Viewer {
	using System;

	/// <summary>
	/// Scrollbars are visualized as WPF scrollbar widgets,
	/// so the styles are in fact performance settings.
	/// </summary>
	public enum ScrollbarsStyle {
		/// <summary>
		/// No scrollbars are shown at all
		/// </summary>
		None = 0,
		/// <summary>
		/// Vertical/and horizontal scrollbars are shown always
		/// </summary>
		Always = 2,
		/// <summary>
		/// Scrollbars are shown as needed
		/// </summary>
		Autohide = 4
	}

	/// <summary>
	/// Indicates dynamic notation types
	/// </summary>
	public enum dyn_note {
		/// <summary>
		/// The subtypes after undefined are single bits, so a set of kinds can be held in one value
		/// and tested with AND.
		/// </summary>
		dyn_note_undefined = 0,			// Unsupported notation subtype
		dyn_note_sticky = 1,			
		dyn_note_highlight = 2,
		dyn_note_underline = 4,
		dyn_note_strikeout = 8,
		dyn_note_line = 0x00000010,
		dyn_note_square = 0x00000020,
		dyn_note_circle = 0x00000040,
		dyn_note_polyline = 0x00000080,
		dyn_note_ink = 0x00000100,
		dyn_note_stamp = 0x00000200
	};

	public enum hotspot_flags {
		hotspot_flags_up = 0x0001,
		hotspot_flags_down = 0x0002,
		hotspot_flags_enter = 0x0004,
		hotspot_flags_exit = 0x0008
	};

	public enum key_flags {
		/// <summary>
		/// The low 16 bits are the repeat count, e.g. (flags &amp; key_flags_repeat_count) == 3 for
		/// a key repeated three times; the modifier bits sit above it.
		/// </summary>
		key_flags_repeat_count	= 0x0000FFFF,
		key_flags_pressed		= 0x00010000,
		key_flags_shift			= 0x00020000,
		key_flags_lcontrol		= 0x00040000,
		key_flags_lalt			= 0x00080000,
		key_flags_rcontrol		= 0x00100000,
		key_flags_ralt			= 0x00200000,

		// only decipherable by application or by Viewer control
		key_flags_control		= (key_flags_lcontrol | key_flags_rcontrol),
		key_flags_alt			= (key_flags_lalt | key_flags_ralt)
	};

	public enum label_place {
		/// <summary>
		/// label_place_none is zero, so a thumbs view with a default-initialized setting shows no
		/// page labels.
		/// </summary>
		label_place_none = 0,
		label_place_under_page,
		label_place_rb_corner,
		label_place_rt_corner,
		label_place_lt_corner,
		label_place_lb_corner
	};

	public enum line_style {
		/// <summary>
		/// The values start at 1, so a zero line_style is not one of the named values.
		/// </summary>
		line_style_solid		= 1,
		line_style_dot			= 2,
		line_style_dash			= 3,
		line_style_dash_dot		= 4,
		line_style_dash_dot_dot	= 5
	};

	public enum marking_type {
		marking_type_none = 0,
		marking_type_custom,
		marking_type_text,
		marking_type_bitmap,
		marking_type_rectangle,
		marking_type_line,
		marking_type_pdf_field,
		marking_type_pdf_annot,
		marking_type_dyn_note
	};

	public enum markup_opt {
		markup_opt_side_underline   = 1,
		markup_opt_side_strikeout   = 2,
		/// <summary>
		/// The side options are small values in the low two bits and the diff options are the same
		/// values shifted left by two, e.g. 3 &lt;&lt; 2 = 12; a side and a diff value can be ORed
		/// into one word.
		/// </summary>
		markup_opt_side_highlight   = 3,
		markup_opt_diff_underline   = 4,
		markup_opt_diff_strikeout   = 8,
		markup_opt_diff_highlight   = 12//0x0000000C
	};

	public enum mouse_flags {
		/// <summary>
		/// The low 16 bits hold the wheel delta and the bits above hold the event code, so mask
		/// with mouse_flags_delta or mouse_flags_event before comparing.
		/// </summary>
		mouse_flags_delta		= 0x0000FFFF,
		mouse_flags_lbdown		= 0x00010000,
		mouse_flags_lbup		= 0x00020000,
		/// <summary>
		/// Event codes from 0x00010000 to 0x000E0000 are sequential values, not independent bits;
		/// two of them can't be combined, so compare with equality after masking with
		/// mouse_flags_event.
		/// </summary>
		mouse_flags_lbdbl		= 0x00030000,
		mouse_flags_rbdown		= 0x00040000,
		mouse_flags_rbup		= 0x00050000,
		mouse_flags_rbdbl		= 0x00060000,
		mouse_flags_vert_wheel	= 0x00070000,
		mouse_flags_horz_wheel	= 0x00080000,
		mouse_flags_move		= 0x00090000,
		mouse_flags_cursor		= 0x000A0000,
		mouse_flags_enter		= 0x000D0000,
		mouse_flags_exit		= 0x000E0000,
		mouse_flags_event		= 0x000F0000,
		mouse_flags_control		= 0x00100000,
		mouse_flags_shift		= 0x00200000,
		mouse_flags_barrel		= 0x00400000,
		mouse_flags_eraser		= 0x00800000,
		mouse_flags_invert		= 0x01000000,
		/// <summary>
		/// mouse_flags_keys covers the control, shift, barrel, eraser and invert bits, so masking
		/// with it leaves only the modifier and pen-button state.
		/// </summary>
		mouse_flags_keys		= 0x01F00000,
		mouse_flags_pen			= 0x10000000,
		mouse_flags_touch		= 0x20000000,
		/// <summary>
		/// mouse_flags_input spans three bits and so takes in pen and touch; mask with it before
		/// testing the input source.
		/// </summary>
		mouse_flags_input		= 0x70000000
	};

	public enum player_activity {
		player_activity_hide = 0,
		player_activity_show
	};

	public enum popup_activity {
		popup_activity_visibility = 0,
		popup_activity_activate,
		popup_activity_rect,
		popup_activity_text
	};

	public enum sx_tool_act {
		sx_tool_change 					=1,	// Tool was changed
		sx_tool_start					=2,	// Tool started
		sx_tool_apply					=3,	// Tool finished with apply option
		sx_tool_cancel					=4,	// Tool finished with cancel option

		// Page content tool activities

		// change page for setting of corresponding values
		sx_tool_change_page					=5,
		/// <summary>
		/// Page content activities use values 63 to 76, with 75 taken by the ink tool, so new
		/// values placed here must avoid that whole range.
		/// </summary>
		sx_tool_pc_dbl_click				=63,// Enable double click processing
		sx_tool_pc_change_selection			=64,// Create new selection but not select yet
		sx_tool_pc_transform				=65,// Perform visual transform work in move or resize mode
		sx_tool_pc_act_text					=66,// Force to activate font editor after font changing
		sx_tool_pc_deact_text				=67,// Force to deactivate font editor after font changing
		sx_tool_pc_out_of_text			    =68,// Full reset of text editor
		sx_tool_pc_out_of_vector	    	=69,// Full reset of vector editor
		sx_tool_pc_create_shape				=70,// End of shape creation, so return to the select mode
		sx_tool_pc_change_vector			=71,// Just called if user inserted or removed paths inside this vector
		sx_tool_pc_change_shape				=72,// Handled within edit shape mode
		sx_tool_pc_reset_mode				=73,// Force to resume PC mode of the tool
		sx_tool_pc_start_transform			=74,// Switch to transform mode
		sx_tool_pc_change_props			    =76,// Force to update all graphics properties of the control related with editing shape
		
		sx_tool_change_tracker				=10,// Tracker changed size/position or style
		sx_tool_tracker_new_point			=11,// New point
		sx_tool_change_crop_area			=15,// Crop area changed
		
		/// <summary>
		/// This shares the value 5 with sx_tool_change_page, so a switch over this enum can't list
		/// both names as separate cases.
		/// </summary>
		sx_tool_rectmark_change_page		=5,	// Common PC event
		sx_tool_rectmark_change_primary		=53,// Primary or ordinary tracker changed
		sx_tool_rectmark_add				=54,// New rectangle added
		sx_tool_rectmark_transform			=55,// non-PDF related (PDF related is above) Tracker changed, user requested operation 
		
		sx_tool_change_text_selection		=20,// Changed text selection
		sx_tool_continue_text_selection		=21,// Continue text selection after finishing of call to continue_text_selection of IRenderNotify3
		sx_tool_before_text_selection		=22,// Pre-text selection (use text_options to update options before continue_text_selection call)
		
		/// <summary>
		/// This shares the value 15 with sx_tool_change_crop_area; which one an event means depends
		/// on the active tool.
		/// </summary>
		sx_tool_change_snapshot				=15,// Changed snapshot tracker
		
		sx_tool_move_lens                   =12,// Occurs after lens movements have stopped
		sx_tool_change_lens					=13,// Occurs when lens state changed
		
		sx_tool_text_box_create				=48,// New texbox created
		sx_tool_text_box_change				=49,// Existing textbox is changed
		
		sx_tool_start_segment               =60,// Visual segment started 
		sx_tool_complete_segment            =61,// Visual segment finished
		
		sx_tool_stylus_erase				=80,// Simple stylus is erasing
		
		// PDF annot tool
		sx_tool_change_annot_set			=30,// Change sets of annotations
		sx_tool_annot_move					=31,// User moves annotation
		sx_tool_annot_resize				=32,// User resizes annotation

		// free text tool
		sx_tool_free_text_create			=42,// A new annot will be added to a page soon
		sx_tool_free_text_change_shape		=40,// An change of annot's shape has been committed by user
		sx_tool_free_text_change_text		=41,// An change of annot's text
		
		// ink tool
		sx_tool_ink_segment					=75,// Stroke added to the ink

		// shape tool
		sx_tool_shape_change				= 50,// Change tracker
		sx_tool_shape_create				= 51,// Shape created but not stored
		sx_tool_shape_discard				= 52// Shape discarded
	};
	
	public enum tool_annot_status {
		tool_annot_status_unchanged 	= 0,
		tool_annot_status_added     	= 1,
		tool_annot_status_removed   	= 2
	};

	public enum tool_mode {
		tool_mode_none =0,
		tool_mode_custom =1,

		// Existing tools
		tool_mode_tracker =2,			// Generic tracker

		tool_mode_cropper =3,			// Simple tracker with cropping button

		tool_mode_rect_mark =4,			// Mark rectangular region

		tool_mode_select_text =5,		// Text selection

		tool_mode_snapshot =6,			// Select and copy region to clipboard

		tool_mode_lens =7,				// Run lens around

		tool_mode_text_box  =8,			// Text box editor

		tool_mode_stylus =9,			// Stylus for drawing and erasing on a page

		tool_mode_measure =10,			// Measurements

		tool_mode_page_content = 11,	// Page content editing


		// PDF tools
		tool_mode_annot = 0x40,			// Manage one or more annotations into visualizer

		tool_mode_free_text = 0x41,		// Free text annotation tool

		tool_mode_ink = 0x42,			// Ink tool custom for annotations

		tool_mode_eraser = 0x43,		// Ink eraser

		tool_mode_shape = 0x44			// Shape tool
		
	}
	
	
	/// <summary>
	/// Meter subelements indicators
	/// </summary>
	public enum tool_pc_ht {
		tool_pc_ht_none             = 0x00000000,	// No sub-element
		/// <summary>
		/// Each hit-test part is its own bit, so one point can report several parts ORed together.
		/// </summary>
		tool_pc_ht_sel_page			= 0x00000001,	// Page boundary
		tool_pc_ht_sel_objects		= 0x00000002,	// Entire selection
		tool_pc_ht_sel_in_composite	= 0x00000004,	// Blue selection frame
		tool_pc_ht_sel_in_group		= 0x00000008,	// Red selection frame
		tool_pc_ht_rect_select		= 0x00000010,	// Red rectangular selection frame
		tool_pc_ht_entire_rect		= 0x00000020	// Tracker rectangle
	};
	

	/// <summary>
	/// Invalidation modes of entire content
	/// </summary>
	public enum tool_pc_invalidate {
		/// <summary>
		/// Use default activation policy
		/// Supported just since API v.15
		/// </summary>
		tool_pc_invalidate_def = 0,

		/// <summary>
		/// Switch to given page
		/// </summary>
		tool_pc_invalidate_page
	};

	public enum tool_pc_mode {
		/// <summary>
		/// The values count up from 1 in order; new modes go at the end so existing values stay
		/// unchanged.
		/// </summary>
		tool_pc_mode_select = 1,				// Simple page content selection
		tool_pc_mode_add,						// Generic mode and used for re-adding point to path or polyline
		tool_pc_mode_add_rect,					// Add rectangle
		tool_pc_mode_add_line,					// Add line
		tool_pc_mode_add_ellipse,				// Add ellipse
		tool_pc_mode_add_shape,					// Add shape

		tool_pc_mode_edit_text,					// Edit text
		tool_pc_mode_edit_vector,				// Edit vector shape
		tool_pc_mode_edit_shape,				// Edit shape (geometric modeler)

		tool_pc_mode_comp_bbox,					// Edit composite bbox

		// Since 19.1.1
		tool_pc_mode_add_polyline,				// Create polyline/polygon
		tool_pc_mode_add_freeline,				// Add free-hand line

		// Since 21.2.1
		tool_pc_mode_edit_linear_grad,			// Edit linear shading or pattern
		tool_pc_mode_edit_radial_grad,			// Edit radial shading or pattern
		tool_pc_mode_edit_clip					// Edit clip shape
	};

	public enum tracker_handle_style {
		/// <summary>
		/// The values start at 1; later members count upward from it, so inserting a member in the
		/// middle moves every value after it.
		/// </summary>
		tracker_handle_style_rect =1,	// Black handle sample
		tracker_handle_style_circle,	// Available since v.10.5
		tracker_handle_style_line,
		tracker_handle_style_srect,
		tracker_handle_style_scircle,
		tracker_handle_style_rrect,
		tracker_handle_style_diamond,
		tracker_handle_style_sdiamond
	};

	public enum tracker_style {
		tracker_style_frame = 0,
		tracker_style_moveable	= 0x0001,
		tracker_style_resizeable = 0x0002,
		/// <summary>
		/// This is the same value as moveable and resizeable ORed together, so it can be tested as
		/// one flag or as two.
		/// </summary>
		tracker_style_transformable = 0x0001 | 0x0002,
//Rotation uses angled resize (aka 0x0001|0x0002|0x0004)
		tracker_style_rotateable = 0x0001|0x0002|0x0004,

		/// <summary>
		/// The crop bits sit from 0x1000 upward, leaving room below them for the movement bits, and
		/// can be ORed with any of those.
		/// </summary>
		tracker_style_crop_left	= 0x1000,
		tracker_style_crop_up	= 0x2000,
		tracker_style_crop_right= 0x4000,
		tracker_style_crop_down	= 0x8000,
		tracker_style_crop_locked = 0x00010000,		//!<Tracker will not change if crop area is changed
	};
	
	/// <summary>
	/// Accessible tracker types
	/// </summary>
	public enum tracker_type {
		/// <summary>
		/// The values start at 1; a zero tracker_type is not one of the named values.
		/// </summary>
		tracker_type_rect = 1,			// Rectangle tracker
		tracker_type_circle,			// Elliplical tracker
		tracker_type_line,				// Single-segment tracker
		/// <summary>
		/// Polyline and polygone differ only in whether the last point joins back to the first.
		/// </summary>
		tracker_type_polyline,			// Composite tracker
		tracker_type_polygone,			// Composite tracker, first segment connected to last one
		tracker_type_rect_brush,		// Rectangle outlined by markup brush (currently transparent)
		tracker_type_circle_brush,		// Circle outlined by markup brush (currently transparent)
		tracker_type_cross_brush		// X-shaped marker (active)
	};
	
	/// <summary>
	/// Active part of tracker 
	/// </summary>
	public enum tracker_zone {
		/// <summary>
		/// Zones 3 to 6 are corners and 7 to 10 are edge knobs; the numbers are fixed, so new zones
		/// are added at the end.
		/// </summary>
		tracker_zone_none = 0,			// Any point outside of tracker
		tracker_zone_body = 1,			// Inside of tracker, but not on control points (moving)
		tracker_zone_text = 2,			// Text
		tracker_zone_lt = 3,			// Top left (resizing)
		tracker_zone_rt = 4,			// Top right
		tracker_zone_lb = 5,			// Bottom left
		tracker_zone_rb = 6,			// Bottom right
		// Since v10.7
		tracker_zone_l = 7,				// Left knob
		tracker_zone_t = 8,				// Top knob
		tracker_zone_r = 9,				// Right knob
		tracker_zone_b = 10,			// Bottom knob

		// Since v13.7.1
		tracker_zone_move = 11,			// gives the ability to move the tracker directly
		tracker_zone_rotate = 12,		// gives the ability to rorate the tracker directly
		tracker_zone_control = 13,

		// Since v19.3.4
		tracker_zone_node = 14
	};

	/// <summary>
	/// Undo/redo stack events
	/// </summary>
	public enum undo_activity {
		/// <summary>
		/// Zero reports a change of stack state rather than an undo or redo step.
		/// </summary>
		undo_activity_stack_state = 0,
		undo_activity_undo,
		undo_activity_redo
	};
};
#pragma warning restore 1591
