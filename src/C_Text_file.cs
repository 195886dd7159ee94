using System;
using AL4;

namespace EvviTor
{
/// <summary>
/// A text file by path and encoding (E_Encoding), loaded and saved as a list of lines; plus static
/// load and save helpers.
/// </summary>
public class C_Text_file : AL4_object
{
  public static int First_localize_item_C_Text_file = 0;
  public static C_Text_file NoneObj_C_Text_file;
  public static C_Text_file DummyObj_C_Text_file;
  public string F_Path;
  public long F_Encoding;
  public static FixAStr DATA = new FixAStr(new string[] { "" });
  public override int RTTI_object_type() { return 102; }
  public override int RTTI_object_field_count() { return 3; }
  public override string RTTI_object_field_name(int index) { switch (index) { case 0: return "Path"; case 1: return "Encoding"; case 2: return "DATA"; default: return ""; } }
  public override int RTTI_object_info_field(int index, int What) { switch (index) { case 0: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; case 1: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; case 2: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; } return 0; }
  public override string RTTI_object_get_string(int index, int Index_in_array) { switch (index) { case 0: return F_Path; default: return ""; } }
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) { switch (index) { case 1: F_Encoding = (long)Value; return true; default: return false; } }
  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { switch (index) { case 0: F_Path = (string)Value; return true; default: return false; } }
  public C_Text_file Write { get { return (C_Text_file)write; } set { write = value; } }
  public static Ref_obj New() { C_Text_file Result = new C_Text_file(); Result.hard_link = new Ref_obj(Result, 0); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
  public static void Do_init_fields_simple(C_Text_file Result) { Result.F_Path = ""; Result.F_Encoding = 0; }
  public static void Do_init_fields_not_simple(C_Text_file Result) {  }
  public static Ref_obj New_nofields() { C_Text_file Result = new C_Text_file(); Result.hard_link = new Ref_obj(Result, 2); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; return Result.hard_link; }
  public static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
  /// <summary>
  /// Makes the shared NONE object (count -1, writes go to the dummy) and the dummy; both get the
  /// do-nothing method set.
  /// </summary>
  public static void init_class_C_Text_file() { NoneObj_C_Text_file = (C_Text_file)New_nofields().Obj; NoneObj_C_Text_file.hard_link.Count = -1; NoneObj_C_Text_file.Is_NONE_object = true; DummyObj_C_Text_file = (C_Text_file)New_nofields().Obj; NoneObj_C_Text_file.write = DummyObj_C_Text_file; NoneObj_C_Text_file.DO = new Noneclass_C_Text_file(NoneObj_C_Text_file); DummyObj_C_Text_file.DO = new Noneclass_C_Text_file(DummyObj_C_Text_file); }
  public override AL4_object NONE_base_obj() { return null; }
  public override Ref_obj NONE_obj_instance() { return NoneObj_C_Text_file.hard_link; }
  public Methods_C_Text_file Do { get { return (Methods_C_Text_file)DO; } }
  public C_Text_file() { DO = new Methods_C_Text_file(this); }
  /// <summary>Values of F_Encoding: the system code page, UTF-8, UTF-16 (little-endian) and detection from the bytes.</summary>
  public enum E_Encoding { ENC_ANSI = 0, ENC_UTF8 = 2, ENC_UNICODE = 3, ENC_DETECT = 4 }

  static System.Text.Encoding ansi() { try { return System.Text.Encoding.GetEncoding(1252); } catch (Exception) { return System.Text.Encoding.GetEncoding(28591); } }
  static System.Text.Encoding encoding_of(long X_Enc)
  {
    switch (X_Enc)
    {
      case (long)E_Encoding.ENC_UTF8: return new System.Text.UTF8Encoding(false);
      case (long)E_Encoding.ENC_UNICODE: return new System.Text.UnicodeEncoding(false, true);
      // The system code page; where that is UTF-8 (Linux), without a byte-order mark.
      default: return System.Text.Encoding.Default.CodePage == 65001 ? new System.Text.UTF8Encoding(false) : System.Text.Encoding.Default;
    }
  }
  /// <summary>
  /// Bytes to text. A byte-order mark decides first; with ENC_DETECT (File_hyper_code) text that is
  /// valid UTF-8 is read as UTF-8 and anything else in the Windows-1252 code page.
  /// </summary>
  public static string M_decode(byte[] X_B, long X_Enc)
  {
    if (X_B.Length >= 3 && X_B[0] == 0xEF && X_B[1] == 0xBB && X_B[2] == 0xBF) return System.Text.Encoding.UTF8.GetString(X_B, 3, X_B.Length - 3);
    if (X_B.Length >= 2 && X_B[0] == 0xFF && X_B[1] == 0xFE) return System.Text.Encoding.Unicode.GetString(X_B, 2, X_B.Length - 2);
    if (X_B.Length >= 2 && X_B[0] == 0xFE && X_B[1] == 0xFF) return System.Text.Encoding.BigEndianUnicode.GetString(X_B, 2, X_B.Length - 2);
    if (X_Enc == (long)E_Encoding.ENC_DETECT)
    {
      try { return new System.Text.UTF8Encoding(false, true).GetString(X_B); } catch (System.Text.DecoderFallbackException) { return ansi().GetString(X_B); }
    }
    return encoding_of(X_Enc).GetString(X_B);
  }
  /// <summary>Replaces X_Lines with the lines of the file (CR LF, LF or CR end a line); false when it cannot be read.</summary>
  public static bool M_From_text_file(ArrayStr X_Lines, string X_Path, long X_Enc)
  {
    X_Lines.Clear();
    string text;
    try { text = M_decode(System.IO.File.ReadAllBytes(X_Path), X_Enc); } catch (Exception) { return false; }
    if (text.Length == 0) return true;
    string[] lines = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
    int n = lines.Length;
    if (lines[n - 1].Length == 0) n--;
    for (int i = 0; i < n; i++) X_Lines.Add(lines[i]);
    return true;
  }
  /// <summary>Writes the lines, each ended by X_Eol, in the encoding X_Enc (UTF-16 gets its byte-order mark); false on failure.</summary>
  static bool write_lines(ArrayStr X_Lines, string X_Path, long X_Enc, string X_Eol)
  {
    var sb = new System.Text.StringBuilder();
    for (int i = 0; i < X_Lines.Count; i++) sb.Append(X_Lines.get_str(i)).Append(X_Eol);
    try { System.IO.File.WriteAllText(X_Path, sb.ToString(), encoding_of(X_Enc == (long)E_Encoding.ENC_DETECT ? (long)E_Encoding.ENC_UTF8 : X_Enc)); return true; } catch (Exception) { return false; }
  }
  /// <summary>Writes the lines with the line ends of the running system.</summary>
  public static bool M_To_text_file(ArrayStr X_Lines, string X_Path, long X_Enc) { return write_lines(X_Lines, X_Path, X_Enc, Environment.NewLine); }
  /// <summary>Reads a text file, detecting its encoding.</summary>
  public static bool M_Load_text(ArrayStr X_Lines, string X_Path) { return M_From_text_file(X_Lines, X_Path, (long)E_Encoding.ENC_DETECT); }
  /// <summary>Writes the lines as UTF-8.</summary>
  public static bool M_Save_to(ArrayStr X_Lines, string X_Path) { return M_To_text_file(X_Lines, X_Path, (long)E_Encoding.ENC_UTF8); }
  public static bool M_Text_save(string X_Path, ArrayStr X_Lines) { return M_Save_to(X_Lines, X_Path); }
  /// <summary>Writes the lines as UTF-8 with LF line ends, as shell scripts need them.</summary>
  public static bool M_Unix_text_save(string X_Path, ArrayStr X_Lines) { return write_lines(X_Lines, X_Path, (long)E_Encoding.ENC_UTF8, "\n"); }
}
public class Methods_C_Text_file : Methods_AL4_object
{
  public new C_Text_file THIS { get { if (This_obj == null) return C_Text_file.NoneObj_C_Text_file; return (C_Text_file)This_obj; } }
  public Methods_C_Text_file(C_Text_file obj_this) { This_obj = obj_this; }
  public Methods_C_Text_file() { }
  /// <summary>Replaces X_Lines with the lines of the file F_Path read in F_Encoding; false when it cannot be read.</summary>
  public virtual bool M_Load(ArrayStr X_Lines) { return C_Text_file.M_From_text_file(X_Lines, THIS.F_Path, THIS.F_Encoding); }
  /// <summary>Writes X_Lines to F_Path in F_Encoding; false on failure.</summary>
  public virtual bool M_Save(ArrayStr X_Lines) { return C_Text_file.M_To_text_file(X_Lines, THIS.F_Path, THIS.F_Encoding); }
}

/// <summary>
/// Method set of the NONE and dummy C_Text_file objects: Erase does nothing.
/// </summary>
public class Noneclass_C_Text_file : Methods_C_Text_file
{
  public Noneclass_C_Text_file(C_Text_file obj_this) : base(obj_this) { }
  public override void Erase() { }
  public override bool M_Load(ArrayStr X_Lines) { return false; }
  public override bool M_Save(ArrayStr X_Lines) { return false; }
}
}
