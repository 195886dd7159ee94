/*
 * Defines a static text label layered on C_Control, with the same creation, NONE and RTTI plumbing
 * as the other AL4 objects. Every RTTI override first asks C_Control for its field count and
 * forwards lower indices to it, so the label's own DATA entry always sits just past the inherited
 * fields. M_New_label is the entry point that builds a working label: it creates the object, binds
 * it to its form, stores the caption, runs CONSTRUCT and then sets the text. NONE and dummy labels
 * use Noneclass_C_Label, whose overrides make every control call inert.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Static text control; its native label is made by C_AL4_form.M_Create_label.
/// </summary>
public class C_Label : C_Control {
public static int First_localize_item_C_Label = 0;
public static C_Label NoneObj_C_Label;
public static C_Label DummyObj_C_Label;
public static new FixAStr DATA = new FixAStr(new string[] { "" });
public override int RTTI_object_type() { return 77; }
public override int RTTI_object_field_count() { return base.RTTI_object_field_count()+1; }
public override string RTTI_object_field_name(int index) {
    // If C_Control reports b fields, the base answers indices 0 to b-1 and index b is DATA. With b
    // of 4, index 4 names DATA and index 5 gives "".
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_field_name(index);
    switch (index-b) {
    case 0: return "DATA";
    } return ""; }
public override int RTTI_object_info_field(int index,int What) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_info_field(index,What);
    switch (index-b) {
    // DATA reports 5, 1, 1, 1 and DATA.Count for What 0 to 4. Any other What, or an index past
    // DATA, returns 0.
    case 0: switch(What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
    } return 0; }
public override string RTTI_object_get_string(int index,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_get_string(index,Index_in_array);
    switch (index-b) {
    } return ""; }
/// <summary>
/// The label adds no settable field, so every setter returns false past the base range.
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
    switch (index-b) {
    } return false; }
public new C_Label Write { get { return (C_Label)write; } set { write = value; } }
public new static Ref_obj New() {
    C_Label Result = new C_Label();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    // Both field helpers only forward to C_Control, so a new label carries the control's default
    // field values and adds none of its own.
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
public static void Do_init_fields_simple(C_Label Result) {
    C_Control.Do_init_fields_simple(Result);
}
public static void Do_init_fields_not_simple(C_Label Result) {
    C_Control.Do_init_fields_not_simple(Result);
}
public new static Ref_obj New_nofields() {
    C_Label Result = new C_Label();
    // Matches the other classes: New_nofields passes 2 for the hard link where New passes 0, and
    // it skips the field initializers.
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
public new static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
public static void init_class_C_Label() {
    NoneObj_C_Label = (C_Label)New_nofields().Obj;
    NoneObj_C_Label.hard_link.Count = -1; NoneObj_C_Label.Is_NONE_object = true;
    DummyObj_C_Label = (C_Label)New_nofields().Obj;
    NoneObj_C_Label.write = DummyObj_C_Label;
    NoneObj_C_Label.DO = new Noneclass_C_Label(NoneObj_C_Label);
    DummyObj_C_Label.DO = new Noneclass_C_Label(DummyObj_C_Label); }
/// <summary>
/// Returning C_Control's NONE object links the label's NONE into the base class's NONE chain.
/// </summary>
public override AL4_object NONE_base_obj() { return C_Control.NoneObj_C_Control; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_Label.hard_link; }
public new Methods_C_Label Do { get { return (Methods_C_Label)DO; } }
public C_Label() { DO = new Methods_C_Label(this); }
/// <summary>A label with a text and no alias; the caller takes over one hard count.</summary>
public static Ref_obj M_New_label(Ref_obj X_Form, string X_Text) {
    Ref_obj R = C_Label.NoneObj_C_Label.hard_link;
    AL4_object.Object_assign_hard(ref R, New().Obj);
    // Fields are written through write, which for a new object is the object itself. The form is
    // assigned by the weak path, not the hard one. The caption is stored before CONSTRUCT runs,
    // and M_Set_text follows CONSTRUCT.
    AL4_object.Object_assign_weak(ref ((C_Label)R.Obj.write).F_Form_, X_Form.Obj);
    ((C_Label)R.Obj.write).F_local_caption = X_Text;
    ((C_Label)R.Obj).Do.CONSTRUCT();
    ((C_Label)R.Obj).Do.M_Set_text(X_Text);
    return R; }
}
/// <summary>Method set of the NONE and dummy labels: every call does nothing.</summary>
public class Noneclass_C_Label : Methods_C_Label {
public Noneclass_C_Label(C_Label obj_this) : base(obj_this) { }
public override void Erase() { }
public override void CONSTRUCT() { }
public override void M_create_control() { }
public override void M_Set_text(string X_T) { }
/// <summary>
/// A NONE or dummy label reports empty text, and all its other calls do nothing.
/// </summary>
public override string M_Get_text() { return ""; }
}
}
