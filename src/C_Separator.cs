/*
 * Defines a separator control that adds one integer field, Direction, to C_Control and exposes it
 * through the RTTI accessors after the base class's own fields. Each RTTI method first asks the
 * base for its field count b. Indexes below b go to C_Control, b is Direction and b+1 is DATA. New
 * builds the object, binds its method set and runs the base initialisers before setting Direction
 * to 0. init_class_C_Separator must run before NONE_obj_instance is used, because it creates the
 * shared NONE and dummy objects.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Separator line between groups of controls: Direction 0 is a horizontal line, 1 a vertical one.
/// </summary>
public class C_Separator : C_Control {
public static int First_localize_item_C_Separator = 0;
public static C_Separator NoneObj_C_Separator;
public static C_Separator DummyObj_C_Separator;
/// <summary>
/// Hides C_Control's DATA with this class's own one-entry table. RTTI_object_info_field reads its
/// Count for What 4 of field b+1.
/// </summary>
public static new FixAStr DATA = new FixAStr(new string[] { "" });
public long F_Direction;
public override int RTTI_object_type() { return 95; }
/// <summary>
/// Adds two to the base count, one for Direction and one for DATA, and the offset switches below
/// depend on that.
/// </summary>
public override int RTTI_object_field_count() { return base.RTTI_object_field_count()+2; }
public override string RTTI_object_field_name(int index) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_field_name(index);
    switch (index-b) {
    case 0: return "Direction";
    case 1: return "DATA";
    } return ""; }
public override int RTTI_object_info_field(int index,int What) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_info_field(index,What);
    switch (index-b) {
    // Direction answers only What 0; every other query on it returns 0.
    case 0: if (What==0) return 3; break;
    case 1: switch(What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
    } return 0; }
public override string RTTI_object_get_string(int index,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_get_string(index,Index_in_array);
    switch (index-b) {
    } return ""; }
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_bool(index,Value,Index_in_array);
    switch (index-b) {
    } return false; }
public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_int(index,Value,Index_in_array);
    switch (index-b) {
    // Stores any long without checking it, so values other than 0 and 1 are kept as given. With a
    // base of, say, 10 fields, index 10 reaches this case.
    case 0: F_Direction=Value; return true;
    } return false; }
public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_real(index,Value,Index_in_array);
    switch (index-b) {
    } return false; }
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_string(index,Value,Index_in_array);
    switch (index-b) {
    } return false; }
public new C_Separator Write { get { return (C_Separator)write; } set { write = value; } }
public new static Ref_obj New() {
    C_Separator Result = new C_Separator();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    // Binds the method set to this object before any field is initialised.
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
public static void Do_init_fields_simple(C_Separator Result) {
    // Sets the base fields first and then Direction, so C_Control's defaults are already in place
    // when this class's own field is set.
    C_Control.Do_init_fields_simple(Result);
    Result.F_Direction=0L;
}
public static void Do_init_fields_not_simple(C_Separator Result) {
    C_Control.Do_init_fields_not_simple(Result);
}
public new static Ref_obj New_nofields() {
    C_Separator Result = new C_Separator();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
public new static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
public static void init_class_C_Separator() {
    NoneObj_C_Separator = (C_Separator)New_nofields().Obj;
    NoneObj_C_Separator.hard_link.Count = -1; NoneObj_C_Separator.Is_NONE_object = true;
    DummyObj_C_Separator = (C_Separator)New_nofields().Obj;
    // Writes made through Write on the NONE object go into the dummy, so the shared NONE object's
    // fields stay as they are.
    NoneObj_C_Separator.write = DummyObj_C_Separator;
    NoneObj_C_Separator.DO = new Noneclass_C_Separator(NoneObj_C_Separator);
    DummyObj_C_Separator.DO = new Noneclass_C_Separator(DummyObj_C_Separator); }
/// <summary>
/// Links this NONE object to C_Control's NONE object, whereas classes that derive straight from
/// AL4_object return null here.
/// </summary>
public override AL4_object NONE_base_obj() { return C_Control.NoneObj_C_Control; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_Separator.hard_link; }
public new Methods_C_Separator Do { get { return (Methods_C_Separator)DO; } }
public C_Separator() { DO = new Methods_C_Separator(this); }
}
}
