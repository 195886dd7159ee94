/*
 * Holds the drawing state of one canvas (control, bitmap or printer handle, font, colours, pen,
 * brush, clip rectangle, units and quality) as fields the AL4 runtime can name, describe and set
 * by index. New fills plain fields first and then links that point at the NONE objects of
 * C_Control, C_Bitmap and C_Font, so those classes' init_class methods must have run.
 * init_class_C_Canvas makes the NONE and dummy canvases, which draw nothing through
 * Noneclass_C_Canvas. Static members mix four-byte colours and map system colour indexes to
 * values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Drawing surface of a control, bitmap or printer: pen, brush, font, clip, units (0 units, 1 pixels),
/// primitives and transforms (Methods_C_Canvas); static colour mixing.
/// </summary>
public class C_Canvas : AL4_object {
public static int First_localize_item_C_Canvas = 0;
/// <summary>
/// Null until init_class_C_Canvas runs. After that its write leads to DummyObj_C_Canvas, so
/// anything written through NoneObj_C_Canvas.Write lands on the dummy and the NONE object keeps its
/// own values.
/// </summary>
public static C_Canvas NoneObj_C_Canvas;
public static C_Canvas DummyObj_C_Canvas;
/// <summary>
/// Hides the base DATA with one empty string; the RTTI methods report it as field 13.
/// </summary>
public static new FixAStr DATA = new FixAStr(new string[] { "" });
public long F_Handle;
public Ref_obj F_Control_;
public Ref_obj F_Bitmap_;
public long F_Printer_handle;
public Ref_obj F_Font;
/// <summary>
/// New sets ST_BLACK here and opaque white, 0xFFFFFFFF, in F_Background. M_Mix_percents reads only
/// the low four bytes of such values.
/// </summary>
public long F_Foreground;
public long F_Background;
public double F_Pen_width;
/// <summary>
/// Holds one of the Enum_canvas_pen_style constants, as F_Brush holds one of
/// Enum_canvas_brush_style. New starts both at 0, which is Solid in each.
/// </summary>
public byte F_Pen_style;
public byte F_Brush;
public Ref_obj F_Clip;
public byte F_Units;
public byte F_Quality;
public override int RTTI_object_type() { return 96; }
/// <summary>
/// Thirteen drawing fields plus DATA. Every RTTI_ method below uses the indexes 0 to 13 in the
/// order of RTTI_object_field_name, and any other index gets "", 0 or false.
/// </summary>
public override int RTTI_object_field_count() { return 0+14; }
public override string RTTI_object_field_name(int index) {
    int b=0;
    switch (index-b) {
    case 0: return "Handle";
    case 1: return "Control_";
    case 2: return "Bitmap_";
    case 3: return "Printer_handle";
    case 4: return "Font";
    case 5: return "Foreground";
    case 6: return "Background";
    case 7: return "Pen_width";
    case 8: return "Pen_style";
    case 9: return "Brush";
    case 10: return "Clip";
    case 11: return "Units";
    case 12: return "Quality";
    case 13: return "DATA";
    } return ""; }
/// <summary>
/// The thirteen drawing fields answer only What 0. For DATA every What from 0 to 4 has an answer,
/// the last being DATA.Count. Any other pair falls through to 0.
/// </summary>
public override int RTTI_object_info_field(int index,int What) {
    int b=0;
    switch (index-b) {
    case 0: if (What==0) return 3; break;
    case 1: if (What==0) return 75; break;
    case 2: if (What==0) return 99; break;
    case 3: if (What==0) return 3; break;
    case 4: if (What==0) return 98; break;
    case 5: if (What==0) return 3; break;
    case 6: if (What==0) return 3; break;
    case 7: if (What==0) return 4; break;
    case 8: if (What==0) return 1; break;
    case 9: if (What==0) return 1; break;
    case 10: if (What==0) return 263; break;
    case 11: if (What==0) return 1; break;
    case 12: if (What==0) return 1; break;
    case 13: switch(What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
    } return 0; }
/// <summary>
/// No field is read as a string, so every index gives "". RTTI_object_set_bool and
/// RTTI_object_set_string below likewise always return false.
/// </summary>
public override string RTTI_object_get_string(int index,int Index_in_array) {
    int b=0;
    switch (index-b) {
    } return ""; }
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
    int b=0;
    switch (index-b) {
    } return false; }
/// <summary>
/// Accepts only the whole-number fields. The links (1, 2, 4, 10), the pen width (7) and DATA return
/// false. Byte fields keep the low eight bits, so a Value of 260 stores 4 in F_Units.
/// </summary>
public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
    int b=0;
    switch (index-b) {
    case 0: F_Handle=Value; return true;
    case 3: F_Printer_handle=Value; return true;
    case 5: F_Foreground=Value; return true;
    case 6: F_Background=Value; return true;
    case 8: F_Pen_style=(byte)Value; return true;
    case 9: F_Brush=(byte)Value; return true;
    case 11: F_Units=(byte)Value; return true;
    case 12: F_Quality=(byte)Value; return true;
    } return false; }
public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
    int b=0;
    switch (index-b) {
    case 7: F_Pen_width=Value; return true;
    } return false; }
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
    int b=0;
    switch (index-b) {
    } return false; }
public new C_Canvas Write { get { return (C_Canvas)write; } set { write = value; } }
/// <summary>
/// Write is pointed at the object itself and Do.This_obj is set before any field is filled. Plain
/// fields come next, then the links, which read NONE objects of other classes. The caller gets the
/// hard link.
/// </summary>
public new static Ref_obj New() {
    C_Canvas Result = new C_Canvas();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
public static void Do_init_fields_simple(C_Canvas Result) {
    Result.F_Handle=0L;
    Result.F_Printer_handle=0L;
    Result.F_Foreground=0xFF000000L;
    Result.F_Background=0xFFFFFFFFL;
    Result.F_Pen_width=1.0;
    Result.F_Pen_style=0;
    Result.F_Brush=0;
    Result.F_Units=0;
    Result.F_Quality=0;
}
/// <summary>
/// Reading a NoneObj_ field whose init_class has not run yet throws on the null. F_Clip gets a
/// rectangle of its own rather than a shared one.
/// </summary>
public static void Do_init_fields_not_simple(C_Canvas Result) {
    Result.F_Control_=C_Control.NoneObj_C_Control.hard_link;
    Result.F_Bitmap_=C_Bitmap.NoneObj_C_Bitmap.hard_link;
    Result.F_Font=C_Font.NoneObj_C_Font.hard_link;
    Result.F_Clip=C_Geometry.St_rect.New();
}
/// <summary>
/// Wires the object like New but sets no fields: links stay null, longs and bytes stay 0 and the
/// pen width stays 0.0. init_class_C_Canvas builds the NONE and dummy canvases this way.
/// </summary>
public new static Ref_obj New_nofields() {
    C_Canvas Result = new C_Canvas();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
public new static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
/// <summary>
/// Must run before NoneObj_C_Canvas or DummyObj_C_Canvas is used. The NONE canvas gets a hard-link
/// count of -1 and its flag. Each of the two then gets its own Noneclass_C_Canvas in place of the
/// Methods_C_Canvas its constructor made.
/// </summary>
public static void init_class_C_Canvas() {
    NoneObj_C_Canvas = (C_Canvas)New_nofields().Obj;
    NoneObj_C_Canvas.hard_link.Count = -1; NoneObj_C_Canvas.Is_NONE_object = true;
    DummyObj_C_Canvas = (C_Canvas)New_nofields().Obj;
    NoneObj_C_Canvas.write = DummyObj_C_Canvas;
    NoneObj_C_Canvas.DO = new Noneclass_C_Canvas(NoneObj_C_Canvas);
    DummyObj_C_Canvas.DO = new Noneclass_C_Canvas(DummyObj_C_Canvas); }
/// <summary>
/// Null, so C_Canvas is the top of the NONE chain; subclasses such as C_Checkbox return their base
/// class's NONE object here.
/// </summary>
public override AL4_object NONE_base_obj() { return null; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_Canvas.hard_link; }
public new Methods_C_Canvas Do { get { return (Methods_C_Canvas)DO; } }
/// <summary>
/// Each constructor call makes a Methods_C_Canvas. New and New_nofields then set its This_obj, and
/// init_class_C_Canvas replaces it for the NONE and dummy canvases.
/// </summary>
public C_Canvas() { DO = new Methods_C_Canvas(this); }
/// <summary>Pen styles of F_Pen_style.</summary>
public static class Enum_canvas_pen_style { public const byte Solid = 0; public const byte Dash = 1; public const byte Dot = 2; public const byte Dash_dot = 3; public const byte Transparent = 4; }
/// <summary>Brush styles of F_Brush: solid fills with the background colour.</summary>
public static class Enum_canvas_brush_style { public const byte Solid = 0; public const byte Transparent = 1; }
public const long ST_BLACK = 0xFF000000L;
public const long ST_YELLOW = 0xFFFFFF00L;
/// <summary>Half of each colour.</summary>
public static long M_Mix(long X_A, long X_B) { return M_Mix_percents(X_A, X_B, 50); }
/// <summary>X_Percents of colour A and the rest of colour B, channel by channel (alpha included).</summary>
public static long M_Mix_percents(long X_A, long X_B, long X_Percents) {
    // The percentage is clamped to 0..100, so -10 acts as 0 (all of B) and 150 as 100 (all of A).
    // The loop takes the bytes at shifts 0, 8, 16 and 24 and puts each weighted average back in
    // the same place. Bits above the fourth byte of either input are dropped.
    long p = Math.Max(0, Math.Min(100, X_Percents)), r = 0;
    for (int sh = 0; sh <= 24; sh += 8) {
        long a = (X_A >> sh) & 0xFF, b = (X_B >> sh) & 0xFF;
        // Adding 50 before dividing by 100 rounds to the nearest whole value. Mixing 0 and 255 at
        // 50 percent gives (0 + 12750 + 50) / 100 = 128, so M_Mix of 0xFF000000 and 0xFFFFFFFF is
        // 0xFF808080. No byte can pass 255, since (25500 + 50) / 100 is 255.
        r |= ((a * p + b * (100 - p) + 50) / 100) << sh;
    }
    return r;
}
/// <summary>Pixels as units.</summary>
public static double M_Pixels_to_points(double X_Px) { return C_AL4_form.M_Pixels(X_Px); }
/// <summary>A system colour by its index (4 window background, 5 window text, 8 window text, 13 highlight, 14 highlight text, 15 button face ...).</summary>
public static long M_System_color(long X_Index) {
    Color c;
    // Indexes 5 and 8 both give WindowText. Any index outside 0 to 24, negative ones included,
    // gets the Window colour, the same as index 4.
    switch (X_Index) {
    case 0: c = SystemColors.ScrollBar; break;
    case 1: c = SystemColors.Desktop; break;
    case 2: c = SystemColors.ActiveCaption; break;
    case 3: c = SystemColors.InactiveCaption; break;
    case 4: c = SystemColors.Window; break;
    case 5: c = SystemColors.WindowText; break;
    case 6: c = SystemColors.WindowFrame; break;
    case 7: c = SystemColors.MenuText; break;
    case 8: c = SystemColors.WindowText; break;
    case 9: c = SystemColors.ActiveCaptionText; break;
    case 10: c = SystemColors.ActiveBorder; break;
    case 11: c = SystemColors.InactiveBorder; break;
    case 12: c = SystemColors.AppWorkspace; break;
    case 13: c = SystemColors.Highlight; break;
    case 14: c = SystemColors.HighlightText; break;
    case 15: c = SystemColors.Control; break;
    case 16: c = SystemColors.ControlDark; break;
    case 17: c = SystemColors.GrayText; break;
    case 18: c = SystemColors.ControlText; break;
    case 19: c = SystemColors.InactiveCaptionText; break;
    case 20: c = SystemColors.ControlLightLight; break;
    case 21: c = SystemColors.ControlDarkDark; break;
    case 22: c = SystemColors.ControlLight; break;
    case 23: c = SystemColors.InfoText; break;
    case 24: c = SystemColors.Info; break;
    default: c = SystemColors.Window; break;
    }
    return C_Control.M_Color_value(c);
}
/// <summary>
/// An arc: the ellipse of rectangle f_R, angles f_A (f_X start, f_Y sweep, in degrees), f_Sided draws
/// the two sides to the centre (a pie).
/// </summary>
public class St_arc : Structure_any {
    /// <summary>
    /// New gives every arc its own rectangle and point. An arc from New_nofields, like the NONE and
    /// dummy arcs, has f_R and f_A null.
    /// </summary>
    public Ref_obj f_R;
    public Ref_obj f_A;
    public bool f_Sided;
    public static St_arc NoneObj_St_arc;
    public static St_arc DummyObj_St_arc;
    public new St_arc Write { get { return (St_arc)write; } set { write = value; } }
    public static Ref_obj New() {
        St_arc Result = new St_arc();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link; }
    public static void Do_init_fields_simple(St_arc Result) {
        Result.f_Sided=false;
    }
    public static void Do_init_fields_not_simple(St_arc Result) {
        Result.f_R=C_Geometry.St_rect.New();
        Result.f_A=C_Geometry.St_point.New();
    }
    public static Ref_obj New_nofields() {
        St_arc Result = new St_arc();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link; }
    public static void init_class_St_arc() {
        NoneObj_St_arc = (St_arc)New_nofields().Obj;
        NoneObj_St_arc.hard_link.Count = -1; NoneObj_St_arc.Is_NONE_object = true;
        DummyObj_St_arc = (St_arc)New_nofields().Obj;
        NoneObj_St_arc.write = DummyObj_St_arc; }
    /// <summary>A copy whose structure fields are copies too and whose arrays are copied element by element.</summary>
    public override Ref_obj Clone() {
        // Builds the copy directly rather than through New. f_R and f_A are cloned through
        // Structure_any.Clone, which needs both set, as New sets them.
        St_arc C = new St_arc();
        C.hard_link = new Ref_obj(C, 1); C.weak_link = new Ref_obj(C, 1); C.Write = C;
        C.f_R = ((Structure_any)f_R.Obj).Clone();
        C.f_A = ((Structure_any)f_A.Obj).Clone();
        C.f_Sided = f_Sided;
        return C.hard_link; }
    /// <summary>
    /// Fields are numbered 0 to 2 as R, A and Sided. Of these, only Sided can be set through RTTI,
    /// by RTTI_object_set_bool with index 2.
    /// </summary>
    public override int RTTI_object_field_count() { return 0+3; }
    public override string RTTI_object_field_name(int index) {
        int b=0;
        switch (index-b) {
        case 0: return "R";
        case 1: return "A";
        case 2: return "Sided";
        } return ""; }
    public override int RTTI_object_info_field(int index,int What) {
        int b=0;
        switch (index-b) {
        case 0: if (What==0) return 263; break;
        case 1: if (What==0) return 0; break;
        case 2: if (What==0) return 179; break;
        } return 0; }
    public override string RTTI_object_get_string(int index,int Index_in_array) {
        int b=0;
        switch (index-b) {
        } return ""; }
    public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        case 2: f_Sided=Value; return true;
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
    public override AL4_object NONE_base_obj() { return null; }
    public override Ref_obj NONE_obj_instance() { return NoneObj_St_arc.hard_link; }
}
}
/// <summary>Method set of the NONE and dummy canvases: nothing is drawn.</summary>
public class Noneclass_C_Canvas : Methods_C_Canvas {
/// <summary>
/// init_class_C_Canvas installs this as DO of the NONE and dummy canvases. Every override has an
/// empty body, so drawing, transform and end-of-paint calls on them change nothing.
/// </summary>
public Noneclass_C_Canvas(C_Canvas obj_this) : base(obj_this) { }
public override void Erase() { }
public override void CONSTRUCT() { }
public override void DESTRUCT() { }
public override void M_Set_font(Ref_obj X_F) { }
/// <summary>
/// The one call with a result returns a new rectangle from St_rect.New, not a measurement of X_S.
/// </summary>
public override Ref_obj M_Measure(string X_S) { return C_Geometry.St_rect.New(); }
public override void M_Erase() { }
public override void M_Rect(Ref_obj X_R) { }
public override void M_Rect_id(Ref_obj X_R, string X_Id) { }
public override void M_Line(Ref_obj X_P1, Ref_obj X_P2) { }
public override void M_Ellipse(Ref_obj X_R) { }
public override void M_Arc(Ref_obj X_R, Ref_obj X_A, bool X_Sided) { }
public override void M_Poly(ArrayObjHard X_P, bool X_Closed) { }
public override void M_Text(Ref_obj X_Point, string X_Text) { }
public override void M_Reset_transform() { }
public override void M_Offset(double X_Dx, double X_Dy) { }
public override void M_Rotate(double X_Angle) { }
public override void M_Scale(double X_X_scale, double X_Y_scale) { }
public override void M_End_paint() { }
public override void M_Copy_rect(Ref_obj X_Dest, Ref_obj X_From, Ref_obj X_Source) { }
}
}
