/*
 * Describes a dialog form's fields to a runtime type-information layer, builds instances of the
 * form, and provides one static routine that finds where two line arrays first differ. The RTTI_
 * methods map a field index from 0 to 94 to a name, to a set of per-field codes, and to typed get
 * and set accessors, so they all share one numbering and a field change means editing every
 * switch. New builds an instance, wires its hard and weak references, then fills simple fields
 * before reference-holding ones. init_class_C_Ask_overwrite must run before NONE_obj_instance is
 * used, since that reads the NONE object it creates. M_find_1st_diff walks the two arrays in step,
 * folding runs of blank lines, and appends the line and column of the first difference to a
 * coordinate list.
 */
using System;
using AL4;
namespace EvviTor
{
/// <summary>
/// Extends C_Form_common; field indices 72 to 94 follow the order of the fields this class declares
/// below, from Called_by_ to DATA.
/// </summary>
public class C_Ask_overwrite : C_Form_common
{
/// <summary>
/// Constant type code; it is not computed from the field list, so editing fields leaves it
/// unchanged.
/// </summary>
public override int RTTI_object_type() { return 24; }
/// <summary>
/// Equals the number of cases in RTTI_object_field_name: indices 0 to 94 give 95, so a caller
/// counting up to this bound reaches every named index.
/// </summary>
public override int RTTI_object_field_count() { return 95; }
/// <summary>
/// Any index outside 0 to 94 returns an empty string instead of throwing. Names are not unique
/// across indices: DATA appears at 66, 71 and 94.
/// </summary>
public override string RTTI_object_field_name(int index)
 {
  switch(index)
  {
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
    // Second occurrence of the name DATA; 66 and 94 carry it too, and RTTI_object_info_field
    // reports all three as arrays counted from the same static DATA.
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
    case 73: return "Button_overwrite";
    case 74: return "Button_skip";
    case 75: return "Button_rename_source";
    case 76: return "Button_rename_dest";
    case 77: return "Preview_box";
    case 78: return "Timer_invalid";
    case 79: return "Label_message";
    case 80: return "Label_file";
    case 81: return "Button_cancel";
    case 82: return "Same_answer";
    case 83: return "Main_";
    case 84: return "Kind";
    case 85: return "shown_1st";
    case 86: return "Can_rename_dest";
    case 87: return "Path1";
    case 88: return "Path2";
    case 89: return "Preview1";
    case 90: return "Preview2";
    case 91: return "ask_previews";
    case 92: return "count_stop";
    case 93: return "is_down";
    case 94: return "DATA";
    default: return "";
  }
} // method
/// <summary>
/// What picks the attribute. What 0 gives a per-field code. What 1 is 1 exactly for the fields
/// whose What 4 returns a live Count. What 2 is 1 only for the three DATA entries. What 3 is a 0 or
/// 1 flag. What 4 gives the current element count for array fields and 0 for the rest. Any other
/// What, or an index above 94, ends at the final return 0.
/// </summary>
public override int RTTI_object_info_field(int index, int What)
 {
  switch(index)
   {
    // The What 0 codes repeat by field type as seen through the accessors: every field
    // RTTI_object_set_string accepts reports 5, every field RTTI_object_set_bool accepts reports
    // 179, every field RTTI_object_set_real accepts reports 4, and most fields RTTI_object_set_int
    // accepts report 3.
    case 0: switch(What)
            {
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 1: switch(What)
            {
              case 0: return 75;
              case 1: return 1;
              case 2: return 0;
              case 3: return 1;
              // Child is a dynamic array, so this value follows its present length at run time,
              // unlike the fixed answers around it.
              case 4: return F_Child.Count;
            } break;
    case 2: switch(What)
            {
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 3: switch(What)
            {
              case 0: return 68;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 4: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 5: switch(What)
            {
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 6: switch(What)
            {
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 7: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 8: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 9: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 10: switch(What)
            {
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 11: switch(What)
            {
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 12: switch(What)
            {
              case 0: return 263;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 13: switch(What)
            {
              case 0: return 4;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 14: switch(What)
            {
              case 0: return 4;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 15: switch(What)
            {
              case 0: return 4;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 16: switch(What)
            {
              case 0: return 4;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 17: switch(What)
            {
              case 0: return 263;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0;
              // local_monitors is also an array, so What 1 is 1 and What 4 reads its current
              // Count.
              case 4: return F_local_monitors.Count;
            } break;
    case 18: switch(What)
            {
              case 0: return 75;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 19: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 20: switch(What)
            {
              // reason_closing is written through a byte cast in RTTI_object_set_int, and its What
              // 0 code differs from the 3 reported by the plain integer fields.
              case 0: return 231;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 21: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 22: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 23: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 24: switch(What)
            {
              case 0: return 70;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 25: switch(What)
            {
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 26: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 27: switch(What)
            {
              case 0: return 3;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0;
              // The columns, aliases and aligns arrays report the codes of integer, string and
              // bool fields respectively, each with its own live Count.
              case 4: return F_columns.Count;
            } break;
    case 28: switch(What)
            {
              case 0: return 5;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0;
              case 4: return F_aliases.Count;
            } break;
    case 29: switch(What)
            {
              case 0: return 179;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0;
              case 4: return F_aligns.Count;
            } break;
    case 30: switch(What)
            {
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 31: switch(What)
            {
              case 0: return 77;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 32: switch(What)
            {
              case 0: return 77;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 33: switch(What)
            {
              case 0: return 4;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 34: switch(What)
            {
              case 0: return 240;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 35: switch(What)
            {
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 36: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 37: switch(What)
            {
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 38: switch(What)
            {
              case 0: return 237;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 39: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 40: switch(What)
            {
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 41: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 42: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 43: switch(What)
            {
              case 0: return 75;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0;
              case 4: return F_grayable.Count;
            } break;
    case 44: switch(What)
            {
              case 0: return 75;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0;
              case 4: return F_can_hide.Count;
            } break;
    case 45: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 46: switch(What)
            {
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 47: switch(What)
            {
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 48: switch(What)
            {
              case 0: return 237;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 49: switch(What)
            {
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 50: switch(What)
            {
              case 0: return 75;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0;
              case 4: return F_stack_senders.Count;
            } break;
    case 51: switch(What)
            {
              case 0: return 237;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0;
              case 4: return F_stack_kinds.Count;
            } break;
    case 52: switch(What)
            {
              // queue_events and handling_events share code 241 and both report live counts;
              // Do_init_fields_not_simple builds both with St_event_q's NONE reference.
              case 0: return 241;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0;
              case 4: return F_queue_events.Count;
            } break;
    case 53: switch(What)
            {
              case 0: return 241;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0;
              case 4: return F_handling_events.Count;
            } break;
    case 54: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 55: switch(What)
            {
              case 0: return 238;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 56: switch(What)
            {
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 57: switch(What)
            {
              case 0: return 70;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 58: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 59: switch(What)
            {
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 60: switch(What)
            {
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 61: switch(What)
            {
              case 0: return 75;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 62: switch(What)
            {
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 63: switch(What)
            {
              case 0: return 262;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 64: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 65: switch(What)
            {
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 66: switch(What)
            {
              case 0: return 5;
              case 1: return 1;
              case 2: return 1;
              case 3: return 1;
              // DATA is static, so this count is the same for every instance, including the NONE
              // and dummy objects.
              case 4: return DATA.Count;
            } break;
    case 67: switch(What)
            {
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 68: switch(What)
            {
              case 0: return 75;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 69: switch(What)
            {
              case 0: return 75;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 70: switch(What)
            {
              case 0: return 93;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 71: switch(What)
            {
              case 0: return 5;
              case 1: return 1;
              case 2: return 1;
              case 3: return 1;
              // Same answers as index 66, because both read the one static DATA.
              case 4: return DATA.Count;
            } break;
    case 72: switch(What)
            {
              case 0: return 70;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 73: switch(What)
            {
              case 0: return 77;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 74: switch(What)
            {
              case 0: return 77;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 75: switch(What)
            {
              case 0: return 77;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 76: switch(What)
            {
              case 0: return 77;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 77: switch(What)
            {
              case 0: return 85;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 78: switch(What)
            {
              case 0: return 93;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 79: switch(What)
            {
              case 0: return 76;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 80: switch(What)
            {
              case 0: return 81;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 81: switch(What)
            {
              case 0: return 77;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 82: switch(What)
            {
              case 0: return 78;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 83: switch(What)
            {
              case 0: return 6;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 84: switch(What)
            {
              case 0: return 189;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 85: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 86: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 87: switch(What)
            {
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 88: switch(What)
            {
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 89: switch(What)
            {
              case 0: return 31;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 90: switch(What)
            {
              case 0: return 31;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1;
              case 4: return 0;
            } break;
    case 91: switch(What)
            {
              case 0: return 31;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0;
              // ask_previews is this class's only array field, so it is the only index at 72 or
              // above whose What 4 changes at run time.
              case 4: return F_ask_previews.Count;
            } break;
    case 92: switch(What)
            {
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 93: switch(What)
            {
              case 0: return 179;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0;
              case 4: return 0;
            } break;
    case 94: switch(What)
            {
              case 0: return 5;
              case 1: return 1;
              case 2: return 1;
              case 3: return 1;
              // Third DATA entry, again counting the shared static array.
              case 4: return DATA.Count;
            } break;
   } // index
  // Reached when What is outside 0 to 4 for a listed index, since each inner switch breaks out, or
  // when the index is not listed.
  return 0;
 }
/// <summary>
/// Returns the value of a string field. Fields of other types and unknown indices return an empty
/// string, so an empty result cannot tell a blank string from a non-string field. Index_in_array is
/// never read, so string arrays such as aliases and DATA cannot be read element by element here.
/// </summary>
public override string RTTI_object_get_string(int index, int Index_in_array)
{ 
  switch(index)
   {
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
    // DATA is a string array, but this accessor does not index into it and returns empty.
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
    case 87: return F_Path1;
    case 88: return F_Path2;
    case 89: return "";
    case 90: return "";
    case 91: return "";
    case 92: return "";
    case 93: return "";
    case 94: return "";
    default: return "";
   } 
} // method
/// <summary>
/// Assigns a bool field and returns true. Any other index changes nothing and returns false.
/// Index_in_array is not read, so the aligns array at 29 cannot be written through this method.
/// </summary>
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
 {
  switch(index)
   {
    case 0: return false;
    case 1: return false;
    case 2: return false;
    case 3: return false;
    case 4: F_in_construct = Value; return true;
    case 5: return false;
    case 6: return false;
    case 7: F_No_frame = Value; return true;
    case 8: F_No_borders = Value; return true;
    case 9: F_Custom_colors = Value; return true;
    case 10: return false;
    case 11: return false;
    case 12: return false;
    case 13: return false;
    case 14: return false;
    case 15: return false;
    case 16: return false;
    case 17: return false;
    case 18: return false;
    case 19: F_local_form_visible = Value; return true;
    case 20: return false;
    case 21: F_Do_not_close = Value; return true;
    case 22: F_is_closed = Value; return true;
    case 23: F_Closed = Value; return true;
    case 24: return false;
    case 25: return false;
    case 26: F_tracking_menu_sel = Value; return true;
    case 27: return false;
    case 28: return false;
    case 29: return false;
    case 30: return false;
    case 31: return false;
    case 32: return false;
    case 33: return false;
    case 34: return false;
    case 35: return false;
    case 36: F_any_change_handling = Value; return true;
    case 37: return false;
    case 38: return false;
    case 39: F_need_any_change = Value; return true;
    case 40: return false;
    case 41: F_any_change_while_suspended = Value; return true;
    case 42: F_adjust_horizontal_controls = Value; return true;
    case 43: return false;
    case 44: return false;
    case 45: F_Can_stop_long_operation = Value; return true;
    case 46: return false;
    case 47: return false;
    case 48: return false;
    case 49: return false;
    case 50: return false;
    case 51: return false;
    case 52: return false;
    case 53: return false;
    case 54: F_loaded_bounds = Value; return true;
    case 55: return false;
    case 56: return false;
    case 57: return false;
    case 58: F_Ready = Value; return true;
    case 59: return false;
    case 60: return false;
    case 61: return false;
    case 62: return false;
    case 63: return false;
    case 64: F_Ask_app_name = Value; return true;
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
    case 85: F_shown_1st = Value; return true;
    case 86: F_Can_rename_dest = Value; return true;
    case 87: return false;
    case 88: return false;
    case 89: return false;
    case 90: return false;
    case 91: return false;
    case 92: return false;
    case 93: F_is_down = Value; return true;
    case 94: return false;
    default: return false;
   } // index
} // method
/// <summary>
/// Takes a long for every integer field. Fields written through a (byte) cast keep only the low 8
/// bits in an unchecked context, so a Value of 300 becomes 44 (300 minus 256). Non-integer indices
/// return false without changes.
/// </summary>
public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
 {
  switch(index)
   {
    case 0: return false;
    case 1: return false;
    case 2: F_Handle = Value; return true;
    case 3: return false;
    case 4: return false;
    case 5: F_local_window_handle = Value; return true;
    case 6: return false;
    case 7: return false;
    case 8: return false;
    case 9: return false;
    case 10: F_Custom_foreground = Value; return true;
    case 11: F_Custom_background = Value; return true;
    case 12: return false;
    case 13: return false;
    case 14: return false;
    case 15: return false;
    case 16: return false;
    case 17: return false;
    case 18: return false;
    case 19: return false;
    // reason_closing wraps rather than rejecting values outside 0 to 255, and true is still
    // returned.
    case 20: F_reason_closing = (byte)Value; return true;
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
    case 35: F_count_sel_change = Value; return true;
    case 36: return false;
    case 37: F_level_event = Value; return true;
    case 38: F_level_inc_on_event_kind = (byte)Value; return true;
    case 39: return false;
    case 40: F_suspended_count = Value; return true;
    case 41: return false;
    case 42: return false;
    case 43: return false;
    case 44: return false;
    case 45: return false;
    case 46: F_In_long_operation = Value; return true;
    case 47: return false;
    case 48: F_Current_event = (byte)Value; return true;
    case 49: return false;
    case 50: return false;
    case 51: return false;
    case 52: return false;
    case 53: return false;
    case 54: return false;
    case 55: F_local_form_state = (byte)Value; return true;
    case 56: F_in_process_count = Value; return true;
    case 57: return false;
    case 58: return false;
    case 59: return false;
    case 60: F_total_adj = Value; return true;
    case 61: return false;
    case 62: F_anchoring = Value; return true;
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
    // Kind is declared as byte below; a Value of -1 stores 255 in an unchecked context.
    case 84: F_Kind = (byte)Value; return true;
    case 85: return false;
    case 86: return false;
    case 87: return false;
    case 88: return false;
    case 89: return false;
    case 90: return false;
    case 91: return false;
    case 92: F_count_stop = Value; return true;
    case 93: return false;
    case 94: return false;
    default: return false;
   } // index
} // method
/// <summary>
/// Only five indices accept a real: want_width, want_height, min_w, min_h and r_vertical_wheel.
/// Every other index returns false. Values are stored exactly as passed in.
/// </summary>
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
 {
  switch(index)
   {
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
    case 13: F_want_width = Value; return true;
    case 14: F_want_height = Value; return true;
    case 15: F_min_w = Value; return true;
    case 16: F_min_h = Value; return true;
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
    case 33: F_r_vertical_wheel = Value; return true;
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
    default: return false;
   } // index
} // method
/// <summary>
/// Unlike the other setters, matched cases break out of the switch and reach the shared return true
/// at the end, while unmatched ones return false directly. Do_init_fields_simple starts each of
/// these fields as an empty string.
/// </summary>
public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
 {
  switch(index)
   {
    case 0: F_Alias = Value; break;
    case 1: return false;
    case 2: return false;
    case 3: return false;
    case 4: return false;
    case 5: return false;
    case 6: F_local_caption = Value; break;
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
    case 25: F_menu_alias = Value; break;
    case 26: return false;
    case 27: return false;
    case 28: return false;
    case 29: return false;
    case 30: F_Current_column = Value; break;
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
    case 47: F_how_to_handle = Value; break;
    case 48: return false;
    case 49: F_Alias_current_event = Value; break;
    case 50: return false;
    case 51: return false;
    case 52: return false;
    case 53: return false;
    case 54: return false;
    case 55: return false;
    case 56: return false;
    case 57: return false;
    case 58: return false;
    case 59: F_Answer = Value; break;
    case 60: return false;
    case 61: return false;
    case 62: return false;
    case 63: return false;
    case 64: return false;
    case 65: F_Ask_caption = Value; break;
    case 66: return false;
    case 67: F_Hint = Value; break;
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
    case 87: F_Path1 = Value; break;
    case 88: F_Path2 = Value; break;
    case 89: return false;
    case 90: return false;
    case 91: return false;
    case 92: return false;
    case 93: return false;
    case 94: return false;
    default: return false;
   } // index
// Reached only from a case that assigned a field.
return true;
} // method
/// <summary>
/// Builds a fully initialised instance and hands out its hard reference. The constructor has
/// already created the methods object, so Do can be used before the object is returned.
/// </summary>
public static AL4.Ref_obj New()
       {
         C_Ask_overwrite Result = new C_Ask_overwrite();
         // The hard link gets argument 0 here, whereas New_nofields passes 2; the weak link gets 1
         // in both.
         Result.hard_link = new Ref_obj(Result, 0);
         Result.weak_link = new Ref_obj(Result, 1);
         // Write starts as the object itself; in this class only init_class_C_Ask_overwrite points
         // write at a different object.
         Result.Write = Result;
         // The methods object is bound to the instance through the weak link's target, not through
         // the hard reference that is returned.
         Result.Do.This_obj = Result.weak_link.Obj;
         // Both initialisers run before the reference is returned, so the collections read by What
         // 4 counts already exist when any caller can query them.
         Do_init_fields_simple(Result);
         Do_init_fields_not_simple(Result);
         return Result.hard_link;
       }
/// <summary>
/// Sets each value-typed and string field to its starting value. Can_stop_long_operation,
/// Ask_app_name and shown_1st start true; every other flag here starts false.
/// </summary>
public static void Do_init_fields_simple(C_Ask_overwrite Result)
{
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
  // Starting value of how_to_handle; it is stored as given and can be read or replaced through
  // index 47 of the string accessors.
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
  Result.F_Hint = "";
  Result.F_Kind = 0;
  Result.F_shown_1st = true;
  Result.F_Can_rename_dest = false;
  Result.F_Path1 = "";
  Result.F_Path2 = "";
  Result.F_count_stop = 0;
  Result.F_is_down = false;
} // method
 /// <summary>
 /// Gives each reference field either the NONE reference of its target class or a new empty array
 /// or structure, so none of the fields assigned here is left null. Object arrays are built with
 /// the NONE reference of their element class.
 /// </summary>
 public static void Do_init_fields_not_simple(C_Ask_overwrite Result)
  {
    // Child uses C_Control's NONE reference, the same element reference as grayable, can_hide and
    // stack_senders.
    Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
    Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
    // The bounds rectangle, Key and Ask_size get a new structure for each form instead of a shared
    // NONE reference.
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
    // Called_by_ and the controls that follow start as their classes' NONE references, so reading
    // one before it is assigned yields a NONE object rather than null.
    Result.F_Called_by_ = C_Form.NoneObj_C_Form.hard_link;
    Result.F_Button_overwrite = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Button_skip = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Button_rename_source = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Button_rename_dest = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Preview_box = C_Paintbox.NoneObj_C_Paintbox.hard_link;
    Result.F_Timer_invalid = C_Timer.NoneObj_C_Timer.hard_link;
    Result.F_Label_message = C_Label.NoneObj_C_Label.hard_link;
    Result.F_Label_file = C_Memo.NoneObj_C_Memo.hard_link;
    Result.F_Button_cancel = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Same_answer = C_Checkbox.NoneObj_C_Checkbox.hard_link;
    Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
    Result.F_Preview1 = C_Preview.NoneObj_C_Preview.hard_link;
    Result.F_Preview2 = C_Preview.NoneObj_C_Preview.hard_link;
    Result.F_ask_previews = new DynAObjHard(C_Preview.NoneObj_C_Preview.hard_link);
  }//method
/// <summary>
/// Builds an instance without running either field initialiser. Reference fields stay null except
/// F_Path1 and F_Path2, whose declarations set them to empty strings. Value fields keep language
/// defaults, so shown_1st is false here but true after New. In this class it is used only for the
/// NONE and dummy objects.
/// </summary>
public static AL4.Ref_obj New_nofields()
       {
         C_Ask_overwrite Result = new C_Ask_overwrite();
         Result.hard_link = new Ref_obj(Result, 2);
         Result.weak_link = new Ref_obj(Result, 1);
         Result.Write = Result;
         Result.Do.This_obj = Result.weak_link.Obj;
         return Result.hard_link;
       }

/// <summary>
/// Same as New; ownership by owner is attached afterwards to the object behind the returned hard
/// reference.
/// </summary>
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
       {
         AL4.Ref_obj Result = New();
         Result.Obj.Owned_by(owner);
         return Result;
       }

/// <summary>
/// Creates the class's NONE object and a dummy companion. It must run before
/// NoneObj_C_Ask_overwrite or NONE_obj_instance is used, since both static fields start null.
/// </summary>
public static void init_class_C_Ask_overwrite()       
{
  NoneObj_C_Ask_overwrite = (C_Ask_overwrite)New_nofields().Obj;
  // The -1 count and the Is_NONE_object flag set this object apart from those built by New, whose
  // hard link is created with argument 0.
  NoneObj_C_Ask_overwrite.hard_link.Count = -1;
  NoneObj_C_Ask_overwrite.Is_NONE_object = true;
  DummyObj_C_Ask_overwrite = (C_Ask_overwrite)New_nofields().Obj;
  // Because the Write getter returns write, code that writes through Write on the NONE object
  // changes the dummy instead.
  NoneObj_C_Ask_overwrite.write = DummyObj_C_Ask_overwrite;
  // Both objects get a Noneclass_C_Ask_overwrite bound to themselves, replacing the
  // Methods_C_Ask_overwrite that the constructor made.
  NoneObj_C_Ask_overwrite.DO = new Noneclass_C_Ask_overwrite(NoneObj_C_Ask_overwrite);
  DummyObj_C_Ask_overwrite.DO = new Noneclass_C_Ask_overwrite(DummyObj_C_Ask_overwrite);
}
/// <summary>
/// Returns the base class's NONE object, not this class's.
/// </summary>
public override AL4_object NONE_base_obj() { return NoneObj_C_Form_common; }
/// <summary>
/// Throws a NullReferenceException if called before init_class_C_Ask_overwrite, because
/// NoneObj_C_Ask_overwrite is still null then.
/// </summary>
public override AL4.Ref_obj NONE_obj_instance() 
        { return NoneObj_C_Ask_overwrite.hard_link; }

/// <summary>
/// Set to 370 by the static constructor before any static member of the class is touched.
/// </summary>
public static int First_localize_item_C_Ask_overwrite;
public static C_Ask_overwrite NoneObj_C_Ask_overwrite;
public static C_Ask_overwrite DummyObj_C_Ask_overwrite;
/// <summary>
/// Typed view of write. New sets write to the instance itself, and init_class_C_Ask_overwrite sets
/// it to the dummy for the NONE object. The getter's cast throws InvalidCastException if write
/// holds an object of another class.
/// </summary>
public C_Ask_overwrite Write
       { get { return (C_Ask_overwrite)write; }
         set { write = value; }
       }
/// <summary>
/// Index 72; starts as C_Form's NONE reference in New, and none of the RTTI setters accepts it.
/// </summary>
public Ref_obj F_Called_by_;
/// <summary>
/// The button references here and Button_cancel (indices 73 to 76 and 81) start as C_Button's NONE
/// reference in New and have no RTTI setter.
/// </summary>
public Ref_obj F_Button_overwrite;
public Ref_obj F_Button_skip;
public Ref_obj F_Button_rename_source;
public Ref_obj F_Button_rename_dest;
public Ref_obj F_Preview_box;
public Ref_obj F_Timer_invalid;
public Ref_obj F_Label_message;
public Ref_obj F_Label_file;
public Ref_obj F_Button_cancel;
public Ref_obj F_Same_answer;
public Ref_obj F_Main_;
/// <summary>
/// Index 84; set through RTTI_object_set_int with a byte cast, starting at 0.
/// </summary>
public byte F_Kind;
/// <summary>
/// Starts true in New but false in objects from New_nofields, which skip field initialisation.
/// </summary>
public bool F_shown_1st;
public bool F_Can_rename_dest;
/// <summary>
/// Preview1 and Preview2 (indices 89 and 90) start as C_Preview's NONE reference and can be changed
/// only by direct assignment, not through the RTTI setters.
/// </summary>
public Ref_obj F_Preview1;
public Ref_obj F_Preview2;
/// <summary>
/// Index 91; RTTI_object_info_field reports its live Count.
/// </summary>
public DynAObjHard F_ask_previews;
/// <summary>
/// Index 92; a long written through RTTI_object_set_int, starting at 0.
/// </summary>
public long F_count_stop;
public bool F_is_down;
/// <summary>
/// Static text table filled by the static constructor; every instance shares it, and it is reported
/// at indices 66, 71 and 94.
/// </summary>
public static FixAStr DATA;
/// <summary>
/// Casts DO on every access. After init_class_C_Ask_overwrite, the NONE and dummy objects hold a
/// Noneclass_C_Ask_overwrite there instead.
/// </summary>
public Methods_C_Ask_overwrite Do { get { return (Methods_C_Ask_overwrite)DO; } }

/// <summary>
/// Creating the methods object here means that even New_nofields only needs to set its This_obj.
/// </summary>
public C_Ask_overwrite()
{
  DO = new Methods_C_Ask_overwrite(this);
}

/// <summary>
/// Compares two line arrays in step. At the first pair of lines that differ it appends two
/// coordinates to X_coords: Y is the line in X_text1 and then in X_text2, X is the first differing
/// character column. Runs of lines that are empty after M_Trim are folded on both sides, and lines
/// are compared after M_TrimR. If every line matches, nothing is appended. Example: text1 [a, '',
/// '', bcd] against text2 [a, '', bXd] gives (Y 3, X 1) then (Y 2, X 1).
/// </summary>
public static void M_find_1st_diff(ArrayStr X_text1, ArrayStr X_text2, ArrayObjHard X_coords)
       { long v_j = 0;
         // Set after a blank pair so that further blank lines in X_text1 are skipped while X_text2
         // already sits on a non-blank line.
         bool v_blank_before = false;
         string v_s = "";
         string v_u = "";
         // Working coordinates. Each is replaced by a fresh St_coord before use and discarded in
         // finally, while X_coords receives clones of them.
         Ref_obj v_point = C_Preview_text.St_coord.New();
         Ref_obj v_point2 = C_Preview_text.St_coord.New();
         string v_t = "";
         long v_i = 0;
         try {
         v_blank_before = false;
         for(int v_x_4_ = 0; v_x_4_ < X_text1.Count; v_x_4_++)
         {
           v_s = X_text1.get_str(v_x_4_);
           // Both current lines are empty after M_Trim. The inner loop advances v_j past every
           // blank line in X_text2 starting at v_j, leaving it on the first non-blank line or at
           // X_text2.Count.
           if("".Equals(C_String_functions.M_Trim(v_s)) && "".Equals(C_String_functions.M_Trim(X_text2.get_str((int)v_j))))
           {
             v_blank_before = true;
             // imax with 0 keeps the start non-negative; v_j is never decremented in this method,
             // so the start is v_j itself.
             for(int v_x_5_ = (int)AL4_system.imax(v_j, 0); v_x_5_ <= X_text2.Count - 1; v_x_5_++)
             {
               v_u = X_text2.get_str(v_x_5_);
               if(!"".Equals(C_String_functions.M_Trim(v_u)))
               {
                 break;
               }
               // v_j moves only past blank lines, so when the loop breaks it indexes the first
               // non-blank one.
               v_j = v_x_5_ + 1;
             }
             continue;
           }
           // Further blank lines in X_text1 after a folded run are skipped without moving v_j, so
           // a run of three blank lines matches a run of one in X_text2.
           if(v_blank_before && "".Equals(C_String_functions.M_Trim(v_s)))
           {
             continue;
           }
           // blank_before resets so that only blank lines directly after a folded run are skipped;
           // a blank s reaching this point is compared like any other line.
           v_s = C_String_functions.M_TrimR(v_s);
           v_blank_before = false;
           // Equal lines advance X_text2 here, and the outer loop advances X_text1.
           if(C_String_functions.M_TrimR(X_text2.get_str((int)v_j)).Equals(v_s))
           {
             v_j = v_j + 1;
             continue;
           }
           // First unequal pair: the entry for line v_x_4_ of X_text1 is added with column 0,
           // which stays 0 unless a differing character is found below.
           AL4_object.Object_assign_hard(ref v_point, C_Preview_text.St_coord.New().Obj);
           ((C_Preview_text.St_coord)v_point.Obj.write).f_Y = v_x_4_;
           ((C_Preview_text.St_coord)v_point.Obj.write).f_X = 0;
           X_coords.Add(((Structure_any)v_point.Obj).Clone());
           // Second entry holds line v_j of X_text2, also starting at column 0.
           AL4_object.Object_assign_hard(ref v_point2, C_Preview_text.St_coord.New().Obj);
           ((C_Preview_text.St_coord)v_point2.Obj.write).f_Y = v_j;
           ((C_Preview_text.St_coord)v_point2.Obj.write).f_X = 0;
           X_coords.Add(((Structure_any)v_point2.Obj).Clone());
           // t keeps its trailing characters, but only the first s.Length positions are checked,
           // and s is already right-trimmed.
           v_t = X_text2.get_str((int)v_j);
           {
            // If s is empty, forlimit1 is -1 and the loop body never runs, so both columns stay 0.
            long forlimit1 = v_s.Length - 1;
            v_i = 0;
            for(; v_i <= forlimit1; v_i += 1)
            {
             // The first position where the single characters differ sets X on entries 0 and 1 of
             // X_coords, which are the two just added when X_coords started empty. Example: s
             // "bcd" and t "bXd" differ at 1.
             if(!AL4_system.Single_symbol(v_t, (int)v_i).Equals(AL4_system.Single_symbol(v_s, (int)v_i)))
             {
               ((C_Preview_text.St_coord)X_coords.get_obj(0).Obj.write).f_X = v_i;
               ((C_Preview_text.St_coord)X_coords.get_obj(1).Obj.write).f_X = v_i;
               return;
             }
            }
           } // for
           // No differing character within s, as when s is a prefix of t; both columns stay 0, and
           // the method still stops at this first unequal line.
           return;
         } // for
         // Every line of X_text1 matched, so X_coords gets no entries.
         return;
         }
         catch(OutOfMemoryException ex)
         {
           // Out-of-memory is reported through Any_exception and rethrown only when
           // Recursion_counter is above 1. Otherwise the method returns normally, with whatever
           // entries were already added to X_coords.
           AL4_system.Any_exception(ex);
           if(AL4_system.Recursion_counter > 1)
           {
             throw;
           }
         }
         finally
         {
          // Runs on every exit, including the early returns and a rethrow, and releases both
          // working coordinates.
          v_point.Discard_struct();
          v_point2.Discard_struct();
         }
       }

/// <summary>
/// Initialised at its declaration, so it is an empty string even in objects from New_nofields;
/// Do_init_fields_simple sets it again. It is index 87, readable and writable through the string
/// accessors, and F_Path2 is index 88.
/// </summary>
public string F_Path1 = "";
public string F_Path2 = "";
/// <summary>
/// Runs before the first use of any static member of the class, so DATA is set before
/// RTTI_object_info_field reads DATA.Count. The NONE and dummy statics are left to
/// init_class_C_Ask_overwrite.
/// </summary>
static C_Ask_overwrite()
{
First_localize_item_C_Ask_overwrite = 370;
// DATA holds one string, so its Count is 1; the text is joined by concatenation with line-feed
// characters.
DATA = new FixAStr(new string[]{
"Created form " + "does not contain a call to M_localize()" + 
  " for some controls." + '\x0A' + '\x0A' + "Display alias, name, caption:" + '\x0A' + 
  " " });
}
}//class
}//namespace
