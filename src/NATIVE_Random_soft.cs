/*
 * Defines the C_NATIVE_Random_soft object type with no behavior of its own beyond the AL4 RTTI,
 * creation and NONE/dummy setup. RTTI reports its one static string-array field, DATA, but reads
 * it as empty and refuses every attempt to set it. init_class_C_NATIVE_Random_soft must run before
 * NoneObj_C_NATIVE_Random_soft is used, since NONE_obj_instance reads it.
 */
using System.IO;
using AL4;
using global::EvviTor;

//  File Name   : "NATIVE_Random_soft.cs"

namespace EvviTor
{
public class C_NATIVE_Random_soft : AL4_object
  {
  public static int First_localize_item_C_NATIVE_Random_soft;
  public static C_NATIVE_Random_soft NoneObj_C_NATIVE_Random_soft;
  public static C_NATIVE_Random_soft DummyObj_C_NATIVE_Random_soft;

// Fields of the object:
public static FixAStr DATA;


public override int RTTI_object_type ()
  {return 141;}


public override int RTTI_object_field_count ()
  {return 1;}


public override string RTTI_object_field_name (int index)
  {
  switch (index)
    {
    case 0:	return "DATA";
    }
  return "";
  }


/// <summary>
/// Only field 0 answers. What 4 returns the element count of DATA, which is 1 after the static
/// constructor; any other index or What value gives 0.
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


public override string RTTI_object_get_string (int index,int Index_in_array)
  {
  switch (index)
    {
    case 0:	return "";
    }
  return "";
  }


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


/// <summary>
/// Like the other setters, this returns false for every index, so the object cannot be changed
/// through RTTI.
/// </summary>
public override bool RTTI_object_set_string (int index,string Value,int Index_in_array)
  {
  switch (index)
    {
    default:	return false;
    }
  }


/// <summary>
/// New sets this to the object itself. For the NONE instance it points at the dummy, so writes
/// through NONE do not touch the shared object.
/// </summary>
public C_NATIVE_Random_soft Write
  {get {return (C_NATIVE_Random_soft)write;} set {write = value;} }

public static Ref_obj New ()
{
C_NATIVE_Random_soft Result = new C_NATIVE_Random_soft ();

Result.hard_link = new Ref_obj (Result, 0);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
Do_init_fields_simple (Result);
Do_init_fields_not_simple (Result);
return Result.hard_link;
}


public static void Do_init_fields_simple (C_NATIVE_Random_soft Result)
{
// This class has no fields with simple initialization.
}


public static void Do_init_fields_not_simple (C_NATIVE_Random_soft Result)
{
// This class has no fields with not simple initialization.
}


/// <summary>
/// Skips field initialization and passes 2 instead of 0 to the hard link constructor. init_class
/// builds the NONE and dummy instances with it.
/// </summary>
public static Ref_obj New_nofields ()
{
C_NATIVE_Random_soft Result = new C_NATIVE_Random_soft ();

Result.hard_link = new Ref_obj (Result, 2);
Result.weak_link = new Ref_obj (Result, 1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;
}


public static Ref_obj New_owned (Ref_obj owner)
{
Ref_obj Result = New ();
Result.Obj.Owned_by (owner);
return Result;
}


/// <summary>
/// Creates the NONE instance with count -1 and the NONE flag, redirects its writes to the dummy,
/// and gives both instances a Noneclass holder whose Erase does nothing.
/// </summary>
public static void init_class_C_NATIVE_Random_soft ()
  {
  NoneObj_C_NATIVE_Random_soft = (C_NATIVE_Random_soft)New_nofields ().Obj;
  NoneObj_C_NATIVE_Random_soft.hard_link.Count = -1;
  NoneObj_C_NATIVE_Random_soft.Is_NONE_object = true;
  DummyObj_C_NATIVE_Random_soft = (C_NATIVE_Random_soft)New_nofields ().Obj;
  NoneObj_C_NATIVE_Random_soft.write = DummyObj_C_NATIVE_Random_soft;
  NoneObj_C_NATIVE_Random_soft.DO = new Noneclass_C_NATIVE_Random_soft (NoneObj_C_NATIVE_Random_soft);
  DummyObj_C_NATIVE_Random_soft.DO = new Noneclass_C_NATIVE_Random_soft (DummyObj_C_NATIVE_Random_soft);
  }


public override AL4_object NONE_base_obj () {return null;}


public override Ref_obj NONE_obj_instance () {return NoneObj_C_NATIVE_Random_soft.hard_link;}


public Methods_C_NATIVE_Random_soft Do
  {get {return (Methods_C_NATIVE_Random_soft)DO;}}


public C_NATIVE_Random_soft (): base ()
  {DO = new Methods_C_NATIVE_Random_soft (this);}


/// <summary>
/// Fills DATA with one empty string before the class is first used.
/// </summary>
static C_NATIVE_Random_soft ()
  {
  First_localize_item_C_NATIVE_Random_soft = 0;
string[] String_init_DATA = new string [] {""};
  DATA = new FixAStr (String_init_DATA);
  }


} // class C_NATIVE_Random_soft


/// <summary>
/// Used only for the NONE and dummy instances. Erase is a no-op so those shared objects survive.
/// </summary>
public class Noneclass_C_NATIVE_Random_soft: Methods_C_NATIVE_Random_soft
  {
  // This constructor is for dummy and none_object only.
  public Noneclass_C_NATIVE_Random_soft (C_NATIVE_Random_soft obj_this): base (obj_this) { }
  public override void Erase()
    {return;}
  }
} // File
