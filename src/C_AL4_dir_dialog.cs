/*
 * Lets generated code show the native folder picker. M_Select_dir creates a FolderBrowserDialog
 * and applies the start folder and title. It takes the owner window from the form's native handle
 * through C_Control.M_Native and returns the chosen path. The rest is the shared plumbing of a
 * generated class with no fields, whose NONE and dummy instances init_class_C_AL4_dir_dialog must
 * create before THIS or NONE_obj_instance is used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Native folder-dialog bridge.
/// </summary>
public class C_AL4_dir_dialog : AL4_object {
public static int First_localize_item_C_AL4_dir_dialog = 0;
public static C_AL4_dir_dialog NoneObj_C_AL4_dir_dialog;
public static C_AL4_dir_dialog DummyObj_C_AL4_dir_dialog;
public static new FixAStr DATA = new FixAStr(new string[] { "" });
public override int RTTI_object_type() { return 150; }
public override int RTTI_object_field_count() { return 0+1; }
public override string RTTI_object_field_name(int index) {
    int b=0;
    switch (index-b) {
    case 0: return "DATA";
    } return ""; }
public override int RTTI_object_info_field(int index,int What) {
    int b=0;
    switch (index-b) {
    // Field 0 is DATA, and What 4 returns its element count; any other index gives 0.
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
public new C_AL4_dir_dialog Write { get { return (C_AL4_dir_dialog)write; } set { write = value; } }
/// <summary>
/// New returns the hard link for the caller to hold, while the object's Do set points back through
/// the weak link.
/// </summary>
public new static Ref_obj New() {
    C_AL4_dir_dialog Result = new C_AL4_dir_dialog();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
public static void Do_init_fields_simple(C_AL4_dir_dialog Result) {
}
public static void Do_init_fields_not_simple(C_AL4_dir_dialog Result) {
}
public new static Ref_obj New_nofields() {
    C_AL4_dir_dialog Result = new C_AL4_dir_dialog();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
/// <summary>
/// The new object is created with its fields initialized and then handed to owner through Owned_by.
/// </summary>
public new static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
public static void init_class_C_AL4_dir_dialog() {
    NoneObj_C_AL4_dir_dialog = (C_AL4_dir_dialog)New_nofields().Obj;
    NoneObj_C_AL4_dir_dialog.hard_link.Count = -1; NoneObj_C_AL4_dir_dialog.Is_NONE_object = true;
    DummyObj_C_AL4_dir_dialog = (C_AL4_dir_dialog)New_nofields().Obj;
    // Writes made through the NONE object are redirected to the dummy, so they never modify NONE
    // itself.
    NoneObj_C_AL4_dir_dialog.write = DummyObj_C_AL4_dir_dialog;
    NoneObj_C_AL4_dir_dialog.DO = new Noneclass_C_AL4_dir_dialog(NoneObj_C_AL4_dir_dialog);
    DummyObj_C_AL4_dir_dialog.DO = new Noneclass_C_AL4_dir_dialog(DummyObj_C_AL4_dir_dialog); }
public override AL4_object NONE_base_obj() { return null; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_AL4_dir_dialog.hard_link; }
public new Methods_C_AL4_dir_dialog Do { get { return (Methods_C_AL4_dir_dialog)DO; } }
public C_AL4_dir_dialog() { DO = new Methods_C_AL4_dir_dialog(this); }
/// <summary>
/// Shows the native folder picker over the form X_Form, starting at X_Initial; the chosen folder, or ""
/// when the user cancelled.
/// </summary>
public static string M_Select_dir(Ref_obj X_Form, string X_Initial, string X_Title) {
    // The using block disposes the dialog on every return path, including when ShowDialog throws.
    using (FolderBrowserDialog d = new FolderBrowserDialog()) {
        // A start folder that is empty or does not exist is ignored, and the dialog opens at its
        // own default.
        if (X_Initial != "" && System.IO.Directory.Exists(X_Initial)) d.SelectedPath = X_Initial;
        if (X_Title != "") d.Description = X_Title;
        // When X_Form does not hold a C_Form, the cast gives null and the dialog is shown without
        // an owner.
        C_Form form = X_Form.Obj as C_Form;
        // C_Control.M_Native maps the form's F_Handle to its native object; if that object is not
        // an IWin32Window, the owner is null too.
        IWin32Window owner = form == null ? null : C_Control.M_Native(form.F_Handle) as IWin32Window;
        // ShowDialog blocks until the picker closes. Any result other than OK, such as Cancel,
        // returns the empty string.
        return d.ShowDialog(owner) == DialogResult.OK ? d.SelectedPath : "";
    }
}
}
/// <summary>Method set of C_AL4_dir_dialog (reached as obj.Do.M_*).</summary>
public class Methods_C_AL4_dir_dialog : Methods_AL4_object {
/// <summary>
/// THIS falls back to the NONE object when This_obj is null.
/// </summary>
public C_AL4_dir_dialog THIS { get { if (This_obj == null) return C_AL4_dir_dialog.NoneObj_C_AL4_dir_dialog; return (C_AL4_dir_dialog)This_obj; } }
public Methods_C_AL4_dir_dialog(C_AL4_dir_dialog obj_this) { This_obj = obj_this; }
public Methods_C_AL4_dir_dialog() { }
}
/// <summary>Method set of the NONE and dummy objects: every call does nothing and returns a neutral value.</summary>
public class Noneclass_C_AL4_dir_dialog : Methods_C_AL4_dir_dialog {
public Noneclass_C_AL4_dir_dialog(C_AL4_dir_dialog obj_this) : base(obj_this) { }
/// <summary>
/// Erasing the NONE or dummy object is ignored.
/// </summary>
public override void Erase() { }
}
}
