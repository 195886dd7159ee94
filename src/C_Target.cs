/*
 * Describes a dialog object to a generic field-access layer that addresses each of 89 fields by
 * index, from 0 to 88. For each field it can report a name, answer five numeric info questions,
 * read a string, or assign a bool, integer, real or string value. New builds a working instance
 * with hard and weak links and fills every field with defaults or NONE placeholders.
 * init_class_C_Target must run first to create the shared NONE and dummy instances. The name, info
 * and setter switches must agree index for index. M_create_name_target separately picks the first
 * number-based name missing from a list.
 */
#pragma warning disable 109
using System;

namespace EvviTor
{
	/// <summary>
	/// The factories New, New_owned and New_nofields return the hard link rather than the object
	/// itself. Callers reach the instance through that link's Obj, as New_owned and
	/// init_class_C_Target do.
	/// </summary>
	public class C_Target : C_Dialog
	{
		/// <summary>
		/// Assigned 222 by the static constructor and left public for other code to read.
		/// </summary>
		public static int First_localize_item_C_Target;
		/// <summary>
		/// Shared placeholder built by init_class_C_Target without field initialisation. Its hard
		/// link count is forced to -1 and Is_NONE_object is set, and NONE_obj_instance hands out
		/// its hard link. It is null until init_class_C_Target runs.
		/// </summary>
		public static C_Target NoneObj_C_Target;
		/// <summary>
		/// Second fieldless instance that init_class_C_Target makes the NONE object's write target.
		/// Writes routed through NoneObj_C_Target.Write therefore land here instead of on the
		/// placeholder.
		/// </summary>
		public static C_Target DummyObj_C_Target;
		/// <summary>
		/// After New this holds the hard link of C_Color_commander's NONE object rather than null.
		/// It is exposed at index 70, whose What 0 answer is 6. An instance from New_nofields
		/// leaves it null.
		/// </summary>
		public AL4.Ref_obj F_Main_;
		/// <summary>
		/// The three label fields (indices 71, 73, 75) alternate with the three browse buttons (72,
		/// 74, 76) in the same order the name table uses. Each label starts on the NONE label link
		/// and each button on the NONE button link.
		/// </summary>
		public AL4.Ref_obj F_Label_target_1;
		public AL4.Ref_obj F_Browse_1;
		public AL4.Ref_obj F_Label_target_2;
		public AL4.Ref_obj F_Browse_2;
		public AL4.Ref_obj F_Label_target_3;
		public AL4.Ref_obj F_Browse_3;
		/// <summary>
		/// OK and cancel are indices 77 and 78. They are separate from the Default_button and
		/// Cancel_button entries at 31 and 32, although all four start on the same NONE button
		/// link.
		/// </summary>
		public AL4.Ref_obj F_Button_OK;
		public AL4.Ref_obj F_Button_cancel;
		/// <summary>
		/// Create_permanent (79) and Start_paused (87) both start on the NONE checkbox link and
		/// share the What 0 answer 78.
		/// </summary>
		public AL4.Ref_obj F_Create_permanent;
		public AL4.Ref_obj F_Label_name;
		/// <summary>
		/// Index 81; starts on the NONE edit link and reports 79 for What 0.
		/// </summary>
		public AL4.Ref_obj F_Edit_name;
		/// <summary>
		/// Target_1 to Target_3 are indices 82 to 84. Each starts on the NONE combo link and each
		/// reports 82 for What 0.
		/// </summary>
		public AL4.Ref_obj F_Target_1;
		public AL4.Ref_obj F_Target_2;
		public AL4.Ref_obj F_Target_3;
		/// <summary>
		/// Index 85; starts on the NONE button link like the other buttons declared here.
		/// </summary>
		public AL4.Ref_obj F_Button_delete_target;
		/// <summary>
		/// Index 86; starts on the NONE link of C_Dialog_dir and is the only field answering 92 for
		/// What 0.
		/// </summary>
		public AL4.Ref_obj F_Dialog_dir;
		public AL4.Ref_obj F_Start_paused;
		/// <summary>
		/// Static, so one array is shared by every instance; the static constructor assigns it. The
		/// name table lists DATA at indices 66, 68 and 88, and all three info entries return
		/// DATA.Count for What 4. None of the setters accept those indices, so the array cannot be
		/// changed through this table.
		/// </summary>
		public static AL4.FixAStr DATA;
		/// <summary>
		/// The one string field this class declares. It is read and written at index 69 by
		/// RTTI_object_get_string and RTTI_object_set_string. Because this initializer runs during
		/// construction, it is empty even on New_nofields instances that skip
		/// Do_init_fields_simple.
		/// </summary>
		public string F_Operation = "";
		/// <summary>
		/// Returns the fixed type code 19 for this class.
		/// </summary>
		public override int RTTI_object_type() {
			return 19;
		}
		/// <summary>
		/// Returns 89, one past the highest index that the name, info and setter switches handle.
		/// Adding a field means raising this value and extending every switch at the same index.
		/// </summary>
		public override int RTTI_object_field_count() {
			return 89;
		}
		/// <summary>
		/// Maps an index to a field name without the F_ prefix, so 69 gives Operation for
		/// F_Operation. Indices 70 to 87 follow the declaration order of the Ref_obj fields above,
		/// and 88 is DATA. Most lower indices, such as Alias at 0 and Child at 1, name fields this
		/// class does not declare. Any index outside 0 to 88 returns the empty string.
		/// </summary>
		public override string RTTI_object_field_name(int index) {
			switch (index) {
				case 0 : {
					return "Alias";
				}
				case 1 : {
					return "Child";
				}
				case 2 : {
					return "Handle";
				}
				case 3 : {
					// The trailing underscore is kept in the name, matching F_Screen_; the same
					// holds for sender_, current_modal_dialog_, parent_form_ and Main_.
					return "Screen_";
				}
				case 4 : {
					return "in_construct";
				}
				case 5 : {
					return "local_window_handle";
				}
				case 6 : {
					return "local_caption";
				}
				case 7 : {
					return "No_frame";
				}
				case 8 : {
					return "No_borders";
				}
				case 9 : {
					return "Custom_colors";
				}
				case 10 : {
					return "Custom_foreground";
				}
				case 11 : {
					return "Custom_background";
				}
				case 12 : {
					return "local_form_bounds";
				}
				case 13 : {
					return "want_width";
				}
				case 14 : {
					return "want_height";
				}
				case 15 : {
					return "min_w";
				}
				case 16 : {
					return "min_h";
				}
				case 17 : {
					return "local_monitors";
				}
				case 18 : {
					return "sender_";
				}
				case 19 : {
					return "local_form_visible";
				}
				case 20 : {
					return "reason_closing";
				}
				case 21 : {
					return "Do_not_close";
				}
				case 22 : {
					return "is_closed";
				}
				case 23 : {
					return "Closed";
				}
				case 24 : {
					return "current_modal_dialog_";
				}
				case 25 : {
					return "menu_alias";
				}
				case 26 : {
					return "tracking_menu_sel";
				}
				case 27 : {
					return "columns";
				}
				case 28 : {
					return "aliases";
				}
				case 29 : {
					return "aligns";
				}
				case 30 : {
					return "Current_column";
				}
				case 31 : {
					return "Default_button";
				}
				case 32 : {
					return "Cancel_button";
				}
				case 33 : {
					return "r_vertical_wheel";
				}
				case 34 : {
					return "Key";
				}
				case 35 : {
					return "count_sel_change";
				}
				case 36 : {
					return "any_change_handling";
				}
				case 37 : {
					return "level_event";
				}
				case 38 : {
					return "level_inc_on_event_kind";
				}
				case 39 : {
					return "need_any_change";
				}
				case 40 : {
					return "suspended_count";
				}
				case 41 : {
					return "any_change_while_suspended";
				}
				case 42 : {
					return "adjust_horizontal_controls";
				}
				case 43 : {
					return "grayable";
				}
				case 44 : {
					return "can_hide";
				}
				case 45 : {
					return "Can_stop_long_operation";
				}
				case 46 : {
					return "In_long_operation";
				}
				case 47 : {
					return "how_to_handle";
				}
				case 48 : {
					return "Current_event";
				}
				case 49 : {
					return "Alias_current_event";
				}
				case 50 : {
					return "stack_senders";
				}
				case 51 : {
					return "stack_kinds";
				}
				case 52 : {
					return "queue_events";
				}
				case 53 : {
					return "handling_events";
				}
				case 54 : {
					return "loaded_bounds";
				}
				case 55 : {
					return "local_form_state";
				}
				case 56 : {
					return "in_process_count";
				}
				case 57 : {
					return "parent_form_";
				}
				case 58 : {
					return "Ready";
				}
				case 59 : {
					return "Answer";
				}
				case 60 : {
					return "total_adj";
				}
				case 61 : {
					return "last_c";
				}
				case 62 : {
					return "anchoring";
				}
				case 63 : {
					return "Ask_size";
				}
				case 64 : {
					return "Ask_app_name";
				}
				case 65 : {
					return "Ask_caption";
				}
				// Indices 66, 68 and 88 all return DATA, so this name alone does not identify a
				// single index; code that needs one field must go by index.
				case 66 : {
					return "DATA";
				}
				case 67 : {
					return "Center";
				}
				case 68 : {
					return "DATA";
				}
				case 69 : {
					// First of the names added by this class; everything from here to 88 is
					// declared in this class.
					return "Operation";
				}
				case 70 : {
					// Names from here through 87 follow the order of the Ref_obj field
					// declarations. Inserting a field means shifting these indices together with
					// the matching info, get and set cases.
					return "Main_";
				}
				case 71 : {
					return "Label_target_1";
				}
				case 72 : {
					return "Browse_1";
				}
				case 73 : {
					return "Label_target_2";
				}
				case 74 : {
					return "Browse_2";
				}
				case 75 : {
					return "Label_target_3";
				}
				case 76 : {
					return "Browse_3";
				}
				case 77 : {
					return "Button_OK";
				}
				case 78 : {
					return "Button_cancel";
				}
				case 79 : {
					return "Create_permanent";
				}
				case 80 : {
					return "Label_name";
				}
				case 81 : {
					return "Edit_name";
				}
				case 82 : {
					return "Target_1";
				}
				case 83 : {
					return "Target_2";
				}
				case 84 : {
					return "Target_3";
				}
				case 85 : {
					return "Button_delete_target";
				}
				case 86 : {
					return "Dialog_dir";
				}
				case 87 : {
					return "Start_paused";
				}
				case 88 : {
					return "DATA";
				}
				// Negative or too-large indices fall here and receive the empty string, which no
				// listed field uses as its name.
				default : {
					return "";
				}
			}
		}
		/// <summary>
		/// Answers five questions per field, chosen by What 0 to 4; any other What, or an index
		/// outside 0 to 88, leaves the switches and returns 0. What 1 is 1 exactly for the array
		/// fields: Child, local_monitors, columns, aliases, aligns, grayable, can_hide,
		/// stack_senders, stack_kinds, queue_events, handling_events and the three DATA entries.
		/// For those same fields What 4 returns the current element count, and every other field
		/// reports 0.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What) {
			switch (index) {
				// What 0 returns a type code. Fields given the same kind of value share a code:
				// Alias here, local_caption, menu_alias, Current_column, how_to_handle,
				// Alias_current_event, Answer, Ask_caption and Operation all return 5, and all
				// nine are read and written as strings.
				case 0 : {
					switch (What) {
						case 0 : {
							return 5;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						// What 3 is 1 for some fields and 0 for others, independent of the type
						// code. For example No_frame returns 1 but in_construct returns 0,
						// although both give 179 for What 0.
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					// Reached only when What is outside 0 to 4; control leaves the outer switch
					// and the method returns 0.
					break;
				}
				case 1 : {
					switch (What) {
						case 0 : {
							return 75;
						}
						case 1 : {
							return 1;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							// Reads the live count of the Child array at call time, so the answer
							// changes as children are added. It relies on F_Child already holding
							// an array, which Do_init_fields_not_simple provides.
							return this.F_Child.Count;
						}
					}
					break;
				}
				case 2 : {
					switch (What) {
						case 0 : {
							return 3;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 3 : {
					switch (What) {
						case 0 : {
							return 68;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 4 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 5 : {
					switch (What) {
						case 0 : {
							return 3;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 6 : {
					switch (What) {
						case 0 : {
							return 5;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 7 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 8 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 9 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 10 : {
					switch (What) {
						case 0 : {
							return 3;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 11 : {
					switch (What) {
						case 0 : {
							return 3;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 12 : {
					switch (What) {
						case 0 : {
							return 263;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 13 : {
					switch (What) {
						case 0 : {
							return 4;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 14 : {
					switch (What) {
						case 0 : {
							return 4;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 15 : {
					switch (What) {
						case 0 : {
							return 4;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 16 : {
					switch (What) {
						case 0 : {
							return 4;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 17 : {
					switch (What) {
						case 0 : {
							return 263;
						}
						case 1 : {
							return 1;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							// local_monitors shares the What 0 code 263 with local_form_bounds at
							// index 12; being an array, it also reports its live count here.
							return this.F_local_monitors.Count;
						}
					}
					break;
				}
				case 18 : {
					switch (What) {
						case 0 : {
							return 75;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 19 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 20 : {
					switch (What) {
						case 0 : {
							return 231;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 21 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 22 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 23 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 24 : {
					switch (What) {
						case 0 : {
							return 70;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 25 : {
					switch (What) {
						case 0 : {
							return 5;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 26 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 27 : {
					switch (What) {
						case 0 : {
							return 3;
						}
						case 1 : {
							return 1;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return this.F_columns.Count;
						}
					}
					break;
				}
				case 28 : {
					switch (What) {
						case 0 : {
							return 5;
						}
						case 1 : {
							return 1;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return this.F_aliases.Count;
						}
					}
					break;
				}
				case 29 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 1;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return this.F_aligns.Count;
						}
					}
					break;
				}
				case 30 : {
					switch (What) {
						case 0 : {
							return 5;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 31 : {
					switch (What) {
						case 0 : {
							return 77;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 32 : {
					switch (What) {
						case 0 : {
							return 77;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 33 : {
					switch (What) {
						case 0 : {
							return 4;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 34 : {
					switch (What) {
						case 0 : {
							// Key, created with C_Form.St_key_info.New, is the only field with
							// code 240.
							return 240;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 35 : {
					switch (What) {
						case 0 : {
							return 3;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 36 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 37 : {
					switch (What) {
						case 0 : {
							return 3;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 38 : {
					switch (What) {
						case 0 : {
							return 237;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 39 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 40 : {
					switch (What) {
						case 0 : {
							return 3;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 41 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 42 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 43 : {
					switch (What) {
						case 0 : {
							return 75;
						}
						case 1 : {
							return 1;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return this.F_grayable.Count;
						}
					}
					break;
				}
				case 44 : {
					switch (What) {
						case 0 : {
							return 75;
						}
						case 1 : {
							return 1;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return this.F_can_hide.Count;
						}
					}
					break;
				}
				case 45 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 46 : {
					switch (What) {
						case 0 : {
							return 3;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 47 : {
					switch (What) {
						case 0 : {
							return 5;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 48 : {
					switch (What) {
						case 0 : {
							return 237;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 49 : {
					switch (What) {
						case 0 : {
							return 5;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 50 : {
					switch (What) {
						case 0 : {
							return 75;
						}
						case 1 : {
							return 1;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return this.F_stack_senders.Count;
						}
					}
					break;
				}
				case 51 : {
					switch (What) {
						case 0 : {
							return 237;
						}
						case 1 : {
							return 1;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return this.F_stack_kinds.Count;
						}
					}
					break;
				}
				case 52 : {
					switch (What) {
						case 0 : {
							// queue_events and handling_events (52 and 53) both use code 241 and
							// each reports its own live count.
							return 241;
						}
						case 1 : {
							return 1;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return this.F_queue_events.Count;
						}
					}
					break;
				}
				case 53 : {
					switch (What) {
						case 0 : {
							return 241;
						}
						case 1 : {
							return 1;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return this.F_handling_events.Count;
						}
					}
					break;
				}
				case 54 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 55 : {
					switch (What) {
						case 0 : {
							return 238;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 56 : {
					switch (What) {
						case 0 : {
							return 3;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 57 : {
					switch (What) {
						case 0 : {
							return 70;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 58 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 59 : {
					switch (What) {
						case 0 : {
							return 5;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 60 : {
					switch (What) {
						case 0 : {
							return 3;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 61 : {
					switch (What) {
						case 0 : {
							return 75;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 62 : {
					switch (What) {
						case 0 : {
							return 3;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 0;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 63 : {
					switch (What) {
						case 0 : {
							// Ask_size, built with C_Geometry.St_point.New, uses 262, one below
							// the 263 shared by the rect-based local_form_bounds and
							// local_monitors.
							return 262;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 64 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 65 : {
					switch (What) {
						case 0 : {
							return 5;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 66 : {
					switch (What) {
						case 0 : {
							return 5;
						}
						case 1 : {
							return 1;
						}
						// What 2 is 1 only at the three DATA indices; every other field gives 0.
						case 2 : {
							return 1;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							// Counts the static DATA, so every instance gives the same answer. The
							// static constructor builds DATA from a one-element array.
							return DATA.Count;
						}
					}
					break;
				}
				case 67 : {
					switch (What) {
						case 0 : {
							return 179;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 68 : {
					switch (What) {
						case 0 : {
							return 5;
						}
						case 1 : {
							return 1;
						}
						case 2 : {
							return 1;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return DATA.Count;
						}
					}
					break;
				}
				case 69 : {
					switch (What) {
						case 0 : {
							return 5;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 70 : {
					switch (What) {
						case 0 : {
							// Main_ is the only field here with code 6. The same code is not
							// shared with any other entry in this switch.
							return 6;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 71 : {
					switch (What) {
						case 0 : {
							// Every label field, at 71, 73, 75 and 80, returns 76.
							return 76;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 72 : {
					switch (What) {
						case 0 : {
							return 77;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 73 : {
					switch (What) {
						case 0 : {
							return 76;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 74 : {
					switch (What) {
						case 0 : {
							return 77;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 75 : {
					switch (What) {
						case 0 : {
							return 76;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 76 : {
					switch (What) {
						case 0 : {
							return 77;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 77 : {
					switch (What) {
						case 0 : {
							return 77;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 78 : {
					switch (What) {
						case 0 : {
							return 77;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 79 : {
					switch (What) {
						case 0 : {
							return 78;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 80 : {
					switch (What) {
						case 0 : {
							return 76;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 81 : {
					switch (What) {
						case 0 : {
							return 79;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 82 : {
					switch (What) {
						case 0 : {
							// Each Target combo, 82 to 84, returns 82.
							return 82;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 83 : {
					switch (What) {
						case 0 : {
							return 82;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 84 : {
					switch (What) {
						case 0 : {
							return 82;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 85 : {
					switch (What) {
						case 0 : {
							return 77;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 86 : {
					switch (What) {
						case 0 : {
							return 92;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 87 : {
					switch (What) {
						case 0 : {
							return 78;
						}
						case 1 : {
							return 0;
						}
						case 2 : {
							return 0;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							return 0;
						}
					}
					break;
				}
				case 88 : {
					switch (What) {
						case 0 : {
							return 5;
						}
						case 1 : {
							return 1;
						}
						case 2 : {
							return 1;
						}
						case 3 : {
							return 1;
						}
						case 4 : {
							// Same answers as indices 66 and 68, reading the same static DATA.
							return DATA.Count;
						}
					}
					break;
				}
			}
			// Fallback for an index outside 0 to 88 or a What outside 0 to 4.
			return 0;
		}
		/// <summary>
		/// Returns a value only for the nine string indices 0, 6, 25, 30, 47, 49, 59, 65 and 69,
		/// exactly those RTTI_object_set_string accepts. Every other index, including bool, number,
		/// reference and array fields, returns the empty string, so an empty result does not show
		/// whether the index holds a string. Index_in_array is never consulted, so DATA elements
		/// cannot be read here.
		/// </summary>
		public override string RTTI_object_get_string(int index, int Index_in_array) {
			switch (index) {
				case 0 : {
					return F_Alias;
				}
				case 1 : {
					return "";
				}
				case 2 : {
					return "";
				}
				case 3 : {
					return "";
				}
				case 4 : {
					return "";
				}
				case 5 : {
					return "";
				}
				case 6 : {
					return F_local_caption;
				}
				case 7 : {
					return "";
				}
				case 8 : {
					return "";
				}
				case 9 : {
					return "";
				}
				case 10 : {
					return "";
				}
				case 11 : {
					return "";
				}
				case 12 : {
					return "";
				}
				case 13 : {
					return "";
				}
				case 14 : {
					return "";
				}
				case 15 : {
					return "";
				}
				case 16 : {
					return "";
				}
				case 17 : {
					return "";
				}
				case 18 : {
					return "";
				}
				case 19 : {
					return "";
				}
				case 20 : {
					return "";
				}
				case 21 : {
					return "";
				}
				case 22 : {
					return "";
				}
				case 23 : {
					return "";
				}
				case 24 : {
					return "";
				}
				case 25 : {
					return F_menu_alias;
				}
				case 26 : {
					return "";
				}
				case 27 : {
					return "";
				}
				case 28 : {
					return "";
				}
				case 29 : {
					return "";
				}
				case 30 : {
					return F_Current_column;
				}
				case 31 : {
					return "";
				}
				case 32 : {
					return "";
				}
				case 33 : {
					return "";
				}
				case 34 : {
					return "";
				}
				case 35 : {
					return "";
				}
				case 36 : {
					return "";
				}
				case 37 : {
					return "";
				}
				case 38 : {
					return "";
				}
				case 39 : {
					return "";
				}
				case 40 : {
					return "";
				}
				case 41 : {
					return "";
				}
				case 42 : {
					return "";
				}
				case 43 : {
					return "";
				}
				case 44 : {
					return "";
				}
				case 45 : {
					return "";
				}
				case 46 : {
					return "";
				}
				case 47 : {
					// how_to_handle, which Do_init_fields_simple fills with a fixed character
					// string, can be read here and replaced at the same index in
					// RTTI_object_set_string.
					return F_how_to_handle;
				}
				case 48 : {
					return "";
				}
				case 49 : {
					return F_Alias_current_event;
				}
				case 50 : {
					return "";
				}
				case 51 : {
					return "";
				}
				case 52 : {
					return "";
				}
				case 53 : {
					return "";
				}
				case 54 : {
					return "";
				}
				case 55 : {
					return "";
				}
				case 56 : {
					return "";
				}
				case 57 : {
					return "";
				}
				case 58 : {
					return "";
				}
				case 59 : {
					return F_Answer;
				}
				case 60 : {
					return "";
				}
				case 61 : {
					return "";
				}
				case 62 : {
					return "";
				}
				case 63 : {
					return "";
				}
				case 64 : {
					return "";
				}
				case 65 : {
					return F_Ask_caption;
				}
				case 66 : {
					return "";
				}
				case 67 : {
					return "";
				}
				case 68 : {
					return "";
				}
				case 69 : {
					// Reads the one string field this class adds, pairing with the assignment at
					// index 69 in RTTI_object_set_string.
					return F_Operation;
				}
				case 70 : {
					return "";
				}
				case 71 : {
					return "";
				}
				case 72 : {
					return "";
				}
				case 73 : {
					return "";
				}
				case 74 : {
					return "";
				}
				case 75 : {
					return "";
				}
				case 76 : {
					return "";
				}
				case 77 : {
					return "";
				}
				case 78 : {
					return "";
				}
				case 79 : {
					return "";
				}
				case 80 : {
					return "";
				}
				case 81 : {
					return "";
				}
				case 82 : {
					return "";
				}
				case 83 : {
					return "";
				}
				case 84 : {
					return "";
				}
				case 85 : {
					return "";
				}
				case 86 : {
					return "";
				}
				case 87 : {
					return "";
				}
				case 88 : {
					return "";
				}
				default : {
					return "";
				}
			}
		}
		/// <summary>
		/// Assigns Value and returns true only for the 18 bool indices 4, 7, 8, 9, 19, 21, 22, 23,
		/// 26, 36, 39, 41, 42, 45, 54, 58, 64 and 67. Every other index returns false and changes
		/// nothing, so callers must check the result. No index from 68 upward is a bool, so none of
		/// the fields declared in this class can be set this way. Index_in_array is ignored.
		/// </summary>
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
			switch (index) {
				case 0 : {
					return false;
				}
				case 1 : {
					return false;
				}
				case 2 : {
					return false;
				}
				case 3 : {
					return false;
				}
				case 4 : {
					// in_construct is assigned like any other bool; no check of the object's
					// current state is made first.
					F_in_construct = Value;
					return true;
				}
				case 5 : {
					return false;
				}
				case 6 : {
					return false;
				}
				case 7 : {
					F_No_frame = Value;
					return true;
				}
				case 8 : {
					F_No_borders = Value;
					return true;
				}
				case 9 : {
					F_Custom_colors = Value;
					return true;
				}
				case 10 : {
					return false;
				}
				case 11 : {
					return false;
				}
				case 12 : {
					return false;
				}
				case 13 : {
					return false;
				}
				case 14 : {
					return false;
				}
				case 15 : {
					return false;
				}
				case 16 : {
					return false;
				}
				case 17 : {
					return false;
				}
				case 18 : {
					return false;
				}
				case 19 : {
					F_local_form_visible = Value;
					return true;
				}
				case 20 : {
					return false;
				}
				case 21 : {
					F_Do_not_close = Value;
					return true;
				}
				case 22 : {
					F_is_closed = Value;
					return true;
				}
				case 23 : {
					F_Closed = Value;
					return true;
				}
				case 24 : {
					return false;
				}
				case 25 : {
					return false;
				}
				case 26 : {
					F_tracking_menu_sel = Value;
					return true;
				}
				case 27 : {
					return false;
				}
				case 28 : {
					return false;
				}
				case 29 : {
					return false;
				}
				case 30 : {
					return false;
				}
				case 31 : {
					return false;
				}
				case 32 : {
					return false;
				}
				case 33 : {
					return false;
				}
				case 34 : {
					return false;
				}
				case 35 : {
					return false;
				}
				case 36 : {
					F_any_change_handling = Value;
					return true;
				}
				case 37 : {
					return false;
				}
				case 38 : {
					return false;
				}
				case 39 : {
					F_need_any_change = Value;
					return true;
				}
				case 40 : {
					return false;
				}
				case 41 : {
					F_any_change_while_suspended = Value;
					return true;
				}
				case 42 : {
					F_adjust_horizontal_controls = Value;
					return true;
				}
				case 43 : {
					return false;
				}
				case 44 : {
					return false;
				}
				case 45 : {
					F_Can_stop_long_operation = Value;
					return true;
				}
				case 46 : {
					return false;
				}
				case 47 : {
					return false;
				}
				case 48 : {
					return false;
				}
				case 49 : {
					return false;
				}
				case 50 : {
					return false;
				}
				case 51 : {
					return false;
				}
				case 52 : {
					return false;
				}
				case 53 : {
					return false;
				}
				case 54 : {
					F_loaded_bounds = Value;
					return true;
				}
				case 55 : {
					return false;
				}
				case 56 : {
					return false;
				}
				case 57 : {
					return false;
				}
				case 58 : {
					// Ready (58) starts false in Do_init_fields_simple and can be raised or
					// cleared here.
					F_Ready = Value;
					return true;
				}
				case 59 : {
					return false;
				}
				case 60 : {
					return false;
				}
				case 61 : {
					return false;
				}
				case 62 : {
					return false;
				}
				case 63 : {
					return false;
				}
				case 64 : {
					F_Ask_app_name = Value;
					return true;
				}
				case 65 : {
					return false;
				}
				case 66 : {
					return false;
				}
				case 67 : {
					// Center starts true in Do_init_fields_simple, so passing false here is the
					// only way this table changes it.
					F_Center = Value;
					return true;
				}
				case 68 : {
					return false;
				}
				case 69 : {
					return false;
				}
				case 70 : {
					return false;
				}
				case 71 : {
					return false;
				}
				case 72 : {
					return false;
				}
				case 73 : {
					return false;
				}
				case 74 : {
					return false;
				}
				case 75 : {
					return false;
				}
				case 76 : {
					return false;
				}
				case 77 : {
					return false;
				}
				case 78 : {
					return false;
				}
				case 79 : {
					return false;
				}
				case 80 : {
					return false;
				}
				case 81 : {
					return false;
				}
				case 82 : {
					return false;
				}
				case 83 : {
					return false;
				}
				case 84 : {
					return false;
				}
				case 85 : {
					return false;
				}
				case 86 : {
					return false;
				}
				case 87 : {
					return false;
				}
				case 88 : {
					return false;
				}
				default : {
					return false;
				}
			}
		}
		/// <summary>
		/// Stores the 64-bit Value directly at eleven indices: 2, 5, 10, 11, 35, 37, 40, 46, 56, 60
		/// and 62. Four more, 20, 38, 48 and 55, narrow it to a byte first. Unsupported indices
		/// return false and leave the object unchanged. Index_in_array is ignored.
		/// </summary>
		public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
			switch (index) {
				case 0 : {
					return false;
				}
				case 1 : {
					return false;
				}
				case 2 : {
					// Handle takes the whole long unchanged, as does local_window_handle at index
					// 5.
					F_Handle = Value;
					return true;
				}
				case 3 : {
					return false;
				}
				case 4 : {
					return false;
				}
				case 5 : {
					F_local_window_handle = Value;
					return true;
				}
				case 6 : {
					return false;
				}
				case 7 : {
					return false;
				}
				case 8 : {
					return false;
				}
				case 9 : {
					return false;
				}
				case 10 : {
					F_Custom_foreground = Value;
					return true;
				}
				case 11 : {
					F_Custom_background = Value;
					return true;
				}
				case 12 : {
					return false;
				}
				case 13 : {
					return false;
				}
				case 14 : {
					return false;
				}
				case 15 : {
					return false;
				}
				case 16 : {
					return false;
				}
				case 17 : {
					return false;
				}
				case 18 : {
					return false;
				}
				case 19 : {
					return false;
				}
				case 20 : {
					// The byte cast keeps only the low eight bits in an unchecked context, so 300
					// is stored as 44 and -1 as 255. The method still returns true. The same
					// narrowing applies at 38, 48 and 55.
					F_reason_closing = ((byte) (Value));
					return true;
				}
				case 21 : {
					return false;
				}
				case 22 : {
					return false;
				}
				case 23 : {
					return false;
				}
				case 24 : {
					return false;
				}
				case 25 : {
					return false;
				}
				case 26 : {
					return false;
				}
				case 27 : {
					return false;
				}
				case 28 : {
					return false;
				}
				case 29 : {
					return false;
				}
				case 30 : {
					return false;
				}
				case 31 : {
					return false;
				}
				case 32 : {
					return false;
				}
				case 33 : {
					return false;
				}
				case 34 : {
					return false;
				}
				case 35 : {
					F_count_sel_change = Value;
					return true;
				}
				case 36 : {
					return false;
				}
				case 37 : {
					F_level_event = Value;
					return true;
				}
				case 38 : {
					F_level_inc_on_event_kind = ((byte) (Value));
					return true;
				}
				case 39 : {
					return false;
				}
				case 40 : {
					F_suspended_count = Value;
					return true;
				}
				case 41 : {
					return false;
				}
				case 42 : {
					return false;
				}
				case 43 : {
					return false;
				}
				case 44 : {
					return false;
				}
				case 45 : {
					return false;
				}
				case 46 : {
					F_In_long_operation = Value;
					return true;
				}
				case 47 : {
					return false;
				}
				case 48 : {
					F_Current_event = ((byte) (Value));
					return true;
				}
				case 49 : {
					return false;
				}
				case 50 : {
					return false;
				}
				case 51 : {
					return false;
				}
				case 52 : {
					return false;
				}
				case 53 : {
					return false;
				}
				case 54 : {
					return false;
				}
				case 55 : {
					F_local_form_state = ((byte) (Value));
					return true;
				}
				case 56 : {
					F_in_process_count = Value;
					return true;
				}
				case 57 : {
					return false;
				}
				case 58 : {
					return false;
				}
				case 59 : {
					return false;
				}
				case 60 : {
					F_total_adj = Value;
					return true;
				}
				case 61 : {
					return false;
				}
				case 62 : {
					F_anchoring = Value;
					return true;
				}
				case 63 : {
					return false;
				}
				case 64 : {
					return false;
				}
				case 65 : {
					return false;
				}
				case 66 : {
					return false;
				}
				case 67 : {
					return false;
				}
				case 68 : {
					return false;
				}
				case 69 : {
					return false;
				}
				case 70 : {
					return false;
				}
				case 71 : {
					return false;
				}
				case 72 : {
					return false;
				}
				case 73 : {
					return false;
				}
				case 74 : {
					return false;
				}
				case 75 : {
					return false;
				}
				case 76 : {
					return false;
				}
				case 77 : {
					return false;
				}
				case 78 : {
					return false;
				}
				case 79 : {
					return false;
				}
				case 80 : {
					return false;
				}
				case 81 : {
					return false;
				}
				case 82 : {
					return false;
				}
				case 83 : {
					return false;
				}
				case 84 : {
					return false;
				}
				case 85 : {
					return false;
				}
				case 86 : {
					return false;
				}
				case 87 : {
					return false;
				}
				case 88 : {
					return false;
				}
				default : {
					return false;
				}
			}
		}
		/// <summary>
		/// Accepts only indices 13 to 16 (want_width, want_height, min_w, min_h) and 33
		/// (r_vertical_wheel). The double is stored as given, with no clamping or range test; every
		/// other index returns false.
		/// </summary>
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
			switch (index) {
				case 0 : {
					return false;
				}
				case 1 : {
					return false;
				}
				case 2 : {
					return false;
				}
				case 3 : {
					return false;
				}
				case 4 : {
					return false;
				}
				case 5 : {
					return false;
				}
				case 6 : {
					return false;
				}
				case 7 : {
					return false;
				}
				case 8 : {
					return false;
				}
				case 9 : {
					return false;
				}
				case 10 : {
					return false;
				}
				case 11 : {
					return false;
				}
				case 12 : {
					return false;
				}
				case 13 : {
					F_want_width = Value;
					return true;
				}
				case 14 : {
					F_want_height = Value;
					return true;
				}
				case 15 : {
					F_min_w = Value;
					return true;
				}
				case 16 : {
					F_min_h = Value;
					return true;
				}
				case 17 : {
					return false;
				}
				case 18 : {
					return false;
				}
				case 19 : {
					return false;
				}
				case 20 : {
					return false;
				}
				case 21 : {
					return false;
				}
				case 22 : {
					return false;
				}
				case 23 : {
					return false;
				}
				case 24 : {
					return false;
				}
				case 25 : {
					return false;
				}
				case 26 : {
					return false;
				}
				case 27 : {
					return false;
				}
				case 28 : {
					return false;
				}
				case 29 : {
					return false;
				}
				case 30 : {
					return false;
				}
				case 31 : {
					return false;
				}
				case 32 : {
					return false;
				}
				case 33 : {
					// r_vertical_wheel is the one real field outside the size group 13 to 16.
					F_r_vertical_wheel = Value;
					return true;
				}
				case 34 : {
					return false;
				}
				case 35 : {
					return false;
				}
				case 36 : {
					return false;
				}
				case 37 : {
					return false;
				}
				case 38 : {
					return false;
				}
				case 39 : {
					return false;
				}
				case 40 : {
					return false;
				}
				case 41 : {
					return false;
				}
				case 42 : {
					return false;
				}
				case 43 : {
					return false;
				}
				case 44 : {
					return false;
				}
				case 45 : {
					return false;
				}
				case 46 : {
					return false;
				}
				case 47 : {
					return false;
				}
				case 48 : {
					return false;
				}
				case 49 : {
					return false;
				}
				case 50 : {
					return false;
				}
				case 51 : {
					return false;
				}
				case 52 : {
					return false;
				}
				case 53 : {
					return false;
				}
				case 54 : {
					return false;
				}
				case 55 : {
					return false;
				}
				case 56 : {
					return false;
				}
				case 57 : {
					return false;
				}
				case 58 : {
					return false;
				}
				case 59 : {
					return false;
				}
				case 60 : {
					return false;
				}
				case 61 : {
					return false;
				}
				case 62 : {
					return false;
				}
				case 63 : {
					return false;
				}
				case 64 : {
					return false;
				}
				case 65 : {
					return false;
				}
				case 66 : {
					return false;
				}
				case 67 : {
					return false;
				}
				case 68 : {
					return false;
				}
				case 69 : {
					return false;
				}
				case 70 : {
					return false;
				}
				case 71 : {
					return false;
				}
				case 72 : {
					return false;
				}
				case 73 : {
					return false;
				}
				case 74 : {
					return false;
				}
				case 75 : {
					return false;
				}
				case 76 : {
					return false;
				}
				case 77 : {
					return false;
				}
				case 78 : {
					return false;
				}
				case 79 : {
					return false;
				}
				case 80 : {
					return false;
				}
				case 81 : {
					return false;
				}
				case 82 : {
					return false;
				}
				case 83 : {
					return false;
				}
				case 84 : {
					return false;
				}
				case 85 : {
					return false;
				}
				case 86 : {
					return false;
				}
				case 87 : {
					return false;
				}
				case 88 : {
					return false;
				}
				default : {
					return false;
				}
			}
		}
		/// <summary>
		/// Assigns at the same nine indices that RTTI_object_get_string reads, so setting index 69
		/// and then reading it returns the new Operation text. A null Value is stored as is. This
		/// switch has no default branch; unmatched indices reach the final return false, which has
		/// the same effect as the defaults in the other setters.
		/// </summary>
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
			switch (index) {
				case 0 : {
					F_Alias = Value;
					return true;
				}
				case 1 : {
					return false;
				}
				case 2 : {
					return false;
				}
				case 3 : {
					return false;
				}
				case 4 : {
					return false;
				}
				case 5 : {
					return false;
				}
				case 6 : {
					F_local_caption = Value;
					return true;
				}
				case 7 : {
					return false;
				}
				case 8 : {
					return false;
				}
				case 9 : {
					return false;
				}
				case 10 : {
					return false;
				}
				case 11 : {
					return false;
				}
				case 12 : {
					return false;
				}
				case 13 : {
					return false;
				}
				case 14 : {
					return false;
				}
				case 15 : {
					return false;
				}
				case 16 : {
					return false;
				}
				case 17 : {
					return false;
				}
				case 18 : {
					return false;
				}
				case 19 : {
					return false;
				}
				case 20 : {
					return false;
				}
				case 21 : {
					return false;
				}
				case 22 : {
					return false;
				}
				case 23 : {
					return false;
				}
				case 24 : {
					return false;
				}
				case 25 : {
					F_menu_alias = Value;
					return true;
				}
				case 26 : {
					return false;
				}
				case 27 : {
					return false;
				}
				case 28 : {
					return false;
				}
				case 29 : {
					return false;
				}
				case 30 : {
					F_Current_column = Value;
					return true;
				}
				case 31 : {
					return false;
				}
				case 32 : {
					return false;
				}
				case 33 : {
					return false;
				}
				case 34 : {
					return false;
				}
				case 35 : {
					return false;
				}
				case 36 : {
					return false;
				}
				case 37 : {
					return false;
				}
				case 38 : {
					return false;
				}
				case 39 : {
					return false;
				}
				case 40 : {
					return false;
				}
				case 41 : {
					return false;
				}
				case 42 : {
					return false;
				}
				case 43 : {
					return false;
				}
				case 44 : {
					return false;
				}
				case 45 : {
					return false;
				}
				case 46 : {
					return false;
				}
				case 47 : {
					F_how_to_handle = Value;
					return true;
				}
				case 48 : {
					return false;
				}
				case 49 : {
					F_Alias_current_event = Value;
					return true;
				}
				case 50 : {
					return false;
				}
				case 51 : {
					return false;
				}
				case 52 : {
					return false;
				}
				case 53 : {
					return false;
				}
				case 54 : {
					return false;
				}
				case 55 : {
					return false;
				}
				case 56 : {
					return false;
				}
				case 57 : {
					return false;
				}
				case 58 : {
					return false;
				}
				case 59 : {
					F_Answer = Value;
					return true;
				}
				case 60 : {
					return false;
				}
				case 61 : {
					return false;
				}
				case 62 : {
					return false;
				}
				case 63 : {
					return false;
				}
				case 64 : {
					return false;
				}
				case 65 : {
					F_Ask_caption = Value;
					return true;
				}
				case 66 : {
					return false;
				}
				case 67 : {
					return false;
				}
				case 68 : {
					return false;
				}
				case 69 : {
					// The only field declared in this class that any setter accepts.
					F_Operation = Value;
					return true;
				}
				case 70 : {
					return false;
				}
				case 71 : {
					return false;
				}
				case 72 : {
					return false;
				}
				case 73 : {
					return false;
				}
				case 74 : {
					return false;
				}
				case 75 : {
					return false;
				}
				case 76 : {
					return false;
				}
				case 77 : {
					return false;
				}
				case 78 : {
					return false;
				}
				case 79 : {
					return false;
				}
				case 80 : {
					return false;
				}
				case 81 : {
					return false;
				}
				case 82 : {
					return false;
				}
				case 83 : {
					return false;
				}
				case 84 : {
					return false;
				}
				case 85 : {
					return false;
				}
				case 86 : {
					return false;
				}
				case 87 : {
					return false;
				}
				case 88 : {
					return false;
				}
			}
			return false;
		}
		/// <summary>
		/// Views the inherited write reference as a C_Target. The cast yields null if write is null
		/// and throws InvalidCastException if write holds another type. New and New_nofields point
		/// it at the instance itself, while init_class_C_Target points the NONE object's write at
		/// the dummy instance.
		/// </summary>
		public new C_Target Write {
			get {
				return ((C_Target) (write));
			}
			set {
				write = value;
			}
		}
		/// <summary>
		/// Creates a fully initialised instance and returns its hard link. The links exist before
		/// Write and Do.This_obj are set. Do_init_fields_simple runs before
		/// Do_init_fields_not_simple. The second Ref_obj argument is 0 for the hard link and 1 for
		/// the weak link.
		/// </summary>
		public static AL4.Ref_obj New() {
			C_Target Result = new C_Target();
			Result.hard_link = new AL4.Ref_obj(Result, 0);
			Result.weak_link = new AL4.Ref_obj(Result, 1);
			Result.Write = Result;
			// DO already holds the Methods_C_Target made by the constructor, so Do's cast succeeds
			// here. This_obj receives the object behind the weak link, not the hard link.
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		/// <summary>
		/// Sets the plain fields to empty strings, zeros and false, except Can_stop_long_operation,
		/// Ask_app_name and Center, which start true, and how_to_handle, which starts as a fixed
		/// character string. It is public and static, so calling it on an existing instance
		/// overwrites these fields with the same defaults.
		/// </summary>
		public static void Do_init_fields_simple(C_Target Result) {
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
			Result.F_Can_stop_long_operation = true;
			Result.F_In_long_operation = 0;
			// Fixed starting text, reachable later through index 47 for reading and replacement.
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
			Result.F_Ask_app_name = true;
			Result.F_Ask_caption = "";
			Result.F_Center = true;
			Result.F_Operation = "";
		}
		/// <summary>
		/// Gives every reference field a non-null start. Arrays are created empty with a NONE
		/// element default, single references take the hard link of the matching class's NONE
		/// object, and the bounds, key and Ask_size values are built with their own New. It reads
		/// other classes' NoneObj fields, so those must already be set; if one is still null,
		/// reading its hard_link throws NullReferenceException.
		/// </summary>
		public static void Do_init_fields_not_simple(C_Target Result) {
			Result.F_Child = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
			Result.F_local_form_bounds = C_Geometry.St_rect.New();
			Result.F_local_monitors = new AL4.DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
			Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
			Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_columns = new AL4.DynAInt();
			Result.F_aliases = new AL4.DynAStr();
			Result.F_aligns = new AL4.DynABool();
			Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Key = C_Form.St_key_info.New();
			Result.F_grayable = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_can_hide = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_stack_senders = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_stack_kinds = new AL4.DynAByte();
			Result.F_queue_events = new AL4.DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
			Result.F_handling_events = new AL4.DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
			Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
			Result.F_Ask_size = C_Geometry.St_point.New();
			// The fields declared in this class start here, in declaration order, each on a NONE
			// link so later code never finds null in them after New.
			Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
			Result.F_Label_target_1 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Browse_1 = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Label_target_2 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Browse_2 = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Label_target_3 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Browse_3 = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Button_OK = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Button_cancel = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Create_permanent = C_Checkbox.NoneObj_C_Checkbox.hard_link;
			Result.F_Label_name = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Edit_name = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Target_1 = C_Combo.NoneObj_C_Combo.hard_link;
			Result.F_Target_2 = C_Combo.NoneObj_C_Combo.hard_link;
			Result.F_Target_3 = C_Combo.NoneObj_C_Combo.hard_link;
			Result.F_Button_delete_target = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Dialog_dir = C_Dialog_dir.NoneObj_C_Dialog_dir.hard_link;
			Result.F_Start_paused = C_Checkbox.NoneObj_C_Checkbox.hard_link;
		}
		/// <summary>
		/// Builds an instance with links, Write and Do.This_obj set as in New but skips both field
		/// initialisers. Reference fields therefore stay null and value fields keep their language
		/// defaults, apart from F_Operation's initializer. The hard link gets 2 where New passes 0.
		/// init_class_C_Target uses it for the NONE and dummy objects.
		/// </summary>
		public static AL4.Ref_obj New_nofields() {
			C_Target Result = new C_Target();
			Result.hard_link = new AL4.Ref_obj(Result, 2);
			Result.weak_link = new AL4.Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		/// <summary>
		/// Same as New, then calls Owned_by on the new object with owner before returning the hard
		/// link produced by New.
		/// </summary>
		public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
			AL4.Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		/// <summary>
		/// Must run before NONE_obj_instance is called or NoneObj_C_Target is read, since both are
		/// null until then. Both objects are built without fields. The NONE object's hard link
		/// count becomes -1 and the object is flagged, and its write is redirected to the dummy.
		/// Finally both get a Noneclass_C_Target as DO, replacing the Methods_C_Target their
		/// constructor made.
		/// </summary>
		public static void init_class_C_Target() {
			NoneObj_C_Target = ((C_Target) (New_nofields().Obj));
			// Only the NONE object's link gets -1; the dummy keeps the link New_nofields gave it.
			NoneObj_C_Target.hard_link.Count = -1;
			NoneObj_C_Target.Is_NONE_object = true;
			DummyObj_C_Target = ((C_Target) (New_nofields().Obj));
			NoneObj_C_Target.write = DummyObj_C_Target;
			NoneObj_C_Target.DO = new Noneclass_C_Target(NoneObj_C_Target);
			DummyObj_C_Target.DO = new Noneclass_C_Target(DummyObj_C_Target);
		}
		/// <summary>
		/// Returns the base class's NONE object itself, whereas NONE_obj_instance returns a Ref_obj
		/// link.
		/// </summary>
		public override AL4.AL4_object NONE_base_obj() {
			return C_Dialog.NoneObj_C_Dialog;
		}
		/// <summary>
		/// Returns the hard link of this class's NONE instance; it is null if init_class_C_Target
		/// has not yet run.
		/// </summary>
		public override AL4.Ref_obj NONE_obj_instance() {
			return NoneObj_C_Target.hard_link;
		}
		/// <summary>
		/// Casts DO to Methods_C_Target. For instances from New and New_nofields this is the object
		/// the constructor created.
		/// </summary>
		public new Methods_C_Target Do {
			get {
				return ((Methods_C_Target) (DO));
			}
		}
		/// <summary>
		/// Every factory goes through this constructor, so DO is set on each fresh instance before
		/// New reads Do. init_class_C_Target replaces it afterwards for the NONE and dummy objects.
		/// </summary>
		public C_Target() {
			this.DO = new Methods_C_Target(this);
		}
		/// <summary>
		/// Tries the numbers 0 up to X_list.Count inclusive, converting each with
		/// AL4.AL4_system.Str. It returns the first text whose IndexOf is negative, treating that
		/// as absent. With an empty list only 0 is tried. For a three-entry list holding the texts
		/// for 0, 1 and 2, it tries 0, 1 and 2 and returns the text for 3, the fourth and last
		/// candidate. If every candidate is present, the loop ends and the last one tried is
		/// returned.
		/// </summary>
		public static string M_create_name_target(AL4.ArrayStr X_list) {
			string Result = "";
			long I = 0;
			long from = 0;
			long @to = X_list.Count;
			// Raising the bound by one makes the loop run Count + 1 times, one more candidate than
			// there are list entries.
			@to++;
			for (I = from; I < @to; I++) {
				// Str takes a double, so the long counter is converted first; the comparison with
				// the list is on the resulting text.
				Result = AL4.AL4_system.Str(((double) (I)));
				if (X_list.IndexOf(Result) < 0) {
					return Result;
				}
			}
			return Result;
		}
		/// <summary>
		/// Runs once, before the first use of the class's statics, so DATA is in place before any
		/// info query reads DATA.Count. DATA is built from a one-element array holding an empty
		/// string.
		/// </summary>
		static C_Target() {
			First_localize_item_C_Target = 222;
			string[] temp = new string[] {
				""};
			DATA = new AL4.FixAStr(temp);
		}
	}
}
