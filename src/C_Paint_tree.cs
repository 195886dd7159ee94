/*
 * Defines the owner-drawn tree control and its node record. The tree's only own state is one hard
 * array of St_tree_node records. Nodes form a flat list: a node has no children field, and its
 * depth is the number in f_Level. New creates the node array, and init_class_St_tree_node must run
 * before it because that step reads the NONE node. The tree exposes Nodes and DATA after the base
 * fields without any setter of its own. The node exposes its three fields with one setter each.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Owner-drawn tree; its form paints the nodes.
/// </summary>
public class C_Paint_tree : C_Paintbox {
public static int First_localize_item_C_Paint_tree = 0;
public static C_Paint_tree NoneObj_C_Paint_tree;
public static C_Paint_tree DummyObj_C_Paint_tree;
public static new FixAStr DATA = new FixAStr(new string[] { "" });
/// <summary>
/// Hard array created with the NONE St_tree_node's link.
/// </summary>
public DynAObjHard F_Nodes;
public override int RTTI_object_type() { return 91; }
/// <summary>
/// Nodes and DATA, two entries after the base fields.
/// </summary>
public override int RTTI_object_field_count() { return base.RTTI_object_field_count()+2; }
public override string RTTI_object_field_name(int index) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_field_name(index);
    switch (index-b) {
    case 0: return "Nodes";
    case 1: return "DATA";
    } return ""; }
/// <summary>
/// Nodes answers What 0 with 0, What 1 with 1 and What 4 with its count. DATA also answers 1 for
/// What 2 and 3.
/// </summary>
public override int RTTI_object_info_field(int index,int What) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_info_field(index,What);
    switch (index-b) {
    case 0: switch(What) { case 0: return 0; case 1: return 1; case 4: return F_Nodes.Count; } break;
    case 1: switch(What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
    } return 0; }
/// <summary>
/// Neither local field has a string getter, so local indexes return an empty string.
/// </summary>
public override string RTTI_object_get_string(int index,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_get_string(index,Index_in_array);
    switch (index-b) {
    } return ""; }
/// <summary>
/// The tree has no settable fields of its own: every setter forwards base indexes and returns false
/// for Nodes and DATA.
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
public new C_Paint_tree Write { get { return (C_Paint_tree)write; } set { write = value; } }
/// <summary>
/// Hard link at 0 and weak link at 1; the tree is its own write target, and Do.This_obj is the tree
/// itself.
/// </summary>
public new static Ref_obj New() {
    C_Paint_tree Result = new C_Paint_tree();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
/// <summary>
/// Nothing of its own to set; only the C_Paintbox defaults apply.
/// </summary>
public static void Do_init_fields_simple(C_Paint_tree Result) {
    C_Paintbox.Do_init_fields_simple(Result);
}
public static void Do_init_fields_not_simple(C_Paint_tree Result) {
    C_Paintbox.Do_init_fields_not_simple(Result);
    Result.F_Nodes=new DynAObjHard(C_Paint_tree.St_tree_node.NoneObj_St_tree_node.hard_link);
}
/// <summary>
/// F_Nodes stays null for trees made this way, which includes the NONE and dummy trees.
/// </summary>
public new static Ref_obj New_nofields() {
    C_Paint_tree Result = new C_Paint_tree();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
public new static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
/// <summary>
/// Same NONE and dummy setup as the other controls, with Noneclass_C_Paint_tree method objects.
/// </summary>
public static void init_class_C_Paint_tree() {
    NoneObj_C_Paint_tree = (C_Paint_tree)New_nofields().Obj;
    NoneObj_C_Paint_tree.hard_link.Count = -1; NoneObj_C_Paint_tree.Is_NONE_object = true;
    DummyObj_C_Paint_tree = (C_Paint_tree)New_nofields().Obj;
    NoneObj_C_Paint_tree.write = DummyObj_C_Paint_tree;
    NoneObj_C_Paint_tree.DO = new Noneclass_C_Paint_tree(NoneObj_C_Paint_tree);
    DummyObj_C_Paint_tree.DO = new Noneclass_C_Paint_tree(DummyObj_C_Paint_tree); }
public override AL4_object NONE_base_obj() { return C_Paintbox.NoneObj_C_Paintbox; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_Paint_tree.hard_link; }
public new Methods_C_Paint_tree Do { get { return (Methods_C_Paint_tree)DO; } }
/// <summary>
/// Every tree first gets a Methods_C_Paint_tree; init_class_C_Paint_tree replaces it only for NONE
/// and dummy.
/// </summary>
public C_Paint_tree() { DO = new Methods_C_Paint_tree(this); }
/// <summary>
/// A node of the tree: caption, depth and whether its children show.
/// </summary>
public class St_tree_node : Structure_any {
    public string f_Caption = "";
    /// <summary>
    /// Depth of the node, stored as long; New starts it at 0.
    /// </summary>
    public long f_Level;
    public bool f_Expanded;
    public static St_tree_node NoneObj_St_tree_node;
    public static St_tree_node DummyObj_St_tree_node;
    public new St_tree_node Write { get { return (St_tree_node)write; } set { write = value; } }
    /// <summary>
    /// Full initialisation: empty caption, level 0 and collapsed.
    /// </summary>
    public static Ref_obj New() {
        St_tree_node Result = new St_tree_node();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link; }
    public static void Do_init_fields_simple(St_tree_node Result) {
        Result.f_Caption="";
        Result.f_Level=0L;
        Result.f_Expanded=false;
    }
    public static void Do_init_fields_not_simple(St_tree_node Result) {
    }
    /// <summary>
    /// Scalars keep C# defaults here, which equal the values New assigns, and the caption comes
    /// from its initialiser.
    /// </summary>
    public static Ref_obj New_nofields() {
        St_tree_node Result = new St_tree_node();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link; }
    /// <summary>
    /// The NONE node gets hard count -1 and writes redirected to the dummy node.
    /// </summary>
    public static void init_class_St_tree_node() {
        NoneObj_St_tree_node = (St_tree_node)New_nofields().Obj;
        NoneObj_St_tree_node.hard_link.Count = -1; NoneObj_St_tree_node.Is_NONE_object = true;
        DummyObj_St_tree_node = (St_tree_node)New_nofields().Obj;
        NoneObj_St_tree_node.write = DummyObj_St_tree_node; }
    /// <summary>A copy whose structure fields are copies too and whose arrays are copied element by element.</summary>
    public override Ref_obj Clone() {
        St_tree_node C = new St_tree_node();
        C.hard_link = new Ref_obj(C, 1); C.weak_link = new Ref_obj(C, 1); C.Write = C;
        // All three fields are values or immutable strings, so the copy shares nothing with the
        // original.
        C.f_Caption = f_Caption;
        C.f_Level = f_Level;
        C.f_Expanded = f_Expanded;
        return C.hard_link; }
    /// <summary>
    /// Caption, Level and Expanded in that order; the case numbers in every override below follow
    /// it.
    /// </summary>
    public override int RTTI_object_field_count() { return 0+3; }
    public override string RTTI_object_field_name(int index) {
        int b=0;
        switch (index-b) {
        case 0: return "Caption";
        case 1: return "Level";
        case 2: return "Expanded";
        } return ""; }
    /// <summary>
    /// No field is an array, so only What 0 is answered.
    /// </summary>
    public override int RTTI_object_info_field(int index,int What) {
        int b=0;
        switch (index-b) {
        case 0: if (What==0) return 5; break;
        case 1: if (What==0) return 3; break;
        case 2: if (What==0) return 179; break;
        } return 0; }
    public override string RTTI_object_get_string(int index,int Index_in_array) {
        int b=0;
        switch (index-b) {
        case 0: return f_Caption;
        } return ""; }
    /// <summary>
    /// Expanded is the only boolean; other indexes return false.
    /// </summary>
    public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        case 2: f_Expanded=Value; return true;
        } return false; }
    /// <summary>
    /// Level is the only long field.
    /// </summary>
    public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        case 1: f_Level=Value; return true;
        } return false; }
    public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        } return false; }
    /// <summary>
    /// Caption is the only string field; it is readable through RTTI_object_get_string too.
    /// </summary>
    public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        case 0: f_Caption=Value; return true;
        } return false; }
    /// <summary>
    /// Null: a structure has no base NONE object.
    /// </summary>
    public override AL4_object NONE_base_obj() { return null; }
    public override Ref_obj NONE_obj_instance() { return NoneObj_St_tree_node.hard_link; }
}
}
}
