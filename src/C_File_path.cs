using System;
using AL4;

namespace EvviTor
{
/// <summary>
/// The static file-system and path library: names and extensions, details, listing, create,
/// delete, rename, move, copy, trash, attributes and times.
/// </summary>
public class C_File_path : AL4_object
{
  public static int First_localize_item_C_File_path = 0;
  public static C_File_path NoneObj_C_File_path;
  public static C_File_path DummyObj_C_File_path;

  public static FixAStr DATA = new FixAStr(new string[] { "" });
  public override int RTTI_object_type() { return 101; }
  public override int RTTI_object_field_count() { return 1; }
  public override string RTTI_object_field_name(int index) { switch (index) { case 0: return "DATA"; default: return ""; } }
  public override int RTTI_object_info_field(int index, int What) { switch (index) { case 0: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; } return 0; }
  public override string RTTI_object_get_string(int index, int Index_in_array) { switch (index) {  default: return ""; } }
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { switch (index) {  default: return false; } }
  public C_File_path Write { get { return (C_File_path)write; } set { write = value; } }
  public static Ref_obj New() { C_File_path Result = new C_File_path(); Result.hard_link = new Ref_obj(Result, 0); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
  public static void Do_init_fields_simple(C_File_path Result) {  }
  public static void Do_init_fields_not_simple(C_File_path Result) {  }
  public static Ref_obj New_nofields() { C_File_path Result = new C_File_path(); Result.hard_link = new Ref_obj(Result, 2); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; return Result.hard_link; }
  public static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
  /// <summary>
  /// Makes the shared NONE object (count -1, writes go to the dummy) and the dummy; both get the
  /// do-nothing method set.
  /// </summary>
  public static void init_class_C_File_path() { NoneObj_C_File_path = (C_File_path)New_nofields().Obj; NoneObj_C_File_path.hard_link.Count = -1; NoneObj_C_File_path.Is_NONE_object = true; DummyObj_C_File_path = (C_File_path)New_nofields().Obj; NoneObj_C_File_path.write = DummyObj_C_File_path; NoneObj_C_File_path.DO = new Noneclass_C_File_path(NoneObj_C_File_path); DummyObj_C_File_path.DO = new Noneclass_C_File_path(DummyObj_C_File_path); }
  public override AL4_object NONE_base_obj() { return null; }
  public override Ref_obj NONE_obj_instance() { return NoneObj_C_File_path.hard_link; }
  public Methods_C_File_path Do { get { return (Methods_C_File_path)DO; } }
  public C_File_path() { DO = new Methods_C_File_path(this); }
  /// <summary>Encodings a C_Text_file can be told to use; File_hyper_code detects it from the bytes.</summary>
  public static class En_encoding { public const long File_hyper_code = 4; }

  static readonly char[] seps = System.IO.Path.DirectorySeparatorChar == '/' ? new char[] { '/' } : new char[] { '\\', '/' };
  /// <summary>The path without a trailing separator (the root "/" stays).</summary>
  static string plain(string X_Path) { string p = C_String_functions.M_Remove_trailing(X_Path, C_String_functions.M_Path_sep()); return p == "" && X_Path != "" ? X_Path : p; }
  static double ms(DateTime d) { return Math.Round(d.ToOADate() * 86400000.0); }
  static DateTime time_of(Ref_obj X_T) { return DateTime.FromOADate(C_Date_time.M_DT(X_T) / 86400000.0); }

  public static bool M_Exists(string X_Path) { return System.IO.File.Exists(X_Path); }
  public static bool M_Directory_exists(string X_Path) { return X_Path != "" && System.IO.Directory.Exists(X_Path); }
  /// <summary>The name after the last separator: "/a/b/c.txt" gives "c.txt".</summary>
  public static string M_Extract_file_name(string X_Path) { return X_Path.Substring(X_Path.LastIndexOfAny(seps) + 1); }
  /// <summary>The folder part with its trailing separator: "/a/b/c.txt" gives "/a/b/".</summary>
  public static string M_Extract_path(string X_Path) { return X_Path.Substring(0, X_Path.LastIndexOfAny(seps) + 1); }
  /// <summary>The extension of the name with its dot (".txt"), "" when the name has none; a leading dot alone (".profile") is no extension.</summary>
  public static string M_Ext(string X_Path) { string n = M_Extract_file_name(X_Path); int i = n.LastIndexOf('.'); return i <= 0 ? "" : n.Substring(i); }
  /// <summary>Replaces the extension with X_Ext, which is appended as given ("" removes it).</summary>
  public static string M_Change_ext(string X_Path, string X_Ext) { return X_Path.Substring(0, X_Path.Length - M_Ext(X_Path).Length) + X_Ext; }

  /// <summary>
  /// Size, attributes and times of a file or folder. Times are in the milliseconds of C_Date_time;
  /// f_Attrib holds the Windows attribute bits (1 read-only, 2 hidden, 4 system, 16 folder, 32 archive).
  /// A missing path gives all zeros.
  /// </summary>
  public static Ref_obj M_File_detail(string X_Path)
  {
    Ref_obj R = St_file_detail.New();
    St_file_detail d = (St_file_detail)R.Obj;
    try
    {
      string p = plain(X_Path);
      System.IO.FileSystemInfo fi = System.IO.Directory.Exists(p) ? (System.IO.FileSystemInfo)new System.IO.DirectoryInfo(p) : new System.IO.FileInfo(p);
      if (!fi.Exists) return R;
      d.f_Attrib = (long)fi.Attributes;
      d.f_Size = fi is System.IO.FileInfo ? (double)((System.IO.FileInfo)fi).Length : 0;
      d.f_Creation = ms(fi.CreationTime); d.f_Modified = ms(fi.LastWriteTime); d.f_Accessed = ms(fi.LastAccessTime);
    }
    catch (Exception) { }
    return R;
  }
  /// <summary>The names in a folder, folders first and ending in the path separator.</summary>
  public static void M_Get_cat(ArrayStr X_Cat, string X_Dir) { C_CFile_path.M_CCatalog(X_Dir, X_Cat); }
  public static void M_Catalog(string X_Dir, ArrayStr X_Cat) { C_CFile_path.M_CCatalog(X_Dir, X_Cat); }
  public static void M_Catalog_detailed(string X_Dir, ArrayStr X_Cat, ArrayObjHard X_Det) { C_CFile_path.M_CCatalog_detailed(X_Dir, X_Cat, X_Det); }

  public static bool M_Create_dir(string X_Path) { try { System.IO.Directory.CreateDirectory(X_Path); return true; } catch (Exception) { return false; } }
  /// <summary>Deletes a file, or a folder with all it holds, for good.</summary>
  public static bool M_Delete_file(string X_Path)
  {
    try
    {
      string p = plain(X_Path);
      if (System.IO.Directory.Exists(p)) System.IO.Directory.Delete(p, true);
      else if (System.IO.File.Exists(p)) { System.IO.File.SetAttributes(p, System.IO.FileAttributes.Normal); System.IO.File.Delete(p); }
      else return false;
      return true;
    }
    catch (Exception) { return false; }
  }
  /// <summary>Deletes for good each of the paths in X_Paths, which are separated by ";".</summary>
  public static bool M_Remove_file(string X_Paths) { bool ok = true; foreach (string p in X_Paths.Split(';')) if (p != "") ok = M_Delete_file(p) && ok; return ok; }
  /// <summary>Renames (or moves on the same volume) a file or folder.</summary>
  public static bool M_Move_file_direct(string X_From, string X_To)
  {
    try
    {
      string f = plain(X_From), t = plain(X_To);
      if (System.IO.Directory.Exists(f)) System.IO.Directory.Move(f, t); else System.IO.File.Move(f, t);
      return true;
    }
    catch (Exception) { return false; }
  }
  public static bool M_Rename(string X_From, string X_To) { return M_Move_file_direct(X_From, X_To); }
  /// <summary>Moves a file or folder; across volumes it is copied and then deleted.</summary>
  public static bool M_Move_file(string X_From, string X_To)
  {
    if (M_Move_file_direct(X_From, X_To)) return true;
    string f = plain(X_From), t = plain(X_To);
    if (!copy_tree(f, t)) return false;
    return M_Delete_file(f);
  }
  static bool copy_tree(string f, string t)
  {
    try
    {
      if (System.IO.File.Exists(f)) { System.IO.File.Copy(f, t, false); return true; }
      if (!System.IO.Directory.Exists(f)) return false;
      System.IO.Directory.CreateDirectory(t);
      foreach (string e in System.IO.Directory.GetFileSystemEntries(f))
        if (!copy_tree(e, System.IO.Path.Combine(t, System.IO.Path.GetFileName(e)))) return false;
      return true;
    }
    catch (Exception) { return false; }
  }
  /// <summary>Copies a file, replacing the target.</summary>
  public static bool M_Copy_file(string X_From, string X_To) { try { System.IO.File.Copy(X_From, X_To, true); return true; } catch (Exception) { return false; } }
  /// <summary>
  /// Moves a file or folder to the desktop trash (the freedesktop.org one, $XDG_DATA_HOME/Trash or
  /// ~/.local/share/Trash): the item goes to files/ and a .trashinfo with its old path and the
  /// deletion date goes to info/, so the desktop can restore it.
  /// </summary>
  public static bool M_Recycle_file(string X_Path)
  {
    try
    {
      string p = System.IO.Path.GetFullPath(plain(X_Path));
      if (!System.IO.File.Exists(p) && !System.IO.Directory.Exists(p)) return false;
      string data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
      if (string.IsNullOrEmpty(data)) data = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".local", "share");
      string trash = System.IO.Path.Combine(data, "Trash"), files = System.IO.Path.Combine(trash, "files"), info = System.IO.Path.Combine(trash, "info");
      System.IO.Directory.CreateDirectory(files); System.IO.Directory.CreateDirectory(info);
      string name = System.IO.Path.GetFileName(p), n = name;
      for (int i = 2; System.IO.File.Exists(System.IO.Path.Combine(info, n + ".trashinfo")) || System.IO.File.Exists(System.IO.Path.Combine(files, n)) || System.IO.Directory.Exists(System.IO.Path.Combine(files, n)); i++)
        n = C_Change_ext_keep(name, "." + i);
      string infofile = System.IO.Path.Combine(info, n + ".trashinfo");
      System.IO.File.WriteAllText(infofile, "[Trash Info]\nPath=" + Uri.EscapeUriString(p).Replace("%5C", "\\").Replace("#", "%23").Replace("?", "%3F") + "\nDeletionDate=" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "\n");
      if (M_Move_file(p, System.IO.Path.Combine(files, n))) return true;
      System.IO.File.Delete(infofile);
      return false;
    }
    catch (Exception) { return false; }
  }
  // "a.txt" with ".2" gives "a.2.txt".
  static string C_Change_ext_keep(string X_Name, string X_Add) { string e = M_Ext(X_Name); return X_Name.Substring(0, X_Name.Length - e.Length) + X_Add + e; }
  /// <summary>
  /// True: a folder that still holds files can be deleted or sent to the trash in one call.
  /// </summary>
  public static bool M_Can_delete_dir_not_empty() { return true; }

  [System.Runtime.InteropServices.DllImport("libc", SetLastError = true)]
  static extern int chmod(string path, uint mode);
  /// <summary>
  /// Sets the attributes named by letters: H hidden, S system, R read-only, A archive; the ones left
  /// out are cleared. The form "RWX|RWX|RWX" sets the owner, group and other permission bits instead
  /// (a missing letter clears that right).
  /// </summary>
  public static bool M_Set_file_attr(string X_Path, string X_Attr)
  {
    string p = plain(X_Path);
    try
    {
      if (X_Attr.IndexOf('|') >= 0)
      {
        string[] parts = X_Attr.ToUpperInvariant().Split('|');
        uint mode = 0;
        for (int i = 0; i < 3 && i < parts.Length; i++)
          mode |= (uint)(((parts[i].IndexOf('R') >= 0 ? 4 : 0) | (parts[i].IndexOf('W') >= 0 ? 2 : 0) | (parts[i].IndexOf('X') >= 0 ? 1 : 0)) << (3 * (2 - i)));
        return chmod(p, mode) == 0;
      }
      System.IO.FileAttributes a = System.IO.File.GetAttributes(p) & ~(System.IO.FileAttributes.Hidden | System.IO.FileAttributes.System | System.IO.FileAttributes.ReadOnly | System.IO.FileAttributes.Archive);
      string u = X_Attr.ToUpperInvariant();
      if (u.IndexOf('H') >= 0) a |= System.IO.FileAttributes.Hidden;
      if (u.IndexOf('S') >= 0) a |= System.IO.FileAttributes.System;
      if (u.IndexOf('R') >= 0) a |= System.IO.FileAttributes.ReadOnly;
      if (u.IndexOf('A') >= 0) a |= System.IO.FileAttributes.Archive;
      if ((a & ~System.IO.FileAttributes.Directory) == 0 && (a & System.IO.FileAttributes.Directory) == 0) a = System.IO.FileAttributes.Normal;
      System.IO.File.SetAttributes(p, a);
      return true;
    }
    catch (Exception) { return false; }
  }
  /// <summary>Sets the modification time.</summary>
  public static bool M_Set_file_time_age(string X_Path, Ref_obj X_T) { try { string p = plain(X_Path); if (System.IO.Directory.Exists(p)) System.IO.Directory.SetLastWriteTime(p, time_of(X_T)); else System.IO.File.SetLastWriteTime(p, time_of(X_T)); return true; } catch (Exception) { return false; } }
  /// <summary>Sets the creation time where the file system keeps one.</summary>
  public static bool M_Set_file_creation_time(string X_Path, Ref_obj X_T) { try { string p = plain(X_Path); if (System.IO.Directory.Exists(p)) System.IO.Directory.SetCreationTime(p, time_of(X_T)); else System.IO.File.SetCreationTime(p, time_of(X_T)); return true; } catch (Exception) { return false; } }
  public static bool M_Set_file_last_access_time(string X_Path, Ref_obj X_T) { try { string p = plain(X_Path); if (System.IO.Directory.Exists(p)) System.IO.Directory.SetLastAccessTime(p, time_of(X_T)); else System.IO.File.SetLastAccessTime(p, time_of(X_T)); return true; } catch (Exception) { return false; } }
  /// <summary>A byte count for people: "512 B", "1.5 KB", "20.3 MB", "1.2 GB".</summary>
  public static string M_Format_size(double X_Size)
  {
    string[] units = { "B", "KB", "MB", "GB", "TB" };
    double v = X_Size; int u = 0;
    while (Math.Abs(v) >= 1024 && u < units.Length - 1) { v /= 1024; u++; }
    return (u == 0 ? v.ToString("0", System.Globalization.CultureInfo.InvariantCulture) : v.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture)) + " " + units[u];
  }
  /// <summary>The whole file as text, its encoding detected as C_Text_file does it; "" when it cannot be read.</summary>
  public static string M_File_to_string(string X_Path) { try { return C_Text_file.M_decode(System.IO.File.ReadAllBytes(X_Path), En_encoding.File_hyper_code); } catch (Exception) { return ""; } }
  /// <summary>The whole file as text in the DOS (OEM) code page 437, as archivers list names.</summary>
  public static string M_Oem_file_to_string(string X_Path) { try { byte[] b = System.IO.File.ReadAllBytes(X_Path); try { return System.Text.Encoding.GetEncoding(437).GetString(b); } catch (Exception) { return System.Text.Encoding.GetEncoding(28591).GetString(b); } } catch (Exception) { return ""; } }
  /// <summary>Attributes, size and times (milliseconds, as C_Date_time.M_DT) of one file or folder.</summary>
  public class St_file_detail : Structure_any
  {
    public long f_Attrib;
    public double f_Size;
    public double f_Creation;
    public double f_Modified;
    public double f_Accessed;
    public static St_file_detail NoneObj_St_file_detail;
    public static St_file_detail DummyObj_St_file_detail;
    public St_file_detail Write { get { return (St_file_detail)write; } set { write = value; } }
    public override Ref_obj Clone() { St_file_detail Result = new St_file_detail(); Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.f_Attrib = f_Attrib; Result.f_Size = f_Size; Result.f_Creation = f_Creation; Result.f_Modified = f_Modified; Result.f_Accessed = f_Accessed; return Result.hard_link; }
    public static Ref_obj New() { St_file_detail Result = new St_file_detail(); Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
    public static void Do_init_fields_simple(St_file_detail Result) { Result.f_Attrib = 0; Result.f_Size = 0; Result.f_Creation = 0; Result.f_Modified = 0; Result.f_Accessed = 0; }
    public static void Do_init_fields_not_simple(St_file_detail Result) { }
    public static Ref_obj New_nofields() { St_file_detail Result = new St_file_detail(); Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; return Result.hard_link; }
    public static void init_class_St_file_detail() { NoneObj_St_file_detail = (St_file_detail)New_nofields().Obj; NoneObj_St_file_detail.hard_link.Count = -1; NoneObj_St_file_detail.Is_NONE_object = true; DummyObj_St_file_detail = (St_file_detail)New_nofields().Obj; NoneObj_St_file_detail.write = DummyObj_St_file_detail; }
    public override AL4_object NONE_base_obj() { return null; }
    public override Ref_obj NONE_obj_instance() { return NoneObj_St_file_detail.hard_link; }
  }
}
public class Methods_C_File_path : Methods_AL4_object
{
  public new C_File_path THIS { get { if (This_obj == null) return C_File_path.NoneObj_C_File_path; return (C_File_path)This_obj; } }
  public Methods_C_File_path(C_File_path obj_this) { This_obj = obj_this; }
  public Methods_C_File_path() { }
}

/// <summary>
/// Method set of the NONE and dummy C_File_path objects: Erase does nothing.
/// </summary>
public class Noneclass_C_File_path : Methods_C_File_path
{
  public Noneclass_C_File_path(C_File_path obj_this) : base(obj_this) { }
  public override void Erase() { }
}
}
