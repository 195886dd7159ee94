/*
 * Declares a field-less AL4 object class with RTTI type 156, along with its method set and the
 * method set given to its NONE and dummy objects. THIS resolves to the attached object or, when
 * none is attached, to the NONE object made by init_class_C_NATIVE_Log_html.
 */
namespace EvviTor;

using System;
using AL4;
/// <summary>
/// Native half of the HTML log; started by Main, no members called.
/// </summary>
public class C_NATIVE_Log_html : AL4.AL4_object
{
  public static int First_localize_item_C_NATIVE_Log_html;
  //----------------------------------------
  public static C_NATIVE_Log_html NoneObj_C_NATIVE_Log_html;
  //----------------------------------------
  public static C_NATIVE_Log_html DummyObj_C_NATIVE_Log_html;
  //----------------------------------------
  public override int RTTI_object_type()
  {
    return 156;
  }
  public override int RTTI_object_field_count()
  {
    // There are no fields, so nothing can be read or set through RTTI.
    return 0;
  }
  public C_NATIVE_Log_html Write
  {
    set {
      write=value;
    }
    get {
      return (C_NATIVE_Log_html)(write);
    }
  }
  public static AL4.Ref_obj New()
  {
    C_NATIVE_Log_html Result=new C_NATIVE_Log_html();
    Result.hard_link=new AL4.Ref_obj((AL4.AL4_object)Result,0);
    Result.weak_link=new AL4.Ref_obj((AL4.AL4_object)Result,1);
    Result.Write=Result;
    // The method set made by the constructor is pointed at the object behind the weak link before
    // the initialisers run; the hard link goes to the caller.
    Result.Do.This_obj=Result.weak_link.Obj;
    //-
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    //-
    return Result.hard_link;
  }
  //---------------------------------------
  public static void Do_init_fields_simple(C_NATIVE_Log_html Result)
  {
  }
  //---------------------------------------
  public static void Do_init_fields_not_simple(C_NATIVE_Log_html Result)
  {
  }
  //---------------------------------------
  public static AL4.Ref_obj New_nofields()
  {
    C_NATIVE_Log_html Result=new C_NATIVE_Log_html();
    // Like New, but with 2 for the hard link and no initialisers.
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
  public static void init_class_C_NATIVE_Log_html()
  {
    NoneObj_C_NATIVE_Log_html=(C_NATIVE_Log_html)(New_nofields().Obj);
    // The NONE object gets a count of -1 and its writes are routed to the dummy object; both
    // objects get the Noneclass method set.
    NoneObj_C_NATIVE_Log_html.hard_link.Count=-1;
    NoneObj_C_NATIVE_Log_html.Is_NONE_object=true;
    DummyObj_C_NATIVE_Log_html=(C_NATIVE_Log_html)(New_nofields().Obj);
    NoneObj_C_NATIVE_Log_html.write=DummyObj_C_NATIVE_Log_html;
    NoneObj_C_NATIVE_Log_html.DO=new Noneclass_C_NATIVE_Log_html((C_NATIVE_Log_html)(NoneObj_C_NATIVE_Log_html));
    DummyObj_C_NATIVE_Log_html.DO=new Noneclass_C_NATIVE_Log_html((C_NATIVE_Log_html)(DummyObj_C_NATIVE_Log_html));
  }
  public override AL4.AL4_object NONE_base_obj()
  {
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance()
  {
    return NoneObj_C_NATIVE_Log_html.hard_link;
  }
  //---------------------------------------
  public C_NATIVE_Log_html()
  {
    DO=new Methods_C_NATIVE_Log_html(this);
  }
  public Methods_C_NATIVE_Log_html Do
  {
    get {
      return (Methods_C_NATIVE_Log_html)(this.DO);
    }
  }
}
//--------------------------------------------------
public class Methods_C_NATIVE_Log_html : AL4.Methods_AL4_object
{
  public C_NATIVE_Log_html THIS
  {
    get {
      if (This_obj == null) return C_NATIVE_Log_html.NoneObj_C_NATIVE_Log_html;
      // The as cast yields null rather than throwing if This_obj is some other object type.
      return This_obj as  C_NATIVE_Log_html;
    }
  }
  public Methods_C_NATIVE_Log_html(C_NATIVE_Log_html obj_this):base()
  {
    This_obj=obj_this;
  }
  public Methods_C_NATIVE_Log_html():base()
  {
  }
}
//--------------------------------------------------
public class Noneclass_C_NATIVE_Log_html: Methods_C_NATIVE_Log_html
{
  /// <summary>
  /// Used only for the NONE and dummy objects; its Erase override does nothing, so erasing either
  /// of them has no effect.
  /// </summary>
  public Noneclass_C_NATIVE_Log_html(C_NATIVE_Log_html obj_this): base(obj_this)
  {
  }
  //----------------------------------------
  public override void Erase()
  {
  }
}
