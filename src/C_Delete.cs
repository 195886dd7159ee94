/*
 * Holds the delete window's class and the static file operations it and the duplicates search call
 * on. The class pairs each field with an RTTI_ index, so generic code can name, describe, read and
 * set fields by number, own fields counting on from the base class's. New builds a live window:
 * links first, then the method object, then default fields. init_class_C_Delete must run before
 * any C_Delete is used, since defaults and the NONE method set rest on the NONE objects it builds.
 * The static methods recycle, wipe, empty or force-delete paths, catching I/O errors and reporting
 * them by return value or not at all.
 */
using System;
using System.IO;
using AL4;

namespace EvviTor
{
  /// <summary>
  /// The delete window: deletes the queued paths, to the recycle bin or for good, with pause and
  /// cancel, and the file operations it rests on (recycle, wipe, nullify, forced delete).
  /// Behaviour is in Methods_C_Delete.
  /// </summary>
  public class C_Delete : C_Form_common
  {
    /// <summary>
    /// Offset into AL4_system.Localize_str where this window's texts begin; M_deleting_t reads 4 +
    /// 206 = 210.
    /// </summary>
    public static int First_localize_item_C_Delete = 206;
    /// <summary>
    /// Built by init_class_C_Delete, with a hard link count of -1 and the Noneclass_C_Delete method
    /// set.
    /// </summary>
    public static C_Delete NoneObj_C_Delete;
    /// <summary>
    /// Takes the writes made on the NONE object, because init_class_C_Delete points
    /// NoneObj_C_Delete.write at it.
    /// </summary>
    public static C_Delete DummyObj_C_Delete;
    /// <summary>
    /// Hides the base class's DATA; holds one empty string, so RTTI_object_info_field reports a
    /// count of 1 for it (own index 17).
    /// </summary>
    public static new FixAStr DATA = new FixAStr(new string[] { "" });

    /// <summary>The main window; a weak link.</summary>
    public Ref_obj F_Main_;
    /// <summary>Paths still to delete; a folder ends with the separator.</summary>
    public DynAStr F_Queue;
    /// <summary>
    /// Own index 2; read by RTTI_object_get_string and written by RTTI_object_set_string.
    /// </summary>
    public string F_Current_file = "";
    /// <summary>
    /// Own indexes 3 to 5 for these three flags, all settable through RTTI_object_set_bool.
    /// </summary>
    public bool F_Cancelled = false;
    public bool F_Paused = false;
    public bool F_Dont_close = false;
    /// <summary>
    /// Own index 6; a long, so it is set through RTTI_object_set_int, unlike F_old_progress (index
    /// 7), a double set through RTTI_object_set_real.
    /// </summary>
    public long F_progress = 0;
    public double F_old_progress = 0.0;
    public string F_Progress_count = "";
    /// <summary>
    /// Own indexes 9 and 10, settable through RTTI_object_set_int.
    /// </summary>
    public long F_Q_count_before = 0;
    public long F_Single_file_progress = 0;
    /// <summary>
    /// Control links; they start as NONE objects of their kinds in Do_init_fields_not_simple and
    /// have no RTTI_ setter.
    /// </summary>
    public Ref_obj F_Timer;
    public Ref_obj F_P_Progress;
    public Ref_obj F_Button_pause;
    public Ref_obj F_Button_continue;
    public Ref_obj F_Button_cancel;
    /// <summary>
    /// Starts as a fresh St_date_time from Do_init_fields_not_simple.
    /// </summary>
    public Ref_obj F_last_upd;

    public override int RTTI_object_type() { return 18; } // Type = "C_Delete"

    /// <summary>
    /// The base class's fields come first, under their own indexes; this class's 17 fields and its
    /// DATA follow them, in declaration order. Every RTTI_ method below uses that one numbering.
    /// </summary>
    public override int RTTI_object_field_count() { return base.RTTI_object_field_count() + 18; }

    /// <summary>
    /// Subtracts the base count to get the own index; a negative one goes to the base class, and
    /// one past 17 gives "". If the base reports N fields, index N + 1 gives own 1, "Queue".
    /// </summary>
    public override string RTTI_object_field_name(int index)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_field_name(index);
      switch (own)
      {
        case 0: return "Main_";
        case 1: return "Queue";
        case 2: return "Current_file";
        case 3: return "Cancelled";
        case 4: return "Paused";
        case 5: return "Dont_close";
        case 6: return "progress";
        case 7: return "old_progress";
        case 8: return "Progress_count";
        case 9: return "Q_count_before";
        case 10: return "Single_file_progress";
        case 11: return "Timer";
        case 12: return "P_Progress";
        case 13: return "Button_pause";
        case 14: return "Button_continue";
        case 15: return "Button_cancel";
        case 16: return "last_upd";
        case 17: return "DATA";
      }
      return "";
    }

    /// <summary>
    /// For each own field, answers five queries, What 0 to 4; any other What, or an own index past
    /// 17, falls out of the switch and returns 0. What 4 is the only live answer, the current Count
    /// of F_Queue or DATA.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_info_field(index, What);
      switch (own)
      {
        case 0: switch (What) { case 0: return 6; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Main_
        case 1: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Queue.Count; } break; // Queue
        case 2: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Current_file
        case 3: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Cancelled
        case 4: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Paused
        case 5: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Dont_close
        case 6: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // progress
        case 7: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // old_progress
        case 8: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Progress_count
        case 9: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Q_count_before
        case 10: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Single_file_progress
        case 11: switch (What) { case 0: return 93; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Timer
        case 12: switch (What) { case 0: return 85; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // P_Progress
        case 13: switch (What) { case 0: return 77; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Button_pause
        case 14: switch (What) { case 0: return 77; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Button_continue
        case 15: switch (What) { case 0: return 77; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Button_cancel
        case 16: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_upd
        case 17: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; // DATA
      }
      return 0;
    }

    /// <summary>
    /// Only the two plain string fields, own 2 and 8, are returned; Queue and DATA give "" here,
    /// and Index_in_array is not used for them.
    /// </summary>
    public override string RTTI_object_get_string(int index, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_get_string(index, Index_in_array);
      switch (own)
      {
        case 2: return F_Current_file;
        case 8: return F_Progress_count;
      }
      return "";
    }

    /// <summary>
    /// True only when a field of this class was written; own indexes other than 3 to 5 are left
    /// alone and give false.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_set_bool(index, Value, Index_in_array);
      switch (own)
      {
        case 3: this.F_Cancelled = Value; return true;
        case 4: this.F_Paused = Value; return true;
        case 5: this.F_Dont_close = Value; return true;
      }
      return false;
    }

    /// <summary>
    /// Own indexes 6, 9 and 10 take the long as it is; the rest give false.
    /// </summary>
    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_set_int(index, Value, Index_in_array);
      switch (own)
      {
        case 6: this.F_progress = Value; return true;
        case 9: this.F_Q_count_before = Value; return true;
        case 10: this.F_Single_file_progress = Value; return true;
      }
      return false;
    }

    /// <summary>
    /// Only own index 7, F_old_progress, takes a real value.
    /// </summary>
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_set_real(index, Value, Index_in_array);
      switch (own)
      {
        case 7: this.F_old_progress = Value; return true;
      }
      return false;
    }

    /// <summary>
    /// Writes own 2 or 8 and answers true; any other own index changes nothing.
    /// </summary>
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_set_string(index, Value, Index_in_array);
      switch (own)
      {
        case 2: this.F_Current_file = Value; return true;
        case 8: this.F_Progress_count = Value; return true;
      }
      return false;
    }

    /// <summary>
    /// Casts the base class's write field, so callers get C_Delete members without a cast.
    /// </summary>
    public new C_Delete Write
    { get { return (C_Delete)write; }
      set { write = value; }
    }

    /// <summary>
    /// Casts the method object the constructor stores in DO.
    /// </summary>
    public new Methods_C_Delete Do
    { get { return (Methods_C_Delete)DO; }
    }

    public C_Delete()
      : base()
    {
      // Creating the method object here lets New set Do.This_obj right after construction.
      DO = new Methods_C_Delete(this);
    }

    /// <summary>
    /// Sets the hard and weak links before Write and Do.This_obj, which the method object then uses
    /// as its weak reference to the window. Simple fields are set before the linked objects and
    /// collections, and the hard link is what the caller keeps.
    /// </summary>
    public static new Ref_obj New()
    {
      C_Delete Result = new C_Delete();
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;

      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
    }

    /// <summary>
    /// Sets every inherited simple field as well as this class's own, so a new window never keeps
    /// values left by the constructor.
    /// </summary>
    public static void Do_init_fields_simple(C_Delete Result)
    {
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
      // One of only two flags set true here, the other being F_Ask_app_name.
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
      Result.F_Current_file = "";
      Result.F_Cancelled = false;
      Result.F_Paused = false;
      Result.F_Dont_close = false;
      Result.F_progress = 0;
      Result.F_old_progress = 0.0;
      Result.F_Progress_count = "";
      Result.F_Q_count_before = 0;
      Result.F_Single_file_progress = 0;
    }

    /// <summary>
    /// Every link starts at the NONE object of its class, and each object collection is built
    /// around a NONE hard link, so nothing is left null. F_Main_ starts as the NONE
    /// C_Color_commander until a real main window is set.
    /// </summary>
    public static void Do_init_fields_not_simple(C_Delete Result)
    {
      Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
      Result.F_local_form_bounds = C_Geometry.St_rect.New();
      Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
      Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
      Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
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
      Result.F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
      Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
      Result.F_Ask_size = C_Geometry.St_point.New();
      Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
      Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
      Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
      Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
      Result.F_Queue = new DynAStr();
      Result.F_Timer = C_Timer.NoneObj_C_Timer.hard_link;
      Result.F_P_Progress = C_Paintbox.NoneObj_C_Paintbox.hard_link;
      Result.F_Button_pause = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Button_continue = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Button_cancel = C_Button.NoneObj_C_Button.hard_link;
      Result.F_last_upd = C_Date_time.St_date_time.New();
    }

    /// <summary>
    /// Only the links, Write and Do.This_obj are set; fields keep the constructor's values.
    /// init_class_C_Delete uses it to build the NONE and dummy objects.
    /// </summary>
    public static new Ref_obj New_nofields()
    {
      C_Delete Result = new C_Delete();
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    }

    /// <summary>
    /// Builds a window as New does, then hands it to owner through Owned_by.
    /// </summary>
    public static new Ref_obj New_owned(Ref_obj owner)
    {
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    }

    /// <summary>
    /// The NONE object's writes go to the dummy object, and both get the do-nothing method set, so
    /// calls on either change no real window.
    /// </summary>
    public static void init_class_C_Delete()
    {
      NoneObj_C_Delete = (C_Delete)New_nofields().Obj;
      NoneObj_C_Delete.hard_link.Count = -1;
      NoneObj_C_Delete.Is_NONE_object = true;
      DummyObj_C_Delete = (C_Delete)New_nofields().Obj;
      NoneObj_C_Delete.write = DummyObj_C_Delete;
      NoneObj_C_Delete.DO = new Noneclass_C_Delete(NoneObj_C_Delete);
      DummyObj_C_Delete.DO = new Noneclass_C_Delete(DummyObj_C_Delete);
    }

    /// <summary>
    /// The NONE object of the base class, C_Form_common.
    /// </summary>
    public override AL4_object NONE_base_obj() { return C_Form_common.NoneObj_C_Form_common; }
    /// <summary>
    /// Always the shared NONE delete window's hard link, whatever this instance is.
    /// </summary>
    public override Ref_obj NONE_obj_instance() { return NoneObj_C_Delete.hard_link; }

    /// <summary>"Deleting", the word the status line starts with while the queue runs.</summary>
    public static string M_deleting_t()
    {
      // Index 4 + 206 = 210.
      return AL4_system.Localize_str[4 + First_localize_item_C_Delete];
    }

    /// <summary>
    /// Sends to the recycle bin (the desktop trash, see C_File_path.M_Recycle_file) each of the
    /// paths in X_Paths, which M_delete_queue joins with ";" to recycle many files in one call;
    /// true when every one of them went.
    /// </summary>
    public static bool M_recycle_file(string X_Paths)
    {
      // Starts true and is only cleared, so an empty input, or one of only separators, gives true.
      bool Result = true;
      foreach (string P in X_Paths.Split(';'))
      {
        // Empty pieces from doubled or trailing separators are skipped: "a;;b;" recycles just a
        // and b.
        if ("".Equals(P)) continue;
        // A failure does not stop the loop; the remaining paths are still sent.
        if (!C_File_path.M_Recycle_file(P)) Result = false;
      }
      return Result;
    }

    /// <summary>
    /// Overwrites the whole content of the file X_Path with zeros, so that what it held cannot be
    /// read back from the disk, and empties it; the caller then deletes it. False when the file
    /// cannot be written. X_Form is the window that asked (the delete window or the duplicates
    /// search); the long operation indicator is kept alive between blocks.
    /// </summary>
    public static bool M_Wipe_file(string X_Path, Ref_obj X_Form)
    {
      // File.Exists below answers only for files, so a path naming a folder returns true without
      // writing anything.
      string P = C_String_functions.M_Remove_ending(X_Path, C_String_functions.M_Path_sep());
      try
      {
        if (!File.Exists(P)) return true;
        // Clears read-only and other attributes so the file can be opened for writing.
        File.SetAttributes(P, FileAttributes.Normal);
        // FileShare.None keeps other processes from opening the file while it is overwritten.
        using (FileStream S = new FileStream(P, FileMode.Open, FileAccess.Write, FileShare.None))
        {
          byte[] Zeros = new byte[65536];
          long Left = S.Length;
          while (Left > 0)
          {
            // Writes in blocks of at most 65536 bytes: a 150000-byte file takes 65536, 65536, then
            // 18928.
            int N = (int)Math.Min(Left, Zeros.Length);
            S.Write(Zeros, 0, N);
            Left -= N;
          }
          // Flushes the zeros through to the disk before the length is cut to 0, so the overwrite
          // is not left only in buffers.
          S.Flush(true);
          S.SetLength(0);
        }
        return true;
      }
      catch (Exception)
      {
        // Any I/O or access error, in opening, writing or setting attributes, gives false.
        return false;
      }
    }

    /// <summary>
    /// Empties the file X_Path: it stays where it is, with a length of 0 (the "-" mode of the
    /// delete queue, and the duplicates search's nullify).
    /// </summary>
    public static void M_Nullify_file(string X_Path)
    {
      // Errors are swallowed, so the caller learns nothing of a failure here.
      string P = C_String_functions.M_Remove_ending(X_Path, C_String_functions.M_Path_sep());
      try
      {
        // A missing path, or one naming a folder, does nothing.
        if (!File.Exists(P)) return;
        FileAttributes A = File.GetAttributes(P);
        // Clears only the read-only bit and keeps the other attributes.
        if ((A & FileAttributes.ReadOnly) != 0) File.SetAttributes(P, A & ~FileAttributes.ReadOnly);
        // FileMode.Truncate opens the existing file at length 0; the empty block closes it at
        // once.
        using (FileStream S = new FileStream(P, FileMode.Truncate, FileAccess.Write)) { }
      }
      catch (Exception) { }
    }

    /// <summary>
    /// Deletes X_Path for good even when it is read-only: a file, or a folder (ending in the
    /// separator or not) with everything in it. Nothing happens when it is not there; the caller
    /// checks afterwards whether it is gone.
    /// </summary>
    public static void M_delete_file_forced(string X_Path)
    {
      // Trailing "/" or "\" are cut off, keeping at least one character, so "C:\Temp\" becomes
      // "C:\Temp" and a lone "/" is kept.
      string P = X_Path;
      while (P.Length > 1 && (P.EndsWith("/") || P.EndsWith("\\"))) P = P.Substring(0, P.Length - 1);
      // Any failure, such as a locked file, is swallowed and may leave part of a folder in place.
      try
      {
        // A read-only file inside blocks the recursive delete, so every file under the folder is
        // set to Normal first.
        if (Directory.Exists(P))
        {
          foreach (string F in Directory.GetFiles(P, "*", SearchOption.AllDirectories))
            File.SetAttributes(F, FileAttributes.Normal);
          Directory.Delete(P, true);
        }
        else if (File.Exists(P))
        {
          // Clearing the read-only attribute lets File.Delete remove it.
          File.SetAttributes(P, FileAttributes.Normal);
          File.Delete(P);
        }
      }
      catch (Exception) { }
    }

  }

  /// <summary>
  /// The method set of the NONE delete window: every method does nothing and every query
  /// answers 0 or false, so calls on a delete window that is not there have no effect.
  /// </summary>
  public class Noneclass_C_Delete : Methods_C_Delete
  {
    /// <summary>
    /// Keeps the base constructor, so the NONE and dummy windows still hold a method object
    /// pointing back at themselves.
    /// </summary>
    public Noneclass_C_Delete(C_Delete obj_this) : base(obj_this) { }
    public override void Erase() { }
    public override void M_before_CONSTRUCT() { }
    public override void M_after_CONSTRUCT() { }
    public override void M_Add(string X_Path, ArrayStr X_List, string X_Permanently) { }
    public override void M_shown() { }
    public override void M_delete_queue() { }
    public override void M_update_form_progress() { }
    public override void M_add_to_log(string X_Path, bool X_Permanently) { }
    public override void M_timer() { }
    public override bool M_hidden_control() { return false; }
    public override void M_click() { }
    public override void M_paint() { }
    /// <summary>
    /// Gives 0, the same value Do_init_fields_simple puts in F_reason_closing.
    /// </summary>
    public override byte M_closing() { return 0; }
    public override void M_scale_fonts() { }
    public override void M_activated() { }
    public override void M_decorate_ask_message_dialog(Ref_obj X_d) { }
    public override void M_before_hide() { }
    public override void M_resize() { }
    public override void M_moved() { }
    public override void M_save_bounds1() { }
  }
}
