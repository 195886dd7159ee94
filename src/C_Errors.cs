/*
 * Keeps a process-wide list of error texts in a static field and offers a way to empty it. The
 * instance side carries no fields of its own. The object plumbing follows the usual pattern: New
 * sets up the links and the method holder, and init_class_C_Errors sets up the NONE and dummy
 * objects. Because the class sits directly on AL4_object, its NONE chain ends here.
 */
namespace EvviTor;

using System;
using AL4;
/// <summary>
/// Error list.
/// </summary>
public class C_Errors : AL4.AL4_object
{
  public static int First_localize_item_C_Errors;
  //----------------------------------------
  public static C_Errors NoneObj_C_Errors;
  //----------------------------------------
  public static C_Errors DummyObj_C_Errors;
  //----------------------------------------
  public override int RTTI_object_type()
  {
    return 67;
  }
  public override int RTTI_object_field_count()
  {
    // No fields are reported to the reflection layer, so the static Errors list cannot be reached
    // through it.
    return 0;
  }
  public C_Errors Write
  {
    set {
      write=value;
    }
    get {
      return (C_Errors)(write);
    }
  }
  public static AL4.Ref_obj New()
  {
    C_Errors Result=new C_Errors();
    Result.hard_link=new AL4.Ref_obj((AL4.AL4_object)Result,0);
    Result.weak_link=new AL4.Ref_obj((AL4.AL4_object)Result,1);
    Result.Write=Result;
    Result.Do.This_obj=Result.weak_link.Obj;
    //-
    Do_init_fields_simple(Result);
    // Both initialisers are empty here, but New still calls them in the same order as the
    // subclasses do.
    Do_init_fields_not_simple(Result);
    //-
    return Result.hard_link;
  }
  //---------------------------------------
  public static void Do_init_fields_simple(C_Errors Result)
  {
  }
  //---------------------------------------
  public static void Do_init_fields_not_simple(C_Errors Result)
  {
  }
  //---------------------------------------
  public static AL4.Ref_obj New_nofields()
  {
    C_Errors Result=new C_Errors();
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
  public static void init_class_C_Errors()
  {
    NoneObj_C_Errors=(C_Errors)(New_nofields().Obj);
    NoneObj_C_Errors.hard_link.Count=-1;
    NoneObj_C_Errors.Is_NONE_object=true;
    DummyObj_C_Errors=(C_Errors)(New_nofields().Obj);
    // Writes made through the NONE object's Write go to the dummy instead of the shared NONE
    // object.
    NoneObj_C_Errors.write=DummyObj_C_Errors;
    // Both the NONE and the dummy object get the Noneclass holder, whose Erase does nothing.
    NoneObj_C_Errors.DO=new Noneclass_C_Errors((C_Errors)(NoneObj_C_Errors));
    DummyObj_C_Errors.DO=new Noneclass_C_Errors((C_Errors)(DummyObj_C_Errors));
  }
  public override AL4.AL4_object NONE_base_obj()
  {
    // Null marks the top of the NONE chain, as no parent class supplies a NONE object.
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance()
  {
    return NoneObj_C_Errors.hard_link;
  }
  //---------------------------------------
  public C_Errors()
  {
    // The constructor binds a method holder to this object, and New afterwards sets This_obj again
    // through the weak link.
    DO=new Methods_C_Errors(this);
  }
  public Methods_C_Errors Do
  {
    get {
      return (Methods_C_Errors)(this.DO);
    }
  }
  //---------------------------------------
  /// <summary>Error texts recorded since the last M_Clear_errors.</summary>
  public static System.Collections.Generic.List<string> Errors=new System.Collections.Generic.List<string>();
  //----'Errors' Clear_errors: forgets the errors recorded so far, before an operation whose own errors are wanted
  public static void M_Clear_errors()
  {
    // Errors is static, so every C_Errors object and every caller share one list. Clearing takes
    // the list's own lock, so it cannot interleave with other code that locks the same list.
    lock (Errors) Errors.Clear();
  }
}
//--------------------------------------------------
public class Methods_C_Errors : AL4.Methods_AL4_object
{
  public C_Errors THIS
  {
    get {
      if (This_obj == null) return C_Errors.NoneObj_C_Errors;
      // Uses as, so a bound object of another type yields null instead of throwing.
      return This_obj as  C_Errors;
    }
  }
  public Methods_C_Errors(C_Errors obj_this):base()
  {
    This_obj=obj_this;
  }
  public Methods_C_Errors():base()
  {
  }
}
//--------------------------------------------------
public class Noneclass_C_Errors: Methods_C_Errors
{
  public Noneclass_C_Errors(C_Errors obj_this): base(obj_this)
  {
  }
  //----------------------------------------
  public override void Erase()
  {
  }
}
