/*
 * Drives a copy or move queue one item at a time and keeps its progress display current.
 * M_handle_queue_item marks an item handled, adds its size to F_size_handled and calls
 * M_calculate_progress. It then dispatches to the file or directory copy or move helpers, or
 * records a problem entry. M_calculate_progress works out a percentage from the handled amount,
 * corrects it with item counts, and refreshes the caption, source, destination and count texts at
 * most about every 100 ms. Both read and write shared fields of the C_Copy_move object, so
 * F_item_index and the counters must be updated in this order.
 */
using System;
using System.Windows.Forms;
using AL4;

namespace EvviTor
	{
	public partial class Methods_C_Copy_move: Methods_C_Form_common
		{
		/// <summary>
		/// Recomputes the progress figures for queue item X_i and refreshes the form texts when
		/// they change and enough time has passed. X_i must be a valid index into F_Queue.
		/// </summary>
		public virtual void M_calculate_progress(long X_i)
			{
			bool Procedure_continues=false;
			string New_source_text="";
			bool Has_directory_marker=false;
			double Item_progress_temp=0;
			string Progress_label="";
			AL4.Ref_obj V_time=C_Date_time.St_date_time.New();
			AL4.Ref_obj V_detail=C_File_path.St_file_detail.New();
			try
				{
				((C_Paintbox)((C_Copy_move)THIS.hard_link.Obj).F_P_Progress_s.Obj).Do.M_Invalidate_all();
				Procedure_continues=false;
				// A source ending with the path separator is a directory. It gets a different
				// localized prefix, and later no size suffix.
				if(!C_String_functions.M_Ending(((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Source,C_String_functions.M_Path_sep()))
					{
					New_source_text=AL4.AL4_system.Localize_str[C_Copy_move.First_localize_item_C_Copy_move+45]+" "+((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Source;
					}
				else
					{
					New_source_text=AL4.AL4_system.Localize_str[C_Copy_move.First_localize_item_C_Copy_move+46]+" "+((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Source;
					Has_directory_marker=true;
					}
				// Everything below runs only when F_initial_queue is above zero; otherwise only
				// the progress bar is repainted.
				if(((C_Copy_move)THIS.hard_link.Obj).F_initial_queue>0)
					{
					THIS.Do.M_add_time_size();
					((C_Copy_move)THIS.hard_link.Obj.write).F_progress=(long)(System.Math.Truncate(AL4.AL4_system.Safe_div(((C_Copy_move)THIS.hard_link.Obj).F_handled_amount*100d,((C_Copy_move)THIS.hard_link.Obj).F_initial_queue)));
					Item_progress_temp=AL4.AL4_system.Safe_div( (((C_Copy_move)THIS.hard_link.Obj).F_skept_count+((C_Copy_move)THIS.hard_link.Obj).F_items_count)*100d,((C_Copy_move)THIS.hard_link.Obj).F_Queue.Count+((C_Copy_move)THIS.hard_link.Obj).F_total_handled);
					// The count-based figure replaces the amount-based one when that one is at 0
					// or 100 or below, or when it is more than 20 points off a count figure within
					// (0, 100]. For example, with 2 skipped and 68 done out of 50 queued plus 50
					// handled, the count figure is 70. Since 30 differs from 70 by 40, F_progress
					// becomes 70. The result is then clamped to 0..100.
					if(((C_Copy_move)THIS.hard_link.Obj).F_progress>=100||
						((C_Copy_move)THIS.hard_link.Obj).F_progress<=0||
						C_Mathematics.M_abs(((C_Copy_move)THIS.hard_link.Obj).F_progress-Item_progress_temp)>20&&Item_progress_temp>0&&Item_progress_temp<=100)
						{
						((C_Copy_move)THIS.hard_link.Obj.write).F_progress=(long)(System.Math.Truncate(Item_progress_temp));
						}
					((C_Copy_move)THIS.hard_link.Obj.write).F_progress=C_Sorting.M_Min1(C_Sorting.M_Max1(((C_Copy_move)THIS.hard_link.Obj).F_progress,0),100);
					if("COPY".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Operation))
						{
						Progress_label=AL4.AL4_system.Localize_str[C_Copy_move.First_localize_item_C_Copy_move+47]+": "+AL4.AL4_system.Str((double)(((C_Copy_move)THIS.hard_link.Obj).F_progress))+"%";
						}
					else
						{
						Progress_label=AL4.AL4_system.Localize_str[C_Copy_move.First_localize_item_C_Copy_move+48]+": "+AL4.AL4_system.Str((double)(((C_Copy_move)THIS.hard_link.Obj).F_progress))+"%";
						}
					AL4.AL4_object.Object_assign_hard(ref V_time,C_Date_time.M_Now().Obj);
					V_time.Ref_dec_hard();
					// Updates happen only when the caption or the source text would change, and
					// only if more than 100 ms have passed since F_last_time_progress; the
					// timestamp moves only when an update is applied.
					if(!THIS.Do.M_Caption().Equals(Progress_label)||
						!((C_Copy_move)THIS.hard_link.Obj).F_Source_text.Equals(New_source_text))
						{
						if(C_Date_time.M_Milliseconds_diff(V_time,((C_Copy_move)THIS.hard_link.Obj).F_last_time_progress)>100)
							{
							THIS.Do.M_Set_caption(Progress_label);
							((C_Copy_move)THIS.hard_link.Obj.write).F_total_progress_prev=((C_Copy_move)THIS.hard_link.Obj).F_total_progress;
							((C_Copy_move)THIS.hard_link.Obj.write).F_total_progress=((C_Copy_move)THIS.hard_link.Obj).F_progress;
							((C_Copy_move)THIS.hard_link.Obj.write).F_Progress_count=((C_Copy_move)THIS.hard_link.Obj).F_progress;
							AL4.AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_last_time_progress,C_Date_time.M_Now().Obj);
							((C_Copy_move)THIS.hard_link.Obj).F_last_time_progress.Ref_dec_hard();
							Procedure_continues=true;
							// File details are read only when the source text changes. Files get
							// their short-format size appended, and F_Dest_text is rebuilt from
							// the item's f_Dest.
							if(!New_source_text.Equals(((C_Copy_move)THIS.hard_link.Obj).F_Source_text))
								{
								AL4.AL4_object.Object_assign_hard(ref V_detail,C_File_path.M_File_detail(((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Source).Obj);
								V_detail.Ref_dec_hard();
								((C_Copy_move)THIS.hard_link.Obj.write).F_Source_text=New_source_text;
								if(!Has_directory_marker)
									{
									((C_Copy_move)THIS.hard_link.Obj.write).F_Source_text=((C_Copy_move)THIS.hard_link.Obj).F_Source_text+" ["+C_Directory.M_Size_short_format(((C_File_path.St_file_detail)V_detail.Obj).f_Size)+"]";
									}
								((C_Copy_move)THIS.hard_link.Obj.write).F_Dest_text=AL4.AL4_system.Localize_str[C_Copy_move.First_localize_item_C_Copy_move+49]+" "+((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Dest;
								}
							if("COPY".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Operation))
								{
								Progress_label=AL4.AL4_system.Localize_str[C_Copy_move.First_localize_item_C_Copy_move+50];
								}
							else
								{
								Progress_label=AL4.AL4_system.Localize_str[C_Copy_move.First_localize_item_C_Copy_move+51];
								}
							Progress_label=Progress_label+" "+AL4.AL4_system.Str((double)(((C_Copy_move)THIS.hard_link.Obj).F_items_count))+" ";
							if(((C_Copy_move)THIS.hard_link.Obj).F_skept_count>0)
								{
								Progress_label=Progress_label+", "+AL4.AL4_system.Localize_str[C_Copy_move.First_localize_item_C_Copy_move+52]+" "+AL4.AL4_system.Str((double)(((C_Copy_move)THIS.hard_link.Obj).F_skept_count))+" ";
								}
							// Remaining is queue count plus total handled minus done and skipped,
							// floored at 0. For example, 40 + 60 - 70 - 5 gives 25.
							Progress_label=Progress_label+", "+AL4.AL4_system.Localize_str[C_Copy_move.First_localize_item_C_Copy_move+53]+" "+AL4.AL4_system.Str((double)(C_Sorting.M_Max1(((C_Copy_move)THIS.hard_link.Obj).F_Queue.Count+((C_Copy_move)THIS.hard_link.Obj).F_total_handled-((C_Copy_move)THIS.hard_link.Obj).F_items_count-((C_Copy_move)THIS.hard_link.Obj).F_skept_count,0))) +" ";
							Progress_label=Progress_label+AL4.AL4_system.Localize_str[C_Copy_move.First_localize_item_C_Copy_move+54]+" ";
							Progress_label+=AL4.AL4_system.Str((double)(((C_Copy_move)THIS.hard_link.Obj).F_Queue.Count+((C_Copy_move)THIS.hard_link.Obj).F_total_handled));
							Progress_label=Progress_label+" ("+C_File_path.M_Format_size(((C_Copy_move)THIS.hard_link.Obj).F_size_queued)+")";
							if(((C_Copy_move)THIS.hard_link.Obj).F_initial_queue>0)
								{
								Progress_label=Progress_label+" "+AL4.AL4_system.Str((double)(((C_Copy_move)THIS.hard_link.Obj).F_progress))+"%";
								// The main form's short message is replaced only when it is empty
								// or already shows this operation's copying or moving text, so
								// other messages are not overwritten.
								if("COPY".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Operation)&&
									("".Equals(((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Short_message)||C_String_functions.M_Starting(((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Short_message,C_Copy_move.M_copying_t())))
									{
									((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Fire(C_Copy_move.M_copying_t()+" "+AL4.AL4_system.Str((double)(((C_Copy_move)THIS.hard_link.Obj).F_progress))+"%",C_Canvas.M_Mix(0xff008000L,0xffff0000),7);
									}
								else if("MOVE".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Operation)&&
									("".Equals(((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Short_message)||C_String_functions.M_Starting(((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Short_message,C_Copy_move.M_moving_t())))
									{
									((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Fire(C_Copy_move.M_moving_t()+" "+AL4.AL4_system.Str((double)(((C_Copy_move)THIS.hard_link.Obj).F_progress))+"%",C_Canvas.M_Mix(0xff800000L,0xffffff00),7);
									}
								// F_fire_time records when the status was last sent to the main
								// form; it is set even when neither message was sent.
								AL4.AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_fire_time,C_Date_time.M_Now().Obj);
								((C_Copy_move)THIS.hard_link.Obj).F_fire_time.Ref_dec_hard();
								}
							// Pending tasks are shown as an extra count after the totals.
							if(((C_Copy_move)THIS.hard_link.Obj).F_Task.Count>0)
								{
								Progress_label=Progress_label+" + "+AL4.AL4_system.Str(((C_Copy_move)THIS.hard_link.Obj).F_Task.Count)+" "+AL4.AL4_system.Localize_str[C_Copy_move.First_localize_item_C_Copy_move+55];
								}
							// The count paintbox is repainted only when the text actually changes.
							if(!((C_Copy_move)THIS.hard_link.Obj).F_Count_text.Equals(Progress_label))
								{
								((C_Copy_move)THIS.hard_link.Obj.write).F_Count_text=Progress_label;
								((C_Paintbox)((C_Copy_move)THIS.hard_link.Obj).F_P_Count.Obj).Do.M_Invalidate_all();
								Procedure_continues=true;
								}
							THIS.Do.M_calc_elapsed(Procedure_continues);
							}
						}
					}
				}
			finally
				{
				V_time.Discard_struct();
				V_detail.Discard_struct();
				}
			}
		/// <summary>
		/// Processes queue item X_i and returns true when it counts as done. A copied file counts
		/// only when M_copy_file returns more than 0. Directories, moves and delete-source items
		/// return true, and a move into the item's own folder returns false.
		/// </summary>
		public virtual bool M_handle_queue_item(long X_i)
			{
			bool Result=false;
			string Source="";
			string New_subdir="";
			long Copy_result=0;
			string Dest_dir="";
			string Source_dir="";
			AL4.Ref_obj V_problem=C_Copy_move.St_problem.New();
			try
				{
				((C_Copy_move)THIS.hard_link.Obj.write).F_Last_answer_over="";
				((C_Copy_move)THIS.hard_link.Obj.write).F_item_index=X_i;
				// The item's size is added to F_size_handled only the first time it is handled, so
				// calling again for the same index does not count it twice.
				if(!((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Handled)
					{
					((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj.write).f_Handled=true;
					((C_Copy_move)THIS.hard_link.Obj.write).F_size_handled=((C_Copy_move)THIS.hard_link.Obj).F_size_handled+((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Size;
					}
				// Progress is refreshed before the item is started, so the display names the item
				// now being processed.
				THIS.Do.M_calculate_progress(X_i);
				Source=((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Source;
				// When F_only_parse_dir is set, plain files return false without being marked
				// started; directories always proceed.
				if(C_String_functions.M_Ending(Source,C_String_functions.M_Path_sep())||!((C_Copy_move)THIS.hard_link.Obj).F_only_parse_dir)
					{
					((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj.write).f_Started=true;
					}
				else
					{
					return Result;
					}
				// For items flagged f_Delete_source, no copy or move is done. If the target (the
				// destination plus the source's file name, checked as a file or as a directory by
				// its trailing separator) exists, source and target go to M_collect_Delete_file.
				if(((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Delete_source)
					{
					New_subdir=C_String_functions.M_Trailing_slash(((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Dest)+C_File_path.M_Extract_file_name(Source);
					if( (!C_String_functions.M_Ending(New_subdir,C_String_functions.M_Path_sep()) && C_File_path.M_Exists(New_subdir) )||
						 (C_String_functions.M_Ending(New_subdir,C_String_functions.M_Path_sep()) && C_File_path.M_Directory_exists(New_subdir) ))
						{
						THIS.Do.M_collect_Delete_file(Source,C_String_functions.M_Trailing_slash(((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Dest)+C_File_path.M_Extract_file_name(Source));
						}
					Result=true;
					return Result;
					}
				switch(((C_Copy_move)THIS.hard_link.Obj).F_Operation)
					{
					case "COPY":
						if(!C_String_functions.M_Ending(Source,C_String_functions.M_Path_sep()))
							{
							Copy_result=THIS.Do.M_copy_file(Source,((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Dest,((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Answer,((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Name_dest,((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Unit,!((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Nested);
							Result=Copy_result>0;
							}
						else
							{
							// F_item_index was set to X_i above, so the start index is at least
							// X_i+1, and it is larger if F_item_index advanced meanwhile. The
							// item's own answer is used when it is not empty; otherwise F_Merge is
							// used.
							THIS.Do.M_copy_dir(Source,C_Sorting.M_Max1(X_i+1,((C_Copy_move)THIS.hard_link.Obj).F_item_index+1),((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Dest,((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Unit,C_String_functions.M_if_else( !"".Equals(((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Answer),((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Answer,((C_Copy_move)THIS.hard_link.Obj).F_Merge));
							Result=true;
							}
						break;
					case "MOVE":
						Dest_dir=((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Dest;
						Source_dir=C_File_path.M_Extract_path(C_String_functions.M_Remove_ending(Source,C_String_functions.M_Path_sep()));
						// Moving into the folder the source already sits in is recorded in F_Error
						// as a problem that cannot be retried, and the item returns false.
						if(AL4.AL4_system.like_str(Dest_dir,Source_dir))
							{
							AL4.AL4_object.Object_assign_hard(ref V_problem,C_Copy_move.St_problem.New().Obj);
							AL4.AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)V_problem.Obj.write).f_Pair,C_Copy_move.St_copy_move_op.New().Obj);
							((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)V_problem.Obj).f_Pair.Obj.write).f_Source=Source;
							((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)V_problem.Obj).f_Pair.Obj.write).f_Dest=Dest_dir;
							((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)V_problem.Obj).f_Pair.Obj.write).f_Unit=AL4.AL4_system.Safe_div(X_i*1d,((C_Copy_move)THIS.hard_link.Obj).F_Queue.Count);
							((C_Copy_move.St_problem)V_problem.Obj.write).f_Descr=AL4.AL4_system.Localize_str[C_Copy_move.First_localize_item_C_Copy_move+58];
							((C_Copy_move.St_problem)V_problem.Obj.write).f_Kind=7;
							((C_Copy_move.St_problem)V_problem.Obj.write).f_Cannot_retry=true;
							((C_Copy_move)THIS.hard_link.Obj.write).F_Error.Add(((AL4.Structure_any)V_problem.Obj).Clone());
							return Result;
							}
						if(!C_String_functions.M_Ending(Source,C_String_functions.M_Path_sep()))
							{
							THIS.Do.M_move_file(Source,((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Dest,((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Answer,((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Unit,!((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Nested);
							}
						else
							{
							// Unlike the copy branch, a directory move always continues from
							// X_i+1, and the move result is not checked: Result is true.
							THIS.Do.M_move_dir(Source,(X_i+1),((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Dest,((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Unit,!((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)(X_i)).Obj).f_Nested);
							}
						Result=true;
						break;
					}
				// A pending stop request becomes a cancellation once the current item finishes;
				// the early returns above skip this step and the indicator reset.
				if(((C_Copy_move)THIS.hard_link.Obj).F_Stopping)
					{
					((C_Copy_move)THIS.hard_link.Obj.write).F_Stopping=false;
					((C_Copy_move)THIS.hard_link.Obj.write).F_Cancelled=true;
					}
				((C_Long_operation)THIS.Do.M_Long_operation().Obj).Do.M_Indicate(false);
				}
			catch(System.OutOfMemoryException Ex)
				{
				AL4.AL4_system.Any_exception(Ex);
				if(AL4.AL4_system.Recursion_counter>1)
					{
					throw;
					}
				Result=false;
				}
			finally
				{
				V_problem.Discard_struct();
				}
			return Result;
			}
		}
	}
