/*
 * Handles mouse, keyboard and painting for a search-results form, plus the recursive directory
 * scan that fills its file lists. Every handler reaches the form's shared state through THIS,
 * reading C_Find fields directly and writing them through `.write`. F_Sort_by (0 for no sort,
 * otherwise column index + 1), F_Sort_desc, F_Selected and F_Results link the click-to-sort logic,
 * keyboard navigation and results painting. The progress fields link the scan and ESC handling to
 * the coloured progress paintbox. The overridden event handlers and the scan share one
 * recursion-counter guard: they refuse entry past the limit, and on TooDeepRecursionException they
 * report it, then rethrow unless this is the outermost counted frame.
 */
using System;
using AL4;
using global::EvviTor;




namespace EvviTor
{
    //methods of control:
    public partial class Methods_C_Find : Methods_C_Form_common
    {
        /// <summary>
        /// Picks the form hint from the control under the pointer. When the pointer is over none of
        /// them and the hint ends up empty, the status text is shown instead.
        /// </summary>
        public override void M_mouse_move()
        {
            // The depth check runs before the increment and outside the try. A refused call
            // therefore throws without ever raising the counter, and the finally that lowers it
            // never runs for that call.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            { throw new TooDeepRecursionException(); }
            AL4_system.Recursion_counter++;
            // Six struct locals, a bounds rect and a mouse point for each of the three tested
            // controls. All six are discarded in the finally, whether the handler returns normally
            // or by exception.
            Ref_obj r_Label_file_like_bounds = C_Geometry.St_rect.New();
            Ref_obj r_mouse = C_Geometry.St_point.New();
            Ref_obj r_Label_path_mask_bounds = C_Geometry.St_rect.New();
            Ref_obj r_mouse2 = C_Geometry.St_point.New();
            Ref_obj r_Text_pattern_bounds = C_Geometry.St_rect.New();
            Ref_obj r_mouse3 = C_Geometry.St_point.New();
            try
            {
                // Inherited mouse handling runs first. The code below replaces the hint it leaves
                // only when the pointer is over one of the three controls, or when the hint is
                // empty.
                base.M_mouse_move();
                //___________________________________________
                AL4_object.Object_assign_hard(ref r_Label_file_like_bounds,
                    ((C_Label)(((C_Find)(THIS.hard_link.Obj)).F_Label_file_like.Obj)).Do.M_Bounds().Obj); r_Label_file_like_bounds.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref r_mouse, THIS.Do.M_mouse().Obj); r_mouse.Ref_dec_hard();
                //___________________________________________
                AL4_object.Object_assign_hard(ref r_Label_path_mask_bounds,
                    ((C_Label)(((C_Find)(THIS.hard_link.Obj)).F_Label_path_mask.Obj)).Do.M_Bounds().Obj); r_Label_path_mask_bounds.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref r_mouse2, THIS.Do.M_mouse().Obj); r_mouse2.Ref_dec_hard();
                //___________________________________________
                AL4_object.Object_assign_hard(ref r_Text_pattern_bounds,
                    (((C_Edit)(((C_Find)(THIS.hard_link.Obj)).F_Text_pattern.Obj))).Do.M_Bounds().Obj); r_Text_pattern_bounds.Ref_dec_hard();
                // The three rect/point pairs feed an else-if chain tested in order: file-like
                // label, path-mask label, then pattern edit. The first rect that contains the
                // point selects localized item 42, 43 or 44 past First_localize_item_C_Find, so
                // where bounds overlap, the earlier control wins.
                AL4_object.Object_assign_hard(ref r_mouse3, THIS.Do.M_mouse().Obj); r_mouse3.Ref_dec_hard();
                //___________________________________________
                if (C_Geometry.M_Contains(r_Label_file_like_bounds, r_mouse))
                { ((C_Form_common)(THIS.hard_link.Obj.write)).F_Hint = AL4_system.Localize_str[/*item index*/42 + C_Find.First_localize_item_C_Find]; } else
                if (C_Geometry.M_Contains(r_Label_path_mask_bounds, r_mouse2))
                { ((C_Form_common)(THIS.hard_link.Obj.write)).F_Hint = AL4_system.Localize_str[/*item index*/43 + C_Find.First_localize_item_C_Find]; } else
                if (C_Geometry.M_Contains(r_Text_pattern_bounds, r_mouse3))
                { ((C_Form_common)(THIS.hard_link.Obj.write)).F_Hint = AL4_system.Localize_str[/*item index*/44 + C_Find.First_localize_item_C_Find]; }
                //---
                //(see "C_Main_form.M_mouse_move")
                //otherwise hint would be disapeared:
                if ("".Equals(((C_Find)(THIS.hard_link.Obj)).F_Hint))
                { ((C_Form_common)(THIS.hard_link.Obj.write)).F_Hint = ((C_Find)(THIS.hard_link.Obj)).F_Status_text; }
            } catch (TooDeepRecursionException E_TooDeepRecursionException)
            { AL4_system.Any_exception(E_TooDeepRecursionException);
                // The exception is always reported through Any_exception. It propagates only while
                // an enclosing counted frame exists (counter above 1). The outermost frame
                // swallows it and returns.
                if (AL4_system.Recursion_counter > 1) { throw; }; return; }
            finally
            {
                // The decrement here matches the increment made just before the try, keeping the
                // shared counter balanced on every exit path.
                AL4_system.Recursion_counter--;
                r_Label_file_like_bounds.Discard_struct();
                r_mouse.Discard_struct();
                r_Label_path_mask_bounds.Discard_struct();
                r_mouse2.Discard_struct();
                r_Text_pattern_bounds.Discard_struct();
                r_mouse3.Discard_struct();
            }
        }//M_mouse_move
        /// <summary>
        /// Turns a click on a column header into a sort step. It then resets F_column_clicked and
        /// refreshes the label colours, whether or not a sort happened.
        /// </summary>
        public override void M_mouse_up()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            { throw new TooDeepRecursionException(); }
            AL4_system.Recursion_counter++;
            Ref_obj r_mouse = C_Geometry.St_point.New();
            Ref_obj r_mouse2 = C_Geometry.St_point.New();
            // Starts as the shared none-object link and is replaced by a new sorter only when a
            // click is recognised. The finally calls Ref_dec_hard on whichever link it holds at
            // that point.
            Ref_obj r_sort = C_Sort_find.NoneObj_C_Sort_find.hard_link;
            long i0 = 0;
            try
            {
                AL4_object.Object_assign_hard(ref r_mouse, THIS.Do.M_mouse().Obj); r_mouse.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref r_mouse2, THIS.Do.M_mouse().Obj); r_mouse2.Ref_dec_hard();
                // Counts as a click only if the Manhattan distance from F_mouse_down is under 5
                // pixels and a column was recorded. Example: down at (10,10), up at (12,13) gives
                // 2+3=5, which is not under 5, so no sort step happens.
                if (((C_Mathematics.M_abs(((C_Geometry.St_point)(r_mouse.Obj)).f_X-((C_Geometry.St_point)(((C_Find)(THIS.hard_link.Obj)).F_mouse_down.Obj)).f_X))+(C_Mathematics.M_abs(((C_Geometry.St_point)(r_mouse2.Obj)).f_Y-((C_Geometry.St_point)(((C_Find)(THIS.hard_link.Obj)).F_mouse_down.Obj)).f_Y)))<5.0&&((C_Find)(THIS.hard_link.Obj)).F_column_clicked>=0)
                {
                    // Clicking the same column cycles its sort state: ascending, then descending,
                    // then unsorted (Sort_by 0), then back to ascending. Example: with Sort_by 3
                    // ascending, clicking column 2 makes it descending, and a second click clears
                    // the sort.
                    if (((((C_Find)(THIS.hard_link.Obj)).F_Sort_by-1)==((C_Find)(THIS.hard_link.Obj)).F_column_clicked) && ((C_Find)(THIS.hard_link.Obj)).F_Sort_desc)
                    { //go plain again:
                        ((C_Find)(THIS.hard_link.Obj.write)).F_Sort_by = 0; ((C_Find)(THIS.hard_link.Obj.write)).F_Sort_desc = false; } else
                    if (((C_Find)(THIS.hard_link.Obj)).F_Sort_by-1==((C_Find)(THIS.hard_link.Obj)).F_column_clicked)
                    { //sort desc:
                        ((C_Find)(THIS.hard_link.Obj.write)).F_Sort_desc = true; } else
                    { //new
                        ((C_Find)(THIS.hard_link.Obj.write)).F_Sort_desc = false;
                        // A newly clicked column maps to Sort_by = column + 1 for columns 0–3. Any
                        // other column index leaves Sort_by unchanged, although the descending
                        // flag has already been cleared.
                        switch(((C_Find)(THIS.hard_link.Obj)).F_column_clicked)
                        {
                            case 0:
                                ((C_Find)(THIS.hard_link.Obj.write)).F_Sort_by = 1; break;
                            case 1:
                                ((C_Find)(THIS.hard_link.Obj.write)).F_Sort_by = 2; break;
                            case 2:
                                ((C_Find)(THIS.hard_link.Obj.write)).F_Sort_by = 3; break;
                            case 3:
                                ((C_Find)(THIS.hard_link.Obj.write)).F_Sort_by = 4; break;default: break;
                        }//sw
                    }
                    // A fresh sorter is built on every recognised click and weakly linked back to
                    // this form. It then re-sorts all F_Results according to the Sort_by value
                    // just set.
                    AL4_object.Object_assign_hard(ref r_sort, C_Sort_find.New().Obj);
                    AL4_object.Object_assign_weak(ref ((C_Sort_find)(r_sort.Obj.write)).F_Find_, THIS.hard_link.Obj);
                    ((C_Sort_find)(r_sort.Obj)).Do.M_Data_sort(((C_Find)(THIS.hard_link.Obj)).F_Results.Count);
                    if (((C_Find)(THIS.hard_link.Obj)).F_Sort_desc)
                    {//invert:
                        // The descending order is produced by reversing the sorted list in place,
                        // swapping i with Count-1-i for i below Count/2. Example: with 5 rows,
                        // pairs (0,4) and (1,3) swap and row 2 stays put.
                        for (i0 = 0; i0 < AL4_system.Safe_div_int(((C_Find)(THIS.hard_link.Obj)).F_Results.Count, 2); i0++)
                        { ((C_Find)(THIS.hard_link.Obj)).F_Results.Swap((int)i0, (int)((((C_Find)(THIS.hard_link.Obj)).F_Results.Count-1) - i0)); }
                    }
                    //repaint:
                    ((C_Paint_table)(((C_Find)(THIS.hard_link.Obj)).F_Paint_found.Obj)).Do.M_Invalidate_all();
                }//if
                ((C_Find)(THIS.hard_link.Obj.write)).F_column_clicked = -1;
                // Runs after every mouse-up, so the labels and the sender's ink are refreshed even
                // when the release was not a click.
                THIS.Do.M_call_re_color();
            } catch (TooDeepRecursionException E_TooDeepRecursionException)
            { AL4_system.Any_exception(E_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) { throw; }; return; }
            finally
            {
                AL4_system.Recursion_counter--;
                r_mouse.Discard_struct();
                r_mouse2.Discard_struct();
                r_sort.Ref_dec_hard();
            }
        }//M_mouse_up
        /// <summary>
        /// A double click does exactly what Enter does on the results table.
        /// </summary>
        public override void M_mouse_double_click()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            { throw new TooDeepRecursionException(); }
            AL4_system.Recursion_counter++;
            try
            {
                //quasi simulating enter...
                THIS.Do.M_enter_on_selected();
            } catch (TooDeepRecursionException E_TooDeepRecursionException)
            { AL4_system.Any_exception(E_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) { throw; }; return; }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }//M_mouse_double_click
        /// <summary>
        /// Opens the directory of the selected result in the main window and asks that directory
        /// view to select the file by name. There is no recursion guard here. An F_Selected outside
        /// 0..Count-1, including the -1 an empty list can produce, does nothing.
        /// </summary>
        public virtual void M_enter_on_selected()
        {
            if (((C_Find)(THIS.hard_link.Obj)).F_Selected<0 || ((C_Find)(THIS.hard_link.Obj)).F_Selected >= ((C_Find)(THIS.hard_link.Obj)).F_Results.Count)
            { return; }
            //simulate here on enter...
            ((C_Color_commander)(((C_Find)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Open_dir(((C_Find.St_row)(((C_Find)(THIS.hard_link.Obj)).F_Results.get_obj((int)((C_Find)(THIS.hard_link.Obj)).F_Selected).Obj)).f_Path, false);
            ((C_Directory)(AL4_system.As_obj(((C_Color_commander)(((C_Find)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj)).Do.M_Want_select(((C_Find.St_row)(((C_Find)(THIS.hard_link.Obj)).F_Results.get_obj((int)((C_Find)(THIS.hard_link.Obj)).F_Selected).Obj)).f_Name);
            // Only when the main window reports M_Is_windows is focus moved back to it through the
            // screen.
            if (((C_Color_commander)(((C_Find)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Is_windows())
            { ((C_Screen)(((C_Form)(THIS.hard_link.Obj)).F_Screen_.Obj)).Do.M_Activate_form(((C_Find)(THIS.hard_link.Obj)).F_Main_); }
        }//M_enter_on_selected
        /// <summary>
        /// Always returns 0. The result only signals the call's end, and every path below returns
        /// the unchanged local.
        /// </summary>
        public override byte M_key_down()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            { throw new TooDeepRecursionException(); }
            AL4_system.Recursion_counter++;
            byte M_key_down = 0;
            long i0 = 0;
            try
            {
                // ESC has two meanings. While no search is running it hides the form. During a
                // search it stops the search, zeroes both progress values and repaints the
                // progress paintbox so the bar clears.
                if (((C_Form.St_key_info)(((C_Find)(THIS.hard_link.Obj)).F_Key.Obj)).f_Special == 27/*=ESC*/)
                {
                    if (!((C_Find)(THIS.hard_link.Obj)).F_in_search)
                    { THIS.Do.M_Hide(); return M_key_down; }
                    //---
                    //in search:
                    ((C_Find)(THIS.hard_link.Obj.write)).F_in_search = false; ((C_Find)(THIS.hard_link.Obj.write)).F_level_progress = 0;
                    ((C_Find)(THIS.hard_link.Obj.write)).F_progress_line = 0;
                    ((C_Paintbox)(((C_Find)(THIS.hard_link.Obj)).F_Paintbox_color.Obj)).Do.M_Invalidate_all();
                    return M_key_down;
                }//1b
                // Apart from ESC, keys are handled only when the event comes from the results
                // table. Keys sent from other controls are ignored.
                if (THIS.Do.M_sender().Obj != ((C_Find)(THIS.hard_link.Obj)).F_Paint_found.Obj)
                { return M_key_down; }
                switch(((C_Form.St_key_info)(((C_Find)(THIS.hard_link.Obj)).F_Key.Obj)).f_Special)
                {
                    //enter (arrow keys in PAINT_FOUND, too):
                    case 13:
                        THIS.Do.M_enter_on_selected(); break;case 32:
                    case 33:
                    case 34:
                    case 35:
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                    case 40:
                        // Codes 32–40 are offset by 32 so the inner cases read as key - 32. Only
                        // up (38), down (40), page up (33) and page down (34) act; 32, 35, 36, 37
                        // and 39 fall to the empty default.
                        switch(((C_Form.St_key_info)(((C_Find)(THIS.hard_link.Obj)).F_Key.Obj)).f_Special-32)
                        {
                            case 38 - 32:
                            {
                                // Up stops at the first row; at row 0 or below the key does
                                // nothing and skips the repaint.
                                if (((C_Find)(THIS.hard_link.Obj)).F_Selected<=0)
                                { return M_key_down; }
                                ((C_Find)(THIS.hard_link.Obj.write)).F_Selected = ((C_Find)(THIS.hard_link.Obj)).F_Selected - 1;
                                ((C_Paint_table)(((C_Find)(THIS.hard_link.Obj)).F_Paint_found.Obj)).Do.M_Invalidate_all();
                                break;
                            }
                            case 40 - 32:
                            {
                                // Down stops at the last row, Count-1, without repainting.
                                if (((C_Find)(THIS.hard_link.Obj)).F_Selected >= ((C_Find)(THIS.hard_link.Obj)).F_Results.Count - 1)
                                { return M_key_down; }
                                ((C_Find)(THIS.hard_link.Obj.write)).F_Selected = ((C_Find)(THIS.hard_link.Obj)).F_Selected + 1;
                                ((C_Paint_table)(((C_Find)(THIS.hard_link.Obj)).F_Paint_found.Obj)).Do.M_Invalidate_all();
                                break;
                            }
                            case 33 - 32:
                            {
                                // Page up moves back by the number of visible lines, clamped at 0.
                                // Example: Selected 25 with 10 visible gives 15, while Selected 4
                                // gives -6, clamped to 0.
                                i0 = ((C_Find)(THIS.hard_link.Obj)).F_Selected - ((C_Paint_table)(((C_Find)(THIS.hard_link.Obj)).F_Paint_found.Obj)).Do.M_Lines_visible();
                                if(i0<0) { i0 = 0; }
                                ((C_Find)(THIS.hard_link.Obj.write)).F_Selected = i0;
                                ((C_Paint_table)(((C_Find)(THIS.hard_link.Obj)).F_Paint_found.Obj)).Do.M_Invalidate_all();
                                break;
                            }
                            case 34 - 32:
                            {
                                i0 =((C_Find)(THIS.hard_link.Obj)).F_Selected+((C_Paint_table)(((C_Find)(THIS.hard_link.Obj)).F_Paint_found.Obj)).Do.M_Lines_visible();
                                // Page down is clamped to Count-1. Example: Selected 95, 10
                                // visible and 100 results give 105, clamped to 99. With no results
                                // the clamp yields -1, which M_enter_on_selected rejects.
                                if(i0>=((C_Find)(THIS.hard_link.Obj)).F_Results.Count) { i0=((C_Find)(THIS.hard_link.Obj)).F_Results.Count-1; }
                                ((C_Find)(THIS.hard_link.Obj.write)).F_Selected = i0;
                                ((C_Paint_table)(((C_Find)(THIS.hard_link.Obj)).F_Paint_found.Obj)).Do.M_Invalidate_all();
                                break;
                            }
                                default: break;
                        }//sw
                        break;default: break;
                }//sw
                return M_key_down;
            } catch (TooDeepRecursionException E_TooDeepRecursionException)
            { AL4_system.Any_exception(E_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) { throw; }; return 0; }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }//M_key_down
        /// <summary>
        /// M_scan_check_dir only appends to these two lists, so clearing them here is what starts a
        /// fresh collection.
        /// </summary>
        public virtual void M_reset_scan_check_dir()
        {
            ((C_Find)(THIS.hard_link.Obj)).F_present.Clear();
            ((C_Find)(THIS.hard_link.Obj)).F_d_present.Clear();
        }//M_reset_scan_check_dir
        /// <summary>
        /// Collects every file under X_target, depth first, into F_present (full path) and
        /// F_d_present (a clone of its detail record). Subdirectory targets are built as X_target
        /// plus an entry that ends with the path separator, so each nested target ends with that
        /// separator too.
        /// </summary>
        public virtual void M_scan_check_dir/*as 'C_Section'*/(string X_target/* = ""*/)
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            { throw new TooDeepRecursionException(); }
            AL4_system.Recursion_counter++;
            DynAStr catalog_sections = new DynAStr();
            DynAObjHard d_catalog = new DynAObjHard(C_File_path.St_file_detail.NoneObj_St_file_detail.hard_link);
            string li = "";
            try
            {
                // The two local arrays are emptied before being filled, deleting everything from
                // index 0 up to the 32-bit maximum.
                d_catalog.Delete_range_struc((long)(0), 2147483647L); catalog_sections.Delete_range(0, 2147483647);
                // Fills names and details in step. The loop below takes the detail at index i0 for
                // the name at index i0, so both lists must stay index-aligned.
                C_CFile_path.M_CCatalog_detailed(X_target, catalog_sections, d_catalog);
                for (int i0 = 0, n0 = catalog_sections.Count; i0 < n0; i0++)
                {
                    // First pass handles files only, meaning entries not ending in the separator.
                    // A directory's own files are therefore added before any of its subdirectories
                    // are visited. Example: target "data/" with "x.txt" and "sub/" adds
                    // "data/x.txt", then scans "data/sub/".
                    li = (catalog_sections.get_str(i0));
                    //the files only:
                    if (!(C_String_functions.M_Ending(li, C_String_functions.M_Path_sep())))
                    {
                        ((C_Find)(THIS.hard_link.Obj.write)).F_present.Add(X_target+(li));
                        ((C_Find)(THIS.hard_link.Obj.write)).F_d_present.Add(((Structure_any)(((Structure_any)(d_catalog.get_obj(i0).Obj)).Clone().Obj)).Clone());
                    }
                }//For
                
                // Second pass recurses into entries ending in the separator. Each level raises the
                // shared counter, so a tree deeper than Max_recursion_deep throws at entry to the
                // deepest call.
                for (int i0 = 0, n0 = catalog_sections.Count; i0 < n0; i0++)
                {
                    li = (catalog_sections.get_str(i0));
                    //recursively all subsections:
                    ((C_Long_operation)(THIS.Do.M_Long_operation().Obj)).Do.M_Indicate(true); 
                    if (C_String_functions.M_Ending(li, C_String_functions.M_Path_sep())) { THIS.Do.M_scan_check_dir(X_target+(li)); }
                }
            } catch (OutOfMemoryException E_OutOfMemoryException)
            { AL4_system.Any_exception(E_OutOfMemoryException);
                // Out-of-memory and depth exceptions are both reported, then passed up through the
                // nested scan frames until the outermost counted frame, which returns instead of
                // rethrowing.
                if (AL4_system.Recursion_counter > 1) { throw; }; return; } catch (TooDeepRecursionException E_TooDeepRecursionException)
            { AL4_system.Any_exception(E_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) { throw; }; return; }
            finally
            {
                AL4_system.Recursion_counter--;
                catalog_sections.Clear(); d_catalog.Clear();
            }
        }//M_scan_check_dir
        /// <summary>
        /// Draws the scan progress: a square column whose height grows with the level count, a
        /// full-width band for the completed levels, and a bar along the current level's row
        /// showing the percentage. The canvas background is swapped to a themed colour and restored
        /// afterwards.
        /// </summary>
        public virtual void M_paint_progress_colored()
        {
            Ref_obj r_Pb_Canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
            double i_square_line_height = 0;
            long i_lines = 0;
            Ref_obj r_square = C_Geometry.St_rect.New();
            Ref_obj r_middle_line = C_Geometry.St_rect.New();
            Ref_obj r_progress_line = C_Geometry.St_rect.New();
            try
            {
                AL4_object.Object_assign_hard(ref r_Pb_Canvas, ((C_Paintbox)(((C_Find)(THIS.hard_link.Obj)).F_Paintbox_color.Obj)).F_Canvas.Obj);
                // Row height is the paintbox height split into F_level_progress+1 rows, capped at
                // 10. Example: height 60 with level 3 gives 15, capped to 10; height 60 with level
                // 9 gives 6.
                i_square_line_height = AL4_system.Safe_div(
                    ((C_Paintbox)(((C_Find)(THIS.hard_link.Obj)).F_Paintbox_color.Obj)).Do.M_Height(), ((C_Find)(THIS.hard_link.Obj)).F_level_progress+1);
                i_square_line_height = C_Sorting.M_Minimum_of_two_values(i_square_line_height, 10);
                long saved_background = ((C_Canvas)(r_Pb_Canvas.Obj)).F_Background;
                try {
                ((C_Canvas)(r_Pb_Canvas.Obj.write)).F_Background = ((C_Color_commander)(((C_Find)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(
                0xFF800000);
                // The square spans level-2 rows, plus one more when F_next_level still holds
                // entries.
                i_lines = ((C_Find)(THIS.hard_link.Obj)).F_level_progress - 2;
                if (((C_Find)(THIS.hard_link.Obj)).F_next_level.Count > 0) { i_lines++; }
                // The square keeps the default location of a new rect, is one row wide and is
                // i_lines rows tall.
                AL4_object.Object_assign_hard(ref r_square, C_Geometry.St_rect.New().Obj); ((C_Geometry.St_rect)(r_square.Obj.write)).f_Width = i_square_line_height;
                ((C_Geometry.St_rect)(r_square.Obj.write)).f_Height = i_lines * i_square_line_height;
                //---
                ((C_Canvas)(r_Pb_Canvas.Obj)).Do.M_Rect(r_square);
                //---
                if (((C_Find)(THIS.hard_link.Obj)).F_level_progress > 1)
                { //middle line:
                    // Drawn only from level 2 up: a full-width band covering the level-2 rows
                    // above the progress row.
                    AL4_object.Object_assign_hard(ref r_middle_line, C_Geometry.St_rect.New().Obj); ((C_Geometry.St_rect)(r_middle_line.Obj.write)).f_Width = ((C_Paintbox)(((C_Find)(THIS.hard_link.Obj)).F_Paintbox_color.Obj)).Do.M_Width();
                    ((C_Geometry.St_rect)(r_middle_line.Obj.write)).f_Height = (((C_Find)(THIS.hard_link.Obj)).F_level_progress-2)
                        *i_square_line_height;
                    ((C_Canvas)(r_Pb_Canvas.Obj)).Do.M_Rect(r_middle_line);
                }
                //---
                AL4_object.Object_assign_hard(ref r_progress_line, C_Geometry.St_rect.New().Obj);
                // The progress bar sits on the row just below the middle band, at y =
                // (level-2)*row height. Its width is F_progress_line percent of the paintbox
                // width. Example: width 200 with progress 25 gives 50.
                AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(r_progress_line.Obj.write)).f_Loc, C_Geometry.M_Pt(0, (((C_Find)(THIS.hard_link.Obj)).F_level_progress-2)
                    *i_square_line_height).Obj); ((C_Geometry.St_rect)(r_progress_line.Obj)).f_Loc.Ref_dec_hard();
                ((C_Geometry.St_rect)(r_progress_line.Obj.write)).f_Width = AL4_system.Safe_div(
                    ((C_Paintbox)(((C_Find)(THIS.hard_link.Obj)).F_Paintbox_color.Obj)).Do.M_Width() * ((C_Find)(THIS.hard_link.Obj)).F_progress_line, 100);
                ((C_Geometry.St_rect)(r_progress_line.Obj.write)).f_Height = i_square_line_height;
                ((C_Canvas)(r_Pb_Canvas.Obj)).Do.M_Rect(r_progress_line);
                } finally { ((C_Canvas)(r_Pb_Canvas.Obj.write)).F_Background = saved_background; };
            } finally { r_Pb_Canvas.Ref_dec_hard();r_square.Discard_struct(); r_middle_line.Discard_struct(); r_progress_line.Discard_struct(); }
        }//M_paint_progress_colored
        /// <summary>
        /// Dispatches painting by the sender's alias. The results table gets sort marks and a
        /// could-not-extract notice, the colour paintbox gets the progress drawing, PAINTBOX_1
        /// draws nothing, and any other sender gets the inherited paint.
        /// </summary>
        public override void M_paint()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            { throw new TooDeepRecursionException(); }
            AL4_system.Recursion_counter++;
            Ref_obj r_PT_Canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
            double x_right = 0;
            long li = 0; double x_left = 0; string te = "";
            double i_line_height = 0;
            Ref_obj r_point_str = C_Geometry.St_point.New();
            string s1 = "";
            Ref_obj r_point_file = C_Geometry.St_point.New();
            try
            {
                switch(THIS.Do.M_sender_alias())
                {
                    case "PAINTBOX_1":
                        {
                            //nothing
                            break;
                        }//case PAINTBOX_1
                    case "PAINTBOX_COLOR":
                        {
                            THIS.Do.M_paint_progress_colored();
     break;
                        }//case PAINTBOX_COLOR
                    case "PAINT_FOUND":
                        {
                            // The inherited table painting runs first, so the sort mark and the
                            // notice are drawn on top of it.
                            base.M_paint();
                            AL4_object.Object_assign_hard(ref r_PT_Canvas, ((C_Paint_table)(((C_Find)(THIS.hard_link.Obj)).F_Paint_found.Obj)).F_Canvas.Obj);
                            x_right = 0;
                            // Column edges are accumulated from the column widths. Example: widths
                            // 200, 80 and 120 with Sort_by 3 select column 2, with x_left 280 and
                            // x_right 400.
                            for (li = 0; li < ((C_Paint_table)(((C_Find)(THIS.hard_link.Obj)).F_Paint_found.Obj)).F_Column.Count; li++)
                            {
                                x_left = x_right;
                                x_right += ((C_Paint_table.St_column)(((C_Paint_table)(((C_Find)(THIS.hard_link.Obj)).F_Paint_found.Obj)).F_Column.get_obj((int)li).Obj)).f_Width;
                                if(((li==0)&&((C_Find)(THIS.hard_link.Obj)).F_Sort_by==1)||((li==1)&&((C_Find)(THIS.hard_link.Obj)).F_Sort_by==2)||((li==2)&&((C_Find)(THIS.hard_link.Obj)).F_Sort_by==3)||
                                    (li==3 && ((C_Find)(THIS.hard_link.Obj)).F_Sort_by==4))
                                {
                                    //line (Sort_by == 4: path)
                                    long saved_foreground = ((C_Canvas)(r_PT_Canvas.Obj)).F_Foreground;
                                    try {
                                    ((C_Canvas)(r_PT_Canvas.Obj.write)).F_Foreground = 0xFF000000;
                                    long saved_background = ((C_Canvas)(r_PT_Canvas.Obj)).F_Background;
                                    try {
                                    ((C_Canvas)(r_PT_Canvas.Obj.write)).F_Background = ((C_Color_commander)(((C_Find)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(
                                    0xFF00FF00);
                                    if (((C_Find)(THIS.hard_link.Obj)).F_Sort_desc)
                                    { ((C_Canvas)(r_PT_Canvas.Obj.write)).F_Background = ((C_Color_commander)(((C_Find)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_back(
                                    0xFF0000FF); }
                                    // The mark is black on themed green when ascending and themed
                                    // blue when descending. The fourth argument is true for the
                                    // first three columns and false for column 3, the path column.
                                    C_Directory.M_Draw_sort_mark(x_left, x_right, ((C_Paint_table)(((C_Find)(THIS.hard_link.Obj)).F_Paint_found.Obj)).F_Line_height,
                                        li < 3, ((C_Find)(THIS.hard_link.Obj)).F_Sort_desc, r_PT_Canvas);
                                } finally { ((C_Canvas)(r_PT_Canvas.Obj.write)).F_Background = saved_background; }
                                    // Only one column can match Sort_by, so the loop exits after
                                    // drawing its mark. The finally blocks still restore both
                                    // canvas colours.
                                    break;
                                } finally { ((C_Canvas)(r_PT_Canvas.Obj.write)).F_Foreground = saved_foreground; }
                                }//if
                            }//For
                            // 2. COULD NOT EXTRACT? SHOW MESSAGE:
                            if (((C_Find)(THIS.hard_link.Obj)).F_Could_not_extract && ((C_Paint_table)(((C_Find)(THIS.hard_link.Obj)).F_Paint_found.Obj)).Do.M_Count() == 0)
                            {
                                // The notice is shown only when extraction failed and the table is
                                // empty, so it never overlaps result rows.
                                te = AL4_system.Localize_str[/*item index*/45 + C_Find.First_localize_item_C_Find];
                                long saved_text_foreground = ((C_Canvas)(r_PT_Canvas.Obj)).F_Foreground;
                                try {
                                    ((C_Canvas)(r_PT_Canvas.Obj.write)).F_Foreground = 0xFF404040;
                                    bool saved_italic = ((C_Font)(((C_Canvas)(r_PT_Canvas.Obj)).F_Font.Obj)).F_Italic;
                                    try {
                                    ((C_Font)(((C_Canvas)(r_PT_Canvas.Obj)).F_Font.Obj.write)).F_Italic = true;
                                    // Text starts two table rows down, and each listed name goes
                                    // one row lower. Example: row height 16 puts the message at
                                    // y=32 and the names at 48, 64 and so on, in dark grey italic
                                    // restored afterwards.
                                    i_line_height = ((C_Paint_table)(((C_Find)(THIS.hard_link.Obj)).F_Paint_found.Obj)).F_Line_height * 2;
                                    AL4_object.Object_assign_hard(ref r_point_str, C_Geometry.M_Pt(0,i_line_height).Obj); r_point_str.Ref_dec_hard();
                                    ((C_Canvas)(r_PT_Canvas.Obj)).Do.M_Text(r_point_str, te);     //1st line
                                    for(int n_could = ((C_Find)(THIS.hard_link.Obj)).F_List_could_not.Count, i_could = 0; i_could < n_could; i_could++)
                                    {
                                        s1 = ((C_Find)(THIS.hard_link.Obj)).F_List_could_not.get_str(i_could);
                                        i_line_height = i_line_height + ((C_Paint_table)(((C_Find)(THIS.hard_link.Obj)).F_Paint_found.Obj)).F_Line_height;
                                        AL4_object.Object_assign_hard(ref r_point_file, C_Geometry.M_Pt(0,i_line_height).Obj); r_point_file.Ref_dec_hard();
                                        ((C_Canvas)(r_PT_Canvas.Obj)).Do.M_Text(r_point_file, (s1));
                                } //2nd to last line
     } finally { ((C_Font)(((C_Canvas)(r_PT_Canvas.Obj)).F_Font.Obj.write)).F_Italic = saved_italic; } } finally { ((C_Canvas)(r_PT_Canvas.Obj.write)).F_Foreground = saved_text_foreground; }
                            }
                            break;
                        }//case PAINT_FOUND
                    // Senders other than the three named aliases get only the inherited painting.
                    default:
                        {
                            base.M_paint();
                            break;
                        }//case ELSE
                }//sw
            } catch (TooDeepRecursionException E_TooDeepRecursionException)
            { AL4_system.Any_exception(E_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) { throw; }; return; }
            finally
            {
                // Releases the canvas link that was taken only for the results table, and discards
                // both text-position points.
                AL4_system.Recursion_counter--;
                r_PT_Canvas.Ref_dec_hard();
                r_point_str.Discard_struct(); r_point_file.Discard_struct();
            }
        }//M_paint
        /// <summary>
        /// For every control except the file-name pattern, Enter is passed to the inherited
        /// handler. For the pattern it only refreshes the label colours and texts; the inherited
        /// handler is not called.
        /// </summary>
        public override void M_enter()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            { throw new TooDeepRecursionException(); }
            AL4_system.Recursion_counter++;
            try
            {
                //not for Pattern: if enter then must have changed:
                if (THIS.Do.M_sender().Obj != ((C_Find)(THIS.hard_link.Obj)).F_File_name_pattern.Obj)
                { base.M_enter(); return; }
                THIS.Do.M_call_re_color();
            } catch (TooDeepRecursionException E_TooDeepRecursionException)
            { AL4_system.Any_exception(E_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) { throw; }; return; }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }//M_enter
        /// <summary>
        /// Sets the colour and text of both condition labels, and the sender's ink, from the two
        /// toggles F_Like and F_Is_path_mask. Both blocks set the sender's ink, so it ends up with
        /// the path-mask colour. There is no recursion guard here.
        /// </summary>
        public virtual void M_call_re_color()
        {
            string t_str = "";

            if (((C_Find)(THIS.hard_link.Obj)).F_Like)
            {
                ((C_Label)(((C_Find)(THIS.hard_link.Obj)).F_Label_file_like.Obj)).Do.M_Set_foreground(C_Canvas.M_System_color(5));
                // The enter timer is switched on only in the positive cases, "like" here and the
                // path mask below. The negative branches leave it as it is.
                t_str = C_Find.M_Where_file_name_like();
                ((C_Timer)(((C_Find)(THIS.hard_link.Obj)).F_Timer_enter.Obj)).Do.M_Set_active(true);
                ((C_Paint_turtle)(AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link).Obj)).Do.M_Set_ink(C_Canvas.M_System_color(5));
            }
            else
            {
                ((C_Label)(((C_Find)(THIS.hard_link.Obj)).F_Label_file_like.Obj)).Do.M_Set_foreground(((C_Color_commander)(((C_Find)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_fore(0xFF0000FF));
                t_str = C_Find.M_Where_file_name_unlike();
                ((C_Paint_turtle)(AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link).Obj)).Do.M_Set_ink(((C_Color_commander)(((C_Find)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_fore(0xFF0000FF));//color_commander theme
            }//if
            // The label text is replaced only when the wanted text differs from what the label
            // already shows.
            if (!((t_str).Equals(((C_Label)(((C_Find)(THIS.hard_link.Obj)).F_Label_file_like.Obj)).Do.M_Text())))
            { ((C_Label)(((C_Find)(THIS.hard_link.Obj)).F_Label_file_like.Obj)).Do.M_Set_text(t_str); }
            //---------------------
            if (((C_Find)(THIS.hard_link.Obj)).F_Is_path_mask)
            {
                ((C_Label)(((C_Find)(THIS.hard_link.Obj)).F_Label_path_mask.Obj)).Do.M_Set_foreground(C_Canvas.M_System_color(5));
                // This mirrors the file-name block for the path-mask label, using the same colour
                // choices and the same timer rule.
                t_str = C_Find.M_And_path_mask_is();
                ((C_Timer)(((C_Find)(THIS.hard_link.Obj)).F_Timer_enter.Obj)).Do.M_Set_active(true);
                ((C_Paint_turtle)(AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link).Obj)).Do.M_Set_ink(C_Canvas.M_System_color(5));
            }
            else
            {
                ((C_Label)(((C_Find)(THIS.hard_link.Obj)).F_Label_path_mask.Obj)).Do.M_Set_foreground(((C_Color_commander)(((C_Find)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_fore(0xFF0000FF));
                t_str = C_Find.M_And_path_mask_is_NOT();
                ((C_Paint_turtle)(AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link).Obj)).Do.M_Set_ink(((C_Color_commander)(((C_Find)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Themed_fore(0xFF0000FF));//color_commander theme
            }//if
            if (!((t_str).Equals(((C_Label)(((C_Find)(THIS.hard_link.Obj)).F_Label_path_mask.Obj)).Do.M_Text())))
            { ((C_Label)(((C_Find)(THIS.hard_link.Obj)).F_Label_path_mask.Obj)).Do.M_Set_text(t_str); }
        }//M_call_re_color
        /// <summary>
        /// This mirrors M_enter: leaving the file-name pattern refreshes the labels, and leaving
        /// any other control is passed to the inherited handler.
        /// </summary>
        public override void M_leave()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            { throw new TooDeepRecursionException(); }
            AL4_system.Recursion_counter++;
            try
            {
                //not for pattern: if leave then must have changed:
                if (THIS.Do.M_sender().Obj != ((C_Find)(THIS.hard_link.Obj)).F_File_name_pattern.Obj)
                { base.M_leave(); return; }
                THIS.Do.M_call_re_color();
            } catch (TooDeepRecursionException E_TooDeepRecursionException)
            { AL4_system.Any_exception(E_TooDeepRecursionException);
                if (AL4_system.Recursion_counter > 1) { throw; }; return; }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }//M_leave
        //---END
    }//class
}//namesp
