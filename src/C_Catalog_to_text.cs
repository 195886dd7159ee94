/*
 * Defines a form class whose instances come from static factories and describe their fields to
 * outside code through numbered slots. New creates the object, links a hard and a weak Ref_obj to
 * it, and points Write and Do.This_obj back at it. It then fills the plain fields before the
 * reference fields, most of which start as the NONE objects of other classes. The RTTI_object_*
 * overrides expose 91 slots, numbered 0 to 90: one gives each slot's name, one gives per-slot
 * attributes chosen by What, one reads strings, and four setters store a bool, an integer, a real
 * or a string, returning false for every slot they do not store into. init_class_C_Catalog_to_text
 * must run once before NONE_obj_instance or the NONE and dummy objects are used.
 */
using System;
using System.Windows.Forms;
using AL4;
using C_Form_common = EvviTor.C_Form_common;
using C_Geometry = EvviTor.C_Geometry;
using C_Control = EvviTor.C_Control;
using C_Screen = EvviTor.C_Screen;
using C_Checkbox = EvviTor.C_Checkbox;
using C_Button = EvviTor.C_Button;
using C_Dialog_file = EvviTor.C_Dialog_file;
using C_Paintbox = EvviTor.C_Paintbox;
using C_Combo = EvviTor.C_Combo;
using C_Tree_dir = EvviTor.C_Tree_dir;
using C_Thread = EvviTor.C_Thread;
using C_Date_time = EvviTor.C_Date_time;
using C_Form = EvviTor.C_Form;
using C_Timer = EvviTor.C_Timer;

namespace EvviTor
{
/// <summary>
/// The class declares only the fields from F_Recursive downward. Slots 0 to 70 of the RTTI tables
/// refer to F_ fields that the code reaches through the C_Form_common base.
/// </summary>
public class C_Catalog_to_text : C_Form_common
{
           /// <summary>
           /// Set to 416 by the static constructor, before any instance exists, and never changed
           /// in this class.
           /// </summary>
           public static int First_localize_item_C_Catalog_to_text;
           // ------------ NONE variables -------
           public static C_Catalog_to_text NoneObj_C_Catalog_to_text;
           /// <summary>
           /// The second object built by init_class_C_Catalog_to_text. The NONE object's Write
           /// points here instead of at itself.
           /// </summary>
           public static C_Catalog_to_text DummyObj_C_Catalog_to_text;
           /// <summary>
           /// A static field, so every instance shares it. The field tables report it under three
           /// slots, 66, 71 and 90, and each of them gives DATA.Count as its element count.
           /// </summary>
           public static FixAStr DATA;
           /// <summary>
           /// This Ref_obj field and the ones after it start as the NONE link of the matching
           /// control class in Do_init_fields_not_simple, such as the C_Checkbox NONE link here.
           /// They stay that way until other code assigns real objects.
           /// </summary>
           public Ref_obj F_Recursive;
           public Ref_obj F_To_clipboard;
           public Ref_obj F_Timer_check;
           public Ref_obj F_Dialog_save_text;
           public Ref_obj F_Compact;
           public Ref_obj F_To_file;
           public Ref_obj F_cancel_b;
           public Ref_obj F_P_Progress;
           public Ref_obj F_Sorted;
           public Ref_obj F_Include_top;
           public Ref_obj F_Quotations;
           public Ref_obj F_What;
           public Ref_obj F_Dirs1st;
           /// <summary>
           /// Gets its empty-string value from this initializer, so it holds that value even in
           /// objects made by New_nofields. Do_init_fields_simple sets it again for objects made by
           /// New.
           /// </summary>
           public String F_Path = "";
           /// <summary>
           /// Reported and set through slot 86 under the name to_clipboard, without the trailing
           /// digit. Only RTTI_object_set_bool writes it there.
           /// </summary>
           public bool F_to_clipboard1;
           /// <summary>
           /// Starts as the C_Tree_dir NONE link. It appears in slot 87, which no setter stores
           /// into.
           /// </summary>
           public Ref_obj F_tree;
           /// <summary>
           /// Starts as the C_Thread NONE link. It appears in slot 88, which no setter accepts.
           /// </summary>
           public Ref_obj F_scanning;
           /// <summary>
           /// Unlike the control links above it, this field gets its own St_date_time from
           /// C_Date_time.St_date_time.New(), so each instance owns a separate value rather than
           /// sharing a NONE object.
           /// </summary>
           public Ref_obj F_Time_start;

/// <summary>
/// Returns a fixed type code, 30, that is the same for every instance of this class.
/// </summary>
public override int RTTI_object_type() { return 30; }
/// <summary>
/// Must match the number of cases in the name, info, getter and setter switches, which cover slots
/// 0 to 90. If a slot is added without raising this count, callers that loop up to the count will
/// never reach it.
/// </summary>
public override int RTTI_object_field_count() { return 91;}
/// <summary>
/// Maps a slot number to a field name. Any index outside 0 to 90 falls to the default branch.
/// </summary>
public override string RTTI_object_field_name(int index)
{
          switch (index)
          {case 0: return "Alias";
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
          // The first of three slots named DATA, along with 71 and 90, so a lookup by name that
          // stops at the first match will always find 66.
          case 66: return "DATA";
          case 67: return "Hint";
          case 68: return "on_wh";
          case 69: return "reactivate";
          case 70: return "timer_reactivate";
          case 71: return "DATA";
          case 72: return "Path";
          case 73: return "Recursive";
          case 74: return "To_clipboard";
          case 75: return "Timer_check";
          case 76: return "Dialog_save_text";
          case 77: return "Compact";
          case 78: return "To_file";
          case 79: return "cancel_b";
          case 80: return "P_Progress";
          case 81: return "Sorted";
          case 82: return "Include_top";
          case 83: return "Quotations";
          case 84: return "What";
          case 85: return "Dirs1st";
          // The name omits the 1 in the field name F_to_clipboard1. Code that matches names to
          // fields must go through this table rather than strip the F_ prefix.
          case 86: return "to_clipboard";
          case 87: return "tree";
          case 88: return "scanning";
          case 89: return "Time_start";
          case 90: return "DATA";
 // Negative or too-large indexes get an empty name instead of an exception.
 default: return ""; }}
/// <summary>
/// What picks one of five attributes per slot. What 0 gives a per-slot code. What 1 is 1 only for
/// collection slots. What 2 is 1 only for the three DATA slots. What 3 is a per-slot 0 or 1 flag.
/// What 4 is the element count, which is taken live from the collection and is 0 for other slots.
/// Any other What value, or an unknown slot, breaks out and returns 0.
/// </summary>
public override int RTTI_object_info_field(int index, int What)
{//var index>0 and index<=91
          switch (index)
          {
// Each case tests What in turn and returns on the first match. For example, slot 0 with What 3
// returns 1, and with What 7 it reaches break and returns 0.
case 0: if (What==0) return 5;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
// Slot 1 is a collection. For What 4 it reads F_Child.Count at call time, so the answer tracks
// additions and removals to that list.
case 1: if (What==0) return 75;
if (What==1) return 1;
if (What==2) return 0;
if (What==3) return 1;
// Dereferences F_Child. On an object made by New_nofields, where Do_init_fields_not_simple never
// ran, this can throw if the base class leaves the field null.
if (What==4) return F_Child.Count;
 break; 
case 2: if (What==0) return 3;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 3: if (What==0) return 68;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 4: if (What==0) return 179;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 5: if (What==0) return 3;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 6: if (What==0) return 5;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 7: if (What==0) return 179;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 8: if (What==0) return 179;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 9: if (What==0) return 179;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 10: if (What==0) return 3;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 11: if (What==0) return 3;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 12: if (What==0) return 263;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 13: if (What==0) return 4;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 14: if (What==0) return 4;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 15: if (What==0) return 4;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 16: if (What==0) return 4;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 17: if (What==0) return 263;
if (What==1) return 1;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return F_local_monitors.Count;
 break; 
case 18: if (What==0) return 75;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 19: if (What==0) return 179;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 20: if (What==0) return 231;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 21: if (What==0) return 179;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 22: if (What==0) return 179;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 23: if (What==0) return 179;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 24: if (What==0) return 70;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 25: if (What==0) return 5;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 26: if (What==0) return 179;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
// Worked case: RTTI_object_info_field(27, 0) returns 3, (27, 1) returns 1 because F_columns is a
// collection, and (27, 4) returns F_columns.Count, for example 4 after four columns are added.
case 27: if (What==0) return 3;
if (What==1) return 1;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return F_columns.Count;
 break; 
case 28: if (What==0) return 5;
if (What==1) return 1;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return F_aliases.Count;
 break; 
case 29: if (What==0) return 179;
if (What==1) return 1;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return F_aligns.Count;
 break; 
case 30: if (What==0) return 5;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 31: if (What==0) return 77;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 32: if (What==0) return 77;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 33: if (What==0) return 4;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 34: if (What==0) return 240;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 35: if (What==0) return 3;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 36: if (What==0) return 179;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 37: if (What==0) return 3;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 38: if (What==0) return 237;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 39: if (What==0) return 179;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 40: if (What==0) return 3;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 41: if (What==0) return 179;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 42: if (What==0) return 179;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 43: if (What==0) return 75;
if (What==1) return 1;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return F_grayable.Count;
 break; 
case 44: if (What==0) return 75;
if (What==1) return 1;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return F_can_hide.Count;
 break; 
case 45: if (What==0) return 179;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 46: if (What==0) return 3;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 47: if (What==0) return 5;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 48: if (What==0) return 237;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 49: if (What==0) return 5;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 50: if (What==0) return 75;
if (What==1) return 1;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return F_stack_senders.Count;
 break; 
case 51: if (What==0) return 237;
if (What==1) return 1;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return F_stack_kinds.Count;
 break; 
case 52: if (What==0) return 241;
if (What==1) return 1;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return F_queue_events.Count;
 break; 
case 53: if (What==0) return 241;
if (What==1) return 1;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return F_handling_events.Count;
 break; 
case 54: if (What==0) return 179;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 55: if (What==0) return 238;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 56: if (What==0) return 3;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 57: if (What==0) return 70;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 58: if (What==0) return 179;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 59: if (What==0) return 5;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 60: if (What==0) return 3;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 61: if (What==0) return 75;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 62: if (What==0) return 3;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 63: if (What==0) return 262;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 64: if (What==0) return 179;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 65: if (What==0) return 5;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
// Slots 66, 71 and 90 are the only ones where What 2 returns 1. All three report the shared static
// DATA.
case 66: if (What==0) return 5;
if (What==1) return 1;
if (What==2) return 1;
if (What==3) return 1;
if (What==4) return DATA.Count;
 break; 
case 67: if (What==0) return 5;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 68: if (What==0) return 75;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 69: if (What==0) return 75;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
// Slots 70 and 75 share the same What 0 code. Slot 70's What 3 flag is 0 and slot 75's is 1.
case 70: if (What==0) return 93;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 71: if (What==0) return 5;
if (What==1) return 1;
if (What==2) return 1;
if (What==3) return 1;
if (What==4) return DATA.Count;
 break; 
case 72: if (What==0) return 5;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 73: if (What==0) return 78;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 74: if (What==0) return 77;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 75: if (What==0) return 93;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 76: if (What==0) return 91;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 77: if (What==0) return 78;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 78: if (What==0) return 77;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 79: if (What==0) return 77;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 80: if (What==0) return 85;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 81: if (What==0) return 78;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 82: if (What==0) return 78;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 83: if (What==0) return 78;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 84: if (What==0) return 82;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 85: if (What==0) return 78;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 86: if (What==0) return 179;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 87: if (What==0) return 122;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 88: if (What==0) return 116;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 0;
if (What==4) return 0;
 break; 
case 89: if (What==0) return 221;
if (What==1) return 0;
if (What==2) return 0;
if (What==3) return 1;
if (What==4) return 0;
 break; 
case 90: if (What==0) return 5;
if (What==1) return 1;
if (What==2) return 1;
if (What==3) return 1;
if (What==4) return DATA.Count;
 break; 
 }
// Reached both after a case's break, when What is outside 0 to 4, and for a slot with no case.
return 0; }
/// <summary>
/// Index_in_array is ignored. Each slot returns its scalar string field or an empty string, so the
/// DATA slots return empty here rather than any element of DATA.
/// </summary>
public override string RTTI_object_get_string(int index, int Index_in_array)
{//var index>0 and index<=91 and Index_in_array>=0 and Index_in_array<RTTI_object_info_field(index,4)
          switch (index)
          {
// Slots 0, 6, 25, 30, 47, 49, 59, 65, 67 and 72 are the only ones that return a field. These are
// the same ten slots that RTTI_object_set_string writes.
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
// Returns this class's F_Path. It is the only slot from 71 upward that yields a stored string.
case 72: return F_Path;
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
 // An unknown slot yields an empty string, so callers cannot tell it apart from a string field
 // whose value is empty.
 default: return "";
 }
}
/// <summary>
/// Returns true only after storing Value into a bool field. For example, (86, true) sets
/// F_to_clipboard1 and returns true, while (72, true) returns false and leaves F_Path untouched.
/// Index_in_array is never read.
/// </summary>
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
{//var index>0 and index<=91 and Index_in_array>=0 and Index_in_array<RTTI_object_info_field(index,4)
          switch (index)
          {
case 0: return false;
case 1: return false;
case 2: return false;
case 3: return false;
// Writing F_in_construct through this path bypasses any logic the base class attaches to
// construction. The setter only assigns the field.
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
// Slot 86 is the only slot from 71 upward that this setter writes.
case 86: F_to_clipboard1=Value; return true;
case 87: return false;
case 88: return false;
case 89: return false;
case 90: return false;
 default: return false;
 }
}
/// <summary>
/// Value arrives as long, and each slot assigns it either directly or through a byte cast. Every
/// slot not listed with an assignment returns false and changes nothing.
/// </summary>
public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
{//var index>0 and index<=91 and Index_in_array>=0 and Index_in_array<RTTI_object_info_field(index,4)
          switch (index)
          {
case 0: return false;
case 1: return false;
// Slots 2 and 5 take the long directly, as do the other integer slots without a cast.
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
// The byte cast keeps only the low eight bits when overflow is not checked, so 300 would store 44
// and -1 would store 255. Slots 38, 48 and 55 behave the same way.
case 20: F_reason_closing=(byte)Value; return true;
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
case 38: F_level_inc_on_event_kind=(byte)Value; return true;
case 39: return false;
case 40: F_suspended_count=Value; return true;
case 41: return false;
case 42: return false;
case 43: return false;
case 44: return false;
case 45: return false;
case 46: F_In_long_operation=Value; return true;
case 47: return false;
case 48: F_Current_event=(byte)Value; return true;
case 49: return false;
case 50: return false;
case 51: return false;
case 52: return false;
case 53: return false;
case 54: return false;
case 55: F_local_form_state=(byte)Value; return true;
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
case 89: return false;
case 90: return false;
 default: return false;
 }
}
/// <summary>
/// Only five slots accept a double: 13, 14, 15, 16 and 33. Any other index returns false without
/// changing the object.
/// </summary>
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
{//var index>0 and index<=91 and Index_in_array>=0 and Index_in_array<RTTI_object_info_field(index,4)
          switch (index)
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
// Value is stored as given, with no range check, so zero or negative sizes pass through unchanged.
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
 default: return false;
 }
}
/// <summary>
/// Returns true after storing a string field, false for any other index.
/// </summary>
public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
{//var index>0 and index<=91 and Index_in_array>=0 and Index_in_array<RTTI_object_info_field(index,4)
          // Index_in_array is ignored, and a null Value is stored as null without a check.
          switch (index)
          {
case 0:F_Alias=Value; return true;
case 1:return false;
case 2:return false;
case 3:return false;
case 4:return false;
case 5:return false;
case 6:F_local_caption=Value; return true;
case 7:return false;
case 8:return false;
case 9:return false;
case 10:return false;
case 11:return false;
case 12:return false;
case 13:return false;
case 14:return false;
case 15:return false;
case 16:return false;
case 17:return false;
case 18:return false;
case 19:return false;
case 20:return false;
case 21:return false;
case 22:return false;
case 23:return false;
case 24:return false;
case 25:F_menu_alias=Value; return true;
case 26:return false;
case 27:return false;
case 28:return false;
case 29:return false;
case 30:F_Current_column=Value; return true;
case 31:return false;
case 32:return false;
case 33:return false;
case 34:return false;
case 35:return false;
case 36:return false;
case 37:return false;
case 38:return false;
case 39:return false;
case 40:return false;
case 41:return false;
case 42:return false;
case 43:return false;
case 44:return false;
case 45:return false;
case 46:return false;
case 47:F_how_to_handle=Value; return true;
case 48:return false;
case 49:F_Alias_current_event=Value; return true;
case 50:return false;
case 51:return false;
case 52:return false;
case 53:return false;
case 54:return false;
case 55:return false;
case 56:return false;
case 57:return false;
case 58:return false;
case 59:F_Answer=Value; return true;
case 60:return false;
case 61:return false;
case 62:return false;
case 63:return false;
case 64:return false;
case 65:F_Ask_caption=Value; return true;
case 66:return false;
case 67:F_Hint=Value; return true;
case 68:return false;
case 69:return false;
case 70:return false;
case 71:return false;
// Slot 72 writes F_Path, the only string field of this class that the tables let callers set.
case 72:F_Path=Value; return true;
case 73:return false;
case 74:return false;
case 75:return false;
case 76:return false;
case 77:return false;
case 78:return false;
case 79:return false;
case 80:return false;
case 81:return false;
case 82:return false;
case 83:return false;
case 84:return false;
case 85:return false;
case 86:return false;
case 87:return false;
case 88:return false;
case 89:return false;
case 90:return false;
} return false;
}
/// <summary>
/// Wraps the base write field and casts it back to this class. A get throws InvalidCastException if
/// write was set to an object of another type. New points it at the object itself, while the NONE
/// object's write points at the dummy object.
/// </summary>
public C_Catalog_to_text Write {
get {
return (C_Catalog_to_text)write;}
set {
write=value;}
}
/// <summary>
/// Order matters: both links must exist before Do.This_obj can take weak_link.Obj, and plain fields
/// are set before reference fields. It returns the hard link, not the object, so callers reach the
/// instance through Obj.
/// </summary>
public static Ref_obj New()
{C_Catalog_to_text Result=new C_Catalog_to_text();   Result.hard_link=new Ref_obj(Result,0);   Result.weak_link=new Ref_obj(Result,1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
/// <summary>
/// Gives every plain field a starting value, mostly false, zero or an empty string.
/// F_Can_stop_long_operation and F_Ask_app_name are the only two that start true.
/// </summary>
public static void Do_init_fields_simple(C_Catalog_to_text Result)
{Result.F_Alias="";
Result.F_Handle=0; 
Result.F_in_construct=false;
Result.F_local_window_handle=0; 
Result.F_local_caption="";
Result.F_No_frame=false;
Result.F_No_borders=false;
Result.F_Custom_colors=false;
Result.F_Custom_foreground=0; 
Result.F_Custom_background=0; 
Result.F_want_width=0; 
Result.F_want_height=0; 
Result.F_min_w=0; 
Result.F_min_h=0; 
Result.F_local_form_visible=false;
Result.F_reason_closing=0; 
Result.F_Do_not_close=false;
Result.F_is_closed=false;
Result.F_Closed=false;
Result.F_menu_alias="";
Result.F_tracking_menu_sel=false;
Result.F_Current_column="";
Result.F_r_vertical_wheel=0; 
Result.F_count_sel_change=0; 
Result.F_any_change_handling=false;
Result.F_level_event=0; 
Result.F_level_inc_on_event_kind=0; 
Result.F_need_any_change=false;
Result.F_suspended_count=0; 
Result.F_any_change_while_suspended=false;
Result.F_adjust_horizontal_controls=false;
Result.F_Can_stop_long_operation=true;
Result.F_In_long_operation=0; 
// A fixed letter string that callers can read back through slot 47 of RTTI_object_get_string and
// replace through RTTI_object_set_string.
Result.F_how_to_handle="kiiqiqqqqqssssskkkqkkiiiqqk";
Result.F_Current_event=0; 
Result.F_Alias_current_event="";
Result.F_loaded_bounds=false;
Result.F_local_form_state=0; 
Result.F_in_process_count=0; 
Result.F_Ready=false;
Result.F_Answer="";
Result.F_total_adj=0; 
Result.F_anchoring=0; 
Result.F_Ask_app_name=true; 
Result.F_Ask_caption="";
Result.F_Hint="";
Result.F_Path="";
Result.F_to_clipboard1=false;
}
/// <summary>
/// Reads the static NONE object of each referenced class, so those classes' init_class methods must
/// have run first. Otherwise the .hard_link access on a null static throws NullReferenceException.
/// </summary>
public static void Do_init_fields_not_simple(C_Catalog_to_text Result)
{Result.F_Child=new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
Result.F_Screen_=C_Screen.NoneObj_C_Screen.hard_link;
// Rectangles, points, key info and F_Time_start get new St_ values from their New factories
// instead of NONE links, so each form owns its own.
Result.F_local_form_bounds=C_Geometry.St_rect.New();
Result.F_local_monitors=new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
Result.F_sender_=C_Control.NoneObj_C_Control.hard_link;
Result.F_current_modal_dialog_=C_Form.NoneObj_C_Form.hard_link;
Result.F_columns=new DynAInt();
Result.F_aliases=new DynAStr();
Result.F_aligns=new DynABool();
Result.F_Default_button=C_Button.NoneObj_C_Button.hard_link;
Result.F_Cancel_button=C_Button.NoneObj_C_Button.hard_link;
Result.F_Key=C_Form.St_key_info.New();
Result.F_grayable=new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
Result.F_can_hide=new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
Result.F_stack_senders=new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
Result.F_stack_kinds=new DynAByte();
Result.F_queue_events=new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
Result.F_handling_events=new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
Result.F_parent_form_=C_Form.NoneObj_C_Form.hard_link;
Result.F_last_c=C_Control.NoneObj_C_Control.hard_link;
Result.F_Ask_size=C_Geometry.St_point.New();
Result.F_on_wh=C_Control.NoneObj_C_Control.hard_link;
Result.F_reactivate=C_Control.NoneObj_C_Control.hard_link;
Result.F_timer_reactivate=C_Timer.NoneObj_C_Timer.hard_link;
// The controls of this form start as NONE links of their expected classes: checkboxes, buttons, a
// timer, a file dialog, a paintbox and a combo.
Result.F_Recursive=C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_To_clipboard=C_Button.NoneObj_C_Button.hard_link;
Result.F_Timer_check=C_Timer.NoneObj_C_Timer.hard_link;
Result.F_Dialog_save_text=C_Dialog_file.NoneObj_C_Dialog_file.hard_link;
Result.F_Compact=C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_To_file=C_Button.NoneObj_C_Button.hard_link;
Result.F_cancel_b=C_Button.NoneObj_C_Button.hard_link;
Result.F_P_Progress=C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Sorted=C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Include_top=C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Quotations=C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_What=C_Combo.NoneObj_C_Combo.hard_link;
Result.F_Dirs1st=C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_tree=C_Tree_dir.NoneObj_C_Tree_dir.hard_link;
Result.F_scanning=C_Thread.NoneObj_C_Thread.hard_link;
Result.F_Time_start=C_Date_time.St_date_time.New();
}
/// <summary>
/// Builds a bare object for the NONE and dummy roles. The hard link gets 2 rather than 0, and
/// neither init routine runs, so only declarations with initializers, such as F_Path, hold values.
/// </summary>
public static Ref_obj New_nofields()
{C_Catalog_to_text Result=new C_Catalog_to_text();   Result.hard_link=new Ref_obj(Result,2);   Result.weak_link=new Ref_obj(Result,1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; return Result.hard_link; }
/// <summary>
/// Calls the full New and then attaches the result to owner through Owned_by, returning the same
/// hard link.
/// </summary>
public static Ref_obj New_owned(Ref_obj owner)
{Ref_obj Result=New(); Result.Obj.Owned_by(owner); return Result;}
/// <summary>
/// Must run once before any code reads NoneObj_C_Catalog_to_text or DummyObj_C_Catalog_to_text.
/// Calling it again replaces both objects, and links made earlier keep pointing at the old ones.
/// </summary>
public static void init_class_C_Catalog_to_text()
{// NONE object  
NoneObj_C_Catalog_to_text=(C_Catalog_to_text)(New_nofields().Obj); 
// A count of -1 marks this hard link apart from links made by New, which start counting normally.
NoneObj_C_Catalog_to_text.hard_link.Count=-1; 
NoneObj_C_Catalog_to_text.Is_NONE_object = true;
DummyObj_C_Catalog_to_text=(C_Catalog_to_text)(New_nofields().Obj); 
// Sends the NONE object's Write to the dummy. Code that writes through Write on the NONE object
// then changes the dummy rather than the shared NONE instance.
NoneObj_C_Catalog_to_text.write=DummyObj_C_Catalog_to_text; 
// Replaces the Methods_C_Catalog_to_text set by the constructor with a
// Noneclass_C_Catalog_to_text, so method calls on these two objects go to that object instead.
NoneObj_C_Catalog_to_text.DO=new Noneclass_C_Catalog_to_text(NoneObj_C_Catalog_to_text);
DummyObj_C_Catalog_to_text.DO=new Noneclass_C_Catalog_to_text(DummyObj_C_Catalog_to_text);
}
#pragma warning disable 108
 /// <summary>
 /// Returns the base class's NONE object, letting generic code walk from this class's NONE value to
 /// the parent's.
 /// </summary>
 public override AL4.AL4_object NONE_base_obj() {return C_Form_common.NoneObj_C_Form_common;} 
 /// <summary>
 /// Reads the static NONE object without a null check, so it throws NullReferenceException if
 /// init_class_C_Catalog_to_text has not run.
 /// </summary>
 public override AL4.Ref_obj NONE_obj_instance() {return NoneObj_C_Catalog_to_text.hard_link;} 
 /// <summary>
 /// Casts DO on every access, and the cast throws if DO is not a Methods_C_Catalog_to_text. New
 /// relies on this property to set This_obj.
 /// </summary>
 public Methods_C_Catalog_to_text Do { get {return (Methods_C_Catalog_to_text)DO;}}
 #pragma warning restore 108

/// <summary>
/// Runs once before first use of the class, giving DATA a single-element array and the localize
/// start value.
/// </summary>
static C_Catalog_to_text()
{First_localize_item_C_Catalog_to_text=416;
DATA=new FixAStr(new string[]
{""});
}
/// <summary>
/// Every construction path, including New_nofields, starts DO as a Methods_C_Catalog_to_text bound
/// to this instance. init_class_C_Catalog_to_text later replaces it on the NONE and dummy objects.
/// </summary>
public C_Catalog_to_text() {DO=new Methods_C_Catalog_to_text(this);}
} // end of class C_Catalog_to_text
} // end of namespace EvviTor
