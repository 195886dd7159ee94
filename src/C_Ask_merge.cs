using System;
using System.Windows.Forms;
using AL4;
namespace EvviTor{
public class C_Ask_merge : C_Form_common {
   /// <summary>
   /// Index where this dialog's localised strings start in the shared table.
   /// </summary>
   public static int First_localize_item_C_Ask_merge = 381;
   public static C_Ask_merge NoneObj_C_Ask_merge;
   public static C_Ask_merge DummyObj_C_Ask_merge;
//================================================ start of class constructor
static C_Ask_merge() {
 // DATA is a static fixed string array with one entry, shared by every instance; the runtime
 // reports it as fixed and read-only.
 DATA=new FixAStr(new string[]{""});
}//static C_Ask_merge()
//================================================= end of class constructor
//================================================ start of RTTI implementation:
public override int RTTI_object_type() {
   return 25;
}//RTTI_object_type
/// <summary>
/// Must match the number of cases in every RTTI switch below, 0 to 81; adding a field means
/// updating all of them and this count together.
/// </summary>
public override int RTTI_object_field_count() {
   return 82;
}//RTTI_object_field_count
/// <summary>
/// Index 66, 71 and 81 all report "DATA" and all read the same static array, so a lookup by name
/// stops at the first of them. Indexes from 82 up get an empty name.
/// </summary>
public override string RTTI_object_field_name(int index){
// returns name of single-numbered field relative to 0
   switch(index){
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
     case 73: return "Label_dummy";
     case 74: return "Button_merge";
     case 75: return "Button_skip";
     case 76: return "Button_cancel";
     case 77: return "Label_file";
     case 78: return "Same_answer";
     case 79: return "Label_message";
     case 80: return "Main_";
     case 81: return "DATA";
     default: return "";
   }//switch
}//RTTI_object_field_name
/// <summary>
/// Returns 0 for an unknown index or an unknown What, which looks the same as a real zero answer,
/// so check the index against the field count first.
/// </summary>
public override int RTTI_object_info_field(int index, int What){
// returns info on any field of this object
// index - single index (0..)
// What = 0 - Type
// What = 1 - 1 for arrays, else 0
// What = 2 - 1 if array is fixed, else 0
// What = 3 - 1 if field is Read-only, else 0
// What = 4 - Actual size (for arrays)
   switch(index){
//-------------- start of switch
case 0:
   switch(What){
      case 0 : return 5;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 1:
   switch(What){
      case 0 : return 75;//type
      case 1 : return 1;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      // For arrays, What 4 gives the current element count, read live from the collection.
      case 4 : return F_Child.Count;//actual
   }//inner switch
   break;
case 2:
   switch(What){
      case 0 : return 3;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 3:
   switch(What){
      case 0 : return 68;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 4:
   switch(What){
      case 0 : return 179;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 5:
   switch(What){
      case 0 : return 3;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 6:
   switch(What){
      case 0 : return 5;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 7:
   switch(What){
      case 0 : return 179;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 8:
   switch(What){
      case 0 : return 179;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 9:
   switch(What){
      case 0 : return 179;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 10:
   switch(What){
      case 0 : return 3;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 11:
   switch(What){
      case 0 : return 3;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 12:
   switch(What){
      case 0 : return 263;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 13:
   switch(What){
      case 0 : return 4;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 14:
   switch(What){
      case 0 : return 4;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 15:
   switch(What){
      case 0 : return 4;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 16:
   switch(What){
      case 0 : return 4;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 17:
   switch(What){
      case 0 : return 263;//type
      case 1 : return 1;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return F_local_monitors.Count;//actual
   }//inner switch
   break;
case 18:
   switch(What){
      case 0 : return 75;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 19:
   switch(What){
      case 0 : return 179;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 20:
   switch(What){
      case 0 : return 231;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 21:
   switch(What){
      case 0 : return 179;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 22:
   switch(What){
      case 0 : return 179;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 23:
   switch(What){
      case 0 : return 179;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 24:
   switch(What){
      case 0 : return 70;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 25:
   switch(What){
      case 0 : return 5;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 26:
   switch(What){
      case 0 : return 179;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 27:
   switch(What){
      case 0 : return 3;//type
      case 1 : return 1;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return F_columns.Count;//actual
   }//inner switch
   break;
case 28:
   switch(What){
      case 0 : return 5;//type
      case 1 : return 1;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return F_aliases.Count;//actual
   }//inner switch
   break;
case 29:
   switch(What){
      case 0 : return 179;//type
      case 1 : return 1;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return F_aligns.Count;//actual
   }//inner switch
   break;
case 30:
   switch(What){
      case 0 : return 5;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 31:
   switch(What){
      case 0 : return 77;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 32:
   switch(What){
      case 0 : return 77;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 33:
   switch(What){
      case 0 : return 4;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 34:
   switch(What){
      case 0 : return 240;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 35:
   switch(What){
      case 0 : return 3;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 36:
   switch(What){
      case 0 : return 179;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 37:
   switch(What){
      case 0 : return 3;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 38:
   switch(What){
      case 0 : return 237;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 39:
   switch(What){
      case 0 : return 179;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 40:
   switch(What){
      case 0 : return 3;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 41:
   switch(What){
      case 0 : return 179;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 42:
   switch(What){
      case 0 : return 179;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 43:
   switch(What){
      case 0 : return 75;//type
      case 1 : return 1;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return F_grayable.Count;//actual
   }//inner switch
   break;
case 44:
   switch(What){
      case 0 : return 75;//type
      case 1 : return 1;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return F_can_hide.Count;//actual
   }//inner switch
   break;
case 45:
   switch(What){
      case 0 : return 179;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 46:
   switch(What){
      case 0 : return 3;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 47:
   switch(What){
      case 0 : return 5;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 48:
   switch(What){
      case 0 : return 237;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 49:
   switch(What){
      case 0 : return 5;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 50:
   switch(What){
      case 0 : return 75;//type
      case 1 : return 1;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return F_stack_senders.Count;//actual
   }//inner switch
   break;
case 51:
   switch(What){
      case 0 : return 237;//type
      case 1 : return 1;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return F_stack_kinds.Count;//actual
   }//inner switch
   break;
case 52:
   switch(What){
      case 0 : return 241;//type
      case 1 : return 1;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return F_queue_events.Count;//actual
   }//inner switch
   break;
case 53:
   switch(What){
      case 0 : return 241;//type
      case 1 : return 1;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return F_handling_events.Count;//actual
   }//inner switch
   break;
case 54:
   switch(What){
      case 0 : return 179;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 55:
   switch(What){
      case 0 : return 238;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 56:
   switch(What){
      case 0 : return 3;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 57:
   switch(What){
      case 0 : return 70;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 58:
   switch(What){
      case 0 : return 179;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 59:
   switch(What){
      case 0 : return 5;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 60:
   switch(What){
      case 0 : return 3;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 61:
   switch(What){
      case 0 : return 75;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 62:
   switch(What){
      case 0 : return 3;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 63:
   switch(What){
      case 0 : return 262;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 64:
   switch(What){
      case 0 : return 179;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 65:
   switch(What){
      case 0 : return 5;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 66:
   switch(What){
      case 0 : return 5;//type
      case 1 : return 1;//size
      case 2 : return 1;//fixed
      case 3 : return 1;//read_only
      // All three DATA entries report the count of the one shared static array.
      case 4 : return DATA.Count;//actual
   }//inner switch
   break;
case 67:
   switch(What){
      case 0 : return 5;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 68:
   switch(What){
      case 0 : return 75;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 69:
   switch(What){
      case 0 : return 75;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 70:
   switch(What){
      case 0 : return 93;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 0;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 71:
   switch(What){
      case 0 : return 5;//type
      case 1 : return 1;//size
      case 2 : return 1;//fixed
      case 3 : return 1;//read_only
      case 4 : return DATA.Count;//actual
   }//inner switch
   break;
case 72:
   switch(What){
      case 0 : return 70;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 73:
   switch(What){
      case 0 : return 76;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 74:
   switch(What){
      case 0 : return 77;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 75:
   switch(What){
      case 0 : return 77;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 76:
   switch(What){
      case 0 : return 77;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 77:
   switch(What){
      case 0 : return 76;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 78:
   switch(What){
      case 0 : return 78;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 79:
   switch(What){
      case 0 : return 76;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 80:
   switch(What){
      case 0 : return 6;//type
      case 1 : return 0;//size
      case 2 : return 0;//fixed
      case 3 : return 1;//read_only
      case 4 : return 0;//actual
   }//inner switch
   break;
case 81:
   switch(What){
      case 0 : return 5;//type
      case 1 : return 1;//size
      case 2 : return 1;//fixed
      case 3 : return 1;//read_only
      case 4 : return DATA.Count;//actual
   }//inner switch
   break;
//-------------- end of switch
   }//switch
   return 0;
}//RTTI_object_info_field
//------------------------------ get string
public override string RTTI_object_get_string(int index, int Index_in_array){
   switch(index){
// ---------------------------- start of switch
case 0 : return F_Alias;
case 1 : return "";
case 2 : return "";
case 3 : return "";
case 4 : return "";
case 5 : return "";
case 6 : return F_local_caption;
case 7 : return "";
case 8 : return "";
case 9 : return "";
case 10 : return "";
case 11 : return "";
case 12 : return "";
case 13 : return "";
case 14 : return "";
case 15 : return "";
case 16 : return "";
case 17 : return "";
case 18 : return "";
case 19 : return "";
case 20 : return "";
case 21 : return "";
case 22 : return "";
case 23 : return "";
case 24 : return "";
case 25 : return F_menu_alias;
case 26 : return "";
case 27 : return "";
case 28 : return "";
case 29 : return "";
case 30 : return F_Current_column;
case 31 : return "";
case 32 : return "";
case 33 : return "";
case 34 : return "";
case 35 : return "";
case 36 : return "";
case 37 : return "";
case 38 : return "";
case 39 : return "";
case 40 : return "";
case 41 : return "";
case 42 : return "";
case 43 : return "";
case 44 : return "";
case 45 : return "";
case 46 : return "";
case 47 : return F_how_to_handle;
case 48 : return "";
case 49 : return F_Alias_current_event;
case 50 : return "";
case 51 : return "";
case 52 : return "";
case 53 : return "";
case 54 : return "";
case 55 : return "";
case 56 : return "";
case 57 : return "";
case 58 : return "";
case 59 : return F_Answer;
case 60 : return "";
case 61 : return "";
case 62 : return "";
case 63 : return "";
case 64 : return "";
case 65 : return F_Ask_caption;
case 66 : return "";
case 67 : return F_Hint;
case 68 : return "";
case 69 : return "";
case 70 : return "";
case 71 : return "";
case 72 : return "";
case 73 : return "";
case 74 : return "";
case 75 : return "";
case 76 : return "";
case 77 : return "";
case 78 : return "";
case 79 : return "";
case 80 : return "";
case 81 : return "";
// ---------------------------- end of switch
      default: return "";
   }//switch
}//RTTI_object_get_string
//------------------------------ set bool
public override bool RTTI_object_set_bool(int index,bool Value, int Index_in_array){
   switch(index){
// ---------------------------- start of switch
case 0 : return false;
case 1 : return false;
case 2 : return false;
case 3 : return false;
case 4 : F_in_construct=Value; return true;
case 5 : return false;
case 6 : return false;
case 7 : F_No_frame=Value; return true;
case 8 : F_No_borders=Value; return true;
case 9 : F_Custom_colors=Value; return true;
case 10 : return false;
case 11 : return false;
case 12 : return false;
case 13 : return false;
case 14 : return false;
case 15 : return false;
case 16 : return false;
case 17 : return false;
case 18 : return false;
case 19 : F_local_form_visible=Value; return true;
case 20 : return false;
case 21 : F_Do_not_close=Value; return true;
case 22 : F_is_closed=Value; return true;
case 23 : F_Closed=Value; return true;
case 24 : return false;
case 25 : return false;
case 26 : F_tracking_menu_sel=Value; return true;
case 27 : return false;
case 28 : return false;
case 29 : return false;
case 30 : return false;
case 31 : return false;
case 32 : return false;
case 33 : return false;
case 34 : return false;
case 35 : return false;
case 36 : F_any_change_handling=Value; return true;
case 37 : return false;
case 38 : return false;
case 39 : F_need_any_change=Value; return true;
case 40 : return false;
case 41 : F_any_change_while_suspended=Value; return true;
case 42 : F_adjust_horizontal_controls=Value; return true;
case 43 : return false;
case 44 : return false;
case 45 : F_Can_stop_long_operation=Value; return true;
case 46 : return false;
case 47 : return false;
case 48 : return false;
case 49 : return false;
case 50 : return false;
case 51 : return false;
case 52 : return false;
case 53 : return false;
case 54 : F_loaded_bounds=Value; return true;
case 55 : return false;
case 56 : return false;
case 57 : return false;
case 58 : F_Ready=Value; return true;
case 59 : return false;
case 60 : return false;
case 61 : return false;
case 62 : return false;
case 63 : return false;
case 64 : F_Ask_app_name=Value; return true;
case 65 : return false;
case 66 : return false;
case 67 : return false;
case 68 : return false;
case 69 : return false;
case 70 : return false;
case 71 : return false;
case 72 : return false;
case 73 : return false;
case 74 : return false;
case 75 : return false;
case 76 : return false;
case 77 : return false;
case 78 : return false;
case 79 : return false;
case 80 : return false;
case 81 : return false;
// ---------------------------- end of switch
      default: return false;
   }//switch
}//RTTI_object_set_bool
//------------------------------ set int
public override bool RTTI_object_set_int(int index,long Value, int Index_in_array){
   switch(index){
// ---------------------------- start of switch
case 0 : return false;
case 1 : return false;
case 2 : F_Handle=Value; return true;
case 3 : return false;
case 4 : return false;
case 5 : F_local_window_handle=Value; return true;
case 6 : return false;
case 7 : return false;
case 8 : return false;
case 9 : return false;
case 10 : F_Custom_foreground=Value; return true;
case 11 : F_Custom_background=Value; return true;
case 12 : return false;
case 13 : return false;
case 14 : return false;
case 15 : return false;
case 16 : return false;
case 17 : return false;
case 18 : return false;
case 19 : return false;
// The cast keeps the low 8 bits without an overflow check.
case 20 : F_reason_closing=(byte)Value; return true;
case 21 : return false;
case 22 : return false;
case 23 : return false;
case 24 : return false;
case 25 : return false;
case 26 : return false;
case 27 : return false;
case 28 : return false;
case 29 : return false;
case 30 : return false;
case 31 : return false;
case 32 : return false;
case 33 : return false;
case 34 : return false;
case 35 : F_count_sel_change=Value; return true;
case 36 : return false;
case 37 : F_level_event=Value; return true;
case 38 : F_level_inc_on_event_kind=(byte)Value; return true;
case 39 : return false;
case 40 : F_suspended_count=Value; return true;
case 41 : return false;
case 42 : return false;
case 43 : return false;
case 44 : return false;
case 45 : return false;
case 46 : F_In_long_operation=Value; return true;
case 47 : return false;
case 48 : F_Current_event=(byte)Value; return true;
case 49 : return false;
case 50 : return false;
case 51 : return false;
case 52 : return false;
case 53 : return false;
case 54 : return false;
case 55 : F_local_form_state=(byte)Value; return true;
case 56 : F_in_process_count=Value; return true;
case 57 : return false;
case 58 : return false;
case 59 : return false;
case 60 : F_total_adj=Value; return true;
case 61 : return false;
case 62 : F_anchoring=Value; return true;
case 63 : return false;
case 64 : return false;
case 65 : return false;
case 66 : return false;
case 67 : return false;
case 68 : return false;
case 69 : return false;
case 70 : return false;
case 71 : return false;
case 72 : return false;
case 73 : return false;
case 74 : return false;
case 75 : return false;
case 76 : return false;
case 77 : return false;
case 78 : return false;
case 79 : return false;
case 80 : return false;
case 81 : return false;
// ---------------------------- end of switch
      default: return false;
   }//switch
}//RTTI_object_set_int
//------------------------------ set real
public override bool RTTI_object_set_real(int index,double Value, int Index_in_array){
   switch(index){
// ---------------------------- start of switch
case 0 : return false;
case 1 : return false;
case 2 : return false;
case 3 : return false;
case 4 : return false;
case 5 : return false;
case 6 : return false;
case 7 : return false;
case 8 : return false;
case 9 : return false;
case 10 : return false;
case 11 : return false;
case 12 : return false;
case 13 : F_want_width=Value; return true;
case 14 : F_want_height=Value; return true;
case 15 : F_min_w=Value; return true;
case 16 : F_min_h=Value; return true;
case 17 : return false;
case 18 : return false;
case 19 : return false;
case 20 : return false;
case 21 : return false;
case 22 : return false;
case 23 : return false;
case 24 : return false;
case 25 : return false;
case 26 : return false;
case 27 : return false;
case 28 : return false;
case 29 : return false;
case 30 : return false;
case 31 : return false;
case 32 : return false;
case 33 : F_r_vertical_wheel=Value; return true;
case 34 : return false;
case 35 : return false;
case 36 : return false;
case 37 : return false;
case 38 : return false;
case 39 : return false;
case 40 : return false;
case 41 : return false;
case 42 : return false;
case 43 : return false;
case 44 : return false;
case 45 : return false;
case 46 : return false;
case 47 : return false;
case 48 : return false;
case 49 : return false;
case 50 : return false;
case 51 : return false;
case 52 : return false;
case 53 : return false;
case 54 : return false;
case 55 : return false;
case 56 : return false;
case 57 : return false;
case 58 : return false;
case 59 : return false;
case 60 : return false;
case 61 : return false;
case 62 : return false;
case 63 : return false;
case 64 : return false;
case 65 : return false;
case 66 : return false;
case 67 : return false;
case 68 : return false;
case 69 : return false;
case 70 : return false;
case 71 : return false;
case 72 : return false;
case 73 : return false;
case 74 : return false;
case 75 : return false;
case 76 : return false;
case 77 : return false;
case 78 : return false;
case 79 : return false;
case 80 : return false;
case 81 : return false;
// ---------------------------- end of switch
      default: return false;
   }//switch
}//RTTI_object_set_real
//------------------------------ set string
public override bool RTTI_object_set_string(int index,string Value, int Index_in_array){
   switch(index){
// ---------------------------- start of switch
case 0 : F_Alias=Value; break;
case 1 : 
{
   return false;
}
case 2 : 
{
   return false;
}
case 3 : 
{
   return false;
}
case 4 : 
{
   return false;
}
case 5 : 
{
   return false;
}
case 6 : F_local_caption=Value; break;
case 7 : 
{
   return false;
}
case 8 : 
{
   return false;
}
case 9 : 
{
   return false;
}
case 10 : 
{
   return false;
}
case 11 : 
{
   return false;
}
case 12 : 
{
   return false;
}
case 13 : 
{
   return false;
}
case 14 : 
{
   return false;
}
case 15 : 
{
   return false;
}
case 16 : 
{
   return false;
}
case 17 : 
{
   return false;
}
case 18 : 
{
   return false;
}
case 19 : 
{
   return false;
}
case 20 : 
{
   return false;
}
case 21 : 
{
   return false;
}
case 22 : 
{
   return false;
}
case 23 : 
{
   return false;
}
case 24 : 
{
   return false;
}
case 25 : F_menu_alias=Value; break;
case 26 : 
{
   return false;
}
case 27 : 
{
   return false;
}
case 28 : 
{
   return false;
}
case 29 : 
{
   return false;
}
case 30 : F_Current_column=Value; break;
case 31 : 
{
   return false;
}
case 32 : 
{
   return false;
}
case 33 : 
{
   return false;
}
case 34 : 
{
   return false;
}
case 35 : 
{
   return false;
}
case 36 : 
{
   return false;
}
case 37 : 
{
   return false;
}
case 38 : 
{
   return false;
}
case 39 : 
{
   return false;
}
case 40 : 
{
   return false;
}
case 41 : 
{
   return false;
}
case 42 : 
{
   return false;
}
case 43 : 
{
   return false;
}
case 44 : 
{
   return false;
}
case 45 : 
{
   return false;
}
case 46 : 
{
   return false;
}
case 47 : F_how_to_handle=Value; break;
case 48 : 
{
   return false;
}
case 49 : F_Alias_current_event=Value; break;
case 50 : 
{
   return false;
}
case 51 : 
{
   return false;
}
case 52 : 
{
   return false;
}
case 53 : 
{
   return false;
}
case 54 : 
{
   return false;
}
case 55 : 
{
   return false;
}
case 56 : 
{
   return false;
}
case 57 : 
{
   return false;
}
case 58 : 
{
   return false;
}
// Answer is reported read-only, but the runtime can still set it through this path.
case 59 : F_Answer=Value; break;
case 60 : 
{
   return false;
}
case 61 : 
{
   return false;
}
case 62 : 
{
   return false;
}
case 63 : 
{
   return false;
}
case 64 : 
{
   return false;
}
case 65 : F_Ask_caption=Value; break;
case 66 : 
{
   return false;
}
case 67 : F_Hint=Value; break;
case 68 : 
{
   return false;
}
case 69 : 
{
   return false;
}
case 70 : 
{
   return false;
}
case 71 : 
{
   return false;
}
case 72 : 
{
   return false;
}
case 73 : 
{
   return false;
}
case 74 : 
{
   return false;
}
case 75 : 
{
   return false;
}
case 76 : 
{
   return false;
}
case 77 : 
{
   return false;
}
case 78 : 
{
   return false;
}
case 79 : 
{
   return false;
}
case 80 : 
{
   return false;
}
case 81 : 
{
   return false;
}
// ---------------------------- end of switch
      default: return false;
   }//switch
   // Only the successful writes above reach this line.
   return true;
}//RTTI_object_set_string
//====================================== writable class pointer
   new public C_Ask_merge Write{get{return (C_Ask_merge)write;}set{write=value;}}
// ====================================== constructor and destructor
public static Ref_obj New(){
   C_Ask_merge temp = new C_Ask_merge();
   // Each instance carries a hard link (kind 0) that New returns to the caller and a weak link
   // (kind 1) that the method object keeps, so the methods do not keep their own instance alive.
   temp.hard_link = new Ref_obj(temp,0);
   temp.weak_link = new Ref_obj(temp,1);
   // An ordinary instance writes to itself; only the placeholder sends writes to another object.
   temp.Write=temp;//current copy, to which to write
   temp.Do.This_obj = temp.weak_link.Obj;

   // Plain values are set before the reference fields; neither step reads the other's fields, so
   // the order is free, but both must finish before the link is handed out.
   Do_init_fields_simple(temp);
   Do_init_fields_not_simple(temp);
   // The caller gets the hard link, not the object; use .Obj to reach the instance.
   return temp.hard_link;
}//New
// ====================================== initialization
public static void Do_init_fields_simple(C_Ask_merge Result){
   Result.F_Alias=""; 
   Result.F_Handle = 0; 
   Result.F_in_construct = false; 
   Result.F_local_window_handle = 0; 
   Result.F_local_caption=""; 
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
   Result.F_menu_alias=""; 
   Result.F_tracking_menu_sel = false; 
   Result.F_Current_column=""; 
   Result.F_r_vertical_wheel = 0; 
   Result.F_count_sel_change = 0; 
   Result.F_any_change_handling = false; 
   Result.F_level_event = 0; 
   Result.F_level_inc_on_event_kind = 0; 
   Result.F_need_any_change = false; 
   Result.F_suspended_count = 0; 
   Result.F_any_change_while_suspended = false; 
   Result.F_adjust_horizontal_controls = false; 
   // This is the only boolean that starts true apart from Ask_app_name.
   Result.F_Can_stop_long_operation = true; 
   Result.F_In_long_operation = 0; 
   // One letter per event kind, 27 in all; Current_event is a byte, so events are handled by
   // position in this string. Keep its length in step with the number of event kinds.
   Result.F_how_to_handle="kiiqiqqqqqssssskkkqkkiiiqqk"; 
   Result.F_Current_event = 0; 
   Result.F_Alias_current_event="";
   Result.F_loaded_bounds = false; 
   Result.F_local_form_state = 0; 
   Result.F_in_process_count = 0; 
   Result.F_Ready = false; 
   Result.F_Answer=""; 
   Result.F_total_adj = 0; 
   Result.F_anchoring = 0; 
   // The application name is shown in the caption by default.
   Result.F_Ask_app_name = true; 
   Result.F_Ask_caption=""; 
   Result.F_Hint=""; 
}//Do_init_fields_simple
public static void Do_init_fields_not_simple(C_Ask_merge Result){
   // Each dynamic array of references is seeded with the placeholder of its element class, which
   // empty slots hold in place of null.
   Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
   // Every single reference starts at its class placeholder, never null, so reads through an unset
   // field hit the placeholder.
   Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
   // Structures such as the form bounds, the key info and the ask size get fresh instances of
   // their own, not the placeholder.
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
   Result.F_Called_by_ = C_Form.NoneObj_C_Form.hard_link;
   Result.F_Label_dummy = C_Label.NoneObj_C_Label.hard_link;
   Result.F_Button_merge = C_Button.NoneObj_C_Button.hard_link;
   Result.F_Button_skip = C_Button.NoneObj_C_Button.hard_link;
   Result.F_Button_cancel = C_Button.NoneObj_C_Button.hard_link;
   Result.F_Label_file = C_Label.NoneObj_C_Label.hard_link;
   Result.F_Same_answer = C_Checkbox.NoneObj_C_Checkbox.hard_link;
   Result.F_Label_message = C_Label.NoneObj_C_Label.hard_link;
   // The link to the main window starts empty like the rest; the trailing underscore in the name
   // marks a field that has to be cleared when the dialog goes away.
   Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
}//Do_init_fields_not_simple
public static Ref_obj New_nofields(){
   C_Ask_merge temp = new C_Ask_merge();
   // Kind 2 marks a link to an object whose fields were never set, unlike the kind 0 hard link
   // made by New().
   temp.hard_link = new Ref_obj(temp,2);//no fields
   temp.weak_link = new Ref_obj(temp,1);
   temp.Write=temp;
   temp.Do.This_obj = temp.weak_link.Obj;
   return temp.hard_link;
}//New_nofields
/// <summary>
/// The instance is fully built by New() before ownership is given, so the owner never receives a
/// half-initialised object.
/// </summary>
public static Ref_obj New_owned(Ref_obj owner){
   Ref_obj temp = New();
   temp.Obj.Owned_by(owner);
   return temp;
}//New_owned

/// <summary>
/// This has to run before any New(), because the field initialisers of other classes copy
/// placeholder links, and before anything reads NoneObj_C_Ask_merge or DummyObj_C_Ask_merge.
/// </summary>
public static void init_class_C_Ask_merge(){
 // The placeholder is built without field initialisation (link kind 2), so its reference fields
 // stay null rather than pointing at other placeholders, and must not be read as a real dialog.
 NoneObj_C_Ask_merge = (C_Ask_merge)New_nofields().Obj;
 // The reference count is set to -1 so the shared placeholder is never destroyed when links to it
 // are released; every "empty" reference field in the program points at this object.
 NoneObj_C_Ask_merge.hard_link.Count = -1;//so it will never be destroyed
 NoneObj_C_Ask_merge.Is_NONE_object = true;

DummyObj_C_Ask_merge = (C_Ask_merge)New_nofields().Obj;
// Writes aimed at the placeholder go to a separate dummy instance, so code that writes through an
// unset reference changes the dummy and leaves the placeholder itself untouched.
NoneObj_C_Ask_merge.write = DummyObj_C_Ask_merge;

// Both the placeholder and the dummy get the placeholder method set instead of the normal one, so
// calls made through an unset reference reach that class and not the real dialog methods.
NoneObj_C_Ask_merge.DO = new Noneclass_C_Ask_merge(NoneObj_C_Ask_merge);
DummyObj_C_Ask_merge.DO = new Noneclass_C_Ask_merge(DummyObj_C_Ask_merge);
}//init_class_C_Ask_merge

/// <summary>
/// Points the shared base class at its own placeholder, used when an empty reference of the base
/// type is needed.
/// </summary>
public override AL4_object NONE_base_obj () {
   return NoneObj_C_Form_common;
}// NONE_base_obj 
public override Ref_obj NONE_obj_instance () {
   return NoneObj_C_Ask_merge.hard_link;
}// NONE_obj_instance 
// --------------------instance field
public static FixAStr DATA;//this means global
// --------------------instance field
public Ref_obj F_Called_by_;//_ at the end means need to clean
// --------------------instance field
public Ref_obj F_Label_dummy;
// --------------------instance field
public Ref_obj F_Button_merge;
// --------------------instance field
public Ref_obj F_Button_skip;
// --------------------instance field
public Ref_obj F_Button_cancel;
// --------------------instance field
public Ref_obj F_Label_file;
// --------------------instance field
public Ref_obj F_Same_answer;
// --------------------instance field
public Ref_obj F_Label_message;
// --------------------instance field
public Ref_obj F_Main_;//_ at the end means need to clean
/// <summary>
/// The method object made in the constructor; it is cast back to this class's method type on each
/// access.
/// </summary>
public Methods_C_Ask_merge Do {get{return (Methods_C_Ask_merge)DO;}}
/// <summary>
/// The method object exists before New() sets up the links, and New() then gives it the weak link
/// to this instance.
/// </summary>
public C_Ask_merge(){DO=new Methods_C_Ask_merge(this);}
}//C_Ask_merge
}//namespace
