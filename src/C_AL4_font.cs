/*
 * Creates and destroys native fonts for generated code. M_Create_font builds a System.Drawing.Font
 * from a face name, a point size and the style flags of a C_Font object. It registers the font in
 * the native table of C_Control and returns the table handle. M_Destroy_font looks that handle up
 * again, releases the entry and disposes the font. Each created handle needs one M_Destroy_font
 * call once unused, since nothing else here disposes it. M_Style turns a string of style letters
 * into a FontStyle, and the rest is the generic plumbing with NONE and dummy instances.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Static native font bridge: fonts behind handles of the C_Control handle table.
/// </summary>
public class C_AL4_font : AL4_object {
public static int First_localize_item_C_AL4_font = 0;
public static C_AL4_font NoneObj_C_AL4_font;
public static C_AL4_font DummyObj_C_AL4_font;
public static new FixAStr DATA = new FixAStr(new string[] { "" });
public override int RTTI_object_type() { return 151; }
public override int RTTI_object_field_count() { return 0+1; }
public override string RTTI_object_field_name(int index) {
    int b=0;
    switch (index-b) {
    case 0: return "DATA";
    } return ""; }
public override int RTTI_object_info_field(int index,int What) {
    int b=0;
    switch (index-b) {
    // DATA is the only field described, and What 4 is its element count.
    case 0: switch(What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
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
public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
    int b=0;
    switch (index-b) {
    } return false; }
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
    int b=0;
    switch (index-b) {
    } return false; }
/// <summary>
/// This is a typed view of write; on NONE it returns the dummy object.
/// </summary>
public new C_AL4_font Write { get { return (C_AL4_font)write; } set { write = value; } }
public new static Ref_obj New() {
    C_AL4_font Result = new C_AL4_font();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
public static void Do_init_fields_simple(C_AL4_font Result) {
}
public static void Do_init_fields_not_simple(C_AL4_font Result) {
}
public new static Ref_obj New_nofields() {
    C_AL4_font Result = new C_AL4_font();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
public new static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
public static void init_class_C_AL4_font() {
    NoneObj_C_AL4_font = (C_AL4_font)New_nofields().Obj;
    NoneObj_C_AL4_font.hard_link.Count = -1; NoneObj_C_AL4_font.Is_NONE_object = true;
    DummyObj_C_AL4_font = (C_AL4_font)New_nofields().Obj;
    // NONE's write points at the dummy, so writes through NONE do not alter the shared NONE
    // instance.
    NoneObj_C_AL4_font.write = DummyObj_C_AL4_font;
    NoneObj_C_AL4_font.DO = new Noneclass_C_AL4_font(NoneObj_C_AL4_font);
    DummyObj_C_AL4_font.DO = new Noneclass_C_AL4_font(DummyObj_C_AL4_font); }
public override AL4_object NONE_base_obj() { return null; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_AL4_font.hard_link; }
public new Methods_C_AL4_font Do { get { return (Methods_C_AL4_font)DO; } }
public C_AL4_font() { DO = new Methods_C_AL4_font(this); }
/// <summary>A native font for the C_Font X_Font (its bold/italic/underline/strike-out flags), size in points.</summary>
public static long M_Create_font(Ref_obj X_Font, string X_Face, double X_Size) {
    // When X_Font does not hold a C_Font, f is null and the style stays Regular.
    C_Font f = X_Font.Obj as C_Font;
    FontStyle st = FontStyle.Regular;
    if (f != null) {
        if (f.F_Bold) st |= FontStyle.Bold;
        if (f.F_Italic) st |= FontStyle.Italic;
        if (f.F_Underline) st |= FontStyle.Underline;
        if (f.F_Strikeout) st |= FontStyle.Strikeout;
    }
    // A zero or negative size falls back to 10 points, while a size of 12.5 stays 12.5.
    float size = X_Size > 0 ? (float)X_Size : 10f;
    // An empty face name becomes Arial. The returned number is what M_Register_native gives for
    // the new font, and M_Native finds the font by it.
    return C_Control.M_Register_native(new Font(X_Face == "" ? "Arial" : X_Face, size, st, GraphicsUnit.Point));
}
public static void M_Destroy_font(long X_Handle) {
    // A handle that is unknown, or that names something other than a Font, returns without effect.
    Font f = C_Control.M_Native(X_Handle) as Font;
    if (f == null) return;
    C_Control.M_Release_native(X_Handle);
    f.Dispose();
}
/// <summary>Style letters (B bold, I italic, U underline, S strike-out) as a font style.</summary>
public static FontStyle M_Style(string X_S) {
    FontStyle st = FontStyle.Regular;
    // A null string gives Regular, just like a string with none of the letters.
    if (X_S == null) return st;
    // Letters are found anywhere, in any order, and are case-sensitive: IB gives Bold and Italic,
    // a lowercase b is ignored, and repeated letters change nothing.
    if (X_S.IndexOf('B') >= 0) st |= FontStyle.Bold;
    if (X_S.IndexOf('I') >= 0) st |= FontStyle.Italic;
    if (X_S.IndexOf('U') >= 0) st |= FontStyle.Underline;
    if (X_S.IndexOf('S') >= 0) st |= FontStyle.Strikeout;
    return st;
}
}
/// <summary>Method set of C_AL4_font (reached as obj.Do.M_*).</summary>
public class Methods_C_AL4_font : Methods_AL4_object {
/// <summary>
/// A null This_obj maps to NoneObj_C_AL4_font.
/// </summary>
public C_AL4_font THIS { get { if (This_obj == null) return C_AL4_font.NoneObj_C_AL4_font; return (C_AL4_font)This_obj; } }
public Methods_C_AL4_font(C_AL4_font obj_this) { This_obj = obj_this; }
public Methods_C_AL4_font() { }
}
/// <summary>Method set of the NONE and dummy objects: every call does nothing and returns a neutral value.</summary>
public class Noneclass_C_AL4_font : Methods_C_AL4_font {
public Noneclass_C_AL4_font(C_AL4_font obj_this) : base(obj_this) { }
/// <summary>
/// Erase is ignored on NONE and dummy, so they cannot be erased.
/// </summary>
public override void Erase() { }
}
}
