/*
 * Handles the find dialog's controls. M_after_CONSTRUCT positions the window against the main
 * window and fills the combos and result-table columns from localized strings. M_disabled and
 * M_hidden_control answer per-control enable and visibility queries keyed by the sender alias.
 * M_shown loads saved translation options and rescales fonts, M_click dispatches button and switch
 * actions, and M_Save_translations writes back what M_shown reads. Form state lives on the C_Find
 * object behind THIS.hard_link: it is read through Form_self and assigned through Form_self_write.
 * The overrides share AL4_system.Recursion_counter, raising it on entry and lowering it in
 * finally.
 */
using System;
using AL4;

namespace EvviTor
{
    public partial class Methods_C_Find : Methods_C_Form_common
    {
        /// <summary>
        /// Read view of the form object behind THIS.hard_link; the cast goes through object so it
        /// compiles regardless of the declared type of Obj.
        /// </summary>
        private C_Find Form_self
        {
            get { return (C_Find)(object)THIS.hard_link.Obj; }
        }

        /// <summary>
        /// Write view of the same form object, taken through Obj.write; every field assignment in
        /// this file goes through it, while reads use Form_self.
        /// </summary>
        private C_Find Form_self_write
        {
            get { return (C_Find)(object)THIS.hard_link.Obj.write; }
        }

        /// <summary>
        /// Main window object linked from the form's F_Main_ field; it supplies the bounds, scale
        /// factor, session colors and themed colors used below.
        /// </summary>
        private C_Color_commander Main_commander
        {
            get { return (C_Color_commander)(object)Form_self.F_Main_.Obj; }
        }

        /// <summary>
        /// Unchecked cast of a link's target through object; a target of another type fails with
        /// InvalidCastException, per C# cast rules.
        /// </summary>
        private static T Object_of<T>(Ref_obj link)
        {
            return (T)(object)link.Obj;
        }

        /// <summary>
        /// Runs once after construction: it places the window, sets the caption and label, and
        /// loads combo items and table columns. It releases the temporary rectangle in finally even
        /// if one of these calls throws.
        /// </summary>
        public virtual void M_after_CONSTRUCT()
        {
            Ref_obj A_rect = C_Geometry.St_rect.New();
            string S_comp_under = "";
            try
            {
                // The main window's bounds are stored into A_rect, and the following Ref_dec_hard
                // drops one hard count; the same assign-then-decrement pairing recurs after the
                // config, bitmap and measurement calls in this file.
                AL4_object.Object_assign_hard(ref A_rect, Main_commander.Do.M_Bounds().Obj);
                A_rect.Ref_dec_hard();
                // Left is the main window's left plus half its width, and top is its top minus a
                // third of its height, clamped at 0. Example: left 100, top 60, width 800, height
                // 600 gives left 500 and top max(60 − 200, 0) = 0.
                THIS.Do.M_Set_position(
                    C_Geometry.M_Left(A_rect) + AL4_system.Safe_div(Object_of<C_Geometry.St_rect>(A_rect).f_Width, 2d),
                    C_Sorting.M_Maximum_of_two_values(
                        C_Geometry.M_Top(A_rect) - AL4_system.Safe_div(Object_of<C_Geometry.St_rect>(A_rect).f_Height, 3d), 0d),
                    0);

                // Localized strings are addressed as offsets from
                // C_Find.First_localize_item_C_Find; this method uses offsets 13 through 34.
                THIS.Do.M_Set_caption(AL4_system.Localize_str[13 + C_Find.First_localize_item_C_Find]);
                Object_of<C_Label>(Form_self.F_Label_file_like).Do.M_Set_text(C_Find.M_Where_file_name_like());

                Main_commander.Do.M_Set_colors_by_session(THIS.hard_link, 0xFF808000L);

                // Combo items are passed as one string separated by CR LF. Index 0 matters
                // elsewhere: the OK check tests the path as a directory only at index 0, and
                // BROWSE and PATH_SEARCH_IN are hidden at any other index. The third entry is
                // appended only when M_Is_windows is true.
                S_comp_under = AL4_system.Localize_str[14 + C_Find.First_localize_item_C_Find] + '\r' +
                    '\n' + AL4_system.Localize_str[15 + C_Find.First_localize_item_C_Find];
                if (Main_commander.Do.M_Is_windows())
                {
                    S_comp_under = S_comp_under + '\r' +
                        '\n' + AL4_system.Localize_str[16 + C_Find.First_localize_item_C_Find];
                }
                Object_of<C_Combo>(Form_self.F_Search_in).Do.M_Set_items(S_comp_under);

                // Seven date entries. DATE_TO is enabled only when the current index is above 1,
                // and YEAR_SELECT is shown only when the last entry (index 6 here) is selected, so
                // their order must stay in step with M_disabled and M_hidden_control.
                Object_of<C_Combo>(Form_self.F_Date_from).Do.M_Set_items(
                    AL4_system.Localize_str[17 + C_Find.First_localize_item_C_Find] + '\r' +
                    '\n' + AL4_system.Localize_str[18 + C_Find.First_localize_item_C_Find] + '\r' +
                    '\n' + AL4_system.Localize_str[19 + C_Find.First_localize_item_C_Find] + '\r' +
                    '\n' + AL4_system.Localize_str[20 + C_Find.First_localize_item_C_Find] + '\r' +
                    '\n' + AL4_system.Localize_str[21 + C_Find.First_localize_item_C_Find] + '\r' +
                    '\n' + AL4_system.Localize_str[22 + C_Find.First_localize_item_C_Find] + '\r' +
                    '\n' + AL4_system.Localize_str[23 + C_Find.First_localize_item_C_Find]);

                Object_of<C_Combo>(Form_self.F_Direction).Do.M_Set_items(
                    AL4_system.Localize_str[24 + C_Find.First_localize_item_C_Find] + '\r' +
                    '\n' + AL4_system.Localize_str[25 + C_Find.First_localize_item_C_Find] + '\r' +
                    '\n' + AL4_system.Localize_str[26 + C_Find.First_localize_item_C_Find] + '\r' +
                    '\n' + AL4_system.Localize_str[27 + C_Find.First_localize_item_C_Find] + '\r' +
                    '\n' + AL4_system.Localize_str[28 + C_Find.First_localize_item_C_Find] + '\r' +
                    '\n' + AL4_system.Localize_str[29 + C_Find.First_localize_item_C_Find] + '\r' +
                    '\n' + AL4_system.Localize_str[30 + C_Find.First_localize_item_C_Find]);

                // Four result columns with widths 200, 250, 100 and 70; the last column passes 2
                // as the middle argument where the others pass 0. The table is switched to virtual
                // mode only after all columns exist.
                Object_of<C_Paint_table>(Form_self.F_Paint_found).Do.M_Add_column(
                    AL4_system.Localize_str[31 + C_Find.First_localize_item_C_Find], 0, 200d);
                Object_of<C_Paint_table>(Form_self.F_Paint_found).Do.M_Add_column(
                    AL4_system.Localize_str[32 + C_Find.First_localize_item_C_Find], 0, 250d);
                Object_of<C_Paint_table>(Form_self.F_Paint_found).Do.M_Add_column(
                    AL4_system.Localize_str[33 + C_Find.First_localize_item_C_Find], 0, 100d);
                Object_of<C_Paint_table>(Form_self.F_Paint_found).Do.M_Add_column(
                    AL4_system.Localize_str[34 + C_Find.First_localize_item_C_Find], 2, 70d);
                Object_of<C_Paint_table>(Form_self.F_Paint_found).Do.M_Set_virtual(true);

                // Both size-related combos start on their first entry.
                Object_of<C_Combo>(Form_self.F_Combo_sign).Do.M_Select(0L);
                Object_of<C_Combo>(Form_self.F_Size_to_check).Do.M_Select(0L);
            }
            finally
            {
                A_rect.Discard_struct();
            }
        }

        /// <summary>
        /// Returns true when the control named by the sender alias should be disabled; any alias
        /// not listed returns false, so it stays enabled.
        /// </summary>
        public override bool M_disabled()
        {
            // Recursion guard shared with the other overrides: too deep throws before the counter
            // is raised, and the finally block lowers it again on every exit path.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            bool MV_result = false;
            try
            {
                switch (THIS.Do.M_sender_alias())
                {
                    case "COMBO_SIGN":
                    case "SIZE_TO_CHECK":
                        MV_result = !Object_of<C_Checkbox>(Form_self.F_And_size).Do.M_Checked();
                        break;
                    case "RESET":
                        MV_result = Form_self.F_in_search;
                        break;
                    // Because && binds tighter than ||, OK is disabled when a search is running,
                    // when the first search-in entry is chosen and the path is not a directory,
                    // when the file name pattern is empty, or when "containing text" is checked
                    // with an empty text pattern.
                    case "OK":
                        MV_result = Form_self.F_in_search;
                        MV_result = MV_result || Object_of<C_Combo>(Form_self.F_Search_in).Do.M_Current() == 0L
                            && !C_Path_is_dir.M_Path_is_dir(Object_of<C_Edit>(Form_self.F_Path_search_in).Do.M_Text());
                        MV_result = MV_result || "".Equals(Object_of<C_Edit>(Form_self.F_File_name_pattern).Do.M_Text());
                        MV_result = MV_result || Object_of<C_Checkbox>(Form_self.F_Containing_text).Do.M_Checked()
                            && "".Equals(Object_of<C_Edit>(Form_self.F_Text_pattern).Do.M_Text());
                        // A checked "containing text" with a non-blank trimmed pattern overrides
                        // all earlier conditions and enables OK. A whitespace-only pattern passes
                        // the untrimmed empty test above but not this one, so it leaves the
                        // earlier result in place.
                        if (Object_of<C_Checkbox>(Form_self.F_Containing_text).Do.M_Checked()
                            && !"".Equals(C_String_functions.M_Trim(Object_of<C_Edit>(Form_self.F_Text_pattern).Do.M_Text())))
                        {
                            MV_result = false;
                        }
                        break;
                    // Cancel is enabled only while a search runs, the reverse of RESET and OK.
                    case "CANCEL":
                        MV_result = !Form_self.F_in_search;
                        break;
                    case "BROWSE":
                    case "PATH_SEARCH_IN":
                        MV_result = Form_self.F_in_search;
                        break;
                    // The date-from combo and its joining label follow the And_date checkbox.
                    case "DATE_FROM":
                    case "LABEL_AND":
                        MV_result = !Object_of<C_Checkbox>(Form_self.F_And_date).Do.M_Checked();
                        break;
                    case "DATE_TO":
                        // DATE_TO needs And_date checked and a date-from index of 2 or more.
                        // Example: index 1 gives !(1 > 1) = true, so it stays disabled.
                        MV_result = !Object_of<C_Checkbox>(Form_self.F_And_date).Do.M_Checked()
                            || !(Object_of<C_Combo>(Form_self.F_Date_from).Do.M_Current() > 1L);
                        break;
                    case "TEXT_PATTERN":
                        MV_result = !Object_of<C_Checkbox>(Form_self.F_Containing_text).Do.M_Checked();
                        break;
                }
                return MV_result;
            }
            catch (TooDeepRecursionException Ref_Exception)
            {
                AL4_system.Any_exception(Ref_Exception);
                // The counter still includes this call here, since finally runs afterwards, so a
                // value above 1 means an outer handler is active and the exception is rethrown to
                // it. Only the outermost call swallows it and returns false.
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                return false;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }

        /// <summary>
        /// Returns true when the control named by the sender alias should be hidden; unlisted
        /// aliases stay visible.
        /// </summary>
        public override bool M_hidden_control()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            bool MV_result = false;
            try
            {
                switch (THIS.Do.M_sender_alias())
                {
                    case "YEAR_SELECT":
                        // YEAR_SELECT is hidden unless the selected index is the last one (Count −
                        // 1). Example: with 7 items it shows only at index 6; this branch uses
                        // M_Selected where the others use M_Current.
                        MV_result = Object_of<C_Combo>(Form_self.F_Date_from).Do.M_Selected()
                            < Object_of<C_Combo>(Form_self.F_Date_from).Do.M_Count() - 1L;
                        break;
                    case "BROWSE":
                    case "PATH_SEARCH_IN":
                        // The path edit and its browse button are visible only while the first
                        // search-in entry is current.
                        MV_result = !(Object_of<C_Combo>(Form_self.F_Search_in).Do.M_Current() == 0L);
                        break;
                }
                return MV_result;
            }
            catch (TooDeepRecursionException Ref_Exception)
            {
                AL4_system.Any_exception(Ref_Exception);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                return false;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }

        /// <summary>
        /// Prepares the dialog each time it appears: it clears the status, reapplies colors,
        /// focuses the file name pattern, rescales fonts, reloads the translation options, then
        /// defers to the base class and sets the size.
        /// </summary>
        public override void M_shown()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            // Starting from the none link lets the finally block call Ref_dec_hard
            // unconditionally, even when the config was never read.
            Ref_obj P_Options_find = C_Config.NoneObj_C_Config.hard_link;
            try
            {
                try
                {
                    Form_self_write.F_Status_text = "";
                    Main_commander.Do.M_Set_colors_by_session(THIS.hard_link, 0xFF808000L);
                    if (Object_of<C_Combo>(Form_self.F_Search_in).Do.M_Current() < 0L)
                    {
                        //the component was not initialized yet
                        Object_of<C_Combo>(Form_self.F_Search_in).Do.M_Select(0L);
                    }
                    // Focusing the file name pattern and selecting its whole text lets typing
                    // replace the previous pattern.
                    THIS.Do.M_Set_active(Form_self.F_File_name_pattern);
                    Object_of<C_Edit>(Form_self.F_File_name_pattern).Do.M_Select_all();
                    THIS.Do.M_scale_fonts();
                    THIS.Do.M_set_color_by_folder();

                    // Reads the "Find" section that M_Save_translations writes. Translations are
                    // trimmed on load but not upper-cased; only the save path upper-cases them.
                    AL4_object.Object_assign_hard(ref P_Options_find, C_Config.M_New_read_config("ColorCommander", 0, "Find").Obj);
                    P_Options_find.Ref_dec_hard();
                    Form_self_write.F_Translations = C_String_functions.M_Trim(Object_of<C_Config>(P_Options_find).Do.M_Str("Translations"));
                    Form_self_write.F_Use_translations = Object_of<C_Config>(P_Options_find).Do.M_Bool("Use_translations");
                    Form_self_write.F_Translations_in_files = Object_of<C_Config>(P_Options_find).Do.M_Bool("Translations_in_files");

                    // The base handler runs only after fonts are scaled and the option fields are
                    // loaded, and the size call follows it.
                    base.M_shown();
                    THIS.Do.M_Set_size(0d, 400d, 2);
                }
                catch (TooDeepRecursionException Ref_Exception)
                {
                    AL4_system.Any_exception(Ref_Exception);
                    if (AL4_system.Recursion_counter > 1)
                    {
                        throw;
                    }
                    // Returning from the catch still runs the outer finally, which lowers the
                    // counter and releases the config object.
                    return;
                }
            }
            finally
            {
                AL4_system.Recursion_counter--;
                P_Options_find.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Persists the three translation options to the same config section M_shown reads, then
        /// clears the main window's F_Translations_loaded flag. Unlike the overrides, it has no
        /// recursion guard.
        /// </summary>
        public virtual void M_Save_translations()
        {
            Ref_obj P_Options_find = C_Config.NoneObj_C_Config.hard_link;
            try
            {
                AL4_object.Object_assign_hard(ref P_Options_find, C_Config.M_New_write_config("ColorCommander", 0, "Find").Obj);
                P_Options_find.Ref_dec_hard();
                // The form field itself is upper-cased before saving, so the in-memory value and
                // the stored value match afterwards.
                Form_self_write.F_Translations = C_String_functions.M_Upper(Form_self.F_Translations);
                Object_of<C_Config>(P_Options_find).Do.M_Set_s("Translations", Form_self.F_Translations);
                Object_of<C_Config>(P_Options_find).Do.M_Set_b("Use_translations", Form_self.F_Use_translations);
                Object_of<C_Config>(P_Options_find).Do.M_Set_b("Translations_in_files", Form_self.F_Translations_in_files);
                ((C_Color_commander)(object)Form_self.F_Main_.Obj.write).F_Translations_loaded = false;
            }
            finally
            {
                P_Options_find.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Rescales fonts and sizes by Main_commander.F_Scale. Measurement uses a 1×1, 32-bit
        /// bitmap's canvas. The finally block releases every local: object links via Ref_dec_hard,
        /// rectangles via Discard_struct, and the button list via Clear.
        /// </summary>
        public virtual void M_scale_fonts()
        {
            Ref_obj P_ctrl = C_Control.NoneObj_C_Control.hard_link;
            double R_font_size = 0d;
            DynAObjHard T_buttons = new DynAObjHard(C_Button.NoneObj_C_Button.hard_link);
            Ref_obj P_bitmap = C_Bitmap.NoneObj_C_Bitmap.hard_link;
            Ref_obj P_button = C_Button.NoneObj_C_Button.hard_link;
            Ref_obj P_size = C_Geometry.St_rect.New();
            Ref_obj P_rectangle = C_Geometry.St_rect.New();
            Ref_obj P_Edit = C_Geometry.St_rect.New();

            try
            {
                try
                {
                    // Result-table line height 16 and font size 10 are both multiplied by the
                    // scale, so at scale 1.5 rows are 24 high with size-15 text.
                    Object_of<C_Paint_table>(Form_self.F_Paint_found).Do.M_Set_line_height(16d * Main_commander.F_Scale);
                    Object_of<C_Paint_table>(Form_self.F_Paint_found).Do.M_Set_font_face("Arial");
                    Object_of<C_Paint_table>(Form_self.F_Paint_found).Do.M_Set_font_size(10d * Main_commander.F_Scale);

                    for (int count = Form_self.F_Child.Count, iii = 0; iii < count; iii++)
                    {
                        AL4_object.Object_assign_hard(ref P_ctrl, Form_self.F_Child.get_obj(iii).Obj);
                        R_font_size = 10d;
                        // Children that pass the As_obj test against the checkbox none object get
                        // base size 8; all other children get 10, before scaling.
                        if (!AL4_system.Is_none(AL4_system.As_obj(P_ctrl, C_Checkbox.NoneObj_C_Checkbox.hard_link)))
                        {
                            R_font_size = 8d;
                        }
                        Object_of<C_Control>(P_ctrl).Do.M_Set_font_size(R_font_size * Main_commander.F_Scale);
                    }

                    T_buttons.Add(Form_self.F_Button_search);
                    T_buttons.Add(Form_self.F_Button_stop);
                    T_buttons.Add(Form_self.F_Button_reset);
                    T_buttons.Add(Form_self.F_Browse);

                    AL4_object.Object_assign_hard(ref P_bitmap, C_Bitmap.M_New_bitmap(1L, 1L, 32L).Obj);
                    P_bitmap.Ref_dec_hard();
                    // The scratch canvas gets the same Arial font at 10 × scale that buttons use,
                    // so measured widths match the rendered text.
                    Object_of<C_Canvas>(Object_of<C_Bitmap>(P_bitmap).Do.M_Canvas()).Do.M_Set_font(
                        C_Font.M_New_font("Arial", 10d * Main_commander.F_Scale));
                    for (int count = T_buttons.Count, iii = 0; iii < count; iii++)
                    {
                        AL4_object.Object_assign_hard(ref P_button, T_buttons.get_obj(iii).Obj);
                        AL4_object.Object_assign_hard(ref P_size,
                            Object_of<C_Canvas>(Object_of<C_Bitmap>(P_bitmap).Do.M_Canvas()).Do.M_Measure(
                                Object_of<C_Button>(P_button).Do.M_Text()).Obj);
                        P_size.Ref_dec_hard();
                        // Each button width is 10 plus 1.2 times its measured text width. Example:
                        // text 50 wide gives 10 + 60 = 70.
                        Object_of<C_Button>(P_button).Do.M_Set_width(10d + 1.2 * Object_of<C_Geometry.St_rect>(P_size).f_Width);
                    }

                    AL4_object.Object_assign_hard(ref P_rectangle, Object_of<C_Paintbox>(Form_self.F_P_Hints).Do.M_Bounds().Obj);
                    P_rectangle.Ref_dec_hard();
                    AL4_object.Object_assign_hard(ref P_Edit, Object_of<C_Edit>(Form_self.F_File_name_pattern).Do.M_Bounds().Obj);
                    P_Edit.Ref_dec_hard();

                    // COL_WHAT height is the larger of 72 × scale and the span from the
                    // file-pattern edit's top to the hints box's bottom, plus 8. Example: scale
                    // 1.5, edit top 100, hints bottom 230 gives max(108, 138) = 138.
                    THIS.Do.M_Set_column_height_by_alias("COL_WHAT", C_Sorting.M_Maximum_of_two_values(72d * Main_commander.F_Scale,
                        C_Geometry.M_Bottom(P_rectangle) - C_Geometry.M_Top(P_Edit) + 8d));
                }
                catch (OutOfMemoryException Ref_Exception)
                {
                    AL4_system.Any_exception(Ref_Exception);
                    if (AL4_system.Recursion_counter > 1)
                    {
                        throw;
                    }
                    return;
                }
            }
            finally
            {
                P_ctrl.Ref_dec_hard();
                T_buttons.Clear();
                P_bitmap.Ref_dec_hard();
                P_button.Ref_dec_hard();
                P_size.Discard_struct();
                P_rectangle.Discard_struct();
                P_Edit.Discard_struct();
            }
        }

        /// <summary>
        /// Dispatches clicks by sender alias. The options dialog link is released in finally
        /// whatever branch ran.
        /// </summary>
        public override void M_click()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            Ref_obj P_form_find = C_Options_find.NoneObj_C_Options_find.hard_link;
            string S_where_test = "";
            try
            {
                try
                {
                    switch (THIS.Do.M_sender_alias())
                    {
                        case "OPTIONS":
                            // Both weak links, back to this form and to its screen, are set before
                            // CONSTRUCT, so the dialog has them during construction; it is then
                            // shown modally over this form.
                            AL4_object.Object_assign_hard(ref P_form_find, C_Options_find.New().Obj);
                            AL4_object.Object_assign_weak(ref ((C_Options_find)(object)P_form_find.Obj.write).F_Find_, THIS.hard_link.Obj);
                            AL4_object.Object_assign_weak(ref ((C_Options_find)(object)P_form_find.Obj.write).F_Screen_, Form_self.F_Screen_.Obj);
                            Object_of<C_Options_find>(P_form_find).Do.CONSTRUCT();
                            Object_of<C_Options_find>(P_form_find).Do.M_Show_modal(THIS.hard_link);
                            break;
                        case "SWITCH_LIKE_UNLIKE":
                            // Toggles like/unlike. The label color, the label text and the
                            // sender's ink switch together. F_Timer_enter is activated only when
                            // switching to "like".
                            Form_self_write.F_Like = !Form_self.F_Like;
                            if (Form_self.F_Like)
                            {
                                Object_of<C_Label>(Form_self.F_Label_file_like).Do.M_Set_foreground(C_Canvas.M_System_color(5));
                                S_where_test = C_Find.M_Where_file_name_like();
                                Object_of<C_Timer>(Form_self.F_Timer_enter).Do.M_Set_active(true);
                                // The sender is cast with As_obj to a paint turtle, so the clicked
                                // switch takes the same color as the label.
                                Object_of<C_Paint_turtle>(AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link))
                                    .Do.M_Set_ink(C_Canvas.M_System_color(5));
                            }
                            else
                            {
                                Object_of<C_Label>(Form_self.F_Label_file_like).Do.M_Set_foreground(Main_commander.Do.M_Themed_fore(0xFF0000FFL));
                                S_where_test = C_Find.M_Where_file_name_unlike();
                                Object_of<C_Paint_turtle>(AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link))
                                    .Do.M_Set_ink(Main_commander.Do.M_Themed_fore(0xFF0000FFL));
                            }
                            // The label text is set only when it differs from the chosen text.
                            if (!S_where_test.Equals(Object_of<C_Label>(Form_self.F_Label_file_like).Do.M_Text()))
                            {
                                Object_of<C_Label>(Form_self.F_Label_file_like).Do.M_Set_text(S_where_test);
                            }
                            break;
                        case "SWITCH_PATH_MASK":
                            // Same toggle scheme as like/unlike, applied to the path-mask flag,
                            // its label and the sender's ink.
                            Form_self_write.F_Is_path_mask = !Form_self.F_Is_path_mask;
                            if (Form_self.F_Is_path_mask)
                            {
                                Object_of<C_Label>(Form_self.F_Label_path_mask).Do.M_Set_foreground(C_Canvas.M_System_color(5));
                                S_where_test = C_Find.M_And_path_mask_is();
                                Object_of<C_Timer>(Form_self.F_Timer_enter).Do.M_Set_active(true);
                                Object_of<C_Paint_turtle>(AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link))
                                    .Do.M_Set_ink(C_Canvas.M_System_color(5));
                            }
                            else
                            {
                                Object_of<C_Label>(Form_self.F_Label_path_mask).Do.M_Set_foreground(Main_commander.Do.M_Themed_fore(0xFF0000FFL));
                                S_where_test = C_Find.M_And_path_mask_is_NOT();
                                Object_of<C_Paint_turtle>(AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link))
                                    .Do.M_Set_ink(Main_commander.Do.M_Themed_fore(0xFF0000FFL));
                            }
                            if (!S_where_test.Equals(Object_of<C_Label>(Form_self.F_Label_path_mask).Do.M_Text()))
                            {
                                Object_of<C_Label>(Form_self.F_Label_path_mask).Do.M_Set_text(S_where_test);
                            }
                            break;
                        case "BROWSE_DIR_TO_CHECK":
                            // The chosen directory is copied into the edit only when M_Select_dir
                            // returns true; otherwise the edit keeps its text.
                            if (Object_of<C_Dialog_dir>(Form_self.F_Dialog_dir).Do.M_Select_dir())
                            {
                                Object_of<C_Edit>(Form_self.F_Dir_check_present).Do.M_Set_text(Object_of<C_Dialog_dir>(Form_self.F_Dialog_dir).F_Path);
                            }
                            break;
                        case "RESET":
                            // Restores the defaults: first search-in entry, subdirectories on, and
                            // date and text filters off. It empties the results, the progress and
                            // every pattern edit, but leaves the like and path-mask switches as
                            // they are.
                            Object_of<C_Combo>(Form_self.F_Search_in).Do.M_Select(0L);
                            Object_of<C_Checkbox>(Form_self.F_Subdirs).Do.M_Set_check(true);
                            Object_of<C_Checkbox>(Form_self.F_And_date).Do.M_Set_check(false);
                            Object_of<C_Checkbox>(Form_self.F_Containing_text).Do.M_Set_check(false);
                            Form_self_write.F_Status_text = "";
                            // The table's row count is zeroed before the results list is cleared
                            // and the table itself cleared.
                            Object_of<C_Paint_table>(Form_self.F_Paint_found).Do.M_Set_count(0L);
                            Form_self.F_Results.Clear();
                            Object_of<C_Paint_table>(Form_self.F_Paint_found).Do.M_Clear();
                            Form_self_write.F_level_progress = 0L;
                            Object_of<C_Edit>(Form_self.F_File_name_pattern).Do.M_Clear();
                            Object_of<C_Edit>(Form_self.F_Path_mask).Do.M_Clear();

                            Object_of<C_Edit>(Form_self.F_Dir_check_present).Do.M_Clear();
                            break;
                        case "CANCEL":
                            // Clears the running flag and both progress values, then invalidates
                            // the color paintbox so it repaints with no progress.
                            Form_self_write.F_in_search = false;
                            Form_self_write.F_level_progress = 0L;
                            Form_self_write.F_progress_line = 0d;
                            Object_of<C_Paintbox>(Form_self.F_Paintbox_color).Do.M_Invalidate_all();
                            break;
                        case "OK":
                            // The search itself is not run here; OK only activates F_Timer_start.
                            Object_of<C_Timer>(Form_self.F_Timer_start).Do.M_Set_active(true);
                            if (Form_self.F_next_level.Count == 0 && Form_self.F_List_cat.Count == 0 && Form_self.F_List_cat.Count == 1)
                            {
                                Form_self_write.F_level_progress = 0L;
                            }
                            break;
                        case "BROWSE":
                            if (Object_of<C_Dialog_dir>(Form_self.F_Dialog_dir).Do.M_Select_dir())
                            {
                                // After a directory is chosen, M_set_color_by_folder is called
                                // again so the dialog's colors follow the new path.
                                Object_of<C_Edit>(Form_self.F_Path_search_in).Do.M_Set_text(Object_of<C_Dialog_dir>(Form_self.F_Dialog_dir).F_Path);
                                THIS.Do.M_set_color_by_folder();
                            }
                            break;
                    }
                }
                catch (TooDeepRecursionException Ref_Exception)
                {
                    AL4_system.Any_exception(Ref_Exception);
                    if (AL4_system.Recursion_counter > 1)
                    {
                        throw;
                    }
                    return;
                }
            }
            finally
            {
                AL4_system.Recursion_counter--;
                P_form_find.Ref_dec_hard();
            }
        }
    }
}
