/*
 * An AL4 runtime class with no instance fields, whose RTTI reports zero fields of its own. New,
 * New_nofields and New_owned build objects the same way as the other runtime classes here: a hard
 * and a weak link, a write target pointing at the object, and a method set reaching it through the
 * weak link. init_class_C_NATIVE_process builds the shared NONE and dummy objects, and the method
 * set's THIS and NONE_obj_instance read them. That init call must therefore come first.
 */
namespace EvviTor;

using System;
using AL4;
/// <summary>
/// Native process helpers; started by Main, no members called (processes go through C_Process).
/// </summary>
public class C_NATIVE_process : AL4.AL4_object
{
  public static int First_localize_item_C_NATIVE_process;
  //----------------------------------------
  public static C_NATIVE_process NoneObj_C_NATIVE_process;
  //----------------------------------------
  public static C_NATIVE_process DummyObj_C_NATIVE_process;
  //----------------------------------------
  public override int RTTI_object_type()
  {
    return 134;
  }
  public override int RTTI_object_field_count()
  {
    // No own fields, so index-based RTTI walks over this class find nothing to read or set here.
    return 0;
  }
  /// <summary>
  /// Casts write back to this class; New points it at the object itself, and init_class points the
  /// NONE object's at the dummy.
  /// </summary>
  public C_NATIVE_process Write
  {
    set {
      write=value;
    }
    get {
      return (C_NATIVE_process)(write);
    }
  }
  public static AL4.Ref_obj New()
  {
    C_NATIVE_process Result=new C_NATIVE_process();
    Result.hard_link=new AL4.Ref_obj((AL4.AL4_object)Result,0);
    Result.weak_link=new AL4.Ref_obj((AL4.AL4_object)Result,1);
    Result.Write=Result;
    // Set after both links exist, since This_obj is read from the weak link.
    Result.Do.This_obj=Result.weak_link.Obj;
    //-
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    //-
    return Result.hard_link;
  }
  //---------------------------------------
  public static void Do_init_fields_simple(C_NATIVE_process Result)
  {
  }
  //---------------------------------------
  public static void Do_init_fields_not_simple(C_NATIVE_process Result)
  {
  }
  //---------------------------------------
  public static AL4.Ref_obj New_nofields()
  {
    C_NATIVE_process Result=new C_NATIVE_process();
    // 2 instead of New's 0 for the hard link, and no initialisers follow.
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
    // Builds a full object first and only then attaches it to owner through Owned_by.
    AL4.Ref_obj Result=New();
    //-
    Result.Obj.Owned_by(owner);
    return Result;
  }
  //---------------------------------------
  public static void init_class_C_NATIVE_process()
  {
    NoneObj_C_NATIVE_process=(C_NATIVE_process)(New_nofields().Obj);
    // The NONE object's count is forced to -1 after New_nofields has created it.
    NoneObj_C_NATIVE_process.hard_link.Count=-1;
    NoneObj_C_NATIVE_process.Is_NONE_object=true;
    DummyObj_C_NATIVE_process=(C_NATIVE_process)(New_nofields().Obj);
    // The dummy must exist first, since writes through the NONE object are redirected to it here.
    NoneObj_C_NATIVE_process.write=DummyObj_C_NATIVE_process;
    // Replaces the constructor's method set on both shared objects with the Noneclass set, whose
    // Erase does nothing.
    NoneObj_C_NATIVE_process.DO=new Noneclass_C_NATIVE_process((C_NATIVE_process)(NoneObj_C_NATIVE_process));
    DummyObj_C_NATIVE_process.DO=new Noneclass_C_NATIVE_process((C_NATIVE_process)(DummyObj_C_NATIVE_process));
  }
  public override AL4.AL4_object NONE_base_obj()
  {
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance()
  {
    // Null until init_class_C_NATIVE_process has run, so an earlier call throws
    // NullReferenceException.
    return NoneObj_C_NATIVE_process.hard_link;
  }
  //---------------------------------------
  public C_NATIVE_process()
  {
    // Every new instance gets an ordinary method set; only init_class replaces it.
    DO=new Methods_C_NATIVE_process(this);
  }
  public Methods_C_NATIVE_process Do
  {
    get {
      return (Methods_C_NATIVE_process)(this.DO);
    }
  }
}
//--------------------------------------------------
public class Methods_C_NATIVE_process : AL4.Methods_AL4_object
{
  public C_NATIVE_process THIS
  {
    get {
      // A method set without an object resolves to the NONE object rather than null.
      if (This_obj == null) return C_NATIVE_process.NoneObj_C_NATIVE_process;
      // Uses as, so a This_obj of another class yields null instead of throwing, unlike the cast
      // in the other native method sets.
      return This_obj as  C_NATIVE_process;
    }
  }
  public Methods_C_NATIVE_process(C_NATIVE_process obj_this):base()
  {
    // This_obj points straight at the object here; New later resets it from the weak link.
    This_obj=obj_this;
  }
  public Methods_C_NATIVE_process():base()
  {
  }
}
//--------------------------------------------------
public class Noneclass_C_NATIVE_process: Methods_C_NATIVE_process
{
  public Noneclass_C_NATIVE_process(C_NATIVE_process obj_this): base(obj_this)
  {
  }
  //----------------------------------------
  public override void Erase()
  {
  }
}
