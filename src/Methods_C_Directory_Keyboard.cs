/*
 * Translates one key press into an action on this directory panel. The key comes from the main
 * window's F_Key record: the f_Special code plus the f_Ctrl, f_Alt and f_Shift flags. Actions
 * include view switches, cursor and selection moves over F_Filtered, opening or launching the
 * entry under the cursor, file operations and a Ctrl+Space context menu. Rows are positions in
 * F_Filtered, whose values are catalog indexes into F_Cat and F_Det, the same form F_Selected
 * stores. Keys pass through stages in order: Ctrl+digit open commands, Alt combinations, a switch
 * on plain keys, then a Ctrl-only switch that runs only when the panel is directly active.
 * M_do_Keyboard returns true when it consumed the key, and a finally block releases its
 * temporaries on every exit.
 */
using System;
using System.Collections.Generic;
using AL4; using WELREVIK = AL4;

namespace EvviTor {
    public partial class Methods_C_Directory : Methods_C_Prototype {

        // Handle keyboard and scrolling commands
        // Return "false" if command not handled
        public virtual bool M_do_Keyboard() {
            // Temporary list storage from ArrayAny.allocate_list_temps. The FixAStr view built for
            // the copy command lives in it, and the finally block returns it with
            // release_temp_lists whichever way the method exits.
            List<ArrayAny> L__ = ArrayAny.allocate_list_temps();
            bool Result = false;
            bool Loc_unhandled = false;
            // Row in F_Filtered that keyboard movement starts from. Some keys reload it from the
            // first selected row; others keep the last selected row computed at the start of the
            // try block.
            long Loc_cur_line = 0;
            bool Loc_direct = false;
            long Loc_i = 0;
            double Loc_width = 0;
            long Loc_in = 0;
            long Loc_in1 = 0;
            long Loc_index = 0;
            long Loc_indf = 0;
            bool Loc_nothing_selected = false;
            long Loc_target_line = 0;
            string Loc_path = "";
            long Loc_in2 = 0;
            string p_Open_path = "";
            // Point handed to M_build_open_commands. It is replaced by a 0,0 point just before the
            // rebuild and is discarded in the finally block.
            WELREVIK.Ref_obj Loc_point = C_Geometry.St_point.New();
            bool Loc_command_recognized = false;
            string Loc_new_path = "";
            string Loc_allows = "";
            // Starts as the C_Process NoneObj value rather than null. The launch path replaces it
            // with the created process, and the finally block calls Ref_dec_hard on whatever it
            // holds then.
            WELREVIK.Ref_obj Loc_launched_process = C_Process.NoneObj_C_Process.hard_link;
            // Target list filled by M_select_target for the copy and move commands; the finally
            // block empties it.
            DynAStr Loc_targ_filter = new DynAStr();
            bool Loc_paused = false;
            string Loc_menu = "";
            long Loc_item = 0;
            // Assigned only inside the Alt branch, before it is first read.
            long Loc_ii;

            try {
                // Handled is the default from here on. Every early return reports the key as
                // consumed unless its branch sets Result to false first.
                Result = true;
                THIS.Do.M_Want_select(""); // Abort
                Loc_unhandled = false;
                // Starts from the table's current row, but prefers the last selected row when
                // anything is selected. A negative index from M_index_of_last_selected is clamped
                // to 0, so the range checks below see a usable row.
                Loc_cur_line = ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Current();
                if (THIS.hard_link.Obj.F_Selected.Count > 0) {
                    Loc_cur_line = THIS.Do.M_index_of_last_selected();
                    if (Loc_cur_line < 0) {
                        Loc_cur_line = 0;
                    }
                }
                // Opening and running only act when this panel's table is the active control. The
                // Is_linux check makes them always act on Linux, bar keys from an address box typed in
                // since it took the focus (its Enter goes to the typed address).
                Loc_direct = (object)THIS.hard_link.Obj.F_Edit_.Obj == (object)THIS.hard_link.Obj.F_Main_.Obj.Do.M_Get_active().Obj || THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_linux() && !(((C_Control)THIS.hard_link.Obj.F_Main_.Obj.Do.M_Get_active().Obj).Native is System.Windows.Forms.TextBoxBase Loc_box && Loc_box.Modified);

                // Ctrl with digit keys 1 to 9 (codes 49 to 57) runs an open command by position:
                // Ctrl+1 gives 49 - 49 = 0, the first entry of F_Open_commands. If the position is
                // past the end of that list, nothing happens here. With Alt also held, the key
                // then becomes the Alt+digit column command; otherwise it reaches the Ctrl
                // switch's default and is reported unhandled.
                if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Ctrl && THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Special >= 49L && THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Special <= 57L) {
                    Loc_i = THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Special - 49;
                    if (Loc_i >= 0 && Loc_i < THIS.hard_link.Obj.F_Open_commands.Count) {
                        THIS.Do.M_press_command(Loc_i);
                        return true; // Completed by M_press_Command()
                    }
                }

                // Alt combinations are tested before the plain-key switch. An Alt press whose code
                // matches none of these cases, such as Alt with an arrow, still reaches that
                // switch with Alt ignored.
                if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Alt) {
                    Loc_ii = THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Special;
                    if (Loc_ii == 48) {
                        // ALT+0 -> detailed view
                        bool f_switching9 = THIS.hard_link.Obj.F_switching;
                        // F_switching is raised while the view is rebuilt. The finally block puts
                        // back its saved value, including on the early return when no widths were
                        // saved.
                        try {
                            THIS.hard_link.Obj.write.F_switching = true;
                            // The column list is emptied and the header shown before
                            // F_Compact_view is cleared and M_Adjust is called, so M_Adjust runs
                            // against an empty column set in detailed mode.
                            THIS.hard_link.Obj.F_Edit_.Obj.F_Column.Clear();
                            THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_show_header(true);
                            THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
                            THIS.hard_link.Obj.write.F_Compact_view = false;
                            THIS.Do.M_Adjust();
                            // With no saved widths, the layout M_Adjust produced is kept as is.
                            if (THIS.hard_link.Obj.F_Save_detailed_col.Count == 0) {
                                return true;
                            }
                            // Saved widths are applied by position: entry 0 of F_Save_detailed_col
                            // to column 0, entry 1 to column 1, and so on. The count is read once
                            // before the loop starts.
                            for (int Loc_wide = (int)THIS.hard_link.Obj.F_Save_detailed_col.Count, Loca_column_moved_MI = 0; Loca_column_moved_MI < Loc_wide; Loca_column_moved_MI++) {
                                Loc_width = THIS.hard_link.Obj.F_Save_detailed_col.get_real(Loca_column_moved_MI);
                                THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_column_width(Loca_column_moved_MI, Loc_width);
                            }
                        }
                        finally {
                            THIS.hard_link.Obj.write.F_switching = f_switching9;
                        }
                        return true;
                    }
                    // Alt+1 to Alt+9 take the compact column count from the digit: Alt+3 gives 51
                    // - 48 = 3 columns, and M_To_compact then applies it. Ctrl+Alt+digit only gets
                    // here when the digit has no matching open command, since the Ctrl stage
                    // catches that first.
                    if (Loc_ii >= 49 && Loc_ii <= 57) {
                        // ALT+1...9 -> compact view, n columns
                        THIS.hard_link.Obj.write.F_Columns = THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Special - 48;
                        THIS.Do.M_To_compact();
                        return true;
                    }
                    if (Loc_ii == 65 && THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Ctrl) {
                        // Ctrl+Alt+A
                        THIS.hard_link.Obj.F_Main_.Obj.Do.M_Open_autostart();
                        return true;
                    }
                    // Code 187 is the plus key. Each press adds one column with no upper limit
                    // checked here, so three presses starting from 2 columns give 5.
                    if (Loc_ii == 187) {
                        // Alt+Plus
                        THIS.hard_link.Obj.write.F_Columns = THIS.hard_link.Obj.F_Columns + 1;
                        THIS.Do.M_To_compact();
                        return true;
                    }
                    if (Loc_ii == 189) {
                        // Alt+Minus never goes below one column. At 1 the key is consumed without
                        // change; at 2 it drops to 1 and the compact view is rebuilt.
                        if (THIS.hard_link.Obj.F_Columns < 2) {
                            return true;
                        }
                        // Alt+Minus
                        THIS.hard_link.Obj.write.F_Columns = THIS.hard_link.Obj.F_Columns - 1;
                        THIS.Do.M_To_compact();
                        return true;
                    }
                }

                // Loc_in, from M_Lines_p, is read once for every key. It is the divisor handed to
                // Safe_rest when a row is turned into a table line, and the step that Left and
                // Right move by in compact view.
                Loc_in = THIS.Do.M_Lines_p();
                switch ((long)THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Special) {
                    // Enter opens the row under the cursor. Out-of-range rows, and panels that are
                    // not directly active, skip the whole block and return false so the caller
                    // gets Enter. Branches inside that break instead of returning continue to the
                    // Ctrl check after this switch.
                    case 13:
                        if ((Loc_cur_line >= 0 && Loc_cur_line < THIS.hard_link.Obj.F_Filtered.Count)) {
                            if (Loc_direct) {
                                // The editor's top line is recorded in F_Top_line_on_doub before
                                // any navigation or launch changes the view.
                                THIS.hard_link.Obj.write.F_Top_line_on_doub = THIS.hard_link.Obj.F_Main_.Obj.F_Editor.Obj.Do.M_Top_line();
                                // p_Open_path is the base for both the working directory and
                                // subdirectory paths.
                                p_Open_path = THIS.hard_link.Obj.F_Path;
                                if ("".Equals(p_Open_path) && !THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows()) {
                                    // Linux Home (or root) dir
                                    p_Open_path = C_String_functions.M_Path_sep();
                                }
                                if (Loc_cur_line < 0 || Loc_cur_line >= THIS.hard_link.Obj.F_Filtered.Count) {
                                    return Result;
                                }
                                // Turns the filtered row into a catalog index, the form used by
                                // F_Cat, F_Det and F_Selected.
                                Loc_in2 = THIS.hard_link.Obj.F_Filtered.get_int((int)Loc_cur_line);
                                if (THIS.hard_link.Obj.F_Selected.Count > 0) {
                                    // Only when something is selected, the open-command list is
                                    // rebuilt if any of these holds: the list is empty,
                                    // F_boc_Count differs from the selection size, or the first
                                    // selected entry's extension is not like F_boc_1st. Example:
                                    // commands built for one selected file no longer fit once two
                                    // files are selected, because the counts differ.
                                    if ((THIS.hard_link.Obj.F_Open_commands.Count > 0 && (THIS.hard_link.Obj.F_boc_Count != THIS.hard_link.Obj.F_Selected.Count || !WELREVIK.WELREVIK_system.like_str(THIS.hard_link.Obj.F_boc_1st, C_File_path.M_Ext(THIS.hard_link.Obj.F_Cat.get_str((int)THIS.hard_link.Obj.F_Selected.get_int(0)))))) || THIS.hard_link.Obj.F_Open_commands.Count == 0) {
                                        // Create commands if selection has been altered or extension has changed
                                        WELREVIK.WELREVIK_object.Object_assign_hard(ref Loc_point, C_Geometry.M_Pt(0d, 0d).Obj);
                                        Loc_point.Ref_dec_hard();
                                        // The rebuild gets the NoneObj canvas, the 0,0 point set
                                        // just above, and the flags false and true. Only the
                                        // resulting F_Open_commands is used afterwards in this
                                        // method.
                                        THIS.Do.M_build_open_commands(C_Canvas.NoneObj_C_Canvas.hard_link, Loc_point, false, true);
                                    }
                                }
                                // A single selected entry whose catalog name ends with the path
                                // separator counts as a directory. It is opened inside the program
                                // rather than launched.
                                if (THIS.hard_link.Obj.F_Selected.Count == 1 && C_String_functions.M_Ending(THIS.hard_link.Obj.F_Cat.get_str((int)Loc_in2), C_String_functions.M_Path_sep())) {
                                    // When another panel is current in the main window, the
                                    // subdirectory path starts from that panel's F_Path; otherwise
                                    // it starts from p_Open_path. Either way the entry name comes
                                    // from this panel's catalog.
                                    if (THIS.hard_link.Obj.F_Main_.Obj.Do.M_Current_proto().Obj != THIS.hard_link.Obj) {
                                        THIS.hard_link.Obj.F_Main_.Obj.Do.M_Go_to_subdirectory(C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Current_proto().Obj.F_Path) + THIS.hard_link.Obj.F_Cat.get_str((int)Loc_in2), false, THIS.Do.M_Columns_compact_view());
                                        break;
                                    }
                                    THIS.hard_link.Obj.F_Main_.Obj.Do.M_Go_to_subdirectory(C_String_functions.M_Trailing_slash(p_Open_path) + THIS.hard_link.Obj.F_Cat.get_str((int)Loc_in2), false, THIS.Do.M_Columns_compact_view());
                                    break;
                                }
                                // This indexes open command 0 only when the list is not empty. When the
                                // first command's app is the default one, it runs instead of
                                // launching the file directly.
                                if (THIS.hard_link.Obj.F_Open_commands.Count > 0 && THIS.hard_link.Obj.F_Open_commands.get_obj(0).Obj.f_App.Obj.f_Default) {
                                    // The entry goes through M_set_time_creation before the
                                    // default app command runs, as it does on the direct launch
                                    // path further down.
                                    THIS.Do.M_set_time_creation(Loc_in2);
                                    THIS.Do.M_Run_command(THIS.hard_link.Obj.F_Open_commands.get_obj(0).Obj.f_App);
                                    Loc_command_recognized = true; // no just select
                                    break;
                                }
                                // The working directory is saved here and restored after the
                                // launch, or after the torrent-extension command is pressed.
                                Loc_path = C_System_functions.M_Get_working_dir();
                                // A file whose full path equals the queued process path is not
                                // started again: a notice is fired and the key counts as handled.
                                // The working directory has not been changed yet, so nothing needs
                                // restoring on this return.
                                if ((C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path) + THIS.hard_link.Obj.F_Cat.get_str((int)Loc_in2)).Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Queued_process.Obj.f_Path)) {
                                    THIS.hard_link.Obj.F_Main_.Obj.Do.M_Fire("Already queued", 4278190335L, 3L);
                                    return Result;
                                }
                                // The command or process started next runs while the working
                                // directory is this panel's folder. Each path that follows puts
                                // the saved directory back.
                                C_System_functions.M_Set_working_dir(p_Open_path);
                                // F_Handle_unfinished_torrent_files is a space-separated extension
                                // list. Padding both the list and the lower-cased extension with
                                // spaces matches whole entries only: with the list '.abc .xyz', '
                                // .abc .xyz ' contains ' .abc ' but not ' .ab '. Only the file's
                                // extension is lowered, so entries in the list must be lower case
                                // to match. An empty setting, a file with no extension, or an
                                // empty command list skips this.
                                if (!"".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Handle_unfinished_torrent_files) && !"".Equals(C_File_path.M_Ext(THIS.hard_link.Obj.F_Cat.get_str((int)Loc_in2))) && ((" " + THIS.hard_link.Obj.F_Main_.Obj.F_Handle_unfinished_torrent_files + " ").IndexOf(" " + C_String_functions.M_Lower(C_File_path.M_Ext(THIS.hard_link.Obj.F_Cat.get_str((int)Loc_in2))) + " ") >= 0) && THIS.hard_link.Obj.F_Open_commands.Count > 0L) {
                                    // Open command 0 handles such files, then the saved working
                                    // directory is restored.
                                    THIS.Do.M_press_command(0);
                                    C_System_functions.M_Set_working_dir(Loc_path);
                                    Loc_command_recognized = true; // no just select
                                }
                                if (Loc_command_recognized) {
                                    break;
                                }
                                // Otherwise the file itself is started through C_Process.M_Create
                                // with an empty second argument, and the working directory is
                                // restored straight after.
                                Loc_new_path = C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path) + THIS.hard_link.Obj.F_Cat.get_str((int)Loc_in2);
                                Loc_allows = "";
                                WELREVIK.WELREVIK_object.Object_assign_hard(ref Loc_launched_process, C_Process.M_Create(Loc_new_path, Loc_allows, true).Obj);
                                Loc_launched_process.Ref_dec_hard();
                                C_System_functions.M_Set_working_dir(Loc_path);
                                THIS.Do.M_set_time_creation(Loc_in2);
                                // The main window gets a fresh St_launch_process record holding
                                // the full path and f_Status 0, plus the process object in
                                // F_Launched_process_obj. The main window's invalidate timer is
                                // then switched on.
                                WELREVIK.WELREVIK_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj.write).F_Launched_process, C_Directory.St_launch_process.New().Obj);
                                THIS.hard_link.Obj.F_Main_.Obj.F_Launched_process.Obj.write.f_Path = C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path) + THIS.hard_link.Obj.F_Cat.get_str((int)Loc_in2);
                                THIS.hard_link.Obj.F_Main_.Obj.F_Launched_process.Obj.write.f_Status = 0;
                                WELREVIK.WELREVIK_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj.write).F_Launched_process_obj, Loc_launched_process.Obj);
                                THIS.hard_link.Obj.F_Main_.Obj.F_Timer_invalidate.Obj.Do.M_Set_active(true);
                                Loc_command_recognized = true; // no just select
                                break;
                            }
                        }
                        // Reached only when the row is out of range or Loc_direct is false; Enter
                        // is then reported unhandled.
                        Result = false; // internal
                        return Result;

                    case 33:
                        // Page up
                        Loc_cur_line = THIS.Do.M_index_of_1st_selected();
                        // Page up starts from the first selected row rather than the last one. The
                        // target is one screen of table lines above the start, passed through
                        // M_Max1 with 0. In compact view it is instead Loc_cur_line minus
                        // Safe_rest(Loc_cur_line, Loc_in).
                        Loc_target_line = C_Sorting.M_Max1(Loc_cur_line - ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Lines_visible(), 0);
                        if (THIS.hard_link.Obj.F_Compact_view) {
                            Loc_target_line = Loc_cur_line - WELREVIK.WELREVIK_system.Safe_rest(Loc_cur_line, Loc_in);
                        }
                        ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Invalidate_all();
                        // Moves only when the start row is above 0. With Shift, every row from the
                        // target up to but not including the start is added to the selection;
                        // otherwise the target row alone becomes the selection. Example: target 15
                        // and start 25 with Shift adds rows 15 to 24.
                        if (Loc_cur_line > 0) {
                            ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Set_current_line(WELREVIK.WELREVIK_system.Safe_rest(Loc_target_line, Loc_in));
                            if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Shift) {
                                for (Loc_indf = Loc_target_line; Loc_indf < Loc_cur_line; Loc_indf++) {
                                    THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int((int)Loc_indf));
                                }
                            }
                            else {
                                THIS.hard_link.Obj.F_Selected.Clear();
                                THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int((int)Loc_target_line));
                            }
                            // After the selection changes, the main window refreshes attributes
                            // and scrolls the target's table line into view.
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Refresh_attr();
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(WELREVIK.WELREVIK_system.Safe_rest(Loc_target_line, Loc_in));
                            return Result;
                        }
                        // At row 0 with nothing selected, Page up selects the first row instead of
                        // doing nothing.
                        if (THIS.hard_link.Obj.F_Selected.Count == 0 && THIS.hard_link.Obj.F_Filtered.Count > 0) {
                            // In this case select always
                            THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int(0));
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Refresh_attr();
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(0);
                            return Result;
                        }
                        break;

                    case 34:
                        // Page down
                        Loc_target_line = Loc_cur_line + ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Lines_visible();
                        // In compact view, the screen step is replaced by Loc_cur_line + (Loc_in -
                        // Safe_rest(Loc_cur_line, Loc_in)) - 1. Either result is then passed
                        // through M_Min1 with the last row index of F_Filtered.
                        if (THIS.hard_link.Obj.F_Compact_view) {
                            Loc_target_line = Loc_cur_line + (Loc_in - WELREVIK.WELREVIK_system.Safe_rest(Loc_cur_line, Loc_in)) - 1;
                        }
                        Loc_target_line = C_Sorting.M_Min1(Loc_target_line, THIS.hard_link.Obj.F_Filtered.Count - 1);
                        ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Invalidate_all();
                        // With nothing selected and the start at row 0, the first press only
                        // selects the first row.
                        if (THIS.hard_link.Obj.F_Selected.Count == 0 && Loc_cur_line == 0 && THIS.hard_link.Obj.F_Filtered.Count > 0) {
                            THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int(0));
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(0);
                            return Result;
                        }
                        // With Shift, rows from just after the start through the target,
                        // inclusive, are added: start 3 and target 12 add rows 4 to 12. Without
                        // Shift, only the target stays selected.
                        if (Loc_cur_line < THIS.hard_link.Obj.F_Filtered.Count - 1) {
                            ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Set_current_line(WELREVIK.WELREVIK_system.Safe_rest(Loc_target_line, Loc_in));
                            if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Shift) {
                                for (Loc_indf = Loc_cur_line + 1; Loc_indf < Loc_target_line + 1; Loc_indf++) {
                                    THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int((int)Loc_indf));
                                }
                            }
                            else {
                                THIS.hard_link.Obj.F_Selected.Clear();
                                THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int((int)Loc_target_line));
                            }
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Refresh_attr();
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(WELREVIK.WELREVIK_system.Safe_rest(Loc_target_line, Loc_in));
                            return Result;
                        }
                        // At the last row, a press with an empty selection selects the table's own
                        // current row, using M_Current directly as the F_Filtered position, when
                        // it is not negative. Otherwise the key breaks out of the switch.
                        if (THIS.hard_link.Obj.F_Selected.Count != 0 || THIS.hard_link.Obj.F_Filtered.Count <= 0 || ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Current() < 0) {
                            break;
                        }
                        THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int((int)((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Current()));
                        THIS.hard_link.Obj.F_Main_.Obj.Do.M_Refresh_attr();
                        THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(WELREVIK.WELREVIK_system.Safe_rest(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Current(), Loc_in));
                        return Result;

                    // End targets the last row, Count - 1. With an empty list that is -1, and the
                    // checks below keep it from being used as an index.
                    case 35:
                        // End
                        Loc_target_line = THIS.hard_link.Obj.F_Filtered.Count - 1;
                        ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Invalidate_all();
                        if (THIS.hard_link.Obj.F_Selected.Count == 0 && Loc_cur_line == 0 && THIS.hard_link.Obj.F_Filtered.Count > 0) {
                            THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int(0));
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(0);
                            return Result;
                        }
                        // Follows the same selection rules as Page down. Shift extends from the
                        // row after the start through the last row; otherwise only the last row is
                        // selected.
                        if (Loc_cur_line < THIS.hard_link.Obj.F_Filtered.Count - 1) {
                            ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Set_current_line(WELREVIK.WELREVIK_system.Safe_rest(Loc_target_line, Loc_in));
                            if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Shift) {
                                for (Loc_indf = Loc_cur_line + 1; Loc_indf < Loc_target_line + 1; Loc_indf++) {
                                    THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int((int)Loc_indf));
                                }
                            }
                            else {
                                THIS.hard_link.Obj.F_Selected.Clear();
                                THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int((int)Loc_target_line));
                            }
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Refresh_attr();
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(WELREVIK.WELREVIK_system.Safe_rest(Loc_target_line, Loc_in));
                            return Result;
                        }
                        if (THIS.hard_link.Obj.F_Selected.Count != 0 || THIS.hard_link.Obj.F_Filtered.Count <= 0 || ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Current() < 0) {
                            break;
                        }
                        THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int((int)((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Current()));
                        THIS.hard_link.Obj.F_Main_.Obj.Do.M_Refresh_attr();
                        THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(WELREVIK.WELREVIK_system.Safe_rest(((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Current(), Loc_in));
                        return Result;

                    // Home moves to row 0 from the last selected row, unlike Page up, which starts
                    // from the first selected one.
                    case 36:
                        // Home
                        Loc_target_line = 0;
                        ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Invalidate_all();
                        if (Loc_cur_line > 0) {
                            ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Set_current_line(WELREVIK.WELREVIK_system.Safe_rest(Loc_target_line, Loc_in));
                            // With Shift, rows 0 up to but not including the start are added: a
                            // start of 4 adds rows 0 to 3.
                            if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Shift) {
                                for (Loc_indf = Loc_target_line; Loc_indf < Loc_cur_line; Loc_indf++) {
                                    THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int((int)Loc_indf));
                                }
                            }
                            else {
                                THIS.hard_link.Obj.F_Selected.Clear();
                                THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int((int)Loc_target_line));
                            }
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Refresh_attr();
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(WELREVIK.WELREVIK_system.Safe_rest(Loc_target_line, Loc_in));
                            return Result;
                        }
                        // Already at row 0, Home acts only when nothing is selected and the list
                        // is not empty, and then it selects the first row.
                        if (THIS.hard_link.Obj.F_Selected.Count != 0 || THIS.hard_link.Obj.F_Filtered.Count <= 0) {
                            break;
                        }
                        THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int(0));
                        THIS.hard_link.Obj.F_Main_.Obj.Do.M_Refresh_attr();
                        THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(0);
                        return Result;

                    // Left and Right move only in compact view. In detailed view they break out of
                    // the switch and continue to the Ctrl check below.
                    case 37:
                        // Left
                        if (!THIS.hard_link.Obj.F_Compact_view) {
                            break;
                        }
                        // Left starts from the first selected row. Without Shift the selection is
                        // cleared before the empty-list check, and an empty list reports the key
                        // unhandled.
                        Loc_cur_line = THIS.Do.M_index_of_1st_selected();
                        if (!THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Shift) {
                            THIS.hard_link.Obj.F_Selected.Clear();
                        }
                        if (THIS.hard_link.Obj.F_Filtered.Count == 0) {
                            Result = false; // Abort
                            return Result;
                        }
                        // In the first column without Shift, there is nowhere to move. The result
                        // becomes false only when F_outer_key equals this key code; otherwise the
                        // key counts as handled.
                        if (Loc_cur_line < Loc_in && !THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Shift) {
                            if (THIS.hard_link.Obj.F_outer_key == THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Special) {
                                Result = false; // repeated commands handling
                            }
                            return Result;
                        }
                        // F_outer_ignore_next is set only on the paths that actually move by a
                        // column.
                        THIS.hard_link.Obj.write.F_outer_ignore_next = true;
                        // Moving left steps back Loc_in rows. Example: first selected 9 with
                        // Loc_in 4 gives new row 5 and Loc_in1 8. Without Shift only row 5 ends up
                        // selected; with Shift, rows 5 to 8 are added.
                        Loc_in1 = Loc_cur_line - 1;
                        Loc_cur_line = Loc_cur_line - Loc_in;
                        Loc_index = Loc_cur_line;
                        ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Set_current_line(WELREVIK.WELREVIK_system.Safe_rest(Loc_cur_line, Loc_in));
                        if (!THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Shift) {
                            THIS.hard_link.Obj.F_Selected.Clear();
                            THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int((int)Loc_cur_line));
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Refresh_attr();
                            THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
                            return Result;
                        }
                        // Entries in the Shift range go straight into F_Selected rather than
                        // through M_select_item. Any catalog index already present is skipped, so
                        // no duplicates appear.
                        for (Loc_indf = Loc_index; Loc_indf < Loc_in1 + 1; Loc_indf++) {
                            if (THIS.hard_link.Obj.F_Selected.IndexOf(THIS.hard_link.Obj.F_Filtered.get_int((int)Loc_indf)) < 0) {
                                THIS.hard_link.Obj.write.F_Selected.Add(THIS.hard_link.Obj.F_Filtered.get_int((int)Loc_indf));
                            }
                        }
                        THIS.hard_link.Obj.F_Main_.Obj.Do.M_Refresh_attr();
                        return Result;

                    case 38:
                        // Up
                        ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Invalidate_all();
                        // Up starts from the first selected row. Without Shift it clears the
                        // selection before moving, so only the new row ends up selected.
                        Loc_cur_line = THIS.Do.M_index_of_1st_selected();
                        if (!THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Shift) {
                            THIS.hard_link.Obj.F_Selected.Clear();
                        }
                        if (Loc_cur_line > 0) {
                            ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Set_current_line(WELREVIK.WELREVIK_system.Safe_rest(Loc_cur_line - 1, Loc_in));
                            THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int((int)(Loc_cur_line - 1)));
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Refresh_attr();
                            // Ctrl+Up first scrolls to bring in the rows half a screen above and
                            // below the start. The half is Safe_div_int of the editor's visible
                            // lines, and the two rows pass through M_Max1 with 0 and M_Min1 with
                            // the last row. The new row and the start row are then made visible as
                            // well.
                            if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Ctrl) {
                                THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(WELREVIK.WELREVIK_system.Safe_rest(C_Sorting.M_Max1(Loc_cur_line - WELREVIK.WELREVIK_system.Safe_div_int(THIS.hard_link.Obj.F_Main_.Obj.F_Editor.Obj.Do.M_Lines_visible(), 2), 0), Loc_in));
                                THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(WELREVIK.WELREVIK_system.Safe_rest(C_Sorting.M_Min1(Loc_cur_line + WELREVIK.WELREVIK_system.Safe_div_int(THIS.hard_link.Obj.F_Main_.Obj.F_Editor.Obj.Do.M_Lines_visible(), 2), (THIS.hard_link.Obj.F_Filtered.Count - 1)), Loc_in));
                            }
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(WELREVIK.WELREVIK_system.Safe_rest(Loc_cur_line - 1, Loc_in));
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(WELREVIK.WELREVIK_system.Safe_rest(Loc_cur_line, Loc_in));
                            return Result;
                        }
                        // At row 0 with an empty selection, Up selects the first row.
                        if (THIS.hard_link.Obj.F_Selected.Count == 0 && THIS.hard_link.Obj.F_Filtered.Count > 0) {
                            // In this case select always
                            THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int(0));
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Refresh_attr();
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(0);
                            return Result;
                        }
                        break;

                    case 39:
                        // Right
                        if (!THIS.hard_link.Obj.F_Compact_view) {
                            break;
                        }
                        if (!THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Shift) {
                            THIS.hard_link.Obj.F_Selected.Clear();
                        }
                        if (THIS.hard_link.Obj.F_Filtered.Count == 0) {
                            Result = false; // Abort
                            return Result;
                        }
                        if (Loc_cur_line >= THIS.hard_link.Obj.F_Filtered.Count - Loc_in && !THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Shift) {
                            if (THIS.hard_link.Obj.F_outer_key == THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Special) {
                                Result = false; // repeated commands handling
                            }
                            return Result;
                        }
                        THIS.hard_link.Obj.write.F_outer_ignore_next = true;
                        Loc_index = Loc_cur_line + 1;
                        Loc_cur_line = Loc_cur_line + Loc_in;
                        Loc_in1 = Loc_cur_line;
                        ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Set_current_line(WELREVIK.WELREVIK_system.Safe_rest(Loc_cur_line, Loc_in));
                        if (!THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Shift) {
                            THIS.hard_link.Obj.F_Selected.Clear();
                            THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int((int)Loc_cur_line));
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Refresh_attr();
                            THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
                            return Result;
                        }
                        for (Loc_indf = Loc_index; Loc_indf < Loc_in1 + 1; Loc_indf++) {
                            if (THIS.hard_link.Obj.F_Selected.IndexOf(THIS.hard_link.Obj.F_Filtered.get_int((int)Loc_indf)) < 0) {
                                THIS.hard_link.Obj.write.F_Selected.Add(THIS.hard_link.Obj.F_Filtered.get_int((int)Loc_indf));
                            }
                        }
                        THIS.hard_link.Obj.F_Main_.Obj.Do.M_Refresh_attr();
                        return Result;

                    case 40:
                        // Down
                        ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Invalidate_all();
                        // Whether anything was selected is captured before any clearing, because
                        // the Shift-less paths below empty F_Selected.
                        Loc_nothing_selected = THIS.hard_link.Obj.F_Selected.Count == 0;
                        // Down starts from the last selected row. A first press with nothing
                        // selected and the start at row 0 only selects row 0.
                        if (Loc_nothing_selected && Loc_cur_line == 0 && THIS.hard_link.Obj.F_Filtered.Count > 0) {
                            if (!THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Shift) {
                                THIS.hard_link.Obj.F_Selected.Clear();
                            }
                            THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int(0));
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Refresh_attr();
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(0);
                            return Result;
                        }
                        if (Loc_cur_line < THIS.hard_link.Obj.F_Filtered.Count - 1) {
                            // Ctrl applies the same extra scrolling as Ctrl+Up around the start
                            // row before the cursor moves one row down.
                            if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Ctrl) {
                                THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(WELREVIK.WELREVIK_system.Safe_rest(C_Sorting.M_Max1(Loc_cur_line - WELREVIK.WELREVIK_system.Safe_div_int(THIS.hard_link.Obj.F_Main_.Obj.F_Editor.Obj.Do.M_Lines_visible(), 2), 0), Loc_in));
                                THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(WELREVIK.WELREVIK_system.Safe_rest(C_Sorting.M_Min1(Loc_cur_line + WELREVIK.WELREVIK_system.Safe_div_int(THIS.hard_link.Obj.F_Main_.Obj.F_Editor.Obj.Do.M_Lines_visible(), 2), (THIS.hard_link.Obj.F_Filtered.Count - 1)), Loc_in));
                            }
                            ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Set_current_line(WELREVIK.WELREVIK_system.Safe_rest(Loc_cur_line + 1, Loc_in));
                            if (!THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Shift) {
                                THIS.hard_link.Obj.F_Selected.Clear();
                            }
                            THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int((int)(Loc_cur_line + 1)));
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Refresh_attr();
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(WELREVIK.WELREVIK_system.Safe_rest(Loc_cur_line + 1, Loc_in));
                            return Result;
                        }
                        // At the last row, a press with nothing selected selects the start row
                        // itself. Down reports the key as handled even when nothing changed.
                        if (Loc_nothing_selected && THIS.hard_link.Obj.F_Filtered.Count > 0 && Loc_cur_line >= 0) {
                            if (!THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Shift) {
                                THIS.hard_link.Obj.F_Selected.Clear();
                            }
                            THIS.Do.M_select_item(THIS.hard_link.Obj.F_Filtered.get_int((int)Loc_cur_line));
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Refresh_attr();
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Make_line_visible(WELREVIK.WELREVIK_system.Safe_rest(Loc_cur_line, Loc_in));
                        }
                        return Result;

                    // Delete acts only when the address box is not the active control; there it is
                    // reported unhandled. Ctrl is tested before Shift, so Ctrl+Shift+Delete wipes.
                    case 46:
                        // Delete
                        if ((object)THIS.hard_link.Obj.F_Main_.Obj.Do.M_Get_active().Obj != (object)THIS.hard_link.Obj.F_Main_.Obj.F_Address.Obj) {
                            if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Ctrl) {
                                // The mode strings match the RECYCLE, PERMANENT_DEL and WIPE
                                // entries of the context menu's Delete group. The Shift form
                                // passes PERMANENT_DEL_NO_ASK.
                                THIS.Do.M_delete_selected("WIPE");
                            }
                            else if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Shift) {
                                THIS.Do.M_delete_selected("PERMANENT_DEL_NO_ASK");
                            }
                            else {
                                THIS.Do.M_delete_selected("RECYCLE");
                            }
                        }
                        else {
                            Loc_unhandled = true;
                        }
                        break;

                    // Code 112 (F1) makes the same clipboard call as Ctrl+C; Ctrl+X passes true
                    // instead.
                    case 112:
                        THIS.Do.M_copy_selected_to_clipboard(false);
                        break;

                    // Code 113 (F2) renames, matching the F2 label on the menu's Rename item.
                    case 113:
                        THIS.Do.M_rename_selected();
                        break;

                    // Code 115 (F4) and Ctrl+W both call M_move_into_selected_dir.
                    case 115:
                        THIS.Do.M_move_into_selected_dir();
                        break;

                    // Code 116 (F5) copies. The filter is emptied, M_select_target fills it with
                    // targets, and a trailing '<<PAUSED>>' entry is removed and becomes the paused
                    // flag. The rest are joined with CRLF into one string through a FixAStr view
                    // over entries 0 to Count-1, allocated in L__.
                    case 116:
                        Loc_targ_filter.Delete_range(0, Int32.MaxValue);
                        if (THIS.Do.M_select_target("COPY", Loc_targ_filter)) {
                            if ("<<PAUSED>>".Equals(Loc_targ_filter.get_str(Loc_targ_filter.Count - 1))) {
                                Loc_paused = true;
                                Loc_targ_filter.Remove("<<PAUSED>>");
                            }
                            THIS.Do.M_copy_to(C_String_functions.M_Merge1(WELREVIK.FixAStr.new_FixAStr(L__, Loc_targ_filter, 0, Loc_targ_filter.Count - 1), "\r\n"), Loc_paused);
                        }
                        return Result;

                    // Code 117 (F6) moves. The same '<<PAUSED>>' handling applies, but only the
                    // first remaining entry is used as the target.
                    case 117:
                        if (THIS.Do.M_select_target("MOVE", Loc_targ_filter)) {
                            if ("<<PAUSED>>".Equals(Loc_targ_filter.get_str(Loc_targ_filter.Count - 1))) {
                                Loc_paused = true;
                                Loc_targ_filter.Remove("<<PAUSED>>");
                            }
                            THIS.Do.M_move_to(Loc_targ_filter.get_str(0), Loc_paused);
                        }
                        return Result;

                    // F7 creates a directory, or a file with Shift, matching the menu's F7 and
                    // Shift-F7 labels.
                    case 118:
                        THIS.Do.M_make_dir_file(THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Shift);
                        return Result;

                    // F9 opens the colour choice for extensions, as labelled on the menu.
                    case 120:
                        THIS.Do.M_select_color_for_ext();
                        return Result;

                    default:
                        break;
                }

                // Every case above that breaks rather than returns arrives here. Unless the panel
                // is directly active and Ctrl is held, the key is reported unhandled. That
                // includes Enter after entering a subdirectory or launching a file, and Delete,
                // F1, F2 and F4 after their action has run. With Ctrl held, those codes reach the
                // default of the switch below and are reported unhandled there too.
                if (!Loc_direct || !THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Ctrl) {
                    Result = false;
                    return Result;
                }

                // Second stage, for Ctrl keys on a directly active panel only. Cases that end with
                // break get a layout pass and repaint at the end; Ctrl+Space returns before that.
                switch ((long)THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Special) {
                    case 32:
                        // Ctrl+Space -> context menu
                        Loc_in2 = -1;
                        // The menu is one string built line by line, each line ending in CRLF: an
                        // ID, a colon and the label, then optionally a tab and the shortcut text.
                        // Lines of '-', and the '(' and ')' lines that bracket the entries after
                        // 'Delete...' and 'Attributes', go to M_Popup_menu1 inside the same
                        // string.
                        if (THIS.hard_link.Obj.F_Selected.Count > 0) {
                            Loc_in2 = THIS.hard_link.Obj.F_Selected.get_int(0);
                        }
                        if (THIS.hard_link.Obj.F_Selected.Count > 0) {
                            // Run is offered only on Windows, for a single selected entry whose
                            // lower-cased extension is .exe, .cmd or .bat.
                            if (THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows() && THIS.hard_link.Obj.F_Selected.Count == 1) {
                                if (WELREVIK.WELREVIK_system.ArrayContains(new string[] { ".exe", ".cmd", ".bat" }, C_String_functions.M_Lower(C_File_path.M_Ext(THIS.hard_link.Obj.F_Cat.get_str((int)THIS.hard_link.Obj.F_Selected.get_int(0)))))) {
                                    Loc_menu = Loc_menu + "RUN:Run..." + "\t" + "Ctrl-R" + "\r\n";
                                }
                            }
                            Loc_menu = Loc_menu + "OPENWITH:Open with..." + "\r\n";
                        }
                        // Create subdirectory, Create file and Open My Computer are listed whether
                        // or not anything is selected.
                        Loc_menu = Loc_menu + "MKDIR:Create subdirectory..." + "\t" + "F7" + "\r\n";
                        Loc_menu = Loc_menu + "MKFILE:Create file..." + "\t" + "Shift-F7" + "\r\n";
                        Loc_menu = Loc_menu + "MYCOMP:Open My Computer" + "\t" + "Ctrl+M" + "\r\n";
                        if (THIS.hard_link.Obj.F_Selected.Count > 0) {
                            // Selection-dependent items start here. Loc_in2 holds the first
                            // selected catalog index for all of them.
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Track_submenu_items_select(true);
                            Loc_in2 = THIS.hard_link.Obj.F_Selected.get_int(0);
                            // Bit 16 of the entry's attributes, the directory flag in the standard
                            // file attribute set, together with a single selection, decides the
                            // new-tab item and the tree item below.
                            if ((THIS.hard_link.Obj.F_Det.get_obj((int)Loc_in2).Obj.f_Attrib & 16L) != 0L && THIS.hard_link.Obj.F_Selected.Count == 1) {
                                Loc_menu = Loc_menu + "OPEN_NEW:Open in new tab" + "\t" + "Middle button" + "\r\n";
                            }
                            if (THIS.hard_link.Obj.F_Selected.Count == 1) {
                                Loc_menu = Loc_menu + "COPYPATH:Copy path" + "\t" + "Ctrl-Shift-C" + "\r\n";
                            }
                            if (THIS.hard_link.Obj.F_Selected.Count >= 1) {
                                // Catalog to text list is offered when the first selected name
                                // ends with the path separator. The entries from M_menu_open_with
                                // for that same entry are appended after it.
                                if (C_String_functions.M_Ending(THIS.hard_link.Obj.F_Cat.get_str((int)THIS.hard_link.Obj.F_Selected.get_int(0)), C_String_functions.M_Path_sep())) {
                                    Loc_menu = Loc_menu + "LISTCAT:Catalog to text list" + "\r\n";
                                }
                                Loc_menu += THIS.Do.M_menu_open_with(THIS.hard_link.Obj.F_Cat.get_str((int)Loc_in2));
                            }
                            if ((THIS.hard_link.Obj.F_Det.get_obj((int)Loc_in2).Obj.f_Attrib & 16L) != 0L && THIS.hard_link.Obj.F_Selected.Count == 1) {
                                Loc_menu = Loc_menu + "SHOW_TREE:View directory as tree" + "\r\n";
                            }
                            // After a separator come the entries from M_menu_copy_to and
                            // M_menu_move_to, then Copy and Cut.
                            Loc_menu = Loc_menu + "-" + "\r\n" + THIS.Do.M_menu_copy_to() + THIS.Do.M_menu_move_to();
                            Loc_menu = Loc_menu + "COPY:Copy" + "\t" + "Ctrl-C" + "\r\n";
                            Loc_menu = Loc_menu + "CUT:Cut" + "\t" + "Ctrl-X" + "\r\n";
                        }
                        if (THIS.hard_link.Obj.F_Selected.Count > 0) {
                            Loc_menu = Loc_menu + "-" + "\r\n";
                            Loc_menu = Loc_menu + "RENAME" + C_String_functions.M_if(THIS.hard_link.Obj.F_Selected.Count == 0, ",disabled");
                            Loc_menu = Loc_menu + ":Rename" + "\t" + "F2" + "\r\n";
                            Loc_menu = Loc_menu + "Delete..." + "\r\n";
                            Loc_menu = Loc_menu + "(" + "\r\n";
                            Loc_menu += "RECYCLE:To recycle bin";
                            // M_sharp changes how shortcut text is shown: in brackets after spaces
                            // when it is true, after a tab when it is false.
                            Loc_menu = Loc_menu + C_String_functions.M_if_else(THIS.Do.M_sharp(), "   [DELETE]", "\t" + "DELETE") + "\r\n";
                            Loc_menu = Loc_menu + "DEL_OLD:Files elder..." + "\r\n";
                            Loc_menu += "PERMANENT_DEL:Delete permanently";
                            Loc_menu = Loc_menu + C_String_functions.M_if_else(THIS.Do.M_sharp(), "   [Shift+DELETE]", "\t" + "Shift+DELETE") + "\r\n";
                            Loc_menu += "WIPE:Wipe out";
                            Loc_menu = Loc_menu + C_String_functions.M_if_else(THIS.Do.M_sharp(), "   [Ctrl+DELETE]", "\t" + "Ctrl+DELETE") + "\r\n";
                            Loc_menu = Loc_menu + "NULLIFY:Nullify size" + "\r\n";
                            Loc_menu = Loc_menu + "DEL_UNFINISHED:Unfinished files..." + "\r\n";
                            Loc_menu = Loc_menu + "DEL_EMPTY_SUBIRS:Empty subdirectories" + "\r\n";
                            Loc_menu = Loc_menu + ")" + "\r\n";
                            // The .lnk and .exe items need exactly one selected entry; the
                            // extension is compared with like_str.
                            if (THIS.hard_link.Obj.F_Selected.Count == 1 && WELREVIK.WELREVIK_system.like_str(C_File_path.M_Ext(THIS.hard_link.Obj.F_Cat.get_str((int)THIS.hard_link.Obj.F_Selected.get_int(0))), ".lnk")) {
                                Loc_menu = Loc_menu + "GOTO_LINK:Go to file location" + "\r\n";
                            }
                            if (THIS.hard_link.Obj.F_Selected.Count == 1 && WELREVIK.WELREVIK_system.like_str(C_File_path.M_Ext(THIS.hard_link.Obj.F_Cat.get_str((int)THIS.hard_link.Obj.F_Selected.get_int(0))), ".exe")) {
                                Loc_menu = Loc_menu + "MAKE_LINK:Create link to file" + "\r\n";
                            }
                            // The extension colour item is left out when the first selected name
                            // ends with the path separator.
                            if (!C_String_functions.M_Ending(THIS.hard_link.Obj.F_Cat.get_str((int)Loc_in2), C_String_functions.M_Path_sep())) {
                                Loc_menu = Loc_menu + "SETCOLOR:Select color for extension..." + "\t" + "F9" + "\r\n";
                            }
                            Loc_menu += "MARK:Mark item";
                            Loc_menu = Loc_menu + C_String_functions.M_if_else(THIS.Do.M_sharp(), "   [+/-]", "\t" + "[+/-]") + "\r\n";
                            Loc_menu = Loc_menu + "-" + "\r\n";
                            if (THIS.hard_link.Obj.F_Selected.Count == 1) {
                                Loc_menu = Loc_menu + "Attributes" + "\r\n";
                                Loc_menu = Loc_menu + "(" + "\r\n";
                                Loc_menu = Loc_menu + "SHOW_ATTR:Show attributes" + "\r\n";
                                Loc_menu = Loc_menu + "CHG_ATTR:Change attrubutes" + "\r\n";
                                Loc_menu = Loc_menu + ")" + "\r\n";
                            }
                            // Mounting an ISO is offered only on Windows, and not when the string
                            // from M_Windows_ver contains 6.0 or 6.1.
                            if (C_String_functions.M_Ending(C_String_functions.M_Lower(THIS.hard_link.Obj.F_Cat.get_str((int)THIS.hard_link.Obj.F_Selected.get_int(0))), ".iso") && THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows()) {
                                if (C_System_functions.M_Windows_ver().IndexOf("6.0") < 0 && C_System_functions.M_Windows_ver().IndexOf("6.1") < 0) {
                                    Loc_menu = Loc_menu + "MOUNT_ISO:Mount ISO image as virtual disk" + "\r\n";
                                }
                            }
                        }
                        Loc_menu = Loc_menu + "EXPLORE:Explore directory" + "\t" + "Ctrl-E" + "\r\n";
                        // F_popped_menu is set before the popup opens. The main window's common
                        // menu is appended after two separator lines.
                        THIS.hard_link.Obj.write.F_popped_menu = true;
                        Loc_menu = Loc_menu + "-" + "\r\n" + "-" + "\r\n" + THIS.hard_link.Obj.F_Main_.Obj.Do.M_Common_menu();
                        // Returns straight after the popup, so the M_Adjust and repaint at the end
                        // of the method are skipped.
                        THIS.hard_link.Obj.F_Main_.Obj.Do.M_Popup_menu1(Loc_menu);
                        return Result;

                    // Ctrl+M opens My Computer, matching the menu label.
                    case 77:
                        if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Ctrl) {
                            THIS.Do.M_open_my_computer();
                        }
                        else {
                            Loc_unhandled = true;
                        }
                        break;

                    // Ctrl+B opens the recycle bin.
                    case 66:
                        if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Ctrl) {
                            THIS.Do.M_open_recycle_bin();
                        }
                        else {
                            Loc_unhandled = true;
                        }
                        break;

                    // Ctrl+A clears the selection, then selects every filtered row in list order
                    // through M_select_item. An empty list leaves nothing selected.
                    case 65:
                        if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Ctrl) {
                            THIS.hard_link.Obj.F_Selected.Clear();
                            for (int Local_wide = (int)THIS.hard_link.Obj.F_Filtered.Count, Loca_column_moved_KEY = 0; Loca_column_moved_KEY < Local_wide; Loca_column_moved_KEY++) {
                                Loc_item = THIS.hard_link.Obj.F_Filtered.get_int(Loca_column_moved_KEY);
                                THIS.Do.M_select_item(Loc_item);
                            }   // Internal SelectAll
                        }
                        else {
                            Loc_unhandled = true;
                        }
                        break;

                    // Ctrl+O flips F_Ignore_descript_ion on the main window and empties
                    // F_All_preview in the same step.
                    case 79:
                        if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Ctrl) {
                            THIS.hard_link.Obj.F_Main_.Obj.write.F_Ignore_descript_ion = !THIS.hard_link.Obj.F_Main_.Obj.F_Ignore_descript_ion;
                            THIS.hard_link.Obj.F_Main_.Obj.F_All_preview.Clear();
                        }
                        else {
                            Loc_unhandled = true;
                        }
                        break;

                    // Ctrl+N drops the selection, repaints the table and reports the change
                    // through M_Any_change.
                    case 78:
                        if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Ctrl) {
                            THIS.hard_link.Obj.F_Selected.Clear();
                            ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Invalidate_all();
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Any_change();
                        }
                        else {
                            Loc_unhandled = true;
                        }
                        break;

                    case 73:
                        if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Ctrl) {
                            THIS.Do.M_invert_sel();
                        }
                        else {
                            Loc_unhandled = true;
                        }
                        break;

                    // Ctrl+T shows the terminal.
                    case 84:
                        if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Ctrl) {
                            THIS.Do.M_show_terminal();
                        }
                        else {
                            Loc_unhandled = true;
                        }
                        break;

                    // Ctrl+C and Ctrl+V are reported unhandled when the active control's alias is
                    // ADDRESS. Ctrl+X does not make that check.
                    case 67:
                        if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Ctrl && !"ADDRESS".Equals(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Get_active().Obj.F_Alias)) {
                            THIS.Do.M_copy_selected_to_clipboard(false);
                        }
                        else {
                            Loc_unhandled = true;
                        }
                        break;

                    // Ctrl+X passes true to the same clipboard call, the Cut item on the menu.
                    case 88:
                        if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Ctrl) {
                            THIS.Do.M_copy_selected_to_clipboard(true);
                        }
                        else {
                            Loc_unhandled = true;
                        }
                        break;

                    case 86:
                        if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Ctrl && !"ADDRESS".Equals(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Get_active().Obj.F_Alias)) {
                            THIS.Do.M_paste_files();
                        }
                        else {
                            Loc_unhandled = true;
                        }
                        break;

                    case 87:
                        THIS.Do.M_move_into_selected_dir();
                        break;

                    // Ctrl+R runs with parameters only when Alt is not also held, so Ctrl+Alt+R is
                    // reported unhandled.
                    case 82:
                        if (THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Ctrl && !THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Alt) {
                            THIS.Do.M_run_with_parameters();
                        }
                        else {
                            Loc_unhandled = true;
                        }
                        break;

                    // Ctrl+E explores the panel's folder. With a selection, the full path of the
                    // first selected entry is passed as the second argument; without one, an empty
                    // string is passed.
                    case 69:
                        if (THIS.hard_link.Obj.F_Selected.Count == 0) {
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Explore_dir(THIS.hard_link.Obj.F_Path, "");
                        }
                        else {
                            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Explore_dir(THIS.hard_link.Obj.F_Path, C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path) + THIS.hard_link.Obj.F_Cat.get_str((int)THIS.hard_link.Obj.F_Selected.get_int(0)));
                        }
                        break;

                    // Any other Ctrl key is left to the caller.
                    default:
                        Loc_unhandled = true;
                        break;
                }

                if (Loc_unhandled) {
                    Result = false;
                    return Result;
                }
                // Handled Ctrl commands end with a layout pass and a repaint of both the table and
                // the main window's status box, then report true.
                THIS.Do.M_Adjust();
                ((C_Paint_table)(THIS.hard_link.Obj.F_Edit_.Obj)).Do.M_Invalidate_all();
                ((C_Paintbox)(THIS.hard_link.Obj.F_Main_.Obj.F_Paint_status.Obj)).Do.M_Invalidate_all();
                return Result;
            } catch (System.OutOfMemoryException _ex) {
                WELREVIK.WELREVIK_system.Any_exception(_ex);
                if (WELREVIK.WELREVIK_system.Recursion_counter > 1) {
                    throw;
                }
                return false;
            } finally {
                Loc_point.Discard_struct();
                Loc_launched_process.Ref_dec_hard();
                Loc_targ_filter.Clear();
                WELREVIK.ArrayAny.release_temp_lists(L__);
            }
        }
    }
}
