/*
 * Defines the owner-drawn table control and its three nested record types: a row of cell texts, a
 * column description and the per-cell drawing record handed to the form. Creation goes through
 * M_New_paint_table. It builds the object with New, where each init step runs the C_Paintbox
 * version first. It then links the form weakly, stores alias and options, and only then calls
 * CONSTRUCT. Every class exposes its fields by position through the RTTI_object_* overrides.
 * Indexes below the base count go to C_Paintbox and the rest are matched case by case. The
 * init_class_* routines must run before any New, because field initialisation reads their NONE
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Owner-drawn table of the file panels and lists: columns, rows written or given row by row by the
/// form (virtual), current row, selection, header, and the drawing callbacks (F_Drawing).
/// </summary>
public class C_Paint_table : C_Paintbox {
public static int First_localize_item_C_Paint_table = 0;
/// <summary>
/// Set up by init_class_C_Paint_table with hard count -1 and Is_NONE_object set.
/// </summary>
public static C_Paint_table NoneObj_C_Paint_table;
/// <summary>
/// Receives the writes made through the NONE object's Write link.
/// </summary>
public static C_Paint_table DummyObj_C_Paint_table;
/// <summary>
/// Hides the base class's DATA; it holds one empty string and is reported as the last RTTI field of
/// this class.
/// </summary>
public static new FixAStr DATA = new FixAStr(new string[] { "" });
/// <summary>
/// Holds one St_drawing_item, created per table in Do_init_fields_not_simple.
/// </summary>
public Ref_obj F_Drawing;
public DynAStr F_Current_row;
/// <summary>
/// Hard array created with the NONE St_column's link.
/// </summary>
public DynAObjHard F_Column;
/// <summary>
/// Hard array created with the NONE St_table_row's link.
/// </summary>
public DynAObjHard F_Rows;
public long F_Lines_count;
public long F_Current_subitem;
public double F_Line_height;
public double F_Caret_offset;
public double F_Caret_width;
public DynAInt F_Selection;
public bool F_Show_header;
public long F_Grid_color;
public long F_Shadow;
public double F_Offset_shadow;
public bool F_Shadow_both_sides;
/// <summary>
/// The only scalar whose initial value is not zero or false: New sets it to -1.
/// </summary>
public long F_Hidden_col;
public bool F_Virtual;
public bool F_Multiselect;
public long F_Top_line;
public long F_Current_line;
/// <summary>
/// Each class in this document answers its own code: 89 here, 90 for the tab strip, 91 for the
/// tree.
/// </summary>
public override int RTTI_object_type() { return 89; }
/// <summary>
/// 21 own entries: the 20 instance fields in declaration order plus DATA. This count, the case
/// numbers below and the base offset must stay in step, or names and setters shift onto the wrong
/// fields.
/// </summary>
public override int RTTI_object_field_count() { return base.RTTI_object_field_count()+21; }
public override string RTTI_object_field_name(int index) {
    // Indexes are global. Those below the base count b belong to C_Paintbox, so local case k is
    // index b+k; with b base fields, index b+2 names Column.
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_field_name(index);
    switch (index-b) {
    case 0: return "Drawing";
    case 1: return "Current_row";
    case 2: return "Column";
    case 3: return "Rows";
    case 4: return "Lines_count";
    case 5: return "Current_subitem";
    case 6: return "Line_height";
    case 7: return "Caret_offset";
    case 8: return "Caret_width";
    case 9: return "Selection";
    case 10: return "Show_header";
    case 11: return "Grid_color";
    case 12: return "Shadow";
    case 13: return "Offset_shadow";
    case 14: return "Shadow_both_sides";
    case 15: return "Hidden_col";
    case 16: return "Virtual";
    case 17: return "Multiselect";
    case 18: return "Top_line";
    case 19: return "Current_line";
    case 20: return "DATA";
    } return ""; }
/// <summary>
/// Answers one query What about one field. Array fields answer 1 for What 1 and their current
/// element count for What 4. Scalar fields answer only What 0. Any unmatched query, such as What 1
/// on Drawing, returns 0.
/// </summary>
public override int RTTI_object_info_field(int index,int What) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_info_field(index,What);
    switch (index-b) {
    case 0: if (What==0) return 0; break;
    case 1: switch(What) { case 0: return 5; case 1: return 1; case 4: return F_Current_row.Count; } break;
    case 2: switch(What) { case 0: return 0; case 1: return 1; case 4: return F_Column.Count; } break;
    case 3: switch(What) { case 0: return 0; case 1: return 1; case 4: return F_Rows.Count; } break;
    case 4: if (What==0) return 3; break;
    case 5: if (What==0) return 3; break;
    case 6: if (What==0) return 4; break;
    case 7: if (What==0) return 4; break;
    case 8: if (What==0) return 4; break;
    case 9: switch(What) { case 0: return 3; case 1: return 1; case 4: return F_Selection.Count; } break;
    case 10: if (What==0) return 179; break;
    case 11: if (What==0) return 3; break;
    case 12: if (What==0) return 3; break;
    case 13: if (What==0) return 4; break;
    case 14: if (What==0) return 179; break;
    case 15: if (What==0) return 3; break;
    case 16: if (What==0) return 179; break;
    case 17: if (What==0) return 179; break;
    case 18: if (What==0) return 3; break;
    case 19: if (What==0) return 3; break;
    // DATA alone also answers 1 for What 2 and 3, and its count is that of the static array shared
    // by all tables.
    case 20: switch(What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
    } return 0; }
/// <summary>
/// Only Current_row has a string getter. Index_in_array picks the element, and every other local
/// index returns an empty string.
/// </summary>
public override string RTTI_object_get_string(int index,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_get_string(index,Index_in_array);
    switch (index-b) {
    case 1: return F_Current_row.get_str(Index_in_array);
    } return ""; }
/// <summary>
/// Each setter returns true only when the index names a scalar of its type. Arrays, the Drawing
/// object and DATA have no setter, so they return false.
/// </summary>
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_bool(index,Value,Index_in_array);
    switch (index-b) {
    case 10: F_Show_header=Value; return true;
    case 14: F_Shadow_both_sides=Value; return true;
    case 16: F_Virtual=Value; return true;
    case 17: F_Multiselect=Value; return true;
    } return false; }
/// <summary>
/// All integer fields, including Grid_color, Shadow and Hidden_col, are stored as long.
/// Index_in_array is ignored because none of them is an array.
/// </summary>
public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_int(index,Value,Index_in_array);
    switch (index-b) {
    case 4: F_Lines_count=Value; return true;
    case 5: F_Current_subitem=Value; return true;
    case 11: F_Grid_color=Value; return true;
    case 12: F_Shadow=Value; return true;
    case 15: F_Hidden_col=Value; return true;
    case 18: F_Top_line=Value; return true;
    case 19: F_Current_line=Value; return true;
    } return false; }
/// <summary>
/// The four double fields: row height, caret offset and width, and shadow offset.
/// </summary>
public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_real(index,Value,Index_in_array);
    switch (index-b) {
    case 6: F_Line_height=Value; return true;
    case 7: F_Caret_offset=Value; return true;
    case 8: F_Caret_width=Value; return true;
    case 13: F_Offset_shadow=Value; return true;
    } return false; }
/// <summary>
/// Current_row is an array, so no local index is settable as a string and every local call returns
/// false.
/// </summary>
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_string(index,Value,Index_in_array);
    switch (index-b) {
    } return false; }
/// <summary>
/// Typed view of the object that writes go to; for the NONE table this is the dummy object.
/// </summary>
public new C_Paint_table Write { get { return (C_Paint_table)write; } set { write = value; } }
/// <summary>
/// Builds a fully initialised table: the hard link starts at count 0 and the weak link at 1. The
/// object is its own write target, and Do.This_obj is the table itself, reached through its weak
/// link.
/// </summary>
public new static Ref_obj New() {
    C_Paint_table Result = new C_Paint_table();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    // Simple fields before arrays and structures.
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
/// <summary>
/// Scalar defaults: everything is zero or false except F_Hidden_col.
/// </summary>
public static void Do_init_fields_simple(C_Paint_table Result) {
    C_Paintbox.Do_init_fields_simple(Result);
    Result.F_Lines_count=0L;
    Result.F_Current_subitem=0L;
    Result.F_Line_height=0.0;
    Result.F_Caret_offset=0.0;
    Result.F_Caret_width=0.0;
    Result.F_Show_header=false;
    Result.F_Grid_color=0L;
    Result.F_Shadow=0L;
    Result.F_Offset_shadow=0.0;
    Result.F_Shadow_both_sides=false;
    Result.F_Hidden_col=-1L;
    Result.F_Virtual=false;
    Result.F_Multiselect=false;
    Result.F_Top_line=0L;
    Result.F_Current_line=0L;
}
/// <summary>
/// Creates the arrays and the drawing record. The NoneObj_ statics of St_column and St_table_row
/// are dereferenced here, so their init_class_ routines must have run first, or reading .hard_link
/// on null throws NullReferenceException.
/// </summary>
public static void Do_init_fields_not_simple(C_Paint_table Result) {
    C_Paintbox.Do_init_fields_not_simple(Result);
    Result.F_Drawing=C_Paint_table.St_drawing_item.New();
    Result.F_Current_row=new DynAStr();
    Result.F_Column=new DynAObjHard(C_Paint_table.St_column.NoneObj_St_column.hard_link);
    Result.F_Rows=new DynAObjHard(C_Paint_table.St_table_row.NoneObj_St_table_row.hard_link);
    Result.F_Selection=new DynAInt();
}
/// <summary>
/// Like New but without field initialisation. Array and object fields stay null and scalars keep
/// their C# defaults, so F_Hidden_col is 0 here rather than -1. The hard link starts at 2 instead
/// of 0.
/// </summary>
public new static Ref_obj New_nofields() {
    C_Paint_table Result = new C_Paint_table();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
/// <summary>
/// Same as New, then Owned_by registers the owner; the link returned is still the one from New.
/// </summary>
public new static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
/// <summary>
/// Builds the NONE and dummy tables with New_nofields. The NONE table's hard count is set to -1 and
/// its write link points at the dummy, so writes made through Write land on the dummy. Both replace
/// the Methods_C_Paint_table from the constructor with a Noneclass_C_Paint_table.
/// </summary>
public static void init_class_C_Paint_table() {
    NoneObj_C_Paint_table = (C_Paint_table)New_nofields().Obj;
    NoneObj_C_Paint_table.hard_link.Count = -1; NoneObj_C_Paint_table.Is_NONE_object = true;
    DummyObj_C_Paint_table = (C_Paint_table)New_nofields().Obj;
    NoneObj_C_Paint_table.write = DummyObj_C_Paint_table;
    NoneObj_C_Paint_table.DO = new Noneclass_C_Paint_table(NoneObj_C_Paint_table);
    DummyObj_C_Paint_table.DO = new Noneclass_C_Paint_table(DummyObj_C_Paint_table); }
/// <summary>
/// One level up in the NONE chain; the nested structures below return null instead.
/// </summary>
public override AL4_object NONE_base_obj() { return C_Paintbox.NoneObj_C_Paintbox; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_Paint_table.hard_link; }
public new Methods_C_Paint_table Do { get { return (Methods_C_Paint_table)DO; } }
/// <summary>
/// Every table first gets a Methods_C_Paint_table; init_class_C_Paint_table swaps it out only for
/// the NONE and dummy tables.
/// </summary>
public C_Paint_table() { DO = new Methods_C_Paint_table(this); }
/// <summary>An owner-drawn control of the form with alias X_Alias; the caller takes over one hard count.</summary>
public static Ref_obj M_New_paint_table(Ref_obj X_Form, string X_Alias, string X_Options) {
    // R starts at the NONE table's link rather than null, and Object_assign_hard replaces it with
    // the new table.
    Ref_obj R = C_Paint_table.NoneObj_C_Paint_table.hard_link;
    AL4_object.Object_assign_hard(ref R, New().Obj);
    // Fields are set through write, which for an object from New is the table itself. CONSTRUCT
    // runs only after form, alias and options are stored, so it already sees them.
    AL4_object.Object_assign_weak(ref ((C_Paint_table)R.Obj.write).F_Form_, X_Form.Obj);
    ((C_Paint_table)R.Obj.write).F_Alias = X_Alias;
    ((C_Paint_table)R.Obj.write).F_Options = X_Options;
    ((C_Paint_table)R.Obj).Do.CONSTRUCT();
    return R; }
/// <summary>
/// A written row: the texts of its cells.
/// </summary>
public class St_table_row : Structure_any {
    /// <summary>
    /// One string per cell, created empty by Do_init_fields_not_simple.
    /// </summary>
    public DynAStr f_Cells;
    public static St_table_row NoneObj_St_table_row;
    public static St_table_row DummyObj_St_table_row;
    public new St_table_row Write { get { return (St_table_row)write; } set { write = value; } }
    /// <summary>
    /// Unlike the table, a structure starts with both hard and weak links at 1 and has no method
    /// object.
    /// </summary>
    public static Ref_obj New() {
        St_table_row Result = new St_table_row();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link; }
    public static void Do_init_fields_simple(St_table_row Result) {
    }
    public static void Do_init_fields_not_simple(St_table_row Result) {
        Result.f_Cells=new DynAStr();
    }
    /// <summary>
    /// f_Cells stays null for rows made this way, which includes the NONE and dummy rows.
    /// </summary>
    public static Ref_obj New_nofields() {
        St_table_row Result = new St_table_row();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link; }
    /// <summary>
    /// Same NONE and dummy pattern as the table, without method objects.
    /// </summary>
    public static void init_class_St_table_row() {
        NoneObj_St_table_row = (St_table_row)New_nofields().Obj;
        NoneObj_St_table_row.hard_link.Count = -1; NoneObj_St_table_row.Is_NONE_object = true;
        DummyObj_St_table_row = (St_table_row)New_nofields().Obj;
        NoneObj_St_table_row.write = DummyObj_St_table_row; }
    /// <summary>A copy whose structure fields are copies too and whose arrays are copied element by element.</summary>
    public override Ref_obj Clone() {
        // Built directly instead of through New, so only the fields copied below are set.
        St_table_row C = new St_table_row();
        C.hard_link = new Ref_obj(C, 1); C.weak_link = new Ref_obj(C, 1); C.Write = C;
        // A fresh DynAStr filled string by string. For cells {"a","b"} the copy gets its own
        // two-element array, and adding or removing cells in one leaves the other unchanged.
        C.f_Cells = new DynAStr(); for (int i = 0; i < f_Cells.Count; i++) C.f_Cells.Add(f_Cells.get_str(i));
        return C.hard_link; }
    /// <summary>
    /// One field, Cells, and no base fields, so the offset b is 0 throughout.
    /// </summary>
    public override int RTTI_object_field_count() { return 0+1; }
    public override string RTTI_object_field_name(int index) {
        int b=0;
        switch (index-b) {
        case 0: return "Cells";
        } return ""; }
    /// <summary>
    /// Cells is an array: 1 for What 1, its element count for What 4, 0 for anything else.
    /// </summary>
    public override int RTTI_object_info_field(int index,int What) {
        int b=0;
        switch (index-b) {
        case 0: switch(What) { case 0: return 5; case 1: return 1; case 4: return f_Cells.Count; } break;
        } return 0; }
    public override string RTTI_object_get_string(int index,int Index_in_array) {
        int b=0;
        switch (index-b) {
        case 0: return f_Cells.get_str(Index_in_array);
        } return ""; }
    /// <summary>
    /// Cells has no setter, so all four setters return false for every index.
    /// </summary>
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
    /// <summary>
    /// Null: a structure has no base NONE object.
    /// </summary>
    public override AL4_object NONE_base_obj() { return null; }
    public override Ref_obj NONE_obj_instance() { return NoneObj_St_table_row.hard_link; }
}
/// <summary>
/// A column: header caption, width in units (0 = share the rest), right alignment.
/// </summary>
public class St_column : Structure_any {
    /// <summary>
    /// Starts empty through the initialiser, so even rows from New_nofields have a non-null
    /// caption.
    /// </summary>
    public string f_Caption = "";
    public double f_Width;
    public bool f_Align_right;
    public static St_column NoneObj_St_column;
    public static St_column DummyObj_St_column;
    public new St_column Write { get { return (St_column)write; } set { write = value; } }
    /// <summary>
    /// Full initialisation: an empty caption, width 0 and left alignment.
    /// </summary>
    public static Ref_obj New() {
        St_column Result = new St_column();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link; }
    public static void Do_init_fields_simple(St_column Result) {
        Result.f_Caption="";
        Result.f_Width=0.0;
        Result.f_Align_right=false;
    }
    public static void Do_init_fields_not_simple(St_column Result) {
    }
    public static Ref_obj New_nofields() {
        St_column Result = new St_column();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link; }
    /// <summary>
    /// Builds the NONE and dummy columns; NONE's writes through Write go to the dummy.
    /// </summary>
    public static void init_class_St_column() {
        NoneObj_St_column = (St_column)New_nofields().Obj;
        NoneObj_St_column.hard_link.Count = -1; NoneObj_St_column.Is_NONE_object = true;
        DummyObj_St_column = (St_column)New_nofields().Obj;
        NoneObj_St_column.write = DummyObj_St_column; }
    /// <summary>A copy whose structure fields are copies too and whose arrays are copied element by element.</summary>
    public override Ref_obj Clone() {
        St_column C = new St_column();
        C.hard_link = new Ref_obj(C, 1); C.weak_link = new Ref_obj(C, 1); C.Write = C;
        // Strings are immutable, so copying the caption reference still gives an independent copy.
        C.f_Caption = f_Caption;
        C.f_Width = f_Width;
        C.f_Align_right = f_Align_right;
        return C.hard_link; }
    /// <summary>
    /// Caption, Width and Align_right in that order, matching the case numbers in every override
    /// below.
    /// </summary>
    public override int RTTI_object_field_count() { return 0+3; }
    public override string RTTI_object_field_name(int index) {
        int b=0;
        switch (index-b) {
        case 0: return "Caption";
        case 1: return "Width";
        case 2: return "Align_right";
        } return ""; }
    /// <summary>
    /// No field here is an array, so only What 0 is answered.
    /// </summary>
    public override int RTTI_object_info_field(int index,int What) {
        int b=0;
        switch (index-b) {
        case 0: if (What==0) return 5; break;
        case 1: if (What==0) return 4; break;
        case 2: if (What==0) return 179; break;
        } return 0; }
    public override string RTTI_object_get_string(int index,int Index_in_array) {
        int b=0;
        switch (index-b) {
        case 0: return f_Caption;
        } return ""; }
    /// <summary>
    /// Each field has exactly one setter of its own type; the wrong type returns false.
    /// </summary>
    public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        case 2: f_Align_right=Value; return true;
        } return false; }
    public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        } return false; }
    public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        case 1: f_Width=Value; return true;
        } return false; }
    public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        case 0: f_Caption=Value; return true;
        } return false; }
    public override AL4_object NONE_base_obj() { return null; }
    public override Ref_obj NONE_obj_instance() { return NoneObj_St_column.hard_link; }
}
/// <summary>
/// The cell being painted, for the form's M_paint_item: row (f_Item, -1 for the row of an empty table),
/// column, rectangle, the pass (f_Before), and what the form asks of the table: f_Erase_r fills the rest of
/// the row with f_Background_right, f_Fill means the form filled the cell itself.
/// </summary>
public class St_drawing_item : Structure_any {
    public long f_Item;
    public long f_Column;
    /// <summary>
    /// Created with C_Geometry.St_rect.New in Do_init_fields_not_simple; objects from New_nofields
    /// leave it null.
    /// </summary>
    public Ref_obj f_Rect;
    public bool f_Before;
    public bool f_Erase_r;
    public long f_Background_right;
    public bool f_Fill;
    public static St_drawing_item NoneObj_St_drawing_item;
    public static St_drawing_item DummyObj_St_drawing_item;
    public new St_drawing_item Write { get { return (St_drawing_item)write; } set { write = value; } }
    public static Ref_obj New() {
        St_drawing_item Result = new St_drawing_item();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link; }
    public static void Do_init_fields_simple(St_drawing_item Result) {
        Result.f_Item=0L;
        Result.f_Column=0L;
        Result.f_Before=false;
        Result.f_Erase_r=false;
        Result.f_Background_right=0L;
        Result.f_Fill=false;
    }
    public static void Do_init_fields_not_simple(St_drawing_item Result) {
        // The rectangle is created here rather than in the simple step because it is an object.
        Result.f_Rect=C_Geometry.St_rect.New();
    }
    public static Ref_obj New_nofields() {
        St_drawing_item Result = new St_drawing_item();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link; }
    public static void init_class_St_drawing_item() {
        NoneObj_St_drawing_item = (St_drawing_item)New_nofields().Obj;
        NoneObj_St_drawing_item.hard_link.Count = -1; NoneObj_St_drawing_item.Is_NONE_object = true;
        DummyObj_St_drawing_item = (St_drawing_item)New_nofields().Obj;
        NoneObj_St_drawing_item.write = DummyObj_St_drawing_item; }
    /// <summary>A copy whose structure fields are copies too and whose arrays are copied element by element.</summary>
    public override Ref_obj Clone() {
        St_drawing_item C = new St_drawing_item();
        C.hard_link = new Ref_obj(C, 1); C.weak_link = new Ref_obj(C, 1); C.Write = C;
        C.f_Item = f_Item;
        C.f_Column = f_Column;
        // Cast to Structure_any to call its Clone, so the copy owns a separate rectangle; moving
        // one rectangle leaves the other where it was.
        C.f_Rect = ((Structure_any)f_Rect.Obj).Clone();
        C.f_Before = f_Before;
        C.f_Erase_r = f_Erase_r;
        C.f_Background_right = f_Background_right;
        C.f_Fill = f_Fill;
        return C.hard_link; }
    /// <summary>
    /// Seven fields in declaration order; Rect keeps its own index 2 even though it has no getter
    /// or setter.
    /// </summary>
    public override int RTTI_object_field_count() { return 0+7; }
    public override string RTTI_object_field_name(int index) {
        int b=0;
        switch (index-b) {
        case 0: return "Item";
        case 1: return "Column";
        case 2: return "Rect";
        case 3: return "Before";
        case 4: return "Erase_r";
        case 5: return "Background_right";
        case 6: return "Fill";
        } return ""; }
    /// <summary>
    /// Rect answers a What 0 code of its own. No field is an array, so only What 0 is answered.
    /// </summary>
    public override int RTTI_object_info_field(int index,int What) {
        int b=0;
        switch (index-b) {
        case 0: if (What==0) return 3; break;
        case 1: if (What==0) return 3; break;
        case 2: if (What==0) return 263; break;
        case 3: if (What==0) return 179; break;
        case 4: if (What==0) return 179; break;
        case 5: if (What==0) return 3; break;
        case 6: if (What==0) return 179; break;
        } return 0; }
    /// <summary>
    /// No string fields, so this always returns an empty string.
    /// </summary>
    public override string RTTI_object_get_string(int index,int Index_in_array) {
        int b=0;
        switch (index-b) {
        } return ""; }
    /// <summary>
    /// Only Before, Erase_r and Fill are settable as booleans.
    /// </summary>
    public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        case 3: f_Before=Value; return true;
        case 4: f_Erase_r=Value; return true;
        case 6: f_Fill=Value; return true;
        } return false; }
    /// <summary>
    /// Item, Column and Background_right are the long fields. Rect has no setter of any type.
    /// </summary>
    public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        case 0: f_Item=Value; return true;
        case 1: f_Column=Value; return true;
        case 5: f_Background_right=Value; return true;
        } return false; }
    public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        } return false; }
    public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        } return false; }
    public override AL4_object NONE_base_obj() { return null; }
    public override Ref_obj NONE_obj_instance() { return NoneObj_St_drawing_item.hard_link; }
}
}
}
