/*
 * Drives the progress display and the queue-building of a copy or move operation whose state sits
 * on the C_Copy_move object reached through THIS.hard_link. M_copy_dir takes one source folder and
 * a CRLF-separated list of target roots, and settles name clashes by the merge choice. For each
 * accepted target it calls M_create_subdir and then M_parse_directory_to_copy, which inserts one
 * queue entry per listed child with a share of the progress unit. M_size_in_queue sums the sizes
 * of queue entries not yet handled, and M_calc_elapsed uses it with timed size samples to build
 * the elapsed and time-left label text. Problems found while building the queue are stored as
 * St_problem clones in F_Merge_problem or F_Error, and are asked about at once only when
 * F_ASK_IMMEDIATELY is set.
 */
namespace EvviTor {
	using System;
	using System.Collections.Generic;
	using System.IO.Compression;
	using System.Windows.Forms;
	
	using AL4;
	
	public partial class Methods_C_Copy_move : Methods_C_Form_common {

/// <summary>
/// Builds the elapsed-time label and, when speed was just measured, a time-left estimate, then
/// repaints the label at most once a second. X_Need_process forces the long-operation indicator on;
/// otherwise it turns on only when the label text changes and more than 500 ms have passed since
/// the last indication. All timestamps and speed figures live on the C_Copy_move object, so
/// consecutive calls build on each other.
/// </summary>
public virtual void M_calc_elapsed(bool X_Need_process){
    bool P_indicate=false;
    string P_text="";
    double P_elapsed=0;
    Ref_obj P_now=C_Date_time.St_date_time.New();
    Ref_obj P_now_label=C_Date_time.St_date_time.New();
    Ref_obj P_now_calc=C_Date_time.St_date_time.New();
    double P_ratio=0;
    double P_prev_speed=0;
    double P_speed_first=0;
    double P_speed_second=0;
    bool P_measured=false;
    double P_raw_speed=0;
    double P_total_size=0;
    double P_rest=0;
    double P_smoothed=0;
    long P_step=0;
    Ref_obj P_now_shown=C_Date_time.St_date_time.New();
    Ref_obj P_now_indicate=C_Date_time.St_date_time.New();
    try {
        P_indicate=X_Need_process;
        P_text=AL4_system.Localize_str[59+C_Copy_move.First_localize_item_C_Copy_move]+" ";
        AL4_object.Object_assign_hard(ref P_now,C_Date_time.M_Now().Obj);
        P_now.Ref_dec_hard();
        // Elapsed seconds exclude paused time: 90000 ms since start with 20000 ms paused gives
        // (90000-20000)/1000 = 70 s, shown as hh:mm:ss truncated to whole seconds.
        P_elapsed=AL4_system.Safe_div(C_Date_time.M_Milliseconds_diff(P_now,((C_Copy_move)THIS.hard_link.Obj).F_start_time)-((C_Copy_move)THIS.hard_link.Obj).F_paused_time,1000.0);
        P_text+=C_Copy_move.M_seconds_to_hhmmss((long)Math.Truncate(P_elapsed));
        if (((C_Copy_move)THIS.hard_link.Obj).F_initial_queue>0) {
            AL4_object.Object_assign_hard(ref P_now_label,C_Date_time.M_Now().Obj);
            P_now_label.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref P_now_calc,C_Date_time.M_Now().Obj);
            P_now_calc.Ref_dec_hard();
            // && binds tighter than ||, so a recalculation runs when time samples exist and a
            // second has passed since the last label update, or in any case once 5 seconds have
            // passed since the last calculation.
            bool P_recalc=((C_Copy_move)THIS.hard_link.Obj).F_times.Count>0&&C_Date_time.M_Seconds_diff(P_now_label,((C_Copy_move)THIS.hard_link.Obj).F_last_label_elapsed)>=1
                ||C_Date_time.M_Milliseconds_diff(P_now_calc,((C_Copy_move)THIS.hard_link.Obj).F_last_calc_time)>=5000;
            if (P_recalc) {
                // Speeds are derived only when F_last_calc_time holds a positive date value;
                // otherwise this pass just stamps it and the begin counters below.
                if (C_Date_time.M_DT(((C_Copy_move)THIS.hard_link.Obj).F_last_calc_time)>0) {
                    P_ratio=((C_Copy_move)THIS.hard_link.Obj).F_handled_items_count;
                    // F_last_ready is the handled share of all items in percent: 30 handled with
                    // 50 queued and 20 counted in F_total_handled gives 30/70*100, about 42.9.
                    P_ratio=AL4_system.Safe_div(P_ratio,((C_Copy_move)THIS.hard_link.Obj).F_Queue.Count+((C_Copy_move)THIS.hard_link.Obj).F_total_handled);
                    ((C_Copy_move)THIS.hard_link.Obj.write).F_last_ready=P_ratio*100;
                    P_prev_speed=((C_Copy_move)THIS.hard_link.Obj).F_calc_speed;
                    // Whole-run estimate: progress percent as a fraction divided by elapsed
                    // seconds; it stays in F_calc_speed unless the windowed measurement below
                    // replaces it.
                    P_ratio=AL4_system.Safe_div(((C_Copy_move)THIS.hard_link.Obj).F_progress,100.0);
                    ((C_Copy_move)THIS.hard_link.Obj.write).F_calc_speed=AL4_system.Safe_div(P_ratio,P_elapsed);
                    THIS.Do.M_add_time_size();
                    // The windowed estimate needs at least three time samples so that two
                    // overlapping windows exist.
                    if (((C_Copy_move)THIS.hard_link.Obj).F_times.Count>2) {
                        int P_last_size=((C_Copy_move)THIS.hard_link.Obj).F_sizes.Count-1;
                        int P_last_time=((C_Copy_move)THIS.hard_link.Obj).F_times.Count-1;
                        // First window runs from sample 0 to the second-to-last sample; bytes per
                        // second are scaled by 100/F_size_queued into percent of the queued size
                        // per second.
                        P_speed_first=((C_Copy_move)THIS.hard_link.Obj).F_sizes.get_real(P_last_size-1)-((C_Copy_move)THIS.hard_link.Obj).F_sizes.get_real(0);
                        P_speed_first=AL4_system.Safe_div(P_speed_first,C_Date_time.M_Seconds_diff(((C_Copy_move)THIS.hard_link.Obj).F_times.get_obj(P_last_time-1),((C_Copy_move)THIS.hard_link.Obj).F_times.get_obj(0)));
                        P_speed_first*=AL4_system.Safe_div(100.0,((C_Copy_move)THIS.hard_link.Obj).F_size_queued);
                        // Second window is the first shifted by one sample.
                        P_speed_second=((C_Copy_move)THIS.hard_link.Obj).F_sizes.get_real(P_last_size)-((C_Copy_move)THIS.hard_link.Obj).F_sizes.get_real(1);
                        P_speed_second=AL4_system.Safe_div(P_speed_second,C_Date_time.M_Seconds_diff(((C_Copy_move)THIS.hard_link.Obj).F_times.get_obj(P_last_time),((C_Copy_move)THIS.hard_link.Obj).F_times.get_obj(1)));
                        P_speed_second*=AL4_system.Safe_div(100.0,((C_Copy_move)THIS.hard_link.Obj).F_size_queued);
                        // The two rates are averaged: 2.0 and 3.0 percent per second give 2.5.
                        P_speed_second=AL4_system.Safe_div(P_speed_second+P_speed_first,2.0);
                        P_measured =true;
                    }
                    // Too few samples or a non-positive average leave the whole-run estimate in
                    // place and mark the speed as unmeasured, which suppresses the time-left text
                    // for this call.
                    if (P_speed_second>0&&P_measured) {
                        ((C_Copy_move)THIS.hard_link.Obj.write).F_calc_speed=P_speed_second;
                    } else {
                        P_measured =false;
                    }
                    P_raw_speed=((C_Copy_move)THIS.hard_link.Obj).F_calc_speed;
                    // The new speed is blended 2:1 with the previous raw measurement, or with the
                    // speed before this pass when none is stored: old 1.0 and new 1.6 give
                    // (1.0+3.2)/3 = 1.4. F_old_speed keeps the unblended value, so smoothing does
                    // not compound over passes.
                    if (((C_Copy_move)THIS.hard_link.Obj).F_old_speed>0) {
                        ((C_Copy_move)THIS.hard_link.Obj.write).F_calc_speed=AL4_system.Safe_div(((C_Copy_move)THIS.hard_link.Obj).F_old_speed+((C_Copy_move)THIS.hard_link.Obj).F_calc_speed*2,3.0);
                    } else if (P_prev_speed>0) {
                        ((C_Copy_move)THIS.hard_link.Obj.write).F_calc_speed=AL4_system.Safe_div(P_prev_speed+((C_Copy_move)THIS.hard_link.Obj).F_calc_speed*2,3.0);
                    }
                    ((C_Copy_move)THIS.hard_link.Obj.write).F_old_speed=P_raw_speed;
                }
                // Stamped on every recalculation, including the first, so the 5-second timer
                // restarts; F_begin_handled and F_begin_bytes_handled snapshot the counters at
                // that moment.
                AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_last_calc_time,C_Date_time.M_Now().Obj);
                ((C_Copy_move)THIS.hard_link.Obj).F_last_calc_time.Ref_dec_hard();
                ((C_Copy_move)THIS.hard_link.Obj.write).F_begin_handled=((C_Copy_move)THIS.hard_link.Obj).F_handled_items_count;
                ((C_Copy_move)THIS.hard_link.Obj.write).F_begin_bytes_handled=((C_Copy_move)THIS.hard_link.Obj).F_bytes_handled;
            }
            // Total size is what remains unhandled in the queue plus what has already been
            // handled.
            P_total_size=THIS.Do.M_size_in_queue()+((C_Copy_move)THIS.hard_link.Obj).F_size_handled;
            // Time left is computed only on a pass where the windowed speed was just measured;
            // other passes show elapsed time alone.
            if (P_measured) {
                double P_done_size=((C_Copy_move)THIS.hard_link.Obj).F_sizes.get_real(((C_Copy_move)THIS.hard_link.Obj).F_sizes.Count-1);
                // The latest size sample counts as done; remaining percent over percent per second
                // gives seconds: 40 of 100 done at 2 percent per second gives (1-0.4)*100/2 = 30
                // s, then floored at zero.
                P_rest=AL4_system.Safe_div((1-AL4_system.Safe_div(P_done_size,P_total_size))*100,((C_Copy_move)THIS.hard_link.Obj).F_calc_speed);
                P_rest=C_Sorting.M_Maximum_of_two_values(P_rest,0.0);
                double P_prev_rest=((C_Copy_move)THIS.hard_link.Obj).F_prev_resta;
                // Below 90 percent progress, a jump of more than 5 seconds from the previous
                // estimate is damped to a 9:1 weighted average, and the change is capped at one
                // step: 5 seconds below 80 percent, 10 seconds from 80 to 90 percent.
                if (P_prev_rest>0&&C_Mathematics.M_abs(P_rest-P_prev_rest)>5&&((C_Copy_move)THIS.hard_link.Obj).F_progress<90) {
                    P_smoothed=AL4_system.Safe_div(P_prev_rest*9+P_rest,10.0);
                    P_step=10;
                    if (((C_Copy_move)THIS.hard_link.Obj).F_progress<80) {
                        P_step=5;
                    }
                    // A capped rise lands on the step multiple at or below previous+step: previous
                    // 123 and new 300 give 140.7, above 128, so trunc(128/5)*5 = 125.
                    if (P_smoothed>P_prev_rest+P_step) {
                        P_smoothed=(long)Math.Truncate(AL4_system.Safe_div(P_prev_rest+P_step,(double)P_step))*P_step;
                    }
                    // A capped fall lands on the step multiple at or below previous-step, never
                    // below zero: previous 123 with step 5 gives trunc(118/5)*5 = 115.
                    if (P_smoothed<P_prev_rest-P_step) {
                        P_smoothed=(long)Math.Truncate(AL4_system.Safe_div(C_Sorting.M_Maximum_of_two_values(P_prev_rest-P_step,0.0),(double)P_step))*P_step;
                    }
                    P_rest=P_smoothed;
                }
                ((C_Copy_move)THIS.hard_link.Obj.write).F_prev_resta=P_rest;
                // With under one second left only the elapsed part is shown.
                if ((long)Math.Truncate(P_rest)>0) {
                    P_text=P_text+"  "+C_Copy_move.M_time_left_approx()+" ";
                    P_text+=C_Copy_move.M_seconds_to_hhmmss((long)Math.Truncate(P_rest));
                }
            }
        }
        if ("".Equals(P_text)) {
            P_text=((C_Copy_move)THIS.hard_link.Obj).F_prev_elapsed;
        }
        AL4_object.Object_assign_hard(ref P_now_shown,C_Date_time.M_Now().Obj);
        P_now_shown.Ref_dec_hard();
        // The label changes only for new text and at most once a second, timed by
        // F_last_label_elapsed, which also feeds the recalculation test above.
        if (!P_text.Equals("")&&!((C_Copy_move)THIS.hard_link.Obj).F_Label_elapsed_text.Equals(P_text)&&C_Date_time.M_Seconds_diff(P_now_shown,((C_Copy_move)THIS.hard_link.Obj).F_last_label_elapsed)>=1) {
            AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_last_label_elapsed,C_Date_time.M_Now().Obj);
            ((C_Copy_move)THIS.hard_link.Obj).F_last_label_elapsed.Ref_dec_hard();
            ((C_Copy_move)THIS.hard_link.Obj.write).F_Label_elapsed_text=P_text;
            ((C_Paintbox)((C_Copy_move)THIS.hard_link.Obj).F_Label_elapsed.Obj).Do.M_Invalidate_all();
            AL4_object.Object_assign_hard(ref P_now_indicate,C_Date_time.M_Now().Obj);
            P_now_indicate.Ref_dec_hard();
            // On a label change the indicator is raised only if more than 500 ms passed since the
            // last indication.
            if (C_Date_time.M_Milliseconds_diff(P_now_indicate,((C_Copy_move)THIS.hard_link.Obj).F_last_elapsed)>500) {
                P_indicate =true;
            }
            ((C_Copy_move)THIS.hard_link.Obj.write).F_prev_elapsed=P_text;
        }
        ((C_Long_operation)THIS.Do.M_Long_operation().Obj).Do.M_Indicate(P_indicate);
        if (P_indicate) {
            AL4_object.Object_assign_hard(ref ((C_Copy_move)THIS.hard_link.Obj.write).F_last_elapsed,C_Date_time.M_Now().Obj);
            ((C_Copy_move)THIS.hard_link.Obj).F_last_elapsed.Ref_dec_hard();
        }
    } finally {
        // The five local date objects are released even when a call above throws.
        P_now.Discard_struct();
        P_now_label.Discard_struct();
        P_now_calc.Discard_struct();
        P_now_shown.Discard_struct();
        P_now_indicate.Discard_struct();
    }
}

/// <summary>
/// Sums f_Size over queue entries whose f_Handled is false; an empty queue gives 0. Folder entries
/// queued by M_parse_directory_to_copy get no size assigned there.
/// </summary>
public virtual double M_size_in_queue(){
double X_return_value = 0;
    long X_copy_loop=0;
    long P_count=((C_Copy_move)THIS.hard_link.Obj).F_Queue.Count;
    for (X_copy_loop=0; X_copy_loop<P_count; X_copy_loop++) {
        C_Copy_move.St_copy_move_op P_op=(C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)X_copy_loop).Obj;
        if (!P_op.f_Handled) {
            X_return_value+=P_op.f_Size;
        }
    }
    return X_return_value;
    
}

/// <summary>
/// Queues the copy of folder X_source into each target root listed in X_target. X_merge_a decides
/// what happens when a folder of the same name already exists in a target. X_unit is the progress
/// share for the whole folder, split evenly between targets, and X_Insert_index is where its
/// children enter the queue.
/// </summary>
public virtual void M_copy_dir(string X_source,long X_Insert_index,string X_target,double X_unit,string X_merge_a){
    string P_index="";
    DynAStr P_paths=new DynAStr();
    long X_L_Size=0;
    bool X_asked=false;
    string P_target="";
    
    Ref_obj X_handler=C_File_path.St_file_detail.New();
    
    Ref_obj X_Problem=C_Copy_move.St_problem.New();
    
    Ref_obj X_attrib_d=C_File_path.St_file_detail.New();
    
    string X_attrib_str="";
    
    try {
        try {
    // P_index is the source folder's own name, taken after dropping a trailing separator.
    P_index=C_File_path.M_Extract_file_name(C_String_functions.M_Remove_ending(X_source,C_String_functions.M_Path_sep()));
    P_paths.Delete_range(0, 2147483647);
    // Targets are the trimmed X_target split on CRLF; their count, X_L_Size, divides X_unit
    // between them.
    C_String_functions.M_Split(P_paths,C_String_functions.M_Trim(X_target),"\r\n");
    X_L_Size=P_paths.Count;
    X_asked =true;
    {
        long list_count = P_paths.Count;
        for (int i_list = 0; i_list < list_count; i_list = i_list+1) {
            P_target=P_paths.get_str(i_list);
            P_target=C_String_functions.M_Trailing_slash(P_target);
            // When the target folder is the source itself a unique name is made instead of asking.
            // P_index is not reset per target, so the new name also applies to later targets.
            if (C_File_path.M_Directory_exists(P_target+P_index)&&C_String_functions.M_Trailing_slash(P_target+P_index).Equals(C_String_functions.M_Trailing_slash(X_source))) {
                P_index=C_File_path.M_Extract_file_name(C_Copy_move.M_make_unique_name(P_target+P_index));
            } else if (C_File_path.M_Directory_exists(P_target+P_index)) {
                int P_choice;
                // Any other X_merge_a string maps to -1, which falls to the default branch and
                // proceeds like MERGE.
                switch (X_merge_a) {
                    case "MERGE":
                        P_choice=0;
                        break;
                    case "SKIP":
                        P_choice=1;
                        break;
                    case "CANCEL":
                        P_choice=2;
                        break;
                    case "RenameSource":
                        P_choice=3;
                        break;
                    case "":
                        P_choice=4;
                        break;
                    default:
                        P_choice=-1;
                        break;
                }//switch
                switch (P_choice) {
                    // Merge goes on to M_create_subdir and copies into the existing folder.
                    case 0:
                        break;
                    case 1:
                        // Skip leaves only this target out, and the remaining targets are still
                        // processed.
                        continue;
                    // Cancel sets F_Cancelled and leaves at once, so later targets are not
                    // processed; the finally block still releases the locals.
                    case 2:
                        ((C_Copy_move)THIS.hard_link.Obj.write).F_Cancelled =true;
                        return;
                    // The name from M_rename_copying_file becomes P_index for this and later
                    // targets.
                    case 3:
                        P_index=C_String_functions.M_Remove_ending(C_Copy_move.M_rename_copying_file(P_target+P_index),C_String_functions.M_Path_sep());
                        P_index=C_File_path.M_Extract_file_name(P_index);
                        break;
                    // No decision given: a kind 2 merge problem is recorded with the source's
                    // modified time and this target's share of X_unit, and the target is skipped
                    // for now so the choice can be made from F_Merge_problem. X_asked is set true
                    // above, so the problem is always recorded.
                    case 4:
                        if (X_asked) {
                            AL4_object.Object_assign_hard(ref X_Problem,C_Copy_move.St_problem.New().Obj);
                            AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)X_Problem.Obj.write).f_Pair,C_Copy_move.St_copy_move_op.New().Obj);
                            ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)X_Problem.Obj).f_Pair.Obj.write).f_Source=X_source;
                            ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)X_Problem.Obj).f_Pair.Obj.write).f_Dest=P_target;
                            ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)X_Problem.Obj).f_Pair.Obj.write).f_Unit=AL4_system.Safe_div(X_unit,X_L_Size);
                            AL4_object.Object_assign_hard(ref X_handler,C_File_path.M_File_detail(X_source).Obj);
                            X_handler.Ref_dec_hard();
                            AL4_object.Object_assign_hard(ref ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)X_Problem.Obj).f_Pair.Obj.write).f_Modified,C_Date_time.M_Date_time(((C_File_path.St_file_detail)X_handler.Obj).f_Modified).Obj);
                            ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)X_Problem.Obj).f_Pair.Obj).f_Modified.Ref_dec_hard();
                            ((C_Copy_move.St_problem)X_Problem.Obj.write).f_Descr=AL4_system.Localize_str[62+C_Copy_move.First_localize_item_C_Copy_move];
                            ((C_Copy_move.St_problem)X_Problem.Obj.write).f_Kind=2;
                            ((C_Copy_move)THIS.hard_link.Obj.write).F_Merge_problem.Add(((Structure_any)X_Problem.Obj).Clone());
                        }
                        // With F_ASK_IMMEDIATELY the pending questions are handled right away
                        // through M_do_asks.
                        if (X_asked&&((C_Copy_move)THIS.hard_link.Obj).F_ASK_IMMEDIATELY) {
                            THIS.Do.M_do_asks();
                        }
                        continue;
                    default:
                        break;
                }//switch
            }
            // Only a folder that exists after M_create_subdir gets attributes and children; a
            // failure has already been recorded as a problem there.
            if (THIS.Do.M_create_subdir(P_target,P_index,X_source,X_target,X_unit)) {
                AL4_object.Object_assign_hard(ref X_attrib_d,C_File_path.M_File_detail(X_source).Obj);
                X_attrib_d.Ref_dec_hard();
                // Bits 2 and 4 are the Windows hidden and system attributes, copied to the new
                // folder as H and S. X_attrib_str is not cleared between targets.
                if ((((C_File_path.St_file_detail)X_attrib_d.Obj).f_Attrib&2L)!=0) {
                    X_attrib_str="H";
                }
                if ((((C_File_path.St_file_detail)X_attrib_d.Obj).f_Attrib&4L)!=0) {
                    X_attrib_str=X_attrib_str+"S";
                }
                if (!"".Equals(X_attrib_str)) {
                    C_File_path.M_Set_file_attr(P_target+P_index,X_attrib_str);
                }
                // Children are queued under the new folder path, with X_L_Size as the number of
                // targets sharing X_unit.
                THIS.Do.M_parse_directory_to_copy(X_source,P_target+C_String_functions.M_Trailing_slash(P_index),X_unit,X_L_Size,X_Insert_index);
            }
        }//for
    }
        } catch (OutOfMemoryException P_error) {
            AL4_system.Any_exception(P_error);
            // Out of memory is reported, then rethrown when Recursion_counter is above one;
            // otherwise this call just ends.
            if (AL4_system.Recursion_counter>1) {
                throw;
            }
            return;
        }
    } finally {
        P_paths.Clear();
        X_handler.Discard_struct();
        X_Problem.Discard_struct();
        X_attrib_d.Discard_struct();
    }
    
}

/// <summary>
/// Provides folder X_t+X_dir for X_source and returns true when it exists afterwards. Otherwise it
/// records a kind 1 problem in F_Error, with X_unit split by the number of CRLF lines in X_Target,
/// and returns false.
/// </summary>
public virtual bool M_create_subdir(string X_t,string X_dir,string X_source,string X_Target,double X_unit){
bool X_return_value = false;
    DynAStr P_known_dir=new DynAStr();
    long X_L_Size=0;
    
    Ref_obj X_Problem=C_Copy_move.St_problem.New();
    
    try {
    C_Errors.M_Clear_errors();
    C_Copy_move.M_Provide_dir(X_t+X_dir,X_source);
    if (!C_File_path.M_Directory_exists(X_t+X_dir)) {
        P_known_dir.Delete_range(0, 2147483647);
        C_String_functions.M_Split(P_known_dir,X_Target,"\r\n");
        X_L_Size=P_known_dir.Count;
        AL4_object.Object_assign_hard(ref X_Problem,C_Copy_move.St_problem.New().Obj);
        AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)X_Problem.Obj.write).f_Pair,C_Copy_move.St_copy_move_op.New().Obj);
        ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)X_Problem.Obj).f_Pair.Obj.write).f_Source=X_source;
        ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)X_Problem.Obj).f_Pair.Obj.write).f_Dest=X_t;
        ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)X_Problem.Obj).f_Pair.Obj.write).f_Unit=AL4_system.Safe_div(X_unit,X_L_Size);
        C_Copy_move.St_problem P_problem=(C_Copy_move.St_problem)X_Problem.Obj.write;
        // When X_t has a last name component the description names the full new folder; otherwise
        // it names only X_t.
        bool X_bslash=!"".Equals(C_File_path.M_Extract_file_name(C_String_functions.M_Remove_ending(X_t,C_String_functions.M_Path_sep())));
        if (X_bslash) {
            P_problem.f_Descr=AL4_system.Localize_str[63+C_Copy_move.First_localize_item_C_Copy_move]+" ["+X_t+X_dir+"]";
        } else {
            P_problem.f_Descr=AL4_system.Localize_str[64+C_Copy_move.First_localize_item_C_Copy_move]+" ["+X_t+"]";
        }
        ((C_Copy_move.St_problem)X_Problem.Obj.write).f_Kind=1;
        ((C_Copy_move.St_problem)X_Problem.Obj.write).f_Path=X_t+X_dir;
        ((C_Copy_move)THIS.hard_link.Obj.write).F_Error.Add(((Structure_any)X_Problem.Obj).Clone());
        if (((C_Copy_move)THIS.hard_link.Obj).F_ASK_IMMEDIATELY) {
            THIS.Do.M_do_asks();
        }
    } else {
        X_return_value =true;
    }
    } catch (OutOfMemoryException P_error) {
        AL4_system.Any_exception(P_error);
        if (AL4_system.Recursion_counter>1) {
            throw;
        }
        // An out-of-memory failure that is not rethrown counts as not created, so M_copy_dir skips
        // that folder.
        X_return_value =false;
    } finally {
        P_known_dir.Clear();
        X_Problem.Discard_struct();
    }
    return X_return_value;
    
}

/// <summary>
/// Lists X_source, sorts the entries and inserts one nested copy operation per entry into F_Queue,
/// starting at X_Insert_pos and keeping sorted order. X_dest is the folder the entries go into;
/// X_list_size is the number of targets sharing X_unit.
/// </summary>
public virtual void M_parse_directory_to_copy(string X_source,string X_dest,double X_unit,long X_list_size,long X_Insert_pos){
List<ArrayAny> X_temp_lists=ArrayAny.allocate_list_temps();
    long P_new_position=0;
    
    DynAStr P_contents=new DynAStr();
    
    double X_L_Size=0;
    
    string P_entry="";
    
    Ref_obj X_File_detail=C_File_path.St_file_detail.New();
    
    Ref_obj X_copy_op=C_Copy_move.St_copy_move_op.New();
    
    try {
        try {
    P_new_position=X_Insert_pos;
    // With F_only_parse_dir the entries are appended at the end of the queue instead.
    if (((C_Copy_move)THIS.hard_link.Obj).F_only_parse_dir) {
        P_new_position=((C_Copy_move)THIS.hard_link.Obj).F_Queue.Count;
    }
    P_contents.Delete_range(0, 2147483647);
    C_File_path.M_Get_cat(P_contents,X_source);
    if (P_contents.Count!=0) {
        ((C_Copy_move)THIS.hard_link.Obj.write).F_handled_amount=((C_Copy_move)THIS.hard_link.Obj).F_handled_amount-AL4_system.Safe_div(X_unit,X_list_size);
        // For the first single-folder copy with one target, F_initial_queue becomes the entry
        // count and each entry gets the full X_unit.
        if (((C_Copy_move)THIS.hard_link.Obj).F_single_dir&&X_list_size==1) {
            ((C_Copy_move)THIS.hard_link.Obj.write).F_single_dir =false;
            ((C_Copy_move)THIS.hard_link.Obj.write).F_initial_queue=P_contents.Count;
            X_L_Size=1;
        } else {
            // Otherwise the share is spread over targets and entries: X_unit 1, 2 targets and 4
            // entries give 1/8 each, 1/2 in total for this target.
            X_L_Size=X_list_size*P_contents.Count;
        }
        // The sort works on the entry list through temp lists that are released in the finally
        // block.
        C_Sorting.M_Sort_str(FixAStr.new_FixAStr(X_temp_lists,P_contents, 0, P_contents.Count - 1));
        long list_count = P_contents.Count;
        for (int i_list = 0; i_list < list_count; i_list = i_list+1) {
            P_entry=P_contents.get_str(i_list);
            AL4_object.Object_assign_hard(ref X_File_detail,C_File_path.M_File_detail(C_String_functions.M_Trailing_slash(X_source)+P_entry).Obj);
            X_File_detail.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref X_copy_op,C_Copy_move.St_copy_move_op.New().Obj);
            ((C_Copy_move.St_copy_move_op)X_copy_op.Obj.write).f_Source=C_String_functions.M_Trailing_slash(X_source)+P_entry;
            ((C_Copy_move.St_copy_move_op)X_copy_op.Obj.write).f_Dest=X_dest;
            ((C_Copy_move.St_copy_move_op)X_copy_op.Obj.write).f_Unit=AL4_system.Safe_div(X_unit,X_L_Size);
            ((C_Copy_move.St_copy_move_op)X_copy_op.Obj.write).f_Nested =true;
            AL4_object.Object_assign_hard(ref ((C_Copy_move.St_copy_move_op)X_copy_op.Obj.write).f_Modified,C_Date_time.M_Date_time(((C_File_path.St_file_detail)X_File_detail.Obj).f_Modified).Obj);
            ((C_Copy_move.St_copy_move_op)X_copy_op.Obj).f_Modified.Ref_dec_hard();
            ((C_Copy_move)THIS.hard_link.Obj).F_Queue.Insert((int)P_new_position,((Structure_any)X_copy_op.Obj).Clone());
            // Entries ending in the path separator are folders and get no size; files take the
            // size from their file detail.
            if (!C_String_functions.M_Ending(P_entry,C_String_functions.M_Path_sep())) {
                ((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.hard_link.Obj).F_Queue.get_obj((int)P_new_position).Obj.write).f_Size=((C_File_path.St_file_detail)X_File_detail.Obj).f_Size;
            }
            // Advancing the position keeps the sorted entries in order behind one another.
            P_new_position+=1;
        }//for
    }
        } catch (OutOfMemoryException P_error) {
            AL4_system.Any_exception(P_error);
            if (AL4_system.Recursion_counter>1) {
                throw;
            }
            return;
        }
    } finally {
        // Locals and temp lists are released here, also after an exception.
        P_contents.Clear();
        X_File_detail.Discard_struct();
        X_copy_op.Discard_struct();
        ArrayAny.release_temp_lists(X_temp_lists);
    }
    
}

} // class Methods_C_Copy_move

} // namespace EvviTor
