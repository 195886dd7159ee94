/*
 * Builds the queue of copy and move work for this form and resets the form's counters when it is
 * shown. M_add_task_operations walks a batch of St_copy_move_op entries. A folder whose target
 * folder does not exist yet is listed into nested child entries, and that batch is fed back into
 * the same method recursively. Files and folders that already exist at the target are sized,
 * checked against the skip rules and against duplicates, then appended to F_Queue with running
 * totals and a throttled count display. M_shown clears those totals, earlier overwrite and merge
 * answers and the texts, then scales fonts and starts the timer unless paused. The two guarded
 * methods share AL4_system.Recursion_counter, so nested calls count toward Max_recursion_deep.
 */
using System;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
namespace EvviTor {
	public partial class Methods_C_Copy_move :  Methods_C_Form_common  {
		///<summary>Adds a new operation task or merges it to previously existing one. 'X_q' should contain 'C_Copy_move.St_copy_move_op' structures.</summary>
		public virtual long M_add_task_operations( AL4.ArrayObjHard X_q) {
			// The guard runs before the increment, so a call that throws here never touches the
			// counter, while any call that gets past it is matched by the decrement in finally.
			if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {throw new AL4.TooDeepRecursionException();}
			AL4.AL4_system.Recursion_counter += 1;
			long Result_ = 0;
			long Q = 0;
			AL4.DynAStr Subs = new AL4.DynAStr();
			AL4.DynAObjHard J_copy_move_op = new AL4.DynAObjHard(C_Copy_move.St_copy_move_op.NoneObj_St_copy_move_op.hard_link);
			string Dest = "";
			string Rel = "";
			AL4.Ref_obj New_copy_move_op = C_Copy_move.St_copy_move_op.New();
			AL4.Ref_obj Move_continue_st = C_Copy_move.St_copy_move_op.New();
			AL4.Ref_obj St_file = C_File_path.St_file_detail.New();
			long Q_merge = 0;
			AL4.Ref_obj Dt_now = C_Date_time.St_date_time.New();
			try {
				// Prepares the skip list that M_satisfy_skip_list reads below; it runs again at
				// every recursion level before any entry is tested.
				THIS.Do.M_provide_skip_list();
				long LI_b = X_q.Count;
				for(Q = 0; Q < LI_b; Q++) {
					// Runs once per entry, before the cancel and stop flags are read; on cancel or
					// stop the count queued so far is returned and the rest of the batch is left
					// unqueued.
					THIS.Do.M_Process();
					if(((C_Copy_move)(THIS.hard_link.Obj)).F_Cancelled || ((C_Copy_move)(THIS.hard_link.Obj)).F_Stopping) {
						return Result_;
					}
					// A source ending with the path separator is treated as a folder: either it is
					// skipped or its listing is turned into nested child entries. Only a folder that
					// already exists at the target is queued itself, so M_copy_dir settles the clash
					// by its f_Answer or F_Merge, or asks C_Ask_merge.
					if(C_String_functions.M_Path_sep().Equals(AL4.AL4_system.Single_symbol(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source, ((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source.Length - 1))
						&& !C_File_path.M_Directory_exists(C_String_functions.M_Trailing_slash(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Dest) + C_File_path.M_Extract_file_name(C_String_functions.M_Remove_trailing(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source, C_String_functions.M_Path_sep())))) {
						// A source that starts with a backslash skips this existence test; any
						// other missing folder is only counted as skipped.
						if(!"\\".Equals(AL4.AL4_system.Single_symbol(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source, 0)) && !C_File_path.M_Directory_exists(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source)) {
							((C_Copy_move)(THIS.hard_link.Obj.write)).F_skept_count = ((C_Copy_move)(THIS.hard_link.Obj)).F_skept_count + 1 ;
						}
						else if(((C_Copy_move)(THIS.hard_link.Obj)).F_Skip_temp_files && THIS.Do.M_satisfy_skip_list(C_String_functions.M_Trailing_slash(C_File_path.M_Extract_file_name(C_String_functions.M_Remove_ending(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source, C_String_functions.M_Path_sep()))))) {
							((C_Copy_move)(THIS.hard_link.Obj.write)).F_skept_count = ((C_Copy_move)(THIS.hard_link.Obj)).F_skept_count + 1 ;
						}
						else {
							// Passing int.MaxValue as the range end empties the whole list before
							// the folder is read.
							Subs.Delete_range(0, 2147483647);
							// Subs receives the folder's entries as names relative to the source,
							// so source + Rel below rebuilds the full child path.
							C_File_path.M_Get_cat(Subs, ((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source);
							// J_copy_move_op is local to this call, so clearing it here cannot
							// disturb a batch held by an outer level of the recursion.
							J_copy_move_op.Delete_range_struc(0, 2147483647);
							J_copy_move_op.Clear();
							// The children go into a folder named after the source's last
							// component under f_Dest. Example: source C:\A\B\ with dest D:\ gives
							// Dest D:\B.
							Dest = C_String_functions.M_Trailing_slash(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Dest);
							Dest += C_File_path.M_Extract_file_name(C_String_functions.M_Remove_trailing(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source, C_String_functions.M_Path_sep()));
							// When the source path starts with the destination path and
							// f_Name_dest is set, that name replaces the source folder name.
							// Example: source C:\A\B\, dest C:\A\, f_Name_dest "B2" gives
							// C:\A\B2\.
							if(C_String_functions.M_Starting(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source, ((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Dest) && !"".Equals(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Name_dest)) {
								Dest = C_String_functions.M_Trailing_slash(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Dest) + C_String_functions.M_Trailing_slash(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Name_dest);
							}
							for(int Z = 0, LI_c = Subs.Count; Z < LI_c; Z++) {
								Rel = Subs.get_str((int)Z);
								// A new structure is created for every child, so each clone added
								// to the batch holds its own values.
								AL4.AL4_object.Object_assign_hard(ref New_copy_move_op, C_Copy_move.St_copy_move_op.New().Obj);
								((C_Copy_move.St_copy_move_op)(New_copy_move_op.Obj.write)).f_Source = ((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source + Rel;
								((C_Copy_move.St_copy_move_op)(New_copy_move_op.Obj.write)).f_Dest = C_String_functions.M_Trailing_slash(Dest);
								((C_Copy_move.St_copy_move_op)(New_copy_move_op.Obj.write)).f_Delete_source = ((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Delete_source;
								((C_Copy_move.St_copy_move_op)(New_copy_move_op.Obj.write)).f_Nested = true;
								J_copy_move_op.Add(((AL4.Structure_any)(New_copy_move_op.Obj)).Clone());
							}
							// The recursive call goes through THIS.Do, so children that are
							// folders are expanded in turn before this loop continues.
							THIS.Do.M_add_task_operations(J_copy_move_op);
							// For a move, the folder entry itself is queued after the recursive
							// call has added all its children, with f_Delete_source forced true
							// and f_Nested set.
							if("MOVE".Equals(((C_Copy_move)(THIS.hard_link.Obj)).F_Operation)) {
								AL4.AL4_object.Object_assign_hard(ref Move_continue_st, C_Copy_move.St_copy_move_op.New().Obj);
								((C_Copy_move.St_copy_move_op)(Move_continue_st.Obj.write)).f_Source = ((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source;
								((C_Copy_move.St_copy_move_op)(Move_continue_st.Obj.write)).f_Dest = ((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Dest;
								((C_Copy_move.St_copy_move_op)(Move_continue_st.Obj.write)).f_Delete_source = true;
								((C_Copy_move.St_copy_move_op)(Move_continue_st.Obj.write)).f_Nested = true;
								((C_Copy_move)(THIS.hard_link.Obj.write)).F_Queue.Add(((AL4.Structure_any)(Move_continue_st.Obj)).Clone());
							}
						}
					}
					else {
						// A folder given without a trailing separator, or a source that begins and
						// ends with a backslash, gets a separator appended. It is then queued as a
						// single entry and is not expanded here.
						if((!"\\".Equals(AL4.AL4_system.Single_symbol(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source, 0)) && !C_String_functions.M_Path_sep().Equals(AL4.AL4_system.Single_symbol(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source, ((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source.Length - 1)) && C_File_path.M_Directory_exists(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source)) || ("\\".Equals(AL4.AL4_system.Single_symbol(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source, 0)) && AL4.AL4_system.Single_symbol(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source, ((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source.Length - 1).Equals("\\"))) {
							((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj.write)).f_Source = ((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source + C_String_functions.M_Path_sep();
						}
						else if(!"\\".Equals(AL4.AL4_system.Single_symbol(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source, 0)) && !C_Color_commander.M_Any_exists(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source)) {
							((C_Copy_move)(THIS.hard_link.Obj.write)).F_skept_count = ((C_Copy_move)(THIS.hard_link.Obj)).F_skept_count + 1 ;
							// A missing plain path counts as skipped and adds nothing to the queue
							// or its totals.
							continue;
						}
						// The size is looked up only for entries that do not end with a separator,
						// so folder entries keep whatever f_Size they arrived with.
						if(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Size <= 0 && !C_String_functions.M_Path_sep().Equals(AL4.AL4_system.Single_symbol(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source, ((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source.Length - 1))) {
							// The returned detail is assigned and one hard reference is released
							// at once; Dt_now and F_start_time follow the same assign-then-release
							// pattern.
							AL4.AL4_object.Object_assign_hard(ref St_file, C_File_path.M_File_detail(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source).Obj);
							St_file.Ref_dec_hard();
							((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj.write)).f_Size = ((C_File_path.St_file_detail)(St_file.Obj)).f_Size;
							// With F_Skip_temp_files set, a file still reporting zero or negative
							// size is skipped, except for sources starting with a backslash.
							if(!"\\".Equals(AL4.AL4_system.Single_symbol(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source, 0)) && ((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Size <= 0 && ((C_Copy_move)(THIS.hard_link.Obj)).F_Skip_temp_files) {
								((C_Copy_move)(THIS.hard_link.Obj.write)).F_skept_count = ((C_Copy_move)(THIS.hard_link.Obj)).F_skept_count + 1 ;
								continue;
							}
						}
						// A duplicate is matched on both f_Source and f_Dest by a linear scan of
						// the whole queue. It is neither queued nor counted as skipped.
						bool Merged = false;
						long LI_e = ((C_Copy_move)(THIS.hard_link.Obj)).F_Queue.Count;
						for(Q_merge = 0; Q_merge < LI_e; Q_merge++) {
							if(((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Source.Equals(((C_Copy_move.St_copy_move_op)(((C_Copy_move)(THIS.hard_link.Obj)).F_Queue.get_obj((int)Q_merge).Obj)).f_Source) && ((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Dest.Equals(((C_Copy_move.St_copy_move_op)(((C_Copy_move)(THIS.hard_link.Obj)).F_Queue.get_obj((int)Q_merge).Obj)).f_Dest)) {
								Merged = true;
								break;
							}
						}
						// Merged entries leave Result_, F_total_queued and F_size_queued
						// unchanged.
						if(Merged) {
							continue;
						}
						((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj.write)).f_Unit = AL4.AL4_system.Safe_div(((C_Copy_move)(THIS.hard_link.Obj)).F_Queue.Count * 1.0, ((C_Copy_move)(THIS.hard_link.Obj)).F_Queue.Count + X_q.Count - Q);
						((C_Copy_move)(THIS.hard_link.Obj.write)).F_Queue.Add(((AL4.Structure_any)(((AL4.Structure_any)(X_q.get_obj((int)Q).Obj)).Clone().Obj)).Clone());
						((C_Copy_move)(THIS.hard_link.Obj.write)).F_total_queued = ((C_Copy_move)(THIS.hard_link.Obj)).F_total_queued + 1 ;
						((C_Copy_move)(THIS.hard_link.Obj.write)).F_size_queued = ((C_Copy_move)(THIS.hard_link.Obj)).F_size_queued + ((C_Copy_move.St_copy_move_op)(X_q.get_obj((int)Q).Obj)).f_Size;
						// Result_ counts only entries appended at this level; entries queued by
						// recursive calls are not added to it.
						Result_ += 1 ;
						AL4.AL4_object.Object_assign_hard(ref Dt_now, C_Date_time.M_Now().Obj);
						Dt_now.Ref_dec_hard();
						// The count label is rebuilt and the paintbox invalidated only once at
						// least 100 ms have passed since F_last_scan, which this method does not
						// update.
						if(C_Date_time.M_Milliseconds_diff(Dt_now, ((C_Copy_move)(THIS.hard_link.Obj)).F_last_scan) >= 100) {
							((C_Copy_move)(THIS.hard_link.Obj.write)).F_Count_text = AL4.AL4_system.Localize_str[39 + C_Copy_move.First_localize_item_C_Copy_move] + AL4.AL4_system.Str(((C_Copy_move)(THIS.hard_link.Obj)).F_Queue.Count) + " ";
							((C_Copy_move)(THIS.hard_link.Obj.write)).F_Count_text = ((C_Copy_move)(THIS.hard_link.Obj)).F_Count_text + AL4.AL4_system.Localize_str[40 + C_Copy_move.First_localize_item_C_Copy_move] + " " + C_File_path.M_Format_size(((C_Copy_move)(THIS.hard_link.Obj)).F_size_queued);
							((C_Paintbox)(((C_Copy_move)(THIS.hard_link.Obj)).F_P_Count.Obj)).Do.M_Invalidate_all();
						}
					}
				}
				// Result_ is returned only on a normal finish or on cancel or stop; the catch
				// blocks below return 0.
				return Result_;
			}
			catch(System.OutOfMemoryException _ex1_) {
				// Out of memory is reported first. A nested call rethrows because the counter
				// still includes this frame, and only the outermost call swallows the error.
				AL4.AL4_system.Any_exception(_ex1_);
				if(AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				// Entries already appended to F_Queue stay there even though 0 is returned.
				return 0;
			}
			catch(AL4.TooDeepRecursionException _ex1_) {
				// Same handling as for out of memory: nested levels pass the error up, and the top
				// level reports it and returns 0.
				AL4.AL4_system.Any_exception(_ex1_);
				if(AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				return 0;
			}
			finally{
				// Runs on every exit, including the early return on cancel and rethrown
				// exceptions, so the shared counter stays balanced.
				AL4.AL4_system.Recursion_counter -= 1;
				Subs.Clear();
				J_copy_move_op.Clear();
				// The working structures are discarded here, so they cannot be reused after the
				// call.
				New_copy_move_op.Discard_struct();
				Move_continue_st.Discard_struct();
				St_file.Discard_struct();
				Dt_now.Discard_struct();
			}
		}///<summary>scales all inner text to actual scale of this form</summary>
		/// <summary>
		/// Every child control gets size 10 times the main form's F_Scale. Example: a scale of 1.5
		/// gives 15 for each child.
		/// </summary>
		public virtual void M_scale_fonts() {
			// X starts on the empty placeholder link and is reassigned to each child in turn.
			AL4.Ref_obj X = C_Control.NoneObj_C_Control.hard_link;
			try {
				for(int Z = 0, LI_f = ((C_Copy_move)(THIS.hard_link.Obj)).F_Child.Count; Z < LI_f; Z++) {
					AL4.AL4_object.Object_assign_hard(ref X, ((C_Copy_move)(THIS.hard_link.Obj)).F_Child.get_obj((int)Z).Obj);
					((C_Control)(X.Obj)).Do.M_Set_font_size(10 * ((C_Color_commander)(((C_Copy_move)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Scale);
				}
			}
			finally {
				// Only the reference to the last assigned control is released; earlier ones were
				// released by each reassignment.
				X.Ref_dec_hard();
			}
		}
		/// <summary>
		/// Resets the per-run state before the base handler runs and before the timer can start the
		/// work.
		/// </summary>
		public override void  M_shown() {
			if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {throw new AL4.TooDeepRecursionException();}
			AL4.AL4_system.Recursion_counter += 1;
			try {
				// COPY selects one color argument for M_Set_colors_by_session; any other operation
				// passes that value mixed with a second constant.
				if("COPY".Equals(((C_Copy_move)(THIS.hard_link.Obj)).F_Operation)) {
					((C_Color_commander)(((C_Copy_move)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Set_colors_by_session(THIS.hard_link, 4294967295);
				}
				else {
					((C_Color_commander)(((C_Copy_move)(THIS.hard_link.Obj)).F_Main_.Obj)).Do.M_Set_colors_by_session(THIS.hard_link, C_Canvas.M_Mix(4294967295, 4294901760));
				}
				((C_Copy_move)(THIS.hard_link.Obj.write)).F_Cancelled = false;
				((C_Copy_move)(THIS.hard_link.Obj.write)).F_Paused = ((C_Copy_move)(THIS.hard_link.Obj)).F_Start_paused;
				((C_Copy_move)(THIS.hard_link.Obj.write)).F_Overwrite = "";
				((C_Copy_move)(THIS.hard_link.Obj.write)).F_Merge = "";
				// The start time is taken after the flags are reset and before the progress
				// display is refreshed.
				AL4.AL4_object.Object_assign_hard(ref ((C_Copy_move)(THIS.hard_link.Obj.write)).F_start_time, C_Date_time.M_Now().Obj);
				((C_Copy_move)(THIS.hard_link.Obj)).F_start_time.Ref_dec_hard();
				((C_Copy_move)(THIS.hard_link.Obj.write)).F_items_count = 0;
				((C_Copy_move)(THIS.hard_link.Obj.write)).F_skept_count = 0;
				((C_Copy_move)(THIS.hard_link.Obj.write)).F_total_count = 0;
				((C_Copy_move)(THIS.hard_link.Obj.write)).F_total_queued = 0;
				((C_Copy_move)(THIS.hard_link.Obj.write)).F_size_queued = 0;
				((C_Copy_move)(THIS.hard_link.Obj.write)).F_handled_amount = 0;
				((C_Copy_move)(THIS.hard_link.Obj.write)).F_handled_items_count = 0;
				((C_Copy_move)(THIS.hard_link.Obj.write)).F_bytes_handled = 0;
				((C_Copy_move)(THIS.hard_link.Obj.write)).F_calc_speed = 0;
				((C_Copy_move)(THIS.hard_link.Obj.write)).F_Count_text = "";
				((C_Copy_move)(THIS.hard_link.Obj.write)).F_Source_text = "";
				((C_Copy_move)(THIS.hard_link.Obj.write)).F_Dest_text = "";
				((C_Copy_move)(THIS.hard_link.Obj.write)).F_Progress_count = 0;
				((C_Copy_move)(THIS.hard_link.Obj.write)).F_Progress_value_s = 0;
				// The progress display is redrawn only after every counter and text above has been
				// zeroed, so no values from an earlier run show.
				THIS.Do.M_update_form_progress();
				// Fonts are scaled on each showing, so a change of F_Scale on the main form
				// applies the next time the form opens.
				THIS.Do.M_scale_fonts();
				((C_Timer)(((C_Copy_move)(THIS.hard_link.Obj)).F_Timer_start.Obj)).Do.M_Set_active(!((C_Copy_move)(THIS.hard_link.Obj)).F_Paused);
				// base.M_shown runs last, after every field above has been reset.
				base.M_shown();
			}
			catch(AL4.TooDeepRecursionException _ex1_) {
				// Same recursion handling as in M_add_task_operations: report, rethrow when
				// nested, otherwise return quietly.
				AL4.AL4_system.Any_exception(_ex1_);
				if(AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				return;
			}
			finally{
				// Balances the increment at the start of M_shown on every exit path.
				AL4.AL4_system.Recursion_counter -= 1;
			}
		}
	}
}
