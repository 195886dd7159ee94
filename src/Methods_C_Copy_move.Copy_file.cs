/*
 * Copies or moves one source path into each of several target directories, listed one per line,
 * and decides for each target what to do when the destination name already exists. For every
 * target it creates a missing directory, then settles a name clash using the overwrite method from
 * the argument, the shared C_Copy_move state or its overwrite-all flag, and only then calls
 * THIS.Do.M_do_copy. Failures and open questions are filed as St_problem entries in the shared
 * F_Error, F_Over_problem or F_Merge_problem lists, and THIS.Do.M_do_asks runs at once when
 * F_ASK_IMMEDIATELY is set. The shared flags F_Cancelled, F_Stopping, F_Operation and
 * F_Last_answer_over tie this method to the rest of the copy/move run.
 */
using System;
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
    // Class that contains operation of type Method, taken from operators Aux_method and Method.
    public partial class Methods_C_Copy_move : Methods_C_Form_common
    {



        /// <summary>
        /// Returns how many targets M_do_copy reported as successful. X_target holds target
        /// directories separated by CRLF. When X_name_dest is non-empty it replaces the source file
        /// name in every target. X_unit is split evenly across the targets for each problem and
        /// copy, e.g. 300 over 3 targets gives 100 each through Safe_div. X_overwrite chooses the
        /// clash handling, and a value of "IGNORE" is passed on to M_do_copy as its last flag.
        /// </summary>
        public virtual long M_copy_file(string X_source, string X_target, string X_overwrite, string X_name_dest, double X_unit, bool X_journal_it)
        {
            // Result counts successful copies. SKIP, CANCEL, a folder-merge question and a stop
            // request all return it early, and the targets after that point are then never
            // processed in this call.
            long Result = 0L;

            // Every St_problem and St_file_detail reference declared below is discarded in the
            // finally block, whichever path leaves the method.
            DynAStr L_targets = new DynAStr();
            long L_n_targets = 0;
            string L_target_path = "";
            Ref_obj L_info = C_Copy_move.St_problem.New();
            Ref_obj L_file_info = C_File_path.St_file_detail.New();
            string L_add_attrs = "";
            string L_target_name = "";
            Ref_obj L_old_detail = C_File_path.St_file_detail.New();
            Ref_obj L_new_detail = C_File_path.St_file_detail.New();
            string L_method = "";
            long L_n_error_count = 0;
            long L_n_overwrite_count = 0;
            bool L_a_dummy = false;
            Ref_obj L_rename_info = C_Copy_move.St_problem.New();
            string L_new_name = "";
            Ref_obj L_overwrite_info = C_Copy_move.St_problem.New();
            Ref_obj L_merge_info = C_Copy_move.St_problem.New();
            Ref_obj L_detail_source = C_File_path.St_file_detail.New();
            Ref_obj L_detail_target = C_File_path.St_file_detail.New();
            byte L_kind = 0;
            Ref_obj L_oinfo = C_Copy_move.St_problem.New();

            // The last overwrite answer is cleared before any target is examined, so an answer
            // from an earlier call does not carry into this one.
            try
            {
                ((C_Copy_move) THIS.hard_link.Obj.write).F_Last_answer_over = "";
                // Deleting the range 0 to int.MaxValue empties the list, so entries from a
                // previous use never mix with the new split.
                L_targets.Delete_range(0L, 2147483647L);
                C_String_functions.M_Split(L_targets, C_String_functions.M_Trim(X_target), "" + '\r' + '\n');
                // Only the last entry is checked. A final line that is just the path separator is
                // dropped, so it is neither treated as a target directory nor counted in the unit
                // split.
                if ((C_String_functions.M_Path_sep()).Equals(L_targets.get_str(L_targets.Count - 1)))
                    L_targets.Delete(L_targets.Count - 1);
                // The count is taken after that removal and is the divisor for every per-target
                // unit share below.
                L_n_targets = L_targets.Count;
                int w_for_1 = L_targets.Count;
                for (int w_loop = 0; w_loop < w_for_1; w_loop ++)
                {
                    L_target_path = L_targets.get_str(w_loop);
                    // ### Provide target directory if nonexistent.
                    if (!(C_File_path.M_Directory_exists(L_target_path)))
                    {
                        // M_Provide_dir receives the would-be full file path and the source, not
                        // the bare directory. The short sleep comes before the directory's
                        // existence is checked again.
                        C_Copy_move.M_Provide_dir(C_String_functions.M_Trailing_slash(L_target_path) + C_File_path.M_Extract_file_name(X_source), X_source);
                        C_System_functions.M_Sleep(5L);
                        // If the directory is still missing, a kind 1 problem is filed in F_Error
                        // with the source, this target and its unit share. Its description is
                        // localized string 65 when the path keeps a last name component after a
                        // trailing separator is removed, and string 66 otherwise.
                        if (!(C_File_path.M_Directory_exists(L_target_path)))
                        {
                            AL4_object.Object_assign_hard(ref L_info, C_Copy_move.St_problem.New().Obj);
                            AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem) L_info.Obj.write).f_Pair, C_Copy_move.St_copy_move_op.New().Obj);
                            ((C_Copy_move.St_copy_move_op) ((C_Copy_move.St_problem) L_info.Obj.write).f_Pair.Obj.write).f_Source = X_source;
                            ((C_Copy_move.St_copy_move_op) ((C_Copy_move.St_problem) L_info.Obj.write).f_Pair.Obj.write).f_Dest = L_target_path;
                            ((C_Copy_move.St_copy_move_op) ((C_Copy_move.St_problem) L_info.Obj.write).f_Pair.Obj.write).f_Unit = AL4_system.Safe_div(X_unit, L_n_targets);
                            ((C_Copy_move.St_problem) L_info.Obj.write).f_Descr = (!"".Equals(C_File_path.M_Extract_file_name(C_String_functions.M_Remove_ending(L_target_path, C_String_functions.M_Path_sep())))? AL4_system.Localize_str[65 + C_Copy_move.First_localize_item_C_Copy_move] : AL4_system.Localize_str[66 + C_Copy_move.First_localize_item_C_Copy_move]);
                            ((C_Copy_move.St_problem) L_info.Obj.write).f_Kind = 1;
                            ((C_Copy_move.St_problem) L_info.Obj.write).f_Path = L_target_path;
                            ((C_Copy_move) THIS.hard_link.Obj.write).F_Error.Add(((Structure_any) L_info.Obj).Clone());
                            if (((C_Copy_move) THIS.hard_link.Obj).F_ASK_IMMEDIATELY)
                                THIS.Do.M_do_asks();
                            // Only this target is dropped; the loop goes on with the next target
                            // directory rather than ending the call.
                            continue;
                        }
                        // ### Copy attributes of directory.
                        AL4_object.Object_assign_hard(ref L_file_info, C_File_path.M_File_detail(C_File_path.M_Extract_path(X_source)).Obj);
                        // Attributes are read from the directory that holds the source, not from
                        // the source itself, and are applied only when the target directory had to
                        // be created here.
                        L_file_info.Ref_dec_hard();
                        // Bit 2 of f_Attrib contributes "H" and bit 4 contributes "S".
                        // M_Set_file_attr is called only when the resulting string is non-empty.
                        if ((((C_File_path.St_file_detail) L_file_info.Obj).f_Attrib & 2L) != 0L)
                            L_add_attrs = "H";
                        if ((((C_File_path.St_file_detail) L_file_info.Obj).f_Attrib & 4L) != 0L)
                            L_add_attrs += "S";
                        if (!"".Equals(L_add_attrs))
                            C_File_path.M_Set_file_attr(L_target_path, L_add_attrs);
                    }
                    // ### Calculate exact target name.
                    L_target_name = ("".Equals(X_name_dest)? C_String_functions.M_Trailing_slash(L_target_path) + C_File_path.M_Extract_file_name(X_source) : C_String_functions.M_Trailing_slash(L_target_path) + X_name_dest);
                    // The target name is the target directory plus either the source's file name
                    // or a non-empty X_name_dest. Clash handling runs only when something with
                    // that name already exists; otherwise control goes straight to the copy.
                    if (C_Color_commander.M_Any_exists(L_target_name))
                    {
                        // Details of both source and existing target are fetched so their sizes
                        // can be compared. Each fetch is hard-assigned and then has one hard
                        // reference released, as with L_file_info above.
                        AL4_object.Object_assign_hard(ref L_old_detail, C_File_path.M_File_detail(X_source).Obj);
                        L_old_detail.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref L_new_detail, C_File_path.M_File_detail(L_target_name).Obj);
                        L_new_detail.Ref_dec_hard();
                        // ### If overwriting needed, and need to ask does it, do ask.
                        if (("COPY".Equals(((C_Copy_move) THIS.hard_link.Obj).F_Operation)) && !(C_File_path.M_Extract_path(L_target_name)).Equals(C_File_path.M_Extract_path(X_source)) && C_Mathematics.M_Near(((C_File_path.St_file_detail) L_old_detail.Obj).f_Size, ((C_File_path.St_file_detail) L_new_detail.Obj).f_Size))
                        {
                            // Reached only for a COPY operation into a different directory where
                            // the two sizes are near-equal. The content check is then limited to
                            // sizes near zero or below 1E+009.
                            if (C_Mathematics.M_Near(((C_File_path.St_file_detail) L_old_detail.Obj).f_Size, 0.0) || ((C_File_path.St_file_detail) L_old_detail.Obj).f_Size < 1E+009)
                            {
                                // The content check also needs both the argument and the shared
                                // F_Overwrite to be empty, meaning no overwrite method has been
                                // chosen yet.
                                if (((C_Copy_move) THIS.hard_link.Obj).F_Overwrite.Equals(X_overwrite) && "".Equals(((C_Copy_move) THIS.hard_link.Obj).F_Overwrite))
                                {
                                    {
                                        // F_ASK_IMMEDIATELY and F_IGNORE_STARTED are saved, forced
                                        // to true for the M_predict_problems call on the current
                                        // item, and restored in finally blocks even if that call
                                        // throws, so the caller's settings survive.
                                        bool swap_1 = ((C_Copy_move) THIS.hard_link.Obj).F_ASK_IMMEDIATELY;
                                        try
                                        {
                                            ((C_Copy_move) THIS.hard_link.Obj.write).F_ASK_IMMEDIATELY = true;
                                            {
                                                bool swap_2 = ((C_Copy_move) THIS.hard_link.Obj).F_IGNORE_STARTED;
                                                try
                                                {
                                                    ((C_Copy_move) THIS.hard_link.Obj.write).F_IGNORE_STARTED = true;
                                                    THIS.Do.M_predict_problems(((C_Copy_move) THIS.hard_link.Obj).F_item_index);
                                                }
                                                finally { ((C_Copy_move) THIS.hard_link.Obj.write).F_IGNORE_STARTED = swap_2; }
                                            }
                                        }
                                        finally { ((C_Copy_move) THIS.hard_link.Obj.write).F_ASK_IMMEDIATELY = swap_1; }
                                    }
                                    // When M_files_equal reports the two files as equal, this
                                    // target is skipped without copying and does not count toward
                                    // Result.
                                    if (THIS.Do.M_files_equal(X_source, L_target_name))
                                        continue;
                                }
                            }
                        }
                        // ### Ask what to do if overwriting.
                        L_method = X_overwrite;
                        // An empty argument falls back to the shared F_Overwrite, and
                        // F_Overwrite_all overrides both with OVERWRITE.
                        if ("".Equals(L_method))
                            L_method = ((C_Copy_move) THIS.hard_link.Obj).F_Overwrite;
                        if (((C_Copy_move) THIS.hard_link.Obj).F_Overwrite_all)
                            L_method = "OVERWRITE";
                        // These counts are snapshots taken before any branch can add a problem.
                        // They are compared after the switch to tell whether this target produced
                        // a new one.
                        L_n_error_count = ((C_Copy_move) THIS.hard_link.Obj).F_Error.Count;
                        L_n_overwrite_count = ((C_Copy_move) THIS.hard_link.Obj).F_Over_problem.Count;
                        L_a_dummy = false;
                        switch (L_method)
                        {
                            // The existing target is recycled first. If it is still there
                            // afterwards, a kind 5 problem with string 67 goes into F_Error, and
                            // the later count check then skips this target.
                            case "OVERWRITE":
                                //### Start overwrite.
                                C_File_path.M_Recycle_file(L_target_name);
                                //### If same program is copying into the same target file, there may be hard error at this point.
                                if (C_Color_commander.M_Any_exists(L_target_name))
                                {
                                    AL4_object.Object_assign_hard(ref L_oinfo, C_Copy_move.St_problem.New().Obj);
                                    AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem) L_oinfo.Obj.write).f_Pair, C_Copy_move.St_copy_move_op.New().Obj);
                                    ((C_Copy_move.St_copy_move_op) ((C_Copy_move.St_problem) L_oinfo.Obj.write).f_Pair.Obj.write).f_Source = X_source;
                                    ((C_Copy_move.St_copy_move_op) ((C_Copy_move.St_problem) L_oinfo.Obj.write).f_Pair.Obj.write).f_Dest = L_target_path;
                                    ((C_Copy_move.St_copy_move_op) ((C_Copy_move.St_problem) L_oinfo.Obj.write).f_Pair.Obj.write).f_Unit = AL4_system.Safe_div(X_unit, L_n_targets);
                                    ((C_Copy_move.St_problem) L_oinfo.Obj.write).f_Descr = AL4_system.Localize_str[67 + C_Copy_move.First_localize_item_C_Copy_move];
                                    ((C_Copy_move.St_problem) L_oinfo.Obj.write).f_Kind = 5;
                                    ((C_Copy_move) THIS.hard_link.Obj.write).F_Error.Add(((Structure_any) L_oinfo.Obj).Clone());
                                    if (((C_Copy_move) THIS.hard_link.Obj).F_ASK_IMMEDIATELY)
                                        THIS.Do.M_do_asks();
                                }
                                break;

                            // M_rename_copying_file yields the name the copy is written under, so
                            // the existing file stays untouched and the copy goes to the new name.
                            case "RenameSource":
                                //### If any file of such name exists, rename copying file.
                                //### If same program is copying into the same target file, there may be hard error even if this rename method is used.
                                L_target_name = (C_Copy_move.M_rename_copying_file(L_target_name));
                                break;

                            // Here the existing destination is moved to the generated name
                            // instead, and the copy keeps the original target name.
                            case "RenameDest":
                                //### If any file of such name exists, rename destination file.
                                //### If same program is copying into the same target file, there may be hard error even if this rename method is used.
                                L_new_name = (C_Copy_move.M_rename_copying_file(L_target_name));
                                C_File_path.M_Rename(L_target_name, L_new_name);
                                {
                                    // F_Operation reads RENAME only while the outcome is checked
                                    // and journalled, and is restored in finally. If the old name
                                    // still exists, the rename counts as failed and a kind 5
                                    // problem with string 68 is filed. Otherwise the rename from
                                    // the target name to the new name is added to the journal.
                                    string swap_3 = ((C_Copy_move) THIS.hard_link.Obj).F_Operation;
                                    try
                                    {
                                        ((C_Copy_move) THIS.hard_link.Obj.write).F_Operation = "RENAME";
                                        if (C_Color_commander.M_Any_exists(L_target_name))
                                        {
                                            AL4_object.Object_assign_hard(ref L_rename_info, C_Copy_move.St_problem.New().Obj);
                                            AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem) L_rename_info.Obj.write).f_Pair, C_Copy_move.St_copy_move_op.New().Obj);
                                            ((C_Copy_move.St_copy_move_op) ((C_Copy_move.St_problem) L_rename_info.Obj.write).f_Pair.Obj.write).f_Source = X_source;
                                            ((C_Copy_move.St_copy_move_op) ((C_Copy_move.St_problem) L_rename_info.Obj.write).f_Pair.Obj.write).f_Dest = L_target_path;
                                            ((C_Copy_move.St_copy_move_op) ((C_Copy_move.St_problem) L_rename_info.Obj.write).f_Pair.Obj.write).f_Unit = AL4_system.Safe_div(X_unit, L_n_targets);
                                            ((C_Copy_move.St_problem) L_rename_info.Obj.write).f_Descr = AL4_system.Localize_str[68 + C_Copy_move.First_localize_item_C_Copy_move];
                                            ((C_Copy_move.St_problem) L_rename_info.Obj.write).f_Kind = 5;
                                            ((C_Copy_move) THIS.hard_link.Obj.write).F_Error.Add(((Structure_any) L_rename_info.Obj).Clone());
                                            if (((C_Copy_move) THIS.hard_link.Obj).F_ASK_IMMEDIATELY)
                                                THIS.Do.M_do_asks();
                                        }
                                        else THIS.Do.M_add_to_journal(L_target_name, L_new_name);
                                    }
                                    finally { ((C_Copy_move) THIS.hard_link.Obj.write).F_Operation = swap_3; }
                                }
                                break;

                            // SKIP returns from the whole method, not just this iteration, so any
                            // later target directories in X_target are not processed.
                            case "SKIP":
                                //### SKIP on that target.
                                return Result;

                            // CANCEL marks the shared run as cancelled and returns the count
                            // reached so far.
                            case "CANCEL":
                                ((C_Copy_move) THIS.hard_link.Obj.write).F_Cancelled = true;
                                return Result;

                            // Any other value, including an empty method or IGNORE, leaves the
                            // clash unresolved and flags it for a question below.
                            default:
                                L_a_dummy = true;
                                break;
                        }
                        //### If folder and overwrite mode undefined.
                        if (L_a_dummy && C_String_functions.M_Ending(X_source, C_String_functions.M_Path_sep()) && "".Equals(((C_Copy_move) THIS.hard_link.Obj).F_Overwrite))
                        {
                            // An unresolved clash, a source ending in the path separator and an
                            // empty shared F_Overwrite make this a folder merge. A kind 2 problem
                            // with string 69 goes into F_Merge_problem, and the method returns
                            // without copying this or any later target.
                            AL4_object.Object_assign_hard(ref L_merge_info, C_Copy_move.St_problem.New().Obj);
                            AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem) L_merge_info.Obj.write).f_Pair, C_Copy_move.St_copy_move_op.New().Obj);
                            ((C_Copy_move.St_copy_move_op) ((C_Copy_move.St_problem) L_merge_info.Obj.write).f_Pair.Obj.write).f_Source = X_source;
                            ((C_Copy_move.St_copy_move_op) ((C_Copy_move.St_problem) L_merge_info.Obj.write).f_Pair.Obj.write).f_Dest = L_target_path;
                            ((C_Copy_move.St_copy_move_op) ((C_Copy_move.St_problem) L_merge_info.Obj.write).f_Pair.Obj.write).f_Unit = AL4_system.Safe_div(X_unit, L_n_targets);
                            ((C_Copy_move.St_problem) L_merge_info.Obj.write).f_Descr = AL4_system.Localize_str[69 + C_Copy_move.First_localize_item_C_Copy_move];
                            ((C_Copy_move.St_problem) L_merge_info.Obj.write).f_Kind = 2;
                            ((C_Copy_move) THIS.hard_link.Obj.write).F_Merge_problem.Add(((Structure_any) L_merge_info.Obj).Clone());
                            if (((C_Copy_move) THIS.hard_link.Obj).F_ASK_IMMEDIATELY)
                                THIS.Do.M_do_asks();
                            return Result;
                        }
                        // Any other unresolved clash becomes an overwrite question in
                        // F_Over_problem with string 70.
                        if (L_a_dummy)
                        {
                            AL4_object.Object_assign_hard(ref L_detail_source, C_File_path.M_File_detail(X_source).Obj);
                            L_detail_source.Ref_dec_hard();
                            AL4_object.Object_assign_hard(ref L_detail_target, C_File_path.M_File_detail(L_target_name).Obj);
                            L_detail_target.Ref_dec_hard();
                            // The kind is 4 only when the existing target has a positive size and
                            // the source's size is zero or less; every other pair gives 3, e.g.
                            // sizes 0 and 0 give kind 3.
                            if (((C_File_path.St_file_detail) L_detail_target.Obj).f_Size > 0.0 && 0 >= ((C_File_path.St_file_detail) L_detail_source.Obj).f_Size)
                                L_kind = 4;
                            else L_kind = 3;
                            AL4_object.Object_assign_hard(ref L_overwrite_info, C_Copy_move.St_problem.New().Obj);
                            AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem) L_overwrite_info.Obj.write).f_Pair, C_Copy_move.St_copy_move_op.New().Obj);
                            ((C_Copy_move.St_copy_move_op) ((C_Copy_move.St_problem) L_overwrite_info.Obj.write).f_Pair.Obj.write).f_Source = X_source;
                            ((C_Copy_move.St_copy_move_op) ((C_Copy_move.St_problem) L_overwrite_info.Obj.write).f_Pair.Obj.write).f_Dest = L_target_path;
                            ((C_Copy_move.St_copy_move_op) ((C_Copy_move.St_problem) L_overwrite_info.Obj.write).f_Pair.Obj.write).f_Unit = AL4_system.Safe_div(X_unit, L_n_targets);
                            ((C_Copy_move.St_problem) L_overwrite_info.Obj.write).f_Descr = AL4_system.Localize_str[70 + C_Copy_move.First_localize_item_C_Copy_move];
                            ((C_Copy_move.St_problem) L_overwrite_info.Obj.write).f_Kind = L_kind;
                            ((C_Copy_move) THIS.hard_link.Obj.write).F_Over_problem.Add(((Structure_any) L_overwrite_info.Obj).Clone());
                            // In both cases the count check that follows skips this target if
                            // F_Error or F_Over_problem is longer than at the snapshot, e.g. 3
                            // errors before and 4 after.
                            if (((C_Copy_move) THIS.hard_link.Obj).F_ASK_IMMEDIATELY)
                                THIS.Do.M_do_asks();
                        }
                        // ### If new problem added during 'do_asks' routine, skip this target.
                        if ((L_n_error_count < ((C_Copy_move) THIS.hard_link.Obj).F_Error.Count) || (L_n_overwrite_count < ((C_Copy_move) THIS.hard_link.Obj).F_Over_problem.Count))
                            continue;
                    }
                    //### Do copy/move.
                    if (THIS.Do.M_do_copy(X_source, AL4_system.Safe_div(X_unit, L_n_targets), X_journal_it, L_target_name, false, "IGNORE".Equals(X_overwrite)))
                        Result ++;
                    // A stop request is checked after each target. It is cleared and turned into a
                    // cancellation, and the count reached so far is returned.
                    if (((C_Copy_move) THIS.hard_link.Obj).F_Stopping)
                    {
                        ((C_Copy_move) THIS.hard_link.Obj.write).F_Stopping = false;
                        ((C_Copy_move) THIS.hard_link.Obj.write).F_Cancelled = true;
                        return Result;
                    }
                }
                // Every target was visited; since each iteration adds at most one, Result ranges
                // from 0 to L_n_targets.
                return Result;
            }
            catch (OutOfMemoryException w_error)
            {
                // Only OutOfMemoryException is caught here. It is reported and rethrown when
                // Recursion_counter is above 1; otherwise the method returns 0, even if some
                // targets were already copied.
                AL4_system.Any_exception(w_error);
                    if (AL4_system.Recursion_counter > 1)
                        throw;
                    return 0L;
            }
            finally
            {
                // Runs on every exit, including the early returns: it empties the target list and
                // discards each structure reference held by this method.
                L_targets.Clear();
                L_info.Discard_struct();
                L_file_info.Discard_struct();
                L_old_detail.Discard_struct();
                L_new_detail.Discard_struct();
                L_rename_info.Discard_struct();
                L_overwrite_info.Discard_struct();
                L_merge_info.Discard_struct();
                L_detail_source.Discard_struct();
                L_detail_target.Discard_struct();
                L_oinfo.Discard_struct();
            }
        }
    }
}
