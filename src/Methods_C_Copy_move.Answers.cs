/*
 * Turns the answers the user gave in the overwrite, second overwrite, merge and error dialogs into
 * entries in the operation queue F_Queue. The dialogs are handled in a fixed order: F_Over_problem
 * with F_Ask_overwrite, F_Over_problem again with F_Ask_overwrite_0, F_Merge_problem with
 * F_Ask_merge, and F_Error with F_Ask_error. In each dialog's block, a CANCEL answer sets
 * F_Cancelled and ends the call, and a checked "same answer" box applies one answer to every
 * pending entry. Otherwise only the first entry is taken, and accepted entries go to the front of
 * the queue so they run next. After a block is handled, its answer is cleared and its dialog
 * hidden, so the next call does not apply the same answer again.
 */
using System;
using System.Text; // StringBuilder.
using System.Drawing; // Graphical API.
using System.Windows.Forms; // Graphical API.
using System.IO; // Directory, File, Path, Stream.

using AL4;
namespace EvviTor {
	public partial class Methods_C_Copy_move : Methods_C_Form_common {
		/// <summary>
		/// Each call handles at most one answer per dialog. Problems whose dialog has no answer yet
		/// stay in their lists until a later call finds one.
		/// </summary>
		public virtual void M_do_answers() {
			// Temporary Any_obj's.
			Ref_obj tmp_acopy_move = C_Copy_move.St_problem.New();
			long counter = 0;
			Ref_obj answer_set = C_Copy_move.St_copy_move_op.New(); // Inserted into queue.
			Ref_obj ask_set = C_Copy_move.St_copy_move_op.New(); // Inserted into queue.
			Ref_obj merge_set = C_Copy_move.St_copy_move_op.New(); // Inserted into queue.
			long tmp_i = 0;
			Ref_obj retry_set = C_Copy_move.St_copy_move_op.New(); // For every with same disk and is retry.
			bool changed = false;
			Ref_obj answer_op = C_Copy_move.St_copy_move_op.New(); // Insert into queue.
			Ref_obj ask_op = C_Copy_move.St_copy_move_op.New(); // Insert into queue.
			try {
				// While paused or cancelled, nothing is consumed, so the dialogs keep any answer
				// already given.
				if (THIS.hard_link.Obj.F_Paused || THIS.hard_link.Obj.F_Cancelled) {
					return;
				}
				AL4_object.Object_assign_hard(ref tmp_acopy_move, C_Copy_move.St_problem.New().Obj);
				if (THIS.hard_link.Obj.F_Over_problem.Count > 0) {
					// The block runs once the dialog holds an answer or when silent mode is on. In
					// silent mode an empty answer is enough, and the answer used becomes
					// OVERWRITE.
					if (!"".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite.Obj.F_Answer) || THIS.hard_link.Obj.F_Silent_total) {
						if (!THIS.hard_link.Obj.F_Silent_total && "CANCEL".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite.Obj.F_Answer)) {
							THIS.hard_link.Obj.write.F_Cancelled = true;
							return;
						}
						else {
							// When the box is checked, the answer also becomes the standing
							// F_Overwrite. The answer is then applied to every pending overwrite
							// problem, and the whole list is cleared afterwards.
							if (THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite.Obj.F_Same_answer.Obj.Do.M_Checked() && !THIS.hard_link.Obj.F_Silent_total) {
								THIS.hard_link.Obj.write.F_Overwrite = THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite.Obj.F_Answer;
								for (counter = 0; counter < THIS.hard_link.Obj.F_Over_problem.Count; counter++) {
									AL4_object.Object_assign_hard(ref tmp_acopy_move, THIS.hard_link.Obj.F_Over_problem.get_obj((int)counter).Obj.Clone().Obj);
									tmp_acopy_move.Ref_dec_hard(); // Picked from hard location.
									// A size of zero or less on a path that does not end with the
									// path separator is read again from disk, so the queued entry
									// carries a real file size.
									if (tmp_acopy_move.Obj.f_Pair.Obj.f_Size <= 0 && !C_String_functions.M_Ending(tmp_acopy_move.Obj.f_Pair.Obj.f_Source, C_String_functions.M_Path_sep())) {
										tmp_acopy_move.Obj.f_Pair.Obj.write.f_Size = C_Copy_move.M_get_file_size(tmp_acopy_move.Obj.f_Pair.Obj.f_Source);
									}
									tmp_acopy_move.Obj.f_Pair.Obj.write.f_Answer = THIS.hard_link.Obj.F_Overwrite;
									// F_Overwrite is the same for every entry in this loop, so
									// either all entries are queued or, for SKIP or CANCEL, none
									// are. Inserting at index counter keeps the list order at the
									// head of the queue: three problems go to positions 0, 1 and 2
									// and run in their original order.
									if (!AL4_system.ArrayContains(new string[] { "SKIP", "CANCEL" }, THIS.hard_link.Obj.F_Overwrite)) {
										THIS.hard_link.Obj.F_Queue.Insert((int)counter, tmp_acopy_move.Obj.f_Pair.Obj.Clone());
									}
								}
								THIS.hard_link.Obj.F_Over_problem.Clear();
							}
							else {
								// Without the checked box, only the first problem is taken and
								// removed from the list. The rest wait for the dialog to be
								// answered again.
								AL4_object.Object_assign_hard(ref tmp_acopy_move, THIS.hard_link.Obj.F_Over_problem.get_obj(0).Obj.Clone().Obj);
								tmp_acopy_move.Ref_dec_hard();
								THIS.hard_link.Obj.F_Over_problem.Del_struc(0);
								// SKIP drops the entry here: it has already been removed from the
								// problem list and is never queued. In silent mode the entry is
								// always queued.
								if (THIS.hard_link.Obj.F_Silent_total || !(AL4_system.ArrayContains(new string[] { "SKIP", "CANCEL" }, THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite.Obj.F_Answer))) {
									// Deep copy.
									AL4_object.Object_assign_hard(ref ask_set, C_Copy_move.St_copy_move_op.New().Obj);
									ask_set.Obj.write.f_Source = tmp_acopy_move.Obj.f_Pair.Obj.f_Source; // Shallow copy.
									ask_set.Obj.write.f_Dest = tmp_acopy_move.Obj.f_Pair.Obj.f_Dest; // Shallow copy.
									// In silent mode the dialog answer is ignored and the entry is
									// forced to OVERWRITE.
									ask_set.Obj.write.f_Answer = C_String_functions.M_if_else(THIS.hard_link.Obj.F_Silent_total, "OVERWRITE", THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite.Obj.F_Answer);
									ask_set.Obj.write.f_Unit = tmp_acopy_move.Obj.f_Pair.Obj.f_Unit; // Shallow copy.
									ask_set.Obj.write.f_Size = tmp_acopy_move.Obj.f_Pair.Obj.f_Size; // Shallow copy.
									AL4_object.Object_assign_hard(ref ((C_Copy_move.St_copy_move_op)ask_set.Obj.write).f_Modified, tmp_acopy_move.Obj.f_Pair.Obj.f_Modified.Obj.Clone().Obj);
									ask_set.Obj.f_Modified.Ref_dec_hard(); // Fake object.
									// A clone of ask_set is queued at position 0, so this single
									// answered entry runs before everything else in the queue.
									THIS.hard_link.Obj.F_Queue.Insert(0, ask_set.Obj.Clone());
								}
							}
							// The answer is kept in F_Last_answer_over before it is cleared.
							// Clearing it stops the next call from entering this block with a
							// stale answer.
							THIS.hard_link.Obj.write.F_Last_answer_over = THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite.Obj.F_Answer;
							THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite.Obj.write.F_Answer = "";
							THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite.Obj.Do.M_Hide();
						}
					}
				}
				// The count is tested again because the first block may already have emptied the
				// list. Both overwrite dialogs can be handled in the same call, each working on
				// whatever entries remain.
				if (THIS.hard_link.Obj.F_Over_problem.Count > 0) {
					if (!"".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite_0.Obj.F_Answer) || THIS.hard_link.Obj.F_Silent_total) {
						if (!THIS.hard_link.Obj.F_Silent_total && "CANCEL".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite_0.Obj.F_Answer)) {
							THIS.hard_link.Obj.write.F_Cancelled = true;
							return;
						}
						else {
							// Same rules as the first overwrite block, but this one reads the
							// answer and the same-answer box from F_Ask_overwrite_0.
							if (THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite_0.Obj.F_Same_answer.Obj.Do.M_Checked() && !THIS.hard_link.Obj.F_Silent_total) {
								THIS.hard_link.Obj.write.F_Overwrite = THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite_0.Obj.F_Answer;
								for (counter = 0; counter < THIS.hard_link.Obj.F_Over_problem.Count; counter++) {
									AL4_object.Object_assign_hard(ref tmp_acopy_move, THIS.hard_link.Obj.F_Over_problem.get_obj((int)counter).Obj.Clone().Obj);
									tmp_acopy_move.Ref_dec_hard(); // Picked from hard location.
									if (tmp_acopy_move.Obj.f_Pair.Obj.f_Size <= 0 && !C_String_functions.M_Ending(tmp_acopy_move.Obj.f_Pair.Obj.f_Source, C_String_functions.M_Path_sep())) {
										tmp_acopy_move.Obj.f_Pair.Obj.write.f_Size = C_Copy_move.M_get_file_size(tmp_acopy_move.Obj.f_Pair.Obj.f_Source);
									}
									tmp_acopy_move.Obj.f_Pair.Obj.write.f_Answer = THIS.hard_link.Obj.F_Overwrite;
									if (!AL4_system.ArrayContains(new string[] { "SKIP", "CANCEL" }, THIS.hard_link.Obj.F_Overwrite)) {
										THIS.hard_link.Obj.F_Queue.Insert((int)counter, tmp_acopy_move.Obj.f_Pair.Obj.Clone());
									}
								}
								THIS.hard_link.Obj.F_Over_problem.Clear();
							}
							else {
								AL4_object.Object_assign_hard(ref tmp_acopy_move, THIS.hard_link.Obj.F_Over_problem.get_obj(0).Obj.Clone().Obj);
								tmp_acopy_move.Ref_dec_hard();
								THIS.hard_link.Obj.F_Over_problem.Del_struc(0);
								if (THIS.hard_link.Obj.F_Silent_total || !(AL4_system.ArrayContains(new string[] { "SKIP", "CANCEL" }, THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite_0.Obj.F_Answer))) {
									// Deep copy.
									AL4_object.Object_assign_hard(ref answer_set, C_Copy_move.St_copy_move_op.New().Obj);
									answer_set.Obj.write.f_Source = tmp_acopy_move.Obj.f_Pair.Obj.f_Source; // Shallow copy.
									answer_set.Obj.write.f_Dest = tmp_acopy_move.Obj.f_Pair.Obj.f_Dest; // Shallow copy.
									// Silent mode forces OVERWRITE here as well, regardless of
									// what this dialog holds.
									answer_set.Obj.write.f_Answer = C_String_functions.M_if_else(THIS.hard_link.Obj.F_Silent_total, "OVERWRITE", THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite_0.Obj.F_Answer);
									answer_set.Obj.write.f_Unit = tmp_acopy_move.Obj.f_Pair.Obj.f_Unit; // Shallow copy.
									answer_set.Obj.write.f_Size = tmp_acopy_move.Obj.f_Pair.Obj.f_Size; // Shallow copy.
									AL4_object.Object_assign_hard(ref ((C_Copy_move.St_copy_move_op)answer_set.Obj.write).f_Modified, tmp_acopy_move.Obj.f_Pair.Obj.f_Modified.Obj.Clone().Obj);
									answer_set.Obj.f_Modified.Ref_dec_hard(); // Fake object.
									THIS.hard_link.Obj.F_Queue.Insert(0, answer_set.Obj.Clone());
								}
							}
							// The answer from this dialog overwrites the value the first block may
							// have stored in F_Last_answer_over during this call.
							THIS.hard_link.Obj.write.F_Last_answer_over = THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite_0.Obj.F_Answer;
							THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite_0.Obj.write.F_Answer = "";
							THIS.hard_link.Obj.F_Main_.Obj.F_Ask_overwrite_0.Obj.Do.M_Hide();
						}
					}
				}
				// Unlike the overwrite blocks, merge problems are handled only when the merge
				// dialog holds an answer, even in silent mode.
				if (THIS.hard_link.Obj.F_Merge_problem.Count > 0 && !"".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Ask_merge.Obj.F_Answer)) {
					if (!THIS.hard_link.Obj.F_Silent_total && "CANCEL".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Ask_merge.Obj.F_Answer)) {
						THIS.hard_link.Obj.write.F_Cancelled = true;
						return;
					}
					else {
						// With the box checked, the answer becomes the standing F_Merge and is
						// applied to all merge problems. Entries keep their order at the head of
						// the queue, or none are queued for SKIP and CANCEL.
						if (!THIS.hard_link.Obj.F_Silent_total && THIS.hard_link.Obj.F_Main_.Obj.F_Ask_merge.Obj.F_Same_answer.Obj.Do.M_Checked()) {
							THIS.hard_link.Obj.write.F_Merge = THIS.hard_link.Obj.F_Main_.Obj.F_Ask_merge.Obj.F_Answer;
							for (counter = 0; counter < THIS.hard_link.Obj.F_Merge_problem.Count; counter++) {
								AL4_object.Object_assign_hard(ref tmp_acopy_move, THIS.hard_link.Obj.F_Merge_problem.get_obj((int)counter).Obj.Clone().Obj);
								tmp_acopy_move.Ref_dec_hard(); // Picked from hard location.
								// Merge entries are not given a refreshed size and their answer
								// field is not set in this loop. Only f_Pair is cloned into the
								// queue as it stands.
								if (!AL4_system.ArrayContains(new string[] { "SKIP", "CANCEL" }, THIS.hard_link.Obj.F_Merge)) {
									THIS.hard_link.Obj.F_Queue.Insert((int)counter, tmp_acopy_move.Obj.f_Pair.Obj.Clone());
								}
							}
							THIS.hard_link.Obj.F_Merge_problem.Clear();
						}
						else {
							AL4_object.Object_assign_hard(ref tmp_acopy_move, THIS.hard_link.Obj.F_Merge_problem.get_obj(0).Obj.Clone().Obj);
							tmp_acopy_move.Ref_dec_hard();
							THIS.hard_link.Obj.F_Merge_problem.Del_struc(0);
							// A single merge problem is removed and, unless the answer is SKIP,
							// queued at the front. Silent mode forces the answer to MERGE.
							if (THIS.hard_link.Obj.F_Silent_total || !(AL4_system.ArrayContains(new string[] { "SKIP", "CANCEL" }, THIS.hard_link.Obj.F_Main_.Obj.F_Ask_merge.Obj.F_Answer))) {
								// Deep copy.
								AL4_object.Object_assign_hard(ref merge_set, C_Copy_move.St_copy_move_op.New().Obj);
								merge_set.Obj.write.f_Source = tmp_acopy_move.Obj.f_Pair.Obj.f_Source; // Shallow copy.
								merge_set.Obj.write.f_Dest = tmp_acopy_move.Obj.f_Pair.Obj.f_Dest; // Shallow copy.
								merge_set.Obj.write.f_Answer = C_String_functions.M_if_else(THIS.hard_link.Obj.F_Silent_total, "MERGE", THIS.hard_link.Obj.F_Main_.Obj.F_Ask_merge.Obj.F_Answer);
								merge_set.Obj.write.f_Unit = tmp_acopy_move.Obj.f_Pair.Obj.f_Unit; // Shallow copy.
								AL4_object.Object_assign_hard(ref ((C_Copy_move.St_copy_move_op)merge_set.Obj.write).f_Modified, tmp_acopy_move.Obj.f_Pair.Obj.f_Modified.Obj.Clone().Obj);
								merge_set.Obj.f_Modified.Ref_dec_hard(); // Fake object.
								THIS.hard_link.Obj.F_Queue.Insert(0, merge_set.Obj.Clone());
							}
						}
						THIS.hard_link.Obj.F_Main_.Obj.F_Ask_merge.Obj.write.F_Answer = "";
						THIS.hard_link.Obj.F_Main_.Obj.F_Ask_merge.Obj.Do.M_Hide();
					}
				}
				// Error answers are processed only when the error list is non-empty and the error
				// dialog has an answer.
				if (THIS.hard_link.Obj.F_Error.Count > 0 && !"".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Ask_error.Obj.F_Answer)) {
					if (!THIS.hard_link.Obj.F_Silent_total && "CANCEL".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Ask_error.Obj.F_Answer)) {
						THIS.hard_link.Obj.write.F_Cancelled = true;
						return;
					}
					else {
						// RETRY on an error of kind 8 is applied to every kind 8 error whose
						// destination is on the same disk as the dialog's target path, not just to
						// the first error.
						if ("RETRY".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Ask_error.Obj.F_Answer) && THIS.hard_link.Obj.F_Main_.Obj.F_Ask_error.Obj.F_Kind == 8) {
							// The list is walked backwards so that Del_struc does not shift
							// entries not yet visited. Combined with Insert(0, ...), errors at
							// indices 2, 1, 0 are inserted in that order, which leaves them at the
							// queue head as 0, 1, 2.
							for (tmp_i = THIS.hard_link.Obj.F_Error.Count - 1; tmp_i > -1; tmp_i--) {
								// Disks are compared with M_disk_only on both paths. Errors of
								// kind 8 on other disks stay in F_Error.
								if (THIS.hard_link.Obj.F_Error.get_obj((int)tmp_i).Obj.f_Kind == 8 && C_Copy_move.M_disk_only(THIS.hard_link.Obj.F_Main_.Obj.F_Ask_error.Obj.F_Target_path).Equals(C_Copy_move.M_disk_only(THIS.hard_link.Obj.F_Error.get_obj((int)tmp_i).Obj.f_Pair.Obj.f_Dest))) {
									// Deep copy.
									AL4_object.Object_assign_hard(ref retry_set, C_Copy_move.St_copy_move_op.New().Obj);
									retry_set.Obj.write.f_Source = THIS.hard_link.Obj.F_Error.get_obj((int)tmp_i).Obj.f_Pair.Obj.f_Source; // Shallow copy.
									retry_set.Obj.write.f_Dest = THIS.hard_link.Obj.F_Error.get_obj((int)tmp_i).Obj.f_Pair.Obj.f_Dest; // Shallow copy.
									retry_set.Obj.write.f_Answer = "RETRY";
									retry_set.Obj.write.f_Unit = THIS.hard_link.Obj.F_Error.get_obj((int)tmp_i).Obj.f_Pair.Obj.f_Unit; // Shallow copy.
									// f_Delete_source is carried over into the retried entry. The
									// overwrite and merge copies above do not set it.
									retry_set.Obj.write.f_Delete_source = THIS.hard_link.Obj.F_Error.get_obj((int)tmp_i).Obj.f_Pair.Obj.f_Delete_source; // Shallow copy.
									retry_set.Obj.write.f_Size = THIS.hard_link.Obj.F_Error.get_obj((int)tmp_i).Obj.f_Pair.Obj.f_Size; // Shallow copy.
									AL4_object.Object_assign_hard(ref ((C_Copy_move.St_copy_move_op)retry_set.Obj.write).f_Modified, THIS.hard_link.Obj.F_Error.get_obj((int)tmp_i).Obj.f_Pair.Obj.f_Modified.Obj.Clone().Obj);
									retry_set.Obj.f_Modified.Ref_dec_hard(); // Fake object.
									THIS.hard_link.Obj.F_Queue.Insert(0, retry_set.Obj.Clone());
									THIS.hard_link.Obj.F_Error.Del_struc((int)tmp_i);
								}
							}
							// Setting changed marks the error list as handled in bulk, so the
							// single-error path below is skipped.
							changed = true;
						}
						else if ("IGNORE".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Ask_error.Obj.F_Answer) && THIS.hard_link.Obj.F_Main_.Obj.F_Ask_error.Obj.F_Kind == 8) {
							for (tmp_i = THIS.hard_link.Obj.F_Error.Count - 1; tmp_i > -1; tmp_i--) {
								if (THIS.hard_link.Obj.F_Error.get_obj((int)tmp_i).Obj.f_Kind == 8 && C_Copy_move.M_disk_only(THIS.hard_link.Obj.F_Main_.Obj.F_Ask_error.Obj.F_Target_path).Equals(C_Copy_move.M_disk_only(THIS.hard_link.Obj.F_Error.get_obj((int)tmp_i).Obj.f_Pair.Obj.f_Dest))) {
									// Deep copy.
									AL4_object.Object_assign_hard(ref ask_op, C_Copy_move.St_copy_move_op.New().Obj);
									ask_op.Obj.write.f_Source = THIS.hard_link.Obj.F_Error.get_obj((int)tmp_i).Obj.f_Pair.Obj.f_Source; // Shallow copy.
									ask_op.Obj.write.f_Dest = THIS.hard_link.Obj.F_Error.get_obj((int)tmp_i).Obj.f_Pair.Obj.f_Dest; // Shallow copy.
									ask_op.Obj.write.f_Answer = "IGNORE";
									ask_op.Obj.write.f_Unit = THIS.hard_link.Obj.F_Error.get_obj((int)tmp_i).Obj.f_Pair.Obj.f_Unit; // Shallow copy.
									ask_op.Obj.write.f_Delete_source = THIS.hard_link.Obj.F_Error.get_obj((int)tmp_i).Obj.f_Pair.Obj.f_Delete_source; // Shallow copy.
									ask_op.Obj.write.f_Size = THIS.hard_link.Obj.F_Error.get_obj((int)tmp_i).Obj.f_Pair.Obj.f_Size; // Shallow copy.
									AL4_object.Object_assign_hard(ref ((C_Copy_move.St_copy_move_op)ask_op.Obj.write).f_Modified, THIS.hard_link.Obj.F_Error.get_obj((int)tmp_i).Obj.f_Pair.Obj.f_Modified.Obj.Clone().Obj);
									ask_op.Obj.f_Modified.Ref_dec_hard(); // Fake object.
									THIS.hard_link.Obj.F_Queue.Insert(0, ask_op.Obj.Clone());
									THIS.hard_link.Obj.F_Error.Del_struc((int)tmp_i);
								}
							}
							changed = true;
						}
						// Any other answer, or RETRY or IGNORE on an error of another kind, handles
						// just the first error in the list.
						if (!changed) {
							// The first error is cloned, and its size is refreshed the same way as
							// in the overwrite blocks before the error is removed from the list.
							AL4_object.Object_assign_hard(ref tmp_acopy_move, THIS.hard_link.Obj.F_Error.get_obj(0).Obj.Clone().Obj);
							tmp_acopy_move.Ref_dec_hard();
							if (tmp_acopy_move.Obj.f_Pair.Obj.f_Size <= 0 && !C_String_functions.M_Ending(tmp_acopy_move.Obj.f_Pair.Obj.f_Source, C_String_functions.M_Path_sep())) {
								tmp_acopy_move.Obj.f_Pair.Obj.write.f_Size = C_Copy_move.M_get_file_size(tmp_acopy_move.Obj.f_Pair.Obj.f_Source);
							}
							THIS.hard_link.Obj.F_Error.Del_struc(0);
							// In silent mode the first error is removed from the list without
							// anything being queued for it.
							if (!THIS.hard_link.Obj.F_Silent_total) {
								// SKIP and CANCEL are not queued. Any other answer, including
								// RETRY or IGNORE on an error that is not kind 8, is queued at the
								// front carrying that answer.
								if (!(AL4_system.ArrayContains(new string[] { "SKIP", "CANCEL" }, THIS.hard_link.Obj.F_Main_.Obj.F_Ask_error.Obj.F_Answer))) {
									// Deep copy.
									AL4_object.Object_assign_hard(ref answer_op, C_Copy_move.St_copy_move_op.New().Obj);
									answer_op.Obj.write.f_Source = tmp_acopy_move.Obj.f_Pair.Obj.f_Source; // Shallow copy.
									answer_op.Obj.write.f_Dest = tmp_acopy_move.Obj.f_Pair.Obj.f_Dest; // Shallow copy.
									answer_op.Obj.write.f_Answer = THIS.hard_link.Obj.F_Main_.Obj.F_Ask_error.Obj.F_Answer;
									answer_op.Obj.write.f_Unit = tmp_acopy_move.Obj.f_Pair.Obj.f_Unit; // Shallow copy.
									answer_op.Obj.write.f_Delete_source = tmp_acopy_move.Obj.f_Pair.Obj.f_Delete_source; // Shallow copy.
									answer_op.Obj.write.f_Size = tmp_acopy_move.Obj.f_Pair.Obj.f_Size; // Shallow copy.
									AL4_object.Object_assign_hard(ref ((C_Copy_move.St_copy_move_op)answer_op.Obj.write).f_Modified, tmp_acopy_move.Obj.f_Pair.Obj.f_Modified.Obj.Clone().Obj);
									answer_op.Obj.f_Modified.Ref_dec_hard(); // Fake object.
									THIS.hard_link.Obj.F_Queue.Insert(0, answer_op.Obj.Clone());
								}
							}
						}
						// Clearing the answer and hiding the dialog happen for both the bulk and
						// the single-error paths.
						THIS.hard_link.Obj.F_Main_.Obj.F_Ask_error.Obj.write.F_Answer = "";
						THIS.hard_link.Obj.F_Main_.Obj.F_Ask_error.Obj.Do.M_Hide();
					} // End if not cancel.
				} // End if error non-empty.
			} catch (OutOfMemoryException error_0) {
				// Out-of-memory errors are reported through Any_exception. They are rethrown only
				// when Recursion_counter is above 1; otherwise the call returns quietly.
				AL4_system.Any_exception(error_0);
				if (AL4_system.Recursion_counter > 1) {
					throw;
				}
				else {
					return;
				}
			} finally {
				// The finally block runs on every exit, including the early returns for pause and
				// CANCEL, so all seven temporaries are discarded every time.
				tmp_acopy_move.Discard_struct();
				answer_set.Discard_struct();
				ask_set.Discard_struct();
				merge_set.Discard_struct();
				retry_set.Discard_struct();
				answer_op.Discard_struct();
				ask_op.Discard_struct();
			} // End of try.
		}
	}
}
