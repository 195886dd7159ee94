/*
 * Runs a duplicate-file search form. CONSTRUCT and M_after_CONSTRUCT build a folder list, a mode
 * combo, start, pause, run and cancel buttons, a progress bar and a virtual results table, and the
 * event overrides answer for those controls by their alias strings. A start or run click records
 * the mode in F_What and turns on a one-shot timer. M_timer then runs M_do_searching
 * synchronously: it walks the listed folders with M_collect_dirs, sorts the files, and groups them
 * using hashes from M_provide_hash and byte comparisons from M_same_files. Each group lands in
 * F_found as one header row followed by its member rows, and M_Get_info, M_paint_item and the
 * delete, rename and reveal handlers read those rows. The search loops and the M_disabled and
 * M_hidden_control answers share the flags F_started, F_paused, F_finished and F_cancelled.
 */
using AL4;

namespace EvviTor
{
    public class Methods_C_Search_dupes : Methods_C_Form_common
    {
        /// <summary>
        /// Casts This_obj to the form type. When no object is attached it falls back to the shared
        /// NoneObj_C_Search_dupes placeholder, so every THIS access below gets a form object
        /// instead of null.
        /// </summary>
        public C_Search_dupes THIS { get { if (This_obj == null) return C_Search_dupes.NoneObj_C_Search_dupes; else return (C_Search_dupes) This_obj; } }

        /// <summary>
        /// Binds these methods to one form instance. THIS, and through it every hard_link access in
        /// the file, reads the This_obj set here.
        /// </summary>
        public Methods_C_Search_dupes(C_Search_dupes obj_this) { This_obj = obj_this; }

        /// <summary>
        /// Sets no This_obj of its own, so THIS answers with the placeholder form until an instance
        /// is attached.
        /// </summary>
        public Methods_C_Search_dupes() : base() { }

        /// <summary>
        /// Empty hook that CONSTRUCT calls after base.CONSTRUCT and before any control of this form
        /// is created. An override can do its work ahead of the layout.
        /// </summary>
        public virtual void M_before_CONSTRUCT()
        { }

        /// <summary>
        /// Builds the whole form in a fixed order: the COL_DIRS column with the folder controls,
        /// the COL_BUTTONS column, then the COL_RESULTS column with the timer, table and progress
        /// bar. Size and caption come last, then M_after_CONSTRUCT. Because M_new_column opens a
        /// column that the following controls appear to join, moving a creation call across an
        /// M_new_column line would move that control to another column.
        /// </summary>
        public override void CONSTRUCT()
        {
            base.CONSTRUCT();
            // Every guarded method here uses this pattern. The depth check comes before the
            // increment and outside the try, so an over-deep call throws to its caller without
            // changing the counter that the finally block decrements.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            // Three sizes records, one per column that takes one. The outer finally discards all
            // three on every exit path, including the exception paths.
            Ref_obj this_sizes_col = C_Form.St_sizes_col.New(),
                    local_col_sizes = C_Form.St_sizes_col.New(),
                    local_para_sizes = C_Form.St_sizes_col.New();
            try
            {
                THIS.Do.M_before_CONSTRUCT();
                // Saves the previous F_in_construct so the inner finally can restore it. The flag
                // stays true for the whole build, M_after_CONSTRUCT included, and is put back even
                // if a step throws.
                bool temp_in_construct = ((C_Search_dupes) THIS.hard_link.Obj).F_in_construct;
                try
                {
                    ((C_Search_dupes) THIS.hard_link.Obj.write).F_in_construct = true;
                    // COL_DIRS gets a fresh sizes record with f_Label set to -90. M_column_hidden
                    // hides this column as soon as F_started becomes true.
                    AL4_object.Object_assign_hard(ref this_sizes_col, C_Form.St_sizes_col.New().Obj);
                    ((C_Form.St_sizes_col) this_sizes_col.Obj.write).f_Label = -90;
                    THIS.Do.M_new_column("COL_DIRS", 0, this_sizes_col);
                    // Labels are built by hand, unlike the other controls: New, a weak F_Form_
                    // link back to this form, alias, CONSTRUCT, then localized text item 0. The
                    // other controls come from M_New_* factories that take the form link and an
                    // alias.
                    AL4_object.Object_assign_hard(ref ((C_Search_dupes) THIS.hard_link.Obj.write).F_Label_1, C_Label.New().Obj);
                    AL4_object.Object_assign_weak(ref ((C_Label) ((C_Search_dupes) THIS.hard_link.Obj).F_Label_1.Obj.write).F_Form_, THIS.hard_link.Obj);
                    ((C_Label) ((C_Search_dupes) THIS.hard_link.Obj).F_Label_1.Obj.write).F_Alias = "LABEL_1";
                    ((C_Control) ((C_Search_dupes) THIS.hard_link.Obj).F_Label_1.Obj).Do.CONSTRUCT();
                    ((C_Label) ((C_Search_dupes) THIS.hard_link.Obj).F_Label_1.Obj).Do.M_Set_text(AL4_system.Localize_str[C_Search_dupes.First_localize_item_C_Search_dupes]);
                    // Localized item 1 is the caption of the B_ADD button. M_click answers this
                    // button by opening F_Dialog_dir and adding the chosen folder to
                    // F_Directories.
                    AL4_object.Object_assign_hard(ref ((C_Search_dupes) THIS.hard_link.Obj.write).F_B_Add, C_Button.M_New_button(THIS.hard_link, "B_ADD", AL4_system.Localize_str[1 + C_Search_dupes.First_localize_item_C_Search_dupes]).Obj);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_B_Add.Ref_dec_hard();
                    // Folder picker kept for B_ADD. Its F_Initial_path is updated after each pick,
                    // so the next pick starts from the last folder chosen.
                    AL4_object.Object_assign_hard(ref ((C_Search_dupes) THIS.hard_link.Obj.write).F_Dialog_dir, C_Dialog_dir.M_New_dialog_dir(THIS.hard_link, "DIALOG_DIR").Obj);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_Dialog_dir.Ref_dec_hard();
                    // The folder list whose entries M_do_searching walks. The false argument goes
                    // to the factory unexplained. The bottom anchor lets it stretch with the form.
                    AL4_object.Object_assign_hard(ref ((C_Search_dupes) THIS.hard_link.Obj.write).F_Directories, C_Listbox.M_New_listbox(THIS.hard_link, "DIRECTORIES", false).Obj);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_Directories.Ref_dec_hard();
                    ((C_Listbox) ((C_Search_dupes) THIS.hard_link.Obj).F_Directories.Obj).Do.M_Set_anchor_bottom(true);
                    // The order of these three items matters: M_click maps index 0, 1 and 2 to
                    // F_What 0, 1 and 2, which are the content, same-name and
                    // same-size-different-content modes of M_do_searching. M_after_CONSTRUCT
                    // replaces the texts with localized ones in the same order. SEARCH_OPTIONS,
                    // B_START, B_PAUSE and B_RUN are the four controls added to F_grayable, and
                    // they are exactly the four aliases M_disabled answers for.
                    AL4_object.Object_assign_hard(ref ((C_Search_dupes) THIS.hard_link.Obj.write).F_Search_options, C_Combo.M_New_combo(THIS.hard_link,"SEARCH_OPTIONS","Search duplications by size and content" + '\r' + '\n' + "Search same named but different by content" + '\r' + '\n' + "Search same sized but different by content").Obj);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_grayable.Add(((C_Search_dupes) THIS.hard_link.Obj).F_Search_options);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_Search_options.Ref_dec_hard();
                    // COL_BUTTONS starts from M_DEFAULT_SIZES instead of a hand-set record. The
                    // argument 4 and the following M_Set_column_controls_layout(4) are passed
                    // through as given.
                    AL4_object.Object_assign_hard(ref local_col_sizes, C_Form.M_DEFAULT_SIZES().Obj);
                    local_col_sizes.Ref_dec_hard();
                    THIS.Do.M_new_column("COL_BUTTONS", 4, local_col_sizes);
                    THIS.Do.M_Set_column_controls_layout(4);
                    // B_START goes into both F_grayable and F_can_hide. The seven controls added
                    // to F_can_hide in this method are the seven aliases that M_hidden_control
                    // answers for.
                    AL4_object.Object_assign_hard(ref ((C_Search_dupes) THIS.hard_link.Obj.write).F_B_Start, C_Button.M_New_button(THIS.hard_link, "B_START", AL4_system.Localize_str[2 + C_Search_dupes.First_localize_item_C_Search_dupes]).Obj);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_grayable.Add(((C_Search_dupes) THIS.hard_link.Obj).F_B_Start);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_B_Start.Ref_dec_hard();
                    ((C_Form) THIS.hard_link.Obj.write).F_can_hide.Add(((C_Search_dupes) THIS.hard_link.Obj).F_B_Start);
                    // B_PAUSE only sets F_paused. The search loops notice the flag at their next
                    // throttled check and idle there until it clears.
                    AL4_object.Object_assign_hard(ref ((C_Search_dupes) THIS.hard_link.Obj.write).F_B_Pause, C_Button.M_New_button(THIS.hard_link, "B_PAUSE", AL4_system.Localize_str[3 + C_Search_dupes.First_localize_item_C_Search_dupes]).Obj);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_grayable.Add(((C_Search_dupes) THIS.hard_link.Obj).F_B_Pause);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_B_Pause.Ref_dec_hard();
                    ((C_Form) THIS.hard_link.Obj.write).F_can_hide.Add(((C_Search_dupes) THIS.hard_link.Obj).F_B_Pause);
                    // B_RUN shares its click branch with B_START. During a pause it clears
                    // F_paused, and the paused loop resumes where it stopped.
                    AL4_object.Object_assign_hard(ref ((C_Search_dupes) THIS.hard_link.Obj.write).F_B_Run, C_Button.M_New_button(THIS.hard_link, "B_RUN", AL4_system.Localize_str[4 + C_Search_dupes.First_localize_item_C_Search_dupes]).Obj);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_grayable.Add(((C_Search_dupes) THIS.hard_link.Obj).F_B_Run);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_B_Run.Ref_dec_hard();
                    ((C_Form) THIS.hard_link.Obj.write).F_can_hide.Add(((C_Search_dupes) THIS.hard_link.Obj).F_B_Run);
                    // The OPTIONS button is a turtle-drawn icon. The string is passed unchanged as
                    // its drawing program, and the button is fixed at 20 by 20. A click on it
                    // opens the delete-mode menu.
                    AL4_object.Object_assign_hard(ref ((C_Search_dupes) THIS.hard_link.Obj.write).F_Options, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "OPTIONS", "" + "25 45A 30 D(5 RR10 75A 5 75A 10RR)12").Obj);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_Options.Ref_dec_hard();
                    ((C_Paint_turtle) ((C_Search_dupes) THIS.hard_link.Obj).F_Options.Obj).Do.M_Set_width(20);
                    ((C_Paint_turtle) ((C_Search_dupes) THIS.hard_link.Obj).F_Options.Obj).Do.M_Set_height(20);
                    // Hints panel with empty text. It is hidden until a search has started and is
                    // anchored to the bottom.
                    AL4_object.Object_assign_hard(ref ((C_Search_dupes) THIS.hard_link.Obj.write).F_P_Hints, C_Paintbox.M_New_paintbox(THIS.hard_link, "P_HINTS", "").Obj);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_can_hide.Add(((C_Search_dupes) THIS.hard_link.Obj).F_P_Hints);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_P_Hints.Ref_dec_hard();
                    ((C_Paintbox) ((C_Search_dupes) THIS.hard_link.Obj).F_P_Hints.Obj).Do.M_Set_anchor_bottom(true);
                    // B_CLOSE hides the form and marks the search cancelled unless it has
                    // finished.
                    AL4_object.Object_assign_hard(ref ((C_Search_dupes) THIS.hard_link.Obj.write).F_B_Close, C_Button.M_New_button(THIS.hard_link, "B_CLOSE", AL4_system.Localize_str[5 + C_Search_dupes.First_localize_item_C_Search_dupes]).Obj);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_can_hide.Add(((C_Search_dupes) THIS.hard_link.Obj).F_B_Close);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_B_Close.Ref_dec_hard();
                    // The alias is CANCEL, not B_CANCEL, so the dispatch switches match it under
                    // 'C'. M_Make_cancel is applied to this button, and its click only sets
                    // F_cancelled.
                    AL4_object.Object_assign_hard(ref ((C_Search_dupes) THIS.hard_link.Obj.write).F_B_Cancel, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4_system.Localize_str[6 + C_Search_dupes.First_localize_item_C_Search_dupes]).Obj);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_can_hide.Add(((C_Search_dupes) THIS.hard_link.Obj).F_B_Cancel);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_B_Cancel.Ref_dec_hard();
                    ((C_Button) ((C_Search_dupes) THIS.hard_link.Obj).F_B_Cancel.Obj).Do.M_Make_cancel();
                    // COL_RESULTS uses another default sizes record. M_column_hidden keeps this
                    // column hidden until F_started is true.
                    AL4_object.Object_assign_hard(ref local_para_sizes, C_Form.M_DEFAULT_SIZES().Obj);
                    local_para_sizes.Ref_dec_hard();
                    THIS.Do.M_new_column("COL_RESULTS", 0, local_para_sizes);
                    // The timer is created inactive. Only a B_START or B_RUN click activates it,
                    // and M_timer turns it off again on its first tick.
                    AL4_object.Object_assign_hard(ref ((C_Search_dupes) THIS.hard_link.Obj.write).F_Timer_running, C_Timer.M_New_timer(THIS.hard_link, "TIMER_RUNNING", 10).Obj);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_Timer_running.Ref_dec_hard();
                    ((C_Timer) ((C_Search_dupes) THIS.hard_link.Obj).F_Timer_running.Obj).Do.M_Set_active(false);
                    // Second hand-built label, with localized item 7 as its text, placed above the
                    // results table.
                    AL4_object.Object_assign_hard(ref ((C_Search_dupes) THIS.hard_link.Obj.write).F_Label_3, C_Label.New().Obj);
                    AL4_object.Object_assign_weak(ref ((C_Label) ((C_Search_dupes) THIS.hard_link.Obj).F_Label_3.Obj.write).F_Form_, THIS.hard_link.Obj);
                    ((C_Label) ((C_Search_dupes) THIS.hard_link.Obj).F_Label_3.Obj.write).F_Alias = "LABEL_3";
                    ((C_Control) ((C_Search_dupes) THIS.hard_link.Obj).F_Label_3.Obj).Do.CONSTRUCT();
                    ((C_Label) ((C_Search_dupes) THIS.hard_link.Obj).F_Label_3.Obj).Do.M_Set_text(AL4_system.Localize_str[7 + C_Search_dupes.First_localize_item_C_Search_dupes]);
                    // The English column specs here are replaced in M_after_CONSTRUCT by localized
                    // headers, where the name column is 200 wide and the path column 400.
                    AL4_object.Object_assign_hard(ref ((C_Search_dupes) THIS.hard_link.Obj.write).F_Table_found, C_Paint_table.M_New_paint_table(THIS.hard_link, "TABLE_FOUND", "VHF").Obj);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Ref_dec_hard();
                    ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).Do.M_Set_anchor_bottom(true);
                    ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).Do.M_Set_columns_from_text("" + "NN:30R" + '\r' + '\n' + "Name" + '\r' + '\n' + "Size" + '\r' + '\n' + "Path:200");
                    // The progress bar is set to 0 at each search start and only ever raised.
                    // M_hidden_control hides it once F_finished is true.
                    AL4_object.Object_assign_hard(ref ((C_Search_dupes) THIS.hard_link.Obj.write).F_Progress, C_Progress.M_New_progress(THIS.hard_link, "PROGRESS").Obj);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_can_hide.Add(((C_Search_dupes) THIS.hard_link.Obj).F_Progress);
                    ((C_Search_dupes) THIS.hard_link.Obj).F_Progress.Ref_dec_hard();
                    // The form width is 600; the two zeros pass through to M_Set_size unexplained.
                    // The caption is localized item 8.
                    THIS.Do.M_Set_size(600, 0, 0);
                    THIS.Do.M_Set_caption(AL4_system.Localize_str[8 + C_Search_dupes.First_localize_item_C_Search_dupes]);
                    // Runs inside the F_in_construct window, so theming, localized texts and
                    // positioning happen before the flag is restored.
                    THIS.Do.M_after_CONSTRUCT();
                }
                finally
                {
                    ((C_Search_dupes) THIS.hard_link.Obj.write).F_in_construct = temp_in_construct;
                }
            }
            catch (System.OutOfMemoryException e_OutOfMemoryException)
            {
                // Reports the exception. It is rethrown only when the counter, not yet
                // decremented, shows an outer guarded call below this one. At the outermost level
                // the counter reads 1 and the error is swallowed.
                AL4_system.Any_exception(e_OutOfMemoryException);
                if (AL4_system.Recursion_counter > 1) throw;
            }
            catch (TooDeepRecursionException e_TooDeepRecursionException)
            {
                AL4_system.Any_exception(e_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) throw;
            }
            finally
            {
                // Always undoes the increment from the top, then discards the three sizes records,
                // whatever happened in the try.
                AL4_system.Recursion_counter--;
                this_sizes_col.Discard_struct();
                local_col_sizes.Discard_struct();
                local_para_sizes.Discard_struct();
            }
        }

        /// <summary>
        /// Finishes the build once every control exists: themed colors, localized combo items and
        /// table headers, default mode, virtual table rows, font scaling and placement next to the
        /// main window.
        /// </summary>
        public virtual void M_after_CONSTRUCT()
        {
            // Holds the main window's bounds for the placement below. The finally discards it even
            // if a step throws.
            Ref_obj temp_rect = C_Geometry.St_rect.New();
            try
            {
                // Both colors pass through F_Main_'s theme. The background starts from a mix of
                // two fixed colors computed by C_Canvas.M_Mix.
                THIS.Do.M_Set_colors(((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(0xFF000000), ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(C_Canvas.M_Mix(0xFF00FFFF, 0xFF404040)));
                ((C_Combo) ((C_Search_dupes) THIS.hard_link.Obj).F_Search_options.Obj).Do.M_Set_items("" + AL4_system.Localize_str[9 + C_Search_dupes.First_localize_item_C_Search_dupes] + '\r' + '\n' + AL4_system.Localize_str[10 + C_Search_dupes.First_localize_item_C_Search_dupes] + '\r' + '\n' + AL4_system.Localize_str[11 + C_Search_dupes.First_localize_item_C_Search_dupes]);
                ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).Do.M_Set_columns_from_text("" + AL4_system.Localize_str[12 + C_Search_dupes.First_localize_item_C_Search_dupes] + ":30R" + '\r' + '\n' + AL4_system.Localize_str[13 + C_Search_dupes.First_localize_item_C_Search_dupes] + ":200" + '\r' + '\n' + AL4_system.Localize_str[14 + C_Search_dupes.First_localize_item_C_Search_dupes] + '\r' + '\n' + AL4_system.Localize_str[15 + C_Search_dupes.First_localize_item_C_Search_dupes] + ":400");
                ((C_Combo) ((C_Search_dupes) THIS.hard_link.Obj).F_Search_options.Obj).Do.M_Select(0);
                ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).Do.M_Set_virtual(true);
                // The same rescaling runs again on every M_activated, so font sizes follow changes
                // to the main window's F_Scale.
                THIS.Do.M_scale_fonts();
                AL4_object.Object_assign_hard(ref temp_rect, ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Bounds().Obj);
                temp_rect.Ref_dec_hard();
                // Places the form at half the main window's width from its left edge, at the same
                // top. For bounds with left 100, width 800 and top 50, the form goes to x 500, y
                // 50.
                THIS.Do.M_Set_position(C_Geometry.M_Left(temp_rect) + AL4_system.Safe_div(((C_Geometry.St_rect) temp_rect.Obj).f_Width, 2), C_Geometry.M_Top(temp_rect), 0);
            }
            finally
            {
                temp_rect.Discard_struct();
            }
        }

        /// <summary>
        /// The layout asks this for each column alias. COL_DIRS hides once a search starts, and
        /// COL_RESULTS stays hidden until then, so the form swaps from folder input to results. Any
        /// other alias gets false.
        /// </summary>
        public override bool M_column_hidden(string X_Alias)
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            bool return_value = default;
            int switch_1 = -1;
            string switch_expr_1;
            try
            {
                switch_1 = -1;
                switch_expr_1 = X_Alias;
                // Appending '\0' makes index 0 always exist. An empty alias therefore switches on
                // '\0', matches no case, and leaves switch_1 at -1, which falls through both
                // switches to the default result.
                switch ((string.Concat(switch_expr_1, '\0'))[0])
                {
                    case 'C':
                        if ("COL_DIRS" == switch_expr_1) switch_1 = 0;
                        else if ("COL_RESULTS" == switch_expr_1) switch_1 = 1;
                        break;
                }

                switch (switch_1)
                {
                case 0: 
                    return_value = ((C_Search_dupes) THIS.hard_link.Obj).F_started;
                    break;
                case 1: 
                    return_value = !((C_Search_dupes) THIS.hard_link.Obj).F_started;
                    break;
                }
            }
            catch (TooDeepRecursionException e_TooDeepRecursionException)
            {
                AL4_system.Any_exception(e_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) throw;
                return_value = false;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
            return return_value;
        }

        /// <summary>
        /// Handles the form being closed. It returns 1 after resetting the run flags, setting
        /// F_cancelled and hiding the form. If a search loop is still live below this call, it
        /// returns at its next throttled check.
        /// </summary>
        public override byte M_closing()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            byte return_value = 0;
            try
            {
                // Set before the flag changes, so the try path always returns 1. The 0 from the
                // catch is reachable only when the guard exception is swallowed.
                return_value = 1;
                ((C_Search_dupes) THIS.hard_link.Obj.write).F_started = false;
                ((C_Search_dupes) THIS.hard_link.Obj.write).F_finished = false;
                ((C_Search_dupes) THIS.hard_link.Obj.write).F_cancelled = true;
                THIS.Do.M_Hide();
                return return_value;
            }
            catch (TooDeepRecursionException e_TooDeepRecursionException)
            {
                AL4_system.Any_exception(e_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) throw;
                return 0;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }

        /// <summary>
        /// Decides the enabled state of the four controls registered in F_grayable, identified by
        /// sender alias. Any other sender gets false, which means not disabled.
        /// </summary>
        public override bool M_disabled()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            bool return_value = default;
            int switch_1 = -1;
            string switch_expr_1;
            try
            {
                switch_1 = -1;
                switch_expr_1 = THIS.Do.M_sender_alias();
                switch ((string.Concat(switch_expr_1, '\0'))[0])
                {
                    case 'B':
                        if ("B_START" == switch_expr_1) switch_1 = 1;
                        else if ("B_PAUSE" == switch_expr_1) switch_1 = 2;
                        else if ("B_RUN" == switch_expr_1) switch_1 = 3;
                        break;
                    case 'S':
                        if ("SEARCH_OPTIONS" == switch_expr_1) switch_1 = 0;
                        break;
                }

                switch (switch_1)
                {
                case 0: 
                    // The combo is locked only while a search is running. Before a start and after
                    // finishing the mode can change.
                    return_value = ((C_Search_dupes) THIS.hard_link.Obj).F_started && !((C_Search_dupes) THIS.hard_link.Obj).F_finished;
                    break;
                case 1: 
                    // Start needs at least one listed folder and is refused once a search has
                    // started. With an empty folder list it stays disabled.
                    return_value = (((C_Listbox) ((C_Search_dupes) THIS.hard_link.Obj).F_Directories.Obj).Do.M_Count() == 0 || ((C_Search_dupes) THIS.hard_link.Obj).F_started);
                    break;
                case 2: 
                    // Pause works only during an active, unpaused, unfinished run. A second pause
                    // while paused is refused.
                    return_value = (!((C_Search_dupes) THIS.hard_link.Obj).F_started || ((C_Search_dupes) THIS.hard_link.Obj).F_paused || ((C_Search_dupes) THIS.hard_link.Obj).F_finished);
                    break;
                case 3: 
                    // Run is refused while a started search is not paused, so it is usable only to
                    // resume. Before any start it is enabled but hidden by M_hidden_control.
                    return_value = ((C_Search_dupes) THIS.hard_link.Obj).F_started && !((C_Search_dupes) THIS.hard_link.Obj).F_paused;
                    break;
                }
            }
            catch (TooDeepRecursionException e_TooDeepRecursionException)
            {
                AL4_system.Any_exception(e_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) throw;
                return_value = false;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
            return return_value;
        }

        /// <summary>
        /// Dispatches button clicks by sender alias. B_START and B_RUN share one branch. An alias
        /// with no case leaves switch_1 at -1 and nothing happens.
        /// </summary>
        public override void M_click()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            int switch_1 = -1;
            string switch_expr_1;
            try
            {
                switch_1 = -1;
                switch_expr_1 = THIS.Do.M_sender_alias();
                switch ((string.Concat(switch_expr_1, '\0'))[0])
                {
                    case 'B':
                        if ("B_CLOSE" == switch_expr_1) switch_1 = 1;
                        else if ("B_ADD" == switch_expr_1) switch_1 = 2;
                        else if ("B_PAUSE" == switch_expr_1) switch_1 = 3;
                        else if (("B_START" == switch_expr_1) || ("B_RUN" == switch_expr_1)) switch_1 = 4;
                        break;
                    case 'C':
                        if ("CANCEL" == switch_expr_1) switch_1 = 5;
                        break;
                    case 'O':
                        if ("OPTIONS" == switch_expr_1) switch_1 = 0;
                        break;
                }

                switch (switch_1)
                {
                case 0: 
                    // Builds the delete-mode menu, one alias:text entry per line with a blank line
                    // between entries. The ",checked" suffix goes through M_if and is tested
                    // against F_Delete_to, so the entry for the current mode carries the mark.
                    // M_menu_item later stores the chosen mode back into F_Delete_to.
                    THIS.Do.M_popup_menu("TO_RECYCLE" + C_String_functions.M_if("RECYCLE".Equals(((C_Search_dupes) THIS.hard_link.Obj).F_Delete_to), ",checked") + ":" + AL4_system.Localize_str[16 + C_Search_dupes.First_localize_item_C_Search_dupes] + '\r' + '\n' + '\r' + '\n' + "DEL_PERMAN" + C_String_functions.M_if("PERMANENTLY".Equals(((C_Search_dupes) THIS.hard_link.Obj).F_Delete_to), ",checked") + ":" + AL4_system.Localize_str[17 + C_Search_dupes.First_localize_item_C_Search_dupes] + '\r' + '\n' + '\r' + '\n' + "DEL_WIPE" + C_String_functions.M_if("WIPE".Equals(((C_Search_dupes) THIS.hard_link.Obj).F_Delete_to), ",checked") + ":" + AL4_system.Localize_str[18 + C_Search_dupes.First_localize_item_C_Search_dupes] + '\r' + '\n' + '\r' + '\n' + "DEL_NULL" + C_String_functions.M_if("NULL".Equals(((C_Search_dupes) THIS.hard_link.Obj).F_Delete_to), ",checked") + ":" + AL4_system.Localize_str[19 + C_Search_dupes.First_localize_item_C_Search_dupes] + '\r' + '\n');
                    break;
                case 1: 
                    // Closing during an unfinished search sets F_cancelled, so a loop still
                    // running returns at its next throttled check. After a finished search the
                    // flag is left as it is.
                    if (!((C_Search_dupes) THIS.hard_link.Obj).F_finished) ((C_Search_dupes) THIS.hard_link.Obj.write).F_cancelled = true;
                    THIS.Do.M_Hide();
                    break;
                case 2: 
                    // With exactly one folder listed, the dialog opens at that folder. With zero
                    // or several, it keeps its last F_Initial_path. A confirmed pick is appended
                    // to the list and becomes the next starting path. Repeated picks of the same
                    // folder are all added, and M_collect_dirs collapses them later.
                    if (((C_Listbox) ((C_Search_dupes) THIS.hard_link.Obj).F_Directories.Obj).Do.M_Count() == 1) ((C_Dialog_dir) ((C_Search_dupes) THIS.hard_link.Obj).F_Dialog_dir.Obj.write).F_Initial_path = ((C_Listbox) ((C_Search_dupes) THIS.hard_link.Obj).F_Directories.Obj).Do.M_Get_item(0, 0);
                    if ((((C_Dialog_dir) ((C_Search_dupes) THIS.hard_link.Obj).F_Dialog_dir.Obj).Do.M_Select_dir())) {((C_Listbox) ((C_Search_dupes) THIS.hard_link.Obj).F_Directories.Obj).Do.M_Add_item(((C_Dialog_dir) ((C_Search_dupes) THIS.hard_link.Obj).F_Dialog_dir.Obj).F_Path);((C_Dialog_dir) ((C_Search_dupes) THIS.hard_link.Obj).F_Dialog_dir.Obj.write).F_Initial_path = ((C_Dialog_dir) ((C_Search_dupes) THIS.hard_link.Obj).F_Dialog_dir.Obj).F_Path;}
                    break;
                // Sets F_paused and refreshes the control states. The search loop itself keeps
                // spinning in its pause branch, processing events, until B_RUN clears the flag or
                // CANCEL sets F_cancelled.
                case 3: 
                    ((C_Search_dupes) THIS.hard_link.Obj.write).F_paused = true;
                    THIS.Do.M_Any_change();
                    break;
                // Clears the pause and cancel flags, copies the combo index into F_What, refreshes
                // the states and activates the timer. The search does not start here. M_timer runs
                // it on the next tick, so this click handler returns first.
                case 4: 
                    ((C_Search_dupes) THIS.hard_link.Obj.write).F_paused = false;
                    ((C_Search_dupes) THIS.hard_link.Obj.write).F_cancelled = false;
                    // Only indexes 0, 1 and 2 are mapped. Any other value from M_Current, such as
                    // -1, leaves F_What at its previous value.
                    switch (((C_Combo) ((C_Search_dupes) THIS.hard_link.Obj).F_Search_options.Obj).Do.M_Current())
                    {
                    case 0: 
                        ((C_Search_dupes) THIS.hard_link.Obj.write).F_What = 0;
                        break;
                    case 1: 
                        ((C_Search_dupes) THIS.hard_link.Obj.write).F_What = 1;
                        break;
                    case 2: 
                        ((C_Search_dupes) THIS.hard_link.Obj.write).F_What = 2;
                        break;
                    }
                    THIS.Do.M_Any_change();
                    ((C_Timer) ((C_Search_dupes) THIS.hard_link.Obj).F_Timer_running.Obj).Do.M_Set_active(true);
                    break;
                // Only sets F_cancelled. The running loop returns at its next throttled check, and
                // M_timer then marks the search finished.
                case 5: 
                    ((C_Search_dupes) THIS.hard_link.Obj.write).F_cancelled = true;
                    break;
                }
            }
            catch (TooDeepRecursionException e_TooDeepRecursionException)
            {
                AL4_system.Any_exception(e_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) throw;
                return;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }

        /// <summary>
        /// One-shot runner of the search. Timers other than TIMER_RUNNING go to the base handler.
        /// </summary>
        public override void M_timer()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            int switch_1 = -1;
            string switch_expr_1;
            try
            {
                switch_1 = -1;
                switch_expr_1 = THIS.Do.M_sender_alias();
                switch ((string.Concat(switch_expr_1, '\0'))[0])
                {
                    case 'T':
                        if ("TIMER_RUNNING" == switch_expr_1) switch_1 = 0;
                        break;
                }

                switch (switch_1)
                {
                // Turns the timer off first, so the long synchronous search below cannot be
                // re-entered by further ticks. When B_RUN resumes a paused search, this tick finds
                // F_started true and does nothing more.
                case 0: 
                    ((C_Timer) ((C_Search_dupes) THIS.hard_link.Obj).F_Timer_running.Obj).Do.M_Set_active(false);
                    // Only a search that has not started yet is started here. F_started stays true
                    // after the run until M_closing or M_shown clears it.
                    if (!((C_Search_dupes) THIS.hard_link.Obj).F_started)
                    {
                        // Mirrors the combo index into F_Op. Any index other than 1 or 2,
                        // including -1, gives 0.
                        switch (((C_Combo) ((C_Search_dupes) THIS.hard_link.Obj).F_Search_options.Obj).Do.M_Current())
                        {
                        case 1: 
                            ((C_Search_dupes) THIS.hard_link.Obj.write).F_Op = 1;
                            break;
                        case 2: 
                            ((C_Search_dupes) THIS.hard_link.Obj.write).F_Op = 2;
                            break;
                        default: 
                            ((C_Search_dupes) THIS.hard_link.Obj.write).F_Op = 0;
                            break;
                        }
                        ((C_Search_dupes) THIS.hard_link.Obj.write).F_started = true;
                        ((C_Search_dupes) THIS.hard_link.Obj.write).F_finished = false;
                        ((C_Progress) ((C_Search_dupes) THIS.hard_link.Obj).F_Progress.Obj).Do.M_Set_progress(0);
                        // The state refresh before the search shows the progress and run controls.
                        // The refresh after it sets F_finished, which hides them again. F_finished
                        // becomes true even when the search returned early on cancel.
                        THIS.Do.M_Any_change();
                        THIS.Do.M_do_searching();
                        ((C_Search_dupes) THIS.hard_link.Obj.write).F_finished = true;
                        THIS.Do.M_Any_change();
                    }
                    break;
                // Alias-based dispatch ends here. Any other timer alias is handed to the inherited
                // M_timer.
                default: 
                    base.M_timer();
                    break;
                }
            }
            catch (TooDeepRecursionException e_TooDeepRecursionException)
            {
                AL4_system.Any_exception(e_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) throw;
                return;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }

        /// <summary>
        /// Runs one full search in three phases: gather folders, list every non-empty file with its
        /// size, then sort and scan for groups. For each file not yet grouped, it compares the file
        /// with the files after it in sorted order until the sort key changes. Matching files get a
        /// shared group number and are appended to F_found under a header row.
        /// </summary>
        public virtual void M_do_searching()
        {
            DynAStr temp_dirs = new DynAStr();
            long i = default;
            string dir_path = "";
            DynAStr another_list = new DynAStr();
            string item = "";
            Ref_obj now_time = C_Date_time.St_date_time.New(),
                    temp_size = C_File_path.St_file_detail.New(),
                    sfItem = C_Sorted_files.St_file.New(),
                    temp_time = C_Date_time.St_date_time.New(),
                    last_group = C_Sorted_files.NoneObj_C_Sorted_files.hard_link,
                    next_hash = C_Date_time.St_date_time.New(),
                    store_found = C_Sorted_files.St_file.New(),
                    now_time2 = C_Date_time.St_date_time.New();
            long next_percentage = default, j = default;
            bool equal_names = default;
            try
            {
                // A fresh C_Sorted_files replaces the previous run's list. Sorting by names is
                // chosen only for mode 1, so that equal names sit next to each other for the name
                // comparison below.
                AL4_object.Object_assign_hard(ref ((C_Search_dupes) THIS.hard_link.Obj.write).F_files, C_Sorted_files.New().Obj);
                ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj.write).F_Sort_by_names = ((C_Search_dupes) THIS.hard_link.Obj).F_What == 1;
                ((C_Search_dupes) THIS.hard_link.Obj).F_found.Clear();
                // The range 0 to 2147483647 clears the whole list, whatever its length.
                temp_dirs.Delete_range(0, 2147483647L);
                long dirb = 0;
                long dirlast = ((C_Listbox) ((C_Search_dupes) THIS.hard_link.Obj).F_Directories.Obj).Do.M_Count() - 1;
                // The loop runs over every folder-list index from 0 to Count-1. All calls share
                // temp_dirs, and M_collect_dirs skips any folder already in it. So if a root and
                // one of its subfolders are both listed, the subfolder's own call returns at once,
                // provided the two path strings are spelled identically.
                for (dirlast++; dirb < dirlast; dirb++)
                    THIS.Do.M_collect_dirs(temp_dirs, ((C_Listbox) ((C_Search_dupes) THIS.hard_link.Obj).F_Directories.Obj).Do.M_Get_item(dirb, 0));
                // Checked once after gathering folders, since M_collect_dirs returns early on
                // cancel and leaves temp_dirs partial.
                if (((C_Search_dupes) THIS.hard_link.Obj).F_cancelled) return;

                int llast, ll;
                // Phase two lists every gathered folder. M_Trailing_slash normalizes the folder
                // path so that dir_path + item forms a full path.
                for (llast = temp_dirs.Count, ll = 0; ll < llast; ll++)
                {
                    dir_path = temp_dirs.get_str(ll);
                    dir_path = C_String_functions.M_Trailing_slash(dir_path);
                    another_list.Delete_range(0, 2147483647L);
                    C_File_path.M_Get_cat(another_list, dir_path);
                    int ilast, il;
                    for (ilast = another_list.Count, il = 0; il < ilast; il++)
                    {
                        item = another_list.get_str(il);
                        // Entries ending in the path separator are subfolders. They are skipped
                        // here because M_collect_dirs already put them in temp_dirs.
                        if (!C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(item, item.Length - 1)))
                        {
                            AL4_object.Object_assign_hard(ref now_time, C_Date_time.M_Now().Obj);
                            now_time.Ref_dec_hard();
                            // The same throttle guards every loop in this file: only when more
                            // than 100 ms separate now from F_last_time_process does the loop call
                            // M_Indicate and check the cancel flag. Below that gap each file
                            // passes without those calls.
                            if (C_Date_time.M_Milliseconds_diff(now_time, ((C_Search_dupes) THIS.hard_link.Obj).F_last_time_process) > 100)
                            {
                                ((C_Long_operation) THIS.Do.M_Long_operation().Obj).Do.M_Indicate(true);
                                if (((C_Search_dupes) THIS.hard_link.Obj).F_cancelled) return;
                            }
                            // File details are read one file at a time. f_Size is a real value and
                            // is truncated to a whole long when stored.
                            AL4_object.Object_assign_hard(ref temp_size, C_File_path.M_File_detail(dir_path + item).Obj);
                            temp_size.Ref_dec_hard();
                            // Zero-byte files are never listed, so empty files cannot form groups
                            // in any mode.
                            if (((C_File_path.St_file_detail) temp_size.Obj).f_Size > 0.0)
                            {
                                AL4_object.Object_assign_hard(ref sfItem, C_Sorted_files.St_file.New().Obj);
                                ((C_Sorted_files.St_file) sfItem.Obj.write).f_Path = dir_path + item;
                                ((C_Sorted_files.St_file) sfItem.Obj.write).f_Size = (long) System.Math.Truncate(((C_File_path.St_file_detail) temp_size.Obj).f_Size);
                                ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj.write).F_Files.Add(((Structure_any) sfItem.Obj).Clone());
                            }
                        }
                    }
                }
                ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).Do.M_Sort();
                long last = ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.Count - 1;
                // i counts across the whole sorted list. A paused tick steps i back before
                // continue, so the same file is tried again. This loop, like the inner one, holds
                // its place while paused.
                for (last++; i < last; i++)
                {
                    // Outer-loop throttle. Besides the cancel check it handles pause and progress,
                    // which the listing phase does not.
                    AL4_object.Object_assign_hard(ref temp_time, C_Date_time.M_Now().Obj);
                    temp_time.Ref_dec_hard();
                    if (C_Date_time.M_Milliseconds_diff(temp_time, ((C_Search_dupes) THIS.hard_link.Obj).F_last_time_process) > 100)
                    {
                        ((C_Long_operation) THIS.Do.M_Long_operation().Obj).Do.M_Indicate(true);
                        if (((C_Search_dupes) THIS.hard_link.Obj).F_cancelled) return;
                        if (((C_Search_dupes) THIS.hard_link.Obj).F_paused)
                        {
                            C_System_functions.M_Sleep(1);
                            THIS.Do.M_Process();
                            i--;
                            continue;
                        }
                        // Progress is the share of outer positions passed, as a whole percentage.
                        // For 200 files at i = 49: (49+1)*100/200 = 25. It is written only when it
                        // is higher than the bar's current value, so the bar never goes back.
                        next_percentage = (long) System.Math.Truncate(AL4_system.Safe_div((i + 1) * 100, ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.Count));
                        if (next_percentage > ((C_Progress) ((C_Search_dupes) THIS.hard_link.Obj).F_Progress.Obj).Do.M_Progress()) ((C_Progress) ((C_Search_dupes) THIS.hard_link.Obj).F_Progress.Obj).Do.M_Set_progress(next_percentage);
                    }
                    // A file whose f_Group is above 0 was already tagged as a match of an earlier
                    // pass and starts no pass of its own. Files still at 0 or below start one.
                    if (((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj(((int) i)).Obj).f_Group <= 0)
                    {
                        // Each pass gets a new empty group list. It stays empty, and nothing
                        // reaches F_found, unless some later file matches.
                        AL4_object.Object_assign_hard(ref last_group, C_Sorted_files.New().Obj);
                        // Hashes are cached on the file record by M_provide_hash, so file i is
                        // hashed once however many files it is compared with.
                        long a_hash = THIS.Do.M_provide_hash(i);
                        long last_j = ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.Count - 1;
                        // j scans only the files after i. Both branches below end the scan with
                        // break at the first j whose sort key differs, so only a run of adjacent
                        // files is examined.
                        for (last_j++, j = i + 1; j < last_j; j++)
                        {
                            AL4_object.Object_assign_hard(ref next_hash, C_Date_time.M_Now().Obj);
                            next_hash.Ref_dec_hard();
                            // Same throttle as the outer loop. The progress written here still
                            // uses i, so the bar does not move while one pass works through its
                            // candidates.
                            if (C_Date_time.M_Milliseconds_diff(next_hash, ((C_Search_dupes) THIS.hard_link.Obj).F_last_time_process) > 100)
                            {
                                ((C_Long_operation) THIS.Do.M_Long_operation().Obj).Do.M_Indicate(true);
                                if (((C_Search_dupes) THIS.hard_link.Obj).F_cancelled) return;
                                if (((C_Search_dupes) THIS.hard_link.Obj).F_paused)
                                {
                                    C_System_functions.M_Sleep(1);
                                    THIS.Do.M_Process();
                                    // Stepping j back before continue makes the loop's j++ land on
                                    // the same j. After resuming, that comparison is made again
                                    // instead of being skipped.
                                    j--;
                                    continue;
                                }
                                next_percentage = (long) System.Math.Truncate(AL4_system.Safe_div((i + 1) * 100, ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.Count));
                                if (next_percentage > ((C_Progress) ((C_Search_dupes) THIS.hard_link.Obj).F_Progress.Obj).Do.M_Progress()) ((C_Progress) ((C_Search_dupes) THIS.hard_link.Obj).F_Progress.Obj).Do.M_Set_progress(next_percentage);
                            }
                            // Mode 1 groups files whose names match but whose contents differ.
                            // Modes 0 and 2 both work within a run of equal sizes.
                            if (((C_Search_dupes) THIS.hard_link.Obj).F_What == 1)
                            {
                                // Names are compared lowercased, so a case-only difference still
                                // counts as the same name. The first differing name ends the pass,
                                // which relies on the name sort chosen for this mode.
                                if (!C_String_functions.M_Lower(C_File_path.M_Extract_file_name(((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj((int) j).Obj).f_Path)).Equals(C_String_functions.M_Lower(C_File_path.M_Extract_file_name(((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj((int) i).Obj).f_Path)))) break;
                                // A hash mismatch alone is enough to group. M_same_files is called
                                // only when the hashes agree, to rule out byte-identical copies,
                                // and those are left out of the group.
                                equal_names = a_hash == THIS.Do.M_provide_hash(j);
                                if (!equal_names || !THIS.Do.M_same_files(i, j))
                                {
                                    // The first match opens the group. M_start_group assigns the
                                    // next group number and adds file i first, so every group
                                    // holds i plus at least one other file.
                                    if (((C_Sorted_files) last_group.Obj).F_Files.Count == 0) THIS.Do.M_start_group(i, last_group);
                                    ((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj((int) j).Obj.write).f_Group = ((C_Search_dupes) THIS.hard_link.Obj).F_last_group;
                                    ((C_Sorted_files) last_group.Obj.write).F_Files.Add(((Structure_any) ((Structure_any) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj((int) j).Obj).Clone().Obj).Clone());
                                }
                            }
                            else
                            {
                                // Sizes are compared as exact whole bytes. The first different
                                // size ends the pass.
                                if (((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj((int) i).Obj).f_Size != ((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj((int) j).Obj).f_Size) break;
                                // Mode 0 is the true duplicate search: equal size, equal hash,
                                // then equal bytes. The cheap hash test comes first so that
                                // M_same_files reads both files only when the hashes agree.
                                if (((C_Search_dupes) THIS.hard_link.Obj).F_What == 0)
                                {
                                    if (a_hash != THIS.Do.M_provide_hash(j)) continue;
                                    if (!THIS.Do.M_same_files(i, j)) continue;
                                }
                                else
                                {
                                    // Mode 2 inverts the test. Equal-size files that are
                                    // byte-identical are skipped, and files that differ are
                                    // grouped with i.
                                    equal_names = a_hash == THIS.Do.M_provide_hash(j);
                                    if (equal_names && THIS.Do.M_same_files(i, j)) continue;
                                }
                                // Each match gets the current F_last_group number on its record in
                                // F_files, which keeps it out of later outer passes. A copy of the
                                // record goes into this pass's group list.
                                if (((C_Sorted_files) last_group.Obj).F_Files.Count == 0) THIS.Do.M_start_group(i, last_group);
                                ((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj((int) j).Obj.write).f_Group = ((C_Search_dupes) THIS.hard_link.Obj).F_last_group;
                                ((C_Sorted_files) last_group.Obj.write).F_Files.Add(((Structure_any) ((Structure_any) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj((int) j).Obj).Clone().Obj).Clone());
                            }
                        }
                        // A non-empty group is sorted, then written to F_found as a header row
                        // followed by its member rows. Group numbers rise by one per group, so
                        // F_found holds blocks in the order they were found.
                        if (((C_Sorted_files) last_group.Obj).F_Files.Count != 0)
                        {
                            ((C_Sorted_files) last_group.Obj).Do.M_Sort();
                            // The header record is a new St_file with only f_Group set. Its path
                            // is left unset, and M_Get_info, M_paint_item and the selection,
                            // delete and rename handlers treat a row with an empty path as a
                            // header.
                            AL4_object.Object_assign_hard(ref store_found, C_Sorted_files.St_file.New().Obj);
                            ((C_Sorted_files.St_file) store_found.Obj.write).f_Group = ((C_Search_dupes) THIS.hard_link.Obj).F_last_group;
                            ((C_Search_dupes) THIS.hard_link.Obj.write).F_found.Add(((Structure_any) store_found.Obj).Clone());
                            // Members are copied in their sorted order right after the header, so
                            // M_group_start and M_group_end can find a block by scanning for a
                            // change in f_Group.
                            long m_last = ((C_Sorted_files) last_group.Obj).F_Files.Count - 1, m = 0;
                            for (m_last++; m < m_last; m++)
                                ((C_Search_dupes) THIS.hard_link.Obj.write).F_found.Add(((Structure_any) ((Structure_any) ((C_Sorted_files) last_group.Obj).F_Files.get_obj((int) m).Obj).Clone().Obj).Clone());
                            AL4_object.Object_assign_hard(ref now_time2, C_Date_time.M_Now().Obj);
                            now_time2.Ref_dec_hard();
                            // The table's row count is refreshed during the scan only under the
                            // 100 ms throttle. The call after the loop always sets the final
                            // count.
                            if (C_Date_time.M_Milliseconds_diff(now_time2, ((C_Search_dupes) THIS.hard_link.Obj).F_last_time_process) > 100) ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).Do.M_Set_lines_count(((C_Search_dupes) THIS.hard_link.Obj).F_found.Count);
                        }
                    }
                }
                ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).Do.M_Set_lines_count(((C_Search_dupes) THIS.hard_link.Obj).F_found.Count);
                // The count includes header rows. Two groups of two files each give six rows, and
                // six is the number shown in the message below.
                if (((C_Search_dupes) THIS.hard_link.Obj).F_found.Count == 0)
                {
                    THIS.Do.M_message(AL4_system.Localize_str[20 + C_Search_dupes.First_localize_item_C_Search_dupes]);
                }
                else
                {
                    // Reports the F_found row count between localized items 21 and 22 when at
                    // least one group was found.
                    THIS.Do.M_message(AL4_system.Localize_str[21 + C_Search_dupes.First_localize_item_C_Search_dupes] + " " + AL4_system.Str(((C_Search_dupes) THIS.hard_link.Obj).F_found.Count) + " " + AL4_system.Localize_str[22 + C_Search_dupes.First_localize_item_C_Search_dupes]);
                }
            }
            catch (System.OutOfMemoryException e_OutOfMemoryException)
            {
                AL4_system.Any_exception(e_OutOfMemoryException);
                if (AL4_system.Recursion_counter > 1) throw;
                return;
            }
            finally
            {
                // Runs on every exit, including the early returns on cancel. The two lists are
                // cleared and the struct records discarded. last_group is a reference, so it is
                // released with Ref_dec_hard instead of being discarded.
                temp_dirs.Clear();
                another_list.Clear();
                now_time.Discard_struct();
                temp_size.Discard_struct();
                sfItem.Discard_struct();
                temp_time.Discard_struct();
                last_group.Ref_dec_hard();
                next_hash.Discard_struct();
                store_found.Discard_struct();
                now_time2.Discard_struct();
            }
        }

        /// <summary>
        /// Opens a new group for file X_i. It adds 1 to F_last_group, writes the new number onto
        /// the file's record in F_files and appends a copy to X_group. Callers call it only while
        /// X_group is still empty, so file i becomes its first member.
        /// </summary>
        public virtual void M_start_group(long X_i, AL4.Ref_obj X_group)
        {
            try
            {
                ((C_Search_dupes) THIS.hard_link.Obj.write).F_last_group = ((C_Search_dupes) THIS.hard_link.Obj).F_last_group + 1;
                ((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj(((int) X_i)).Obj.write).f_Group = ((C_Search_dupes) THIS.hard_link.Obj).F_last_group;
                ((C_Sorted_files) X_group.Obj.write).F_Files.Add(((Structure_any) ((Structure_any) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj(((int) X_i)).Obj).Clone().Obj).Clone());
            }
            catch (System.OutOfMemoryException e_OutOfMemoryException)
            {
                AL4_system.Any_exception(e_OutOfMemoryException);
                if (AL4_system.Recursion_counter > 1) throw;
            }
        }

        /// <summary>
        /// Adds X_dir and, recursively, every subfolder under it to X_dd, depth first. Each nested
        /// call passes through the recursion guard, so a tree deeper than Max_recursion_deep throws
        /// TooDeepRecursionException up through the calls, and the outermost catch swallows it.
        /// </summary>
        public virtual void M_collect_dirs(AL4.ArrayStr X_dd, string X_dir)
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            DynAStr dir_list = new DynAStr();
            string item = "";
            Ref_obj now_time = C_Date_time.St_date_time.New();
            try
            {
                // Stops on a folder already collected, which also guards against a second walk of
                // overlapping roots. It also stops on a folder whose slashed path matches the
                // like_str pattern for a drive's $RECYCLE.BIN folder, so that folder's contents
                // are never searched.
                if (X_dd.IndexOf(X_dir) >= 0 || AL4_system.like_str(C_String_functions.M_Trailing_slash(X_dir), "?:\\$RECYCLE.BIN\\")) return;
                // The folder is added before its children are listed. A cancel during the listing
                // therefore still leaves it in X_dd.
                X_dd.Add(X_dir);
                dir_list.Delete_range(0, 2147483647L);
                C_File_path.M_Get_cat(dir_list, X_dir);
                int llast, ll;
                for (llast = dir_list.Count, ll = 0; ll < llast; ll++)
                {
                    item = dir_list.get_str(ll);
                    AL4_object.Object_assign_hard(ref now_time, C_Date_time.M_Now().Obj);
                    now_time.Ref_dec_hard();
                    if (C_Date_time.M_Milliseconds_diff(now_time, ((C_Search_dupes) THIS.hard_link.Obj).F_last_time_process) > 100)
                    {
                        ((C_Long_operation) THIS.Do.M_Long_operation().Obj).Do.M_Indicate(true);
                        if (((C_Search_dupes) THIS.hard_link.Obj).F_cancelled) return;
                    }
                    // Only entries ending in the path separator recurse. The child path is X_dir +
                    // item, so the separator on the item keeps the child path well-formed.
                    if (C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(item, item.Length - 1)))
                        THIS.Do.M_collect_dirs(X_dd, X_dir + item);
                }
            }
            catch (System.OutOfMemoryException e_OutOfMemoryException)
            {
                AL4_system.Any_exception(e_OutOfMemoryException);
                if (AL4_system.Recursion_counter > 1) throw;
            }
            catch (TooDeepRecursionException e_TooDeepRecursionException)
            {
                AL4_system.Any_exception(e_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) throw;
            }
            finally
            {
                AL4_system.Recursion_counter--;
                dir_list.Clear();
                now_time.Discard_struct();
            }
        }

        /// <summary>
        /// Returns the hash of file X_i in F_files, computing it with M_calculate_hash on first use
        /// and storing it in f_Hash. Zero means not yet computed, so a file whose hash itself comes
        /// out as 0 is rehashed on every call.
        /// </summary>
        public virtual long M_provide_hash(long X_i)
        {
            long return_value = default;
            if (((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj(((int) X_i)).Obj).f_Hash == 0)
            {
                ((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj(((int) X_i)).Obj.write).f_Hash = C_Search_dupes.M_calculate_hash(((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj(((int) X_i)).Obj).f_Path);
            }
            return_value = ((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj(((int) X_i)).Obj).f_Hash;
            return return_value;
        }

        /// <summary>
        /// Reports whether files X_i and X_j have identical bytes. It returns false on the first
        /// difference in stream size, a short read or a differing byte, and true only after every
        /// chunk matches.
        /// </summary>
        public virtual bool M_same_files(long X_i, long X_j)
        {
            bool return_value = default;
            DynAByte temp_stream = new DynAByte(),
                another_stream = new DynAByte();
            Ref_obj temp_file = C_File_stream.NoneObj_C_File_stream.hard_link,
                another_file = C_File_stream.NoneObj_C_File_stream.hard_link,
                avail = C_Long_int.St_long.New(),
                another_avail = C_Long_int.St_long.New();
            long index = default, offset = default;
            byte a_byte = default;
            try
            {
                temp_stream.Delete_range(0, 2147483647L);
                another_stream.Delete_range(0, 2147483647L);
                AL4_object.Object_assign_hard(ref temp_file, C_File_stream.M_Anyway_read_file_stream(((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj(((int) X_i)).Obj).f_Path).Obj);
                temp_file.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref another_file, C_File_stream.M_Anyway_read_file_stream(((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj(((int) X_j)).Obj).f_Path).Obj);
                another_file.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref avail, ((C_File_stream) temp_file.Obj).Do.M_Size().Obj);
                avail.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref another_avail, ((C_File_stream) another_file.Obj).Do.M_Size().Obj);
                another_avail.Ref_dec_hard();
                // Compares the sizes of the opened streams, not the stored f_Size. Mode 1 compares
                // files without a size check, so two same-named files of different lengths stop
                // here.
                if ((long) System.Math.Truncate(C_Long_int.M_To_real(avail)) != (long) System.Math.Truncate(C_Long_int.M_To_real(another_avail)))
                {
                    return return_value;
                }
                // The chunk count is the size in whole mebibytes, plus one from the last++. A
                // 2621440-byte file gives 2 from the division and three passes: two full
                // 1048576-byte chunks and a last chunk of 524288 bytes. An exact 1048576-byte file
                // makes a second pass of 0 bytes, which reads nothing and compares nothing.
                long last = AL4_system.Safe_div_int(((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj(((int) X_i)).Obj).f_Size, 1024 * 1024), i = 0;
                for (last++; i < last; i++)
                {
                    index = i * 1024 * 1024;
                    offset = 1024 * 1024;
                    // The last chunk is shortened to the bytes remaining after index, so no read
                    // goes past f_Size of file i.
                    if (index + offset > ((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj(((int) X_i)).Obj).f_Size) offset = ((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj(((int) X_i)).Obj).f_Size - index;
                    ((C_File_stream) temp_file.Obj).Do.M_Load_bytes(temp_stream, offset);
                    // A short read logs the path of the file that failed and returns false.
                    // Unreadable files are never reported as equal.
                    if (temp_stream.Count != offset)
                    {
                        AL4_system.Write("problem reading " + ((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj(((int) X_i)).Obj).f_Path + '\r' + '\n');
                        return return_value;
                    }
                    ((C_File_stream) another_file.Obj).Do.M_Load_bytes(another_stream, offset);
                    if (another_stream.Count != offset)
                    {
                        AL4_system.Write("problem reading " + ((C_Sorted_files.St_file) ((C_Sorted_files) ((C_Search_dupes) THIS.hard_link.Obj).F_files.Obj).F_Files.get_obj(((int) X_j)).Obj).f_Path + '\r' + '\n');
                        return return_value;
                    }
                    // M_Load_bytes appears to fill each buffer with the next chunk, so both
                    // streams advance in step and byte li of one chunk is compared with byte li of
                    // the other.
                    int llast = temp_stream.Count, li = 0;
                    for (; li < llast; li++)
                    {
                        a_byte = temp_stream.get_byte(li);
                        if (a_byte != another_stream.get_byte(li)) return return_value;
                    }
                }
                // Reached only after every chunk has been read in full on both sides and compared
                // with no difference.
                return_value = true;
                return return_value;
            }
            finally
            {
                temp_stream.Clear();
                another_stream.Clear();
                temp_file.Ref_dec_hard();
                another_file.Ref_dec_hard();
                avail.Discard_struct();
                another_avail.Discard_struct();
            }
        }

        /// <summary>
        /// Supplies the cell texts for one row of the virtual results table. Other senders go to
        /// the inherited handler.
        /// </summary>
        public override void M_Get_info()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            long i = default;
            Ref_obj temp_record = C_Sorted_files.St_file.New();
            try
            {
                if (THIS.Do.M_sender().Obj != ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj)
                {
                    base.M_Get_info();
                    return;
                }
                // A negative item index means there is no row to fill, and the method returns
                // before touching F_found.
                if (((C_Paint_table.St_drawing_item) ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).F_Drawing.Obj).f_Item < 0) return;
                i = ((C_Paint_table.St_drawing_item) ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).F_Drawing.Obj).f_Item;
                // Works on a clone of the F_found record, so building the texts cannot change the
                // stored row.
                AL4_object.Object_assign_hard(ref temp_record, ((Structure_any) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) i)).Obj).Clone().Obj);
                // The four cells follow the column order: row number i+1, file name, size (blank
                // when it is 0, as on header rows), and folder path.
                temp_record.Ref_dec_hard();
                ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj.write).F_Current_row.Add(AL4_system.Str(i + 1));
                ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj.write).F_Current_row.Add(C_File_path.M_Extract_file_name(((C_Sorted_files.St_file) temp_record.Obj).f_Path));
                ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj.write).F_Current_row.Add(C_String_functions.M_if((((C_Sorted_files.St_file) temp_record.Obj).f_Size > 0), AL4_system.Str(((C_Sorted_files.St_file) temp_record.Obj).f_Size)));
                ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj.write).F_Current_row.Add(C_File_path.M_Extract_path(((C_Sorted_files.St_file) temp_record.Obj).f_Path));
            }
            catch (System.OutOfMemoryException e_OutOfMemoryException)
            {
                AL4_system.Any_exception(e_OutOfMemoryException);
                if (AL4_system.Recursion_counter > 1) throw;
                return;
            }
            catch (TooDeepRecursionException e_TooDeepRecursionException)
            {
                AL4_system.Any_exception(e_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) throw;
                return;
            }
            finally
            {
                AL4_system.Recursion_counter--;
                temp_record.Discard_struct();
            }
        }

        /// <summary>
        /// Styles each results-table row before it is drawn. File rows get colors and bold only. A
        /// header row that starts a new group gets a 4-pixel band drawn across its top. Other
        /// senders go to the inherited painter.
        /// </summary>
        public override void M_paint_item()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            Ref_obj temp_canvas =  C_Canvas.NoneObj_C_Canvas.hard_link,
                    temp_rect = C_Geometry.St_rect.New(),
                    temp_R = C_Geometry.St_rect.New();
            long i = default;
            try
            {
                int switch_1 = -1;
                string switch_expr_1;
                switch_1 = -1;
                switch_expr_1 = THIS.Do.M_sender_alias();
                switch ((string.Concat(switch_expr_1, '\0'))[0])
                {
                    case 'T':
                        if ("TABLE_FOUND" == switch_expr_1) switch_1 = 0;
                        break;
                }

                switch (switch_1)
                {
                case 0: 
                    // Takes a reference to the table's canvas, released in the finally. Color and
                    // font changes below apply to the row being drawn.
                    AL4_object.Object_assign_hard(ref temp_canvas, ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).F_Canvas.Obj);
                    i = ((C_Paint_table.St_drawing_item) ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).F_Drawing.Obj).f_Item;
                    // Only file rows, those with a non-empty path, take this branch. Header rows
                    // fall through to the band drawing below.
                    if (i >= 0 && !"".Equals(((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) i)).Obj).f_Path))
                    {
                        ((C_Canvas) temp_canvas.Obj.write).F_Background = ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Unique_color(C_File_path.M_Extract_path(((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) i)).Obj).f_Path));
                        ((C_Canvas) temp_canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(0xFF000000);
                        ((C_Font) ((C_Canvas) temp_canvas.Obj).F_Font.Obj.write).F_Bold = false;
                        // The background follows the row's folder, so files from the same folder
                        // share a background color. The text color comes from the lowercased
                        // extension without its leading dot, or from the path itself when it ends
                        // in the separator.
                        if (C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) i)).Obj).f_Path, ((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) i)).Obj).f_Path.Length - 1)))
                        {((C_Canvas) temp_canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Unique_color(((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) i)).Obj).f_Path);}
                        else
                        {((C_Canvas) temp_canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Color_by_ext(C_String_functions.M_Remove_starting(C_String_functions.M_Lower(C_File_path.M_Ext(((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) i)).Obj).f_Path)), "."));}
                        // Rows in the table's selection are drawn bold. Bold was reset to false
                        // above, so rows that are not selected never keep it from an earlier row.
                        if (((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).F_Selection.IndexOf(i) >= 0) ((C_Font) ((C_Canvas) temp_canvas.Obj).F_Font.Obj.write).F_Bold = true;
                        // Returns before the band code, so file rows never get the group band.
                        return;
                    }
                    // Compares with row i - 1; row 0, which has no row before it, is the first
                    // header. Only header rows with an empty path reach this point.
                    if (i == 0 || i > 0 && ((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) i)).Obj).f_Group != ((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) (i - 1))).Obj).f_Group)
                    {
                        // Copies the drawing rectangle, then draws a rectangle of that width and 4
                        // pixels high at its top-left corner.
                        AL4_object.Object_assign_hard(ref temp_rect, ((Structure_any) ((C_Paint_table.St_drawing_item) ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).F_Drawing.Obj).f_Rect.Obj).Clone().Obj);
                        temp_rect.Ref_dec_hard();
                        // The foreground is saved before switching to the band color. The inner
                        // finally restores it even if drawing throws, so later rows keep their own
                        // colors.
                        long temp_foreground = ((C_Canvas) temp_canvas.Obj).F_Foreground;
                        try
                        {
                            ((C_Canvas) temp_canvas.Obj.write).F_Foreground = 0xFF800000;
                            AL4_object.Object_assign_hard(ref temp_R, C_Geometry.St_rect.New().Obj);
                            AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) temp_R.Obj.write).f_Loc, C_Geometry.M_Pt(C_Geometry.M_Left(temp_rect), C_Geometry.M_Top(temp_rect)).Obj);
                            ((C_Geometry.St_rect) temp_R.Obj).f_Loc.Ref_dec_hard();
                            ((C_Geometry.St_rect) temp_R.Obj.write).f_Width = ((C_Geometry.St_rect) temp_rect.Obj).f_Width;
                            ((C_Geometry.St_rect) temp_R.Obj.write).f_Height = 4;
                            ((C_Canvas) temp_canvas.Obj).Do.M_Rect(temp_R);
                        }
                        finally
                        {
                            ((C_Canvas) temp_canvas.Obj.write).F_Foreground = temp_foreground;
                        }
                    }
                    break;
                default: 
                    base.M_paint_item();
                    break;
                }
            }
            catch (TooDeepRecursionException e_TooDeepRecursionException)
            {
                AL4_system.Any_exception(e_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) throw;
                return;
            }
            finally
            {
                AL4_system.Recursion_counter--;
                temp_canvas.Ref_dec_hard();
                temp_rect.Discard_struct();
                temp_R.Discard_struct();
            }
        }

        /// <summary>
        /// When a file row in the results table is selected, it shows that file in the main window.
        /// It finds or opens a tab for the file's folder, then selects the file's entry and scrolls
        /// to it. Selections in the folder list or the mode combo do nothing here.
        /// </summary>
        public override void M_selection_change()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            string full_name = "";
            long mix_panel = default, counting_panel = default;
            Ref_obj temp_dir = C_Directory.NoneObj_C_Directory.hard_link;
            string naming = "";
            try
            {
                int switch_1 = -1;
                string switch_expr_1;
                switch_1 = -1;
                switch_expr_1 = THIS.Do.M_sender_alias();
                switch ((string.Concat(switch_expr_1, '\0'))[0])
                {
                    case 'D':
                        if ("DIRECTORIES" == switch_expr_1) switch_1 = 0;
                        break;
                    case 'S':
                        if ("SEARCH_OPTIONS" == switch_expr_1) switch_1 = 0;
                        break;
                    case 'T':
                        if ("TABLE_FOUND" == switch_expr_1) switch_1 = 1;
                        break;
                }

                switch (switch_1)
                {
                case 1: 
                    // Reads the first selected row. A header row has an empty path and returns at
                    // once.
                    full_name = ((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).F_Selection.get_int(0))).Obj).f_Path;
                    if ("".Equals(full_name)) return;
                    mix_panel = -1;
                    // The current tab is tried first. If it already shows the file's folder, the
                    // loop below breaks on its first check without switching tabs.
                    if (C_File_path.M_Extract_path(full_name).Equals(((C_Directory) AL4_system.As_obj(((C_Paint_tabs) ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.get_obj(((int) ((C_Paint_tabs) ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Current_tab)), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Path))
                        mix_panel = ((C_Paint_tabs) ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Current_tab;
                    // Otherwise every tab is tried in order. The first tab whose directory path
                    // equals the file's folder exactly is selected. Tabs that do not hold a
                    // directory come back as the placeholder and are skipped by Is_none.
                    long temp_Add_target3 = ((C_Paint_tabs) ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).Do.M_Count() - 1;
                    for (temp_Add_target3++; counting_panel < temp_Add_target3; counting_panel++)
                    {
                        if (mix_panel >= 0) break;
                        AL4_object.Object_assign_hard(ref temp_dir, AL4_system.As_obj(((C_Paint_tabs) ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.get_obj(((int) counting_panel)), C_Directory.NoneObj_C_Directory.hard_link).Obj);
                        if (!AL4_system.Is_none(temp_dir) && C_File_path.M_Extract_path(full_name).Equals(((C_Directory) temp_dir.Obj).F_Path))
                        {
                            mix_panel = counting_panel;
                            ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Select_tab(counting_panel);
                            break;
                        }
                    }
                    // No tab shows that folder, so M_Open_dir is called with the folder and true.
                    // The tab that is current afterwards is used.
                    if (mix_panel < 0)
                    {
                        ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Open_dir(C_File_path.M_Extract_path(full_name), true);
                        mix_panel = ((C_Paint_tabs) ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Current_tab;
                    }
                    AL4_object.Object_assign_hard(ref temp_dir, AL4_system.As_obj(((C_Paint_tabs) ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.get_obj(((int) mix_panel)), C_Directory.NoneObj_C_Directory.hard_link).Obj);
                    naming = C_File_path.M_Extract_file_name(full_name);
                    // First searches the filtered view. counting_panel is reused here as an index
                    // into F_Cat. On a name match the selection becomes that single entry, and the
                    // filtered position is scrolled into view.
                    int filter_last = ((C_Directory) temp_dir.Obj).F_Filtered.Count, filter_exam = 0;
                    for (; filter_exam < filter_last; filter_exam++)
                    {
                        counting_panel = ((C_Directory) temp_dir.Obj).F_Filtered.get_int(filter_exam);
                        if (naming.Equals(((C_Directory) temp_dir.Obj).F_Cat.get_str(((int) counting_panel))))
                        {
                            ((C_Directory) temp_dir.Obj).F_Selected.Clear();
                            ((C_Directory) temp_dir.Obj.write).F_Selected.Add(counting_panel);
                            ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Make_line_visible(filter_exam);
                            ((C_Paint_table) ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).F_Editor.Obj).Do.M_Invalidate_all();
                            return;
                        }
                    }
                    ((C_Directory) temp_dir.Obj).Do.M_Activate_filters("");
                    // The filtered view did not hold the file, so M_Activate_filters runs with an
                    // empty string. The directory object is fetched again from the same tab before
                    // the full listing is searched.
                    AL4_object.Object_assign_hard(ref temp_dir, AL4_system.As_obj(((C_Paint_tabs) ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.get_obj(((int) mix_panel)), C_Directory.NoneObj_C_Directory.hard_link).Obj);
                    naming = C_File_path.M_Extract_file_name(full_name);
                    // Searches the full listing. Here the position scrolled into view is the F_Cat
                    // index itself. If no entry matches, the name is handed to M_Want_select.
                    long group_last = ((C_Directory) temp_dir.Obj).F_Cat.Count - 1, group_exam = 0;
                    for (group_last++; group_exam < group_last; group_exam++)
                    {
                        if (naming.Equals(((C_Directory) temp_dir.Obj).F_Cat.get_str(((int) group_exam))))
                        {
                            ((C_Directory) temp_dir.Obj).F_Selected.Clear();
                            ((C_Directory) temp_dir.Obj.write).F_Selected.Add(group_exam);
                            ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Make_line_visible(group_exam);
                            ((C_Paint_table) ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).F_Editor.Obj).Do.M_Invalidate_all();
                            return;
                        }
                    }
                    ((C_Directory) temp_dir.Obj).Do.M_Want_select(naming);
                    break;
                // Folder-list and combo selection changes are handled by doing nothing, unlike
                // unknown aliases, which also do nothing but through a switch_1 of -1.
                case 0: 
                    break;
                }
            }
            catch (System.OutOfMemoryException e_OutOfMemoryException)
            {
                AL4_system.Any_exception(e_OutOfMemoryException);
                if (AL4_system.Recursion_counter > 1) throw;
                return;
            }
            catch (TooDeepRecursionException e_TooDeepRecursionException)
            {
                AL4_system.Any_exception(e_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) throw;
                return;
            }
            finally
            {
                AL4_system.Recursion_counter--;
                temp_dir.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Decides visibility for the seven controls registered in F_can_hide. Before a start, the
        /// hints panel, Run, Pause and Cancel are hidden. During a run, Start and Close are hidden
        /// and the rest show. Once finished, Run, Pause, Cancel and the progress bar hide, and
        /// Start and Close return.
        /// </summary>
        public override bool M_hidden_control()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            bool return_value = default;
            int switch_1 = -1;
            string switch_expr_1;
            try
            {
                switch_1 = -1;
                switch_expr_1 = THIS.Do.M_sender_alias();
                switch ((string.Concat(switch_expr_1, '\0'))[0])
                {
                    case 'B':
                        if ("B_START" == switch_expr_1) switch_1 = 1;
                        else if ("B_RUN" == switch_expr_1) switch_1 = 2;
                        else if ("B_PAUSE" == switch_expr_1) switch_1 = 3;
                        else if ("B_CLOSE" == switch_expr_1) switch_1 = 6;
                        break;
                    case 'C':
                        if ("CANCEL" == switch_expr_1) switch_1 = 5;
                        break;
                    case 'P':
                        if ("P_HINTS" == switch_expr_1) switch_1 = 0;
                        else if ("PROGRESS" == switch_expr_1) switch_1 = 4;
                        break;
                }

                switch (switch_1)
                {
                case 0: 
                    // The hints panel shows only once a search has started, and stays visible
                    // after it finishes.
                    return_value = !((C_Search_dupes) THIS.hard_link.Obj).F_started;
                    break;
                case 1: 
                    // Start is hidden only during a run, so it returns once F_finished is set.
                    return_value = ((C_Search_dupes) THIS.hard_link.Obj).F_started && !((C_Search_dupes) THIS.hard_link.Obj).F_finished;
                    break;
                case 2: 
                    // Run, Pause and Cancel share the rule: visible only while a started search
                    // has not finished.
                    return_value = (!((C_Search_dupes) THIS.hard_link.Obj).F_started || ((C_Search_dupes) THIS.hard_link.Obj).F_finished);
                    break;
                case 3: 
                    return_value = (!((C_Search_dupes) THIS.hard_link.Obj).F_started || ((C_Search_dupes) THIS.hard_link.Obj).F_finished);
                    break;
                case 4: 
                    // The progress bar depends on F_finished alone, so it is also visible before
                    // the first start, while F_finished is still false.
                    return_value = ((C_Search_dupes) THIS.hard_link.Obj).F_finished;
                    break;
                case 5: 
                    return_value = (!((C_Search_dupes) THIS.hard_link.Obj).F_started || ((C_Search_dupes) THIS.hard_link.Obj).F_finished);
                    break;
                case 6: 
                    // Close is hidden exactly when Start is, during a run.
                    return_value = (!((C_Search_dupes) THIS.hard_link.Obj).F_finished && ((C_Search_dupes) THIS.hard_link.Obj).F_started);
                    break;
                }
            }
            catch (TooDeepRecursionException e_TooDeepRecursionException)
            {
                AL4_system.Any_exception(e_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) throw;
                return_value = false;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
            return return_value;
        }

        /// <summary>
        /// Each time the form is shown, F_started is cleared and the table is emptied. The folder
        /// column shows again and the results column hides. F_found itself is kept until the next
        /// search clears it.
        /// </summary>
        public override void M_shown()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            try
            {
                base.M_shown();
                ((C_Search_dupes) THIS.hard_link.Obj.write).F_started = false;
                ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).Do.M_Set_lines_count(0);
            }
            catch (TooDeepRecursionException e_TooDeepRecursionException)
            {
                AL4_system.Any_exception(e_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) throw;
                return;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }

        /// <summary>
        /// Opens a context menu on mouse button code 2. The folder list gets an exclude entry, and
        /// the results table gets delete and rename entries. The chosen alias comes back through
        /// M_menu_item.
        /// </summary>
        public override void M_mouse_up()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            int switch_1 = -1;
            string switch_expr_1;
            try
            {
                // Any other button code returns before the sender is even examined.
                if (THIS.Do.M_mouse_button() != 2) return;
                switch_1 = -1;
                switch_expr_1 = THIS.Do.M_sender_alias();
                switch ((string.Concat(switch_expr_1, '\0'))[0])
                {
                    case 'D':
                        if ("DIRECTORIES" == switch_expr_1) switch_1 = 0;
                        break;
                    case 'T':
                        if ("TABLE_FOUND" == switch_expr_1) switch_1 = 1;
                        break;
                }

                switch (switch_1)
                {
                case 0: 
                    // Without a current entry in the folder list there is nothing to exclude, so
                    // no menu is shown.
                    if (((C_Listbox) ((C_Search_dupes) THIS.hard_link.Obj).F_Directories.Obj).Do.M_Current() < 0) return;
                    THIS.Do.M_popup_menu("EXCLUDE_DIR:" + AL4_system.Localize_str[23 + C_Search_dupes.First_localize_item_C_Search_dupes]);
                    break;
                case 1: 
                    if (((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).F_Selection.Count == 0) return;
                    // The entries are shown only when at least one table row is selected. Each
                    // entry carries its text, a tab and a key label. Both actions work on the
                    // first selected row.
                    THIS.Do.M_popup_menu("DEL:" + AL4_system.Localize_str[24 + C_Search_dupes.First_localize_item_C_Search_dupes] + '\t' + "DELETE" + '\r' + '\n' + "REN:" + AL4_system.Localize_str[25 + C_Search_dupes.First_localize_item_C_Search_dupes] + '\t' + "F2" + '\r' + '\n');
                    break;
                }
            }
            catch (TooDeepRecursionException e_TooDeepRecursionException)
            {
                AL4_system.Any_exception(e_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) throw;
                return;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }

        /// <summary>
        /// Acts on the alias of the chosen popup-menu entry, stored in F_menu_alias. It covers the
        /// folder exclude entry, delete and rename on the table, and the four delete-mode entries
        /// of the OPTIONS menu.
        /// </summary>
        public override void M_menu_item()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            int switch_1 = -1;
            string switch_expr_1;
            try
            {
                switch_1 = -1;
                switch_expr_1 = ((C_Search_dupes) THIS.hard_link.Obj).F_menu_alias;
                switch ((string.Concat(switch_expr_1, '\0'))[0])
                {
                    case 'D':
                        if ("DEL" == switch_expr_1) switch_1 = 1;
                        else if ("DEL_PERMAN" == switch_expr_1) switch_1 = 4;
                        else if ("DEL_WIPE" == switch_expr_1) switch_1 = 5;
                        else if ("DEL_NULL" == switch_expr_1) switch_1 = 6;
                        break;
                    case 'E':
                        if ("EXCLUDE_DIR" == switch_expr_1) switch_1 = 0;
                        break;
                    case 'R':
                        if ("REN" == switch_expr_1) switch_1 = 2;
                        break;
                    case 'T':
                        if ("TO_RECYCLE" == switch_expr_1) switch_1 = 3;
                        break;
                }

                switch (switch_1)
                {
                // Removes the current folder-list entry. Folders already searched are unaffected,
                // and the entry is only left out of the next search.
                case 0: 
                    ((C_Listbox) ((C_Search_dupes) THIS.hard_link.Obj).F_Directories.Obj).Do.M_Delete_item(((C_Listbox) ((C_Search_dupes) THIS.hard_link.Obj).F_Directories.Obj).Do.M_Current());
                    break;
                case 1: 
                    THIS.Do.M_delete_file();
                    break;
                case 2: 
                    THIS.Do.M_rename_file();
                    break;
                case 3: 
                    ((C_Search_dupes) THIS.hard_link.Obj.write).F_Delete_to = "RECYCLE";
                    break;
                case 4: 
                    ((C_Search_dupes) THIS.hard_link.Obj.write).F_Delete_to = "PERMANENTLY";
                    break;
                case 5: 
                    ((C_Search_dupes) THIS.hard_link.Obj.write).F_Delete_to = "WIPE";
                    break;
                case 6: 
                    ((C_Search_dupes) THIS.hard_link.Obj.write).F_Delete_to = "NULL";
                    break;
                }
            }
            catch (TooDeepRecursionException e_TooDeepRecursionException)
            {
                AL4_system.Any_exception(e_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) throw;
                return;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }

        /// <summary>
        /// Disposes of the first selected file in the way F_Delete_to says, then updates F_found. A
        /// group left with a single file is removed whole, header included. Otherwise only the
        /// selected row is removed, and the table is refreshed.
        /// </summary>
        public virtual void M_delete_file()
        {
            string the_name = "";
            long first = default, last = default;
            long pre_erase_i = default;
            try
            {
                the_name = ((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).F_Selection.get_int(0))).Obj).f_Path;
                // Header rows have an empty path, so selecting one makes this a no-op.
                if ("".Equals(the_name)) return;
                int switch_1 = -1;
                string switch_expr_1;
                switch_1 = -1;
                switch_expr_1 = ((C_Search_dupes) THIS.hard_link.Obj).F_Delete_to;
                switch ((string.Concat(switch_expr_1, '\0'))[0])
                {
                    case 'R':
                        if ("RECYCLE" == switch_expr_1) switch_1 = 0;
                        break;
                    case 'N':
                        if ("NULL" == switch_expr_1) switch_1 = 3;
                        break;
                    case 'P':
                        if ("PERMANENTLY" == switch_expr_1) switch_1 = 1;
                        break;
                    case 'W':
                        if ("WIPE" == switch_expr_1) switch_1 = 2;
                        break;
                }

                // An F_Delete_to value matching none of the four modes leaves switch_1 at -1.
                // Nothing is done to the file, and the existence check below then returns.
                switch (switch_1)
                {
                case 0: 
                    C_File_path.M_Recycle_file(the_name);
                    break;
                case 1: 
                    C_File_path.M_Delete_file(the_name);
                    break;
                case 2: 
                    THIS.Do.M_Wipe_file(the_name);
                    C_File_path.M_Delete_file(the_name);
                    break;
                case 3: 
                    C_Search_dupes.M_Null_file(the_name);
                    break;
                }
                // For every mode except NULL, a file that still exists means the removal did not
                // happen, and F_found is left untouched. For NULL the check is skipped, so the row
                // is removed whatever M_Null_file left on disk.
                if (!"NULL".Equals(((C_Search_dupes) THIS.hard_link.Obj).F_Delete_to) && C_File_path.M_Exists(the_name))
                {
                    return;
                }
                // first is the group's header row and last its final member, since the header
                // carries the same group number. For rows 0 (header), 1 and 2 of one group,
                // selecting row 1 gives first 0 and last 2.
                first = THIS.Do.M_group_start(((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).F_Selection.get_int(0));
                last = THIS.Do.M_group_end(((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).F_Selection.get_int(0));
                // A difference of 2 or less means the header plus at most two files. Removing one
                // file would leave no pair, so the whole block goes. Larger groups lose only the
                // selected row.
                if (last - first <= 2)
                {
                    // Deletes from last down to first, so each Del_struc removes a row not yet
                    // shifted by an earlier removal. For first 0 and last 2 the order is 2, 1, 0.
                    long i_last = last, i = first - 1;
                    pre_erase_i = i_last;
                    for (; pre_erase_i > i; pre_erase_i--)
                    {
                        ((C_Search_dupes) THIS.hard_link.Obj).F_found.Del_struc(((int) pre_erase_i));
                    }
                }
                else
                {
                    ((C_Search_dupes) THIS.hard_link.Obj).F_found.Del_struc(((int) ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).F_Selection.get_int(0)));
                }
                ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).Do.M_Set_lines_count(((C_Search_dupes) THIS.hard_link.Obj).F_found.Count);
                // If the old selected index now lies past the end, the selection moves to the new
                // last row, or is cleared when F_found is empty. Then M_Notify_sel_change is
                // called. A selection still in range is kept and now points at whatever row moved
                // into it.
                if (((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).F_Selection.get_int(0) >= ((C_Search_dupes) THIS.hard_link.Obj).F_found.Count)
                {
                    ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).F_Selection.Clear();
                    if (((C_Search_dupes) THIS.hard_link.Obj).F_found.Count > 0) ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj.write).F_Selection.Add(((C_Search_dupes) THIS.hard_link.Obj).F_found.Count - 1);
                    C_Form.M_Notify_sel_change(THIS.hard_link);
                }
                ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).Do.M_Invalidate_all();
            }
            catch (System.OutOfMemoryException e_OutOfMemoryException)
            {
                AL4_system.Any_exception(e_OutOfMemoryException);
                if (AL4_system.Recursion_counter > 1) throw;
            }
        }

        /// <summary>
        /// Passes the path and this form's link to C_Delete.M_Wipe_file. M_delete_file deletes the
        /// file after this returns.
        /// </summary>
        public virtual void M_Wipe_file(string X_Path)
        {
            C_Delete.M_Wipe_file(X_Path, THIS.hard_link);
        }

        /// <summary>
        /// Walks back from X_from to the first row carrying X_from's group number. If no earlier
        /// row has another number, return_value stays at its default 0, the list's first row. With
        /// group 1 in rows 0 to 2 and group 2 in rows 3 to 5, X_from 5 checks rows 4 and 3, stops
        /// at row 2 and returns 3.
        /// </summary>
        public virtual long M_group_start(long X_from)
        {
            long return_value = default;
            long i = default;
            long i_last = X_from - 1, i_post_last = 0;
            // --i_post_last makes the bound -1, so the loop checks rows X_from-1 down to 0. For
            // X_from 0 the loop does not run at all.
            for (--i_post_last, i = i_last; i > i_post_last; i--)
            {
                if (((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) i)).Obj).f_Group != ((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) X_from)).Obj).f_Group)
                {
                    return_value = i + 1;
                    return return_value;
                }
            }
            return return_value;
        }

        /// <summary>
        /// Walks forwards to the last row of X_from's group. It returns the last row of the list
        /// if no later row belongs to another group.
        /// </summary>
        public virtual long M_group_end(long X_from)
        {
            long return_value = default;
            long i = default;
            // The loop starts at the row after X_from and stops at F_found.Count. For the last row
            // the loop does not run, and the fallback below returns that same row.
            long i_last = X_from + 1, i_post_last = ((C_Search_dupes) THIS.hard_link.Obj).F_found.Count;
            for (i = i_last; i < i_post_last; i++)
            {
                if (((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) i)).Obj).f_Group != ((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) X_from)).Obj).f_Group)
                {
                    return_value = i - 1;
                    return return_value;
                }
            }
            return_value = i_post_last - 1;
            return return_value;
        }

        /// <summary>
        /// Renames the first selected file through the rename dialog. F_found is updated only after
        /// the old path is confirmed gone. Cancelling the dialog, or a rename that leaves the old
        /// file in place, changes nothing in the list.
        /// </summary>
        public virtual void M_rename_file()
        {
            long i = default;
            Ref_obj temp_do_ren = C_Rename.NoneObj_C_Rename.hard_link;
            try
            {
                // The dialog is a fresh C_Rename. It gets weak links to this form's main window
                // and screen and is constructed before its path and single file name are filled
                // in.
                i = ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).F_Selection.get_int(0);
                AL4_object.Object_assign_hard(ref temp_do_ren, C_Rename.New().Obj);
                AL4_object.Object_assign_weak(ref ((C_Rename) temp_do_ren.Obj.write).F_Main_, ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj);
                AL4_object.Object_assign_weak(ref ((C_Rename) temp_do_ren.Obj.write).F_Screen_, ((C_Search_dupes) THIS.hard_link.Obj).F_Screen_.Obj);
                ((C_Rename) temp_do_ren.Obj).Do.CONSTRUCT();
                ((C_Rename) temp_do_ren.Obj.write).F_Path = C_File_path.M_Extract_path(((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) i)).Obj).f_Path);
                ((C_Rename) temp_do_ren.Obj.write).F_Files.Add(C_File_path.M_Extract_file_name(((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) i)).Obj).f_Path));
                // Anything other than the exact result "OK" counts as cancelled.
                if (!"OK".Equals(((C_Rename) temp_do_ren.Obj).Do.M_Show_modal(THIS.hard_link))) return;
                // The new full path is the dialog's F_Path joined with its first F_Rename entry.
                // The same concatenation is stored in the record below.
                C_File_path.M_Rename(((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) i)).Obj).f_Path, ((C_Rename) temp_do_ren.Obj).F_Path + ((C_Rename) temp_do_ren.Obj).F_Rename.get_str(0));
                // If the old path still exists, the rename is taken as failed and the row keeps
                // its old path.
                if (C_File_path.M_Exists(((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) i)).Obj).f_Path)) return;
                ((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) i)).Obj.write).f_Path = ((C_Rename) temp_do_ren.Obj).F_Path + ((C_Rename) temp_do_ren.Obj).F_Rename.get_str(0);
                ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).Do.M_Invalidate_all();
            }
            catch (System.OutOfMemoryException e_OutOfMemoryException)
            {
                AL4_system.Any_exception(e_OutOfMemoryException);
                if (AL4_system.Recursion_counter > 1) throw;
            }
            finally
            {
                temp_do_ren.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Gives keyboard access to the same actions as the menus. Special key code 46 on the
        /// folder list removes the current entry. On a table with a selection, 46 runs
        /// M_delete_file and 113 runs M_rename_file.
        /// </summary>
        public override byte M_key_down()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            try
            {
                byte return_value = 0;
                // The folder-list branch also needs a current entry. For the table branch, an
                // empty selection keeps delete and rename from reading row 0 of a selection list
                // that holds nothing.
                if (THIS.Do.M_sender().Obj == ((C_Search_dupes) THIS.hard_link.Obj).F_Directories.Obj && ((C_Listbox) ((C_Search_dupes) THIS.hard_link.Obj).F_Directories.Obj).Do.M_Current() >= 0 && ((C_Form.St_key_info) ((C_Search_dupes) THIS.hard_link.Obj).F_Key.Obj).f_Special == 46L) ((C_Listbox) ((C_Search_dupes) THIS.hard_link.Obj).F_Directories.Obj).Do.M_Delete_item(((C_Listbox) ((C_Search_dupes) THIS.hard_link.Obj).F_Directories.Obj).Do.M_Current());
                else if (THIS.Do.M_sender().Obj == ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj && ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).F_Selection.Count > 0)
                {
                    switch (((C_Form.St_key_info) ((C_Search_dupes) THIS.hard_link.Obj).F_Key.Obj).f_Special)
                    {
                    case 46: 
                        THIS.Do.M_delete_file();
                        break;
                    case 113: 
                        THIS.Do.M_rename_file();
                        break;
                    }
                }
                // Returns 0 whether or not a key was handled.
                return return_value;
            }
            catch (TooDeepRecursionException e_TooDeepRecursionException)
            {
                AL4_system.Any_exception(e_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) throw;
                return 0;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }

        /// <summary>
        /// Sets every child control's font size to 10 times the main window's F_Scale, so an
        /// F_Scale of 1.5 gives size 15. The same reference variable holds each child in turn and
        /// is released once in the finally.
        /// </summary>
        public virtual void M_scale_fonts()
        {
            Ref_obj temp_ctrl = C_Control.NoneObj_C_Control.hard_link;
            try
            {
                int llast = ((C_Search_dupes) THIS.hard_link.Obj).F_Child.Count, ll = 0;
                for (; ll < llast; ll++)
                {
                    AL4_object.Object_assign_hard(ref temp_ctrl, ((C_Search_dupes) THIS.hard_link.Obj).F_Child.get_obj(ll).Obj);
                    ((C_Control) temp_ctrl.Obj).Do.M_Set_font_size(10 * ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).F_Scale);
                }
            }
            finally
            {
                temp_ctrl.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Runs the inherited activation first, then rescales fonts, so each activation picks up
        /// the current F_Scale.
        /// </summary>
        public override void M_activated()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            try
            {
                base.M_activated();
                THIS.Do.M_scale_fonts();
            }
            catch (TooDeepRecursionException e_TooDeepRecursionException)
            {
                AL4_system.Any_exception(e_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) throw;
                return;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }

        /// <summary>
        /// Double-clicking a results-table row launches the first selected file, with the working
        /// folder set to the file's folder. The previous working folder is restored afterwards.
        /// Header rows are not filtered out here.
        /// </summary>
        public override void M_mouse_double_click()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            string record_path = "";
            string first_cwd = "";
            Ref_obj temp_process = C_Process.NoneObj_C_Process.hard_link;
            try
            {
                if (THIS.Do.M_sender().Obj != ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj) return;
                record_path = ((C_Sorted_files.St_file) ((C_Search_dupes) THIS.hard_link.Obj).F_found.get_obj(((int) ((C_Paint_table) ((C_Search_dupes) THIS.hard_link.Obj).F_Table_found.Obj).F_Selection.get_int(0))).Obj).f_Path;
                // The current working folder is saved before switching, so the call after M_Create
                // can put it back.
                first_cwd = C_System_functions.M_Get_working_dir();
                C_System_functions.M_Set_working_dir(C_File_path.M_Extract_path(record_path));
                // F_Handle_unfinished_torrent_files is a space-separated list. Padding both the
                // list and the lowercased extension with spaces makes only whole entries match:
                // for a list "aa bb", " bb " matches but " b " does not. On a match, the extension
                // is stripped before launching.
                if (!"".Equals(((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).F_Handle_unfinished_torrent_files) && (" " + ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).F_Handle_unfinished_torrent_files + " ").IndexOf(" " + C_String_functions.M_Lower(C_File_path.M_Ext(record_path)) + " ") >= 0) record_path = C_File_path.M_Change_ext(record_path, "");
                // The process is created with an empty argument string and true. The reference is
                // dropped at once and again in the finally.
                AL4_object.Object_assign_hard(ref temp_process, C_Process.M_Create(record_path, "", true).Obj);
                temp_process.Ref_dec_hard();
                C_System_functions.M_Set_working_dir(first_cwd);
            }
            catch (TooDeepRecursionException e_TooDeepRecursionException)
            {
                AL4_system.Any_exception(e_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) throw;
                return;
            }
            finally
            {
                AL4_system.Recursion_counter--;
                temp_process.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Hands the message dialog to the main window's M_Decorate_ask_message_dialog1, so this
        /// form's dialogs are decorated by the main window's decoration code.
        /// </summary>
        public override void M_decorate_ask_message_dialog(AL4.Ref_obj X_d)
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            try
            {
                ((C_Color_commander) ((C_Search_dupes) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Decorate_ask_message_dialog1(X_d);
            }
            catch (TooDeepRecursionException e_TooDeepRecursionException)
            {
                AL4_system.Any_exception(e_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) throw;
                return;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }

        /// <summary>
        /// Releases what the form holds before the inherited teardown. The main window link is
        /// reset weakly, every control field and F_files are set to their placeholder objects,
        /// F_found is cleared and the timestamp record is discarded. All of it sits in a finally so
        /// it runs in full.
        /// </summary>
        public override void DESTRUCT()
        {
            try
            { }
            finally
            {
                // F_Main_ was never owned here, so it is reset through the weak assignment. The
                // controls below were stored by hard assignment and are replaced the same way.
                AL4_object.Object_assign_weak(ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander);
                AL4_object.Object_assign_hard(ref THIS.F_Label_1, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Directories, C_Listbox.NoneObj_C_Listbox);
                AL4_object.Object_assign_hard(ref THIS.F_Search_options, C_Combo.NoneObj_C_Combo);
                AL4_object.Object_assign_hard(ref THIS.F_Label_3, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Table_found, C_Paint_table.NoneObj_C_Paint_table);
                AL4_object.Object_assign_hard(ref THIS.F_Progress, C_Progress.NoneObj_C_Progress);
                AL4_object.Object_assign_hard(ref THIS.F_B_Pause, C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_B_Run, C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_B_Cancel, C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_Timer_running, C_Timer.NoneObj_C_Timer);
                AL4_object.Object_assign_hard(ref THIS.F_Dialog_dir, C_Dialog_dir.NoneObj_C_Dialog_dir);
                AL4_object.Object_assign_hard(ref THIS.F_P_Hints, C_Paintbox.NoneObj_C_Paintbox);
                AL4_object.Object_assign_hard(ref THIS.F_B_Close, C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_B_Start, C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_B_Add, C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_Options, C_Paint_turtle.NoneObj_C_Paint_turtle);
                AL4_object.Object_assign_hard(ref THIS.F_files, C_Sorted_files.NoneObj_C_Sorted_files);
                // F_found holds copied records, not controls, so clearing it is enough to drop
                // them.
                THIS.F_found.Clear();
                THIS.F_last_time_process.Discard_struct();
                // The inherited DESTRUCT runs last, after every field of this form has been reset.
                base.DESTRUCT();
            }
        }
    }
}
