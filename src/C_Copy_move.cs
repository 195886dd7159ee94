/*
 * Keeps the whole state of a copy or move run as fields that the AL4 runtime reaches by index
 * after those of C_Form_common: the queue of single operations, tasks grouping them, problems
 * found, flags, counters, sizes and times. New fills plain values first, then gives links the NONE
 * objects of their classes and time fields fresh St_date_time, so those classes' init_class
 * methods must run first. Static helpers pick free names, make target folders, read sizes, find
 * disks and shares, and match patterns. Nested structures hold one operation, one task and one
 * problem.
 */
using System;
using System.IO;
using AL4;

namespace EvviTor
{
  /// <summary>
  /// The copy/move window and its engine: the queue of operations, the tasks, the problems
  /// asked about, pause and cancel, speed and time left. Behaviour is in Methods_C_Copy_move.
  /// </summary>
  public class C_Copy_move : C_Form_common
  {
    /// <summary>
    /// Base of this class's strings in AL4_system.Localize_str: M_copying_t reads entry 82 + 240 =
    /// 322, M_moving_t 323 and M_time_left_approx 324.
    /// </summary>
    public static int First_localize_item_C_Copy_move = 240;
    public static C_Copy_move NoneObj_C_Copy_move;
    public static C_Copy_move DummyObj_C_Copy_move;
    /// <summary>
    /// One empty string, hiding the base DATA. It is own field 103 in the RTTI numbering, after
    /// last_auto_pause.
    /// </summary>
    public static new FixAStr DATA = new FixAStr(new string[] { "" });

    /// <summary>The main window; a weak link.</summary>
    public Ref_obj F_Main_;
    /// <summary>"COPY", "MOVE" or "RENAME" (the journal's operation names).</summary>
    public string F_Operation = "";
    /// <summary>Every file and folder to copy or move, in order.</summary>
    public DynAObjHard F_Queue;
    /// <summary>The tasks queued, each with its own operations.</summary>
    public DynAObjHard F_Task;
    /// <summary>Problems met while working, asked about at the end or at once.</summary>
    public DynAObjHard F_Error;
    /// <summary>Targets that exist already, asked about before copying.</summary>
    public DynAObjHard F_Over_problem;
    /// <summary>Folders that exist already in the target.</summary>
    public DynAObjHard F_Merge_problem;
    /// <summary>
    /// These flags, and the counters and texts below, start false, 0 or "" from their declarations.
    /// Do_init_fields_simple sets the same values again, so an object from New_nofields matches one
    /// from New on every plain own field.
    /// </summary>
    public bool F_Paused = false;
    public bool F_Start_paused = false;
    public bool F_Cancelled = false;
    public bool F_Stopping = false;
    public bool F_ignore_cancel = false;
    /// <summary>Problems are asked about as they come, not at the end.</summary>
    public bool F_ASK_IMMEDIATELY = false;
    public bool F_IGNORE_STARTED = false;
    /// <summary>The answer given for all the overwrite problems, "" until one is given.</summary>
    public string F_Overwrite = "";
    public bool F_Overwrite_all = false;
    public string F_Merge = "";
    public string F_Last_answer_over = "";
    /// <summary>The automatic pause chosen from the menu: "" or work+pause minutes such as "20+5".</summary>
    public string F_Auto_pause = "";
    public bool F_Skip_temp_files = false;
    public bool F_Shorten_long = false;
    public bool F_Silent_total = false;
    public bool F_single_dir = false;
    public bool F_only_parse_dir = false;
    public bool F_comparing = false;
    public bool F_copying_via_stream = false;
    public bool F_made_visible = false;
    public bool F_handling_tick = false;
    public string F_Current_long_file = "";
    public double F_current_file_size = 0.0;
    public double F_Progress_value_s = 0.0;
    public long F_progress = 0;
    public long F_total_progress = 0;
    public long F_total_progress_prev = 0;
    public long F_Progress_count = 0;
    public long F_skept_count = 0;
    public long F_total_queued = 0;
    public double F_size_queued = 0.0;
    public long F_items_count = 0;
    public long F_total_count = 0;
    public long F_handled_items_count = 0;
    public long F_begin_handled = 0;
    public double F_handled_amount = 0.0;
    public long F_total_handled = 0;
    public double F_size_handled = 0.0;
    public double F_bytes_handled = 0.0;
    public double F_begin_bytes_handled = 0.0;
    public long F_item_index = 0;
    public long F_initial_queue = 0;
    public double F_calc_speed = 0.0;
    public double F_old_speed = 0.0;
    public double F_paused_time = 0.0;
    public double F_last_ready = 0.0;
    public double F_prev_resta = 0.0;
    public string F_prev_elapsed = "";
    public string F_Count_text = "";
    public string F_Source_text = "";
    public string F_Dest_text = "";
    public string F_Label_elapsed_text = "";
    /// <summary>What runs when the queue is done: a program and its parameters, or "BELL".</summary>
    public DynAStr F_on_end;
    /// <summary>Upper-case name patterns of temporary files not to copy.</summary>
    public DynAStr F_skip_list;
    public DynAStr F_skip_dirs;
    public bool F_skip_dirs_changed = false;
    /// <summary>
    /// F_collected_s, F_collected_t, F_collected_sizes, F_collected_modif and F_collected_for_m are
    /// five separate arrays of strings, whole numbers, reals and flags. Each starts empty, and the
    /// RTTI reports each with its own Count.
    /// </summary>
    public DynAStr F_collected_s;
    public DynAStr F_collected_t;
    public DynAInt F_collected_sizes;
    public DynAReal F_collected_modif;
    public DynABool F_collected_for_m;
    public Ref_obj F_collected_m;
    public DynAStr F_d_collected;
    public DynAStr F_d_targets;
    /// <summary>
    /// An array of date-time structures, built with the NONE St_date_time link like the other
    /// object arrays. F_sizes beside it is a plain array of reals.
    /// </summary>
    public DynAObjHard F_times;
    public DynAReal F_sizes;
    /// <summary>
    /// Every link from here to F_Button_on_end is null until Do_init_fields_not_simple sets it, and
    /// New_nofields never does.
    /// </summary>
    public Ref_obj F_copy_process;
    public Ref_obj F_observer;
    public Ref_obj F_progress_r;
    public Ref_obj F_command_t;
    public Ref_obj F_Details_form;
    public Ref_obj F_Timer;
    public Ref_obj F_Timer_start;
    public Ref_obj F_Label_1;
    public Ref_obj F_Label_dest;
    public Ref_obj F_Label_empty;
    public Ref_obj F_Label_dummy;
    public Ref_obj F_Label_elapsed;
    public Ref_obj F_P_Count;
    public Ref_obj F_P_Progress_s;
    public Ref_obj F_Paintbox_space;
    public Ref_obj F_Paintbox_up;
    public Ref_obj F_Button_pause;
    public Ref_obj F_Button_continue;
    public Ref_obj F_Button_cancel;
    public Ref_obj F_Button_options;
    public Ref_obj F_Button_on_end;
    public Ref_obj F_fire_time;
    public Ref_obj F_start_time;
    public Ref_obj F_start_pause;
    public Ref_obj F_last_scan;
    public Ref_obj F_last_time_progress;
    public Ref_obj F_last_elapsed;
    public Ref_obj F_last_calc_time;
    public Ref_obj F_last_label_elapsed;
    public Ref_obj F_last_auto_pause;

    public override int RTTI_object_type() { return 20; } // Type = "C_Copy_move"

    /// <summary>
    /// The base class's fields come first, under their own indexes; this class's 103 fields and its
    /// DATA follow them, in declaration order. Every RTTI_ method below uses that one numbering.
    /// </summary>
    public override int RTTI_object_field_count() { return base.RTTI_object_field_count() + 104; }

    public override string RTTI_object_field_name(int index)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_field_name(index);
      switch (own)
      {
        case 0: return "Main_";
        case 1: return "Operation";
        case 2: return "Queue";
        case 3: return "Task";
        case 4: return "Error";
        case 5: return "Over_problem";
        case 6: return "Merge_problem";
        case 7: return "Paused";
        case 8: return "Start_paused";
        case 9: return "Cancelled";
        case 10: return "Stopping";
        case 11: return "ignore_cancel";
        case 12: return "ASK_IMMEDIATELY";
        case 13: return "IGNORE_STARTED";
        case 14: return "Overwrite";
        case 15: return "Overwrite_all";
        case 16: return "Merge";
        case 17: return "Last_answer_over";
        case 18: return "Auto_pause";
        case 19: return "Skip_temp_files";
        case 20: return "Shorten_long";
        case 21: return "Silent_total";
        case 22: return "single_dir";
        case 23: return "only_parse_dir";
        case 24: return "comparing";
        case 25: return "copying_via_stream";
        case 26: return "made_visible";
        case 27: return "handling_tick";
        case 28: return "Current_long_file";
        case 29: return "current_file_size";
        case 30: return "Progress_value_s";
        case 31: return "progress";
        case 32: return "total_progress";
        case 33: return "total_progress_prev";
        case 34: return "Progress_count";
        case 35: return "skept_count";
        case 36: return "total_queued";
        case 37: return "size_queued";
        case 38: return "items_count";
        case 39: return "total_count";
        case 40: return "handled_items_count";
        case 41: return "begin_handled";
        case 42: return "handled_amount";
        case 43: return "total_handled";
        case 44: return "size_handled";
        case 45: return "bytes_handled";
        case 46: return "begin_bytes_handled";
        case 47: return "item_index";
        case 48: return "initial_queue";
        case 49: return "calc_speed";
        case 50: return "old_speed";
        case 51: return "paused_time";
        case 52: return "last_ready";
        case 53: return "prev_resta";
        case 54: return "prev_elapsed";
        case 55: return "Count_text";
        case 56: return "Source_text";
        case 57: return "Dest_text";
        case 58: return "Label_elapsed_text";
        case 59: return "on_end";
        case 60: return "skip_list";
        case 61: return "skip_dirs";
        case 62: return "skip_dirs_changed";
        case 63: return "collected_s";
        case 64: return "collected_t";
        case 65: return "collected_sizes";
        case 66: return "collected_modif";
        case 67: return "collected_for_m";
        case 68: return "collected_m";
        case 69: return "d_collected";
        case 70: return "d_targets";
        case 71: return "times";
        case 72: return "sizes";
        case 73: return "copy_process";
        case 74: return "observer";
        case 75: return "progress_r";
        case 76: return "command_t";
        case 77: return "Details_form";
        case 78: return "Timer";
        case 79: return "Timer_start";
        case 80: return "Label_1";
        case 81: return "Label_dest";
        case 82: return "Label_empty";
        case 83: return "Label_dummy";
        case 84: return "Label_elapsed";
        case 85: return "P_Count";
        case 86: return "P_Progress_s";
        case 87: return "Paintbox_space";
        case 88: return "Paintbox_up";
        case 89: return "Button_pause";
        case 90: return "Button_continue";
        case 91: return "Button_cancel";
        case 92: return "Button_options";
        case 93: return "Button_on_end";
        case 94: return "fire_time";
        case 95: return "start_time";
        case 96: return "start_pause";
        case 97: return "last_scan";
        case 98: return "last_time_progress";
        case 99: return "last_elapsed";
        case 100: return "last_calc_time";
        case 101: return "last_label_elapsed";
        case 102: return "last_auto_pause";
        case 103: return "DATA";
      }
      return "";
    }

    public override int RTTI_object_info_field(int index, int What)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_info_field(index, What);
      switch (own)
      {
        case 0: switch (What) { case 0: return 6; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Main_
        case 1: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Operation
        // These Count reads use arrays that only Do_init_fields_not_simple creates. On an object
        // made by New_nofields they are null.
        case 2: switch (What) { case 0: return 19; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Queue.Count; } break; // Queue
        case 3: switch (What) { case 0: return 19; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Task.Count; } break; // Task
        case 4: switch (What) { case 0: return 19; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Error.Count; } break; // Error
        case 5: switch (What) { case 0: return 19; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Over_problem.Count; } break; // Over_problem
        case 6: switch (What) { case 0: return 19; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Merge_problem.Count; } break; // Merge_problem
        case 7: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Paused
        case 8: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Start_paused
        case 9: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Cancelled
        case 10: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Stopping
        case 11: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // ignore_cancel
        case 12: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // ASK_IMMEDIATELY
        case 13: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // IGNORE_STARTED
        case 14: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Overwrite
        case 15: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Overwrite_all
        case 16: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Merge
        case 17: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Last_answer_over
        case 18: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Auto_pause
        case 19: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Skip_temp_files
        case 20: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Shorten_long
        case 21: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Silent_total
        case 22: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // single_dir
        case 23: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // only_parse_dir
        case 24: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // comparing
        case 25: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // copying_via_stream
        case 26: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // made_visible
        case 27: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // handling_tick
        case 28: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Current_long_file
        case 29: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // current_file_size
        case 30: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Progress_value_s
        case 31: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // progress
        case 32: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // total_progress
        case 33: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // total_progress_prev
        case 34: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Progress_count
        case 35: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // skept_count
        case 36: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // total_queued
        case 37: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // size_queued
        case 38: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // items_count
        case 39: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // total_count
        case 40: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // handled_items_count
        case 41: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // begin_handled
        case 42: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // handled_amount
        case 43: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // total_handled
        case 44: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // size_handled
        case 45: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // bytes_handled
        case 46: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // begin_bytes_handled
        case 47: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // item_index
        case 48: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // initial_queue
        case 49: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // calc_speed
        case 50: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // old_speed
        case 51: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // paused_time
        case 52: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_ready
        case 53: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // prev_resta
        case 54: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // prev_elapsed
        case 55: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Count_text
        case 56: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Source_text
        case 57: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Dest_text
        case 58: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_elapsed_text
        case 59: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_on_end.Count; } break; // on_end
        case 60: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_skip_list.Count; } break; // skip_list
        case 61: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_skip_dirs.Count; } break; // skip_dirs
        case 62: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // skip_dirs_changed
        case 63: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_collected_s.Count; } break; // collected_s
        case 64: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_collected_t.Count; } break; // collected_t
        case 65: switch (What) { case 0: return 3; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_collected_sizes.Count; } break; // collected_sizes
        case 66: switch (What) { case 0: return 4; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_collected_modif.Count; } break; // collected_modif
        case 67: switch (What) { case 0: return 179; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_collected_for_m.Count; } break; // collected_for_m
        // collected_m is a single link among the array fields, so its What 1 and What 4 are 0.
        case 68: switch (What) { case 0: return 105; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // collected_m
        case 69: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_d_collected.Count; } break; // d_collected
        case 70: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_d_targets.Count; } break; // d_targets
        case 71: switch (What) { case 0: return 221; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_times.Count; } break; // times
        case 72: switch (What) { case 0: return 4; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_sizes.Count; } break; // sizes
        case 73: switch (What) { case 0: return 115; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // copy_process
        case 74: switch (What) { case 0: return 116; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // observer
        case 75: switch (What) { case 0: return 117; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // progress_r
        case 76: switch (What) { case 0: return 118; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // command_t
        case 77: switch (What) { case 0: return 121; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Details_form
        case 78: switch (What) { case 0: return 93; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Timer
        case 79: switch (What) { case 0: return 93; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Timer_start
        case 80: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_1
        case 81: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_dest
        case 82: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_empty
        case 83: switch (What) { case 0: return 76; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_dummy
        // Label_elapsed shares its What 0 answer with the paintbox fields after it, and
        // Do_init_fields_not_simple starts it at the NONE C_Paintbox, not at a C_Label.
        case 84: switch (What) { case 0: return 85; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Label_elapsed
        case 85: switch (What) { case 0: return 85; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // P_Count
        case 86: switch (What) { case 0: return 85; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // P_Progress_s
        case 87: switch (What) { case 0: return 85; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Paintbox_space
        case 88: switch (What) { case 0: return 85; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Paintbox_up
        case 89: switch (What) { case 0: return 77; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Button_pause
        case 90: switch (What) { case 0: return 77; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Button_continue
        case 91: switch (What) { case 0: return 77; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Button_cancel
        case 92: switch (What) { case 0: return 77; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Button_options
        case 93: switch (What) { case 0: return 77; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Button_on_end
        case 94: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // fire_time
        case 95: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // start_time
        case 96: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // start_pause
        case 97: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_scan
        case 98: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_time_progress
        case 99: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_elapsed
        case 100: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_calc_time
        case 101: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_label_elapsed
        case 102: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_auto_pause
        // DATA differs from the other array fields only in What 2, which is 1; its What 4 is
        // DATA.Count.
        case 103: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; // DATA
      }
      return 0;
    }

    public override string RTTI_object_get_string(int index, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_get_string(index, Index_in_array);
      switch (own)
      {
        case 1: return F_Operation;
        case 14: return F_Overwrite;
        case 16: return F_Merge;
        case 17: return F_Last_answer_over;
        case 18: return F_Auto_pause;
        case 28: return F_Current_long_file;
        case 54: return F_prev_elapsed;
        case 55: return F_Count_text;
        case 56: return F_Source_text;
        case 57: return F_Dest_text;
        case 58: return F_Label_elapsed_text;
      }
      return "";
    }

    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_set_bool(index, Value, Index_in_array);
      switch (own)
      {
        case 7: this.F_Paused = Value; return true;
        case 8: this.F_Start_paused = Value; return true;
        case 9: this.F_Cancelled = Value; return true;
        case 10: this.F_Stopping = Value; return true;
        case 11: this.F_ignore_cancel = Value; return true;
        case 12: this.F_ASK_IMMEDIATELY = Value; return true;
        case 13: this.F_IGNORE_STARTED = Value; return true;
        case 15: this.F_Overwrite_all = Value; return true;
        case 19: this.F_Skip_temp_files = Value; return true;
        case 20: this.F_Shorten_long = Value; return true;
        case 21: this.F_Silent_total = Value; return true;
        case 22: this.F_single_dir = Value; return true;
        case 23: this.F_only_parse_dir = Value; return true;
        case 24: this.F_comparing = Value; return true;
        case 25: this.F_copying_via_stream = Value; return true;
        case 26: this.F_made_visible = Value; return true;
        case 27: this.F_handling_tick = Value; return true;
        case 62: this.F_skip_dirs_changed = Value; return true;
      }
      return false;
    }

    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_set_int(index, Value, Index_in_array);
      switch (own)
      {
        case 31: this.F_progress = Value; return true;
        case 32: this.F_total_progress = Value; return true;
        case 33: this.F_total_progress_prev = Value; return true;
        case 34: this.F_Progress_count = Value; return true;
        case 35: this.F_skept_count = Value; return true;
        case 36: this.F_total_queued = Value; return true;
        case 38: this.F_items_count = Value; return true;
        case 39: this.F_total_count = Value; return true;
        case 40: this.F_handled_items_count = Value; return true;
        case 41: this.F_begin_handled = Value; return true;
        case 43: this.F_total_handled = Value; return true;
        case 47: this.F_item_index = Value; return true;
        case 48: this.F_initial_queue = Value; return true;
      }
      return false;
    }

    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_set_real(index, Value, Index_in_array);
      switch (own)
      {
        case 29: this.F_current_file_size = Value; return true;
        case 30: this.F_Progress_value_s = Value; return true;
        case 37: this.F_size_queued = Value; return true;
        case 42: this.F_handled_amount = Value; return true;
        case 44: this.F_size_handled = Value; return true;
        case 45: this.F_bytes_handled = Value; return true;
        case 46: this.F_begin_bytes_handled = Value; return true;
        case 49: this.F_calc_speed = Value; return true;
        case 50: this.F_old_speed = Value; return true;
        case 51: this.F_paused_time = Value; return true;
        case 52: this.F_last_ready = Value; return true;
        case 53: this.F_prev_resta = Value; return true;
      }
      return false;
    }

    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_set_string(index, Value, Index_in_array);
      switch (own)
      {
        case 1: this.F_Operation = Value; return true;
        case 14: this.F_Overwrite = Value; return true;
        case 16: this.F_Merge = Value; return true;
        case 17: this.F_Last_answer_over = Value; return true;
        case 18: this.F_Auto_pause = Value; return true;
        case 28: this.F_Current_long_file = Value; return true;
        case 54: this.F_prev_elapsed = Value; return true;
        case 55: this.F_Count_text = Value; return true;
        case 56: this.F_Source_text = Value; return true;
        case 57: this.F_Dest_text = Value; return true;
        case 58: this.F_Label_elapsed_text = Value; return true;
      }
      return false;
    }

    public new C_Copy_move Write
    { get { return (C_Copy_move)write; }
      set { write = value; }
    }

    public new Methods_C_Copy_move Do
    { get { return (Methods_C_Copy_move)DO; }
    }

    /// <summary>
    /// Each constructor call makes the Methods_C_Copy_move that Do casts DO to. New and
    /// New_nofields then set its This_obj, and init_class_C_Copy_move puts Noneclass_C_Copy_move in
    /// its place for the NONE and dummy windows.
    /// </summary>
    public C_Copy_move()
      : base()
    {
      DO = new Methods_C_Copy_move(this);
    }

    /// <summary>
    /// Write is pointed at the object itself and Do.This_obj is set first. Plain fields follow,
    /// then links, in that order because the link set-up reads NONE objects of other classes.
    /// </summary>
    public static new Ref_obj New()
    {
      C_Copy_move Result = new C_Copy_move();
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;

      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
    }

    public static void Do_init_fields_simple(C_Copy_move Result)
    {
      // Inherited form fields are set one by one here, not through C_Form_common's own
      // initialiser. An inherited field missing from this list keeps whatever its declaration
      // gives.
      Result.F_Alias = ("");
      Result.F_Handle = 0L;
      Result.F_in_construct = false;
      Result.F_local_window_handle = 0L;
      Result.F_local_caption = ("");
      Result.F_No_frame = false;
      Result.F_No_borders = false;
      Result.F_Custom_colors = false;
      Result.F_Custom_foreground = 0L;
      Result.F_Custom_background = 0L;
      Result.F_want_width = 0.0d;
      Result.F_want_height = 0.0d;
      Result.F_min_w = 0.0d;
      Result.F_min_h = 0.0d;
      Result.F_local_form_visible = false;
      Result.F_reason_closing = (byte)0;
      Result.F_Do_not_close = false;
      Result.F_is_closed = false;
      Result.F_Closed = false;
      Result.F_menu_alias = ("");
      Result.F_tracking_menu_sel = false;
      Result.F_Current_column = ("");
      Result.F_r_vertical_wheel = 0.0d;
      Result.F_count_sel_change = 0L;
      Result.F_any_change_handling = false;
      Result.F_level_event = 0L;
      Result.F_level_inc_on_event_kind = (byte)0;
      Result.F_need_any_change = false;
      Result.F_suspended_count = 0L;
      Result.F_any_change_while_suspended = false;
      Result.F_adjust_horizontal_controls = false;
      // Of the inherited flags, only F_Can_stop_long_operation and, further down, F_Ask_app_name
      // start true.
      Result.F_Can_stop_long_operation = true;
      Result.F_In_long_operation = 0L;
      Result.F_how_to_handle = ("kiiqiqqqqqssssskkkqkkiiiqqk");
      Result.F_Current_event = (byte)0;
      Result.F_Alias_current_event = ("");
      Result.F_loaded_bounds = false;
      Result.F_local_form_state = (byte)0;
      Result.F_in_process_count = 0L;
      Result.F_Ready = false;
      Result.F_Answer = ("");
      Result.F_total_adj = 0L;
      Result.F_anchoring = 0L;
      Result.F_Ask_app_name = true;
      Result.F_Ask_caption = ("");
      Result.F_Hint = ("");
      // From here the own plain fields get the same values as their declarations, so both ways of
      // building agree.
      Result.F_Operation = "";
      Result.F_Paused = false;
      Result.F_Start_paused = false;
      Result.F_Cancelled = false;
      Result.F_Stopping = false;
      Result.F_ignore_cancel = false;
      Result.F_ASK_IMMEDIATELY = false;
      Result.F_IGNORE_STARTED = false;
      Result.F_Overwrite = "";
      Result.F_Overwrite_all = false;
      Result.F_Merge = "";
      Result.F_Last_answer_over = "";
      Result.F_Auto_pause = "";
      Result.F_Skip_temp_files = false;
      Result.F_Shorten_long = false;
      Result.F_Silent_total = false;
      Result.F_single_dir = false;
      Result.F_only_parse_dir = false;
      Result.F_comparing = false;
      Result.F_copying_via_stream = false;
      Result.F_made_visible = false;
      Result.F_handling_tick = false;
      Result.F_Current_long_file = "";
      Result.F_current_file_size = 0.0;
      Result.F_Progress_value_s = 0.0;
      Result.F_progress = 0;
      Result.F_total_progress = 0;
      Result.F_total_progress_prev = 0;
      Result.F_Progress_count = 0;
      Result.F_skept_count = 0;
      Result.F_total_queued = 0;
      Result.F_size_queued = 0.0;
      Result.F_items_count = 0;
      Result.F_total_count = 0;
      Result.F_handled_items_count = 0;
      Result.F_begin_handled = 0;
      Result.F_handled_amount = 0.0;
      Result.F_total_handled = 0;
      Result.F_size_handled = 0.0;
      Result.F_bytes_handled = 0.0;
      Result.F_begin_bytes_handled = 0.0;
      Result.F_item_index = 0;
      Result.F_initial_queue = 0;
      Result.F_calc_speed = 0.0;
      Result.F_old_speed = 0.0;
      Result.F_paused_time = 0.0;
      Result.F_last_ready = 0.0;
      Result.F_prev_resta = 0.0;
      Result.F_prev_elapsed = "";
      Result.F_Count_text = "";
      Result.F_Source_text = "";
      Result.F_Dest_text = "";
      Result.F_Label_elapsed_text = "";
      Result.F_skip_dirs_changed = false;
    }

    public static void Do_init_fields_not_simple(C_Copy_move Result)
    {
      // Sets the inherited form arrays, links and structures first, then the own ones. Each link
      // reads a NoneObj_ field of another class (C_Control, C_Screen, C_Form, C_Button, C_Timer,
      // C_Color_commander, C_Label, C_Paintbox and more), so this throws on a null if any of their
      // init_class methods has not run.
      Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
      Result.F_local_form_bounds = C_Geometry.St_rect.New();
      Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
      Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
      Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
      // F_columns, F_aliases, F_aligns and later F_stack_kinds start as empty plain arrays. The
      // object arrays start empty, each built with the NONE link of its element class.
      Result.F_columns = new DynAInt();
      Result.F_aliases = new DynAStr();
      Result.F_aligns = new DynABool();
      Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Key = C_Form.St_key_info.New();
      Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_stack_kinds = new DynAByte();
      // Both event queues take the NONE link of C_Form.St_event_q, so that structure's init_class
      // must have run too.
      Result.F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
      Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
      Result.F_Ask_size = C_Geometry.St_point.New();
      Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
      Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
      Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
      Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
      // The five object queues start empty. F_Queue is built with the NONE St_copy_move_op link,
      // F_Task with St_copy_move_task's, and the three problem lists with St_problem's, so
      // init_class of those nested structures must run before New.
      Result.F_Queue = new DynAObjHard(C_Copy_move.St_copy_move_op.NoneObj_St_copy_move_op.hard_link);
      Result.F_Task = new DynAObjHard(C_Copy_move.St_copy_move_task.NoneObj_St_copy_move_task.hard_link);
      Result.F_Error = new DynAObjHard(C_Copy_move.St_problem.NoneObj_St_problem.hard_link);
      Result.F_Over_problem = new DynAObjHard(C_Copy_move.St_problem.NoneObj_St_problem.hard_link);
      Result.F_Merge_problem = new DynAObjHard(C_Copy_move.St_problem.NoneObj_St_problem.hard_link);
      Result.F_on_end = new DynAStr();
      Result.F_skip_list = new DynAStr();
      Result.F_skip_dirs = new DynAStr();
      Result.F_collected_s = new DynAStr();
      Result.F_collected_t = new DynAStr();
      Result.F_collected_sizes = new DynAInt();
      Result.F_collected_modif = new DynAReal();
      Result.F_collected_for_m = new DynABool();
      Result.F_collected_m = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
      Result.F_d_collected = new DynAStr();
      Result.F_d_targets = new DynAStr();
      Result.F_times = new DynAObjHard(C_Date_time.St_date_time.NoneObj_St_date_time.hard_link);
      Result.F_sizes = new DynAReal();
      // The worker, observer, value holders, details window, timers, labels, paintboxes and
      // buttons all start as the NONE object of their own class, not as null, and the same shared
      // NONE object serves every window.
      Result.F_copy_process = C_Copy_in_thread.NoneObj_C_Copy_in_thread.hard_link;
      Result.F_observer = C_Thread.NoneObj_C_Thread.hard_link;
      Result.F_progress_r = C_Int_value.NoneObj_C_Int_value.hard_link;
      Result.F_command_t = C_Str_value.NoneObj_C_Str_value.hard_link;
      Result.F_Details_form = C_Copy_details.NoneObj_C_Copy_details.hard_link;
      Result.F_Timer = C_Timer.NoneObj_C_Timer.hard_link;
      Result.F_Timer_start = C_Timer.NoneObj_C_Timer.hard_link;
      Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_dest = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_empty = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_dummy = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_elapsed = C_Paintbox.NoneObj_C_Paintbox.hard_link;
      Result.F_P_Count = C_Paintbox.NoneObj_C_Paintbox.hard_link;
      Result.F_P_Progress_s = C_Paintbox.NoneObj_C_Paintbox.hard_link;
      Result.F_Paintbox_space = C_Paintbox.NoneObj_C_Paintbox.hard_link;
      Result.F_Paintbox_up = C_Paintbox.NoneObj_C_Paintbox.hard_link;
      Result.F_Button_pause = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Button_continue = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Button_cancel = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Button_options = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Button_on_end = C_Button.NoneObj_C_Button.hard_link;
      // Each time field gets its own new St_date_time, unlike the links above, so setting one time
      // never changes another.
      Result.F_fire_time = C_Date_time.St_date_time.New();
      Result.F_start_time = C_Date_time.St_date_time.New();
      Result.F_start_pause = C_Date_time.St_date_time.New();
      Result.F_last_scan = C_Date_time.St_date_time.New();
      Result.F_last_time_progress = C_Date_time.St_date_time.New();
      Result.F_last_elapsed = C_Date_time.St_date_time.New();
      Result.F_last_calc_time = C_Date_time.St_date_time.New();
      Result.F_last_label_elapsed = C_Date_time.St_date_time.New();
      Result.F_last_auto_pause = C_Date_time.St_date_time.New();
    }

    /// <summary>
    /// Wires the object like New but fills no fields. Links and arrays stay null, and plain fields
    /// keep their declared values. Only init_class_C_Copy_move calls it here.
    /// </summary>
    public static new Ref_obj New_nofields()
    {
      C_Copy_move Result = new C_Copy_move();
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    }

    /// <summary>
    /// A full New comes first, so the object is complete before Owned_by gives it its owner.
    /// </summary>
    public static new Ref_obj New_owned(Ref_obj owner)
    {
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    }

    /// <summary>
    /// Reads no other class's NONE object, since New_nofields sets no links. The NONE window gets a
    /// count of -1 and its flag, and its write leads to the dummy, so writes through
    /// NoneObj_C_Copy_move.Write change only DummyObj_C_Copy_move. Each of the two gets its own
    /// Noneclass_C_Copy_move.
    /// </summary>
    public static void init_class_C_Copy_move()
    {
      NoneObj_C_Copy_move = (C_Copy_move)New_nofields().Obj;
      NoneObj_C_Copy_move.hard_link.Count = -1;
      NoneObj_C_Copy_move.Is_NONE_object = true;
      DummyObj_C_Copy_move = (C_Copy_move)New_nofields().Obj;
      NoneObj_C_Copy_move.write = DummyObj_C_Copy_move;
      NoneObj_C_Copy_move.DO = new Noneclass_C_Copy_move(NoneObj_C_Copy_move);
      DummyObj_C_Copy_move.DO = new Noneclass_C_Copy_move(DummyObj_C_Copy_move);
    }

    /// <summary>
    /// Links this NONE window to C_Form_common's NONE object, one level up the chain.
    /// </summary>
    public override AL4_object NONE_base_obj() { return C_Form_common.NoneObj_C_Form_common; }
    public override Ref_obj NONE_obj_instance() { return NoneObj_C_Copy_move.hard_link; }

    /// <summary>
    /// Whether a file is copied by the C_Copy_in_thread worker on its own thread while this window
    /// waits and shows the progress (M_wait_end_copy), rather than on the calling thread.
    /// </summary>
    public static bool M_USE_THREADS()
    {
      return true;
    }

    // Words of the main window's status line while a queue runs.
    public static string M_copying_t() { return AL4_system.Localize_str[82 + First_localize_item_C_Copy_move]; }
    /// <summary>
    /// Reads entry 83 + 240 = 323 of Localize_str. The table must reach entry 324 for
    /// M_time_left_approx.
    /// </summary>
    public static string M_moving_t() { return AL4_system.Localize_str[83 + First_localize_item_C_Copy_move]; }
    /// <summary>The words put before the estimated time left.</summary>
    public static string M_time_left_approx() { return AL4_system.Localize_str[84 + First_localize_item_C_Copy_move]; }

    /// <summary>A number of seconds as hours, minutes and seconds: 3725 gives "01:02:05".</summary>
    public static string M_seconds_to_hhmmss(long X_Seconds)
    {
      // Negative seconds count as 0 and give "00:00:00".
      long S = X_Seconds < 0 ? 0 : X_Seconds;
      // Hours are not folded into days and keep all their digits: 90000 gives "25:00:00" and
      // 360000 gives "100:00:00".
      return (S / 3600).ToString("00") + ":" + (S / 60 % 60).ToString("00") + ":" + (S % 60).ToString("00");
    }

    static bool Taken(string X_Path)
    {
      // True for a file or a folder of that name. Both Exists calls return false instead of
      // throwing on a bad or unreachable path, so such a path counts as free.
      return File.Exists(X_Path) || Directory.Exists(X_Path);
    }

    /// <summary>
    /// X_Path when nothing of that name exists yet; otherwise the same name in the same folder
    /// with " (2)", " (3)" ... put before the extension ("a.txt" gives "a (2).txt"), the first
    /// that is free. A folder (ending in the separator) keeps the separator and gets the number
    /// at the end of its name.
    /// </summary>
    public static string M_make_unique_name(string X_Path)
    {
      string Sep = C_String_functions.M_Path_sep();
      // A path counts as a folder when it ends with the platform separator and is longer than one
      // character; the bare separator alone is handled as a plain name.
      bool Folder = X_Path.Length > 1 && X_Path.EndsWith(Sep);
      string P = Folder ? X_Path.Substring(0, X_Path.Length - Sep.Length) : X_Path;
      // When the name is free, X_Path comes back unchanged, separator included.
      if (!Taken(P)) return X_Path;
      int Slash = P.LastIndexOf(Sep);
      int Dot = P.LastIndexOf('.');
      string Stem = P, Ext = "";
      // The extension starts at the last dot only if that dot follows the last separator and is
      // not the name's first character. In "/home/u/.profile" Slash is 7 and Dot is 8, so the
      // result is "/home/u/.profile (2)". "a.b/c" gives "a.b/c (2)", and a folder "pics.old/"
      // gives "pics.old (2)/".
      if (!Folder && Dot > Slash + 1) { Stem = P.Substring(0, Dot); Ext = P.Substring(Dot); }
      // Counts up from 2 until a name is free, with no upper limit. With "b.txt", "b (2).txt" and
      // "b (3).txt" all taken, the answer is "b (4).txt".
      for (long N = 2; ; N++)
      {
        string Candidate = Stem + " (" + N + ")" + Ext;
        if (!Taken(Candidate)) return Folder ? Candidate + Sep : Candidate;
      }
    }

    /// <summary>
    /// A free name beside X_Path for one of two files that clash (the one copied, or the one
    /// already in the target, which is renamed out of the way): as M_make_unique_name.
    /// </summary>
    public static string M_rename_copying_file(string X_Path)
    {
      // Adds no rule of its own, so a folder path keeps its trailing separator here too.
      return M_make_unique_name(X_Path);
    }

    /// <summary>
    /// Makes sure the folder for X_Path exists, with its missing parents. When X_Source is a file
    /// being copied, X_Path is the target file and its folder is made; otherwise (X_Source a folder
    /// being copied there, or "") X_Path is the folder itself, which gets the attributes of the
    /// source folder.
    /// </summary>
    public static void M_Provide_dir(string X_Path, string X_Source)
    {
      // S is the source with trailing slashes of either kind removed, but never shorter than one
      // character, so "/" stays "/".
      string S = X_Source;
      while (S.Length > 1 && (S.EndsWith("/") || S.EndsWith("\\"))) S = S.Substring(0, S.Length - 1);
      // The source counts as a file when it is not empty, does not end with the platform separator
      // and no folder of that name exists. A source that does not exist at all is therefore
      // handled as a file too.
      bool For_file = !"".Equals(S) && !X_Source.EndsWith(C_String_functions.M_Path_sep()) && !Directory.Exists(S);
      // For a file source the folder part of X_Path, as C_File_path.M_Extract_path gives it, is
      // made; otherwise X_Path itself is made. Trailing slashes are trimmed the same way, so the
      // checks below see one form of the path.
      string D = For_file ? C_File_path.M_Extract_path(X_Path) : X_Path;
      while (D.Length > 1 && (D.EndsWith("/") || D.EndsWith("\\"))) D = D.Substring(0, D.Length - 1);
      // Every exception is swallowed. A folder that cannot be made, or attributes that cannot be
      // copied, still let the call return normally, and the caller meets the problem only on first
      // use of the folder.
      try
      {
        // An empty path or an existing folder ends the call here, so an existing folder never
        // receives the source's attributes.
        if ("".Equals(D) || Directory.Exists(D)) return;
        // CreateDirectory also makes every missing parent: "/backup/x/y" is made even when
        // "/backup" does not exist yet.
        Directory.CreateDirectory(D);
        // Attributes are copied only from a folder source that still exists, and only onto a
        // folder this call has just made.
        if (!For_file && !"".Equals(S) && Directory.Exists(S))
          File.SetAttributes(D, File.GetAttributes(S));
      }
      catch (Exception) { }
    }

    /// <summary>The size in bytes of the file X_Path, 0 when it is not there.</summary>
    public static double M_get_file_size(string X_Path)
    {
      try
      {
        // An invalid path makes the FileInfo constructor throw, which also ends as 0 through the
        // catch.
        FileInfo F = new FileInfo(X_Path);
        // FileInfo.Exists is false for a folder, so a folder path gives 0 as well.
        return F.Exists ? F.Length : 0;
      }
      catch (Exception) { return 0; }
    }

    /// <summary>
    /// The disk a path is on: "C:" for a drive path, "\\server\share" for a network path, and
    /// elsewhere the mount point holding it (the longest one that the path starts with).
    /// </summary>
    public static string M_disk_only(string X_Path)
    {
      // A ':' as second character marks a drive path, whose first two characters come back
      // upper-cased: "c:\data\a" gives "C:".
      if (X_Path.Length >= 2 && X_Path[1] == ':') return X_Path.Substring(0, 2).ToUpperInvariant();
      if (X_Path.StartsWith("\\\\"))
      {
        // Splits on backslashes after the leading pair: "\\srv\share\dir" gives "\\srv\share", and
        // "\\srv" alone gives "\\srv".
        string[] Parts = X_Path.Substring(2).Split('\\');
        return "\\\\" + Parts[0] + (Parts.Length > 1 ? "\\" + Parts[1] : "");
      }
      // For all other paths the root "/" is the fallback, kept when the drive list fails or no
      // longer mount point matches.
      string Result = "/";
      try
      {
        foreach (DriveInfo D in DriveInfo.GetDrives())
        {
          string M = D.Name.EndsWith("/") ? D.Name : D.Name + "/";
          // A trailing "/" is added to each drive name and to the path, so "/mnt/usb" matches
          // "/mnt/usb/" while "/mnt/usb2" does not. The longest match wins: with drives "/" and
          // "/mnt/usb", "/mnt/usb/a" gives "/mnt/usb/".
          if ((X_Path + "/").StartsWith(M) && M.Length > Result.Length) Result = M;
        }
      }
      catch (Exception) { }
      return Result;
    }

    /// <summary>
    /// True when X_Dest is the folder that already holds X_Source (a move there would change
    /// nothing); letter case is ignored where the file system ignores it.
    /// </summary>
    public static bool M_same_dir(string X_Source, string X_Dest)
    {
      string Sep = C_String_functions.M_Path_sep();
      // The trailing separator is removed first so that a folder source gives its parent:
      // "C:\a\b\" and "C:\a\b.txt" both lead to "C:\a".
      string Parent = C_File_path.M_Extract_path(C_String_functions.M_Remove_ending(X_Source, Sep));
      string A = C_String_functions.M_Trailing_slash(Parent), B = C_String_functions.M_Trailing_slash(X_Dest);
      // With a backslash separator, letter case is ignored, so "C:\a\b.txt" against "c:\A" counts
      // as the same folder. Elsewhere the comparison is exact, and "/a" differs from "/A".
      return "\\".Equals(Sep) ? string.Equals(A, B, StringComparison.OrdinalIgnoreCase) : A.Equals(B);
    }

    /// <summary>
    /// True when X_Name matches one of the patterns X_Patterns ('*' and '?' are wildcards,
    /// letter case is ignored).
    /// </summary>
    public static bool M_like_one_of(string X_Name, ArrayStr X_Patterns)
    {
      // The name and each pattern are upper-cased before C_Copy_details.M_Like_str compares them.
      // The first match returns true, and an empty pattern list gives false.
      string U = C_String_functions.M_Upper(X_Name);
      for (int I = 0; I < X_Patterns.Count; I++)
        if (C_Copy_details.M_Like_str(U, C_String_functions.M_Upper(X_Patterns.get_str(I)))) return true;
      return false;
    }

    /// <summary>
    /// True when both paths are on the same network share (\\server\share), where a move can be
    /// a rename.
    /// </summary>
    public static bool M_same_network_folder(string X_Source, string X_Target)
    {
      // Both paths must begin with "\\"; a drive or Unix path on either side gives false at once.
      if (!X_Source.StartsWith("\\\\") || !X_Target.StartsWith("\\\\")) return false;
      // Server and share are compared without case: "\\Srv\Data\a" and "\\srv\DATA\b" are on one
      // share, while "\\srv\data" and "\\srv\other" are not.
      return string.Equals(M_disk_only(X_Source), M_disk_only(X_Target), StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// One file or folder to copy or move: source, target folder and name, size and date, the
    /// answer given to its problem and the state of its handling.
    /// </summary>
    public class St_copy_move_op : Structure_any
    {
      /// <summary>Full path of what is copied; a folder ends with the separator.</summary>
      public string f_Source = "";
      /// <summary>Target folder.</summary>
      public string f_Dest = "";
      /// <summary>Name in the target when it differs from the source's.</summary>
      public string f_Name_dest = "";
      /// <summary>Answer to its problem: "", "Overwrite", "Skip", "RenameSource", "RenameDest" ...</summary>
      public string f_Answer = "";
      /// <summary>
      /// f_Size and f_Unit are doubles. New starts both at 0.0 and every flag below at false.
      /// </summary>
      public double f_Size = 0.0;
      /// <summary>
      /// New gives each operation its own St_date_time. An operation from New_nofields, the NONE
      /// one included, has this null.
      /// </summary>
      public Ref_obj f_Modified;
      public double f_Unit = 0.0;
      public bool f_Delete_source = false;
      public bool f_Nested = false;
      public bool f_Started = false;
      public bool f_Handled = false;
      public bool f_Selected = false;
      public bool f_Want_sel = false;
      public static St_copy_move_op NoneObj_St_copy_move_op;
      public static St_copy_move_op DummyObj_St_copy_move_op;

      public new St_copy_move_op Write
      { get { return (St_copy_move_op)write; }
        set { write = value; }
      }

      /// <summary>
      /// Values are copied; structure fields get their own clones, arrays their own copies.
      /// </summary>
      public override Ref_obj Clone()
      {
        // Builds the copy directly rather than through New and gives it its own links. Strings are
        // shared, because .NET strings cannot be changed in place.
        St_copy_move_op Cloned = new St_copy_move_op();
        Cloned.hard_link = new Ref_obj(Cloned, 1);
        Cloned.weak_link = new Ref_obj(Cloned, 1);
        Cloned.Write = Cloned;
        Cloned.f_Source = this.f_Source;
        Cloned.f_Dest = this.f_Dest;
        Cloned.f_Name_dest = this.f_Name_dest;
        Cloned.f_Answer = this.f_Answer;
        Cloned.f_Size = this.f_Size;
        // Cloning f_Modified needs it set, as New sets it. The copy's date is a separate
        // structure, so changing it leaves the original's date alone.
        Cloned.f_Modified = ((Structure_any)this.f_Modified.Obj).Clone();
        Cloned.f_Unit = this.f_Unit;
        Cloned.f_Delete_source = this.f_Delete_source;
        Cloned.f_Nested = this.f_Nested;
        Cloned.f_Started = this.f_Started;
        Cloned.f_Handled = this.f_Handled;
        Cloned.f_Selected = this.f_Selected;
        Cloned.f_Want_sel = this.f_Want_sel;
        return Cloned.hard_link;
      }

      public St_copy_move_op()
        : base()
      {
      }

      public static Ref_obj New()
      {
        St_copy_move_op Result = new St_copy_move_op();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
      }

      public static void Do_init_fields_simple(St_copy_move_op Result)
      {
        Result.f_Source = "";
        Result.f_Dest = "";
        Result.f_Name_dest = "";
        Result.f_Answer = "";
        Result.f_Size = 0.0;
        Result.f_Unit = 0.0;
        Result.f_Delete_source = false;
        Result.f_Nested = false;
        Result.f_Started = false;
        Result.f_Handled = false;
        Result.f_Selected = false;
        Result.f_Want_sel = false;
      }

      public static void Do_init_fields_not_simple(St_copy_move_op Result)
      {
        Result.f_Modified = C_Date_time.St_date_time.New();
      }

      /// <summary>
      /// Leaves f_Modified null. Only init_class_St_copy_move_op calls it here, for the NONE and
      /// dummy operations.
      /// </summary>
      public static Ref_obj New_nofields()
      {
        St_copy_move_op Result = new St_copy_move_op();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link;
      }

      public static Ref_obj New_owned(Ref_obj owner)
      {
        Ref_obj Result = St_copy_move_op.New();
        Result.Obj.Owned_by(owner);
        return Result;
      }

      /// <summary>
      /// Must run before any C_Copy_move is built and before St_copy_move_task.New, since both read
      /// this NONE operation's link. Writes through the NONE operation's Write reach only the
      /// dummy.
      /// </summary>
      public static void init_class_St_copy_move_op()
      {
        NoneObj_St_copy_move_op = (St_copy_move_op)New_nofields().Obj;
        NoneObj_St_copy_move_op.hard_link.Count = -1;
        NoneObj_St_copy_move_op.Is_NONE_object = true;
        DummyObj_St_copy_move_op = (St_copy_move_op)New_nofields().Obj;
        NoneObj_St_copy_move_op.write = DummyObj_St_copy_move_op;
      }

      public override AL4_object NONE_base_obj() { return null; }
      public override Ref_obj NONE_obj_instance() { return St_copy_move_op.NoneObj_St_copy_move_op.hard_link; }
    }

    /// <summary>
    /// One queued copy or move: its operations, and whether it is selected in the details.
    /// </summary>
    public class St_copy_move_task : Structure_any
    {
      /// <summary>
      /// New starts this empty, built with the NONE operation's link; it is null on a task from
      /// New_nofields.
      /// </summary>
      public DynAObjHard f_Operations;
      public bool f_Selected = false;
      public static St_copy_move_task NoneObj_St_copy_move_task;
      public static St_copy_move_task DummyObj_St_copy_move_task;

      public new St_copy_move_task Write
      { get { return (St_copy_move_task)write; }
        set { write = value; }
      }

      /// <summary>
      /// Values are copied; structure fields get their own clones, arrays their own copies.
      /// </summary>
      public override Ref_obj Clone()
      {
        St_copy_move_task Cloned = new St_copy_move_task();
        Cloned.hard_link = new Ref_obj(Cloned, 1);
        Cloned.weak_link = new Ref_obj(Cloned, 1);
        Cloned.Write = Cloned;
        // Copied through Clone_struct_array, so the clone never shares the task's array.
        Cloned.f_Operations = (DynAObjHard)this.f_Operations.Clone_struct_array();
        Cloned.f_Selected = this.f_Selected;
        return Cloned.hard_link;
      }

      public St_copy_move_task()
        : base()
      {
      }

      public static Ref_obj New()
      {
        St_copy_move_task Result = new St_copy_move_task();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
      }

      public static void Do_init_fields_simple(St_copy_move_task Result)
      {
        Result.f_Selected = false;
      }

      public static void Do_init_fields_not_simple(St_copy_move_task Result)
      {
        Result.f_Operations = new DynAObjHard(C_Copy_move.St_copy_move_op.NoneObj_St_copy_move_op.hard_link);
      }

      public static Ref_obj New_nofields()
      {
        St_copy_move_task Result = new St_copy_move_task();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link;
      }

      public static Ref_obj New_owned(Ref_obj owner)
      {
        Ref_obj Result = St_copy_move_task.New();
        Result.Obj.Owned_by(owner);
        return Result;
      }

      /// <summary>
      /// Must run before C_Copy_move's Do_init_fields_not_simple, which builds F_Task with this
      /// NONE task's link.
      /// </summary>
      public static void init_class_St_copy_move_task()
      {
        NoneObj_St_copy_move_task = (St_copy_move_task)New_nofields().Obj;
        NoneObj_St_copy_move_task.hard_link.Count = -1;
        NoneObj_St_copy_move_task.Is_NONE_object = true;
        DummyObj_St_copy_move_task = (St_copy_move_task)New_nofields().Obj;
        NoneObj_St_copy_move_task.write = DummyObj_St_copy_move_task;
      }

      public override AL4_object NONE_base_obj() { return null; }
      public override Ref_obj NONE_obj_instance() { return St_copy_move_task.NoneObj_St_copy_move_task.hard_link; }
    }

    /// <summary>
    /// A problem met with an operation (Pair): its kind, description and path, whether it was
    /// asked about and whether it can be retried.
    /// </summary>
    public class St_problem : Structure_any
    {
      /// <summary>The operation the problem is about.</summary>
      public Ref_obj f_Pair;
      /// <summary>
      /// f_Kind is a byte starting at 0. f_Asked and f_Cannot_retry start false.
      /// </summary>
      public byte f_Kind = (byte)0;
      public string f_Descr = "";
      public string f_Path = "";
      public bool f_Asked = false;
      public bool f_Cannot_retry = false;
      public static St_problem NoneObj_St_problem;
      public static St_problem DummyObj_St_problem;

      public new St_problem Write
      { get { return (St_problem)write; }
        set { write = value; }
      }

      /// <summary>
      /// Values are copied; structure fields get their own clones, arrays their own copies.
      /// </summary>
      public override Ref_obj Clone()
      {
        St_problem Cloned = new St_problem();
        Cloned.hard_link = new Ref_obj(Cloned, 1);
        Cloned.weak_link = new Ref_obj(Cloned, 1);
        Cloned.Write = Cloned;
        // The operation is cloned too, so a cloned problem holds its own copy. Answers written
        // into the clone's f_Pair do not reach the operation in the queue.
        Cloned.f_Pair = ((Structure_any)this.f_Pair.Obj).Clone();
        Cloned.f_Kind = this.f_Kind;
        Cloned.f_Descr = this.f_Descr;
        Cloned.f_Path = this.f_Path;
        Cloned.f_Asked = this.f_Asked;
        Cloned.f_Cannot_retry = this.f_Cannot_retry;
        return Cloned.hard_link;
      }

      public St_problem()
        : base()
      {
      }

      public static Ref_obj New()
      {
        St_problem Result = new St_problem();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
      }

      public static void Do_init_fields_simple(St_problem Result)
      {
        Result.f_Kind = (byte)0;
        Result.f_Descr = "";
        Result.f_Path = "";
        Result.f_Asked = false;
        Result.f_Cannot_retry = false;
      }

      public static void Do_init_fields_not_simple(St_problem Result)
      {
        // Each problem from New gets its own fresh operation, so its f_Pair is never null. A
        // problem from New_nofields has it null.
        Result.f_Pair = C_Copy_move.St_copy_move_op.New();
      }

      public static Ref_obj New_nofields()
      {
        St_problem Result = new St_problem();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link;
      }

      public static Ref_obj New_owned(Ref_obj owner)
      {
        Ref_obj Result = St_problem.New();
        Result.Obj.Owned_by(owner);
        return Result;
      }

      public static void init_class_St_problem()
      {
        // Must run before C_Copy_move's Do_init_fields_not_simple, which builds F_Error,
        // F_Over_problem and F_Merge_problem with this NONE link.
        NoneObj_St_problem = (St_problem)New_nofields().Obj;
        NoneObj_St_problem.hard_link.Count = -1;
        NoneObj_St_problem.Is_NONE_object = true;
        DummyObj_St_problem = (St_problem)New_nofields().Obj;
        NoneObj_St_problem.write = DummyObj_St_problem;
      }

      public override AL4_object NONE_base_obj() { return null; }
      public override Ref_obj NONE_obj_instance() { return St_problem.NoneObj_St_problem.hard_link; }
    }
  }
}
