using System;
using AL4;

namespace EvviTor
{
/// <summary>
/// A stream over a file; F_Handle is not 0 while the file is open.
/// </summary>
public class C_File_stream : C_Stream
{
  public static int First_localize_item_C_File_stream = 0;
  public static C_File_stream NoneObj_C_File_stream;
  public static C_File_stream DummyObj_C_File_stream;
  public long F_Handle;
  public static new FixAStr DATA = new FixAStr(new string[] { "" });
  public override int RTTI_object_type() { return 104; }
  public override int RTTI_object_field_count() { return 2; }
  public override string RTTI_object_field_name(int index) { switch (index) { case 0: return "Handle"; case 1: return "DATA"; default: return ""; } }
  public override int RTTI_object_info_field(int index, int What) { switch (index) { case 0: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; case 1: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; } return 0; }
  public override string RTTI_object_get_string(int index, int Index_in_array) { switch (index) {  default: return ""; } }
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) { switch (index) { case 0: F_Handle = (long)Value; return true; default: return false; } }
  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { switch (index) {  default: return false; } }
  public new C_File_stream Write { get { return (C_File_stream)write; } set { write = value; } }
  public static new Ref_obj New() { C_File_stream Result = new C_File_stream(); Result.hard_link = new Ref_obj(Result, 0); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
  public static void Do_init_fields_simple(C_File_stream Result) { Result.F_Handle = 0; }
  public static void Do_init_fields_not_simple(C_File_stream Result) {  }
  public static new Ref_obj New_nofields() { C_File_stream Result = new C_File_stream(); Result.hard_link = new Ref_obj(Result, 2); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; return Result.hard_link; }
  public static new Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
  /// <summary>
  /// Makes the shared NONE object (count -1, writes go to the dummy) and the dummy; both get the
  /// do-nothing method set.
  /// </summary>
  public static void init_class_C_File_stream() { NoneObj_C_File_stream = (C_File_stream)New_nofields().Obj; NoneObj_C_File_stream.hard_link.Count = -1; NoneObj_C_File_stream.Is_NONE_object = true; DummyObj_C_File_stream = (C_File_stream)New_nofields().Obj; NoneObj_C_File_stream.write = DummyObj_C_File_stream; NoneObj_C_File_stream.DO = new Noneclass_C_File_stream(NoneObj_C_File_stream); DummyObj_C_File_stream.DO = new Noneclass_C_File_stream(DummyObj_C_File_stream); }
  public override AL4_object NONE_base_obj() { return C_Stream.NoneObj_C_Stream; }
  public override Ref_obj NONE_obj_instance() { return NoneObj_C_File_stream.hard_link; }
  public new Methods_C_File_stream Do { get { return (Methods_C_File_stream)DO; } }
  public C_File_stream() { DO = new Methods_C_File_stream(this); }
  static long last_handle;
  static Ref_obj open(string X_Path, System.IO.FileMode X_Mode, System.IO.FileAccess X_Access, System.IO.FileShare X_Share, bool X_To_end)
  {
    Ref_obj R = NoneObj_C_File_stream.hard_link;
    AL4_object.Object_assign_hard(ref R, New().Obj);
    C_File_stream f = (C_File_stream)R.Obj;
    try
    {
      f.Net_stream = new System.IO.FileStream(X_Path, X_Mode, X_Access, X_Share);
      if (X_To_end) f.Net_stream.Seek(0, System.IO.SeekOrigin.End);
      f.F_Handle = System.Threading.Interlocked.Increment(ref last_handle);
    }
    catch (Exception) { f.F_Handle = 0; }
    return R;
  }
  /// <summary>Opens a file for reading; F_Handle is 0 when it could not be opened.</summary>
  public static Ref_obj M_Read_file_stream(string X_Path) { return open(X_Path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read, false); }
  /// <summary>Opens a file for reading even while other programs write to it or delete it.</summary>
  public static Ref_obj M_Anyway_read_file_stream(string X_Path) { return open(X_Path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite | System.IO.FileShare.Delete, false); }
  /// <summary>
  /// Opens a file for writing (and reading back): X_Append keeps what it holds and starts at its end,
  /// otherwise it is created empty. F_Handle is 0 on failure.
  /// </summary>
  public static Ref_obj M_Write_file_stream(string X_Path, bool X_Append) { return open(X_Path, X_Append ? System.IO.FileMode.OpenOrCreate : System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read, X_Append); }
}
public class Methods_C_File_stream : Methods_C_Stream
{
  public new C_File_stream THIS { get { if (This_obj == null) return C_File_stream.NoneObj_C_File_stream; return (C_File_stream)This_obj; } }
  public Methods_C_File_stream(C_File_stream obj_this) { This_obj = obj_this; }
  public Methods_C_File_stream() { }
  /// <summary>Cuts or extends the file to X_Size (a St_long) bytes.</summary>
  public virtual void M_Set_size(Ref_obj X_Size) { if (THIS.Net_stream != null) THIS.Net_stream.SetLength(C_Long_int.M_To_int(X_Size)); }
  public override void M_Close() { base.M_Close(); THIS.F_Handle = 0; }
}

/// <summary>
/// Method set of the NONE and dummy C_File_stream objects: Erase does nothing.
/// </summary>
public class Noneclass_C_File_stream : Methods_C_File_stream
{
  public Noneclass_C_File_stream(C_File_stream obj_this) : base(obj_this) { }
  public override void Erase() { }
}
}
