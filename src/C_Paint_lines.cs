/*
 * Defines an owner-drawn control that adds line height, line count, current line and caret offset
 * to C_Paintbox and exposes them through an index-based field table. Every RTTI method subtracts
 * the base class field count, passes lower indexes to C_Paintbox and switches on the remainder, so
 * the four F_ fields and DATA follow the inherited entries in a fixed order. New builds the links
 * and the method object, then initialises fields base-first. init_class_C_Paint_lines must run
 * before the NONE and dummy objects are used, and M_New_paint_lines builds a control bound to a
 * form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Owner-drawn list of text lines (a text editor view): its form paints the lines in view; the control
/// keeps line height, count, top line and caret line.
/// </summary>
public class C_Paint_lines : C_Paintbox {
public static int First_localize_item_C_Paint_lines = 0;
public static C_Paint_lines NoneObj_C_Paint_lines;
public static C_Paint_lines DummyObj_C_Paint_lines;
public static new FixAStr DATA = new FixAStr(new string[] { "" });
public double F_Line_height;
public long F_Lines_count;
public long F_Current_line;
public double F_Caret_offset;
public override int RTTI_object_type() { return 88; }
/// <summary>
/// Five entries follow the base fields, the four F_ fields and then DATA, so with ten base fields
/// index 12 maps to case 2, "Current_line".
/// </summary>
public override int RTTI_object_field_count() { return base.RTTI_object_field_count()+5; }
public override string RTTI_object_field_name(int index) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_field_name(index);
    switch (index-b) {
    case 0: return "Line_height";
    case 1: return "Lines_count";
    case 2: return "Current_line";
    case 3: return "Caret_offset";
    case 4: return "DATA";
    } return ""; }
public override int RTTI_object_info_field(int index,int What) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_info_field(index,What);
    switch (index-b) {
    case 0: if (What==0) return 4; break;
    case 1: if (What==0) return 3; break;
    case 2: if (What==0) return 3; break;
    case 3: if (What==0) return 4; break;
    // For What 4, DATA reports DATA.Count, which is 1 because DATA holds one string.
    case 4: switch(What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
    } return 0; }
/// <summary>
/// No field of this class is a string, so every index at or above the base count returns "".
/// </summary>
public override string RTTI_object_get_string(int index,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_get_string(index,Index_in_array);
    switch (index-b) {
    } return ""; }
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_bool(index,Value,Index_in_array);
    switch (index-b) {
    } return false; }
/// <summary>
/// Only Lines_count and Current_line take integers; any other own index returns false, marking the
/// set as refused.
/// </summary>
public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_int(index,Value,Index_in_array);
    switch (index-b) {
    case 1: F_Lines_count=Value; return true;
    case 2: F_Current_line=Value; return true;
    } return false; }
/// <summary>
/// Only Line_height and Caret_offset take reals; indexes 1, 2 and 4 fall through to false.
/// </summary>
public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_real(index,Value,Index_in_array);
    switch (index-b) {
    case 0: F_Line_height=Value; return true;
    case 3: F_Caret_offset=Value; return true;
    } return false; }
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_string(index,Value,Index_in_array);
    switch (index-b) {
    } return false; }
public new C_Paint_lines Write { get { return (C_Paint_lines)write; } set { write = value; } }
/// <summary>
/// Do.This_obj is bound to the weak link, and simple fields are set before non-simple ones, each
/// step calling C_Paintbox first.
/// </summary>
public new static Ref_obj New() {
    C_Paint_lines Result = new C_Paint_lines();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
public static void Do_init_fields_simple(C_Paint_lines Result) {
    C_Paintbox.Do_init_fields_simple(Result);
    Result.F_Line_height=0.0;
    Result.F_Lines_count=0L;
    Result.F_Current_line=0L;
    Result.F_Caret_offset=0.0;
}
public static void Do_init_fields_not_simple(C_Paint_lines Result) {
    C_Paintbox.Do_init_fields_not_simple(Result);
}
/// <summary>
/// Skips all field initialisation, and its hard link is built with 2 instead of 0.
/// </summary>
public new static Ref_obj New_nofields() {
    C_Paint_lines Result = new C_Paint_lines();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
public new static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
public static void init_class_C_Paint_lines() {
    NoneObj_C_Paint_lines = (C_Paint_lines)New_nofields().Obj;
    // The NONE object gets a hard count of -1, and its write points at the dummy, so Write on NONE
    // returns the dummy instead of NONE itself.
    NoneObj_C_Paint_lines.hard_link.Count = -1; NoneObj_C_Paint_lines.Is_NONE_object = true;
    DummyObj_C_Paint_lines = (C_Paint_lines)New_nofields().Obj;
    NoneObj_C_Paint_lines.write = DummyObj_C_Paint_lines;
    // Both shared objects swap their method object for a Noneclass_C_Paint_lines.
    NoneObj_C_Paint_lines.DO = new Noneclass_C_Paint_lines(NoneObj_C_Paint_lines);
    DummyObj_C_Paint_lines.DO = new Noneclass_C_Paint_lines(DummyObj_C_Paint_lines); }
public override AL4_object NONE_base_obj() { return C_Paintbox.NoneObj_C_Paintbox; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_Paint_lines.hard_link; }
public new Methods_C_Paint_lines Do { get { return (Methods_C_Paint_lines)DO; } }
public C_Paint_lines() { DO = new Methods_C_Paint_lines(this); }
/// <summary>An owner-drawn control of the form with alias X_Alias; the caller takes over one hard count.</summary>
public static Ref_obj M_New_paint_lines(Ref_obj X_Form, string X_Alias, string X_Options) {
    // R starts as the NONE hard link and is then assigned the new object, so it never holds null.
    Ref_obj R = C_Paint_lines.NoneObj_C_Paint_lines.hard_link;
    AL4_object.Object_assign_hard(ref R, New().Obj);
    // The form is attached through a weak assignment, while R keeps the hard reference the caller
    // receives.
    AL4_object.Object_assign_weak(ref ((C_Paint_lines)R.Obj.write).F_Form_, X_Form.Obj);
    ((C_Paint_lines)R.Obj.write).F_Alias = X_Alias;
    ((C_Paint_lines)R.Obj.write).F_Options = X_Options;
    ((C_Paint_lines)R.Obj).Do.CONSTRUCT();
    return R; }
}
}
