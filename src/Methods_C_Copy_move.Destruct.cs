/*
 * Tears down a copy/move form. The weak link to the main form is cut, every list is cleared, every
 * control, timer, worker and shared value held hard is switched to its type's none object, and
 * every time structure is discarded. Only then does the base teardown run. The work sits in the
 * finally of an empty try, so it runs as one unconditional sequence.
 */
namespace EvviTor {
  public partial class Methods_C_Copy_move
      : Methods_C_Form_common {
    #region properties


    #endregion properties


    #region destructor

    public override void DESTRUCT() {
      try {
      }
      finally {
        // F_Main_ is a weak link, so pointing it at the none commander only detaches this form
        // from the main form.
        AL4.AL4_object.Object_assign_weak(ref
            THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander);
        THIS.F_Task.Clear();
        THIS.F_Queue.Clear();
        THIS.F_Over_problem.Clear();
        THIS.F_Merge_problem.Clear();
        THIS.F_Error.Clear();
        // Each hard field is reassigned to its type's none object, which ends this form's hold on
        // the old control and leaves the field pointing at the none object instead.
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_Label_empty, C_Label.NoneObj_C_Label);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_Timer, C_Timer.NoneObj_C_Timer);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_Label_dummy, C_Label.NoneObj_C_Label);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_Label_1, C_Label.NoneObj_C_Label);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_Timer_start, C_Timer.NoneObj_C_Timer);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_Label_dest, C_Label.NoneObj_C_Label);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_P_Progress_s, C_Paintbox.NoneObj_C_Paintbox);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_Paintbox_space, C_Paintbox.NoneObj_C_Paintbox);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_Button_cancel, C_Button.NoneObj_C_Button);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_P_Count, C_Paintbox.NoneObj_C_Paintbox);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_Paintbox_up, C_Paintbox.NoneObj_C_Paintbox);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_Label_elapsed, C_Paintbox.NoneObj_C_Paintbox);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_Button_continue, C_Button.NoneObj_C_Button);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_Button_pause, C_Button.NoneObj_C_Button);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_Button_options, C_Button.NoneObj_C_Button);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_Button_on_end, C_Button.NoneObj_C_Button);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_Details_form, C_Copy_details.NoneObj_C_Copy_details);
        // The time-stamp structures are released with Discard_struct rather than reassigned.
        THIS.F_last_scan.Discard_struct();
        THIS.F_start_time.Discard_struct();
        THIS.F_start_pause.Discard_struct();
        THIS.F_last_time_progress.Discard_struct();
        THIS.F_fire_time.Discard_struct();
        THIS.F_times.Clear();
        THIS.F_sizes.Clear();
        THIS.F_last_elapsed.Discard_struct();
        THIS.F_last_calc_time.Discard_struct();
        THIS.F_last_label_elapsed.Discard_struct();
        // The copy worker, the observer thread and the shared progress and command values are
        // released the same way as the controls.
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_copy_process, C_Copy_in_thread.NoneObj_C_Copy_in_thread);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_observer, C_Thread.NoneObj_C_Thread);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_progress_r, C_Int_value.NoneObj_C_Int_value);
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_command_t, C_Str_value.NoneObj_C_Str_value);
        THIS.F_skip_list.Clear();
        THIS.F_skip_dirs.Clear();
        THIS.F_collected_s.Clear();
        THIS.F_collected_sizes.Clear();
        THIS.F_collected_modif.Clear();
        THIS.F_collected_t.Clear();
        THIS.F_collected_for_m.Clear();
        AL4.AL4_object.Object_assign_hard(ref
            THIS.F_collected_m, C_Memory_stream_contig.
            NoneObj_C_Memory_stream_contig);
        THIS.F_d_collected.Clear();
        THIS.F_d_targets.Clear();
        THIS.F_on_end.Clear();
        THIS.F_last_auto_pause.Discard_struct();
        // The base teardown runs last, after every field declared for this form has been released.
        base.DESTRUCT();
      }
    }
    #endregion destructor
  } // end of C# class
} // end of C# namespace
