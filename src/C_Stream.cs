using System;
using AL4;

namespace EvviTor
{
/// <summary>
/// A byte stream with text helpers, over a .NET stream; C_File_stream and C_Memory_stream supply it.
/// </summary>
public class C_Stream : AL4_object
{
  public static int First_localize_item_C_Stream = 0;
  public static C_Stream NoneObj_C_Stream;
  public static C_Stream DummyObj_C_Stream;

  public static FixAStr DATA = new FixAStr(new string[] { "" });
  public override int RTTI_object_type() { return 103; }
  public override int RTTI_object_field_count() { return 1; }
  public override string RTTI_object_field_name(int index) { switch (index) { case 0: return "DATA"; default: return ""; } }
  public override int RTTI_object_info_field(int index, int What) { switch (index) { case 0: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; } return 0; }
  public override string RTTI_object_get_string(int index, int Index_in_array) { switch (index) {  default: return ""; } }
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { switch (index) {  default: return false; } }
  public C_Stream Write { get { return (C_Stream)write; } set { write = value; } }
  public static Ref_obj New() { C_Stream Result = new C_Stream(); Result.hard_link = new Ref_obj(Result, 0); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
  public static void Do_init_fields_simple(C_Stream Result) {  }
  public static void Do_init_fields_not_simple(C_Stream Result) {  }
  public static Ref_obj New_nofields() { C_Stream Result = new C_Stream(); Result.hard_link = new Ref_obj(Result, 2); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; return Result.hard_link; }
  public static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
  /// <summary>
  /// Makes the shared NONE object (count -1, writes go to the dummy) and the dummy; both get the
  /// do-nothing method set.
  /// </summary>
  public static void init_class_C_Stream() { NoneObj_C_Stream = (C_Stream)New_nofields().Obj; NoneObj_C_Stream.hard_link.Count = -1; NoneObj_C_Stream.Is_NONE_object = true; DummyObj_C_Stream = (C_Stream)New_nofields().Obj; NoneObj_C_Stream.write = DummyObj_C_Stream; NoneObj_C_Stream.DO = new Noneclass_C_Stream(NoneObj_C_Stream); DummyObj_C_Stream.DO = new Noneclass_C_Stream(DummyObj_C_Stream); }
  public override AL4_object NONE_base_obj() { return null; }
  public override Ref_obj NONE_obj_instance() { return NoneObj_C_Stream.hard_link; }
  public Methods_C_Stream Do { get { return (Methods_C_Stream)DO; } }
  public C_Stream() { DO = new Methods_C_Stream(this); }
  /// <summary>The .NET stream read and written; null when closed or never opened.</summary>
  public System.IO.Stream Net_stream;
  /// <summary>Text encoding of the line and string members (M_Set_encoding).</summary>
  public byte Text_encoding;
  /// <summary>Origin of M_Set_pos: the start of the stream.</summary>
  public const byte C_From_start = 0;
}

/// <summary>
/// The stream members; each works on the .NET stream of the object and does nothing once it is closed.
/// </summary>
public class Methods_C_Stream : Methods_AL4_object
{
  public new C_Stream THIS { get { if (This_obj == null) return C_Stream.NoneObj_C_Stream; return (C_Stream)This_obj; } }
  public Methods_C_Stream(C_Stream obj_this) { This_obj = obj_this; }
  public Methods_C_Stream() { }
  System.IO.Stream S { get { return THIS.Net_stream; } }
  // Text encoding of the line and string members: 0 the system code page, 2 UTF-8, 3 UTF-16.
  System.Text.Encoding enc() { switch (THIS.Text_encoding) { case 2: return System.Text.Encoding.UTF8; case 3: return System.Text.Encoding.Unicode; default: return System.Text.Encoding.Default; } }
  byte[] bytes_of(ArrayByte X_A, long X_Count) { byte[] b = new byte[Math.Max(0, Math.Min(X_Count, X_A.Count))]; for (int i = 0; i < b.Length; i++) b[i] = (byte)X_A.get_byte(i); return b; }
  public virtual Ref_obj M_Size() { return C_Long_int.M_To_long_from_int(S == null ? 0 : S.Length); }
  public virtual Ref_obj M_Position() { return C_Long_int.M_To_long_from_int(S == null ? 0 : S.Position); }
  /// <summary>Moves to X_New counted from the start (C_From_start, 0), the current position (1) or the end (2).</summary>
  public virtual void M_Set_pos(Ref_obj X_New, byte X_Disp) { if (S != null) S.Seek(C_Long_int.M_To_int(X_New), X_Disp == 1 ? System.IO.SeekOrigin.Current : X_Disp == 2 ? System.IO.SeekOrigin.End : System.IO.SeekOrigin.Begin); }
  public virtual void M_Rewind() { if (S != null) S.Position = 0; }
  public virtual bool M_ended_wo_line_buf() { return S == null || S.Position >= S.Length; }
  /// <summary>True when no byte is left to read (or the stream is closed).</summary>
  public virtual bool M_Ended() { return M_ended_wo_line_buf(); }
  public virtual void M_Close() { if (S != null) { S.Dispose(); THIS.Net_stream = null; } }
  public virtual bool M_Closed() { return S == null; }
  /// <summary>Reads exactly X_Count bytes into X_Dest, a dynamic one then holding just the bytes read (a fixed one
  /// takes at most its size); false when fewer were left.</summary>
  public virtual bool M_Load_bytes(ArrayByte X_Dest, long X_Count) { bool dyn = X_Dest is DynAByte; long n = dyn ? Math.Max(0, X_Count) : Math.Min(X_Count, X_Dest.Count); byte[] b = new byte[n]; int got = 0; while (S != null && got < n) { int r = S.Read(b, got, (int)n - got); if (r <= 0) break; got += r; } if (dyn) X_Dest.Delete_range(0, X_Dest.Count); for (int i = 0; i < got; i++) if (dyn) X_Dest.Add(b[i]); else X_Dest.set_byte(i, b[i]); return got == n; }
  /// <summary>Fills X_Dest with as many bytes as are left; returns how many were read.</summary>
  public virtual long M_Read_bytes(ArrayByte X_Dest) { byte[] b = new byte[X_Dest.Count]; int got = 0; while (S != null && got < b.Length) { int r = S.Read(b, got, b.Length - got); if (r <= 0) break; got += r; } for (int i = 0; i < got; i++) X_Dest.set_byte(i, b[i]); return got; }
  /// <summary>The next byte, 0 at the end.</summary>
  public virtual byte M_Read_byte() { int b = S == null ? -1 : S.ReadByte(); return b < 0 ? (byte)0 : (byte)b; }
  /// <summary>Two bytes, lowest first.</summary>
  public virtual long M_Read_word() { long a = M_Read_byte(); return a | ((long)M_Read_byte() << 8); }
  /// <summary>Four bytes, lowest first.</summary>
  public virtual long M_Read_dword() { long a = M_Read_word(); return a | (M_Read_word() << 16); }
  /// <summary>Writes all bytes of X_Source; returns how many were written.</summary>
  public virtual long M_Save_bytes(ArrayByte X_Source) { if (S == null) return 0; byte[] b = bytes_of(X_Source, X_Source.Count); S.Write(b, 0, b.Length); return b.Length; }
  public virtual void M_Write_byte(byte X_B) { if (S != null) S.WriteByte(X_B); }
  /// <summary>Writes the low 32 bits as four bytes, lowest first.</summary>
  public virtual void M_Write_int(long X_Value) { for (int i = 0; i < 4; i++) M_Write_byte((byte)(X_Value >> (8 * i))); }
  public virtual void M_Write_double(double X_D) { if (S != null) { byte[] b = BitConverter.GetBytes(X_D); S.Write(b, 0, b.Length); } }
  /// <summary>Copies what is left of the stream X_Source to this one.</summary>
  public virtual void M_Copy_stream(Ref_obj X_Source) { System.IO.Stream src = ((C_Stream)X_Source.Obj).Net_stream; if (S != null && src != null) src.CopyTo(S); }
  /// <summary>Copies the next X_Len (a St_long) bytes of X_Source to this one.</summary>
  public virtual void M_Copy_part_of_stream(Ref_obj X_Source, Ref_obj X_Len) { System.IO.Stream src = ((C_Stream)X_Source.Obj).Net_stream; if (S == null || src == null) return; long left = C_Long_int.M_To_int(X_Len); byte[] b = new byte[65536]; while (left > 0) { int r = src.Read(b, 0, (int)Math.Min(b.Length, left)); if (r <= 0) break; S.Write(b, 0, r); left -= r; } }
  /// <summary>Sets the text encoding: 0 the system code page, 2 UTF-8, 3 UTF-16.</summary>
  public virtual void M_Set_encoding(byte X_Value) { THIS.Text_encoding = X_Value; }
  /// <summary>At the start of the stream, takes the encoding from a byte-order mark and skips the mark.</summary>
  public virtual void M_Detect_encoding() { if (S == null || S.Position != 0) return; int a = S.ReadByte(), b = S.ReadByte(), c = S.ReadByte(); if (a == 0xEF && b == 0xBB && c == 0xBF) { THIS.Text_encoding = 2; return; } if (a == 0xFF && b == 0xFE) { THIS.Text_encoding = 3; S.Position = 2; return; } S.Position = 0; }
  public virtual void M_auto_detect_encoding() { M_Detect_encoding(); }
  public virtual string M_get_string_LOCAL(long X_Len) { byte[] b = new byte[Math.Max(0, X_Len)]; int got = S == null ? 0 : S.Read(b, 0, b.Length); return System.Text.Encoding.Default.GetString(b, 0, got); }
  /// <summary>Reads X_Len bytes and decodes them in the stream's encoding.</summary>
  public virtual string M_Get_string(long X_Len) { byte[] b = new byte[Math.Max(0, X_Len)]; int got = S == null ? 0 : S.Read(b, 0, b.Length); return enc().GetString(b, 0, got); }
  /// <summary>Writes the bytes of X_Buffer, which hold UTF-8 text.</summary>
  public virtual void M_append_buffer_utf8(ArrayByte X_Buffer) { M_Save_bytes(X_Buffer); }
  /// <summary>Reads one line; a CR LF, LF or CR ends it and is not returned.</summary>
  public virtual string M_do_get_line()
  {
    if (S == null) return "";
    var ms = new System.IO.MemoryStream();
    int unit = THIS.Text_encoding == 3 ? 2 : 1;
    while (true)
    {
      int a = S.ReadByte(); if (a < 0) break;
      int b = unit == 2 ? S.ReadByte() : 0; if (b < 0) break;
      int ch = a | (b << 8);
      if (ch == '\n') break;
      if (ch == '\r') { long p = S.Position; int n1 = S.ReadByte(), n2 = unit == 2 ? S.ReadByte() : 0; if ((n1 | (n2 << 8)) != '\n') S.Position = p; break; }
      ms.WriteByte((byte)a); if (unit == 2) ms.WriteByte((byte)b);
    }
    return enc().GetString(ms.ToArray());
  }
  public virtual string M_Get_line() { return M_do_get_line(); }
  /// <summary>Writes the text in the stream's encoding.</summary>
  public virtual void M_Write(string X_S) { if (S == null) return; byte[] b = enc().GetBytes(X_S); S.Write(b, 0, b.Length); }
  public virtual bool M_Write_string(string X_S) { if (S == null) return false; M_Write(X_S); return true; }
  /// <summary>Writes the text and a CR LF.</summary>
  public virtual bool M_Write_line(string X_S) { return M_Write_string(X_S + "\r\n"); }
  /// <summary>Writes the byte-order mark of the stream's encoding (none for the system code page).</summary>
  public virtual void M_Write_bom() { if (S == null || THIS.Text_encoding == 0) return; byte[] b = enc().GetPreamble(); S.Write(b, 0, b.Length); }
  public override void DESTRUCT() { M_Close(); base.DESTRUCT(); }
}
}
