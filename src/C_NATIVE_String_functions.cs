/*
 * An AL4 runtime class with no instance fields; its RTTI reports one static field, the string
 * table DATA, which cannot be read as a string or written. The static factories New, New_nofields
 * and New_owned create objects and wire their hard and weak links, write target and method set.
 * init_class_C_NATIVE_String_functions then builds the shared NONE object and its dummy.
 * Everything that falls back to the NONE object, such as NONE_obj_instance and the method set's
 * THIS, needs that call to have been made.
 */
using System;
using AL4;

namespace EvviTor
{
/// <summary>
/// Native half of the string library; it holds no members of its own.
/// </summary>
public class C_NATIVE_String_functions : AL4_object
{
  public static int First_localize_item_C_NATIVE_String_functions = 0;
  public static C_NATIVE_String_functions NoneObj_C_NATIVE_String_functions;
  public static C_NATIVE_String_functions DummyObj_C_NATIVE_String_functions;

  /// <summary>
  /// Static: one table for all instances, reported through RTTI as field 0.
  /// </summary>
  public static FixAStr DATA = new FixAStr(new string[] { "" });
  public override int RTTI_object_type() { return 137; }
  public override int RTTI_object_field_count() { return 1; }
  /// <summary>
  /// Index 0 is named DATA; any other index, negative ones included, gives an empty string.
  /// </summary>
  public override string RTTI_object_field_name(int index) { switch (index) { case 0: return "DATA"; default: return ""; } }
  /// <summary>
  /// For index 0, What 0 to 4 return fixed values, and What 4 returns DATA's element count. Every
  /// other index or What value yields 0.
  /// </summary>
  public override int RTTI_object_info_field(int index, int What) { switch (index) { case 0: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; } return 0; }
  /// <summary>
  /// No field is readable as a string; every index yields an empty string.
  /// </summary>
  public override string RTTI_object_get_string(int index, int Index_in_array) { switch (index) {  default: return ""; } }
  /// <summary>
  /// Each setter returns false for every index, so RTTI cannot change anything in this class.
  /// </summary>
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { switch (index) {  default: return false; } }
  /// <summary>
  /// Casts the inherited write target; New aims it at the object itself, and init_class aims the
  /// NONE object's at the dummy of the same class.
  /// </summary>
  public C_NATIVE_String_functions Write { get { return (C_NATIVE_String_functions)write; } set { write = value; } }
  /// <summary>
  /// Order: both links, then Write, then Do.This_obj taken from the weak link, then the two empty
  /// initialisers. The hard link is handed back to the caller.
  /// </summary>
  public static Ref_obj New() { C_NATIVE_String_functions Result = new C_NATIVE_String_functions(); Result.hard_link = new Ref_obj(Result, 0); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
  public static void Do_init_fields_simple(C_NATIVE_String_functions Result) {  }
  public static void Do_init_fields_not_simple(C_NATIVE_String_functions Result) {  }
  /// <summary>
  /// Skips the initialisers and gives the hard link 2 instead of 0; this is how the NONE and dummy
  /// objects are made.
  /// </summary>
  public static Ref_obj New_nofields() { C_NATIVE_String_functions Result = new C_NATIVE_String_functions(); Result.hard_link = new Ref_obj(Result, 2); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; return Result.hard_link; }
  /// <summary>
  /// The owner is set only after New has fully wired the object; the returned link is New's hard
  /// link.
  /// </summary>
  public static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
  /// <summary>
  /// Makes the shared NONE object (count -1, writes go to the dummy) and the dummy; both get the
  /// do-nothing method set.
  /// </summary>
  public static void init_class_C_NATIVE_String_functions() { NoneObj_C_NATIVE_String_functions = (C_NATIVE_String_functions)New_nofields().Obj; NoneObj_C_NATIVE_String_functions.hard_link.Count = -1; NoneObj_C_NATIVE_String_functions.Is_NONE_object = true; DummyObj_C_NATIVE_String_functions = (C_NATIVE_String_functions)New_nofields().Obj; NoneObj_C_NATIVE_String_functions.write = DummyObj_C_NATIVE_String_functions; NoneObj_C_NATIVE_String_functions.DO = new Noneclass_C_NATIVE_String_functions(NoneObj_C_NATIVE_String_functions); DummyObj_C_NATIVE_String_functions.DO = new Noneclass_C_NATIVE_String_functions(DummyObj_C_NATIVE_String_functions); }
  public override AL4_object NONE_base_obj() { return null; }
  /// <summary>
  /// Throws NullReferenceException if called before init_class_C_NATIVE_String_functions, because
  /// the static NONE field is still null.
  /// </summary>
  public override Ref_obj NONE_obj_instance() { return NoneObj_C_NATIVE_String_functions.hard_link; }
  public Methods_C_NATIVE_String_functions Do { get { return (Methods_C_NATIVE_String_functions)DO; } }
  /// <summary>
  /// An ordinary method set for every new instance; init_class swaps it out only on the two shared
  /// objects.
  /// </summary>
  public C_NATIVE_String_functions() { DO = new Methods_C_NATIVE_String_functions(this); }
}
public class Methods_C_NATIVE_String_functions : Methods_AL4_object
{
  /// <summary>
  /// Null This_obj means the NONE object; any other This_obj is cast, which throws
  /// InvalidCastException if it holds another class.
  /// </summary>
  public new C_NATIVE_String_functions THIS { get { if (This_obj == null) return C_NATIVE_String_functions.NoneObj_C_NATIVE_String_functions; return (C_NATIVE_String_functions)This_obj; } }
  public Methods_C_NATIVE_String_functions(C_NATIVE_String_functions obj_this) { This_obj = obj_this; }
  public Methods_C_NATIVE_String_functions() { }
}

/// <summary>
/// Method set of the NONE and dummy C_NATIVE_String_functions objects: Erase does nothing.
/// </summary>
public class Noneclass_C_NATIVE_String_functions : Methods_C_NATIVE_String_functions
{
  public Noneclass_C_NATIVE_String_functions(C_NATIVE_String_functions obj_this) : base(obj_this) { }
  /// <summary>
  /// Empty, so erasing the NONE or dummy object changes nothing.
  /// </summary>
  public override void Erase() { }
}
}
