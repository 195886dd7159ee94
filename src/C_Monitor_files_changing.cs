/*
 * Holds the state of a form that tracks file changes in monitored areas: the areas, directory
 * watchers, a queue of pending changes, alert conditions and fired alerts, sound lists, a selected
 * time range and an operation filter. The form and its three nested record types are built the
 * same way. New links the object and runs the simple field initializer, then the non-simple one.
 * New_nofields links the object without initializing it, New_owned adds an owner, and init_class_*
 * builds the shared None and Dummy instances, which must exist before any New that refers to them.
 * The RTTI_* overrides expose 99 fields by index for reflective reading and writing. Static
 * helpers count events inside a time window, turn an operation word into a localized label, build
 * hint text from operation letters, and match a file name against ';'-separated wildcard masks.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Linq;
using System.Net.Security;
using System.IO.Compression;
using System.Security.Cryptography.X509Certificates;
using System.Media;
using Microsoft.Win32;
using System.Resources;

namespace EvviTor
{
	/// <summary>
	/// Form state for the monitor. It inherits the window, event and menu fields of C_Form_common,
	/// and Do_init_fields_simple and Do_init_fields_not_simple reset those together with its own F_
	/// fields. Behaviour is reached through the DO object that the instance constructor installs.
	/// </summary>
	public class C_Monitor_files_changing: C_Form_common
	{
	  /// <summary>
	  /// Base offset into AL4.AL4_system.Localize_str for this class's strings. The static
	  /// constructor sets it. M_only_op adds 11 to 14 to it, and M_represent_in_hint adds 17 to 23.
	  /// </summary>
	  public static int First_localize_item_C_Monitor_files_changing;
	  /// <summary>
	  /// Shared placeholder built by init_class_C_Monitor_files_changing. Its hard_link has Count
	  /// -1 and Is_NONE_object set, and NONE_obj_instance hands out that hard_link.
	  /// </summary>
	  public static C_Monitor_files_changing NoneObj_C_Monitor_files_changing;
	  /// <summary>
	  /// Companion of the None object. The None object's write points here, so anything written
	  /// through NoneObj.Write lands in this instance instead of the shared placeholder.
	  /// </summary>
	  public static C_Monitor_files_changing DummyObj_C_Monitor_files_changing;
	  /// <summary>
	  /// Typed view of the inherited write target. New points it at the object itself, and only the
	  /// None object has it redirected to the Dummy instance. The cast throws InvalidCastException
	  /// if write holds an object of another type.
	  /// </summary>
	  public new C_Monitor_files_changing Write {
	    get { return (C_Monitor_files_changing) write; }
	    set { write = value; }
	  }

	  // C_Monitor_files_changing
	  //F// ******************************************** </editor-fold>
	  public class St_area_monitor: AL4.Structure_any
	  {
	    /// <summary>
	    /// Display name of the area, and the only field Do_init_fields_simple resets.
	    /// </summary>
	    public string f_Area_name = "";
	    /// <summary>
	    /// Root directories of the area, held as a dynamic string array. Clone takes it through
	    /// Clone_array and does not reuse this field's reference.
	    /// </summary>
	    public AL4.DynAStr f_Root_dir = new AL4.DynAStr();
	    public AL4.DynAStr f_Log_ch = new AL4.DynAStr();
	    /// <summary>
	    /// The field initializer reads C_Date_time.St_date_time.NoneObj_St_date_time.hard_link on
	    /// every construction, including through New_nofields. That None object must already exist,
	    /// or the constructor throws NullReferenceException. New later replaces this array in
	    /// Do_init_fields_not_simple.
	    /// </summary>
	    public AL4.DynAObjHard f_Log_time = AL4.DynAObjHard.new_DynAStruct(C_Date_time.St_date_time.NoneObj_St_date_time.hard_link);
	    /// <summary>
	    /// Integer counters of the area, held in an AL4.DynAInt and copied by Clone through
	    /// Clone_array.
	    /// </summary>
	    public AL4.DynAInt f_Event_counters = new AL4.DynAInt();
	    /// <summary>
	    /// Date-time structure. New fills it through St_date_time.New. It has no initializer, so
	    /// New_nofields leaves it null, and Clone would then throw when it dereferences
	    /// f_Last_time.Obj.
	    /// </summary>
	    public AL4.Ref_obj f_Last_time;
	    /// <summary>
	    /// Second string and time array pair, handled the same way as f_Log_ch and f_Log_time in
	    /// Clone and Do_init_fields_not_simple.
	    /// </summary>
	    public AL4.DynAStr f_FLog_ch = new AL4.DynAStr();
	    public AL4.DynAObjHard f_FLog_time = AL4.DynAObjHard.new_DynAStruct(C_Date_time.St_date_time.NoneObj_St_date_time.hard_link);

	    public static St_area_monitor NoneObj_St_area_monitor;
	    public static St_area_monitor DummyObj_St_area_monitor;

	    /// <summary>
	    /// Builds a new record and links it as New does. The name string is copied by reference,
	    /// since strings are immutable. Each dynamic array goes through Clone_array or
	    /// Clone_struct_array, and f_Last_time goes through its own Clone override. Returns the
	    /// copy's hard_link, not the object.
	    /// </summary>
	    public override AL4.Ref_obj Clone()
	    {
	      St_area_monitor Result = new St_area_monitor();
	      // Both links use Ref_type.hard_const, as in New and New_nofields. The top-level form
	      // differs: its hard_link uses Ref_type.hard.
	      Result.hard_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	      Result.weak_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	      Result.Write = Result;
	      Result.f_Area_name = f_Area_name;
	      Result.f_Root_dir = (AL4.DynAStr) f_Root_dir.Clone_array();
	      Result.f_Log_ch = (AL4.DynAStr) f_Log_ch.Clone_array();
	      Result.f_Log_time = (AL4.DynAObjHard) f_Log_time.Clone_struct_array();
	      Result.f_Event_counters = (AL4.DynAInt) f_Event_counters.Clone_array();
	      // Casts the referenced object to Structure_any to reach Clone, so f_Last_time must point
	      // to a structure. A null reference here throws.
	      Result.f_Last_time = ((AL4.Structure_any)f_Last_time.Obj).Clone();
	      Result.f_FLog_ch = (AL4.DynAStr) f_FLog_ch.Clone_array();
	      Result.f_FLog_time = (AL4.DynAObjHard) f_FLog_time.Clone_struct_array();
	      return Result.hard_link;
	    }

	    public new St_area_monitor Write {
	      get { return (St_area_monitor) write; }
	      set { write = value; }
	    }

	    /// <summary>
	    /// Creates the record, links it, points Write at itself, runs the simple and then the
	    /// non-simple initializer, and returns the hard_link.
	    /// </summary>
	    public static AL4.Ref_obj New()
	    {
	      St_area_monitor Result = new St_area_monitor();
	      Result.hard_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	      Result.weak_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	      Result.Write = Result;
	      Do_init_fields_simple(Result);
	      Do_init_fields_not_simple(Result);
	      return Result.hard_link;
	    }

	    public static void Do_init_fields_simple(St_area_monitor Result)
	    {
	      Result.f_Area_name = "";
	    }

	    public static void Do_init_fields_not_simple(St_area_monitor Result)
	    {
	      // Replaces the arrays made by the field initializers with fresh ones. The two time
	      // arrays get St_date_time's None object as their element default, and f_Last_time gets a
	      // new date structure.
	      Result.f_Root_dir = new AL4.DynAStr();
	      Result.f_Log_ch = new AL4.DynAStr();
	      Result.f_Log_time = new AL4.DynAObjHard(C_Date_time.St_date_time.NoneObj_St_date_time.hard_link);
	      Result.f_Event_counters = new AL4.DynAInt();
	      Result.f_Last_time = C_Date_time.St_date_time.New();
	      Result.f_FLog_ch = new AL4.DynAStr();
	      Result.f_FLog_time = new AL4.DynAObjHard(C_Date_time.St_date_time.NoneObj_St_date_time.hard_link);
	    }

	    /// <summary>
	    /// Links the record like New but runs no initializer. Strings and arrays keep their
	    /// declaration values and f_Last_time stays null. init_class uses this path for the None
	    /// and Dummy records.
	    /// </summary>
	    public static AL4.Ref_obj New_nofields()
	    {
	      St_area_monitor Result = new St_area_monitor();
	      Result.hard_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	      Result.weak_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	      Result.Write = Result;
	      return Result.hard_link;
	    }

	    /// <summary>
	    /// Builds a fully initialized record through New, registers owner on it with Owned_by, and
	    /// returns the same hard_link.
	    /// </summary>
	    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
	    {
	      AL4.Ref_obj This = New();
	      This.Obj.Owned_by(owner);
	      return This;
	    }

	    // AL4 init
	    public static void init_class_St_area_monitor()
	    {
	      // Must run before any code reads NoneObj_St_area_monitor. That includes
	      // C_Monitor_files_changing.Do_init_fields_not_simple, which dereferences it when it
	      // creates F_All_areas. The None record is built without initializers, so its f_Last_time
	      // is null.
	      NoneObj_St_area_monitor = (St_area_monitor) New_nofields().Obj;
	      // A Count of -1 on the hard_link, together with Is_NONE_object, sets the None instance
	      // apart from records made by New.
	      NoneObj_St_area_monitor.hard_link.Count = -1;
	      NoneObj_St_area_monitor.Is_NONE_object = true;
	      DummyObj_St_area_monitor = (St_area_monitor) New_nofields().Obj;
	      // Redirects the placeholder's write target to the Dummy record, so writes through Write
	      // never alter the shared None instance.
	      NoneObj_St_area_monitor.write = DummyObj_St_area_monitor;
	    }

	    /// <summary>
	    /// Nested records report no base None object. The form class, by contrast, returns
	    /// C_Form_common's None object.
	    /// </summary>
	    public override AL4.AL4_object NONE_base_obj()
	    {
	      return null;
	    }

	    public override AL4.Ref_obj NONE_obj_instance()
	    {
	      return NoneObj_St_area_monitor.hard_link;
	    }
	  }// C_Monitor_files_changing:St_area_monitor

	  //F// ******************************************** </editor-fold>
	  public class St_watch_change: AL4.Structure_any
	  {
	    /// <summary>
	    /// Operation code of a queued change, stored as a byte. Do_init_fields_simple sets it to 0.
	    /// </summary>
	    public byte f_Op;
	    /// <summary>
	    /// Path the change refers to, empty after New.
	    /// </summary>
	    public string f_Path = "";

	    public static St_watch_change NoneObj_St_watch_change;
	    public static St_watch_change DummyObj_St_watch_change;

	    /// <summary>
	    /// The record holds only a byte and a string, so unlike St_area_monitor's Clone no nested
	    /// Clone call is needed; both values are copied as they stand.
	    /// </summary>
	    public override AL4.Ref_obj Clone()
	    {
	      St_watch_change Result = new St_watch_change();
	      Result.hard_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	      Result.weak_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	      Result.Write = Result;
	      Result.f_Op = f_Op;
	      Result.f_Path = f_Path;
	      return Result.hard_link;
	    }

	    public new St_watch_change Write {
	      get { return (St_watch_change) write; }
	      set { write = value; }
	    }

	    public static AL4.Ref_obj New()
	    {
	      St_watch_change Result = new St_watch_change();
	      Result.hard_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	      Result.weak_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	      Result.Write = Result;
	      Do_init_fields_simple(Result);
	      Do_init_fields_not_simple(Result);
	      return Result.hard_link;
	    }

	    public static void Do_init_fields_simple(St_watch_change Result)
	    {
	      Result.f_Op = 0;
	      Result.f_Path = "";
	    }

	    /// <summary>
	    /// Empty because this record has no array or structure fields. New still calls it, keeping
	    /// the same construction sequence as the other records.
	    /// </summary>
	    public static void Do_init_fields_not_simple(St_watch_change Result)
	    {
	    }

	    /// <summary>
	    /// Both fields have a default value or a declaration initializer, so this path gives the
	    /// same values as New: f_Op is 0 and f_Path is empty.
	    /// </summary>
	    public static AL4.Ref_obj New_nofields()
	    {
	      St_watch_change Result = new St_watch_change();
	      Result.hard_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	      Result.weak_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	      Result.Write = Result;
	      return Result.hard_link;
	    }

	    /// <summary>
	    /// Same owner registration as the other records: a full New, then Owned_by on the resulting
	    /// object.
	    /// </summary>
	    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
	    {
	      AL4.Ref_obj This = New();
	      This.Obj.Owned_by(owner);
	      return This;
	    }

	    // AL4 init
	    public static void init_class_St_watch_change()
	    {
	      // Creates the None and Dummy pair for this record. The form builds F_watch_queue with
	      // NoneObj_St_watch_change.hard_link as its element default, so this must run first.
	      NoneObj_St_watch_change = (St_watch_change) New_nofields().Obj;
	      NoneObj_St_watch_change.hard_link.Count = -1;
	      NoneObj_St_watch_change.Is_NONE_object = true;
	      DummyObj_St_watch_change = (St_watch_change) New_nofields().Obj;
	      NoneObj_St_watch_change.write = DummyObj_St_watch_change;
	    }

	    public override AL4.AL4_object NONE_base_obj()
	    {
	      return null;
	    }

	    public override AL4.Ref_obj NONE_obj_instance()
	    {
	      return NoneObj_St_watch_change.hard_link;
	    }
	  }// C_Monitor_files_changing:St_watch_change

	  //F// ******************************************** </editor-fold>
	  public class St_fired_alert: AL4.Structure_any
	  {
	    /// <summary>
	    /// Start time of the alert, held as an St_date_time reference. Do_init_fields_not_simple
	    /// creates it and Clone clones it.
	    /// </summary>
	    public AL4.Ref_obj f_Time_start;
	    public string f_Alert_name = "";
	    public string f_File_path = "";
	    /// <summary>
	    /// The operation is a string here, while St_watch_change keeps its operation as a byte.
	    /// </summary>
	    public string f_Op = "";
	    /// <summary>
	    /// Beep count, wait in seconds and colour value are held as long, and all start at 0 in
	    /// Do_init_fields_simple.
	    /// </summary>
	    public long f_Count_beeps;
	    public long f_Wait_sec;
	    public long f_Color;
	    /// <summary>
	    /// Second date reference, handled the same way as f_Time_start in New and Clone.
	    /// </summary>
	    public AL4.Ref_obj f_Last_flash;

	    public static St_fired_alert NoneObj_St_fired_alert;
	    public static St_fired_alert DummyObj_St_fired_alert;

	    /// <summary>
	    /// Copies strings and longs directly and clones both date references. A record made by
	    /// New_nofields has both dates null and would throw here.
	    /// </summary>
	    public override AL4.Ref_obj Clone()
	    {
	      St_fired_alert Result = new St_fired_alert();
	      Result.hard_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	      Result.weak_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	      Result.Write = Result;
	      Result.f_Time_start = ((AL4.Structure_any)f_Time_start.Obj).Clone();
	      Result.f_Alert_name = f_Alert_name;
	      Result.f_File_path = f_File_path;
	      Result.f_Op = f_Op;
	      Result.f_Count_beeps = f_Count_beeps;
	      Result.f_Wait_sec = f_Wait_sec;
	      Result.f_Color = f_Color;
	      Result.f_Last_flash = ((AL4.Structure_any)f_Last_flash.Obj).Clone();
	      return Result.hard_link;
	    }

	    public new St_fired_alert Write {
	      get { return (St_fired_alert) write; }
	      set { write = value; }
	    }

	    public static AL4.Ref_obj New()
	    {
	      St_fired_alert Result = new St_fired_alert();
	      Result.hard_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	      Result.weak_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	      Result.Write = Result;
	      Do_init_fields_simple(Result);
	      Do_init_fields_not_simple(Result);
	      return Result.hard_link;
	    }

	    public static void Do_init_fields_simple(St_fired_alert Result)
	    {
	      Result.f_Alert_name = "";
	      Result.f_File_path = "";
	      Result.f_Op = "";
	      Result.f_Count_beeps = 0;
	      Result.f_Wait_sec = 0;
	      Result.f_Color = 0;
	    }

	    /// <summary>
	    /// Allocates the two date structures through St_date_time.New. They are the only fields of
	    /// this record that need the non-simple step.
	    /// </summary>
	    public static void Do_init_fields_not_simple(St_fired_alert Result)
	    {
	      Result.f_Time_start = C_Date_time.St_date_time.New();
	      Result.f_Last_flash = C_Date_time.St_date_time.New();
	    }

	    public static AL4.Ref_obj New_nofields()
	    {
	      St_fired_alert Result = new St_fired_alert();
	      Result.hard_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	      Result.weak_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	      Result.Write = Result;
	      return Result.hard_link;
	    }

	    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
	    {
	      AL4.Ref_obj This = New();
	      This.Obj.Owned_by(owner);
	      return This;
	    }

	    // AL4 init
	    public static void init_class_St_fired_alert()
	    {
	      // Builds the None and Dummy pair. F_Fired_alerts in the form uses
	      // NoneObj_St_fired_alert.hard_link as its element default, so this must run before the
	      // form's New.
	      NoneObj_St_fired_alert = (St_fired_alert) New_nofields().Obj;
	      NoneObj_St_fired_alert.hard_link.Count = -1;
	      NoneObj_St_fired_alert.Is_NONE_object = true;
	      DummyObj_St_fired_alert = (St_fired_alert) New_nofields().Obj;
	      NoneObj_St_fired_alert.write = DummyObj_St_fired_alert;
	    }

	    public override AL4.AL4_object NONE_base_obj()
	    {
	      return null;
	    }

	    public override AL4.Ref_obj NONE_obj_instance()
	    {
	      return NoneObj_St_fired_alert.hard_link;
	    }
	  }// C_Monitor_files_changing:St_fired_alert

	  //F// ******************************************** </editor-fold>
	  //AL4_fields 
	  public AL4.Ref_obj F_PBox;
	  /// <summary>
	  /// Log table reference. Like every control reference from F_PBox to F_Main_, it starts as its
	  /// class's None hard_link, not null.
	  /// </summary>
	  public AL4.Ref_obj F_Log_area;
	  /// <summary>
	  /// Timer reference, initially C_Timer's None object.
	  /// </summary>
	  public AL4.Ref_obj F_Timer_update;
	  public AL4.Ref_obj F_P_Hints;
	  public AL4.Ref_obj F_Settings;
	  public AL4.Ref_obj F_Button_filter;
	  public AL4.Ref_obj F_Main_;
	  /// <summary>
	  /// List of St_area_monitor records whose element default is NoneObj_St_area_monitor. RTTI
	  /// index 79 reports its Count.
	  /// </summary>
	  public AL4.DynAObjHard F_All_areas;//DynAHard
	  /// <summary>
	  /// List of C_Watch_dir objects, reported at RTTI index 80.
	  /// </summary>
	  public AL4.DynAObjHard F_Watchers;//DynAHard
	  /// <summary>
	  /// Queue of St_watch_change records, reported at RTTI index 82.
	  /// </summary>
	  public AL4.DynAObjHard F_watch_queue;//DynAHard
	  /// <summary>
	  /// Held as a long, written through RTTI_object_set_int at index 81, and 0 after New.
	  /// </summary>
	  public long F_stored_is_linux;
	  /// <summary>
	  /// Starts at 2. With F_selected_area, it is one of the two own long fields that do not start
	  /// at 0.
	  /// </summary>
	  public long F_Width_1;
	  /// <summary>
	  /// Start of the selected time window. It and F_selected_to are fresh St_date_time structures
	  /// after New.
	  /// </summary>
	  public AL4.Ref_obj F_selected_from;
	  public AL4.Ref_obj F_selected_to;
	  /// <summary>
	  /// Starts at -1 and is written as a long through RTTI index 84.
	  /// </summary>
	  public long F_selected_area;
	  public string F_selected_ch = "";
	  /// <summary>
	  /// Letters of the operations to show. The default "ACDRT" is exactly the string that
	  /// M_represent_in_hint turns into its single all-operations label.
	  /// </summary>
	  public string F_Filter_op = "";
	  public AL4.Ref_obj F_Dialog_settings;
	  /// <summary>
	  /// Alert conditions of type C_Settings_monitor.St_alert_cond.
	  /// </summary>
	  public AL4.DynAObjHard F_Alerts;//DynAHard
	  /// <summary>
	  /// Written through RTTI_object_set_bool at index 91; false after New.
	  /// </summary>
	  public bool F_Alerts_on;
	  /// <summary>
	  /// Sound-related string lists held as AL4.DynAStr. This one and the three that follow are
	  /// each empty after New.
	  /// </summary>
	  public AL4.DynAStr F_want_play;
	  public AL4.DynAObjHard F_Fired_alerts;//DynAHard
	  public AL4.DynAStr F_Playing_sounds;
	  public AL4.DynAStr F_sounds_to_check;
	  public AL4.DynAStr F_could_not_play;
	  public AL4.Ref_obj F_time_start_play;

	  /// <summary>
	  /// Creates the form. Unlike the nested records, its hard_link uses Ref_type.hard, and
	  /// Do.This_obj is pointed at the object behind weak_link before any field is initialized.
	  /// </summary>
	  public static AL4.Ref_obj New()
	  {
	    C_Monitor_files_changing Result = new C_Monitor_files_changing();
	    Result.hard_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard);
	    Result.weak_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	    Result.Write = Result;
	    // Links the methods object back to this instance. The instance constructor has already set
	    // DO, so Do is not null here.
	    Result.Do.This_obj = Result.weak_link.Obj;
	    Do_init_fields_simple(Result);
	    Do_init_fields_not_simple(Result);
	    return Result.hard_link;
	  }

	  /// <summary>
	  /// Resets the inherited C_Form_common fields first, then this class's own fields from
	  /// F_stored_is_linux onward.
	  /// </summary>
	  public static void Do_init_fields_simple(C_Monitor_files_changing Result)
	  {
	    Result.F_Alias = "";
	    Result.F_Handle = 0;
	    Result.F_in_construct = false;
	    Result.F_local_window_handle = 0;
	    Result.F_local_caption = "";
	    Result.F_No_frame = false;
	    Result.F_No_borders = false;
	    Result.F_Custom_colors = false;
	    Result.F_Custom_foreground = 0;
	    Result.F_Custom_background = 0;
	    Result.F_want_width = 0;
	    Result.F_want_height = 0;
	    Result.F_min_w = 0;
	    Result.F_min_h = 0;
	    Result.F_local_form_visible = false;
	    Result.F_reason_closing = 0;
	    Result.F_Do_not_close = false;
	    Result.F_is_closed = false;
	    Result.F_Closed = false;
	    Result.F_menu_alias = "";
	    Result.F_tracking_menu_sel = false;
	    Result.F_Current_column = "";
	    Result.F_r_vertical_wheel = 0;
	    Result.F_count_sel_change = 0;
	    Result.F_any_change_handling = false;
	    Result.F_level_event = 0;
	    Result.F_level_inc_on_event_kind = 0;
	    Result.F_need_any_change = false;
	    Result.F_suspended_count = 0;
	    Result.F_any_change_while_suspended = false;
	    Result.F_adjust_horizontal_controls = false;
	    // F_Can_stop_long_operation and F_Ask_app_name are the only booleans this method sets to
	    // true.
	    Result.F_Can_stop_long_operation = true;
	    Result.F_In_long_operation = 0;
	    // Fixed initial text, copied as it stands; RTTI index 47 reads and writes it.
	    Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
	    Result.F_Current_event = 0;
	    Result.F_Alias_current_event = "";
	    Result.F_loaded_bounds = false;
	    Result.F_local_form_state = 0;
	    Result.F_in_process_count = 0;
	    Result.F_Ready = false;
	    Result.F_Answer = "";
	    Result.F_total_adj = 0;
	    Result.F_anchoring = 0;
	    Result.F_Ask_app_name = true;
	    Result.F_Ask_caption = "";
	    Result.F_Hint = "";
	    Result.F_stored_is_linux = 0;
	    Result.F_Width_1 = 2;
	    Result.F_selected_area = -1;
	    Result.F_selected_ch = "";
	    Result.F_Filter_op = "ACDRT";
	    Result.F_Alerts_on = false;
	  }

	  /// <summary>
	  /// Allocates every reference field. Controls and forms get their class's None hard_link, and
	  /// lists get a typed element default. Each of those None objects must already exist, or this
	  /// throws NullReferenceException.
	  /// </summary>
	  public static void Do_init_fields_not_simple(C_Monitor_files_changing Result)
	  {
	    Result.F_Child = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
	    Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
	    // Structures such as St_rect, St_point, St_key_info and St_date_time get fresh instances
	    // from New, unlike the control references, which share None objects.
	    Result.F_local_form_bounds = C_Geometry.St_rect.New();
	    Result.F_local_monitors = new AL4.DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
	    Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
	    Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
	    Result.F_columns = new AL4.DynAInt();
	    Result.F_aliases = new AL4.DynAStr();
	    Result.F_aligns = new AL4.DynABool();
	    Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
	    Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
	    Result.F_Key = C_Form.St_key_info.New();
	    Result.F_grayable = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
	    Result.F_can_hide = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
	    Result.F_stack_senders = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
	    Result.F_stack_kinds = new AL4.DynAByte();
	    Result.F_queue_events = new AL4.DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
	    Result.F_handling_events = new AL4.DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
	    Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
	    Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
	    Result.F_Ask_size = C_Geometry.St_point.New();
	    Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
	    Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
	    Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
	    Result.F_PBox = C_Paintbox.NoneObj_C_Paintbox.hard_link;
	    Result.F_Log_area = C_Paint_table.NoneObj_C_Paint_table.hard_link;
	    Result.F_Timer_update = C_Timer.NoneObj_C_Timer.hard_link;
	    Result.F_P_Hints = C_Paintbox.NoneObj_C_Paintbox.hard_link;
	    Result.F_Settings = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
	    Result.F_Button_filter = C_Button.NoneObj_C_Button.hard_link;
	    // F_Main_ starts as C_Color_commander's None object.
	    Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
	    Result.F_All_areas = new AL4.DynAObjHard(C_Monitor_files_changing.St_area_monitor.NoneObj_St_area_monitor.hard_link);
	    Result.F_Watchers = new AL4.DynAObjHard(C_Watch_dir.NoneObj_C_Watch_dir.hard_link);
	    Result.F_watch_queue = new AL4.DynAObjHard(C_Monitor_files_changing.St_watch_change.NoneObj_St_watch_change.hard_link);
	    Result.F_selected_from = C_Date_time.St_date_time.New();
	    Result.F_selected_to = C_Date_time.St_date_time.New();
	    // Settings dialog reference, set to C_Settings_monitor's None object here.
	    Result.F_Dialog_settings = C_Settings_monitor.NoneObj_C_Settings_monitor.hard_link;
	    Result.F_Alerts = new AL4.DynAObjHard(C_Settings_monitor.St_alert_cond.NoneObj_St_alert_cond.hard_link);
	    Result.F_want_play = new AL4.DynAStr();
	    Result.F_Fired_alerts = new AL4.DynAObjHard(C_Monitor_files_changing.St_fired_alert.NoneObj_St_fired_alert.hard_link);
	    Result.F_Playing_sounds = new AL4.DynAStr();
	    Result.F_sounds_to_check = new AL4.DynAStr();
	    Result.F_could_not_play = new AL4.DynAStr();
	    Result.F_time_start_play = C_Date_time.St_date_time.New();
	  }

	  /// <summary>
	  /// Links the form without running any initializer and gives its hard_link Ref_type.none.
	  /// init_class uses it for the None and Dummy forms, whose reference fields stay null.
	  /// </summary>
	  public static AL4.Ref_obj New_nofields()
	  {
	    C_Monitor_files_changing Result = new C_Monitor_files_changing();
	    Result.hard_link = new AL4.Ref_obj(Result, AL4.Ref_type.none);
	    Result.weak_link = new AL4.Ref_obj(Result, AL4.Ref_type.hard_const);
	    Result.Write = Result;
	    Result.Do.This_obj = Result.weak_link.Obj;
	    return Result.hard_link;
	  }

	  /// <summary>
	  /// Builds a full form through New, then registers owner with Owned_by.
	  /// </summary>
	  public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
	  {
	    AL4.Ref_obj This = New();
	    This.Obj.Owned_by(owner);
	    return This;
	  }
	  
	  // AL4 init
	  public static void init_class_C_Monitor_files_changing()
	  {
	    // Besides building the None and Dummy pair, this replaces each one's DO with a
	    // Noneclass_C_Monitor_files_changing bound to that instance. Method calls on the
	    // placeholders therefore avoid the regular methods object the constructor installed.
	    NoneObj_C_Monitor_files_changing = (C_Monitor_files_changing) New_nofields().Obj;
	    NoneObj_C_Monitor_files_changing.hard_link.Count = -1;
	    NoneObj_C_Monitor_files_changing.Is_NONE_object = true;
	    DummyObj_C_Monitor_files_changing = (C_Monitor_files_changing) New_nofields().Obj;
	    NoneObj_C_Monitor_files_changing.write = DummyObj_C_Monitor_files_changing;
	    NoneObj_C_Monitor_files_changing.DO = new Noneclass_C_Monitor_files_changing(NoneObj_C_Monitor_files_changing);
	    DummyObj_C_Monitor_files_changing.DO = new Noneclass_C_Monitor_files_changing(DummyObj_C_Monitor_files_changing);
	  }

	  /// <summary>
	  /// Links the None chain up to C_Form_common's None object, unlike the nested records, which
	  /// return null.
	  /// </summary>
	  public override AL4.AL4_object NONE_base_obj()
	  {
	    return C_Form_common.NoneObj_C_Form_common;
	  }

	  public override AL4.Ref_obj NONE_obj_instance()
	  {
	    return NoneObj_C_Monitor_files_changing.hard_link;
	  }

	  /// <summary>
	  /// Type code and field count for the reflective interface. The count matches the indices 0 to
	  /// 98 that every RTTI_ switch below handles, and the two must change together.
	  /// </summary>
	  public override int RTTI_object_type() { return 54; }
	  public override int RTTI_object_field_count() { return 99; }

	  /// <summary>
	  /// Maps an index to a field name without the F_ prefix. Indices 0 to 70 cover inherited form
	  /// fields, 72 to 97 this class's own, and "DATA" appears at 66, 71 and 98. An out-of-range
	  /// index gives an empty string.
	  /// </summary>
	  public override string RTTI_object_field_name(int index)
	  {
	    switch (index)
	    {
	      case 0 : return "Alias";
	      case 1 : return "Child";
	      case 2 : return "Handle";
	      case 3 : return "Screen_";
	      case 4 : return "in_construct";
	      case 5 : return "local_window_handle";
	      case 6 : return "local_caption";
	      case 7 : return "No_frame";
	      case 8 : return "No_borders";
	      case 9 : return "Custom_colors";
	      case 10 : return "Custom_foreground";
	      case 11 : return "Custom_background";
	      case 12 : return "local_form_bounds";
	      case 13 : return "want_width";
	      case 14 : return "want_height";
	      case 15 : return "min_w";
	      case 16 : return "min_h";
	      case 17 : return "local_monitors";
	      case 18 : return "sender_";
	      case 19 : return "local_form_visible";
	      case 20 : return "reason_closing";
	      case 21 : return "Do_not_close";
	      case 22 : return "is_closed";
	      case 23 : return "Closed";
	      case 24 : return "current_modal_dialog_";
	      case 25 : return "menu_alias";
	      case 26 : return "tracking_menu_sel";
	      case 27 : return "columns";
	      case 28 : return "aliases";
	      case 29 : return "aligns";
	      case 30 : return "Current_column";
	      case 31 : return "Default_button";
	      case 32 : return "Cancel_button";
	      case 33 : return "r_vertical_wheel";
	      case 34 : return "Key";
	      case 35 : return "count_sel_change";
	      case 36 : return "any_change_handling";
	      case 37 : return "level_event";
	      case 38 : return "level_inc_on_event_kind";
	      case 39 : return "need_any_change";
	      case 40 : return "suspended_count";
	      case 41 : return "any_change_while_suspended";
	      case 42 : return "adjust_horizontal_controls";
	      case 43 : return "grayable";
	      case 44 : return "can_hide";
	      case 45 : return "Can_stop_long_operation";
	      case 46 : return "In_long_operation";
	      case 47 : return "how_to_handle";
	      case 48 : return "Current_event";
	      case 49 : return "Alias_current_event";
	      case 50 : return "stack_senders";
	      case 51 : return "stack_kinds";
	      case 52 : return "queue_events";
	      case 53 : return "handling_events";
	      case 54 : return "loaded_bounds";
	      case 55 : return "local_form_state";
	      case 56 : return "in_process_count";
	      case 57 : return "parent_form_";
	      case 58 : return "Ready";
	      case 59 : return "Answer";
	      case 60 : return "total_adj";
	      case 61 : return "last_c";
	      case 62 : return "anchoring";
	      case 63 : return "Ask_size";
	      case 64 : return "Ask_app_name";
	      case 65 : return "Ask_caption";
	      case 66 : return "DATA";
	      case 67 : return "Hint";
	      case 68 : return "on_wh";
	      case 69 : return "reactivate";
	      case 70 : return "timer_reactivate";
	      case 71 : return "DATA";
	      case 72 : return "PBox";
	      case 73 : return "Log_area";
	      case 74 : return "Timer_update";
	      case 75 : return "P_Hints";
	      case 76 : return "Settings";
	      case 77 : return "Button_filter";
	      case 78 : return "Main_";
	      case 79 : return "All_areas";
	      case 80 : return "Watchers";
	      // Index order differs from declaration order here: stored_is_linux sits between Watchers
	      // and watch_queue, so look indices up in this switch rather than counting fields.
	      case 81 : return "stored_is_linux";
	      case 82 : return "watch_queue";
	      case 83 : return "Width_1";
	      case 84 : return "selected_area";
	      case 85 : return "selected_from";
	      case 86 : return "selected_to";
	      case 87 : return "selected_ch";
	      case 88 : return "Filter_op";
	      case 89 : return "Dialog_settings";
	      case 90 : return "Alerts";
	      case 91 : return "Alerts_on";
	      case 92 : return "want_play";
	      case 93 : return "Fired_alerts";
	      case 94 : return "Playing_sounds";
	      case 95 : return "sounds_to_check";
	      case 96 : return "could_not_play";
	      case 97 : return "time_start_play";
	      case 98 : return "DATA";
	      default : return "";
	    }
	  }

	  /// <summary>
	  /// Returns one attribute of the field at index, chosen by What 0 to 4. In every row, What 1
	  /// is 1 exactly where What 4 returns a live Count of an array field, and What 2 is 1 only in
	  /// the three DATA rows. An unknown What leaves the inner switch through break, and an unknown
	  /// index skips the switch; both return 0.
	  /// </summary>
	  public override int RTTI_object_info_field(int index, int What)
	  {
	    switch (index)
	    {
	      case 0 : switch (What) {case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      // Example: index 1 with What 4 returns F_Child.Count, so the answer follows the list's
	      // current length rather than a stored number.
	      case 1 : switch (What) {case 0: return 75; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Child.Count;} break;
	      case 2 : switch (What) {case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 3 : switch (What) {case 0: return 68; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 4 : switch (What) {case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 5 : switch (What) {case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 6 : switch (What) {case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 7 : switch (What) {case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 8 : switch (What) {case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 9 : switch (What) {case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 10 : switch (What) {case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 11 : switch (What) {case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 12 : switch (What) {case 0: return 263; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 13 : switch (What) {case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 14 : switch (What) {case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 15 : switch (What) {case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 16 : switch (What) {case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 17 : switch (What) {case 0: return 263; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_local_monitors.Count;} break;
	      case 18 : switch (What) {case 0: return 75; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 19 : switch (What) {case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 20 : switch (What) {case 0: return 231; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 21 : switch (What) {case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 22 : switch (What) {case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 23 : switch (What) {case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 24 : switch (What) {case 0: return 70; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 25 : switch (What) {case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 26 : switch (What) {case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 27 : switch (What) {case 0: return 3; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_columns.Count;} break;
	      case 28 : switch (What) {case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_aliases.Count;} break;
	      case 29 : switch (What) {case 0: return 179; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_aligns.Count;} break;
	      case 30 : switch (What) {case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 31 : switch (What) {case 0: return 77; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 32 : switch (What) {case 0: return 77; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 33 : switch (What) {case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 34 : switch (What) {case 0: return 240; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 35 : switch (What) {case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 36 : switch (What) {case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 37 : switch (What) {case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 38 : switch (What) {case 0: return 237; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 39 : switch (What) {case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 40 : switch (What) {case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 41 : switch (What) {case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 42 : switch (What) {case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 43 : switch (What) {case 0: return 75; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_grayable.Count;} break;
	      case 44 : switch (What) {case 0: return 75; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_can_hide.Count;} break;
	      case 45 : switch (What) {case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 46 : switch (What) {case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 47 : switch (What) {case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 48 : switch (What) {case 0: return 237; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 49 : switch (What) {case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 50 : switch (What) {case 0: return 75; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_stack_senders.Count;} break;
	      case 51 : switch (What) {case 0: return 237; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_stack_kinds.Count;} break;
	      case 52 : switch (What) {case 0: return 241; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_queue_events.Count;} break;
	      case 53 : switch (What) {case 0: return 241; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_handling_events.Count;} break;
	      case 54 : switch (What) {case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 55 : switch (What) {case 0: return 238; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 56 : switch (What) {case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 57 : switch (What) {case 0: return 70; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 58 : switch (What) {case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 59 : switch (What) {case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 60 : switch (What) {case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 61 : switch (What) {case 0: return 75; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 62 : switch (What) {case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 63 : switch (What) {case 0: return 262; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 64 : switch (What) {case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 65 : switch (What) {case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      // DATA is static, so every instance reports the same DATA.Count for this row and for
	      // rows 71 and 98.
	      case 66 : switch (What) {case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count;} break;
	      case 67 : switch (What) {case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 68 : switch (What) {case 0: return 75; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 69 : switch (What) {case 0: return 75; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 70 : switch (What) {case 0: return 93; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 71 : switch (What) {case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count;} break;
	      case 72 : switch (What) {case 0: return 85; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 73 : switch (What) {case 0: return 88; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 74 : switch (What) {case 0: return 93; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 75 : switch (What) {case 0: return 85; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 76 : switch (What) {case 0: return 86; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 77 : switch (What) {case 0: return 77; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 78 : switch (What) {case 0: return 6; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 79 : switch (What) {case 0: return 215; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_All_areas.Count;} break;
	      case 80 : switch (What) {case 0: return 134; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Watchers.Count;} break;
	      case 81 : switch (What) {case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 82 : switch (What) {case 0: return 216; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_watch_queue.Count;} break;
	      case 83 : switch (What) {case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 84 : switch (What) {case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 85 : switch (What) {case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 86 : switch (What) {case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 87 : switch (What) {case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 88 : switch (What) {case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 89 : switch (What) {case 0: return 135; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 90 : switch (What) {case 0: return 283; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Alerts.Count;} break;
	      case 91 : switch (What) {case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;} break;
	      case 92 : switch (What) {case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_want_play.Count;} break;
	      case 93 : switch (What) {case 0: return 217; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Fired_alerts.Count;} break;
	      case 94 : switch (What) {case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Playing_sounds.Count;} break;
	      case 95 : switch (What) {case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_sounds_to_check.Count;} break;
	      case 96 : switch (What) {case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_could_not_play.Count;} break;
	      case 97 : switch (What) {case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;} break;
	      case 98 : switch (What) {case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count;} break;
	    }
	    return 0;
	  }

	  /// <summary>
	  /// Returns a value only for the string fields at 0, 6, 25, 30, 47, 49, 59, 65, 67, 87 and 88.
	  /// Every other index, including out-of-range ones, gives an empty string. Index_in_array is
	  /// never read.
	  /// </summary>
	  public override string RTTI_object_get_string(int index, int Index_in_array)
	  {
	    switch (index)
	    {
	      case 0 : return F_Alias;
	      case 1 : return "";
	      case 2 : return "";
	      case 3 : return "";
	      case 4 : return "";
	      case 5 : return "";
	      case 6 : return F_local_caption;
	      case 7 : return "";
	      case 8 : return "";
	      case 9 : return "";
	      case 10 : return "";
	      case 11 : return "";
	      case 12 : return "";
	      case 13 : return "";
	      case 14 : return "";
	      case 15 : return "";
	      case 16 : return "";
	      case 17 : return "";
	      case 18 : return "";
	      case 19 : return "";
	      case 20 : return "";
	      case 21 : return "";
	      case 22 : return "";
	      case 23 : return "";
	      case 24 : return "";
	      case 25 : return F_menu_alias;
	      case 26 : return "";
	      case 27 : return "";
	      case 28 : return "";
	      case 29 : return "";
	      case 30 : return F_Current_column;
	      case 31 : return "";
	      case 32 : return "";
	      case 33 : return "";
	      case 34 : return "";
	      case 35 : return "";
	      case 36 : return "";
	      case 37 : return "";
	      case 38 : return "";
	      case 39 : return "";
	      case 40 : return "";
	      case 41 : return "";
	      case 42 : return "";
	      case 43 : return "";
	      case 44 : return "";
	      case 45 : return "";
	      case 46 : return "";
	      case 47 : return F_how_to_handle;
	      case 48 : return "";
	      case 49 : return F_Alias_current_event;
	      case 50 : return "";
	      case 51 : return "";
	      case 52 : return "";
	      case 53 : return "";
	      case 54 : return "";
	      case 55 : return "";
	      case 56 : return "";
	      case 57 : return "";
	      case 58 : return "";
	      case 59 : return F_Answer;
	      case 60 : return "";
	      case 61 : return "";
	      case 62 : return "";
	      case 63 : return "";
	      case 64 : return "";
	      case 65 : return F_Ask_caption;
	      case 66 : return "";
	      case 67 : return F_Hint;
	      case 68 : return "";
	      case 69 : return "";
	      case 70 : return "";
	      case 71 : return "";
	      case 72 : return "";
	      case 73 : return "";
	      case 74 : return "";
	      case 75 : return "";
	      case 76 : return "";
	      case 77 : return "";
	      case 78 : return "";
	      case 79 : return "";
	      case 80 : return "";
	      case 81 : return "";
	      case 82 : return "";
	      case 83 : return "";
	      case 84 : return "";
	      case 85 : return "";
	      case 86 : return "";
	      case 87 : return F_selected_ch;
	      case 88 : return F_Filter_op;
	      case 89 : return "";
	      case 90 : return "";
	      case 91 : return "";
	      case 92 : return "";
	      case 93 : return "";
	      case 94 : return "";
	      case 95 : return "";
	      case 96 : return "";
	      case 97 : return "";
	      case 98 : return "";
	    }
	    return "";
	  }

	  /// <summary>
	  /// Writes the boolean field named by index and returns true. Every scalar boolean field is
	  /// writable here. Array fields, fields of other types and out-of-range indices return false
	  /// and change nothing, and Index_in_array is ignored.
	  /// </summary>
	  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
	  {
	    switch (index)
	    {
	      case 0 : return false;
	      case 1 : return false;
	      case 2 : return false;
	      case 3 : return false;
	      case 4 :
	        F_in_construct = Value;
	        return true;
	      case 5 : return false;
	      case 6 : return false;
	      case 7 :
	        F_No_frame = Value;
	        return true;
	      case 8 :
	        F_No_borders = Value;
	        return true;
	      case 9 :
	        F_Custom_colors = Value;
	        return true;
	      case 10 : return false;
	      case 11 : return false;
	      case 12 : return false;
	      case 13 : return false;
	      case 14 : return false;
	      case 15 : return false;
	      case 16 : return false;
	      case 17 : return false;
	      case 18 : return false;
	      case 19 :
	        F_local_form_visible = Value;
	        return true;
	      case 20 : return false;
	      case 21 :
	        F_Do_not_close = Value;
	        return true;
	      case 22 :
	        F_is_closed = Value;
	        return true;
	      case 23 :
	        F_Closed = Value;
	        return true;
	      case 24 : return false;
	      case 25 : return false;
	      case 26 :
	        F_tracking_menu_sel = Value;
	        return true;
	      case 27 : return false;
	      case 28 : return false;
	      case 29 : return false;
	      case 30 : return false;
	      case 31 : return false;
	      case 32 : return false;
	      case 33 : return false;
	      case 34 : return false;
	      case 35 : return false;
	      case 36 :
	        F_any_change_handling = Value;
	        return true;
	      case 37 : return false;
	      case 38 : return false;
	      case 39 :
	        F_need_any_change = Value;
	        return true;
	      case 40 : return false;
	      case 41 :
	        F_any_change_while_suspended = Value;
	        return true;
	      case 42 :
	        F_adjust_horizontal_controls = Value;
	        return true;
	      case 43 : return false;
	      case 44 : return false;
	      case 45 :
	        F_Can_stop_long_operation = Value;
	        return true;
	      case 46 : return false;
	      case 47 : return false;
	      case 48 : return false;
	      case 49 : return false;
	      case 50 : return false;
	      case 51 : return false;
	      case 52 : return false;
	      case 53 : return false;
	      case 54 :
	        F_loaded_bounds = Value;
	        return true;
	      case 55 : return false;
	      case 56 : return false;
	      case 57 : return false;
	      case 58 :
	        F_Ready = Value;
	        return true;
	      case 59 : return false;
	      case 60 : return false;
	      case 61 : return false;
	      case 62 : return false;
	      case 63 : return false;
	      case 64 :
	        F_Ask_app_name = Value;
	        return true;
	      case 65 : return false;
	      case 66 : return false;
	      case 67 : return false;
	      case 68 : return false;
	      case 69 : return false;
	      case 70 : return false;
	      case 71 : return false;
	      case 72 : return false;
	      case 73 : return false;
	      case 74 : return false;
	      case 75 : return false;
	      case 76 : return false;
	      case 77 : return false;
	      case 78 : return false;
	      case 79 : return false;
	      case 80 : return false;
	      case 81 : return false;
	      case 82 : return false;
	      case 83 : return false;
	      case 84 : return false;
	      case 85 : return false;
	      case 86 : return false;
	      case 87 : return false;
	      case 88 : return false;
	      case 89 : return false;
	      case 90 : return false;
	      case 91 :
	        F_Alerts_on = Value;
	        return true;
	      case 92 : return false;
	      case 93 : return false;
	      case 94 : return false;
	      case 95 : return false;
	      case 96 : return false;
	      case 97 : return false;
	      case 98 : return false;
	    }
	    return false;
	  }

	  /// <summary>
	  /// Same pattern for integer fields, taking a long. Indices 20, 38, 48 and 55 store into byte
	  /// fields through a cast, which in an unchecked context keeps only the low 8 bits, so a Value
	  /// of 300 is stored as 44.
	  /// </summary>
	  public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
	  {
	    switch (index)
	    {
	      case 0 : return false;
	      case 1 : return false;
	      case 2 :
	        F_Handle = Value;
	        return true;
	      case 3 : return false;
	      case 4 : return false;
	      case 5 :
	        F_local_window_handle = Value;
	        return true;
	      case 6 : return false;
	      case 7 : return false;
	      case 8 : return false;
	      case 9 : return false;
	      case 10 :
	        F_Custom_foreground = Value;
	        return true;
	      case 11 :
	        F_Custom_background = Value;
	        return true;
	      case 12 : return false;
	      case 13 : return false;
	      case 14 : return false;
	      case 15 : return false;
	      case 16 : return false;
	      case 17 : return false;
	      case 18 : return false;
	      case 19 : return false;
	      case 20 :
	        F_reason_closing = (byte) Value;
	        return true;
	      case 21 : return false;
	      case 22 : return false;
	      case 23 : return false;
	      case 24 : return false;
	      case 25 : return false;
	      case 26 : return false;
	      case 27 : return false;
	      case 28 : return false;
	      case 29 : return false;
	      case 30 : return false;
	      case 31 : return false;
	      case 32 : return false;
	      case 33 : return false;
	      case 34 : return false;
	      case 35 :
	        F_count_sel_change = Value;
	        return true;
	      case 36 : return false;
	      case 37 :
	        F_level_event = Value;
	        return true;
	      case 38 :
	        F_level_inc_on_event_kind = (byte) Value;
	        return true;
	      case 39 : return false;
	      case 40 :
	        F_suspended_count = Value;
	        return true;
	      case 41 : return false;
	      case 42 : return false;
	      case 43 : return false;
	      case 44 : return false;
	      case 45 : return false;
	      case 46 :
	        F_In_long_operation = Value;
	        return true;
	      case 47 : return false;
	      case 48 :
	        F_Current_event = (byte) Value;
	        return true;
	      case 49 : return false;
	      case 50 : return false;
	      case 51 : return false;
	      case 52 : return false;
	      case 53 : return false;
	      case 54 : return false;
	      case 55 :
	        F_local_form_state = (byte) Value;
	        return true;
	      case 56 :
	        F_in_process_count = Value;
	        return true;
	      case 57 : return false;
	      case 58 : return false;
	      case 59 : return false;
	      case 60 :
	        F_total_adj = Value;
	        return true;
	      case 61 : return false;
	      case 62 :
	        F_anchoring = Value;
	        return true;
	      case 63 : return false;
	      case 64 : return false;
	      case 65 : return false;
	      case 66 : return false;
	      case 67 : return false;
	      case 68 : return false;
	      case 69 : return false;
	      case 70 : return false;
	      case 71 : return false;
	      case 72 : return false;
	      case 73 : return false;
	      case 74 : return false;
	      case 75 : return false;
	      case 76 : return false;
	      case 77 : return false;
	      case 78 : return false;
	      case 79 : return false;
	      case 80 : return false;
	      case 81 :
	        F_stored_is_linux = Value;
	        return true;
	      case 82 : return false;
	      case 83 :
	        F_Width_1 = Value;
	        return true;
	      case 84 :
	        F_selected_area = Value;
	        return true;
	      case 85 : return false;
	      case 86 : return false;
	      case 87 : return false;
	      case 88 : return false;
	      case 89 : return false;
	      case 90 : return false;
	      case 91 : return false;
	      case 92 : return false;
	      case 93 : return false;
	      case 94 : return false;
	      case 95 : return false;
	      case 96 : return false;
	      case 97 : return false;
	      case 98 : return false;
	    }
	    return false;
	  }

	  /// <summary>
	  /// Only five fields take a double: the wanted and minimum width and height at 13 to 16, and
	  /// the wheel value at 33. All other indices return false.
	  /// </summary>
	  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
	  {
	    switch (index)
	    {
	      case 0 : return false;
	      case 1 : return false;
	      case 2 : return false;
	      case 3 : return false;
	      case 4 : return false;
	      case 5 : return false;
	      case 6 : return false;
	      case 7 : return false;
	      case 8 : return false;
	      case 9 : return false;
	      case 10 : return false;
	      case 11 : return false;
	      case 12 : return false;
	      case 13 :
	        F_want_width = Value;
	        return true;
	      case 14 :
	        F_want_height = Value;
	        return true;
	      case 15 :
	        F_min_w = Value;
	        return true;
	      case 16 :
	        F_min_h = Value;
	        return true;
	      case 17 : return false;
	      case 18 : return false;
	      case 19 : return false;
	      case 20 : return false;
	      case 21 : return false;
	      case 22 : return false;
	      case 23 : return false;
	      case 24 : return false;
	      case 25 : return false;
	      case 26 : return false;
	      case 27 : return false;
	      case 28 : return false;
	      case 29 : return false;
	      case 30 : return false;
	      case 31 : return false;
	      case 32 : return false;
	      case 33 :
	        F_r_vertical_wheel = Value;
	        return true;
	      case 34 : return false;
	      case 35 : return false;
	      case 36 : return false;
	      case 37 : return false;
	      case 38 : return false;
	      case 39 : return false;
	      case 40 : return false;
	      case 41 : return false;
	      case 42 : return false;
	      case 43 : return false;
	      case 44 : return false;
	      case 45 : return false;
	      case 46 : return false;
	      case 47 : return false;
	      case 48 : return false;
	      case 49 : return false;
	      case 50 : return false;
	      case 51 : return false;
	      case 52 : return false;
	      case 53 : return false;
	      case 54 : return false;
	      case 55 : return false;
	      case 56 : return false;
	      case 57 : return false;
	      case 58 : return false;
	      case 59 : return false;
	      case 60 : return false;
	      case 61 : return false;
	      case 62 : return false;
	      case 63 : return false;
	      case 64 : return false;
	      case 65 : return false;
	      case 66 : return false;
	      case 67 : return false;
	      case 68 : return false;
	      case 69 : return false;
	      case 70 : return false;
	      case 71 : return false;
	      case 72 : return false;
	      case 73 : return false;
	      case 74 : return false;
	      case 75 : return false;
	      case 76 : return false;
	      case 77 : return false;
	      case 78 : return false;
	      case 79 : return false;
	      case 80 : return false;
	      case 81 : return false;
	      case 82 : return false;
	      case 83 : return false;
	      case 84 : return false;
	      case 85 : return false;
	      case 86 : return false;
	      case 87 : return false;
	      case 88 : return false;
	      case 89 : return false;
	      case 90 : return false;
	      case 91 : return false;
	      case 92 : return false;
	      case 93 : return false;
	      case 94 : return false;
	      case 95 : return false;
	      case 96 : return false;
	      case 97 : return false;
	      case 98 : return false;
	    }
	    return false;
	  }

	  /// <summary>
	  /// Unlike the other setters, the string cases break out of the switch and the result comes
	  /// from the final range test. Every in-range index that is not a string field, the DATA
	  /// indices included, returns false inside the switch. An index outside 0 to 98 matches no
	  /// case and also yields false.
	  /// </summary>
	  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
	  {
	    switch (index)
	    {
	      case 0 : F_Alias = Value; break;
	      case 1 : return false;
	      case 2 : return false;
	      case 3 : return false;
	      case 4 : return false;
	      case 5 : return false;
	      case 6 : F_local_caption = Value; break;
	      case 7 : return false;
	      case 8 : return false;
	      case 9 : return false;
	      case 10 : return false;
	      case 11 : return false;
	      case 12 : return false;
	      case 13 : return false;
	      case 14 : return false;
	      case 15 : return false;
	      case 16 : return false;
	      case 17 : return false;
	      case 18 : return false;
	      case 19 : return false;
	      case 20 : return false;
	      case 21 : return false;
	      case 22 : return false;
	      case 23 : return false;
	      case 24 : return false;
	      case 25 : F_menu_alias = Value; break;
	      case 26 : return false;
	      case 27 : return false;
	      case 28 : return false;
	      case 29 : return false;
	      case 30 : F_Current_column = Value; break;
	      case 31 : return false;
	      case 32 : return false;
	      case 33 : return false;
	      case 34 : return false;
	      case 35 : return false;
	      case 36 : return false;
	      case 37 : return false;
	      case 38 : return false;
	      case 39 : return false;
	      case 40 : return false;
	      case 41 : return false;
	      case 42 : return false;
	      case 43 : return false;
	      case 44 : return false;
	      case 45 : return false;
	      case 46 : return false;
	      case 47 : F_how_to_handle = Value; break;
	      case 48 : return false;
	      case 49 : F_Alias_current_event = Value; break;
	      case 50 : return false;
	      case 51 : return false;
	      case 52 : return false;
	      case 53 : return false;
	      case 54 : return false;
	      case 55 : return false;
	      case 56 : return false;
	      case 57 : return false;
	      case 58 : return false;
	      case 59 : F_Answer = Value; break;
	      case 60 : return false;
	      case 61 : return false;
	      case 62 : return false;
	      case 63 : return false;
	      case 64 : return false;
	      case 65 : F_Ask_caption = Value; break;
	      case 66 : return false;
	      case 67 : F_Hint = Value; break;
	      case 68 : return false;
	      case 69 : return false;
	      case 70 : return false;
	      case 71 : return false;
	      case 72 : return false;
	      case 73 : return false;
	      case 74 : return false;
	      case 75 : return false;
	      case 76 : return false;
	      case 77 : return false;
	      case 78 : return false;
	      case 79 : return false;
	      case 80 : return false;
	      case 81 : return false;
	      case 82 : return false;
	      case 83 : return false;
	      case 84 : return false;
	      case 85 : return false;
	      case 86 : return false;
	      case 87 : F_selected_ch = Value; break;
	      case 88 : F_Filter_op = Value; break;
	      case 89 : return false;
	      case 90 : return false;
	      case 91 : return false;
	      case 92 : return false;
	      case 93 : return false;
	      case 94 : return false;
	      case 95 : return false;
	      case 96 : return false;
	      case 97 : return false;
	      case 98 : return false;
	    }
	    // Example: index 88 assigns F_Filter_op, breaks, and returns true, while index 99 skips
	    // the switch and returns false.
	    return index >= 0 && index <= 98;
	  }

	  /// <summary>
	  /// Installs the methods object for every instance, the None and Dummy ones included, before
	  /// init_class swaps theirs for Noneclass objects.
	  /// </summary>
	  public C_Monitor_files_changing()
	  {
	    DO = new Methods_C_Monitor_files_changing(this);
	  }
	  /// <summary>
	  /// Hides the base Do with a typed cast of DO. On the None and Dummy forms DO holds a
	  /// Noneclass_C_Monitor_files_changing, so the cast succeeds there only if that type derives
	  /// from Methods_C_Monitor_files_changing.
	  /// </summary>
	  public new Methods_C_Monitor_files_changing Do { get { return (Methods_C_Monitor_files_changing) DO; } }
	  /// <summary>
	  /// Counts the entries of X_events that lie between X_from and X_to, both ends included,
	  /// walking back from the last entry. Entries later than X_to are skipped, and the first entry
	  /// earlier than X_from ends the walk. The result is the window count only when X_events runs
	  /// from oldest to newest. An empty array gives 0.
	  /// </summary>
	  public static long M_count_events(AL4.Ref_obj X_from, AL4.Ref_obj X_to, AL4.ArrayObjHard X_events)
	  {
	    long Result = new long();
	    long Upper_x;
	    long X;
	    long Lower_x;

	    Result = 0;
	    Upper_x = (X_events.Count - 1);
	    // Lower_x ends at -1, so the condition X > Lower_x still lets the loop visit index 0.
	    Lower_x = 0;
	    Lower_x--;
	    for (X = Upper_x; X > Lower_x; X--)
	    {
	      // Example with times 1, 2, 3, 4, 5, X_from 2 and X_to 4: 5 is skipped, then 4, 3 and 2
	      // are counted, and 1 returns the count 3. An entry equal to either bound compares as 0
	      // and is counted.
	      if (!(C_Date_time.M_Compare(X_events[(int) X], X_to) > 0.0))
	      {
	        if (C_Date_time.M_Compare(X_events[(int) X], X_from) < 0.0)
	          return Result;
	        Result++;
	      }
	    }
	    return Result;
	  }

	  /// <summary>
	  /// Turns the leading operation word of X_s into a localized label. CHANGED, ADDED, DELETED
	  /// and RENAMED map to the Localize_str entries 11 to 14 past
	  /// First_localize_item_C_Monitor_files_changing. Any other word is returned as extracted.
	  /// </summary>
	  public static string M_only_op(string X_s)
	  {
	    string Result = "";
	    int AL4_pos = -1;

	    Result = AL4.AL4_system.Substring(X_s, 0, X_s.IndexOf(" ") - 1);
	    // Appending '\0' gives the switch a character to read even when the extracted word is
	    // empty. '\0' matches no case, so AL4_pos stays -1.
	    switch (string.Concat(Result, '\0')[0])
	    {
	      // The first letter only selects the full comparison: a word such as CREATED reaches this
	      // branch, fails the equality test and keeps AL4_pos at -1.
	      case 'C' : 
	        if (Result == "CHANGED")
	          AL4_pos = 0;
	        break;
	      case 'A' : 
	        if (Result == "ADDED")
	          AL4_pos = 1;
	        break;
	      case 'D' : 
	        if (Result == "DELETED")
	          AL4_pos = 2;
	        break;
	      case 'R' : 
	        if (Result == "RENAMED")
	          AL4_pos = 3;
	        break;
	    }
	    // When AL4_pos is -1, no case matches and Result keeps the extracted word. If the
	    // extracted word is RENAMED, AL4_pos is 3 and the result is entry 14 past the base.
	    switch (AL4_pos)
	    {
	      case 0:
	        Result = AL4.AL4_system.Localize_str[11 + First_localize_item_C_Monitor_files_changing];
	        break;
	      case 1:
	        Result = AL4.AL4_system.Localize_str[12 + First_localize_item_C_Monitor_files_changing];
	        break;
	      case 2:
	        Result = AL4.AL4_system.Localize_str[13 + First_localize_item_C_Monitor_files_changing];
	        break;
	      case 3:
	        Result = AL4.AL4_system.Localize_str[14 + First_localize_item_C_Monitor_files_changing];
	        break;
	    }
	    return Result;
	  }

	  /// <summary>
	  /// Builds hint text for a set of operation letters. The exact string "ACDRT" and the empty
	  /// string each get one dedicated label. Otherwise, each of A, C, D, R and T found anywhere in
	  /// X_op adds its label and a comma, always in that fixed order, and the trailing comma is
	  /// then removed and the text trimmed.
	  /// </summary>
	  public static string M_represent_in_hint(string X_op)
	  {
	    string Result = "";

	    // Only this exact spelling takes the shortcut. "TRDCA" holds the same letters but falls
	    // through and lists all five labels.
	    if ("ACDRT".Equals(X_op))
	    {
	      Result = AL4.AL4_system.Localize_str[17 + First_localize_item_C_Monitor_files_changing];
	      return Result;
	    }
	    if ("".Equals(X_op))
	    {
	      Result = AL4.AL4_system.Localize_str[18 + First_localize_item_C_Monitor_files_changing];
	      return Result;
	    }
	    // The test on the literal's length always holds, so each step depends only on whether X_op
	    // contains the letter. Example: "DA" adds the A label and then the D label, giving entries
	    // 19 and 21 past the base joined by a comma.
	    if ("A".Length > 0 && X_op.IndexOf("A") >= 0)
	      Result = Result + AL4.AL4_system.Localize_str[19 + First_localize_item_C_Monitor_files_changing] + ",";
	    if ("C".Length > 0 && X_op.IndexOf("C") >= 0)
	      Result = Result + AL4.AL4_system.Localize_str[20 + First_localize_item_C_Monitor_files_changing] + ",";
	    if ("D".Length > 0 && X_op.IndexOf("D") >= 0)
	      Result = Result + AL4.AL4_system.Localize_str[21 + First_localize_item_C_Monitor_files_changing] + ",";
	    if ("R".Length > 0 && X_op.IndexOf("R") >= 0)
	      Result = Result + AL4.AL4_system.Localize_str[22 + First_localize_item_C_Monitor_files_changing] + ",";
	    if ("T".Length > 0 && X_op.IndexOf("T") >= 0)
	      Result = Result + AL4.AL4_system.Localize_str[23 + First_localize_item_C_Monitor_files_changing] + ",";
	    // M_Remove_ending drops the comma left after the last added label. If X_op holds none of
	    // the five letters, nothing was appended and the empty Result is passed to these helpers.
	    Result = C_String_functions.M_Trim(C_String_functions.M_Remove_ending(Result, ","));
	    return Result;
	  }

	  /// <summary>
	  /// Tests X_file against a ';'-separated list of wildcard masks. It returns true at the first
	  /// mask that matches, and false if none does.
	  /// </summary>
	  public static bool M_satisfy_masks(string X_masks, string X_file)
	  {
	    bool Result = false;
	    AL4.DynAStr Stored_cut = new AL4.DynAStr();
	    string Stored_item = "";

	    try
	    {
	      // Empties the new list before splitting by deleting every index from 0 up to the largest
	      // int.
	      Stored_cut.Delete_range(0, 2147483647);
	      C_String_functions.M_Split(Stored_cut, X_masks, ";");
	      for (int J = 0, AL4_for_end = Stored_cut.Count; J < AL4_for_end; J++)
	      {
	        Stored_item = Stored_cut[J];
	        // Translates * to % and ? to _ before calling like_str, so a mask written with shell
	        // wildcards becomes a LIKE-style pattern, and a % or _ already in a mask then also
	        // acts as a wildcard. Example: masks "*.txt;*.log" with file "a.log" fail on "%.txt"
	        // and match on "%.log".
	        if (AL4.AL4_system.like_str(X_file, C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(Stored_item, "*", "%"), "?", "_")))
	        {
	          Result = true;
	          return Result;
	        }
	      }
	      return Result;
	    }
	    finally
	    {
	      // Runs on both return paths and on exceptions, so the split list is emptied before the
	      // method leaves.
	      Stored_cut.Clear();
	    }
	  }

	  /// <summary>
	  /// Static string table shared by all instances. RTTI indices 66, 71 and 98 all report its
	  /// Count.
	  /// </summary>
	  public static AL4.FixAStr DATA;

	  /// <summary>
	  /// Runs before any static member of this class is used or any instance is created, so the
	  /// localization base and DATA are in place before M_only_op or M_represent_in_hint index
	  /// Localize_str.
	  /// </summary>
	  static C_Monitor_files_changing()
	  {
	    // Every Localize_str index in this class is added to this base.
	    First_localize_item_C_Monitor_files_changing = 687;
	    string[] DATA_text_init = new string[1];
	    // DATA holds a single empty string.
	    DATA_text_init[0] = "";
	    DATA = new AL4.FixAStr(DATA_text_init);
	  }
	}// C_Monitor_files_changing
}// EvviTor
