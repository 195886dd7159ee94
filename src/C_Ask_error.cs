/*
 * Declares C_Ask_error, a C_Form_common subclass that adds a caller form link, a byte kind, a
 * target path, a retry flag, memo, label and button links and a color-commander link, along with
 * the index-based field reflection and the factory routines the AL4 object layer calls.
 * init_class_C_Ask_error has to run once first, to build the shared None and Dummy instances. New
 * then builds a live object, points its Write and Do helper at itself, and resets every inherited
 * and own field, with object links starting as other classes' None links. The RTTI methods expose
 * fields 0 to 84 by number, and their setters return false for read-only or wrong-type indexes.
 * The class's behaviour is reached through the Methods_C_Ask_error helper behind Do.
 */
namespace EvviTor
{
	using AL4;
	/// <summary>
	/// Instances are normally created through New, New_owned or New_nofields, which return a
	/// Ref_obj hard link rather than the object itself; the bare constructor only installs the Do
	/// helper and leaves links unset.
	/// </summary>
	public class C_Ask_error : C_Form_common
	{
		public static int First_localize_item_C_Ask_error = 388;
		/// <summary>
		/// Shared placeholder built by init_class_C_Ask_error; it stays null until that method
		/// runs, and NONE_obj_instance hands out its hard link.
		/// </summary>
		public static C_Ask_error NoneObj_C_Ask_error;
		/// <summary>
		/// Second placeholder from init_class_C_Ask_error; the None object's write target is set to
		/// it, so writes made through NoneObj_C_Ask_error.Write land here instead of on the None
		/// object.
		/// </summary>
		public static C_Ask_error DummyObj_C_Ask_error;
		/// <summary>
		/// New starts it as the C_Form None link, so it is non-null before any caller is assigned,
		/// while New_nofields leaves it null; it is exposed as field 72 but has no index setter.
		/// </summary>
		public Ref_obj F_Called_by_;
		/// <summary>
		/// Field 73; RTTI_object_set_int stores into it through a byte cast, so the long passed
		/// there is narrowed.
		/// </summary>
		public byte F_Kind = (byte)(0);
		/// <summary>
		/// Field 74, the only string field declared here that can be both read and written by
		/// index; Do_init_fields_simple resets it to empty.
		/// </summary>
		public string F_Target_path = "";
		/// <summary>
		/// Field 75, writable through RTTI_object_set_bool; false after construction by either New
		/// or New_nofields.
		/// </summary>
		public bool F_Retry_not_available = false;
		/// <summary>
		/// Starts as the C_Memo None link, while Label_file and Label_dummy start as C_Label None
		/// links; field info gives 76 a different type code from 77 and 78 to match.
		/// </summary>
		public Ref_obj F_Label_message;
		public Ref_obj F_Label_file;
		public Ref_obj F_Label_dummy;
		/// <summary>
		/// The four button links, fields 79 to 82, each start as the C_Button None link and have no
		/// index setter.
		/// </summary>
		public Ref_obj F_Button_retry;
		public Ref_obj F_Button_skip;
		public Ref_obj F_Button_cancel;
		public Ref_obj F_Button_ignore;
		/// <summary>
		/// Starts as the C_Color_commander None link; field 83, read-only by index.
		/// </summary>
		public Ref_obj F_Main_;
		/// <summary>
		/// Static, so one array holding a single empty string is shared by every instance and by
		/// the None and Dummy objects; field info for indexes 66, 71 and 84 reports its Count,
		/// because inside this class the name DATA binds to this declaration.
		/// </summary>
		public static FixAStr DATA = new FixAStr(new[] { "" });
		/// <summary>
		/// Constant class code for the reflection layer, returned unchanged for live, None and
		/// Dummy instances alike.
		/// </summary>
		public override int RTTI_object_type()
		{
			return 26;
		}

		/// <summary>
		/// Must equal the number of indexes every RTTI switch below covers (0 to 84); adding a
		/// field means raising this and adding a matching case in each switch.
		/// </summary>
		public override int RTTI_object_field_count()
		{
			return 85;
		}

		/// <summary>
		/// Indexes 0 to 71 name inherited fields and 72 to 84 name this class's own fields in their
		/// declaration order; the name DATA appears at 66, 71 and 84, so names are not unique keys.
		/// </summary>
		public override string RTTI_object_field_name(int index)
		{
			switch (index) {
				case 0: return "Alias";
				case 1: return "Child";
				case 2: return "Handle";
				case 3: return "Screen_";
				case 4: return "in_construct";
				case 5: return "local_window_handle";
				case 6: return "local_caption";
				case 7: return "No_frame";
				case 8: return "No_borders";
				case 9: return "Custom_colors";
				case 10: return "Custom_foreground";
				case 11: return "Custom_background";
				case 12: return "local_form_bounds";
				case 13: return "want_width";
				case 14: return "want_height";
				case 15: return "min_w";
				case 16: return "min_h";
				case 17: return "local_monitors";
				case 18: return "sender_";
				case 19: return "local_form_visible";
				case 20: return "reason_closing";
				case 21: return "Do_not_close";
				case 22: return "is_closed";
				case 23: return "Closed";
				case 24: return "current_modal_dialog_";
				case 25: return "menu_alias";
				case 26: return "tracking_menu_sel";
				case 27: return "columns";
				case 28: return "aliases";
				case 29: return "aligns";
				case 30: return "Current_column";
				case 31: return "Default_button";
				case 32: return "Cancel_button";
				case 33: return "r_vertical_wheel";
				case 34: return "Key";
				case 35: return "count_sel_change";
				case 36: return "any_change_handling";
				case 37: return "level_event";
				case 38: return "level_inc_on_event_kind";
				case 39: return "need_any_change";
				case 40: return "suspended_count";
				case 41: return "any_change_while_suspended";
				case 42: return "adjust_horizontal_controls";
				case 43: return "grayable";
				case 44: return "can_hide";
				case 45: return "Can_stop_long_operation";
				case 46: return "In_long_operation";
				case 47: return "how_to_handle";
				case 48: return "Current_event";
				case 49: return "Alias_current_event";
				case 50: return "stack_senders";
				case 51: return "stack_kinds";
				case 52: return "queue_events";
				case 53: return "handling_events";
				case 54: return "loaded_bounds";
				case 55: return "local_form_state";
				case 56: return "in_process_count";
				case 57: return "parent_form_";
				case 58: return "Ready";
				case 59: return "Answer";
				case 60: return "total_adj";
				case 61: return "last_c";
				case 62: return "anchoring";
				case 63: return "Ask_size";
				case 64: return "Ask_app_name";
				case 65: return "Ask_caption";
				case 66: return "DATA";
				case 67: return "Hint";
				case 68: return "on_wh";
				case 69: return "reactivate";
				case 70: return "timer_reactivate";
				case 71: return "DATA";
				case 72: return "Called_by_";
				case 73: return "Kind";
				case 74: return "Target_path";
				case 75: return "Retry_not_available";
				case 76: return "Label_message";
				case 77: return "Label_file";
				case 78: return "Label_dummy";
				case 79: return "Button_retry";
				case 80: return "Button_skip";
				case 81: return "Button_cancel";
				case 82: return "Button_ignore";
				case 83: return "Main_";
				case 84: return "DATA";
			}
			// Reached for negative or too-large indexes.
			return "";
		}

		/// <summary>
		/// Returns one attribute of the field at index, selected by What 0 to 4, as fixed codes.
		/// What 1 is 1 exactly for the collection fields (1, 17, 27 to 29, 43, 44, 50 to 53 and the
		/// three DATA entries); for those, What 4 returns the collection's current Count, so it
		/// changes at run time, and for every other field it is 0. What 2 is 1 only for the DATA
		/// entries.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What)
		{
			switch (index) {
				case 0: switch (What) { case 0: return 5;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 1: switch (What) { case 0: return 75;
				 case 1: return 1;
				 case 2: return 0;
				 case 3: return 1;
				 // Dereferences F_Child, which Do_init_fields_not_simple creates; New_nofields
				 // does not call that step.
				 case 4: return F_Child.Count; } break;
				 case 2: switch (What) { case 0: return 3;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 3: switch (What) { case 0: return 68;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 4: switch (What) { case 0: return 179;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 5: switch (What) { case 0: return 3;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 6: switch (What) { case 0: return 5;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 7: switch (What) { case 0: return 179;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 8: switch (What) { case 0: return 179;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 9: switch (What) { case 0: return 179;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 10: switch (What) { case 0: return 3;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 11: switch (What) { case 0: return 3;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 12: switch (What) { case 0: return 263;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 13: switch (What) { case 0: return 4;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 14: switch (What) { case 0: return 4;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 15: switch (What) { case 0: return 4;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 16: switch (What) { case 0: return 4;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 17: switch (What) { case 0: return 263;
				 case 1: return 1;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return F_local_monitors.Count; } break;
				 case 18: switch (What) { case 0: return 75;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 19: switch (What) { case 0: return 179;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 20: switch (What) { case 0: return 231;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 21: switch (What) { case 0: return 179;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 22: switch (What) { case 0: return 179;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 23: switch (What) { case 0: return 179;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 24: switch (What) { case 0: return 70;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 25: switch (What) { case 0: return 5;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 26: switch (What) { case 0: return 179;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 27: switch (What) { case 0: return 3;
				 case 1: return 1;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return F_columns.Count; } break;
				 case 28: switch (What) { case 0: return 5;
				 case 1: return 1;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return F_aliases.Count; } break;
				 case 29: switch (What) { case 0: return 179;
				 case 1: return 1;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return F_aligns.Count; } break;
				 case 30: switch (What) { case 0: return 5;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 31: switch (What) { case 0: return 77;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 32: switch (What) { case 0: return 77;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 33: switch (What) { case 0: return 4;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 34: switch (What) { case 0: return 240;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 35: switch (What) { case 0: return 3;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 36: switch (What) { case 0: return 179;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 37: switch (What) { case 0: return 3;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 38: switch (What) { case 0: return 237;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 39: switch (What) { case 0: return 179;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 40: switch (What) { case 0: return 3;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 41: switch (What) { case 0: return 179;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 42: switch (What) { case 0: return 179;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 43: switch (What) { case 0: return 75;
				 case 1: return 1;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return F_grayable.Count; } break;
				 case 44: switch (What) { case 0: return 75;
				 case 1: return 1;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return F_can_hide.Count; } break;
				 case 45: switch (What) { case 0: return 179;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 46: switch (What) { case 0: return 3;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 47: switch (What) { case 0: return 5;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 48: switch (What) { case 0: return 237;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 49: switch (What) { case 0: return 5;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 50: switch (What) { case 0: return 75;
				 case 1: return 1;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return F_stack_senders.Count; } break;
				 case 51: switch (What) { case 0: return 237;
				 case 1: return 1;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return F_stack_kinds.Count; } break;
				 case 52: switch (What) { case 0: return 241;
				 case 1: return 1;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return F_queue_events.Count; } break;
				 case 53: switch (What) { case 0: return 241;
				 case 1: return 1;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return F_handling_events.Count; } break;
				 case 54: switch (What) { case 0: return 179;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 55: switch (What) { case 0: return 238;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 56: switch (What) { case 0: return 3;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 57: switch (What) { case 0: return 70;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 58: switch (What) { case 0: return 179;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 59: switch (What) { case 0: return 5;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 60: switch (What) { case 0: return 3;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 61: switch (What) { case 0: return 75;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 62: switch (What) { case 0: return 3;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 63: switch (What) { case 0: return 262;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 64: switch (What) { case 0: return 179;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 65: switch (What) { case 0: return 5;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 66: switch (What) { case 0: return 5;
				 case 1: return 1;
				 case 2: return 1;
				 case 3: return 1;
				 // DATA is static, so this count is the same for every instance.
				 case 4: return DATA.Count; } break;
				 case 67: switch (What) { case 0: return 5;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 68: switch (What) { case 0: return 75;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 69: switch (What) { case 0: return 75;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 70: switch (What) { case 0: return 93;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 0;
				 case 4: return 0; } break;
				 case 71: switch (What) { case 0: return 5;
				 case 1: return 1;
				 case 2: return 1;
				 case 3: return 1;
				 case 4: return DATA.Count; } break;
				 case 72: switch (What) { case 0: return 70;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 73: switch (What) { case 0: return 189;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 74: switch (What) { case 0: return 5;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 75: switch (What) { case 0: return 179;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 76: switch (What) { case 0: return 81;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 77: switch (What) { case 0: return 76;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 78: switch (What) { case 0: return 76;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 79: switch (What) { case 0: return 77;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 80: switch (What) { case 0: return 77;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 81: switch (What) { case 0: return 77;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 82: switch (What) { case 0: return 77;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 83: switch (What) { case 0: return 6;
				 case 1: return 0;
				 case 2: return 0;
				 case 3: return 1;
				 case 4: return 0; } break;
				 case 84: switch (What) { case 0: return 5;
				 case 1: return 1;
				 case 2: return 1;
				 case 3: return 1;
				 case 4: return DATA.Count; } break;
				 }
			// An unknown index falls through to 0, and so does a known index whose What lies
			// outside 0 to 4, via the break.
			return 0;
		}

		/// <summary>
		/// Returns a real value only for the string fields 0, 6, 25, 30, 47, 49, 59, 65, 67 and 74;
		/// every other index, including the DATA entries, gives the empty string, and
		/// Index_in_array is not consulted.
		/// </summary>
		public override string RTTI_object_get_string(int index, int Index_in_array)
		{
			switch (index) {
				case 0: return F_Alias;
				case 1: return "";
				case 2: return "";
				case 3: return "";
				case 4: return "";
				case 5: return "";
				case 6: return F_local_caption;
				case 7: return "";
				case 8: return "";
				case 9: return "";
				case 10: return "";
				case 11: return "";
				case 12: return "";
				case 13: return "";
				case 14: return "";
				case 15: return "";
				case 16: return "";
				case 17: return "";
				case 18: return "";
				case 19: return "";
				case 20: return "";
				case 21: return "";
				case 22: return "";
				case 23: return "";
				case 24: return "";
				case 25: return F_menu_alias;
				case 26: return "";
				case 27: return "";
				case 28: return "";
				case 29: return "";
				case 30: return F_Current_column;
				case 31: return "";
				case 32: return "";
				case 33: return "";
				case 34: return "";
				case 35: return "";
				case 36: return "";
				case 37: return "";
				case 38: return "";
				case 39: return "";
				case 40: return "";
				case 41: return "";
				case 42: return "";
				case 43: return "";
				case 44: return "";
				case 45: return "";
				case 46: return "";
				case 47: return F_how_to_handle;
				case 48: return "";
				case 49: return F_Alias_current_event;
				case 50: return "";
				case 51: return "";
				case 52: return "";
				case 53: return "";
				case 54: return "";
				case 55: return "";
				case 56: return "";
				case 57: return "";
				case 58: return "";
				case 59: return F_Answer;
				case 60: return "";
				case 61: return "";
				case 62: return "";
				case 63: return "";
				case 64: return "";
				case 65: return F_Ask_caption;
				case 66: return "";
				case 67: return F_Hint;
				case 68: return "";
				case 69: return "";
				case 70: return "";
				case 71: return "";
				case 72: return "";
				case 73: return "";
				// Example: after RTTI_object_set_string(74, p, 0) returns true, this case returns
				// p.
				case 74: return F_Target_path;
				case 75: return "";
				case 76: return "";
				case 77: return "";
				case 78: return "";
				case 79: return "";
				case 80: return "";
				case 81: return "";
				case 82: return "";
				case 83: return "";
				case 84: return "";
				}
			return "";
		}

		/// <summary>
		/// Assigns only to the writable boolean fields and returns true; read-only or non-boolean
		/// indexes return false and leave the object unchanged. Index_in_array is not consulted.
		/// </summary>
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
		{
			switch (index) {
				case 0: return false;
				case 1: return false;
				case 2: return false;
				case 3: return false;
				case 4: F_in_construct = Value;
				  return true;
				case 5: return false;
				case 6: return false;
				case 7: F_No_frame = Value;
				  return true;
				case 8: F_No_borders = Value;
				  return true;
				case 9: F_Custom_colors = Value;
				  return true;
				case 10: return false;
				case 11: return false;
				case 12: return false;
				case 13: return false;
				case 14: return false;
				case 15: return false;
				case 16: return false;
				case 17: return false;
				case 18: return false;
				case 19: F_local_form_visible = Value;
				  return true;
				case 20: return false;
				case 21: F_Do_not_close = Value;
				  return true;
				case 22: F_is_closed = Value;
				  return true;
				case 23: F_Closed = Value;
				  return true;
				case 24: return false;
				case 25: return false;
				case 26: F_tracking_menu_sel = Value;
				  return true;
				case 27: return false;
				case 28: return false;
				case 29: return false;
				case 30: return false;
				case 31: return false;
				case 32: return false;
				case 33: return false;
				case 34: return false;
				case 35: return false;
				case 36: F_any_change_handling = Value;
				  return true;
				case 37: return false;
				case 38: return false;
				case 39: F_need_any_change = Value;
				  return true;
				case 40: return false;
				case 41: F_any_change_while_suspended = Value;
				  return true;
				case 42: F_adjust_horizontal_controls = Value;
				  return true;
				case 43: return false;
				case 44: return false;
				case 45: F_Can_stop_long_operation = Value;
				  return true;
				case 46: return false;
				case 47: return false;
				case 48: return false;
				case 49: return false;
				case 50: return false;
				case 51: return false;
				case 52: return false;
				case 53: return false;
				case 54: F_loaded_bounds = Value;
				  return true;
				case 55: return false;
				case 56: return false;
				case 57: return false;
				case 58: F_Ready = Value;
				  return true;
				case 59: return false;
				case 60: return false;
				case 61: return false;
				case 62: return false;
				case 63: return false;
				case 64: F_Ask_app_name = Value;
				  return true;
				case 65: return false;
				case 66: return false;
				case 67: return false;
				case 68: return false;
				case 69: return false;
				case 70: return false;
				case 71: return false;
				case 72: return false;
				case 73: return false;
				case 74: return false;
				// The only field declared in this class that can be written as a boolean.
				case 75: F_Retry_not_available = Value;
				  return true;
				case 76: return false;
				case 77: return false;
				case 78: return false;
				case 79: return false;
				case 80: return false;
				case 81: return false;
				case 82: return false;
				case 83: return false;
				case 84: return false;
				}
			return false;
		}

		/// <summary>
		/// Same contract as RTTI_object_set_bool, for integer fields: the value arrives as a long,
		/// and several targets take it only after a cast to byte.
		/// </summary>
		public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
		{
			switch (index) {
				case 0: return false;
				case 1: return false;
				case 2: F_Handle = Value;
				  return true;
				case 3: return false;
				case 4: return false;
				case 5: F_local_window_handle = Value;
				  return true;
				case 6: return false;
				case 7: return false;
				case 8: return false;
				case 9: return false;
				case 10: F_Custom_foreground = Value;
				  return true;
				case 11: F_Custom_background = Value;
				  return true;
				case 12: return false;
				case 13: return false;
				case 14: return false;
				case 15: return false;
				case 16: return false;
				case 17: return false;
				case 18: return false;
				case 19: return false;
				// In C#'s default unchecked context the byte cast keeps the low 8 bits, so passing
				// 300 stores 44 (300 - 256).
				case 20: F_reason_closing = (byte)Value;
				  return true;
				case 21: return false;
				case 22: return false;
				case 23: return false;
				case 24: return false;
				case 25: return false;
				case 26: return false;
				case 27: return false;
				case 28: return false;
				case 29: return false;
				case 30: return false;
				case 31: return false;
				case 32: return false;
				case 33: return false;
				case 34: return false;
				case 35: F_count_sel_change = Value;
				  return true;
				case 36: return false;
				case 37: F_level_event = Value;
				  return true;
				case 38: F_level_inc_on_event_kind = (byte)Value;
				  return true;
				case 39: return false;
				case 40: F_suspended_count = Value;
				  return true;
				case 41: return false;
				case 42: return false;
				case 43: return false;
				case 44: return false;
				case 45: return false;
				case 46: F_In_long_operation = Value;
				  return true;
				case 47: return false;
				case 48: F_Current_event = (byte)Value;
				  return true;
				case 49: return false;
				case 50: return false;
				case 51: return false;
				case 52: return false;
				case 53: return false;
				case 54: return false;
				case 55: F_local_form_state = (byte)Value;
				  return true;
				case 56: F_in_process_count = Value;
				  return true;
				case 57: return false;
				case 58: return false;
				case 59: return false;
				case 60: F_total_adj = Value;
				  return true;
				case 61: return false;
				case 62: F_anchoring = Value;
				  return true;
				case 63: return false;
				case 64: return false;
				case 65: return false;
				case 66: return false;
				case 67: return false;
				case 68: return false;
				case 69: return false;
				case 70: return false;
				case 71: return false;
				case 72: return false;
				// Same narrowing for F_Kind: 256 stores 0 and 511 stores 255.
				case 73: F_Kind = (byte)Value;
				  return true;
				case 74: return false;
				case 75: return false;
				case 76: return false;
				case 77: return false;
				case 78: return false;
				case 79: return false;
				case 80: return false;
				case 81: return false;
				case 82: return false;
				case 83: return false;
				case 84: return false;
				}
			return false;
		}

		/// <summary>
		/// Only the four size fields 13 to 16 and field 33 accept a value here; every other index
		/// returns false, including all of this class's own fields 72 to 84.
		/// </summary>
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
		{
			switch (index) {
				case 0: return false;
				case 1: return false;
				case 2: return false;
				case 3: return false;
				case 4: return false;
				case 5: return false;
				case 6: return false;
				case 7: return false;
				case 8: return false;
				case 9: return false;
				case 10: return false;
				case 11: return false;
				case 12: return false;
				case 13: F_want_width = Value;
				  return true;
				case 14: F_want_height = Value;
				  return true;
				case 15: F_min_w = Value;
				  return true;
				case 16: F_min_h = Value;
				  return true;
				case 17: return false;
				case 18: return false;
				case 19: return false;
				case 20: return false;
				case 21: return false;
				case 22: return false;
				case 23: return false;
				case 24: return false;
				case 25: return false;
				case 26: return false;
				case 27: return false;
				case 28: return false;
				case 29: return false;
				case 30: return false;
				case 31: return false;
				case 32: return false;
				case 33: F_r_vertical_wheel = Value;
				  return true;
				case 34: return false;
				case 35: return false;
				case 36: return false;
				case 37: return false;
				case 38: return false;
				case 39: return false;
				case 40: return false;
				case 41: return false;
				case 42: return false;
				case 43: return false;
				case 44: return false;
				case 45: return false;
				case 46: return false;
				case 47: return false;
				case 48: return false;
				case 49: return false;
				case 50: return false;
				case 51: return false;
				case 52: return false;
				case 53: return false;
				case 54: return false;
				case 55: return false;
				case 56: return false;
				case 57: return false;
				case 58: return false;
				case 59: return false;
				case 60: return false;
				case 61: return false;
				case 62: return false;
				case 63: return false;
				case 64: return false;
				case 65: return false;
				case 66: return false;
				case 67: return false;
				case 68: return false;
				case 69: return false;
				case 70: return false;
				case 71: return false;
				case 72: return false;
				case 73: return false;
				case 74: return false;
				case 75: return false;
				case 76: return false;
				case 77: return false;
				case 78: return false;
				case 79: return false;
				case 80: return false;
				case 81: return false;
				case 82: return false;
				case 83: return false;
				case 84: return false;
				}
			return false;
		}

		/// <summary>
		/// Unlike the other setters, each writable case breaks to the shared return true below,
		/// while read-only indexes return false at once; the explicit default also sends unknown
		/// indexes to false.
		/// </summary>
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
		{
			switch (index) {
				case 0: F_Alias = Value;
				 break;
				case 1: return false;
				case 2: return false;
				case 3: return false;
				case 4: return false;
				case 5: return false;
				case 6: F_local_caption = Value;
				 break;
				case 7: return false;
				case 8: return false;
				case 9: return false;
				case 10: return false;
				case 11: return false;
				case 12: return false;
				case 13: return false;
				case 14: return false;
				case 15: return false;
				case 16: return false;
				case 17: return false;
				case 18: return false;
				case 19: return false;
				case 20: return false;
				case 21: return false;
				case 22: return false;
				case 23: return false;
				case 24: return false;
				case 25: F_menu_alias = Value;
				 break;
				case 26: return false;
				case 27: return false;
				case 28: return false;
				case 29: return false;
				case 30: F_Current_column = Value;
				 break;
				case 31: return false;
				case 32: return false;
				case 33: return false;
				case 34: return false;
				case 35: return false;
				case 36: return false;
				case 37: return false;
				case 38: return false;
				case 39: return false;
				case 40: return false;
				case 41: return false;
				case 42: return false;
				case 43: return false;
				case 44: return false;
				case 45: return false;
				case 46: return false;
				case 47: F_how_to_handle = Value;
				 break;
				case 48: return false;
				case 49: F_Alias_current_event = Value;
				 break;
				case 50: return false;
				case 51: return false;
				case 52: return false;
				case 53: return false;
				case 54: return false;
				case 55: return false;
				case 56: return false;
				case 57: return false;
				case 58: return false;
				case 59: F_Answer = Value;
				 break;
				case 60: return false;
				case 61: return false;
				case 62: return false;
				case 63: return false;
				case 64: return false;
				case 65: F_Ask_caption = Value;
				 break;
				case 66: return false;
				case 67: F_Hint = Value;
				 break;
				case 68: return false;
				case 69: return false;
				case 70: return false;
				case 71: return false;
				case 72: return false;
				case 73: return false;
				case 74: F_Target_path = Value;
				 break;
				case 75: return false;
				case 76: return false;
				case 77: return false;
				case 78: return false;
				case 79: return false;
				case 80: return false;
				case 81: return false;
				case 82: return false;
				case 83: return false;
				case 84: return false;
				default: return false;
				}
			// Reached only from a case that assigned a field.
			return true;
		}

		/// <summary>
		/// Typed view of the inherited write link. For objects from New and New_nofields it is the
		/// object itself; for the None object, init_class_C_Ask_error points it at the Dummy
		/// object, so writing through Write never changes the None placeholder.
		/// </summary>
		public  C_Ask_error Write
		{
			// The cast throws InvalidCastException if write holds an object that is not a
			// C_Ask_error.
			get { return (C_Ask_error)write; }
			set { write = value; }
		}

		/// <summary>
		/// Builds the object, creates its two links, wires Write and the Do helper, then resets all
		/// fields, and returns the hard link rather than the object. Every NoneObj_ field that
		/// Do_init_fields_not_simple reads must already exist, or its hard_link access throws
		/// NullReferenceException.
		/// </summary>
		public static Ref_obj New()
		{
			C_Ask_error Result = new C_Ask_error();
			// The second Ref_obj argument differs between the two links (0 for hard, 1 for weak),
			// and New_nofields uses 2 for its hard link.
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			// Relies on the constructor having set DO already; the helper gets the object behind
			// the weak link, which is this instance.
			Result.Do.This_obj = Result.weak_link.Obj;
			// Both init steps assign inherited fields as well as this class's own, so every
			// instance from New starts from the same state, whatever the base constructors left.
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}

		/// <summary>
		/// Sets every primitive and string field of the hierarchy, not just the ones declared here,
		/// to a fixed starting value, mostly zero, false or empty.
		/// </summary>
		public static void Do_init_fields_simple(C_Ask_error Result)
		{
			Result.F_Alias = ("");
			Result.F_Handle = 0L;
			Result.F_in_construct = false;
			Result.F_local_window_handle = 0L;
			Result.F_local_caption = ("");
			Result.F_No_frame = false;
			Result.F_No_borders = false;
			Result.F_Custom_colors = false;
			Result.F_Custom_foreground = 0L;
			Result.F_Custom_background = 0L;
			Result.F_want_width = 0.0d;
			Result.F_want_height = 0.0d;
			Result.F_min_w = 0.0d;
			Result.F_min_h = 0.0d;
			Result.F_local_form_visible = false;
			Result.F_reason_closing = (byte)0;
			Result.F_Do_not_close = false;
			Result.F_is_closed = false;
			Result.F_Closed = false;
			Result.F_menu_alias = ("");
			Result.F_tracking_menu_sel = false;
			Result.F_Current_column = ("");
			Result.F_r_vertical_wheel = 0.0d;
			Result.F_count_sel_change = 0L;
			Result.F_any_change_handling = false;
			Result.F_level_event = 0L;
			Result.F_level_inc_on_event_kind = (byte)0;
			Result.F_need_any_change = false;
			Result.F_suspended_count = 0L;
			Result.F_any_change_while_suspended = false;
			Result.F_adjust_horizontal_controls = false;
			// One of only two booleans that start true; the other is F_Ask_app_name below.
			Result.F_Can_stop_long_operation = true;
			Result.F_In_long_operation = 0L;
			Result.F_how_to_handle = ("kiiqiqqqqqssssskkkqkkiiiqqk");
			Result.F_Current_event = (byte)0;
			Result.F_Alias_current_event = ("");
			Result.F_loaded_bounds = false;
			Result.F_local_form_state = (byte)0;
			Result.F_in_process_count = 0L;
			Result.F_Ready = false;
			Result.F_Answer = ("");
			Result.F_total_adj = 0L;
			Result.F_anchoring = 0L;
			Result.F_Ask_app_name = true;
			Result.F_Ask_caption = ("");
			Result.F_Hint = ("");
			Result.F_Kind = (byte)0;
			Result.F_Target_path = ("");
			Result.F_Retry_not_available = false;
			}

		/// <summary>
		/// Gives every object-valued field a non-null start: single references get the None link of
		/// their declared type, collections are new containers built around that None link, and the
		/// rect, point and key-info records are created fresh by their New. Each NoneObj_ read here
		/// needs that class's init routine to have run.
		/// </summary>
		public static void Do_init_fields_not_simple(C_Ask_error Result)
		{
			// F_Child is the collection that field info index 1 counts.
			Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
			// This record, and the Key and Ask_size records below, come from a New call made for
			// this instance rather than from a shared None link.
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
			// From here on, the links declared in this class; each starts as the None link of the
			// type the field holds.
			Result.F_Called_by_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_Label_message = C_Memo.NoneObj_C_Memo.hard_link;
			Result.F_Label_file = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_dummy = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Button_retry = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Button_skip = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Button_cancel = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Button_ignore = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
		}

		/// <summary>
		/// Builds the object and its links like New but skips both field-init steps. Fields
		/// declared here with initializers (F_Kind, F_Target_path, F_Retry_not_available) still get
		/// those values, while this class's Ref_obj fields stay null. init_class_C_Ask_error uses
		/// it for the None and Dummy objects.
		/// </summary>
		public static Ref_obj New_nofields()
		{
			C_Ask_error Result = new C_Ask_error();
			// Hard link code 2 here, where New uses 0.
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}

		/// <summary>
		/// Runs the full New, so all fields are reset before Owned_by attaches the owner; the same
		/// hard link New produced is returned.
		/// </summary>
		public static Ref_obj New_owned(Ref_obj owner)
		{
			Ref_obj Result;
			Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
			}

		/// <summary>
		/// One-time class setup that must run before NONE_obj_instance, Write on the None object,
		/// or any code reading the two statics; until then both are null, and running it again
		/// replaces them with new objects.
		/// </summary>
		public static void init_class_C_Ask_error()
		{
			NoneObj_C_Ask_error = (C_Ask_error)New_nofields().Obj;
			// A Count of -1 on the None object's hard link sets it apart from the links of live
			// objects; what Ref_obj does with that value lies in Ref_obj.
			NoneObj_C_Ask_error.hard_link.Count = -1;
			NoneObj_C_Ask_error.Is_NONE_object = true;
			DummyObj_C_Ask_error = (C_Ask_error)New_nofields().Obj;
			// Without this line the None object would keep write pointing at itself, as
			// New_nofields set it.
			NoneObj_C_Ask_error.write = DummyObj_C_Ask_error;
			// Both placeholders replace the Methods_C_Ask_error helper from the constructor with a
			// Noneclass_C_Ask_error bound to themselves.
			NoneObj_C_Ask_error.DO = new Noneclass_C_Ask_error(NoneObj_C_Ask_error);
			DummyObj_C_Ask_error.DO = new Noneclass_C_Ask_error(DummyObj_C_Ask_error);
		}

		/// <summary>
		/// Returns the None object of the direct base class, C_Form_common.
		/// </summary>
		public override AL4_object NONE_base_obj()
		{
			return C_Form_common.NoneObj_C_Form_common;
		}

		/// <summary>
		/// Throws NullReferenceException if init_class_C_Ask_error has not run.
		/// </summary>
		public override Ref_obj NONE_obj_instance()
		{
			return NoneObj_C_Ask_error.hard_link;
		}

		/// <summary>
		/// Typed access to the DO helper set in the constructor, through which this class's
		/// behaviour is reached.
		/// </summary>
		public  Methods_C_Ask_error Do
		{
			get { return (Methods_C_Ask_error)DO; }
		}


		/// <summary>
		/// This class's field initializers run before the base constructors, and the base
		/// constructors run before this body. DO is set here, so Do already works when a factory
		/// method receives the object.
		/// </summary>
		public C_Ask_error()
		{
			DO = new Methods_C_Ask_error(this);
		}
	}
}
