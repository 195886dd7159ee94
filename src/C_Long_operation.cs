/*
 * Extends C_Form with links to two labels, a progress control and two buttons, plus pause, cancel
 * and finished flags, an activity counter, a date-time value and the alias of the sender that
 * opened it. A generic runtime reads and writes any instance through the RTTI overrides: a field
 * count, a name per index, five properties per index and typed getters and setters. All of these
 * switch on one shared index, 0 to 78, where 67 to 77 are the fields declared here. New wires the
 * hard and weak links and the method object, then fills simple fields before object fields, which
 * point at other classes' NONE objects. M_do_long_operation_synchronously either returns a
 * passed-in instance or builds and constructs one on the caller's screen, and two static helpers
 * pick localized strings at fixed offsets from a base index set in the static constructor.
 */
using System;

namespace EvviTor
{
/// <summary>
/// The RTTI overrides list the inherited fields together with the eleven declared here under one
/// numbering. Adding, removing or moving a field anywhere in the chain means renumbering every
/// switch in this class the same way, or names, properties and setters will point at different
/// fields.
/// </summary>
public class C_Long_operation : C_Form
{

   /// <summary>
   /// Starts as C_Label's NONE object, set in Do_init_fields_not_simple, rather than null. It is
   /// reported at RTTI index 68, and no typed RTTI setter handles that index, so it changes only by
   /// direct assignment.
   /// </summary>
   public AL4.Ref_obj F_description                     // Link to one object from class C_Label 
;
   /// <summary>
   /// RTTI index 69. Like description, it starts as C_Label's NONE object and has no case in any
   /// typed setter.
   /// </summary>
   public AL4.Ref_obj F_stage_details                   // Link to one object from class C_Label 
;
   /// <summary>
   /// RTTI index 70, which reports What 0 code 84. It starts as C_Progress's NONE object until
   /// something assigns a real control.
   /// </summary>
   public AL4.Ref_obj F_progress                        // Link to one object from class C_Progress 
;
   /// <summary>
   /// RTTI index 71. It starts as C_Button's NONE object, as do cancel_operation and the inherited
   /// Default_button and Cancel_button.
   /// </summary>
   public AL4.Ref_obj F_pause                           // Link to one object from class C_Button 
;
   /// <summary>
   /// RTTI index 72. It starts as C_Button's NONE object and is not reachable through any typed
   /// RTTI setter.
   /// </summary>
   public AL4.Ref_obj F_cancel_operation                // Link to one object from class C_Button 
;
   /// <summary>
   /// RTTI index 73. It is written by RTTI_object_set_bool and reset to false by
   /// Do_init_fields_simple. It is not read anywhere in this class.
   /// </summary>
   public bool F_Paused;                                // Variable of type BOOLEAN, default 0
   /// <summary>
   /// RTTI index 74. It is set through RTTI_object_set_bool and starts false, like Paused.
   /// </summary>
   public bool F_Cancelled;                             // Variable of type BOOLEAN, default 0
   /// <summary>
   /// RTTI index 75. RTTI_object_set_int stores the long as given, without the byte narrowing
   /// applied to indices 20, 38, 48 and 55.
   /// </summary>
   public long F_activity_count;                        // Variable of type INTEGER, default 0
   /// <summary>
   /// Unlike the other links, this one gets a fresh value from C_Date_time.St_date_time.New() for
   /// each instance instead of a shared NONE object. RTTI index 76 has no setter.
   /// </summary>
   public AL4.Ref_obj F_last_indic                      // Link to one object from class C_Date_time 
;
   /// <summary>
   /// RTTI index 77, written through RTTI_object_set_bool, starts false.
   /// </summary>
   public bool F_Finished;                              // Variable of type BOOLEAN, default 0
   /// <summary>
   /// Filled by M_do_long_operation_synchronously with the caller's Alias_current_event before
   /// CONSTRUCT runs. It is read and written at RTTI index 67. Both this initializer and
   /// Do_init_fields_simple set it to the empty string.
   /// </summary>
   public string F_Sender_alias = "";                   // Variable of type STRING, default ""

   /// <summary>
   /// The same value 70 is also the What 0 code reported for indices 24 and 57, the two links that
   /// start as C_Form's NONE object.
   /// </summary>
   public override int RTTI_object_type() { return 70; }

   /// <summary>
   /// Must equal one more than the highest case in the RTTI switches. Cases run 0 to 78, so a loop
   /// from 0 to count minus 1 reaches every field exactly once.
   /// </summary>
   public override int RTTI_object_field_count() { return 79; }

   /// <summary>
   /// Names are not unique: indices 66 and 78 both return DATA. A lookup by name alone therefore
   /// cannot tell them apart, and a caller that needs a specific one has to use the index.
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
      case 67: return "Sender_alias";
      case 68: return "description";
      case 69: return "stage_details";
      case 70: return "progress";
      case 71: return "pause";
      case 72: return "cancel_operation";
      case 73: return "Paused";
      case 74: return "Cancelled";
      case 75: return "activity_count";
      case 76: return "last_indic";
      case 77: return "Finished";
      case 78: return "DATA";
      }
      // Reached for a negative index or one above 78, so an unknown index yields an empty name
      // rather than an exception.
      return "";
   }

   /// <summary>
   /// Returns one of five properties of the field at index, chosen by What 0 to 4. For example,
   /// index 27 with What 4 returns F_columns.Count, and index 13 with What 4 returns 0. The What 4
   /// value can be non-zero only for the thirteen fields whose What 1 is 1. An unknown index or a
   /// What outside 0 to 4 breaks out of the inner switch and ends at the final return 0.
   /// </summary>
   public override int RTTI_object_info_field(int index, int What)
   {
      switch (index) {
      case 0:
         switch (What) {
         case 0: return 5;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 1:
         switch (What) {
         case 0: return 75;
         case 1: return 1;
         case 2: return 0;
         case 3: return 1;
         // Read live on every call, so the reported size follows children as they are added or
         // removed, with no cached copy to refresh.
         case 4: return F_Child.Count;
         }
         break;
      case 2:
         switch (What) {
         case 0: return 3;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 3:
         switch (What) {
         case 0: return 68;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 4:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 5:
         switch (What) {
         case 0: return 3;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 6:
         switch (What) {
         case 0: return 5;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 7:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 8:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 9:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 10:
         switch (What) {
         case 0: return 3;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 11:
         switch (What) {
         case 0: return 3;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 12:
         switch (What) {
         case 0: return 263;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 13:
         switch (What) {
         case 0: return 4;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 14:
         switch (What) {
         case 0: return 4;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 15:
         switch (What) {
         case 0: return 4;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 16:
         switch (What) {
         case 0: return 4;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 17:
         switch (What) {
         case 0: return 263;
         case 1: return 1;
         case 2: return 0;
         case 3: return 0;
         // Same live count as index 1, taken from the monitor list built in
         // Do_init_fields_not_simple.
         case 4: return F_local_monitors.Count;
         }
         break;
      case 18:
         switch (What) {
         case 0: return 75;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 19:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 20:
         switch (What) {
         case 0: return 231;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 21:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 22:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 23:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 24:
         switch (What) {
         case 0: return 70;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 25:
         switch (What) {
         case 0: return 5;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 26:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 27:
         switch (What) {
         case 0: return 3;
         case 1: return 1;
         case 2: return 0;
         case 3: return 0;
         case 4: return F_columns.Count;
         }
         break;
      case 28:
         switch (What) {
         case 0: return 5;
         case 1: return 1;
         case 2: return 0;
         case 3: return 0;
         case 4: return F_aliases.Count;
         }
         break;
      case 29:
         switch (What) {
         case 0: return 179;
         case 1: return 1;
         case 2: return 0;
         case 3: return 0;
         case 4: return F_aligns.Count;
         }
         break;
      case 30:
         switch (What) {
         case 0: return 5;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 31:
         switch (What) {
         case 0: return 77;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 32:
         switch (What) {
         case 0: return 77;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 33:
         switch (What) {
         case 0: return 4;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 34:
         switch (What) {
         case 0: return 240;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 35:
         switch (What) {
         case 0: return 3;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 36:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 37:
         switch (What) {
         case 0: return 3;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 38:
         switch (What) {
         case 0: return 237;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 39:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 40:
         switch (What) {
         case 0: return 3;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 41:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 42:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 43:
         switch (What) {
         case 0: return 75;
         case 1: return 1;
         case 2: return 0;
         case 3: return 0;
         case 4: return F_grayable.Count;
         }
         break;
      case 44:
         switch (What) {
         case 0: return 75;
         case 1: return 1;
         case 2: return 0;
         case 3: return 0;
         case 4: return F_can_hide.Count;
         }
         break;
      case 45:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 46:
         switch (What) {
         case 0: return 3;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 47:
         switch (What) {
         case 0: return 5;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 48:
         switch (What) {
         case 0: return 237;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 49:
         switch (What) {
         case 0: return 5;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 50:
         switch (What) {
         case 0: return 75;
         case 1: return 1;
         case 2: return 0;
         case 3: return 0;
         case 4: return F_stack_senders.Count;
         }
         break;
      case 51:
         switch (What) {
         case 0: return 237;
         case 1: return 1;
         case 2: return 0;
         case 3: return 0;
         case 4: return F_stack_kinds.Count;
         }
         break;
      case 52:
         switch (What) {
         case 0: return 241;
         case 1: return 1;
         case 2: return 0;
         case 3: return 0;
         case 4: return F_queue_events.Count;
         }
         break;
      case 53:
         switch (What) {
         case 0: return 241;
         case 1: return 1;
         case 2: return 0;
         case 3: return 0;
         case 4: return F_handling_events.Count;
         }
         break;
      case 54:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 55:
         switch (What) {
         case 0: return 238;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 56:
         switch (What) {
         case 0: return 3;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 57:
         switch (What) {
         case 0: return 70;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 58:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 59:
         switch (What) {
         case 0: return 5;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 60:
         switch (What) {
         case 0: return 3;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 61:
         switch (What) {
         case 0: return 75;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 62:
         switch (What) {
         case 0: return 3;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 63:
         switch (What) {
         case 0: return 262;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 64:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 65:
         switch (What) {
         case 0: return 5;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 66:
         switch (What) {
         case 0: return 5;
         case 1: return 1;
         case 2: return 1;
         case 3: return 1;
         // Indices 66 and 78 are the only ones whose What 2 is 1. Both read this class's static
         // DATA, which the static constructor fills with one entry, so the count is 1 unless DATA
         // is replaced.
         case 4: return DATA.Count;
         }
         break;
      case 67:
         switch (What) {
         case 0: return 5;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 68:
         switch (What) {
         case 0: return 76;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 69:
         switch (What) {
         case 0: return 76;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 70:
         switch (What) {
         case 0: return 84;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 71:
         switch (What) {
         case 0: return 77;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 72:
         switch (What) {
         case 0: return 77;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 73:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 74:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 75:
         switch (What) {
         case 0: return 3;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 76:
         switch (What) {
         case 0: return 221;
         case 1: return 0;
         case 2: return 0;
         case 3: return 0;
         case 4: return 0;
         }
         break;
      case 77:
         switch (What) {
         case 0: return 179;
         case 1: return 0;
         case 2: return 0;
         case 3: return 1;
         case 4: return 0;
         }
         break;
      case 78:
         switch (What) {
         case 0: return 5;
         case 1: return 1;
         case 2: return 1;
         case 3: return 1;
         // Identical to index 66 in every property, because both resolve DATA to the same static
         // table declared in this class.
         case 4: return DATA.Count;
         }
         break;
      }
      // Shared fall-through for an unknown index and for an unknown What within a known index.
      return 0;
   }

   /// <summary>
   /// Only the nine string fields, at 0, 6, 25, 30, 47, 49, 59, 65 and 67, return a stored value.
   /// Every other index, in range or not, yields the empty string. So an empty result does not tell
   /// a caller whether the index is a string field that is empty or not a string field at all.
   /// </summary>
   public override string RTTI_object_get_string(int index, int Index_in_array)
   {
      switch (index) {
      case 0: return F_Alias;
      case 1: break;
      case 2: break;
      case 3: break;
      case 4: break;
      case 5: break;
      case 6: return F_local_caption;
      case 7: break;
      case 8: break;
      case 9: break;
      case 10: break;
      case 11: break;
      case 12: break;
      case 13: break;
      case 14: break;
      case 15: break;
      case 16: break;
      case 17: break;
      case 18: break;
      case 19: break;
      case 20: break;
      case 21: break;
      case 22: break;
      case 23: break;
      case 24: break;
      case 25: return F_menu_alias;
      case 26: break;
      case 27: break;
      case 28: break;
      case 29: break;
      case 30: return F_Current_column;
      case 31: break;
      case 32: break;
      case 33: break;
      case 34: break;
      case 35: break;
      case 36: break;
      case 37: break;
      case 38: break;
      case 39: break;
      case 40: break;
      case 41: break;
      case 42: break;
      case 43: break;
      case 44: break;
      case 45: break;
      case 46: break;
      case 47: return F_how_to_handle;
      case 48: break;
      case 49: return F_Alias_current_event;
      case 50: break;
      case 51: break;
      case 52: break;
      case 53: break;
      case 54: break;
      case 55: break;
      case 56: break;
      case 57: break;
      case 58: break;
      case 59: return F_Answer;
      case 60: break;
      case 61: break;
      case 62: break;
      case 63: break;
      case 64: break;
      case 65: return F_Ask_caption;
      case 66: break;
      // Returns whatever M_do_long_operation_synchronously copied from the caller, or the last
      // value stored at index 67 by RTTI_object_set_string.
      case 67: return F_Sender_alias;
      case 68: break;
      case 69: break;
      case 70: break;
      case 71: break;
      case 72: break;
      case 73: break;
      case 74: break;
      case 75: break;
      case 76: break;
      case 77: break;
      case 78: break;
      }
      return "";
   }

   /// <summary>
   /// Assigns and returns true only for the twenty bool fields in this table. false means the index
   /// holds no bool here, including indices past 78, and nothing is changed.
   /// </summary>
   public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
   {
      switch (index) {
      case 0: break;
      case 1: break;
      case 2: break;
      case 3: break;
      case 4:
         F_in_construct = Value;
         return true;
      case 5: break;
      case 6: break;
      case 7:
         F_No_frame = Value;
         return true;
      case 8:
         F_No_borders = Value;
         return true;
      case 9:
         F_Custom_colors = Value;
         return true;
      case 10: break;
      case 11: break;
      case 12: break;
      case 13: break;
      case 14: break;
      case 15: break;
      case 16: break;
      case 17: break;
      case 18: break;
      case 19:
         F_local_form_visible = Value;
         return true;
      case 20: break;
      case 21:
         F_Do_not_close = Value;
         return true;
      case 22:
         F_is_closed = Value;
         return true;
      case 23:
         F_Closed = Value;
         return true;
      case 24: break;
      case 25: break;
      case 26:
         F_tracking_menu_sel = Value;
         return true;
      case 27: break;
      case 28: break;
      case 29: break;
      case 30: break;
      case 31: break;
      case 32: break;
      case 33: break;
      case 34: break;
      case 35: break;
      case 36:
         F_any_change_handling = Value;
         return true;
      case 37: break;
      case 38: break;
      case 39:
         F_need_any_change = Value;
         return true;
      case 40: break;
      case 41:
         F_any_change_while_suspended = Value;
         return true;
      case 42:
         F_adjust_horizontal_controls = Value;
         return true;
      case 43: break;
      case 44: break;
      // Do_init_fields_simple starts this flag as true, so through RTTI this case is how it can be
      // turned off and back on.
      case 45:
         F_Can_stop_long_operation = Value;
         return true;
      case 46: break;
      case 47: break;
      case 48: break;
      case 49: break;
      case 50: break;
      case 51: break;
      case 52: break;
      case 53: break;
      case 54:
         F_loaded_bounds = Value;
         return true;
      case 55: break;
      case 56: break;
      case 57: break;
      case 58:
         F_Ready = Value;
         return true;
      case 59: break;
      case 60: break;
      case 61: break;
      case 62: break;
      case 63: break;
      case 64:
         F_Ask_app_name = Value;
         return true;
      case 65: break;
      case 66: break;
      case 67: break;
      case 68: break;
      case 69: break;
      case 70: break;
      case 71: break;
      case 72: break;
      // The flags declared in this class, at 73, 74 and 77, are settable here, unlike the object
      // links at 68 to 72 and 76.
      case 73:
         F_Paused = Value;
         return true;
      case 74:
         F_Cancelled = Value;
         return true;
      case 75: break;
      case 76: break;
      case 77:
         F_Finished = Value;
         return true;
      case 78: break;
      }
      return false;
   }

   /// <summary>
   /// Stores the long directly for twelve integer fields and narrows it to a byte for four others.
   /// It returns true only when something was assigned, so false means the index is not an integer
   /// field in this table.
   /// </summary>
   public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
   {
      switch (index) {
      case 0: break;
      case 1: break;
      case 2:
         F_Handle = Value;
         return true;
      case 3: break;
      case 4: break;
      case 5:
         F_local_window_handle = Value;
         return true;
      case 6: break;
      case 7: break;
      case 8: break;
      case 9: break;
      case 10:
         F_Custom_foreground = Value;
         return true;
      case 11:
         F_Custom_background = Value;
         return true;
      case 12: break;
      case 13: break;
      case 14: break;
      case 15: break;
      case 16: break;
      case 17: break;
      case 18: break;
      case 19: break;
      case 20:
         // In the default unchecked context, the (byte) cast keeps only the low eight bits: 300 is
         // stored as 44 and -1 as 255, and true is still returned.
         F_reason_closing = (byte) Value;
         return true;
      case 21: break;
      case 22: break;
      case 23: break;
      case 24: break;
      case 25: break;
      case 26: break;
      case 27: break;
      case 28: break;
      case 29: break;
      case 30: break;
      case 31: break;
      case 32: break;
      case 33: break;
      case 34: break;
      case 35:
         F_count_sel_change = Value;
         return true;
      case 36: break;
      case 37:
         F_level_event = Value;
         return true;
      case 38:
         // Same byte narrowing as index 20, so values above 255 wrap rather than fail.
         F_level_inc_on_event_kind = (byte) Value;
         return true;
      case 39: break;
      case 40:
         F_suspended_count = Value;
         return true;
      case 41: break;
      case 42: break;
      case 43: break;
      case 44: break;
      case 45: break;
      case 46:
         F_In_long_operation = Value;
         return true;
      case 47: break;
      case 48:
         // Same byte narrowing as index 20.
         F_Current_event = (byte) Value;
         return true;
      case 49: break;
      case 50: break;
      case 51: break;
      case 52: break;
      case 53: break;
      case 54: break;
      case 55:
         // Same byte narrowing as index 20.
         F_local_form_state = (byte) Value;
         return true;
      case 56:
         F_in_process_count = Value;
         return true;
      case 57: break;
      case 58: break;
      case 59: break;
      case 60:
         F_total_adj = Value;
         return true;
      case 61: break;
      case 62:
         F_anchoring = Value;
         return true;
      case 63: break;
      case 64: break;
      case 65: break;
      case 66: break;
      case 67: break;
      case 68: break;
      case 69: break;
      case 70: break;
      case 71: break;
      case 72: break;
      case 73: break;
      case 74: break;
      case 75:
         F_activity_count = Value;
         return true;
      case 76: break;
      case 77: break;
      case 78: break;
      }
      return false;
   }

   /// <summary>
   /// Only the five double fields, at 13, 14, 15, 16 and 33, accept a value. Any other index
   /// returns false and leaves the instance unchanged.
   /// </summary>
   public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
   {
      switch (index) {
      case 0: break;
      case 1: break;
      case 2: break;
      case 3: break;
      case 4: break;
      case 5: break;
      case 6: break;
      case 7: break;
      case 8: break;
      case 9: break;
      case 10: break;
      case 11: break;
      case 12: break;
      case 13:
         F_want_width = Value;
         return true;
      case 14:
         F_want_height = Value;
         return true;
      case 15:
         F_min_w = Value;
         return true;
      case 16:
         F_min_h = Value;
         return true;
      case 17: break;
      case 18: break;
      case 19: break;
      case 20: break;
      case 21: break;
      case 22: break;
      case 23: break;
      case 24: break;
      case 25: break;
      case 26: break;
      case 27: break;
      case 28: break;
      case 29: break;
      case 30: break;
      case 31: break;
      case 32: break;
      case 33:
         F_r_vertical_wheel = Value;
         return true;
      case 34: break;
      case 35: break;
      case 36: break;
      case 37: break;
      case 38: break;
      case 39: break;
      case 40: break;
      case 41: break;
      case 42: break;
      case 43: break;
      case 44: break;
      case 45: break;
      case 46: break;
      case 47: break;
      case 48: break;
      case 49: break;
      case 50: break;
      case 51: break;
      case 52: break;
      case 53: break;
      case 54: break;
      case 55: break;
      case 56: break;
      case 57: break;
      case 58: break;
      case 59: break;
      case 60: break;
      case 61: break;
      case 62: break;
      case 63: break;
      case 64: break;
      case 65: break;
      case 66: break;
      case 67: break;
      case 68: break;
      case 69: break;
      case 70: break;
      case 71: break;
      case 72: break;
      case 73: break;
      case 74: break;
      case 75: break;
      case 76: break;
      case 77: break;
      case 78: break;
      }
      return false;
   }

   /// <summary>
   /// Handles the same nine indices as RTTI_object_get_string, so a value stored here reads back at
   /// the same index. A null Value is stored as is and later returned as null, not as the empty
   /// default.
   /// </summary>
   public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
   {
      switch (index) {
      case 0:
         F_Alias = Value;
         return true;
      case 1: break;
      case 2: break;
      case 3: break;
      case 4: break;
      case 5: break;
      case 6:
         F_local_caption = Value;
         return true;
      case 7: break;
      case 8: break;
      case 9: break;
      case 10: break;
      case 11: break;
      case 12: break;
      case 13: break;
      case 14: break;
      case 15: break;
      case 16: break;
      case 17: break;
      case 18: break;
      case 19: break;
      case 20: break;
      case 21: break;
      case 22: break;
      case 23: break;
      case 24: break;
      case 25:
         F_menu_alias = Value;
         return true;
      case 26: break;
      case 27: break;
      case 28: break;
      case 29: break;
      case 30:
         F_Current_column = Value;
         return true;
      case 31: break;
      case 32: break;
      case 33: break;
      case 34: break;
      case 35: break;
      case 36: break;
      case 37: break;
      case 38: break;
      case 39: break;
      case 40: break;
      case 41: break;
      case 42: break;
      case 43: break;
      case 44: break;
      case 45: break;
      case 46: break;
      case 47:
         F_how_to_handle = Value;
         return true;
      case 48: break;
      case 49:
         F_Alias_current_event = Value;
         return true;
      case 50: break;
      case 51: break;
      case 52: break;
      case 53: break;
      case 54: break;
      case 55: break;
      case 56: break;
      case 57: break;
      case 58: break;
      case 59:
         F_Answer = Value;
         return true;
      case 60: break;
      case 61: break;
      case 62: break;
      case 63: break;
      case 64: break;
      case 65:
         F_Ask_caption = Value;
         return true;
      case 66: break;
      case 67:
         F_Sender_alias = Value;
         return true;
      case 68: break;
      case 69: break;
      case 70: break;
      case 71: break;
      case 72: break;
      case 73: break;
      case 74: break;
      case 75: break;
      case 76: break;
      case 77: break;
      case 78: break;
      }
      return false;
   }

   /// <summary>
   /// Hides the base Do so callers on this type see Methods_C_Long_operation. It casts whatever DO
   /// currently holds, which init_class_C_Long_operation replaces with a Noneclass_C_Long_operation
   /// on the NONE and dummy objects.
   /// </summary>
   new public Methods_C_Long_operation Do { get {return (Methods_C_Long_operation) DO;} }
   /// <summary>
   /// Returns write, which New points at the object itself. On the NONE object,
   /// init_class_C_Long_operation points it at the dummy instead, so writes made through Write or
   /// write on NONE land on the dummy.
   /// </summary>
   new public C_Long_operation Write { get {return (C_Long_operation) write;} set {write=value;} }

   /// <summary>
   /// Each instance gets its own method object bound to itself before any link exists. New and
   /// New_nofields later set its This_obj from the weak link.
   /// </summary>
   public C_Long_operation() { DO = new Methods_C_Long_operation(this); }

   /// <summary>
   /// Order matters here: both links come first, then write points at the object and This_obj is
   /// set from the weak link. Simple fields are filled next, and object fields last.
   /// Do_init_fields_not_simple dereferences other classes' NONE objects, so it would throw if
   /// their init_class routines had not run. The hard link is returned as the reference callers
   /// keep.
   /// </summary>
   new public static AL4.Ref_obj New()
   {
      var Result = new C_Long_operation();
      // Passes 0 as the second argument, where New_nofields passes 2. The weak link uses 1 in
      // both.
      Result.hard_link = new AL4.Ref_obj(Result,0);
      Result.weak_link = new AL4.Ref_obj(Result,1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      C_Long_operation.Do_init_fields_simple(Result);
      C_Long_operation.Do_init_fields_not_simple(Result);
      return Result.hard_link;
   }

   /// <summary>
   /// Resets the value-type and string fields in the RTTI table, inherited ones included, to their
   /// starting values. F_Can_stop_long_operation and F_Ask_app_name start true, and every other
   /// flag starts false. It must run before Do_init_fields_not_simple only in the sense that New
   /// calls them in that order; neither reads the other's fields.
   /// </summary>
   new public static void Do_init_fields_simple(C_Long_operation Result)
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
      // Parses the text "0" in base 10, giving byte 0, the same as the other byte fields below.
      Result.F_reason_closing = Convert.ToByte("0",10);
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
      Result.F_level_inc_on_event_kind = Convert.ToByte("0",10);
      Result.F_need_any_change = false;
      Result.F_suspended_count = 0;
      Result.F_any_change_while_suspended = false;
      Result.F_adjust_horizontal_controls = false;
      Result.F_Can_stop_long_operation = true;
      Result.F_In_long_operation = 0;
      // A fixed starting string, readable and replaceable through RTTI index 47.
      Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
      Result.F_Current_event = Convert.ToByte("0",10);
      Result.F_Alias_current_event = "";
      Result.F_loaded_bounds = false;
      Result.F_local_form_state = Convert.ToByte("0",10);
      Result.F_in_process_count = 0;
      Result.F_Ready = false;
      Result.F_Answer = "";
      Result.F_total_adj = 0;
      Result.F_anchoring = 0;
      Result.F_Ask_app_name = true;
      Result.F_Ask_caption = "";
      Result.F_Sender_alias = "";
      Result.F_Paused = false;
      Result.F_Cancelled = false;
      Result.F_activity_count = 0;
      Result.F_Finished = false;
   }

   /// <summary>
   /// Points each object link at its class's NONE object, and creates each dynamic object array
   /// with a NONE default element, so none of these references starts null. The rectangle, key
   /// info, point and date-time values are made fresh for each instance, so they are not shared
   /// between forms.
   /// </summary>
   new public static void Do_init_fields_not_simple(C_Long_operation Result)
   {
      Result.F_Child = new AL4.DynAObjHard((AL4.Ref_obj) C_Control.NoneObj_C_Control.hard_link);
      Result.F_Screen_ = (AL4.Ref_obj) C_Screen.NoneObj_C_Screen.hard_link;
      Result.F_local_form_bounds = C_Geometry.St_rect.New();
      Result.F_local_monitors = new AL4.DynAObjHard((AL4.Ref_obj) C_Geometry.St_rect.NoneObj_St_rect.hard_link);
      Result.F_sender_ = (AL4.Ref_obj) C_Control.NoneObj_C_Control.hard_link;
      Result.F_current_modal_dialog_ = (AL4.Ref_obj) C_Form.NoneObj_C_Form.hard_link;
      Result.F_columns = new AL4.DynAInt();
      Result.F_aliases = new AL4.DynAStr();
      Result.F_aligns = new AL4.DynABool();
      Result.F_Default_button = (AL4.Ref_obj) C_Button.NoneObj_C_Button.hard_link;
      Result.F_Cancel_button = (AL4.Ref_obj) C_Button.NoneObj_C_Button.hard_link;
      Result.F_Key = C_Form.St_key_info.New();
      Result.F_grayable = new AL4.DynAObjHard((AL4.Ref_obj) C_Control.NoneObj_C_Control.hard_link);
      Result.F_can_hide = new AL4.DynAObjHard((AL4.Ref_obj) C_Control.NoneObj_C_Control.hard_link);
      Result.F_stack_senders = new AL4.DynAObjHard((AL4.Ref_obj) C_Control.NoneObj_C_Control.hard_link);
      Result.F_stack_kinds = new AL4.DynAByte();
      Result.F_queue_events = new AL4.DynAObjHard((AL4.Ref_obj) C_Form.St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_handling_events = new AL4.DynAObjHard((AL4.Ref_obj) C_Form.St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_parent_form_ = (AL4.Ref_obj) C_Form.NoneObj_C_Form.hard_link;
      Result.F_last_c = (AL4.Ref_obj) C_Control.NoneObj_C_Control.hard_link;
      Result.F_Ask_size = C_Geometry.St_point.New();
      Result.F_description = (AL4.Ref_obj) C_Label.NoneObj_C_Label.hard_link;
      Result.F_stage_details = (AL4.Ref_obj) C_Label.NoneObj_C_Label.hard_link;
      Result.F_progress = (AL4.Ref_obj) C_Progress.NoneObj_C_Progress.hard_link;
      Result.F_pause = (AL4.Ref_obj) C_Button.NoneObj_C_Button.hard_link;
      Result.F_cancel_operation = (AL4.Ref_obj) C_Button.NoneObj_C_Button.hard_link;
      Result.F_last_indic = C_Date_time.St_date_time.New();
   }

   /// <summary>
   /// Wires links and the method object like New but skips both field initialisers. Fields keep
   /// their C# defaults, null for strings and links and zero for numbers, apart from field
   /// initializers such as F_Sender_alias = "". init_class_C_Long_operation uses it to build the
   /// NONE and dummy objects.
   /// </summary>
   new public static AL4.Ref_obj New_nofields()
   {
      var Result = new C_Long_operation();
      Result.hard_link = new AL4.Ref_obj(Result,2);
      Result.weak_link = new AL4.Ref_obj(Result,1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
   }

   /// <summary>
   /// Same as New, with owner registered through Owned_by before the hard link is returned.
   /// </summary>
   new public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
   {
      var Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
   }
   /// <summary>
   /// Base index into Localize_str for this class's strings, set to 726 by the static constructor.
   /// The helpers below add offsets 4 to 32 to it, reading items 730 to 758.
   /// </summary>
   public static int First_localize_item_C_Long_operation;
   /// <summary>
   /// Null until init_class_C_Long_operation runs. NONE_obj_instance and
   /// M_do_long_operation_synchronously dereference it.
   /// </summary>
   public static C_Long_operation NoneObj_C_Long_operation;
   /// <summary>
   /// Receives writes directed at the NONE object through write, set up in
   /// init_class_C_Long_operation.
   /// </summary>
   public static C_Long_operation DummyObj_C_Long_operation;

   /// <summary>
   /// Must run before NONE_obj_instance or M_do_long_operation_synchronously is used, because both
   /// read NoneObj_C_Long_operation. It builds two objects without field initialisation and ties
   /// them together.
   /// </summary>
   new public static void init_class_C_Long_operation()
   {
      // The NONE object gets a hard-link Count of -1 and Is_NONE_object set to true. These are the
      // marks that set it apart from the dummy, which keeps neither.
      NoneObj_C_Long_operation = (C_Long_operation) New_nofields().Obj;
      NoneObj_C_Long_operation.hard_link.Count = -1;
      NoneObj_C_Long_operation.Is_NONE_object = true;
      DummyObj_C_Long_operation = (C_Long_operation) New_nofields().Obj;
      // With write pointing at the dummy, code that writes fields through write on the NONE object
      // changes the dummy, and the shared NONE object's own fields stay as built.
      NoneObj_C_Long_operation.write = DummyObj_C_Long_operation;
      // Both objects get a Noneclass_C_Long_operation in DO, replacing the
      // Methods_C_Long_operation that the constructor installed.
      NoneObj_C_Long_operation.DO = new Noneclass_C_Long_operation(NoneObj_C_Long_operation);
      DummyObj_C_Long_operation.DO = new Noneclass_C_Long_operation(DummyObj_C_Long_operation);
   }

   /// <summary>
   /// Returns the parent class's NONE object, C_Form's, while NONE_obj_instance below returns this
   /// class's own.
   /// </summary>
   public override AL4.AL4_object NONE_base_obj() { return C_Form.NoneObj_C_Form; }
   /// <summary>
   /// Returns the hard link of the object built in init_class_C_Long_operation, so every caller
   /// shares that one instance.
   /// </summary>
   public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_C_Long_operation.hard_link; }

   new public static AL4.Ref_obj M_do_long_operation_synchronously(AL4.Ref_obj X_Caller, AL4.Ref_obj X_Exist)
   {
      // Result starts at this class's NONE link, so init_class_C_Long_operation must already have
      // run. Object_assign_hard then replaces it with X_Exist's object.
      var Result = (AL4.Ref_obj) C_Long_operation.NoneObj_C_Long_operation.hard_link;
      AL4.AL4_object.Object_assign_hard(ref Result,X_Exist.Obj);
      // A non-NONE X_Exist is returned as it is and is not reconstructed. Only a NONE X_Exist
      // leads to a new form, so a caller can pass an existing instance to reuse it.
      if ( (AL4.AL4_system.Is_none(Result)) )
      {
         AL4.AL4_object.Object_assign_hard(ref Result,C_Long_operation.New().Obj);
         // X_Caller is cast to C_Form, so a caller of any other class throws InvalidCastException.
         // The new form takes the caller's screen by weak assignment, unlike the hard one used for
         // Result. It also takes the caller's Alias_current_event as Sender_alias. Both are
         // written through write before CONSTRUCT runs, so they are in place when it starts.
         AL4.AL4_object.Object_assign_weak(ref ((C_Long_operation)Result.Obj.write).F_Screen_,((C_Form)X_Caller.Obj).F_Screen_.Obj);
         ((C_Long_operation)Result.Obj.write).F_Sender_alias = ((C_Form)X_Caller.Obj).F_Alias_current_event;
         ((C_Long_operation)Result.Obj).Do.CONSTRUCT();
      }
      return Result;
   }

   /// <summary>
   /// Maps an event kind to a localized name at offset 4 to 30 from
   /// First_localize_item_C_Long_operation. Any byte outside 0 to 26 matches no case and returns
   /// the empty string.
   /// </summary>
   new public static string M_event_kind_name(byte X_Ev)
   {
      var Result = "";
      switch (X_Ev) {
      case 0:
         // Kind 0 reads Localize_str[4 + 726], item 730. Kinds 0 to 20 step one offset per kind,
         // so kind 20 reads item 750.
         Result = AL4.AL4_system.Localize_str[4+First_localize_item_C_Long_operation];
         break;
      case 1:
         Result = AL4.AL4_system.Localize_str[5+First_localize_item_C_Long_operation];
         break;
      case 2:
         Result = AL4.AL4_system.Localize_str[6+First_localize_item_C_Long_operation];
         break;
      case 3:
         Result = AL4.AL4_system.Localize_str[7+First_localize_item_C_Long_operation];
         break;
      case 4:
         Result = AL4.AL4_system.Localize_str[8+First_localize_item_C_Long_operation];
         break;
      case 5:
         Result = AL4.AL4_system.Localize_str[9+First_localize_item_C_Long_operation];
         break;
      case 6:
         Result = AL4.AL4_system.Localize_str[10+First_localize_item_C_Long_operation];
         break;
      case 7:
         Result = AL4.AL4_system.Localize_str[11+First_localize_item_C_Long_operation];
         break;
      case 8:
         Result = AL4.AL4_system.Localize_str[12+First_localize_item_C_Long_operation];
         break;
      case 9:
         Result = AL4.AL4_system.Localize_str[13+First_localize_item_C_Long_operation];
         break;
      case 10:
         Result = AL4.AL4_system.Localize_str[14+First_localize_item_C_Long_operation];
         break;
      case 11:
         Result = AL4.AL4_system.Localize_str[15+First_localize_item_C_Long_operation];
         break;
      case 12:
         Result = AL4.AL4_system.Localize_str[16+First_localize_item_C_Long_operation];
         break;
      case 13:
         Result = AL4.AL4_system.Localize_str[17+First_localize_item_C_Long_operation];
         break;
      case 14:
         Result = AL4.AL4_system.Localize_str[18+First_localize_item_C_Long_operation];
         break;
      case 15:
         Result = AL4.AL4_system.Localize_str[19+First_localize_item_C_Long_operation];
         break;
      case 16:
         Result = AL4.AL4_system.Localize_str[20+First_localize_item_C_Long_operation];
         break;
      case 17:
         Result = AL4.AL4_system.Localize_str[21+First_localize_item_C_Long_operation];
         break;
      case 18:
         Result = AL4.AL4_system.Localize_str[22+First_localize_item_C_Long_operation];
         break;
      case 19:
         Result = AL4.AL4_system.Localize_str[23+First_localize_item_C_Long_operation];
         break;
      case 20:
         Result = AL4.AL4_system.Localize_str[24+First_localize_item_C_Long_operation];
         break;
      // Kind 24 is listed out of numeric order and takes offset 25, which shifts kinds 21, 22 and
      // 23 to offsets 26, 27 and 28. With base 726, kind 24 reads item 751 and kind 21 reads item
      // 752.
      case 24:
         Result = AL4.AL4_system.Localize_str[25+First_localize_item_C_Long_operation];
         break;
      case 21:
         Result = AL4.AL4_system.Localize_str[26+First_localize_item_C_Long_operation];
         break;
      case 22:
         Result = AL4.AL4_system.Localize_str[27+First_localize_item_C_Long_operation];
         break;
      case 23:
         Result = AL4.AL4_system.Localize_str[28+First_localize_item_C_Long_operation];
         break;
      // Kinds 25 and 26 resume at offsets 29 and 30, items 755 and 756, the last event names
      // before M_pause_continue's two strings.
      case 25:
         Result = AL4.AL4_system.Localize_str[29+First_localize_item_C_Long_operation];
         break;
      case 26:
         Result = AL4.AL4_system.Localize_str[30+First_localize_item_C_Long_operation];
         break;
      }
      return Result;
   }

   /// <summary>
   /// Picks one of two localized strings by the flag. true reads offset 31, item 757 with base 726,
   /// and false reads offset 32, item 758. These offsets come right after the last event-kind name
   /// at offset 30.
   /// </summary>
   new public static string M_pause_continue(bool X_For_pause)
   {
      var Result = "";
      if ( (X_For_pause) )
      {
         Result = AL4.AL4_system.Localize_str[31+First_localize_item_C_Long_operation];
      }
      else
      {
         Result = AL4.AL4_system.Localize_str[32+First_localize_item_C_Long_operation];
      }
      return Result;
   }
   /// <summary>
   /// Static one-entry table created in the static constructor. The fields named DATA at RTTI
   /// indices 66 and 78 report its Count.
   /// </summary>
   public static AL4.FixAStr DATA;

   /// <summary>
   /// Runs once, before the first use of any static member, so First_localize_item_C_Long_operation
   /// is set before either name helper can index Localize_str.
   /// </summary>
   static C_Long_operation()
   {
      First_localize_item_C_Long_operation = 726;
      // DATA is built from a one-element array holding a single empty string, which gives
      // DATA.Count a value of 1.
      string[] tmp1 = {""};
      DATA = new AL4.FixAStr(tmp1);
   }

}
}
