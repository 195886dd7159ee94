/*
 * Lets generated code show the native open or save dialog described by a C_Dialog_file object.
 * M_Select_file reads that object's settings and shows the dialog owned by the form in F_Form_. On
 * OK it writes the chosen names back into the same object through Write. The object is both input
 * and output, so its earlier F_Filename also seeds the dialog's file name. Around it stands the
 * usual generated plumbing: RTTI for the static DATA entry, and NONE and dummy instances built by
 * init_class_C_AL4_file_dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Native file-dialog bridge.
/// </summary>
public class C_AL4_file_dialog : AL4_object {
public static int First_localize_item_C_AL4_file_dialog = 0;
public static C_AL4_file_dialog NoneObj_C_AL4_file_dialog;
public static C_AL4_file_dialog DummyObj_C_AL4_file_dialog;
public static new FixAStr DATA = new FixAStr(new string[] { "" });
public override int RTTI_object_type() { return 149; }
public override int RTTI_object_field_count() { return 0+1; }
public override string RTTI_object_field_name(int index) {
    int b=0;
    switch (index-b) {
    case 0: return "DATA";
    } return ""; }
public override int RTTI_object_info_field(int index,int What) {
    int b=0;
    switch (index-b) {
    // Only field index 0 is described, and What 4 reports DATA.Count.
    case 0: switch(What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
    } return 0; }
public override string RTTI_object_get_string(int index,int Index_in_array) {
    int b=0;
    switch (index-b) {
    } return ""; }
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
    int b=0;
    switch (index-b) {
    } return false; }
public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
    int b=0;
    switch (index-b) {
    } return false; }
public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
    int b=0;
    switch (index-b) {
    } return false; }
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
    int b=0;
    switch (index-b) {
    } return false; }
public new C_AL4_file_dialog Write { get { return (C_AL4_file_dialog)write; } set { write = value; } }
/// <summary>
/// Both field initializers are empty here, so New differs from New_nofields only in the hard link's
/// second argument.
/// </summary>
public new static Ref_obj New() {
    C_AL4_file_dialog Result = new C_AL4_file_dialog();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
public static void Do_init_fields_simple(C_AL4_file_dialog Result) {
}
public static void Do_init_fields_not_simple(C_AL4_file_dialog Result) {
}
public new static Ref_obj New_nofields() {
    C_AL4_file_dialog Result = new C_AL4_file_dialog();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
public new static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
public static void init_class_C_AL4_file_dialog() {
    NoneObj_C_AL4_file_dialog = (C_AL4_file_dialog)New_nofields().Obj;
    // NONE gets a count of -1 and the NONE flag; the dummy is a plain instance made the same way.
    NoneObj_C_AL4_file_dialog.hard_link.Count = -1; NoneObj_C_AL4_file_dialog.Is_NONE_object = true;
    DummyObj_C_AL4_file_dialog = (C_AL4_file_dialog)New_nofields().Obj;
    NoneObj_C_AL4_file_dialog.write = DummyObj_C_AL4_file_dialog;
    NoneObj_C_AL4_file_dialog.DO = new Noneclass_C_AL4_file_dialog(NoneObj_C_AL4_file_dialog);
    DummyObj_C_AL4_file_dialog.DO = new Noneclass_C_AL4_file_dialog(DummyObj_C_AL4_file_dialog); }
public override AL4_object NONE_base_obj() { return null; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_AL4_file_dialog.hard_link; }
public new Methods_C_AL4_file_dialog Do { get { return (Methods_C_AL4_file_dialog)DO; } }
public C_AL4_file_dialog() { DO = new Methods_C_AL4_file_dialog(this); }
/// <summary>
/// Shows the native open or save dialog for C_Dialog_file X_Dialog (title, initial folder, filter
/// "Name|*.ext|...", default extension, multi-selection); true when the user chose, and then the
/// file names are in F_Filename (several joined by line breaks).
/// </summary>
public static bool M_Select_file(Ref_obj X_Dialog) {
    // X_Dialog must hold a C_Dialog_file; any other object makes this cast throw
    // InvalidCastException.
    C_Dialog_file s = (C_Dialog_file)X_Dialog.Obj;
    FileDialog d;
    // Multi-selection exists only for open dialogs, so a save dialog always returns one name.
    if (s.F_Save_dialog) d = new SaveFileDialog(); else { OpenFileDialog o = new OpenFileDialog(); o.Multiselect = s.F_Multiselect; d = o; }
    // Either dialog kind is disposed when the block is left, whether by return or by an exception.
    using (d) {
        if (s.F_Title != "") d.Title = s.F_Title;
        if (s.F_Initial_path != "") d.InitialDirectory = s.F_Initial_path;
        // A malformed filter, such as Text with no pattern part, makes the setter throw
        // ArgumentException. The exception is dropped and the dialog keeps its default filter,
        // while Text|*.txt is accepted.
        if (s.F_Filter != "") { try { d.Filter = s.F_Filter; } catch (ArgumentException) { } }
        d.DefaultExt = s.F_Default_ext;
        // Only the name part is preset: a previous value of docs\a.txt presets a.txt, and the
        // folder comes from F_Initial_path.
        if (s.F_Filename != "") d.FileName = System.IO.Path.GetFileName(s.F_Filename);
        C_Form form = s.F_Form_.Obj as C_Form;
        IWin32Window owner = form == null ? null : C_Control.M_Native(form.F_Handle) as IWin32Window;
        // Cancelling or closing the dialog returns false and leaves F_Filename unchanged.
        if (d.ShowDialog(owner) != DialogResult.OK) return false;
        // FileNames holds full paths, joined here with CR LF; with one selection the result is
        // that single path.
        s.Write.F_Filename = string.Join("\r\n", d.FileNames);
        return true;
    }
}
}
/// <summary>Method set of C_AL4_file_dialog (reached as obj.Do.M_*).</summary>
public class Methods_C_AL4_file_dialog : Methods_AL4_object {
/// <summary>
/// THIS returns NoneObj_C_AL4_file_dialog when no object is bound.
/// </summary>
public C_AL4_file_dialog THIS { get { if (This_obj == null) return C_AL4_file_dialog.NoneObj_C_AL4_file_dialog; return (C_AL4_file_dialog)This_obj; } }
public Methods_C_AL4_file_dialog(C_AL4_file_dialog obj_this) { This_obj = obj_this; }
public Methods_C_AL4_file_dialog() { }
}
/// <summary>Method set of the NONE and dummy objects: every call does nothing and returns a neutral value.</summary>
public class Noneclass_C_AL4_file_dialog : Methods_C_AL4_file_dialog {
public Noneclass_C_AL4_file_dialog(C_AL4_file_dialog obj_this) : base(obj_this) { }
public override void Erase() { }
}
}
