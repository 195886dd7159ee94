/*
 * Wraps a folder-picker control that keeps its start folder, resulting folder and title as
 * strings, and exposes them by field index to the runtime's reflection calls. Each RTTI method
 * passes indexes below the base class's field count to C_Control, then maps the remainder 0 to 3
 * onto its own fields. The count, names, info, getters and setters must all use this same order,
 * so adding a field means changing every one of them. M_New_dialog_dir builds an instance with
 * New, attaches it to a form and an alias, and only then calls CONSTRUCT.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Folder-picker dialog: starts at F_Initial_path, leaves the chosen folder in F_Path.
/// </summary>
public class C_Dialog_dir : C_Control {
public static int First_localize_item_C_Dialog_dir = 0;
public static C_Dialog_dir NoneObj_C_Dialog_dir;
public static C_Dialog_dir DummyObj_C_Dialog_dir;
public static new FixAStr DATA = new FixAStr(new string[] { "" });
public string F_Initial_path = "";
public string F_Path = "";
public string F_Title = "";
public override int RTTI_object_type() { return 93; }
public override int RTTI_object_field_count() { return base.RTTI_object_field_count()+4; }
public override string RTTI_object_field_name(int index) {
    // With, say, 20 inherited fields, index 21 gives 21-20=1 and so returns "Path". Any offset
    // above 3 falls through to the empty string.
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_field_name(index);
    switch (index-b) {
    case 0: return "Initial_path";
    case 1: return "Path";
    case 2: return "Title";
    case 3: return "DATA";
    } return ""; }
public override int RTTI_object_info_field(int index,int What) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_info_field(index,What);
    switch (index-b) {
    case 0: if (What==0) return 5; break;
    case 1: if (What==0) return 5; break;
    case 2: if (What==0) return 5; break;
    // DATA answers several What codes. A What value not listed, or any What other than 0 on the
    // three strings, falls through to the final return of 0.
    case 3: switch(What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
    } return 0; }
public override string RTTI_object_get_string(int index,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_get_string(index,Index_in_array);
    switch (index-b) {
    case 0: return F_Initial_path;
    case 1: return F_Path;
    case 2: return F_Title;
    } return ""; }
/// <summary>
/// This class has no boolean, integer or real fields of its own, so for indexes at or past the base
/// count these setters always return false.
/// </summary>
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_bool(index,Value,Index_in_array);
    switch (index-b) {
    } return false; }
public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_int(index,Value,Index_in_array);
    switch (index-b) {
    } return false; }
public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_real(index,Value,Index_in_array);
    switch (index-b) {
    } return false; }
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_string(index,Value,Index_in_array);
    // A successful set returns true. The DATA offset 3 and any larger offset cannot be set and
    // return false.
    switch (index-b) {
    case 0: F_Initial_path=Value; return true;
    case 1: F_Path=Value; return true;
    case 2: F_Title=Value; return true;
    } return false; }
public new C_Dialog_dir Write { get { return (C_Dialog_dir)write; } set { write = value; } }
public new static Ref_obj New() {
    C_Dialog_dir Result = new C_Dialog_dir();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
public static void Do_init_fields_simple(C_Dialog_dir Result) {
    C_Control.Do_init_fields_simple(Result);
    Result.F_Initial_path="";
    Result.F_Path="";
    Result.F_Title="";
}
public static void Do_init_fields_not_simple(C_Dialog_dir Result) {
    C_Control.Do_init_fields_not_simple(Result);
}
public new static Ref_obj New_nofields() {
    C_Dialog_dir Result = new C_Dialog_dir();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
/// <summary>
/// Builds a fully initialised object with New, then hands it to the owner through Owned_by and
/// returns the same hard link.
/// </summary>
public new static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
public static void init_class_C_Dialog_dir() {
    NoneObj_C_Dialog_dir = (C_Dialog_dir)New_nofields().Obj;
    NoneObj_C_Dialog_dir.hard_link.Count = -1; NoneObj_C_Dialog_dir.Is_NONE_object = true;
    DummyObj_C_Dialog_dir = (C_Dialog_dir)New_nofields().Obj;
    NoneObj_C_Dialog_dir.write = DummyObj_C_Dialog_dir;
    NoneObj_C_Dialog_dir.DO = new Noneclass_C_Dialog_dir(NoneObj_C_Dialog_dir);
    DummyObj_C_Dialog_dir.DO = new Noneclass_C_Dialog_dir(DummyObj_C_Dialog_dir); }
public override AL4_object NONE_base_obj() { return C_Control.NoneObj_C_Control; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_Dialog_dir.hard_link; }
public new Methods_C_Dialog_dir Do { get { return (Methods_C_Dialog_dir)DO; } }
public C_Dialog_dir() { DO = new Methods_C_Dialog_dir(this); }
/// <summary>A folder-picker of the form; M_Select_dir shows it.</summary>
public static Ref_obj M_New_dialog_dir(Ref_obj X_Form, string X_Alias) {
    Ref_obj R = C_Dialog_dir.NoneObj_C_Dialog_dir.hard_link;
    // R starts as the NONE link, and Object_assign_hard replaces it with the fresh object's link.
    AL4_object.Object_assign_hard(ref R, New().Obj);
    // The form is held through a weak link. The fields are written through write, which New set to
    // the object itself, and CONSTRUCT runs only after the form and alias are in place.
    AL4_object.Object_assign_weak(ref ((C_Dialog_dir)R.Obj.write).F_Form_, X_Form.Obj);
    ((C_Dialog_dir)R.Obj.write).F_Alias = X_Alias;
    ((C_Dialog_dir)R.Obj).Do.CONSTRUCT();
    return R; }
}
}
