/*
 * An AL4 runtime class with no instance fields, whose RTTI reports zero fields of its own. The
 * static factories give each new object a hard link and a weak link, point its write target at
 * itself and attach a method set that reaches it through the weak link.
 * init_class_C_NATIVE_Shortcut_info builds the shared NONE and dummy objects from New_nofields.
 * NONE_obj_instance and the method set's fallback depend on that call having been made first.
 */
namespace EvviTor;

using System;
using AL4;
/// <summary>
/// Native half of C_Shortcut_info (.lnk links); the links themselves are read and written by AL4_shortcut.
/// </summary>
public class C_NATIVE_Shortcut_info : AL4.AL4_object
{
  public static int First_localize_item_C_NATIVE_Shortcut_info;
  //----------------------------------------
  public static C_NATIVE_Shortcut_info NoneObj_C_NATIVE_Shortcut_info;
  //----------------------------------------
  public static C_NATIVE_Shortcut_info DummyObj_C_NATIVE_Shortcut_info;
  //----------------------------------------
  public override int RTTI_object_type()
  {
    return 171;
  }
  public override int RTTI_object_field_count()
  {
    // Zero own fields, so index-based RTTI walks over this class find nothing here to read or set.
    return 0;
  }
  /// <summary>
  /// Casts the inherited write target back to this class; New sets it to the object itself, and
  /// init_class sets the NONE object's to the dummy.
  /// </summary>
  public C_NATIVE_Shortcut_info Write
  {
    set {
      write=value;
    }
    get {
      return (C_NATIVE_Shortcut_info)(write);
    }
  }
  public static AL4.Ref_obj New()
  {
    C_NATIVE_Shortcut_info Result=new C_NATIVE_Shortcut_info();
    // Hard link with 0 and weak link with 1; New_nofields differs only in giving the hard link 2.
    Result.hard_link=new AL4.Ref_obj((AL4.AL4_object)Result,0);
    Result.weak_link=new AL4.Ref_obj((AL4.AL4_object)Result,1);
    Result.Write=Result;
    // Set only after both links exist, because This_obj is taken from the weak link.
    Result.Do.This_obj=Result.weak_link.Obj;
    //-
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    //-
    return Result.hard_link;
  }
  //---------------------------------------
  public static void Do_init_fields_simple(C_NATIVE_Shortcut_info Result)
  {
  }
  //---------------------------------------
  public static void Do_init_fields_not_simple(C_NATIVE_Shortcut_info Result)
  {
  }
  //---------------------------------------
  public static AL4.Ref_obj New_nofields()
  {
    C_NATIVE_Shortcut_info Result=new C_NATIVE_Shortcut_info();
    // Same wiring as New but with 2 for the hard link and no initialisers; init_class builds its
    // two shared objects this way.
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
    // A full object is built first and only then handed to owner through Owned_by; the same hard
    // link is returned.
    AL4.Ref_obj Result=New();
    //-
    Result.Obj.Owned_by(owner);
    return Result;
  }
  //---------------------------------------
  public static void init_class_C_NATIVE_Shortcut_info()
  {
    // The NONE object is made first and its count forced to -1 after construction. The dummy
    // follows, because the NONE object's write target is redirected to it.
    NoneObj_C_NATIVE_Shortcut_info=(C_NATIVE_Shortcut_info)(New_nofields().Obj);
    NoneObj_C_NATIVE_Shortcut_info.hard_link.Count=-1;
    NoneObj_C_NATIVE_Shortcut_info.Is_NONE_object=true;
    DummyObj_C_NATIVE_Shortcut_info=(C_NATIVE_Shortcut_info)(New_nofields().Obj);
    NoneObj_C_NATIVE_Shortcut_info.write=DummyObj_C_NATIVE_Shortcut_info;
    // Replaces the method set the constructor attached, for both shared objects, so Erase on
    // either does nothing.
    NoneObj_C_NATIVE_Shortcut_info.DO=new Noneclass_C_NATIVE_Shortcut_info((C_NATIVE_Shortcut_info)(NoneObj_C_NATIVE_Shortcut_info));
    DummyObj_C_NATIVE_Shortcut_info.DO=new Noneclass_C_NATIVE_Shortcut_info((C_NATIVE_Shortcut_info)(DummyObj_C_NATIVE_Shortcut_info));
  }
  public override AL4.AL4_object NONE_base_obj()
  {
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance()
  {
    // Reads the static NONE field, which is null until init_class_C_NATIVE_Shortcut_info runs, so
    // an earlier call throws NullReferenceException.
    return NoneObj_C_NATIVE_Shortcut_info.hard_link;
  }
  //---------------------------------------
  public C_NATIVE_Shortcut_info()
  {
    // Each instance gets an ordinary method set here; init_class overwrites it only on the NONE
    // and dummy objects.
    DO=new Methods_C_NATIVE_Shortcut_info(this);
  }
  public Methods_C_NATIVE_Shortcut_info Do
  {
    get {
      // Throws InvalidCastException if DO has been replaced by a method set of an unrelated class.
      return (Methods_C_NATIVE_Shortcut_info)(this.DO);
    }
  }
}
//--------------------------------------------------
public class Noneclass_C_NATIVE_Shortcut_info: Methods_C_NATIVE_Shortcut_info
{
  public Noneclass_C_NATIVE_Shortcut_info(C_NATIVE_Shortcut_info obj_this): base(obj_this)
  {
  }
  //----------------------------------------
  public override void Erase()
  {
  }
}
