/*
 * Carries no data and no behaviour of its own, only the shared object plumbing. Its factory
 * methods create the object with hard and weak links and bind its method holder. Its class
 * initialiser prepares a NONE object and a dummy that takes the writes made through it. Because it
 * is based directly on AL4_object, its NONE chain ends here.
 */
namespace EvviTor;

using System;
using AL4;
/// <summary>
/// Substitute command-line parameters; started by Main, no members called.
/// </summary>
public class C_Fake_parameters : AL4.AL4_object
{
  public static int First_localize_item_C_Fake_parameters;
  //----------------------------------------
  public static C_Fake_parameters NoneObj_C_Fake_parameters;
  //----------------------------------------
  public static C_Fake_parameters DummyObj_C_Fake_parameters;
  //----------------------------------------
  public override int RTTI_object_type()
  {
    return 154;
  }
  public override int RTTI_object_field_count()
  {
    // No fields are exposed to the reflection layer.
    return 0;
  }
  public C_Fake_parameters Write
  {
    set {
      write=value;
    }
    get {
      return (C_Fake_parameters)(write);
    }
  }
  public static AL4.Ref_obj New()
  {
    C_Fake_parameters Result=new C_Fake_parameters();
    Result.hard_link=new AL4.Ref_obj((AL4.AL4_object)Result,0);
    Result.weak_link=new AL4.Ref_obj((AL4.AL4_object)Result,1);
    Result.Write=Result;
    Result.Do.This_obj=Result.weak_link.Obj;
    //-
    Do_init_fields_simple(Result);
    // Both initialisers are empty, so New and New_nofields give objects in the same field state.
    // They differ only in the arguments used to build the hard link.
    Do_init_fields_not_simple(Result);
    //-
    return Result.hard_link;
  }
  //---------------------------------------
  public static void Do_init_fields_simple(C_Fake_parameters Result)
  {
  }
  //---------------------------------------
  public static void Do_init_fields_not_simple(C_Fake_parameters Result)
  {
  }
  //---------------------------------------
  public static AL4.Ref_obj New_nofields()
  {
    C_Fake_parameters Result=new C_Fake_parameters();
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
    // Creates an initialised object first, then registers it with the owner through Owned_by and
    // returns the same hard link.
    AL4.Ref_obj Result=New();
    //-
    Result.Obj.Owned_by(owner);
    return Result;
  }
  //---------------------------------------
  public static void init_class_C_Fake_parameters()
  {
    // This must run before NoneObj_C_Fake_parameters is read, or before THIS is used on an unbound
    // holder, since both depend on this static field being set.
    NoneObj_C_Fake_parameters=(C_Fake_parameters)(New_nofields().Obj);
    NoneObj_C_Fake_parameters.hard_link.Count=-1;
    NoneObj_C_Fake_parameters.Is_NONE_object=true;
    DummyObj_C_Fake_parameters=(C_Fake_parameters)(New_nofields().Obj);
    NoneObj_C_Fake_parameters.write=DummyObj_C_Fake_parameters;
    NoneObj_C_Fake_parameters.DO=new Noneclass_C_Fake_parameters((C_Fake_parameters)(NoneObj_C_Fake_parameters));
    DummyObj_C_Fake_parameters.DO=new Noneclass_C_Fake_parameters((C_Fake_parameters)(DummyObj_C_Fake_parameters));
  }
  public override AL4.AL4_object NONE_base_obj()
  {
    // Null ends the NONE chain, as there is no parent class NONE object.
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance()
  {
    return NoneObj_C_Fake_parameters.hard_link;
  }
  //---------------------------------------
  public C_Fake_parameters()
  {
    // The constructor already binds the method holder, and New binds it again afterwards through
    // the weak link.
    DO=new Methods_C_Fake_parameters(this);
  }
  public Methods_C_Fake_parameters Do
  {
    get {
      return (Methods_C_Fake_parameters)(this.DO);
    }
  }
}
//--------------------------------------------------
public class Methods_C_Fake_parameters : AL4.Methods_AL4_object
{
  public C_Fake_parameters THIS
  {
    get {
      if (This_obj == null) return C_Fake_parameters.NoneObj_C_Fake_parameters;
      // An unbound holder falls back to the NONE object, and a bound object of another type gives
      // null through as.
      return This_obj as  C_Fake_parameters;
    }
  }
  public Methods_C_Fake_parameters(C_Fake_parameters obj_this):base()
  {
    This_obj=obj_this;
  }
  public Methods_C_Fake_parameters():base()
  {
  }
}
//--------------------------------------------------
public class Noneclass_C_Fake_parameters: Methods_C_Fake_parameters
{
  public Noneclass_C_Fake_parameters(C_Fake_parameters obj_this): base(obj_this)
  {
  }
  //----------------------------------------
  public override void Erase()
  {
  }
}
