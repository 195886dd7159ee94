/*
 * Runs one step of a queued copy or move job each time the form's timer fires, working on the
 * form's shared queue, problem and error lists, task list and counters. The tick stops the timer
 * and moves the next task's operations into the queue once nothing is pending. It then processes
 * the queue and either re-arms the timer or, when nothing is left, finishes the run: it hides the
 * form, reports totals and runs any on-end action. Sources in F_d_collected whose matching target
 * in F_d_targets exists are then deleted, and the journal is flushed at each stage.
 */
namespace EvviTor {
	using AL4;
	using System;
	using System.Windows.Forms;

	public partial class Methods_C_Copy_move : Methods_C_Form_common {
		public virtual void M_handle_tick() {
			long ref_i;
			// Starts empty and is filled only when the next task is moved into the queue; its
			// count also makes the queue step run on the tick that moved the task.
			DynAObjHard ref_new_tasks = new DynAObjHard(C_Copy_move.St_copy_move_op.NoneObj_St_copy_move_op.hard_link);
			Ref_obj ref_fd_trg = C_File_path.St_file_detail.New();
			bool Ref_wantfire = false;
			string Ref_smsg = "";
			long Ref_tm = 0;
			Ref_obj ref_s0 = C_Date_time.St_date_time.New();
			Ref_obj ref_c0 = C_Date_time.St_date_time.New();
			Ref_obj ref_c1 = C_Date_time.St_date_time.New();
			Ref_obj ref_nmm = C_Non_modal_message.NoneObj_C_Non_modal_message.hard_link;
			Ref_obj ref_sr = C_Geometry.St_rect.New();
			Ref_obj ref_sr2 = C_Geometry.St_rect.New();
			Ref_obj ref_s1 = C_Date_time.St_date_time.New();
			string ref_lm = "";
			DynAStr ref_parts = new DynAStr();
			string ref_t = "";
			Ref_obj ref_fd = C_File_path.St_file_detail.New();
			Ref_obj ref_ft = C_File_path.St_file_detail.New();

			try {
				// The timer is switched off first so the tick cannot re-enter while it works; only
				// the re-arm branch further down turns it back on, so a cancelled or finished run
				// leaves it stopped.
				THIS.hard_link.Obj.F_Timer.Obj.Do.M_Set_active(false);
				// The next task is taken only when the queue, both problem lists and the errors
				// are all empty and at least one task waits; a silent run ignores problems and
				// errors and needs only an empty queue. Example: errors 1, everything else 0,
				// tasks 2 takes the task only when F_Silent_total is set.
				if (THIS.hard_link.Obj.F_Queue.Count + THIS.hard_link.Obj.F_Over_problem.Count + THIS.hard_link.Obj.F_Merge_problem.Count + THIS.hard_link.Obj.F_Error.Count == 0 && 0 < THIS.hard_link.Obj.F_Task.Count || THIS.hard_link.Obj.F_Silent_total && THIS.hard_link.Obj.F_Queue.Count == 0 && 0 < THIS.hard_link.Obj.F_Task.Count) {
					THIS.hard_link.Obj.F_Over_problem.Clear();
					THIS.hard_link.Obj.F_Merge_problem.Clear();
					THIS.hard_link.Obj.F_Error.Clear();
					// With 3 operations in the first task, ref_end becomes 2 then 3, so the loop
					// covers indexes 0 to 2; an empty task leaves ref_end at 0 and adds nothing.
					long ref_end = THIS.hard_link.Obj.F_Task.get_obj(0).Obj.f_Operations.Count - 1;
					ref_end++;
					for (ref_i = 0; ref_i < ref_end; ref_i++) {
						ref_new_tasks.Add(THIS.hard_link.Obj.F_Task.get_obj(0).Obj.f_Operations.get_obj((int)ref_i).Obj.Clone().Obj.Clone());
						if (THIS.hard_link.Obj.F_Queue.get_obj(THIS.hard_link.Obj.F_Queue.Count - 1).Obj.f_Size <= 0D && !C_String_functions.M_Ending(THIS.hard_link.Obj.F_Queue.get_obj(THIS.hard_link.Obj.F_Queue.Count - 1).Obj.f_Source, C_String_functions.M_Path_sep())) {
							AL4_object.Object_assign_hard(ref ref_fd_trg, C_File_path.M_File_detail(THIS.hard_link.Obj.F_Queue.get_obj(THIS.hard_link.Obj.F_Queue.Count - 1).Obj.f_Source).Obj);
							ref_fd_trg.Ref_dec_hard();
							THIS.hard_link.Obj.F_Queue.get_obj(THIS.hard_link.Obj.F_Queue.Count - 1).Obj.write.f_Size = ref_fd_trg.Obj.f_Size;
							AL4_object.Object_assign_hard(ref ((C_Copy_move.St_copy_move_op)THIS.hard_link.Obj.F_Queue.get_obj(THIS.hard_link.Obj.F_Queue.Count - 1).Obj.write).f_Modified, C_Date_time.M_Date_time(ref_fd_trg.Obj.f_Modified).Obj);
							THIS.hard_link.Obj.F_Queue.get_obj(THIS.hard_link.Obj.F_Queue.Count - 1).Obj.f_Modified.Ref_dec_hard();
						}
					}
					// The first task is removed only after its operations were collected, so the
					// next tick sees the following task at index 0.
					THIS.hard_link.Obj.F_Task.Del_struc(0);
					THIS.hard_link.Obj.write.F_Overwrite = "";
					THIS.hard_link.Obj.write.F_Merge = "";
					THIS.hard_link.Obj.F_Error.Clear();
					THIS.hard_link.Obj.F_Over_problem.Clear();
					THIS.hard_link.Obj.F_Merge_problem.Clear();
					// Totals and sizes are zeroed only when the queue is empty, so the task being
					// moved in starts its statistics from zero.
					if (THIS.hard_link.Obj.F_Queue.Count == 0) {
						THIS.hard_link.Obj.write.F_total_count = 0;
						THIS.hard_link.Obj.write.F_total_queued = 0;
						THIS.hard_link.Obj.write.F_size_queued = 0;
						THIS.hard_link.Obj.write.F_items_count = 0;
						THIS.hard_link.Obj.write.F_initial_queue = 0;
						THIS.hard_link.Obj.write.F_skept_count = 0;
						THIS.hard_link.Obj.write.F_total_handled = 0;
						THIS.hard_link.Obj.write.F_size_handled = 0;
					}
					// The collected operations are added after the lists and counters were reset,
					// so those resets cannot clear them.
					THIS.Do.M_add_task_operations(ref_new_tasks);
				}
				THIS.Do.M_flush_journal();
				if (THIS.hard_link.Obj.F_Queue.Count + THIS.hard_link.Obj.F_Over_problem.Count + THIS.hard_link.Obj.F_Merge_problem.Count + THIS.hard_link.Obj.F_Error.Count + ref_new_tasks.Count > 0) {
					// F_initial_queue is recorded once per run, on the first tick with pending
					// work; the counter reset above is the only place shown that returns it to
					// zero.
					if (THIS.hard_link.Obj.F_initial_queue <= 0) {
						THIS.hard_link.Obj.write.F_initial_queue = THIS.hard_link.Obj.F_Queue.Count;
					}
					THIS.hard_link.Obj.write.F_paused_time = 0;
					// True only when exactly one item is queued and its source ends with the path
					// separator, that is, a single directory.
					THIS.hard_link.Obj.write.F_single_dir = THIS.hard_link.Obj.F_Queue.Count == 1 && C_String_functions.M_Ending(THIS.hard_link.Obj.F_Queue.get_obj(0).Obj.f_Source, C_String_functions.M_Path_sep());
					THIS.Do.M_do_queue();
				}
				// A cancel empties every list, hides both forms and returns before the re-arm
				// branch, so the timer stays off.
				if (THIS.hard_link.Obj.F_Cancelled) {
					THIS.hard_link.Obj.write.F_total_progress_prev = 0;
					THIS.hard_link.Obj.write.F_total_progress = 0;
					THIS.hard_link.Obj.F_Queue.Clear();
					THIS.hard_link.Obj.F_Over_problem.Clear();
					THIS.hard_link.Obj.F_Merge_problem.Clear();
					THIS.hard_link.Obj.F_Error.Clear();
					THIS.Do.M_flush_journal();
					THIS.Do.M_before_hide();
					THIS.Do.M_Hide();
					THIS.hard_link.Obj.F_Details_form.Obj.Do.M_Hide();
					return;
				}
				// In a normal run any queued item, problem, error or waiting task keeps the timer
				// running; a silent run re-arms only for queued items or tasks. Otherwise the run
				// is finished and the else branch tears it down.
				if (!THIS.hard_link.Obj.F_Silent_total && THIS.hard_link.Obj.F_Queue.Count + THIS.hard_link.Obj.F_Over_problem.Count + THIS.hard_link.Obj.F_Merge_problem.Count + THIS.hard_link.Obj.F_Error.Count + THIS.hard_link.Obj.F_Task.Count > 0 || THIS.hard_link.Obj.F_Silent_total && THIS.hard_link.Obj.F_Queue.Count + THIS.hard_link.Obj.F_Task.Count > 0) {
					THIS.hard_link.Obj.F_Timer.Obj.Do.M_Set_active(true);
				} else {
					// The && terms bind before ||. A report is wanted when the app runs on Windows
					// with this form visible but not in the foreground after at least one item. It
					// is also wanted whenever 100 or more items were handled, or when no bytes
					// were handled. Example: 5 items with the form in the foreground gives no
					// report unless F_bytes_handled is 0 or less.
					if (THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows() && THIS.Do.M_Visible() && C_Alien_windows.M_Window_foreground() != THIS.Do.M_Window_handle() && THIS.hard_link.Obj.F_handled_items_count > 0 || (THIS.hard_link.Obj.F_handled_items_count >= 100 || THIS.hard_link.Obj.F_bytes_handled <= 0)) {
						Ref_wantfire = true;
						if (THIS.hard_link.Obj.F_bytes_handled > 0) {
							// Texts come from the localized table at fixed offsets from
							// First_localize_item_C_Copy_move, so the offsets must stay in step
							// with that table.
							Ref_smsg = AL4_system.Localize_str[25 + C_Copy_move.First_localize_item_C_Copy_move];
							Ref_smsg = Ref_smsg + ". " + AL4_system.Str((double)THIS.hard_link.Obj.F_handled_items_count) + " " + AL4_system.Localize_str[26 + C_Copy_move.First_localize_item_C_Copy_move] + " ";
							if ("COPY".Equals(THIS.hard_link.Obj.F_Operation)) {
								Ref_smsg += AL4_system.Localize_str[27 + C_Copy_move.First_localize_item_C_Copy_move];
							} else {
								Ref_smsg += AL4_system.Localize_str[28 + C_Copy_move.First_localize_item_C_Copy_move];
							}
							if (THIS.hard_link.Obj.F_skept_count > 0) {
								Ref_smsg = Ref_smsg + " (" + AL4_system.Localize_str[29 + C_Copy_move.First_localize_item_C_Copy_move] + " " + AL4_system.Str((double)THIS.hard_link.Obj.F_skept_count) + " " + AL4_system.Localize_str[30 + C_Copy_move.First_localize_item_C_Copy_move] + ")";
							}
							Ref_smsg = Ref_smsg + "." + (char)13 + (char)10 + AL4_system.Localize_str[31 + C_Copy_move.First_localize_item_C_Copy_move] + " ";
							AL4_object.Object_assign_hard(ref ref_s0, C_Date_time.M_Now().Obj);
							ref_s0.Ref_dec_hard();
							// Elapsed time is in whole seconds since F_start_time: 125400 ms
							// divided by 1000 gives 125.4, truncated to 125 before formatting.
							Ref_smsg = Ref_smsg + C_Copy_move.M_seconds_to_hhmmss((long)Math.Truncate(AL4_system.Safe_div(C_Date_time.M_Milliseconds_diff(ref_s0, THIS.hard_link.Obj.F_start_time), 1000D)));
							Ref_smsg = Ref_smsg + (char)13 + (char)10 + AL4_system.Localize_str[32 + C_Copy_move.First_localize_item_C_Copy_move] + " ";
							Ref_smsg = Ref_smsg + C_Directory.M_Size_short_format(THIS.hard_link.Obj.F_bytes_handled);
							// Becomes F_Max_show_time of the message: 10 for a report with bytes
							// handled, -1 for the short messages.
							Ref_tm = 10;
						} else {
							if ("COPY".Equals(THIS.hard_link.Obj.F_Operation)) {
								Ref_smsg = AL4_system.Localize_str[33 + C_Copy_move.First_localize_item_C_Copy_move];
							} else if (THIS.hard_link.Obj.F_handled_items_count == 0) {
								Ref_smsg = AL4_system.Localize_str[34 + C_Copy_move.First_localize_item_C_Copy_move];
							} else {
								// A move with items handled but no bytes handled builds no report,
								// though a bell on-end action can still show the message.
								Ref_wantfire = false;
							}
							Ref_tm = -1;
						}
					}
					THIS.Do.M_before_hide();
					THIS.Do.M_Hide();
					THIS.hard_link.Obj.F_Details_form.Obj.Do.M_Hide();
					THIS.hard_link.Obj.F_Timer.Obj.Do.M_Set_active(false);
					THIS.hard_link.Obj.write.F_total_progress_prev = 0;
					THIS.hard_link.Obj.write.F_total_progress = 0;
					if ("COPY".Equals(THIS.hard_link.Obj.F_Operation)) {
						// F_Store_fire is forced to true only for this M_Fire call and restored in
						// finally, so the main form's own setting survives even if M_Fire throws.
						bool Store_fire_copy = THIS.hard_link.Obj.F_Main_.Obj.F_Store_fire;
						try {
							THIS.hard_link.Obj.F_Main_.Obj.write.F_Store_fire = true;
							AL4_object.Object_assign_hard(ref ref_c0, C_Date_time.M_Now().Obj);
							ref_c0.Ref_dec_hard();
							THIS.hard_link.Obj.F_Main_.Obj.Do.M_Fire(AL4_system.Localize_str[35 + C_Copy_move.First_localize_item_C_Copy_move] + " " + AL4_system.Localize_str[36 + C_Copy_move.First_localize_item_C_Copy_move] + " " + C_Copy_move.M_seconds_to_hhmmss((long)Math.Truncate(AL4_system.Safe_div(C_Date_time.M_Milliseconds_diff(ref_c0, THIS.hard_link.Obj.F_start_time), 1000D))), C_Canvas.M_Mix(0xFF008000L, 0xFFFF0000L), 14);
						} finally {
							THIS.hard_link.Obj.F_Main_.Obj.write.F_Store_fire = Store_fire_copy;
						}
					} else
						if ("MOVE".Equals(THIS.hard_link.Obj.F_Operation)) {
							bool Store_fire_move = THIS.hard_link.Obj.F_Main_.Obj.F_Store_fire;
							try {
								THIS.hard_link.Obj.F_Main_.Obj.write.F_Store_fire = true;
								AL4_object.Object_assign_hard(ref ref_c1, C_Date_time.M_Now().Obj);
								ref_c1.Ref_dec_hard();
								THIS.hard_link.Obj.F_Main_.Obj.Do.M_Fire(AL4_system.Localize_str[37 + C_Copy_move.First_localize_item_C_Copy_move] + " " + AL4_system.Localize_str[38 + C_Copy_move.First_localize_item_C_Copy_move] + " " + C_Copy_move.M_seconds_to_hhmmss((long)Math.Truncate(AL4_system.Safe_div(C_Date_time.M_Milliseconds_diff(ref_c1, THIS.hard_link.Obj.F_start_time), 1000D))), C_Canvas.M_Mix(0xFF800000L, 0xFFFFFF00L), 14);
							} finally {
								THIS.hard_link.Obj.F_Main_.Obj.write.F_Store_fire = Store_fire_move;
							}
						}
					// The non-modal message is shown when a report was built above or a bell is
					// requested as the on-end action, unless the run is silent.
					if ((Ref_wantfire || "BELL".Equals(THIS.hard_link.Obj.F_on_end.get_str(0))) && !THIS.hard_link.Obj.F_Silent_total) {
						AL4_object.Object_assign_hard(ref ref_nmm, C_Non_modal_message.New().Obj);
						ref_nmm.Obj.write.F_Text = Ref_smsg;
						AL4_object.Object_assign_weak(ref ((C_Non_modal_message)ref_nmm.Obj.write).F_Screen_, THIS.hard_link.Obj.F_Screen_.Obj);
						ref_nmm.Obj.write.F_Max_show_time = Ref_tm;
						ref_nmm.Obj.Do.CONSTRUCT();
						AL4_object.Object_assign_hard(ref ref_sr, THIS.hard_link.Obj.F_Main_.Obj.Do.M_Bounds().Obj);
						ref_sr.Ref_dec_hard();
						AL4_object.Object_assign_hard(ref ref_sr2, THIS.hard_link.Obj.F_Main_.Obj.Do.M_Bounds().Obj);
						ref_sr2.Ref_dec_hard();
						// Centres the message on the main form's bounds, held in both ref_sr and
						// ref_sr2: left 100 with width 800 gives x 500, and top 50 with height 600
						// gives y 350.
						ref_nmm.Obj.Do.M_Set_position(C_Geometry.M_Left(ref_sr) + AL4_system.Safe_div(ref_sr.Obj.f_Width, 2D), C_Geometry.M_Top(ref_sr2) + AL4_system.Safe_div(ref_sr2.Obj.f_Height, 2D), 0);
						ref_nmm.Obj.write.F_Want_bells = "BELL".Equals(THIS.hard_link.Obj.F_on_end.get_str(0));
						ref_nmm.Obj.Do.M_Show();
					} else if (THIS.hard_link.Obj.F_bytes_handled > 0) {
						Ref_smsg = "Operation finished";
						Ref_smsg = Ref_smsg + ". " + AL4_system.Str((double)THIS.hard_link.Obj.F_handled_items_count) + " objects ";
						if ("COPY".Equals(THIS.hard_link.Obj.F_Operation)) {
							Ref_smsg += "copied";
						} else {
							Ref_smsg += "moved";
						}
						if (THIS.hard_link.Obj.F_skept_count > 0) {
							Ref_smsg = Ref_smsg + " (but " + AL4_system.Str((double)THIS.hard_link.Obj.F_skept_count) + " was skept)";
						}
						Ref_smsg = Ref_smsg + "." + (char)13 + (char)10 + "Total time elapsed: ";
						AL4_object.Object_assign_hard(ref ref_s1, C_Date_time.M_Now().Obj);
						ref_s1.Ref_dec_hard();
						Ref_smsg = Ref_smsg + C_Copy_move.M_seconds_to_hhmmss((long)Math.Truncate(AL4_system.Safe_div(C_Date_time.M_Milliseconds_diff(ref_s1, THIS.hard_link.Obj.F_start_time), 1000D)));
						Ref_smsg = Ref_smsg + (char)13 + (char)10 + "Total written: ";
						Ref_smsg = Ref_smsg + C_Directory.M_Size_short_format(THIS.hard_link.Obj.F_bytes_handled);
					}
					// An on-end entry of exactly two strings is started as a program and its
					// argument; when the program is "shutdown" the main form is closed too.
					if (THIS.hard_link.Obj.F_on_end.Count == 2) {
						C_System_functions.M_Start_program(THIS.hard_link.Obj.F_on_end.get_str(0), THIS.hard_link.Obj.F_on_end.get_str(1));
						if ("shutdown".Equals(THIS.hard_link.Obj.F_on_end.get_str(0))) {
							THIS.hard_link.Obj.F_Main_.Obj.Do.M_Close();
						}
					}
				}
				// The count is read once before the loop, which stops early on cancel or stop;
				// both lists are cleared afterwards, so sources not yet checked are not deleted
				// later.
				for (int ref_count = THIS.hard_link.Obj.F_d_collected.Count, ref_k = 0; ref_k < ref_count; ref_k++) {
					ref_t = THIS.hard_link.Obj.F_d_collected.get_str(ref_k);
					if (THIS.hard_link.Obj.F_Cancelled || THIS.hard_link.Obj.F_Stopping) {
						break;
					}
					// A directory path is listed first and skipped while it still has entries, so
					// only empty directories go on to deletion; the range delete empties ref_parts
					// before each listing.
					if (C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(ref_t, ref_t.Length - 1))) {
						ref_parts.Delete_range(0, 2147483647);
						C_File_path.M_Get_cat(ref_parts, ref_t);
						if (ref_parts.Count > 0) {
							continue;
						}
					}
					// F_d_targets is read at the same index, so both lists must stay the same
					// length and in the same order.
					ref_lm = THIS.hard_link.Obj.F_d_targets.get_str(ref_k);
					if (C_Color_commander.M_Any_exists(ref_lm)) {
						AL4_object.Object_assign_hard(ref ref_fd, C_File_path.M_File_detail(ref_t).Obj);
						ref_fd.Ref_dec_hard();
						AL4_object.Object_assign_hard(ref ref_ft, C_File_path.M_File_detail(ref_lm).Obj);
						ref_ft.Ref_dec_hard();
						// A source is deleted only when its target exists and the source is a
						// directory or the two sizes are near each other by M_Near.
						if (C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(ref_t, ref_t.Length - 1)) || C_Mathematics.M_Near(ref_fd.Obj.f_Size, ref_ft.Obj.f_Size)) {
							C_File_path.M_Delete_file(ref_t);
						}
					}
				}
				THIS.hard_link.Obj.F_d_collected.Clear();
				THIS.hard_link.Obj.F_d_targets.Clear();
				THIS.Do.M_flush_journal();
			} catch (System.OutOfMemoryException ref_os_ex) {
				AL4_system.Any_exception(ref_os_ex);
				if (AL4_system.Recursion_counter > 1) {
					throw;
				}
				return;
			} finally {
				// Runs on every exit, including the cancel return and the out-of-memory path;
				// ref_nmm drops its hard reference, while the other helpers are discarded.
				ref_new_tasks.Clear();
				ref_fd_trg.Discard_struct();
				ref_s0.Discard_struct();
				ref_c0.Discard_struct();
				ref_c1.Discard_struct();
				ref_nmm.Ref_dec_hard();
				ref_sr.Discard_struct();
				ref_sr2.Discard_struct();
				ref_s1.Discard_struct();
				ref_parts.Clear();
				ref_fd.Discard_struct();
				ref_ft.Discard_struct();
			}
		}
	} /* Class_Methods_C_Copy_move */

#pragma warning restore 109, 162

} /* Project_root_namespace */
