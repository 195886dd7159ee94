/*
 * Copies or moves one file and records any problem for the user. M_do_copy validates the source,
 * checks destination free space and the FAT file-size limit, and then chooses a path: files up to
 * 10 MiB go to M_collect_Copy_file, and larger ones go to M_copy_file_via_stream. That method runs
 * a C_Copy_in_thread either inline or on a thread that M_wait_end_copy polls. All state is shared
 * through the C_Copy_move fields behind THIS.hard_link. F_Progress_value_s holds the 0 to 100
 * percentage for the current file, and M_update_form_progress maps it onto the overall bar.
 */
namespace EvviTor
{
    using AL4;
    using System;
    using System.Windows.Forms;

    public partial class Methods_C_Copy_move : Methods_C_Form_common
    {
    /// <summary>
    /// Returns true only when the file ends up at X_dest; every early exit returns false. X_dest is
    /// the full destination file path, since ".part" is appended to it. X_unit is only stored in
    /// problem records, and X_move_op reaches only the small-file path. Each problem appends a
    /// clone of a St_problem to F_Error, and calls M_do_asks first when F_ASK_IMMEDIATELY is set.
    /// </summary>
    public virtual bool M_do_copy(string X_source, double X_unit, bool X_journal_it, string X_dest, bool X_move_op, bool X_ignore_space_problem)
    {
        bool result = false;
        AL4.Ref_obj v_v = C_File_path.St_file_detail.New();
        long v_buf_size = 0;
        AL4.Ref_obj v_v_dest = C_File_path.St_file_detail.New();
        AL4.Ref_obj v_v_dest_part = C_File_path.St_file_detail.New();
        double v_free_space = 0;
        AL4.Ref_obj v_problem = C_Copy_move.St_problem.New();
        AL4.Ref_obj v__W_problem_2 = C_Copy_move.St_problem.New();
        AL4.Ref_obj v__W_problem = C_Copy_move.St_problem.New();
        AL4.Ref_obj v__W_problem_3 = C_Copy_move.St_problem.New();
        AL4.Ref_obj v_source_time = C_Date_time.St_date_time.New();
        AL4.Ref_obj v__W_problem_4 = C_Copy_move.St_problem.New();
        try
        {
            // An empty or whitespace-only source returns false before anything on disk is touched.
            if (("" == C_String_functions.M_Trim(X_source)))
            {
                return result;
            }
            // A source ending in the path separator is a directory path and is accepted only if
            // that directory exists.
            if (((C_String_functions.M_Ending(X_source, C_String_functions.M_Path_sep()) && (!(C_File_path.M_Directory_exists(X_source))))))
            {
                return result;
            }
            // A source that neither starts with a backslash nor ends with the separator must
            // exist. Backslash-led paths skip this test.
            if ((((!("\\" == AL4.AL4_system.Single_symbol(X_source, 0))) && ((!(C_String_functions.M_Ending(X_source, C_String_functions.M_Path_sep()))) && (!(C_Color_commander.M_Any_exists(X_source)))))))
            {
                return result;
            }
            // This runs before the source details are read and before any space check, so it also
            // runs when the copy is then refused.
            C_Copy_move.M_Provide_dir(X_dest, X_source);
            AL4.AL4_object.Object_assign_hard(ref v_v, C_File_path.M_File_detail(X_source).Obj);
            v_v.Ref_dec_hard();
            // 1048576 bytes is 1 MiB. It serves only as the unit for two thresholds: 4096 units
            // give the 4 GiB FAT limit and 10 units give the 10 MiB small-file limit.
            v_buf_size = 1048576;
            // The space and FAT checks run only when they are not ignored, the source is
            // non-empty, the destination is not a network address, and the first characters of the
            // two paths differ. A destination starting with the same character as the source skips
            // both checks.
            if (((!(X_ignore_space_problem)) && ((((C_File_path.St_file_detail)v_v.Obj).f_Size > 0) && ((0 != AL4.AL4_system.CompareSubstrings(X_source, X_dest, 0, 1, 0, 1)) && (!(((C_Cached_dir)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Main_cache_dir.Obj).Do.M_Is_network_addr(X_dest)))))))
            {
                AL4.AL4_object.Object_assign_hard(ref v_v_dest, C_File_path.M_File_detail(X_dest + ".part").Obj);
                v_v_dest.Ref_dec_hard();
                // A ".part" file no larger than the source is left by an earlier stream copy, which
                // the copy continues, so only the remaining bytes are counted against free
                // space. For example, a 900 MB source with an 800 MB ".part" needs only 100 MB
                // free.
                double _v_point_67 = (((C_File_path.St_file_detail)v_v_dest.Obj).f_Size - ((C_File_path.St_file_detail)v_v.Obj).f_Size);
                double _v_point_68 = 0;
                // Only the free-space test and its message use the reduced size. The FAT limit,
                // the size tests below and the size handed to the copy use the source's own size.
                double v_needed_space = ((C_File_path.St_file_detail)v_v.Obj).f_Size;
                // When the ".part" is larger than the source, the full source size is needed. For
                // example, a 900 MB source with a 1000 MB ".part" still needs 900 MB free.
                if ((_v_point_67 <= _v_point_68))
                {
                    AL4.AL4_object.Object_assign_hard(ref v_v_dest_part, C_File_path.M_File_detail(X_dest + ".part").Obj);
                    v_v_dest_part.Ref_dec_hard();
                    v_needed_space = (v_needed_space - ((C_File_path.St_file_detail)v_v_dest_part.Obj).f_Size);
                }
                // For example, 500 MB free against 600 MB needed records a problem and stops here.
                v_free_space = C_Hardware.M_Get_drive_free_space(X_dest);
                double _v_point_71 = v_free_space;
                double _v_point_72 = v_needed_space;
                if ((_v_point_71 < _v_point_72))
                {
                    // The description joins localized text, the destination's first character, the
                    // file name, the needed size and the free space. Kind 8 is also used for the
                    // FAT refusal.
                    AL4.AL4_object.Object_assign_hard(ref v_problem, C_Copy_move.St_problem.New().Obj);
                    AL4.AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)v_problem.Obj.write).f_Pair, C_Copy_move.St_copy_move_op.New().Obj);
                    ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)v_problem.Obj).f_Pair.Obj.write).f_Source = X_source;
                    ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)v_problem.Obj).f_Pair.Obj.write).f_Dest = C_File_path.M_Extract_path(X_dest);
                    ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)v_problem.Obj).f_Pair.Obj.write).f_Unit = X_unit;
                    ((C_Copy_move.St_problem)v_problem.Obj.write).f_Descr = ((((((((((((AL4.AL4_system.Localize_str[71 + C_Copy_move.First_localize_item_C_Copy_move] + " ") + AL4.AL4_system.Substring(X_dest, 0, 1)) + " ") + AL4.AL4_system.Localize_str[72 + C_Copy_move.First_localize_item_C_Copy_move]) + ": ") + C_File_path.M_Extract_file_name(X_source)) + " [") + C_Directory.M_Size_short_format(v_needed_space)) + "], ") + AL4.AL4_system.Localize_str[73 + C_Copy_move.First_localize_item_C_Copy_move]) + " ") + C_Directory.M_Size_short_format(v_free_space));
                    ((C_Copy_move.St_problem)v_problem.Obj.write).f_Kind = 8;
                    ((C_Copy_move)THIS.hard_link.Obj.write).F_Error.Add(((AL4.Structure_any)v_problem.Obj).Clone());
                    if (((C_Copy_move)THIS.hard_link.Obj).F_ASK_IMMEDIATELY)
                    {
                        THIS.Do.M_do_asks();
                    }
                    return result;
                }
                // A destination starting with "/" or "\" skips the FAT test, because that test
                // builds a drive root from the first character plus ":\".
                if ((0 < AL4.AL4_system.Single_symbol(X_dest, 0).Length) && ((0 <= "/\\".IndexOf(AL4.AL4_system.Single_symbol(X_dest, 0)))))
                {
                }
                else
                {
                    double _v_point_79 = ((C_File_path.St_file_detail)v_v.Obj).f_Size;
                    // 4096 × 1048576 = 4294967296 bytes. Only files at least this large are tested
                    // against the file system.
                    double _v_point_80 = (4096 * v_buf_size);
                    if ((_v_point_79 >= _v_point_80))
                    {
                        // When the lowercased platform info contains "linux", the FAT test is
                        // skipped.
                        if ((0 < "linux".Length) && ((0 <= C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("linux"))))
                        {
                        }
                        else
                        {
                            // Removing "exfat" first keeps exFAT from matching. For example,
                            // "FAT32" becomes "fat32" and is refused, "exFAT" becomes "" and
                            // passes, and "NTFS" passes.
                            if ((0 < "fat".Length) && ((0 <= C_String_functions.M_Replace(C_String_functions.M_Lower(C_Hardware.M_Get_drive_file_system(AL4.AL4_system.Single_symbol(X_dest, 0) + ":\\")), "exfat", "").IndexOf("fat"))))
                            {
                                // This record reports the source's own size, not the reduced size
                                // used by the space test.
                                AL4.AL4_object.Object_assign_hard(ref v__W_problem_2, C_Copy_move.St_problem.New().Obj);
                                AL4.AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)v__W_problem_2.Obj.write).f_Pair, C_Copy_move.St_copy_move_op.New().Obj);
                                ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)v__W_problem_2.Obj).f_Pair.Obj.write).f_Source = X_source;
                                ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)v__W_problem_2.Obj).f_Pair.Obj.write).f_Dest = C_File_path.M_Extract_path(X_dest);
                                ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)v__W_problem_2.Obj).f_Pair.Obj.write).f_Unit = X_unit;
                                ((C_Copy_move.St_problem)v__W_problem_2.Obj.write).f_Descr = ((((((((((AL4.AL4_system.Localize_str[74 + C_Copy_move.First_localize_item_C_Copy_move] + " ") + AL4.AL4_system.Substring(X_dest, 0, 1)) + " ") + AL4.AL4_system.Localize_str[75 + C_Copy_move.First_localize_item_C_Copy_move]) + ": ") + C_File_path.M_Extract_file_name(X_source)) + " [") + C_Directory.M_Size_short_format(((C_File_path.St_file_detail)v_v.Obj).f_Size)) + "]"));
                                ((C_Copy_move.St_problem)v__W_problem_2.Obj.write).f_Kind = 8;
                                ((C_Copy_move)THIS.hard_link.Obj.write).F_Error.Add(((AL4.Structure_any)v__W_problem_2.Obj).Clone());
                                if (((C_Copy_move)THIS.hard_link.Obj).F_ASK_IMMEDIATELY)
                                {
                                    THIS.Do.M_do_asks();
                                }
                                return result;
                            }
                        }
                    }
                }
            }
            // 10 × 1048576 = 10485760 bytes. A file of exactly 10485760 bytes takes the short
            // path, and one of 10485761 bytes is streamed. Files whose checks were skipped also
            // arrive here.
            double _v_point_84 = ((C_File_path.St_file_detail)v_v.Obj).f_Size;
            double _v_point_85 = (10 * v_buf_size);
            if ((_v_point_84 <= _v_point_85))
            {
                // The size is truncated to long for this call. The journal entry is added only
                // when the copy reports success.
                result = THIS.Do.M_collect_Copy_file(X_source, X_dest, (long)((C_File_path.St_file_detail)v_v.Obj).f_Size, ((C_File_path.St_file_detail)v_v.Obj).f_Modified, X_move_op);
                if (result)
                {
                    if (X_journal_it)
                    {
                        THIS.Do.M_add_to_journal(X_source, X_dest);
                    }
                }
                return result;
            }
            ((C_Copy_move)THIS.hard_link.Obj.write).F_Progress_value_s = 0;
            THIS.Do.M_update_form_progress();
            // The value is read after it was set to 0, so the matching finally puts 0 back.
            double v_save_value_of_progress_s = ((C_Copy_move)THIS.hard_link.Obj).F_Progress_value_s;
            try
            {
                // The three nested try/finally blocks restore F_Current_long_file,
                // F_current_file_size and F_Progress_value_s on every exit. This includes the
                // early return after a failed stream copy.
                string v_save_current_file = ((C_Copy_move)THIS.hard_link.Obj).F_Current_long_file;
                try
                {
                    ((C_Copy_move)THIS.hard_link.Obj.write).F_Current_long_file = X_source;
                    ((C_Paintbox)((C_Copy_move)THIS.hard_link.Obj).F_P_Progress_s.Obj).Do.M_Invalidate_all();
                    double v_save_current_file_size = ((C_Copy_move)THIS.hard_link.Obj).F_current_file_size;
                    try
                    {
                        ((C_Copy_move)THIS.hard_link.Obj.write).F_current_file_size = ((C_File_path.St_file_detail)v_v.Obj).f_Size;
                        // Journaling is passed as false and done below, once the destination has
                        // been checked. A failure while cancelled or stopping records nothing
                        // here, and control falls through to the destination test.
                        if (((THIS.Do.M_copy_file_via_stream(X_source, X_dest, false, ((C_File_path.St_file_detail)v_v.Obj).f_Size)) == false) && ((((((C_Copy_move)THIS.hard_link.Obj).F_Cancelled) == false) && ((((C_Copy_move)THIS.hard_link.Obj).F_Stopping) == false))))
                        {
                            AL4.AL4_object.Object_assign_hard(ref v__W_problem, C_Copy_move.St_problem.New().Obj);
                            AL4.AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)v__W_problem.Obj.write).f_Pair, C_Copy_move.St_copy_move_op.New().Obj);
                            ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)v__W_problem.Obj).f_Pair.Obj.write).f_Source = X_source;
                            ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)v__W_problem.Obj).f_Pair.Obj.write).f_Dest = C_File_path.M_Extract_path(X_dest);
                            ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)v__W_problem.Obj).f_Pair.Obj.write).f_Unit = X_unit;
                            ((C_Copy_move.St_problem)v__W_problem.Obj.write).f_Descr = (AL4.AL4_system.Localize_str[76 + C_Copy_move.First_localize_item_C_Copy_move]);
                            ((C_Copy_move.St_problem)v__W_problem.Obj.write).f_Kind = 5;
                            ((C_Copy_move)THIS.hard_link.Obj.write).F_Error.Add(((AL4.Structure_any)v__W_problem.Obj).Clone());
                            if (((C_Copy_move)THIS.hard_link.Obj).F_ASK_IMMEDIATELY)
                            {
                                THIS.Do.M_do_asks();
                            }
                            return result;
                        }
                    }
                    finally
                    {
                        ((C_Copy_move)THIS.hard_link.Obj.write).F_current_file_size = v_save_current_file_size;
                    }
                }
                finally
                {
                    ((C_Copy_move)THIS.hard_link.Obj.write).F_Current_long_file = v_save_current_file;
                }
            }
            finally
            {
                ((C_Copy_move)THIS.hard_link.Obj.write).F_Progress_value_s = v_save_value_of_progress_s;
            }
            // The journal entry is written as soon as the destination exists. This happens before
            // the size comparison, so a file later reported as mismatched is still journaled.
            if (C_Color_commander.M_Any_exists(X_dest))
            {
                if (X_journal_it)
                {
                    THIS.Do.M_add_to_journal(X_source, X_dest);
                }
                AL4.AL4_object.Object_assign_hard(ref v_v_dest, C_File_path.M_File_detail(X_dest).Obj);
                v_v_dest.Ref_dec_hard();
                double _v_point_106 = ((C_File_path.St_file_detail)v_v_dest.Obj).f_Size;
                double _v_point_107 = ((C_File_path.St_file_detail)v_v.Obj).f_Size;
                // While cancelled or stopping, a size mismatch is not recorded, and the method
                // goes on to set the time and return true.
                if (((!C_Mathematics.M_Near(_v_point_106, _v_point_107)) && ((((C_Copy_move)THIS.hard_link.Obj).F_Cancelled) == false) && ((((C_Copy_move)THIS.hard_link.Obj).F_Stopping) == false)))
                {
                    AL4.AL4_object.Object_assign_hard(ref v__W_problem_3, C_Copy_move.St_problem.New().Obj);
                    AL4.AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)v__W_problem_3.Obj.write).f_Pair, C_Copy_move.St_copy_move_op.New().Obj);
                    ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)v__W_problem_3.Obj).f_Pair.Obj.write).f_Source = X_source;
                    ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)v__W_problem_3.Obj).f_Pair.Obj.write).f_Dest = C_File_path.M_Extract_path(X_dest);
                    ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)v__W_problem_3.Obj).f_Pair.Obj.write).f_Unit = X_unit;
                    ((C_Copy_move.St_problem)v__W_problem_3.Obj.write).f_Descr = (AL4.AL4_system.Localize_str[77 + C_Copy_move.First_localize_item_C_Copy_move]);
                    ((C_Copy_move.St_problem)v__W_problem_3.Obj.write).f_Kind = 5;
                    ((C_Copy_move)THIS.hard_link.Obj.write).F_Error.Add(((AL4.Structure_any)v__W_problem_3.Obj).Clone());
                    if (((C_Copy_move)THIS.hard_link.Obj).F_ASK_IMMEDIATELY)
                    {
                        THIS.Do.M_do_asks();
                    }
                    return result;
                }
                // The destination gets the source's modification time only on success.
                result = true;
                AL4.AL4_object.Object_assign_hard(ref v_source_time, C_Date_time.M_Date_time(((C_File_path.St_file_detail)v_v.Obj).f_Modified).Obj);
                v_source_time.Ref_dec_hard();
                C_File_path.M_Set_file_time_age(X_dest, v_source_time);
            }
            else
            {
                // A missing destination records kind 5 even after a cancel or stop, and result
                // stays false.
                AL4.AL4_object.Object_assign_hard(ref v__W_problem_4, C_Copy_move.St_problem.New().Obj);
                AL4.AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)v__W_problem_4.Obj.write).f_Pair, C_Copy_move.St_copy_move_op.New().Obj);
                ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)v__W_problem_4.Obj).f_Pair.Obj.write).f_Source = X_source;
                ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)v__W_problem_4.Obj).f_Pair.Obj.write).f_Dest = C_File_path.M_Extract_path(X_dest);
                ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)v__W_problem_4.Obj).f_Pair.Obj.write).f_Unit = X_unit;
                ((C_Copy_move.St_problem)v__W_problem_4.Obj.write).f_Descr = (AL4.AL4_system.Localize_str[78 + C_Copy_move.First_localize_item_C_Copy_move]);
                ((C_Copy_move.St_problem)v__W_problem_4.Obj.write).f_Kind = 5;
                ((C_Copy_move)THIS.hard_link.Obj.write).F_Error.Add(((AL4.Structure_any)v__W_problem_4.Obj).Clone());
                if (((C_Copy_move)THIS.hard_link.Obj).F_ASK_IMMEDIATELY)
                {
                    THIS.Do.M_do_asks();
                }
            }
            return result;
        }
        catch (OutOfMemoryException modlocalExceptionNamed)
        {
            // Only OutOfMemoryException is caught. It is reported, then rethrown when
            // Recursion_counter exceeds 1, otherwise the method returns false. Other exceptions
            // pass through the finally.
            AL4.AL4_system.Any_exception(modlocalExceptionNamed);
            if (1 < AL4.AL4_system.Recursion_counter)
            {
                throw;
            }
            else
            {
                return false;
            }
        }
        finally
        {
            // Releases every structure allocated at entry, on every exit path.
            v_v.Discard_struct();
            v_v_dest.Discard_struct();
            v_v_dest_part.Discard_struct();
            v_problem.Discard_struct();
            v__W_problem_2.Discard_struct();
            v__W_problem.Discard_struct();
            v__W_problem_3.Discard_struct();
            v_source_time.Discard_struct();
            v__W_problem_4.Discard_struct();
        }
    }
    /// <summary>
    /// Creates a new C_Copy_in_thread in F_copy_process for X_source and X_dest. M_USE_THREADS
    /// decides whether it runs on a thread watched through F_observer and M_wait_end_copy, or
    /// inline through M_do_copy. Returns the copy's success flag. F_copying_via_stream is true for
    /// the duration of the call and restored afterwards.
    /// </summary>
    public virtual bool M_copy_file_via_stream(string X_source, string X_dest, bool X_journal_it, double X_size)
    {
        bool v_ok = false;
        long v_old_in_queue_count = 0;
        AL4.Ref_obj v__W_system_struct_16 = C_File_stream.NoneObj_C_File_stream.hard_link;
        AL4.Ref_obj v_source_dt = C_File_path.St_file_detail.New();
        AL4.Ref_obj v_v = C_File_path.St_file_detail.New();
        double v_progress = 0;
        try
        {
            // The task count is captured before copying. If it differs afterwards, the progress
            // timing is recomputed.
            v_old_in_queue_count = ((C_Copy_move)THIS.hard_link.Obj).F_Task.Count;
            bool v_save_F_copying_via_stream = ((C_Copy_move)THIS.hard_link.Obj).F_copying_via_stream;
            try
            {
                ((C_Copy_move)THIS.hard_link.Obj.write).F_copying_via_stream = true;
                // Each call replaces any earlier F_copy_process with a fresh one.
                AL4.AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_copy_process, C_Copy_in_thread.New().Obj);
                ((C_Copy_in_thread)((C_Copy_move)THIS.hard_link.Obj).F_copy_process.Obj.write).F_Source = X_source;
                ((C_Copy_in_thread)((C_Copy_move)THIS.hard_link.Obj).F_copy_process.Obj.write).F_Dest = X_dest;
                ((C_Thread)((C_Copy_move)THIS.hard_link.Obj).F_copy_process.Obj).Do.CONSTRUCT();
                // A ".part" with no final file is treated as an unfinished earlier copy. When
                // M_Can_continue returns none, the user is asked. A refusal sets F_Cancelled and
                // returns false before any copy starts.
                if ((C_Color_commander.M_Any_exists(X_dest + ".part") && (C_Color_commander.M_Any_exists(X_dest) == false)))
                {
                    AL4.AL4_object.Object_assign_hard(ref v__W_system_struct_16, ((C_Copy_in_thread)((C_Copy_move)THIS.hard_link.Obj).F_copy_process.Obj).Do.M_Can_continue(C_Stream.NoneObj_C_Stream.hard_link).Obj);
                    v__W_system_struct_16.Ref_dec_hard();
                    if (((AL4.AL4_system.Is_none(v__W_system_struct_16)) && (false == THIS.Do.M_ask("In the destination directory a file was found looking like the destination file copy unfinished. But the operation can not be continued. Discard the target file (" + X_dest + ".part) and copy from the start? (Otherwise, operation will be cancel)"))))
                    {
                        ((C_Copy_move)THIS.hard_link.Obj.write).F_Cancelled = true;
                        return v_ok;
                    }
                    ((C_File_stream)v__W_system_struct_16.Obj).Do.M_Close();
                    AL4.AL4_object.Object_assign_hard(ref v__W_system_struct_16, C_File_stream.NoneObj_C_File_stream.hard_link.Obj);
                }
                if (C_Copy_move.M_USE_THREADS())
                {
                    // M_Run's result is stored as F_observer, which M_wait_end_copy polls until
                    // the thread ends.
                    AL4.AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_observer, ((C_Copy_in_thread)((C_Copy_move)THIS.hard_link.Obj).F_copy_process.Obj).Do.M_Run().Obj);
                    ((C_Copy_move)THIS.hard_link.Obj).F_observer.Ref_dec_hard();
                    if (false == THIS.Do.M_wait_end_copy(X_source, X_dest))
                    {
                        return v_ok;
                    }
                    v_ok = true;
                }
                else
                {
                    // Without threads, the copy runs on the calling thread and neither F_observer
                    // nor the wait loop is used.
                    v_ok = ((C_Copy_in_thread)((C_Copy_move)THIS.hard_link.Obj).F_copy_process.Obj).Do.M_do_copy();
                }
                if (v_ok)
                {
                    ((C_Copy_move)THIS.hard_link.Obj.write).F_bytes_handled = (((C_Copy_move)THIS.hard_link.Obj).F_bytes_handled + X_size);
                    THIS.Do.M_make_executable_if_necessary(X_source, X_dest);
                    if (X_journal_it)
                    {
                        THIS.Do.M_add_to_journal(X_source, X_dest);
                    }
                    // The source details are read again after the copy, for the size comparison
                    // below.
                    AL4.AL4_object.Object_assign_hard(ref v_source_dt, C_File_path.M_File_detail(X_source).Obj);
                    v_source_dt.Ref_dec_hard();
                    // This loop exits only by return. It ends when the destination size nearly
                    // matches the source, when the destination file no longer exists, or after a
                    // pass that finds a differing size.
                    while (true)
                    {
                        // after end copying cmp file s. and its part of dest.
                        if (C_Color_commander.M_Any_exists(X_dest))
                        {
                            AL4.AL4_object.Object_assign_hard(ref v_v, C_File_path.M_File_detail(X_dest).Obj);
                            v_v.Ref_dec_hard();
                        }
                        else
                        {
                            AL4.AL4_object.Object_assign_hard(ref v_v, C_File_path.M_File_detail(X_dest + ".part").Obj);
                            v_v.Ref_dec_hard();
                        }
                        double _v_point_135 = ((C_File_path.St_file_detail)v_source_dt.Obj).f_Size;
                        double _v_point_136 = ((C_File_path.St_file_detail)v_v.Obj).f_Size;
                        if (C_Mathematics.M_Near(_v_point_135, _v_point_136))
                        {
                            ((C_Copy_move)THIS.hard_link.Obj.write).F_Progress_value_s = 0;
                            ((C_Paintbox)((C_Copy_move)THIS.hard_link.Obj).F_P_Progress_s.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_update_form_progress();
                            return v_ok;
                        }
                        else if (!C_Color_commander.M_Any_exists(X_dest))
                        {
                            return v_ok;
                        }
                        else
                        {
                            // For example, a 300 MB ".part" of a 1200 MB source gives 25. The bar
                            // is only moved forward, never back.
                            v_progress = (AL4.AL4_system.Safe_div(((C_File_path.St_file_detail)v_v.Obj).f_Size, ((C_File_path.St_file_detail)v_source_dt.Obj).f_Size) * 100);
                            double _v_point_141 = v_progress;
                            double _v_point_142 = ((C_Copy_move)THIS.hard_link.Obj).F_Progress_value_s;
                            if ((_v_point_141 > _v_point_142))
                            {
                                ((C_Copy_move)THIS.hard_link.Obj.write).F_Progress_value_s = v_progress;
                                ((C_Paintbox)((C_Copy_move)THIS.hard_link.Obj).F_P_Progress_s.Obj).Do.M_Invalidate_all();
                                THIS.Do.M_update_form_progress();
                            }
                        }
                        // allow displaying of time & current progress value
                        if ((v_old_in_queue_count != ((C_Copy_move)THIS.hard_link.Obj).F_Task.Count))
                        {
                            v_old_in_queue_count = ((C_Copy_move)THIS.hard_link.Obj).F_Task.Count;
                            THIS.Do.M_calculate_progress(((C_Copy_move)THIS.hard_link.Obj).F_item_index); // will recompute the time of progress
                        }
                        ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Process(); // for the progress bars
                        return v_ok;
                    }
                }
            }
            finally
            {
                ((C_Copy_move)THIS.hard_link.Obj.write).F_copying_via_stream = v_save_F_copying_via_stream;
            }
            // Reached only when v_ok is false, because every successful path returns inside the
            // loop.
            return v_ok;
        }
        finally
        {
            // The stream reference is released with Ref_dec_hard, while the two detail structures
            // are discarded.
            v__W_system_struct_16.Ref_dec_hard();
            v_source_dt.Discard_struct();
            v_v.Discard_struct();
        }
    }
    /// <summary>
    /// Maps the per-file percentage onto the overall bar: prev + (total − prev) × percent / 100,
    /// truncated to long. For example, prev 200, total 600 and 25 percent give 200 + 400 × 0.25 =
    /// 300. At 0 the result is prev, and at 100 it is total.
    /// </summary>
    public virtual void M_update_form_progress()
    {
        THIS.Do.M_Set_form_progress((long)(((C_Copy_move)THIS.hard_link.Obj).F_total_progress_prev + ((0.01 * (((C_Copy_move)THIS.hard_link.Obj).F_total_progress - ((C_Copy_move)THIS.hard_link.Obj).F_total_progress_prev)) * ((C_Copy_move)THIS.hard_link.Obj).F_Progress_value_s)));
    }
    /// <summary>
    /// Polls the observer thread until it ends. While waiting, it writes pause and cancel state
    /// into the global "Cancel_copy", updates progress from the destination size, shows short
    /// messages and keeps the UI processed. It has no timeout. It returns F_Ok_finished of the copy
    /// process when the observer ended and the process exists, otherwise false.
    /// </summary>
    public virtual bool M_wait_end_copy(string X_s, string X_d)
    {
        bool result = false;
        AL4.Ref_obj v_t = C_Date_time.St_date_time.New();
        string v_copy_command = "";
        AL4.DynAObjHard v_shm_comm_channel = new AL4.DynAObjHard(AL4.AL4_object.NoneObj_AL4_object.hard_link);
        AL4.FixAObj v__C_Date_time_18 = new AL4.FixAObj(AL4.AL4_object.NoneObj_AL4_object.hard_link);
        AL4.Ref_obj v_v_source = C_File_path.St_file_detail.New();
        AL4.FixAObj v__C_Date_time_19 = new AL4.FixAObj(AL4.AL4_object.NoneObj_AL4_object.hard_link);
        AL4.Ref_obj v_v = C_File_path.St_file_detail.New();
        double v_progress = 0;
        AL4.Ref_obj v__W_last_time = C_Date_time.St_date_time.New();
        AL4.Ref_obj v__W_last_time_10 = C_Date_time.St_date_time.New();
        try
        {
            // v_t marks the start of the current UI slice, measured by the 15 ms test below.
            AL4.AL4_object.Object_assign_hard(ref v_t, C_Date_time.M_Now().Obj);
            v_t.Ref_dec_hard();
            // Fresh F_progress_r and F_command_t objects are created on each call.
            AL4.AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_progress_r, C_Int_value.New().Obj);
            AL4.AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_command_t, C_Str_value.New().Obj);
            v_copy_command = "RESUME";
            // The channel is cleared after the first Add, so what reaches the observer through
            // M_Take holds F_progress_r preset to -1.
            v_shm_comm_channel.Add(((C_Copy_move)THIS.hard_link.Obj).F_progress_r);
            v_shm_comm_channel.Clear();
            ((C_Int_value)((C_Copy_move)THIS.hard_link.Obj).F_progress_r.Obj.write).F_Value = -1;
            v_shm_comm_channel.Add(((C_Copy_move)THIS.hard_link.Obj).F_progress_r);
            v__C_Date_time_18.Dispose();
            v__C_Date_time_18 = new AL4.FixAObj(v_shm_comm_channel, 0, 0);
            ((C_Thread)((C_Copy_move)THIS.hard_link.Obj).F_observer.Obj).Do.M_Take(v__C_Date_time_18, false);
            AL4.AL4_object.Object_assign_hard(ref v_v_source, C_File_path.M_File_detail(X_s).Obj);
            v_v_source.Ref_dec_hard();
            // Resetting to 0 keeps a value left by an earlier copy from carrying into this one.
            C_Global_var.M_Set("Cancel_copy", 0);
            while (true)
            {
                // The observer having ended is the only normal exit. With no copy process left, or
                // no observer, the result is false.
                if ((((C_Thread)((C_Copy_move)THIS.hard_link.Obj).F_observer.Obj).Do.M_Ended() && (false == AL4.AL4_system.Is_none(((C_Copy_move)THIS.hard_link.Obj).F_copy_process))))
                {
                    result = ((C_Copy_in_thread)((C_Copy_move)THIS.hard_link.Obj).F_copy_process.Obj).F_Ok_finished;
                    return result;
                }
                else if ((((C_Thread)((C_Copy_move)THIS.hard_link.Obj).F_observer.Obj).Do.M_Ended() || AL4.AL4_system.Is_none(((C_Copy_move)THIS.hard_link.Obj).F_observer)))
                {
                    return result;
                }
                else
                {
                    // Cancel takes priority over pause. Cancel writes 1, and only once. Pause
                    // writes 2.
                    if (((C_Copy_move)THIS.hard_link.Obj).F_Cancelled)
                    {
                        if ((C_Global_var.M_Get("Cancel_copy") != 1))
                        {
                            C_Global_var.M_Set("Cancel_copy", 1);
                        }
                    }
                    else if (((C_Copy_move)THIS.hard_link.Obj).F_Paused)
                    {
                        C_Global_var.M_Set("Cancel_copy", 2);
                    }
                    else if ("RESUME".Equals(v_copy_command))
                    {
                        C_Global_var.M_Set("Cancel_copy", 3);
                    }
                    else if (((!"RESUME".Equals(v_copy_command)) && (((C_Copy_move)THIS.hard_link.Obj).F_Paused == false)))
                    {
                        C_Global_var.M_Set("Cancel_copy", 3);
                    }
                    // While copying, the size is taken from the ".part", and from the final name
                    // once it exists.
                    if (C_Color_commander.M_Any_exists(X_d))
                    {
                        AL4.AL4_object.Object_assign_hard(ref v_v, C_File_path.M_File_detail(X_d).Obj);
                        v_v.Ref_dec_hard();
                    }
                    else
                    {
                        AL4.AL4_object.Object_assign_hard(ref v_v, C_File_path.M_File_detail(X_d + ".part").Obj);
                        v_v.Ref_dec_hard();
                    }
                    // For example, 50 MB of 200 MB gives 25. Changes under 0.001 points skip the
                    // redraw and the message.
                    v_progress = (AL4.AL4_system.Safe_div(((C_File_path.St_file_detail)v_v.Obj).f_Size, ((C_File_path.St_file_detail)v_v_source.Obj).f_Size) * 100);
                    double _v_point_156 = (C_Mathematics.M_abs(v_progress - ((C_Copy_move)THIS.hard_link.Obj).F_Progress_value_s));
                    double _v_point_157 = 0.001;
                    if ((_v_point_156 >= _v_point_157))
                    {
                        ((C_Copy_move)THIS.hard_link.Obj.write).F_Progress_value_s = v_progress;
                        ((C_Paintbox)((C_Copy_move)THIS.hard_link.Obj).F_P_Progress_s.Obj).Do.M_Invalidate_all();
                        AL4.AL4_object.Object_assign_hard(ref v__W_last_time, C_Date_time.M_Now().Obj);
                        v__W_last_time.Ref_dec_hard();
                        // A message is shown at most once every 3 seconds since F_fire_time, and
                        // only on a pass where progress changed. It shows F_progress, not the
                        // per-file value just computed.
                        if ((3 < C_Date_time.M_Seconds_diff(v__W_last_time, ((C_Copy_move)THIS.hard_link.Obj).F_fire_time)))
                        {
                            if ("COPY".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Operation))
                            {
                                // Only an empty short message, or one already starting with the
                                // copying text, is replaced, so unrelated messages stay visible.
                                if ((("" == ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Short_message) || (C_String_functions.M_Starting(((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Short_message, C_Copy_move.M_copying_t()))))
                                {
                                    ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Fire(C_Copy_move.M_copying_t() + " " + AL4.AL4_system.Str(((C_Copy_move)THIS.hard_link.Obj).F_progress) + "%", C_Canvas.M_Mix(0xFF008000L, 0xFFFF0000L), 7);
                                }
                            }
                            // Same logic for moves, with the moving prefix and its own colour
                            // pair.
                            if (("MOVE" == ((C_Copy_move)THIS.hard_link.Obj).F_Operation))
                            {
                                if ((("" == ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Short_message) || (C_String_functions.M_Starting(((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Short_message, C_Copy_move.M_moving_t()))))
                                {
                                    ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Fire(C_Copy_move.M_moving_t() + " " + AL4.AL4_system.Str(((C_Copy_move)THIS.hard_link.Obj).F_progress) + "%", C_Canvas.M_Mix(0xFF800000L, 0xFFFFFF00L), 7);
                                }
                            }
                            AL4.AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_fire_time, C_Date_time.M_Now().Obj);
                            ((C_Copy_move)THIS.hard_link.Obj).F_fire_time.Ref_dec_hard();
                        }
                        THIS.Do.M_update_form_progress();
                    }
                    // Elapsed time is recalculated on every pass, whether or not progress changed.
                    THIS.Do.M_calc_elapsed(false);
                    AL4.AL4_object.Object_assign_hard(ref v__W_last_time_10, C_Date_time.M_Now().Obj);
                    v__W_last_time_10.Ref_dec_hard();
                    // The UI is processed at most once per slice longer than 15 ms, followed by
                    // Sleep(0). Other passes sleep 10 ms, so the loop does not spin.
                    if ((15 < C_Date_time.M_Milliseconds_diff(v__W_last_time_10, v_t)))
                    {
                        THIS.Do.M_Process();
                        AL4.AL4_object.Object_assign_hard(ref v_t, C_Date_time.M_Now().Obj);
                        v_t.Ref_dec_hard();
                        C_System_functions.M_Sleep(0);
                    }
                    else
                    {
                        C_System_functions.M_Sleep(10);
                    }
                    // While waiting, the timer is switched back on whenever it is inactive and
                    // F_Queue holds items.
                    if (((!((C_Timer)((C_Copy_move)THIS.hard_link.Obj).F_Timer.Obj).Do.M_Active()) && (0 < ((C_Copy_move)THIS.hard_link.Obj).F_Queue.Count)))
                    {
                        ((C_Timer)((C_Copy_move)THIS.hard_link.Obj).F_Timer.Obj).Do.M_Set_active(true);
                    }
                }
            }
        }
        catch (OutOfMemoryException modlocalExceptionNamed)
        {
            // Same OutOfMemoryException handling as in M_do_copy.
            AL4.AL4_system.Any_exception(modlocalExceptionNamed);
            if (1 < AL4.AL4_system.Recursion_counter)
            {
                throw;
            }
            else
            {
                return false;
            }
        }
        finally
        {
            // Clears the channel and the FixAObj wrappers and releases the structures on every
            // exit.
            v_t.Discard_struct();
            v_shm_comm_channel.Clear();
            v__C_Date_time_18.Clear();
            v_v_source.Discard_struct();
            v__C_Date_time_19.Clear();
            v_v.Discard_struct();
            v__W_last_time.Discard_struct();
            v__W_last_time_10.Discard_struct();
        }
    }
    }
}
