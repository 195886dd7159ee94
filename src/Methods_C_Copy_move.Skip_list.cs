using System;
using AL4;

namespace EvviTor
{
    /// <summary>
    /// The skip list of temporary files and the collected small-file copies of the copy/move
    /// window: the members that Methods_C_Copy_move calls and Noneclass_C_Copy_move overrides.
    /// </summary>
    public partial class Methods_C_Copy_move : Methods_C_Form_common
    {
        /// <summary>
        /// Loads the file-name patterns of "Ignored_to_copy.txt" (one a line, in the "ColorCommander"
        /// folder under special folder 26, where M_value_change writes the defaults) into F_skip_list.
        /// It is read once per window, and again after SKIP_DIRS changed. A pattern ending in a
        /// backslash names a folder; it is kept with the platform's separator, as the callers pass
        /// folder names through M_Trailing_slash.
        /// </summary>
        public virtual void M_provide_skip_list()
        {
            if (THIS.F_skip_list.Count > 0 && !THIS.F_skip_dirs_changed) return;
            THIS.F_skip_list.Clear();
            THIS.F_skip_dirs_changed = false;
            string L_file = C_String_functions.M_Trailing_slash(C_String_functions.M_Trailing_slash(C_System_functions.M_Get_special_dir(26)) + "ColorCommander") + "Ignored_to_copy.txt";
            if (!C_Color_commander.M_Any_exists(L_file)) return;
            DynAStr L_lines = new DynAStr();
            try
            {
                C_Text_file.M_Load_text(L_lines, L_file);
                for (int i = 0; i < L_lines.Count; i++)
                {
                    string L_p = C_String_functions.M_Trim(L_lines.get_str(i));
                    if ("".Equals(L_p)) continue;
                    if (C_String_functions.M_Ending(L_p, "\\")) L_p = C_String_functions.M_Trailing_slash(C_String_functions.M_Remove_ending(L_p, "\\"));
                    THIS.F_skip_list.Add(C_String_functions.M_Upper(L_p));
                }
            }
            finally { L_lines.Clear(); }
        }

        /// <summary>
        /// True when X_file (a name, with a trailing separator for a folder) matches one of the
        /// patterns of F_skip_list; '*' and '?' are wildcards, letter case is ignored.
        /// </summary>
        public virtual bool M_satisfy_skip_list(string X_file)
        {
            string L_f = C_String_functions.M_Upper(X_file);
            for (int i = 0; i < THIS.F_skip_list.Count; i++)
            {
                if (C_Copy_details.M_Like_str(L_f, THIS.F_skip_list.get_str(i))) return true;
            }
            return false;
        }

        /// <summary>
        /// Collects a small file to copy: X_Source to X_Dest with its size and modification time.
        /// The collected files are written by M_save_collected when they reach 10 MiB together, when
        /// the queue ends (the call with an empty X_Source), or at once for a move, whose caller
        /// deletes the source as soon as this returns true. A cancel drops what is still collected.
        /// </summary>
        public virtual bool M_collect_Copy_file(string X_Source, string X_Dest, long X_Size, double X_Modified, bool X_For_move)
        {
            if ("".Equals(X_Source))
            {
                THIS.Do.M_save_collected();
                return true;
            }
            THIS.F_collected_s.Add(X_Source);
            THIS.F_collected_t.Add(X_Dest);
            THIS.F_collected_sizes.Add(X_Size);
            THIS.F_collected_modif.Add(X_Modified);
            THIS.F_collected_for_m.Add(X_For_move);
            long L_total = 0;
            for (int i = 0; i < THIS.F_collected_sizes.Count; i++) L_total += THIS.F_collected_sizes.get_int(i);
            if (!X_For_move && L_total < 10 * 1048576) return true;
            int L_errors = THIS.F_Error.Count;
            THIS.Do.M_save_collected();
            return THIS.F_Error.Count == L_errors;
        }

        /// <summary>
        /// Writes every collected file to its target and gives it the source's modification time;
        /// a file that cannot be written is reported as a problem, as M_do_copy reports a failed
        /// copy. The collected lists are emptied afterwards.
        /// </summary>
        public virtual void M_save_collected()
        {
            Ref_obj L_time = C_Date_time.St_date_time.New();
            Ref_obj L_problem = C_Copy_move.St_problem.New();
            try
            {
                for (int i = 0; i < THIS.F_collected_s.Count; i++)
                {
                    string L_s = THIS.F_collected_s.get_str(i);
                    string L_t = THIS.F_collected_t.get_str(i);
                    try
                    {
                        System.IO.File.Copy(L_s, L_t, true);
                        AL4_object.Object_assign_hard(ref L_time, C_Date_time.M_Date_time(THIS.F_collected_modif.get_real(i)).Obj);
                        L_time.Ref_dec_hard();
                        C_File_path.M_Set_file_time_age(L_t, L_time);
                        THIS.F_bytes_handled += THIS.F_collected_sizes.get_int(i);
                    }
                    catch (Exception)
                    {
                        AL4_object.Object_assign_hard(ref L_problem, C_Copy_move.St_problem.New().Obj);
                        AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)L_problem.Obj.write).f_Pair, C_Copy_move.St_copy_move_op.New().Obj);
                        ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)L_problem.Obj).f_Pair.Obj.write).f_Source = L_s;
                        ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)L_problem.Obj).f_Pair.Obj.write).f_Dest = C_File_path.M_Extract_path(L_t);
                        ((C_Copy_move.St_problem)L_problem.Obj.write).f_Descr = AL4_system.Localize_str[76 + C_Copy_move.First_localize_item_C_Copy_move];
                        ((C_Copy_move.St_problem)L_problem.Obj.write).f_Kind = 5;
                        THIS.F_Error.Add(((Structure_any)L_problem.Obj).Clone());
                    }
                }
            }
            finally
            {
                L_time.Discard_struct();
                L_problem.Discard_struct();
                THIS.Do.M_clean_collected();
            }
            if (THIS.F_Error.Count > 0 && THIS.F_ASK_IMMEDIATELY) THIS.Do.M_do_asks();
        }

        /// <summary>Drops the collected files that were not written yet.</summary>
        public virtual void M_clean_collected()
        {
            THIS.F_collected_s.Clear();
            THIS.F_collected_t.Clear();
            THIS.F_collected_sizes.Clear();
            THIS.F_collected_modif.Clear();
            THIS.F_collected_for_m.Clear();
        }

        /// <summary>
        /// Collects a moved source, X_Path, to delete once the queue ends; M_handle_tick deletes it
        /// there when X_Target exists with a matching size. The two lists stay paired.
        /// </summary>
        public virtual void M_collect_Delete_file(string X_Path, string X_Target)
        {
            THIS.F_d_collected.Add(X_Path);
            THIS.F_d_targets.Add(X_Target);
        }
    }
}
