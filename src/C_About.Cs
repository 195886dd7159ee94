namespace EvviTor {
  using System.Windows.Forms;
  using AL4;

    public class C_About : C_Dialog {
    public static new int First_localize_item_C_About = 395;
    public static new C_About NoneObj_C_About,
                              DummyObj_C_About;
    public Ref_obj F_Memo;
    public Ref_obj F_Button_ok;
    public Ref_obj F_List_changes;
    public Ref_obj F_Show_history;
    public Ref_obj F_Main_;
    public DynAObjHard F_All_upd;
    public new long F_tpos;
    public new static FixAStr DATA = new FixAStr(new string[]{""});
    public override int RTTI_object_type() { return 28; }
    public override int RTTI_object_field_count() { return 78; }
    public override string RTTI_object_field_name(int index) {
       switch (index) {
             case 0: return @"Alias";
             case 1: return @"Child";
             case 2: return @"Handle";
             case 3: return @"Screen_";
             case 4: return @"in_construct";
             case 5: return @"local_window_handle";
             case 6: return @"local_caption";
             case 7: return @"No_frame";
             case 8: return @"No_borders";
             case 9: return @"Custom_colors";
             case 10: return @"Custom_foreground";
             case 11: return @"Custom_background";
             case 12: return @"local_form_bounds";
             case 13: return @"want_width";
             case 14: return @"want_height";
             case 15: return @"min_w";
             case 16: return @"min_h";
             case 17: return @"local_monitors";
             case 18: return @"sender_";
             case 19: return @"local_form_visible";
             case 20: return @"reason_closing";
             case 21: return @"Do_not_close";
             case 22: return @"is_closed";
             case 23: return @"Closed";
             case 24: return @"current_modal_dialog_";
             case 25: return @"menu_alias";
             case 26: return @"tracking_menu_sel";
             case 27: return @"columns";
             case 28: return @"aliases";
             case 29: return @"aligns";
             case 30: return @"Current_column";
             case 31: return @"Default_button";
             case 32: return @"Cancel_button";
             case 33: return @"r_vertical_wheel";
             case 34: return @"Key";
             case 35: return @"count_sel_change";
             case 36: return @"any_change_handling";
             case 37: return @"level_event";
             case 38: return @"level_inc_on_event_kind";
             case 39: return @"need_any_change";
             case 40: return @"suspended_count";
             case 41: return @"any_change_while_suspended";
             case 42: return @"adjust_horizontal_controls";
             case 43: return @"grayable";
             case 44: return @"can_hide";
             case 45: return @"Can_stop_long_operation";
             case 46: return @"In_long_operation";
             case 47: return @"how_to_handle";
             case 48: return @"Current_event";
             case 49: return @"Alias_current_event";
             case 50: return @"stack_senders";
             case 51: return @"stack_kinds";
             case 52: return @"queue_events";
             case 53: return @"handling_events";
             case 54: return @"loaded_bounds";
             case 55: return @"local_form_state";
             case 56: return @"in_process_count";
             case 57: return @"parent_form_";
             case 58: return @"Ready";
             case 59: return @"Answer";
             case 60: return @"total_adj";
             case 61: return @"last_c";
             case 62: return @"anchoring";
             case 63: return @"Ask_size";
             case 64: return @"Ask_app_name";
             case 65: return @"Ask_caption";
             case 66: return @"DATA";
             case 67: return @"Center";
             case 68: return @"DATA";
             case 69: return @"Memo";
             case 70: return @"Button_ok";
             case 71: return @"List_changes";
             case 72: return @"Show_history";
             case 73: return @"Main_";
             case 74: return @"version";
             case 75: return @"All_upd";
             case 76: return @"tpos";
             case 77: return @"DATA";
        default: return "";
       }
     }
    public override int RTTI_object_info_field(int index, int What) {
       switch (index) {
         case 0: switch (What) {
             case 0: return 5;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 1: switch (What) {
             case 0: return 75;
             case 1: return 1;
             case 2: return 0;
             case 3: return 1;
             case 4: return F_Child.Count;
        } break;
         case 2: switch (What) {
             case 0: return 3;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 3: switch (What) {
             case 0: return 68;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 4: switch (What) {
             case 0: return 179;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 5: switch (What) {
             case 0: return 3;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 6: switch (What) {
             case 0: return 5;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 7: switch (What) {
             case 0: return 179;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 8: switch (What) {
             case 0: return 179;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 9: switch (What) {
             case 0: return 179;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 10: switch (What) {
             case 0: return 3;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 11: switch (What) {
             case 0: return 3;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 12: switch (What) {
             case 0: return 263;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 13: switch (What) {
             case 0: return 4;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 14: switch (What) {
             case 0: return 4;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 15: switch (What) {
             case 0: return 4;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 16: switch (What) {
             case 0: return 4;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 17: switch (What) {
             case 0: return 263;
             case 1: return 1;
             case 2: return 0;
             case 3: return 0;
             case 4: return F_local_monitors.Count;
        } break;
         case 18: switch (What) {
             case 0: return 75;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 19: switch (What) {
             case 0: return 179;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 20: switch (What) {
             case 0: return 231;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 21: switch (What) {
             case 0: return 179;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 22: switch (What) {
             case 0: return 179;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 23: switch (What) {
             case 0: return 179;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 24: switch (What) {
             case 0: return 70;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 25: switch (What) {
             case 0: return 5;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 26: switch (What) {
             case 0: return 179;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 27: switch (What) {
             case 0: return 3;
             case 1: return 1;
             case 2: return 0;
             case 3: return 0;
             case 4: return F_columns.Count;
        } break;
         case 28: switch (What) {
             case 0: return 5;
             case 1: return 1;
             case 2: return 0;
             case 3: return 0;
             case 4: return F_aliases.Count;
        } break;
         case 29: switch (What) {
             case 0: return 179;
             case 1: return 1;
             case 2: return 0;
             case 3: return 0;
             case 4: return F_aligns.Count;
        } break;
         case 30: switch (What) {
             case 0: return 5;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 31: switch (What) {
             case 0: return 77;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 32: switch (What) {
             case 0: return 77;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 33: switch (What) {
             case 0: return 4;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 34: switch (What) {
             case 0: return 240;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 35: switch (What) {
             case 0: return 3;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 36: switch (What) {
             case 0: return 179;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 37: switch (What) {
             case 0: return 3;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 38: switch (What) {
             case 0: return 237;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 39: switch (What) {
             case 0: return 179;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 40: switch (What) {
             case 0: return 3;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 41: switch (What) {
             case 0: return 179;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 42: switch (What) {
             case 0: return 179;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 43: switch (What) {
             case 0: return 75;
             case 1: return 1;
             case 2: return 0;
             case 3: return 0;
             case 4: return F_grayable.Count;
        } break;
         case 44: switch (What) {
             case 0: return 75;
             case 1: return 1;
             case 2: return 0;
             case 3: return 0;
             case 4: return F_can_hide.Count;
        } break;
         case 45: switch (What) {
             case 0: return 179;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 46: switch (What) {
             case 0: return 3;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 47: switch (What) {
             case 0: return 5;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 48: switch (What) {
             case 0: return 237;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 49: switch (What) {
             case 0: return 5;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 50: switch (What) {
             case 0: return 75;
             case 1: return 1;
             case 2: return 0;
             case 3: return 0;
             case 4: return F_stack_senders.Count;
        } break;
         case 51: switch (What) {
             case 0: return 237;
             case 1: return 1;
             case 2: return 0;
             case 3: return 0;
             case 4: return F_stack_kinds.Count;
        } break;
         case 52: switch (What) {
             case 0: return 241;
             case 1: return 1;
             case 2: return 0;
             case 3: return 0;
             case 4: return F_queue_events.Count;
        } break;
         case 53: switch (What) {
             case 0: return 241;
             case 1: return 1;
             case 2: return 0;
             case 3: return 0;
             case 4: return F_handling_events.Count;
        } break;
         case 54: switch (What) {
             case 0: return 179;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 55: switch (What) {
             case 0: return 238;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 56: switch (What) {
             case 0: return 3;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 57: switch (What) {
             case 0: return 70;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 58: switch (What) {
             case 0: return 179;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 59: switch (What) {
             case 0: return 5;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 60: switch (What) {
             case 0: return 3;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 61: switch (What) {
             case 0: return 75;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 62: switch (What) {
             case 0: return 3;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 63: switch (What) {
             case 0: return 262;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 64: switch (What) {
             case 0: return 179;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 65: switch (What) {
             case 0: return 5;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 66: switch (What) {
             case 0: return 5;
             case 1: return 1;
             case 2: return 1;
             case 3: return 1;
             case 4: return DATA.Count;
        } break;
         case 67: switch (What) {
             case 0: return 179;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 68: switch (What) {
             case 0: return 5;
             case 1: return 1;
             case 2: return 1;
             case 3: return 1;
             case 4: return DATA.Count;
        } break;
         case 69: switch (What) {
             case 0: return 85;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 70: switch (What) {
             case 0: return 77;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 71: switch (What) {
             case 0: return 81;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 72: switch (What) {
             case 0: return 78;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 73: switch (What) {
             case 0: return 6;
             case 1: return 0;
             case 2: return 0;
             case 3: return 1;
             case 4: return 0;
        } break;
         case 74: switch (What) {
             case 0: return 5;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 75: switch (What) {
             case 0: return 198;
             case 1: return 1;
             case 2: return 0;
             case 3: return 1;
             case 4: return F_All_upd.Count;
        } break;
         case 76: switch (What) {
             case 0: return 3;
             case 1: return 0;
             case 2: return 0;
             case 3: return 0;
             case 4: return 0;
        } break;
         case 77: switch (What) {
             case 0: return 5;
             case 1: return 1;
             case 2: return 1;
             case 3: return 1;
             case 4: return DATA.Count;
        } break;
        default: return 0;
       }
       return 0;
    }
    public override string RTTI_object_get_string(int index,int Index_in_array) {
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
         case 74: return F_version;
         case 75: return "";
         case 76: return "";
         case 77: return "";
        default: return "";
       }
    }
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
       switch (index) {
         case 0: return false;
         case 1: return false;
         case 2: return false;
         case 3: return false;
         case 4:  F_in_construct = Value;  return true;
         case 5: return false;
         case 6: return false;
         case 7:  F_No_frame = Value;  return true;
         case 8:  F_No_borders = Value;  return true;
         case 9:  F_Custom_colors = Value;  return true;
         case 10: return false;
         case 11: return false;
         case 12: return false;
         case 13: return false;
         case 14: return false;
         case 15: return false;
         case 16: return false;
         case 17: return false;
         case 18: return false;
         case 19:  F_local_form_visible = Value;  return true;
         case 20: return false;
         case 21:  F_Do_not_close = Value;  return true;
         case 22:  F_is_closed = Value;  return true;
         case 23:  F_Closed = Value;  return true;
         case 24: return false;
         case 25: return false;
         case 26:  F_tracking_menu_sel = Value;  return true;
         case 27: return false;
         case 28: return false;
         case 29: return false;
         case 30: return false;
         case 31: return false;
         case 32: return false;
         case 33: return false;
         case 34: return false;
         case 35: return false;
         case 36:  F_any_change_handling = Value;  return true;
         case 37: return false;
         case 38: return false;
         case 39:  F_need_any_change = Value;  return true;
         case 40: return false;
         case 41:  F_any_change_while_suspended = Value;  return true;
         case 42:  F_adjust_horizontal_controls = Value;  return true;
         case 43: return false;
         case 44: return false;
         case 45:  F_Can_stop_long_operation = Value;  return true;
         case 46: return false;
         case 47: return false;
         case 48: return false;
         case 49: return false;
         case 50: return false;
         case 51: return false;
         case 52: return false;
         case 53: return false;
         case 54:  F_loaded_bounds = Value;  return true;
         case 55: return false;
         case 56: return false;
         case 57: return false;
         case 58:  F_Ready = Value;  return true;
         case 59: return false;
         case 60: return false;
         case 61: return false;
         case 62: return false;
         case 63: return false;
         case 64:  F_Ask_app_name = Value;  return true;
         case 65: return false;
         case 66: return false;
         case 67:  F_Center = Value;  return true;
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
        default: return false;
       }
    }
    public override bool RTTI_object_set_int(int index, long Value ,int Index_in_array) {
       switch (index) {
         case 0: return false;
         case 1: return false;
         case 2:  F_Handle = Value;  return true;
         case 3: return false;
         case 4: return false;
         case 5:  F_local_window_handle = Value;  return true;
         case 6: return false;
         case 7: return false;
         case 8: return false;
         case 9: return false;
         case 10:  F_Custom_foreground = Value;  return true;
         case 11:  F_Custom_background = Value;  return true;
         case 12: return false;
         case 13: return false;
         case 14: return false;
         case 15: return false;
         case 16: return false;
         case 17: return false;
         case 18: return false;
         case 19: return false;
         case 20:  F_reason_closing = (byte)Value;  return true;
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
         case 35:  F_count_sel_change = Value;  return true;
         case 36: return false;
         case 37:  F_level_event = Value;  return true;
         case 38:  F_level_inc_on_event_kind = (byte)Value;  return true;
         case 39: return false;
         case 40:  F_suspended_count = Value;  return true;
         case 41: return false;
         case 42: return false;
         case 43: return false;
         case 44: return false;
         case 45: return false;
         case 46:  F_In_long_operation = Value;  return true;
         case 47: return false;
         case 48:  F_Current_event = (byte)Value;  return true;
         case 49: return false;
         case 50: return false;
         case 51: return false;
         case 52: return false;
         case 53: return false;
         case 54: return false;
         case 55:  F_local_form_state = (byte)Value;  return true;
         case 56:  F_in_process_count = Value;  return true;
         case 57: return false;
         case 58: return false;
         case 59: return false;
         case 60:  F_total_adj = Value;  return true;
         case 61: return false;
         case 62:  F_anchoring = Value;  return true;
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
         case 76:  F_tpos = Value;  return true;
         case 77: return false;
        default: return false;
       }
    }
    public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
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
         case 13:  F_want_width = Value;  return true;
         case 14:  F_want_height = Value;  return true;
         case 15:  F_min_w = Value;  return true;
         case 16:  F_min_h = Value;  return true;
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
         case 33:  F_r_vertical_wheel = Value;  return true;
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
        default: return false;
       }
    }
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
       switch (index) {
         case 0:  F_Alias = Value;  return true;
         case 1: return false;
         case 2: return false;
         case 3: return false;
         case 4: return false;
         case 5: return false;
         case 6:  F_local_caption = Value;  return true;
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
         case 25:  F_menu_alias = Value;  return true;
         case 26: return false;
         case 27: return false;
         case 28: return false;
         case 29: return false;
         case 30:  F_Current_column = Value;  return true;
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
         case 47:  F_how_to_handle = Value;  return true;
         case 48: return false;
         case 49:  F_Alias_current_event = Value;  return true;
         case 50: return false;
         case 51: return false;
         case 52: return false;
         case 53: return false;
         case 54: return false;
         case 55: return false;
         case 56: return false;
         case 57: return false;
         case 58: return false;
         case 59:  F_Answer = Value;  return true;
         case 60: return false;
         case 61: return false;
         case 62: return false;
         case 63: return false;
         case 64: return false;
         case 65:  F_Ask_caption = Value;  return true;
         case 66: return false;
         case 67: return false;
         case 68: return false;
         case 69: return false;
         case 70: return false;
         case 71: return false;
         case 72: return false;
         case 73: return false;
         case 74:  F_version = Value;  return true;
         case 75: return false;
         case 76: return false;
         case 77: return false;
       }
       return false;
    }
    public new C_About Write {
      get { return (C_About)write; }
      set { write = value; }
    }
    public static new Ref_obj New() {
      C_About Result = new C_About();
      Result.hard_link = new Ref_obj(Result,0);       Result.weak_link = new Ref_obj(Result,1);       Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
    }
    public static void Do_init_fields_simple(C_About Result) {
      {
        Result.F_Alias = "";
        Result.F_Handle = (long)0;
        Result.F_in_construct = false;
        Result.F_local_window_handle = (long)0;
        Result.F_local_caption = "";
        Result.F_No_frame = false;
        Result.F_No_borders = false;
        Result.F_Custom_colors = false;
        Result.F_Custom_foreground = (long)0;
        Result.F_Custom_background = (long)0;
        Result.F_want_width = (double)0;
        Result.F_want_height = (double)0;
        Result.F_min_w = (double)0;
        Result.F_min_h = (double)0;
        Result.F_local_form_visible = false;
        Result.F_reason_closing = (byte)0;
        Result.F_Do_not_close = false;
        Result.F_is_closed = false;
        Result.F_Closed = false;
        Result.F_menu_alias = "";
        Result.F_tracking_menu_sel = false;
        Result.F_Current_column = "";
        Result.F_r_vertical_wheel = (double)0;
        Result.F_count_sel_change = (long)0;
        Result.F_any_change_handling = false;
        Result.F_level_event = (long)0;
        Result.F_level_inc_on_event_kind = (byte)0;
        Result.F_need_any_change = false;
        Result.F_suspended_count = (long)0;
        Result.F_any_change_while_suspended = false;
        Result.F_adjust_horizontal_controls = false;
        Result.F_Can_stop_long_operation = true;
        Result.F_In_long_operation = (long)0;
        Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
        Result.F_Current_event = (byte)0;
        Result.F_Alias_current_event = "";
        Result.F_loaded_bounds = false;
        Result.F_local_form_state = (byte)0;
        Result.F_in_process_count = (long)0;
        Result.F_Ready = false;
        Result.F_Answer = "";
        Result.F_total_adj = (long)0;
        Result.F_anchoring = (long)0;
        Result.F_Ask_app_name = true;
        Result.F_Ask_caption = "";
        Result.F_Center = true;
        Result.F_version = "";
        Result.F_tpos = (long)0;
    }
    }
    public static void Do_init_fields_not_simple(C_About Result) {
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
        Result.F_Memo = C_Paintbox.NoneObj_C_Paintbox.hard_link;
        Result.F_Button_ok = C_Button.NoneObj_C_Button.hard_link;
        Result.F_List_changes = C_Memo.NoneObj_C_Memo.hard_link;
        Result.F_Show_history = C_Checkbox.NoneObj_C_Checkbox.hard_link;
        Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
        Result.F_All_upd = new DynAObjHard(C_About.St_update.NoneObj_St_update.hard_link);
    }
    }
    public static new Ref_obj New_nofields() {
      C_About Result = new C_About();
      Result.hard_link = new Ref_obj(Result,2);       Result.weak_link = new Ref_obj(Result,1);       Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    }
    public static new Ref_obj New_owned(Ref_obj owner) {
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner); return Result;
    }
    public static new void init_class_C_About() {
      {
        NoneObj_C_About = (C_About)New_nofields().Obj;
        NoneObj_C_About.hard_link.Count = -1;
        NoneObj_C_About.Is_NONE_object = true;
        DummyObj_C_About = (C_About)New_nofields().Obj;
        NoneObj_C_About.write = DummyObj_C_About;
        NoneObj_C_About.DO = new Noneclass_C_About(NoneObj_C_About);
        DummyObj_C_About.DO = new Noneclass_C_About(DummyObj_C_About);
    }
    }
    public override AL4_object NONE_base_obj() { return C_Dialog.NoneObj_C_Dialog; }
    public override Ref_obj NONE_obj_instance() { return NoneObj_C_About.hard_link; }
    public new Methods_C_About Do {get {return (Methods_C_About)DO;}}
    public string F_version = "";
    public C_About() {DO = new Methods_C_About(this);}
    public static new string M_word_version() {
       string Result = "";
       Result = AL4_system.Localize_str[6 + First_localize_item_C_About];
       return Result;
    }
    public static new Ref_obj M_Intersection(Ref_obj X_R1,Ref_obj X_R2) {
       Ref_obj Result = C_Geometry.St_rect.New();
       AL4_object.Object_assign_hard(ref Result,((Structure_any)X_R1.Obj).Clone().Obj); Result.Ref_dec_hard();
       if (C_Geometry.M_Top(X_R1) < C_Geometry.M_Top(X_R2)) {
          ((C_Geometry.St_rect)Result.Obj.write).f_Height = C_Geometry.M_Bottom(X_R1) - C_Geometry.M_Top(X_R2);
          ((C_Geometry.St_point)((C_Geometry.St_rect)Result.Obj).f_Loc.Obj.write).f_Y = C_Geometry.M_Top(X_R2);
    }
       if (C_Geometry.M_Bottom(X_R1) > C_Geometry.M_Bottom(X_R2)) {
         ((C_Geometry.St_rect)Result.Obj.write).f_Height = C_Geometry.M_Bottom(X_R2) - C_Geometry.M_Top(Result);
    }
       return Result;
    }
    public class St_update : Structure_any {
      public new static St_update NoneObj_St_update,DummyObj_St_update;
      public string f_Header;
      public DynAStr f_Topic;
      public St_update() {
          f_Header = "";
          f_Topic = new DynAStr();
      }
      public override Ref_obj Clone() {
        St_update Result = new St_update();
        Result.hard_link = new Ref_obj(Result,1);         Result.weak_link = new Ref_obj(Result,1);         Result.Write = Result;
        Result.f_Header = (string)f_Header;
        Result.f_Topic = (DynAStr)f_Topic.Clone_array();
        return Result.hard_link;
      }
      public new St_update Write {
        get { return (St_update)write; }
        set { write = value; }
      }
      public static new Ref_obj New() {
        St_update Result = new St_update();
        Result.hard_link = new Ref_obj(Result,1);         Result.weak_link = new Ref_obj(Result,1);         Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
      }
      public static void Do_init_fields_simple(St_update Result) {
        {
          Result.f_Header = "";
      }
      }
      public static void Do_init_fields_not_simple(St_update Result) {
        {
          Result.f_Topic = new DynAStr();
      }
      }
      public static new Ref_obj New_nofields() {
        St_update Result = new St_update();
        Result.hard_link = new Ref_obj(Result,1);         Result.weak_link = new Ref_obj(Result,1);         Result.Write = Result;
        return Result.hard_link;
      }
      public static new Ref_obj New_owned(Ref_obj owner) {
        Ref_obj Result = New();
        Result.Obj.Owned_by(owner); return Result;
      }
      public static new void init_class_St_update() {
        {
          NoneObj_St_update = (St_update)New_nofields().Obj;
          NoneObj_St_update.hard_link.Count = -1;
          NoneObj_St_update.Is_NONE_object = true;
          DummyObj_St_update = (St_update)New_nofields().Obj;
          NoneObj_St_update.write = DummyObj_St_update;
      }
      }
      public override AL4_object NONE_base_obj() { return null; }
      public override Ref_obj NONE_obj_instance() { return NoneObj_St_update.hard_link; }
  }
}
}
