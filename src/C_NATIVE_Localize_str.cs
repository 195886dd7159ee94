/*
 * Declares a field-less AL4 object class in a file-scoped namespace. RTTI reports type 107 and no
 * fields, and New and New_nofields wire an instance to itself and to its method set.
 * init_class_C_NATIVE_Localize_str creates the shared NONE and dummy objects that
 * NONE_obj_instance relies on.
 */
namespace EvviTor;

using System;
using AL4;
/// <summary>
/// Native half of the localisation; Methods_C_NATIVE_Localize_str is in Color_cat_Part2.cs, the work is in C_Localize_str.
/// </summary>
public class C_NATIVE_Localize_str : AL4.AL4_object
{
  public static int First_localize_item_C_NATIVE_Localize_str;
  //----------------------------------------
  public static C_NATIVE_Localize_str NoneObj_C_NATIVE_Localize_str;
  //----------------------------------------
  public static C_NATIVE_Localize_str DummyObj_C_NATIVE_Localize_str;
  //----------------------------------------
  public override int RTTI_object_type()
  {
    return 107;
  }
  public override int RTTI_object_field_count()
  {
    // With a count of 0 there is no DATA entry, and the field-name and field-info queries are not
    // overridden here.
    return 0;
  }
  public C_NATIVE_Localize_str Write
  {
    set {
      write=value;
    }
    get {
      return (C_NATIVE_Localize_str)(write);
    }
  }
  public static AL4.Ref_obj New()
  {
    C_NATIVE_Localize_str Result=new C_NATIVE_Localize_str();
    Result.hard_link=new AL4.Ref_obj((AL4.AL4_object)Result,0);
    Result.weak_link=new AL4.Ref_obj((AL4.AL4_object)Result,1);
    Result.Write=Result;
    // DO already exists from the constructor, so its This_obj can be set here to the object behind
    // the weak link.
    Result.Do.This_obj=Result.weak_link.Obj;
    //-
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    //-
    return Result.hard_link;
  }
  //---------------------------------------
  public static void Do_init_fields_simple(C_NATIVE_Localize_str Result)
  {
  }
  //---------------------------------------
  public static void Do_init_fields_not_simple(C_NATIVE_Localize_str Result)
  {
  }
  //---------------------------------------
  public static AL4.Ref_obj New_nofields()
  {
    C_NATIVE_Localize_str Result=new C_NATIVE_Localize_str();
    // Differs from New only in the 2 passed for the hard link and in skipping the two
    // initialisers.
    Result.hard_link=new AL4.Ref_obj((AL4.AL4_object)Result,2);
    Result.weak_link=new AL4.Ref_obj((AL4.AL4_object)Result,1);
    Result.Write=Result;
    Result.Do.This_obj=Result.weak_link.Obj;
    //-
    return Result.hard_link;
  }
  //---------------------------------------
  public static AL4.Ref_obj New_owned(AL4.Ref_obj  owner)
  {
    // The object is created with New first, and then Owned_by(owner) is called on it.
    AL4.Ref_obj Result=New();
    //-
    Result.Obj.Owned_by(owner);
    return Result;
  }
  //---------------------------------------
  public static void init_class_C_NATIVE_Localize_str()
  {
    NoneObj_C_NATIVE_Localize_str=(C_NATIVE_Localize_str)(New_nofields().Obj);
    // A count of -1 and Is_NONE_object mark the shared NONE instance; the dummy is built the same
    // way but keeps the count New_nofields gave it.
    NoneObj_C_NATIVE_Localize_str.hard_link.Count=-1;
    NoneObj_C_NATIVE_Localize_str.Is_NONE_object=true;
    DummyObj_C_NATIVE_Localize_str=(C_NATIVE_Localize_str)(New_nofields().Obj);
    NoneObj_C_NATIVE_Localize_str.write=DummyObj_C_NATIVE_Localize_str;
    NoneObj_C_NATIVE_Localize_str.DO=new Noneclass_C_NATIVE_Localize_str((C_NATIVE_Localize_str)(NoneObj_C_NATIVE_Localize_str));
    DummyObj_C_NATIVE_Localize_str.DO=new Noneclass_C_NATIVE_Localize_str((C_NATIVE_Localize_str)(DummyObj_C_NATIVE_Localize_str));
  }
  public override AL4.AL4_object NONE_base_obj()
  {
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance()
  {
    // Throws NullReferenceException until init_class_C_NATIVE_Localize_str has set the NONE
    // object.
    return NoneObj_C_NATIVE_Localize_str.hard_link;
  }
  //---------------------------------------
  public C_NATIVE_Localize_str()
  {
    DO=new Methods_C_NATIVE_Localize_str(this);
  }
  public Methods_C_NATIVE_Localize_str Do
  {
    get {
      return (Methods_C_NATIVE_Localize_str)(this.DO);
    }
  }
}
//--------------------------------------------------
public class Noneclass_C_NATIVE_Localize_str: Methods_C_NATIVE_Localize_str
{
  /// <summary>
  /// Erase on the NONE or dummy object does nothing.
  /// </summary>
  public Noneclass_C_NATIVE_Localize_str(C_NATIVE_Localize_str obj_this): base(obj_this)
  {
  }
  //----------------------------------------
  public override void Erase()
  {
  }
}
