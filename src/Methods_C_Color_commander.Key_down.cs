/*
 * Handles three parts of the two-pane file commander form: building the drive list shown as tabs,
 * moving into a directory, and sending key presses to the pane that produced them. M_tabs_to_add
 * reads the tab list and the system drives and returns text only. M_Go_to_subdirectory builds a
 * new directory prototype and registers it in F_All. It carries over the sort settings and
 * history, keeps a split follower pane in step, and then either replaces the current tab or
 * inserts a new one. M_key_down updates F_Last_active and F_Prev_active. It briefly points
 * F_Editor and F_Address at the second pane while the shared key handler runs. The two longer
 * methods raise AL4_system.Recursion_counter on entry and always lower it again in their finally
 * blocks.
 */
using System;
using AL4;


namespace EvviTor
{

    public partial class Methods_C_Color_commander : Methods_C_Form_common
    {

        /// <summary>
        /// Returns one line per disk in the form "OPENDISK &lt;path with ':' turned into
        /// '%'&gt;:&lt;path&gt; &lt;type text&gt; &lt;label&gt;", with lines separated by CRLF. The
        /// disks come from the first tab object that is a C_Computer; if no tab holds one, they
        /// come from querying the hardware for drive letters.
        /// </summary>
        public virtual string M_tabs_to_add()
        {
            string U_tabs_to_add = "";
            long X_i = 0;
            // U_proto starts as the none object and holds a hard link. Every exit goes through the
            // finally block, which releases it.
            Ref_obj U_proto = C_Computer.NoneObj_C_Computer.hard_link;
            var U_drives_db = "";
            var U_ed = C_Computer.St_disk.New();
            try
            {
                X_i = 0;
                // The repeat variable is set to Count-1 and then increased by one, so the loop
                // runs exactly Count times. With no tabs it runs zero times and U_proto stays
                // none.
                long repeat__1 = ((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Count() - 1;
                for (repeat__1 += 1; X_i < repeat__1; X_i++)
                {
                    // As_obj yields the none object for any tab object that is not a C_Computer.
                    // The loop therefore stops at the first computer found, or ends with U_proto
                    // none if the last tab is not one.
                    AL4.AL4_object.Object_assign_hard(ref U_proto, AL4_system.As_obj(((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj((int)X_i), C_Computer.NoneObj_C_Computer.hard_link).Obj);
                    if (!AL4_system.Is_none(U_proto)) break;
                }
                if (!AL4_system.Is_none(U_proto))
                {
                    X_i = 0;
                    // Lists the disks stored on the found computer in F_Disk order, with no check
                    // on the drives themselves.
                    long repeat__2 = ((C_Computer)U_proto.Obj).F_Disk.Count - 1;
                    for (repeat__2 += 1; X_i < repeat__2; X_i++)
                    {
                        // Example: a disk with f_Path "C:" gives "OPENDISK C%:C: " followed by the
                        // type text from M_Type_as_str, a space and f_Label.
                        U_tabs_to_add += "OPENDISK " + C_String_functions.M_Replace(((C_Computer.St_disk)((C_Computer)U_proto.Obj).F_Disk.get_obj((int)X_i).Obj).f_Path, ":", "%") + ":" + ((C_Computer.St_disk)((C_Computer)U_proto.Obj).F_Disk.get_obj((int)X_i).Obj).f_Path + " " + C_Color_commander.M_Type_as_str(((C_Computer.St_disk)((C_Computer)U_proto.Obj).F_Disk.get_obj((int)X_i).Obj).f_Type) + " " + ((C_Computer.St_disk)((C_Computer)U_proto.Obj).F_Disk.get_obj((int)X_i).Obj).f_Label + '\r' + '\n';
                    }
                }
                else
                {
                    // Fallback when no tab holds a computer. The string of present drives is
                    // fetched once and then searched for each letter.
                    U_drives_db = C_Hardware.M_Get_drives();
                    string U_p;
                    X_i = 0;
                    // 25 plus the increment gives 26 passes, X_i = 0..25, which produce the
                    // letters 'A' to 'Z'.
                    long repeat__3 = 25;
                    for (repeat__3 += 1; X_i < repeat__3; X_i++)
                    {
                        U_p = C_String_functions.M_Char(X_i + C_String_functions.M_Ord("A"));
                        // && binds tighter than ||. A letter is taken when it appears in
                        // U_drives_db, or when its drive type is 4 even though it is absent from
                        // that string.
                        if (U_p.Length > 0 && U_drives_db.IndexOf(U_p) >= 0 || C_Hardware.M_Get_drive_type(U_p) == 4)
                        {
                            // A fresh St_disk replaces U_ed for each letter, so no path, type or
                            // label carries over from the previous letter.
                            AL4.AL4_object.Object_assign_hard(ref U_ed, C_Computer.St_disk.New().Obj);
                            ((C_Computer.St_disk)U_ed.Obj.write).f_Path = U_p + ":";
                            ((C_Computer.St_disk)U_ed.Obj.write).f_Type = C_Hardware.M_Get_drive_type(U_p);
                            if (((C_Computer.St_disk)U_ed.Obj).f_Type != 4)
                            {
                                // Type-4 drives skip this block. Type 5 is always kept. Type 2 and
                                // every type outside {5, 4, 2} are dropped (continue) unless
                                // M_Path_is_dir confirms the root. Type 4 is inside the set, so
                                // its path is never checked here.
                                if (!AL4_system.ArrayContains(new byte[] { 5, 4, 2 }, ((C_Computer.St_disk)U_ed.Obj).f_Type) && !C_Path_is_dir.M_Path_is_dir(((C_Computer.St_disk)U_ed.Obj).f_Path) || ((C_Computer.St_disk)U_ed.Obj).f_Type == 2 && !C_Path_is_dir.M_Path_is_dir(((C_Computer.St_disk)U_ed.Obj).f_Path)) continue;
                                ((C_Computer.St_disk)U_ed.Obj.write).f_Label = C_Hardware.M_Get_drive_volume_label(AL4_system.Single_symbol(((C_Computer.St_disk)U_ed.Obj).f_Path, 0) + ":");
                            }
                            // Only drives that pass the filter above reach this line. For type 4
                            // no volume label was read, so the label field is whatever St_disk.New
                            // left there.
                            U_tabs_to_add += "OPENDISK " + C_String_functions.M_Replace(((C_Computer.St_disk)U_ed.Obj).f_Path, ":", "%") + ":" + ((C_Computer.St_disk)U_ed.Obj).f_Path + " " + C_Color_commander.M_Type_as_str(((C_Computer.St_disk)U_ed.Obj).f_Type) + " " + ((C_Computer.St_disk)U_ed.Obj).f_Label + '\r' + '\n';
                        }
                    }
                }
                // Trims the right end, so the CRLF after the last entry does not leave a trailing
                // empty line.
                U_tabs_to_add = C_String_functions.M_TrimR(U_tabs_to_add);
                return U_tabs_to_add;
            }
            finally
            {
                // Releases the hard link taken on U_proto and discards the scratch disk struct on
                // every exit, including the early return.
                U_proto.Ref_dec_hard();
                U_ed.Discard_struct();
            }
        }

        /// <summary>
        /// Opens X_Subdir as a new directory prototype, either in place of the current tab or, with
        /// X_In_new_tab, in a new tab after it. X_Columns &gt; 0 turns on compact view with that
        /// many columns. Sort settings and both history lists are copied from the current
        /// prototype, and a split follower pane is moved along when it exists. The old location is
        /// then pushed onto the new directory's back history and the session is saved.
        /// </summary>
        public virtual void M_Go_to_subdirectory(string X_Subdir, bool X_In_new_tab, long X_Columns)
        {
            // Guard against runaway nesting. The counter is raised only after this check and
            // lowered in the finally block.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();

            AL4_system.Recursion_counter++;
            AL4.DynAStr U_r = new DynAStr();
            Ref_obj U_p = C_Prototype.NoneObj_C_Prototype.hard_link;
            Ref_obj U_np = C_Directory.NoneObj_C_Directory.hard_link;
            Ref_obj U_pout = C_Prototype.NoneObj_C_Prototype.hard_link;
            Ref_obj U_case = C_Directory.NoneObj_C_Directory.hard_link;
            try
            {
                // Silences previews only when the current directory's last preview is an audio
                // one.
                if (!AL4_system.Is_none(AL4_system.As_obj(((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Last_preview_, C_Preview_audio.NoneObj_C_Preview_audio.hard_link)))
                {
                    THIS.Do.M_Silent_all_except(C_Preview.NoneObj_C_Preview.hard_link);
                }
                // Later code reads U_r.get_str(1) as the top line, get_str(2) as the selection and
                // get_str(3) as the filter. These follow the same CRLF field order as the history
                // entries this method writes.
                U_r.Add(X_Subdir);
                AL4.AL4_object.Object_assign_hard(ref U_p, THIS.Do.M_Current_proto().Obj);

                U_p.Ref_dec_hard();

                ((C_Prototype)U_p.Obj.write).F_No_more = true;

                // The old directory's compact-view column count is read here, before anything
                // changes, so it can be stored in the history entry at the end.
                long U_col_w = ((C_Directory)AL4_system.As_obj(U_p, C_Directory.NoneObj_C_Directory.hard_link).Obj).Do.M_Columns_compact_view();

                // The new directory is added to F_All and its own hard count is dropped, so F_All
                // holds the object while U_np keeps using it.
                AL4.AL4_object.Object_assign_hard(ref U_np, C_Directory.M_New_dir(THIS.hard_link, U_r.get_str(0)).Obj);

                ((C_Color_commander)THIS.hard_link.Obj).F_All.Add(U_np);

                U_np.Ref_dec_hard();

                ((C_Directory)U_np.Obj.write).F_Order_by = ((C_Prototype)U_p.Obj).F_Order_by;
                ((C_Directory)U_np.Obj.write).F_Descendant = ((C_Prototype)U_p.Obj).F_Descendant;
                ((C_Directory)U_np.Obj.write).F_Columns = X_Columns;
                ((C_Directory)U_np.Obj.write).F_Compact_view = X_Columns > 0;
                ((C_Directory)U_np.Obj).Do.M_Do_store_access_time_for_dir();
                // The top line to store in history is the editor's current top line. When the
                // current prototype is a directory, its F_Top_line_on_doub is used instead.
                long was_line_od = ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Top_line();
                if (!AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link)))
                    was_line_od = ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Top_line_on_doub;

                bool X_replace = !X_In_new_tab;
                AL4.AL4_object.Object_assign_hard(ref U_pout, C_Prototype.NoneObj_C_Prototype.hard_link.Obj);
                AL4.AL4_object.Object_assign_hard(ref U_case, C_Directory.NoneObj_C_Directory.hard_link.Obj);
                // The row height scales with F_Scale; for example, a scale of 1.5 gives 21.
                // M_Set_line_height runs only when the editor's height is not already near that
                // value.
                double U_new_line_height = 14 * ((C_Color_commander)THIS.hard_link.Obj).F_Scale;
                if (!C_Mathematics.M_Near(((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).F_Line_height, U_new_line_height)) ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Set_line_height(U_new_line_height);
                // U_pout is the object of the current tab, not necessarily U_p. It is used only to
                // find the split follower through F_Splitted_.
                AL4.AL4_object.Object_assign_hard(ref U_pout, AL4_system.As_obj(((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj((int)((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current()), C_Prototype.NoneObj_C_Prototype.hard_link).Obj);
                string U_h;
                int repeat__1, repeat__2;
                // Both history lists are copied entry by entry, so the new directory can go back
                // and forward exactly as the old one could.
                for (repeat__1 = ((C_Prototype)U_p.Obj).F_History_back.Count, repeat__2 = 0; repeat__2 < repeat__1; repeat__2++)
                {
                    U_h = ((C_Prototype)U_p.Obj).F_History_back.get_str(repeat__2);
                    ((C_Directory)U_np.Obj.write).F_History_back.Add(U_h);
                }
                for (repeat__1 = ((C_Prototype)U_p.Obj).F_History_forw.Count, repeat__2 = 0; repeat__2 < repeat__1; repeat__2++)
                {
                    U_h = ((C_Prototype)U_p.Obj).F_History_forw.get_str(repeat__2);
                    ((C_Directory)U_np.Obj.write).F_History_forw.Add(U_h);
                }
                // When replacing, the old prototype leaves F_All. When opening a new tab, it stays
                // because its tab remains.
                if (X_replace) ((C_Color_commander)THIS.hard_link.Obj).F_All.Remove(U_p);
                // Runs only when the current tab's directory has a split follower and the new
                // prototype is a directory. The follower is then given a matching path.
                if (!AL4_system.Is_none(((C_Directory)AL4_system.As_obj(U_pout, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_) && !AL4_system.Is_none(AL4_system.As_obj(U_np, C_Directory.NoneObj_C_Directory.hard_link)))
                {
                    var U_old = ((C_Directory)AL4_system.As_obj(U_pout, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Path;
                    var U_new = ((C_Directory)AL4_system.As_obj(U_np, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Path;
                    var U_np2 = "";
                    // Moving up. For example, old "C:\a\b", new "C:\a" and follower "D:\x\b": the
                    // suffix "\b" is removed from the follower path, giving "D:\x".
                    if (C_String_functions.M_Starting(U_old, U_new))
                    {
                        U_np2 = ((C_Directory)((C_Directory)AL4_system.As_obj(U_pout, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).F_Path;
                        U_np2 = C_String_functions.M_Remove_ending(U_np2, AL4_system.Substring(U_old, U_new.Length, U_old.Length - 1));
                    }
                    else if (C_String_functions.M_Starting(U_new, U_old))
                    {
                        // Moving down. For example, old "C:\a", new "C:\a\b" and follower "D:\x":
                        // the follower gets a trailing slash and "b" is appended without its
                        // leading separator, giving "D:\x\b".
                        U_np2 = C_String_functions.M_Trailing_slash(((C_Directory)((C_Directory)AL4_system.As_obj(U_pout, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).F_Path) + C_String_functions.M_Remove_starting(AL4_system.Substring(U_new, U_old.Length, U_new.Length - 1), C_String_functions.M_Path_sep());
                    }
                    // Empty means the paths are unrelated; the split pane keeps no follower then,
                    // and on replace the old split object is still removed from F_All below.
                    if (!("").Equals(U_np2))
                    {
                        // The new follower is registered in F_All like U_np. It is then weakly
                        // linked to the second editor, and U_np weakly points to it through
                        // F_Splitted_.
                        AL4.AL4_object.Object_assign_hard(ref U_case, C_Directory.M_New_dir(THIS.hard_link, U_np2).Obj);

                        ((C_Color_commander)THIS.hard_link.Obj).F_All.Add(U_case);

                        U_case.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_weak(ref ((C_Directory)U_case.Obj.write).F_Edit_, ((C_Color_commander)THIS.hard_link.Obj).F_Editor_2.Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Directory)AL4_system.As_obj(U_np, C_Directory.NoneObj_C_Directory.hard_link).Obj.write).F_Splitted_, U_case.Obj);
                        ((C_Edit)((C_Color_commander)THIS.hard_link.Obj).F_Address_2.Obj).Do.M_Set_text(U_np2);
                        ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor_2.Obj).Do.M_Invalidate_all();
                        // During the follower's Refresh and Adjust, F_Time_mouse_up holds a fresh
                        // St_date_time instead of the recorded one. The finally block puts the
                        // saved value back even if either call throws.
                        Ref_obj TMP_time_mouse_up = C_Date_time.St_date_time.NoneObj_St_date_time.hard_link;
                        AL4.AL4_object.Object_assign_hard(ref TMP_time_mouse_up, ((C_Color_commander)THIS.hard_link.Obj).F_Time_mouse_up.Obj);
                        try
                        {
                            AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Time_mouse_up, C_Date_time.St_date_time.New().Obj);
                            ((C_Directory)U_case.Obj).Do.M_Refresh();
                            ((C_Directory)U_case.Obj).Do.M_Adjust();
                        }
                        finally
                        {
                            AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Time_mouse_up, TMP_time_mouse_up.Obj);
                        }
                    }
                    // When replacing, the old follower leaves F_All whether or not a new one was
                    // created.
                    if (X_replace) ((C_Color_commander)THIS.hard_link.Obj).F_All.Remove(((C_Directory)AL4_system.As_obj(U_pout, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_);
                }
                ((C_Directory)U_np.Obj).Do.M_Adjust();
                ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Set_current_line(AL4_system.Int(U_r.get_str(1)));
                ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Set_top_line(AL4_system.Int(U_r.get_str(1)));
                ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Invalidate_all();
                // The tab is not yet replaced or inserted, so this marks and refreshes whatever
                // M_Current_proto returns at this point.
                AL4.AL4_object.Object_assign_hard(ref ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.write).F_Need_refresh, C_Date_time.M_Now().Obj);
                ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Need_refresh.Ref_dec_hard();

                ((C_Prototype)THIS.Do.M_Current_proto().Obj).Do.M_Refresh();
                // New-tab path: the tab is inserted right after the current one, with the new
                // directory's label, and then selected.
                if (X_In_new_tab)
                {
                    long X_position = ((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current() + 1;
                    ((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Insert_tab(X_position, ((C_Directory)U_np.Obj).Do.M_Label(), U_np);
                    THIS.Do.M_update_caption();
                    THIS.Do.M_Select_tab(X_position);
                }
                else
                {
                    ((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Replace_tab(((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current(), ((C_Directory)U_np.Obj).Do.M_Label(), U_np);
                    // F_updating_addr is raised only around M_Set_address and restored to its
                    // previous value afterwards, even on failure.
                    bool TMP_updating_addr = ((C_Color_commander)THIS.hard_link.Obj).F_updating_addr;
                    try
                    {
                        ((C_Color_commander)THIS.hard_link.Obj.write).F_updating_addr = true;
                        THIS.Do.M_Set_address(C_String_functions.M_Trailing_slash(U_r.get_str(0)));
                    }
                    finally
                    {
                        ((C_Color_commander)THIS.hard_link.Obj.write).F_updating_addr = TMP_updating_addr;
                    }
                    THIS.Do.M_set_interval();
                    ((C_Directory)U_np.Obj).Do.M_Refresh();
                    ((C_Directory)U_np.Obj).Do.M_Sort_now();
                    // Access time is stored a second time here only when F_Store_time_used is set;
                    // it was already stored once after creation.
                    if (((C_Color_commander)THIS.hard_link.Obj).F_Store_time_used) ((C_Directory)U_np.Obj).Do.M_Do_store_access_time_for_dir();
                    ((C_Directory)U_np.Obj.write).F_Want_top = AL4_system.Int(U_r.get_str(1));
                    ((C_Directory)U_np.Obj).Do.M_Want_select(U_r.get_str(2));
                    ((C_Directory)U_np.Obj.write).F_Want_filter = U_r.get_str(3);
                    // The wanted top line, selection and filter come from the extra lines of U_r.
                    // F_Need_refresh is then stamped with the current time before the final
                    // refresh.
                    AL4.AL4_object.Object_assign_hard(ref ((C_Directory)U_np.Obj.write).F_Need_refresh, C_Date_time.M_Now().Obj);
                    ((C_Directory)U_np.Obj).F_Need_refresh.Ref_dec_hard();
                    ((C_Directory)U_np.Obj).Do.M_Refresh();
                }
                ((C_Directory)U_np.Obj.write).F_History_back.Add(((C_Prototype)U_p.Obj).Do.M_Path_fix() + '\r' + '\n' + AL4_system.Str(was_line_od) + '\r' + '\n' + ((C_Prototype)U_p.Obj).Do.M_S_selection() + '\r' + '\n' + ((C_Prototype)U_p.Obj).Do.M_S_filters() + '\r' + '\n' + C_Prototype.Names_E_sort_order[(int)((C_Prototype)U_p.Obj).F_Order_by] + '\r' + '\n' + (((C_Prototype)U_p.Obj).F_Descendant ? "desc" : "") + '\r' + '\n' + AL4_system.Str(U_col_w));
                // After the new back-history entry is pushed (path, top line, selection, filters,
                // sort name, "desc" or empty, column width, separated by CRLF), the current
                // prototype is stamped and refreshed again.
                AL4.AL4_object.Object_assign_hard(ref ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.write).F_Need_refresh, C_Date_time.M_Now().Obj);
                ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Need_refresh.Ref_dec_hard();
                ((C_Prototype)THIS.Do.M_Current_proto().Obj).Do.M_Refresh();
                THIS.Do.M_Any_change();
                ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Invalidate_all();
                THIS.Do.M_set_interval();
                // F_Last_active is moved to the current prototype only when it still points at the
                // prototype that was just left.
                if (((C_Color_commander)THIS.hard_link.Obj).F_Last_active.Obj.Equals(U_p.Obj))
                {
                    AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Last_active, THIS.Do.M_Current_proto().Obj);
                    ((C_Color_commander)THIS.hard_link.Obj).F_Last_active.Ref_dec_hard();
                }
                // The session is saved last, after tabs, history and F_All are all updated.
                THIS.Do.M_save_session();
            }
            catch (Exception G_e)
            {
                // Out-of-memory and recursion-depth errors are reported, then rethrown while
                // nested and absorbed at the outermost level. Every other exception propagates.
                if (G_e is OutOfMemoryException || G_e is TooDeepRecursionException)
                {
                    AL4_system.Any_exception(G_e);
                    if (AL4_system.Recursion_counter > 1)
                        throw;
                    return;
                }
                throw;
            }
            finally
            {
                // Lowers the counter and releases every hard link taken above, on every exit path.
                AL4_system.Recursion_counter--;
                U_r.Clear();
                U_p.Ref_dec_hard();
                U_np.Ref_dec_hard();
                U_pout.Ref_dec_hard();
                U_case.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Handles a key press and returns the byte from M_do_key_down, or 0 when the key is not
        /// handled. When the second editor sends the key, the handler runs against the second
        /// pane's editor and address.
        /// </summary>
        public override byte M_key_down()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();

            AL4_system.Recursion_counter++;
            try
            {
                byte U_md = 0;
                // Only a key from the main editor can change the active record, and only when
                // F_Last_active differs from the current prototype.
                if (THIS.Do.M_sender().Obj.Equals(((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj) && !((C_Color_commander)THIS.hard_link.Obj).F_Last_active.Obj.Equals(THIS.Do.M_Current_proto().Obj))
                {
                    // Special codes 37 and 39 pressed with no Shift, Ctrl or Alt leave the active
                    // record unchanged. Any other key, or either of these with a modifier, updates
                    // it.
                    if (!AL4_system.ArrayContains(new long[] { 37, 39 }, ((C_Form.St_key_info)((C_Color_commander)THIS.hard_link.Obj).F_Key.Obj).f_Special) || ((C_Form.St_key_info)((C_Color_commander)THIS.hard_link.Obj).F_Key.Obj).f_Shift || ((C_Form.St_key_info)((C_Color_commander)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl || ((C_Form.St_key_info)((C_Color_commander)THIS.hard_link.Obj).F_Key.Obj).f_Alt)
                    {
                        // F_Prev_active takes the old F_Last_active only when the two differ, and
                        // F_Last_active then becomes the current prototype.
                        if (((C_Color_commander)THIS.hard_link.Obj).F_Prev_active.Obj != ((C_Color_commander)THIS.hard_link.Obj).F_Last_active.Obj) AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Prev_active, ((C_Color_commander)THIS.hard_link.Obj).F_Last_active.Obj);
                        AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Last_active, THIS.Do.M_Current_proto().Obj);
                        ((C_Color_commander)THIS.hard_link.Obj).F_Last_active.Ref_dec_hard();
                    }
                }


                // Plain up/down (38, 40) are handled only when one of the two editors sent them.
                if (!AL4_system.ArrayContains(new long[] { 38, 40 }, ((C_Form.St_key_info)((C_Color_commander)THIS.hard_link.Obj).F_Key.Obj).f_Special) || THIS.Do.M_sender().Obj.Equals(((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj) || THIS.Do.M_sender().Obj.Equals(((C_Color_commander)THIS.hard_link.Obj).F_Editor_2.Obj))
                {
                    // U_table saves F_Editor and the outer finally restores it. The inner finally
                    // restores F_Address. Both fields are back in place even if M_do_key_down
                    // throws.
                    Ref_obj U_table = C_Paint_table.NoneObj_C_Paint_table.hard_link;
                    AL4.AL4_object.Object_assign_hard(ref U_table, ((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj);
                    try
                    {
                        Ref_obj TMP_address = C_Edit.NoneObj_C_Edit.hard_link;
                        AL4.AL4_object.Object_assign_hard(ref TMP_address, ((C_Color_commander)THIS.hard_link.Obj).F_Address.Obj);
                        try
                        {
                            // For keys from the second editor, F_Address and F_Editor are pointed
                            // at the second pane, so the shared handler acts on that pane.
                            if (THIS.Do.M_sender().Obj.Equals(((C_Color_commander)THIS.hard_link.Obj).F_Editor_2.Obj))
                            {
                                AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Address, ((C_Color_commander)THIS.hard_link.Obj).F_Address_2.Obj);
                                AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Editor, ((C_Color_commander)THIS.hard_link.Obj).F_Editor_2.Obj);
                            }
                            U_md = THIS.Do.M_do_key_down();
                        }
                        finally
                        {
                            AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Address, TMP_address.Obj);
                        }
                    }
                    finally
                    {
                        AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Editor, U_table.Obj);
                    }
                    // Runs after both fields are restored, so the status update sees the main
                    // pane's editor and address again. Both editors are then repainted.
                    THIS.Do.M_Update_status();
                    ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Invalidate_all();
                    ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor_2.Obj).Do.M_Invalidate_all();
                }
                // U_md stays 0 when an up/down key came from a sender other than the two editors.
                return U_md;
            }
            catch (TooDeepRecursionException G_e)
            {
                // A depth error is reported, then rethrown when nested or turned into a 0 result
                // at the outermost level.
                AL4_system.Any_exception(G_e);
                if (AL4_system.Recursion_counter > 1)
                    throw;
                return 0;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }

    }
}
