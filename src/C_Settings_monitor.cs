/*
 * Gives the C_Settings_monitor dialog object its reflection tables, its construction paths and two
 * helpers for operation letters. The RTTI methods number every field from 0 to 106. For each index
 * they give a name, five info codes, a string value and typed setters, so every switch must keep
 * the same numbering. New creates the object, links it to itself, then fills plain fields before
 * reference fields. init_class_C_Settings_monitor must run before NONE_obj_instance is used,
 * because it builds the shared NONE object, whose writes go to a dummy. St_alert_cond carries the
 * nine values of one alert rule and can clone itself.
 */
using AL4;
using System;

namespace EvviTor
{
    /// <summary>
    /// A dialog form that inherits from C_Dialog_common and adds twenty-nine object references
    /// (RTTI indexes 74 to 102), three instance state fields, the static DATA and the nested
    /// St_alert_cond record. The constructor gives each instance its own
    /// Methods_C_Settings_monitor, which the Do property exposes. Until they are reassigned, the
    /// reference fields point at the shared NONE object of the class Do_init_fields_not_simple
    /// starts each one from.
    /// </summary>
    public class C_Settings_monitor : C_Dialog_common
    {
        /// <summary>order for localize_form: the same order in Localization file</summary>
        public static int First_localize_item_C_Settings_monitor;
        /// <summary>Object without info, it is a hard_link to Ref_obj, data dimension is 0</summary>
        public static C_Settings_monitor NoneObj_C_Settings_monitor;
        /// <summary>Object without info, it is a hard_link to Ref_obj, default, not allocated, data dimension is 0</summary>
        public static C_Settings_monitor DummyObj_C_Settings_monitor;
        /// <summary>data dimension is 0(Can_be_list = true)</summary>
        public Ref_obj F_Alerts_conf;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Label_1;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Edit_name;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Label_2;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Edit_path_masks;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Label_3;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Alerts_on;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Button_close;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_P_Hints;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Operation_R;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_P_Operations;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Label_4;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Edit_sound;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Select_sound;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Label_5;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Edit_count;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Count_dec_inc;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Label_6;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_On;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Label_7;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Edit_wait;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Wait_dec_inc;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Dialog_sound;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Label_8;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Paint_color;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Label_9;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Edit_file_masks;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Paintbox_1;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public Ref_obj F_Monitor_;
        /// <summary>
        /// A plain flag with no logic in this class. Do_init_fields_simple clears it, and
        /// RTTI_object_set_bool writes it at index 103; those are the only places here that touch
        /// it.
        /// </summary>
        public bool F_getting;
        /// <summary>
        /// rect for Op and ok field
        /// len(rect) is indent
        /// mouse area was set on rect.right := rect.left + 2.5*Level_hint_text_back_dy so rect.left := rect.left - 2.5*Level_hint_text_back_dy
        /// rect.left is row in P_Operations
        /// </summary>
        public DynAObjHard F_R_op;
        /// <summary>data dimension is 0(Can_be_list = false)</summary>
        public bool F_LMB_down;
        /// <summary>smart string C_Settings_monitor->Duplicate</summary>
        public static FixAStr DATA;
        /// <summary>
        /// Returns the constant tag this class reports to the RTTI layer. It is the same for every
        /// instance, including the NONE and dummy objects, and reads no field.
        /// </summary>
        public override int RTTI_object_type()
        {
            return 136;
        }
        /// <summary>
        /// Must equal the number of field indexes the other RTTI methods handle: names run from 0
        /// to 106, so the count is 107. Adding a field means raising this value and adding the same
        /// new index to the name, info, getter and setter switches. Otherwise the new index falls
        /// through to their defaults: an empty name, info code 0, and setters that return false.
        /// </summary>
        public override int RTTI_object_field_count()
        {
            return 107;
        }
        /// <summary>
        /// Maps a field index to its name. Indexes 0 to 73 are fields this class inherits, and 74
        /// to 106 are the fields declared in this class, in declaration order, ending with the
        /// static DATA. A negative index, or one of 107 or more, reaches default and yields an
        /// empty string, so an empty name here means the index is out of range.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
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
                case 57: return "parent_form_";
                case 58: return "Ready";
                case 59: return "Answer";
                case 60: return "total_adj";
                case 61: return "last_c";
                case 62: return "anchoring";
                case 63: return "Ask_size";
                case 64: return "Ask_app_name";
                case 65: return "Ask_caption";
                // DATA appears at 66, 68, 73 and 106, so names are not unique in this table. The
                // index, not the name, is what the info, getter and setter methods key on; indexes
                // 73 and 106, for example, both return DATA here.
                case 66: return "DATA";
                case 67: return "Center";
                case 68: return "DATA";
                case 69: return "Hint";
                case 70: return "on_wh";
                case 71: return "reactivate";
                case 72: return "timer_reactivate";
                case 73: return "DATA";
                // Index 74 is the first field declared in this class. From here to 102 the names
                // follow the field order F_Alerts_conf through F_Monitor_, with the F_ prefix
                // removed.
                case 74: return "Alerts_conf";
                case 75: return "Label_1";
                case 76: return "Edit_name";
                case 77: return "Label_2";
                case 78: return "Edit_path_masks";
                case 79: return "Label_3";
                case 80: return "Alerts_on";
                case 81: return "Button_close";
                case 82: return "P_Hints";
                case 83: return "Operation_R";
                case 84: return "P_Operations";
                case 85: return "Label_4";
                case 86: return "Edit_sound";
                case 87: return "Select_sound";
                case 88: return "Label_5";
                case 89: return "Edit_count";
                case 90: return "Count_dec_inc";
                case 91: return "Label_6";
                case 92: return "On";
                case 93: return "Label_7";
                case 94: return "Edit_wait";
                case 95: return "Wait_dec_inc";
                case 96: return "Dialog_sound";
                case 97: return "Label_8";
                case 98: return "Paint_color";
                case 99: return "Label_9";
                case 100: return "Edit_file_masks";
                case 101: return "Paintbox_1";
                case 102: return "Monitor_";
                // Indexes 103 to 105 are the instance state fields F_getting, F_R_op and
                // F_LMB_down. RTTI_object_set_bool can write 103 and 105, while 104 is a list and
                // no setter accepts it.
                case 103: return "getting";
                case 104: return "R_op";
                case 105: return "LMB_down";
                case 106: return "DATA";
                // Reached for any index below 0 or above 106.
                default: return "";
            }
        }
        /// <summary>
        /// Answers one of five info codes for a field: What selects the code, 0 to 4, and index
        /// selects the field. Most answers are constants; What 4 reads a live element count for
        /// list fields. Any index, or any What value, outside the table leaves the switches through
        /// break and reaches the final return 0. Example: (17, 4) returns F_local_monitors.Count,
        /// while (13, 4) returns 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                // Every case has the same shape: What 0 to 4 return a value, and any other What
                // breaks out to the closing return 0.
                case 0:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 1:
                    switch (What)
                    {
                        case 0: return 75;
                        // What 1 is 1 in exactly the cases where What 4 returns an element count,
                        // and 0 elsewhere. Those cases are Child, local_monitors, columns,
                        // aliases, aligns, grayable, can_hide, stack_senders, stack_kinds,
                        // queue_events, handling_events, every DATA entry and R_op.
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 1;
                        // The count is read from the list at call time, so F_Child must hold a
                        // list when What 4 is asked. New fills it through
                        // Do_init_fields_not_simple, but New_nofields skips that step, so on such
                        // an object this read depends on F_Child having been set some other way.
                        // The same holds for every other Count case in this method.
                        case 4: return F_Child.Count;
                    }
                    break;

                case 2:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 3:
                    switch (What)
                    {
                        case 0: return 68;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 4:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 5:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 6:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 7:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 8:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 9:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 10:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 11:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 12:
                    switch (What)
                    {
                        case 0: return 263;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 13:
                    switch (What)
                    {
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 14:
                    switch (What)
                    {
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 15:
                    switch (What)
                    {
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 16:
                    switch (What)
                    {
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 17:
                    switch (What)
                    {
                        case 0: return 263;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        // Like every What 4 list case, this reports the length the list has at the
                        // moment of the call, so the value changes as entries are added or
                        // removed; a list of two rectangles gives 2.
                        case 4: return F_local_monitors.Count;
                    }
                    break;

                case 18:
                    switch (What)
                    {
                        case 0: return 75;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 19:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 20:
                    switch (What)
                    {
                        case 0: return 231;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 21:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 22:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 23:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 24:
                    switch (What)
                    {
                        case 0: return 70;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 25:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 26:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 27:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_columns.Count;
                    }
                    break;

                case 28:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_aliases.Count;
                    }
                    break;

                case 29:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_aligns.Count;
                    }
                    break;

                case 30:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 31:
                    switch (What)
                    {
                        case 0: return 77;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 32:
                    switch (What)
                    {
                        case 0: return 77;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 33:
                    switch (What)
                    {
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 34:
                    switch (What)
                    {
                        case 0: return 240;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 35:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 36:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 37:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 38:
                    switch (What)
                    {
                        case 0: return 237;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 39:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 40:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 41:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 42:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 43:
                    switch (What)
                    {
                        case 0: return 75;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_grayable.Count;
                    }
                    break;

                case 44:
                    switch (What)
                    {
                        case 0: return 75;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_can_hide.Count;
                    }
                    break;

                case 45:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 46:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 47:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 48:
                    switch (What)
                    {
                        case 0: return 237;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 49:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 50:
                    switch (What)
                    {
                        case 0: return 75;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_stack_senders.Count;
                    }
                    break;

                case 51:
                    switch (What)
                    {
                        case 0: return 237;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_stack_kinds.Count;
                    }
                    break;

                case 52:
                    switch (What)
                    {
                        case 0: return 241;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_queue_events.Count;
                    }
                    break;

                case 53:
                    switch (What)
                    {
                        case 0: return 241;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_handling_events.Count;
                    }
                    break;

                case 54:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 55:
                    switch (What)
                    {
                        case 0: return 238;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 56:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 57:
                    switch (What)
                    {
                        case 0: return 70;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 58:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 59:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 60:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 61:
                    switch (What)
                    {
                        case 0: return 75;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 62:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 63:
                    switch (What)
                    {
                        case 0: return 262;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 64:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 65:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 66:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 1;
                        // What 2 is 1 only for the four DATA entries; every other field returns 0
                        // for it.
                        case 2: return 1;
                        case 3: return 1;
                        // In this class's code the name DATA binds to the static declared here,
                        // C_Settings_monitor.DATA. Indexes 66, 68, 73 and 106 therefore all report
                        // its count, which is 1 once the static constructor has run.
                        case 4: return DATA.Count;
                    }
                    break;

                case 67:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 68:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        case 4: return DATA.Count;
                    }
                    break;

                case 69:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 70:
                    switch (What)
                    {
                        case 0: return 75;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 71:
                    switch (What)
                    {
                        case 0: return 75;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 72:
                    switch (What)
                    {
                        case 0: return 93;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 73:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        case 4: return DATA.Count;
                    }
                    break;

                case 74:
                    switch (What)
                    {
                        // Fields started from the same class share their What 0 value. Each
                        // C_Label field below returns 76, each C_Edit field 79, each C_Paintbox
                        // field 85 and each C_Paint_turtle field 86. Button_close returns 77, as
                        // Default_button and Cancel_button do. A new field should copy the code of
                        // a sibling started from the same class.
                        case 0: return 88;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 75:
                    switch (What)
                    {
                        case 0: return 76;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 76:
                    switch (What)
                    {
                        case 0: return 79;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 77:
                    switch (What)
                    {
                        case 0: return 76;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 78:
                    switch (What)
                    {
                        case 0: return 79;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 79:
                    switch (What)
                    {
                        case 0: return 76;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 80:
                    switch (What)
                    {
                        // Both fields started from C_Checkbox, Alerts_on here and On at index 92,
                        // return 78 for What 0.
                        case 0: return 78;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 81:
                    switch (What)
                    {
                        case 0: return 77;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 82:
                    switch (What)
                    {
                        case 0: return 85;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 83:
                    switch (What)
                    {
                        case 0: return 86;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 84:
                    switch (What)
                    {
                        case 0: return 85;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 85:
                    switch (What)
                    {
                        case 0: return 76;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 86:
                    switch (What)
                    {
                        case 0: return 79;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 87:
                    switch (What)
                    {
                        case 0: return 86;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 88:
                    switch (What)
                    {
                        case 0: return 76;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 89:
                    switch (What)
                    {
                        case 0: return 79;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 90:
                    switch (What)
                    {
                        case 0: return 86;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 91:
                    switch (What)
                    {
                        case 0: return 76;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 92:
                    switch (What)
                    {
                        case 0: return 78;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 93:
                    switch (What)
                    {
                        case 0: return 76;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 94:
                    switch (What)
                    {
                        case 0: return 79;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 95:
                    switch (What)
                    {
                        case 0: return 86;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 96:
                    switch (What)
                    {
                        case 0: return 91;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 97:
                    switch (What)
                    {
                        case 0: return 76;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 98:
                    switch (What)
                    {
                        case 0: return 85;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 99:
                    switch (What)
                    {
                        case 0: return 76;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 100:
                    switch (What)
                    {
                        case 0: return 79;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 101:
                    switch (What)
                    {
                        case 0: return 85;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 102:
                    switch (What)
                    {
                        // Monitor_ is the only field started from C_Monitor_files_changing, and no
                        // other index returns this What 0 value.
                        case 0: return 53;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 103:
                    switch (What)
                    {
                        // getting is the only field from index 74 on whose What 3 is 0; every
                        // other field declared in this class returns 1.
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;

                case 104:
                    switch (What)
                    {
                        case 0: return 263;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 1;
                        // F_R_op is declared in this class, and only Do_init_fields_not_simple
                        // assigns it. Objects built by New_nofields, such as the NONE and dummy
                        // objects, keep it null, so on them What 4 at index 104 throws
                        // NullReferenceException. Ask this only of objects made through New.
                        case 4: return F_R_op.Count;
                    }
                    break;

                case 105:
                    switch (What)
                    {
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;

                case 106:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        case 4: return DATA.Count;
                    }
                    break;
            }

            // Reached for an unknown index or for a What outside 0 to 4. Since 0 is also a normal
            // answer for many fields and codes, this value alone does not mark an error.
            return 0;
        }
        /// <summary>
        /// Returns the value of a string field by index. Only 0, 6, 25, 30, 47, 49, 59, 65 and 69
        /// return a field, the same nine indexes that RTTI_object_set_string writes. Every other
        /// index, in or out of range, returns an empty string, so a caller cannot tell a non-string
        /// index from an empty field. Index_in_array is not read.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                case 0: return F_Alias;
                // Index 1 is the child control list; like every non-string index, it yields an
                // empty string rather than failing.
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
                case 69: return F_Hint;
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
                case 94: return "";
                case 95: return "";
                case 96: return "";
                case 97: return "";
                case 98: return "";
                case 99: return "";
                case 100: return "";
                case 101: return "";
                case 102: return "";
                case 103: return "";
                case 104: return "";
                case 105: return "";
                case 106: return "";
                default: return "";
            }
        }
        /// <summary>
        /// Stores a bool into the field at index and returns true, or returns false without any
        /// change when the index is not a bool field this method knows. The writable indexes are 4,
        /// 7, 8, 9, 19, 21, 22, 23, 26, 36, 39, 41, 42, 45, 54, 58, 64, 67, 103 and 105. Example:
        /// (103, true, 0) sets F_getting and returns true, while (74, true, 0) returns false.
        /// Index_in_array is ignored.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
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
                case 67: F_Center = Value; return true;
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
                case 95: return false;
                case 96: return false;
                case 97: return false;
                case 98: return false;
                case 99: return false;
                case 100: return false;
                case 101: return false;
                case 102: return false;
                case 103: F_getting = Value; return true;
                case 104: return false;
                case 105: F_LMB_down = Value; return true;
                case 106: return false;
                default: return false;
            }
        }
        /// <summary>
        /// Stores an integer into the field at index and returns true; any other index returns
        /// false and changes nothing. The writable indexes are 2, 5, 10, 11, 20, 35, 37, 38, 40,
        /// 46, 48, 55, 56, 60 and 62. Value arrives as long, and four of these are narrowed to byte
        /// on the way in. Index_in_array is ignored.
        /// </summary>
        public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false;
                case 1: return false;
                // The value is stored as given; this method makes no range check on handles,
                // colors or counters.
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
                // Narrowed with a plain cast, which in the default unchecked context keeps only
                // the low eight bits: 300 becomes 44, and -1 becomes 255. Indexes 38, 48 and 55
                // narrow the same way, so a caller that needs the full value must keep it within 0
                // to 255.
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
                case 95: return false;
                case 96: return false;
                case 97: return false;
                case 98: return false;
                case 99: return false;
                case 100: return false;
                case 101: return false;
                case 102: return false;
                case 103: return false;
                case 104: return false;
                case 105: return false;
                case 106: return false;
                default: return false;
            }
        }
        /// <summary>
        /// Stores a double only at indexes 13, 14, 15, 16 and 33 and returns true there. Every
        /// other index returns false and leaves the object untouched. Index_in_array is ignored.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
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
                // r_vertical_wheel is the only field from index 17 onward that this method writes.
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
                case 95: return false;
                case 96: return false;
                case 97: return false;
                case 98: return false;
                case 99: return false;
                case 100: return false;
                case 101: return false;
                case 102: return false;
                case 103: return false;
                case 104: return false;
                case 105: return false;
                case 106: return false;
                default: return false;
            }
        }
        /// <summary>
        /// Stores a string at one of the nine indexes that RTTI_object_get_string reads (0, 6, 25,
        /// 30, 47, 49, 59, 65, 69) and returns true. This switch has no default branch, so unknown
        /// indexes fall through to the final return false.
        /// </summary>
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
                // The value is stored as given, null included; RTTI_object_get_string then returns
                // that same null for index 0.
                case 0: F_Alias = Value; return true;
                case 1: return false;
                case 2: return false;
                case 3: return false;
                case 4: return false;
                case 5: return false;
                case 6: F_local_caption = Value; return true;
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
                case 25: F_menu_alias = Value; return true;
                case 26: return false;
                case 27: return false;
                case 28: return false;
                case 29: return false;
                case 30: F_Current_column = Value; return true;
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
                case 47: F_how_to_handle = Value; return true;
                case 48: return false;
                case 49: F_Alias_current_event = Value; return true;
                case 50: return false;
                case 51: return false;
                case 52: return false;
                case 53: return false;
                case 54: return false;
                case 55: return false;
                case 56: return false;
                case 57: return false;
                case 58: return false;
                case 59: F_Answer = Value; return true;
                case 60: return false;
                case 61: return false;
                case 62: return false;
                case 63: return false;
                case 64: return false;
                case 65: F_Ask_caption = Value; return true;
                case 66: return false;
                case 67: return false;
                case 68: return false;
                case 69: F_Hint = Value; return true;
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
                case 95: return false;
                case 96: return false;
                case 97: return false;
                case 98: return false;
                case 99: return false;
                case 100: return false;
                case 101: return false;
                case 102: return false;
                case 103: return false;
                case 104: return false;
                case 105: return false;
                case 106: return false;
            }
            return false;
        }
        /// <summary>
        /// Hides the inherited Write with a typed view of the write field. New points it at the
        /// object itself. For the NONE object, init_class_C_Settings_monitor points it at the dummy
        /// instead, so a field write made through Write on the NONE object changes the dummy and
        /// leaves the NONE object as it was.
        /// </summary>
        public new C_Settings_monitor Write
        {
            get
            {
                // The cast throws InvalidCastException if write holds anything other than a
                // C_Settings_monitor. Both assignments made in this class, the object itself and
                // the dummy, store one.
                return (C_Settings_monitor)write;
            }
            set
            {
                write = value;
            }
        }
        /// <summary>Returns a reference to a new AL4 object</summary>
        public static Ref_obj New()
        {
            // By the time this returns, the constructor has set DO, and the two links exist. Write
            // and Do.This_obj are then pointed at the new object, and only after that are the
            // fields filled.
            C_Settings_monitor Result = new C_Settings_monitor();
            // The links must exist before Do.This_obj is set below, because that step reads
            // weak_link.Obj. The hard link is the one returned to the caller. Its second argument
            // here is 0, where New_nofields passes 2.
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            // Do casts the DO set by the constructor to Methods_C_Settings_monitor and hands it
            // the object through the weak link's Obj.
            Result.Do.This_obj = Result.weak_link.Obj;
            // Both init steps must run for the object to be usable. Do_init_fields_simple sets
            // strings, numbers and flags, and Do_init_fields_not_simple sets every list and object
            // reference. The two touch different fields, so swapping them would not change the
            // result.
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        }
        /// <summary>
        /// Resets every plain field, inherited ones included, to its start value. Strings become
        /// empty, numbers 0 and flags false. The exceptions are F_Can_stop_long_operation,
        /// F_Ask_app_name and F_Center, which start true, and F_how_to_handle, which starts as a
        /// fixed literal. The method is public and static, so it can also be run on an existing
        /// object to put these fields back to their start values; it leaves references alone.
        /// </summary>
        public static void Do_init_fields_simple(C_Settings_monitor Result)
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
            // The only string field given a non-empty start value; it comes from this literal and
            // is not derived from anything else in the class.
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
            Result.F_Hint = "";
            // The two flags declared in this class start false, matching RTTI indexes 103 and 105.
            Result.F_getting = false;
            Result.F_LMB_down = false;
        }
        /// <summary>
        /// Gives every reference field its start value. Each list gets a new container, and three
        /// structures get fresh instances from their own New. Each single object reference gets the
        /// hard_link of its class's NONE object. Those NONE objects are static fields filled by
        /// their classes' init_class methods; if one has not run yet, its static field is null and
        /// reading hard_link from it here throws NullReferenceException.
        /// </summary>
        public static void Do_init_fields_not_simple(C_Settings_monitor Result)
        {
            Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
            Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
            // local_form_bounds, Key and Ask_size get their own new structures rather than a
            // shared NONE link, so changing them on one object leaves every other object's values
            // unchanged.
            Result.F_local_form_bounds = C_Geometry.St_rect.New();
            Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
            Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
            Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
            Result.F_columns = new DynAInt();
            Result.F_aliases = new DynAStr();
            Result.F_aligns = new DynABool();
            // Default_button and Cancel_button start at the same shared C_Button NONE object that
            // Button_close starts at below.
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
            // From here on, the fields declared in this class start at the shared NONE object of
            // the class each one is started from. Several fields therefore point at the same
            // object, for example all nine labels at the C_Label NONE object, until they are
            // reassigned.
            Result.F_Alerts_conf = C_Paint_table.NoneObj_C_Paint_table.hard_link;
            Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Edit_name = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Label_2 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Edit_path_masks = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Label_3 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Alerts_on = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Button_close = C_Button.NoneObj_C_Button.hard_link;
            Result.F_P_Hints = C_Paintbox.NoneObj_C_Paintbox.hard_link;
            Result.F_Operation_R = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
            Result.F_P_Operations = C_Paintbox.NoneObj_C_Paintbox.hard_link;
            Result.F_Label_4 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Edit_sound = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Select_sound = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
            Result.F_Label_5 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Edit_count = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Count_dec_inc = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
            Result.F_Label_6 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_On = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Label_7 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Edit_wait = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Wait_dec_inc = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
            Result.F_Dialog_sound = C_Dialog_file.NoneObj_C_Dialog_file.hard_link;
            Result.F_Label_8 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Paint_color = C_Paintbox.NoneObj_C_Paintbox.hard_link;
            Result.F_Label_9 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Edit_file_masks = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Paintbox_1 = C_Paintbox.NoneObj_C_Paintbox.hard_link;
            Result.F_Monitor_ = C_Monitor_files_changing.NoneObj_C_Monitor_files_changing.hard_link;
            // F_R_op starts as a new list built around the St_rect NONE link. It is the only
            // instance list declared in this class, and RTTI_object_info_field reads its Count at
            // index 104.
            Result.F_R_op = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
        }
        /// <summary>
        /// Makes an instance with its links, Write and Do.This_obj set, but without either field
        /// init method. The fields declared in this class therefore stay null or false.
        /// init_class_C_Settings_monitor uses this for the NONE and dummy objects, which is why
        /// those objects have no lists or control links of their own.
        /// </summary>
        public static Ref_obj New_nofields()
        {
            C_Settings_monitor Result = new C_Settings_monitor();
            // The hard link's second argument is 2 here, against 0 in New; the weak link gets 1 in
            // both.
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        }
        /// <summary>
        /// Same as New, followed by Owned_by on the new object with the given owner; the returned
        /// link is New's hard link.
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }
        /// <summary>
        /// Builds the two shared placeholder objects and must run before NONE_obj_instance or
        /// NoneObj_C_Settings_monitor is read. The NONE object is created, its hard link count set
        /// to -1 and it is marked as NONE. Then the dummy is created, NONE's write is pointed at
        /// it, and both receive a Noneclass_C_Settings_monitor as DO in place of the constructor's
        /// Methods_C_Settings_monitor. Running it again replaces both objects.
        /// </summary>
        public static void init_class_C_Settings_monitor()
        {
            NoneObj_C_Settings_monitor = (C_Settings_monitor)New_nofields().Obj;
            // The -1 count is set on the NONE object's hard link only; the dummy's hard link is
            // left as New_nofields made it.
            NoneObj_C_Settings_monitor.hard_link.Count = -1;
            NoneObj_C_Settings_monitor.Is_NONE_object = true;
            // The dummy is a separate instance and is not marked as a NONE object here.
            DummyObj_C_Settings_monitor = (C_Settings_monitor)New_nofields().Obj;
            // Writes meant for the NONE object go through Write to the dummy, while the dummy's
            // own write, set by New_nofields, still points at the dummy itself.
            NoneObj_C_Settings_monitor.write = DummyObj_C_Settings_monitor;
            // Replaces the DO set by the constructor, so Do on these two objects reaches
            // Noneclass_C_Settings_monitor instead of Methods_C_Settings_monitor.
            NoneObj_C_Settings_monitor.DO = new Noneclass_C_Settings_monitor(NoneObj_C_Settings_monitor);
            DummyObj_C_Settings_monitor.DO = new Noneclass_C_Settings_monitor(DummyObj_C_Settings_monitor);
        }
        /// <summary>
        /// Returns the parent class's NONE object, NoneObj_C_Dialog_common, not this class's own.
        /// </summary>
        public override AL4_object NONE_base_obj()
        {
            return NoneObj_C_Dialog_common;
        }

        /// <summary>
        /// Returns the hard link of this class's NONE object. Before init_class_C_Settings_monitor
        /// has run, the static field is null, and this throws NullReferenceException.
        /// </summary>
        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Settings_monitor.hard_link;
        }

        /// <summary>
        /// Typed view of DO. The constructor stores a Methods_C_Settings_monitor there, and
        /// init_class_C_Settings_monitor stores a Noneclass_C_Settings_monitor on its two objects.
        /// The cast succeeds only when DO is a Methods_C_Settings_monitor or derives from it;
        /// otherwise it throws InvalidCastException.
        /// </summary>
        public new Methods_C_Settings_monitor Do
        {
            get
            {
                return (Methods_C_Settings_monitor)DO;
            }
        }
        /// <summary>
        /// Each instance gets its own Methods_C_Settings_monitor bound to it. New and New_nofields
        /// rely on DO being set here, since they use Do right after construction.
        /// </summary>
        public C_Settings_monitor()
        {
            DO = new Methods_C_Settings_monitor(this);
        }
        /// <summary>
        /// Reduces an operation text to the letters it contains, always in the order A, C, D, R,
        /// whatever their order or repetition in the input. The match is case-sensitive and by
        /// substring, so any occurrence counts. Example: "Del;Add" gives "AD", and
        /// "Add;Chg;Del;Ren;Too" gives "ACDR", because T is not one of the letters checked. A null
        /// X_Op throws NullReferenceException at the first IndexOf.
        /// </summary>
        public static string M_short_op(string X_Op)
        {
            string Result = "";
            // The length test on a one-letter literal is always true, so each branch depends only
            // on IndexOf finding the letter.
            if (("A").Length > 0 && X_Op.IndexOf(("A")) >= 0)
            {
                // Plain assignment here, while the later branches append; Result is still empty at
                // this point, so both forms give the same value.
                Result = "A";
            }
            if (("C").Length > 0 && X_Op.IndexOf(("C")) >= 0)
            {
                Result += "C";
            }
            if (("D").Length > 0 && X_Op.IndexOf(("D")) >= 0)
            {
                Result += "D";
            }
            if (("R").Length > 0 && X_Op.IndexOf(("R")) >= 0)
            {
                Result += "R";
            }

            // An input with none of the four letters, including an empty string, returns an empty
            // string.
            return Result;
        }
        /// <summary>
        /// Expands operation letters into three-letter names joined by semicolons, in the order A,
        /// C, D, R, T, then passes the text to C_String_functions.M_Remove_ending with ";".
        /// Example: "DA" builds "Add;Del;" before that call, and "ACDRT" builds
        /// "Add;Chg;Del;Ren;Too;". Input with none of the five letters builds an empty string.
        /// Lower-case letters do not match, and a null X_S throws NullReferenceException.
        /// </summary>
        public static string M_only_operations(string X_S)
        {
            string Result = "";
            if (("A").Length > 0 && X_S.IndexOf(("A")) >= 0)
            {
                Result = "Add" + ";";

            }
            if (("C").Length > 0 && X_S.IndexOf(("C")) >= 0)
            {
                Result += "Chg" + ";";

            }
            if (("D").Length > 0 && X_S.IndexOf(("D")) >= 0)
            {
                Result += "Del" + ";";

            }
            if (("R").Length > 0 && X_S.IndexOf(("R")) >= 0)
            {
                Result += "Ren" + ";";

            }
            // T is checked here but not in M_short_op. The text produced for "T" contains none of
            // A, C, D or R, so M_short_op turns it into an empty string.
            if (("T").Length > 0 && X_S.IndexOf(("T")) >= 0)
            {
                Result += "Too" + ";";
            }
            // When any letter matched, the text handed over ends with a semicolon, since every
            // branch appends one; when none matched, it is empty.
            Result = C_String_functions.M_Remove_ending(Result, ";");
            return Result;
        }

        /// <summary>
        /// Runs once, before the first use of any static member of this class or the first instance
        /// is created. It sets the localisation start index to 842 and DATA to a one-element array
        /// holding an empty string; that element count is what RTTI_object_info_field reports for
        /// the DATA indexes.
        /// </summary>
        static C_Settings_monitor()
        {
            First_localize_item_C_Settings_monitor = 842;
            DATA = new FixAStr(new string[] { "" });

        }
        /// <summary>
        /// One alert rule as a plain record: a name, a path mask, a file mask, an operation text, a
        /// sound, a count, a wait, a color and an on flag. Apart from creation, cloning and NONE
        /// handling it has no behaviour; every value is read and written directly through its
        /// public fields.
        /// </summary>
        public class St_alert_cond : Structure_any
        {
            /// <summary>data dimension is 0(Can_be_list = false)</summary>
            public string f_Name_alert;
            /// <summary>data dimension is 0(Can_be_list = false)</summary>
            public string f_Path_mask;
            /// <summary>data dimension is 0(Can_be_list = false)</summary>
            public string f_File_mask;
            /// <summary>data dimension is 0(Can_be_list = false)</summary>
            public string f_Op;
            /// <summary>data dimension is 0(Can_be_list = false)</summary>
            public string f_Sound;
            /// <summary>data dimension is 0(Can_be_list = false)</summary>
            public long f_Count;
            /// <summary>data dimension is 0(Can_be_list = false)</summary>
            public long f_Wait;
            /// <summary>data dimension is 0(Can_be_list = false)</summary>
            public long f_Color;
            /// <summary>data dimension is 0(Can_be_list = false)</summary>
            public bool f_On;
            /// <summary>Object without info, it is a hard_link to Ref_obj, data dimension is 0</summary>
            public static C_Settings_monitor.St_alert_cond NoneObj_St_alert_cond;
            /// <summary>Object without info, it is a hard_link to Ref_obj, default, not allocated, data dimension is 0</summary>
            public static C_Settings_monitor.St_alert_cond DummyObj_St_alert_cond;
            /// <summary>
            /// Sets the five strings to empty, so even New_nofields starts from empty strings
            /// rather than null. The three numbers start at 0 and f_On at false by the C# defaults
            /// for fields without initialisers.
            /// </summary>
            public St_alert_cond()
            {
                f_Name_alert = "";
                f_Path_mask = "";
                f_File_mask = "";
                f_Op = "";
                f_Sound = "";
            }

            /// <summary>
            /// Makes an independent copy: a new instance with its own links and Write, then each of
            /// the nine fields copied over. Strings are immutable and the rest are values, so later
            /// changes to either record do not show in the other. The copy gets no owner. It skips
            /// Do_init_fields_simple, whose values would all be overwritten anyway.
            /// </summary>
            public override Ref_obj Clone()
            {
                C_Settings_monitor.St_alert_cond Result = new C_Settings_monitor.St_alert_cond();
                // The copy gets the same link arguments as New, so a clone is created like a fresh
                // record, and only its field values come from the source.
                Result.hard_link = new Ref_obj(Result, 1);
                Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                Result.f_Name_alert = f_Name_alert;
                Result.f_Path_mask = f_Path_mask;
                Result.f_File_mask = f_File_mask;
                Result.f_Op = f_Op;
                Result.f_Sound = f_Sound;
                Result.f_Count = f_Count;
                Result.f_Wait = f_Wait;
                Result.f_Color = f_Color;
                Result.f_On = f_On;
                return Result.hard_link;
            }

            /// <summary>
            /// Typed view of write. New, New_nofields and Clone point it at the instance itself,
            /// and init_class_St_alert_cond points the NONE record's write at the dummy.
            /// </summary>
            new public St_alert_cond Write
            {
                get
                {
                    return (St_alert_cond)write;
                }
                set
                {
                    write = value;
                }
            }
            /// <summary>Returns a reference to a new, not allocated, structure instance</summary>
            public static Ref_obj New()
            {
                C_Settings_monitor.St_alert_cond Result = new C_Settings_monitor.St_alert_cond();
                Result.hard_link = new Ref_obj(Result, 1);
                Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                // The constructor has already emptied the strings, so the simple init repeats that
                // and also zeroes the numbers and the flag. The not-simple init does nothing for
                // this type.
                Do_init_fields_simple(Result);
                Do_init_fields_not_simple(Result);
                return Result.hard_link;
            }
            public static void Do_init_fields_simple(C_Settings_monitor.St_alert_cond Result)
            {
                Result.f_Name_alert = "";
                Result.f_Path_mask = "";
                Result.f_File_mask = "";
                Result.f_Op = "";
                Result.f_Sound = "";
                Result.f_Count = 0;
                Result.f_Wait = 0;
                Result.f_Color = 0;
                Result.f_On = false;
            }
            /// <summary>
            /// Empty because every field of this record is a string, number or flag, and
            /// Do_init_fields_simple sets all of them.
            /// </summary>
            public static void Do_init_fields_not_simple(C_Settings_monitor.St_alert_cond Result)
            {
            }
            /// <summary>
            /// Differs from New only in skipping the two init methods. Because the constructor
            /// empties the strings and C# zeroes the rest, the result holds the same values New
            /// gives. Unlike in the outer class, both link constructors get 1 here.
            /// </summary>
            public static Ref_obj New_nofields()
            {
                C_Settings_monitor.St_alert_cond Result = new C_Settings_monitor.St_alert_cond();
                Result.hard_link = new Ref_obj(Result, 1);
                Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                return Result.hard_link;
            }
            /// <summary>
            /// New followed by Owned_by with the given owner; the returned link is New's hard link.
            /// </summary>
            public static Ref_obj New_owned(Ref_obj owner)
            {
                Ref_obj Result = New();
                Result.Obj.Owned_by(owner);
                return Result;
            }
            /// <summary>
            /// Creates the shared NONE record, sets its hard link count to -1 and marks it, then
            /// creates the dummy and points NONE's write at it. Unlike
            /// init_class_C_Settings_monitor, it sets no DO, so the two records differ only in
            /// their links, their write and the NONE mark. It must run before NONE_obj_instance is
            /// called.
            /// </summary>
            public static void init_class_St_alert_cond()
            {
                NoneObj_St_alert_cond = (C_Settings_monitor.St_alert_cond)New_nofields().Obj;
                // As in the outer class, -1 is set only on the NONE record's hard link, and the
                // dummy keeps the count New_nofields gave it.
                NoneObj_St_alert_cond.hard_link.Count = -1;
                NoneObj_St_alert_cond.Is_NONE_object = true;
                DummyObj_St_alert_cond = (C_Settings_monitor.St_alert_cond)New_nofields().Obj;
                NoneObj_St_alert_cond.write = DummyObj_St_alert_cond;
            }
            /// <summary>returns always null</summary>
            public override AL4_object NONE_base_obj()
            {
                return null;
            }

            /// <summary>
            /// Returns the NONE record's hard link. It needs init_class_St_alert_cond to have run,
            /// because the static field is null before that and the read would throw
            /// NullReferenceException.
            /// </summary>
            public override Ref_obj NONE_obj_instance()
            {
                return NoneObj_St_alert_cond.hard_link;
            }


        }

    }
}
