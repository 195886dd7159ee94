// Drawing bridge (h6) over System.Drawing. Native objects live in the handle table of C_Control
// (M_Register_native): a canvas handle holds a Canvas_native, a bitmap handle a Bitmap_native (its
// System.Drawing.Bitmap in Image), a font handle a System.Drawing.Font. Image decoders (h7, in
// C_AL4_drawing.images.cs) load into a bitmap handle with C_AL4_drawing.M_Set_bitmap_image(handle, img),
// which also updates the owning C_Bitmap's F_Width/F_Height, and read one with M_Bitmap_image(handle).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Static drawing bridge: canvases on controls, bitmaps and printers; primitives; transforms;
/// text measuring. Coordinates are in units (canvas F_Units 0) or pixels (F_Units 1).
/// </summary>
public partial class C_AL4_drawing : AL4_object {
public static int First_localize_item_C_AL4_drawing = 0;
public static C_AL4_drawing NoneObj_C_AL4_drawing;
public static C_AL4_drawing DummyObj_C_AL4_drawing;
public static new FixAStr DATA = new FixAStr(new string[] { "" });
public override int RTTI_object_type() { return 147; }
public override int RTTI_object_field_count() { return 0+1; }
public override string RTTI_object_field_name(int index) {
    int b=0;
    switch (index-b) {
    case 0: return "DATA";
    } return ""; }
public override int RTTI_object_info_field(int index,int What) {
    int b=0;
    switch (index-b) {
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
public new C_AL4_drawing Write { get { return (C_AL4_drawing)write; } set { write = value; } }
public new static Ref_obj New() {
    C_AL4_drawing Result = new C_AL4_drawing();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
public static void Do_init_fields_simple(C_AL4_drawing Result) {
}
public static void Do_init_fields_not_simple(C_AL4_drawing Result) {
}
public new static Ref_obj New_nofields() {
    C_AL4_drawing Result = new C_AL4_drawing();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
public new static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
public static void init_class_C_AL4_drawing() {
    NoneObj_C_AL4_drawing = (C_AL4_drawing)New_nofields().Obj;
    NoneObj_C_AL4_drawing.hard_link.Count = -1; NoneObj_C_AL4_drawing.Is_NONE_object = true;
    DummyObj_C_AL4_drawing = (C_AL4_drawing)New_nofields().Obj;
    NoneObj_C_AL4_drawing.write = DummyObj_C_AL4_drawing;
    NoneObj_C_AL4_drawing.DO = new Noneclass_C_AL4_drawing(NoneObj_C_AL4_drawing);
    DummyObj_C_AL4_drawing.DO = new Noneclass_C_AL4_drawing(DummyObj_C_AL4_drawing); }
public override AL4_object NONE_base_obj() { return null; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_AL4_drawing.hard_link; }
public new Methods_C_AL4_drawing Do { get { return (Methods_C_AL4_drawing)DO; } }
public C_AL4_drawing() { DO = new Methods_C_AL4_drawing(this); }
static Canvas_native Cn(Ref_obj X_C) { C_Canvas c = X_C.Obj as C_Canvas; return c == null ? null : C_Control.M_Native(c.F_Handle) as Canvas_native; }
/// <summary>The image of a bitmap handle (null when there is none).</summary>
public static Bitmap M_Bitmap_image(long X_Handle) { Bitmap_native b = C_Control.M_Native(X_Handle) as Bitmap_native; return b == null ? null : b.Image; }
/// <summary>Puts a new image behind a bitmap handle; the owning C_Bitmap takes its size.</summary>
public static void M_Set_bitmap_image(long X_Handle, Bitmap X_Image) {
    Bitmap_native b = C_Control.M_Native(X_Handle) as Bitmap_native;
    if (b == null || X_Image == null) return;
    Bitmap old = b.Image; b.Image = X_Image;
    if (old != null && old != X_Image) old.Dispose();
    if (b.Owner != null) { b.Owner.Write.F_Width = X_Image.Width; b.Owner.Write.F_Height = X_Image.Height; }
}
public static long M_Create_control_canvas(Ref_obj X_Canvas, Ref_obj X_Control) {
    Canvas_native n = new Canvas_native();
    n.Owner = (C_Canvas)X_Canvas.Obj;
    C_Control c = X_Control.Obj as C_Control;
    n.Ctrl = c == null ? null : c.Native;
    return C_Control.M_Register_native(n);
}
public static long M_Create_bitmap_canvas(Ref_obj X_Canvas, Ref_obj X_Bitmap) {
    Canvas_native n = new Canvas_native();
    n.Owner = (C_Canvas)X_Canvas.Obj;
    n.Bitmap_handle = ((C_Bitmap)X_Bitmap.Obj).F_Handle;
    return C_Control.M_Register_native(n);
}
/// <summary>
/// No printer is driven here: a printer canvas draws into a page-sized bitmap (A4 at 96 dpi), so the
/// program's printing code runs.
/// </summary>
public static long M_Create_printer_canvas(Ref_obj X_Canvas, long X_Printer_handle) {
    Canvas_native n = new Canvas_native();
    n.Owner = (C_Canvas)X_Canvas.Obj;
    Bitmap_native b = new Bitmap_native(); b.Image = new Bitmap(794, 1123);
    n.Bitmap_handle = C_Control.M_Register_native(b);
    return C_Control.M_Register_native(n);
}
public static void M_Destroy_canvas(long X_Handle) {
    Canvas_native n = C_Control.M_Native(X_Handle) as Canvas_native;
    if (n == null) return;
    n.End();
    C_Control.M_Release_native(X_Handle);
}
/// <summary>Drawing is finished for now: graphics made for it are given back.</summary>
public static void M_End_paint_of_canvas(Ref_obj X_Canvas) { Canvas_native n = Cn(X_Canvas); if (n != null) n.End(); }
/// <summary>Fills the rectangle with the canvas foreground colour (M_Erase sets it to the background).</summary>
public static void M_Erase_rect(Ref_obj X_Canvas, Ref_obj X_R) {
    Canvas_native n = Cn(X_Canvas); Graphics g = n == null ? null : n.Begin(); if (g == null) return;
    using (Brush b = new SolidBrush(C_Control.M_Color(n.Owner.F_Foreground))) g.FillRectangle(b, n.Rect((C_Geometry.St_rect)X_R.Obj));
}
/// <summary>A rectangle filled with the background (brush) and outlined with the foreground (pen).</summary>
public static void M_Paint_rect(Ref_obj X_Canvas, Ref_obj X_R) {
    Canvas_native n = Cn(X_Canvas); Graphics g = n == null ? null : n.Begin(); if (g == null) return;
    RectangleF r = n.Rect((C_Geometry.St_rect)X_R.Obj);
    Brush b = n.Fill(); if (b != null) { g.FillRectangle(b, r); b.Dispose(); }
    Pen p = n.Pen(); if (p != null) { g.DrawRectangle(p, r.X, r.Y, Math.Max(0, r.Width - 1), Math.Max(0, r.Height - 1)); p.Dispose(); }
}
public static void M_Paint_ellipse(Ref_obj X_Canvas, Ref_obj X_R) {
    Canvas_native n = Cn(X_Canvas); Graphics g = n == null ? null : n.Begin(); if (g == null) return;
    RectangleF r = n.Rect((C_Geometry.St_rect)X_R.Obj);
    Brush b = n.Fill(); if (b != null) { g.FillEllipse(b, r); b.Dispose(); }
    Pen p = n.Pen(); if (p != null) { g.DrawEllipse(p, r); p.Dispose(); }
}
public static void M_Paint_line(Ref_obj X_Canvas, Ref_obj X_P1, Ref_obj X_P2) {
    Canvas_native n = Cn(X_Canvas); Graphics g = n == null ? null : n.Begin(); if (g == null) return;
    Pen p = n.Pen(); if (p == null) return;
    g.DrawLine(p, n.Pt(X_P1), n.Pt(X_P2)); p.Dispose();
}
/// <summary>An arc of the ellipse in f_R from angle f_A.f_X sweeping f_A.f_Y degrees; sided makes a pie.</summary>
public static void M_Paint_arc(Ref_obj X_Canvas, Ref_obj X_Arc) {
    Canvas_native n = Cn(X_Canvas); Graphics g = n == null ? null : n.Begin(); if (g == null) return;
    C_Canvas.St_arc a = (C_Canvas.St_arc)X_Arc.Obj;
    RectangleF r = n.Rect((C_Geometry.St_rect)a.f_R.Obj);
    C_Geometry.St_point an = (C_Geometry.St_point)a.f_A.Obj;
    if (r.Width <= 0 || r.Height <= 0) return;
    if (a.f_Sided) { Brush b = n.Fill(); if (b != null) { g.FillPie(b, r.X, r.Y, r.Width, r.Height, (float)an.f_X, (float)an.f_Y); b.Dispose(); } }
    Pen p = n.Pen(); if (p == null) return;
    if (a.f_Sided) g.DrawPie(p, r, (float)an.f_X, (float)an.f_Y); else g.DrawArc(p, r, (float)an.f_X, (float)an.f_Y);
    p.Dispose();
}
public static void M_Paint_poly(Ref_obj X_Canvas, ArrayObjHard X_P, bool X_Closed) {
    Canvas_native n = Cn(X_Canvas); Graphics g = n == null ? null : n.Begin(); if (g == null) return;
    PointF[] pts = new PointF[X_P.Count];
    for (int i = 0; i < pts.Length; i++) pts[i] = n.Pt(X_P.get_obj(i));
    if (X_Closed) { Brush b = n.Fill(); if (b != null) { g.FillPolygon(b, pts); b.Dispose(); } }
    Pen p = n.Pen(); if (p == null) return;
    if (X_Closed) g.DrawPolygon(p, pts); else g.DrawLines(p, pts);
    p.Dispose();
}
/// <summary>Text in the foreground colour with its top-left corner at the point; the background stays.</summary>
public static void M_Paint_text(Ref_obj X_Canvas, Ref_obj X_Point, string X_Text) {
    Canvas_native n = Cn(X_Canvas); Graphics g = n == null ? null : n.Begin(); if (g == null) return;
    using (Brush b = new SolidBrush(C_Control.M_Color(n.Owner.F_Foreground)))
        g.DrawString(X_Text, n.Font(), b, n.Pt(X_Point), StringFormat.GenericTypographic);
}
/// <summary>Size of the text in the canvas font, in the canvas units (a new St_rect at 0,0).</summary>
public static Ref_obj M_String_measure(Ref_obj X_Canvas, string X_S) {
    Ref_obj r = C_Geometry.St_rect.New();
    Canvas_native n = Cn(X_Canvas);
    Font f = n == null ? SystemFonts.DefaultFont : n.Font();
    SizeF s;
    using (Bitmap tmp = new Bitmap(1, 1)) using (Graphics g = Graphics.FromImage(tmp)) {
        g.TextRenderingHint = TextRenderingHint.AntiAlias;
        s = g.MeasureString(X_S, f, PointF.Empty, StringFormat.GenericTypographic);
        if (s.Height < f.GetHeight(g)) s.Height = f.GetHeight(g);
    }
    bool px = n != null && n.Owner.F_Units == 1;
    ((C_Geometry.St_rect)r.Obj.write).f_Width = px ? s.Width : C_Control.M_Units(s.Width);
    ((C_Geometry.St_rect)r.Obj.write).f_Height = px ? s.Height : C_Control.M_Units(s.Height);
    return r;
}
public static void M_Canvas_transform_reset(Ref_obj X_Canvas) { Canvas_native n = Cn(X_Canvas); if (n != null) n.Transform.Reset(); }
public static void M_Canvas_transform_offset(Ref_obj X_Canvas, double X_Dx, double X_Dy) { Canvas_native n = Cn(X_Canvas); if (n != null) n.Transform.Translate(n.Px(X_Dx), n.Px(X_Dy)); }
public static void M_Canvas_transform_rotate(Ref_obj X_Canvas, double X_Angle) { Canvas_native n = Cn(X_Canvas); if (n != null) n.Transform.Rotate((float)X_Angle); }
public static void M_Canvas_transform_scale(Ref_obj X_Canvas, double X_Sx, double X_Sy) { Canvas_native n = Cn(X_Canvas); if (n != null) n.Transform.Scale((float)X_Sx, (float)X_Sy); }
/// <summary>Copies the X_Source rectangle of canvas X_From (its bitmap) into X_Dest of this canvas, stretched.</summary>
public static void M_Canvas_copy_rect(Ref_obj X_Canvas, Ref_obj X_Dest, Ref_obj X_From, Ref_obj X_Source) {
    Canvas_native n = Cn(X_Canvas); Canvas_native f = Cn(X_From);
    if (n == null || f == null || f.Bitmap_handle == 0) return;
    Bitmap b = M_Bitmap_image(f.Bitmap_handle); Graphics g = n.Begin();
    if (b == null || g == null) return;
    g.DrawImage(b, n.Rect((C_Geometry.St_rect)X_Dest.Obj), f.Rect((C_Geometry.St_rect)X_Source.Obj), GraphicsUnit.Pixel);
}
}
/// <summary>Method set of C_AL4_drawing (reached as obj.Do.M_*).</summary>
public class Methods_C_AL4_drawing : Methods_AL4_object {
public C_AL4_drawing THIS { get { if (This_obj == null) return C_AL4_drawing.NoneObj_C_AL4_drawing; return (C_AL4_drawing)This_obj; } }
public Methods_C_AL4_drawing(C_AL4_drawing obj_this) { This_obj = obj_this; }
public Methods_C_AL4_drawing() { }
}
/// <summary>Method set of the NONE and dummy objects: every call does nothing and returns a neutral value.</summary>
public class Noneclass_C_AL4_drawing : Methods_C_AL4_drawing {
public Noneclass_C_AL4_drawing(C_AL4_drawing obj_this) : base(obj_this) { }
public override void Erase() { }
}
/// <summary>Native state of one canvas: where it draws and with which transform.</summary>
public class Canvas_native {
    public C_Canvas Owner;
    public Graphics G;            // set while the control paints, or made on demand
    public bool Own_graphics;     // G was made here and is disposed at the end of painting
    public Control Ctrl;
    public long Bitmap_handle;
    public Matrix Transform = new Matrix();
    public float Offset_x, Offset_y;   // scroll position of a control canvas, in pixels
    /// <summary>The graphics to draw with now, with the canvas transform, clip and quality applied.</summary>
    public Graphics Begin() {
        if (G == null) {
            if (Bitmap_handle != 0) { Bitmap b = C_AL4_drawing.M_Bitmap_image(Bitmap_handle); if (b == null) return null; G = Graphics.FromImage(b); Own_graphics = true; }
            else if (Ctrl != null && Ctrl.IsHandleCreated) { G = Ctrl.CreateGraphics(); Own_graphics = true; }
            else return null;
        }
        Matrix m = Transform.Clone(); m.Translate(-Offset_x, -Offset_y, MatrixOrder.Append); G.Transform = m;
        G.ResetClip();
        C_Geometry.St_rect clip = Owner.F_Clip.Obj as C_Geometry.St_rect;
        if (clip != null && clip.f_Width > 0 && clip.f_Height > 0) G.SetClip(Rect(clip));
        G.SmoothingMode = Owner.F_Quality > 0 ? SmoothingMode.AntiAlias : SmoothingMode.None;
        G.TextRenderingHint = TextRenderingHint.AntiAlias;
        return G;
    }
    public void End() {
        if (Own_graphics && G != null) { G.Dispose(); G = null; Own_graphics = false; }
    }
    public float Px(double v) { return Owner.F_Units == 1 ? (float)v : (float)(v * C_AL4_form.M_Points(1000) / 1000.0); }
    public RectangleF Rect(C_Geometry.St_rect r) {
        C_Geometry.St_point p = (C_Geometry.St_point)r.f_Loc.Obj;
        return new RectangleF(Px(p.f_X), Px(p.f_Y), Px(r.f_Width), Px(r.f_Height));
    }
    public PointF Pt(Ref_obj p) { C_Geometry.St_point q = (C_Geometry.St_point)p.Obj; return new PointF(Px(q.f_X), Px(q.f_Y)); }
    public Pen Pen() {
        if (Owner.F_Pen_style == C_Canvas.Enum_canvas_pen_style.Transparent) return null;
        Pen p = new Pen(C_Control.M_Color(Owner.F_Foreground), Math.Max(1f, Px(Owner.F_Pen_width)));
        if (Owner.F_Pen_style == C_Canvas.Enum_canvas_pen_style.Dash) p.DashStyle = DashStyle.Dash;
        else if (Owner.F_Pen_style == C_Canvas.Enum_canvas_pen_style.Dot) p.DashStyle = DashStyle.Dot;
        else if (Owner.F_Pen_style == C_Canvas.Enum_canvas_pen_style.Dash_dot) p.DashStyle = DashStyle.DashDot;
        return p;
    }
    public Brush Fill() {
        if (Owner.F_Brush == C_Canvas.Enum_canvas_brush_style.Transparent) return null;
        return new SolidBrush(C_Control.M_Color(Owner.F_Background));
    }
    public Font Font() {
        C_Font f = Owner.F_Font.Obj as C_Font;
        Font n = f == null ? null : C_Control.M_Native(f.F_Handle) as Font;
        return n ?? SystemFonts.DefaultFont;
    }
}
/// <summary>Native state of one bitmap.</summary>
public class Bitmap_native { public Bitmap Image; public C_Bitmap Owner; }

}
