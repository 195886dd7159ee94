/*
 * Defines framework classes for watching file changes under a path and for reading and writing
 * WebP and XPM bitmaps, all built on the AL4 object pattern. Each class exposes its fields to
 * reflection through RTTI_object_* overrides keyed by field index. Each class builds instances
 * through New, New_nofields and New_owned, which wire up hard and weak Ref_obj links and a method
 * set, and keeps a shared none object plus a dummy made by init_class_*. The watcher classes hand
 * their path and a reference to themselves to the native SyviRio.Watcher layer, and later release
 * the watch by its stored handle. The image classes open a C_File_stream and decode into, or
 * encode from, a C_Bitmap handle through C_AL4_drawing, reporting failure by returning the
 * C_Bitmap none object or false.
 */
namespace EvviTor {
 using AL4;
 /// <summary>
 /// Holds one watch: the path given to the native watcher and the handle used to stop it;
 /// C_Watch_dir extends it with a monitor reference.
 /// </summary>
 public class C_Watch_files_change:AL4_object {
  /// <summary>
  /// Read by M_Init_watcher as the path to watch; besides the initializers, only
  /// RTTI_object_set_string with index 0 writes it here.
  /// </summary>
  public string F_Path_top = ""; // String, (-соответствует- пути)
  /// <summary>
  /// A long read by M_Deinit_watcher; besides the initializers, only RTTI_object_set_int with index
  /// 1 writes it, so it stays 0 until something sets it.
  /// </summary>
  public long F_Watch_handle = 0; // String, (-соответствует- handle_id)
  /// <summary>
  /// One-entry string table; RTTI_object_info_field reports its Count (1) when asked for What 4 on
  /// the DATA field.
  /// </summary>
  public static FixAStr DATA= new FixAStr( new string[] { "" });
  public static int First_localize_item_C_Watch_files_change=0;
  public static C_Watch_files_change NoneObj_C_Watch_files_change;
  public static C_Watch_files_change DummyObj_C_Watch_files_change;
  /// <summary>
  /// Fixed per-class type number returned to the reflection layer.
  /// </summary>
  public override int RTTI_object_type() {
    return 172;
  }
  /// <summary>
  /// Matches the three names in RTTI_object_field_name; indices outside 0–2 get "", 0 or false from
  /// the other RTTI methods.
  /// </summary>
  public override int RTTI_object_field_count() {
    return 3;
  }
  public override string RTTI_object_field_name(int index) {
    int Result = index;
    switch (Result) {
      case 0:
           return "Path_top";
      case 1:
           return "Watch_handle";
      case 2:
           return "DATA";
    }
    return "";
  }
  /// <summary>
  /// index picks the field and What picks which descriptor to return; each field answers What 0 to
  /// 4, and any other pair breaks out to the final return 0. Example: (1, 0) returns 3, and (2, 4)
  /// returns DATA.Count, which is 1 for the one-entry table.
  /// </summary>
  public override int RTTI_object_info_field(int index, int What) {
     int Result= index;
     switch (Result) { // Choice for get info
     case 0: // start field Path_top
     switch (What) {  // Choice which info get
      case 0: return 5;
      case 1: return 0;
      case 2: return 0;
      case 3: return 1;
      case 4: return 0;
     }
     break;
     case 1: // start field Watch_handle
     switch (What) {  // Choice which info get
      case 0: return 3;
      case 1: return 0;
      case 2: return 0;
      case 3: return 1;
      case 4: return 0;
     }
     break;
     case 2: // start field DATA
     switch (What) {  // Choice which info get
      case 0: return 5;
      case 1: return 1;
      case 2: return 1;
      case 3: return 1;
      case 4: return DATA.Count; /// по строчкам
     }
     break;
    }
  return 0;
 }
  /// <summary>
  /// Only Path_top (index 0) is readable as text; index 1 returns "" rather than the handle's
  /// digits.
  /// </summary>
  public override string RTTI_object_get_string(
   int index,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
       return F_Path_top; /// строки
      case 1: 
       return ""; /// целое значение
      case 2: 
       return "";
    }
   return "";
  }
  /// <summary>
  /// No field takes a bool, so every index returns false.
  /// </summary>
  public override bool RTTI_object_set_bool(
   int index,
   bool Value,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
       return false; /// строки
      case 1: 
       return false; /// целое значение
      case 2: 
       return false;
    }
   return false;
  }

  /// <summary>
  /// Only index 1 accepts an integer; the value is stored as given and true tells the caller the
  /// write took effect.
  /// </summary>
  public override bool RTTI_object_set_int(
   int index,
   long Value,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
       return false; /// строки
      case 1: 
            F_Watch_handle= Value;
           return true; /// целое значение
      case 2: 
       return false;
    }
   return false;
  }

  /// <summary>
  /// No field accepts a real value; every index returns false.
  /// </summary>
  public override bool RTTI_object_set_real(
   int index,
   double Value,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
       return false; /// строки
      case 1: 
       return false; /// целое значение
      case 2: 
       return false;
    }
   return false;
  }

  /// <summary>
  /// Only index 0 accepts a string, storing it into F_Path_top and returning true.
  /// </summary>
  public override bool RTTI_object_set_string(
   int index,
   string Value,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
           F_Path_top= Value;
           return true;
      case 1: 
       return false; /// целое значение
      case 2: 
       return false;
    }
   return false;
  }
/// Constructing CL4 class C_Watch_files_change  function New... start
  public C_Watch_files_change Write {
    // Casts the base write reference to this class; on the none object init_class points write at
    // the dummy, so writes reached through Write land there instead.
    get { return (C_Watch_files_change) write; }
    set {write=value;}
  }
  /// <summary>
  /// Builds a live instance: the hard link is created with 0 and the weak link with 1, Write points
  /// at itself, and the method set's This_obj comes from the weak link. Field initializers run only
  /// after these links exist, and the hard link is what callers receive.
  /// </summary>
  public static AL4.Ref_obj New(
  ) {
   var Result = new C_Watch_files_change();
   Result.hard_link= new Ref_obj(Result, 0);
   Result.weak_link= new Ref_obj(Result, 1);
   Result.Write=Result;
   Result.Do.This_obj=Result.weak_link.Obj;
    // Set system fields and other simple fields by their initial_values:
   Do_init_fields_simple(Result);
    // Set not simple fields by their new values:
   Do_init_fields_not_simple(Result);
   return Result.hard_link;
  }
  /// <summary>
  /// Resets both value fields to "" and 0.
  /// </summary>
  public static void Do_init_fields_simple(C_Watch_files_change Result) {
   Result.F_Path_top= "";
   Result.F_Watch_handle= 0;
  }
  /// <summary>
  /// Empty because this class has no reference fields.
  /// </summary>
  public static void Do_init_fields_not_simple(C_Watch_files_change Result) {
  }
  /// <summary>
  /// Same wiring as New, except the hard link is created with 2 and no field initializers run;
  /// init_class uses it for the none and dummy objects.
  /// </summary>
  public static AL4.Ref_obj New_nofields(
  ) {
   var Result = new C_Watch_files_change();
   Result.hard_link= new Ref_obj(Result, 2);
   Result.weak_link= new Ref_obj(Result, 1);
   Result.Write=Result;
   Result.Do.This_obj=Result.weak_link.Obj;
   return Result.hard_link;
  }
/// Constructing C_Watch_files_change...
  public static AL4.Ref_obj New_owned(
   // Params of the constructor New:
   Ref_obj owner
  ){
   Ref_obj Result;
   // Creates through New first, so the fields are initialized before Owned_by attaches the owner.
   Result= New();
   Result.Obj.Owned_by(owner);
   return Result;
  }
  /// <summary>
  /// The order matters: the none object is made first and given a hard-link Count of -1 and the
  /// NONE flag. The dummy must exist before it becomes the none object's write target, and both get
  /// Noneclass method sets whose methods do nothing. Until this runs NoneObj is null, so
  /// NONE_obj_instance would throw NullReferenceException.
  /// </summary>
  public static void init_class_C_Watch_files_change() {
   NoneObj_C_Watch_files_change= (C_Watch_files_change)New_nofields().Obj;
   NoneObj_C_Watch_files_change.hard_link.Count = -1;
   NoneObj_C_Watch_files_change.Is_NONE_object = true;
   DummyObj_C_Watch_files_change= (C_Watch_files_change)New_nofields().Obj;
   NoneObj_C_Watch_files_change.write=DummyObj_C_Watch_files_change;
   NoneObj_C_Watch_files_change.DO = new Noneclass_C_Watch_files_change(NoneObj_C_Watch_files_change);
   DummyObj_C_Watch_files_change.DO = new Noneclass_C_Watch_files_change(DummyObj_C_Watch_files_change);
  }
  /// <summary>
  /// Null ends the none-object chain at this class; C_Watch_dir returns this class's none object
  /// instead.
  /// </summary>
  public override AL4.AL4_object NONE_base_obj() {
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance() {
    return NoneObj_C_Watch_files_change.hard_link;
  }
  /// <summary>
  /// Casts the stored method set; for none and dummy objects it is a
  /// Noneclass_C_Watch_files_change.
  /// </summary>
  public Methods_C_Watch_files_change Do {
    get { return (Methods_C_Watch_files_change) DO; }
  }
  public
   C_Watch_files_change():base() {
   // Installs the live method set; init_class replaces it afterwards on the none and dummy objects
   // only.
   DO = new Methods_C_Watch_files_change(this);
  }
  ///// Watch files changing
  /// Natively implemented method M_Init_watcher
  public
   static long M_Init_watcher( 
   AL4.Ref_obj X_W   ) {
   long Result= (long)0;
    long Native_result=0;
    string Str_0="";                 
    // The explicit cast throws InvalidCastException if X_W holds an object that is not a
    // C_Watch_files_change.
    Str_0 = ((C_Watch_files_change) X_W .Obj).F_Path_top;
                                    
    // Native calls
    Native_result = SyviRio.Watcher.Do_init_watcher( Str_0, X_W);
    // The native result is returned as it is and is not stored into F_Watch_handle here;
    // M_Deinit_watcher reads only that field, so the handle has to reach it by another route.
    Result = Native_result; 
   return Result;
  }
  /// Natively implemented method M_Deinit_watcher
  public
   static void  M_Deinit_watcher( 
   AL4.Ref_obj X_W   ) {
    long Long_8=0;
    // If F_Watch_handle was never set, 0 is what the native deinit call receives.
    Long_8 = ((C_Watch_files_change) X_W .Obj).F_Watch_handle;
                                    
    // Native calls
    SyviRio.Watcher.Do_deinit_watcher((int)Long_8); 
   return;
  }
 }
}

namespace EvviTor {
 using AL4;
 /// <summary>
 /// Keeps the base fields at RTTI indices 0–2 and adds Monitor_ at 3 and its own DATA at 4.
 /// </summary>
 public class C_Watch_dir:C_Watch_files_change {
  /// <summary>
  /// Starts as the C_Monitor_files_changing none object; no RTTI setter in this class writes it.
  /// </summary>
  public AL4.Ref_obj F_Monitor_;   // типизированная ссылка (-соответствует- monitor)
  /// <summary>
  /// Hides the base DATA; RTTI lookups in this class, including for index 2, read this table.
  /// </summary>
  public static FixAStr DATA= new FixAStr( new string[] { "" });
  public static int First_localize_item_C_Watch_dir=0;
  public static C_Watch_dir NoneObj_C_Watch_dir;
  public static C_Watch_dir DummyObj_C_Watch_dir;
  /// <summary>
  /// Five display names for the change kinds, with the single quotes part of each string; order is
  /// ADDED, CHANGED, DELETED, RENAMED, TOO_MANY.
  /// </summary>
  public static string[] Names_E_change_op={"'ADDED'","'CHANGED'","'DELETED'","'RENAMED'","'TOO_MANY'"}; // Enumeration E_change_op
  public override int RTTI_object_type() {
    return 135;
  }
  public override int RTTI_object_field_count() {
    // Counts the three inherited entries plus Monitor_ and the second DATA entry.
    return 5;
  }
  public override string RTTI_object_field_name(int index) {
    int Result = index;
    switch (Result) {
      case 0:
           return "Path_top";
      case 1:
           return "Watch_handle";
      case 2:
           return "DATA";
      case 3:
           return "Monitor_";
      case 4:
           return "DATA";
    }
    return "";
  }
  /// <summary>
  /// Same index/What scheme as the base class; indices 2 and 4 give identical answers because both
  /// name DATA and resolve to this class's table.
  /// </summary>
  public override int RTTI_object_info_field(int index, int What) {
     int Result= index;
     switch (Result) { // Choice for get info
     case 0: // start field Path_top
     switch (What) {  // Choice which info get
      case 0: return 5;
      case 1: return 0;
      case 2: return 0;
      case 3: return 1;
      case 4: return 0;
     }
     break;
     case 1: // start field Watch_handle
     switch (What) {  // Choice which info get
      case 0: return 3;
      case 1: return 0;
      case 2: return 0;
      case 3: return 1;
      case 4: return 0;
     }
     break;
     case 2: // start field DATA
     switch (What) {  // Choice which info get
      case 0: return 5;
      case 1: return 1;
      case 2: return 1;
      case 3: return 1;
      case 4: return DATA.Count; /// по строчкам
     }
     break;
     case 3: // start field Monitor_
     switch (What) {  // Choice which info get
      // Monitor_ reports 53 for What 0, unlike the 5 and 3 of the inherited fields.
      case 0: return 53;
      case 1: return 0;
      case 2: return 0;
      case 3: return 1;
      case 4: return 0;
     }
     break;
     case 4: // start field DATA
     switch (What) {  // Choice which info get
      case 0: return 5;
      case 1: return 1;
      case 2: return 1;
      case 3: return 1;
      case 4: return DATA.Count; /// по строчкам
     }
     break;
    }
  return 0;
 }
  /// <summary>
  /// Only Path_top is readable as text; Monitor_ returns "" like the other non-string fields.
  /// </summary>
  public override string RTTI_object_get_string(
   int index,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
       return F_Path_top; /// строки
      case 1: 
       return ""; /// целое значение
      case 2: 
       return "";
      case 3: 
       return "";
      case 4: 
       return "";
    }
   return "";
  }
  public override bool RTTI_object_set_bool(
   int index,
   bool Value,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
       return false; /// строки
      case 1: 
       return false; /// целое значение
      case 2: 
       return false;
      case 3: 
       return false;
      case 4: 
       return false;
    }
   return false;
  }

  /// <summary>
  /// Only Watch_handle (index 1) accepts an integer; the new indices 3 and 4 reject it.
  /// </summary>
  public override bool RTTI_object_set_int(
   int index,
   long Value,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
       return false; /// строки
      case 1: 
            F_Watch_handle= Value;
           return true; /// целое значение
      case 2: 
       return false;
      case 3: 
       return false;
      case 4: 
       return false;
    }
   return false;
  }

  public override bool RTTI_object_set_real(
   int index,
   double Value,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
       return false; /// строки
      case 1: 
       return false; /// целое значение
      case 2: 
       return false;
      case 3: 
       return false;
      case 4: 
       return false;
    }
   return false;
  }

  /// <summary>
  /// Only Path_top (index 0) accepts a string.
  /// </summary>
  public override bool RTTI_object_set_string(
   int index,
   string Value,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
           F_Path_top= Value;
           return true;
      case 1: 
       return false; /// целое значение
      case 2: 
       return false;
      case 3: 
       return false;
      case 4: 
       return false;
    }
   return false;
  }
  /// Constructing CL4 class C_Watch_dir  function New... start
  public C_Watch_dir Write {
    // On the none object, write points at DummyObj_C_Watch_dir after init_class.
    get { return (C_Watch_dir) write; }
    set {write=value;}
  }
  /// <summary>
  /// Same link wiring as the base New; the not-simple step below sets Monitor_ after the links
  /// exist.
  /// </summary>
  public static AL4.Ref_obj New(
  ) {
   var Result = new C_Watch_dir();
   Result.hard_link= new Ref_obj(Result, 0);
   Result.weak_link= new Ref_obj(Result, 1);
   Result.Write=Result;
   Result.Do.This_obj=Result.weak_link.Obj;
    // Set system fields and other simple fields by their initial_values:
   Do_init_fields_simple(Result);
    // Set not simple fields by their new values:
   Do_init_fields_not_simple(Result);
   return Result.hard_link;
  }
  /// <summary>
  /// Sets only the inherited value fields; Monitor_ is left to the not-simple step.
  /// </summary>
  public static void Do_init_fields_simple(C_Watch_dir Result) {
   Result.F_Path_top= "";
   Result.F_Watch_handle= 0;
  }
  /// <summary>
  /// Reads C_Monitor_files_changing's none object, so that class's init must run first or
  /// .hard_link throws NullReferenceException.
  /// </summary>
  public static void Do_init_fields_not_simple(C_Watch_dir Result) {
   // Typed reference
   Result.F_Monitor_= C_Monitor_files_changing.NoneObj_C_Monitor_files_changing.hard_link;
  }
  /// <summary>
  /// Skips both initializers, so Monitor_ stays null on objects built this way, including the none
  /// and dummy objects.
  /// </summary>
  public static AL4.Ref_obj New_nofields(
  ) {
   var Result = new C_Watch_dir();
   Result.hard_link= new Ref_obj(Result, 2);
   Result.weak_link= new Ref_obj(Result, 1);
   Result.Write=Result;
   Result.Do.This_obj=Result.weak_link.Obj;
   return Result.hard_link;
  }
  /// Constructing C_Watch_dir...
  public static AL4.Ref_obj New_owned(
   // Params of the constructor New:
   Ref_obj owner
  ){
   // Fields are initialized by New before Owned_by attaches the owner.
   Ref_obj Result;
   Result= New();
   Result.Obj.Owned_by(owner);
   return Result;
  }
  /// <summary>
  /// Same order as the base init_class; the dummy must exist before it becomes the none object's
  /// write target.
  /// </summary>
  public static void init_class_C_Watch_dir() {
   NoneObj_C_Watch_dir= (C_Watch_dir)New_nofields().Obj;
   NoneObj_C_Watch_dir.hard_link.Count = -1;
   NoneObj_C_Watch_dir.Is_NONE_object = true;
   DummyObj_C_Watch_dir= (C_Watch_dir)New_nofields().Obj;
   NoneObj_C_Watch_dir.write=DummyObj_C_Watch_dir;
   NoneObj_C_Watch_dir.DO = new Noneclass_C_Watch_dir(NoneObj_C_Watch_dir);
   DummyObj_C_Watch_dir.DO = new Noneclass_C_Watch_dir(DummyObj_C_Watch_dir);
  }
  public override AL4.AL4_object NONE_base_obj() {
    // Links this class's none object to the base class's, whose own NONE_base_obj returns null.
    return C_Watch_files_change.NoneObj_C_Watch_files_change;
  }
  public override AL4.Ref_obj NONE_obj_instance() {
    return NoneObj_C_Watch_dir.hard_link;
  }
  public Methods_C_Watch_dir Do {
    get { return (Methods_C_Watch_dir) DO; }
  }
  public
   C_Watch_dir():base() {
   // Replaces the method set with a Methods_C_Watch_dir after the base constructor has installed
   // one of the base type.
   DO = new Methods_C_Watch_dir(this);
  }
 }
 /// <summary>
 /// Every change callback and Erase has an empty body, so events delivered to the none or dummy
 /// watcher are dropped.
 /// </summary>
 public class Noneclass_C_Watch_dir : Methods_C_Watch_dir {

  public Noneclass_C_Watch_dir(C_Watch_dir obj_this):base(obj_this) {
  }

  public override void Erase()   {
  }

  public override void M_changed(string X_Full_path)   {
  }

  public override void M_created(string X_Full_path)   {
  }

  public override void M_deleted(string X_Full_path)   {
  }

  /// <summary>
  /// Gets both the old path and the new full path of a renamed entry.
  /// </summary>
  public override void M_renamed(
   string X_Old, string X_Full_path)   {
  }

  public override void M_too_many()   {
  }

 }

 /// <summary>
 /// Same empty callbacks for the base class's none and dummy objects.
 /// </summary>
 public class Noneclass_C_Watch_files_change : Methods_C_Watch_files_change {

  public Noneclass_C_Watch_files_change(C_Watch_files_change obj_this):base(obj_this) {
  }

  public override void Erase()   {
  }

  public override void M_changed(string X_Full_path)   {
  }

  public override void M_created(string X_Full_path)   {
  }

  public override void M_deleted(string X_Full_path)   {
  }

  public override void M_renamed(
   string X_Old, string X_Full_path)   {
  }

  public override void M_too_many()   {
  }

 }
}
namespace EvviTor {
 using AL4;
 /// <summary>
 /// Has no instance fields; the static methods do all the work, and only the DATA table is visible
 /// to reflection.
 /// </summary>
 public class C_WebP:AL4_object {
  public static FixAStr DATA= new FixAStr( new string[] { "" });
  public static int First_localize_item_C_WebP=0;
  public static C_WebP NoneObj_C_WebP;
  public static C_WebP DummyObj_C_WebP;
  public override int RTTI_object_type() {
    return 126;
  }
  public override int RTTI_object_field_count() {
    return 1;
  }
  public override string RTTI_object_field_name(int index) {
    int Result = index;
    switch (Result) {
      case 0:
           return "DATA";
    }
    return "";
  }
  /// <summary>
  /// The single index 0 is DATA, answering What 0–4 with the same values as in the watcher classes.
  /// </summary>
  public override int RTTI_object_info_field(int index, int What) {
     int Result= index;
     switch (Result) { // Choice for get info
     case 0: // start field DATA
     switch (What) {  // Choice which info get
      case 0: return 5;
      case 1: return 1;
      case 2: return 1;
      case 3: return 1;
      case 4: return DATA.Count; /// по строчкам
     }
     break;
    }
  return 0;
 }
  /// <summary>
  /// No readable string fields; every index returns "".
  /// </summary>
  public override string RTTI_object_get_string(
   int index,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
       return "";
    }
   return "";
  }
  /// <summary>
  /// All four setters reject every index and return false.
  /// </summary>
  public override bool RTTI_object_set_bool(
   int index,
   bool Value,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
       return false;
    }
   return false;
  }

  public override bool RTTI_object_set_int(
   int index,
   long Value,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
       return false;
    }
   return false;
  }

  public override bool RTTI_object_set_real(
   int index,
   double Value,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
       return false;
    }
   return false;
  }

  public override bool RTTI_object_set_string(
   int index,
   string Value,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
       return false;
    }
   return false;
  }
 /// Constructing CL4 class C_WebP  function New... start
  public C_WebP Write {
    get { return (C_WebP) write; }
    set {write=value;}
  }
  public static AL4.Ref_obj New(
  ) {
   // Same link wiring as the watcher classes; both initializer steps are empty here.
   var Result = new C_WebP();
   Result.hard_link= new Ref_obj(Result, 0);
   Result.weak_link= new Ref_obj(Result, 1);
   Result.Write=Result;
   Result.Do.This_obj=Result.weak_link.Obj;
    // Set system fields and other simple fields by their initial_values:
   Do_init_fields_simple(Result);
    // Set not simple fields by their new values:
   Do_init_fields_not_simple(Result);
   return Result.hard_link;
  }
  public static void Do_init_fields_simple(C_WebP Result) {
  }
  public static void Do_init_fields_not_simple(C_WebP Result) {
  }
  public static AL4.Ref_obj New_nofields(
  ) {
   // Hard link created with 2 and initializers skipped, for the none and dummy objects.
   var Result = new C_WebP();
   Result.hard_link= new Ref_obj(Result, 2);
   Result.weak_link= new Ref_obj(Result, 1);
   Result.Write=Result;
   Result.Do.This_obj=Result.weak_link.Obj;
   return Result.hard_link;
  }
 /// Constructing C_WebP...
  public static AL4.Ref_obj New_owned(
   // Params of the constructor New:
   Ref_obj owner
  ){
   Ref_obj Result;
   // New is followed by Owned_by(owner), as in the watcher classes.
   Result= New();
   Result.Obj.Owned_by(owner);
   return Result;
  }
  public static void init_class_C_WebP() {
   // Same none/dummy set-up order as the watcher classes, with Noneclass_C_WebP method sets.
   NoneObj_C_WebP= (C_WebP)New_nofields().Obj;
   NoneObj_C_WebP.hard_link.Count = -1;
   NoneObj_C_WebP.Is_NONE_object = true;
   DummyObj_C_WebP= (C_WebP)New_nofields().Obj;
   NoneObj_C_WebP.write=DummyObj_C_WebP;
   NoneObj_C_WebP.DO = new Noneclass_C_WebP(NoneObj_C_WebP);
   DummyObj_C_WebP.DO = new Noneclass_C_WebP(DummyObj_C_WebP);
  }
  public override AL4.AL4_object NONE_base_obj() {
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance() {
    return NoneObj_C_WebP.hard_link;
  }
  public Methods_C_WebP Do {
    get { return (Methods_C_WebP) DO; }
  }
  public
   C_WebP():base() {
   DO = new Methods_C_WebP(this);
  }
  ///// webp image format
  public
   static AL4.Ref_obj M_From_file( 
   string X_Path   ) {
   // Both locals start as none objects, so C_Bitmap and C_File_stream must already be initialized
   // or .hard_link throws. A stream that cannot be decoded leaves Result as the C_Bitmap none
   // object.
   AL4.Ref_obj Result= C_Bitmap.NoneObj_C_Bitmap.hard_link;
    AL4.Ref_obj Temp_file=C_File_stream.NoneObj_C_File_stream.hard_link;
   try {
      // Each hard assignment of a freshly returned object is followed at once by Ref_dec_hard on
      // the same variable; only Temp_file gets a further decrement in finally.
      Object_assign_hard(
       ref Temp_file,
       
       C_File_stream.M_Read_file_stream( 
        X_Path).Obj);
      Temp_file.Ref_dec_hard();
      Object_assign_hard(
       ref Result,
       
       M_From_stream( 
        Temp_file).Obj);
      Result.Ref_dec_hard();
    // The finally block releases Temp_file whether M_From_stream returns or throws.
    return Result;   } finally {
    Temp_file.Ref_dec_hard();
   } // finally
  }
  public
   static AL4.Ref_obj M_From_stream( 
   AL4.Ref_obj X_S   ) {
   // Decodes into a placeholder bitmap: a 1-by-1 C_Bitmap is created with 0 as its third argument
   // and its F_Handle is passed to the native decoder.
   AL4.Ref_obj Result= C_Bitmap.NoneObj_C_Bitmap.hard_link;
    AL4.Ref_obj Temp_bmp=C_Bitmap.NoneObj_C_Bitmap.hard_link;
   try {
      Object_assign_hard(
       ref Temp_bmp,
       
       C_Bitmap.M_New_bitmap(
        1, 
        1, 
        0).Obj);
      Temp_bmp.Ref_dec_hard();
     // Result takes the bitmap only when the decoder returns true; otherwise the C_Bitmap none
     // object is returned.
     if( 
      C_AL4_drawing.M_Get_webp_from_stream(
       X_S, 
       ((C_Bitmap) Temp_bmp.Obj).F_Handle))
      Object_assign_hard(
       ref Result,
       Temp_bmp.Obj);
    return Result;   } finally {
    // Runs on both outcomes; on success Result still holds the bitmap through its own hard
    // assignment.
    Temp_bmp.Ref_dec_hard();
   } // finally
  }
  public
   static bool M_Can_load(    ) {
   bool Result=false;
    // Asks the drawing layer by the format name "WEBP".
    Result = C_AL4_drawing.M_Can_load_bitmap_fmt("WEBP");
   return Result;
  }
  public
   static bool M_Can_save(    ) {
   bool Result=false;
    // Same query for saving.
    Result = C_AL4_drawing.M_Can_save_bitmap_fmt("WEBP");
   return Result;
  }
  public
   static bool M_To_file( 
   AL4.Ref_obj X_B, 
   string X_Path, 
   long X_Quality, 
   bool X_Lossless   ) {
   bool Result=false;
    // Writing_file and Temp_file end up holding the same stream object, and finally releases both,
    // even if M_To_stream throws.
    AL4.Ref_obj Writing_file=C_Stream.NoneObj_C_Stream.hard_link;
    AL4.Ref_obj Temp_file=C_File_stream.NoneObj_C_File_stream.hard_link;
   try {
      // The second argument to M_Write_file_stream is false.
      Object_assign_hard(
       ref Temp_file,
       
       C_File_stream.M_Write_file_stream( 
        X_Path, 
        false).Obj);
      Temp_file.Ref_dec_hard();
      Object_assign_hard(
       ref Writing_file,
       Temp_file.Obj);
      // The result of M_To_stream is returned unchanged, and X_Quality and X_Lossless pass through
      // without range checks here.
      Result = M_To_stream( 
   X_B, 
   Writing_file, 
   X_Quality, 
   X_Lossless);
    return Result;   } finally {
    Writing_file.Ref_dec_hard();
    Temp_file.Ref_dec_hard();
   } // finally
  }
  public
   static bool M_To_stream( 
   AL4.Ref_obj X_B, 
   AL4.Ref_obj X_S, 
   long X_Quality, 
   bool X_Lossless   ) {
   bool Result=false;
    // Passes the bitmap's native handle, the stream, the quality and the lossless flag to the
    // encoder; the cast throws InvalidCastException if X_B is not a C_Bitmap.
    Result = C_AL4_drawing.M_Save_to_stream_webp(
     ((C_Bitmap) X_B .Obj).F_Handle, 
     X_S, 
     X_Quality, 
     X_Lossless);
   return Result;
  }
 }
 public class Methods_C_WebP:Methods_AL4_object {
  /// <summary>
  /// Falls back to the none object when This_obj is null, so callers never receive null.
  /// </summary>
  public C_WebP THIS { get { if ( This_obj == null ) return C_WebP.NoneObj_C_WebP; else return (C_WebP) This_obj; } }
  public Methods_C_WebP(C_WebP  obj_this) {
   This_obj= obj_this;
  }
  public Methods_C_WebP():base() {
  }
 }

 /// <summary>
 /// Erase has an empty body, so erasing the none or dummy object does nothing.
 /// </summary>
 public class Noneclass_C_WebP : Methods_C_WebP {

  public Noneclass_C_WebP(C_WebP obj_this):base(obj_this) {
  }

  public override void Erase()   {
  }

 }

 /// <summary>
 /// Same layout and pattern as C_WebP, but for the XPM format and with loading only.
 /// </summary>
 public class C_Xpm:AL4_object {
  public static FixAStr DATA= new FixAStr( new string[] { "" });
  public static int First_localize_item_C_Xpm=0;
  public static C_Xpm NoneObj_C_Xpm;
  public static C_Xpm DummyObj_C_Xpm;
  public override int RTTI_object_type() {
    return 168;
  }
  public override int RTTI_object_field_count() {
    return 1;
  }
  public override string RTTI_object_field_name(int index) {
    int Result = index;
    switch (Result) {
      case 0:
           return "DATA";
    }
    return "";
  }
  public override int RTTI_object_info_field(int index, int What) {
     int Result= index;
     switch (Result) { // Choice for get info
     case 0: // start field DATA
     switch (What) {  // Choice which info get
      case 0: return 5;
      case 1: return 1;
      case 2: return 1;
      case 3: return 1;
      case 4: return DATA.Count; /// по строчкам
     }
     break;
    }
  return 0;
 }
  public override string RTTI_object_get_string(
   int index,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
       return "";
    }
   return "";
  }
  public override bool RTTI_object_set_bool(
   int index,
   bool Value,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
       return false;
    }
   return false;
  }

  public override bool RTTI_object_set_int(
   int index,
   long Value,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
       return false;
    }
   return false;
  }

  public override bool RTTI_object_set_real(
   int index,
   double Value,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
       return false;
    }
   return false;
  }

  public override bool RTTI_object_set_string(
   int index,
   string Value,
   int Index_in_array
  ) {
     int Result= index;
     switch (Result) {// Choice for field access
      case 0: 
       return false;
    }
   return false;
  }
 /// Constructing CL4 class C_Xpm  function New... start
  public C_Xpm Write {
    get { return (C_Xpm) write; }
    set {write=value;}
  }
  public static AL4.Ref_obj New(
  ) {
   var Result = new C_Xpm();
   Result.hard_link= new Ref_obj(Result, 0);
   // Same link wiring as C_WebP.New.
   Result.weak_link= new Ref_obj(Result, 1);
   Result.Write=Result;
   Result.Do.This_obj=Result.weak_link.Obj;
    // Set system fields and other simple fields by their initial_values:
   Do_init_fields_simple(Result);
    // Set not simple fields by their new values:
   Do_init_fields_not_simple(Result);
   return Result.hard_link;
  }
  public static void Do_init_fields_simple(C_Xpm Result) {
  }
  public static void Do_init_fields_not_simple(C_Xpm Result) {
  }
  public static AL4.Ref_obj New_nofields(
  ) {
   var Result = new C_Xpm();
   Result.hard_link= new Ref_obj(Result, 2);
   Result.weak_link= new Ref_obj(Result, 1);
   Result.Write=Result;
   Result.Do.This_obj=Result.weak_link.Obj;
   return Result.hard_link;
  }
 /// Constructing C_Xpm...
  public static AL4.Ref_obj New_owned(
   // Params of the constructor New:
   Ref_obj owner
  ){
   Ref_obj Result;
   Result= New();
   Result.Obj.Owned_by(owner);
   return Result;
  }
  public static void init_class_C_Xpm() {
   // Same none/dummy set-up as C_WebP, with Noneclass_C_Xpm method sets.
   NoneObj_C_Xpm= (C_Xpm)New_nofields().Obj;
   NoneObj_C_Xpm.hard_link.Count = -1;
   NoneObj_C_Xpm.Is_NONE_object = true;
   DummyObj_C_Xpm= (C_Xpm)New_nofields().Obj;
   NoneObj_C_Xpm.write=DummyObj_C_Xpm;
   NoneObj_C_Xpm.DO = new Noneclass_C_Xpm(NoneObj_C_Xpm);
   DummyObj_C_Xpm.DO = new Noneclass_C_Xpm(DummyObj_C_Xpm);
  }
  public override AL4.AL4_object NONE_base_obj() {
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance() {
    return NoneObj_C_Xpm.hard_link;
  }
  public Methods_C_Xpm Do {
    get { return (Methods_C_Xpm) DO; }
  }
  public
   C_Xpm():base() {
   DO = new Methods_C_Xpm(this);
  }
  /// xpm image format
  public
   static AL4.Ref_obj M_From_file( 
   string X_Path   ) {
   // Same flow as C_WebP.M_From_file, decoding through this class's M_From_stream.
   AL4.Ref_obj Result= C_Bitmap.NoneObj_C_Bitmap.hard_link;
    AL4.Ref_obj Temp_file=C_File_stream.NoneObj_C_File_stream.hard_link;
   try {
      Object_assign_hard(
       ref Temp_file,
       
       C_File_stream.M_Read_file_stream( 
        X_Path).Obj);
      Temp_file.Ref_dec_hard();
      Object_assign_hard(
       ref Result,
       
       M_From_stream( 
        Temp_file).Obj);
      Result.Ref_dec_hard();
    return Result;   } finally {
    Temp_file.Ref_dec_hard();
   } // finally
  }
  public
   static AL4.Ref_obj M_From_stream( 
   AL4.Ref_obj X_S   ) {
   // Same placeholder 1-by-1 bitmap approach as C_WebP, using the XPM decoder.
   AL4.Ref_obj Result= C_Bitmap.NoneObj_C_Bitmap.hard_link;
    AL4.Ref_obj Temp_bmp=C_Bitmap.NoneObj_C_Bitmap.hard_link;
   try {
      Object_assign_hard(
       ref Temp_bmp,
       
       C_Bitmap.M_New_bitmap(
        1, 
        1, 
        0).Obj);
      Temp_bmp.Ref_dec_hard();
     // Result takes the bitmap only when the decoder reports success; otherwise the C_Bitmap none
     // object is returned.
     if( 
      C_AL4_drawing.M_Get_xpm_from_stream(
       X_S, 
       ((C_Bitmap) Temp_bmp.Obj).F_Handle))
      Object_assign_hard(
       ref Result,
       Temp_bmp.Obj);
    return Result;   } finally {
    Temp_bmp.Ref_dec_hard();
   } // finally
  }
  public
   static bool M_Can_load(    ) {
   bool Result=false;
    // Asks the drawing layer by the format name "XPM".
    Result = C_AL4_drawing.M_Can_load_bitmap_fmt("XPM");
   return Result;
  }
  public
   static bool M_Can_save(    ) {
   // Always returns false without asking the drawing layer, and this class offers no save method.
   bool Result=false;
   return Result;
  }
 }
 public class Methods_C_Xpm:Methods_AL4_object {
  /// <summary>
  /// Returns the C_Xpm none object while This_obj is null.
  /// </summary>
  public C_Xpm THIS { get { if ( This_obj == null ) return C_Xpm.NoneObj_C_Xpm; else return (C_Xpm) This_obj; } }
  public Methods_C_Xpm(C_Xpm  obj_this) {
   This_obj= obj_this;
  }
  public Methods_C_Xpm():base() {
  }
 }

 /// <summary>
 /// Erase has an empty body, so the none and dummy C_Xpm objects ignore it.
 /// </summary>
 public class Noneclass_C_Xpm : Methods_C_Xpm {

  public Noneclass_C_Xpm(C_Xpm obj_this):base(obj_this) {
  }

  public override void Erase()   {
  }

 }

}
