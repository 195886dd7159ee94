/*
 * Gives the console an AL4 object frame with no fields. New builds an instance and points its
 * Methods_C_Console at it through the weak link; New_nofields does the same without field set-up.
 * init_class_C_Console makes the NONE and dummy objects, both driven by Noneclass_C_Console, and
 * New_owned adds an owner after a full New.
 */
namespace EvviTor;

using System;
using AL4;
/// <summary>
/// Console module; Methods_C_Console is in Additional.cs.
/// </summary>
public class C_Console : AL4.AL4_object
{
  public static int First_localize_item_C_Console;
  //----------------------------------------
  public static C_Console NoneObj_C_Console;
  //----------------------------------------
  public static C_Console DummyObj_C_Console;
  //----------------------------------------
  public override int RTTI_object_type()
  {
    return 63;
  }
  public override int RTTI_object_field_count()
  {
    return 0;
  }
  public C_Console Write
  {
    set {
      write=value;
    }
    get {
      return (C_Console)(write);
    }
  }
  public static AL4.Ref_obj New()
  {
    C_Console Result=new C_Console();
    Result.hard_link=new AL4.Ref_obj((AL4.AL4_object)Result,0);
    Result.weak_link=new AL4.Ref_obj((AL4.AL4_object)Result,1);
    Result.Write=Result;
    // Do casts the DO that the constructor has just made, so this works only after the constructor
    // has run, which new guarantees.
    Result.Do.This_obj=Result.weak_link.Obj;
    //-
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    //-
    return Result.hard_link;
  }
  //---------------------------------------
  public static void Do_init_fields_simple(C_Console Result)
  {
  }
  //---------------------------------------
  public static void Do_init_fields_not_simple(C_Console Result)
  {
  }
  //---------------------------------------
  public static AL4.Ref_obj New_nofields()
  {
    C_Console Result=new C_Console();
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
    AL4.Ref_obj Result=New();
    //-
    Result.Obj.Owned_by(owner);
    return Result;
  }
  //---------------------------------------
  public static void init_class_C_Console()
  {
    NoneObj_C_Console=(C_Console)(New_nofields().Obj);
    // The NONE object gets a count of -1 and its flag. Its write leads to the dummy, so writes
    // through NoneObj_C_Console.Write reach only DummyObj_C_Console.
    NoneObj_C_Console.hard_link.Count=-1;
    NoneObj_C_Console.Is_NONE_object=true;
    DummyObj_C_Console=(C_Console)(New_nofields().Obj);
    NoneObj_C_Console.write=DummyObj_C_Console;
    NoneObj_C_Console.DO=new Noneclass_C_Console((C_Console)(NoneObj_C_Console));
    DummyObj_C_Console.DO=new Noneclass_C_Console((C_Console)(DummyObj_C_Console));
  }
  public override AL4.AL4_object NONE_base_obj()
  {
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance()
  {
    return NoneObj_C_Console.hard_link;
  }
  //---------------------------------------
  public C_Console()
  {
    DO=new Methods_C_Console(this);
  }
  public Methods_C_Console Do
  {
    get {
      return (Methods_C_Console)(this.DO);
    }
  }
}
//--------------------------------------------------
public class Noneclass_C_Console: Methods_C_Console
{
  /// <summary>
  /// Serves as methods object of the NONE and dummy consoles. Only Erase is emptied; every other
  /// method is inherited unchanged.
  /// </summary>
  public Noneclass_C_Console(C_Console obj_this): base(obj_this)
  {
  }
  //----------------------------------------
  public override void Erase()
  {
  }
}
