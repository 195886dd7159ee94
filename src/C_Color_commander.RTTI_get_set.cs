/*
 * Maps small integer indexes to this form's fields so that callers can read and write them by
 * number instead of by name. The caller picks the method by value kind: string fields are read
 * through the string getter, and bool, integer and floating-point fields are written through the
 * three setters. Across the shown switches each index appears in at most one method, so a number
 * identifies both a field and its kind. Unknown indexes are not errors: the getter yields an empty
 * string and the setters report false.
 */
using System.Windows.Forms;

namespace EvviTor
{
    public partial class C_Color_commander : C_Form_common 
    {

        /// <summary>
        /// Overrides the base form's lookup and returns the string field tied to index, reading the
        /// field directly with no formatting.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array) 
        {
  switch(index) 
     {
         // The numbering is not contiguous: indexes between cases, such as 1 to 5, belong to no
         // string field and fall through to the default.
         case 0: return this.F_Alias;
         case 6: return this.F_local_caption;
         case 25: return this.F_menu_alias;
         case 30: return this.F_Current_column;
         case 47: return this.F_how_to_handle;
         case 49: return this.F_Alias_current_event;
         case 59: return this.F_Answer;
        case 65: return this.F_Ask_caption;  
         case 67: return this.F_Hint;
         case 80: return this.F_Handle_unfinished_torrent_files;
         case 114: return this.F_Current_lang;
         case 136: return this.F_Short_message;
         case 143: return this.F_item_menu;
         case 161: return this.F_Session_ID;
         case 162: return this.F_Session_name;
         case 188: return this.F_Dir_ext;
         case 189: return this.F_Font_files;
         case 197: return this.F_path_description;
         case 219: return this.F_Audio_file;
         case 220: return this.F_Temp_audio_file;
        // Index 1, or any index tied to a non-string field such as 4, lands here, so an empty
        // result cannot tell an unknown index apart from a field that currently holds an empty
        // string.
        default:                        return "";					
      }
        }
       /// <summary>
       /// Stores Value in the bool field tied to index and returns true; the return value is the
       /// only sign that the index was recognized, so callers should check it before assuming the
       /// write happened.
       /// </summary>
       public override bool RTTI_object_set_bool(int index,bool Value, int Index_in_array) 
        {
           switch(index) 
           {
         // Each case assigns and returns at once, so no case falls through and at most one field
         // changes per call.
         case 4:                F_in_construct=Value;return true;
         case 7:                F_No_frame=Value;return true;
         case 8:                F_No_borders=Value;return true;
         case 9:                F_Custom_colors=Value;return true;
         case 19:               F_local_form_visible=Value;return true;
         case 21:               F_Do_not_close=Value;return true;
         case 22:               F_is_closed=Value;return true;
         case 23:               F_Closed=Value;return true;
         case 26:               F_tracking_menu_sel=Value;return true;
         case 36:               F_any_change_handling=Value;return true;
         case 39:               F_need_any_change=Value;return true;
         case 41:               F_any_change_while_suspended=Value;return true;
         case 42:               F_adjust_horizontal_controls=Value;return true;
         case 45:               F_Can_stop_long_operation=Value;return true;
         case 54:               F_loaded_bounds=Value;return true;
         case 58:               F_Ready=Value;return true;
         case 64:               F_Ask_app_name=Value;return true;
         case 73:               F_Dark=Value;return true;
         case 74:               F_Grayscale_fore=Value;return true;
         case 75:               F_Grayscale_back=Value;return true;
         case 76:               F_Store_time_used=Value;return true;
         case 78:               F_Ignore_1st_sq=Value;return true;
         case 79:               F_Use_hierog=Value;return true;
         case 119:              F_selecting_by_splitted=Value;return true;
         case 124:              F_Preview_texts=Value;return true;
         case 125:              F_Preview_images=Value;return true;
         case 126:              F_Preview_sounds=Value;return true;
         case 127:              F_Preview_videos=Value;return true;
         case 128:              F_Preview_archives=Value;return true;
         case 129:              F_Preview_descript_ion=Value;return true;
         case 130:              F_Preview_dir=Value;return true;
         case 135:              F_hint_scroll=Value;return true;
         case 140:              F_Store_fire=Value;return true;
         case 142:              F_scale_applied=Value;return true;
         case 144:              F_Menu_active=Value;return true;
         case 145:              F_executing_menu_item=Value;return true;
         case 147:              F_Show_hidden=Value;return true;
         case 148:              F_Show_system=Value;return true;
         case 154:              F_Default_sort_desc=Value;return true;
         case 156:              F_want_restore_bounds=Value;return true;
         case 157:              F_circle_tabs=Value;return true;
         case 160:              F_Highlighted_filters=Value;return true;
         case 163:              F_columns_restored=Value;return true;
         case 164:              F_loading_session=Value;return true;
         case 173:              F_Skip_temp=Value;return true;
         case 181:              F_updating_addr=Value;return true;
         case 182:              F_updating_2=Value;return true;
         case 183:              F_address_changing=Value;return true;
         case 187:              F_Bold_dir=Value;return true;
         case 190:              F_All_bold=Value;return true;
         case 192:              F_need_save_bounds=Value;return true;
         case 193:              F_need_any_change1=Value;return true;
         case 200:              F_Ignore_descript_ion=Value;return true;
         case 213:              F_Translations_loaded=Value;return true;
         case 216:              F_Auto_advance=Value;return true;
         case 217:              F_Random_order=Value;return true;
         case 221:              F_Filters_multiline=Value;return true;
           }
           // Reached for indexes owned by other kinds, e.g. 13 (a floating-point field) or 0 (a
           // string field), and for gaps such as 1; no field is touched.
           return false;
        }

        /// <summary>
        /// Integer values always arrive as long, whatever the width of the target field, so each
        /// case adapts the value: some assign it directly, some cast to long and several narrow it
        /// to byte.
        /// </summary>
        public override bool RTTI_object_set_int(int index,long Value, int Index_in_array) 
        {
           switch(index) 
           {
         case 2:                F_Handle=(long)Value;return true;
         case 5:                F_local_window_handle=(long)Value;return true;
         case 10:                F_Custom_foreground=(long)Value;return true;
         case 11:                F_Custom_background=(long)Value;return true;
         // The byte cast keeps only the low eight bits in C#'s default unchecked context, e.g. 300
         // is stored as 44 and -1 as 255, and true is still returned.
         case 20:                F_reason_closing=(byte)Value;return true;
         // Fields assigned without a cast take the long as is, so their declared type must accept
         // a long by implicit conversion for this line to compile.
         case 35:                F_count_sel_change=Value;return true;
         case 37:                F_level_event=Value;return true;
         case 38:                F_level_inc_on_event_kind=(byte)Value;return true;
         case 40:                F_suspended_count=Value;return true;
         case 46:                F_In_long_operation=Value;return true;
         case 48:                F_Current_event=(byte)Value;return true;
         case 55:                F_local_form_state=(byte)Value;return true;
         case 56:                F_in_process_count=Value;return true;
         case 60:                F_total_adj=Value;return true;
         case 62:                F_anchoring=Value;return true;
         case 72:                F_Max_size_image_to_preview=Value;return true;
         case 77:                F_Highlight_percents=Value;return true;
         case 83:                F_is_linux=Value;return true;
         case 84:                F_is_android=Value;return true;
         case 85:                F_is_windows=Value;return true;
         case 86:                F_is_vcl=Value;return true;
         case 87:                F_is_sharp=Value;return true;
         case 117:               F_Previous_tab=Value;return true;
         case 118:               F_Was_prev=Value;return true;
         case 133:                F_hint_skip=(long)Value;return true;
         case 138:               F_Color_short_m=Value;return true;
         case 139:                F_Seconds_fire=(long)Value;return true;
         case 153:               F_Default_sort_order=(byte)Value;return true;
         case 186:               F_Highlight_dir=Value;return true;
           }
          // As in the bool setter, false means that index matched no integer field, for example 0
          // or 13, and nothing was stored.
          return false;
        }
  
       /// <summary>
       /// Sets floating-point fields such as the wanted and minimum width and height, the scale and
       /// the progress widths. Values are stored as given, with no range check or rounding, so a
       /// value such as 0 or a negative width is accepted here.
       /// </summary>
       public override bool RTTI_object_set_real(int index,double Value, int Index_in_array) 
        {
            switch(index) 
           {
         // Casting a double to double is an identity conversion, so indexes 13 to 16 behave
         // exactly like the cases without a cast below.
         case 13:                F_want_width=(double)Value;return true;
         case 14:                F_want_height=(double)Value;return true;
         case 15:                F_min_w=(double)Value;return true;
         case 16:                F_min_h=(double)Value;return true;
         case 33:                F_r_vertical_wheel=Value;return true;
         case 81:                F_Scale=Value;return true;
         case 167:               F_Delete_progress_width=Value;return true;
         case 170:               F_Copy_progress_width=Value;return true;
         case 172:               F_Move_progress_width=Value;return true;
         case 196:               F_Total_size_preview=Value;return true;
         case 198:               F_time_descr=Value;return true;
         case 209:               F_Frame_process=Value;return true;
         case 215:               F_Current_volume=Value;return true;
           }
          // Unmatched indexes, e.g. 2, which belongs to the integer setter, leave every field
          // unchanged and yield false.
          return false;
        }
    }
 
}
