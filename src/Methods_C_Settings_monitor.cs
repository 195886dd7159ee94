/*
 * Runs a settings dialog for alert rules: it builds the form's controls, shows the list
 * F_Monitor_.Obj.F_Alerts in a nine-column table, copies the selected rule into the editors below
 * it and writes edits straight back into that list. CONSTRUCT runs with F_in_construct set and
 * M_selection_change fills the editors with F_getting set; M_value_change returns early while
 * either flag is on, so text that code puts into the editors is not stored as an edit. M_paint
 * draws the operation boxes and the colour bars. M_draw_op records each box's rectangle in F_R_op,
 * which M_mouse_down later hit-tests, and F_LMB_down, set in M_mouse_down and cleared in
 * M_mouse_up, lets M_mouse_move drag colour channels. Every overriding handler except DESTRUCT
 * throws TooDeepRecursionException once AL4_system.Recursion_counter passes Max_recursion_deep,
 * counts itself in, and counts itself out in finally.
 */
using AL4;
using System;

namespace EvviTor
{

/// <summary>
/// Behaviour of the C_Settings_monitor form. The form object itself holds the control fields,
/// F_Monitor_, F_R_op and the flags; this class reaches them through THIS and writes through
/// hard_link.Obj.write.
/// </summary>
public class Methods_C_Settings_monitor : Methods_C_Dialog_common
    {
        /// <summary>
        /// Returns the form placeholder NoneObj_C_Settings_monitor instead of null when no object
        /// is attached, so the handlers below can dereference THIS without a null check.
        /// </summary>
        public C_Settings_monitor THIS { get {
            if (This_obj == null)
                return C_Settings_monitor.NoneObj_C_Settings_monitor;
            return (C_Settings_monitor)(This_obj);
        } }

        /// <summary>
        /// Binds these methods to one form object; THIS casts it back on each access.
        /// </summary>
        public Methods_C_Settings_monitor(C_Settings_monitor obj_this) { This_obj = obj_this; }
        /// <summary>
        /// Leaves This_obj unset, so THIS yields the placeholder until an object is attached
        /// elsewhere.
        /// </summary>
        public Methods_C_Settings_monitor() { }
        /// <summary>
        /// Empty hook that CONSTRUCT calls through THIS.Do before any control exists.
        /// </summary>
        public virtual void M_before_CONSTRUCT() { }
        /// <summary>
        /// Builds the dialog's controls in three columns, then sets size and caption. The order of
        /// creation is the order in which controls are added to each column, so moving a block
        /// changes the layout.
        /// </summary>
        public override void CONSTRUCT()
        {
            base.CONSTRUCT();
            // The check runs before the increment and outside the try, so an overflow thrown here
            // leaves the counter untouched and skips the finally below.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            // The three size records are allocated before the try so that the outer finally can
            // discard all three even when an exception is thrown early.
            Ref_obj St_X_col = C_Form.St_sizes_col.New();
            Ref_obj St_sizes_col1 = C_Form.St_sizes_col.New();
            Ref_obj St_sizes_col2 = C_Form.St_sizes_col.New();
            try {
                // Runs before F_in_construct is set, so anything this hook does still reaches
                // M_value_change normally.
                THIS.Do.M_before_CONSTRUCT();
                // The previous value is kept and restored in the inner finally, so a nested
                // construction does not clear the flag of an outer one.
                bool F_in_con_old = THIS.hard_link.Obj.F_in_construct;
                try {
                    // While this is true, M_value_change ignores every event, so the initial texts
                    // and checks set below do not create or delete alert rules.
                    THIS.hard_link.Obj.write.F_in_construct = true;
                    // Each control below follows the same pattern: the factory result is assigned
                    // to a field with Object_assign_hard, and then Ref_dec_hard is called on that
                    // field.
                    AL4_object.Object_assign_hard(ref St_X_col, C_Form.M_DEFAULT_SIZES().Obj);
                    St_X_col.Ref_dec_hard();
                    // The first column has an empty name and 0 as its second argument; it holds
                    // only the alerts table created next.
                    THIS.Do.M_new_column("", 0, St_X_col);
                    // The table is named "ALERTS_CONF"; that alias is the sender name tested in
                    // M_selection_change.
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Alerts_conf, C_Paint_table.M_New_paint_table(THIS.hard_link, "ALERTS_CONF", "VH").Obj);
                    THIS.F_Alerts_conf.Ref_dec_hard();
                    // Anchored to the bottom like P_HINTS below; how the form applies anchors is
                    // left to the base form.
                    THIS.F_Alerts_conf.Obj.Do.M_Set_anchor_bottom(true);
                        // Nine headers, "name:width" per line, the last one without a width. Their
                        // order must match the nine cells M_Get_info adds per row: On, Name, Path
                        // masks, File masks, Op-s, Sound, Count, Wait, Color.
                        THIS.F_Alerts_conf.Obj.Do.M_Set_columns_from_text("On:12\r\nName:60\r\nPath masks:150\r\nFile masks:100\r\nOp-s:22\r\nSound:100\r\nCount:26\r\nWait:20\r\nColor");
                    AL4_object.Object_assign_hard(ref St_sizes_col1, C_Form.M_DEFAULT_SIZES().Obj);
                    St_sizes_col1.Ref_dec_hard();
                    // The second column is named "COL_1" and gets the value 4, which the next line
                    // also passes to the layout call.
                    THIS.Do.M_new_column("COL_1", 4, St_sizes_col1);
                    THIS.Do.M_Set_column_controls_layout(4);
                    // Localized texts are taken from consecutive entries starting at
                    // First_localize_item_C_Settings_monitor: offset 0 here, then 1 to 11 further
                    // down; reordering these calls does not renumber them.
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Alerts_on, C_Checkbox.M_New_checkbox(THIS.hard_link, "ALERTS_ON", AL4_system.Localize_str[C_Settings_monitor.First_localize_item_C_Settings_monitor]).Obj);
                    THIS.F_Alerts_on.Ref_dec_hard();
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_P_Hints, C_Paintbox.M_New_paintbox(THIS.hard_link, "P_HINTS", "").Obj);
                    THIS.F_P_Hints.Ref_dec_hard();
                    THIS.F_P_Hints.Obj.Do.M_Set_anchor_bottom(true);
                    // The button's alias is "CANCEL", the case in M_click that hands the click to
                    // the base form.
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Button_close, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4_system.Localize_str[1+C_Settings_monitor.First_localize_item_C_Settings_monitor]).Obj);
                    THIS.F_Button_close.Ref_dec_hard();
                    // Marks this button as the form's cancel button; M_closing below hides the
                    // form instead of closing it.
                    THIS.F_Button_close.Obj.Do.M_Make_cancel();
                    // Unlike the other two size records, this one starts from a fresh St_sizes_col
                    // rather than from C_Form.M_DEFAULT_SIZES.
                    AL4_object.Object_assign_hard(ref St_sizes_col2, C_Form.St_sizes_col.New().Obj);
                    St_sizes_col2.Obj.write.f_Width = 210d;
                    St_sizes_col2.Obj.write.f_Label = 80d;
                    St_sizes_col2.Obj.write.f_Align_right = true;
                    // The third column, "COL_2", is 210 wide with an 80-wide, right-aligned label
                    // area, and holds the rule editors that follow.
                    THIS.Do.M_new_column("COL_2", 2, St_sizes_col2);
                    // Labels and editors are added in pairs, so each label sits beside the editor
                    // created right after it.
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Label_1, C_Label.M_New_label(THIS.hard_link, AL4_system.Localize_str[2+C_Settings_monitor.First_localize_item_C_Settings_monitor]).Obj);
                    THIS.F_Label_1.Ref_dec_hard();
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Edit_name, C_Edit.M_New_edit(THIS.hard_link, "EDIT_NAME").Obj);
                    THIS.F_Edit_name.Ref_dec_hard();
                    // From here on, labels are built by hand instead of through
                    // C_Label.M_New_label: create, link to the form, set the alias, call
                    // CONSTRUCT, then set the text. The alias must be set before CONSTRUCT runs.
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Label_2, C_Label.New().Obj);
                    // The label's form link is assigned weakly, while the form holds the label
                    // through a hard field.
                    AL4_object.Object_assign_weak(ref ((C_Label)THIS.F_Label_2.Obj.write).F_Form_, THIS.hard_link.Obj);
                    THIS.F_Label_2.Obj.write.F_Alias = "LABEL_2";
                    // CONSTRUCT on the label runs only after F_Form_ and F_Alias are in place,
                    // since the label may need both.
                    THIS.F_Label_2.Obj.Do.CONSTRUCT();
                    THIS.F_Label_2.Obj.Do.M_Set_text(AL4_system.Localize_str[3+C_Settings_monitor.First_localize_item_C_Settings_monitor]);
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Edit_path_masks, C_Edit.M_New_edit(THIS.hard_link, "EDIT_PATH_MASKS").Obj);
                    THIS.F_Edit_path_masks.Ref_dec_hard();
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Label_9, C_Label.New().Obj);
                    AL4_object.Object_assign_weak(ref ((C_Label)THIS.F_Label_9.Obj.write).F_Form_, THIS.hard_link.Obj);
                    THIS.F_Label_9.Obj.write.F_Alias = "LABEL_9";
                    THIS.F_Label_9.Obj.Do.CONSTRUCT();
                    THIS.F_Label_9.Obj.Do.M_Set_text(AL4_system.Localize_str[4+C_Settings_monitor.First_localize_item_C_Settings_monitor]);
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Edit_file_masks, C_Edit.M_New_edit(THIS.hard_link, "EDIT_FILE_MASKS").Obj);
                    THIS.F_Edit_file_masks.Ref_dec_hard();
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Label_3, C_Label.New().Obj);
                    AL4_object.Object_assign_weak(ref ((C_Label)THIS.F_Label_3.Obj.write).F_Form_, THIS.hard_link.Obj);
                    THIS.F_Label_3.Obj.write.F_Alias = "LABEL_3";
                    THIS.F_Label_3.Obj.Do.CONSTRUCT();
                    THIS.F_Label_3.Obj.Do.M_Set_text(AL4_system.Localize_str[5+C_Settings_monitor.First_localize_item_C_Settings_monitor]);
                    // Its alias "P_OPERATIONS" selects the branch in M_paint that draws the
                    // operation boxes, and the same control's bounds are hit-tested in
                    // M_mouse_down.
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_P_Operations, C_Paintbox.M_New_paintbox(THIS.hard_link, "P_OPERATIONS", "").Obj);
                    THIS.F_P_Operations.Ref_dec_hard();
                    THIS.F_P_Operations.Obj.Do.M_Set_height(20d);
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Label_4, C_Label.New().Obj);
                    AL4_object.Object_assign_weak(ref ((C_Label)THIS.F_Label_4.Obj.write).F_Form_, THIS.hard_link.Obj);
                    THIS.F_Label_4.Obj.write.F_Alias = "LABEL_4";
                    THIS.F_Label_4.Obj.Do.CONSTRUCT();
                    THIS.F_Label_4.Obj.Do.M_Set_text(AL4_system.Localize_str[6+C_Settings_monitor.First_localize_item_C_Settings_monitor]);
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Paintbox_1, C_Paintbox.M_New_paintbox(THIS.hard_link, "PAINTBOX_1", "").Obj);
                    THIS.F_Paintbox_1.Ref_dec_hard();
                    THIS.F_Paintbox_1.Obj.Do.M_Set_height(10d);
                    // The turtle-drawing string is passed as given to the paint-turtle button;
                    // clicks arrive in M_click under the alias "SELECT_SOUND".
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Select_sound, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "SELECT_SOUND", "27R33(D 5LL5LL5LL5  B U20RR)3").Obj);
                    THIS.F_Select_sound.Ref_dec_hard();
                    THIS.F_Select_sound.Obj.Do.M_Set_width(18d);
                    THIS.F_Select_sound.Obj.Do.M_Set_height(18d);
                    // Read-only, so the sound path changes only through M_click: a file chosen in
                    // the dialog, or an empty text when the dialog is cancelled.
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Edit_sound, C_Edit.M_New_read_only_edit(THIS.hard_link, "EDIT_SOUND").Obj);
                    THIS.F_Edit_sound.Ref_dec_hard();
                    // Open-file dialog used by the SELECT_SOUND click.
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Dialog_sound, C_Dialog_file.M_New_dialog_open(THIS.hard_link, "DIALOG_SOUND").Obj);
                    THIS.F_Dialog_sound.Ref_dec_hard();
                    // Standard "description|pattern;pattern" filter, which lists .wmv and .mp3
                    // files.
                    THIS.F_Dialog_sound.Obj.write.F_Filter = "Sound files|*.wmv;*.mp3";
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Label_5, C_Label.New().Obj);
                    AL4_object.Object_assign_weak(ref ((C_Label)THIS.F_Label_5.Obj.write).F_Form_, THIS.hard_link.Obj);
                    THIS.F_Label_5.Obj.write.F_Alias = "LABEL_5";
                    THIS.F_Label_5.Obj.Do.CONSTRUCT();
                    THIS.F_Label_5.Obj.Do.M_Set_text(AL4_system.Localize_str[7+C_Settings_monitor.First_localize_item_C_Settings_monitor]);
                    // Count is typed directly or stepped by the COUNT_DEC_INC button, and
                    // M_value_change parses it with AL4_system.Int.
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Edit_count, C_Edit.M_New_text_edit(THIS.hard_link, "EDIT_COUNT", "").Obj);
                    THIS.F_Edit_count.Ref_dec_hard();
                    // The count and wait steppers use the same drawing string and differ only in
                    // alias and segment names.
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Count_dec_inc, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "COUNT_DEC_INC", "S 80BL20RRDF60BR30LL30GNUL100R20L20RRDF60BR30LL30").Obj);
                    THIS.F_Count_dec_inc.Ref_dec_hard();
                    THIS.F_Count_dec_inc.Obj.Do.M_Set_width(36d);
                    THIS.F_Count_dec_inc.Obj.Do.M_Set_height(16d);
                    // The segment names "Down" and "Up" come back in F_Current and are matched in
                    // M_click, so renaming one here means renaming it there too.
                    THIS.F_Count_dec_inc.Obj.Do.M_Set_multi_button("Down,Up");
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Label_7, C_Label.New().Obj);
                    AL4_object.Object_assign_weak(ref ((C_Label)THIS.F_Label_7.Obj.write).F_Form_, THIS.hard_link.Obj);
                    THIS.F_Label_7.Obj.write.F_Alias = "LABEL_7";
                    THIS.F_Label_7.Obj.Do.CONSTRUCT();
                    THIS.F_Label_7.Obj.Do.M_Set_text(AL4_system.Localize_str[8+C_Settings_monitor.First_localize_item_C_Settings_monitor]);
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Edit_wait, C_Edit.M_New_edit(THIS.hard_link, "EDIT_WAIT").Obj);
                    THIS.F_Edit_wait.Ref_dec_hard();
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Wait_dec_inc, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "WAIT_DEC_INC", "S 80BL20RRDF60BR30LL30GNUL100R20L20RRDF60BR30LL30").Obj);
                    THIS.F_Wait_dec_inc.Ref_dec_hard();
                    THIS.F_Wait_dec_inc.Obj.Do.M_Set_width(36d);
                    THIS.F_Wait_dec_inc.Obj.Do.M_Set_height(16d);
                    // Segment names matched by the WAIT_DEC_INC case in M_click.
                    THIS.F_Wait_dec_inc.Obj.Do.M_Set_multi_button("W_dec,W_inc");
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Label_8, C_Label.New().Obj);
                    AL4_object.Object_assign_weak(ref ((C_Label)THIS.F_Label_8.Obj.write).F_Form_, THIS.hard_link.Obj);
                    THIS.F_Label_8.Obj.write.F_Alias = "LABEL_8";
                    THIS.F_Label_8.Obj.Do.CONSTRUCT();
                    THIS.F_Label_8.Obj.Do.M_Set_text(AL4_system.Localize_str[9+C_Settings_monitor.First_localize_item_C_Settings_monitor]);
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Paint_color, C_Paintbox.M_New_paintbox(THIS.hard_link, "PAINT_COLOR", "").Obj);
                    THIS.F_Paint_color.Ref_dec_hard();
                    THIS.F_Paint_color.Obj.Do.M_Set_height(30d);
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_Label_6, C_Label.New().Obj);
                    AL4_object.Object_assign_weak(ref ((C_Label)THIS.F_Label_6.Obj.write).F_Form_, THIS.hard_link.Obj);
                    THIS.F_Label_6.Obj.write.F_Alias = "LABEL_6";
                    THIS.F_Label_6.Obj.Do.CONSTRUCT();
                    // This label text is a fixed literal, not a localized entry.
                    THIS.F_Label_6.Obj.Do.M_Set_text("COL⇧");
                    // Its alias "ON" is the M_value_change case that sets f_On of the selected
                    // rule; "ALERTS_ON" above is the switch for the whole list.
                    AL4_object.Object_assign_hard(ref ((C_Settings_monitor)THIS.hard_link.Obj.write).F_On, C_Checkbox.M_New_checkbox(THIS.hard_link, "ON", AL4_system.Localize_str[10+C_Settings_monitor.First_localize_item_C_Settings_monitor]).Obj);
                    THIS.F_On.Ref_dec_hard();
                    // Sets the width to 600; the height passed here is 0, and M_Auto_height at the
                    // end sizes it to the controls.
                    THIS.Do.M_Set_size(600d, 0d, 0);
                    THIS.Do.M_Set_caption(AL4_system.Localize_str[11+C_Settings_monitor.First_localize_item_C_Settings_monitor]);
                    // Still runs with F_in_construct set, so the hook can change controls without
                    // reaching M_value_change.
                    THIS.Do.M_after_CONSTRUCT();
                    // Comes after every control and the after-hook, so the height covers all of
                    // them.
                    THIS.Do.M_Auto_height();
                } finally { THIS.hard_link.Obj.write.F_in_construct = F_in_con_old; }
            }
            catch (TooDeepRecursionException exception) {
                // Reports the overflow; the counter already includes this call, so a value above 1
                // means an outer guarded call is still active and the exception is rethrown to it,
                // while at the outermost level it is swallowed here.
                AL4_system.Any_exception(exception);
                if (AL4_system.Recursion_counter > 1)
                    throw;
            }
            finally {
                // Runs on every exit that passed the increment, so counter increments and
                // decrements stay balanced.
                AL4_system.Recursion_counter--;
                St_X_col.Discard_struct();
                St_sizes_col1.Discard_struct();
                St_sizes_col2.Discard_struct();
            }
        }
        /// <summary>
        /// Hook called at the end of CONSTRUCT; here it switches the alerts table to virtual mode
        /// once all its columns exist.
        /// </summary>
        public virtual void M_after_CONSTRUCT()
        {
           THIS.F_Alerts_conf.Obj.Do.M_Set_virtual(true);
        }
        /// <summary>
        /// Close request: the form is hidden, not released, and 1 is returned to the caller; 0
        /// comes back only when a recursion overflow is swallowed at the outermost level.
        /// </summary>
        public override byte M_closing()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            byte ret = 0;
            try {
                ret = 1;
                THIS.Do.M_Hide();
                return ret;
            }
            catch (TooDeepRecursionException exception) {
                AL4_system.Any_exception(exception);
                if (AL4_system.Recursion_counter > 1)
                    throw;
                // Reached only at the outermost level, after the overflow has been reported.
                return 0;
            }
            finally { AL4_system.Recursion_counter--; }
        }
        /// <summary>
        /// Called when a selection changes; only the alerts table ("ALERTS_CONF") is handled. It
        /// copies the selected rule into the editors.
        /// </summary>
        public override void M_selection_change()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            long I = 0;
            Ref_obj P = C_Settings_monitor.St_alert_cond.New();
            try {
                // The alias of the control that raised the event; other senders fall through the
                // switch without doing anything.
                string S_W_id = THIS.Do.M_sender_alias();
                switch(S_W_id) {
                case "ALERTS_CONF":
                    // The first selected row index, used as an index into F_Alerts.
                    I = THIS.F_Alerts_conf.Obj.F_Selection.get_int(0);
                    if (I < 0 || I >= THIS.F_Monitor_.Obj.F_Alerts.Count)
                        return;
                    // Same save-and-restore pattern as F_in_construct in CONSTRUCT, so the earlier
                    // value returns even if a setter throws.
                    bool F_getting_old = THIS.hard_link.Obj.F_getting;
                    try {
                        // While this is set, M_value_change returns at once, so filling the
                        // editors does not write back into the rule or trigger the blank-rule
                        // cleanup.
                        THIS.hard_link.Obj.write.F_getting = true;
                        // The editors are filled from a clone of the rule, held in P and discarded
                        // in finally, not from the stored record itself.
                        AL4_object.Object_assign_hard(ref P, THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.Clone().Obj);
                        P.Ref_dec_hard();
                        THIS.F_Edit_name.Obj.Do.M_Set_text(P.Obj.f_Name_alert);
                        THIS.F_Edit_path_masks.Obj.Do.M_Set_text(P.Obj.f_Path_mask);
                        THIS.F_Edit_file_masks.Obj.Do.M_Set_text(P.Obj.f_File_mask);
                        // Operations and colour are not held in editors: M_paint reads them from
                        // the selected rule, so a repaint is enough to show the new rule.
                        THIS.F_P_Operations.Obj.Do.M_Invalidate_all();
                        THIS.F_Edit_sound.Obj.Do.M_Set_text(P.Obj.f_Sound);
                        THIS.F_Edit_count.Obj.Do.M_Set_text(AL4_system.Str(P.Obj.f_Count));
                        THIS.F_Edit_wait.Obj.Do.M_Set_text(AL4_system.Str(P.Obj.f_Wait));
                        THIS.F_Paint_color.Obj.Do.M_Invalidate_all();
                        THIS.F_On.Obj.Do.M_Set_check(P.Obj.f_On);
                    } finally { THIS.hard_link.Obj.write.F_getting = F_getting_old; }
                break;
                }//end switch
            }
            catch (TooDeepRecursionException exception) {
                AL4_system.Any_exception(exception);
                if (AL4_system.Recursion_counter > 1)
                    throw;
            }
            finally {
                AL4_system.Recursion_counter--;
                P.Discard_struct();
            }
        }
        /// <summary>
        /// Before the dialog appears, makes sure the list has at least one rule, then sets the
        /// table's row count and the master checkbox from the monitor.
        /// </summary>
        public override void M_shown()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            Ref_obj rec = C_Settings_monitor.St_alert_cond.New();
            try {
                // The base handler runs first, before the list is checked.
                base.M_shown();
                // An empty list gets one default rule, so the table has a row to select and edit;
                // M_value_change later keeps a blank rule at the end.
                if (THIS.F_Monitor_.Obj.F_Alerts.Count == 0) {
                    AL4_object.Object_assign_hard(ref rec, C_Settings_monitor.St_alert_cond.New().Obj);
                    THIS.F_Monitor_.Obj.write.F_Alerts.Add(rec.Obj.Clone());
                }
                // The row count is set from F_Alerts.Count, so after the check above it is never
                // below 1.
                THIS.F_Alerts_conf.Obj.Do.M_Set_count((int)(THIS.F_Monitor_.Obj.F_Alerts.Count));
                THIS.F_Alerts_on.Obj.Do.M_Set_check(THIS.F_Monitor_.Obj.F_Alerts_on);
            }
            catch (System.OutOfMemoryException exception) {
                AL4_system.Any_exception(exception);
                if (AL4_system.Recursion_counter > 1)
                    throw;
            }
            catch (TooDeepRecursionException exception) {
                AL4_system.Any_exception(exception);
                if (AL4_system.Recursion_counter > 1)
                    throw;
            }
            finally {
                AL4_system.Recursion_counter--;
                rec.Discard_struct();
            }
        }
        /// <summary>
        /// Supplies the cells for the table row being drawn, one string per column in header order.
        /// The row number comes from F_Drawing.f_Item, not from the selection.
        /// </summary>
        public override void M_Get_info()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            long Item = 0;
            try {
                base.M_Get_info();
                // Read after the base handler, which runs first.
                Item = THIS.F_Alerts_conf.Obj.F_Drawing.Obj.f_Item;
                // A negative row number means there is no row to fill, and F_Current_row is left
                // unchanged.
                if (Item < 0)
                    return;
                // Cleared first, so the nine cells added below are the whole row.
                THIS.F_Alerts_conf.Obj.F_Current_row.Clear();
                // C_String_functions.M_if gives "*" for a rule whose f_On is set.
                THIS.F_Alerts_conf.Obj.write.F_Current_row.Add(C_String_functions.M_if(THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(Item)).Obj.f_On, "*"));
                THIS.F_Alerts_conf.Obj.write.F_Current_row.Add(THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(Item)).Obj.f_Name_alert);
                THIS.F_Alerts_conf.Obj.write.F_Current_row.Add(THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(Item)).Obj.f_Path_mask);
                THIS.F_Alerts_conf.Obj.write.F_Current_row.Add(THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(Item)).Obj.f_File_mask);
                // The f_Op letters go through C_Settings_monitor.M_short_op before display.
                THIS.F_Alerts_conf.Obj.write.F_Current_row.Add(C_Settings_monitor.M_short_op(THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(Item)).Obj.f_Op));
                THIS.F_Alerts_conf.Obj.write.F_Current_row.Add(THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(Item)).Obj.f_Sound);
                THIS.F_Alerts_conf.Obj.write.F_Current_row.Add(AL4_system.Str(THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(Item)).Obj.f_Count));
                THIS.F_Alerts_conf.Obj.write.F_Current_row.Add(AL4_system.Str(THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(Item)).Obj.f_Wait));
                // Only the low 24 bits are shown, as six hex digits; M_mouse_move sets every bit
                // from 24 up when it stores a colour, and the mask removes them. For example, low
                // bits 1193046 display as "123456".
                THIS.F_Alerts_conf.Obj.write.F_Current_row.Add(C_String_functions.M_Hex(THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(Item)).Obj.f_Color & 16777215, 6));
            }
            catch (System.OutOfMemoryException exception) {
                AL4_system.Any_exception(exception);
                if (AL4_system.Recursion_counter > 1)
                    throw;
            }
            catch (TooDeepRecursionException exception) {
                AL4_system.Any_exception(exception);
                if (AL4_system.Recursion_counter > 1)
                    throw;
            }
            finally { AL4_system.Recursion_counter--; }
        }
        /// <summary>
        /// Writes an edited control value into the selected rule. It then removes the rule if it
        /// has become fully blank, keeps one blank rule at the end of the list, and repaints the
        /// table.
        /// </summary>
        public override void M_value_change()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            long I = 0;
            Ref_obj St_cond = C_Settings_monitor.St_alert_cond.New();
            Ref_obj rec = C_Settings_monitor.St_alert_cond.New();
            try {
                // Ignores the changes that CONSTRUCT and M_selection_change make to the controls
                // themselves.
                if (THIS.hard_link.Obj.F_in_construct || THIS.hard_link.Obj.F_getting)
                    return;
                // The first selected row decides which rule receives the edit, including for
                // ALERTS_ON, which changes no rule.
                I = THIS.F_Alerts_conf.Obj.F_Selection.get_int(0);
                if (I < 0 || I > THIS.F_Monitor_.Obj.F_Alerts.Count)
                    return;
                // With Count rules, index Count is one past the end; a new default rule is
                // appended there, so the get_obj(I) calls below stay inside the list.
                if (I == THIS.F_Monitor_.Obj.F_Alerts.Count) {
                    AL4_object.Object_assign_hard(ref rec, C_Settings_monitor.St_alert_cond.New().Obj);
                    THIS.F_Monitor_.Obj.write.F_Alerts.Add(rec.Obj.Clone());
                    THIS.F_Alerts_conf.Obj.Do.M_Set_count((int)(THIS.F_Monitor_.Obj.F_Alerts.Count));
                }
                // Each case copies one control's value into the matching field of rule I; other
                // senders change nothing, but the cleanup below still runs.
                string S_W_id = THIS.Do.M_sender_alias();
                switch(S_W_id) {
                case "ALERTS_ON":
                    // The list-wide switch; when it is unchecked, the monitor is also told to stop
                    // every sound.
                    THIS.F_Monitor_.Obj.write.F_Alerts_on = THIS.F_Alerts_on.Obj.Do.M_Checked();
                    if (!THIS.F_Alerts_on.Obj.Do.M_Checked())
                        THIS.F_Monitor_.Obj.Do.M_Stop_all_sounds();
                break;
                case "EDIT_NAME":
                    THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.write.f_Name_alert = THIS.F_Edit_name.Obj.Do.M_Text();
                break;
                case "EDIT_PATH_MASKS":
                    THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.write.f_Path_mask = THIS.F_Edit_path_masks.Obj.Do.M_Text();
                break;
                case "EDIT_FILE_MASKS":
                    THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.write.f_File_mask = THIS.F_Edit_file_masks.Obj.Do.M_Text();
                break;
                case "EDIT_SOUND":
                    THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.write.f_Sound = THIS.F_Edit_sound.Obj.Do.M_Text();
                break;
                case "EDIT_COUNT":
                    // Count and wait are parsed from the editor text with AL4_system.Int on each
                    // change.
                    THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.write.f_Count = AL4_system.Int(THIS.F_Edit_count.Obj.Do.M_Text());
                break;
                case "EDIT_WAIT":
                    THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.write.f_Wait = AL4_system.Int(THIS.F_Edit_wait.Obj.Do.M_Text());
                break;
                case "ON":
                    THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.write.f_On = THIS.F_On.Obj.Do.M_Checked();
                break;
                }//end switch
                // A rule with empty name, masks and sound, zero count and wait, and On cleared is
                // deleted. f_Op and f_Color are not tested, so a rule with only operations or a
                // colour set is still removed. Example: rules [A, blank]; typing "x" into the
                // blank rule's name keeps it and appends a new blank rule, giving 3; clearing the
                // name again deletes it, and the list returns to 2 rules with a blank rule last.
                if (THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.f_Name_alert == "" && THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.f_Path_mask == "" && THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.f_File_mask == "" && THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.f_Sound == "" && THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.f_Count == 0 && THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.f_Wait == 0 && (!THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.f_On)) {
                    THIS.F_Monitor_.Obj.F_Alerts.Del_struc((int)(I));
                    THIS.F_Alerts_conf.Obj.Do.M_Set_count((int)(THIS.F_Monitor_.Obj.F_Alerts.Count));
                }
                // Keeps one blank rule at the end of the list: as soon as the last rule gets any
                // content, a new empty rule is appended; an empty list also gets one. f_On is not
                // checked here, so ticking On alone does not add a row.
                if (THIS.F_Monitor_.Obj.F_Alerts.Count == 0 || THIS.F_Monitor_.Obj.F_Alerts.get_obj(THIS.F_Monitor_.Obj.F_Alerts.Count - 1).Obj.f_Name_alert != "" || THIS.F_Monitor_.Obj.F_Alerts.get_obj(THIS.F_Monitor_.Obj.F_Alerts.Count - 1).Obj.f_Path_mask != "" || THIS.F_Monitor_.Obj.F_Alerts.get_obj(THIS.F_Monitor_.Obj.F_Alerts.Count - 1).Obj.f_File_mask != "" || THIS.F_Monitor_.Obj.F_Alerts.get_obj(THIS.F_Monitor_.Obj.F_Alerts.Count - 1).Obj.f_Sound != "" || THIS.F_Monitor_.Obj.F_Alerts.get_obj(THIS.F_Monitor_.Obj.F_Alerts.Count - 1).Obj.f_Count != 0 || THIS.F_Monitor_.Obj.F_Alerts.get_obj(THIS.F_Monitor_.Obj.F_Alerts.Count - 1).Obj.f_Wait != 0) {
                    AL4_object.Object_assign_hard(ref St_cond, C_Settings_monitor.St_alert_cond.New().Obj);
                    THIS.F_Monitor_.Obj.write.F_Alerts.Add(St_cond.Obj.Clone());
                    THIS.F_Alerts_conf.Obj.Do.M_Set_count((int)(THIS.F_Monitor_.Obj.F_Alerts.Count));
                }
                // Repaints the table whether or not the list changed.
                THIS.F_Alerts_conf.Obj.Do.M_Invalidate_all();
            }
            catch (System.OutOfMemoryException exception) {
                AL4_system.Any_exception(exception);
                if (AL4_system.Recursion_counter > 1)
                    throw;
            }
            catch (TooDeepRecursionException exception) {
                AL4_system.Any_exception(exception);
                if (AL4_system.Recursion_counter > 1)
                    throw;
            }
            finally {
                AL4_system.Recursion_counter--;
                St_cond.Discard_struct();
                rec.Discard_struct();
            }
        }
        /// <summary>
        /// Paints the owner-drawn controls, chosen by sender: the operation boxes, the three colour
        /// bars with a swatch, or the hints box through the base handler. Both drawing branches use
        /// the first selected row as the rule index.
        /// </summary>
        public override void M_paint()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            long I = 0;
            Ref_obj Cn = C_Canvas.NoneObj_C_Canvas.hard_link;
            long C = 0;
            Ref_obj Pc = C_Geometry.St_rect.New();
            long I0 = 0;
            Ref_obj P0 = C_Geometry.St_rect.New();
            Ref_obj Prc = C_Geometry.St_rect.New();
            Ref_obj rc = C_Geometry.St_rect.New();
            Ref_obj rc0 = C_Geometry.St_rect.New();
            try {
                I = THIS.F_Alerts_conf.Obj.F_Selection.get_int(0);
                string S_W_id = THIS.Do.M_sender_alias();
                switch(S_W_id) {
                // Nothing is painted for this paintbox; it only takes up a row.
                case "PAINTBOX_1":
                break;
                case "P_OPERATIONS":
                    // Font, quality and erase are set on the operation box's canvas before the
                    // boxes are drawn.
                    AL4_object.Object_assign_hard(ref Cn, THIS.F_P_Operations.Obj.F_Canvas.Obj);
                    Cn.Obj.F_Font.Obj.write.F_Face = "Arial";
                    Cn.Obj.F_Font.Obj.write.F_Size = 14d;
                    Cn.Obj.write.F_Quality = 0;
                    Cn.Obj.Do.M_Erase();
                    // F_R_op is rebuilt on every paint: each M_draw_op call appends one rectangle,
                    // so index 0..4 ends up as A, C, D, R, T. M_mouse_down maps those indexes back
                    // to letters, so the two orders must stay the same.
                    THIS.hard_link.Obj.write.F_R_op.Clear();
                    // The flag is true when the rule's f_Op contains the letter. Boxes start at x
                    // = 1 and are 22 apart, and each is 20 wide (set in M_draw_op), which leaves 2
                    // pixels between boxes.
                    THIS.Do.M_draw_op(("A").Length > 0 && !(THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.f_Op.IndexOf("A") < 0), "A", 1);
                    THIS.Do.M_draw_op(("C").Length > 0 && !(THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.f_Op.IndexOf("C") < 0), "C", 23);
                    THIS.Do.M_draw_op(("D").Length > 0 && !(THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.f_Op.IndexOf("D") < 0), "D", 45);
                    THIS.Do.M_draw_op(("R").Length > 0 && !(THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.f_Op.IndexOf("R") < 0), "R", 67);
                    THIS.Do.M_draw_op(("T").Length > 0 && !(THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.f_Op.IndexOf("T") < 0), "T", 89);
                break;
                case "PAINT_COLOR":
                    // Three horizontal bars, one per byte of the colour, followed by a swatch of
                    // the whole colour on the right.
                    AL4_object.Object_assign_hard(ref Cn, THIS.F_Paint_color.Obj.F_Canvas.Obj);
                    Cn.Obj.Do.M_Erase();
                    C = THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(I)).Obj.f_Color;
                    AL4_object.Object_assign_hard(ref Pc, C_Geometry.St_rect.New().Obj);
                    // The bars use the width minus the height, which leaves a square on the right
                    // for the swatch. The bar height is one third of (height − 1). Example: 200 ×
                    // 30 gives bars 170 wide and about 9.67 high.
                    Pc.Obj.write.f_Width = THIS.F_Paint_color.Obj.Do.M_Width() - THIS.F_Paint_color.Obj.Do.M_Height();
                    Pc.Obj.write.f_Height = AL4_system.Safe_div(THIS.F_Paint_color.Obj.Do.M_Height() - 1d, 3d);
                    // Byte 0, bits 0–7 of the colour, sets the length of the top bar.
                    I0 = C & 255;
                    // Every canvas colour changed below is saved and restored in nested finally
                    // blocks, so the next bar and other painters start from the canvas's own
                    // colours.
                    long iclr_Bckg_old = Cn.Obj.F_Background;
                    try {
                        Cn.Obj.write.F_Background = 4278190335;
                        long iclr_Forg_old = Cn.Obj.F_Foreground;
                        try {
                            // Both canvas colours are set to the same value before M_Rect is
                            // called.
                            Cn.Obj.write.F_Foreground = Cn.Obj.F_Background;
                            AL4_object.Object_assign_hard(ref P0, C_Geometry.St_rect.New().Obj);
                            AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)P0.Obj.write).f_Loc, Pc.Obj.f_Loc.Obj.Clone().Obj);
                            P0.Obj.f_Loc.Ref_dec_hard();
                            P0.Obj.write.f_Height = Pc.Obj.f_Height;
                            // Scales the byte to the bar width: a value of 128 on a 170-wide bar
                            // gives 170 × 128 / 255 ≈ 85.3.
                            P0.Obj.write.f_Width = (Pc.Obj.f_Width * I0) / 255;
                            Cn.Obj.Do.M_Rect(P0);
                        } finally { Cn.Obj.write.F_Foreground = iclr_Forg_old; }
                    } finally { Cn.Obj.write.F_Background = iclr_Bckg_old; }
                    // Bits 8–15 give the second bar, drawn one bar height lower after the offset
                    // below.
                    I0 = (C >> 8) & 255;
                    // Pc is moved down by one bar height; the vertical position of each bar is
                    // taken from the moved Pc.
                    AL4_object.Object_assign_hard(ref Pc, C_Geometry.M_Offset_rectangle_or_point(Pc, 0, Pc.Obj.f_Height).Obj);
                    Pc.Ref_dec_hard();
                    long iclr_Bckg_old0 = Cn.Obj.F_Background;
                    try {
                        Cn.Obj.write.F_Background = 4278222848;
                        long iclr_Forg_old0 = Cn.Obj.F_Foreground;
                        try {
                            Cn.Obj.write.F_Foreground = Cn.Obj.F_Background;
                            AL4_object.Object_assign_hard(ref Prc, C_Geometry.St_rect.New().Obj);
                            AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Prc.Obj.write).f_Loc, Pc.Obj.f_Loc.Obj.Clone().Obj);
                            Prc.Obj.f_Loc.Ref_dec_hard();
                            Prc.Obj.write.f_Height = Pc.Obj.f_Height;
                            Prc.Obj.write.f_Width = (Pc.Obj.f_Width * I0) / 255;
                            Cn.Obj.Do.M_Rect(Prc);
                        } finally { Cn.Obj.write.F_Foreground = iclr_Forg_old0; }
                    } finally { Cn.Obj.write.F_Background = iclr_Bckg_old0; }
                    // Bits 16–23 give the third bar, again one bar height lower.
                    I0 = (C >> 16) & 255;
                    AL4_object.Object_assign_hard(ref Pc, C_Geometry.M_Offset_rectangle_or_point(Pc, 0, Pc.Obj.f_Height).Obj);
                    Pc.Ref_dec_hard();
                    long iclr_Bckg_old1 = Cn.Obj.F_Background;
                    try {
                        Cn.Obj.write.F_Background = 4294901760;
                        long iclr_Forg_old1 = Cn.Obj.F_Foreground;
                        try {
                            Cn.Obj.write.F_Foreground = Cn.Obj.F_Background;
                            AL4_object.Object_assign_hard(ref rc, C_Geometry.St_rect.New().Obj);
                            AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)rc.Obj.write).f_Loc, Pc.Obj.f_Loc.Obj.Clone().Obj);
                            rc.Obj.f_Loc.Ref_dec_hard();
                            rc.Obj.write.f_Height = Pc.Obj.f_Height;
                            rc.Obj.write.f_Width = (Pc.Obj.f_Width * I0) / 255;
                            Cn.Obj.Do.M_Rect(rc);
                        } finally { Cn.Obj.write.F_Foreground = iclr_Forg_old1; }
                    } finally { Cn.Obj.write.F_Background = iclr_Bckg_old1; }
                    // The swatch fills with the full stored value C; only the background is
                    // changed for it.
                    long iclr_Bckg_old2 = Cn.Obj.F_Background;
                    try {
                        Cn.Obj.write.F_Background = C;
                        AL4_object.Object_assign_hard(ref rc0, C_Geometry.St_rect.New().Obj);
                        // The swatch starts at x = width − height, where the bar area ends.
                        AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)rc0.Obj.write).f_Loc, C_Geometry.M_Pt(THIS.F_Paint_color.Obj.Do.M_Width() - THIS.F_Paint_color.Obj.Do.M_Height(), 0).Obj);
                        rc0.Obj.f_Loc.Ref_dec_hard();
                        // Three bar heights, that is height − 1, so the swatch is a square that
                        // almost fills the box.
                        rc0.Obj.write.f_Width = Pc.Obj.f_Height * 3;
                        rc0.Obj.write.f_Height = Pc.Obj.f_Height * 3;
                        Cn.Obj.Do.M_Rect(rc0);
                    } finally { Cn.Obj.write.F_Background = iclr_Bckg_old2; }
                break;
                case "P_HINTS":
                    // Hints are drawn by the base handler.
                    base.M_paint();
                break;
                }//end switch
            }
            catch (TooDeepRecursionException exception) {
                AL4_system.Any_exception(exception);
                if (AL4_system.Recursion_counter > 1)
                    throw;
            }
            finally {
                // Cn holds a hard reference only after one of the two drawing branches, and it is
                // released here.
                AL4_system.Recursion_counter--;
                Cn.Ref_dec_hard();
                Pc.Discard_struct();
                P0.Discard_struct();
                Prc.Discard_struct();
                rc.Discard_struct();
                rc0.Discard_struct();
            }
        }
        /// <summary>
        /// Draws one operation box on the P_Operations canvas at x = X_X and appends its rectangle
        /// to F_R_op, so the call order of M_draw_op is the hit-test order in M_mouse_down. When
        /// X_Op_on is true it also colours the box and draws the two check strokes. It has no
        /// recursion guard of its own and catches only out-of-memory errors.
        /// </summary>
        public virtual void M_draw_op(bool X_Op_on, string X_L, double X_X)
        {Ref_obj Cn = C_Canvas.NoneObj_C_Canvas.hard_link;
            Ref_obj Rc = C_Geometry.St_rect.New();
            Ref_obj Rr = C_Geometry.St_rect.New();
            Ref_obj Pt1 = C_Geometry.St_point.New();
            Ref_obj Pt2 = C_Geometry.St_point.New();
            Ref_obj Pt3 = C_Geometry.St_point.New();
            Ref_obj Pt4 = C_Geometry.St_point.New();
            Ref_obj Ptt = C_Geometry.St_point.New();
            try {
                AL4_object.Object_assign_hard(ref Cn, THIS.F_P_Operations.Obj.F_Canvas.Obj);
                AL4_object.Object_assign_hard(ref Rc, C_Geometry.St_rect.New().Obj);
                // Each box is 20 × 18 at y = 1; with X_X = 23 it covers x 23–43 and y 1–19.
                AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Rc.Obj.write).f_Loc, C_Geometry.M_Pt(X_X, 1).Obj);
                Rc.Obj.f_Loc.Ref_dec_hard();
                Rc.Obj.write.f_Width = 20d;
                Rc.Obj.write.f_Height = 18d;
                // The stored rectangle uses P_Operations coordinates; M_mouse_down subtracts the
                // control's left and top from the mouse point before testing it.
                THIS.hard_link.Obj.write.F_R_op.Add(Rc.Obj.Clone().Obj.Clone());
                long iclr_Forg_old = Cn.Obj.F_Foreground;
                try {
                    long iclr_Bckg_old = Cn.Obj.F_Background;
                    try {
                        // Only an active operation gets new colours, and the pair depends on
                        // F_Dark of the main object. An inactive box is drawn with whatever
                        // colours the canvas already has.
                        if (X_Op_on) {
                            if (THIS.F_Monitor_.Obj.F_Main_.Obj.F_Dark) {
                            Cn.Obj.write.F_Foreground = 4278190080;
                            Cn.Obj.write.F_Background = 4290822336;
                        }
                        else {
                            Cn.Obj.write.F_Foreground = 4278255615;
                            Cn.Obj.write.F_Background = 4286578688;
                        }
                    }
                    // Foreground is set equal to background only for the box fill, and restored
                    // right after it.
                    long iclr_Forg_old0 = Cn.Obj.F_Foreground;
                    try {
                        Cn.Obj.write.F_Foreground = Cn.Obj.F_Background;
                        Cn.Obj.Do.M_Rect(Rc);
                    } finally { Cn.Obj.write.F_Foreground = iclr_Forg_old0; }
                    // The small square is drawn with brush 1, and the old brush is restored in the
                    // finally block.
                    byte brush_Old = Cn.Obj.F_Brush;
                    try {
                        Cn.Obj.write.F_Brush = 1;
                        AL4_object.Object_assign_hard(ref Rr, C_Geometry.St_rect.New().Obj);
                        // A 10 × 10 square in the box's lower-left corner; for the box at X_X = 23
                        // it spans x 23–33, y 9–19.
                        AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Rr.Obj.write).f_Loc, C_Geometry.M_Pt(C_Geometry.M_Left(Rc), C_Geometry.M_Bottom(Rc) - 10).Obj);
                        Rr.Obj.f_Loc.Ref_dec_hard();
                        Rr.Obj.write.f_Width = 10;
                        Rr.Obj.write.f_Height = 10;
                        Cn.Obj.Do.M_Rect(Rr);
                        // The check mark is two strokes of width 2 that meet at (left + 5, bottom
                        // − 2): one from (left + 2, bottom − 5) and one from (left + 8, bottom −
                        // 8).
                        if (X_Op_on) {
                            double iclr_Pn_wdth_old = Cn.Obj.F_Pen_width;
                            try {
                                Cn.Obj.write.F_Pen_width = 2;
                            AL4_object.Object_assign_hard(ref Pt1, C_Geometry.M_Pt(C_Geometry.M_Left(Rc) + 2, C_Geometry.M_Bottom(Rc) - 5).Obj);
                            Pt1.Ref_dec_hard();
                            AL4_object.Object_assign_hard(ref Pt2, C_Geometry.M_Pt(C_Geometry.M_Left(Rc) + 5, C_Geometry.M_Bottom(Rc) - 2).Obj);
                            Pt2.Ref_dec_hard();
                            Cn.Obj.Do.M_Line(Pt1, Pt2);
                            AL4_object.Object_assign_hard(ref Pt3, C_Geometry.M_Pt(C_Geometry.M_Left(Rc) + 8, C_Geometry.M_Bottom(Rc) - 8).Obj);
                            Pt3.Ref_dec_hard();
                            AL4_object.Object_assign_hard(ref Pt4, C_Geometry.M_Pt(C_Geometry.M_Left(Rc) + 5, C_Geometry.M_Bottom(Rc) - 2).Obj);
                            Pt4.Ref_dec_hard();
                            Cn.Obj.Do.M_Line(Pt3, Pt4);
                        } finally { Cn.Obj.write.F_Pen_width = iclr_Pn_wdth_old; }
                    }
                } finally { Cn.Obj.write.F_Brush = brush_Old; }
                // The letter is written 11 pixels from the left edge, to the right of the small
                // square, at the box's top.
                AL4_object.Object_assign_hard(ref Ptt, C_Geometry.M_Pt(C_Geometry.M_Left(Rc) + 11, C_Geometry.M_Top(Rc)).Obj);
                Ptt.Ref_dec_hard();
                Cn.Obj.Do.M_Text(Ptt, X_L);
            } finally { Cn.Obj.write.F_Background = iclr_Bckg_old; }
        } finally { Cn.Obj.write.F_Foreground = iclr_Forg_old; }
    }
    catch (System.OutOfMemoryException exception) {
                AL4_system.Any_exception(exception);
                if (AL4_system.Recursion_counter > 1)
                    throw;
            }
    finally {
        // Releases the canvas reference and every temporary record, on success or on a caught
        // error.
        Cn.Ref_dec_hard();
        Rc.Discard_struct();
        Rr.Discard_struct();
        Pt1.Discard_struct();
        Pt2.Discard_struct();
        Pt3.Discard_struct();
        Pt4.Discard_struct();
        Ptt.Discard_struct();
    }
}
        /// <summary>
        /// Handles a mouse press. A left press inside the colour box arms colour dragging; a press
        /// inside the operation box toggles the letter of the hit operation in the selected rule.
        /// Presses anywhere else return early.
        /// </summary>
        public override void M_mouse_down()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            Ref_obj St_rc = C_Geometry.St_rect.New();
            Ref_obj Pt = C_Geometry.St_point.New();
            Ref_obj Prc = C_Geometry.St_rect.New();
            Ref_obj Pt0 = C_Geometry.St_point.New();
            long J = 0;
            Ref_obj Pt1 = C_Geometry.St_point.New();
            Ref_obj St_rc0 = C_Geometry.St_rect.New();
            Ref_obj Pt2 = C_Geometry.St_point.New();
            long I = 0;
            string op1 = "";
            try {
                // The mouse is read twice (Pt, Pt0) and again inside the loop; each read is a
                // separate record, later discarded.
                AL4_object.Object_assign_hard(ref St_rc, THIS.F_Paint_color.Obj.Do.M_Bounds().Obj);
                St_rc.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref Pt, THIS.Do.M_mouse().Obj);
                Pt.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref Prc, THIS.F_P_Operations.Obj.Do.M_Bounds().Obj);
                Prc.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref Pt0, THIS.Do.M_mouse().Obj);
                Pt0.Ref_dec_hard();
                // Button 1 inside the colour box only sets F_LMB_down; the colour itself changes
                // in M_mouse_move. The loop below still runs and repaints.
                if (C_Geometry.M_Contains(St_rc, Pt) && THIS.Do.M_mouse_button() == 1) {
                    THIS.hard_link.Obj.write.F_LMB_down = true;
                }
                else if (!C_Geometry.M_Contains(Prc, Pt0)) {
                    return;
                }
                // F_R_op is filled only when P_Operations paints, so before its first paint the
                // loop does nothing.
                J = 0;
                long S0_cond = THIS.F_R_op.Count - 1;
                for (I = J; I <= S0_cond; I += 1) {
                    AL4_object.Object_assign_hard(ref Pt1, THIS.Do.M_mouse().Obj);
                    Pt1.Ref_dec_hard();
                    AL4_object.Object_assign_hard(ref St_rc0, THIS.F_P_Operations.Obj.Do.M_Bounds().Obj);
                    St_rc0.Ref_dec_hard();
                    // Converts the form-relative mouse point into P_Operations coordinates, the
                    // same space as the F_R_op rectangles.
                    AL4_object.Object_assign_hard(ref Pt2, C_Geometry.M_Offset(Pt1, -C_Geometry.M_Left(St_rc0), -C_Geometry.M_Top(St_rc0)).Obj);
                    Pt2.Ref_dec_hard();
                    // With no gap checks beyond the rectangles, a point in the 2-pixel space
                    // between boxes matches no index.
                    if (C_Geometry.M_Contains(THIS.F_R_op.get_obj((int)(I)), Pt2)) {
                        // The rule index is checked only once a box is hit; an invalid selection
                        // ends the handler without repainting.
                        long rec = THIS.F_Alerts_conf.Obj.F_Selection.get_int(0);
                        if (rec < 0 || rec >= THIS.F_Monitor_.Obj.F_Alerts.Count)
                            return;
                        // Index-to-letter mapping in the same order as the M_draw_op calls in
                        // M_paint.
                        switch(I) {
                        case 0:
                            op1 = "A";
                            break;
                        case 1:
                            op1 = "C";
                            break;
                        case 2:
                            op1 = "D";
                            break;
                        case 3:
                            op1 = "R";
                            break;
                        case 4:
                            op1 = "T";
                            break;
                        }
                        // A letter already in f_Op is removed with M_Replace, otherwise it is
                        // appended; either result goes through
                        // C_Settings_monitor.M_only_operations. Example: "AC" and a hit on index 1
                        // gives "A" before that call.
                        if (op1.Length > 0 && !(THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(rec)).Obj.f_Op.IndexOf(op1) < 0)) {
                            THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(rec)).Obj.write.f_Op = C_Settings_monitor.M_only_operations(C_String_functions.M_Replace(THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(rec)).Obj.f_Op, op1, ""));
                        }
                        else {
                            THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(rec)).Obj.write.f_Op = C_Settings_monitor.M_only_operations(THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(rec)).Obj.f_Op + op1);
                        }
                    }
                }
                // The table's Op-s column and the boxes both show f_Op, so both are repainted.
                THIS.F_Alerts_conf.Obj.Do.M_Invalidate_all();
                THIS.F_P_Operations.Obj.Do.M_Invalidate_all();
            }
            catch (TooDeepRecursionException exception) {
                AL4_system.Any_exception(exception);
                if (AL4_system.Recursion_counter > 1)
                    throw;
            }
            finally {
                AL4_system.Recursion_counter--;
                St_rc.Discard_struct();
                Pt.Discard_struct();
                Prc.Discard_struct();
                Pt0.Discard_struct();
                Pt1.Discard_struct();
                St_rc0.Discard_struct();
                Pt2.Discard_struct();
            }
        }
        /// <summary>
        /// Handles button clicks by sender alias: sound selection with a short preview, the two
        /// steppers, and cancel.
        /// </summary>
        public override void M_click()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            long I = 0;
            try {
                string S_W_id = THIS.Do.M_sender_alias();
                switch(S_W_id) {
                case "SELECT_SOUND":
                    // On a chosen file the path goes into the read-only editor; whether
                    // M_value_change then stores it in the rule depends on the edit raising a
                    // value change.
                    if (THIS.F_Dialog_sound.Obj.Do.M_Select_file()) {
                        THIS.F_Edit_sound.Obj.Do.M_Set_text(THIS.F_Dialog_sound.Obj.F_Filename);
                    //// prelisten
                        C_System_functions.M_Play_audiofile(THIS.F_Dialog_sound.Obj.F_Filename, 0, -1);
                        
                        // Ten 100 ms sleeps, about one second, with M_Process after each so the
                        // form keeps handling events while the preview plays.
                        long iclr_Cntr_end = 10;
                        for (I = 1; I <= iclr_Cntr_end; I++) {
                            C_System_functions.M_Sleep(100);
                            THIS.Do.M_Process();
                        }
                        // Same file again, with 3 in place of the 0 passed before the wait.
                        C_System_functions.M_Play_audiofile(THIS.F_Dialog_sound.Obj.F_Filename, 3, -1);
                        
                    }
                    else {
                        // A cancelled dialog clears the sound path.
                        THIS.F_Edit_sound.Obj.Do.M_Set_text("");
                    }
                break;
                case "COUNT_DEC_INC":
                    switch(THIS.F_Count_dec_inc.Obj.F_Current) {
                    case "Down":
                        // Decrement never goes below 0: "5" gives "4", and "0" gives max(−1, 0) =
                        // "0". Increment has no upper limit.
                        THIS.F_Edit_count.Obj.Do.M_Set_text(AL4_system.Str(C_Sorting.M_Max1(AL4_system.Int(THIS.F_Edit_count.Obj.Do.M_Text()) - 1, 0)));
                    break;
                    case "Up":
                        THIS.F_Edit_count.Obj.Do.M_Set_text(AL4_system.Str(AL4_system.Int(THIS.F_Edit_count.Obj.Do.M_Text()) + 1));
                    break;
                    }
                break;
                case "WAIT_DEC_INC":
                    switch(THIS.F_Wait_dec_inc.Obj.F_Current) {
                    case "W_dec":
                        THIS.F_Edit_wait.Obj.Do.M_Set_text(AL4_system.Str(C_Sorting.M_Max1(AL4_system.Int(THIS.F_Edit_wait.Obj.Do.M_Text()) - 1, 0)));
                    break;
                    case "W_inc":
                        THIS.F_Edit_wait.Obj.Do.M_Set_text(AL4_system.Str(AL4_system.Int(THIS.F_Edit_wait.Obj.Do.M_Text()) + 1));
                    break;
                    }
                break;
                // Cancel falls through to the base form's click handling.
                case "CANCEL":
                    base.M_click();
                break;
                }//end switch
            }
            catch (TooDeepRecursionException exception) {
                AL4_system.Any_exception(exception);
                if (AL4_system.Recursion_counter > 1)
                    throw;
            }
            finally { AL4_system.Recursion_counter--; }
        }
        /// <summary>
        /// While the left button is held after a press in the colour box, sets one byte of the
        /// selected rule's colour from the mouse position. Other moves go to the base handler.
        /// </summary>
        public override void M_mouse_move()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            Ref_obj St_rc = C_Geometry.St_rect.New();
            Ref_obj Pt = C_Geometry.St_point.New();
            long rec = 0;
            long val = 0;
            Ref_obj Pt0 = C_Geometry.St_point.New();
            Ref_obj St_rc0 = C_Geometry.St_rect.New();
            long row = 0;
            Ref_obj Pt1 = C_Geometry.St_point.New();
            Ref_obj St_rc1 = C_Geometry.St_rect.New();
            long clr = 0;
            try {
                AL4_object.Object_assign_hard(ref St_rc, THIS.F_Paint_color.Obj.Do.M_Bounds().Obj);
                St_rc.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref Pt, THIS.Do.M_mouse().Obj);
                Pt.Ref_dec_hard();
                // F_LMB_down is set only by a button-1 press inside this box, so a drag that
                // leaves the box goes to the base handler until it comes back.
                if (C_Geometry.M_Contains(St_rc, Pt) && THIS.hard_link.Obj.F_LMB_down) {
                    rec = THIS.F_Alerts_conf.Obj.F_Selection.get_int(0);
                    if (rec < 0 || rec >= THIS.F_Monitor_.Obj.F_Alerts.Count)
                        return;
                    AL4_object.Object_assign_hard(ref Pt0, THIS.Do.M_mouse().Obj);
                    Pt0.Ref_dec_hard();
                    AL4_object.Object_assign_hard(ref St_rc0, THIS.F_Paint_color.Obj.Do.M_Bounds().Obj);
                    St_rc0.Ref_dec_hard();
                    // The horizontal position maps to 0–255 over the bar width (width − height),
                    // the same span M_paint uses. Example: left 10, width 200, height 30, x = 95
                    // gives 85 / 170 × 255 = 127.5, truncated to 127. Points over the swatch give
                    // ratios above 1 and are capped at 255.
                    val = C_Sorting.M_Min1((long)(System.Math.Truncate(AL4_system.Safe_div(Pt0.Obj.f_X - C_Geometry.M_Left(St_rc0), St_rc0.Obj.f_Width - St_rc0.Obj.f_Height) * 255)), 255);
                    AL4_object.Object_assign_hard(ref Pt1, THIS.Do.M_mouse().Obj);
                    Pt1.Ref_dec_hard();
                    AL4_object.Object_assign_hard(ref St_rc1, THIS.F_Paint_color.Obj.Do.M_Bounds().Obj);
                    St_rc1.Ref_dec_hard();
                    // The vertical position picks one of three equal bands, capped at 2. Example:
                    // 12 pixels down a 30-high box gives 1.2, so band 1, bits 8–15.
                    row = C_Sorting.M_Min1((long)(System.Math.Truncate(AL4_system.Safe_div(Pt1.Obj.f_Y - C_Geometry.M_Top(St_rc1), St_rc1.Obj.f_Height) * 3)), 2);
                    clr = THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(rec)).Obj.f_Color;
                    // Clears the chosen byte and ORs in the new value. With band 1 and 127, the
                    // result is (clr & ~65280) | (127 << 8).
                    switch(row) {
                    case 0:
                        clr = (clr & (~255)) | (val << 0);
                        break;
                    case 1:
                        clr = (clr & (~65280)) | (val << 8);
                        break;
                    case 2:
                        clr = (clr & (~16711680)) | (val << 16);
                        break;
                    }
                    // ORing −16777216L sets every bit from 24 up, so the stored long is negative;
                    // M_Get_info masks it back to 24 bits for display.
                    THIS.F_Monitor_.Obj.F_Alerts.get_obj((int)(rec)).Obj.write.f_Color = clr | -16777216L;
                    // Bars, swatch and the table's Color column all show this value, so both
                    // controls are repainted.
                    THIS.F_Paint_color.Obj.Do.M_Invalidate_all();
                    THIS.F_Alerts_conf.Obj.Do.M_Invalidate_all();
                }
                else {
                    // Without an active drag in the box, movement is left to the base form.
                    base.M_mouse_move();
                }
            }
            catch (TooDeepRecursionException exception) {
                AL4_system.Any_exception(exception);
                if (AL4_system.Recursion_counter > 1)
                    throw;
            }
            finally {
                AL4_system.Recursion_counter--;
                St_rc.Discard_struct();
                Pt.Discard_struct();
                Pt0.Discard_struct();
                St_rc0.Discard_struct();
                Pt1.Discard_struct();
                St_rc1.Discard_struct();
            }
        }
        /// <summary>
        /// Ends any colour drag, then lets the base form handle the release.
        /// </summary>
        public override void M_mouse_up()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            try {
                // Cleared before the base call, so no later move edits the colour until the next
                // press in the colour box.
                THIS.hard_link.Obj.write.F_LMB_down = false;
                base.M_mouse_up();
            }
            catch (TooDeepRecursionException exception) {
                AL4_system.Any_exception(exception);
                if (AL4_system.Recursion_counter > 1)
                    throw;
            }
            finally { AL4_system.Recursion_counter--; }
        }
        /// <summary>
        /// Releases every control reference held by the form, then the base teardown runs.
        /// </summary>
        public override void DESTRUCT()
        {
            try {
            } finally {
                // Each field is set to its type's placeholder object instead of null, so code that
                // reads these fields after teardown still finds an object.
                AL4_object.Object_assign_hard(ref THIS.F_Alerts_conf, C_Paint_table.NoneObj_C_Paint_table);
                AL4_object.Object_assign_hard(ref THIS.F_Label_1, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Edit_name, C_Edit.NoneObj_C_Edit);
                AL4_object.Object_assign_hard(ref THIS.F_Label_2, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Edit_path_masks, C_Edit.NoneObj_C_Edit);
                AL4_object.Object_assign_hard(ref THIS.F_Label_3, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Alerts_on, C_Checkbox.NoneObj_C_Checkbox);
                AL4_object.Object_assign_hard(ref THIS.F_Button_close, C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_P_Hints, C_Paintbox.NoneObj_C_Paintbox);
                // F_Operation_R is reset too, though CONSTRUCT above never assigns it.
                AL4_object.Object_assign_hard(ref THIS.F_Operation_R, C_Paint_turtle.NoneObj_C_Paint_turtle);
                AL4_object.Object_assign_hard(ref THIS.F_P_Operations, C_Paintbox.NoneObj_C_Paintbox);
                AL4_object.Object_assign_hard(ref THIS.F_Label_4, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Edit_sound, C_Edit.NoneObj_C_Edit);
                AL4_object.Object_assign_hard(ref THIS.F_Select_sound, C_Paint_turtle.NoneObj_C_Paint_turtle);
                AL4_object.Object_assign_hard(ref THIS.F_Label_5, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Edit_count, C_Edit.NoneObj_C_Edit);
                AL4_object.Object_assign_hard(ref THIS.F_Count_dec_inc, C_Paint_turtle.NoneObj_C_Paint_turtle);
                AL4_object.Object_assign_hard(ref THIS.F_Label_6, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_On, C_Checkbox.NoneObj_C_Checkbox);
                AL4_object.Object_assign_hard(ref THIS.F_Label_7, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Edit_wait, C_Edit.NoneObj_C_Edit);
                AL4_object.Object_assign_hard(ref THIS.F_Wait_dec_inc, C_Paint_turtle.NoneObj_C_Paint_turtle);
                AL4_object.Object_assign_hard(ref THIS.F_Dialog_sound, C_Dialog_file.NoneObj_C_Dialog_file);
                AL4_object.Object_assign_hard(ref THIS.F_Label_8, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Paint_color, C_Paintbox.NoneObj_C_Paintbox);
                AL4_object.Object_assign_hard(ref THIS.F_Label_9, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Edit_file_masks, C_Edit.NoneObj_C_Edit);
                AL4_object.Object_assign_hard(ref THIS.F_Paintbox_1, C_Paintbox.NoneObj_C_Paintbox);
                // The monitor link is released with Object_assign_weak, the same kind of
                // assignment used for links that point back to owners, as in the labels' F_Form_
                // above.
                AL4_object.Object_assign_weak(ref THIS.F_Monitor_, C_Monitor_files_changing.NoneObj_C_Monitor_files_changing);
                // Drops the operation rectangles; M_paint refills them on the next paint of the
                // operation box.
                THIS.F_R_op.Clear();
                // The base teardown runs last, after this form's own fields have been released.
                base.DESTRUCT();
            }
        }
    }}
