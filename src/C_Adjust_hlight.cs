/*
 * Defines C_Adjust_hlight, a C_Dialog_common subclass whose instances are made through static
 * factories that return Ref_obj links instead of the object itself. It exposes 82 fields,
 * inherited and its own, through index-based RTTI methods. RTTI_object_field_name,
 * RTTI_object_info_field and the typed get and set methods share one numbering, so index 74 means
 * Memo_att in each of them. The typed methods answer "" or false for indexes they do not handle,
 * so a caller cannot tell a mismatched index from an empty or refused value without first asking
 * RTTI_object_info_field for the field's kind. init_class_C_Adjust_hlight builds the shared NONE
 * and dummy objects that NONE_obj_instance depends on. New gives the fields their starting values
 * and points object references at shared NONE objects rather than leaving them null.
 */
using AL4;
using System;

namespace EvviTor
{
    // C_Adjust_hlight_commands

    public class C_Adjust_hlight : C_Dialog_common
    {
        // class C_Adjust_hlight

        // C_Adjust_hlight Class description
        public static int First_localize_item_C_Adjust_hlight;
        // Class initialization.
        public static C_Adjust_hlight NoneObj_C_Adjust_hlight;
        /// <summary>
        /// Second special instance, made by init_class_C_Adjust_hlight alongside the NONE object.
        /// The NONE object's write link points here, so Write on the NONE object yields this dummy
        /// rather than the shared NONE instance. Unlike the NONE object, the dummy does not get
        /// Is_NONE_object set, and its hard link count is not forced to -1. Both statics stay null
        /// until init_class_C_Adjust_hlight runs, because neither their declarations nor the static
        /// constructor assign them.
        /// </summary>
        public static C_Adjust_hlight DummyObj_C_Adjust_hlight;
        // Class fields.
        public Ref_obj F_Memo_att;
        /// <summary>
        /// F_Memo_att through F_Main_ are object references held as Ref_obj links.
        /// Do_init_fields_not_simple points each at the NONE object of its type (C_Memo,
        /// C_Paintbox, C_Button twice, C_Checkbox, C_Color_commander), so an object made by New
        /// never starts with these unset. They sit at RTTI indexes 74 to 79 in declaration order,
        /// and no RTTI setter accepts those indexes, so only code that assigns the fields directly
        /// can change them.
        /// </summary>
        public Ref_obj F_PB_hlight;
        public Ref_obj F_Button_OK;
        public Ref_obj F_Button_cancel;
        public Ref_obj F_Use_highlight;
        public Ref_obj F_Main_;
        /// <summary>
        /// Index 80 in the RTTI tables, and the only field declared in this class that an RTTI
        /// setter writes: RTTI_object_set_bool stores into it and returns true. It starts false in
        /// Do_init_fields_simple, and New_nofields leaves it at the language default, which is also
        /// false.
        /// </summary>
        public bool F_l_down;
        // Class FUNCTION/SUBROUTINE/PROPERTY "DATA"
        public static FixAStr DATA;
        // Class Methods.
        // Support methods for RTTI.

        //return object type (to compare with a constant)
        public override int RTTI_object_type()
        {
            // The value is a constant and reads no instance state, so the NONE and dummy objects
            // report the same code as objects made by New.
            return 31;
        }
        //return field count.
        public override int RTTI_object_field_count()
        {
            // Must equal the number of indexes that the switch tables below answer, 0 through 81,
            // so a loop from 0 up to this count visits every entry exactly once. Adding a field
            // means raising this value and adding a case at the same index to
            // RTTI_object_field_name, RTTI_object_info_field and each get and set method.
            return 82;
        }
        //return field name by index.
        public override String RTTI_object_field_name(int index)
        {
            // Maps an index to the field's name without the F_ prefix carried by its storage
            // field, so index 74 gives "Memo_att" for F_Memo_att. Indexes 0 to 73 name fields this
            // class does not declare itself. Indexes 74 to 80 follow this class's field
            // declarations, and 81 is DATA. Only the name comes back; the kind, array shape and
            // count come from RTTI_object_info_field at the same index.
            switch (index)
            {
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
                // DATA appears four times in this table, at 66, 68, 73 and 81, so names are not
                // unique, and a lookup by name that stops at the first match lands on 66.
                // RTTI_object_info_field answers all four of those indexes from the single static
                // DATA declared in this class.
                case 66:
                    return "DATA";
                case 67:
                    return "Center";
                case 68:
                    return "DATA";
                case 69:
                    return "Hint";
                case 70:
                    return "on_wh";
                case 71:
                    return "reactivate";
                case 72:
                    return "timer_reactivate";
                case 73:
                    return "DATA";
                // From here to 80 the entries follow the order of this class's own field
                // declarations, and 81 is this class's static DATA.
                case 74:
                    return "Memo_att";
                case 75:
                    return "PB_hlight";
                case 76:
                    return "Button_OK";
                case 77:
                    return "Button_cancel";
                case 78:
                    return "Use_highlight";
                case 79:
                    return "Main_";
                case 80:
                    return "l_down";
                case 81:
                    return "DATA";
            }
            // Any index outside 0 to 81, negative ones included, falls through to the empty string
            // instead of throwing, so an empty name signals an out-of-range index.
            return "";
        }
        //RTTI_object_field_attributes
        public override int RTTI_object_info_field(int index, int What)
        {
            // Answers one attribute of the field at index, chosen by What from 0 to 4. What 0
            // returns the kind code. What 1 is 1 only for entries whose What 4 returns a live
            // Count. What 2 is 1 only for the four DATA entries. What 3 and What 4 vary per field.
            // For example, index 27 with What 4 returns F_columns.Count, while index 13 with What
            // 4 returns 0. Among entries whose What 1 is 0, every kind 179 is accepted by
            // set_bool, kind 4 by set_real, kind 5 by set_string, and kind 3 by set_int.
            switch (index)
            {
                case 0:
                    // The inner switch has no default, so a What outside 0 to 4 leaves through the
                    // break and the method returns 0. Index 0 with What 7 therefore gives 0, the
                    // same answer as an index that does not exist.
                    switch (What)
                    {//Kind
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 1:
                    switch (What)
                    {//Kind
                        case 0: return 75;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 1;
                        // Read from F_Child on each call rather than cached, so the reported count
                        // follows additions and removals. It requires F_Child to have been
                        // created, which New does through Do_init_fields_not_simple.
                        case 4: return this.F_Child.Count;
                    }
                    break;
                case 2:
                    switch (What)
                    {//Kind
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 3:
                    switch (What)
                    {//Kind
                        case 0: return 68;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 4:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 5:
                    switch (What)
                    {//Kind
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 6:
                    switch (What)
                    {//Kind
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 7:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 8:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 9:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 10:
                    switch (What)
                    {//Kind
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 11:
                    switch (What)
                    {//Kind
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 12:
                    switch (What)
                    {//Kind
                        case 0: return 263;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 13:
                    switch (What)
                    {//Kind
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 14:
                    switch (What)
                    {//Kind
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 15:
                    switch (What)
                    {//Kind
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 16:
                    switch (What)
                    {//Kind
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 17:
                    switch (What)
                    {//Kind
                        case 0: return 263;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        // As with Child, the count is taken from the collection itself at call
                        // time, here F_local_monitors, which Do_init_fields_not_simple creates
                        // with the St_rect NONE link.
                        case 4: return this.F_local_monitors.Count;
                    }
                    break;
                case 18:
                    switch (What)
                    {//Kind
                        case 0: return 75;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 19:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 20:
                    switch (What)
                    {//Kind
                        case 0: return 231;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 21:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 22:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 23:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 24:
                    switch (What)
                    {//Kind
                        case 0: return 70;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 25:
                    switch (What)
                    {//Kind
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 26:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 27:
                    switch (What)
                    {//Kind
                        case 0: return 3;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return this.F_columns.Count;
                    }
                    break;
                case 28:
                    switch (What)
                    {//Kind
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return this.F_aliases.Count;
                    }
                    break;
                case 29:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        // aligns has the same kind code as the single boolean entries, but What 1
                        // returns 1 and RTTI_object_set_bool refuses index 29. Array entries
                        // cannot be written through these setters whatever their kind; Child,
                        // columns, aliases and the DATA entries are refused the same way.
                        case 4: return this.F_aligns.Count;
                    }
                    break;
                case 30:
                    switch (What)
                    {//Kind
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 31:
                    switch (What)
                    {//Kind
                        case 0: return 77;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 32:
                    switch (What)
                    {//Kind
                        case 0: return 77;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 33:
                    switch (What)
                    {//Kind
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 34:
                    switch (What)
                    {//Kind
                        case 0: return 240;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 35:
                    switch (What)
                    {//Kind
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 36:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 37:
                    switch (What)
                    {//Kind
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 38:
                    switch (What)
                    {//Kind
                        case 0: return 237;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 39:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 40:
                    switch (What)
                    {//Kind
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 41:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 42:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 43:
                    switch (What)
                    {//Kind
                        case 0: return 75;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return this.F_grayable.Count;
                    }
                    break;
                case 44:
                    switch (What)
                    {//Kind
                        case 0: return 75;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return this.F_can_hide.Count;
                    }
                    break;
                case 45:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 46:
                    switch (What)
                    {//Kind
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 47:
                    switch (What)
                    {//Kind
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 48:
                    switch (What)
                    {//Kind
                        case 0: return 237;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 49:
                    switch (What)
                    {//Kind
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 50:
                    switch (What)
                    {//Kind
                        case 0: return 75;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return this.F_stack_senders.Count;
                    }
                    break;
                case 51:
                    switch (What)
                    {//Kind
                        case 0: return 237;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return this.F_stack_kinds.Count;
                    }
                    break;
                case 52:
                    switch (What)
                    {//Kind
                        case 0: return 241;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return this.F_queue_events.Count;
                    }
                    break;
                case 53:
                    switch (What)
                    {//Kind
                        case 0: return 241;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return this.F_handling_events.Count;
                    }
                    break;
                case 54:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 55:
                    switch (What)
                    {//Kind
                        case 0: return 238;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 56:
                    switch (What)
                    {//Kind
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 57:
                    switch (What)
                    {//Kind
                        case 0: return 70;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 58:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 59:
                    switch (What)
                    {//Kind
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 60:
                    switch (What)
                    {//Kind
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 61:
                    switch (What)
                    {//Kind
                        case 0: return 75;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 62:
                    switch (What)
                    {//Kind
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 63:
                    switch (What)
                    {//Kind
                        case 0: return 262;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 64:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 65:
                    switch (What)
                    {//Kind
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 66:
                    switch (What)
                    {//Kind
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        // DATA here is this class's static field, built in the static constructor
                        // from a one-element string array. The count therefore comes from that
                        // array and is the same for every instance. The static constructor has
                        // always run by this point, because it runs before any instance exists.
                        case 4: return DATA.Count;
                    }
                    break;
                case 67:
                    switch (What)
                    {//Kind
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 68:
                    switch (What)
                    {//Kind
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        case 4: return DATA.Count;
                    }
                    break;
                case 69:
                    switch (What)
                    {//Kind
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 70:
                    switch (What)
                    {//Kind
                        case 0: return 75;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 71:
                    switch (What)
                    {//Kind
                        case 0: return 75;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 72:
                    switch (What)
                    {//Kind
                        case 0: return 93;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 73:
                    switch (What)
                    {//Kind
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        case 4: return DATA.Count;
                    }
                    break;
                case 74:
                    switch (What)
                    {//Kind
                        // First entry for this class's own fields. The references at 74 to 79
                        // report kind codes that no typed setter accepts, so their attributes can
                        // be read, but the references cannot be assigned through the RTTI setters.
                        case 0: return 81;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 75:
                    switch (What)
                    {//Kind
                        case 0: return 85;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 76:
                    switch (What)
                    {//Kind
                        case 0: return 77;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 77:
                    switch (What)
                    {//Kind
                        case 0: return 77;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 78:
                    switch (What)
                    {//Kind
                        case 0: return 78;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 79:
                    switch (What)
                    {//Kind
                        case 0: return 6;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 80:
                    switch (What)
                    {//Kind
                        // l_down is reported with the same code as the other single booleans,
                        // matching RTTI_object_set_bool, which accepts index 80.
                        case 0: return 179;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 81:
                    switch (What)
                    {//Kind
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        case 4: return DATA.Count;
                    }
                    break;
            }
            // Reached for any index outside 0 to 81, and for any block whose What matched no case.
            // Since 0 is also a legitimate answer for What 1 to 4, a 0 alone cannot be taken as
            // proof of a bad index.
            return 0;
        }
        //RTTI_object_get_string
        public override String RTTI_object_get_string(int index, int Index_in_array)
        {
            // Returns stored text only for the nine single string fields at indexes 0, 6, 25, 30,
            // 47, 49, 59, 65 and 69, which are exactly the indexes RTTI_object_set_string writes.
            // Every other index returns "", including the string arrays aliases and DATA.
            // Index_in_array is never read, so a call with index 28 and element 3 gives "" rather
            // than the fourth alias.
            switch (index)
            {
                case 0:
                    // Returns the field itself, so if F_Alias was set to null through
                    // RTTI_object_set_string, the caller receives null rather than "".
                    return this.F_Alias;
                case 1:
                    // Non-string entries such as Child answer "" instead of failing, so an empty
                    // result alone does not show whether the index held text.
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
                    return this.F_local_caption;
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
                    return this.F_menu_alias;
                case 26:
                    return "";
                case 27:
                    return "";
                case 28:
                    return "";
                case 29:
                    return "";
                case 30:
                    return this.F_Current_column;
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
                    // F_how_to_handle starts as a fixed literal from Do_init_fields_simple rather
                    // than empty, so unlike most entries here it returns non-empty text on a new
                    // object.
                    return this.F_how_to_handle;
                case 48:
                    return "";
                case 49:
                    return this.F_Alias_current_event;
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
                    return this.F_Answer;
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
                    return this.F_Ask_caption;
                case 66:
                    return "";
                case 67:
                    return "";
                case 68:
                    return "";
                case 69:
                    return this.F_Hint;
                case 70:
                    return "";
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
            }
            // Indexes outside 0 to 81 end here with the same "" that non-string entries return.
            return "";
        }
        //RTTI_object_set_bool
        public override Boolean RTTI_object_set_bool(int index, Boolean Value, int Index_in_array)
        {
            // Writes Value into the single boolean field at index and returns true. It returns
            // false and changes nothing when the index is not a writable single boolean or lies
            // outside 0 to 81, and Index_in_array is ignored. The accepted indexes are the entries
            // RTTI_object_info_field reports with kind 179 and What 1 equal to 0. For example,
            // index 80 sets F_l_down, while index 29, the aligns array, is refused.
            switch (index)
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
                    // The assignment takes effect at once, with no validation or notification
                    // here. Setting a flag such as in_construct this way only changes the stored
                    // value; any reaction depends on code that later reads it.
                    this.F_in_construct = Value;
                    return true;
                case 5:
                    return false;
                case 6:
                    return false;
                case 7:
                    this.F_No_frame = Value;
                    return true;
                case 8:
                    this.F_No_borders = Value;
                    return true;
                case 9:
                    this.F_Custom_colors = Value;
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
                    this.F_local_form_visible = Value;
                    return true;
                case 20:
                    return false;
                case 21:
                    this.F_Do_not_close = Value;
                    return true;
                case 22:
                    this.F_is_closed = Value;
                    return true;
                case 23:
                    this.F_Closed = Value;
                    return true;
                case 24:
                    return false;
                case 25:
                    return false;
                case 26:
                    this.F_tracking_menu_sel = Value;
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
                    this.F_any_change_handling = Value;
                    return true;
                case 37:
                    return false;
                case 38:
                    return false;
                case 39:
                    this.F_need_any_change = Value;
                    return true;
                case 40:
                    return false;
                case 41:
                    this.F_any_change_while_suspended = Value;
                    return true;
                case 42:
                    this.F_adjust_horizontal_controls = Value;
                    return true;
                case 43:
                    return false;
                case 44:
                    return false;
                case 45:
                    this.F_Can_stop_long_operation = Value;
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
                    // loaded_bounds can be set here, while the rectangle local_form_bounds at
                    // index 12 cannot be written through any of these setters.
                    this.F_loaded_bounds = Value;
                    return true;
                case 55:
                    return false;
                case 56:
                    return false;
                case 57:
                    return false;
                case 58:
                    this.F_Ready = Value;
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
                    this.F_Ask_app_name = Value;
                    return true;
                case 65:
                    return false;
                case 66:
                    return false;
                case 67:
                    this.F_Center = Value;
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
                    this.F_l_down = Value;
                    return true;
                case 81:
                    return false;
            }
            // Out-of-range indexes report false, exactly like refused ones.
            return false;
        }
        //RTTI_object_set_int
        public override Boolean RTTI_object_set_int(int index, Int64 Value, int Index_in_array)
        {
            // Writes an integer field at index and returns true. It returns false with no change
            // for indexes that are not writable integers or are out of range, and Index_in_array
            // is never read. Most fields take Value directly. reason_closing,
            // level_inc_on_event_kind, Current_event and local_form_state are cast to byte before
            // storing.
            switch (index)
            {
                case 0:
                    return false;
                case 1:
                    return false;
                case 2:
                    // Handle and local_window_handle are writable here, but the only getter in
                    // this class, RTTI_object_get_string, returns "" for them.
                    this.F_Handle = Value;
                    return true;
                case 3:
                    return false;
                case 4:
                    return false;
                case 5:
                    this.F_local_window_handle = Value;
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
                    this.F_Custom_foreground = Value;
                    return true;
                case 11:
                    this.F_Custom_background = Value;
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
                    // In C#'s default unchecked context the cast keeps only the low eight bits,
                    // and no range check comes first. A Value of 300 is stored as 44, and -1 as
                    // 255. The casts at indexes 38, 48 and 55 behave the same way.
                    this.F_reason_closing = (byte)Value;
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
                    // count_sel_change, level_event and suspended_count are stored as given with
                    // no bounds check, so a negative count is kept as is.
                    this.F_count_sel_change = Value;
                    return true;
                case 36:
                    return false;
                case 37:
                    this.F_level_event = Value;
                    return true;
                case 38:
                    this.F_level_inc_on_event_kind = (byte)Value;
                    return true;
                case 39:
                    return false;
                case 40:
                    this.F_suspended_count = Value;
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
                    this.F_In_long_operation = Value;
                    return true;
                case 47:
                    return false;
                case 48:
                    this.F_Current_event = (byte)Value;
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
                    this.F_local_form_state = (byte)Value;
                    return true;
                case 56:
                    this.F_in_process_count = Value;
                    return true;
                case 57:
                    return false;
                case 58:
                    return false;
                case 59:
                    return false;
                case 60:
                    this.F_total_adj = Value;
                    return true;
                case 61:
                    return false;
                case 62:
                    this.F_anchoring = Value;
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
            }
            // Out-of-range indexes report false, the same as refused ones.
            return false;
        }
        //RTTI_object_set_real
        public override Boolean RTTI_object_set_real(int index, Double Value, int Index_in_array)
        {
            // Accepts only indexes 13, 14, 15, 16 and 33, the entries RTTI_object_info_field
            // reports with kind 4. It writes Value into want_width, want_height, min_w, min_h or
            // r_vertical_wheel and returns true. Any other index returns false, including the
            // integer entries, so Handle must be written through RTTI_object_set_int instead. The
            // value is stored with no range check, and Index_in_array is ignored.
            switch (index)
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
                    // want_width and want_height start at 0 in Do_init_fields_simple; writing them
                    // here only updates the stored numbers.
                    this.F_want_width = Value;
                    return true;
                case 14:
                    this.F_want_height = Value;
                    return true;
                case 15:
                    this.F_min_w = Value;
                    return true;
                case 16:
                    this.F_min_h = Value;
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
                    // r_vertical_wheel is the last entry this method accepts; every later index
                    // returns false.
                    this.F_r_vertical_wheel = Value;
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
            }
            return false;
        }
        //RTTI_object_set_string
        public override Boolean RTTI_object_set_string(int index, String Value, int Index_in_array)
        {
            // Writes a single string field and returns true, or returns false with no change for
            // every other index. The accepted indexes are the same nine that
            // RTTI_object_get_string reads, so a value written here reads back unchanged there.
            // Index_in_array is ignored, and string arrays such as aliases and the DATA entries
            // are refused.
            switch (index)
            {
                case 0:
                    this.F_Alias = Value;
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
                    this.F_local_caption = Value;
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
                    this.F_menu_alias = Value;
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
                    this.F_Current_column = Value;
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
                    this.F_how_to_handle = Value;
                    return true;
                case 48:
                    return false;
                case 49:
                    this.F_Alias_current_event = Value;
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
                    this.F_Answer = Value;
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
                    this.F_Ask_caption = Value;
                    return true;
                case 66:
                    // DATA at 66 is refused here like every array entry, so the static array
                    // cannot be changed through this interface.
                    return false;
                case 67:
                    return false;
                case 68:
                    return false;
                case 69:
                    this.F_Hint = Value;
                    return true;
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
            }
            return false;
        }
        //Operational methods and constructors
        //standard part:

        public C_Adjust_hlight Write { get { return (C_Adjust_hlight)write; } set { write = value; } }
        /// <summary>
        /// Creates an initialised object and returns its hard link, not the object; callers reach
        /// the instance through the link's Obj, as New_owned does. Both links are attached first.
        /// Next, Write is pointed at the object itself, and the methods object receives the object.
        /// Fields are filled only after that. Filling them reads the NONE objects of C_Control,
        /// C_Screen, C_Form, C_Button, C_Timer, C_Memo, C_Paintbox, C_Checkbox, C_Color_commander,
        /// St_rect and St_event_q, so those must exist before New runs.
        /// </summary>
        public static Ref_obj New()
        {
            C_Adjust_hlight Result = new C_Adjust_hlight();

            //hard reference counting metadata
            Result.hard_link = new Ref_obj(Result, 0);
            //weak reference counting metadata
            Result.weak_link = new Ref_obj(Result, 1);
            //const and var access objects
            Result.Write = Result;
            // Do reads the DO set in the constructor, so this line relies on the constructor
            // having already created the methods object. This_obj receives the object through the
            // weak link's Obj.
            Result.Do.This_obj = Result.weak_link.Obj;
            // Do_init_fields_not_simple reads none of the values set by this call, so the order
            // between the two does not matter; both finish before the hard link is returned.
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        }
        /// <summary>
        /// Assigns the scalar and string fields from the RTTI tables their starting values,
        /// inherited ones included. Most become 0, false or "". The exceptions are
        /// Can_stop_long_operation, Ask_app_name and Center, which start true, and how_to_handle,
        /// which starts as a fixed literal. It touches none of the fields that
        /// Do_init_fields_not_simple sets. Being public and static, it can also be applied to an
        /// object made by New_nofields.
        /// </summary>
        public static void Do_init_fields_simple(C_Adjust_hlight Result)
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
            // One of the few defaults that is not zero or false: a new object starts with
            // Can_stop_long_operation set.
            Result.F_Can_stop_long_operation = true;
            Result.F_In_long_operation = 0;
            // Starts as this fixed literal rather than empty. RTTI_object_get_string at index 47
            // returns it, and RTTI_object_set_string at index 47 replaces it whole.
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
            // Together with Can_stop_long_operation above, Ask_app_name and Center are the only
            // booleans here that start true.
            Result.F_Ask_app_name = true;
            Result.F_Ask_caption = "";
            Result.F_Center = true;
            Result.F_Hint = "";
            Result.F_l_down = false;
        }
        /// <summary>
        /// Gives every object and collection field a starting value. Single object references point
        /// at the hard link of their type's NONE object, which many objects share. The collections
        /// are newly constructed for each object, and the bounds rectangle, key info and Ask_size
        /// are built by calling their types' New methods. Collections of objects are constructed
        /// with the NONE link of their element type.
        /// </summary>
        public static void Do_init_fields_not_simple(C_Adjust_hlight Result)
        {
            // Child, grayable, can_hide and stack_senders are all built with the C_Control NONE
            // link. RTTI_object_info_field reads their Count, so they must exist before that
            // method is called.
            Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
            Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
            // local_form_bounds, and further down Key and Ask_size, are built by calling New on
            // their types instead of taking a NONE link.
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
            // queue_events and handling_events are both built with the St_event_q NONE link; their
            // counts are what RTTI_object_info_field reports for indexes 52 and 53.
            Result.F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
            Result.F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
            Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
            Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
            Result.F_Ask_size = C_Geometry.St_point.New();
            Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
            Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
            // timer_reactivate is the only field given a C_Timer NONE link, so C_Timer's NONE
            // object must be in place before New is called.
            Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
            // This class's own references start here, each at the NONE link of its declared type.
            // Button_OK and Button_cancel take the same C_Button NONE link, as Default_button and
            // Cancel_button do above.
            Result.F_Memo_att = C_Memo.NoneObj_C_Memo.hard_link;
            Result.F_PB_hlight = C_Paintbox.NoneObj_C_Paintbox.hard_link;
            Result.F_Button_OK = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_cancel = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Use_highlight = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            // Main_ holds the C_Color_commander NONE link until other code assigns another object.
            Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
        }
        /// <summary>
        /// Creates an instance with both links, Write and the methods object set as in New, but
        /// skips both field initialisers. The fields declared in this class keep their language
        /// defaults. The hard link is built with 2 where New uses 0, and the weak link uses 1 in
        /// both. init_class_C_Adjust_hlight uses this to build the NONE and dummy objects.
        /// </summary>
        public static Ref_obj New_nofields()
        {
            C_Adjust_hlight Result = new C_Adjust_hlight();
            //hard reference counting metadata
            Result.hard_link = new Ref_obj(Result, 2);
            //weak reference counting metadata
            Result.weak_link = new Ref_obj(Result, 1);
            //const and var access objects
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        }
        /// <summary>
        /// Builds the object through New, so everything New does happens first. Only then is
        /// Owned_by called with owner, and the returned link is the one New produced.
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }

        //Initialize class
        public static void init_class_C_Adjust_hlight()
        {
            // Must run before NoneObj_C_Adjust_hlight or DummyObj_C_Adjust_hlight is used, because
            // neither their declarations nor the static constructor assign them.
            // NONE_obj_instance, for example, reads NoneObj_C_Adjust_hlight.hard_link and would
            // throw NullReferenceException if called earlier. The NONE object is created first and
            // gets a hard link count of -1 plus Is_NONE_object. The dummy is then created without
            // either mark.
            NoneObj_C_Adjust_hlight = (C_Adjust_hlight)New_nofields().Obj;
            NoneObj_C_Adjust_hlight.hard_link.Count = -1;
            NoneObj_C_Adjust_hlight.Is_NONE_object = true;
            DummyObj_C_Adjust_hlight = (C_Adjust_hlight)New_nofields().Obj;
            // The NONE object's write link is redirected to the dummy, so Write on the NONE object
            // returns the dummy. The dummy's own write link still points to itself, as set by
            // New_nofields.
            NoneObj_C_Adjust_hlight.write = DummyObj_C_Adjust_hlight;
            // Both special objects replace the Methods_C_Adjust_hlight made by their constructor
            // with a Noneclass_C_Adjust_hlight built on that same object, so their DO no longer
            // refers to the constructor's methods object.
            NoneObj_C_Adjust_hlight.DO = new Noneclass_C_Adjust_hlight(NoneObj_C_Adjust_hlight);
            DummyObj_C_Adjust_hlight.DO = new Noneclass_C_Adjust_hlight(DummyObj_C_Adjust_hlight);
        }
        /// <summary>
        /// Returns the base class's NONE object, NoneObj_C_Dialog_common, as an AL4_object.
        /// NONE_obj_instance below instead returns this class's NONE object as a Ref_obj link.
        /// </summary>
        public override AL4_object NONE_base_obj()
        {
            return NoneObj_C_Dialog_common;
        }
        /// <summary>
        /// Returns the hard link of this class's NONE object for every instance, the dummy
        /// included, and needs init_class_C_Adjust_hlight to have run first.
        /// </summary>
        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Adjust_hlight.hard_link;
        }
        /// <summary>
        /// Casts DO to Methods_C_Adjust_hlight on every read. DO is set by the constructor and
        /// replaced on the NONE and dummy objects in init_class_C_Adjust_hlight.
        /// </summary>
        public Methods_C_Adjust_hlight Do { get { return (Methods_C_Adjust_hlight)DO; } }
        /// <summary>
        /// Runs on every creation path, New and New_nofields alike, and gives the object its
        /// methods object before either factory reads Do. The factories then attach the links and
        /// Write.
        /// </summary>
        public C_Adjust_hlight()
        {
            this.DO = new Methods_C_Adjust_hlight(this);
        }
        /// <summary>
        /// Runs once, before the first instance is created or any static member of this class is
        /// used, so DATA and First_localize_item_C_Adjust_hlight are set before
        /// RTTI_object_info_field or any factory runs. DATA is built from an array holding a single
        /// empty string. No code in this class changes DATA or the value 437 afterwards.
        /// </summary>
        static C_Adjust_hlight()
        {
            First_localize_item_C_Adjust_hlight = 437;
            DATA = new FixAStr(new String[] { "" });
        }
    }//class C_Adjust_hlight
}//namespace
