namespace EvviTor;

using System;
using AL4;
using System.Runtime.InteropServices;
/// <summary>
/// OS services: special, temporary and working folders, starting programs, parameters, sleep,
/// sound and platform information. The work that System_functions (global_defs.cs)
/// already does is called there.
/// </summary>
public class C_System_functions : AL4.AL4_object
{
  public static int First_localize_item_C_System_functions;
  //----------------------------------------
  public static C_System_functions NoneObj_C_System_functions;
  //----------------------------------------
  public static C_System_functions DummyObj_C_System_functions;
  //----------------------------------------
  public override int RTTI_object_type()
  {
    return 57;
  }
  public override int RTTI_object_field_count()
  {
    return 0;
  }
  public C_System_functions Write
  {
    set {
      write=value;
    }
    get {
      return (C_System_functions)(write);
    }
  }
  public static AL4.Ref_obj New()
  {
    C_System_functions Result=new C_System_functions();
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
  public static void Do_init_fields_simple(C_System_functions Result)
  {
  }
  //---------------------------------------
  public static void Do_init_fields_not_simple(C_System_functions Result)
  {
  }
  //---------------------------------------
  public static AL4.Ref_obj New_nofields()
  {
    C_System_functions Result=new C_System_functions();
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
  public static void init_class_C_System_functions()
  {
    NoneObj_C_System_functions=(C_System_functions)(New_nofields().Obj);
    NoneObj_C_System_functions.hard_link.Count=-1;
    NoneObj_C_System_functions.Is_NONE_object=true;
    DummyObj_C_System_functions=(C_System_functions)(New_nofields().Obj);
    NoneObj_C_System_functions.write=DummyObj_C_System_functions;
    NoneObj_C_System_functions.DO=new Noneclass_C_System_functions((C_System_functions)(NoneObj_C_System_functions));
    DummyObj_C_System_functions.DO=new Noneclass_C_System_functions((C_System_functions)(DummyObj_C_System_functions));
  }
  public override AL4.AL4_object NONE_base_obj()
  {
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance()
  {
    return NoneObj_C_System_functions.hard_link;
  }
  //---------------------------------------
  public C_System_functions()
  {
    DO=new Methods_C_System_functions(this);
  }
  public Methods_C_System_functions Do
  {
    get {
      return (Methods_C_System_functions)(this.DO);
    }
  }
  //---------------------------------------
  /// <summary>Special folder number of the per-user application data folder (settings, language files).</summary>
  public const long CSIDL_APPDATA=26;
  //----'System_functions' Get_special_dir: the folder of a CSIDL number (the numbers of
  // Environment.SpecialFolder); "" for a number this platform does not know or has no folder for.
  // On Linux the startup folder (7) is the desktop's autostart folder, ~/.config/autostart.
  public static string M_Get_special_dir(long X_Csidl)
  {
    try
    {
      if (X_Csidl==7 && RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
        return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),"autostart");
      return Environment.GetFolderPath((Environment.SpecialFolder)(int)X_Csidl);
    }
    catch (ArgumentException)
    {
      return "";
    }
  }
  //----'System_functions' Get_temp_dir: the temporary folder, ending with the path separator
  public static string M_Get_temp_dir()
  {
    return System.IO.Path.GetTempPath();
  }
  //----'System_functions' Get_working_dir
  public static string M_Get_working_dir()
  {
    return System.IO.Directory.GetCurrentDirectory();
  }
  //----'System_functions' Set_working_dir: false when the folder cannot be entered
  public static bool M_Set_working_dir(string X_Dir)
  {
    try
    {
      System.IO.Directory.SetCurrentDirectory(X_Dir);
      return true;
    }
    catch (Exception E) when (E is System.IO.IOException || E is ArgumentException || E is UnauthorizedAccessException)
    {
      return false;
    }
  }
  //----'System_functions' Absolute_path: the path resolved against the working folder
  public static string M_Absolute_path(string X_Path)
  {
    try
    {
      return System.IO.Path.GetFullPath(X_Path);
    }
    catch (Exception E) when (E is ArgumentException || E is NotSupportedException || E is System.IO.PathTooLongException)
    {
      return X_Path;
    }
  }
  //----'System_functions' Start_dir: the folder of the program, ending with the separator
  public static string M_Start_dir()
  {
    return System_functions.Start_dir();
  }
  //----'System_functions' Count_param: the number of command-line parameters, the program's own
  // name not counted; they are numbered 1..Count_param
  public static long M_Count_param()
  {
    return System_functions.Get_count_param()-1;
  }
  //----'System_functions' Parameter: parameter number X_Index (0 is the program itself)
  public static string M_Parameter(long X_Index)
  {
    return System_functions.Get_parameter((int)X_Index);
  }
  //----'System_functions' Execute_program: runs a program and waits for it to end. Flag 1 returns
  // what it wrote to its standard output; flags 8 (hidden) and 16 (wait) need nothing more, the
  // window is not shown and the call always waits. A program that cannot be started gives "".
  public static string M_Execute_program(string X_App,string X_Param,long X_Flags)
  {
    try
    {
      return System_functions.Execute_program(X_App,X_Param,(X_Flags&1)!=0);
    }
    catch (Exception E) when (E is System.ComponentModel.Win32Exception || E is InvalidOperationException)
    {
      return "";
    }
  }
  //----'System_functions' Start_program: starts a program (or opens a document) without waiting;
  // the process id, 0 when it could not be started
  public static long M_Start_program(string X_App,string X_Param)
  {
    return Start(X_App,X_Param,true,false);
  }
  //----'System_functions' Start_program_hidden: the same, with no window
  public static long M_Start_program_hidden(string X_App,string X_Param)
  {
    return Start(X_App,X_Param,false,false);
  }
  //----'System_functions' Program_run_as: the same, elevated (as administrator)
  public static long M_Program_run_as(string X_App,string X_Param)
  {
    return Start(X_App,X_Param,true,true);
  }
  [DllImport("libc")]
  static extern int access(string path,int mode);
  //----On Linux, what System_functions.Start_program and Execute_program start for a file: a .cmd or
  // .bat script runs through the shell (/bin/sh "script" params), and so does cmd.exe /c (/bin/sh -c
  // "command"); another file that is not executable (a document) goes to the desktop's opener
  // (xdg-open "file"); a program starts as it is
  public static string M_Host_program(string X_App,ref string X_Param)
  {
    if (!RuntimeInformation.IsOSPlatform(OSPlatform.Linux)) return X_App;
    if (X_App=="cmd.exe" && X_Param.StartsWith("/c "))
    {
      X_Param="-c \""+X_Param.Substring(3).Replace("\"","\\\"")+"\"";
      return "/bin/sh";
    }
    if (!System.IO.File.Exists(X_App)) return X_App;
    string Ext=System.IO.Path.GetExtension(X_App).ToLowerInvariant();
    if (Ext==".cmd" || Ext==".bat")
    {
      X_Param="\""+X_App+"\" "+X_Param;
      return "/bin/sh";
    }
    if (access(X_App,1)==0) return X_App;
    X_Param="\""+X_App+"\"";
    return "xdg-open";
  }
  static long Start(string X_App,string X_Param,bool X_Visible,bool X_Run_as)
  {
    try
    {
      return System_functions.Start_program(X_App,X_Param,X_Visible,false,X_Run_as);
    }
    catch (Exception E) when (E is System.ComponentModel.Win32Exception || E is InvalidOperationException)
    {
      return 0;
    }
  }
  //----'System_functions' Short_path: the 8.3 form of an existing path, "" on failure
  public static string M_Short_path(string X_Path)
  {
    return System_functions.Short_path(X_Path);
  }
  //----'System_functions' Play_audiofile: command 0 play (from X_Position when not negative),
  // 1 pause, 2 resume, 3 stop, 4 the playing position in ms (the length for 5), 6 the volume
  // (set to X_Position when not negative); other commands give 0
  public static double M_Play_audiofile(string X_File,long X_Command,double X_Position)
  {
    string Answer=System_functions.Play_audiofile(X_File,(int)X_Command,(long)X_Position);
    string[] Parts=Answer.Split(';');
    string Part=X_Command==5 && Parts.Length>1 ? Parts[1] : Parts[0];
    double Result;
    return double.TryParse(Part,System.Globalization.NumberStyles.Float,System.Globalization.CultureInfo.InvariantCulture,out Result) ? Result : 0;
  }
  //----'System_functions' Platform_info: the language of this build ("C#"), the operating system
  // and its description, e.g. "C# Linux Unix 6.1.0.18" or "C# Windows Microsoft Windows 10.0.19045"
  public static string M_Platform_info()
  {
    string OS=RuntimeInformation.IsOSPlatform(OSPlatform.Linux) ? "Linux"
      : RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? "macOS"
      : RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? "Windows" : "";
    return "C# "+OS+" "+RuntimeInformation.OSDescription;
  }
  public static string M_platform_info_lowered()
  {
    return M_Platform_info().ToLowerInvariant();
  }
  //----'System_functions' Windows_ver: the OS version number, e.g. "6.1.7601.65536"
  public static string M_Windows_ver()
  {
    return Environment.OSVersion.Version.ToString();
  }
  public static string M_User_name()
  {
    return Environment.UserName;
  }
  public static void M_Sleep(long X_Milliseconds)
  {
    System.Threading.Thread.Sleep((int)Math.Max(0,X_Milliseconds));
  }
  public static void M_System_beep()
  {
    Console.Beep();
  }
  //----'System_functions' System_tone_beep: a tone of X_Frequency Hz for X_Duration ms
  public static void M_System_tone_beep(long X_Frequency,long X_Duration)
  {
    if (X_Frequency>=37 && X_Frequency<=32767 && X_Duration>0)
      Console.Beep((int)X_Frequency,(int)X_Duration);
  }
}
//--------------------------------------------------
public class Methods_C_System_functions : AL4.Methods_AL4_object
{
  public C_System_functions THIS
  {
    get {
      if (This_obj == null) return C_System_functions.NoneObj_C_System_functions;
      return This_obj as  C_System_functions;
    }
  }
  public Methods_C_System_functions(C_System_functions obj_this):base()
  {
    This_obj=obj_this;
  }
  public Methods_C_System_functions():base()
  {
  }
}
//--------------------------------------------------
public class Noneclass_C_System_functions: Methods_C_System_functions
{
  public Noneclass_C_System_functions(C_System_functions obj_this): base(obj_this)
  {
  }
  //----------------------------------------
  public override void Erase()
  {
  }
}
