/*
 * Answers questions about the machine's drives through System.IO.DriveInfo and ejects removable
 * media by starting an outside program. Every drive query first maps its argument with Drive_of: a
 * letter on Windows, or the longest matching mount point of an absolute path on Linux. A missing
 * or unready drive becomes a neutral answer: the no-root type, an empty string, 0 or false. All
 * drive methods are static. The C_Hardware object and the empty St_memory and St_power_status
 * structures only follow the framework's NONE and dummy set-up.
 */
namespace EvviTor;

using System;
using AL4;
using System.IO;
/// <summary>
/// Drives: list, type, label, free space, file system, eject. On Windows a drive is a letter; on
/// Linux the drive of a path is the mount point it lies on.
/// </summary>
public class C_Hardware : AL4.AL4_object
{
  public static int First_localize_item_C_Hardware;
  //----------------------------------------
  public static C_Hardware NoneObj_C_Hardware;
  //----------------------------------------
  public static C_Hardware DummyObj_C_Hardware;
  //----------------------------------------
  public override int RTTI_object_type()
  {
    return 51;
  }
  public override int RTTI_object_field_count()
  {
    return 0;
  }
  public C_Hardware Write
  {
    set {
      write=value;
    }
    get {
      return (C_Hardware)(write);
    }
  }
  /// <summary>
  /// There are no fields to fill, since every drive method is static and instances hold no state.
  /// </summary>
  public static AL4.Ref_obj New()
  {
    C_Hardware Result=new C_Hardware();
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
  public static void Do_init_fields_simple(C_Hardware Result)
  {
  }
  //---------------------------------------
  public static void Do_init_fields_not_simple(C_Hardware Result)
  {
  }
  //---------------------------------------
  public static AL4.Ref_obj New_nofields()
  {
    C_Hardware Result=new C_Hardware();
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
  public static void init_class_C_Hardware()
  {
    // NONE placeholder with count -1 and the NONE flag, its writes sent to the dummy, and both
    // given the do-nothing Noneclass_C_Hardware.
    NoneObj_C_Hardware=(C_Hardware)(New_nofields().Obj);
    NoneObj_C_Hardware.hard_link.Count=-1;
    NoneObj_C_Hardware.Is_NONE_object=true;
    DummyObj_C_Hardware=(C_Hardware)(New_nofields().Obj);
    NoneObj_C_Hardware.write=DummyObj_C_Hardware;
    NoneObj_C_Hardware.DO=new Noneclass_C_Hardware((C_Hardware)(NoneObj_C_Hardware));
    DummyObj_C_Hardware.DO=new Noneclass_C_Hardware((C_Hardware)(DummyObj_C_Hardware));
  }
  public override AL4.AL4_object NONE_base_obj()
  {
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance()
  {
    return NoneObj_C_Hardware.hard_link;
  }
  //---------------------------------------
  public C_Hardware()
  {
    DO=new Methods_C_Hardware(this);
  }
  public Methods_C_Hardware Do
  {
    get {
      return (Methods_C_Hardware)(this.DO);
    }
  }
  //---------------------------------------- struct C_Hardware::St_memory
  public class St_memory : AL4.Structure_any
  {
    /// <summary>
    /// St_memory has no fields; only the NONE and dummy statics and the usual link set-up exist.
    /// </summary>
    public static St_memory NoneObj_St_memory;
    public static St_memory DummyObj_St_memory;
    public St_memory Write
    {
      set {
        write=value;
      }
      get {
        return (St_memory)(write);
      }
    }
    public override AL4.Ref_obj Clone()
    {
      // With no fields to copy, a fresh instance is a full copy.
      return New();
    }
    public static AL4.Ref_obj New()
    {
      St_memory Result=new St_memory();
      Result.hard_link=new AL4.Ref_obj(Result,AL4.Ref_type.hard_const);
      Result.weak_link=new AL4.Ref_obj(Result,AL4.Ref_type.hard_const);
      Result.Write=Result;
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
    }
    public static void Do_init_fields_not_simple(St_memory Result)
    {
    }
    public static AL4.Ref_obj New_nofields()
    {
      St_memory Result=new St_memory();
      Result.hard_link=new AL4.Ref_obj(Result,AL4.Ref_type.hard_const);
      Result.weak_link=new AL4.Ref_obj(Result,AL4.Ref_type.hard_const);
      Result.Write=Result;
      return Result.hard_link;
    }
    public static void init_class_St_memory()
    {
      NoneObj_St_memory=(St_memory)New_nofields().Obj;
      NoneObj_St_memory.hard_link.Count=-1;
      NoneObj_St_memory.Is_NONE_object=true;
      DummyObj_St_memory=(St_memory)New_nofields().Obj;
      NoneObj_St_memory.write=DummyObj_St_memory;
    }
    public override AL4.AL4_object NONE_base_obj()
    {
      return null;
    }
    public override AL4.Ref_obj NONE_obj_instance()
    {
      return NoneObj_St_memory.hard_link;
    }
  }
  //---------------------------------------- struct C_Hardware::St_power_status
  public class St_power_status : AL4.Structure_any
  {
    /// <summary>
    /// Same empty shape as St_memory.
    /// </summary>
    public static St_power_status NoneObj_St_power_status;
    public static St_power_status DummyObj_St_power_status;
    public St_power_status Write
    {
      set {
        write=value;
      }
      get {
        return (St_power_status)(write);
      }
    }
    public override AL4.Ref_obj Clone()
    {
      return New();
    }
    public static AL4.Ref_obj New()
    {
      St_power_status Result=new St_power_status();
      Result.hard_link=new AL4.Ref_obj(Result,AL4.Ref_type.hard_const);
      Result.weak_link=new AL4.Ref_obj(Result,AL4.Ref_type.hard_const);
      Result.Write=Result;
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
    }
    public static void Do_init_fields_not_simple(St_power_status Result)
    {
    }
    public static AL4.Ref_obj New_nofields()
    {
      St_power_status Result=new St_power_status();
      Result.hard_link=new AL4.Ref_obj(Result,AL4.Ref_type.hard_const);
      Result.weak_link=new AL4.Ref_obj(Result,AL4.Ref_type.hard_const);
      Result.Write=Result;
      return Result.hard_link;
    }
    public static void init_class_St_power_status()
    {
      NoneObj_St_power_status=(St_power_status)New_nofields().Obj;
      NoneObj_St_power_status.hard_link.Count=-1;
      NoneObj_St_power_status.Is_NONE_object=true;
      DummyObj_St_power_status=(St_power_status)New_nofields().Obj;
      NoneObj_St_power_status.write=DummyObj_St_power_status;
    }
    public override AL4.AL4_object NONE_base_obj()
    {
      return null;
    }
    public override AL4.Ref_obj NONE_obj_instance()
    {
      return NoneObj_St_power_status.hard_link;
    }
  }
  //---------------------------------------
  /// <summary>Drive types, numbered as Windows numbers them (GetDriveType).</summary>
  public class EE_Drive_type
  {
    /// <summary>
    /// The byte that M_Get_drive_type returns, rather than the instance itself.
    /// </summary>
    public readonly byte u8;
    /// <summary>
    /// The constructor is private, so the seven static instances below are the only ones.
    /// </summary>
    EE_Drive_type(byte X_Value)
    {
      u8=X_Value;
    }
    public static readonly EE_Drive_type t_UNKNOWN=new EE_Drive_type(0);
    public static readonly EE_Drive_type t_NO_ROOT_DIR=new EE_Drive_type(1);
    public static readonly EE_Drive_type t_REMOVABLE=new EE_Drive_type(2);
    public static readonly EE_Drive_type t_FIXED=new EE_Drive_type(3);
    public static readonly EE_Drive_type t_REMOTE=new EE_Drive_type(4);
    public static readonly EE_Drive_type t_CD_ROM=new EE_Drive_type(5);
    public static readonly EE_Drive_type t_RAMDISK=new EE_Drive_type(6);
  }
  //---------------------------------------
  // The drive a name stands for: a drive letter ("C", "C:", "C:\..."), or on Linux any path, which
  // belongs to the longest mount point it starts with. null when there is no such drive.
  static DriveInfo Drive_of(string X_Drive)
  {
    try
    {
      // Letter branch: "c", "C:" and "C:\data" all become the root "C:\", and the letter's case
      // does not matter.
      if (X_Drive.Length>0 && (X_Drive.Length==1 || X_Drive[1]==':'))
      {
        string Root=X_Drive.Substring(0,1).ToUpperInvariant()+":\\";
        foreach (DriveInfo D in DriveInfo.GetDrives())
          if (string.Equals(D.Name,Root,StringComparison.OrdinalIgnoreCase)) return D;
        // No drive with that root, such as a letter with no drive behind it, gives null.
        return null;
      }
      // A relative path, or any other name without a leading "/", has no drive.
      if (!X_Drive.StartsWith("/")) return null;
      DriveInfo Best=null;
      foreach (DriveInfo D in DriveInfo.GetDrives())
      {
        // Both sides end in exactly one "/" before comparing, so "/home2/x" does not match the
        // mount "/home", while "/home" itself does.
        string Mount=D.Name.TrimEnd('/')+"/";
        // The longest matching mount name wins. For "/home/user/doc" with mounts "/" and "/home",
        // both match and "/home" is kept. The root "/" matches every absolute path, so it is the
        // fallback.
        if ((X_Drive.TrimEnd('/')+"/").StartsWith(Mount,StringComparison.Ordinal) && (Best==null || D.Name.Length>Best.Name.Length)) Best=D;
      }
      return Best;
    }
    catch (Exception E) when (E is IOException || E is UnauthorizedAccessException || E is ArgumentException)
    {
      // Errors from listing drives or from a bad name count as no drive, so callers see the same
      // null as for an unknown name.
      return null;
    }
  }
  //----'Hardware' Get_drives: the letters of the drives present, e.g. "CDE" (none on Linux, where
  // drives are the mount points of paths)
  public static string M_Get_drives()
  {
    string Result="";
    // Only names with a colon as the second character, as in "C:\", give a letter. Linux mount
    // names start with "/" and are skipped. Drives "C:\" and "d:\", for example, give "CD".
    foreach (DriveInfo D in DriveInfo.GetDrives())
      if (D.Name.Length>=2 && D.Name[1]==':') Result+=D.Name.Substring(0,1).ToUpperInvariant();
    return Result;
  }
  //----'Hardware' Get_drive_type: EE_Drive_type number of a drive letter or a path's mount point
  public static byte M_Get_drive_type(string X_Drive)
  {
    DriveInfo D=Drive_of(X_Drive);
    // A name with no drive reports no root directory rather than unknown.
    if (D==null) return EE_Drive_type.t_NO_ROOT_DIR.u8;
    // Maps the .NET DriveType onto the EE_Drive_type numbers. Any other value, DriveType.Unknown
    // included, gives t_UNKNOWN.
    switch (D.DriveType)
    {
      case DriveType.Removable: return EE_Drive_type.t_REMOVABLE.u8;
      case DriveType.Fixed: return EE_Drive_type.t_FIXED.u8;
      case DriveType.Network: return EE_Drive_type.t_REMOTE.u8;
      case DriveType.CDRom: return EE_Drive_type.t_CD_ROM.u8;
      case DriveType.Ram: return EE_Drive_type.t_RAMDISK.u8;
      case DriveType.NoRootDirectory: return EE_Drive_type.t_NO_ROOT_DIR.u8;
      default: return EE_Drive_type.t_UNKNOWN.u8;
    }
  }
  //----'Hardware' Get_drive_volume_label: "" when the drive is not ready
  public static string M_Get_drive_volume_label(string X_Drive)
  {
    DriveInfo D=Drive_of(X_Drive);
    try
    {
      // VolumeLabel is read only on a ready drive, and an IOException during the read also gives
      // "".
      return D!=null && D.IsReady ? D.VolumeLabel : "";
    }
    catch (IOException)
    {
      return "";
    }
  }
  //----'Hardware' Get_drive_free_space: bytes free for this user on the drive of a path, 0 when unknown
  public static double M_Get_drive_free_space(string X_Path)
  {
    // X_Path may be any path on the drive. On Linux it is mapped to its mount point; on Windows
    // only its first letter is used.
    DriveInfo D=Drive_of(X_Path);
    try
    {
      // AvailableFreeSpace counts what the current user may use, which under quotas can be less
      // than the drive's total free space.
      return D!=null && D.IsReady ? (double)D.AvailableFreeSpace : 0;
    }
    catch (IOException)
    {
      return 0;
    }
  }
  //----'Hardware' Get_drive_file_system: e.g. "NTFS", "FAT32", "ext4"; "" when unknown
  public static string M_Get_drive_file_system(string X_Drive)
  {
    DriveInfo D=Drive_of(X_Drive);
    try
    {
      // DriveFormat is read only on a ready drive, and an IOException while reading it also gives
      // "".
      return D!=null && D.IsReady ? D.DriveFormat : "";
    }
    catch (IOException)
    {
      return "";
    }
  }
  //----'Hardware' Eject_drive: ejects the removable medium of the drive (the eject program on
  // Linux, the shell's Eject verb on Windows); false when it could not be ejected
  public static bool M_Eject_drive(string X_Drive)
  {
    DriveInfo D=Drive_of(X_Drive);
    // An unknown drive gives false without starting any program.
    if (D==null) return false;
    try
    {
      System.Diagnostics.Process P;
      // A "/" separator marks a Unix-like system, where the eject program gets the quoted mount
      // name. Elsewhere PowerShell asks the Windows shell to run the Eject verb on the drive,
      // named without its trailing backslash: "E:\" becomes "E:".
      if (Path.DirectorySeparatorChar=='/')
        P=System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("eject","\""+D.Name+"\"") { UseShellExecute=false });
      else
        P=System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("powershell.exe",
          "-noprofile -command \"(New-Object -ComObject Shell.Application).Namespace(17).ParseName('"+D.Name.TrimEnd('\\')+"').InvokeVerb('Eject')\"")
          { UseShellExecute=false, CreateNoWindow=true });
      // Blocks until the program ends. Exit code 0 counts as success, and any other code gives
      // false.
      P.WaitForExit();
      return P.ExitCode==0;
    }
    catch (System.ComponentModel.Win32Exception)
    {
      // Win32Exception comes when the program cannot be started, for example when no eject program
      // is installed; that also gives false.
      return false;
    }
  }
}
//--------------------------------------------------
public class Methods_C_Hardware : AL4.Methods_AL4_object
{
  public C_Hardware THIS
  {
    get {
      if (This_obj == null) return C_Hardware.NoneObj_C_Hardware;
      // Returns NONE when no instance is bound; the as-cast gives null for an object of another
      // type.
      return This_obj as  C_Hardware;
    }
  }
  public Methods_C_Hardware(C_Hardware obj_this):base()
  {
    This_obj=obj_this;
  }
  public Methods_C_Hardware():base()
  {
  }
}
//--------------------------------------------------
public class Noneclass_C_Hardware: Methods_C_Hardware
{
  public Noneclass_C_Hardware(C_Hardware obj_this): base(obj_this)
  {
  }
  //----------------------------------------
  public override void Erase()
  {
  }
}
