/*
 * Declares the run-time type information class C_RTTI and two nested structures in the same object
 * model as the other classes: static NONE and Dummy singletons, New and New_nofields builders, and
 * a Methods_C_RTTI object reached through Do. C_RTTI reports type 158 and has no fields of its
 * own, and init_class_C_RTTI must run before NoneObj_C_RTTI is used. St_type and St_field_index
 * carry no fields; their links are made with AL4.Ref_type.hard_const, and Clone just builds a new
 * empty instance.
 */
namespace EvviTor;

using System;
using AL4;
/// <summary>
/// Run-time type information module (Methods_C_RTTI.cs, Noneclass_C_RTTI.cs); the field access by index is C_NATIVE_RTTI.
/// </summary>
public class C_RTTI : AL4.AL4_object
{
  public static int First_localize_item_C_RTTI;
  //----------------------------------------
  public static C_RTTI NoneObj_C_RTTI;
  //----------------------------------------
  public static C_RTTI DummyObj_C_RTTI;
  //----------------------------------------
  public override int RTTI_object_type()
  {
    return 158;
  }
  public override int RTTI_object_field_count()
  {
    return 0;
  }
  public C_RTTI Write
  {
    set {
      write=value;
    }
    get {
      return (C_RTTI)(write);
    }
  }
  /// <summary>
  /// Wires the links, points Write at itself and binds the methods object before the empty field
  /// initialisers, in the same order as the other classes.
  /// </summary>
  public static AL4.Ref_obj New()
  {
    C_RTTI Result=new C_RTTI();
    Result.hard_link=new AL4.Ref_obj((AL4.AL4_object)Result,0);
    Result.weak_link=new AL4.Ref_obj((AL4.AL4_object)Result,1);
    Result.Write=Result;
    Result.Do.This_obj=Result.weak_link.Obj;
    //-
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    //-
    return Result.hard_link;
  }
  //---------------------------------------
  public static void Do_init_fields_simple(C_RTTI Result)
  {
  }
  //---------------------------------------
  public static void Do_init_fields_not_simple(C_RTTI Result)
  {
  }
  //---------------------------------------
  public static AL4.Ref_obj New_nofields()
  {
    C_RTTI Result=new C_RTTI();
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
    // Owned_by runs on a fully built object, after both initialisers.
    AL4.Ref_obj Result=New();
    //-
    Result.Obj.Owned_by(owner);
    return Result;
  }
  //---------------------------------------
  public static void init_class_C_RTTI()
  {
    // NONE gets hard count -1 and its writes go to Dummy; both then swap the Methods_C_RTTI given
    // by the constructor for Noneclass_C_RTTI.
    NoneObj_C_RTTI=(C_RTTI)(New_nofields().Obj);
    NoneObj_C_RTTI.hard_link.Count=-1;
    NoneObj_C_RTTI.Is_NONE_object=true;
    DummyObj_C_RTTI=(C_RTTI)(New_nofields().Obj);
    NoneObj_C_RTTI.write=DummyObj_C_RTTI;
    NoneObj_C_RTTI.DO=new Noneclass_C_RTTI((C_RTTI)(NoneObj_C_RTTI));
    DummyObj_C_RTTI.DO=new Noneclass_C_RTTI((C_RTTI)(DummyObj_C_RTTI));
  }
  public override AL4.AL4_object NONE_base_obj()
  {
    // There is no base class NONE object, since C_RTTI derives directly from AL4_object.
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance()
  {
    return NoneObj_C_RTTI.hard_link;
  }
  //---------------------------------------
  public C_RTTI()
  {
    // Every instance, NONE and Dummy included, first gets Methods_C_RTTI; init_class replaces it
    // for those two.
    DO=new Methods_C_RTTI(this);
  }
  public Methods_C_RTTI Do
  {
    get {
      return (Methods_C_RTTI)(this.DO);
    }
  }
  //---------------------------------------- struct C_RTTI::St_type
  public class St_type : AL4.Structure_any
  {
    public static St_type NoneObj_St_type;
    public static St_type DummyObj_St_type;
    public St_type Write
    {
      set {
        write=value;
      }
      get {
        return (St_type)(write);
      }
    }
    /// <summary>
    /// With no fields, a new empty instance is a complete copy.
    /// </summary>
    public override AL4.Ref_obj Clone()
    {
      return New();
    }
    public static AL4.Ref_obj New()
    {
      St_type Result=new St_type();
      // Both links use Ref_type.hard_const, unlike the numeric kinds passed in the classes' New.
      Result.hard_link=new AL4.Ref_obj(Result,AL4.Ref_type.hard_const);
      Result.weak_link=new AL4.Ref_obj(Result,AL4.Ref_type.hard_const);
      Result.Write=Result;
      // Only the reference-field initialiser exists, because there are no simple fields.
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
    }
    public static void Do_init_fields_not_simple(St_type Result)
    {
    }
    public static AL4.Ref_obj New_nofields()
    {
      St_type Result=new St_type();
      Result.hard_link=new AL4.Ref_obj(Result,AL4.Ref_type.hard_const);
      Result.weak_link=new AL4.Ref_obj(Result,AL4.Ref_type.hard_const);
      Result.Write=Result;
      return Result.hard_link;
    }
    public static void init_class_St_type()
    {
      // NONE and Dummy are set up as for the classes, but no method objects are assigned.
      NoneObj_St_type=(St_type)New_nofields().Obj;
      NoneObj_St_type.hard_link.Count=-1;
      NoneObj_St_type.Is_NONE_object=true;
      DummyObj_St_type=(St_type)New_nofields().Obj;
      NoneObj_St_type.write=DummyObj_St_type;
    }
    public override AL4.AL4_object NONE_base_obj()
    {
      return null;
    }
    public override AL4.Ref_obj NONE_obj_instance()
    {
      return NoneObj_St_type.hard_link;
    }
  }
  //---------------------------------------- struct C_RTTI::St_field_index
  public class St_field_index : AL4.Structure_any
  {
    public static St_field_index NoneObj_St_field_index;
    public static St_field_index DummyObj_St_field_index;
    public St_field_index Write
    {
      set {
        write=value;
      }
      get {
        return (St_field_index)(write);
      }
    }
    /// <summary>
    /// Same empty-copy rule as St_type.
    /// </summary>
    public override AL4.Ref_obj Clone()
    {
      return New();
    }
    public static AL4.Ref_obj New()
    {
      St_field_index Result=new St_field_index();
      Result.hard_link=new AL4.Ref_obj(Result,AL4.Ref_type.hard_const);
      Result.weak_link=new AL4.Ref_obj(Result,AL4.Ref_type.hard_const);
      Result.Write=Result;
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
    }
    public static void Do_init_fields_not_simple(St_field_index Result)
    {
    }
    public static AL4.Ref_obj New_nofields()
    {
      St_field_index Result=new St_field_index();
      Result.hard_link=new AL4.Ref_obj(Result,AL4.Ref_type.hard_const);
      Result.weak_link=new AL4.Ref_obj(Result,AL4.Ref_type.hard_const);
      Result.Write=Result;
      return Result.hard_link;
    }
    public static void init_class_St_field_index()
    {
      NoneObj_St_field_index=(St_field_index)New_nofields().Obj;
      NoneObj_St_field_index.hard_link.Count=-1;
      NoneObj_St_field_index.Is_NONE_object=true;
      DummyObj_St_field_index=(St_field_index)New_nofields().Obj;
      NoneObj_St_field_index.write=DummyObj_St_field_index;
    }
    public override AL4.AL4_object NONE_base_obj()
    {
      return null;
    }
    public override AL4.Ref_obj NONE_obj_instance()
    {
      return NoneObj_St_field_index.hard_link;
    }
  }
}
