// C_Form: the top-level window of the AL4 GUI layer over System.Windows.Forms.
//
// Form/control seam, form side (h5). The control side is described at the top of C_Control.cs (h6); the form:
// - makes its System.Windows.Forms.Form (C_Form.Native, on first use; none for NONE/dummy forms), registers
//   it with C_Control.M_Register_native and keeps that handle in F_Handle, so a control's M_attach adds its
//   native to C_Control.M_Native(form.F_Handle);
// - lays its controls out by column: the children (F_Child, creation order) whose Native sits on the form,
//   grouped by F_Parent_column, skipping F_local_hidden ones; placed with C_Control.M_Set_bounds_px; width
//   stretched to the column where F_last_set_w is 0, height grown for F_Anchor_bottom. Controls that change
//   size call ((C_Form)F_Form_.Obj).Do.Relayout();
// - takes the keys itself (KeyPreview; sender = the ActiveControl's Tag) and its own window events
//   (shown, activated, resize, moved, closing, closed, mouse on the form) through Methods_C_Form.Fire, which
//   sets F_sender_ like C_Control.M_Fire does; controls fire theirs through C_Control.M_Fire;
// - asks M_disabled / M_hidden_control for the controls in F_grayable / F_can_hide when shown and on
//   M_Any_change (native Enabled / Visible);
// - measures in the program's units (C_Control.M_Px / M_Units), and M_mouse() is the mouse in form client units.
namespace EvviTor
{
	using System;
	using System.Collections.Generic;
	using AL4;
	using WF = System.Windows.Forms;

	/// <summary>
	/// An AL4 object whose F_ fields are reached by index through the RTTI overrides below; a
	/// field's index is its position in field_names, and its behaviour lives in the Methods_C_Form
	/// that Do returns.
	/// </summary>
	public class C_Form : AL4_object
	{
		public static int First_localize_item_C_Form = 0;
		/// <summary>
		/// Made by init_class_C_Form. Link fields of other forms (F_current_modal_dialog_,
		/// F_parent_form_) start pointing at this object, so it stands for "no form", and writes to
		/// it through Write land in DummyObj_C_Form.
		/// </summary>
		public static C_Form NoneObj_C_Form;
		public static C_Form DummyObj_C_Form;

		/// <summary>Column alignment values taken by M_new_column.</summary>
		public static class Enum_form_col_halign
		{
			public const byte Default = 0, Left = 1, Right = 2, Stretch = 3, Center = 4;
		}

		public string F_Alias = "";
		public DynAObjHard F_Child;
		public long F_Handle;
		public Ref_obj F_Screen_;
		/// <summary>
		/// Not read or written by the code here; reachable only through the RTTI index 4.
		/// </summary>
		public bool F_in_construct;
		public long F_local_window_handle;
		public string F_local_caption = "";
		public bool F_No_frame;
		public bool F_No_borders;
		public bool F_Custom_colors;
		public long F_Custom_foreground;
		public long F_Custom_background;
		public Ref_obj F_local_form_bounds;
		public double F_want_width;
		public double F_want_height;
		public double F_min_w;
		public double F_min_h;
		public DynAObjHard F_local_monitors;
		/// <summary>
		/// Starts at the NONE control; M_Notify_sel_change passes its current value as the sender
		/// of selection_change.
		/// </summary>
		public Ref_obj F_sender_;
		public bool F_local_form_visible;
		/// <summary>
		/// A byte field, read and written only through the RTTI accessors here.
		/// </summary>
		public byte F_reason_closing;
		public bool F_Do_not_close;
		public bool F_is_closed;
		public bool F_Closed;
		public Ref_obj F_current_modal_dialog_;
		public string F_menu_alias = "";
		public bool F_tracking_menu_sel;
		public DynAInt F_columns;
		public DynAStr F_aliases;
		public DynABool F_aligns;
		public string F_Current_column = "";
		public Ref_obj F_Default_button;
		public Ref_obj F_Cancel_button;
		/// <summary>
		/// Set from the form's own MouseWheel before mouse_wheel fires: Delta / 120, so one notch
		/// away from the user (Delta 120) gives 1.0, one toward the user gives -1.0, and a finer 60
		/// gives 0.5.
		/// </summary>
		public double F_r_vertical_wheel;
		public Ref_obj F_Key;
		/// <summary>
		/// Raised by one on each M_Notify_sel_change.
		/// </summary>
		public long F_count_sel_change;
		public bool F_any_change_handling;
		public long F_level_event;
		public byte F_level_inc_on_event_kind;
		public bool F_need_any_change;
		public long F_suspended_count;
		public bool F_any_change_while_suspended;
		public bool F_adjust_horizontal_controls;
		public DynAObjHard F_grayable;
		public DynAObjHard F_can_hide;
		public bool F_Can_stop_long_operation = true;
		public long F_In_long_operation;
		public string F_how_to_handle = "";
		public byte F_Current_event;
		public string F_Alias_current_event = "";
		public DynAObjHard F_stack_senders;
		public DynAByte F_stack_kinds;
		public DynAObjHard F_queue_events;
		public DynAObjHard F_handling_events;
		public bool F_loaded_bounds;
		public byte F_local_form_state;
		public long F_in_process_count;
		public Ref_obj F_parent_form_;
		public bool F_Ready;
		public string F_Answer = "";
		public long F_total_adj;
		public Ref_obj F_last_c;
		public long F_anchoring;
		public Ref_obj F_Ask_size;
		public bool F_Ask_app_name = true;
		public string F_Ask_caption = "";

		/// <summary>Event kinds (F_Current_event), one per virtual of Methods_C_Form that Fire calls.</summary>
		public enum Ev : byte
		{
			click, double_click, mouse_down, mouse_up, mouse_move, mouse_wheel, key_down, key_press, key_up,
			enter, leave, value_change, selection_change, paint, paint_item, get_info, timer, resize, moved,
			scrolled, shown, activated, closing, closed, menu_item, disabled, hidden_control
		}

		// ---- native side (not AL4 fields) ----
		/// <summary>One layout column made by M_new_column.</summary>
		public class Column
		{
			public string Alias = "";
			public byte Halign;
			public byte Layout;
			public double Label, Width, Height;
			public bool Align_right, Margins = true;
			public string Nested_in = "";
			/// <summary>Font of the column's controls (M_Set_column_font); "" face: the controls keep theirs.</summary>
			public string Font_face = "", Font_styles = "";
			public double Font_size;
		}
		/// <summary>
		/// The columns made by M_new_column, kept outside the RTTI field list.
		/// </summary>
		public List<Column> Columns = new List<Column>();
		/// <summary>
		/// Created by the Native getter on first read and never replaced there.
		/// </summary>
		public Native_window native_;
		/// <summary>The popup menu while M_popup_menu shows it.</summary>
		public WF.ContextMenuStrip Popup;
		public Ref_obj Long_op;
		/// <summary>Progress of the work the window shows (M_Set_form_progress), -1 for none.</summary>
		public long Form_progress = -1;

		/// <summary>
		/// Creates the window only for a real form: not the NONE object, with a DO set, and with a
		/// DO that is not a Noneclass_ type. NoneObj and DummyObj get Noneclass_C_Form in
		/// init_class_C_Form, so they always read null here. The handle from M_Register_native is
		/// stored once, in F_Handle, when the window is made.
		/// </summary>
		public WF.Form Native
		{
			get
			{
				if (native_ == null && !Is_NONE_object && DO != null && !DO.GetType().Name.StartsWith("Noneclass_"))
				{
					native_ = new Native_window(this);
					F_Handle = C_Control.M_Register_native(native_);
				}
				return native_;
			}
		}

		/// <summary>The Windows Forms window behind a C_Form; routes its events to the form's virtuals.</summary>
		public class Native_window : WF.Form
		{
			public C_Form Owner_obj;
			public bool Really_close;
			public Native_window(C_Form o)
			{
				Owner_obj = o;
				// KeyPreview lets the form's Key handlers see keys before the focused control.
				// Manual start position makes the Location below take effect. AutoScaleMode None
				// stops Windows Forms from rescaling the children that the layout places itself.
				KeyPreview = true;
				StartPosition = WF.FormStartPosition.Manual;
				AutoScaleMode = WF.AutoScaleMode.None;
				ClientSize = new System.Drawing.Size(400, 300);
				Location = new System.Drawing.Point(100, 100);
				// Do is read once and captured by every handler below.
				Methods_C_Form m = o.Do;
				// Shows and hides both pass through Hold first, so the object is held before any
				// handler runs. On a show the default font is given before Relayout, so the layout
				// measures controls in their final font. Update_states runs before Fire(shown), so
				// the handler sees the disabled/hidden states already applied.
				VisibleChanged += (s, e) => { o.F_local_form_visible = Visible; Hold(Visible, false); if (Visible) { m.Give_default_font(); m.Relayout(); m.Update_states(); m.Fire(null, Ev.shown); m.Update_states(); } };   // again after M_shown, which may reset what the states follow
				Activated += (s, e) => m.Fire(null, Ev.activated);
				// Relayout runs before Fire(resize), so a resize handler sees the controls already
				// moved to the new client size.
				Resize += (s, e) => { m.Relayout(); m.Fire(null, Ev.resize); };
				// The static button is set before Fire, so a handler reading
				// C_Control.Mouse_button sees this event's button. MouseUp and MouseMove do the
				// same.
				MouseDown += (s, e) => { C_Control.Mouse_button = C_Control.M_Button(e.Button); m.Fire(null, Ev.mouse_down); };
				MouseUp += (s, e) => { C_Control.Mouse_button = C_Control.M_Button(e.Button); m.Fire(null, Ev.mouse_up); };
				MouseMove += (s, e) => { C_Control.Mouse_button = C_Control.M_Button(e.Button); m.Fire(null, Ev.mouse_move); };
				MouseDoubleClick += (s, e) => m.Fire(null, Ev.double_click);
				MouseWheel += (s, e) => { o.F_r_vertical_wheel = e.Delta / 120.0; m.Fire(null, Ev.mouse_wheel); };
				Click += (s, e) => m.Fire(null, Ev.click);
				Move += (s, e) => m.Fire(null, Ev.moved);
				// Takes the FormClosingEventArgs itself, so On_closing decides whether the close
				// goes ahead.
				FormClosing += (s, e) => m.On_closing(e);
				// Both closed flags are set before Fire(closed), so the closed handler already
				// sees the form as closed. Hold(false, true) drops the hold at once, without
				// waiting for a posted call.
				FormClosed += (s, e) => { o.F_is_closed = true; o.F_Closed = true; m.Fire(null, Ev.closed); Hold(false, true); };
				// KeyDown and KeyUp fill the first argument and KeyPress the second. The event
				// kind tells On_key which argument is set.
				KeyDown += (s, e) => m.On_key(e, null, Ev.key_down);
				KeyUp += (s, e) => m.On_key(e, null, Ev.key_up);
				KeyPress += (s, e) => m.On_key(null, e, Ev.key_press);
			}

			/// <summary>
			/// True while the count raise made in Hold is in place.
			/// </summary>
			bool held;
			/// <summary>A shown window holds its object as a hard link does, so one the program shows and keeps no link to
			/// lives until it is closed; the hold goes once the event that hid the window is over, or at once on a real close.</summary>
			void Hold(bool X_On, bool X_Now)
			{
				// A second show or hide in the same state changes nothing, so the count is raised
				// by 2 at most once per shown period.
				if (X_On == held) return;
				held = X_On;
				// Raises the hard link's count by 2. The release goes through Discard_struct:
				// posted with BeginInvoke on a hide, so it runs after the current handler returns,
				// or called directly on a real close.
				if (X_On) Owner_obj.hard_link.Count += 2;
				else if (X_Now) Owner_obj.hard_link.Discard_struct();
				else BeginInvoke((Action)Owner_obj.hard_link.Discard_struct);
			}
		}

		public override int RTTI_object_type() { return 71; }
		/// <summary>
		/// Must equal the length of field_names; every index check below uses the same 66.
		/// </summary>
		public override int RTTI_object_field_count() { return 66; }
		/// <summary>
		/// The order defines the field indices used by the switches below. For example, 0 is Alias,
		/// 6 is local_caption, 25 is menu_alias, 30 is Current_column and 65 is Ask_caption.
		/// </summary>
		static readonly string[] field_names = ("Alias Child Handle Screen_ in_construct local_window_handle local_caption No_frame No_borders Custom_colors " +
			"Custom_foreground Custom_background local_form_bounds want_width want_height min_w min_h local_monitors sender_ local_form_visible " +
			"reason_closing Do_not_close is_closed Closed current_modal_dialog_ menu_alias tracking_menu_sel columns aliases aligns Current_column " +
			"Default_button Cancel_button r_vertical_wheel Key count_sel_change any_change_handling level_event level_inc_on_event_kind need_any_change " +
			"suspended_count any_change_while_suspended adjust_horizontal_controls grayable can_hide Can_stop_long_operation In_long_operation how_to_handle " +
			"Current_event Alias_current_event stack_senders stack_kinds queue_events handling_events loaded_bounds local_form_state in_process_count " +
			"parent_form_ Ready Answer total_adj last_c anchoring Ask_size Ask_app_name Ask_caption").Split(' ');
		/// <summary>
		/// One entry per field_names index, returned as is for What 0.
		/// </summary>
		static readonly int[] field_types = { 5, 75, 3, 68, 179, 3, 5, 179, 179, 179, 3, 3, 263, 4, 4, 4, 4, 263, 75, 179, 231, 179, 179, 179, 70, 5, 179, 3, 5, 179, 5,
			77, 77, 4, 240, 3, 179, 3, 237, 179, 3, 179, 179, 75, 75, 179, 3, 5, 237, 5, 75, 237, 241, 241, 179, 238, 3, 70, 179, 5, 3, 75, 3, 262, 179, 5 };
		public override string RTTI_object_field_name(int index) { return index >= 0 && index < 66 ? field_names[index] : ""; }
		/// <summary>
		/// Out-of-range indices give 0 for every What. The list flag is 1 exactly for the Dyn array
		/// fields: Child, local_monitors, columns, aliases, aligns, grayable, can_hide and the two
		/// stacks and two queues.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What)
		{
			if (index < 0 || index >= 66) return 0;
			bool list = index == 1 || index == 17 || (index >= 27 && index <= 29) || index == 43 || index == 44 || (index >= 50 && index <= 53);
			switch (What) { case 0: return field_types[index]; case 1: return list ? 1 : 0; case 3: return 1; }
			return 0;
		}
		/// <summary>
		/// Only the string fields answer. Any other index, including one out of range, gives "".
		/// </summary>
		public override string RTTI_object_get_string(int index, int Index_in_array)
		{
			switch (index) { case 0: return F_Alias; case 6: return F_local_caption; case 25: return F_menu_alias; case 30: return F_Current_column;
				case 47: return F_how_to_handle; case 49: return F_Alias_current_event; case 59: return F_Answer; case 65: return F_Ask_caption; }
			return "";
		}
		/// <summary>
		/// Returns false and changes nothing for an index that is not a string field.
		/// </summary>
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
		{
			switch (index) { case 0: F_Alias = Value; return true; case 6: F_local_caption = Value; return true; case 25: F_menu_alias = Value; return true;
				case 30: F_Current_column = Value; return true; case 47: F_how_to_handle = Value; return true; case 49: F_Alias_current_event = Value; return true;
				case 59: F_Answer = Value; return true; case 65: F_Ask_caption = Value; return true; }
			return false;
		}

		/// <summary>
		/// For NoneObj_C_Form this resolves to DummyObj_C_Form, so writes meant for "no form" never
		/// touch the NONE object.
		/// </summary>
		public C_Form Write { get { return (C_Form)write; } set { write = value; } }
		public Methods_C_Form Do { get { return (Methods_C_Form)DO; } }

		/// <summary>
		/// The order matters: links and Write first, then This_obj, then the two field
		/// initializers. The constructor has already made the Methods_C_Form that This_obj is set
		/// on.
		/// </summary>
		public static Ref_obj New()
		{
			C_Form Result = new C_Form();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}

		/// <summary>
		/// Re-applies the values that differ from the C# defaults.
		/// </summary>
		public static void Do_init_fields_simple(C_Form Result)
		{
			Result.F_Can_stop_long_operation = true;
			Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
			Result.F_Ask_app_name = true;
		}

		/// <summary>
		/// Every link field starts at a NONE object instead of null, and every Dyn array starts
		/// empty. This reads the NoneObj statics of C_Control, C_Screen, C_Button,
		/// C_Geometry.St_rect, St_event_q and C_Form, so their init_class methods must run before
		/// the first New. Otherwise .hard_link is read through null.
		/// </summary>
		public static void Do_init_fields_not_simple(C_Form Result)
		{
			Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
			Result.F_local_form_bounds = C_Geometry.St_rect.New();
			Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
			Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
			Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_columns = new DynAInt();
			Result.F_aliases = new DynAStr();
			Result.F_aligns = new DynABool();
			Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
			// Each form gets its own key record, filled with fresh St_key_info values.
			Result.F_Key = C_Form.St_key_info.New();
			Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_stack_kinds = new DynAByte();
			Result.F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
			Result.F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
			Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
			Result.F_Ask_size = C_Geometry.St_point.New();
		}

		/// <summary>
		/// Leaves all link fields null. It is used for NoneObj and DummyObj, which only stand in
		/// for links and are never laid out.
		/// </summary>
		public static Ref_obj New_nofields()
		{
			C_Form Result = new C_Form();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}

		/// <summary>
		/// A full New whose object is then handed to owner through Owned_by.
		/// </summary>
		public static Ref_obj New_owned(Ref_obj owner)
		{
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}

		/// <summary>
		/// A count of -1 marks the NONE object's link. Both special forms get a Noneclass_C_Form,
		/// whose Erase does nothing and whose class name makes Native return null.
		/// </summary>
		public static void init_class_C_Form()
		{
			NoneObj_C_Form = (C_Form)New_nofields().Obj;
			NoneObj_C_Form.hard_link.Count = -1;
			NoneObj_C_Form.Is_NONE_object = true;
			DummyObj_C_Form = (C_Form)New_nofields().Obj;
			NoneObj_C_Form.write = DummyObj_C_Form;
			NoneObj_C_Form.DO = new Noneclass_C_Form(NoneObj_C_Form);
			DummyObj_C_Form.DO = new Noneclass_C_Form(DummyObj_C_Form);
		}

		public override AL4_object NONE_base_obj() { return null; }
		public override Ref_obj NONE_obj_instance() { return NoneObj_C_Form.hard_link; }

		/// <summary>
		/// Every form, NONE ones included, starts with a Methods_C_Form; init_class_C_Form then
		/// replaces it on the two special forms.
		/// </summary>
		public C_Form() { DO = new Methods_C_Form(this); }

		// ---- statics ----
		/// <summary>A new column sizes record (no label part, natural width).</summary>
		public static Ref_obj M_DEFAULT_SIZES()
		{
			return St_sizes_col.New();
		}

		/// <summary>The mouse position on the screen (units).</summary>
		public static Ref_obj M_Mouse_cur()
		{
			System.Drawing.Point p = WF.Control.MousePosition;
			return C_Geometry.M_Pt(C_Control.M_Units(p.X), C_Control.M_Units(p.Y));
		}

		/// <summary>
		/// Static, so the font is shared by every form and not stored per form.
		/// </summary>
		public static string Default_font_face = "";
		public static double Default_font_size;
		/// <summary>Sets the font every form made afterwards starts with.</summary>
		public static void M_Set_default_font(Ref_obj X_Screen, string X_Face, double X_Size)
		{
			Default_font_face = X_Face;
			Default_font_size = X_Size;
		}

		/// <summary>Reports a selection change of the sender of the form X_Form to the form.</summary>
		public static void M_Notify_sel_change(Ref_obj X_Form)
		{
			C_Form f = (C_Form)X_Form.Obj;
			f.Write.F_count_sel_change = f.F_count_sel_change + 1;
			f.Do.Fire(f.F_sender_, Ev.selection_change);
		}

		// ---- structures ----
		public class St_sizes_col : Structure_any
		{
			public double f_Label;
			public double f_Width;
			public bool f_Align_right;
			public string f_Nested_in = "";
			public static St_sizes_col NoneObj_St_sizes_col, DummyObj_St_sizes_col;
			public override Ref_obj Clone()
			{
				St_sizes_col Result = new St_sizes_col();
				Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result;
				Result.f_Label = f_Label; Result.f_Width = f_Width; Result.f_Align_right = f_Align_right; Result.f_Nested_in = f_Nested_in;
				return Result.hard_link;
			}
			public St_sizes_col Write { get { return (St_sizes_col)write; } set { write = value; } }
			public static Ref_obj New() { Ref_obj r = New_nofields(); Do_init_fields_not_simple((St_sizes_col)r.Obj); return r; }
			public static void Do_init_fields_not_simple(St_sizes_col Result) { }
			public static Ref_obj New_nofields()
			{
				St_sizes_col Result = new St_sizes_col();
				Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result;
				return Result.hard_link;
			}
			public static void init_class_St_sizes_col()
			{
				NoneObj_St_sizes_col = (St_sizes_col)New_nofields().Obj; NoneObj_St_sizes_col.hard_link.Count = -1; NoneObj_St_sizes_col.Is_NONE_object = true;
				DummyObj_St_sizes_col = (St_sizes_col)New_nofields().Obj; NoneObj_St_sizes_col.write = DummyObj_St_sizes_col;
			}
			public override AL4_object NONE_base_obj() { return null; }
			public override Ref_obj NONE_obj_instance() { return NoneObj_St_sizes_col.hard_link; }
		}

		/// <summary>
		/// Clone copies all five fields, so the copy no longer follows later changes to the
		/// original.
		/// </summary>
		public class St_key_info : Structure_any
		{
			/// <summary>The key code (System.Windows.Forms.Keys without modifiers).</summary>
			public long f_Special;
			public string f_Char = "";
			public bool f_Ctrl, f_Shift, f_Alt;
			public static St_key_info NoneObj_St_key_info, DummyObj_St_key_info;
			public override Ref_obj Clone()
			{
				St_key_info Result = new St_key_info();
				Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result;
				Result.f_Special = f_Special; Result.f_Char = f_Char; Result.f_Ctrl = f_Ctrl; Result.f_Shift = f_Shift; Result.f_Alt = f_Alt;
				return Result.hard_link;
			}
			public St_key_info Write { get { return (St_key_info)write; } set { write = value; } }
			public static Ref_obj New() { Ref_obj r = New_nofields(); Do_init_fields_not_simple((St_key_info)r.Obj); return r; }
			public static void Do_init_fields_not_simple(St_key_info Result) { }
			public static Ref_obj New_nofields()
			{
				St_key_info Result = new St_key_info();
				Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result;
				return Result.hard_link;
			}
			public static void init_class_St_key_info()
			{
				NoneObj_St_key_info = (St_key_info)New_nofields().Obj; NoneObj_St_key_info.hard_link.Count = -1; NoneObj_St_key_info.Is_NONE_object = true;
				DummyObj_St_key_info = (St_key_info)New_nofields().Obj; NoneObj_St_key_info.write = DummyObj_St_key_info;
			}
			public override AL4_object NONE_base_obj() { return null; }
			public override Ref_obj NONE_obj_instance() { return NoneObj_St_key_info.hard_link; }
		}

		/// <summary>A queued event: its kind and the alias of its sender.</summary>
		public class St_event_q : Structure_any
		{
			public byte f_Kind;
			public string f_Alias = "";
			public static St_event_q NoneObj_St_event_q, DummyObj_St_event_q;
			public override Ref_obj Clone()
			{
				St_event_q Result = new St_event_q();
				Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result;
				Result.f_Kind = f_Kind; Result.f_Alias = f_Alias;
				return Result.hard_link;
			}
			public static Ref_obj New() { return New_nofields(); }
			public static void Do_init_fields_not_simple(St_event_q Result) { }
			public St_event_q Write { get { return (St_event_q)write; } set { write = value; } }
			public static Ref_obj New_nofields()
			{
				St_event_q Result = new St_event_q();
				Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result;
				return Result.hard_link;
			}
			public static void init_class_St_event_q()
			{
				NoneObj_St_event_q = (St_event_q)New_nofields().Obj; NoneObj_St_event_q.hard_link.Count = -1; NoneObj_St_event_q.Is_NONE_object = true;
				DummyObj_St_event_q = (St_event_q)New_nofields().Obj; NoneObj_St_event_q.write = DummyObj_St_event_q;
			}
			public override AL4_object NONE_base_obj() { return null; }
			public override Ref_obj NONE_obj_instance() { return NoneObj_St_event_q.hard_link; }
		}

		/// <summary>An integer rectangle.</summary>
		public class St_i_rect : Structure_any
		{
			public long f_Left, f_Top, f_Right, f_Bottom;
			public static St_i_rect NoneObj_St_i_rect, DummyObj_St_i_rect;
			public override Ref_obj Clone()
			{
				St_i_rect Result = (St_i_rect)New_nofields().Obj;
				Result.f_Left = f_Left; Result.f_Top = f_Top; Result.f_Right = f_Right; Result.f_Bottom = f_Bottom;
				return Result.hard_link;
			}
			public static void Do_init_fields_not_simple(St_i_rect Result) { }
			public St_i_rect Write { get { return (St_i_rect)write; } set { write = value; } }
			public static Ref_obj New_nofields()
			{
				St_i_rect Result = new St_i_rect();
				Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result;
				return Result.hard_link;
			}
			public static void init_class_St_i_rect()
			{
				NoneObj_St_i_rect = (St_i_rect)New_nofields().Obj; NoneObj_St_i_rect.hard_link.Count = -1; NoneObj_St_i_rect.Is_NONE_object = true;
				DummyObj_St_i_rect = (St_i_rect)New_nofields().Obj; NoneObj_St_i_rect.write = DummyObj_St_i_rect;
			}
			public override AL4_object NONE_base_obj() { return null; }
			public override Ref_obj NONE_obj_instance() { return NoneObj_St_i_rect.hard_link; }
		}

		/// <summary>A control's place in a column (column index and control).</summary>
		public class St_c_rep : Structure_any
		{
			public long f_Column;
			public Ref_obj f_Control;
			public static St_c_rep NoneObj_St_c_rep, DummyObj_St_c_rep;
			public override Ref_obj Clone()
			{
				St_c_rep Result = (St_c_rep)New_nofields().Obj;
				Result.f_Column = f_Column; Result.f_Control = f_Control;
				return Result.hard_link;
			}
			public static void Do_init_fields_not_simple(St_c_rep Result) { Result.f_Control = C_Control.NoneObj_C_Control.hard_link; }
			public St_c_rep Write { get { return (St_c_rep)write; } set { write = value; } }
			public static Ref_obj New_nofields()
			{
				St_c_rep Result = new St_c_rep();
				Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result;
				return Result.hard_link;
			}
			public static void init_class_St_c_rep()
			{
				NoneObj_St_c_rep = (St_c_rep)New_nofields().Obj; NoneObj_St_c_rep.hard_link.Count = -1; NoneObj_St_c_rep.Is_NONE_object = true;
				DummyObj_St_c_rep = (St_c_rep)New_nofields().Obj; NoneObj_St_c_rep.write = DummyObj_St_c_rep;
			}
			public override AL4_object NONE_base_obj() { return null; }
			public override Ref_obj NONE_obj_instance() { return NoneObj_St_c_rep.hard_link; }
		}
	}

	/// <summary>
	/// Behaviour of NoneObj_C_Form and DummyObj_C_Form. Its class name, starting with "Noneclass_",
	/// is what the Native getter checks to make no window.
	/// </summary>
	public class Noneclass_C_Form : Methods_C_Form
	{
		public Noneclass_C_Form(C_Form obj_this) : base(obj_this) { }
		public override void Erase() { }
	}
}
