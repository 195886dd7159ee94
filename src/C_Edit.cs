/*
 * Describes a single-line edit box with a read-only flag and a kind string, and makes both
 * reachable by index through the runtime's reflection methods, after the inherited C_Control
 * fields. Three factory methods build one with New, tie it weakly to a form under an alias,
 * optionally set the flag or the kind, and finish with CONSTRUCT. init_class_C_Edit makes the NONE
 * and dummy instances, which share the empty method holder whose Erase does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Single-line edit box: normal, read-only, or limited to a kind of text ("N" = digits).
/// </summary>
public class C_Edit : C_Control {
public static int First_localize_item_C_Edit = 0;
public static C_Edit NoneObj_C_Edit;
public static C_Edit DummyObj_C_Edit;
public static new FixAStr DATA = new FixAStr(new string[] { "" });
public bool F_Read_only;
public string F_Kind = "";
public override int RTTI_object_type() { return 80; }
public override int RTTI_object_field_count() { return base.RTTI_object_field_count()+3; }
public override string RTTI_object_field_name(int index) {
    // The class's own fields start right after the inherited ones. With 20 inherited fields, index
    // 20 is Read_only, 21 is Kind and 22 is DATA, and index 23 or higher gives the empty string.
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_field_name(index);
    switch (index-b) {
    case 0: return "Read_only";
    case 1: return "Kind";
    case 2: return "DATA";
    } return ""; }
public override int RTTI_object_info_field(int index,int What) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_info_field(index,What);
    switch (index-b) {
    // Read_only and Kind report different type codes for What 0. Any other What value on them
    // falls through to 0.
    case 0: if (What==0) return 179; break;
    case 1: if (What==0) return 5; break;
    case 2: switch(What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
    } return 0; }
public override string RTTI_object_get_string(int index,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_get_string(index,Index_in_array);
    // Only Kind has a string value here. Asking for Read_only or DATA gives the empty string, not
    // a converted value.
    switch (index-b) {
    case 1: return F_Kind;
    } return ""; }
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_bool(index,Value,Index_in_array);
    // Read_only is the only field of this class that this setter accepts. Kind or DATA passed as a
    // boolean return false and change nothing.
    switch (index-b) {
    case 0: F_Read_only=Value; return true;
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
    // Kind is stored as given, with no check of its contents. Read_only and DATA cannot be set as
    // strings and return false.
    switch (index-b) {
    case 1: F_Kind=Value; return true;
    } return false; }
public new C_Edit Write { get { return (C_Edit)write; } set { write = value; } }
public new static Ref_obj New() {
    C_Edit Result = new C_Edit();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
/// <summary>
/// New_nofields skips these assignments, so NONE and dummy edits keep only the declared field
/// defaults.
/// </summary>
public static void Do_init_fields_simple(C_Edit Result) {
    C_Control.Do_init_fields_simple(Result);
    Result.F_Read_only=false;
    Result.F_Kind="";
}
public static void Do_init_fields_not_simple(C_Edit Result) {
    C_Control.Do_init_fields_not_simple(Result);
}
public new static Ref_obj New_nofields() {
    C_Edit Result = new C_Edit();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
public new static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
public static void init_class_C_Edit() {
    NoneObj_C_Edit = (C_Edit)New_nofields().Obj;
    NoneObj_C_Edit.hard_link.Count = -1; NoneObj_C_Edit.Is_NONE_object = true;
    DummyObj_C_Edit = (C_Edit)New_nofields().Obj;
    NoneObj_C_Edit.write = DummyObj_C_Edit;
    NoneObj_C_Edit.DO = new Noneclass_C_Edit(NoneObj_C_Edit);
    DummyObj_C_Edit.DO = new Noneclass_C_Edit(DummyObj_C_Edit); }
public override AL4_object NONE_base_obj() { return C_Control.NoneObj_C_Control; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_Edit.hard_link; }
public new Methods_C_Edit Do { get { return (Methods_C_Edit)DO; } }
public C_Edit() { DO = new Methods_C_Edit(this); }
/// <summary>An editable single-line box; a change of its text reaches the form's M_value_change.</summary>
public static Ref_obj M_New_edit(Ref_obj X_Form, string X_Alias) {
    // R begins as the NONE edit's link, and Object_assign_hard then swaps in the new object. This
    // reads NoneObj_C_Edit, so init_class_C_Edit must already have run.
    Ref_obj R = C_Edit.NoneObj_C_Edit.hard_link;
    AL4_object.Object_assign_hard(ref R, New().Obj);
    AL4_object.Object_assign_weak(ref ((C_Edit)R.Obj.write).F_Form_, X_Form.Obj);
    ((C_Edit)R.Obj.write).F_Alias = X_Alias;
    ((C_Edit)R.Obj).Do.CONSTRUCT();
    return R; }
/// <summary>A single-line box the user can select in but not change.</summary>
public static Ref_obj M_New_read_only_edit(Ref_obj X_Form, string X_Alias) {
    Ref_obj R = C_Edit.NoneObj_C_Edit.hard_link;
    AL4_object.Object_assign_hard(ref R, New().Obj);
    // The form link, the alias and the read-only flag are all set through write before CONSTRUCT,
    // so they are in place when it runs.
    AL4_object.Object_assign_weak(ref ((C_Edit)R.Obj.write).F_Form_, X_Form.Obj);
    ((C_Edit)R.Obj.write).F_Alias = X_Alias;
    ((C_Edit)R.Obj.write).F_Read_only = true;
    ((C_Edit)R.Obj).Do.CONSTRUCT();
    return R; }
/// <summary>A single-line box for a kind of text: "N" takes digits only, "" any text.</summary>
public static Ref_obj M_New_text_edit(Ref_obj X_Form, string X_Alias, string X_Kind) {
    Ref_obj R = C_Edit.NoneObj_C_Edit.hard_link;
    AL4_object.Object_assign_hard(ref R, New().Obj);
    // X_Kind is copied in without any check before CONSTRUCT, so the constructed control sees
    // exactly the string the caller passed.
    AL4_object.Object_assign_weak(ref ((C_Edit)R.Obj.write).F_Form_, X_Form.Obj);
    ((C_Edit)R.Obj.write).F_Alias = X_Alias;
    ((C_Edit)R.Obj.write).F_Kind = X_Kind;
    ((C_Edit)R.Obj).Do.CONSTRUCT();
    return R; }
}
}
