/*
 * Builds copy, move and rename jobs for the entries selected in a directory listing, and composes
 * its status-bar text. Copy and move share one pattern: the main commander owns a progress window
 * that is created on first use. A new task is appended to that window's task list, and one
 * operation per selected index is added to this last task; each source is the listing path plus
 * the catalog name at that index. Rename runs a modal dialog over a copy of the catalog, renames
 * on disk, logs each success through M_add_to_journal and writes the new names back into the
 * catalog. The status text reads selection, filter and catalog counts and sizes through
 * M_count_files and M_count_size.
 */
using AL4;
using EvviTor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvviTor {
    public partial class Methods_C_Directory : Methods_C_Prototype {

        /// <summary>
        /// Makes sure the main commander has a move progress window, then works out a rectangle for
        /// it. The window is created and constructed only on the first call. The skip-temp-files
        /// flag is copied from the main commander on every call, so a changed setting applies to
        /// the next move. The rectangle starts from M_calc_progress_bounds on the window's own
        /// bounds, is shifted away from an overlapping copy window, and takes the remembered move
        /// width once one has been stored.
        /// </summary>
        public virtual void M_provide_move_progress() {
            Ref_obj rmt_copy_progress=C_Geometry.St_rect.New();
            Ref_obj rmt_want_rect=C_Geometry.St_rect.New();
            Ref_obj rmt_progress_rect=C_Geometry.St_rect.New();
            Ref_obj rmt_move_progress_rect=C_Geometry.St_rect.New();
            try {
              // Screen and main are linked weakly, while the commander holds the window through a
              // hard reference; the MOVE operation string and CONSTRUCT are applied only when the
              // window is new.
              if (AL4_system.Is_none(((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Move_progress)) {AL4_object.Object_assign_hard(ref ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj.write).F_Move_progress, C_Copy_move.New().Obj);
                AL4_object.Object_assign_weak(ref ((C_Copy_move)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Move_progress.Obj.write).F_Screen_, ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Screen_.Obj);
                AL4_object.Object_assign_weak(ref ((C_Copy_move)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Move_progress.Obj.write).F_Main_, ((C_Directory)THIS.hard_link.Obj).F_Main_.Obj);
                ((C_Copy_move)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Move_progress.Obj.write).F_Operation="MOVE";
                ((C_Copy_move)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Move_progress.Obj).Do.CONSTRUCT();
              }
              ((C_Copy_move)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Move_progress.Obj.write).F_Skip_temp_files=((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Skip_temp;
              // Each Object_assign_hard in this file is paired with a Ref_dec_hard on the same
              // variable as part of the hard-reference bookkeeping, so edits should keep the two
              // together.
              AL4_object.Object_assign_hard(ref rmt_copy_progress, ((C_Copy_move)((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Move_progress.Obj).Do.M_Bounds().Obj);rmt_copy_progress.Ref_dec_hard();
              // The starting rectangle is derived from the move window's current bounds, with the
              // argument 80 passed to M_calc_progress_bounds.
              AL4_object.Object_assign_hard(ref rmt_progress_rect, THIS.Do.M_calc_progress_bounds(rmt_copy_progress,80).Obj);rmt_progress_rect.Ref_dec_hard();
              // The copy window's bounds are read only when that window exists; otherwise
              // rmt_want_rect stays the fresh rectangle created at the top.
              if (!AL4_system.Is_none(((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Copy_progress)) {
                AL4_object.Object_assign_hard(ref rmt_want_rect, ((C_Copy_move)((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Copy_progress.Obj).Do.M_Bounds().Obj);rmt_want_rect.Ref_dec_hard();
              }
              // When the copy window exists and overlaps the computed rectangle, the rectangle is
              // replaced by the copy window's bounds passed through M_Offset_rect with 20 and 20,
              // so the two windows cascade instead of sitting on top of each other.
              if (!AL4_system.Is_none(((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Copy_progress) && C_Geometry.M_Intersect(rmt_want_rect,rmt_progress_rect)) {
                AL4_object.Object_assign_hard(ref rmt_move_progress_rect, ((C_Copy_move)((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Copy_progress.Obj).Do.M_Bounds().Obj);rmt_move_progress_rect.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref rmt_progress_rect, C_Geometry.M_Offset_rect(rmt_move_progress_rect,20,20).Obj);rmt_progress_rect.Ref_dec_hard();
              }
              // The first computed width is stored in F_Move_progress_width and reused afterwards:
              // with a stored width of 500 the rectangle's width becomes 500 whatever the bounds
              // gave, while a stored 0 or negative value is replaced by the current width.
              if (((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Move_progress_width <= 0) {
                ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj.write).F_Move_progress_width=((C_Geometry.St_rect)rmt_progress_rect.Obj).f_Width;
              } else {
                ((C_Geometry.St_rect)rmt_progress_rect.get_obj(write:true)).f_Width=((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Move_progress_width;
              }
              ((C_Copy_move)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Move_progress.Obj).Do.M_Set_want_width_height(0,0);
            } finally {
              // The four rectangles are discarded in the finally block, so they are released on
              // every exit, including an exception.
              rmt_copy_progress.Discard_struct();
              rmt_want_rect.Discard_struct();
              rmt_move_progress_rect.Discard_struct();
              rmt_progress_rect.Discard_struct();
            }
        }

        /// <summary>
        /// Queues a copy of every selected entry into X_Target on the shared copy progress window.
        /// X_Target may hold several lines separated by CR LF. Each non-empty line that is not an
        /// existing directory needs the user's confirmation, and one refusal returns before any
        /// progress window or task is touched. When X_start_paused is true, the window is paused
        /// before the task is added.
        /// </summary>
        public virtual void M_copy_to(string X_Target,bool X_start_paused) {
            DynAStr rda_targets=new DynAStr();
            string rr_S="";
            Ref_obj rmt_new_task=C_Copy_move.St_copy_move_task.New();
            long rm_sel=0;
            Ref_obj rmt_new_op=C_Copy_move.St_copy_move_op.New();
            try {
              try {
                // Deleting the range from 0 to the int maximum empties the list, so the split
                // starts from nothing.
                rda_targets.Delete_range(0,2147483647L);
                C_String_functions.M_Split(rda_targets,X_Target,'\r'+("\n"));
                for (int i=0,loop_ub=rda_targets.Count;i<loop_ub;++i) {
                  rr_S=rda_targets.get_str(i);
                  // Empty lines from the split, such as the one after a trailing CR LF, are
                  // skipped without a prompt.
                  if (!("".Equals(rr_S)) && !(C_File_path.M_Directory_exists(rr_S))) {
                    if (!(((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).Do.M_ask(AL4.AL4_system.Localize_str[104+C_Directory.First_localize_item_C_Directory]+'\r'+'\n'+"["+rr_S+"]"))) {
                      return;
                    }
                  }
                }
                THIS.Do.M_provide_copy_progress();
                if (X_start_paused) {
                  ((C_Copy_move)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Copy_progress.Obj).Do.M_Pause_operation();
                }
                // A fresh task is appended, and the loop below always adds to the last entry of
                // F_Task, so each call forms its own task even while earlier tasks are still
                // queued.
                AL4_object.Object_assign_hard(ref rmt_new_task, C_Copy_move.St_copy_move_task.New().Obj);
                ((C_Copy_move)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Copy_progress.Obj.write).F_Task.Add(((Structure_any)rmt_new_task.Obj).Clone());
                // One operation per selected index: with F_Path C:\Data and catalog name a.txt,
                // the source is the path put through M_Trailing_slash followed by a.txt. The
                // destination is the whole X_Target, not one of the split lines, also put through
                // M_Trailing_slash.
                for (int i=0,loop_ub=((C_Directory)THIS.hard_link.Obj).F_Selected.Count;i<loop_ub;++i) {
                  rm_sel=((C_Directory)THIS.hard_link.Obj).F_Selected.get_int(i);
                  AL4_object.Object_assign_hard(ref rmt_new_op, C_Copy_move.St_copy_move_op.New().Obj);
                  ((C_Copy_move.St_copy_move_op)rmt_new_op.get_obj(write:true)).f_Source=C_String_functions.M_Trailing_slash(((C_Directory)THIS.hard_link.Obj).F_Path)+((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)rm_sel);
                  ((C_Copy_move.St_copy_move_op)rmt_new_op.get_obj(write:true)).f_Dest=C_String_functions.M_Trailing_slash(X_Target);
                  ((C_Copy_move.St_copy_move_op)rmt_new_op.get_obj(write:true)).f_Unit=1;
                  // Copying into the listing's own path presets the answer RenameSource on the
                  // operation. The test is an exact string comparison, so a target that differs
                  // from F_Path only by a trailing separator does not match.
                  if (((C_Directory)THIS.hard_link.Obj).F_Path.Equals(X_Target)) {
                    ((C_Copy_move.St_copy_move_op)rmt_new_op.get_obj(write:true)).f_Answer="RenameSource";
                  }
                  ((C_Copy_move.St_copy_move_task)((C_Copy_move)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Copy_progress.Obj).F_Task.get_obj(((C_Copy_move)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Copy_progress.Obj).F_Task.Count-1).Obj.write).f_Operations.Add(((Structure_any)((Structure_any)rmt_new_op.Obj).Clone().Obj).Clone());
                }
                // The window is shown only when hidden, so adding a task to a visible window does
                // not show it again.
                if (!(((C_Copy_move)((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Copy_progress.Obj).Do.M_Visible())) {
                  ((C_Copy_move)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Copy_progress.Obj).Do.M_Show();
                }
              } catch (OutOfMemoryException exc) {
                // Only OutOfMemoryException is caught. It is reported through Any_exception, then
                // rethrown when Recursion_counter is above 1 and otherwise ends the method; the
                // finally block runs in both cases.
                AL4_system.Any_exception(exc);if (AL4.AL4_system.Recursion_counter>1) throw;return;
              }
            } finally {
              rda_targets.Clear();
              rmt_new_task.Discard_struct();
              rmt_new_op.Discard_struct();
            }
        }
        /// <summary>
        /// Queues a move of every selected entry into X_Target on the move progress window, in the
        /// same way as M_copy_to with these differences: the target is not checked for existence,
        /// the destination is X_Target as given without a trailing separator, and no RenameSource
        /// answer is set.
        /// </summary>
        public virtual void M_move_to(string X_Target,bool X_start_paused) {
            Ref_obj rmt_new_task=C_Copy_move.St_copy_move_task.New();
            long rm_sel=0;
            Ref_obj rmt_new_op=C_Copy_move.St_copy_move_op.New();
            try {
              try {
                // Creates or repositions the move window and refreshes its skip-temp setting
                // before the task is queued.
                THIS.Do.M_provide_move_progress();
                if (X_start_paused) {
                  ((C_Copy_move)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Move_progress.Obj).Do.M_Pause_operation();
                }
                AL4_object.Object_assign_hard(ref rmt_new_task, C_Copy_move.St_copy_move_task.New().Obj);
                ((C_Copy_move)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Move_progress.Obj.write).F_Task.Add(((Structure_any)rmt_new_task.Obj).Clone());
                for (int i=0,loop_ub=((C_Directory)THIS.hard_link.Obj).F_Selected.Count;i<loop_ub;++i) {
                  rm_sel=((C_Directory)THIS.hard_link.Obj).F_Selected.get_int(i);
                  AL4_object.Object_assign_hard(ref rmt_new_op, C_Copy_move.St_copy_move_op.New().Obj);
                  ((C_Copy_move.St_copy_move_op)rmt_new_op.get_obj(write:true)).f_Source=C_String_functions.M_Trailing_slash(((C_Directory)THIS.hard_link.Obj).F_Path)+((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)rm_sel);
                  ((C_Copy_move.St_copy_move_op)rmt_new_op.get_obj(write:true)).f_Dest=X_Target;
                  ((C_Copy_move.St_copy_move_op)rmt_new_op.get_obj(write:true)).f_Unit=1;
                  ((C_Copy_move.St_copy_move_task)((C_Copy_move)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Move_progress.Obj).F_Task.get_obj(((C_Copy_move)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Move_progress.Obj).F_Task.Count-1).Obj.write).f_Operations.Add(((Structure_any)rmt_new_op.Obj).Clone());
                }
                if (!(((C_Copy_move)((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Move_progress.Obj).Do.M_Visible())) {
                  ((C_Copy_move)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Move_progress.Obj).Do.M_Show();
                }
              } catch (OutOfMemoryException exc) {
                AL4_system.Any_exception(exc);if (AL4.AL4_system.Recursion_counter>1) throw;return;
              }
            } finally {
              rmt_new_task.Discard_struct();
              rmt_new_op.Discard_struct();
            }
        }

        /// <summary>
        /// Renames the selected entries through the shared rename dialog. The dialog gets at most
        /// 1000 selected names plus a copy of the whole catalog. After OK, each returned pair is
        /// applied on disk, checked, journaled and written back into F_Cat; failures are counted
        /// and reported at the end. Any answer other than OK leaves disk and catalog untouched.
        /// </summary>
        public virtual void M_rename_selected() {
            List<ArrayAny> temps = ArrayAny.allocate_list_temps();
            long rm_sel=0;
            string rr_S="";
            long rm_sel_rename=0;
            long rm_count_failed=0;
            string rr_S1="";
            DynAStr rda_renamed=new DynAStr();
            bool rb_weak=false;
            long rm_count_ok=0;
            try {
              try {
                // An empty selection shows a localized message and stops before the dialog is
                // created.
                if (((C_Directory)THIS.hard_link.Obj).F_Selected.Count==0) {
                  ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).Do.M_message(AL4.AL4_system.Localize_str[105+C_Directory.First_localize_item_C_Directory]);
                  return;
                }
                ((C_Journal_writer)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Journaller.Obj).Do.M_Flush();
                // The dialog is created once on the main commander and reused; its file and
                // catalog lists are cleared and refilled on each call below.
                if (AL4_system.Is_none(((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Rename)) {AL4_object.Object_assign_hard(ref ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj.write).F_Rename, C_Rename.New().Obj);
                  AL4_object.Object_assign_weak(ref ((C_Rename)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Rename.Obj.write).F_Screen_, ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Screen_.Obj);
                  AL4_object.Object_assign_weak(ref ((C_Rename)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Rename.Obj.write).F_Main_, ((C_Directory)THIS.hard_link.Obj).F_Main_.Obj);
                  ((C_Rename)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Rename.Obj).Do.CONSTRUCT();
                }
                ((C_Paint_lines)((C_Rename)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Rename.Obj).F_Edit.Obj).Do.M_Set_font_size(((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Get_font_size());
                ((C_Rename)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Rename.Obj).F_Files.Clear();
                ((C_Rename)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Rename.Obj.write).F_Path=((C_Directory)THIS.hard_link.Obj).F_Path;
                // The selected indexes go through M_Sort_int over their full range before names
                // are collected from them.
                C_Sorting.M_Sort_int(FixAInt.new_FixAInt(temps,((C_Directory)THIS.hard_link.Obj).F_Selected,0,((C_Directory)THIS.hard_link.Obj).F_Selected.Count-1));
                // Above 1000 selected entries the user is asked first, since only the first 1000
                // are offered to the dialog.
                if (((C_Directory)THIS.hard_link.Obj).F_Selected.Count>1000 && !(((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).Do.M_ask(AL4.AL4_system.Localize_str[106+C_Directory.First_localize_item_C_Directory]))) {
                  return;
                }
                // The bound is min(999, Count-1)+1: 5 selected entries give 5 names, 2500 give
                // 1000.
                for (int i=0,loop_ub=(int)C_Sorting.M_Min1(999,((C_Directory)THIS.hard_link.Obj).F_Selected.Count-1)+1;i<loop_ub;++i) {
                  rm_sel=((C_Directory)THIS.hard_link.Obj).F_Selected.get_int(i);
                  ((C_Rename)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Rename.Obj.write).F_Files.Add(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)rm_sel));
                }
                ((C_Rename)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Rename.Obj).F_Cat.Clear();
                for (int i=0,loop_ub=((C_Directory)THIS.hard_link.Obj).F_Cat.Count;i<loop_ub;++i) {
                  rr_S=((C_Directory)THIS.hard_link.Obj).F_Cat.get_str(i);
                  ((C_Rename)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Rename.Obj.write).F_Cat.Add(rr_S);
                }
                // M_Show_modal blocks until the dialog closes, and only the exact string OK goes
                // on to rename.
                if (!("OK".Equals(((C_Rename)((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Rename.Obj).Do.M_Show_modal(((C_Directory)THIS.hard_link.Obj).F_Main_)))) {
                  return;
                }
                // The dialog's F_Files and F_Rename are read as parallel lists: entry i of F_Files
                // is an old name and entry i of F_Rename is its new name.
                for (int i=0,loop_ub=((C_Rename)((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Rename.Obj).F_Files.Count;i<loop_ub;++i) {
                  rr_S=((C_Rename)((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Rename.Obj).F_Files.get_str(i);
                  // A name no longer found in the catalog counts as a failure and is skipped
                  // without touching the disk.
                  rm_sel_rename=((C_Directory)THIS.hard_link.Obj).F_Cat.IndexOf(rr_S);
                  if (rm_sel_rename<0) {
                    rm_count_failed++;
                    continue;
                  }
                  rr_S1=((C_Rename)((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Rename.Obj).F_Rename.get_str(i);
                  // The new name is recorded before the rename is tried, so it reaches the later
                  // selection list even when that rename fails.
                  rda_renamed.Add(rr_S1);
                  // An old name ending in the path separator marks a folder, and its recorded new
                  // name gets a trailing separator too, so both keep the same form.
                  if (C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(rr_S,rr_S.Length-1))) {
                    rda_renamed.set_str(rda_renamed.Count-1,C_String_functions.M_Trailing_slash(rda_renamed.get_str(rda_renamed.Count-1)));
                  }
                  // rb_weak is true when old and new names differ only in letter case.
                  rb_weak=C_String_functions.M_Lower(rr_S1).Equals(C_String_functions.M_Lower(rr_S));
                  C_File_path.M_Rename(C_String_functions.M_Trailing_slash(((C_Directory)THIS.hard_link.Obj).F_Path)+rr_S,C_String_functions.M_Trailing_slash(((C_Directory)THIS.hard_link.Obj).F_Path)+rr_S1);
                  // After the first attempt, the rename is treated as not done if the old path
                  // still exists or the new path is missing, and it is retried with the source
                  // passed through M_Short_path. Case-only renames skip this test: on a
                  // case-insensitive file system both paths name the same entry, so the old path
                  // would still exist after a success.
                  if (!(rb_weak) && (C_File_path.M_Exists(C_String_functions.M_Trailing_slash(((C_Directory)THIS.hard_link.Obj).F_Path)+rr_S) || !(C_File_path.M_Exists(C_String_functions.M_Trailing_slash(((C_Directory)THIS.hard_link.Obj).F_Path)+rr_S1)))) {
                    C_File_path.M_Rename(C_System_functions.M_Short_path(C_String_functions.M_Trailing_slash(((C_Directory)THIS.hard_link.Obj).F_Path)+rr_S),C_String_functions.M_Trailing_slash(((C_Directory)THIS.hard_link.Obj).F_Path)+rr_S1);
                  }
                  // The new path existing counts as success, and its name goes to M_Want_select.
                  // If the new path is missing and the old path still exists, the entry fails and
                  // is neither journaled nor written to the catalog. If neither path exists, the
                  // entry falls through and is counted as done.
                  if (C_File_path.M_Exists(C_String_functions.M_Trailing_slash(((C_Directory)THIS.hard_link.Obj).F_Path)+rr_S1)) {
                    THIS.Do.M_Want_select(rr_S1);
                  } else {
                    if (C_File_path.M_Exists(C_String_functions.M_Trailing_slash(((C_Directory)THIS.hard_link.Obj).F_Path)+rr_S)) {
                      rm_count_failed++;
                      continue;
                    }
                  }
                  // Each successful rename is logged with full old and new paths, counted, and
                  // written into F_Cat at the index found earlier, so the listing shows the new
                  // name without a reread.
                  THIS.Do.M_add_to_journal(C_String_functions.M_Trailing_slash(((C_Directory)THIS.hard_link.Obj).F_Path)+rr_S,C_String_functions.M_Trailing_slash(((C_Directory)THIS.hard_link.Obj).F_Path)+rr_S1);
                  rm_count_ok++;
                  ((C_Directory)THIS.hard_link.Obj.write).F_Cat.set_str((int)rm_sel_rename,rr_S1);
                }
                ((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
                ((C_Journal_writer)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Journaller.Obj).Do.M_Flush();
                // F_Need_refresh is stamped with the current time, after the table repaint and
                // journal flush and before the current panel is refreshed.
                AL4_object.Object_assign_hard(ref ((C_Directory)THIS.hard_link.Obj.write).F_Need_refresh, C_Date_time.M_Now().Obj);((C_Directory)THIS.hard_link.Obj).F_Need_refresh.Ref_dec_hard();
                ((C_Prototype)((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Current_proto().Obj).Do.M_Refresh();
                // F_want_select is set only when at least one name was recorded, to those names
                // joined by M_Merge1 with a one-character double-quote string.
                if (rda_renamed.Count>0) {
                  ((C_Directory)THIS.hard_link.Obj.write).F_want_select=C_String_functions.M_Merge1(FixAStr.new_FixAStr(temps,rda_renamed,0,rda_renamed.Count-1),'"'+"");
                }
                // A summary with the success and failure counts appears only when at least one
                // entry failed; a fully successful run shows no message.
                if (rm_count_failed>0) {
                  ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Message_OK(AL4.AL4_system.Localize_str[107+C_Directory.First_localize_item_C_Directory]+" "+AL4_system.Str(rm_count_ok)+'\r'+'\n'+AL4.AL4_system.Localize_str[108+C_Directory.First_localize_item_C_Directory]+" "+AL4_system.Str(rm_count_failed)+'\r'+'\n');
                }
              } catch (OutOfMemoryException exc) {
                // Same OutOfMemoryException handling as in the copy and move methods; the
                // temporary lists are released in the finally block either way.
                AL4_system.Any_exception(exc);if (AL4.AL4_system.Recursion_counter>1) throw;return;
              }
            } finally {
              rda_renamed.Clear();
              ArrayAny.release_temp_lists(temps);
            }
        }
        /// <summary>
        /// Appends a rename record to the journal buffer: the time of the call, operation code 2,
        /// and the source and destination paths. The journal writer is created on first use. The
        /// entry is only buffered here; M_rename_selected calls M_Flush on the writer after its
        /// loop.
        /// </summary>
        public virtual void M_add_to_journal(string X_S,string X_R) {
            Ref_obj rmt_new_item=C_Journal_writer.St_journal_item.New();
            try {
              try {
                if (AL4_system.Is_none(((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Journaller)) {AL4_object.Object_assign_hard(ref ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj.write).F_Journaller, C_Journal_writer.New().Obj);
                }
                AL4_object.Object_assign_hard(ref rmt_new_item, C_Journal_writer.St_journal_item.New().Obj);
                AL4_object.Object_assign_hard(ref ((C_Journal_writer.St_journal_item)rmt_new_item.get_obj(write:true)).f_Time, C_Date_time.M_Now().Obj);((C_Journal_writer.St_journal_item)rmt_new_item.Obj).f_Time.Ref_dec_hard();
                ((C_Journal_writer.St_journal_item)rmt_new_item.get_obj(write:true)).f_Operation=2;
                ((C_Journal_writer.St_journal_item)rmt_new_item.get_obj(write:true)).f_Source=X_S;
                ((C_Journal_writer.St_journal_item)rmt_new_item.get_obj(write:true)).f_Dest=X_R;
                ((C_Journal_writer)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Journaller.Obj.write).F_Buffer.Add(((Structure_any)rmt_new_item.Obj).Clone());
              } catch (OutOfMemoryException exc) {
                AL4_system.Any_exception(exc);if (AL4.AL4_system.Recursion_counter>1) throw;return;
              }
            } finally {
              rmt_new_item.Discard_struct();
            }
        }
        /// <summary>
        /// Builds the status-bar text for one of three states: a non-empty selection, no selection
        /// with a filter hiding some catalog entries, or no selection with everything shown. With
        /// X_Want_sel true, only the selection label is wanted, so the first state returns just
        /// that and the other two return an empty string. Otherwise the text gives counts, an
        /// optional file and folder breakdown in brackets, and sizes, with pieces separated by runs
        /// of spaces.
        /// </summary>
        public virtual string M_Get_status_text(bool X_Want_sel) {
            string rr_status="";
            long rm_count_files=0;
            long rm_count_folders=0;
            double rr_size=0;
            if (((C_Directory)THIS.hard_link.Obj).F_Selected.Count>0) {
              if (X_Want_sel) {
                rr_status=AL4.AL4_system.Localize_str[109+C_Directory.First_localize_item_C_Directory]+" "+AL4_system.Str(((C_Directory)THIS.hard_link.Obj).F_Selected.Count);
                rr_status=rr_status+"   ";
                return rr_status;
              }
              // In the selection state the catalog total comes first, then the files among the
              // selection from M_count_files(true), with folders taken as the rest of the
              // selection.
              rr_status=rr_status+C_Directory.M_from_t()+" "+AL4_system.Str(((C_Directory)THIS.hard_link.Obj).F_Cat.Count)+" "+C_Directory.M_total_of_t()+"   ";
              rm_count_files=THIS.Do.M_count_files(true);
              rm_count_folders=((C_Directory)THIS.hard_link.Obj).F_Selected.Count-rm_count_files;
              // The bracket appears when the selection contains folders or does not cover every
              // filtered entry; for example, 3 selected with 2 files gives 2 files and 1 folder,
              // and the 2 versus 3 mismatch shows it.
              if (rm_count_files!=((C_Directory)THIS.hard_link.Obj).F_Selected.Count || ((C_Directory)THIS.hard_link.Obj).F_Selected.Count<((C_Directory)THIS.hard_link.Obj).F_Filtered.Count) {
                rr_status=rr_status+" ["+C_Directory.M_files_t()+" "+AL4_system.Str(rm_count_files)+" "+C_Directory.M_dirs_t()+" "+AL4_system.Str(rm_count_folders)+"]    ";
              }
              // The selection size is appended only when it is positive.
              rr_size=THIS.Do.M_count_size(true);
              if (rr_size>0) {
                rr_status=rr_status+"    "+C_Directory.M_Size_short_format(rr_size);
                // When the selection covers fewer entries than the filtered list, the size from
                // M_count_size(false) follows as the total.
                if (((C_Directory)THIS.hard_link.Obj).F_Selected.Count<((C_Directory)THIS.hard_link.Obj).F_Filtered.Count) {
                  rr_size=THIS.Do.M_count_size(false);
                  rr_status=rr_status+" "+C_Directory.M_from_total_t()+" "+C_Directory.M_Size_short_format(rr_size);
                }
              }
            } else if (((C_Directory)THIS.hard_link.Obj).F_Filtered.Count<((C_Directory)THIS.hard_link.Obj).F_Cat.Count) {
              if (X_Want_sel) {
                return rr_status;
              }
              // The filtered state shows the number of entries passing the filter, then the
              // catalog total.
              rr_status=AL4.AL4_system.Localize_str[110+C_Directory.First_localize_item_C_Directory]+" "+AL4_system.Str(((C_Directory)THIS.hard_link.Obj).F_Filtered.Count)+"   ";
              rr_status=rr_status+C_Directory.M_from_t()+" "+AL4_system.Str(((C_Directory)THIS.hard_link.Obj).F_Cat.Count)+" "+C_Directory.M_total_of_t()+"   ";
              rm_count_files=THIS.Do.M_count_files(true);
              rm_count_folders=((C_Directory)THIS.hard_link.Obj).F_Selected.Count-rm_count_files;
              // The counts shown here come from M_count_files(false), and folders are the filtered
              // count minus those files.
              rm_count_files=THIS.Do.M_count_files(false);
              rm_count_folders=((C_Directory)THIS.hard_link.Obj).F_Filtered.Count-rm_count_files;
              // With nothing selected, F_Selected.Count is 0 here, so the bracket shows whenever
              // any file is counted or the filtered list is not empty.
              if (rm_count_files!=((C_Directory)THIS.hard_link.Obj).F_Selected.Count || ((C_Directory)THIS.hard_link.Obj).F_Selected.Count<((C_Directory)THIS.hard_link.Obj).F_Filtered.Count) {
                rr_status=rr_status+" ["+C_Directory.M_files_t()+" "+AL4_system.Str(rm_count_files)+" "+C_Directory.M_dirs_t()+" "+AL4_system.Str(rm_count_folders)+"]    ";
              }
              // The size from M_count_size(false) is appended only when it is positive, with no
              // total after it.
              rr_size=THIS.Do.M_count_size(false);
              if (rr_size>0) {
                rr_status=rr_status+"    "+C_Directory.M_Size_short_format(rr_size);
              }
            } else {
              if (X_Want_sel) {
                return rr_status;
              }
              // The unfiltered state labels the catalog count, and folders are the catalog count
              // minus the files from M_count_files(false).
              rr_status=AL4.AL4_system.Localize_str[111+C_Directory.First_localize_item_C_Directory]+" "+AL4_system.Str(((C_Directory)THIS.hard_link.Obj).F_Cat.Count)+"   ";
              rm_count_files=THIS.Do.M_count_files(false);
              rm_count_folders=((C_Directory)THIS.hard_link.Obj).F_Cat.Count-rm_count_files;
              // As in the filtered state, F_Selected.Count is 0, so this test reduces to any file
              // counted or a non-empty filtered list.
              if (rm_count_files!=((C_Directory)THIS.hard_link.Obj).F_Selected.Count || ((C_Directory)THIS.hard_link.Obj).F_Selected.Count<((C_Directory)THIS.hard_link.Obj).F_Filtered.Count) {
                rr_status=rr_status+" ["+C_Directory.M_files_t()+" "+AL4_system.Str(rm_count_files)+" "+C_Directory.M_dirs_t()+" "+AL4_system.Str(rm_count_folders)+"]    ";
              }
              rr_size=THIS.Do.M_count_size(false);
              if (rr_size>0) {
                rr_status=rr_status+"    "+C_Directory.M_Size_short_format(rr_size);
                // When the size is positive, the figure from M_count_size_total follows it after
                // the from-total label.
                rr_size=THIS.Do.M_count_size_total();
                rr_status=rr_status+" "+C_Directory.M_from_total_t()+" "+C_Directory.M_Size_short_format(rr_size);
              }
            }
            // With X_Want_sel false, every state adds its label, so an empty string is returned
            // only in the X_Want_sel cases above.
            return rr_status;
        }
    }
}
