using System;
using AL4;

namespace EvviTor
{
/// <summary>
/// The static string library: paths, splitting and joining, trimming, case, hex and UTF-8.
/// </summary>
public class C_String_functions : AL4_object
{
  public static int First_localize_item_C_String_functions = 0;
  public static C_String_functions NoneObj_C_String_functions;
  public static C_String_functions DummyObj_C_String_functions;

  public static FixAStr DATA = new FixAStr(new string[] { "" });
  public override int RTTI_object_type() { return 56; }
  public override int RTTI_object_field_count() { return 1; }
  public override string RTTI_object_field_name(int index) { switch (index) { case 0: return "DATA"; default: return ""; } }
  public override int RTTI_object_info_field(int index, int What) { switch (index) { case 0: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; } return 0; }
  public override string RTTI_object_get_string(int index, int Index_in_array) { switch (index) {  default: return ""; } }
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { switch (index) {  default: return false; } }
  public C_String_functions Write { get { return (C_String_functions)write; } set { write = value; } }
  public static Ref_obj New() { C_String_functions Result = new C_String_functions(); Result.hard_link = new Ref_obj(Result, 0); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
  public static void Do_init_fields_simple(C_String_functions Result) {  }
  public static void Do_init_fields_not_simple(C_String_functions Result) {  }
  public static Ref_obj New_nofields() { C_String_functions Result = new C_String_functions(); Result.hard_link = new Ref_obj(Result, 2); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; return Result.hard_link; }
  public static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
  /// <summary>
  /// Makes the shared NONE object (count -1, writes go to the dummy) and the dummy; both get the
  /// do-nothing method set.
  /// </summary>
  public static void init_class_C_String_functions() { NoneObj_C_String_functions = (C_String_functions)New_nofields().Obj; NoneObj_C_String_functions.hard_link.Count = -1; NoneObj_C_String_functions.Is_NONE_object = true; DummyObj_C_String_functions = (C_String_functions)New_nofields().Obj; NoneObj_C_String_functions.write = DummyObj_C_String_functions; NoneObj_C_String_functions.DO = new Noneclass_C_String_functions(NoneObj_C_String_functions); DummyObj_C_String_functions.DO = new Noneclass_C_String_functions(DummyObj_C_String_functions); }
  public override AL4_object NONE_base_obj() { return null; }
  public override Ref_obj NONE_obj_instance() { return NoneObj_C_String_functions.hard_link; }
  public Methods_C_String_functions Do { get { return (Methods_C_String_functions)DO; } }
  public C_String_functions() { DO = new Methods_C_String_functions(this); }
  /// <summary>The path separator of the running system: "/" on Linux, "\" on Windows.</summary>
  public static string M_Path_sep() { return System.IO.Path.DirectorySeparatorChar.ToString(); }
  /// <summary>Appends the path separator unless the path already ends with it.</summary>
  public static string M_Trailing_slash(string X_S) { string sep = M_Path_sep(); return X_S.EndsWith(sep) ? X_S : X_S + sep; }
  public static bool M_Ending(string X_S, string X_End) { return X_S.EndsWith(X_End, StringComparison.Ordinal); }
  public static bool M_Starting(string X_S, string X_Start) { return X_S.StartsWith(X_Start, StringComparison.Ordinal); }
  /// <summary>Removes X_End once from the end of X_S when X_S ends with it.</summary>
  public static string M_Remove_ending(string X_S, string X_End) { return X_End.Length > 0 && M_Ending(X_S, X_End) ? X_S.Substring(0, X_S.Length - X_End.Length) : X_S; }
  /// <summary>Removes X_Start once from the start of X_S when X_S starts with it.</summary>
  public static string M_Remove_starting(string X_S, string X_Start) { return X_Start.Length > 0 && M_Starting(X_S, X_Start) ? X_S.Substring(X_Start.Length) : X_S; }
  /// <summary>Removes every repetition of X_End from the end of X_S ("a//" gives "a").</summary>
  public static string M_Remove_trailing(string X_S, string X_End) { if (X_End.Length == 0) return X_S; while (M_Ending(X_S, X_End)) X_S = X_S.Substring(0, X_S.Length - X_End.Length); return X_S; }
  /// <summary>Index of the last occurrence of X_Sub in X_S, or -1.</summary>
  public static long M_Find_last(string X_S, string X_Sub) { return X_S.LastIndexOf(X_Sub, StringComparison.Ordinal); }
  /// <summary>The text after the first occurrence of X_Sub; "" when X_Sub does not occur.</summary>
  public static string M_After(string X_S, string X_Sub) { int i = X_S.IndexOf(X_Sub, StringComparison.Ordinal); return i < 0 ? "" : X_S.Substring(i + X_Sub.Length); }
  public static long M_Count_char(string X_S, string X_Sub) { if (X_Sub.Length == 0) return 0; long n = 0; for (int i = X_S.IndexOf(X_Sub, StringComparison.Ordinal); i >= 0; i = X_S.IndexOf(X_Sub, i + X_Sub.Length, StringComparison.Ordinal)) n++; return n; }
  /// <summary>Replaces X_Dest with the parts of X_S between the separators (an empty X_S gives none).</summary>
  public static void M_Split(ArrayStr X_Dest, string X_S, string X_Sep) { X_Dest.Clear(); if (X_S.Length == 0) return; if (X_Sep.Length == 0) { X_Dest.Add(X_S); return; } foreach (string p in X_S.Split(new string[] { X_Sep }, StringSplitOptions.None)) X_Dest.Add(p); }
  /// <summary>Joins the items of X_A with X_Sep between them.</summary>
  public static string M_Merge1(ArrayStr X_A, string X_Sep) { var sb = new System.Text.StringBuilder(); for (int i = 0; i < X_A.Count; i++) { if (i > 0) sb.Append(X_Sep); sb.Append(X_A.get_str(i)); } return sb.ToString(); }
  public static string M_if(bool X_Cond, string X_S) { return X_Cond ? X_S : ""; }
  public static string M_if_else(bool X_Cond, string X_S1, string X_S2) { return X_Cond ? X_S1 : X_S2; }
  public static string M_Lower(string X_S) { return X_S.ToLowerInvariant(); }
  public static string M_Upper(string X_S) { return X_S.ToUpperInvariant(); }
  public static string M_Trim(string X_S) { return X_S.Trim(); }
  public static string M_TrimL(string X_S) { return X_S.TrimStart(); }
  public static string M_TrimR(string X_S) { return X_S.TrimEnd(); }
  public static string M_Repeat(string X_S, long X_Count) { var sb = new System.Text.StringBuilder(); for (long i = 0; i < X_Count; i++) sb.Append(X_S); return sb.ToString(); }
  /// <summary>Replaces the first occurrence of X_Old only.</summary>
  public static string M_Replace(string X_S, string X_Old, string X_New) { int i = X_Old.Length == 0 ? -1 : X_S.IndexOf(X_Old, StringComparison.Ordinal); return i < 0 ? X_S : X_S.Substring(0, i) + X_New + X_S.Substring(i + X_Old.Length); }
  /// <summary>Replaces X_Old until none is left (two spaces by one: no two spaces stay); in one pass when X_New holds X_Old.</summary>
  public static string M_Replace_all(string X_S, string X_Old, string X_New)
  {
    if (X_Old.Length == 0) return X_S;
    string s = X_S.Replace(X_Old, X_New);
    while (X_New.IndexOf(X_Old, StringComparison.Ordinal) < 0 && s.IndexOf(X_Old, StringComparison.Ordinal) >= 0) s = s.Replace(X_Old, X_New);
    return s;
  }
  /// <summary>The number written in decimal, padded with zeros on the left to X_Width digits.</summary>
  public static string M_S0(long X_Value, long X_Width) { string s = Math.Abs(X_Value).ToString(); s = s.PadLeft((int)X_Width, '0'); return X_Value < 0 ? "-" + s : s; }
  /// <summary>Upper-case hexadecimal, padded with zeros to at least X_Digits digits.</summary>
  public static string M_Hex(long X_Value, long X_Digits) { return X_Value.ToString("X").PadLeft((int)X_Digits, '0'); }
  /// <summary>Reads hexadecimal digits (an optional "#", "$" or "0x" first); stops at the first other character.</summary>
  public static long M_From_hex(string X_S) { string s = X_S.Trim(); if (s.StartsWith("#") || s.StartsWith("$")) s = s.Substring(1); else if (s.StartsWith("0x") || s.StartsWith("0X")) s = s.Substring(2); long r = 0; foreach (char c in s) { int d = Uri.IsHexDigit(c) ? Uri.FromHex(c) : -1; if (d < 0) break; r = r * 16 + d; } return r; }
  public static string M_Char(long X_Code) { return ((char)X_Code).ToString(); }
  /// <summary>The code of the first character, 0 for an empty string.</summary>
  public static long M_Ord(string X_S) { return X_S.Length == 0 ? 0 : (long)X_S[0]; }
  /// <summary>Appends the UTF-8 bytes of X_S to X_Dest.</summary>
  public static void M_Bytes_from_utf8(DynAByte X_Dest, string X_S) { foreach (byte b in System.Text.Encoding.UTF8.GetBytes(X_S)) X_Dest.Add(b); }
  /// <summary>Decodes the bytes of X_A as UTF-8.</summary>
  public static string M_Bytes_to_utf8(ArrayByte X_A) { byte[] b = new byte[X_A.Count]; for (int i = 0; i < b.Length; i++) b[i] = (byte)X_A.get_byte(i); return System.Text.Encoding.UTF8.GetString(b); }
  /// <summary>
  /// Text that was read byte for byte (each character one byte) from a program writing in the DOS
  /// (OEM) code page, such as an archiver listing, decoded as code page 437.
  /// </summary>
  public static string M_Oem_to_string(string X_S) { try { byte[] b = new byte[X_S.Length]; for (int i = 0; i < b.Length; i++) { if (X_S[i] > 255) return X_S; b[i] = (byte)X_S[i]; } return System.Text.Encoding.GetEncoding(437).GetString(b); } catch (Exception) { return X_S; } }
}

/// <summary>
/// Method set of the NONE and dummy C_String_functions objects: Erase does nothing.
/// </summary>
public class Noneclass_C_String_functions : Methods_C_String_functions
{
  public Noneclass_C_String_functions(C_String_functions obj_this) : base(obj_this) { }
  public override void Erase() { }
}
}
