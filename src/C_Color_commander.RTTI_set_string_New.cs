/*
 * Lets C_Color_commander objects be built and their string fields be set by number.
 * RTTI_object_set_string stores a string into the field that an index selects and reports whether
 * that index is one it accepts. New creates an object and links it to itself through hard and weak
 * references. It then runs Do_init_fields_simple and then Do_init_fields_not_simple, and returns
 * the hard reference; New_owned does the same and also sets an owner. New_nofields skips both
 * initializers, and init_class_C_Color_commander uses it to create the shared NONE object and its
 * dummy. NONE_obj_instance and NONE_base_obj read these shared objects.
 */
using System;
namespace EvviTor
{
  public partial class C_Color_commander : C_Form_common
  {
    /// <summary>
    /// Stores Value into the string field that index selects and returns true, or returns false and
    /// changes nothing. Only 20 of the indices from 0 to 224 store anything. The rest of that
    /// range, and every index outside it including negative ones, end in return false. Store cases
    /// break out of the switch so control reaches the trailing return true, while rejecting cases
    /// return directly. Value is assigned as given, with no trimming or check, so a null Value
    /// replaces the "" that Do_init_fields_simple set.
    /// </summary>
    public override bool RTTI_object_set_string(Int32 index, String Value, Int32 Index_in_array)
    {
      // A successful store ends in the final return true; every other index returns false.
      switch (index) {
        // Example: index 0 with Value "Main" sets F_Alias to "Main", breaks, and the method
        // returns true. The indices here do not follow the j numbers in Do_init_fields_simple:
        // F_Alias is #3 there, and F_local_caption, stored at index 6, is #7.
        case 0:
          F_Alias = Value;
          break;
        // Indices such as 1 through 5 return false at once. A caller gets the same false here as
        // for an index beyond the switch, so false alone does not tell these two cases apart.
        case 1:
          return false;
        case 2:
          return false;
        case 3:
          return false;
        case 4:
          return false;
        case 5:
          return false;
        case 6:
          F_local_caption = Value;
          break;
        case 7:
          return false;
        case 8:
          return false;
        case 9:
          return false;
        case 10:
          return false;
        case 11:
          return false;
        case 12:
          return false;
        case 13:
          return false;
        case 14:
          return false;
        case 15:
          return false;
        case 16:
          return false;
        case 17:
          return false;
        case 18:
          return false;
        case 19:
          return false;
        case 20:
          return false;
        case 21:
          return false;
        case 22:
          return false;
        case 23:
          return false;
        case 24:
          return false;
        // Index 25 maps to F_menu_alias and index 30 to F_Current_column. Both start as "" after
        // New and keep that value until one of these stores runs.
        case 25:
          F_menu_alias = Value;
          break;
        case 26:
          return false;
        case 27:
          return false;
        case 28:
          return false;
        case 29:
          return false;
        case 30:
          F_Current_column = Value;
          break;
        case 31:
          return false;
        case 32:
          return false;
        case 33:
          return false;
        case 34:
          return false;
        case 35:
          return false;
        case 36:
          return false;
        case 37:
          return false;
        case 38:
          return false;
        case 39:
          return false;
        case 40:
          return false;
        case 41:
          return false;
        case 42:
          return false;
        case 43:
          return false;
        case 44:
          return false;
        case 45:
          return false;
        case 46:
          return false;
        // Index 47 replaces the whole F_how_to_handle string that Do_init_fields_simple set.
        // Nothing here checks the new value's length or characters, so any string is stored.
        case 47:
          F_how_to_handle = Value;
          break;
        case 48:
          return false;
        case 49:
          F_Alias_current_event = Value;
          break;
        case 50:
          return false;
        case 51:
          return false;
        case 52:
          return false;
        case 53:
          return false;
        case 54:
          return false;
        case 55:
          return false;
        case 56:
          return false;
        case 57:
          return false;
        case 58:
          return false;
        // Indices 59, 65 and 67 fill F_Answer, F_Ask_caption and F_Hint, each of which starts as
        // "" after New.
        case 59:
          F_Answer = Value;
          break;
        case 60:
          return false;
        case 61:
          return false;
        case 62:
          return false;
        case 63:
          return false;
        case 64:
          return false;
        case 65:
          F_Ask_caption = Value;
          break;
        case 66:
          return false;
        case 67:
          F_Hint = Value;
          break;
        case 68:
          return false;
        case 69:
          return false;
        case 70:
          return false;
        case 71:
          return false;
        case 72:
          return false;
        case 73:
          return false;
        case 74:
          return false;
        case 75:
          return false;
        case 76:
          return false;
        case 77:
          return false;
        case 78:
          return false;
        case 79:
          return false;
        // Index 80 overwrites the whole extension list in F_Handle_unfinished_torrent_files.
        // Nothing is appended, so adding one extension means passing the full list again.
        case 80:
          F_Handle_unfinished_torrent_files = Value;
          break;
        case 81:
          return false;
        case 82:
          return false;
        case 83:
          return false;
        case 84:
          return false;
        case 85:
          return false;
        case 86:
          return false;
        case 87:
          return false;
        case 88:
          return false;
        case 89:
          return false;
        case 90:
          return false;
        case 91:
          return false;
        case 92:
          return false;
        case 93:
          return false;
        case 94:
          return false;
        case 95:
          return false;
        case 96:
          return false;
        case 97:
          return false;
        case 98:
          return false;
        case 99:
          return false;
        case 100:
          return false;
        case 101:
          return false;
        case 102:
          return false;
        case 103:
          return false;
        case 104:
          return false;
        case 105:
          return false;
        case 106:
          return false;
        case 107:
          return false;
        case 108:
          return false;
        case 109:
          return false;
        case 110:
          return false;
        case 111:
          return false;
        case 112:
          return false;
        case 113:
          return false;
        // F_Current_lang starts as "EN", and a store here replaces it outright; for example, Value
        // "DE" leaves "DE" and the method returns true.
        case 114:
          F_Current_lang = Value;
          break;
        case 115:
          return false;
        case 116:
          return false;
        case 117:
          return false;
        case 118:
          return false;
        case 119:
          return false;
        case 120:
          return false;
        case 121:
          return false;
        case 122:
          return false;
        case 123:
          return false;
        case 124:
          return false;
        case 125:
          return false;
        case 126:
          return false;
        case 127:
          return false;
        case 128:
          return false;
        case 129:
          return false;
        case 130:
          return false;
        case 131:
          return false;
        case 132:
          return false;
        case 133:
          return false;
        case 134:
          return false;
        case 135:
          return false;
        // Index 136 sets F_Short_message and index 143 sets F_item_menu. Both start as "" and
        // afterwards hold whatever string the last successful call passed.
        case 136:
          F_Short_message = Value;
          break;
        case 137:
          return false;
        case 138:
          return false;
        case 139:
          return false;
        case 140:
          return false;
        case 141:
          return false;
        case 142:
          return false;
        case 143:
          F_item_menu = Value;
          break;
        case 144:
          return false;
        case 145:
          return false;
        case 146:
          return false;
        case 147:
          return false;
        case 148:
          return false;
        case 149:
          return false;
        case 150:
          return false;
        case 151:
          return false;
        case 152:
          return false;
        case 153:
          return false;
        case 154:
          return false;
        case 155:
          return false;
        case 156:
          return false;
        case 157:
          return false;
        case 158:
          return false;
        case 159:
          return false;
        case 160:
          return false;
        // Indices 161 and 162 set F_Session_ID and F_Session_name separately. Storing one leaves
        // the other as it was, so keeping them in step takes two calls.
        case 161:
          F_Session_ID = Value;
          break;
        case 162:
          F_Session_name = Value;
          break;
        case 163:
          return false;
        case 164:
          return false;
        case 165:
          return false;
        case 166:
          return false;
        case 167:
          return false;
        case 168:
          return false;
        case 169:
          return false;
        case 170:
          return false;
        case 171:
          return false;
        case 172:
          return false;
        case 173:
          return false;
        case 174:
          return false;
        case 175:
          return false;
        case 176:
          return false;
        case 177:
          return false;
        case 178:
          return false;
        case 179:
          return false;
        case 180:
          return false;
        case 181:
          return false;
        case 182:
          return false;
        case 183:
          return false;
        case 184:
          return false;
        case 185:
          return false;
        case 186:
          return false;
        case 187:
          return false;
        // F_Dir_ext starts as "<>". Storing "" here gives an empty string rather than restoring
        // that default.
        case 188:
          F_Dir_ext = Value;
          break;
        case 189:
          F_Font_files = Value;
          break;
        case 190:
          return false;
        case 191:
          return false;
        case 192:
          return false;
        case 193:
          return false;
        case 194:
          return false;
        case 195:
          return false;
        case 196:
          return false;
        case 197:
          F_path_description = Value;
          break;
        case 198:
          return false;
        case 199:
          return false;
        case 200:
          return false;
        case 201:
          return false;
        case 202:
          return false;
        case 203:
          return false;
        case 204:
          return false;
        case 205:
          return false;
        case 206:
          return false;
        case 207:
          return false;
        case 208:
          return false;
        case 209:
          return false;
        case 210:
          return false;
        case 211:
          return false;
        case 212:
          return false;
        case 213:
          return false;
        case 214:
          return false;
        case 215:
          return false;
        case 216:
          return false;
        case 217:
          return false;
        case 218:
          return false;
        // Indices 219 and 220 fill F_Audio_file and F_Temp_audio_file and are the last storing
        // indices. Cases 221 to 224 and the default all return false.
        case 219:
          F_Audio_file = Value;
          break;
        case 220:
          F_Temp_audio_file = Value;
          break;
        case 221:
          return false;
        case 222:
          return false;
        case 223:
          return false;
        case 224:
          return false;
        // Any index outside 0 to 224, for example 225 or -1, lands here and gets false with no
        // field touched.
        default:
          return false;
      }
      // Reached only after a successful store.
      return true;
    }
    /// <summary>
    /// Gives the inherited write field as a C_Color_commander. New sets it to the object itself,
    /// but init_class_C_Color_commander points the NONE object's write at
    /// DummyObj_C_Color_commander. As a result, Write on the NONE object returns the dummy. The
    /// getter's cast throws InvalidCastException if write holds an object of another type.
    /// </summary>
    public C_Color_commander Write
    {
      get
      {
        return (C_Color_commander)(write);
      }
      set
      {
        write = value;
      }
    }
    /// <summary>
    /// Builds a fully initialized instance and returns its hard reference. It creates the object
    /// and wraps it in hard_link (built with 0) and weak_link (built with 1). It then points Write
    /// at the object itself and copies weak_link.Obj into Do.This_obj. Finally it runs the simple
    /// initializer and then the non-simple one.
    /// </summary>
    public static AL4.Ref_obj New()
    {
      var new_obj = new C_Color_commander();
      new_obj.hard_link = new AL4.Ref_obj(new_obj, 0);
      new_obj.weak_link = new AL4.Ref_obj(new_obj, 1);
      new_obj.Write = new_obj;
      // Reads weak_link, so it has to come after the line that assigns weak_link; placed earlier,
      // it would read a link this method has not yet set.
      new_obj.Do.This_obj = new_obj.weak_link.Obj;
      // Neither initializer reads another field of Result; each only assigns constants or newly
      // built values. Running them in this order therefore fills all of these fields before the
      // hard link is returned.
      Do_init_fields_simple(new_obj);
      Do_init_fields_not_simple(new_obj);
      // The caller gets hard_link rather than the object itself and reaches the object through its
      // Obj, as New_owned does.
      return new_obj.hard_link;
    }
    /// <summary>
    /// Assigns the starting value of each plain field: strings, flags and numbers. Most get "",
    /// false or 0. The exceptions include F_Max_size_image_to_preview 2048, F_Highlight_percents
    /// 30, F_Seconds_fire 5, F_Current_volume 100, F_Scale 1, F_Current_lang "EN", -1 for
    /// F_Previous_tab and F_Was_prev, and several flags that start true. Because it is public and
    /// static it can be run on any instance, and running it again resets these fields to the same
    /// values.
    /// </summary>
    public static void Do_init_fields_simple(C_Color_commander Result)
    {
      Result.F_Alias = ""; // j #3
      Result.F_Handle = 0; // j #4
      Result.F_in_construct = false; // j #5
      Result.F_local_window_handle = 0; // j #6
      Result.F_local_caption = ""; // j #7
      Result.F_No_frame = false; // j #8
      Result.F_No_borders = false; // j #9
      Result.F_Custom_colors = false; // j #10
      Result.F_Custom_foreground = 0; // j #11
      Result.F_Custom_background = 0; // j #12
      Result.F_want_width = 0; // j #13
      Result.F_want_height = 0; // j #14
      Result.F_min_w = 0; // j #15
      Result.F_min_h = 0; // j #16
      Result.F_local_form_visible = false; // j #17
      Result.F_reason_closing = 0; // j #18
      Result.F_Do_not_close = false; // j #19
      Result.F_is_closed = false; // j #20
      Result.F_Closed = false; // j #21
      Result.F_menu_alias = ""; // j #22
      Result.F_tracking_menu_sel = false; // j #23
      Result.F_Current_column = ""; // j #24
      Result.F_r_vertical_wheel = 0; // j #25
      Result.F_count_sel_change = 0; // j #26
      Result.F_any_change_handling = false; // j #27
      Result.F_level_event = 0; // j #28
      Result.F_level_inc_on_event_kind = 0; // j #29
      Result.F_need_any_change = false; // j #30
      Result.F_suspended_count = 0; // j #31
      Result.F_any_change_while_suspended = false; // j #32
      Result.F_adjust_horizontal_controls = false; // j #33
      Result.F_Can_stop_long_operation = true; // j #34
      Result.F_In_long_operation = 0; // j #35
      // F_how_to_handle keeps this literal until index 47 of RTTI_object_set_string stores another
      // string.
      Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk"; // j #36
      Result.F_Current_event = 0; // j #37
      Result.F_Alias_current_event = ""; // j #38
      Result.F_loaded_bounds = false; // j #39
      Result.F_local_form_state = 0; // j #40
      Result.F_in_process_count = 0; // j #41
      Result.F_Ready = false; // j #42
      Result.F_Answer = ""; // j #43
      Result.F_total_adj = 0; // j #44
      Result.F_anchoring = 0; // j #45
      Result.F_Ask_app_name = true; // j #46
      Result.F_Ask_caption = ""; // j #47
      Result.F_Hint = ""; // j #48
      Result.F_Max_size_image_to_preview = 2048; // j #49
      Result.F_Dark = false; // j #50
      Result.F_Grayscale_fore = false; // j #51
      Result.F_Grayscale_back = false; // j #52
      Result.F_Store_time_used = false; // j #53
      Result.F_Highlight_percents = 30; // j #54
      Result.F_Ignore_1st_sq = false; // j #55
      Result.F_Use_hierog = true; // j #56
      // The list is space separated and ends with a trailing space, so every entry, the last
      // included, is followed by a space. Index 80 of RTTI_object_set_string replaces the list
      // whole.
      Result.F_Handle_unfinished_torrent_files = ".part .!qb .!bt .bt! .!bc .bc! .!ut .xlx .crdownload "; // j #57
      Result.F_Scale = 1; // j #58
      Result.F_is_linux = 0; // j #59
      Result.F_is_android = 0; // j #60
      Result.F_is_windows = 0; // j #61
      Result.F_is_vcl = 0; // j #62
      Result.F_is_sharp = 0; // j #63
      Result.F_Current_lang = "EN"; // j #64
      Result.F_Previous_tab = -1; // j #65
      Result.F_Was_prev = -1; // j #66
      Result.F_selecting_by_splitted = false; // j #67
      Result.F_Preview_texts = true; // j #68
      Result.F_Preview_images = true; // j #69
      Result.F_Preview_sounds = true; // j #70
      Result.F_Preview_videos = true; // j #71
      Result.F_Preview_archives = true; // j #72
      Result.F_Preview_descript_ion = true; // j #73
      Result.F_Preview_dir = true; // j #74
      Result.F_hint_skip = 0; // j #75
      Result.F_hint_scroll = false; // j #76
      Result.F_Short_message = ""; // j #77
      Result.F_Color_short_m = 0; // j #78
      Result.F_Seconds_fire = 5; // j #79
      Result.F_Store_fire = false; // j #80
      Result.F_scale_applied = true; // j #81
      Result.F_item_menu = ""; // j #82
      Result.F_Menu_active = false; // j #83
      Result.F_executing_menu_item = false; // j #84
      Result.F_Show_hidden = false; // j #85
      Result.F_Show_system = false; // j #86
      Result.F_Default_sort_order = 0; // j #87
      Result.F_Default_sort_desc = false; // j #88
      Result.F_want_restore_bounds = false; // j #89
      Result.F_circle_tabs = false; // j #90
      Result.F_Highlighted_filters = false; // j #91
      Result.F_Session_ID = ""; // j #92
      Result.F_Session_name = ""; // j #93
      Result.F_columns_restored = false; // j #94
      Result.F_loading_session = false; // j #95
      Result.F_Delete_progress_width = 0; // j #96
      Result.F_Copy_progress_width = 0; // j #97
      Result.F_Move_progress_width = 0; // j #98
      Result.F_Skip_temp = true; // j #99
      Result.F_updating_addr = false; // j #100
      Result.F_updating_2 = false; // j #101
      Result.F_address_changing = false; // j #102
      Result.F_Highlight_dir = 0xFF5050A0; // j #103
      Result.F_Bold_dir = true; // j #104
      Result.F_Dir_ext = "<>"; // j #105
      Result.F_Font_files = ""; // j #106
      Result.F_All_bold = false; // j #107
      Result.F_need_save_bounds = false; // j #108
      Result.F_need_any_change1 = false; // j #109
      Result.F_Total_size_preview = 0; // j #110
      Result.F_path_description = ""; // j #111
      Result.F_time_descr = 0; // j #112
      Result.F_Ignore_descript_ion = false; // j #113
      Result.F_Frame_process = 0; // j #114
      Result.F_Translations_loaded = false; // j #115
      Result.F_Current_volume = 100; // j #116
      Result.F_Auto_advance = true; // j #117
      Result.F_Random_order = false; // j #118
      Result.F_Audio_file = ""; // j #119
      Result.F_Temp_audio_file = ""; // j #120
      Result.F_Filters_multiline = true; // j #121
      return;
    }
    /// <summary>
    /// Fills the object-typed fields so that none is left null. Single references get the hard_link
    /// of the matching type's NONE object. Object arrays get a new AL4.DynAObjHard built with the
    /// NONE hard_link of their element type. String, int, bool and byte arrays get new AL4 arrays
    /// built with no arguments, and St_ fields get a fresh value from their own New. Each NoneObj_
    /// field read here must already be assigned; otherwise reading its hard_link throws
    /// NullReferenceException.
    /// </summary>
    public static void Do_init_fields_not_simple(C_Color_commander Result)
    {
      // F_Child, F_grayable, F_can_hide and F_stack_senders are built from the same NONE control
      // hard_link. Each array is still a separate new object per instance.
      Result.F_Child = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link); // j #1
      Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link; // j #2
      Result.F_local_form_bounds = C_Geometry.St_rect.New(); // j #3
      Result.F_local_monitors = new AL4.DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link); // j #4
      Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link; // j #5
      Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link; // j #6
      Result.F_columns = new AL4.DynAInt(); // j #7
      Result.F_aliases = new AL4.DynAStr(); // j #8
      Result.F_aligns = new AL4.DynABool(); // j #9
      Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link; // j #10
      Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link; // j #11
      Result.F_Key = C_Form.St_key_info.New(); // j #12
      Result.F_grayable = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link); // j #13
      Result.F_can_hide = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link); // j #14
      Result.F_stack_senders = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link); // j #15
      Result.F_stack_kinds = new AL4.DynAByte(); // j #16
      Result.F_queue_events = new AL4.DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link); // j #17
      Result.F_handling_events = new AL4.DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link); // j #18
      Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link; // j #19
      Result.F_last_c = C_Control.NoneObj_C_Control.hard_link; // j #20
      Result.F_Ask_size = C_Geometry.St_point.New(); // j #21
      Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link; // j #22
      Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link; // j #23
      Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link; // j #24
      Result.F_Rand = C_Random_soft.NoneObj_C_Random_soft.hard_link; // j #25
      Result.F_Tabs = C_Paint_tabs.NoneObj_C_Paint_tabs.hard_link; // j #26
      Result.F_Address2 = C_Edit.NoneObj_C_Edit.hard_link; // j #27
      Result.F_Editor = C_Paint_table.NoneObj_C_Paint_table.hard_link; // j #28
      Result.F_History_back = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link; // j #29
      Result.F_Level_up = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link; // j #30
      Result.F_History_forward = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link; // j #31
      Result.F_Timer_refresh = C_Timer.NoneObj_C_Timer.hard_link; // j #32
      Result.F_Filters_panel = C_Paintbox.NoneObj_C_Paintbox.hard_link; // j #33
      Result.F_Label_address = C_Button.NoneObj_C_Button.hard_link; // j #34
      Result.F_Sizer = C_Paintbox.NoneObj_C_Paintbox.hard_link; // j #35
      Result.F_Paint_status = C_Paintbox.NoneObj_C_Paintbox.hard_link; // j #36
      Result.F_Timer_menu = C_Timer.NoneObj_C_Timer.hard_link; // j #37
      Result.F_Language_file = C_Dialog_file.NoneObj_C_Dialog_file.hard_link; // j #38
      Result.F_Address = C_Edit.NoneObj_C_Edit.hard_link; // j #39
      Result.F_Tab_add_close = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link; // j #40
      Result.F_Label_address_rlclick = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link; // j #41
      Result.F_Status_rlclick = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link; // j #42
      Result.F_Favorites = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link; // j #43
      Result.F_Timer_hint = C_Timer.NoneObj_C_Timer.hard_link; // j #44
      Result.F_Timer_invalidate = C_Timer.NoneObj_C_Timer.hard_link; // j #45
      Result.F_Back_to_last = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link; // j #46
      Result.F_Timer_check_preview = C_Timer.NoneObj_C_Timer.hard_link; // j #47
      Result.F_Editor_2 = C_Paint_table.NoneObj_C_Paint_table.hard_link; // j #48
      Result.F_Address_2 = C_Edit.NoneObj_C_Edit.hard_link; // j #49
      Result.F_Link_to_mon = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link; // j #50
      Result.F_Stop_player = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link; // j #51
      Result.F_All = new AL4.DynAObjHard(C_Prototype.NoneObj_C_Prototype.hard_link); // j #52
      Result.F_History_active = new AL4.DynAObjHard(C_Prototype.NoneObj_C_Prototype.hard_link); // j #53
      // Built with the argument 6 instead of a NONE link, unlike the object arrays around it.
      Result.F_Mouse_down_in_editor = new AL4.FixABool(6); // j #54
      Result.F_down_pos = C_Geometry.St_point.New(); // j #55
      Result.F_Time_down_mouse = C_Date_time.St_date_time.New(); // j #56
      Result.F_Time_mouse_up = C_Date_time.St_date_time.New(); // j #57
      Result.F_List_sessions = new AL4.DynAStr(); // j #58
      Result.F_Times_sessions = new AL4.DynAStr(); // j #59
      Result.F_time_hint = C_Date_time.St_date_time.New(); // j #60
      Result.F_Time_fire = C_Date_time.St_date_time.New(); // j #61
      // F_Log_rep here and F_Colors below take their element NONE objects from St_log_reports and
      // St_color_set, types nested in C_Color_commander.
      Result.F_Log_rep = new AL4.DynAObjHard(C_Color_commander.St_log_reports.NoneObj_St_log_reports.hard_link); // j #62
      Result.F_Dialog_setup_ffmpeg = C_Dialog_file.NoneObj_C_Dialog_file.hard_link; // j #63
      Result.F_closed_list = new AL4.DynAStr(); // j #64
      Result.F_Last_active = C_Prototype.NoneObj_C_Prototype.hard_link; // j #65
      Result.F_Prev_active = C_Prototype.NoneObj_C_Prototype.hard_link; // j #66
      Result.F_favorites1 = new AL4.DynAStr(); // j #67
      Result.F_Cached_dirs = new AL4.DynAObjHard(C_Cached_dir.NoneObj_C_Cached_dir.hard_link); // j #68
      Result.F_last_circle = C_Date_time.St_date_time.New(); // j #69
      Result.F_temporary = new AL4.DynAStr(); // j #70
      Result.F_Make_dir = C_Make_dir.NoneObj_C_Make_dir.hard_link; // j #71
      Result.F_Delete_progress = C_Delete.NoneObj_C_Delete.hard_link; // j #72
      Result.F_Select_target = C_Target.NoneObj_C_Target.hard_link; // j #73
      Result.F_Copy_progress = C_Copy_move.NoneObj_C_Copy_move.hard_link; // j #74
      Result.F_Move_progress = C_Copy_move.NoneObj_C_Copy_move.hard_link; // j #75
      Result.F_Ask_overwrite = C_Ask_overwrite.NoneObj_C_Ask_overwrite.hard_link; // j #76
      Result.F_Ask_overwrite_0 = C_Ask_overwrite.NoneObj_C_Ask_overwrite.hard_link; // j #77
      Result.F_Ask_merge = C_Ask_merge.NoneObj_C_Ask_merge.hard_link; // j #78
      Result.F_Ask_error = C_Ask_error.NoneObj_C_Ask_error.hard_link; // j #79
      Result.F_Rename = C_Rename.NoneObj_C_Rename.hard_link; // j #80
      Result.F_Journaller = C_Journal_writer.NoneObj_C_Journal_writer.hard_link; // j #81
      Result.F_Run = C_Run.NoneObj_C_Run.hard_link; // j #82
      Result.F_Main_cache_dir = C_Cached_dir.NoneObj_C_Cached_dir.hard_link; // j #83
      Result.F_Colors = new AL4.DynAObjHard(C_Color_commander.St_color_set.NoneObj_St_color_set.hard_link); // j #84
      Result.F_File_assoc = new AL4.DynAObjHard(C_Open_by.St_extension_app.NoneObj_St_extension_app.hard_link); // j #85
      Result.F_Find = C_Find.NoneObj_C_Find.hard_link; // j #86
      Result.F_All_preview = new AL4.DynAObjHard(C_Preview.NoneObj_C_Preview.hard_link); // j #87
      Result.F_descript_ion = new AL4.DynAStr(); // j #88
      Result.F_Dialog_del_by_age = C_Select_age.NoneObj_C_Select_age.hard_link; // j #89
      Result.F_Search_dupes_dlg = C_Search_dupes.NoneObj_C_Search_dupes.hard_link; // j #90
      Result.F_Setup_zip = C_Setup_zip.NoneObj_C_Setup_zip.hard_link; // j #91
      Result.F_archiver = new AL4.DynAObjHard(C_Setup_zip.St_archiver_setup.NoneObj_St_archiver_setup.hard_link); // j #92
      Result.F_catalog_to_text = C_Catalog_to_text.NoneObj_C_Catalog_to_text.hard_link; // j #93
      // St_ fields get their own New() per instance, so F_Launched_process and F_Queued_process
      // start as separate values of the same type.
      Result.F_Launched_process = C_Directory.St_launch_process.New(); // j #94
      Result.F_Launched_process_obj = C_Process.NoneObj_C_Process.hard_link; // j #95
      Result.F_Queued_process = C_Directory.St_launch_process.New(); // j #96
      Result.F_Attributes = C_Attributes.NoneObj_C_Attributes.hard_link; // j #97
      Result.F_Show_tree = C_Show_tree.NoneObj_C_Show_tree.hard_link; // j #98
      Result.F_Web_colors = new AL4.DynAInt(); // j #99
      Result.F_Translations = new AL4.DynAStr(); // j #100
      Result.F_Tracks_played = new AL4.DynAStr(); // j #101
      Result.F_Monitor_disk = C_Monitor_files_changing.NoneObj_C_Monitor_files_changing.hard_link; // j #102
      Result.F_Show_last_messages = C_Show_last_messages.NoneObj_C_Show_last_messages.hard_link; // j #103
      return;
    }
    /// <summary>
    /// Links the object like New, but builds hard_link with 2 instead of 0. It runs neither field
    /// initializer, so every field keeps whatever value its declaration gives. Among the methods
    /// shown, only init_class_C_Color_commander calls it.
    /// </summary>
    public static AL4.Ref_obj New_nofields()
    {
      var new_obj = new C_Color_commander();
      new_obj.hard_link = new AL4.Ref_obj(new_obj, 2);
      new_obj.weak_link = new AL4.Ref_obj(new_obj, 1);
      new_obj.Write = new_obj;
      new_obj.Do.This_obj = new_obj.weak_link.Obj;
      return new_obj.hard_link;
    }
    /// <summary>
    /// Builds a full instance through New, so both field initializers have run before Owned_by
    /// registers owner. It returns the same hard_link that New produced.
    /// </summary>
    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
    {
      var Result = C_Color_commander.New();
      Result.Obj.Owned_by(owner);
      return Result;
    }
    /// <summary>
    /// Creates the class-wide NONE object and its dummy, both through New_nofields, so no field
    /// initializer runs on either. The NONE object gets hard_link.Count -1 and Is_NONE_object true,
    /// and its write is pointed at the dummy. Each object then gets its own
    /// Noneclass_C_Color_commander as DO. Calling this again replaces both shared objects with new
    /// ones.
    /// </summary>
    public static void init_class_C_Color_commander()
    {
      NoneObj_C_Color_commander = (C_Color_commander)(New_nofields().Obj);
      // -1 is set only on the NONE object; the dummy keeps the Count its link already had.
      NoneObj_C_Color_commander.hard_link.Count = -1;
      NoneObj_C_Color_commander.Is_NONE_object = true;
      DummyObj_C_Color_commander = (C_Color_commander)(New_nofields().Obj);
      // Needs DummyObj_C_Color_commander from the line above, so these two assignments cannot swap
      // places.
      NoneObj_C_Color_commander.write = DummyObj_C_Color_commander;
      NoneObj_C_Color_commander.DO = new Noneclass_C_Color_commander(NoneObj_C_Color_commander);
      DummyObj_C_Color_commander.DO = new Noneclass_C_Color_commander(DummyObj_C_Color_commander);
      return;
    }
    /// <summary>
    /// Returns the NONE object of C_Form_common, the direct base class, not of this class;
    /// NONE_obj_instance below gives this class's own NONE object.
    /// </summary>
    public override AL4.AL4_object NONE_base_obj()
    {
      return NoneObj_C_Form_common;
    }
    /// <summary>
    /// Returns the NONE object's hard_link, whose Count init_class_C_Color_commander set to -1. It
    /// reads NoneObj_C_Color_commander, so that setup must run before this is called.
    /// </summary>
    public override AL4.Ref_obj NONE_obj_instance()
    {
      return NoneObj_C_Color_commander.hard_link;
    }
  } // class C_Color_commander
} // namespace EvviTor
