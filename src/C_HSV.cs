/*
 * Declares the C_HSV object class and two nested colour structures, St_hsv and St_hsl, each
 * holding three doubles: hue, saturation, and value or lightness. The structures expose their
 * fields by index to the framework's RTTI calls. Names come from RTTI_object_field_name, a type
 * code from RTTI_object_info_field, and writes go through RTTI_object_set_real, with indexes 0 to
 * 2 standing for H, S, then V or L. Methods_C_HSV only binds an instance, and Noneclass_C_HSV
 * answers for the NONE and dummy objects.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// HSV/HSL colour structures.
/// </summary>
public class C_HSV : AL4_object {
public static int First_localize_item_C_HSV = 0;
public static C_HSV NoneObj_C_HSV;
public static C_HSV DummyObj_C_HSV;
/// <summary>
/// Single-entry table, the one RTTI field C_HSV reports; RTTI_object_info_field gives its count for
/// What 4.
/// </summary>
public static new FixAStr DATA = new FixAStr(new string[] { "" });
public override int RTTI_object_type() { return 148; }
/// <summary>
/// Reports one field, DATA, at index 0.
/// </summary>
public override int RTTI_object_field_count() { return 0+1; }
public override string RTTI_object_field_name(int index) {
    int b=0;
    switch (index-b) {
    case 0: return "DATA";
    } return ""; }
/// <summary>
/// For index 0, each What from 0 to 4 has a fixed answer, with What 4 giving DATA.Count. Any other
/// index or What gives 0.
/// </summary>
public override int RTTI_object_info_field(int index,int What) {
    int b=0;
    switch (index-b) {
    case 0: switch(What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
    } return 0; }
/// <summary>
/// C_HSV has no string, bool, integer or real field to set, so this getter and the setters below
/// always fall through to the empty string or false.
/// </summary>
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
public new C_HSV Write { get { return (C_HSV)write; } set { write = value; } }
/// <summary>
/// Links first, then the method object is bound to the instance, then the fields are filled; the
/// caller gets the hard link.
/// </summary>
public new static Ref_obj New() {
    C_HSV Result = new C_HSV();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
public static void Do_init_fields_simple(C_HSV Result) {
}
public static void Do_init_fields_not_simple(C_HSV Result) {
}
/// <summary>
/// Bare instance for the NONE and dummy objects. Fields are not filled, but the method object is
/// still bound.
/// </summary>
public new static Ref_obj New_nofields() {
    C_HSV Result = new C_HSV();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
public new static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
/// <summary>
/// NONE gets count -1 and the NONE flag, its writes go to the dummy, and both run the do-nothing
/// Noneclass_C_HSV.
/// </summary>
public static void init_class_C_HSV() {
    NoneObj_C_HSV = (C_HSV)New_nofields().Obj;
    NoneObj_C_HSV.hard_link.Count = -1; NoneObj_C_HSV.Is_NONE_object = true;
    DummyObj_C_HSV = (C_HSV)New_nofields().Obj;
    NoneObj_C_HSV.write = DummyObj_C_HSV;
    NoneObj_C_HSV.DO = new Noneclass_C_HSV(NoneObj_C_HSV);
    DummyObj_C_HSV.DO = new Noneclass_C_HSV(DummyObj_C_HSV); }
public override AL4_object NONE_base_obj() { return null; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_HSV.hard_link; }
public new Methods_C_HSV Do { get { return (Methods_C_HSV)DO; } }
public C_HSV() { DO = new Methods_C_HSV(this); }
/// <summary>
/// Hue in degrees, saturation and value from 0 to 1.
/// </summary>
public class St_hsv : Structure_any {
    /// <summary>
    /// Nothing here holds H, S or V within the ranges of the summary. RTTI_object_set_real and
    /// direct writes store exactly what they are given.
    /// </summary>
    public double f_H;
    public double f_S;
    public double f_V;
    public static St_hsv NoneObj_St_hsv;
    public static St_hsv DummyObj_St_hsv;
    public new St_hsv Write { get { return (St_hsv)write; } set { write = value; } }
    /// <summary>
    /// A fresh HSV starts at 0, 0, 0 with its own links; structures have no method set.
    /// </summary>
    public static Ref_obj New() {
        St_hsv Result = new St_hsv();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link; }
    public static void Do_init_fields_simple(St_hsv Result) {
        Result.f_H=0.0;
        Result.f_S=0.0;
        Result.f_V=0.0;
    }
    public static void Do_init_fields_not_simple(St_hsv Result) {
    }
    /// <summary>
    /// Same as New except that the fields are not set explicitly. C# defaults doubles to 0, so the
    /// result matches.
    /// </summary>
    public static Ref_obj New_nofields() {
        St_hsv Result = new St_hsv();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link; }
    /// <summary>
    /// NONE placeholder with count -1, whose writes go to the dummy instance.
    /// </summary>
    public static void init_class_St_hsv() {
        NoneObj_St_hsv = (St_hsv)New_nofields().Obj;
        NoneObj_St_hsv.hard_link.Count = -1; NoneObj_St_hsv.Is_NONE_object = true;
        DummyObj_St_hsv = (St_hsv)New_nofields().Obj;
        NoneObj_St_hsv.write = DummyObj_St_hsv; }
    /// <summary>A copy whose structure fields are copies too and whose arrays are copied element by element.</summary>
    public override Ref_obj Clone() {
        // Copies the three doubles into a new instance with its own links, so changing the copy
        // leaves the source as it was.
        St_hsv C = new St_hsv();
        C.hard_link = new Ref_obj(C, 1); C.weak_link = new Ref_obj(C, 1); C.Write = C;
        C.f_H = f_H;
        C.f_S = f_S;
        C.f_V = f_V;
        return C.hard_link; }
    /// <summary>
    /// Three fields: index 0 is H, 1 is S and 2 is V.
    /// </summary>
    public override int RTTI_object_field_count() { return 0+3; }
    public override string RTTI_object_field_name(int index) {
        // b is 0, so index maps straight onto the cases. An index outside 0 to 2 gives an empty
        // name.
        int b=0;
        switch (index-b) {
        case 0: return "H";
        case 1: return "S";
        case 2: return "V";
        } return ""; }
    public override int RTTI_object_info_field(int index,int What) {
        int b=0;
        switch (index-b) {
        // Each field answers only What 0, all three with the same code 4; any other What, or an
        // index past 2, gives 0.
        case 0: if (What==0) return 4; break;
        case 1: if (What==0) return 4; break;
        case 2: if (What==0) return 4; break;
        } return 0; }
    /// <summary>
    /// No string, bool or integer field exists, so this getter and the string, bool and integer
    /// setters return "" or false for every index.
    /// </summary>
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
    /// <summary>
    /// Writes by field index: index 1 with 0.5 sets f_S to 0.5 and returns true. Any other index
    /// changes nothing and returns false.
    /// </summary>
    public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        case 0: f_H=Value; return true;
        case 1: f_S=Value; return true;
        case 2: f_V=Value; return true;
        } return false; }
    public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        } return false; }
    public override AL4_object NONE_base_obj() { return null; }
    public override Ref_obj NONE_obj_instance() { return NoneObj_St_hsv.hard_link; }
}
/// <summary>
/// Hue in degrees, saturation and lightness from 0 to 1.
/// </summary>
public class St_hsl : Structure_any {
    /// <summary>
    /// Same layout as St_hsv, with lightness at index 2 in place of value, and again no range is
    /// held.
    /// </summary>
    public double f_H;
    public double f_S;
    public double f_L;
    public static St_hsl NoneObj_St_hsl;
    public static St_hsl DummyObj_St_hsl;
    public new St_hsl Write { get { return (St_hsl)write; } set { write = value; } }
    /// <summary>
    /// A fresh HSL starts at 0, 0, 0 with its own links.
    /// </summary>
    public static Ref_obj New() {
        St_hsl Result = new St_hsl();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link; }
    public static void Do_init_fields_simple(St_hsl Result) {
        Result.f_H=0.0;
        Result.f_S=0.0;
        Result.f_L=0.0;
    }
    public static void Do_init_fields_not_simple(St_hsl Result) {
    }
    public static Ref_obj New_nofields() {
        St_hsl Result = new St_hsl();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link; }
    public static void init_class_St_hsl() {
        NoneObj_St_hsl = (St_hsl)New_nofields().Obj;
        NoneObj_St_hsl.hard_link.Count = -1; NoneObj_St_hsl.Is_NONE_object = true;
        DummyObj_St_hsl = (St_hsl)New_nofields().Obj;
        NoneObj_St_hsl.write = DummyObj_St_hsl; }
    /// <summary>A copy whose structure fields are copies too and whose arrays are copied element by element.</summary>
    public override Ref_obj Clone() {
        // Copies H, S and L into a fresh instance with its own links; the source is left
        // unchanged.
        St_hsl C = new St_hsl();
        C.hard_link = new Ref_obj(C, 1); C.weak_link = new Ref_obj(C, 1); C.Write = C;
        C.f_H = f_H;
        C.f_S = f_S;
        C.f_L = f_L;
        return C.hard_link; }
    public override int RTTI_object_field_count() { return 0+3; }
    public override string RTTI_object_field_name(int index) {
        int b=0;
        // Index 2 is named L here, where St_hsv names it V. RTTI_object_set_real uses the same
        // index to write f_L.
        switch (index-b) {
        case 0: return "H";
        case 1: return "S";
        case 2: return "L";
        } return ""; }
    public override int RTTI_object_info_field(int index,int What) {
        int b=0;
        switch (index-b) {
        case 0: if (What==0) return 4; break;
        case 1: if (What==0) return 4; break;
        case 2: if (What==0) return 4; break;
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
    /// <summary>
    /// Index 0 to 2 sets H, S or L and returns true, so index 2 with 0.25 makes f_L 0.25. Any other
    /// index returns false.
    /// </summary>
    public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        case 0: f_H=Value; return true;
        case 1: f_S=Value; return true;
        case 2: f_L=Value; return true;
        } return false; }
    public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        } return false; }
    public override AL4_object NONE_base_obj() { return null; }
    public override Ref_obj NONE_obj_instance() { return NoneObj_St_hsl.hard_link; }
}
}
/// <summary>Method set of C_HSV (reached as obj.Do.M_*).</summary>
public class Methods_C_HSV : Methods_AL4_object {
/// <summary>
/// Falls back to the NONE C_HSV when the method set has no bound instance.
/// </summary>
public C_HSV THIS { get { if (This_obj == null) return C_HSV.NoneObj_C_HSV; return (C_HSV)This_obj; } }
public Methods_C_HSV(C_HSV obj_this) { This_obj = obj_this; }
public Methods_C_HSV() { }
}
/// <summary>Method set of the NONE and dummy objects: every call does nothing and returns a neutral value.</summary>
public class Noneclass_C_HSV : Methods_C_HSV {
public Noneclass_C_HSV(C_HSV obj_this) : base(obj_this) { }
/// <summary>
/// The NONE and dummy objects ignore Erase.
/// </summary>
public override void Erase() { }
}
}
