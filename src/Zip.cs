/*
 * Defines a preview object with extra state for archive handling, and a wrapper that records a
 * started program's process id. Each type's static New creates the object, gives it a hard and a
 * weak Ref_obj, binds its method object, then fills its fields. Each init_class_ method builds a
 * shared NONE instance and a dummy instance that fallbacks and starting references point to. The
 * RTTI_ overrides expose fields by a numeric index, and the name, type-info, getter and setter
 * switches all use the same index order. C_Process starts a program through
 * System_functions.Start_program and keeps only its pid, which later System.Diagnostics.Process
 * lookups use to test or kill the program. init_class_C_Process must run before M_Create or
 * M_Run_as, because both start from NoneObj_C_Process.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using AL4;

namespace EvviTor
{
  /// <summary>
  /// Adds to C_Preview a waiting file name, archiver flags, a process reference, and button and
  /// mouse geometry; New should be used rather than the constructor alone, so that links and fields
  /// are set.
  /// </summary>
  public class C_Preview_zip : C_Preview
  {
    /// <summary>
    /// Exposed to RTTI as index 16; besides Path, it is the only field that RTTI_object_get_string
    /// returns a real value for.
    /// </summary>
    public string F_waiting_file = "";

    /// <summary>
    /// Creates the method object so that the Do cast works; New then points this method object's
    /// This_obj at the instance reached through the weak link.
    /// </summary>
    public C_Preview_zip()
    {
      DO = new Methods_C_Preview_zip(this);
    }

    /// <summary>
    /// Sets Result to true and returns it without reading or changing any file or field, so callers
    /// always get true.
    /// </summary>
    public static bool M_clear_temp()
    {
      bool Result = false;

      Result = true;

      
      return Result;
    }

    /// <summary>
    /// Hides the base Write with a typed view of write; for a normal object, write is the object
    /// itself, but for NoneObj_C_Preview_zip it is DummyObj_C_Preview_zip, so writes made through
    /// NONE land on the dummy.
    /// </summary>
    public new C_Preview_zip Write { get => (C_Preview_zip) write; set => write = value; }

    // From here down is automatically generated code, don't change it
   
    public override int RTTI_object_type() { return (int) M1_T_OBJECT.T_Preview_zip; }
    /// <summary>
    /// Must match the cases 0 to 20 handled in the RTTI switches below; any index of 21 or more
    /// goes to each switch's default.
    /// </summary>
    public override int RTTI_object_field_count() { return 21; }

    /// <summary>
    /// Indices 9 and 20 both return the name DATA, and RTTI_object_info_field describes both as the
    /// same static list.
    /// </summary>
    public override string RTTI_object_field_name(int index)
    {
      switch (index)
      {
        case 0: // Main_
          return "Main_";
        case 1: // Path
          return "Path";
        case 2: // Area
          return "Area";
        case 3: // Duration
          return "Duration";
        case 4: // Is_preparing
          return "Is_preparing";
        case 5: // Last_time
          return "Last_time";
        case 6: // Modified
          return "Modified";
        case 7: // Size
          return "Size";
        case 8: // Loaded
          return "Loaded";
        case 9: // DATA
          return "DATA";
        case 10: // Cat
          return "Cat";
        case 11: // button_r
          return "button_r";
        case 12: // last_mouse_pos
          return "last_mouse_pos";
        case 13: // highlighted
          return "highlighted";
        case 14: // Process
          return "Process";
        case 15: // start
          return "start";
        case 16: // waiting_file
          return "waiting_file";
        case 17: // detected_no_archiver
          return "detected_no_archiver";
        case 18: // tar_used
          return "tar_used";
        case 19: // used_7z
          return "used_7z";
        // Second entry for the shared DATA list; its type info matches index 9 exactly.
        case 20: // DATA
          return "DATA";
        default: // Error!!!
          return "";
      }
    }

    /// <summary>
    /// Returns the one property chosen by What for the field at index; most fields return 0 for
    /// Array_interval and Index_max, while DATA and Cat describe arrays and give their length for
    /// M2_typeof_Size. Dynamic_array is 1 for indices 0 to 10, 14 and 20, and 0 for the rest.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
      switch (index)
      {
        case 0: // Main_
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_Color_commander;
            case RM.M2_typeof_Array_interval:
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 1;
            default:
              return 0;
          }
        case 1: // Path
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_String;
            case RM.M2_typeof_Array_interval:
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 1;
            default:
              return 0;
          }
        case 2: // Area
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_C_Geometry_St_rect;
            case RM.M2_typeof_Array_interval:
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 1;
            default:
              return 0;
          }
        case 3: // Duration
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_Real;
            case RM.M2_typeof_Array_interval:
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 1;
            default:
              return 0;
          }
        case 4: // Is_preparing
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_Boolean;
            case RM.M2_typeof_Array_interval:
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 1;
            default:
              return 0;
          }
        case 5: // Last_time
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_C_DateTime_St_date_time;
            case RM.M2_typeof_Array_interval:
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 1;
            default:
              return 0;
          }
        case 6: // Modified
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_C_DateTime_St_date_time;
            case RM.M2_typeof_Array_interval:
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 1;
            default:
              return 0;
          }
        case 7: // Size
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_Real;
            case RM.M2_typeof_Array_interval:
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 1;
            default:
              return 0;
          }
        case 8: // Loaded
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_Boolean;
            case RM.M2_typeof_Array_interval:
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 1;
            default:
              return 0;
          }
        // DATA is static, so its Size is the length of the shared list and is the same for every
        // instance.
        case 9: // DATA
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_String;
            case RM.M2_typeof_Array_interval:
              return 1;
            case RM.M2_typeof_Index_max:
              return 1;
            case RM.M2_typeof_Dynamic_array:
              return 1;
            case RM.M2_typeof_Size:
              return DATA.Count;
            default:
              return 0;
          }
        // Unlike DATA, Size here follows F_Cat.Count of this instance, and Index_max is 0 rather
        // than 1.
        case 10: // Cat
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_String;
            case RM.M2_typeof_Array_interval:
              return 1;
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 1;
            case RM.M2_typeof_Size:
              return F_Cat.Count;
            default:
              return 0;
          }
        case 11: // button_r
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_C_Geometry_St_rect;
            case RM.M2_typeof_Array_interval:
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 0;
            default:
              return 0;
          }
        case 12: // last_mouse_pos
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_C_Geometry_St_point;
            case RM.M2_typeof_Array_interval:
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 0;
            default:
              return 0;
          }
        case 13: // highlighted
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_Boolean;
            case RM.M2_typeof_Array_interval:
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 0;
            default:
              return 0;
          }
        case 14: // Process
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_C_Process;
            case RM.M2_typeof_Array_interval:
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 1;
            default:
              return 0;
          }
        case 15: // start
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_C_DateTime_St_date_time;
            case RM.M2_typeof_Array_interval:
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 0;
            default:
              return 0;
          }
        case 16: // waiting_file
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_String;
            case RM.M2_typeof_Array_interval:
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 0;
            default:
              return 0;
          }
        case 17: // detected_no_archiver
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_Boolean;
            case RM.M2_typeof_Array_interval:
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 0;
            default:
              return 0;
          }
        case 18: // tar_used
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_Boolean;
            case RM.M2_typeof_Array_interval:
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 0;
            default:
              return 0;
          }
        case 19: // used_7z
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_Boolean;
            case RM.M2_typeof_Array_interval:
            case RM.M2_typeof_Index_max:
              return 0;
            case RM.M2_typeof_Dynamic_array:
              return 0;
            default:
              return 0;
          }
        case 20: // DATA
          switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
          {
            case RM.M2_typeof_Type_of_field_item:
              return (int) M1_T_OBJECT.T_String;
            case RM.M2_typeof_Array_interval:
              return 1;
            case RM.M2_typeof_Index_max:
              return 1;
            case RM.M2_typeof_Dynamic_array:
              return 1;
            case RM.M2_typeof_Size:
              return DATA.Count;
            default:
              return 0;
          }
        default:
          return 0;
      }
    }

    /// <summary>
    /// Only Path (1) and waiting_file (16) return their values; every other index returns an empty
    /// string, and Index_in_array is never used.
    /// </summary>
    public override string RTTI_object_get_string(int index, int Index_in_array)
    {
      switch (index)
      {
        case 0: // Main_
          return "";
        case 1: // Path
          return F_Path;
        case 2: // Area
          return "";
        case 3: // Duration
          return "";
        case 4: // Is_preparing
          return "";
        case 5: // Last_time
          return "";
        case 6: // Modified
          return "";
        case 7: // Size
          return "";
        case 8: // Loaded
          return "";
        case 9: // DATA
          return "";
        case 10: // Cat
          return "";
        case 11: // button_r
          return "";
        case 12: // last_mouse_pos
          return "";
        case 13: // highlighted
          return "";
        case 14: // Process
          return "";
        case 15: // start
          return "";
        case 16: // waiting_file
          return F_waiting_file;
        case 17: // detected_no_archiver
          return "";
        case 18: // tar_used
          return "";
        case 19: // used_7z
          return "";
        case 20: // DATA
          return "";
        default:
          return "";
      }
    }

    /// <summary>
    /// Stores Value and returns true only for the six Boolean fields (4, 8, 13, 17, 18, 19); for
    /// any other index it returns false and changes nothing.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
      switch (index)
      {
        case 0: // Main_
          return false;
        case 1: // Path
          return false;
        case 2: // Area
          return false;
        case 3: // Duration
          return false;
        case 4: // Is_preparing
          F_Is_preparing = Value;
          return true;
        case 5: // Last_time
          return false;
        case 6: // Modified
          return false;
        case 7: // Size
          return false;
        case 8: // Loaded
          F_Loaded = Value;
          return true;
        case 9: // DATA
          return false;
        case 10: // Cat
          return false;
        case 11: // button_r
          return false;
        case 12: // last_mouse_pos
          return false;
        case 13: // highlighted
          F_highlighted = Value;
          return true;
        case 14: // Process
          return false;
        case 15: // start
          return false;
        case 16: // waiting_file
          return false;
        case 17: // detected_no_archiver
          F_detected_no_archiver = Value;
          return true;
        case 18: // tar_used
          F_tar_used = Value;
          return true;
        case 19: // used_7z
          F_used_7z = Value;
          return true;
        case 20: // DATA
          return false;
        default:
          return false;
      }
    }

    /// <summary>
    /// This type has no integer fields, so every index returns false and nothing is stored.
    /// </summary>
    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
    {
      switch (index)
      {
        case 0: // Main_
          return false;
        case 1: // Path
          return false;
        case 2: // Area
          return false;
        case 3: // Duration
          return false;
        case 4: // Is_preparing
          return false;
        case 5: // Last_time
          return false;
        case 6: // Modified
          return false;
        case 7: // Size
          return false;
        case 8: // Loaded
          return false;
        case 9: // DATA
          return false;
        case 10: // Cat
          return false;
        case 11: // button_r
          return false;
        case 12: // last_mouse_pos
          return false;
        case 13: // highlighted
          return false;
        case 14: // Process
          return false;
        case 15: // start
          return false;
        case 16: // waiting_file
          return false;
        case 17: // detected_no_archiver
          return false;
        case 18: // tar_used
          return false;
        case 19: // used_7z
          return false;
        case 20: // DATA
          return false;
        default:
          return false;
      }
    }

    /// <summary>
    /// Only Duration (3) and Size (7) are Real fields that accept Value; every other index returns
    /// false.
    /// </summary>
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
      switch (index)
      {
        case 0: // Main_
          return false;
        case 1: // Path
          return false;
        case 2: // Area
          return false;
        case 3: // Duration
          F_Duration = Value;
          return true;
        case 4: // Is_preparing
          return false;
        case 5: // Last_time
          return false;
        case 6: // Modified
          return false;
        case 7: // Size
          F_Size = Value;
          return true;
        case 8: // Loaded
          return false;
        case 9: // DATA
          return false;
        case 10: // Cat
          return false;
        case 11: // button_r
          return false;
        case 12: // last_mouse_pos
          return false;
        case 13: // highlighted
          return false;
        case 14: // Process
          return false;
        case 15: // start
          return false;
        case 16: // waiting_file
          return false;
        case 17: // detected_no_archiver
          return false;
        case 18: // tar_used
          return false;
        case 19: // used_7z
          return false;
        case 20: // DATA
          return false;
        default:
          return false;
      }
    }

    /// <summary>
    /// Returns true after storing a string field, false for any other index.
    /// </summary>
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
      // Path (1) and waiting_file (16) are the writable strings; an unknown index leaves the
      // switch and reaches the final return false.
      switch (index)
      {
        case 0: // Main_
          return false;
        case 1: // Path
          F_Path = Value;
          return true;
        case 2: // Area
          return false;
        case 3: // Duration
          return false;
        case 4: // Is_preparing
          return false;
        case 5: // Last_time
          return false;
        case 6: // Modified
          return false;
        case 7: // Size
          return false;
        case 8: // Loaded
          return false;
        case 9: // DATA
          return false;
        case 10: // Cat
          return false;
        case 11: // button_r
          return false;
        case 12: // last_mouse_pos
          return false;
        case 13: // highlighted
          return false;
        case 14: // Process
          return false;
        case 15: // start
          return false;
        case 16: // waiting_file
          F_waiting_file = Value;
          return true;
        case 17: // detected_no_archiver
          return false;
        case 18: // tar_used
          return false;
        case 19: // used_7z
          return false;
        case 20: // DATA
          return false;
      }
      return false;
    }

    /// <summary>
    /// Builds a complete instance in order: first the links, then Write and the method object's
    /// This_obj, then the simple fields, then the object fields; the caller gets the hard link.
    /// </summary>
    public static Ref_obj New()
    {
      C_Preview_zip Result = new C_Preview_zip();
      Result.hard_link = new Ref_obj(Result, 0); // Referencing to hard objects
      Result.weak_link = new Ref_obj(Result, 1); // Referencing to soft objects
      Result.Write     = Result;
      // Replaces the constructor's binding with the instance reached through the weak link, so the
      // method object works on this object.
      Result.Do.This_obj = (C_Preview_zip) Result.weak_link.Obj;
      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link; // Return hard link
    }

    /// <summary>
    /// Resets the value fields to their defaults, including ones inherited from C_Preview such as
    /// F_Path and F_Duration: Reals to 0 and flags to false.
    /// </summary>
    public static void Do_init_fields_simple(C_Preview_zip Result)
    {
      Result.F_Path = "";
      Result.F_Duration = 0; //Real default value;
      Result.F_Is_preparing = false;
      Result.F_Size = 0; //Real default value;
      Result.F_Loaded = false;
      Result.F_highlighted = false;
      Result.F_waiting_file = "";
      Result.F_detected_no_archiver = false;
      Result.F_tar_used = false;
      Result.F_used_7z = false;
    }

    /// <summary>
    /// Sets every reference field: Main_ and Process point at shared NONE instances, and the rect,
    /// point and date-time fields get new structures, so none of them is null after New; F_Cat gets
    /// a new DynAStr that replaces the one from its initializer.
    /// </summary>
    public static void Do_init_fields_not_simple(C_Preview_zip Result)
    {
      Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
      Result.F_Area = C_Geometry.St_rect.New();
      Result.F_Last_time = C_Date_time.St_date_time.New();
      Result.F_Modified = C_Date_time.St_date_time.New();
      Result.F_Cat = new DynAStr();
      Result.F_button_r = C_Geometry.St_rect.New();
      Result.F_last_mouse_pos = C_Geometry.St_point.New();
      Result.F_Process = C_Process.NoneObj_C_Process.hard_link;
      Result.F_start = C_Date_time.St_date_time.New();
    }

    /// <summary>
    /// Builds the bare object used for the NONE and dummy instances: it sets only the links and the
    /// method binding and calls neither init method, so fields declared here keep their
    /// initializers; for example, F_Process and F_button_r stay null. Its hard link uses kind 2
    /// instead of 0.
    /// </summary>
    public static Ref_obj New_nofields()
    {
      C_Preview_zip Result = new C_Preview_zip();
      Result.hard_link = new Ref_obj(Result, 2); // Referencing to NONE
      Result.weak_link = new Ref_obj(Result, 1); // Referencing to soft objects
      Result.Write     = Result;
      Result.Do.This_obj = (C_Preview_zip) Result.weak_link.Obj;
      return Result.hard_link; // Return hard link
    }

    /// <summary>
    /// Works like New, then passes the object to owner through Owned_by; the hard link returned is
    /// still the one New made.
    /// </summary>
    public static Ref_obj New_owned(Ref_obj owner)
    {
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    }

    public static int First_localize_item_C_Preview_zip = 464;

    /// <summary>
    /// Must run before any code reads NoneObj_C_Preview_zip. Sets the NONE hard link's Count to -1,
    /// sends NONE's Write to a second bare object (the dummy), and gives both objects a Noneclass
    /// method object.
    /// </summary>
    public static void init_class_C_Preview_zip()
    {
      NoneObj_C_Preview_zip = (C_Preview_zip) New_nofields().Obj;
      NoneObj_C_Preview_zip.hard_link.Count = -1;
      NoneObj_C_Preview_zip.Is_NONE_object = true;
      DummyObj_C_Preview_zip = (C_Preview_zip) New_nofields().Obj;
      NoneObj_C_Preview_zip.write = DummyObj_C_Preview_zip;
      NoneObj_C_Preview_zip.DO = new Noneclass_C_Preview_zip(NoneObj_C_Preview_zip);
      DummyObj_C_Preview_zip.DO = new Noneclass_C_Preview_zip(DummyObj_C_Preview_zip);
    }

    /// <summary>
    /// Returns the base type's NONE instance; C_Process, which has no such base, returns null here
    /// instead.
    /// </summary>
    public override AL4_object NONE_base_obj() { return C_Preview.NoneObj_C_Preview; }

    public override Ref_obj NONE_obj_instance() { return NoneObj_C_Preview_zip.hard_link; }

    public static C_Preview_zip NoneObj_C_Preview_zip;
    public static C_Preview_zip DummyObj_C_Preview_zip;

    /// <summary>
    /// The constructor and init_class store a Methods_C_Preview_zip, or its subclass
    /// Noneclass_C_Preview_zip, in DO, so for these objects the cast succeeds.
    /// </summary>
    public Methods_C_Preview_zip Do { get => (Methods_C_Preview_zip) DO; }

    /// <summary>
    /// Per-instance list reported as field 10; New replaces this first list in
    /// Do_init_fields_not_simple.
    /// </summary>
    public AL4.DynAStr F_Cat = new AL4.DynAStr();
    /// <summary>
    /// These references start as null and get values only from Do_init_fields_not_simple, so
    /// objects made by New_nofields keep null here.
    /// </summary>
    public AL4.Ref_obj F_button_r = null;
    public AL4.Ref_obj F_last_mouse_pos = null;
    public bool F_highlighted = false;
    public AL4.Ref_obj F_Process = null;
    public AL4.Ref_obj F_start = null;
    public bool F_detected_no_archiver = false;
    public bool F_tar_used = false;
    public bool F_used_7z = false;
    public static FixAStr DATA = new FixAStr(new string[]{@""});
}

/// <summary>
/// Method object installed on the NONE and dummy previews; each override listed does nothing, and
/// those that return a value return false, so calls on these objects have no effect.
/// </summary>
public class Noneclass_C_Preview_zip : Methods_C_Preview_zip
{
  public Noneclass_C_Preview_zip(C_Preview_zip obj_this) : base(obj_this) {}

  /// <summary>
  /// Empty, so Erase on a NONE or dummy preview changes nothing.
  /// </summary>
  public override void Erase() { }
  // From here down is automatically generated code, don't change it
  public override bool M_Ignore_size() { return false; }
  public override void M_Paint(Ref_obj X_C, Ref_obj X_Dest) {}
  public override void M_want_cat() {}
  public override void M_load_cat() {}
  public override void M_do_load_cat(ArrayStr X_text) {}
  public override bool M_Mouse_move(Ref_obj X_M, byte X_B) { return false; }
  public override bool M_Mouse_down(Ref_obj X_M, byte X_B) { return false; }
}

// I/O interface for operating system processes
public class Methods_C_Process : Methods_AL4_object
{
  /// <summary>
  /// Falls back to NoneObj_C_Process when no object is bound, so init_class_C_Process must have run
  /// before THIS is read.
  /// </summary>
  public C_Process THIS { get { return This_obj == null ? C_Process.NoneObj_C_Process : (C_Process) This_obj; } }
  public Methods_C_Process(C_Process obj_this) { This_obj = obj_this; }
  public Methods_C_Process() {}

  /// <summary>
  /// Calls M_Release first; base.DESTRUCT runs in finally, so the base cleanup still happens even
  /// if M_Release throws.
  /// </summary>
  public override void DESTRUCT()
  {
    try
    {
      C_Process.M_Release(THIS.hard_link);
    }
    finally { base.DESTRUCT(); }
  }
}

/// <summary>
/// Holds only the process id of a started program; every process operation is a static method that
/// takes a Ref_obj and reads F_pid from it.
/// </summary>
public class C_Process : AL4_object
{
  /// <summary>
  /// Stays 0 when no program was started or the start threw; M_Ended, M_Terminate and M_Release
  /// each check for 0 first.
  /// </summary>
  public long F_pid = 0;
  // From here down is automatically generated code, don't change it

  public override int RTTI_object_type() { return (int) M1_T_OBJECT.T_Process; }
  /// <summary>
  /// Two RTTI fields: pid (0) and the static DATA list (1).
  /// </summary>
  public override int RTTI_object_field_count() { return 2; }

  public override string RTTI_object_field_name(int index)
  {
    switch (index)
    {
      case 0: // pid
        return "pid";
      case 1: // DATA
        return "DATA";
      default: // Error!!!
        return "";
    }
  }

  /// <summary>
  /// For pid, every selector after the type case falls through to the shared return 0, including
  /// M2_typeof_Size.
  /// </summary>
  public override int RTTI_object_info_field(int index, int What)
  {
    switch (index)
    {
      case 0: // pid
        switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
        {
          case RM.M2_typeof_Type_of_field_item:
            return (int) M1_T_OBJECT.T_Integer;
          case RM.M2_typeof_Array_interval:
          case RM.M2_typeof_Index_max:
          case RM.M2_typeof_Dynamic_array:
          default:
            return 0;
        }
      case 1: // DATA
        switch (What) // Type_of_field_item, Array_interval, Index_max, Dynamic_array, Size
        {
          case RM.M2_typeof_Type_of_field_item:
            return (int) M1_T_OBJECT.T_String;
          case RM.M2_typeof_Array_interval:
            return 1;
          case RM.M2_typeof_Index_max:
            return 1;
          case RM.M2_typeof_Dynamic_array:
            return 1;
          case RM.M2_typeof_Size:
            return DATA.Count;
          default:
            return 0;
        }
      default:
        return 0;
    }
  }

  public override string RTTI_object_get_string(int index, int Index_in_array)
  {
    switch (index)
    {
      case 0: // pid
        return "";
      case 1: // DATA
        return "";
      default:
        return "";
    }
  }

  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
  {
    switch (index)
    {
      case 0: // pid
        return false;
      case 1: // DATA
        return false;
      default:
        return false;
    }
  }

  /// <summary>
  /// pid is the only field of C_Process that can be set; the long is stored unchanged, while later
  /// lookups cast it to int.
  /// </summary>
  public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
  {
    switch (index)
    {
      case 0: // pid
        F_pid = Value;
        return true;
      case 1: // DATA
        return false;
      default:
        return false;
    }
  }

  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
  {
    switch (index)
    {
      case 0: // pid
        return false;
      case 1: // DATA
        return false;
      default:
        return false;
    }
  }

  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
  {
    switch (index)
    {
      case 0: // pid
        return false;
      case 1: // DATA
        return false;
    }
    return false;
  }

  public C_Process Write { get => (C_Process) write; set => write = value; }

  /// <summary>
  /// Follows the same order as C_Preview_zip.New; Do_init_fields_not_simple has nothing to set
  /// here.
  /// </summary>
  public static Ref_obj New()
  {
    C_Process Result = new C_Process();
    Result.hard_link = new Ref_obj(Result, 0); // Referencing to hard objects
    Result.weak_link = new Ref_obj(Result, 1); // Referencing to soft objects
    Result.Write     = Result;
    Result.Do.This_obj = (C_Process) Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; // Return hard link
  }

  public static void Do_init_fields_simple(C_Process Result)
  {
    Result.F_pid = 0;
  }

  public static void Do_init_fields_not_simple(C_Process Result)
  {}

  /// <summary>
  /// Bare object for NONE and dummy: F_pid keeps its declared 0, so M_Ended on the NONE process
  /// returns true at once.
  /// </summary>
  public static Ref_obj New_nofields()
  {
    C_Process Result = new C_Process();
    Result.hard_link = new Ref_obj(Result, 2); // Referencing to NONE
    Result.weak_link = new Ref_obj(Result, 1); // Referencing to soft objects
    Result.Write     = Result;
    Result.Do.This_obj = (C_Process) Result.weak_link.Obj;
    return Result.hard_link; // Return hard link
  }

  public static Ref_obj New_owned(Ref_obj owner)
  {
    Ref_obj Result = New();
    Result.Obj.Owned_by(owner);
    return Result;
  }

  public static int First_localize_item_C_Process = 0;

  /// <summary>
  /// NoneObj_C_Process must exist before M_Create or M_Run_as runs, since both start from its hard
  /// link.
  /// </summary>
  public static void init_class_C_Process()
  {
    NoneObj_C_Process = (C_Process) New_nofields().Obj;
    NoneObj_C_Process.hard_link.Count = -1;
    NoneObj_C_Process.Is_NONE_object = true;
    DummyObj_C_Process = (C_Process) New_nofields().Obj;
    NoneObj_C_Process.write = DummyObj_C_Process;
    NoneObj_C_Process.DO = new Noneclass_C_Process(NoneObj_C_Process);
    DummyObj_C_Process.DO = new Noneclass_C_Process(DummyObj_C_Process);
  }

  /// <summary>
  /// C_Process has no base NONE, so this returns null.
  /// </summary>
  public override AL4_object NONE_base_obj() { return null; }

  public override Ref_obj NONE_obj_instance() { return NoneObj_C_Process.hard_link; }

  public static C_Process NoneObj_C_Process;
  public static C_Process DummyObj_C_Process;

  public Methods_C_Process Do { get => (Methods_C_Process) DO; }

  public C_Process() { DO = new Methods_C_Process(this); }

  /// <summary>
  /// Starts X_App with X_Param and returns a new C_Process even when the start fails: an exception
  /// is caught and leaves F_pid at 0, so M_Ended then returns true and M_Terminate does nothing.
  /// </summary>
  public static Ref_obj M_Create(string X_App, string X_Param, bool X_Visible)
  {
    // Result starts as the NONE link, and Object_assign_hard rebinds it to a new C_Process before
    // the start is attempted.
    Ref_obj Result = NoneObj_C_Process.hard_link;
    Object_assign_hard(ref Result, New().Obj);
    try
    {
      bool X_Shell_ex = false;
      // Path.GetExtension keeps the dot and the match is case-sensitive: "tool.exe" gives ".exe"
      // and sets X_Shell_ex, while "TOOL.EXE" or "script.sh" leave it false.
      if ((new string[] {".exe", ".bat", ".cmd"}).Contains(Path.GetExtension(X_App))) X_Shell_ex = true;
      ((C_Process) Result.Obj).F_pid = System_functions.Start_program(X_App, X_Param, X_Visible, X_Shell_ex, false);
    }
    catch (Exception) { }
   	return Result;
   }

   // Start as administrator
   public static Ref_obj M_Run_as(string X_App, string X_Param, bool X_Visible)
  {
  	// Differs from M_Create only in passing true as the last argument to Start_program; if the
  	// start fails, the pid likewise stays 0.
  	Ref_obj Result = NoneObj_C_Process.hard_link;
    Object_assign_hard(ref Result, New().Obj);
    try
    {
      bool X_Shell_ex = false;
      if ((new string[] {".exe", ".bat", ".cmd"}).Contains(Path.GetExtension(X_App))) X_Shell_ex = true;
      ((C_Process) Result.Obj).F_pid = System_functions.Start_program(X_App, X_Param, X_Visible, X_Shell_ex, true);
    }
    catch (Exception) { }
    return Result;
   }

  /// <summary>
  /// Returns true for a pid of 0, for a pid that no process has, and for any error during the
  /// lookup; it returns false only when the process is found and HasExited is false. The cast
  /// expects X_P to hold a C_Process.
  /// </summary>
  public static bool M_Ended(Ref_obj X_P)
  {
    bool Result = false;

    if (((C_Process) X_P.Obj).F_pid == 0)
    {
      Result = true;
      return Result;
    }

    try
    {
      // GetProcessById throws when no process has that id, and the catch turns that into true;
      // under Mono it still finds a child that has exited, which HasExited then tells.
      Process proc = Process.GetProcessById((int) ((C_Process) X_P.Obj).F_pid);
      return proc.HasExited;
    }
    catch (Exception) { return true; }
  }

  /// <summary>
  /// Kills the process found by its pid; an unknown pid or a failed Kill is ignored, and F_pid is
  /// never cleared, so the object keeps the old id afterwards.
  /// </summary>
  public static void M_Terminate(Ref_obj X_P)
  {
    if (((C_Process) X_P.Obj).F_pid == 0) return;

    try
    {
      Process proc = Process.GetProcessById((int) ((C_Process) X_P.Obj).F_pid);
      proc.Kill();
    }
    catch (Exception) { }
  }

  /// <summary>
  /// Called from Methods_C_Process.DESTRUCT; it does not stop the process, so a program that is
  /// still running keeps running after its C_Process is destroyed.
  /// </summary>
  public static void M_Release(Ref_obj X_P)
  {
    if (((C_Process) X_P.Obj).F_pid == 0) return;
  }

  /// <summary>
  /// Returns the stored id without checking the operating system, so the id may belong to a process
  /// that has already exited; it is 0 when no program was started.
  /// </summary>
  public static long M_PID(Ref_obj X_P)
  {
    long Result = 0;

    Result = ((C_Process) X_P.Obj).F_pid;

    return Result;
  }

  public static FixAStr DATA = new FixAStr(new string[]{@""});
}

/// <summary>
/// Method object for the NONE and dummy processes; it inherits DESTRUCT, so it still calls
/// M_Release, which returns at once while their pid is still the initial 0.
/// </summary>
public class Noneclass_C_Process : Methods_C_Process
{
  public Noneclass_C_Process(C_Process obj_this) : base(obj_this) {}

  /// <summary>
  /// Empty, so Erase on a NONE or dummy process changes nothing.
  /// </summary>
  public override void Erase() { }
}
}
