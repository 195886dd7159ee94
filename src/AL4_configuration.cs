namespace EvviTor;

using System;
using System.Collections.Generic;
using Microsoft.Win32;

/// <summary>
/// The settings store behind C_Config (Additional.cs), over the registry: area 0 (USER) is
/// HKEY_CURRENT_USER, area 1 (MACHINE) HKEY_LOCAL_MACHINE; a config of application X and path P
/// is the key Software\X\P. A value name may hold a backslash path ("FORM\Left"): the part before
/// the last backslash is a sub-key of the config's key. Under Mono the registry is kept in files
/// under ~/.mono/registry.
/// </summary>
public class AL4_configuration
{
  /// <summary>Open configs; a C_Config holds its index. Released slots are null and reused.</summary>
  public static List<AL4_configuration> All_configs=new List<AL4_configuration>();
  //----------------------------------------
  RegistryKey Root;
  string Key_path;
  bool Writable;
  //----------------------------------------
  /// <summary>
  /// Opens a config and returns its handle. A writable config that may be created gets its key at
  /// once; a read-only one over a missing key reads as empty.
  /// </summary>
  public static long Create_new_configure(byte X_Area,string X_Path,string X_Name,bool X_Write,bool X_Can_create)
  {
    AL4_configuration C=new AL4_configuration();
    C.Root=X_Area==1 ? Registry.LocalMachine : Registry.CurrentUser;
    C.Key_path="Software\\"+X_Name+("".Equals(X_Path) ? "" : "\\"+X_Path.Trim('\\'));
    C.Writable=X_Write && X_Can_create;
    if (C.Writable)
    {
      using (RegistryKey K=C.Root.CreateSubKey(C.Key_path))
      {
      }
    }
    lock (All_configs)
    {
      int Free=All_configs.IndexOf(null);
      if (Free>=0)
      {
        All_configs[Free]=C;
        return Free;
      }
      All_configs.Add(C);
      return All_configs.Count-1;
    }
  }
  //----------------------------------------
  static AL4_configuration Get(int X_Handle)
  {
    lock (All_configs)
    {
      return X_Handle>=0 && X_Handle<All_configs.Count ? All_configs[X_Handle] : null;
    }
  }
  //----------------------------------------
  // The key holding value X_Name (its sub-key path split off into X_Value_name); null when it does
  // not exist, or when it would have to be written and this config is read-only.
  static RegistryKey Open(int X_Handle,string X_Name,bool X_For_write,out string X_Value_name)
  {
    AL4_configuration C=Get(X_Handle);
    X_Value_name=X_Name;
    if (C==null || (X_For_write && !C.Writable)) return null;
    string Path=C.Key_path;
    int Last=X_Name.LastIndexOf('\\');
    if (Last>=0)
    {
      Path+="\\"+X_Name.Substring(0,Last).Trim('\\');
      X_Value_name=X_Name.Substring(Last+1);
    }
    return X_For_write ? C.Root.CreateSubKey(Path) : C.Root.OpenSubKey(Path,false);
  }
  //----------------------------------------
  static object Read(int X_Handle,string X_Name)
  {
    string Value_name;
    using (RegistryKey K=Open(X_Handle,X_Name,false,out Value_name))
    {
      return K==null ? null : K.GetValue(Value_name);
    }
  }
  //----------------------------------------
  static void Store(int X_Handle,string X_Name,object X_Value,RegistryValueKind X_Kind)
  {
    string Value_name;
    using (RegistryKey K=Open(X_Handle,X_Name,true,out Value_name))
    {
      if (K!=null) K.SetValue(Value_name,X_Value,X_Kind);
    }
  }
  //----------------------------------------
  /// <summary>Sets (X_Set) or reads a text value; a missing value reads as "".</summary>
  public static string Value_string(int X_Handle,string X_Name,string X_New,bool X_Set)
  {
    if (X_Set)
    {
      Store(X_Handle,X_Name,X_New ?? "",RegistryValueKind.String);
      return X_New;
    }
    object V=Read(X_Handle,X_Name);
    return V==null ? "" : Convert.ToString(V,System.Globalization.CultureInfo.InvariantCulture);
  }
  //----------------------------------------
  /// <summary>Sets or reads an integer value; a missing or non-numeric value reads as 0.</summary>
  public static long Value_integer(int X_Handle,string X_Name,int X_New,bool X_Set)
  {
    if (X_Set)
    {
      Store(X_Handle,X_Name,X_New,RegistryValueKind.DWord);
      return X_New;
    }
    object V=Read(X_Handle,X_Name);
    if (V is int) return (int)V;
    if (V is long) return (long)V;
    long Result;
    return V is string && long.TryParse((string)V,out Result) ? Result : 0;
  }
  //----------------------------------------
  /// <summary>Sets or reads a flag, stored as the integer 0 or 1.</summary>
  public static bool Value_boolean(int X_Handle,string X_Name,bool X_New,bool X_Set)
  {
    if (X_Set)
    {
      Store(X_Handle,X_Name,X_New ? 1 : 0,RegistryValueKind.DWord);
      return X_New;
    }
    object V=Read(X_Handle,X_Name);
    return V is string ? "1".Equals(V) || "true".Equals(((string)V).ToLowerInvariant()) : Value_integer(X_Handle,X_Name,0,false)!=0;
  }
  //----------------------------------------
  /// <summary>A binary value as text, one character per byte; a text value as it is.</summary>
  public static string Binary_get(int X_Handle,string X_Name)
  {
    object V=Read(X_Handle,X_Name);
    byte[] Bytes=V as byte[];
    if (Bytes==null) return V==null ? "" : Convert.ToString(V,System.Globalization.CultureInfo.InvariantCulture);
    char[] Chars=new char[Bytes.Length];
    for (int i=0;i<Bytes.Length;i++) Chars[i]=(char)Bytes[i];
    return new string(Chars);
  }
  //----------------------------------------
  public static bool Value_present(int X_Handle,string X_Name)
  {
    return Read(X_Handle,X_Name)!=null;
  }
  //----------------------------------------
  /// <summary>Adds the names of the values of the config's own key to X_List.</summary>
  public static void Values_list(int X_Handle,AL4.ArrayStr X_List)
  {
    string Value_name;
    using (RegistryKey K=Open(X_Handle,"",false,out Value_name))
    {
      if (K!=null) foreach (string N in K.GetValueNames()) X_List.Add(N);
    }
  }
  //----------------------------------------
  public static void Value_delete(int X_Handle,string X_Name)
  {
    string Value_name;
    using (RegistryKey K=Open(X_Handle,X_Name,true,out Value_name))
    {
      if (K!=null) K.DeleteValue(Value_name,false);
    }
  }
  //----------------------------------------
  /// <summary>Adds the names of the sub-keys of the config's key to X_List.</summary>
  public static void Subkeys_list(int X_Handle,AL4.ArrayStr X_List)
  {
    string Value_name;
    using (RegistryKey K=Open(X_Handle,"",false,out Value_name))
    {
      if (K!=null) foreach (string N in K.GetSubKeyNames()) X_List.Add(N);
    }
  }
  //----------------------------------------
  /// <summary>Deletes a sub-key (a backslash path below the config's key) with all it holds.</summary>
  public static void Subkey_delete(int X_Handle,string X_Name)
  {
    string Value_name;
    using (RegistryKey K=Open(X_Handle,"",true,out Value_name))
    {
      if (K!=null) K.DeleteSubKeyTree(X_Name.Trim('\\'),false);
    }
  }
}
