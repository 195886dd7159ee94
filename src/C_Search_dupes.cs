/*
 * Holds the state of a duplicate-file search form and lets other code reach it by field index. The
 * form builds on C_Form_common and adds its control fields, search flags and found-file list. Five
 * RTTI switch methods share one index scheme, 0 to 100, to name, describe, read and write those
 * fields. New links an instance, then fills its plain fields, then its object fields from other
 * classes' NONE instances. init_class_C_Search_dupes builds the shared NONE and Dummy instances. A
 * static helper hashes the first bytes of a file.
 */
using System;

using System.Windows.Forms;
using AL4;
namespace EvviTor
{
	/// <summary>
	/// Reflection indexes 0 to 71 cover inherited fields and 72 to 100 cover the fields declared
	/// here. The RTTI order is not the declaration order: Delete_to is declared early but sits at
	/// index 94. Any new field has to be added at the same index in every switch method below, and
	/// RTTI_object_field_count has to grow with it.
	/// </summary>
	public class C_Search_dupes : C_Form_common {
		/// <summary>
		/// Set to 660 in the static constructor and not changed anywhere in this class.
		/// </summary>
		public static int First_localize_item_C_Search_dupes;
		/// <summary>
		/// Null until init_class_C_Search_dupes runs. After that it is the shared NONE instance
		/// that NONE_obj_instance returns.
		/// </summary>
		public static C_Search_dupes NoneObj_C_Search_dupes;
		/// <summary>
		/// Also built by init_class_C_Search_dupes. The NONE instance's write link points here, so
		/// writes made through NONE land on this object instead.
		/// </summary>
		public static C_Search_dupes DummyObj_C_Search_dupes;
		/// <summary>
		/// Filled in the static constructor with three names. The single quotes are part of each
		/// string.
		/// </summary>
		public static string[] Names_E_operation;
		/// <summary>
		/// Filled in the static constructor with three names. They are spelled as they stand,
		/// quotes included.
		/// </summary>
		public static string[] Names_E_what;
		/// <summary>
		/// Starts as the NONE C_Color_commander link, set in Do_init_fields_not_simple. Its
		/// reflection index is 72, and it has no string, bool, int or real accessor.
		/// </summary>
		public Ref_obj F_Main_;
		public Ref_obj F_Label_1;
		/// <summary>
		/// Starts as the NONE C_Listbox link. Its reflection index is 74.
		/// </summary>
		public Ref_obj F_Directories;
		/// <summary>
		/// The initializer gives "", which is all a New_nofields instance ever has. New overwrites
		/// it with "RECYCLE" in Do_init_fields_simple. The field is read and written as string
		/// index 94.
		/// </summary>
		public string F_Delete_to = "";
		public Ref_obj F_Search_options;
		public Ref_obj F_Label_3;
		/// <summary>
		/// Starts as the NONE C_Paint_table link. Its reflection index is 77.
		/// </summary>
		public Ref_obj F_Table_found;
		public Ref_obj F_Progress;
		public Ref_obj F_B_Pause;
		public Ref_obj F_B_Run;
		public Ref_obj F_B_Cancel;
		/// <summary>
		/// Starts as the NONE C_Timer link. Its reflection index is 82.
		/// </summary>
		public Ref_obj F_Timer_running;
		public Ref_obj F_Dialog_dir;
		public Ref_obj F_P_Hints;
		public Ref_obj F_B_Close;
		public Ref_obj F_B_Start;
		public Ref_obj F_B_Add;
		public Ref_obj F_Options;
		/// <summary>
		/// A byte written through RTTI_object_set_int index 89, which narrows the incoming long
		/// with a byte cast.
		/// </summary>
		public byte F_Op;
		/// <summary>
		/// These four flags all start false in Do_init_fields_simple. Only RTTI_object_set_bool can
		/// set them, at indexes 90 to 93.
		/// </summary>
		public bool F_started;
		public bool F_finished;
		public bool F_paused;
		public bool F_cancelled;
		/// <summary>
		/// A byte written through RTTI_object_set_int index 95 with the same byte narrowing as
		/// F_Op.
		/// </summary>
		public byte F_What;
		/// <summary>
		/// Starts as the NONE C_Sorted_files link. Reflection index 96 has no getter or setter for
		/// it.
		/// </summary>
		public Ref_obj F_files;
		/// <summary>
		/// An array of St_file references whose default element is the NONE St_file link.
		/// RTTI_object_info_field index 97, What 4, reports its live Count.
		/// </summary>
		public DynAObjHard F_found;
		/// <summary>
		/// A long that starts at 0 and can be set through RTTI_object_set_int index 98.
		/// </summary>
		public long F_last_group;
		/// <summary>
		/// Casts the inherited write link back to this class. On a normal instance New points it at
		/// the object itself. On the NONE instance it points at the Dummy instance.
		/// </summary>
		public C_Search_dupes Write {
			get { return (C_Search_dupes) write; }
			set { write=value; }
		}
		/// <summary>
		/// Each New call gives this field a fresh St_date_time. It sits at reflection index 99.
		/// </summary>
		public Ref_obj F_last_time_process;
		/// <summary>
		/// Returns the fixed code 50 for every instance, NONE and Dummy included.
		/// </summary>
		public override  int RTTI_object_type() { return 50; }
		/// <summary>
		/// Must equal one more than the highest index handled by the switches below, which is 100.
		/// </summary>
		public override  int RTTI_object_field_count() { return 101; }
		/// <summary>
		/// Maps a reflection index to a field name. Indexes 66, 71 and 100 all return "DATA". Any
		/// index outside 0 to 100 returns "".
		/// </summary>
		public  override string RTTI_object_field_name(int index) {
			switch(index) {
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
				case 72: return "Main_";
				case 73: return "Label_1";
				case 74: return "Directories";
				case 75: return "Search_options";
				case 76: return "Label_3";
				case 77: return "Table_found";
				case 78: return "Progress";
				case 79: return "B_Pause";
				case 80: return "B_Run";
				case 81: return "B_Cancel";
				case 82: return "Timer_running";
				case 83: return "Dialog_dir";
				case 84: return "P_Hints";
				case 85: return "B_Close";
				case 86: return "B_Start";
				case 87: return "B_Add";
				case 88: return "Options";
				case 89: return "Op";
				case 90: return "started";
				case 91: return "finished";
				case 92: return "paused";
				case 93: return "cancelled";
				case 94: return "Delete_to";
				case 95: return "What";
				case 96: return "files";
				case 97: return "found";
				case 98: return "last_group";
				case 99: return "last_time_process";
				case 100: return "DATA";
				default: return "";
			}
		}
		/// <summary>
		/// Returns one integer per field for each What selector from 0 to 4. For array fields What
		/// 1 returns 1 and What 4 returns their current element count. Every other field gives 0
		/// for both. What 2 is 1 only for the three DATA entries.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What) {
			switch(index) {
				case 0:
				switch(What) {
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 1:
				switch(What) {
				case 0: return 75;
				case 1: return 1;
				case 2: return 0;
				case 3: return 1;
				// This reads the child list's count at call time, so the answer changes as
				// controls are added.
				case 4: return F_Child.Count;
				}break;
				case 2:
				switch(What) {
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 3:
				switch(What) {
				case 0: return 68;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 4:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 5:
				switch(What) {
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 6:
				switch(What) {
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 7:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 8:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 9:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 10:
				switch(What) {
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 11:
				switch(What) {
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 12:
				switch(What) {
				case 0: return 263;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 13:
				switch(What) {
				case 0: return 4;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 14:
				switch(What) {
				case 0: return 4;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 15:
				switch(What) {
				case 0: return 4;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 16:
				switch(What) {
				case 0: return 4;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 17:
				switch(What) {
				case 0: return 263;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				case 4: return F_local_monitors.Count;
				}break;
				case 18:
				switch(What) {
				case 0: return 75;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 19:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 20:
				switch(What) {
				case 0: return 231;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 21:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 22:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 23:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 24:
				switch(What) {
				case 0: return 70;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 25:
				switch(What) {
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 26:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 27:
				switch(What) {
				case 0: return 3;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				case 4: return F_columns.Count;
				}break;
				case 28:
				switch(What) {
				case 0: return 5;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				case 4: return F_aliases.Count;
				}break;
				case 29:
				switch(What) {
				case 0: return 179;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				case 4: return F_aligns.Count;
				}break;
				case 30:
				switch(What) {
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 31:
				switch(What) {
				case 0: return 77;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 32:
				switch(What) {
				case 0: return 77;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 33:
				switch(What) {
				case 0: return 4;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 34:
				switch(What) {
				case 0: return 240;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 35:
				switch(What) {
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 36:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 37:
				switch(What) {
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 38:
				switch(What) {
				case 0: return 237;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 39:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 40:
				switch(What) {
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 41:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 42:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 43:
				switch(What) {
				case 0: return 75;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				case 4: return F_grayable.Count;
				}break;
				case 44:
				switch(What) {
				case 0: return 75;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				case 4: return F_can_hide.Count;
				}break;
				case 45:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 46:
				switch(What) {
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 47:
				switch(What) {
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 48:
				switch(What) {
				case 0: return 237;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 49:
				switch(What) {
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 50:
				switch(What) {
				case 0: return 75;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				case 4: return F_stack_senders.Count;
				}break;
				case 51:
				switch(What) {
				case 0: return 237;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				case 4: return F_stack_kinds.Count;
				}break;
				case 52:
				switch(What) {
				case 0: return 241;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				case 4: return F_queue_events.Count;
				}break;
				case 53:
				switch(What) {
				case 0: return 241;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				case 4: return F_handling_events.Count;
				}break;
				case 54:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 55:
				switch(What) {
				case 0: return 238;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 56:
				switch(What) {
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 57:
				switch(What) {
				case 0: return 70;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 58:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 59:
				switch(What) {
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 60:
				switch(What) {
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 61:
				switch(What) {
				case 0: return 75;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 62:
				switch(What) {
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 63:
				switch(What) {
				case 0: return 262;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 64:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 65:
				switch(What) {
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 66:
				switch(What) {
				case 0: return 5;
				case 1: return 1;
				case 2: return 1;
				case 3: return 1;
				// DATA here resolves to this class's static one-element array, so What 4 returns 1
				// for indexes 66, 71 and 100.
				case 4: return DATA.Count;
				}break;
				case 67:
				switch(What) {
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 68:
				switch(What) {
				case 0: return 75;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 69:
				switch(What) {
				case 0: return 75;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 70:
				switch(What) {
				case 0: return 93;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 71:
				switch(What) {
				case 0: return 5;
				case 1: return 1;
				case 2: return 1;
				case 3: return 1;
				case 4: return DATA.Count;
				}break;
				case 72:
				switch(What) {
				case 0: return 6;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 73:
				switch(What) {
				case 0: return 76;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 74:
				switch(What) {
				case 0: return 83;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 75:
				switch(What) {
				case 0: return 82;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 76:
				switch(What) {
				case 0: return 76;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 77:
				switch(What) {
				case 0: return 88;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 78:
				switch(What) {
				case 0: return 84;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 79:
				switch(What) {
				case 0: return 77;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 80:
				switch(What) {
				case 0: return 77;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 81:
				switch(What) {
				case 0: return 77;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 82:
				switch(What) {
				case 0: return 93;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 83:
				switch(What) {
				case 0: return 92;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 84:
				switch(What) {
				case 0: return 85;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 85:
				switch(What) {
				case 0: return 77;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 86:
				switch(What) {
				case 0: return 77;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 87:
				switch(What) {
				case 0: return 77;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 88:
				switch(What) {
				case 0: return 86;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 89:
				switch(What) {
				case 0: return 208;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 90:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 91:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 92:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 93:
				switch(What) {
				case 0: return 179;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 94:
				switch(What) {
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 95:
				switch(What) {
				case 0: return 209;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}break;
				case 96:
				switch(What) {
				case 0: return 131;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 97:
				switch(What) {
				case 0: return 281;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				// Reports how many entries the found list currently holds.
				case 4: return F_found.Count;
				}break;
				case 98:
				switch(What) {
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 99:
				switch(What) {
				case 0: return 221;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}break;
				case 100:
				switch(What) {
				case 0: return 5;
				case 1: return 1;
				case 2: return 1;
				case 3: return 1;
				case 4: return DATA.Count;
				}break;
			}
			// Reached for an index outside 0 to 100, or for a What outside 0 to 4, because the
			// inner switch only breaks out.
			return 0;
		}
		/// <summary>
		/// Only string fields return their value. Every other index returns "", and Index_in_array
		/// is ignored.
		/// </summary>
		public override string RTTI_object_get_string(int index, int Index_in_array) {
			switch(index) {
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
				case 74: return ""; 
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
				case 85: return ""; 
				case 86: return ""; 
				case 87: return ""; 
				case 88: return ""; 
				case 89: return ""; 
				case 90: return ""; 
				case 91: return ""; 
				case 92: return ""; 
				case 93: return ""; 
				// Delete_to is the only string field declared in this class that the getter
				// exposes.
				case 94: return F_Delete_to; 
				case 95: return ""; 
				case 96: return ""; 
				case 97: return ""; 
				case 98: return ""; 
				case 99: return ""; 
				case 100: return ""; 
			}
			return "";
		}
		/// <summary>
		/// Stores the value and returns true only for bool fields. Every other index returns false
		/// and changes nothing.
		/// </summary>
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
			switch(index) {
				case 0: return false; 
				case 1: return false; 
				case 2: return false; 
				case 3: return false; 
				// in_construct can be set here even though it looks internal to construction. The
				// setter does not check any form state before writing.
				case 4: F_in_construct=Value; return true; 
				case 5: return false; 
				case 6: return false; 
				case 7: F_No_frame=Value; return true; 
				case 8: F_No_borders=Value; return true; 
				case 9: F_Custom_colors=Value; return true; 
				case 10: return false; 
				case 11: return false; 
				case 12: return false; 
				case 13: return false; 
				case 14: return false; 
				case 15: return false; 
				case 16: return false; 
				case 17: return false; 
				case 18: return false; 
				case 19: F_local_form_visible=Value; return true; 
				case 20: return false; 
				case 21: F_Do_not_close=Value; return true; 
				case 22: F_is_closed=Value; return true; 
				case 23: F_Closed=Value; return true; 
				case 24: return false; 
				case 25: return false; 
				case 26: F_tracking_menu_sel=Value; return true; 
				case 27: return false; 
				case 28: return false; 
				case 29: return false; 
				case 30: return false; 
				case 31: return false; 
				case 32: return false; 
				case 33: return false; 
				case 34: return false; 
				case 35: return false; 
				case 36: F_any_change_handling=Value; return true; 
				case 37: return false; 
				case 38: return false; 
				case 39: F_need_any_change=Value; return true; 
				case 40: return false; 
				case 41: F_any_change_while_suspended=Value; return true; 
				case 42: F_adjust_horizontal_controls=Value; return true; 
				case 43: return false; 
				case 44: return false; 
				case 45: F_Can_stop_long_operation=Value; return true; 
				case 46: return false; 
				case 47: return false; 
				case 48: return false; 
				case 49: return false; 
				case 50: return false; 
				case 51: return false; 
				case 52: return false; 
				case 53: return false; 
				case 54: F_loaded_bounds=Value; return true; 
				case 55: return false; 
				case 56: return false; 
				case 57: return false; 
				case 58: F_Ready=Value; return true; 
				case 59: return false; 
				case 60: return false; 
				case 61: return false; 
				case 62: return false; 
				case 63: return false; 
				case 64: F_Ask_app_name=Value; return true; 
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
				case 85: return false; 
				case 86: return false; 
				case 87: return false; 
				case 88: return false; 
				case 89: return false; 
				// Indexes 90 to 93 write the four search flags directly, with no check that they
				// stay consistent with each other.
				case 90: F_started=Value; return true; 
				case 91: F_finished=Value; return true; 
				case 92: F_paused=Value; return true; 
				case 93: F_cancelled=Value; return true; 
				case 94: return false; 
				case 95: return false; 
				case 96: return false; 
				case 97: return false; 
				case 98: return false; 
				case 99: return false; 
				case 100: return false; 
			}
			return false;
		}
		/// <summary>
		/// Handles integer fields. Byte-typed fields are narrowed with a cast, so in the default
		/// unchecked context a Value of 300 is stored as 44.
		/// </summary>
		public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
			switch(index) {
				case 0: return false; 
				case 1: return false; 
				// F_Handle is assigned the full long with no narrowing.
				case 2: F_Handle=Value; return true; 
				case 3: return false; 
				case 4: return false; 
				case 5: F_local_window_handle=Value; return true; 
				case 6: return false; 
				case 7: return false; 
				case 8: return false; 
				case 9: return false; 
				case 10: F_Custom_foreground=Value; return true; 
				case 11: F_Custom_background=Value; return true; 
				case 12: return false; 
				case 13: return false; 
				case 14: return false; 
				case 15: return false; 
				case 16: return false; 
				case 17: return false; 
				case 18: return false; 
				case 19: return false; 
				// reason_closing is a byte, so only the low 8 bits of Value survive the cast.
				case 20: F_reason_closing=(byte) Value; return true; 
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
				case 35: F_count_sel_change=Value; return true; 
				case 36: return false; 
				case 37: F_level_event=Value; return true; 
				case 38: F_level_inc_on_event_kind=(byte) Value; return true; 
				case 39: return false; 
				case 40: F_suspended_count=Value; return true; 
				case 41: return false; 
				case 42: return false; 
				case 43: return false; 
				case 44: return false; 
				case 45: return false; 
				case 46: F_In_long_operation=Value; return true; 
				case 47: return false; 
				case 48: F_Current_event=(byte) Value; return true; 
				case 49: return false; 
				case 50: return false; 
				case 51: return false; 
				case 52: return false; 
				case 53: return false; 
				case 54: return false; 
				case 55: F_local_form_state=(byte) Value; return true; 
				case 56: F_in_process_count=Value; return true; 
				case 57: return false; 
				case 58: return false; 
				case 59: return false; 
				case 60: F_total_adj=Value; return true; 
				case 61: return false; 
				case 62: F_anchoring=Value; return true; 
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
				case 85: return false; 
				case 86: return false; 
				case 87: return false; 
				case 88: return false; 
				// F_Op is narrowed to a byte the same way, so a Value of 258 becomes 2.
				case 89: F_Op=(byte) Value; return true; 
				case 90: return false; 
				case 91: return false; 
				case 92: return false; 
				case 93: return false; 
				case 94: return false; 
				case 95: F_What=(byte) Value; return true; 
				case 96: return false; 
				case 97: return false; 
				// F_last_group takes the full long with no narrowing.
				case 98: F_last_group=Value; return true; 
				case 99: return false; 
				case 100: return false; 
			}
			return false;
		}
		/// <summary>
		/// Only five fields accept real values: want_width, want_height, min_w, min_h and
		/// r_vertical_wheel. Every other index returns false.
		/// </summary>
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
			switch(index) {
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
				// These four size fields can only be set through this real-valued setter.
				case 13: F_want_width=Value; return true; 
				case 14: F_want_height=Value; return true; 
				case 15: F_min_w=Value; return true; 
				case 16: F_min_h=Value; return true; 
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
				case 33: F_r_vertical_wheel=Value; return true; 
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
				case 85: return false; 
				case 86: return false; 
				case 87: return false; 
				case 88: return false; 
				case 89: return false; 
				case 90: return false; 
				case 91: return false; 
				case 92: return false; 
				case 93: return false; 
				case 94: return false; 
				case 95: return false; 
				case 96: return false; 
				case 97: return false; 
				case 98: return false; 
				case 99: return false; 
				case 100: return false; 
			}
			return false;
		}
		/// <summary>
		/// Returns true after storing a string field, false for any other index.
		/// </summary>
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
			// The indexes written here are 0, 6, 25, 30, 47, 49, 59, 65, 67 and 94. They match the
			// non-empty cases of RTTI_object_get_string, so a value stored here reads back there.
			switch(index) {
				case 0: F_Alias=Value; return true; 
				case 1: return false; 
				case 2: return false; 
				case 3: return false; 
				case 4: return false; 
				case 5: return false; 
				case 6: F_local_caption=Value; return true; 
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
				case 25: F_menu_alias=Value; return true; 
				case 26: return false; 
				case 27: return false; 
				case 28: return false; 
				case 29: return false; 
				case 30: F_Current_column=Value; return true; 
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
				case 47: F_how_to_handle=Value; return true; 
				case 48: return false; 
				case 49: F_Alias_current_event=Value; return true; 
				case 50: return false; 
				case 51: return false; 
				case 52: return false; 
				case 53: return false; 
				case 54: return false; 
				case 55: return false; 
				case 56: return false; 
				case 57: return false; 
				case 58: return false; 
				case 59: F_Answer=Value; return true; 
				case 60: return false; 
				case 61: return false; 
				case 62: return false; 
				case 63: return false; 
				case 64: return false; 
				case 65: F_Ask_caption=Value; return true; 
				case 66: return false; 
				case 67: F_Hint=Value; return true; 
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
				case 85: return false; 
				case 86: return false; 
				case 87: return false; 
				case 88: return false; 
				case 89: return false; 
				case 90: return false; 
				case 91: return false; 
				case 92: return false; 
				case 93: return false; 
				case 94: F_Delete_to=Value; return true; 
				case 95: return false; 
				case 96: return false; 
				case 97: return false; 
				case 98: return false; 
				case 99: return false; 
				case 100: return false; 
			}
			return false;
		}
		/// <summary>
		/// This is the normal factory. It builds the object, links it to itself, fills every field
		/// and returns the hard link.
		/// </summary>
		public static Ref_obj New() {
			C_Search_dupes Result=new C_Search_dupes();
			// The hard link is created with 0 and the weak link with 1. New_nofields uses 2 for
			// its hard link instead.
			Result.hard_link=new Ref_obj(Result, 0);
			Result.weak_link=new Ref_obj(Result, 1);
			// Pointing Write at the object itself means field writes go through the Write property
			// to this instance.
			Result.Write=Result;
			// Gives the methods object made in the constructor a reference to the object behind
			// the weak link.
			Result.Do.This_obj=Result.weak_link.Obj;
			// Plain fields are filled first and object fields second. The second step reads other
			// classes' NONE instances, so it fails with a NullReferenceException if those classes
			// are not yet initialized.
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		/// <summary>
		/// Sets every plain inherited and local field to its starting value. All flags start false
		/// except the two set to true below.
		/// </summary>
		new public static void Do_init_fields_simple(C_Search_dupes Result) {
			Result.F_Alias = "";
			Result.F_Handle = 0;
			Result.F_in_construct = false;
			Result.F_local_window_handle = 0;
			Result.F_local_caption = "";
			Result.F_No_frame = false;
			Result.F_No_borders = false;
			Result.F_Custom_colors = false;
			Result.F_Custom_foreground = 0;
			Result.F_Custom_background = 0;
			Result.F_want_width = 0;
			Result.F_want_height = 0;
			Result.F_min_w = 0;
			Result.F_min_h = 0;
			Result.F_local_form_visible = false;
			Result.F_reason_closing = 0;
			Result.F_Do_not_close = false;
			Result.F_is_closed = false;
			Result.F_Closed = false;
			Result.F_menu_alias = "";
			Result.F_tracking_menu_sel = false;
			Result.F_Current_column = "";
			Result.F_r_vertical_wheel = 0;
			Result.F_count_sel_change = 0;
			Result.F_any_change_handling = false;
			Result.F_level_event = 0;
			Result.F_level_inc_on_event_kind = 0;
			Result.F_need_any_change = false;
			Result.F_suspended_count = 0;
			Result.F_any_change_while_suspended = false;
			Result.F_adjust_horizontal_controls = false;
			// This starts true while the other inherited flags start false.
			Result.F_Can_stop_long_operation = true;
			Result.F_In_long_operation = 0;
			// Assigned verbatim. Its only other appearance in this class is as string index 47 in
			// the reflection getter and setter.
			Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
			Result.F_Current_event = 0;
			Result.F_Alias_current_event = "";
			Result.F_loaded_bounds = false;
			Result.F_local_form_state = 0;
			Result.F_in_process_count = 0;
			Result.F_Ready = false;
			Result.F_Answer = "";
			Result.F_total_adj = 0;
			Result.F_anchoring = 0;
			// This starts true.
			Result.F_Ask_app_name = true;
			Result.F_Ask_caption = "";
			Result.F_Hint = "";
			Result.F_Op = 0;
			Result.F_started = false;
			Result.F_finished = false;
			Result.F_paused = false;
			Result.F_cancelled = false;
			// This replaces the "" from the field initializer, so a New instance reports "RECYCLE"
			// at string index 94.
			Result.F_Delete_to = "RECYCLE";
			Result.F_What = 0;
			Result.F_last_group = 0;
		}
		/// <summary>
		/// Each object field gets the NONE hard link of its own type. Each array field gets a new
		/// empty array whose default element is a NONE link. Each struct field gets a fresh
		/// instance.
		/// </summary>
		new public static void Do_init_fields_not_simple(C_Search_dupes Result) {
			Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
			// Bounds, monitors, key info and ask size get new instances per object rather than
			// shared NONE links.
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
			Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
			Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Directories = C_Listbox.NoneObj_C_Listbox.hard_link;
			Result.F_Search_options = C_Combo.NoneObj_C_Combo.hard_link;
			Result.F_Label_3 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Table_found = C_Paint_table.NoneObj_C_Paint_table.hard_link;
			Result.F_Progress = C_Progress.NoneObj_C_Progress.hard_link;
			Result.F_B_Pause = C_Button.NoneObj_C_Button.hard_link;
			Result.F_B_Run = C_Button.NoneObj_C_Button.hard_link;
			Result.F_B_Cancel = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Timer_running = C_Timer.NoneObj_C_Timer.hard_link;
			Result.F_Dialog_dir = C_Dialog_dir.NoneObj_C_Dialog_dir.hard_link;
			Result.F_P_Hints = C_Paintbox.NoneObj_C_Paintbox.hard_link;
			Result.F_B_Close = C_Button.NoneObj_C_Button.hard_link;
			Result.F_B_Start = C_Button.NoneObj_C_Button.hard_link;
			Result.F_B_Add = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Options = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
			Result.F_files = C_Sorted_files.NoneObj_C_Sorted_files.hard_link;
			// The found list starts empty, with the NONE St_file link as its default element.
			Result.F_found = new DynAObjHard(C_Sorted_files.St_file.NoneObj_St_file.hard_link);
			Result.F_last_time_process = C_Date_time.St_date_time.New();
		}
		/// <summary>
		/// Builds an instance without running either init step. Reference fields stay null and
		/// plain fields keep their C# defaults, except F_Delete_to, which gets "" from its
		/// initializer.
		/// </summary>
		public static Ref_obj New_nofields() {
			C_Search_dupes Result=new C_Search_dupes();
			Result.hard_link=new Ref_obj(Result, 2);
			Result.weak_link=new Ref_obj(Result, 1);
			Result.Write=Result;
			Result.Do.This_obj=Result.weak_link.Obj;
			return Result.hard_link;
		}
		/// <summary>
		/// Calls New and then hands the new object to Owned_by with the given owner before
		/// returning the same hard link.
		/// </summary>
		new public static Ref_obj New_owned(Ref_obj owner) {
			Ref_obj Result=New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		/// <summary>
		/// Must run before any code asks for NoneObj_C_Search_dupes or DummyObj_C_Search_dupes.
		/// Both are made with New_nofields, so their fields are never initialized.
		/// </summary>
		new public static void init_class_C_Search_dupes() {
			NoneObj_C_Search_dupes=(C_Search_dupes) (New_nofields().Obj);
			// Gives the NONE instance's hard link a count of -1 and marks the instance as the NONE
			// object.
			NoneObj_C_Search_dupes.hard_link.Count=-1;
			NoneObj_C_Search_dupes.Is_NONE_object=true;
			DummyObj_C_Search_dupes=(C_Search_dupes) (New_nofields().Obj);
			// Redirects the NONE instance's write link to the Dummy. Writes made through NONE's
			// Write property then change the Dummy instead of the shared NONE.
			NoneObj_C_Search_dupes.write = DummyObj_C_Search_dupes;
			// Replaces the methods object set in the constructor with a Noneclass_C_Search_dupes
			// on both shared instances.
			NoneObj_C_Search_dupes.DO = new Noneclass_C_Search_dupes(NoneObj_C_Search_dupes);
			DummyObj_C_Search_dupes.DO = new Noneclass_C_Search_dupes(DummyObj_C_Search_dupes);
		}
		/// <summary>
		/// Returns the base class's NONE object rather than this class's.
		/// </summary>
		public override AL4_object NONE_base_obj() {
			return C_Form_common.NoneObj_C_Form_common;
		}
		/// <summary>
		/// Returns the link to the shared NONE instance, so init_class_C_Search_dupes must have run
		/// first.
		/// </summary>
		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Search_dupes.hard_link;
		}
		/// <summary>
		/// Casts the inherited DO object each time it is read. The constructor sets it to
		/// Methods_C_Search_dupes, and init_class replaces it for the two shared instances.
		/// </summary>
		public Methods_C_Search_dupes Do { get {
			return (Methods_C_Search_dupes) DO;
		}
		}
		/// <summary>
		/// Every instance, including those from New_nofields, gets a Methods_C_Search_dupes as DO
		/// before any linking is done.
		/// </summary>
		public C_Search_dupes() {
			DO=new Methods_C_Search_dupes(this);
		}
		/// <summary>
		/// Hashes at most the first 4096 bytes of the file at X_Path. Each byte is folded into a
		/// long by shifting and XOR. A result of 0 is replaced by -1. Files that differ only after
		/// byte 4096 therefore get the same hash.
		/// </summary>
		public static long M_calculate_hash(string X_Path) {
			long Result=0;
			Ref_obj J_stm;
			// Starts as the NONE file stream link, so the finally block always has a link to
			// release.
			J_stm=C_File_stream.NoneObj_C_File_stream.hard_link; //local
			long J_stm_size=0;
			Ref_obj J_stm_size_long;
			J_stm_size_long=C_Long_int.St_long.New(); //local
			DynAByte J_data=new DynAByte(); //local
			try {
				// Every Object_assign_hard of a call result is followed at once by Ref_dec_hard on
				// the same link.
				AL4_object.Object_assign_hard(ref J_stm, C_File_stream.M_Anyway_read_file_stream(X_Path).Obj);
				J_stm.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref J_stm_size_long, ((C_File_stream) J_stm.Obj).Do.M_Size().Obj);
				J_stm_size_long.Ref_dec_hard();
				// Converts the size through a real value and truncates it to a whole long.
				J_stm_size=(long) Math.Truncate(C_Long_int.M_To_real(J_stm_size_long));
				// Caps the read at 4096 bytes, so a 1 MB file contributes only its first 4096
				// bytes to the hash.
				if (J_stm_size>4096) J_stm_size=4096;
				// Deleting the range from 0 to int.MaxValue empties the buffer before loading
				// bytes into it.
				J_data.Delete_range(0, 2147483647);
				((C_File_stream) J_stm.Obj).Do.M_Load_bytes(J_data, J_stm_size);
				// The loop runs over the bytes actually loaded, J_data.Count, not over the
				// requested size.
				for(int i=J_data.Count, p=0; p<i; p+=1) {
					// XOR is applied after the shift because << binds tighter than ^. For bytes 1
					// then 2 the result goes 0 to 1, then (1 << 1) = 2, and 2 ^ 2 = 0.
					Result=(long) (AL4_system.ShiftRight(Result, 31) ^ Result<<1) ^ J_data.get_byte(p);
				}
				// An empty file, or bytes that fold to zero as in the 1, 2 example, both come out
				// as -1. The method therefore never returns 0.
				if (Result==0) Result=-1;
				return Result;
			}
			finally {
				// Runs on a normal return and when an exception is thrown. It releases the stream
				// link, discards the size struct and clears the buffer.
				J_stm.Ref_dec_hard();
				J_stm_size_long.Discard_struct();
				J_data.Clear();
			}
		}
		/// <summary>
		/// Passes the path straight to C_Delete.M_Nullify_file and adds no checks of its own.
		/// </summary>
		public static void M_Null_file(string X_Path) {
			C_Delete.M_Nullify_file(X_Path);
		}
		/// <summary>
		/// Runs once before the class is first used. It fills the name tables and the one-element
		/// DATA array.
		/// </summary>
		static C_Search_dupes() {
			First_localize_item_C_Search_dupes=660;
			Names_E_operation=new string[] {"'SEARCH_DUPES'", "'SEARCH_SAME_NAMED'", "'SEARCH_SAME_SIZED'"};
			Names_E_what=new string[] {"'SAME_SIZE_AND_CONTENT'", "'SAME_NAME_DEFFERENT_CONTENT'", "'SAME_SIZE_DIFFERENT_CONTENT'"};
			// DATA holds one empty string, which is why RTTI_object_info_field reports a count of
			// 1 for the DATA indexes.
			DATA=new FixAStr(new string[] {""});
		}
		/// <summary>
		/// Has no initializer, so it keeps the array assigned by the static constructor.
		/// </summary>
		public static FixAStr DATA;
	}
}
