/*
 * Describes one dialog class to an index-driven reflection layer, builds its instances and shared
 * placeholder objects, and loads a color settings file into a C_Color_commander. The switch tables
 * map a field index from 0 to 102 to a name, to per-field codes and to a string value, and they
 * accept typed writes, answering false when the index does not hold a scalar of the requested
 * kind. New links a fresh object to itself, then sets scalar defaults before object defaults. The
 * object defaults read other classes' placeholders and St_colored_lab's, so those class
 * initializers must run first. M_Load_colors_from_file parses the file line by line into the
 * commander's settings and color list.
 */
using AL4;
namespace EvviTor
{
    /// <summary>
    /// A C_Dialog subclass whose state is the fields it inherits (indices 0 to 65 and 67 in the
    /// tables) plus its own controls and editing state (69 to 101), with the static DATA array at
    /// 66, 68 and 102. Methods are reached through Do, which wraps the DO object the constructor
    /// creates. The None and Dummy placeholders get a Noneclass_C_Setup_colors instead.
    /// </summary>
    public class C_Setup_colors : C_Dialog
    {
        #region Implementation of service methods by IAL4_object interface (read-only are in interface body itself)
        /// <summary>
        /// Returns the fixed code 14 for every instance; no field is read, so the answer never
        /// depends on object state.
        /// </summary>
        public override int RTTI_object_type ()
        {
            return 14;
        }
        /// <summary>
        /// The count 103 matches the indices 0 to 102 used by every switch in this region. Adding
        /// or removing a field means changing this number and the matching case in the name, info,
        /// getter and setter tables together. A table that lacks a new case does not fail; it
        /// answers with its default instead, an empty string, 0 or false.
        /// </summary>
        public override int RTTI_object_field_count ()
        {
            return 103;
        }
        /// <summary>
        /// Maps a field index to its name. Indices outside 0 to 102, negatives included, reach
        /// default and yield an empty string. Names are not unique: 66, 68 and 102 all return DATA,
        /// so a name alone does not identify one index, and a caller that needs one particular
        /// entry has to keep its index.
        /// </summary>
        public override string RTTI_object_field_name (int index)
        {
            switch(index)
            {
               // Indices 0 to 65 and 67 name fields that Do_init_fields_simple and
               // Do_init_fields_not_simple assign on this class without it declaring them, so they
               // come from C_Dialog or its bases. The position of each name here is the index
               // every other table in this region uses for the same field.
               case 0:
                  return "Alias";
               case 1:
                  return "Child";
               case 2:
                  return "Handle";
               case 3:
                  return "Screen_";
               case 4:
                  return "in_construct";
               case 5:
                  return "local_window_handle";
               case 6:
                  return "local_caption";
               case 7:
                  return "No_frame";
               case 8:
                  return "No_borders";
               case 9:
                  return "Custom_colors";
               case 10:
                  return "Custom_foreground";
               case 11:
                  return "Custom_background";
               case 12:
                  return "local_form_bounds";
               case 13:
                  return "want_width";
               case 14:
                  return "want_height";
               case 15:
                  return "min_w";
               case 16:
                  return "min_h";
               case 17:
                  return "local_monitors";
               case 18:
                  return "sender_";
               case 19:
                  return "local_form_visible";
               case 20:
                  return "reason_closing";
               case 21:
                  return "Do_not_close";
               case 22:
                  return "is_closed";
               case 23:
                  return "Closed";
               case 24:
                  return "current_modal_dialog_";
               case 25:
                  return "menu_alias";
               case 26:
                  return "tracking_menu_sel";
               case 27:
                  return "columns";
               case 28:
                  return "aliases";
               case 29:
                  return "aligns";
               case 30:
                  return "Current_column";
               case 31:
                  return "Default_button";
               case 32:
                  return "Cancel_button";
               case 33:
                  return "r_vertical_wheel";
               case 34:
                  return "Key";
               case 35:
                  return "count_sel_change";
               case 36:
                  return "any_change_handling";
               case 37:
                  return "level_event";
               case 38:
                  return "level_inc_on_event_kind";
               case 39:
                  return "need_any_change";
               case 40:
                  return "suspended_count";
               case 41:
                  return "any_change_while_suspended";
               case 42:
                  return "adjust_horizontal_controls";
               case 43:
                  return "grayable";
               case 44:
                  return "can_hide";
               case 45:
                  return "Can_stop_long_operation";
               case 46:
                  return "In_long_operation";
               case 47:
                  return "how_to_handle";
               case 48:
                  return "Current_event";
               case 49:
                  return "Alias_current_event";
               case 50:
                  return "stack_senders";
               case 51:
                  return "stack_kinds";
               case 52:
                  return "queue_events";
               case 53:
                  return "handling_events";
               case 54:
                  return "loaded_bounds";
               case 55:
                  return "local_form_state";
               case 56:
                  return "in_process_count";
               case 57:
                  return "parent_form_";
               case 58:
                  return "Ready";
               case 59:
                  return "Answer";
               case 60:
                  return "total_adj";
               case 61:
                  return "last_c";
               case 62:
                  return "anchoring";
               case 63:
                  return "Ask_size";
               case 64:
                  return "Ask_app_name";
               case 65:
                  return "Ask_caption";
               case 66:
                  // DATA appears here and again at 68 and 102. RTTI_object_info_field answers all
                  // three from this class's static DATA array, RTTI_object_get_string returns an
                  // empty string for them, and no setter accepts any of them.
                  return "DATA";
               case 67:
                  return "Center";
               case 68:
                  return "DATA";
               case 69:
                  // From 69 on the names match the fields declared in this class's MO_AP region in
                  // declaration order, with one exception: Extensions_now sits at 70 here although
                  // it is declared after current_ch in the separate AP block.
                  return "Main_";
               case 70:
                  return "Extensions_now";
               case 71:
                  return "Dir_highlight";
               case 72:
                  return "Label_d";
               case 73:
                  return "Paintbox_d";
               case 74:
                  return "Button_ok";
               case 75:
                  return "Button_save";
               case 76:
                  return "Button_load";
               case 77:
                  return "Memo_ext";
               case 78:
                  return "Edit_color";
               case 79:
                  return "Button_apply";
               case 80:
                  return "Dialog_save";
               case 81:
                  return "Dialog_load";
               case 82:
                  return "Bold_dir";
               case 83:
                  return "Label_t";
               case 84:
                  return "Label_text_ext";
               case 85:
                  return "Edit_dir_ext";
               case 86:
                  return "Label_1";
               case 87:
                  return "List_fonts";
               case 88:
                  return "All_bold";
               case 89:
                  return "Label_font";
               case 90:
                  return "Edit_hex";
               case 91:
                  // Labels is the one field of this class that holds St_colored_lab structures;
                  // its entry in RTTI_object_info_field reports a live element count rather than a
                  // fixed number.
                  return "Labels";
               case 92:
                  return "Cur";
               case 93:
                  return "Dir";
               case 94:
                  return "no_edit";
               case 95:
                  return "changed";
               case 96:
                  return "rgb";
               case 97:
                  return "drawn";
               case 98:
                  return "Initial";
               case 99:
                  return "down_in";
               case 100:
                  return "updating_hex";
               case 101:
                  return "current_ch";
               case 102:
                  return "DATA";
             // Any index outside 0 to 102 ends here, so an unknown index cannot be told apart from
             // a field whose name is empty.
             default:
                  return "";
            }
        }
        /// <summary>
        /// Answers a numeric code about field index for selector What 0 to 4. A What outside that
        /// range breaks out of the inner switch, and an unknown index skips the outer one; both end
        /// at the final return 0. Across the table, What 1 is 1 exactly where What 4 returns a live
        /// Count, What 2 is 1 only for the three DATA entries, and What 3 is 1 exactly for names
        /// that start with an uppercase letter.
        /// </summary>
        public override int RTTI_object_info_field (int index, int What)
        {
            switch(index)
            {
               // Trace for Alias at index 0: What 0 gives 5, What 1 and What 2 give 0, What 3
               // gives 1, and What 4 gives 0 because a scalar entry reports no element count.
               case 0:
                  switch(What)
                  {
                     case 0:
                        return 5;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               // Child is the first array-valued entry. What 1 gives 1, and What 4 reads
               // F_Child.Count at call time, so the answer follows the array as elements are added
               // or removed and is never cached.
               case 1:
                  switch(What)
                  {
                     case 0:
                        return 75;
                     case 1:
                        return 1;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return F_Child.Count;
                  }
                  break;
               case 2:
                  switch(What)
                  {
                     case 0:
                        return 3;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 3:
                  switch(What)
                  {
                     case 0:
                        return 68;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 4:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 5:
                  switch(What)
                  {
                     case 0:
                        return 3;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 6:
                  switch(What)
                  {
                     case 0:
                        return 5;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 7:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 8:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 9:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 10:
                  switch(What)
                  {
                     case 0:
                        return 3;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 11:
                  switch(What)
                  {
                     case 0:
                        return 3;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 12:
                  switch(What)
                  {
                     case 0:
                        return 263;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 13:
                  switch(What)
                  {
                     case 0:
                        return 4;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 14:
                  switch(What)
                  {
                     case 0:
                        return 4;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 15:
                  switch(What)
                  {
                     case 0:
                        return 4;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 16:
                  switch(What)
                  {
                     case 0:
                        return 4;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 17:
                  switch(What)
                  {
                     case 0:
                        return 263;
                     case 1:
                        return 1;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        // local_monitors holds St_rect references; Do_init_fields_not_simple
                        // creates it with St_rect's placeholder, and its Count is read live like
                        // Child's.
                        return F_local_monitors.Count;
                  }
                  break;
               case 18:
                  switch(What)
                  {
                     case 0:
                        return 75;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 19:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 20:
                  switch(What)
                  {
                     case 0:
                        return 231;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 21:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 22:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 23:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 24:
                  switch(What)
                  {
                     case 0:
                        return 70;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 25:
                  switch(What)
                  {
                     case 0:
                        return 5;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 26:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 27:
                  switch(What)
                  {
                     case 0:
                        return 3;
                     case 1:
                        return 1;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return F_columns.Count;
                  }
                  break;
               case 28:
                  switch(What)
                  {
                     case 0:
                        return 5;
                     case 1:
                        return 1;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return F_aliases.Count;
                  }
                  break;
               case 29:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 1;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return F_aligns.Count;
                  }
                  break;
               case 30:
                  switch(What)
                  {
                     case 0:
                        return 5;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 31:
                  switch(What)
                  {
                     case 0:
                        return 77;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 32:
                  switch(What)
                  {
                     case 0:
                        return 77;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 33:
                  switch(What)
                  {
                     case 0:
                        return 4;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 34:
                  switch(What)
                  {
                     case 0:
                        return 240;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 35:
                  switch(What)
                  {
                     case 0:
                        return 3;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 36:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 37:
                  switch(What)
                  {
                     case 0:
                        return 3;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 38:
                  switch(What)
                  {
                     case 0:
                        return 237;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 39:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 40:
                  switch(What)
                  {
                     case 0:
                        return 3;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 41:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 42:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 43:
                  switch(What)
                  {
                     case 0:
                        return 75;
                     case 1:
                        return 1;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        // grayable and can_hide (43 and 44) are both arrays of control references
                        // created with C_Control's placeholder, and each reports its own Count;
                        // the setters refuse both indices.
                        return F_grayable.Count;
                  }
                  break;
               case 44:
                  switch(What)
                  {
                     case 0:
                        return 75;
                     case 1:
                        return 1;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return F_can_hide.Count;
                  }
                  break;
               case 45:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 46:
                  switch(What)
                  {
                     case 0:
                        return 3;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 47:
                  switch(What)
                  {
                     case 0:
                        return 5;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 48:
                  switch(What)
                  {
                     case 0:
                        return 237;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 49:
                  switch(What)
                  {
                     case 0:
                        return 5;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 50:
                  switch(What)
                  {
                     case 0:
                        return 75;
                     case 1:
                        return 1;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        // stack_senders and stack_kinds (50 and 51) are separate arrays, one of
                        // control references and one of bytes, and each reports its own Count
                        // here; nothing in these tables keeps the two counts equal.
                        return F_stack_senders.Count;
                  }
                  break;
               case 51:
                  switch(What)
                  {
                     case 0:
                        return 237;
                     case 1:
                        return 1;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return F_stack_kinds.Count;
                  }
                  break;
               case 52:
                  switch(What)
                  {
                     case 0:
                        return 241;
                     case 1:
                        return 1;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return F_queue_events.Count;
                  }
                  break;
               case 53:
                  switch(What)
                  {
                     case 0:
                        return 241;
                     case 1:
                        return 1;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return F_handling_events.Count;
                  }
                  break;
               case 54:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 55:
                  switch(What)
                  {
                     case 0:
                        return 238;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 56:
                  switch(What)
                  {
                     case 0:
                        return 3;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 57:
                  switch(What)
                  {
                     case 0:
                        return 70;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 58:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 59:
                  switch(What)
                  {
                     case 0:
                        return 5;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 60:
                  switch(What)
                  {
                     case 0:
                        return 3;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 61:
                  switch(What)
                  {
                     case 0:
                        return 75;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 62:
                  switch(What)
                  {
                     case 0:
                        return 3;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 63:
                  switch(What)
                  {
                     case 0:
                        return 262;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 64:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 65:
                  switch(What)
                  {
                     case 0:
                        return 5;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               // DATA is static, so What 4 returns the same DATA.Count for every instance. Entries
               // 66, 68 and 102 return identical answers for every What, and 66 is also the first
               // entry in the table with What 2 equal to 1.
               case 66:
                  switch(What)
                  {
                     case 0:
                        return 5;
                     case 1:
                        return 1;
                     case 2:
                        return 1;
                     case 3:
                        return 1;
                     case 4:
                        return DATA.Count;
                  }
                  break;
               case 67:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 68:
                  switch(What)
                  {
                     case 0:
                        return 5;
                     case 1:
                        return 1;
                     case 2:
                        return 1;
                     case 3:
                        return 1;
                     case 4:
                        return DATA.Count;
                  }
                  break;
               case 69:
                  switch(What)
                  {
                     case 0:
                        return 6;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 70:
                  switch(What)
                  {
                     case 0:
                        return 5;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 71:
                  switch(What)
                  {
                     case 0:
                        return 3;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 72:
                  switch(What)
                  {
                     case 0:
                        return 76;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 73:
                  switch(What)
                  {
                     case 0:
                        return 85;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 74:
                  switch(What)
                  {
                     case 0:
                        return 77;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 75:
                  switch(What)
                  {
                     case 0:
                        return 77;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 76:
                  switch(What)
                  {
                     case 0:
                        return 77;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 77:
                  switch(What)
                  {
                     case 0:
                        return 81;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 78:
                  switch(What)
                  {
                     case 0:
                        return 85;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 79:
                  switch(What)
                  {
                     case 0:
                        return 77;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 80:
                  switch(What)
                  {
                     case 0:
                        return 91;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 81:
                  switch(What)
                  {
                     case 0:
                        return 91;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 82:
                  switch(What)
                  {
                     case 0:
                        return 78;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 83:
                  switch(What)
                  {
                     case 0:
                        return 76;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 84:
                  switch(What)
                  {
                     case 0:
                        return 76;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 85:
                  switch(What)
                  {
                     case 0:
                        return 79;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 86:
                  switch(What)
                  {
                     case 0:
                        return 76;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 87:
                  switch(What)
                  {
                     case 0:
                        return 82;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 88:
                  switch(What)
                  {
                     case 0:
                        return 78;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 89:
                  switch(What)
                  {
                     case 0:
                        return 76;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 90:
                  switch(What)
                  {
                     case 0:
                        return 79;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 91:
                  switch(What)
                  {
                     case 0:
                        return 185;
                     case 1:
                        return 1;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return F_Labels.Count;
                  }
                  break;
               case 92:
                  switch(What)
                  {
                     case 0:
                        return 3;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 93:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 94:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 95:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               // rgb is a DynAReal created in Do_init_fields_not_simple; What 4 reports its
               // current length, but RTTI_object_set_real refuses index 96, so its elements cannot
               // be written through these tables.
               case 96:
                  switch(What)
                  {
                     case 0:
                        return 4;
                     case 1:
                        return 1;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return F_rgb.Count;
                  }
                  break;
               case 97:
                  switch(What)
                  {
                     case 0:
                        return 263;
                     case 1:
                        return 1;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return F_drawn.Count;
                  }
                  break;
               case 98:
                  switch(What)
                  {
                     case 0:
                        return 3;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 1;
                     case 4:
                        return 0;
                  }
                  break;
               case 99:
                  switch(What)
                  {
                     case 0:
                        return 3;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 100:
                  switch(What)
                  {
                     case 0:
                        return 179;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 101:
                  switch(What)
                  {
                     case 0:
                        return 3;
                     case 1:
                        return 0;
                     case 2:
                        return 0;
                     case 3:
                        return 0;
                     case 4:
                        return 0;
                  }
                  break;
               case 102:
                  switch(What)
                  {
                     case 0:
                        return 5;
                     case 1:
                        return 1;
                     case 2:
                        return 1;
                     case 3:
                        return 1;
                     case 4:
                        return DATA.Count;
                  }
                  break;
            }
            // Reached for a What outside 0 to 4 or an index outside 0 to 102; a caller cannot tell
            // this 0 from a real zero code.
            return 0;
        }
        /// <summary>
        /// Returns the current value only for the nine string fields 0, 6, 25, 30, 47, 49, 59, 65
        /// and 70, the same indices RTTI_object_set_string accepts. Every other index, the DATA
        /// entries and the string array aliases at 28 included, returns an empty string, so an
        /// empty result does not show whether an index is a string field at all.
        /// </summary>
        public override string RTTI_object_get_string (int index, int Index_in_array)
        {
            switch(index)
            {
               case 0:
                  return F_Alias;
               case 1:
                  return "";
               case 2:
                  return "";
               case 3:
                  return "";
               case 4:
                  return "";
               case 5:
                  return "";
               case 6:
                  return F_local_caption;
               case 7:
                  return "";
               case 8:
                  return "";
               case 9:
                  return "";
               case 10:
                  return "";
               case 11:
                  return "";
               case 12:
                  return "";
               case 13:
                  return "";
               case 14:
                  return "";
               case 15:
                  return "";
               case 16:
                  return "";
               case 17:
                  return "";
               case 18:
                  return "";
               case 19:
                  return "";
               case 20:
                  return "";
               case 21:
                  return "";
               case 22:
                  return "";
               case 23:
                  return "";
               case 24:
                  return "";
               case 25:
                  return F_menu_alias;
               case 26:
                  return "";
               case 27:
                  return "";
               case 28:
                  return "";
               case 29:
                  return "";
               case 30:
                  return F_Current_column;
               case 31:
                  return "";
               case 32:
                  return "";
               case 33:
                  return "";
               case 34:
                  return "";
               case 35:
                  return "";
               case 36:
                  return "";
               case 37:
                  return "";
               case 38:
                  return "";
               case 39:
                  return "";
               case 40:
                  return "";
               case 41:
                  return "";
               case 42:
                  return "";
               case 43:
                  return "";
               case 44:
                  return "";
               case 45:
                  return "";
               case 46:
                  return "";
               case 47:
                  // how_to_handle returns the instance field, which New starts at a fixed string
                  // and which index 47 of RTTI_object_set_string can replace.
                  return F_how_to_handle;
               case 48:
                  return "";
               case 49:
                  return F_Alias_current_event;
               case 50:
                  return "";
               case 51:
                  return "";
               case 52:
                  return "";
               case 53:
                  return "";
               case 54:
                  return "";
               case 55:
                  return "";
               case 56:
                  return "";
               case 57:
                  return "";
               case 58:
                  return "";
               case 59:
                  return F_Answer;
               case 60:
                  return "";
               case 61:
                  return "";
               case 62:
                  return "";
               case 63:
                  return "";
               case 64:
                  return "";
               case 65:
                  return F_Ask_caption;
               case 66:
                  return "";
               case 67:
                  return "";
               case 68:
                  return "";
               case 69:
                  return "";
               case 70:
                  // Extensions_now is the only string field this class declares itself; index 70
                  // reads it here and writes it in RTTI_object_set_string.
                  return F_Extensions_now;
               case 71:
                  return "";
               case 72:
                  return "";
               case 73:
                  return "";
               case 74:
                  return "";
               case 75:
                  return "";
               case 76:
                  return "";
               case 77:
                  return "";
               case 78:
                  return "";
               case 79:
                  return "";
               case 80:
                  return "";
               case 81:
                  return "";
               case 82:
                  return "";
               case 83:
                  return "";
               case 84:
                  return "";
               case 85:
                  return "";
               case 86:
                  return "";
               case 87:
                  return "";
               case 88:
                  return "";
               case 89:
                  return "";
               case 90:
                  return "";
               case 91:
                  return "";
               case 92:
                  return "";
               case 93:
                  return "";
               case 94:
                  return "";
               case 95:
                  return "";
               case 96:
                  return "";
               case 97:
                  return "";
               case 98:
                  return "";
               case 99:
                  return "";
               case 100:
                  return "";
               case 101:
                  return "";
               case 102:
                  return "";
             default:
                  return "";
            }
        }
        /// <summary>
        /// Stores Value into the bool field at index and returns true for 4, 7, 8, 9, 19, 21, 22,
        /// 23, 26, 36, 39, 41, 42, 45, 54, 58, 64, 67, 93, 94, 95 and 100. Every other index
        /// returns false and changes nothing, including the bool array aligns at 29. Example: index
        /// 93 with true sets F_Dir and returns true, while index 92 (Cur, a long) returns false.
        /// </summary>
        public override bool RTTI_object_set_bool (int index, bool Value, int Index_in_array)
        {
            switch(index)
            {
               case 0:
                  return false;
               case 1:
                  return false;
               case 2:
                  return false;
               case 3:
                  return false;
               case 4:
                  F_in_construct = Value;
                  return true;
               case 5:
                  return false;
               case 6:
                  return false;
               case 7:
                  F_No_frame = Value;
                  return true;
               case 8:
                  F_No_borders = Value;
                  return true;
               case 9:
                  F_Custom_colors = Value;
                  return true;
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
                  F_local_form_visible = Value;
                  return true;
               case 20:
                  return false;
               case 21:
                  F_Do_not_close = Value;
                  return true;
               case 22:
                  F_is_closed = Value;
                  return true;
               case 23:
                  // is_closed at 22 and Closed at 23 are separate fields, and each index writes
                  // only its own, so setting one leaves the other as it was.
                  F_Closed = Value;
                  return true;
               case 24:
                  return false;
               case 25:
                  return false;
               case 26:
                  F_tracking_menu_sel = Value;
                  return true;
               case 27:
                  return false;
               case 28:
                  return false;
               case 29:
                  return false;
               case 30:
                  return false;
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
                  F_any_change_handling = Value;
                  return true;
               case 37:
                  return false;
               case 38:
                  return false;
               case 39:
                  F_need_any_change = Value;
                  return true;
               case 40:
                  return false;
               case 41:
                  F_any_change_while_suspended = Value;
                  return true;
               case 42:
                  F_adjust_horizontal_controls = Value;
                  return true;
               case 43:
                  return false;
               case 44:
                  return false;
               case 45:
                  F_Can_stop_long_operation = Value;
                  return true;
               case 46:
                  return false;
               case 47:
                  return false;
               case 48:
                  return false;
               case 49:
                  return false;
               case 50:
                  return false;
               case 51:
                  return false;
               case 52:
                  return false;
               case 53:
                  return false;
               case 54:
                  F_loaded_bounds = Value;
                  return true;
               case 55:
                  return false;
               case 56:
                  return false;
               case 57:
                  return false;
               case 58:
                  F_Ready = Value;
                  return true;
               case 59:
                  return false;
               case 60:
                  return false;
               case 61:
                  return false;
               case 62:
                  return false;
               case 63:
                  return false;
               case 64:
                  F_Ask_app_name = Value;
                  return true;
               case 65:
                  return false;
               case 66:
                  return false;
               case 67:
                  F_Center = Value;
                  return true;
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
               case 80:
                  return false;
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
                  // The indices 93 to 95 and 100 are this class's own bool fields; Dir, no_edit,
                  // changed and updating_hex all start false after New.
                  F_Dir = Value;
                  return true;
               case 94:
                  F_no_edit = Value;
                  return true;
               case 95:
                  F_changed = Value;
                  return true;
               case 96:
                  return false;
               case 97:
                  return false;
               case 98:
                  return false;
               case 99:
                  return false;
               case 100:
                  F_updating_hex = Value;
                  return true;
               case 101:
                  return false;
               case 102:
                  return false;
             default:
                  return false;
            }
        }
        /// <summary>
        /// Accepts a long for 2, 5, 10, 11, 20, 35, 37, 38, 40, 46, 48, 55, 56, 60, 62, 71, 92, 98,
        /// 99 and 101 and returns true. All other indices return false untouched. Array fields that
        /// hold integers, such as columns at 27 and stack_kinds at 51, are refused too, so this
        /// path writes scalars only.
        /// </summary>
        public override bool RTTI_object_set_int (int index, long Value, int Index_in_array)
        {
            switch(index)
            {
               case 0:
                  return false;
               case 1:
                  return false;
               case 2:
                  F_Handle = Value;
                  return true;
               case 3:
                  return false;
               case 4:
                  return false;
               case 5:
                  F_local_window_handle = Value;
                  return true;
               case 6:
                  return false;
               case 7:
                  return false;
               case 8:
                  return false;
               case 9:
                  return false;
               case 10:
                  F_Custom_foreground = Value;
                  return true;
               case 11:
                  F_Custom_background = Value;
                  return true;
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
                  // reason_closing is a byte, so the cast narrows Value. In C#'s default unchecked
                  // context only the low 8 bits survive: 300 becomes 44, -1 becomes 255, and the
                  // call still returns true. The same narrowing applies at 38, 48 and 55.
                  F_reason_closing = (byte)Value;
                  return true;
               case 21:
                  return false;
               case 22:
                  return false;
               case 23:
                  return false;
               case 24:
                  return false;
               case 25:
                  return false;
               case 26:
                  return false;
               case 27:
                  return false;
               case 28:
                  return false;
               case 29:
                  return false;
               case 30:
                  return false;
               case 31:
                  return false;
               case 32:
                  return false;
               case 33:
                  return false;
               case 34:
                  return false;
               case 35:
                  F_count_sel_change = Value;
                  return true;
               case 36:
                  return false;
               case 37:
                  F_level_event = Value;
                  return true;
               case 38:
                  F_level_inc_on_event_kind = (byte)Value;
                  return true;
               case 39:
                  return false;
               case 40:
                  F_suspended_count = Value;
                  return true;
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
                  F_In_long_operation = Value;
                  return true;
               case 47:
                  return false;
               case 48:
                  F_Current_event = (byte)Value;
                  return true;
               case 49:
                  return false;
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
                  F_local_form_state = (byte)Value;
                  return true;
               case 56:
                  F_in_process_count = Value;
                  return true;
               case 57:
                  return false;
               case 58:
                  return false;
               case 59:
                  return false;
               case 60:
                  F_total_adj = Value;
                  return true;
               case 61:
                  return false;
               case 62:
                  F_anchoring = Value;
                  return true;
               case 63:
                  return false;
               case 64:
                  return false;
               case 65:
                  return false;
               case 66:
                  return false;
               case 67:
                  return false;
               case 68:
                  return false;
               case 69:
                  return false;
               case 70:
                  return false;
               case 71:
                  F_Dir_highlight = Value;
                  return true;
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
               case 80:
                  return false;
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
                  // Cur, Initial, down_in and current_ch (92, 98, 99 and 101) are this class's own
                  // integer fields. Cur and down_in start at -1 after New rather than 0, so
                  // writing -1 here restores their starting value.
                  F_Cur = Value;
                  return true;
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
                  F_Initial = Value;
                  return true;
               case 99:
                  F_down_in = Value;
                  return true;
               case 100:
                  return false;
               case 101:
                  F_current_ch = Value;
                  return true;
               case 102:
                  return false;
             default:
                  return false;
            }
        }
        /// <summary>
        /// Only want_width, want_height, min_w, min_h (13 to 16) and r_vertical_wheel (33) take a
        /// double. Everything else returns false untouched, including the real array rgb at 96.
        /// </summary>
        public override bool RTTI_object_set_real (int index, double Value, int Index_in_array)
        {
            switch(index)
            {
               case 0:
                  return false;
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
                  return false;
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
               case 25:
                  return false;
               case 26:
                  return false;
               case 27:
                  return false;
               case 28:
                  return false;
               case 29:
                  return false;
               case 30:
                  return false;
               case 31:
                  return false;
               case 32:
                  return false;
               case 33:
                  F_r_vertical_wheel = Value;
                  return true;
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
               case 47:
                  return false;
               case 48:
                  return false;
               case 49:
                  return false;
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
               case 59:
                  return false;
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
                  return false;
               case 66:
                  return false;
               case 67:
                  return false;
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
               case 80:
                  return false;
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
             default:
                  return false;
            }
        }
        /// <summary>
        /// Returns true after storing a string field, false for any other index.
        /// </summary>
        public override bool RTTI_object_set_string (int index, string Value, int Index_in_array)
        {
            // Unlike the other setters, this switch has no default label. Indices outside 0 to 102
            // fall through to the return false after it, which gives the same result.
            switch(index)
            {
               case 0:
                  F_Alias = Value;
                  return true;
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
                  return true;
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
               case 25:
                  F_menu_alias = Value;
                  return true;
               case 26:
                  return false;
               case 27:
                  return false;
               case 28:
                  return false;
               case 29:
                  return false;
               case 30:
                  // Current_column and menu_alias (30 and 25) are inherited string fields; they
                  // start as empty strings after New and are replaced whole by Value.
                  F_Current_column = Value;
                  return true;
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
               case 47:
                  F_how_to_handle = Value;
                  return true;
               case 48:
                  return false;
               case 49:
                  F_Alias_current_event = Value;
                  return true;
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
               case 59:
                  F_Answer = Value;
                  return true;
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
                  return true;
               case 66:
                  return false;
               case 67:
                  return false;
               case 68:
                  return false;
               case 69:
                  return false;
               case 70:
                  // Writing index 70 overwrites the value that both the declaration and
                  // Do_init_fields_simple gave Extensions_now.
                  F_Extensions_now = Value;
                  return true;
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
               case 80:
                  return false;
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
            }
            return false;
        }
        #endregion
        #region Constructor, destructor, and Write accessor
        /// <summary>
        /// Creates the methods object bound to this instance first, because Do casts DO, and New
        /// and New_nofields read A.Do.This_obj right after this constructor returns.
        /// </summary>
        public C_Setup_colors ()
        {
            DO = new Methods_C_Setup_colors(this);
        }
        /// <summary>
        /// Write is the object that writes go through, cast to this class. New and New_nofields
        /// point it at the object itself. init_class_C_Setup_colors points the None placeholder's
        /// write at the Dummy object, so anything written through the None object's write lands on
        /// the Dummy and the None object stays unchanged.
        /// </summary>
        public C_Setup_colors Write { get { return (C_Setup_colors)write; } set { write=value; } }
        /// <summary>
        /// Builds a ready instance and returns its hard link. The order matters: both links first,
        /// then Write, then Do.This_obj from the weak link, then scalar defaults, then object
        /// defaults. The hard link is built with 0 here where New_nofields uses 2, and the weak
        /// link with 1 in both.
        /// </summary>
        public static Ref_obj New ()
        {
            C_Setup_colors A = new C_Setup_colors();
            A.hard_link = new Ref_obj(A,0);
            A.weak_link = new Ref_obj(A,1);
            A.Write = A;
            // The methods object is handed the object taken from the weak link, not from the hard
            // link that New returns to its caller.
            A.Do.This_obj = A.weak_link.Obj;
            // Scalars come first and object references second. The object defaults call other
            // classes' New and read their placeholder fields, so those classes' init_class
            // methods, and init_class_St_colored_lab for F_Labels, must have run before New.
            // Otherwise reading a null placeholder field throws NullReferenceException.
            Do_init_fields_simple(A);
            Do_init_fields_not_simple(A);
            return A.hard_link;
        }
        /// <summary>
        /// Resets every scalar and string field, inherited ones included, to its starting value.
        /// Most start at zero, false or an empty string. The exceptions are
        /// Can_stop_long_operation, Ask_app_name and Center, which start true; how_to_handle, which
        /// gets a fixed string; and Cur and down_in, which start at -1.
        /// </summary>
        public static void Do_init_fields_simple ( C_Setup_colors Result )
        {
            Result.F_Alias = "";
            Result.F_Handle = 0L;
            Result.F_in_construct = false;
            Result.F_local_window_handle = 0L;
            Result.F_local_caption = "";
            Result.F_No_frame = false;
            Result.F_No_borders = false;
            Result.F_Custom_colors = false;
            Result.F_Custom_foreground = 0L;
            Result.F_Custom_background = 0L;
            Result.F_want_width = 0.0;
            Result.F_want_height = 0.0;
            Result.F_min_w = 0.0;
            Result.F_min_h = 0.0;
            Result.F_local_form_visible = false;
            Result.F_reason_closing = 0;
            Result.F_Do_not_close = false;
            Result.F_is_closed = false;
            Result.F_Closed = false;
            Result.F_menu_alias = "";
            Result.F_tracking_menu_sel = false;
            Result.F_Current_column = "";
            Result.F_r_vertical_wheel = 0.0;
            Result.F_count_sel_change = 0L;
            Result.F_any_change_handling = false;
            Result.F_level_event = 0L;
            Result.F_level_inc_on_event_kind = 0;
            Result.F_need_any_change = false;
            Result.F_suspended_count = 0L;
            Result.F_any_change_while_suspended = false;
            Result.F_adjust_horizontal_controls = false;
            Result.F_Can_stop_long_operation = true;
            Result.F_In_long_operation = 0L;
            // how_to_handle starts as this fixed text; indices 47 of RTTI_object_get_string and
            // RTTI_object_set_string read and replace it.
            Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
            Result.F_Current_event = 0;
            Result.F_Alias_current_event = "";
            Result.F_loaded_bounds = false;
            Result.F_local_form_state = 0;
            Result.F_in_process_count = 0L;
            Result.F_Ready = false;
            Result.F_Answer = "";
            Result.F_total_adj = 0L;
            Result.F_anchoring = 0L;
            Result.F_Ask_app_name = true;
            Result.F_Ask_caption = "";
            Result.F_Center = true;
            // Extensions_now is also initialized where it is declared. This line sets it again for
            // objects made through New, while New_nofields leaves only the declaration's value in
            // place.
            Result.F_Extensions_now = "";
            Result.F_Dir_highlight = 0L;
            Result.F_Cur = -1L;
            Result.F_Dir = false;
            Result.F_no_edit = false;
            Result.F_changed = false;
            Result.F_Initial = 0L;
            Result.F_down_in = -1L;
            Result.F_updating_hex = false;
            Result.F_current_ch = 0L;
        }
        /// <summary>
        /// Gives every object-reference field a target. Single references point at the hard link of
        /// their class's None placeholder instead of null. Arrays of references are created with
        /// that placeholder passed in. Struct fields such as local_form_bounds, Key and Ask_size
        /// get fresh instances from their own New.
        /// </summary>
        public static void Do_init_fields_not_simple ( C_Setup_colors Result )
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
            // Main_ is typed by its initializer as a C_Color_commander reference and points at
            // that class's placeholder until something assigns it.
            Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
            Result.F_Label_d = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Paintbox_d = C_Paintbox.NoneObj_C_Paintbox.hard_link;
            Result.F_Button_ok = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_save = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_load = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Memo_ext = C_Memo.NoneObj_C_Memo.hard_link;
            // Edit_color is started from C_Paintbox's placeholder, the same class as Paintbox_d,
            // not from C_Edit as Edit_dir_ext and Edit_hex are.
            Result.F_Edit_color = C_Paintbox.NoneObj_C_Paintbox.hard_link;
            Result.F_Button_apply = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Dialog_save = C_Dialog_file.NoneObj_C_Dialog_file.hard_link;
            Result.F_Dialog_load = C_Dialog_file.NoneObj_C_Dialog_file.hard_link;
            Result.F_Bold_dir = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Label_t = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_text_ext = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Edit_dir_ext = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_List_fonts = C_Combo.NoneObj_C_Combo.hard_link;
            Result.F_All_bold = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Label_font = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Edit_hex = C_Edit.NoneObj_C_Edit.hard_link;
            // Labels takes St_colored_lab's placeholder, so init_class_St_colored_lab has to run
            // before the first C_Setup_colors.New.
            Result.F_Labels = new DynAObjHard(C_Setup_colors.St_colored_lab.NoneObj_St_colored_lab.hard_link);
            Result.F_rgb = new DynAReal();
            Result.F_drawn = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
        }
        /// <summary>
        /// Creates an instance with its links, Write and Do.This_obj set, but calls neither
        /// Do_init_fields_simple nor Do_init_fields_not_simple. The fields keep whatever
        /// construction gave them, and Extensions_now keeps its declared value.
        /// init_class_C_Setup_colors builds both placeholders this way.
        /// </summary>
        public static Ref_obj New_nofields ()
        {
            C_Setup_colors A = new C_Setup_colors();
            A.hard_link = new Ref_obj(A,2);
            A.weak_link = new Ref_obj(A,1);
            A.Write = A;
            A.Do.This_obj = A.weak_link.Obj;
            return A.hard_link;
        }
        /// <summary>
        /// Does the same as New, then registers the new object as owned by owner through Owned_by;
        /// the hard link returned is the one New created.
        /// </summary>
        public static Ref_obj New_owned ( Ref_obj owner )
        {
            Ref_obj New_object = New();
            New_object.Obj.Owned_by(owner);
            return New_object;
        }
        #endregion
        #region Predeclared objects and localizations
        /// <summary>
        /// Shared placeholder built by init_class_C_Setup_colors; its hard link is what
        /// NONE_obj_instance returns, and it is null until that initializer runs.
        /// </summary>
        public static C_Setup_colors NoneObj_C_Setup_colors;
        /// <summary>
        /// Second placeholder that receives the writes made through the None object's write link.
        /// </summary>
        public static C_Setup_colors DummyObj_C_Setup_colors;
        /// <summary>
        /// Builds both placeholders with New_nofields, marks the None one with a hard-link Count of
        /// -1 and Is_NONE_object, and points its write at the Dummy. Only then does it replace both
        /// DO objects with Noneclass_C_Setup_colors. The swap has to come after New_nofields, which
        /// itself reads Do through the DO set by the constructor.
        /// </summary>
        public static void init_class_C_Setup_colors ()
        {
            NoneObj_C_Setup_colors = (C_Setup_colors)New_nofields().Obj;
            // The Count of -1 sets this placeholder's hard link apart from the hard links New
            // creates.
            NoneObj_C_Setup_colors.hard_link.Count = -1;
            NoneObj_C_Setup_colors.Is_NONE_object = true;
            DummyObj_C_Setup_colors = (C_Setup_colors)New_nofields().Obj;
            // After this line, code that writes through the None object's write changes
            // DummyObj_C_Setup_colors instead.
            NoneObj_C_Setup_colors.write = DummyObj_C_Setup_colors;
            NoneObj_C_Setup_colors.DO = new Noneclass_C_Setup_colors(NoneObj_C_Setup_colors);
            DummyObj_C_Setup_colors.DO = new Noneclass_C_Setup_colors(DummyObj_C_Setup_colors);
        }
        /// <summary>
        /// Answers with the base dialog placeholder NoneObj_C_Dialog, while NONE_obj_instance below
        /// answers with this class's own placeholder link.
        /// </summary>
        public override AL4_object NONE_base_obj() { return NoneObj_C_Dialog;  }
        /// <summary>
        /// Reads the static placeholder, so calling it before init_class_C_Setup_colors throws
        /// NullReferenceException.
        /// </summary>
        public override Ref_obj NONE_obj_instance() { return NoneObj_C_Setup_colors.hard_link;  }
        #endregion
        #region Methods access
        /// <summary>
        /// Typed view of DO. For objects from New, it is the Methods_C_Setup_colors set in the
        /// constructor.
        /// </summary>
        public Methods_C_Setup_colors Do { get { return (Methods_C_Setup_colors)DO; } }
        #endregion
        #region MO_AP fields
        /// <summary>
        /// Reference to the C_Color_commander this dialog works with; New starts it at that class's
        /// placeholder.
        /// </summary>
        public Ref_obj F_Main_;
        public long F_Dir_highlight;
        public Ref_obj F_Label_d;
        public Ref_obj F_Paintbox_d;
        public Ref_obj F_Button_ok;
        public Ref_obj F_Button_save;
        public Ref_obj F_Button_load;
        public Ref_obj F_Memo_ext;
        public Ref_obj F_Edit_color;
        public Ref_obj F_Button_apply;
        public Ref_obj F_Dialog_save;
        public Ref_obj F_Dialog_load;
        public Ref_obj F_Bold_dir;
        public Ref_obj F_Label_t;
        public Ref_obj F_Label_text_ext;
        public Ref_obj F_Edit_dir_ext;
        public Ref_obj F_Label_1;
        public Ref_obj F_List_fonts;
        public Ref_obj F_All_bold;
        public Ref_obj F_Label_font;
        public Ref_obj F_Edit_hex;
        /// <summary>
        /// Array of St_colored_lab structures, each pairing a label with a color and extensions;
        /// index 91 reports its live Count, and the setters refuse it.
        /// </summary>
        public DynAObjHard F_Labels;
        /// <summary>
        /// Starts at -1 after New; index 92 of RTTI_object_set_int can write it.
        /// </summary>
        public long F_Cur;
        public bool F_Dir;
        public bool F_no_edit;
        public bool F_changed;
        /// <summary>
        /// Array of reals; its Count is visible at index 96, but no setter accepts that index.
        /// </summary>
        public DynAReal F_rgb;
        /// <summary>
        /// Array of St_rect references created with St_rect's placeholder; index 97 reports its
        /// Count.
        /// </summary>
        public DynAObjHard F_drawn;
        public long F_Initial;
        /// <summary>
        /// Starts at -1 after New, like Cur, and index 99 of RTTI_object_set_int can write it.
        /// </summary>
        public long F_down_in;
        /// <summary>
        /// Bool field writable at index 100; it starts false after New.
        /// </summary>
        public bool F_updating_hex;
        public long F_current_ch;
        //AP MO_AP field declarations
        public string F_Extensions_now = "";
        //End of AP MO_AP field declarations
        #endregion
        #region Loc
        public static int First_localize_item_C_Setup_colors;
        /// <summary>
        /// Static string array shared by all instances and filled by the static constructor;
        /// RTTI_object_info_field reports its Count at 66, 68 and 102.
        /// </summary>
        public static FixAStr DATA;
        /// <summary>
        /// Runs once, before any static of the class is first used, so DATA is in place before any
        /// table reads DATA.Count. It builds DATA from a single-element array.
        /// </summary>
        static C_Setup_colors()
        {
            // A fixed value of 125 stored for the localization items of this class.
            First_localize_item_C_Setup_colors = 125;
            string[] Strout;
            Strout = (new string[] {""});
            DATA = new FixAStr(Strout);
        }
        #endregion
		#region  RA

        public static bool M_Load_colors_from_file(Ref_obj X_CC, string X_Path) {
            //#RA --- boolean C_Color_commander.Load_colors_from_file
            //var
            bool Load_colors_from_file = false;
            // Working structure that is replaced for each extension. It starts as a fresh
            // St_color_set, so the finally block has one to discard even when the header check
            // returns early.
            Ref_obj St_set = null;
            DynAStr L = new DynAStr();
            DynAStr Pars = new DynAStr();
            string S = "";
            long Color = 0L;
            DynAStr E = new DynAStr();
            string An_ext = "";
            //begin
            St_set = C_Color_commander.St_color_set.New();
            try
            {
                // A Delete_range ending at int.MaxValue empties L whatever its length before the
                // file is loaded into it.
                L.Delete_range(0, 2147483647);
                C_Text_file.M_Load_text(L, X_Path);
                // Exact, case-sensitive comparison with the first line. Any other first line, for
                // example one with trailing spaces, returns false before any commander field is
                // touched, and the finally block still clears the work arrays.
                if (!"[Color commander colors]".Equals(L.get_str(0))) {
                    return Load_colors_from_file;
                }
                Pars.Delete_range(0, 2147483647);
                C_String_functions.M_Split(Pars, L.get_str(1), " ");
                ((C_Color_commander)X_CC.Obj.write).F_Highlight_dir = (long)C_String_functions.M_From_hex(Pars.get_str(0));
                ((C_Color_commander)X_CC.Obj.write).F_Bold_dir = !"FALSE".Equals(C_String_functions.M_Upper(Pars.get_str(1)));
                ((C_Color_commander)X_CC.Obj.write).F_Dir_ext = C_String_functions.M_Trim(Pars.get_str(2));
                ((C_Color_commander)X_CC.Obj).F_Colors.Clear();
                int tmp_1 = (int)AL4_system.imax(2, 0);
                long tmp_2 = (long)L.Count - 1;
                int tmp_3 = tmp_1;
                long for_end_4 = tmp_2;
                // The upper bound is inclusive and equal to L.Count - 1, so the last line is
                // parsed as well.
                for(int tmp_5 = tmp_3; tmp_5 <= for_end_4; ++tmp_5) {
                    int I = tmp_5;
                    S = L.get_str((int)I);
                    // A line starting with All font= sets the commander's font setting to the part
                    // of S from just after the first = to the last character index, as passed to
                    // AL4_system.Substring. Both prefix tests run before color parsing, so these
                    // two keys never become color entries.
                    if (C_String_functions.M_Starting(S, "All font=")) {
                        ((C_Color_commander)X_CC.Obj.write).F_Font_files = AL4_system.Substring(S, (int)S.IndexOf("=") + 1, (int)S.Length - 1);
                    }
                    else {
                        if (C_String_functions.M_Starting(S, "All bold=")) {
                            ((C_Color_commander)X_CC.Obj.write).F_All_bold = !"FALSE".Equals(C_String_functions.M_Upper(C_String_functions.M_Trim(AL4_system.Substring(S, (int)S.IndexOf("=") + 1, (int)S.Length - 1))));
                        }
                        else {
                            // Any other line is a color line. The color comes from M_From_hex
                            // applied to the whole line, then S is cut to the text after the first
                            // space. When the line has no space, IndexOf gives -1, the start
                            // becomes 0, and S stays the whole line, which is then split as
                            // extensions.
                            Color = C_String_functions.M_From_hex(S);
                            S = AL4_system.Substring(S, (int)S.IndexOf(" ") + 1, (int)S.Length - 1);
                            E.Delete_range(0, 2147483647);
                            // Extensions are split at commas as they stand, with no trimming. For
                            // a tail of txt,log, E holds txt and log, and each gets its own entry
                            // with the same Color; a tail of txt, log would keep the leading space
                            // on the second one.
                            C_String_functions.M_Split(E, S, ",");
                            int tmp_6 = 0;
                            long tmp_7 = (long)E.Count;
                            int tmp_8 = tmp_6;
                            long for_end_9 = tmp_7;
                            for(int tmp_10 = tmp_8; tmp_10 < for_end_9; ++tmp_10) {
                                int J = tmp_10;
                                An_ext = E.get_str((int)J);
                                // A new St_color_set replaces St_set for each extension, and a
                                // Clone of it, not St_set itself, is appended to F_Colors. The
                                // structure left in St_set after the last pass is the one the
                                // finally block discards.
                                AL4_object.Object_assign_hard(ref St_set,(C_Color_commander.St_color_set)C_Color_commander.St_color_set.New().Obj);
                                ((C_Color_commander.St_color_set)St_set.Obj.write).f_Ext = An_ext;
                                ((C_Color_commander.St_color_set)St_set.Obj.write).f_Color = Color;
                                ((C_Color_commander)X_CC.Obj.write).F_Colors.Add(((Structure_any)St_set.Obj).Clone());
                            }
                            ;
                        }
                    }
                }
                ;
                // The result depends only on whether F_Colors ended up non-empty, so a file with
                // font and bold lines but no color lines gives false. The editor and the filters
                // panel are invalidated on both outcomes, after the result is computed.
                Load_colors_from_file = ((C_Color_commander)X_CC.Obj).F_Colors.Count > 0;
                ((C_Paint_table)((C_Color_commander)X_CC.Obj).F_Editor.Obj).Do.M_Invalidate_all();
                ((C_Paintbox)((C_Color_commander)X_CC.Obj).F_Filters_panel.Obj).Do.M_Invalidate_all();
                return Load_colors_from_file;
            }
            catch(System.OutOfMemoryException E_6) {
                // Only OutOfMemoryException is caught. It is reported to Any_exception, rethrown
                // when Recursion_counter is above 1, and otherwise turned into false. Any other
                // exception propagates once finally has run, and commander fields already written
                // before the failure stay as they are.
                AL4_system.Any_exception(E_6);
                if (AL4_system.Recursion_counter > 1) 
                    throw;
                return false;
            }
            finally {
                // Runs on every exit, the early header return included: the three work arrays are
                // cleared.
                L.Clear();
                Pars.Clear();
                E.Clear();
                // The last St_set assigned is released with Discard_struct, so the structure is
                // not kept alive after the method returns.
                St_set.Discard_struct();
            }
        }
		#endregion
		/// <summary>
		/// Structure pairing a label reference with a color value and a list of extension strings;
		/// F_Labels in the enclosing class holds these. It follows the same New, New_nofields,
		/// New_owned and placeholder scheme as the outer class, but has no methods object and no
		/// reflection tables.
		/// </summary>
		public class St_colored_lab : AL4.Structure_any {
        #region Implementation of service methods by IAL4_object interface (read-only are in interface body itself)
        #endregion
        #region Constructor, destructor, and Write accessor
        /// <summary>
        /// The constructor already creates f_Ext. New then replaces it with another new DynAStr in
        /// Do_init_fields_not_simple, while New_nofields keeps the constructor's array. f_Label_ is
        /// assigned only in Do_init_fields_not_simple and in Clone.
        /// </summary>
        public St_colored_lab ()
        {
           f_Ext = new DynAStr();
        }
        /// <summary>
        /// Builds a new structure with its own links, then fills it from this one: f_Label_ refers
        /// to the same label object, f_Color is copied as a value, and f_Ext comes from
        /// Clone_array. f_Label_ must be non-null on this structure, as New leaves it, because its
        /// Obj is read first.
        /// </summary>
        public override Ref_obj Clone ()
        {
            St_colored_lab New_structure = new St_colored_lab();
            // Both links are built with 1 here, while the outer class's New builds its hard link
            // with 0.
            New_structure.hard_link = new Ref_obj(New_structure,1);
            New_structure.weak_link = new Ref_obj(New_structure,1);
            New_structure.Write = New_structure;
            // f_Label_ is first set to the placeholder of the label's class, taken through
            // NONE_obj_instance. Object_assign_weak then points it at this structure's label
            // object, a weak assignment rather than the hard one used in the file loader.
            New_structure.f_Label_ = ((C_Label)f_Label_.Obj).NONE_obj_instance();
            AL4_object.Object_assign_weak(ref New_structure.f_Label_,f_Label_.Obj);
            New_structure.f_Color = f_Color;
            // The returned hard link is the only handle the caller gets to the copy.
            New_structure.f_Ext = (DynAStr)f_Ext.Clone_array();
            return New_structure.hard_link;
        }
        public St_colored_lab Write { get { return (St_colored_lab)write; } set { write=value; } }
        /// <summary>
        /// Builds a structure with both links and Write, then the default color 0, then the label
        /// placeholder and a fresh extension array.
        /// </summary>
        public static Ref_obj New ()
        {
            St_colored_lab A = new St_colored_lab();
            A.hard_link = new Ref_obj(A,1);
            A.weak_link = new Ref_obj(A,1);
            A.Write = A;
            Do_init_fields_simple(A);
            Do_init_fields_not_simple(A);
            return A.hard_link;
        }
        public static void Do_init_fields_simple ( St_colored_lab Result )
        {
            Result.f_Color = 0L;
        }
        public static void Do_init_fields_not_simple ( St_colored_lab Result )
        {
            // The label starts at C_Label's placeholder, so C_Label must be initialized before
            // St_colored_lab.New is called.
            Result.f_Label_ = C_Label.NoneObj_C_Label.hard_link;
            Result.f_Ext = new DynAStr();
        }
        /// <summary>
        /// Creates a structure with its links and Write only. f_Color keeps the language default of
        /// 0, f_Label_ stays null, and f_Ext keeps the array from the constructor.
        /// </summary>
        public static Ref_obj New_nofields ()
        {
            St_colored_lab A = new St_colored_lab();
            // Unlike the outer class's New_nofields, the hard link here uses the same 1 as New.
            A.hard_link = new Ref_obj(A,1);
            A.weak_link = new Ref_obj(A,1);
            A.Write = A;
            return A.hard_link;
        }
        public static Ref_obj New_owned ( Ref_obj owner )
        {
            Ref_obj New_object = New();
            New_object.Obj.Owned_by(owner);
            return New_object;
        }
        #endregion
        #region Predeclared objects and localizations
        public static St_colored_lab NoneObj_St_colored_lab;
        public static St_colored_lab DummyObj_St_colored_lab;
        /// <summary>
        /// Builds the None and Dummy placeholders the same way as the outer class but replaces no
        /// methods object. The None one's f_Label_ is null, because New_nofields sets no fields.
        /// </summary>
        public static void init_class_St_colored_lab ()
        {
            NoneObj_St_colored_lab = (St_colored_lab)New_nofields().Obj;
            // The Count of -1 on the hard link marks the None placeholder in the same way as
            // NoneObj_C_Setup_colors.
            NoneObj_St_colored_lab.hard_link.Count = -1;
            NoneObj_St_colored_lab.Is_NONE_object = true;
            DummyObj_St_colored_lab = (St_colored_lab)New_nofields().Obj;
            NoneObj_St_colored_lab.write = DummyObj_St_colored_lab;
        }
        /// <summary>
        /// Returns null, so callers of NONE_base_obj on a structure get no base placeholder.
        /// </summary>
        public override AL4_object NONE_base_obj() { return null;  }
        /// <summary>
        /// Reads the static placeholder, which is null until init_class_St_colored_lab has run.
        /// </summary>
        public override Ref_obj NONE_obj_instance() { return NoneObj_St_colored_lab.hard_link;  }
        #endregion
        #region MO_AP fields
        /// <summary>
        /// Label this entry belongs to. New points it at C_Label's placeholder, and Clone fills it
        /// through a weak assignment.
        /// </summary>
        public AL4.Ref_obj f_Label_;
        /// <summary>
        /// Color value for the label; it starts at 0 after New and is copied as a value by Clone.
        /// </summary>
        public long f_Color;
        /// <summary>
        /// Extension strings attached to the label. New, New_nofields and Clone each give a
        /// structure its own DynAStr object.
        /// </summary>
        public AL4.DynAStr f_Ext;
        //AP MO_AP field declarations
        //End of AP MO_AP field declarations
        #endregion
        }
    }
}
