/*
 * Defines a dialog type built on C_Dialog_common that adds four control references and exposes
 * every field, inherited ones included, through integer-indexed reflection methods covering
 * indexes 0 to 78: names, per-field info codes, string reads and typed writes for bool, integer,
 * real and string fields. Instances come from New, which runs the constructor, wires a hard and a
 * weak Ref_obj and points Write at the object itself. New then fills simple fields before
 * object-valued ones. New_nofields skips field setup and serves init_class, which builds the
 * shared NoneObj and DummyObj singletons and swaps their method objects for Noneclass ones.
 * init_class must run before NONE_obj_instance is used, and the static constructor prepares the
 * shared DATA array that the info method counts.
 */
using AL4;
using System;
namespace EvviTor
{
	/// <summary>
	/// Adds a label, an edit control named Extensions and two buttons to the common dialog fields.
	/// The reflection tables hold names of fields not declared in this class at indexes 0 to 73,
	/// these four controls at 74 to 77 and a last DATA entry at 78.
	/// </summary>
	public class C_Extensions_unfinished_files : C_Dialog_common
	{
		/// <summary>
		/// Set to 0 in the static constructor, before any instance exists.
		/// </summary>
		public static int First_localize_item_C_Extensions_unfinished_files;
		/// <summary>
		/// Shared None instance built by init_class: its hard link's Count is -1, Is_NONE_object is
		/// true and its Write resolves to DummyObj. It stays null until init_class runs.
		/// </summary>
		public static C_Extensions_unfinished_files NoneObj_C_Extensions_unfinished_files;
		/// <summary>
		/// Second bare instance from New_nofields that receives writes made through NoneObj's
		/// Write, so the None object's own fields are not the ones written.
		/// </summary>
		public static C_Extensions_unfinished_files DummyObj_C_Extensions_unfinished_files;
		/// <summary>
		/// The four control links start at the None objects of C_Label, C_Edit and C_Button in
		/// Do_init_fields_not_simple rather than at null; the reflection tables list them at
		/// indexes 74 to 77.
		/// </summary>
		public Ref_obj F_Label_1;
		/// <summary>
		/// Index 75, the only field here initialised from C_Edit's None object; its info code 79 is
		/// not shared by any other index.
		/// </summary>
		public Ref_obj F_Extensions;
		/// <summary>
		/// Index 76, info code 77 like Button_1, Default_button and Cancel_button, all of which
		/// start at C_Button's None link.
		/// </summary>
		public Ref_obj F_B_Reset;
		public Ref_obj F_Button_1;
		/// <summary>
		/// Shared by every instance and filled once by the static constructor. Indexes 66, 68, 73
		/// and 78 all report this array's Count, because inside this class the name DATA resolves
		/// to this static field.
		/// </summary>
		public static FixAStr DATA;
		/// <summary>
		/// Returns the same constant for every instance, NoneObj and DummyObj included, since it
		/// reads no field.
		/// </summary>
		public override Int32 RTTI_object_type()
		{ return  48; }
		/// <summary>
		/// Must equal the number of indexes the tables below handle: they cover 0 to 78, which is
		/// 79 entries. Adding a field means extending every switch and raising this count together.
		/// </summary>
		public override Int32 RTTI_object_field_count()
		{ return  79; }
		/// <summary>
		/// Maps an index to its field name as written in the table. Names lack the F_ prefix of the
		/// backing fields, so index 74 returns Label_1 for F_Label_1. Indexes outside 0 to 78 give
		/// an empty string instead of throwing.
		/// </summary>
		public override string RTTI_object_field_name(Int32 index )
		{
			switch( index )
			{
			case  0: return "Alias";
			case  1: return "Child";
			case  2: return "Handle";
			case  3: return "Screen_";
			case  4: return "in_construct";
			case  5: return "local_window_handle";
			case  6: return "local_caption";
			case  7: return "No_frame";
			case  8: return "No_borders";
			case  9: return "Custom_colors";
			case  10: return "Custom_foreground";
			case  11: return "Custom_background";
			case  12: return "local_form_bounds";
			case  13: return "want_width";
			case  14: return "want_height";
			case  15: return "min_w";
			case  16: return "min_h";
			case  17: return "local_monitors";
			case  18: return "sender_";
			case  19: return "local_form_visible";
			case  20: return "reason_closing";
			case  21: return "Do_not_close";
			case  22: return "is_closed";
			case  23: return "Closed";
			case  24: return "current_modal_dialog_";
			case  25: return "menu_alias";
			case  26: return "tracking_menu_sel";
			case  27: return "columns";
			case  28: return "aliases";
			case  29: return "aligns";
			case  30: return "Current_column";
			case  31: return "Default_button";
			case  32: return "Cancel_button";
			case  33: return "r_vertical_wheel";
			case  34: return "Key";
			case  35: return "count_sel_change";
			case  36: return "any_change_handling";
			case  37: return "level_event";
			case  38: return "level_inc_on_event_kind";
			case  39: return "need_any_change";
			case  40: return "suspended_count";
			case  41: return "any_change_while_suspended";
			case  42: return "adjust_horizontal_controls";
			case  43: return "grayable";
			case  44: return "can_hide";
			case  45: return "Can_stop_long_operation";
			case  46: return "In_long_operation";
			case  47: return "how_to_handle";
			case  48: return "Current_event";
			case  49: return "Alias_current_event";
			case  50: return "stack_senders";
			case  51: return "stack_kinds";
			case  52: return "queue_events";
			case  53: return "handling_events";
			case  54: return "loaded_bounds";
			case  55: return "local_form_state";
			case  56: return "in_process_count";
			case  57: return "parent_form_";
			case  58: return "Ready";
			case  59: return "Answer";
			case  60: return "total_adj";
			case  61: return "last_c";
			case  62: return "anchoring";
			case  63: return "Ask_size";
			case  64: return "Ask_app_name";
			case  65: return "Ask_caption";
			// The name DATA repeats at 66, 68, 73 and 78, so a name does not identify a single
			// index here.
			case  66: return "DATA";
			case  67: return "Center";
			case  68: return "DATA";
			case  69: return "Hint";
			case  70: return "on_wh";
			case  71: return "reactivate";
			case  72: return "timer_reactivate";
			case  73: return "DATA";
			case  74: return "Label_1";
			case  75: return "Extensions";
			case  76: return "B_Reset";
			case  77: return "Button_1";
			case  78: return "DATA";
			default: return "";
			}
		}
		/// <summary>
		/// Returns one integer about a field, chosen by What from 0 to 4; any other What, or an
		/// index outside 0 to 78, breaks out of the switch and yields 0. What 0 gives a code that
		/// lines up with the setters: every index set_bool accepts reports 179, every one set_real
		/// accepts reports 4 and every one set_string accepts reports 5. set_int's indexes report
		/// 3, or 231, 237 or 238 where that setter casts to byte.
		/// </summary>
		public override Int32 RTTI_object_info_field(Int32 index ,Int32 What )
		{
			// What 1 is 1 exactly for the entries whose What 4 returns a live Count: Child,
			// local_monitors, columns, aliases, aligns, grayable, can_hide, stack_senders,
			// stack_kinds, queue_events, handling_events and the four DATA entries. What 2 is 1
			// only for the DATA entries.
			switch( index )
			{
			case  0:
				switch( What )
				{
				case  0 : return  5;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  1:
				switch( What )
				{
				case  0 : return  75;
				case  1 : return  1;
				case  2 : return  0;
				case  3 : return  1;
				// Reads F_Child.Count at call time, so the result follows the collection as it
				// changes; a dialog with three children gives 3.
				case  4 : return  F_Child.Count;
				}
				break;
			case  2:
				switch( What )
				{
				case  0 : return  3;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  3:
				switch( What )
				{
				case  0 : return  68;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  4:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  5:
				switch( What )
				{
				case  0 : return  3;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  6:
				switch( What )
				{
				case  0 : return  5;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  7:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  8:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  9:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  10:
				switch( What )
				{
				case  0 : return  3;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  11:
				switch( What )
				{
				case  0 : return  3;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  12:
				switch( What )
				{
				// local_form_bounds and local_monitors both report 263 but differ in What 1, since
				// only local_monitors is a collection with a Count.
				case  0 : return  263;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  13:
				switch( What )
				{
				case  0 : return  4;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  14:
				switch( What )
				{
				case  0 : return  4;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  15:
				switch( What )
				{
				case  0 : return  4;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  16:
				switch( What )
				{
				case  0 : return  4;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  17:
				switch( What )
				{
				case  0 : return  263;
				case  1 : return  1;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  F_local_monitors.Count;
				}
				break;
			case  18:
				switch( What )
				{
				case  0 : return  75;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  19:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  20:
				switch( What )
				{
				case  0 : return  231;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  21:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  22:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  23:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  24:
				switch( What )
				{
				case  0 : return  70;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  25:
				switch( What )
				{
				case  0 : return  5;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  26:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  27:
				switch( What )
				{
				case  0 : return  3;
				case  1 : return  1;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  F_columns.Count;
				}
				break;
			case  28:
				switch( What )
				{
				case  0 : return  5;
				case  1 : return  1;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  F_aliases.Count;
				}
				break;
			case  29:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  1;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  F_aligns.Count;
				}
				break;
			case  30:
				switch( What )
				{
				case  0 : return  5;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  31:
				switch( What )
				{
				case  0 : return  77;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  32:
				switch( What )
				{
				case  0 : return  77;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  33:
				switch( What )
				{
				case  0 : return  4;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  34:
				switch( What )
				{
				case  0 : return  240;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  35:
				switch( What )
				{
				case  0 : return  3;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  36:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  37:
				switch( What )
				{
				case  0 : return  3;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  38:
				switch( What )
				{
				case  0 : return  237;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  39:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  40:
				switch( What )
				{
				case  0 : return  3;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  41:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  42:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  43:
				switch( What )
				{
				case  0 : return  75;
				case  1 : return  1;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  F_grayable.Count;
				}
				break;
			case  44:
				switch( What )
				{
				case  0 : return  75;
				case  1 : return  1;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  F_can_hide.Count;
				}
				break;
			case  45:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  46:
				switch( What )
				{
				case  0 : return  3;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  47:
				switch( What )
				{
				case  0 : return  5;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  48:
				switch( What )
				{
				case  0 : return  237;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  49:
				switch( What )
				{
				case  0 : return  5;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  50:
				switch( What )
				{
				case  0 : return  75;
				case  1 : return  1;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  F_stack_senders.Count;
				}
				break;
			case  51:
				switch( What )
				{
				case  0 : return  237;
				case  1 : return  1;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  F_stack_kinds.Count;
				}
				break;
			case  52:
				switch( What )
				{
				case  0 : return  241;
				case  1 : return  1;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  F_queue_events.Count;
				}
				break;
			case  53:
				switch( What )
				{
				case  0 : return  241;
				case  1 : return  1;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  F_handling_events.Count;
				}
				break;
			case  54:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  55:
				switch( What )
				{
				case  0 : return  238;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  56:
				switch( What )
				{
				case  0 : return  3;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  57:
				switch( What )
				{
				case  0 : return  70;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  58:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  59:
				switch( What )
				{
				case  0 : return  5;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  60:
				switch( What )
				{
				case  0 : return  3;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  61:
				switch( What )
				{
				case  0 : return  75;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  62:
				switch( What )
				{
				case  0 : return  3;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  63:
				switch( What )
				{
				case  0 : return  262;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  64:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  65:
				switch( What )
				{
				case  0 : return  5;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  66:
				switch( What )
				{
				case  0 : return  5;
				case  1 : return  1;
				case  2 : return  1;
				case  3 : return  1;
				case  4 : return  DATA.Count;
				}
				break;
			case  67:
				switch( What )
				{
				case  0 : return  179;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  68:
				switch( What )
				{
				case  0 : return  5;
				case  1 : return  1;
				case  2 : return  1;
				case  3 : return  1;
				case  4 : return  DATA.Count;
				}
				break;
			case  69:
				switch( What )
				{
				case  0 : return  5;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  70:
				switch( What )
				{
				case  0 : return  75;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  71:
				switch( What )
				{
				case  0 : return  75;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  72:
				switch( What )
				{
				case  0 : return  93;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  0;
				case  4 : return  0;
				}
				break;
			case  73:
				switch( What )
				{
				case  0 : return  5;
				case  1 : return  1;
				case  2 : return  1;
				case  3 : return  1;
				case  4 : return  DATA.Count;
				}
				break;
			case  74:
				switch( What )
				{
				case  0 : return  76;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  75:
				switch( What )
				{
				case  0 : return  79;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  76:
				switch( What )
				{
				case  0 : return  77;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  77:
				switch( What )
				{
				case  0 : return  77;
				case  1 : return  0;
				case  2 : return  0;
				case  3 : return  1;
				case  4 : return  0;
				}
				break;
			case  78:
				switch( What )
				{
				case  0 : return  5;
				case  1 : return  1;
				case  2 : return  1;
				case  3 : return  1;
				case  4 : return  DATA.Count;
				}
				break;
			}
			// Reached when the index is outside 0 to 78 or What matches no inner case; callers
			// cannot tell this 0 from a genuine 0 answer, such as What 1 for a field that is not a
			// collection.
			return 0;
		}
		/// <summary>
		/// Reads only the nine string-backed entries (0, 6, 25, 30, 47, 49, 59, 65, 69), the same
		/// set RTTI_object_set_string writes. Every other index, non-string or unknown, returns an
		/// empty string, so an empty result does not show whether the field exists or what it
		/// holds.
		/// </summary>
		public override string RTTI_object_get_string(Int32 index ,Int32 Index_in_array )
		{ switch( index )
			{
			case  0: return F_Alias;
			case  1: return "";
			case  2: return "";
			case  3: return "";
			case  4: return "";
			case  5: return "";
			case  6: return F_local_caption;
			case  7: return "";
			case  8: return "";
			case  9: return "";
			case  10: return "";
			case  11: return "";
			case  12: return "";
			case  13: return "";
			case  14: return "";
			case  15: return "";
			case  16: return "";
			case  17: return "";
			case  18: return "";
			case  19: return "";
			case  20: return "";
			case  21: return "";
			case  22: return "";
			case  23: return "";
			case  24: return "";
			case  25: return F_menu_alias;
			case  26: return "";
			case  27: return "";
			case  28: return "";
			case  29: return "";
			case  30: return F_Current_column;
			case  31: return "";
			case  32: return "";
			case  33: return "";
			case  34: return "";
			case  35: return "";
			case  36: return "";
			case  37: return "";
			case  38: return "";
			case  39: return "";
			case  40: return "";
			case  41: return "";
			case  42: return "";
			case  43: return "";
			case  44: return "";
			case  45: return "";
			case  46: return "";
			// Returns the fixed letter string set in Do_init_fields_simple unless
			// RTTI_object_set_string has since replaced it at index 47.
			case  47: return F_how_to_handle;
			case  48: return "";
			case  49: return F_Alias_current_event;
			case  50: return "";
			case  51: return "";
			case  52: return "";
			case  53: return "";
			case  54: return "";
			case  55: return "";
			case  56: return "";
			case  57: return "";
			case  58: return "";
			case  59: return F_Answer;
			case  60: return "";
			case  61: return "";
			case  62: return "";
			case  63: return "";
			case  64: return "";
			case  65: return F_Ask_caption;
			case  66: return "";
			case  67: return "";
			case  68: return "";
			case  69: return F_Hint;
			case  70: return "";
			case  71: return "";
			case  72: return "";
			case  73: return "";
			case  74: return "";
			case  75: return "";
			case  76: return "";
			case  77: return "";
			case  78: return "";
			default: return "";
			}
		}
		/// <summary>
		/// Stores Value into the boolean field at index and returns true. Indexes of non-boolean
		/// fields and unknown ones leave the object unchanged and return false, so the result tells
		/// a caller whether the index takes a bool. For example, index 67 sets F_Center, while
		/// index 66 (DATA) returns false.
		/// </summary>
		public override bool RTTI_object_set_bool(Int32 index ,Boolean Value ,Int32 Index_in_array )
		{ switch( index )
			{
			case  0: return false; 
			case  1: return false; 
			case  2: return false; 
			case  3: return false; 
			case  4: F_in_construct = Value; return true; 
			case  5: return false; 
			case  6: return false; 
			case  7: F_No_frame = Value; return true; 
			case  8: F_No_borders = Value; return true; 
			case  9: F_Custom_colors = Value; return true; 
			case  10: return false; 
			case  11: return false; 
			case  12: return false; 
			case  13: return false; 
			case  14: return false; 
			case  15: return false; 
			case  16: return false; 
			case  17: return false; 
			case  18: return false; 
			case  19: F_local_form_visible = Value; return true; 
			case  20: return false; 
			case  21: F_Do_not_close = Value; return true; 
			case  22: F_is_closed = Value; return true; 
			case  23: F_Closed = Value; return true; 
			case  24: return false; 
			case  25: return false; 
			case  26: F_tracking_menu_sel = Value; return true; 
			case  27: return false; 
			case  28: return false; 
			case  29: return false; 
			case  30: return false; 
			case  31: return false; 
			case  32: return false; 
			case  33: return false; 
			case  34: return false; 
			case  35: return false; 
			case  36: F_any_change_handling = Value; return true; 
			case  37: return false; 
			case  38: return false; 
			case  39: F_need_any_change = Value; return true; 
			case  40: return false; 
			case  41: F_any_change_while_suspended = Value; return true; 
			case  42: F_adjust_horizontal_controls = Value; return true; 
			case  43: return false; 
			case  44: return false; 
			case  45: F_Can_stop_long_operation = Value; return true; 
			case  46: return false; 
			case  47: return false; 
			case  48: return false; 
			case  49: return false; 
			case  50: return false; 
			case  51: return false; 
			case  52: return false; 
			case  53: return false; 
			case  54: F_loaded_bounds = Value; return true; 
			case  55: return false; 
			case  56: return false; 
			case  57: return false; 
			case  58: F_Ready = Value; return true; 
			case  59: return false; 
			case  60: return false; 
			case  61: return false; 
			case  62: return false; 
			case  63: return false; 
			case  64: F_Ask_app_name = Value; return true; 
			case  65: return false; 
			case  66: return false; 
			case  67: F_Center = Value; return true; 
			case  68: return false; 
			case  69: return false; 
			case  70: return false; 
			case  71: return false; 
			case  72: return false; 
			case  73: return false; 
			case  74: return false; 
			case  75: return false; 
			case  76: return false; 
			case  77: return false; 
			case  78: return false; 
			default: return false; 
			}
		}
		/// <summary>
		/// Writes integer fields from an Int64. Eleven long fields take Value unchanged, while
		/// reason_closing, level_inc_on_event_kind, Current_event and local_form_state are narrowed
		/// with a byte cast. Every other index returns false without touching the object.
		/// </summary>
		public override bool RTTI_object_set_int(Int32 index ,Int64 Value ,Int32 Index_in_array )
		{ switch( index )
			{
			case  0: return false; 
			case  1: return false; 
			case  2: F_Handle = Value; return true; 
			case  3: return false; 
			case  4: return false; 
			case  5: F_local_window_handle = Value; return true; 
			case  6: return false; 
			case  7: return false; 
			case  8: return false; 
			case  9: return false; 
			case  10: F_Custom_foreground = Value; return true; 
			case  11: F_Custom_background = Value; return true; 
			case  12: return false; 
			case  13: return false; 
			case  14: return false; 
			case  15: return false; 
			case  16: return false; 
			case  17: return false; 
			case  18: return false; 
			case  19: return false; 
			// In C#'s default unchecked context the byte cast keeps only the low 8 bits: 300
			// becomes 44 and -1 becomes 255. In a checked context an out-of-range value throws
			// OverflowException instead.
			case  20: F_reason_closing = (byte)Value; return true; 
			case  21: return false; 
			case  22: return false; 
			case  23: return false; 
			case  24: return false; 
			case  25: return false; 
			case  26: return false; 
			case  27: return false; 
			case  28: return false; 
			case  29: return false; 
			case  30: return false; 
			case  31: return false; 
			case  32: return false; 
			case  33: return false; 
			case  34: return false; 
			case  35: F_count_sel_change = Value; return true; 
			case  36: return false; 
			case  37: F_level_event = Value; return true; 
			case  38: F_level_inc_on_event_kind = (byte)Value; return true; 
			case  39: return false; 
			case  40: F_suspended_count = Value; return true; 
			case  41: return false; 
			case  42: return false; 
			case  43: return false; 
			case  44: return false; 
			case  45: return false; 
			case  46: F_In_long_operation = Value; return true; 
			case  47: return false; 
			case  48: F_Current_event = (byte)Value; return true; 
			case  49: return false; 
			case  50: return false; 
			case  51: return false; 
			case  52: return false; 
			case  53: return false; 
			case  54: return false; 
			case  55: F_local_form_state = (byte)Value; return true; 
			case  56: F_in_process_count = Value; return true; 
			case  57: return false; 
			case  58: return false; 
			case  59: return false; 
			case  60: F_total_adj = Value; return true; 
			case  61: return false; 
			case  62: F_anchoring = Value; return true; 
			case  63: return false; 
			case  64: return false; 
			case  65: return false; 
			case  66: return false; 
			case  67: return false; 
			case  68: return false; 
			case  69: return false; 
			case  70: return false; 
			case  71: return false; 
			case  72: return false; 
			case  73: return false; 
			case  74: return false; 
			case  75: return false; 
			case  76: return false; 
			case  77: return false; 
			case  78: return false; 
			default: return false; 
			}
		}
		/// <summary>
		/// Only five entries are real-valued: want_width, want_height, min_w, min_h and
		/// r_vertical_wheel, at 13 to 16 and 33. The Double is stored as given with no range check,
		/// so NaN or negative sizes pass straight into the fields.
		/// </summary>
		public override bool RTTI_object_set_real(Int32 index ,Double Value ,Int32 Index_in_array )
		{ switch( index )
			{
			case  0: return false; 
			case  1: return false; 
			case  2: return false; 
			case  3: return false; 
			case  4: return false; 
			case  5: return false; 
			case  6: return false; 
			case  7: return false; 
			case  8: return false; 
			case  9: return false; 
			case  10: return false; 
			case  11: return false; 
			case  12: return false; 
			case  13: F_want_width = Value; return true; 
			case  14: F_want_height = Value; return true; 
			case  15: F_min_w = Value; return true; 
			case  16: F_min_h = Value; return true; 
			case  17: return false; 
			case  18: return false; 
			case  19: return false; 
			case  20: return false; 
			case  21: return false; 
			case  22: return false; 
			case  23: return false; 
			case  24: return false; 
			case  25: return false; 
			case  26: return false; 
			case  27: return false; 
			case  28: return false; 
			case  29: return false; 
			case  30: return false; 
			case  31: return false; 
			case  32: return false; 
			case  33: F_r_vertical_wheel = Value; return true; 
			case  34: return false; 
			case  35: return false; 
			case  36: return false; 
			case  37: return false; 
			case  38: return false; 
			case  39: return false; 
			case  40: return false; 
			case  41: return false; 
			case  42: return false; 
			case  43: return false; 
			case  44: return false; 
			case  45: return false; 
			case  46: return false; 
			case  47: return false; 
			case  48: return false; 
			case  49: return false; 
			case  50: return false; 
			case  51: return false; 
			case  52: return false; 
			case  53: return false; 
			case  54: return false; 
			case  55: return false; 
			case  56: return false; 
			case  57: return false; 
			case  58: return false; 
			case  59: return false; 
			case  60: return false; 
			case  61: return false; 
			case  62: return false; 
			case  63: return false; 
			case  64: return false; 
			case  65: return false; 
			case  66: return false; 
			case  67: return false; 
			case  68: return false; 
			case  69: return false; 
			case  70: return false; 
			case  71: return false; 
			case  72: return false; 
			case  73: return false; 
			case  74: return false; 
			case  75: return false; 
			case  76: return false; 
			case  77: return false; 
			case  78: return false; 
			default: return false; 
			}
		}
		/// <summary>
		/// Returns true after storing a string field, false for any other index.
		/// </summary>
		public override bool RTTI_object_set_string(Int32 index ,String Value ,Int32 Index_in_array )
		{ switch( index )
			{
			// Indexes mirror RTTI_object_get_string exactly, so a value written at 30
			// (Current_column) is what index 30 later reads. A null Value is stored as is.
			case  0: F_Alias = Value; return true; 
			case  1: return false; 
			case  2: return false; 
			case  3: return false; 
			case  4: return false; 
			case  5: return false; 
			case  6: F_local_caption = Value; return true; 
			case  7: return false; 
			case  8: return false; 
			case  9: return false; 
			case  10: return false; 
			case  11: return false; 
			case  12: return false; 
			case  13: return false; 
			case  14: return false; 
			case  15: return false; 
			case  16: return false; 
			case  17: return false; 
			case  18: return false; 
			case  19: return false; 
			case  20: return false; 
			case  21: return false; 
			case  22: return false; 
			case  23: return false; 
			case  24: return false; 
			case  25: F_menu_alias = Value; return true; 
			case  26: return false; 
			case  27: return false; 
			case  28: return false; 
			case  29: return false; 
			case  30: F_Current_column = Value; return true; 
			case  31: return false; 
			case  32: return false; 
			case  33: return false; 
			case  34: return false; 
			case  35: return false; 
			case  36: return false; 
			case  37: return false; 
			case  38: return false; 
			case  39: return false; 
			case  40: return false; 
			case  41: return false; 
			case  42: return false; 
			case  43: return false; 
			case  44: return false; 
			case  45: return false; 
			case  46: return false; 
			case  47: F_how_to_handle = Value; return true; 
			case  48: return false; 
			case  49: F_Alias_current_event = Value; return true; 
			case  50: return false; 
			case  51: return false; 
			case  52: return false; 
			case  53: return false; 
			case  54: return false; 
			case  55: return false; 
			case  56: return false; 
			case  57: return false; 
			case  58: return false; 
			case  59: F_Answer = Value; return true; 
			case  60: return false; 
			case  61: return false; 
			case  62: return false; 
			case  63: return false; 
			case  64: return false; 
			case  65: F_Ask_caption = Value; return true; 
			case  66: return false; 
			case  67: return false; 
			case  68: return false; 
			case  69: F_Hint = Value; return true; 
			case  70: return false; 
			case  71: return false; 
			case  72: return false; 
			case  73: return false; 
			case  74: return false; 
			case  75: return false; 
			case  76: return false; 
			case  77: return false; 
			case  78: return false; 
			}
			// Each case above returns, so only indexes outside 0 to 78 end here.
			return false; 
		}
		/// <summary>
		/// Hides the inherited Write with a typed view of the base's write field. For ordinary
		/// instances New points it at the object itself; for NoneObj, init_class points it at
		/// DummyObj. The getter's cast throws InvalidCastException if write holds an object of
		/// another class.
		/// </summary>
		public new C_Extensions_unfinished_files Write
		{
			get
			{
				return (C_Extensions_unfinished_files)(write);
			}
			set
			{
				write = value;
			}
		}
		/// <summary>
		/// Builds a full instance and returns its hard link. The constructor runs first, so Do is
		/// already this class's methods object when its This_obj is set. Simple fields are
		/// defaulted before object-valued ones.
		/// </summary>
		public static Ref_obj New()
		{
			C_Extensions_unfinished_files Result = new C_Extensions_unfinished_files();
			// New gives the hard link a second argument of 0 where New_nofields uses 2; the weak
			// link uses 1 in both.
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			// The methods object is bound through the weak link's Obj, not through the hard link
			// that New returns.
			Result.Do.This_obj = Result.weak_link.Obj;
			// These two calls give the fields their defined starting values; New_nofields skips
			// both.
			Do_init_fields_simple( Result );
			Do_init_fields_not_simple( Result );
			return Result.hard_link;
		}
		/// <summary>
		/// Sets the scalar and string fields, inherited ones included, to their starting values.
		/// Numbers start at zero and strings at empty text, except how_to_handle. Booleans start
		/// false, except Can_stop_long_operation, Ask_app_name and Center, which start true.
		/// </summary>
		public static void Do_init_fields_simple(C_Extensions_unfinished_files Result )
		{
			Result.F_Alias = "";
			Result.F_Handle = (long)0UL;
			Result.F_in_construct = false;
			Result.F_local_window_handle = (long)0UL;
			Result.F_local_caption = "";
			Result.F_No_frame = false;
			Result.F_No_borders = false;
			Result.F_Custom_colors = false;
			Result.F_Custom_foreground = (long)0UL;
			Result.F_Custom_background = (long)0UL;
			Result.F_want_width = 0d;
			Result.F_want_height = 0d;
			Result.F_min_w = 0d;
			Result.F_min_h = 0d;
			Result.F_local_form_visible = false;
			Result.F_reason_closing = 0;
			Result.F_Do_not_close = false;
			Result.F_is_closed = false;
			Result.F_Closed = false;
			Result.F_menu_alias = "";
			Result.F_tracking_menu_sel = false;
			Result.F_Current_column = "";
			Result.F_r_vertical_wheel = 0d;
			Result.F_count_sel_change = (long)0UL;
			Result.F_any_change_handling = false;
			Result.F_level_event = (long)0UL;
			Result.F_level_inc_on_event_kind = 0;
			Result.F_need_any_change = false;
			Result.F_suspended_count = (long)0UL;
			Result.F_any_change_while_suspended = false;
			Result.F_adjust_horizontal_controls = false;
			Result.F_Can_stop_long_operation = true;
			Result.F_In_long_operation = (long)0UL;
			// how_to_handle gets a fixed string of letters; this class only stores it and exposes
			// it through reflection index 47.
			Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
			Result.F_Current_event = 0;
			Result.F_Alias_current_event = "";
			Result.F_loaded_bounds = false;
			Result.F_local_form_state = 0;
			Result.F_in_process_count = (long)0UL;
			Result.F_Ready = false;
			Result.F_Answer = "";
			Result.F_total_adj = (long)0UL;
			Result.F_anchoring = (long)0UL;
			Result.F_Ask_app_name = true;
			Result.F_Ask_caption = "";
			Result.F_Center = true;
			Result.F_Hint = "";
		}
		/// <summary>
		/// Gives each object-valued field its start: shared None links for single references, fresh
		/// collection objects, and new St_rect, St_key_info and St_point values. Bounds, Key and
		/// Ask_size are therefore created per dialog on every New call instead of being shared.
		/// </summary>
		public static void Do_init_fields_not_simple(C_Extensions_unfinished_files Result )
		{
			// The control and event collections are constructed with a None link as argument, and
			// each call makes a new collection, so two dialogs never share these lists.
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
			Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
			Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
			Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
			// The four controls start at None links, not null, so reading them before real
			// controls are assigned reaches a None object rather than throwing.
			Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Extensions = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_B_Reset = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Button_1 = C_Button.NoneObj_C_Button.hard_link;
		}
		/// <summary>
		/// Creates a bare instance with links, Write and the methods binding set but no field
		/// defaults; init_class uses it for NoneObj and DummyObj.
		/// </summary>
		public static Ref_obj New_nofields()
		{
			C_Extensions_unfinished_files Result = new C_Extensions_unfinished_files();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		/// <summary>
		/// Same as New, then attaches the new object to owner through Owned_by on the object behind
		/// the returned hard link. The new object's hard link is returned, not the owner.
		/// </summary>
		public static Ref_obj New_owned(Ref_obj owner )
		{
			Ref_obj result = New();
			result.Obj.Owned_by(owner);
			return result;
		}
		/// <summary>
		/// Must run before NoneObj_C_Extensions_unfinished_files or
		/// DummyObj_C_Extensions_unfinished_files are read; until then both are null and
		/// NONE_obj_instance throws NullReferenceException. A second call would replace both
		/// singletons with new objects.
		/// </summary>
		public static void init_class_C_Extensions_unfinished_files()
		{
			NoneObj_C_Extensions_unfinished_files = (C_Extensions_unfinished_files)(New_nofields().Obj);
			// Only NoneObj gets Count -1 and the Is_NONE_object flag; DummyObj keeps the link
			// state New_nofields gave it.
			NoneObj_C_Extensions_unfinished_files.hard_link.Count = -1;
			NoneObj_C_Extensions_unfinished_files.Is_NONE_object = true;
			DummyObj_C_Extensions_unfinished_files = (C_Extensions_unfinished_files)(New_nofields().Obj);
			// Sets the base field directly rather than through the Write property. Afterwards
			// NoneObj.Write returns DummyObj, while DummyObj.Write still returns DummyObj itself.
			NoneObj_C_Extensions_unfinished_files.write = DummyObj_C_Extensions_unfinished_files;
			// Both singletons get Noneclass method objects. These replace the Methods object each
			// constructor created and the This_obj binding New_nofields set on it.
			NoneObj_C_Extensions_unfinished_files.DO = new Noneclass_C_Extensions_unfinished_files(NoneObj_C_Extensions_unfinished_files);
			DummyObj_C_Extensions_unfinished_files.DO = new Noneclass_C_Extensions_unfinished_files(DummyObj_C_Extensions_unfinished_files);
		}
		/// <summary>
		/// Returns the base class's None object, typed as AL4_object; unlike NONE_obj_instance, the
		/// result is an object, not a Ref_obj link.
		/// </summary>
		public override AL4_object NONE_base_obj()
		{ return C_Dialog_common.NoneObj_C_Dialog_common; }
		/// <summary>
		/// Returns the link to this class's None object, which exists only after init_class.
		/// </summary>
		public override Ref_obj NONE_obj_instance()
		{ return NoneObj_C_Extensions_unfinished_files.hard_link; }
		/// <summary>
		/// Typed view of the DO field that the constructor sets. After init_class the singletons
		/// hold Noneclass objects. The cast throws InvalidCastException if DO holds a type that is
		/// neither Methods_C_Extensions_unfinished_files nor derived from it.
		/// </summary>
		public new Methods_C_Extensions_unfinished_files Do
		{
			get
			{
				return (Methods_C_Extensions_unfinished_files)(DO);
			}
		}
		/// <summary>
		/// The base constructor runs first, and whatever DO it leaves is then replaced. Do is
		/// therefore usable as soon as construction returns, which New and New_nofields rely on
		/// when they set This_obj.
		/// </summary>
		public C_Extensions_unfinished_files()
		:base()
		{
			DO = new Methods_C_Extensions_unfinished_files(this);
		}
		/// <summary>
		/// Runs once, before the first instance is made or any static member is used, so DATA
		/// exists before RTTI_object_info_field reads its Count.
		/// </summary>
		static C_Extensions_unfinished_files()
		{
			First_localize_item_C_Extensions_unfinished_files = 0;
			// DATA is built from a single string argument, and this class does not read the
			// content back apart from counting it.
			DATA = new FixAStr(
			""
			);
		}
	}
}
