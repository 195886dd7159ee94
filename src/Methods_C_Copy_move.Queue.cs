/*
 * Checks queued copy and move entries for conflicts and runs the queue. M_do_queue walks the
 * shared F_Queue in order, skips entries that the skip lists match, and hands each unstarted entry
 * to M_handle_queue_item. Every 50 ms it calls M_predict_problems on the next few entries,
 * together with the answer and ask steps. M_predict_problems takes an entry out of the queue and
 * files it in F_Merge_problem or F_Over_problem when its target already exists. M_add_time_size
 * keeps up to five paired samples of handled size and time in F_sizes and F_times.
 */
using System;
using AL4;
namespace EvviTor
{
    public partial class Methods_C_Copy_move : Methods_C_Form_common
    {
        /// <summary>
        /// Checks at most four entries, from X_From through min(X_From + 3, Count - 1). For
        /// example, X_From = 5 with 7 entries checks indices 5 and 6. Each problem list holds the
        /// first problem found until it is answered. An entry with a problem is removed from
        /// F_Queue, so M_do_queue does not handle it.
        /// </summary>
        public virtual void M_predict_problems(long X_From)
        {
            long X_I;
            String X_Dest = "";
            AL4.Ref_obj X_problem = C_Copy_move.St_problem.New();
            var X_de = new DynAStr();
            long X_Ldx;
            String X_dd = "";
            AL4.Ref_obj X_source_detail = C_File_path.St_file_detail.New();
            AL4.Ref_obj X_dest_detail = C_File_path.St_file_detail.New();
            byte X_problem_kind = 0;
            AL4.Ref_obj X_over_problem = C_Copy_move.St_problem.New();
            try
            {
                long X__end_0;
                // The end is made exclusive by the increment below. A queue shorter than X_From
                // gives an end at or before X_From, so the loop does not run.
                X__end_0 = C_Sorting.M_Min1(X_From + 3L, THIS.hard_link.Obj.F_Queue.Count - 1L);
                X__end_0++;
                for (X_I = X_From; X_I < X__end_0; X_I++)
                {
                    // Entries already started are left alone unless F_IGNORE_STARTED is set.
                    if (THIS.hard_link.Obj.F_IGNORE_STARTED || !THIS.hard_link.Obj.F_Queue.get_obj((int)X_I).Obj.f_Started)
                    {
                        // Once both a merge problem and an overwrite problem are pending, nothing
                        // more can be recorded, so the scan stops.
                        if (THIS.hard_link.Obj.F_Over_problem.Count > 0L && THIS.hard_link.Obj.F_Merge_problem.Count > 0L)
                        {
                            return;
                        }
                        // The merge check applies only to a folder entry (its source ends with the
                        // path separator), only when the entry is not a move (f_Delete_source) and
                        // only when neither the entry nor the operation has an answer yet.
                        if (THIS.hard_link.Obj.F_Merge_problem.Count == 0L && C_String_functions.M_Ending(THIS.hard_link.Obj.F_Queue.get_obj((int)X_I).Obj.f_Source, C_String_functions.M_Path_sep()) && !THIS.hard_link.Obj.F_Queue.get_obj((int)X_I).Obj.f_Delete_source && "".Equals(THIS.hard_link.Obj.F_Queue.get_obj((int)X_I).Obj.f_Answer) && "".Equals(THIS.hard_link.Obj.F_Merge))
                        {
                            // The target folder is the destination folder plus the source folder's
                            // own name, for example dest "D/" and source "S/docs/" give "D/docs".
                            X_Dest = C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Queue.get_obj((int)X_I).Obj.f_Dest);
                            X_Dest += C_File_path.M_Extract_file_name(C_String_functions.M_Remove_ending(THIS.hard_link.Obj.F_Queue.get_obj((int)X_I).Obj.f_Source, C_String_functions.M_Path_sep()));
                            if (C_File_path.M_Directory_exists(X_Dest) && C_String_functions.M_Trailing_slash(X_Dest).Equals(C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Queue.get_obj((int)X_I).Obj.f_Source)))
                            {
                                // A folder copied into its own parent: M_copy_dir gives the copy a unique name.
                                continue;
                            }
                            // An existing target folder means the copy would merge into it. That
                            // is recorded as a problem of kind 2, holding a clone of the queue
                            // entry.
                            if (C_File_path.M_Directory_exists(X_Dest))
                            {
                                AL4.AL4_object.Object_assign_hard(ref X_problem, C_Copy_move.St_problem.New().Obj);
                                AL4.AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)X_problem.Obj.write).f_Pair, ((AL4.Structure_any)THIS.hard_link.Obj.F_Queue.get_obj((int)X_I).Obj).Clone().Obj);
                                ((C_Copy_move.St_problem)X_problem.Obj).f_Pair.Ref_dec_hard();
                                ((C_Copy_move.St_problem)X_problem.Obj.write).f_Descr = AL4.AL4_system.Localize_str[43 + C_Copy_move.First_localize_item_C_Copy_move];
                                ((C_Copy_move.St_problem)X_problem.Obj.write).f_Kind = 2;
                                THIS.hard_link.Obj.write.F_Merge_problem.Add(((AL4.Structure_any)X_problem.Obj).Clone());
                                if (THIS.hard_link.Obj.F_ASK_IMMEDIATELY)
                                {
                                    // With F_ASK_IMMEDIATELY set, the user is asked at once
                                    // instead of when M_do_queue next calls M_do_asks.
                                    THIS.Do.M_do_asks();
                                }
                                // Removing the entry shifts the next one into slot X_I, so the
                                // index and the end are both stepped back. Without this the next
                                // entry would be skipped, and the loop could read past the
                                // shortened queue.
                                THIS.hard_link.Obj.F_Queue.Del_struc((int)X_I);
                                X_I--;
                                X__end_0--;
                                continue;
                            }
                        }
                        // The overwrite check applies only to file entries, only while no
                        // overwrite problem is pending and only when neither the entry nor the
                        // operation has an answer.
                        if (THIS.hard_link.Obj.F_Over_problem.Count == 0L && !C_String_functions.M_Ending(THIS.hard_link.Obj.F_Queue.get_obj((int)X_I).Obj.f_Source, C_String_functions.M_Path_sep()) && "".Equals(THIS.hard_link.Obj.F_Queue.get_obj((int)X_I).Obj.f_Answer) && "".Equals(THIS.hard_link.Obj.F_Overwrite))
                        {
                            X_Dest = C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Queue.get_obj((int)X_I).Obj.f_Dest);
                            // X_de starts with just the destination folder. The loop below may
                            // append paths from M_Extract_path. It stops as soon as the last entry
                            // is not exactly the separator string, and it runs at most Dest.Length
                            // + 1 times.
                            X_de.Delete_range(0, 2147483647L);
                            X_de.Clear();
                            X_de.Add(X_Dest);
                            long X__end_1;
                            X__end_1 = X_Dest.Length;
                            X__end_1++;
                            for (X_Ldx = 0L; X_Ldx < X__end_1; X_Ldx++)
                            {
                                if (!C_String_functions.M_Path_sep().Equals(X_de.get_str(X_de.Count - 1)))
                                {
                                    break;
                                }
                                X_de.Add(C_File_path.M_Extract_path(C_String_functions.M_Remove_trailing(X_de.get_str(X_de.Count - 1), C_String_functions.M_Path_sep())));
                            }
                            long X__end_2;
                            X__end_2 = AL4.AL4_system.imin(X_de.Count - 1, X_de.Count - 1);
                            bool X_dir_missing = false;
                            // Checks the folders in X_de from the last entry back to the first.
                            for (long X_Cdx = X__end_2; X_Cdx > -1L; X_Cdx--)
                            {
                                X_dd = X_de.get_str((int)X_Cdx);
                                if (!C_File_path.M_Directory_exists(X_dd))
                                {
                                    X_dir_missing = true;
                                    break;
                                }
                            }
                            // With a destination folder missing, nothing there can be overwritten.
                            // The entry stays in the queue, unflagged.
                            if (X_dir_missing)
                            {
                                continue;
                            }
                            // An empty f_Name_dest keeps the source file name. Otherwise the entry
                            // is copied under f_Name_dest.
                            if ("".Equals(THIS.hard_link.Obj.F_Queue.get_obj((int)X_I).Obj.f_Name_dest))
                            {
                                X_Dest += C_File_path.M_Extract_file_name(THIS.hard_link.Obj.F_Queue.get_obj((int)X_I).Obj.f_Source);
                            }
                            else
                            {
                                X_Dest = C_String_functions.M_Trailing_slash(X_Dest) + THIS.hard_link.Obj.F_Queue.get_obj((int)X_I).Obj.f_Name_dest;
                            }
                            if (C_Color_commander.M_Any_exists(X_Dest))
                            {
                                AL4.AL4_object.Object_assign_hard(ref X_source_detail, C_File_path.M_File_detail(THIS.hard_link.Obj.F_Queue.get_obj((int)X_I).Obj.f_Source).Obj);
                                X_source_detail.Ref_dec_hard();
                                AL4.AL4_object.Object_assign_hard(ref X_dest_detail, C_File_path.M_File_detail(X_Dest).Obj);
                                X_dest_detail.Ref_dec_hard();
                                // Kind 4 is chosen when the existing target has content and the
                                // source is empty (size 0 or less). Every other collision is kind
                                // 3. For example, a 10-byte target and a 0-byte source give 4, and
                                // a 10-byte target and a 5-byte source give 3.
                                X_problem_kind = (((C_File_path.St_file_detail)X_dest_detail.Obj).f_Size > 0.0 && 0.0 >= ((C_File_path.St_file_detail)X_source_detail.Obj).f_Size) ? (byte)4 : (byte)3;
                                AL4.AL4_object.Object_assign_hard(ref X_over_problem, C_Copy_move.St_problem.New().Obj);
                                AL4.AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)X_over_problem.Obj.write).f_Pair, ((AL4.Structure_any)THIS.hard_link.Obj.F_Queue.get_obj((int)X_I).Obj).Clone().Obj);
                                ((C_Copy_move.St_problem)X_over_problem.Obj).f_Pair.Ref_dec_hard();
                                ((C_Copy_move.St_problem)X_over_problem.Obj.write).f_Descr = AL4.AL4_system.Localize_str[44 + C_Copy_move.First_localize_item_C_Copy_move];
                                ((C_Copy_move.St_problem)X_over_problem.Obj.write).f_Kind = X_problem_kind;
                                THIS.hard_link.Obj.write.F_Over_problem.Add(((AL4.Structure_any)X_over_problem.Obj).Clone());
                                if (THIS.hard_link.Obj.F_ASK_IMMEDIATELY)
                                {
                                    THIS.Do.M_do_asks();
                                }
                                // As with a merge problem, the entry leaves the queue. The index
                                // and end are stepped back so the following entry is checked in
                                // this slot.
                                THIS.hard_link.Obj.F_Queue.Del_struc((int)X_I);
                                X_I--;
                                X__end_0--;
                            }
                        }
                    }
                }
            }
            catch (OutOfMemoryException X_any_ex)
            {
                // An out-of-memory failure is passed to Any_exception. It is rethrown only when
                // Recursion_counter is above 1, and otherwise the method simply returns.
                AL4.AL4_system.Any_exception(X_any_ex);
                if (AL4.AL4_system.Recursion_counter > 1L)
                {
                    throw;
                }
                return;
            }
            finally
            {
                // Runs on every exit, including the early return and a rethrow, so the working
                // structures are always discarded.
                X_problem.Discard_struct();
                X_de.Clear();
                X_source_detail.Discard_struct();
                X_dest_detail.Discard_struct();
                X_over_problem.Discard_struct();
            }
        }
        /// <summary>
        /// Handles one pass over the queue, then removes the handled entries. A pause returns at
        /// once and leaves the rest in place. Cancel or stop empties the queue and all problem and
        /// error lists.
        /// </summary>
        public virtual void M_do_queue()
        {
            long X__end_3;
            long X__end_4;
            long X__end_5;
            long X_Idx;
            AL4.Ref_obj X_start_time = C_Date_time.St_date_time.New();
            bool X_skip = false;
            AL4.Ref_obj X_now = C_Date_time.St_date_time.New();
            long X_Kdx;
            try
            {
                if (THIS.hard_link.Obj.F_Paused)
                {
                    return;
                }
                // With nothing queued, any pending answers and questions are still processed.
                if (THIS.hard_link.Obj.F_Queue.Count == 0L)
                {
                    THIS.Do.M_do_answers();
                    THIS.Do.M_do_asks();
                    return;
                }
                X__end_3 = THIS.hard_link.Obj.F_Queue.Count - 1L;
                // The pass's entry count is added to F_total_count before any entry is handled.
                THIS.hard_link.Obj.write.F_total_count += X__end_3 + 1L;
                AL4.AL4_object.Object_assign_hard(ref X_start_time, C_Date_time.M_Now().Obj);
                X_start_time.Ref_dec_hard();
                X__end_4 = X__end_3 + 1L;
                // The bound is fixed at the starting count but also checked against the live
                // count. The queue can shrink during the pass when M_predict_problems moves
                // entries into problem lists.
                for (X_Idx = 0L; X_Idx < X__end_4 && X_Idx < THIS.hard_link.Obj.F_Queue.Count; X_Idx++)
                {
                    if (THIS.hard_link.Obj.F_Queue.get_obj((int)X_Idx).Obj.f_Handled)
                    {
                        continue;
                    }
                    // Skip lists apply only to COPY with F_Skip_temp_files set. An entry is
                    // skipped if the folder it names or its parent folder matches F_skip_dirs. It
                    // is also skipped if its file name, its folder name with a trailing separator,
                    // or its parent folder name with a trailing separator satisfies
                    // M_satisfy_skip_list.
                    if ("COPY".Equals(THIS.hard_link.Obj.F_Operation) && THIS.hard_link.Obj.F_Skip_temp_files)
                    {
                        THIS.Do.M_provide_skip_list();
                        X_skip = C_String_functions.M_Ending(THIS.hard_link.Obj.F_Queue.get_obj((int)X_Idx).Obj.f_Source, C_String_functions.M_Path_sep()) && C_Copy_move.M_like_one_of(C_String_functions.M_Remove_ending(THIS.hard_link.Obj.F_Queue.get_obj((int)X_Idx).Obj.f_Source, C_String_functions.M_Path_sep()), THIS.hard_link.Obj.F_skip_dirs);
                        X_skip = (X_skip || C_Copy_move.M_like_one_of(C_File_path.M_Extract_path(THIS.hard_link.Obj.F_Queue.get_obj((int)X_Idx).Obj.f_Source), THIS.hard_link.Obj.F_skip_dirs));
                        X_skip = X_skip || !C_String_functions.M_Ending(THIS.hard_link.Obj.F_Queue.get_obj((int)X_Idx).Obj.f_Source, C_String_functions.M_Path_sep()) && THIS.Do.M_satisfy_skip_list(C_File_path.M_Extract_file_name(THIS.hard_link.Obj.F_Queue.get_obj((int)X_Idx).Obj.f_Source));
                        X_skip = X_skip || C_String_functions.M_Ending(THIS.hard_link.Obj.F_Queue.get_obj((int)X_Idx).Obj.f_Source, C_String_functions.M_Path_sep()) && THIS.Do.M_satisfy_skip_list(C_String_functions.M_Trailing_slash(C_File_path.M_Extract_file_name(C_String_functions.M_Remove_ending(THIS.hard_link.Obj.F_Queue.get_obj((int)X_Idx).Obj.f_Source, C_String_functions.M_Path_sep()))));
                        X_skip = X_skip || THIS.Do.M_satisfy_skip_list(C_String_functions.M_Trailing_slash(C_File_path.M_Extract_file_name(C_String_functions.M_Remove_ending(C_File_path.M_Extract_path(THIS.hard_link.Obj.F_Queue.get_obj((int)X_Idx).Obj.f_Source), C_String_functions.M_Path_sep()))));
                        if (X_skip)
                        {
                            // The size is added to F_size_handled only once, even if the entry
                            // comes through again. The size is then zeroed and the entry is
                            // counted as skipped.
                            if (!THIS.hard_link.Obj.F_Queue.get_obj((int)X_Idx).Obj.f_Handled)
                            {
                                THIS.hard_link.Obj.F_Queue.get_obj((int)X_Idx).Obj.write.f_Handled = true;
                                THIS.hard_link.Obj.write.F_size_handled += THIS.hard_link.Obj.F_Queue.get_obj((int)X_Idx).Obj.f_Size;
                            }
                            THIS.hard_link.Obj.F_Queue.get_obj((int)X_Idx).Obj.write.f_Size = 0.0;
                            THIS.hard_link.Obj.write.F_handled_amount += THIS.hard_link.Obj.F_Queue.get_obj((int)X_Idx).Obj.f_Unit;
                            THIS.hard_link.Obj.write.F_skept_count += 1L;
                            continue;
                        }
                    }
                    if (!(THIS.hard_link.Obj.F_Queue.get_obj((int)X_Idx).Obj.f_Started))
                    {
                        AL4.AL4_object.Object_assign_hard(ref X_now, C_Date_time.M_Now().Obj);
                        X_now.Ref_dec_hard();
                        // Every 50 ms of handling, conflicts are looked for in the next entries
                        // (from X_Idx + 1), answers and questions are dealt with, and the clock
                        // restarts.
                        if (C_Date_time.M_Milliseconds_diff(X_now, X_start_time) > 50.0)
                        {
                            THIS.Do.M_predict_problems(X_Idx + 1L);
                            THIS.Do.M_do_answers();
                            THIS.Do.M_do_asks();
                            THIS.Do.M_Process();
                            AL4.AL4_object.Object_assign_hard(ref X_start_time, C_Date_time.M_Now().Obj);
                            X_start_time.Ref_dec_hard();
                        }
                        // Those calls can remove entries, so X_Idx may now be past the end.
                        if (X_Idx >= THIS.hard_link.Obj.F_Queue.Count)
                        {
                            break;
                        }
                        // The entry is counted as handled in advance. If M_handle_queue_item
                        // returns false, the item count is taken back and the entry is counted as
                        // skipped instead.
                        THIS.hard_link.Obj.write.F_handled_amount += THIS.hard_link.Obj.F_Queue.get_obj((int)X_Idx).Obj.f_Unit;
                        THIS.hard_link.Obj.write.F_items_count += 1L;
                        THIS.hard_link.Obj.write.F_handled_items_count += 1L;
                        if (!(THIS.Do.M_handle_queue_item(X_Idx)))
                        {
                            THIS.hard_link.Obj.write.F_items_count -= 1L;
                            THIS.hard_link.Obj.write.F_skept_count += 1L;
                        }
                        if (THIS.hard_link.Obj.F_Paused)
                        {
                            return;
                        }
                        // Progress is reset and all work lists are cleared, so nothing is left to
                        // resume.
                        if (THIS.hard_link.Obj.F_Cancelled || THIS.hard_link.Obj.F_Stopping)
                        {
                            THIS.hard_link.Obj.write.F_total_progress_prev = 0L;
                            THIS.hard_link.Obj.write.F_total_progress = 0L;
                            THIS.hard_link.Obj.F_Queue.Clear();
                            THIS.hard_link.Obj.F_Error.Clear();
                            THIS.hard_link.Obj.F_Merge_problem.Clear();
                            THIS.hard_link.Obj.F_Over_problem.Clear();
                            break;
                        }
                    }
                }
                THIS.Do.M_collect_Copy_file("", "", 0L, 0.0, false);
                X__end_5 = THIS.hard_link.Obj.F_Queue.Count - 1L;
                // Handled entries are deleted from the end backwards, so each deletion leaves the
                // indices still to be visited unchanged. Each deletion adds one to
                // F_total_handled.
                for (X_Kdx = X__end_5; X_Kdx > -1L; X_Kdx--)
                {
                    if (THIS.hard_link.Obj.F_Queue.get_obj((int)X_Kdx).Obj.f_Handled)
                    {
                        THIS.hard_link.Obj.write.F_total_handled = THIS.hard_link.Obj.F_total_handled + 1L;
                        THIS.hard_link.Obj.F_Queue.Del_struc((int)X_Kdx);
                    }
                }
            }
            finally
            {
                X_start_time.Discard_struct();
                X_now.Discard_struct();
            }
        }
        /// <summary>
        /// Adds a progress sample at most once a second and only when the handled size has changed.
        /// It assumes F_times already has one entry and F_sizes at least one.
        /// </summary>
        public virtual void M_add_time_size()
        {
            AL4.Ref_obj X_now = C_Date_time.St_date_time.New();
            AL4.Ref_obj X_time = C_Date_time.St_date_time.New();
            try
            {
                AL4.AL4_object.Object_assign_hard(ref X_now, C_Date_time.M_Now().Obj);
                X_now.Ref_dec_hard();
                // Compares against the newest time sample, so F_times must not be empty here.
                if (C_Date_time.M_Milliseconds_diff(X_now, THIS.hard_link.Obj.F_times.get_obj(THIS.hard_link.Obj.F_times.Count - 1)) < 1000.0)
                {
                    return;
                }
                // The sample is F_size_handled minus the unfinished part of the current file. For
                // example, 1000 handled, 40 % progress and a 200-byte file give 1000 - 60 × 200 /
                // 100 = 880.
                THIS.hard_link.Obj.write.F_sizes.Add(THIS.hard_link.Obj.F_size_handled - AL4.AL4_system.Safe_div((100.0 - THIS.hard_link.Obj.F_Progress_value_s) * THIS.hard_link.Obj.F_current_file_size, 100.0));
                // A sample near the previous one is dropped without adding a time stamp. F_times
                // therefore keeps the time of the last real change.
                if (C_Mathematics.M_Near(THIS.hard_link.Obj.F_sizes.get_real(THIS.hard_link.Obj.F_sizes.Count - 1), THIS.hard_link.Obj.F_sizes.get_real(THIS.hard_link.Obj.F_sizes.Count - 2)))
                {
                    THIS.hard_link.Obj.F_sizes.Delete(THIS.hard_link.Obj.F_sizes.Count - 1);
                    return;
                }
                AL4.AL4_object.Object_assign_hard(ref X_time, C_Date_time.M_Now().Obj);
                X_time.Ref_dec_hard();
                THIS.hard_link.Obj.write.F_times.Add(((AL4.Structure_any)X_time.Obj).Clone());
                // After an append the lists are one longer. Dropping the oldest pair when there
                // are more than five keeps both lists at five entries and paired by index.
                if (THIS.hard_link.Obj.F_sizes.Count > 5L)
                {
                    THIS.hard_link.Obj.F_times.Del_struc(0);
                    THIS.hard_link.Obj.F_sizes.Delete(0);
                }
            }
            catch (OutOfMemoryException X_any_ex)
            {
                // Same out-of-memory handling as M_predict_problems: rethrown only when
                // Recursion_counter is above 1.
                AL4.AL4_system.Any_exception(X_any_ex);
                if (AL4.AL4_system.Recursion_counter > 1L)
                {
                    throw;
                }
                return;
            }
            finally
            {
                X_now.Discard_struct();
                X_time.Discard_struct();
            }
        }
    } /*Methods_C_Copy_move*/
} /*EvviTor*/
