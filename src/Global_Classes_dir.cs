/*
 * Defines a C_Preview subclass for directory previews. On top of the inherited path, area, times,
 * size and flags, it holds a scanner link, three flags, a total size, parallel arrays of extension
 * names and counts, and a line count. New wires the object's hard and weak links, points Write at
 * the object itself and then fills every field. New_nofields wires the links only;
 * init_class_C_Preview_dir uses it for the shared NONE and dummy objects. The RTTI overrides
 * expose the 19 fields by index for generic reading and writing, and Noneclass_C_Preview_dir gives
 * the NONE and dummy objects methods that do nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using AL4;

namespace EvviTor
{
// base classes:
// C_Preview

public class C_Preview_dir : C_Preview
{
/// <summary>
/// Assigned once by the static constructor; no other member of this class reads it.
/// </summary>
public static int First_localize_item_C_Preview_dir;

/// <summary>
/// Shared placeholder used instead of null. init_class_C_Preview_dir creates it with its hard link
/// count set to -1 and Is_NONE_object set.
/// </summary>
public static C_Preview_dir NoneObj_C_Preview_dir;
/// <summary>
/// Target of the NONE object's write link, so anything written through NoneObj_C_Preview_dir.Write
/// lands here and the shared NONE object stays unchanged.
/// </summary>
public static C_Preview_dir DummyObj_C_Preview_dir;

// Property Pack 'Properties of C_Preview_dir'
public Methods_C_Preview_dir Do { get { return (Methods_C_Preview_dir)DO; } }
/// <summary>
/// Starts as the hard link of the NONE scan object rather than null, and no RTTI setter changes it.
/// </summary>
public AL4.Ref_obj F_Scanner;
public bool F_Was_finished;
public bool F_is_network;
public bool F_scanned_1;
public double F_total_size;
/// <summary>
/// F_list_ext and F_count_ext start as empty dynamic arrays. Their Count values are what
/// RTTI_object_info_field reports for indexes 15 and 16 when What is 4.
/// </summary>
public AL4.DynAStr F_list_ext;
public AL4.DynAInt F_count_ext;
/// <summary>
/// The only 64-bit integer field; RTTI_object_set_int accepts index 17 for it and no other index.
/// </summary>
public Int64 F_lines;

/// <summary>
/// Built by the static constructor with a single entry, so the DATA.Count reported for indexes 9
/// and 18 is 1.
/// </summary>
public static FixAStr DATA;

public override int RTTI_object_type() { return 33; }

/// <summary>
/// Nineteen entries. Indexes 0 to 9 carry the same names as in the image preview, 10 to 17 are this
/// class's own fields, and 18 is DATA again. Every RTTI switch in this class must keep this
/// numbering.
/// </summary>
public override int RTTI_object_field_count() { return 19; }

public override string RTTI_object_field_name( int index)
{
switch ( index) {
case 0: { return "Main_"; }
case 1: { return "Path"; }
case 2: { return "Area"; }
case 3: { return "Duration"; }
case 4: { return "Is_preparing"; }
case 5: { return "Last_time"; }
case 6: { return "Modified"; }
case 7: { return "Size"; }
case 8: { return "Loaded"; }
case 9: { return "DATA"; }
case 10: { return "Scanner"; }
case 11: { return "Was_finished"; }
case 12: { return "is_network"; }
case 13: { return "scanned_1"; }
case 14: { return "total_size"; }
case 15: { return "list_ext"; }
case 16: { return "count_ext"; }
case 17: { return "lines"; }
case 18: { return "DATA"; }
default: break;
}
// Any index outside 0 to 18 gives an empty name rather than an error.
return "";
}

/// <summary>
/// Returns a code chosen by field index and a selector What from 0 to 4. What 4 yields an element
/// count for indexes 9, 15, 16 and 18 and 0 for all others. An unknown index or selector falls
/// through to 0.
/// </summary>
public override int RTTI_object_info_field( int index, int What)
{
switch ( index) {
case 0: {switch ( What) {
       case 0: { return 6; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 1: {switch ( What) {
       case 0: { return 5; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 2: {switch ( What) {
       case 0: { return 263; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 3: {switch ( What) {
       case 0: { return 4; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 4: {switch ( What) {
       case 0: { return 179; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 5: {switch ( What) {
       case 0: { return 221; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 6: {switch ( What) {
       case 0: { return 221; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 7: {switch ( What) {
       case 0: { return 4; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 8: {switch ( What) {
       case 0: { return 179; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 9: {switch ( What) {
       case 0: { return 5; }
       case 1: { return 1; }
       case 2: { return 1; }
       case 3: { return 1; }
       case 4: { return DATA.Count; }
      }
      break;
     }
case 10: {switch ( What) {
       case 0: { return 108; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
case 11: {switch ( What) {
       case 0: { return 179; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 1; }
       case 4: { return 0; }
      }
      break;
     }
// For indexes 12 to 17, What 3 returns 0, while every other index returns 1.
case 12: {switch ( What) {
       case 0: { return 179; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 0; }
       case 4: { return 0; }
      }
      break;
     }
case 13: {switch ( What) {
       case 0: { return 179; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 0; }
       case 4: { return 0; }
      }
      break;
     }
case 14: {switch ( What) {
       case 0: { return 4; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 0; }
       case 4: { return 0; }
      }
      break;
     }
case 15: {switch ( What) {
       case 0: { return 5; }
       case 1: { return 1; }
       case 2: { return 0; }
       case 3: { return 0; }
       case 4: { return F_list_ext.Count; }
      }
      break;
     }
case 16: {switch ( What) {
       case 0: { return 3; }
       case 1: { return 1; }
       case 2: { return 0; }
       case 3: { return 0; }
       case 4: { return F_count_ext.Count; }
      }
      break;
     }
case 17: {switch ( What) {
       case 0: { return 3; }
       case 1: { return 0; }
       case 2: { return 0; }
       case 3: { return 0; }
       case 4: { return 0; }
      }
      break;
     }
case 18: {switch ( What) {
       case 0: { return 5; }
       case 1: { return 1; }
       case 2: { return 1; }
       case 3: { return 1; }
       case 4: { return DATA.Count; }
      }
      break;
     }
default: break;
}
return 0;
}

/// <summary>
/// Only index 1 yields a value (F_Path). Every other index, numeric and array fields included,
/// yields an empty string, and Index_in_array is ignored.
/// </summary>
public override string  RTTI_object_get_string( int index, int Index_in_array )
{
switch ( index) {
case 0: { 
return "";
}
case 1: { 
return F_Path;
}
case 2: { 
return "";
}
case 3: { 
return "";
}
case 4: { 
return "";
}
case 5: { 
return "";
}
case 6: { 
return "";
}
case 7: { 
return "";
}
case 8: { 
return "";
}
case 9: { 
return "";
}
case 10: { 
return "";
}
case 11: { 
return "";
}
case 12: { 
return "";
}
case 13: { 
return "";
}
case 14: { 
return "";
}
case 15: { 
return "";
}
case 16: { 
return "";
}
case 17: { 
return "";
}
case 18: { 
return "";
}
default: break;
}
return "";
}

/// <summary>
/// Each RTTI setter writes only the fields of its own value kind and returns true for them. Any
/// other index returns false and leaves the object unchanged, so a caller can tell a refused write
/// from a done one. Here the bool indexes 4, 8, 11, 12 and 13 are accepted.
/// </summary>
public override bool    RTTI_object_set_bool( int index, bool Value, int Index_in_array )
{
switch ( index) {
case 0: { 
return false;
}
case 1: { 
return false;
}
case 2: { 
return false;
}
case 3: { 
return false;
}
case 4: { 
F_Is_preparing = Value;
return true;
}
case 5: { 
return false;
}
case 6: { 
return false;
}
case 7: { 
return false;
}
case 8: { 
F_Loaded = Value;
return true;
}
case 9: { 
return false;
}
case 10: { 
return false;
}
case 11: { 
F_Was_finished = Value;
return true;
}
case 12: { 
F_is_network = Value;
return true;
}
case 13: { 
F_scanned_1 = Value;
return true;
}
case 14: { 
return false;
}
case 15: { 
return false;
}
case 16: { 
return false;
}
case 17: { 
return false;
}
case 18: { 
return false;
}
default: break;
}
return false;
}

public override bool    RTTI_object_set_int( int index, Int64 Value, int Index_in_array )
{
switch ( index) {
case 0: { 
return false;
}
case 1: { 
return false;
}
case 2: { 
return false;
}
case 3: { 
return false;
}
case 4: { 
return false;
}
case 5: { 
return false;
}
case 6: { 
return false;
}
case 7: { 
return false;
}
case 8: { 
return false;
}
case 9: { 
return false;
}
case 10: { 
return false;
}
case 11: { 
return false;
}
case 12: { 
return false;
}
case 13: { 
return false;
}
case 14: { 
return false;
}
case 15: { 
return false;
}
case 16: { 
return false;
}
case 17: { 
F_lines = Value;
return true;
}
case 18: { 
return false;
}
default: break;
}
return false;
}

/// <summary>
/// Accepts indexes 3, 7 and 14, the three double fields; every other index returns false.
/// </summary>
public override bool    RTTI_object_set_real( int index, double Value, int Index_in_array )
{
switch ( index) {
case 0: { 
return false;
}
case 1: { 
return false;
}
case 2: { 
return false;
}
case 3: { 
F_Duration = Value;
return true;
}
case 4: { 
return false;
}
case 5: { 
return false;
}
case 6: { 
return false;
}
case 7: { 
F_Size = Value;
return true;
}
case 8: { 
return false;
}
case 9: { 
return false;
}
case 10: { 
return false;
}
case 11: { 
return false;
}
case 12: { 
return false;
}
case 13: { 
return false;
}
case 14: { 
F_total_size = Value;
return true;
}
case 15: { 
return false;
}
case 16: { 
return false;
}
case 17: { 
return false;
}
case 18: { 
return false;
}
default: break;
}
return false;
}

/// <summary>
/// Only index 1 is writable. The value is stored exactly as given, so RTTI_object_get_string index
/// 1 returns the same reference.
/// </summary>
public override bool    RTTI_object_set_string( int index, string Value, int Index_in_array )
{
switch ( index) {
case 0: { 
return false;
}
case 1: { 
F_Path = Value;
return true;
}
case 2: { 
return false;
}
case 3: { 
return false;
}
case 4: { 
return false;
}
case 5: { 
return false;
}
case 6: { 
return false;
}
case 7: { 
return false;
}
case 8: { 
return false;
}
case 9: { 
return false;
}
case 10: { 
return false;
}
case 11: { 
return false;
}
case 12: { 
return false;
}
case 13: { 
return false;
}
case 14: { 
return false;
}
case 15: { 
return false;
}
case 16: { 
return false;
}
case 17: { 
return false;
}
case 18: { 
return false;
}
default: break;
}
return false;
}  // RTTI_object_set_string (at index)


/// <summary>
/// Shadows the base Write with this class's type. On ordinary objects it refers to the object
/// itself, set in New; on the NONE object it refers to the dummy.
/// </summary>
public new C_Preview_dir Write { get { return (C_Preview_dir)base.write; } set { base.write = value; } }

/// <summary>
/// Returns the hard link, which the caller then holds. The links, Write and the Do helper's
/// This_obj are set before the two field initialisers run.
/// </summary>
public static AL4.Ref_obj New()
{
var Result = new C_Preview_dir();

Result.hard_link = new Ref_obj( Result, 0);
Result.weak_link = new Ref_obj( Result, 1 );
Result.Write = Result;

Result.Do.This_obj = Result.weak_link.Obj;

Do_init_fields_simple(Result);

// init no null pack/class-fields
Do_init_fields_not_simple(Result);

return Result.hard_link;
}  // New

/// <summary>
/// Puts the path to the empty string and every number and flag, inherited and own, to zero or
/// false.
/// </summary>
public static void Do_init_fields_simple( C_Preview_dir Result )
{

Result.F_Path = "";
Result.F_Duration = 0.0;
Result.F_Is_preparing = false;
Result.F_Size = 0.0;
Result.F_Loaded = false;
Result.F_Was_finished = false;
Result.F_is_network = false;
Result.F_scanned_1 = false;
Result.F_total_size = 0.0;
Result.F_lines = 0;
}  // (Do_init_fields_simple)

/// <summary>
/// Points each reference field at another class's NONE object or at a fresh struct or array, so
/// none is left null. Those classes' init routines must have run first, because reading hard_link
/// from an unset static NoneObj throws NullReferenceException.
/// </summary>
public static void Do_init_fields_not_simple( C_Preview_dir Result )
{

Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
Result.F_Area = C_Geometry.St_rect.New();
Result.F_Last_time = C_Date_time.St_date_time.New();
Result.F_Modified = C_Date_time.St_date_time.New();
Result.F_Scanner = C_Scan_cat.NoneObj_C_Scan_cat.hard_link;
Result.F_list_ext = new DynAStr();
Result.F_count_ext = new DynAInt();
}  // (Do_init_fields_not_simple)

/// <summary>
/// Wires the links, Write and Do like New but skips field initialisation, and passes 2 instead of 0
/// when building the hard link. init_class_C_Preview_dir builds the NONE and dummy objects this
/// way.
/// </summary>
public static AL4.Ref_obj New_nofields()
{
var Result = new C_Preview_dir();

Result.hard_link = new Ref_obj( Result, 2 );
Result.weak_link = new Ref_obj( Result, 1 );
Result.Write = Result;

Result.Do.This_obj = Result.weak_link.Obj;

return Result.hard_link;
}  // New_nofields

/// <summary>
/// Same as New, then attaches the new object to owner through Owned_by before returning its hard
/// link.
/// </summary>
public static AL4.Ref_obj New_owned( AL4.Ref_obj owner)
{
var Result = C_Preview_dir.New();

Result.Obj.Owned_by( owner );

return Result;
}  // New_owned


/// <summary>
/// Must run before anything reads NoneObj_C_Preview_dir or DummyObj_C_Preview_dir, such as
/// NONE_obj_instance. It replaces the Do helper of both objects with a Noneclass instance, so
/// methods called on them do nothing.
/// </summary>
public static void init_class_C_Preview_dir() 
{
// null object:
C_Preview_dir.NoneObj_C_Preview_dir = (C_Preview_dir) C_Preview_dir.New_nofields().Obj;
  NoneObj_C_Preview_dir.hard_link.Count = -1;
  NoneObj_C_Preview_dir.Is_NONE_object = true;

C_Preview_dir.DummyObj_C_Preview_dir = (C_Preview_dir) C_Preview_dir.New_nofields().Obj;
  // Needs the dummy created on the line above, since it stores that reference as the NONE object's
  // write target.
  NoneObj_C_Preview_dir.write = DummyObj_C_Preview_dir;
  NoneObj_C_Preview_dir.DO = new Noneclass_C_Preview_dir( NoneObj_C_Preview_dir );
  DummyObj_C_Preview_dir.DO = new Noneclass_C_Preview_dir( DummyObj_C_Preview_dir );
}  // (init_class_C_Preview_dir)


/// <summary>
/// Gives the base class's NONE object, while NONE_obj_instance gives this class's own.
/// </summary>
public override AL4_object NONE_base_obj() { return C_Preview.NoneObj_C_Preview;  }
public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_C_Preview_dir.hard_link; }

/// <summary>
/// Every instance gets its own method object here. New and New_nofields later set its This_obj, and
/// init_class swaps it for a Noneclass on the NONE and dummy objects.
/// </summary>
public C_Preview_dir()
{

DO = new Methods_C_Preview_dir( this );     // Visibility Scope: Public

}

// Constructor
static C_Preview_dir()
{
// Runs once, before the class is first used, so DATA exists before any RTTI call reads its Count.
First_localize_item_C_Preview_dir = 442;

// Create Strings:
DATA = new FixAStr( new string[] {
""
} );  // Init Fix-Array

}  // Constructor for initializing Static DATA String

} // *** C_Preview_dir


/** Methods always present even if bad code (NONE) - object is executed.
* If the code is bad this is the result object to return. */
public class Noneclass_C_Preview_dir : Methods_C_Preview_dir
{
/// <summary>
/// Passes the object to the base so THIS resolves to it. The overrides below either do nothing or
/// return an empty string.
/// </summary>
public Noneclass_C_Preview_dir( C_Preview_dir obj_this): base(obj_this) { }

public override void  Erase()
{
}

public override void  M_Timer_event()
{
}

public override void  M_Paint( AL4.Ref_obj X_C, AL4.Ref_obj X_Dest )
{
}

public override void  M_paint_dir_preview( AL4.Ref_obj X_C, AL4.Ref_obj X_D )
{
}

/// <summary>
/// The three counting methods return an empty string instead of a count, so callers on a NONE
/// preview get no text.
/// </summary>
public override string  M_Count_dir()
{
return "";
}

public override string  M_Count_files()
{
return "";
}

public override string  M_Size_files()
{
return "";
}

public override void  M_Show_ext( AL4.Ref_obj X_C, AL4.Ref_obj X_At )
{
}

} // Noneclass C_Preview_dir
}  // EvviTor
