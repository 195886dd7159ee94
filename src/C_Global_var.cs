/*
 * Keeps process-wide integer values under string names in one static dictionary, reached only
 * through the static M_Get and M_Set. The C_Global_var object and its method classes hold no state
 * of their own and only follow the framework's NONE and dummy set-up. Both methods lock the
 * dictionary itself, so a value set on one thread is seen by a later read on another.
 */
namespace EvviTor;

using System;
using AL4;
/// <summary>
/// Process-wide named integer values (copy progress totals, cancel flags, minimum form sizes).
/// </summary>
public class C_Global_var : AL4.AL4_object
{
  public static int First_localize_item_C_Global_var;
  //----------------------------------------
  public static C_Global_var NoneObj_C_Global_var;
  //----------------------------------------
  public static C_Global_var DummyObj_C_Global_var;
  //----------------------------------------
  public override int RTTI_object_type()
  {
    return 52;
  }
  public override int RTTI_object_field_count()
  {
    return 0;
  }
  public C_Global_var Write
  {
    set {
      write=value;
    }
    get {
      return (C_Global_var)(write);
    }
  }
  /// <summary>
  /// There are no fields to fill, since the values live in the static dictionary rather than in
  /// instances.
  /// </summary>
  public static AL4.Ref_obj New()
  {
    C_Global_var Result=new C_Global_var();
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
  public static void Do_init_fields_simple(C_Global_var Result)
  {
  }
  //---------------------------------------
  public static void Do_init_fields_not_simple(C_Global_var Result)
  {
  }
  //---------------------------------------
  public static AL4.Ref_obj New_nofields()
  {
    // Bare instance for the NONE and dummy objects, with the method object still bound.
    C_Global_var Result=new C_Global_var();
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
  public static void init_class_C_Global_var()
  {
    // The NONE placeholder gets count -1 and the NONE flag, and its writes go to the dummy. Both
    // get the do-nothing Noneclass_C_Global_var method set.
    NoneObj_C_Global_var=(C_Global_var)(New_nofields().Obj);
    NoneObj_C_Global_var.hard_link.Count=-1;
    NoneObj_C_Global_var.Is_NONE_object=true;
    DummyObj_C_Global_var=(C_Global_var)(New_nofields().Obj);
    NoneObj_C_Global_var.write=DummyObj_C_Global_var;
    NoneObj_C_Global_var.DO=new Noneclass_C_Global_var((C_Global_var)(NoneObj_C_Global_var));
    DummyObj_C_Global_var.DO=new Noneclass_C_Global_var((C_Global_var)(DummyObj_C_Global_var));
  }
  public override AL4.AL4_object NONE_base_obj()
  {
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance()
  {
    return NoneObj_C_Global_var.hard_link;
  }
  //---------------------------------------
  public C_Global_var()
  {
    DO=new Methods_C_Global_var(this);
  }
  public Methods_C_Global_var Do
  {
    get {
      return (Methods_C_Global_var)(this.DO);
    }
  }
  //---------------------------------------
  static readonly System.Collections.Generic.Dictionary<string,long> Values=new System.Collections.Generic.Dictionary<string,long>();
  //----'Global_var' Get: the value last set under the name, 0 when none was set. Copy threads and
  // the forms share these values, so every access takes the lock.
  public static long M_Get(string X_Name)
  {
    // TryGetValue leaves Result at 0 on a miss. A name stored with 0 therefore reads the same as a
    // name never set.
    long Result=0;
    lock (Values) Values.TryGetValue(X_Name,out Result);
    return Result;
  }
  //----'Global_var' Set
  public static void M_Set(string X_Name,long X_Value)
  {
    // Adds the name or overwrites its old value, leaving other entries untouched. Names compare
    // exactly under the dictionary's default comparer, so "Cancel" and "cancel" are two values. A
    // null name throws ArgumentNullException from the dictionary.
    lock (Values) Values[X_Name]=X_Value;
  }
}
//--------------------------------------------------
public class Methods_C_Global_var : AL4.Methods_AL4_object
{
  public C_Global_var THIS
  {
    get {
      // Returns NONE when no instance is bound; the as-cast gives null for an object of another
      // type.
      if (This_obj == null) return C_Global_var.NoneObj_C_Global_var;
      return This_obj as  C_Global_var;
    }
  }
  public Methods_C_Global_var(C_Global_var obj_this):base()
  {
    This_obj=obj_this;
  }
  public Methods_C_Global_var():base()
  {
  }
}
//--------------------------------------------------
public class Noneclass_C_Global_var: Methods_C_Global_var
{
  public Noneclass_C_Global_var(C_Global_var obj_this): base(obj_this)
  {
  }
  //----------------------------------------
  public override void Erase()
  {
  }
}
