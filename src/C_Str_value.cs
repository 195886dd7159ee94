/*
 * Wraps a single string in a reference-counted object that has the usual NONE and dummy instances.
 * Its RTTI accessors expose the string as field 0, Value, which RTTI_object_get_string reads and
 * RTTI_object_set_string writes; field 1 is the DATA table. Methods_C_Str_value binds to one
 * instance and falls back to the NONE object when it has none. Once init_class_C_Str_value has
 * run, THIS therefore never returns null.
 */
using System;
using AL4;

namespace EvviTor
{
/// <summary>
/// A string in an object, so threads can share it by reference.
/// </summary>
public class C_Str_value : AL4_object
{
  public static int First_localize_item_C_Str_value = 0;
  public static C_Str_value NoneObj_C_Str_value;
  public static C_Str_value DummyObj_C_Str_value;
  /// <summary>
  /// New sets this to the empty string. New_nofields leaves it null, so the NONE and dummy objects
  /// read back null until something writes to them.
  /// </summary>
  public string F_Value;
  public static FixAStr DATA = new FixAStr(new string[] { "" });
  public override int RTTI_object_type() { return 119; }
  public override int RTTI_object_field_count() { return 2; }
  public override string RTTI_object_field_name(int index) { switch (index) { case 0: return "Value"; case 1: return "DATA"; default: return ""; } }
  /// <summary>
  /// Value and DATA give the same answers for What 0 and What 3. For What 4, Value reports 0 while
  /// DATA reports its table's Count.
  /// </summary>
  public override int RTTI_object_info_field(int index, int What) { switch (index) { case 0: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; case 1: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; } return 0; }
  public override string RTTI_object_get_string(int index, int Index_in_array) { switch (index) { case 0: return F_Value; default: return ""; } }
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { switch (index) {  default: return false; } }
  /// <summary>
  /// Accepts null as given. No other index can be written, and every bool, int and real setter
  /// returns false.
  /// </summary>
  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { switch (index) { case 0: F_Value = (string)Value; return true; default: return false; } }
  public C_Str_value Write { get { return (C_Str_value)write; } set { write = value; } }
  /// <summary>
  /// Write and Do.This_obj are set before Do_init_fields_simple runs, and that call then puts the
  /// empty string in F_Value.
  /// </summary>
  public static Ref_obj New() { C_Str_value Result = new C_Str_value(); Result.hard_link = new Ref_obj(Result, 0); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
  public static void Do_init_fields_simple(C_Str_value Result) { Result.F_Value = ""; }
  public static void Do_init_fields_not_simple(C_Str_value Result) {  }
  public static Ref_obj New_nofields() { C_Str_value Result = new C_Str_value(); Result.hard_link = new Ref_obj(Result, 2); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; return Result.hard_link; }
  public static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
  /// <summary>
  /// Makes the shared NONE object (count -1, writes go to the dummy) and the dummy; both get the
  /// do-nothing method set.
  /// </summary>
  public static void init_class_C_Str_value() { NoneObj_C_Str_value = (C_Str_value)New_nofields().Obj; NoneObj_C_Str_value.hard_link.Count = -1; NoneObj_C_Str_value.Is_NONE_object = true; DummyObj_C_Str_value = (C_Str_value)New_nofields().Obj; NoneObj_C_Str_value.write = DummyObj_C_Str_value; NoneObj_C_Str_value.DO = new Noneclass_C_Str_value(NoneObj_C_Str_value); DummyObj_C_Str_value.DO = new Noneclass_C_Str_value(DummyObj_C_Str_value); }
  public override AL4_object NONE_base_obj() { return null; }
  public override Ref_obj NONE_obj_instance() { return NoneObj_C_Str_value.hard_link; }
  public Methods_C_Str_value Do { get { return (Methods_C_Str_value)DO; } }
  public C_Str_value() { DO = new Methods_C_Str_value(this); }
}
public class Methods_C_Str_value : Methods_AL4_object
{
  /// <summary>
  /// Falls back to the shared NONE object when This_obj is null, as it is for a method set built
  /// with the parameterless constructor.
  /// </summary>
  public new C_Str_value THIS { get { if (This_obj == null) return C_Str_value.NoneObj_C_Str_value; return (C_Str_value)This_obj; } }
  public Methods_C_Str_value(C_Str_value obj_this) { This_obj = obj_this; }
  /// <summary>
  /// Leaves This_obj null, so THIS answers with NoneObj_C_Str_value until This_obj is set.
  /// </summary>
  public Methods_C_Str_value() { }
}

/// <summary>
/// Method set of the NONE and dummy C_Str_value objects: Erase does nothing.
/// </summary>
public class Noneclass_C_Str_value : Methods_C_Str_value
{
  public Noneclass_C_Str_value(C_Str_value obj_this) : base(obj_this) { }
  public override void Erase() { }
}
}
