/*
 * Exposes runtime type information to the AL4 layer. The static M_RTTI_* functions of
 * C_NATIVE_RTTI forward each request to one of two places: the static RTTI tables of AL4_object
 * (type names, kinds, classes, enums) or the virtual RTTI_object_* overrides of the object passed
 * in. On the way they convert long indices to int. The class itself describes one static
 * string-array field, DATA, which RTTI can report but not read or write. Instances come from New,
 * New_nofields or New_owned. init_class_C_NATIVE_RTTI must run first, because it builds the shared
 * NONE and dummy instances that THIS falls back on.
 */
using System.IO;
using AL4;
using global::EvviTor;

//  File Name   : "NATIVE_RTTI.cs"

namespace EvviTor
{
/// <summary>
/// Method holder bound to one C_NATIVE_RTTI through This_obj. While nothing is bound, THIS gives
/// the NONE instance, which stays null until init_class_C_NATIVE_RTTI has run.
/// </summary>
public class Methods_C_NATIVE_RTTI: Methods_AL4_object
  { 
  public C_NATIVE_RTTI THIS
    {get {return This_obj == null ? C_NATIVE_RTTI.NoneObj_C_NATIVE_RTTI : (C_NATIVE_RTTI)This_obj;}}


  public Methods_C_NATIVE_RTTI (C_NATIVE_RTTI obj_this) {This_obj = obj_this;}

  public Methods_C_NATIVE_RTTI () { }

  } // class Methods_C_NATIVE_RTTI


public class C_NATIVE_RTTI : AL4_object
  {
  public static int First_localize_item_C_NATIVE_RTTI;
  public static C_NATIVE_RTTI NoneObj_C_NATIVE_RTTI;
  /// <summary>
  /// Takes the writes aimed at the NONE instance, because init_class points the write field of
  /// NoneObj at it.
  /// </summary>
  public static C_NATIVE_RTTI DummyObj_C_NATIVE_RTTI;

// Fields of the object:
public static FixAStr DATA;


public override int RTTI_object_type ()
  {return 174;}


public override int RTTI_object_field_count ()
  {return 1;}


/// <summary>
/// Index 0 is the only field. Any other index yields an empty name rather than an error.
/// </summary>
public override string RTTI_object_field_name (int index)
  {
  switch (index)
    {
    case 0:	return "DATA";
    }
  return "";
  }


/// <summary>
/// Answers queries on field 0 only. What 4 gives the element count of DATA, which is 1 after the
/// static constructor; an unknown index or What value gives 0.
/// </summary>
public override int RTTI_object_info_field (int index,int What)
  {
  switch (index)
    {
    case 0:
      switch (What)
        {
        case 0:	return 5;
        case 1:	return 1;
        case 2:	return 1;
        case 3:	return 1;
        case 4:	return DATA.Count;
        }
      break;
    }
  return 0;
  }


/// <summary>
/// The content of DATA is not exposed: field 0 and every other index read as an empty string.
/// </summary>
public override string RTTI_object_get_string (int index,int Index_in_array)
  {
  switch (index)
    {
    case 0:	return "";
    }
  return "";
  }


/// <summary>
/// This setter and the three below it return false for every index, so DATA cannot be changed
/// through RTTI.
/// </summary>
public override bool RTTI_object_set_bool (int index,bool Value,int Index_in_array)
  {
  switch (index)
    {
    default:	return false;
    }
  }


public override bool RTTI_object_set_int (int index,long Value,int Index_in_array)
  {
  switch (index)
    {
    default:	return false;
    }
  }


public override bool RTTI_object_set_real (int index,double Value,int Index_in_array)
  {
  switch (index)
    {
    default:	return false;
    }
  }


public override bool RTTI_object_set_string (int index,string Value,int Index_in_array)
  {
  switch (index)
    {
    default:	return false;
    }
  }


/// <summary>
/// Target of writes. New points it at the object itself, while init_class points it at the dummy
/// for the NONE object, so writes made through the NONE object land on the dummy.
/// </summary>
public C_NATIVE_RTTI Write
  {get {return (C_NATIVE_RTTI)write;} set {write = value;} }

/// <summary>
/// Builds an instance with its fields initialized and returns the hard link as the reference the
/// caller holds. Write and Do are wired to the new object before field initialization runs.
/// </summary>
public static Ref_obj New ()
{
C_NATIVE_RTTI Result = new C_NATIVE_RTTI ();

Result.hard_link = new Ref_obj (Result, 0);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
Do_init_fields_simple (Result);
Do_init_fields_not_simple (Result);
return Result.hard_link;
}


public static void Do_init_fields_simple (C_NATIVE_RTTI Result)
{
// This class has no fields with simple initialization.
}


public static void Do_init_fields_not_simple (C_NATIVE_RTTI Result)
{
// This class has no fields with not simple initialization.
}


/// <summary>
/// Works like New but skips both field initializers and passes 2 instead of 0 to the hard link
/// constructor. init_class uses it to make the NONE and dummy instances.
/// </summary>
public static Ref_obj New_nofields ()
{
C_NATIVE_RTTI Result = new C_NATIVE_RTTI ();

Result.hard_link = new Ref_obj (Result, 2);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;
}


/// <summary>
/// Creates the object through New, then hands it to owner through Owned_by.
/// </summary>
public static Ref_obj New_owned (Ref_obj owner)
{
Ref_obj Result = New ();
Result.Obj.Owned_by (owner);
return Result;
}


/// <summary>
/// Must run before THIS or NONE_obj_instance is used, since both read NoneObj_C_NATIVE_RTTI. The
/// NONE instance gets a hard link count of -1 and the NONE flag. It and the dummy each get a
/// Noneclass method holder.
/// </summary>
public static void init_class_C_NATIVE_RTTI ()
  {
  NoneObj_C_NATIVE_RTTI = (C_NATIVE_RTTI)New_nofields ().Obj;
  NoneObj_C_NATIVE_RTTI.hard_link.Count = -1;
  NoneObj_C_NATIVE_RTTI.Is_NONE_object = true;
  DummyObj_C_NATIVE_RTTI = (C_NATIVE_RTTI)New_nofields ().Obj;
  NoneObj_C_NATIVE_RTTI.write = DummyObj_C_NATIVE_RTTI;
  NoneObj_C_NATIVE_RTTI.DO = new Noneclass_C_NATIVE_RTTI (NoneObj_C_NATIVE_RTTI);
  DummyObj_C_NATIVE_RTTI.DO = new Noneclass_C_NATIVE_RTTI (DummyObj_C_NATIVE_RTTI);
  }


public override AL4_object NONE_base_obj () {return null;}


public override Ref_obj NONE_obj_instance () {return NoneObj_C_NATIVE_RTTI.hard_link;}


public Methods_C_NATIVE_RTTI Do
  {get {return (Methods_C_NATIVE_RTTI)DO;}}


public C_NATIVE_RTTI (): base ()
  {DO = new Methods_C_NATIVE_RTTI (this);}


/// <summary>
/// The M_RTTI_* wrappers from here on narrow their long arguments to int with a plain cast and no
/// range check.
/// </summary>
public static long M_RTTI_object_type (Ref_obj X_Obj) 
  {
  long Result = 0;

  Result = (X_Obj.Obj.RTTI_object_type ());
return Result;  }


public static string M_RTTI_type_name (long X_Type,byte X_Flags) 
  {
  string Result = "";

  Result = (AL4_object.RTTI_type_name ((int)X_Type,X_Flags));
return Result;  }


/// <summary>
/// The cast truncates the kind to a byte.
/// </summary>
public static byte M_RTTI_type_kind (long X_Type) 
  {
  byte Result = 0;

  Result = ((byte)AL4_object.RTTI_type_kind ((int)X_Type));
return Result;  }


public static long M_RTTI_count_classes () 
  {
  long Result = 0;

  Result = (AL4_object.RTTI_count_classes ());
return Result;  }


public static long M_RTTI_base_class (long X_Type) 
  {
  long Result = 0;

  Result = (AL4_object.RTTI_base_class ((int)X_Type));
return Result;  }


/// <summary>
/// The records come back through X_Record; nothing is returned.
/// </summary>
public static void M_RTTI_class_records (long X_Class,ArrayInt X_Record) 
  {
  {AL4_object.RTTI_class_records ((int)X_Class,X_Record); return;}

  }


public static void M_RTTI_class_enums (long X_Class,ArrayInt X_Enums) 
  {
  {AL4_object.RTTI_class_enums ((int)X_Class,X_Enums); return;}

  }


/// <summary>
/// Returns the name of the enum item at the given index.
/// </summary>
public static string M_RTTI_enum_item (long X_Enum,long X_Index) 
  {
  string Result = "";

  Result = (AL4_object.RTTI_enum_item ((int)X_Enum,(int)X_Index));
return Result;  }


public static long M_RTTI_enum_count (long X_Enum) 
  {
  long Result = 0;

  Result = (AL4_object.RTTI_enum_count ((int)X_Enum));
return Result;  }


public static long M_RTTI_object_field_count (Ref_obj X_Obj) 
  {
  long Result = 0;

  Result = (X_Obj.Obj.RTTI_object_field_count ());
return Result;  }


public static string M_RTTI_object_field_name (Ref_obj X_Obj,long X_Index) 
  {
  string Result = "";

  Result = (X_Obj.Obj.RTTI_object_field_name ((int)X_Index));
return Result;  }


public static void M_RTTI_object_field_info (Ref_obj X_Obj,long X_Index,long X_Index_in_array) 
  {
  }


/// <summary>
/// X_What selects one of the codes that RTTI_object_info_field handles. For this class, field 0
/// with What 4 returns the count of DATA.
/// </summary>
public static long M_RTTI_info_field (Ref_obj X_Obj,long X_Index,byte X_What) 
  {
  long Result = 0;

  Result = (X_Obj.Obj.RTTI_object_info_field ((int)X_Index,(int)X_What));
return Result;  }


public static bool M_RTTI_get_bool (Ref_obj X_Obj,long X_Index,long X_Index_in_array) 
  {
  bool Result = false;

  Result = (X_Obj.Obj.RTTI_object_get_bool ((int)X_Index,(int)X_Index_in_array));
return Result;  }


public static byte M_RTTI_get_byte (Ref_obj X_Obj,long X_Index,long X_Index_in_array) 
  {
  byte Result = 0;

  Result = (X_Obj.Obj.RTTI_object_get_byte ((int)X_Index,(int)X_Index_in_array));
return Result;  }


public static long M_RTTI_get_int (Ref_obj X_Obj,long X_Index,long X_Index_in_array) 
  {
  long Result = 0;

  Result = (X_Obj.Obj.RTTI_object_get_int ((int)X_Index,(int)X_Index_in_array));
return Result;  }


public static double M_RTTI_get_real (Ref_obj X_Obj,long X_Index,long X_Index_in_array) 
  {
  double Result = 0;

  Result = (X_Obj.Obj.RTTI_object_get_real ((int)X_Index,(int)X_Index_in_array));
return Result;  }


public static string M_RTTI_get_str (Ref_obj X_Obj,long X_Index,long X_Index_in_array) 
  {
  string Result = "";

  Result = (X_Obj.Obj.RTTI_object_get_string ((int)X_Index,(int)X_Index_in_array));
return Result;  }


public static void M_RTTI_set_simple () 
  {
  }


/// <summary>
/// Returns the answer of the object itself; the classes in this document refuse every set with
/// false.
/// </summary>
public static bool M_RTTI_set_bool (Ref_obj X_Obj,long X_Index,bool X_Value,long X_Index_in_array) 
  {
  bool Result = false;

  Result = (X_Obj.Obj.RTTI_object_set_bool ((int)X_Index,X_Value,(int)X_Index_in_array));
return Result;  }


public static bool M_RTTI_set_byte (Ref_obj X_Obj,long X_Index,byte X_Value,long X_Index_in_array) 
  {
  bool Result = false;

  Result = (X_Obj.Obj.RTTI_object_set_byte ((int)X_Index,X_Value,(int)X_Index_in_array));
return Result;  }


public static bool M_RTTI_set_int (Ref_obj X_Obj,long X_Index,long X_Value,long X_Index_in_array) 
  {
  bool Result = false;

  Result = (X_Obj.Obj.RTTI_object_set_int ((int)X_Index,X_Value,(int)X_Index_in_array));
return Result;  }


public static bool M_RTTI_set_real (Ref_obj X_Obj,long X_Index,double X_Value,long X_Index_in_array) 
  {
  bool Result = false;

  Result = (X_Obj.Obj.RTTI_object_set_real ((int)X_Index,X_Value,(int)X_Index_in_array));
return Result;  }


public static bool M_RTTI_set_str (Ref_obj X_Obj,long X_Index,string X_Value,long X_Index_in_array) 
  {
  bool Result = false;

  Result = (X_Obj.Obj.RTTI_object_set_string ((int)X_Index,X_Value,(int)X_Index_in_array));
return Result;  }


/// <summary>
/// Never returns null. When the object yields no reference, the hard link of the shared NONE
/// instance of AL4_object is returned instead.
/// </summary>
public static Ref_obj M_RTTI_get_object (Ref_obj X_Obj,long X_Index,long X_Index_in_array) 
  {
  Ref_obj Result = AL4_object.NoneObj_AL4_object.hard_link;

  Ref_obj t_01 = X_Obj.Obj.RTTI_object_get_object ((int)X_Index,(int)X_Index_in_array);
if (t_01 != null) Result = t_01;
return Result; }


public static bool M_RTTI_set_object (Ref_obj X_Obj,long X_Index,Ref_obj X_Value,long X_Index_in_array) 
  {
  bool Result = false;

  Result = (X_Obj.Obj.RTTI_object_set_object ((int)X_Index,X_Value,(int)X_Index_in_array));
return Result;  }


/// <summary>
/// These array-editing wrappers return nothing, so the caller gets no report of whether the object
/// applied the edit.
/// </summary>
public static void M_RTTI_object_field_array_insert (Ref_obj X_Obj,long X_Index,long X_Insert_pos) 
  {
  {X_Obj.Obj.RTTI_object_field_array_insert ((int)X_Index,(int)X_Insert_pos); return;}

  }


public static void M_RTTI_object_field_array_delete (Ref_obj X_Obj,long X_Index,long X_Delete_pos,long X_Count) 
  {
  {X_Obj.Obj.RTTI_object_field_array_delete ((int)X_Index,(int)X_Delete_pos,(int)X_Count); return;}

  }


public static void M_RTTI_object_field_array_allocate (Ref_obj X_Obj,long X_Index,long X_Count) 
  {
  {X_Obj.Obj.RTTI_object_field_array_allocate ((int)X_Index,(int)X_Count); return;}

  }


public static void M_RTTI_object_field_bool_array_remove (Ref_obj X_Obj,long X_Index,bool X_Value) 
  {
  }


public static void M_RTTI_object_field_byte_array_remove (Ref_obj X_Obj,long X_Index,byte X_Value) 
  {
  }


public static void M_RTTI_object_field_int_array_remove (Ref_obj X_Obj,long X_Index,long X_Value) 
  {
  }


public static void M_RTTI_object_field_str_array_remove (Ref_obj X_Obj,long X_Index,string X_Value) 
  {
  }


public static void M_RTTI_object_field_obj_array_remove (Ref_obj X_Obj,long X_Index,Ref_obj X_Value) 
  {
  }


public static long M_RTTI_object_field_bool_array_find (Ref_obj X_Obj,long X_Index,bool X_Value) 
  {
  long Result = 0;

return Result; }


public static long M_RTTI_object_field_byte_array_find (Ref_obj X_Obj,long X_Index,byte X_Value) 
  {
  long Result = 0;

return Result; }


public static long M_RTTI_object_field_int_array_find (Ref_obj X_Obj,long X_Index,long X_Value) 
  {
  long Result = 0;

return Result; }


public static long M_RTTI_object_field_str_array_find (Ref_obj X_Obj,long X_Index,string X_Value) 
  {
  long Result = 0;

return Result; }


public static long M_RTTI_object_field_obj_array_find (Ref_obj X_Obj,long X_Index,Ref_obj X_Value) 
  {
  long Result = 0;

return Result; }


/// <summary>
/// Gives DATA one empty string, so RTTI reports a count of 1 for it. It runs before the class is
/// first used, so DATA is ready before init_class.
/// </summary>
static C_NATIVE_RTTI ()
  {
  First_localize_item_C_NATIVE_RTTI = 0;
string[] String_init_DATA = new string [] {""};
  DATA = new FixAStr (String_init_DATA);
  }


} // class C_NATIVE_RTTI


/// <summary>
/// Method holder for the NONE and dummy instances only. Erase does nothing, so erasing those shared
/// objects leaves them in place.
/// </summary>
public class Noneclass_C_NATIVE_RTTI: Methods_C_NATIVE_RTTI
  {
  // This constructor is for dummy and none_object only.
  public Noneclass_C_NATIVE_RTTI (C_NATIVE_RTTI obj_this): base (obj_this) { }
  public override void Erase()
    {return;}
  }
} // File
