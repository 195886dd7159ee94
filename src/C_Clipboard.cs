/*
 * Wraps the Windows Forms clipboard in static methods for text, and for a file list stored with a
 * four-byte "Preferred DropEffect" value that marks the files as copied or cut. The instance side
 * is the usual field-less AL4 frame: New and New_nofields, init_class_C_Clipboard for the NONE and
 * dummy objects, and Methods_C_Clipboard as the methods object. Windows Forms clipboard calls need
 * the calling thread in single-threaded apartment mode.
 */
namespace EvviTor;

using System;
using AL4;
/// <summary>
/// Clipboard text, and file lists with the copy/cut mode, over the Windows Forms clipboard.
/// </summary>
public class C_Clipboard : AL4.AL4_object
{
  public static int First_localize_item_C_Clipboard;
  //----------------------------------------
  public static C_Clipboard NoneObj_C_Clipboard;
  //----------------------------------------
  public static C_Clipboard DummyObj_C_Clipboard;
  //----------------------------------------
  public override int RTTI_object_type()
  {
    return 66;
  }
  public override int RTTI_object_field_count()
  {
    return 0;
  }
  public C_Clipboard Write
  {
    set {
      write=value;
    }
    get {
      return (C_Clipboard)(write);
    }
  }
  public static AL4.Ref_obj New()
  {
    C_Clipboard Result=new C_Clipboard();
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
  public static void Do_init_fields_simple(C_Clipboard Result)
  {
  }
  //---------------------------------------
  public static void Do_init_fields_not_simple(C_Clipboard Result)
  {
  }
  //---------------------------------------
  public static AL4.Ref_obj New_nofields()
  {
    C_Clipboard Result=new C_Clipboard();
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
  public static void init_class_C_Clipboard()
  {
    // The NONE object gets a hard-link count of -1 and its flag. Its write leads to the dummy, and
    // both get a Noneclass_C_Clipboard whose Erase does nothing.
    NoneObj_C_Clipboard=(C_Clipboard)(New_nofields().Obj);
    NoneObj_C_Clipboard.hard_link.Count=-1;
    NoneObj_C_Clipboard.Is_NONE_object=true;
    DummyObj_C_Clipboard=(C_Clipboard)(New_nofields().Obj);
    NoneObj_C_Clipboard.write=DummyObj_C_Clipboard;
    NoneObj_C_Clipboard.DO=new Noneclass_C_Clipboard((C_Clipboard)(NoneObj_C_Clipboard));
    DummyObj_C_Clipboard.DO=new Noneclass_C_Clipboard((C_Clipboard)(DummyObj_C_Clipboard));
  }
  public override AL4.AL4_object NONE_base_obj()
  {
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance()
  {
    return NoneObj_C_Clipboard.hard_link;
  }
  //---------------------------------------
  public C_Clipboard()
  {
    DO=new Methods_C_Clipboard(this);
  }
  public Methods_C_Clipboard Do
  {
    get {
      return (Methods_C_Clipboard)(this.DO);
    }
  }
  //---------------------------------------
  // "Preferred DropEffect" tells a paste whether the files were copied or cut (DROPEFFECT_MOVE).
  const string Drop_effect_format="Preferred DropEffect";
  /// <summary>
  /// A copy is written as COPY|LINK = 5 and a cut as MOVE = 2. M_Files_from_clipboard tests only
  /// the MOVE bit.
  /// </summary>
  const int DROPEFFECT_COPY=1;
  const int DROPEFFECT_MOVE=2;
  const int DROPEFFECT_LINK=4;
  //----'Clipboard' Text_to_clipboard: puts the text on the clipboard; "" empties it
  public static void M_Text_to_clipboard(string X_Text)
  {
    // Clipboard.SetText throws on null or empty text, so those cases clear the clipboard instead.
    if (string.IsNullOrEmpty(X_Text)) System.Windows.Forms.Clipboard.Clear();
    else System.Windows.Forms.Clipboard.SetText(X_Text);
  }
  //----'Clipboard' Text_from_clipboard: "" when the clipboard holds no text
  public static string M_Text_from_clipboard()
  {
    return System.Windows.Forms.Clipboard.ContainsText() ? System.Windows.Forms.Clipboard.GetText() : "";
  }
  //----'Clipboard' Clipboard_has_files
  public static bool M_Clipboard_has_files()
  {
    // Mono's X11 clipboard tells of a file list it doesn't give when another program put text there.
    System.Collections.Specialized.StringCollection Paths=System.Windows.Forms.Clipboard.GetFileDropList();
    return Paths!=null && Paths.Count>0;
  }
  //----'Clipboard' Files_to_clipboard: puts the full paths on the clipboard as a file list, to be
  // copied (X_Mode 0) or moved (X_Mode 1) by the paste
  public static void M_Files_to_clipboard(AL4.ArrayStr X_Files,long X_Mode)
  {
    // Paths go in exactly as given, with no existence check and no conversion to full paths.
    System.Collections.Specialized.StringCollection Paths=new System.Collections.Specialized.StringCollection();
    for (int i=0;i<X_Files.Count;i++) Paths.Add(X_Files.get_str(i));
    System.Windows.Forms.DataObject Data=new System.Windows.Forms.DataObject();
    Data.SetFileDropList(Paths);
    // Only X_Mode 1 means a cut. Every other value, 0 or 2 alike, writes 5.
    int Effect=X_Mode==1 ? DROPEFFECT_MOVE : DROPEFFECT_COPY|DROPEFFECT_LINK;
    // BitConverter.GetBytes writes the four bytes in the machine's byte order, and the
    // MemoryStream carries them under the drop-effect format name.
    Data.SetData(Drop_effect_format,new System.IO.MemoryStream(BitConverter.GetBytes(Effect)));
    // The second argument true keeps the data on the clipboard after the program exits.
    System.Windows.Forms.Clipboard.SetDataObject(Data,true);
  }
  //----'Clipboard' Files_from_clipboard: adds the clipboard's file paths to X_Files; 1 when they
  // were cut (to be moved), 0 when copied
  public static byte M_Files_from_clipboard(AL4.ArrayStr X_Files)
  {
    // Returns 0 with X_Files untouched when there are no files. Otherwise the paths are appended
    // to whatever X_Files already holds.
    if (!M_Clipboard_has_files()) return 0;
    foreach (string P in System.Windows.Forms.Clipboard.GetFileDropList()) X_Files.Add(P);
    System.IO.Stream Effect=System.Windows.Forms.Clipboard.GetData(Drop_effect_format) as System.IO.Stream;
    // With no drop-effect data the files stay added and the mode is reported as 0, a copy.
    if (Effect==null) return 0;
    byte[] Bytes=new byte[4];
    // Rewinds before reading. If the stream holds fewer than four bytes, the missing ones stay 0.
    Effect.Position=0;
    Effect.Read(Bytes,0,4);
    // Only bit 2 decides: a stored 2 gives 1, 5 gives 0, and 7 gives 1.
    return (byte)((BitConverter.ToInt32(Bytes,0)&DROPEFFECT_MOVE)!=0 ? 1 : 0);
  }
}
//--------------------------------------------------
public class Methods_C_Clipboard : AL4.Methods_AL4_object
{
  public C_Clipboard THIS
  {
    get {
      // Gives the NONE clipboard when no object is attached. The as-cast gives null when This_obj
      // is of another class.
      if (This_obj == null) return C_Clipboard.NoneObj_C_Clipboard;
      return This_obj as  C_Clipboard;
    }
  }
  public Methods_C_Clipboard(C_Clipboard obj_this):base()
  {
    This_obj=obj_this;
  }
  public Methods_C_Clipboard():base()
  {
  }
}
//--------------------------------------------------
public class Noneclass_C_Clipboard: Methods_C_Clipboard
{
  public Noneclass_C_Clipboard(C_Clipboard obj_this): base(obj_this)
  {
  }
  //----------------------------------------
  public override void Erase()
  {
  }
}
