/*
 * Defines the owner-drawn tab strip. Its state is three per-tab arrays plus scalars for the
 * current tab, the tab being drawn, the highlight colour and a width limit. M_New_paint_tabs
 * creates it with New, links the form weakly, stores the alias and then calls CONSTRUCT. Fields
 * are exposed by position through the RTTI overrides after C_Paintbox's fields.
 * init_class_C_Paint_tabs prepares the NONE and dummy strips.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Owner-drawn tab strip: captions, the object each tab stands for (F_Data_, weak), current tab,
/// highlighted tabs; the form colours each tab in M_paint_item (F_Drawing_tab).
/// </summary>
public class C_Paint_tabs : C_Paintbox {
public static int First_localize_item_C_Paint_tabs = 0;
public static C_Paint_tabs NoneObj_C_Paint_tabs;
public static C_Paint_tabs DummyObj_C_Paint_tabs;
public static new FixAStr DATA = new FixAStr(new string[] { "" });
/// <summary>
/// Captions, one string per tab.
/// </summary>
public DynAStr F_Tabs;
/// <summary>
/// Weak array created with the NONE C_Prototype's link.
/// </summary>
public DynAObjWeak F_Data_;
public long F_Current_tab;
public long F_Drawing_tab;
public DynABool F_Highlight;
public long F_Color_highlight;
public double F_Restrict_tab_width;
public override int RTTI_object_type() { return 90; }
/// <summary>
/// Seven fields plus DATA; the count must match the case numbers below.
/// </summary>
public override int RTTI_object_field_count() { return base.RTTI_object_field_count()+8; }
public override string RTTI_object_field_name(int index) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_field_name(index);
    switch (index-b) {
    case 0: return "Tabs";
    case 1: return "Data_";
    case 2: return "Current_tab";
    case 3: return "Drawing_tab";
    case 4: return "Highlight";
    case 5: return "Color_highlight";
    case 6: return "Restrict_tab_width";
    case 7: return "DATA";
    } return ""; }
/// <summary>
/// Tabs, Data_ and Highlight answer 1 for What 1 and their element count for What 4; the scalars
/// answer only What 0.
/// </summary>
public override int RTTI_object_info_field(int index,int What) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_info_field(index,What);
    switch (index-b) {
    case 0: switch(What) { case 0: return 5; case 1: return 1; case 4: return F_Tabs.Count; } break;
    case 1: switch(What) { case 0: return 0; case 1: return 1; case 4: return F_Data_.Count; } break;
    case 2: if (What==0) return 3; break;
    case 3: if (What==0) return 3; break;
    case 4: switch(What) { case 0: return 179; case 1: return 1; case 4: return F_Highlight.Count; } break;
    case 5: if (What==0) return 3; break;
    case 6: if (What==0) return 4; break;
    case 7: switch(What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
    } return 0; }
public override string RTTI_object_get_string(int index,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_get_string(index,Index_in_array);
    switch (index-b) {
    // Only Tabs is readable as a string, element by Index_in_array.
    case 0: return F_Tabs.get_str(Index_in_array);
    } return ""; }
/// <summary>
/// Highlight is an array, so no local index is settable as a boolean.
/// </summary>
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_bool(index,Value,Index_in_array);
    switch (index-b) {
    } return false; }
/// <summary>
/// Current_tab, Drawing_tab and Color_highlight are stored as long.
/// </summary>
public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_int(index,Value,Index_in_array);
    switch (index-b) {
    case 2: F_Current_tab=Value; return true;
    case 3: F_Drawing_tab=Value; return true;
    case 5: F_Color_highlight=Value; return true;
    } return false; }
/// <summary>
/// The only double field, set directly without range checks.
/// </summary>
public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_real(index,Value,Index_in_array);
    switch (index-b) {
    case 6: F_Restrict_tab_width=Value; return true;
    } return false; }
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_string(index,Value,Index_in_array);
    switch (index-b) {
    } return false; }
public new C_Paint_tabs Write { get { return (C_Paint_tabs)write; } set { write = value; } }
/// <summary>
/// Hard link at 0 and weak link at 1, as for the table. The strip is its own write target and
/// method target.
/// </summary>
public new static Ref_obj New() {
    C_Paint_tabs Result = new C_Paint_tabs();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
/// <summary>
/// F_Current_tab starts at 0 even while F_Tabs is still empty.
/// </summary>
public static void Do_init_fields_simple(C_Paint_tabs Result) {
    C_Paintbox.Do_init_fields_simple(Result);
    Result.F_Current_tab=0L;
    Result.F_Drawing_tab=0L;
    Result.F_Color_highlight=0L;
    Result.F_Restrict_tab_width=0.0;
}
/// <summary>
/// All three per-tab arrays start empty. C_Prototype's NONE object must already exist, or reading
/// its .hard_link throws NullReferenceException.
/// </summary>
public static void Do_init_fields_not_simple(C_Paint_tabs Result) {
    C_Paintbox.Do_init_fields_not_simple(Result);
    Result.F_Tabs=new DynAStr();
    Result.F_Data_=new DynAObjWeak(C_Prototype.NoneObj_C_Prototype.hard_link);
    Result.F_Highlight=new DynABool();
}
/// <summary>
/// Arrays stay null and scalars keep C# defaults; the hard count starts at 2.
/// </summary>
public new static Ref_obj New_nofields() {
    C_Paint_tabs Result = new C_Paint_tabs();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
public new static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
/// <summary>
/// The NONE strip gets count -1 and writes redirected to the dummy, and both get
/// Noneclass_C_Paint_tabs method objects.
/// </summary>
public static void init_class_C_Paint_tabs() {
    NoneObj_C_Paint_tabs = (C_Paint_tabs)New_nofields().Obj;
    NoneObj_C_Paint_tabs.hard_link.Count = -1; NoneObj_C_Paint_tabs.Is_NONE_object = true;
    DummyObj_C_Paint_tabs = (C_Paint_tabs)New_nofields().Obj;
    NoneObj_C_Paint_tabs.write = DummyObj_C_Paint_tabs;
    NoneObj_C_Paint_tabs.DO = new Noneclass_C_Paint_tabs(NoneObj_C_Paint_tabs);
    DummyObj_C_Paint_tabs.DO = new Noneclass_C_Paint_tabs(DummyObj_C_Paint_tabs); }
public override AL4_object NONE_base_obj() { return C_Paintbox.NoneObj_C_Paintbox; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_Paint_tabs.hard_link; }
public new Methods_C_Paint_tabs Do { get { return (Methods_C_Paint_tabs)DO; } }
public C_Paint_tabs() { DO = new Methods_C_Paint_tabs(this); }
/// <summary>A tab strip of the form; the caller takes over one hard count.</summary>
public static Ref_obj M_New_paint_tabs(Ref_obj X_Form, string X_Alias) {
    // R starts at the NONE strip's link, then Object_assign_hard replaces it with the new strip.
    // Unlike the table, there is no options parameter, and F_Options is not set here.
    Ref_obj R = C_Paint_tabs.NoneObj_C_Paint_tabs.hard_link;
    AL4_object.Object_assign_hard(ref R, New().Obj);
    AL4_object.Object_assign_weak(ref ((C_Paint_tabs)R.Obj.write).F_Form_, X_Form.Obj);
    ((C_Paint_tabs)R.Obj.write).F_Alias = X_Alias;
    ((C_Paint_tabs)R.Obj).Do.CONSTRUCT();
    return R; }
}
}
