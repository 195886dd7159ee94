/*
 * Defines the push button as a C_Control subclass that adds only its own DATA entry to the
 * reflected fields and otherwise reuses the control's fields and initialisation. M_New_button
 * creates a button, links it weakly to its form, sets the alias and caption and then runs
 * CONSTRUCT. The NONE button is tied to the NONE control through NONE_base_obj, and its method
 * set's Erase does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Push button: click, default and cancel button of its form, enabled state.
/// </summary>
public class C_Button : C_Control {
public static int First_localize_item_C_Button = 0;
public static C_Button NoneObj_C_Button;
public static C_Button DummyObj_C_Button;
public static new FixAStr DATA = new FixAStr(new string[] { "" });
public override int RTTI_object_type() { return 78; }
public override int RTTI_object_field_count() { return base.RTTI_object_field_count()+1; }
public override string RTTI_object_field_name(int index) {
    // Indices below the base count go to C_Control unchanged and the next index is DATA; for
    // example, if C_Control reported 12 fields, the button would report 13 and index 12 would be
    // DATA.
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_field_name(index);
    switch (index-b) {
    case 0: return "DATA";
    } return ""; }
public override int RTTI_object_info_field(int index,int What) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_info_field(index,What);
    switch (index-b) {
    // What 4 gives DATA.Count, here 1; any other index past the base falls through to 0.
    case 0: switch(What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
    } return 0; }
public override string RTTI_object_get_string(int index,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_get_string(index,Index_in_array);
    switch (index-b) {
    } return ""; }
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
    // The button adds nothing writable, so every index from the base count up returns false.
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
    switch (index-b) {
    } return false; }
public new C_Button Write { get { return (C_Button)write; } set { write = value; } }
public new static Ref_obj New() {
    C_Button Result = new C_Button();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
public static void Do_init_fields_simple(C_Button Result) {
    // Runs C_Control's initialisers so inherited fields get their defaults; C_Button adds none of
    // its own.
    C_Control.Do_init_fields_simple(Result);
}
public static void Do_init_fields_not_simple(C_Button Result) {
    C_Control.Do_init_fields_not_simple(Result);
}
public new static Ref_obj New_nofields() {
    C_Button Result = new C_Button();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
public new static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
public static void init_class_C_Button() {
    NoneObj_C_Button = (C_Button)New_nofields().Obj;
    NoneObj_C_Button.hard_link.Count = -1; NoneObj_C_Button.Is_NONE_object = true;
    DummyObj_C_Button = (C_Button)New_nofields().Obj;
    NoneObj_C_Button.write = DummyObj_C_Button;
    NoneObj_C_Button.DO = new Noneclass_C_Button(NoneObj_C_Button);
    DummyObj_C_Button.DO = new Noneclass_C_Button(DummyObj_C_Button); }
/// <summary>
/// Points the NONE button at the NONE control, whereas the classes based directly on AL4_object
/// return null here.
/// </summary>
public override AL4_object NONE_base_obj() { return C_Control.NoneObj_C_Control; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_Button.hard_link; }
public new Methods_C_Button Do { get { return (Methods_C_Button)DO; } }
public C_Button() { DO = new Methods_C_Button(this); }
/// <summary>A push button with a caption; a click reaches the form's M_click with the button as sender.</summary>
public static Ref_obj M_New_button(Ref_obj X_Form, string X_Alias, string X_Caption) {
    // R starts at the NONE button, so init_class_C_Button must have run first; Object_assign_hard
    // then swaps in the new object.
    Ref_obj R = C_Button.NoneObj_C_Button.hard_link;
    AL4_object.Object_assign_hard(ref R, New().Obj);
    // The button keeps only a weak link to its form, and the form, alias and caption are all set
    // before CONSTRUCT runs so that construction sees them.
    AL4_object.Object_assign_weak(ref ((C_Button)R.Obj.write).F_Form_, X_Form.Obj);
    ((C_Button)R.Obj.write).F_Alias = X_Alias;
    ((C_Button)R.Obj.write).F_local_caption = X_Caption;
    ((C_Button)R.Obj).Do.CONSTRUCT();
    return R; }
}
}
