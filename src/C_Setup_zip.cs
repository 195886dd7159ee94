/*
 * Defines a dialog type, derived from C_Dialog, that holds references to its labels, edit boxes,
 * combo boxes, buttons, a file dialog and a C_Color_commander object, and exposes its fields
 * through an index-based reflection table. Every RTTI_object_* override uses one numbering: 0–68
 * for inherited fields plus DATA at 66 and 68, 69–93 for the 25 control references declared here,
 * and 94 for DATA. New builds links and fills every field. New_nofields only builds links;
 * init_class_C_Setup_zip uses it to create the shared None and Dummy instances. A slash-split
 * helper and the nested St_archiver_setup record complete the type.
 */
using System;
using AL4;
namespace EvviTor {
public class C_Setup_zip : C_Dialog {
/// <summary>
/// Typed view of the inherited write reference. New points it at the object itself. On the shared
/// None instance, init_class_C_Setup_zip points it at the Dummy instance, so writes made through
/// Write on None land on Dummy instead.
/// </summary>
public C_Setup_zip Write { get {
return (C_Setup_zip)write;} set {
write = value;}}
/// <summary>
/// The control references below are RTTI indices 69–93, in declaration order.
/// Do_init_fields_not_simple starts each one at its class's shared NoneObj link rather than null.
/// No RTTI setter accepts these indices, so they can only be changed by direct assignment.
/// </summary>
public AL4.Ref_obj F_Label_1;
public AL4.Ref_obj F_Label_2;
public AL4.Ref_obj F_Label_3;
public AL4.Ref_obj F_Label_4;
public AL4.Ref_obj F_Path_unzip;
public AL4.Ref_obj F_Path_7z;
public AL4.Ref_obj F_Label_5;
public AL4.Ref_obj F_Close;
public AL4.Ref_obj F_Label_6;
public AL4.Ref_obj F_Path_rar;
public AL4.Ref_obj F_Dialog_sel;
public AL4.Ref_obj F_Open_zip_with;
public AL4.Ref_obj F_Open_7z_with;
public AL4.Ref_obj F_Open_rar_with;
public AL4.Ref_obj F_Label_e;
public AL4.Ref_obj F_Label_error;
public AL4.Ref_obj F_Open_tar_with;
public AL4.Ref_obj F_Label_8;
public AL4.Ref_obj F_Browse_zip;
public AL4.Ref_obj F_Browse_7z;
public AL4.Ref_obj F_Browse_rar;
public AL4.Ref_obj F_Test_unzip;
public AL4.Ref_obj F_Test_7z;
public AL4.Ref_obj F_Test_unrar;
public AL4.Ref_obj F_Main_;
/// <summary>
/// A constant, so every instance reports the same code, ordinary, None and Dummy alike.
/// </summary>
public override int RTTI_object_type() {
return 41; }
/// <summary>
/// Must stay one past the highest index the switches below handle (0–94). Adding a field means
/// raising this number and adding a case to every RTTI_object_* method with the same index.
/// </summary>
public override int RTTI_object_field_count() {
return 95; }
/// <summary>
/// Returns the field's name without its F_ prefix, and the empty string for any index outside 0–94.
/// Names are not unique, because 66, 68 and 94 all return DATA, so a name alone does not identify
/// one index.
/// </summary>
public override string RTTI_object_field_name(int index) {
switch (index) {
case 0: return ("Alias");
case 1: return ("Child");
case 2: return ("Handle");
case 3: return ("Screen_");
case 4: return ("in_construct");
case 5: return ("local_window_handle");
case 6: return ("local_caption");
case 7: return ("No_frame");
case 8: return ("No_borders");
case 9: return ("Custom_colors");
case 10: return ("Custom_foreground");
case 11: return ("Custom_background");
case 12: return ("local_form_bounds");
case 13: return ("want_width");
case 14: return ("want_height");
case 15: return ("min_w");
case 16: return ("min_h");
case 17: return ("local_monitors");
case 18: return ("sender_");
case 19: return ("local_form_visible");
case 20: return ("reason_closing");
case 21: return ("Do_not_close");
case 22: return ("is_closed");
case 23: return ("Closed");
case 24: return ("current_modal_dialog_");
case 25: return ("menu_alias");
case 26: return ("tracking_menu_sel");
case 27: return ("columns");
case 28: return ("aliases");
case 29: return ("aligns");
case 30: return ("Current_column");
case 31: return ("Default_button");
case 32: return ("Cancel_button");
case 33: return ("r_vertical_wheel");
case 34: return ("Key");
case 35: return ("count_sel_change");
case 36: return ("any_change_handling");
case 37: return ("level_event");
case 38: return ("level_inc_on_event_kind");
case 39: return ("need_any_change");
case 40: return ("suspended_count");
case 41: return ("any_change_while_suspended");
case 42: return ("adjust_horizontal_controls");
case 43: return ("grayable");
case 44: return ("can_hide");
case 45: return ("Can_stop_long_operation");
case 46: return ("In_long_operation");
case 47: return ("how_to_handle");
case 48: return ("Current_event");
case 49: return ("Alias_current_event");
case 50: return ("stack_senders");
case 51: return ("stack_kinds");
case 52: return ("queue_events");
case 53: return ("handling_events");
case 54: return ("loaded_bounds");
case 55: return ("local_form_state");
case 56: return ("in_process_count");
case 57: return ("parent_form_");
case 58: return ("Ready");
case 59: return ("Answer");
case 60: return ("total_adj");
case 61: return ("last_c");
case 62: return ("anchoring");
case 63: return ("Ask_size");
case 64: return ("Ask_app_name");
case 65: return ("Ask_caption");
// Inside this class the name DATA binds to this class's static DATA, so both this entry and 68
// describe that same array in RTTI_object_info_field.
case 66: return ("DATA");
case 67: return ("Center");
case 68: return ("DATA");
// From here to 93 the names follow the declaration order of the F_ control fields at the top of
// the class.
case 69: return ("Label_1");
case 70: return ("Label_2");
case 71: return ("Label_3");
case 72: return ("Label_4");
case 73: return ("Path_unzip");
case 74: return ("Path_7z");
case 75: return ("Label_5");
case 76: return ("Close");
case 77: return ("Label_6");
case 78: return ("Path_rar");
case 79: return ("Dialog_sel");
case 80: return ("Open_zip_with");
case 81: return ("Open_7z_with");
case 82: return ("Open_rar_with");
case 83: return ("Label_e");
case 84: return ("Label_error");
case 85: return ("Open_tar_with");
case 86: return ("Label_8");
case 87: return ("Browse_zip");
case 88: return ("Browse_7z");
case 89: return ("Browse_rar");
case 90: return ("Test_unzip");
case 91: return ("Test_7z");
case 92: return ("Test_unrar");
case 93: return ("Main_");
case 94: return ("DATA");}
// Reached only for an index outside 0–94.
return "";
}
/// <summary>
/// Answers question What about field index. What 0 gives a per-field code, and What 1 is 1 for
/// array-valued fields and 0 otherwise. What 2 is 1 only for the DATA entries, What 3 is a 0/1
/// flag, and What 4 gives an array field's current element count. Any unknown index or What gives
/// 0: non-array fields reach it through the default label, array fields by breaking out to the
/// final return.
/// </summary>
public override int RTTI_object_info_field(int index, int What) {
switch (index) {
case 0: {
 switch (What) {
// What 0 codes repeat by field type. Every string field answers 5, as Alias does here, and every
// bool field accepted by RTTI_object_set_bool answers 179. Every double accepted by
// RTTI_object_set_real answers 4, and every long that RTTI_object_set_int stores without narrowing
// answers 3. An array field answers its element's code, for example 5 for aliases and 179 for
// aligns.
case 0: return 5;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 1: {
 switch (What) {
// Child holds C_Control links and answers 75, the same code as sender_ and last_c, which also hold
// C_Control links.
case 0: return 75;
case 1: return 1;
case 2: return 0;
case 3: return 1;
// The count is read from F_Child at call time, so it follows children added after construction,
// for example 3 after three additions.
case 4: return F_Child.Count;
}
 break;
}
case 2: {
 switch (What) {
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 3: {
 switch (What) {
case 0: return 68;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 4: {
 switch (What) {
case 0: return 179;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 5: {
 switch (What) {
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 6: {
 switch (What) {
case 0: return 5;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 7: {
 switch (What) {
case 0: return 179;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 8: {
 switch (What) {
case 0: return 179;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 9: {
 switch (What) {
case 0: return 179;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 10: {
 switch (What) {
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 11: {
 switch (What) {
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 12: {
 switch (What) {
// local_form_bounds and local_monitors (17) both answer 263. The first holds one St_rect and the
// second an array of them, which What 1 tells apart.
case 0: return 263;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 13: {
 switch (What) {
case 0: return 4;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 14: {
 switch (What) {
case 0: return 4;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 15: {
 switch (What) {
case 0: return 4;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 16: {
 switch (What) {
case 0: return 4;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 17: {
 switch (What) {
case 0: return 263;
case 1: return 1;
case 2: return 0;
case 3: return 0;
case 4: return F_local_monitors.Count;
}
 break;
}
case 18: {
 switch (What) {
case 0: return 75;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 19: {
 switch (What) {
case 0: return 179;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 20: {
 switch (What) {
case 0: return 231;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 21: {
 switch (What) {
case 0: return 179;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 22: {
 switch (What) {
case 0: return 179;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 23: {
 switch (What) {
case 0: return 179;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 24: {
 switch (What) {
case 0: return 70;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 25: {
 switch (What) {
case 0: return 5;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 26: {
 switch (What) {
case 0: return 179;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 27: {
 switch (What) {
case 0: return 3;
case 1: return 1;
case 2: return 0;
case 3: return 0;
case 4: return F_columns.Count;
}
 break;
}
case 28: {
 switch (What) {
case 0: return 5;
case 1: return 1;
case 2: return 0;
case 3: return 0;
case 4: return F_aliases.Count;
}
 break;
}
case 29: {
 switch (What) {
case 0: return 179;
case 1: return 1;
case 2: return 0;
case 3: return 0;
case 4: return F_aligns.Count;
}
 break;
}
case 30: {
 switch (What) {
case 0: return 5;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 31: {
 switch (What) {
case 0: return 77;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 32: {
 switch (What) {
case 0: return 77;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 33: {
 switch (What) {
case 0: return 4;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 34: {
 switch (What) {
case 0: return 240;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 35: {
 switch (What) {
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 36: {
 switch (What) {
case 0: return 179;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 37: {
 switch (What) {
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 38: {
 switch (What) {
case 0: return 237;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 39: {
 switch (What) {
case 0: return 179;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 40: {
 switch (What) {
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 41: {
 switch (What) {
case 0: return 179;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 42: {
 switch (What) {
case 0: return 179;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 43: {
 switch (What) {
case 0: return 75;
case 1: return 1;
case 2: return 0;
case 3: return 0;
case 4: return F_grayable.Count;
}
 break;
}
case 44: {
 switch (What) {
case 0: return 75;
case 1: return 1;
case 2: return 0;
case 3: return 0;
case 4: return F_can_hide.Count;
}
 break;
}
case 45: {
 switch (What) {
case 0: return 179;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 46: {
 switch (What) {
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 47: {
 switch (What) {
case 0: return 5;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 48: {
 switch (What) {
case 0: return 237;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 49: {
 switch (What) {
case 0: return 5;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 50: {
 switch (What) {
case 0: return 75;
case 1: return 1;
case 2: return 0;
case 3: return 0;
case 4: return F_stack_senders.Count;
}
 break;
}
case 51: {
 switch (What) {
case 0: return 237;
case 1: return 1;
case 2: return 0;
case 3: return 0;
case 4: return F_stack_kinds.Count;
}
 break;
}
case 52: {
 switch (What) {
case 0: return 241;
case 1: return 1;
case 2: return 0;
case 3: return 0;
case 4: return F_queue_events.Count;
}
 break;
}
case 53: {
 switch (What) {
case 0: return 241;
case 1: return 1;
case 2: return 0;
case 3: return 0;
case 4: return F_handling_events.Count;
}
 break;
}
case 54: {
 switch (What) {
case 0: return 179;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 55: {
 switch (What) {
case 0: return 238;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 56: {
 switch (What) {
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 57: {
 switch (What) {
case 0: return 70;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 58: {
 switch (What) {
case 0: return 179;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 59: {
 switch (What) {
case 0: return 5;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 60: {
 switch (What) {
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 61: {
 switch (What) {
case 0: return 75;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 62: {
 switch (What) {
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: default: return 0;
}
 break;
}
case 63: {
 switch (What) {
case 0: return 262;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 64: {
 switch (What) {
case 0: return 179;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 65: {
 switch (What) {
case 0: return 5;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
// Only the DATA entries (66, 68 and 94) answer 1 for What 2. All three report the Count of this
// class's static DATA.
case 66: {
 switch (What) {
case 0: return 5;
case 1: return 1;
case 2: return 1;
case 3: return 1;
case 4: return DATA.Count;
}
 break;
}
case 67: {
 switch (What) {
case 0: return 179;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 68: {
 switch (What) {
case 0: return 5;
case 1: return 1;
case 2: return 1;
case 3: return 1;
case 4: return DATA.Count;
}
 break;
}
// The control fields share codes with their class: 76 for every C_Label, 79 for the three C_Edit
// paths, 77 for every C_Button (including Default_button and Cancel_button), and 82 for the four
// C_Combo selectors.
case 69: {
 switch (What) {
case 0: return 76;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 70: {
 switch (What) {
case 0: return 76;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 71: {
 switch (What) {
case 0: return 76;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 72: {
 switch (What) {
case 0: return 76;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 73: {
 switch (What) {
case 0: return 79;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 74: {
 switch (What) {
case 0: return 79;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 75: {
 switch (What) {
case 0: return 76;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 76: {
 switch (What) {
case 0: return 77;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 77: {
 switch (What) {
case 0: return 76;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 78: {
 switch (What) {
case 0: return 79;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 79: {
 switch (What) {
case 0: return 91;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 80: {
 switch (What) {
case 0: return 82;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 81: {
 switch (What) {
case 0: return 82;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 82: {
 switch (What) {
case 0: return 82;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 83: {
 switch (What) {
case 0: return 76;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 84: {
 switch (What) {
case 0: return 76;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 85: {
 switch (What) {
case 0: return 82;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 86: {
 switch (What) {
case 0: return 76;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 87: {
 switch (What) {
case 0: return 77;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 88: {
 switch (What) {
case 0: return 77;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 89: {
 switch (What) {
case 0: return 77;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 90: {
 switch (What) {
case 0: return 77;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 91: {
 switch (What) {
case 0: return 77;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 92: {
 switch (What) {
case 0: return 77;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 93: {
 switch (What) {
case 0: return 6;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: default: return 0;
}
 break;
}
case 94: {
 switch (What) {
case 0: return 5;
case 1: return 1;
case 2: return 1;
case 3: return 1;
case 4: return DATA.Count;
}
 break;
}}
// Reached for an index outside 0–94, and for an array field asked a What above 4.
return 0; }
/// <summary>
/// Returns the current value of the string fields 0, 6, 25, 30, 47, 49, 59 and 65, and the empty
/// string for every other index. Index_in_array is not read, so the entries of the string array
/// DATA come back empty.
/// </summary>
public override string RTTI_object_get_string(int index, int Index_in_array) {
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
case 67: return "";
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
case 94: return "";}
// Reached only for an index outside 0–94.
return ""; }
/// <summary>
/// Stores Value and returns true only for the non-array fields whose info code is 179. For those
/// fields this is exactly the set of cases below that assign. Any other index, including the bool
/// array aligns (29), returns false and changes nothing. Index_in_array is not read.
/// </summary>
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
switch (index) {
case 0: { return false;}
case 1: { return false;}
case 2: { return false;}
case 3: { return false;}
// A true result means the field now holds Value. The method does nothing else, so any reaction to
// the change is up to the caller.
case 4: { F_in_construct = Value; return true;}
case 5: { return false;}
case 6: { return false;}
case 7: { F_No_frame = Value; return true;}
case 8: { F_No_borders = Value; return true;}
case 9: { F_Custom_colors = Value; return true;}
case 10: { return false;}
case 11: { return false;}
case 12: { return false;}
case 13: { return false;}
case 14: { return false;}
case 15: { return false;}
case 16: { return false;}
case 17: { return false;}
case 18: { return false;}
case 19: { F_local_form_visible = Value; return true;}
case 20: { return false;}
case 21: { F_Do_not_close = Value; return true;}
case 22: { F_is_closed = Value; return true;}
case 23: { F_Closed = Value; return true;}
case 24: { return false;}
case 25: { return false;}
case 26: { F_tracking_menu_sel = Value; return true;}
case 27: { return false;}
case 28: { return false;}
case 29: { return false;}
case 30: { return false;}
case 31: { return false;}
case 32: { return false;}
case 33: { return false;}
case 34: { return false;}
case 35: { return false;}
case 36: { F_any_change_handling = Value; return true;}
case 37: { return false;}
case 38: { return false;}
case 39: { F_need_any_change = Value; return true;}
case 40: { return false;}
case 41: { F_any_change_while_suspended = Value; return true;}
case 42: { F_adjust_horizontal_controls = Value; return true;}
case 43: { return false;}
case 44: { return false;}
case 45: { F_Can_stop_long_operation = Value; return true;}
case 46: { return false;}
case 47: { return false;}
case 48: { return false;}
case 49: { return false;}
case 50: { return false;}
case 51: { return false;}
case 52: { return false;}
case 53: { return false;}
case 54: { F_loaded_bounds = Value; return true;}
case 55: { return false;}
case 56: { return false;}
case 57: { return false;}
case 58: { F_Ready = Value; return true;}
case 59: { return false;}
case 60: { return false;}
case 61: { return false;}
case 62: { return false;}
case 63: { return false;}
case 64: { F_Ask_app_name = Value; return true;}
case 65: { return false;}
case 66: { return false;}
case 67: { F_Center = Value; return true;}
case 68: { return false;}
case 69: { return false;}
case 70: { return false;}
case 71: { return false;}
case 72: { return false;}
case 73: { return false;}
case 74: { return false;}
case 75: { return false;}
case 76: { return false;}
case 77: { return false;}
case 78: { return false;}
case 79: { return false;}
case 80: { return false;}
case 81: { return false;}
case 82: { return false;}
case 83: { return false;}
case 84: { return false;}
case 85: { return false;}
case 86: { return false;}
case 87: { return false;}
case 88: { return false;}
case 89: { return false;}
case 90: { return false;}
case 91: { return false;}
case 92: { return false;}
case 93: { return false;}
case 94: { return false;}}
// Reached only for an index outside 0–94.
return false; }
/// <summary>
/// Accepts the scalar fields with info code 3, which are stored unchanged, and the four byte fields
/// 20, 38, 48 and 55, which are narrowed. It returns false for every other index, including the
/// long array columns (27). Index_in_array is not read.
/// </summary>
public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
switch (index) {
case 0: { return false;}
case 1: { return false;}
// The long fields (2, 5, 10, 11, 35, 37, 40, 46, 56, 60 and 62) take Value as given, with no range
// check.
case 2: { F_Handle = Value; return true;}
case 3: { return false;}
case 4: { return false;}
case 5: { F_local_window_handle = Value; return true;}
case 6: { return false;}
case 7: { return false;}
case 8: { return false;}
case 9: { return false;}
case 10: { F_Custom_foreground = Value; return true;}
case 11: { F_Custom_background = Value; return true;}
case 12: { return false;}
case 13: { return false;}
case 14: { return false;}
case 15: { return false;}
case 16: { return false;}
case 17: { return false;}
case 18: { return false;}
case 19: { return false;}
// The cast to byte keeps the low 8 bits in the default unchecked context, so 300 is stored as 44
// and -1 as 255. The same applies to indices 38, 48 and 55.
case 20: { F_reason_closing = (byte)Value; return true;}
case 21: { return false;}
case 22: { return false;}
case 23: { return false;}
case 24: { return false;}
case 25: { return false;}
case 26: { return false;}
case 27: { return false;}
case 28: { return false;}
case 29: { return false;}
case 30: { return false;}
case 31: { return false;}
case 32: { return false;}
case 33: { return false;}
case 34: { return false;}
case 35: { F_count_sel_change = Value; return true;}
case 36: { return false;}
case 37: { F_level_event = Value; return true;}
case 38: { F_level_inc_on_event_kind = (byte)Value; return true;}
case 39: { return false;}
case 40: { F_suspended_count = Value; return true;}
case 41: { return false;}
case 42: { return false;}
case 43: { return false;}
case 44: { return false;}
case 45: { return false;}
case 46: { F_In_long_operation = Value; return true;}
case 47: { return false;}
case 48: { F_Current_event = (byte)Value; return true;}
case 49: { return false;}
case 50: { return false;}
case 51: { return false;}
case 52: { return false;}
case 53: { return false;}
case 54: { return false;}
case 55: { F_local_form_state = (byte)Value; return true;}
case 56: { F_in_process_count = Value; return true;}
case 57: { return false;}
case 58: { return false;}
case 59: { return false;}
case 60: { F_total_adj = Value; return true;}
case 61: { return false;}
case 62: { F_anchoring = Value; return true;}
case 63: { return false;}
case 64: { return false;}
case 65: { return false;}
case 66: { return false;}
case 67: { return false;}
case 68: { return false;}
case 69: { return false;}
case 70: { return false;}
case 71: { return false;}
case 72: { return false;}
case 73: { return false;}
case 74: { return false;}
case 75: { return false;}
case 76: { return false;}
case 77: { return false;}
case 78: { return false;}
case 79: { return false;}
case 80: { return false;}
case 81: { return false;}
case 82: { return false;}
case 83: { return false;}
case 84: { return false;}
case 85: { return false;}
case 86: { return false;}
case 87: { return false;}
case 88: { return false;}
case 89: { return false;}
case 90: { return false;}
case 91: { return false;}
case 92: { return false;}
case 93: { return false;}
case 94: { return false;}}
return false; }
/// <summary>
/// Accepts exactly the five double fields with info code 4 (want_width, want_height, min_w, min_h
/// and r_vertical_wheel) and returns false for the rest. No bounds are checked, so a negative or
/// NaN size is stored as given.
/// </summary>
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
switch (index) {
case 0: { return false;}
case 1: { return false;}
case 2: { return false;}
case 3: { return false;}
case 4: { return false;}
case 5: { return false;}
case 6: { return false;}
case 7: { return false;}
case 8: { return false;}
case 9: { return false;}
case 10: { return false;}
case 11: { return false;}
case 12: { return false;}
// want_width and want_height are followed by min_w and min_h. Each takes the double unchanged.
case 13: { F_want_width = Value; return true;}
case 14: { F_want_height = Value; return true;}
case 15: { F_min_w = Value; return true;}
case 16: { F_min_h = Value; return true;}
case 17: { return false;}
case 18: { return false;}
case 19: { return false;}
case 20: { return false;}
case 21: { return false;}
case 22: { return false;}
case 23: { return false;}
case 24: { return false;}
case 25: { return false;}
case 26: { return false;}
case 27: { return false;}
case 28: { return false;}
case 29: { return false;}
case 30: { return false;}
case 31: { return false;}
case 32: { return false;}
case 33: { F_r_vertical_wheel = Value; return true;}
case 34: { return false;}
case 35: { return false;}
case 36: { return false;}
case 37: { return false;}
case 38: { return false;}
case 39: { return false;}
case 40: { return false;}
case 41: { return false;}
case 42: { return false;}
case 43: { return false;}
case 44: { return false;}
case 45: { return false;}
case 46: { return false;}
case 47: { return false;}
case 48: { return false;}
case 49: { return false;}
case 50: { return false;}
case 51: { return false;}
case 52: { return false;}
case 53: { return false;}
case 54: { return false;}
case 55: { return false;}
case 56: { return false;}
case 57: { return false;}
case 58: { return false;}
case 59: { return false;}
case 60: { return false;}
case 61: { return false;}
case 62: { return false;}
case 63: { return false;}
case 64: { return false;}
case 65: { return false;}
case 66: { return false;}
case 67: { return false;}
case 68: { return false;}
case 69: { return false;}
case 70: { return false;}
case 71: { return false;}
case 72: { return false;}
case 73: { return false;}
case 74: { return false;}
case 75: { return false;}
case 76: { return false;}
case 77: { return false;}
case 78: { return false;}
case 79: { return false;}
case 80: { return false;}
case 81: { return false;}
case 82: { return false;}
case 83: { return false;}
case 84: { return false;}
case 85: { return false;}
case 86: { return false;}
case 87: { return false;}
case 88: { return false;}
case 89: { return false;}
case 90: { return false;}
case 91: { return false;}
case 92: { return false;}
case 93: { return false;}
case 94: { return false;}}
return false; }
/// <summary>
/// Returns true after storing a string field, false for any other index.
/// </summary>
public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
// The accepted indices match the ones RTTI_object_get_string returns a value for, so a set
// followed by a get at the same index gives back the stored string. A null Value is stored as
// given.
switch (index) {
case 0: { F_Alias = Value; return true;}
case 1: { return false;}
case 2: { return false;}
case 3: { return false;}
case 4: { return false;}
case 5: { return false;}
case 6: { F_local_caption = Value; return true;}
case 7: { return false;}
case 8: { return false;}
case 9: { return false;}
case 10: { return false;}
case 11: { return false;}
case 12: { return false;}
case 13: { return false;}
case 14: { return false;}
case 15: { return false;}
case 16: { return false;}
case 17: { return false;}
case 18: { return false;}
case 19: { return false;}
case 20: { return false;}
case 21: { return false;}
case 22: { return false;}
case 23: { return false;}
case 24: { return false;}
case 25: { F_menu_alias = Value; return true;}
case 26: { return false;}
case 27: { return false;}
case 28: { return false;}
case 29: { return false;}
case 30: { F_Current_column = Value; return true;}
case 31: { return false;}
case 32: { return false;}
case 33: { return false;}
case 34: { return false;}
case 35: { return false;}
case 36: { return false;}
case 37: { return false;}
case 38: { return false;}
case 39: { return false;}
case 40: { return false;}
case 41: { return false;}
case 42: { return false;}
case 43: { return false;}
case 44: { return false;}
case 45: { return false;}
case 46: { return false;}
case 47: { F_how_to_handle = Value; return true;}
case 48: { return false;}
case 49: { F_Alias_current_event = Value; return true;}
case 50: { return false;}
case 51: { return false;}
case 52: { return false;}
case 53: { return false;}
case 54: { return false;}
case 55: { return false;}
case 56: { return false;}
case 57: { return false;}
case 58: { return false;}
case 59: { F_Answer = Value; return true;}
case 60: { return false;}
case 61: { return false;}
case 62: { return false;}
case 63: { return false;}
case 64: { return false;}
case 65: { F_Ask_caption = Value; return true;}
case 66: { return false;}
case 67: { return false;}
case 68: { return false;}
case 69: { return false;}
case 70: { return false;}
case 71: { return false;}
case 72: { return false;}
case 73: { return false;}
case 74: { return false;}
case 75: { return false;}
case 76: { return false;}
case 77: { return false;}
case 78: { return false;}
case 79: { return false;}
case 80: { return false;}
case 81: { return false;}
case 82: { return false;}
case 83: { return false;}
case 84: { return false;}
case 85: { return false;}
case 86: { return false;}
case 87: { return false;}
case 88: { return false;}
case 89: { return false;}
case 90: { return false;}
case 91: { return false;}
case 92: { return false;}
case 93: { return false;}
case 94: { return false;}}
return false; }
public static AL4.Ref_obj New()
{
// The constructor runs first and creates the method object behind Do. The links and field values
// are then filled in, in the order below.
C_Setup_zip Result = new C_Setup_zip();
// Hard and weak links are built with different second arguments, 0 and 1. New_nofields uses 2 for
// its hard link instead.
Result.hard_link = new AL4.Ref_obj(Result, 0);
Result.weak_link = new AL4.Ref_obj(Result, 1);
// For ordinary instances Write refers back to the instance itself, unlike the None instance set up
// in init_class_C_Setup_zip.
Result.Write = Result;
// Needs weak_link, so the two links must exist before this line.
Result.Do.This_obj = Result.weak_link.Obj;
// Scalar and string fields are set first, then containers and references. After both calls, every
// field listed in the RTTI table has a non-null starting value.
Do_init_fields_simple(Result);
Do_init_fields_not_simple(Result);
return Result.hard_link; }
/// <summary>
/// Gives every scalar and string field its starting value. Only Can_stop_long_operation,
/// Ask_app_name and Center start true, and every number starts at 0.
/// </summary>
public static void Do_init_fields_simple(C_Setup_zip Result)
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
// how_to_handle starts as a fixed non-empty string, unlike the other string fields, which start
// empty.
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
}
/// <summary>
/// Gives each reference field a fresh object or a shared NoneObj link. Arrays such as Child,
/// grayable and the event queues get new dynamic arrays built with their element class's NoneObj
/// link. Rects, points and key info get new structures. Single references point at the NoneObj of
/// their class.
/// </summary>
public static void Do_init_fields_not_simple(C_Setup_zip Result)
{
// The DynAObjHard arrays are created empty here, so the counts reported under What 4 start from
// whatever these constructors give.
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
// Each control reference starts as its class's NoneObj link and keeps it until real controls are
// assigned directly, since the RTTI setters reject indices 69–93.
Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
Result.F_Label_2 = C_Label.NoneObj_C_Label.hard_link;
Result.F_Label_3 = C_Label.NoneObj_C_Label.hard_link;
Result.F_Label_4 = C_Label.NoneObj_C_Label.hard_link;
Result.F_Path_unzip = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_Path_7z = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_Label_5 = C_Label.NoneObj_C_Label.hard_link;
Result.F_Close = C_Button.NoneObj_C_Button.hard_link;
Result.F_Label_6 = C_Label.NoneObj_C_Label.hard_link;
Result.F_Path_rar = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_Dialog_sel = C_Dialog_file.NoneObj_C_Dialog_file.hard_link;
Result.F_Open_zip_with = C_Combo.NoneObj_C_Combo.hard_link;
Result.F_Open_7z_with = C_Combo.NoneObj_C_Combo.hard_link;
Result.F_Open_rar_with = C_Combo.NoneObj_C_Combo.hard_link;
Result.F_Label_e = C_Label.NoneObj_C_Label.hard_link;
Result.F_Label_error = C_Label.NoneObj_C_Label.hard_link;
Result.F_Open_tar_with = C_Combo.NoneObj_C_Combo.hard_link;
Result.F_Label_8 = C_Label.NoneObj_C_Label.hard_link;
Result.F_Browse_zip = C_Button.NoneObj_C_Button.hard_link;
Result.F_Browse_7z = C_Button.NoneObj_C_Button.hard_link;
Result.F_Browse_rar = C_Button.NoneObj_C_Button.hard_link;
Result.F_Test_unzip = C_Button.NoneObj_C_Button.hard_link;
Result.F_Test_7z = C_Button.NoneObj_C_Button.hard_link;
Result.F_Test_unrar = C_Button.NoneObj_C_Button.hard_link;
// Main_ is the only field with code 6 and the only C_Color_commander reference.
Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
}
/// <summary>
/// Builds the links and Write but runs neither field initialiser, so the fields keep what the
/// constructor and the field declarations leave. init_class_C_Setup_zip uses it for the None and
/// Dummy instances.
/// </summary>
public static AL4.Ref_obj New_nofields() {
C_Setup_zip Result = new C_Setup_zip();
// The hard link gets 2 here, where New uses 0. The weak link gets 1 in both.
Result.hard_link = new AL4.Ref_obj(Result, 2);
Result.weak_link = new AL4.Ref_obj(Result, 1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link; }
/// <summary>
/// Runs the full New, then hands the new object to owner through Owned_by. The returned hard link
/// is the one New produced.
/// </summary>
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
AL4.Ref_obj Result = New();
Result.Obj.Owned_by(owner);
return Result; }
/// <summary>
/// Must run before NoneObj_C_Setup_zip or DummyObj_C_Setup_zip is read. Until then both are null,
/// and NONE_obj_instance throws NullReferenceException.
/// </summary>
public static void init_class_C_Setup_zip() { // class constructor
NoneObj_C_Setup_zip = (C_Setup_zip)C_Setup_zip.New_nofields().Obj;
// Only the None instance gets a hard-link count of -1 and the Is_NONE_object flag. Dummy stays an
// ordinary, unflagged object.
NoneObj_C_Setup_zip.hard_link.Count = -1;
NoneObj_C_Setup_zip.Is_NONE_object = true;
DummyObj_C_Setup_zip = (C_Setup_zip)C_Setup_zip.New_nofields().Obj;
// Write on the None instance now yields Dummy, so writes routed through Write never change None
// itself.
NoneObj_C_Setup_zip.write = DummyObj_C_Setup_zip;
// Both shared instances get a Noneclass_C_Setup_zip method object, replacing the
// Methods_C_Setup_zip that the constructor created for them.
NoneObj_C_Setup_zip.DO = new Noneclass_C_Setup_zip(NoneObj_C_Setup_zip);
(DummyObj_C_Setup_zip).DO = new Noneclass_C_Setup_zip(DummyObj_C_Setup_zip);
}
/// <summary>
/// Returns C_Dialog's shared None object itself, not a link. NONE_obj_instance below returns a
/// Ref_obj, the hard link of this class's None instance.
/// </summary>
public override AL4.AL4_object NONE_base_obj()
{return C_Dialog.NoneObj_C_Dialog;} // Link to base none/dummy object
/// <summary>
/// Requires init_class_C_Setup_zip to have run, since it reads NoneObj_C_Setup_zip.
/// </summary>
public override AL4.Ref_obj NONE_obj_instance()
{return NoneObj_C_Setup_zip.hard_link;} // Link to current none/dummy object
/// <summary>
/// Typed view of the inherited DO. It holds whatever method object was last assigned, from the
/// constructor or from init_class_C_Setup_zip.
/// </summary>
public Methods_C_Setup_zip Do { get {return (Methods_C_Setup_zip)DO ;}}
/// <summary>
/// Runs for every instance, so New and New_nofields both have a method object before their links
/// exist. Its This_obj is set afterwards, and only by New.
/// </summary>
public C_Setup_zip() {
DO = new Methods_C_Setup_zip(this); }
#region Simple method bodies
#endregion Simple method bodies
#region Concatenated original method bodies
#region C_Setup_zip
#endregion C_Setup_zip
#region Item_of_str
/// <summary>
/// Splits X_s at each "/" into a temporary string list, then returns the entry at position X_i of
/// that list.
/// </summary>
public static string M_item_of (long X_i, string X_s)
{
string Back = "";
AL4.DynAStr Local_d;Local_d = new AL4.DynAStr ();
try {
Back = "";
// Empties the list before splitting. 2147483647 is int.MaxValue, so the range covers every entry.
Local_d.Delete_range (0, 2147483647);
// M_Split fills Local_d, and the list is read immediately afterwards on the next line.
C_String_functions.M_Split (Local_d, ( X_s), "/");
// X_i is narrowed to int. In the default unchecked context a value above int.MaxValue wraps, so
// 4294967297 selects index 1.
Back = ( Local_d.get_str ((int)( X_i)));
return Back;
} finally {
// Runs after the return value is already taken, and also when M_Split or get_str throws, so the
// temporary list is always emptied.
Local_d.Clear();}}
#endregion Item_of_str
#endregion Concatenated original method bodies
public static int First_localize_item_C_Setup_zip;
/// <summary>
/// Runs once, before the first static access to the class, and is the only code in this file that
/// sets First_localize_item_C_Setup_zip.
/// </summary>
static C_Setup_zip () {
First_localize_item_C_Setup_zip = 467; }
/// <summary>
/// The shared None and Dummy instances. Both are null until init_class_C_Setup_zip runs.
/// </summary>
public static C_Setup_zip NoneObj_C_Setup_zip;
public static C_Setup_zip DummyObj_C_Setup_zip;
#region Concatenated element code
#endregion Concatenated element code
#region Concatenated extra code
#endregion Concatenated extra code
/// <summary>
/// A static one-entry string array shared by all instances. RTTI indices 66, 68 and 94 report its
/// Count, and every RTTI setter refuses those indices.
/// </summary>
public static FixAStr DATA = new FixAStr(new String [] {""});
/// <summary>
/// A record of three strings: Archiver, How_open and Path. It is built with the same link-and-Write
/// pattern as the dialog, but has no method object and no base None instance.
/// </summary>
public class St_archiver_setup : AL4.Structure_any {
public string f_Archiver;
public string f_How_open;
public string f_Path;
/// <summary>
/// Sets all three strings to empty, so New_nofields yields the same field values as New for this
/// record.
/// </summary>
public St_archiver_setup () : base () {
f_Archiver = "";
f_How_open = "";
f_Path = "";}
/// <summary>
/// Makes a new record with its own links and copies the three string references. Because .NET
/// strings are immutable, the copy and the original cannot affect each other through these fields.
/// </summary>
public override AL4.Ref_obj Clone()
{
C_Setup_zip.St_archiver_setup Result = new C_Setup_zip.St_archiver_setup();
// Both links get 1 here, as they do in New and New_nofields of this record. The dialog uses 0 and
// 2 for its hard links.
Result.hard_link = new AL4.Ref_obj(Result, 1);
Result.weak_link = new AL4.Ref_obj(Result, 1);
Result.Write = Result;
// The copy's Write already points at the copy, so writes through it leave the original untouched.
Result.f_Archiver = f_Archiver;
Result.f_How_open = f_How_open;
Result.f_Path = f_Path;
return Result.hard_link; }
public C_Setup_zip.St_archiver_setup Write { get {
return (C_Setup_zip.St_archiver_setup)write;} set {
write = value;}}
/// <summary>
/// Returns the hard link of a new record whose three strings are empty.
/// </summary>
public static AL4.Ref_obj New()
{
C_Setup_zip.St_archiver_setup Result = new C_Setup_zip.St_archiver_setup();
Result.hard_link = new AL4.Ref_obj(Result, 1);
Result.weak_link = new AL4.Ref_obj(Result, 1);
Result.Write = Result;
// Sets the strings the constructor has already emptied, so the result is the same as from
// New_nofields.
Do_init_fields_simple(Result);
Do_init_fields_not_simple(Result);
return Result.hard_link; }
public static void Do_init_fields_simple(C_Setup_zip.St_archiver_setup Result)
{
Result.f_Archiver = "";
Result.f_How_open = "";
Result.f_Path = "";
}
/// <summary>
/// Empty, because the record holds no reference fields.
/// </summary>
public static void Do_init_fields_not_simple(C_Setup_zip.St_archiver_setup Result)
{}
/// <summary>
/// Same as New except that it skips the two initialisers. init_class_St_archiver_setup uses it for
/// the None and Dummy records.
/// </summary>
public static AL4.Ref_obj New_nofields() {
C_Setup_zip.St_archiver_setup Result = new C_Setup_zip.St_archiver_setup();
Result.hard_link = new AL4.Ref_obj(Result, 1);
Result.weak_link = new AL4.Ref_obj(Result, 1);
Result.Write = Result;
return Result.hard_link; }
/// <summary>
/// As for the dialog, New followed by Owned_by(owner), returning New's hard link.
/// </summary>
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
AL4.Ref_obj Result = New();
Result.Obj.Owned_by(owner);
return Result; }
/// <summary>
/// Builds the None and Dummy records the same way as the dialog's init_class, but sets no method
/// object. It must run before NONE_obj_instance of this record is called.
/// </summary>
public static void init_class_St_archiver_setup() { // class constructor
NoneObj_St_archiver_setup = (C_Setup_zip.St_archiver_setup)C_Setup_zip.St_archiver_setup.New_nofields().Obj;
NoneObj_St_archiver_setup.hard_link.Count = -1;
NoneObj_St_archiver_setup.Is_NONE_object = true;
DummyObj_St_archiver_setup = (C_Setup_zip.St_archiver_setup)C_Setup_zip.St_archiver_setup.New_nofields().Obj;
NoneObj_St_archiver_setup.write = DummyObj_St_archiver_setup;
}
/// <summary>
/// Returns null, whereas the dialog's override returns C_Dialog's None instance.
/// </summary>
public override AL4.AL4_object NONE_base_obj()
{return null;} // Link to base none/dummy object
public override AL4.Ref_obj NONE_obj_instance()
{return NoneObj_St_archiver_setup.hard_link;} // Link to current none/dummy object
#region Simple method bodies
#endregion Simple method bodies
#region Concatenated original method bodies
#endregion Concatenated original method bodies
/// <summary>
/// Both are null until init_class_St_archiver_setup runs.
/// </summary>
public static St_archiver_setup NoneObj_St_archiver_setup;
public static St_archiver_setup DummyObj_St_archiver_setup;
#region Concatenated element code
#endregion Concatenated element code
#region Concatenated extra code
#endregion Concatenated extra code
}}
}
