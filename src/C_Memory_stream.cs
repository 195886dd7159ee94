/*
 * Gives each stream object its own empty System.IO.MemoryStream in the inherited Net_stream. New
 * runs the initialisers that create that stream, while New_nofields, which builds the NONE and
 * dummy objects, does not. RTTI reports only the DATA entry, and the NONE object chains to
 * C_Stream's NONE object.
 */
using System;
using AL4;

namespace EvviTor
{
/// <summary>
/// A stream held in memory.
/// </summary>
public class C_Memory_stream : C_Stream
{
  public static int First_localize_item_C_Memory_stream = 0;
  public static C_Memory_stream NoneObj_C_Memory_stream;
  public static C_Memory_stream DummyObj_C_Memory_stream;

  public static new FixAStr DATA = new FixAStr(new string[] { "" });
  public override int RTTI_object_type() { return 105; }
  /// <summary>
  /// The count covers DATA alone and does not add C_Stream's fields, so index 0 here is DATA.
  /// </summary>
  public override int RTTI_object_field_count() { return 1; }
  public override string RTTI_object_field_name(int index) { switch (index) { case 0: return "DATA"; default: return ""; } }
  /// <summary>
  /// What 0 gives 5, What 1 to 3 give 1, and What 4 gives the table's count; other indexes and What
  /// values give 0.
  /// </summary>
  public override int RTTI_object_info_field(int index, int What) { switch (index) { case 0: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; } return 0; }
  public override string RTTI_object_get_string(int index, int Index_in_array) { switch (index) {  default: return ""; } }
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { switch (index) {  default: return false; } }
  public new C_Memory_stream Write { get { return (C_Memory_stream)write; } set { write = value; } }
  /// <summary>
  /// New is hidden here, so it calls this class's own initialisers rather than C_Stream's, and this
  /// class makes one stream per New.
  /// </summary>
  public static new Ref_obj New() { C_Memory_stream Result = new C_Memory_stream(); Result.hard_link = new Ref_obj(Result, 0); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
  public static void Do_init_fields_simple(C_Memory_stream Result) {  }
  /// <summary>
  /// A fresh MemoryStream is empty, positioned at 0, and grows as data is written; each object gets
  /// its own.
  /// </summary>
  public static void Do_init_fields_not_simple(C_Memory_stream Result) { Result.Net_stream = new System.IO.MemoryStream(); }
  /// <summary>
  /// No MemoryStream is made here, so objects built by New_nofields get none from this class.
  /// </summary>
  public static new Ref_obj New_nofields() { C_Memory_stream Result = new C_Memory_stream(); Result.hard_link = new Ref_obj(Result, 2); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; return Result.hard_link; }
  public static new Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
  /// <summary>
  /// Makes the shared NONE object (count -1, writes go to the dummy) and the dummy; both get the
  /// do-nothing method set.
  /// </summary>
  public static void init_class_C_Memory_stream() { NoneObj_C_Memory_stream = (C_Memory_stream)New_nofields().Obj; NoneObj_C_Memory_stream.hard_link.Count = -1; NoneObj_C_Memory_stream.Is_NONE_object = true; DummyObj_C_Memory_stream = (C_Memory_stream)New_nofields().Obj; NoneObj_C_Memory_stream.write = DummyObj_C_Memory_stream; NoneObj_C_Memory_stream.DO = new Noneclass_C_Memory_stream(NoneObj_C_Memory_stream); DummyObj_C_Memory_stream.DO = new Noneclass_C_Memory_stream(DummyObj_C_Memory_stream); }
  /// <summary>
  /// Makes C_Stream's NONE object the base of this class's NONE object.
  /// </summary>
  public override AL4_object NONE_base_obj() { return C_Stream.NoneObj_C_Stream; }
  public override Ref_obj NONE_obj_instance() { return NoneObj_C_Memory_stream.hard_link; }
  public new Methods_C_Memory_stream Do { get { return (Methods_C_Memory_stream)DO; } }
  public C_Memory_stream() { DO = new Methods_C_Memory_stream(this); }
}
public class Methods_C_Memory_stream : Methods_C_Stream
{
  /// <summary>
  /// Without an attached object, THIS returns the NONE object, which is null until
  /// init_class_C_Memory_stream has run.
  /// </summary>
  public new C_Memory_stream THIS { get { if (This_obj == null) return C_Memory_stream.NoneObj_C_Memory_stream; return (C_Memory_stream)This_obj; } }
  public Methods_C_Memory_stream(C_Memory_stream obj_this) { This_obj = obj_this; }
  public Methods_C_Memory_stream() { }
}

/// <summary>
/// Method set of the NONE and dummy C_Memory_stream objects: Erase does nothing.
/// </summary>
public class Noneclass_C_Memory_stream : Methods_C_Memory_stream
{
  public Noneclass_C_Memory_stream(C_Memory_stream obj_this) : base(obj_this) { }
  public override void Erase() { }
}
}
