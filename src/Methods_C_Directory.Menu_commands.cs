/*
 * Menu command handlers for a directory panel. Each handler reads the panel's path, catalog
 * (F_Cat), selection (F_Selected) and filtered list through THIS.hard_link.Obj, and relies on the
 * main window (F_Main_) for dialogs, tabs and messages. The make-directory and run dialogs are
 * built once on the main window and reused on later calls. The open-with dialog is built on each
 * call and released afterwards. Reference-counted objects are held through Object_assign_hard/weak
 * and released in finally blocks. Several handlers read selected indexes by position without
 * checking the count, so they expect at least one selected item.
 */
namespace EvviTor
{
    using System;
    using System.Windows.Forms;
    using AL4;

    public partial class Methods_C_Directory: Methods_C_Prototype
    {
        /// <summary>
        /// Returns true only when the symbol at position 1 of the path is a colon and C_Hardware
        /// reports one of the two listed drive types. Paths without that colon skip the drive query
        /// and return false.
        /// </summary>
        public virtual bool M_drive_removable()
        {
            bool Result = false;
            if (":".Equals(AL4_system.Single_symbol(THIS.hard_link.Obj.F_Path, 1)))
            {
                if (AL4_system.ArrayContains(new byte[] { 2, 5 } /* REMOVABLE, CDROM */, C_Hardware.M_Get_drive_type(THIS.hard_link.Obj.F_Path)))
                { Result = true; }
            }
            return Result;
        }
        public virtual void M_open_my_computer()
        {
            // COMPUT starts as the none object's hard link, so the finally block always has a
            // reference to release, even if creation throws.
            Ref_obj COMPUT = C_Computer.NoneObj_C_Computer.hard_link;
            try
            {
                AL4_object.Object_assign_hard(ref COMPUT, THIS.hard_link.Obj.F_Main_.Obj.Do.M_Create_computer().Obj);
                COMPUT.Ref_dec_hard(); // Because the call of hard_link before the variable COMPUT was assigned this function result
                THIS.hard_link.Obj.F_Main_.Obj.Do.M_Add_tab(COMPUT);
            }
            finally
            {
                // Drops this method's local hard reference whether or not adding the tab
                // succeeded.
                COMPUT.Ref_dec_hard();
            }
        }
        public virtual void M_open_recycle_bin()
        {
            // On Windows the shell's recycle-bin folder is opened through explorer. Elsewhere the
            // panel browses the trash directory under HOME. If HOME is unset, C# concatenates null
            // as empty, giving "/.local/share/Trash".
            if (THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows()) // windows with explorer.exe loader
            {
                C_System_functions.M_Start_program(
                    "explorer.exe",
                    "shell:RecycleBinFolder"
                );
            }
            else
            {
                THIS.hard_link.Obj.F_Main_.Obj.Do.M_Explore_dir(
                    Environment.GetEnvironmentVariable("HOME") + "/.local/share/Trash",
                    ""
                );
            }
        }
        /// <summary>
        /// Shows the make-directory dialog and, on "ok", takes the created name and updates this
        /// panel and possibly the split panel. It then appends a detail entry to F_Det, rebuilds
        /// filters and refreshes. X_create_file switches the dialog between creating a file and a
        /// directory.
        /// </summary>
        public virtual void M_make_dir_file(bool X_create_file)
        {
            string SS = ("");
            try
            {
                // The dialog is built only when the main window has none. Later calls reuse it, so
                // F_Target and F_Create_file must be set again on every call below.
                if (AL4_system.Is_none(THIS.hard_link.Obj.F_Main_.Obj.F_Make_dir))
                {
                    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj.write).F_Make_dir, C_Make_dir.New().Obj);                              // The local file for create directory but not change directory
                    AL4_object.Object_assign_weak(ref ((C_Make_dir)THIS.hard_link.Obj.F_Main_.Obj.F_Make_dir.Obj.write).F_Screen_, THIS.hard_link.Obj.F_Main_.Obj.F_Screen_.Obj);
                    AL4_object.Object_assign_weak(ref ((C_Make_dir)THIS.hard_link.Obj.F_Main_.Obj.F_Make_dir.Obj.write).F_Main_, THIS.hard_link.Obj.F_Main_.Obj);
                    // CONSTRUCT runs only after the weak links to screen and main are set.
                    THIS.hard_link.Obj.F_Main_.Obj.F_Make_dir.Obj.Do.CONSTRUCT();
                }
                THIS.hard_link.Obj.F_Main_.Obj.F_Make_dir.Obj.write.F_Target = THIS.hard_link.Obj.F_Path;
                THIS.hard_link.Obj.F_Main_.Obj.F_Make_dir.Obj.write.F_Create_file = X_create_file;
                // Only the exact string "ok" proceeds. Any other dialog result leaves the panel
                // untouched.
                if ("ok".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Make_dir.Obj.Do.M_Show_modal(THIS.hard_link.Obj.F_Main_)))
                {
                    SS = THIS.hard_link.Obj.F_Main_.Obj.F_Make_dir.Obj.F_Created_name;
                    // created_name is set in the minor program after the command is successful
                    // we can find out the result immediately
                    if (!X_create_file) { SS += C_String_functions.M_Path_sep(); } // in all options is necesary add slash to dir name. Sometimes it need to be added in previous if
                    // The dialog's focus checkbox decides whether the new entry becomes the
                    // panel's selection right away.
                    if (THIS.hard_link.Obj.F_Main_.Obj.F_Make_dir.Obj.F_Focus.Obj.Do.M_Checked())
                    {
                        THIS.Do.M_Want_select(SS);
                        THIS.Do.M_Refresh();
                    }
                    THIS.hard_link.Obj.F_Main_.Obj.Do.M_Set_active(THIS.hard_link.Obj.F_Edit_);
                    // SAVED_STAMP keeps the main window's current mouse-up time so it can be put
                    // back after the forced refresh of the other panel.
                    Ref_obj SAVED_STAMP;
                    if ((!AL4_system.Is_none(THIS.hard_link.Obj.F_Splitted_)) && (!THIS.hard_link.Obj.F_Path.Equals(THIS.hard_link.Obj.F_Splitted_.Obj.F_Path)) && (!X_create_file) && (!C_File_path.M_Directory_exists(THIS.hard_link.Obj.F_Splitted_.Obj.F_Path + SS))) // if the second directory is different from the first and not file was choosen,  Create the directory
                    {
                        C_File_path.M_Create_dir(THIS.hard_link.Obj.F_Splitted_.Obj.F_Path + SS);
                        // The same checkbox also selects the mirrored directory in the split
                        // panel.
                        if (THIS.hard_link.Obj.F_Main_.Obj.F_Make_dir.Obj.F_Focus.Obj.Do.M_Checked())
                        {
                            THIS.hard_link.Obj.F_Splitted_.Obj.Do.M_Want_select(SS); // the created name need to select
                        }
                        SAVED_STAMP = C_Date_time.St_date_time.NoneObj_St_date_time.hard_link;
                        AL4_object.Object_assign_hard(ref SAVED_STAMP, THIS.hard_link.Obj.F_Main_.Obj.F_Time_mouse_up.Obj);
                        try
                        {
                            AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj.write).F_Time_mouse_up, C_Date_time.St_date_time.New().Obj); // to prevent delaying directory refresh, this is access to the second directory after update time by the second directory refresh. Bad practice but we need refresh of second directory.
                            THIS.hard_link.Obj.F_Splitted_.Obj.Do.M_Refresh();
                        }
                        finally
                        {
                            // Restores the saved mouse-up time even if the split panel's refresh
                            // throws.
                            AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj.write).F_Time_mouse_up, SAVED_STAMP.Obj);
                        }
                    }
                    // S_STAT starts as a fresh detail struct, then is replaced by the details of
                    // the new entry. The path is F_Path plus SS, so directories carry their
                    // trailing separator here.
                    Ref_obj S_STAT = C_File_path.St_file_detail.New();
                    try
                    {
                        AL4_object.Object_assign_hard(ref S_STAT, C_File_path.M_File_detail(THIS.hard_link.Obj.F_Path + SS).Obj);
                        S_STAT.Ref_dec_hard(); // Because the call of hard_link before the variable S_STAT was assigned this function result
                        ((C_File_path.St_file_detail)S_STAT.Obj.write).f_Attrib = (((C_File_path.St_file_detail)S_STAT.Obj).f_Attrib | 64);
                        THIS.hard_link.Obj.write.F_Det.Add(S_STAT.Obj.Clone().Obj.Clone()); // Clone of copy the variable S_STAT to Dynamic array dont return error based on not equal size
                    }
                    finally
                    {
                        // Releases the local struct on every path; F_Det holds its own Clone.
                        S_STAT.Discard_struct();
                    }
                    // Filters are rebuilt and reapplied before Adjust and the repaint, so the
                    // filtered list already contains the new entry when layout and drawing run.
                    THIS.Do.M_Rebuild_filters(true);
                    THIS.Do.M_do_filters();
                    THIS.Do.M_Adjust();
                    THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
                    THIS.Do.M_Refresh();
                }
            }
            catch (OutOfMemoryException THE_EXCEPTION)
            {
                // Only OutOfMemoryException is caught. It is reported, then rethrown when
                // Recursion_counter is above 1, otherwise the command simply ends. Other
                // exceptions propagate.
                AL4_system.Any_exception(THE_EXCEPTION);
                if (AL4_system.Recursion_counter > 1) { throw; }
                return;
            }
        }
        /// <summary>
        /// Joins the catalog names of the selected items in selection order. For example, with
        /// selection [3,1], F_Cat[3]="b.txt", F_Cat[1]="a/" and separator " ", the result is "b.txt
        /// a/". An empty selection gives "".
        /// </summary>
        public virtual string M_merge_selected_cat(string X_sep)
        {
            string SS = ("");
            long I = 0;
            for (int avoid_warning = THIS.hard_link.Obj.F_Selected.Count, I_4__t1 = 0; I_4__t1 < avoid_warning; I_4__t1++)
            {
                I = THIS.hard_link.Obj.F_Selected.get_int(I_4__t1);
                // The separator is added only once SS is non-empty, so leading empty names produce
                // no leading separator.
                if (!("".Equals(SS))) { SS += X_sep; }
                SS += THIS.hard_link.Obj.F_Cat.get_str((int)I);
            }
            return SS;
        }
        /// <summary>
        /// Replaces the selection with every filtered item that was not selected. For example,
        /// filtered [0,1,2] with selection [1] ends with 0 and 2 selected. Items selected but
        /// filtered out end up unselected.
        /// </summary>
        public virtual void M_invert_sel()
        {
            DynAInt COPY = new DynAInt();
            long J = 0;
            long I = 0;
            try
            {
                // Empties COPY over its whole possible range before filling it.
                COPY.Delete_range(0, 2147483647);
                for (int avoid_warning = THIS.hard_link.Obj.F_Selected.Count, J_15__t11 = 0; J_15__t11 < avoid_warning; J_15__t11++)
                {
                    J = THIS.hard_link.Obj.F_Selected.get_int(J_15__t11);
                    COPY.Add(J);
                }
                // The snapshot in COPY is needed because M_select_item changes F_Selected while
                // the loop below runs.
                THIS.hard_link.Obj.F_Selected.Clear();
                for (int avoid_warning = THIS.hard_link.Obj.F_Filtered.Count, I_16__t12 = 0; I_16__t12 < avoid_warning; I_16__t12++)
                {
                    I = THIS.hard_link.Obj.F_Filtered.get_int(I_16__t12);
                    if (COPY.IndexOf(I) < 0) { THIS.Do.M_select_item(I); }
                }
                THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
                // Tells the main window the selection changed after the editor is repainted.
                THIS.hard_link.Obj.F_Main_.Obj.Do.M_Any_change();
            }
            catch (OutOfMemoryException THE_EXCEPTION)
            {
                AL4_system.Any_exception(THE_EXCEPTION);
                if (AL4_system.Recursion_counter > 1) { throw; }
                return;
            }
            finally
            {
                // COPY is cleared on every exit, including the rethrow path.
                COPY.Clear();
            }
        }
        public virtual void M_show_terminal()
        {
            // The process working directory is switched to the panel path so the launched terminal
            // starts there.
            string SAVED = ("");
            SAVED = C_System_functions.M_Get_working_dir();
            C_System_functions.M_Set_working_dir(THIS.hard_link.Obj.F_Path);
            if (THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_linux())
            {
                C_System_functions.M_Start_program("xterm", "");
            }
            else if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Shift)
            {
                C_System_functions.M_Start_program("runas", "/user:administrator cmd.exe");
            }
            else
            {
                C_System_functions.M_Start_program("cmd.exe", "");
            }
            // Puts the earlier working directory back after the launch so the rest of the process
            // resolves relative paths as before.
            C_System_functions.M_Set_working_dir(SAVED);
        }
        public virtual void M_view_as_tree()
        {
            string SS = ("");
            // Uses the last selected item. The path is a plain concatenation of F_Path and the
            // name, with no separator added.
            SS = THIS.hard_link.Obj.F_Path + THIS.hard_link.Obj.F_Cat.get_str((int)THIS.hard_link.Obj.F_Selected.get_int(THIS.hard_link.Obj.F_Selected.Count - 1));
            THIS.hard_link.Obj.F_Main_.Obj.Do.M_View_as_tree(SS);
        }
        /// <summary>
        /// Works out one extension key for the whole selection and shows the open-with dialog for
        /// it. If the user confirms and the chosen association names an application, that command
        /// is run.
        /// </summary>
        public virtual void M_open_with()
        {
            string SS = ("");
            string EXT = ("");
            long I = 0;
            Ref_obj SEL = C_Open_by.NoneObj_C_Open_by.hard_link;
            Ref_obj SEL_APP = C_Open_by.St_application_assoc.New();
            try
            {
                SS = THIS.hard_link.Obj.F_Cat.get_str((int)THIS.hard_link.Obj.F_Selected.get_int(0));
                // A first item ending with the path separator uses the separator itself as its
                // key. Otherwise the key is the lowercased extension without its dot, so "A.TXT"
                // gives "txt".
                if (C_String_functions.M_Ending(SS, C_String_functions.M_Path_sep()))
                {
                    EXT = C_String_functions.M_Path_sep();
                }
                else
                {
                    EXT = C_String_functions.M_Lower(C_String_functions.M_Remove_starting(C_File_path.M_Ext(SS), "."));
                }

                // The loop starts at index 1 because imax(1,0) is 1, so with one selected item it
                // never runs. Any later item with a different extension, or any later directory,
                // turns the key into "*". For example, "a.txt" and "b.md" give "*".
                for (int I_c1 = (int)AL4_system.imax(1, 0), I_c1_end_ = THIS.hard_link.Obj.F_Selected.Count - 1; I_c1 <= I_c1_end_; I_c1++)
                {
                    I = THIS.hard_link.Obj.F_Selected.get_int(I_c1);
                    if ((!EXT.Equals(C_String_functions.M_Lower(C_String_functions.M_Remove_starting(C_File_path.M_Ext(THIS.hard_link.Obj.F_Cat.get_str((int)I)), ".")))) || (C_String_functions.M_Ending(THIS.hard_link.Obj.F_Cat.get_str((int)I), C_String_functions.M_Path_sep())))
                    {
                        EXT = "*";
                        break;
                    }
                }
                // The dialog is owned by SEL for this call only and released in the finally block.
                AL4_object.Object_assign_hard(ref SEL, C_Open_by.New().Obj);
                AL4_object.Object_assign_weak(ref ((C_Open_by)SEL.Obj.write).F_Main_, THIS.hard_link.Obj.F_Main_.Obj);
                AL4_object.Object_assign_weak(ref ((C_Open_by)SEL.Obj.write).F_Screen_, THIS.hard_link.Obj.F_Main_.Obj.F_Screen_.Obj);
                SEL.Obj.write.F_Ext = EXT;
                SEL.Obj.write.F_Multiselect = (THIS.hard_link.Obj.F_Selected.Count > 1);
                SEL.Obj.Do.CONSTRUCT();
                // Only the exact string "OK" proceeds; the comparison is case-sensitive.
                if ("OK".Equals(SEL.Obj.Do.M_Show_modal(THIS.hard_link.Obj.F_Main_)))
                {
                    // Picks the association list for the dialog's current extension, then the
                    // command row at the first selection of its table view. A Clone of that row is
                    // held in SEL_APP.
                    AL4_object.Object_assign_hard(ref SEL_APP, ((C_Open_by.St_extension_app)(SEL.Obj.F_All_assoc.get_obj((int)SEL.Obj.Do.M_Current_ext()).Obj)).f_Command.get_obj((int)((C_Paint_table)SEL.Obj.F_View.Obj).F_Selection.get_int(0)).Obj.Clone().Obj);
                    SEL_APP.Ref_dec_hard(); // Because the call of hard_link before the variable SEL_APP was assigned this function result
                    // An empty f_App runs nothing.
                    if (!"".Equals(((C_Open_by.St_application_assoc)(SEL_APP.Obj)).f_App))
                    {
                        // The first selected item's creation time is set before the command runs.
                        THIS.Do.M_set_time_creation(THIS.hard_link.Obj.F_Selected.get_int(0));
                        THIS.Do.M_Run_command(SEL_APP);
                    }
                }
            }
            finally
            {
                SEL.Ref_dec_hard();
                SEL_APP.Discard_struct();
            }
        }
        public virtual void M_run_with_parameters()
        {
            // Like the make-directory dialog, the run dialog is built once on the main window and
            // reused.
            if (AL4_system.Is_none(THIS.hard_link.Obj.F_Main_.Obj.F_Run))
            {
                AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj.write).F_Run, C_Run.New().Obj);
                AL4_object.Object_assign_weak(ref ((C_Run)THIS.hard_link.Obj.F_Main_.Obj.F_Run.Obj.write).F_Screen_, THIS.hard_link.Obj.F_Main_.Obj.F_Screen_.Obj);
                AL4_object.Object_assign_weak(ref ((C_Run)THIS.hard_link.Obj.F_Main_.Obj.F_Run.Obj.write).F_Main_, THIS.hard_link.Obj.F_Main_.Obj);
                THIS.hard_link.Obj.F_Main_.Obj.F_Run.Obj.Do.CONSTRUCT();
            }
            // The application path is F_Path passed through M_Trailing_slash plus the first
            // selected name. The working directory field is set to the panel path.
            THIS.hard_link.Obj.F_Main_.Obj.F_Run.Obj.write.F_Application = (C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path) + THIS.hard_link.Obj.F_Cat.get_str((int)THIS.hard_link.Obj.F_Selected.get_int(0)));
            THIS.hard_link.Obj.F_Main_.Obj.F_Run.Obj.F_Work_dir.Obj.Do.M_Set_text(THIS.hard_link.Obj.F_Path);
            // Shown with M_Show rather than M_Show_modal, so this method returns without waiting
            // for a result.
            THIS.hard_link.Obj.F_Main_.Obj.F_Run.Obj.Do.M_Show();
        }
        public virtual void M_not_implemented()
        {
            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Message_OK("Not yet implemented!");
        }
        public virtual void M_delete_unfinished()
        {
            // Nothing is deleted unless the user confirms. The prompt text is a localized entry
            // offset from First_localize_item_C_Directory.
            if (!THIS.hard_link.Obj.F_Main_.Obj.Do.M_ask(AL4_system.Localize_str[93 + C_Directory.First_localize_item_C_Directory])) { return; }
            THIS.Do.M_delete_selected("UNFINISHED");
        }
        public virtual void M_delete_empty()
        {
            // Uses the next localized entry after the unfinished-delete prompt, then deletes in
            // "EMPTY" mode.
            if (!THIS.hard_link.Obj.F_Main_.Obj.Do.M_ask(AL4_system.Localize_str[94 + C_Directory.First_localize_item_C_Directory])) { return; }
            THIS.Do.M_delete_selected("EMPTY");
        }
    }
}
