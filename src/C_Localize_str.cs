namespace EvviTor;

using System;
using AL4;
/// <summary>
/// UI string translation: language files over the built-in table AL4_system.Localize_str
/// (src/AL4/Localize_table.cs).
/// </summary>
public class C_Localize_str : AL4.AL4_object
{
  public static int First_localize_item_C_Localize_str;
  //----------------------------------------
  public static C_Localize_str NoneObj_C_Localize_str;
  //----------------------------------------
  public static C_Localize_str DummyObj_C_Localize_str;
  //----------------------------------------
  public override int RTTI_object_type()
  {
    return 9;
  }
  public override int RTTI_object_field_count()
  {
    return 0;
  }
  public C_Localize_str Write
  {
    set {
      write=value;
    }
    get {
      return (C_Localize_str)(write);
    }
  }
  public static AL4.Ref_obj New()
  {
    C_Localize_str Result=new C_Localize_str();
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
  public static void Do_init_fields_simple(C_Localize_str Result)
  {
  }
  //---------------------------------------
  public static void Do_init_fields_not_simple(C_Localize_str Result)
  {
  }
  //---------------------------------------
  public static AL4.Ref_obj New_nofields()
  {
    C_Localize_str Result=new C_Localize_str();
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
  public static void init_class_C_Localize_str()
  {
    NoneObj_C_Localize_str=(C_Localize_str)(New_nofields().Obj);
    NoneObj_C_Localize_str.hard_link.Count=-1;
    NoneObj_C_Localize_str.Is_NONE_object=true;
    DummyObj_C_Localize_str=(C_Localize_str)(New_nofields().Obj);
    NoneObj_C_Localize_str.write=DummyObj_C_Localize_str;
    NoneObj_C_Localize_str.DO=new Noneclass_C_Localize_str((C_Localize_str)(NoneObj_C_Localize_str));
    DummyObj_C_Localize_str.DO=new Noneclass_C_Localize_str((C_Localize_str)(DummyObj_C_Localize_str));
  }
  public override AL4.AL4_object NONE_base_obj()
  {
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance()
  {
    return NoneObj_C_Localize_str.hard_link;
  }
  //---------------------------------------
  public C_Localize_str()
  {
    DO=new Methods_C_Localize_str(this);
  }
  public Methods_C_Localize_str Do
  {
    get {
      return (Methods_C_Localize_str)(this.DO);
    }
  }
  //---------------------------------------
  // The folder of the language files, ending with the separator.
  static string Directory_lang="";
  // The built-in strings as the program was built, kept before the first language is loaded over
  // AL4_system.Localize_str, so that any language (English too) can be loaded again later.
  static System.Collections.Generic.List<string> Untranslated;
  //---------------------------------------
  static System.Collections.Generic.List<string> Built_in()
  {
    if (Untranslated==null) Untranslated=new System.Collections.Generic.List<string>(AL4_system.Localize_str);
    return Untranslated;
  }
  //----'Localize_str' Set_directory_lang: where the language files are written and read
  public static void M_Set_directory_lang(string X_Dir)
  {
    Directory_lang=X_Dir;
  }
  //----'Localize_str' Save_untranslated: writes the built-in strings as the language file of
  // X_Lang ("<X_Name>_<X_Lang>.lng": one string a line, in the order of the table, UTF-8), the
  // file a translator starts from
  public static void M_Save_untranslated(string X_Lang,string X_Name)
  {
    System.IO.File.WriteAllLines(Directory_lang+X_Name+"_"+X_Lang+".lng",Built_in(),new System.Text.UTF8Encoding(false));
  }
  //----'Localize_str' Localize: loads the language file of X_Lang over the built-in strings; a
  // line the file lacks keeps the built-in string. X_Name picks "<X_Name>_<X_Lang>.lng"; with ""
  // any "*_<X_Lang>.lng" (or "<X_Lang>.lng") is taken. X_At_start is true for the load at
  // program start and false for a switch in a running window; both load the same way.
  // False when no such file exists; the strings then stay as they were.
  public static bool M_Localize(string X_Lang,string X_Name,bool X_At_start)
  {
    string File_name=Directory_lang+X_Name+"_"+X_Lang+".lng";
    if ("".Equals(X_Name))
    {
      File_name=Directory_lang+X_Lang+".lng";
      if (!System.IO.File.Exists(File_name) && System.IO.Directory.Exists(Directory_lang))
        foreach (string F in System.IO.Directory.GetFiles(Directory_lang,"*_"+X_Lang+".lng"))
        {
          File_name=F;
          break;
        }
    }
    if (!System.IO.File.Exists(File_name)) return false;
    string[] Lines=System.IO.File.ReadAllLines(File_name,System.Text.Encoding.UTF8);
    System.Collections.Generic.List<string> Table=Built_in();
    lock (AL4_system.Localize_str)
    {
      for (int i=0;i<Table.Count && i<AL4_system.Localize_str.Count;i++)
        AL4_system.Localize_str[i]=i<Lines.Length ? Lines[i] : Table[i];
    }
    return true;
  }
}
//--------------------------------------------------
public class Methods_C_Localize_str : AL4.Methods_AL4_object
{
  public C_Localize_str THIS
  {
    get {
      if (This_obj == null) return C_Localize_str.NoneObj_C_Localize_str;
      return This_obj as  C_Localize_str;
    }
  }
  public Methods_C_Localize_str(C_Localize_str obj_this):base()
  {
    This_obj=obj_this;
  }
  public Methods_C_Localize_str():base()
  {
  }
}
//--------------------------------------------------
public class Noneclass_C_Localize_str: Methods_C_Localize_str
{
  public Noneclass_C_Localize_str(C_Localize_str obj_this): base(obj_this)
  {
  }
  //----------------------------------------
  public override void Erase()
  {
  }
}
