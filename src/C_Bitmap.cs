/*
 * Wraps a System.Drawing bitmap kept in a native table. M_New_bitmap makes a 32-bit ARGB image,
 * registers it with C_Control and stores only the returned handle and the real pixel size.
 * M_Canvas builds one canvas per bitmap on demand, and M_Stretch_draw looks the image up again by
 * handle to draw it onto another canvas. DESTRUCT undoes all of this: it drops the canvas,
 * disposes the image and releases the handle. The NONE and dummy objects share a method set in
 * which each of these calls does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Bitmap in memory (System.Drawing.Bitmap behind F_Handle) with its own canvas in pixels.
/// </summary>
public partial class C_Bitmap : AL4_object {
public static int First_localize_item_C_Bitmap = 0;
public static C_Bitmap NoneObj_C_Bitmap;
public static C_Bitmap DummyObj_C_Bitmap;
public static new FixAStr DATA = new FixAStr(new string[] { "" });
/// <summary>
/// F_Handle is the key C_Control returned for the native record; it stays 0 until M_New_bitmap
/// registers one.
/// </summary>
public long F_Handle;
public double F_Width;
public double F_Height;
public Ref_obj F_Canvas;
public override int RTTI_object_type() { return 100; }
/// <summary>
/// With no base fields b is 0, so indices 0 to 4 map straight to Handle, Width, Height, Canvas and
/// DATA.
/// </summary>
public override int RTTI_object_field_count() { return 0+5; }
public override string RTTI_object_field_name(int index) {
    int b=0;
    switch (index-b) {
    case 0: return "Handle";
    case 1: return "Width";
    case 2: return "Height";
    case 3: return "Canvas";
    case 4: return "DATA";
    } return ""; }
public override int RTTI_object_info_field(int index,int What) {
    int b=0;
    switch (index-b) {
    case 0: if (What==0) return 3; break;
    case 1: if (What==0) return 4; break;
    case 2: if (What==0) return 4; break;
    case 3: if (What==0) return 95; break;
    case 4: switch(What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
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
    // Only Handle takes an integer and only Width and Height take a real; Canvas and DATA cannot
    // be set, so those calls return false.
    case 0: F_Handle=Value; return true;
    } return false; }
public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
    int b=0;
    switch (index-b) {
    case 1: F_Width=Value; return true;
    case 2: F_Height=Value; return true;
    } return false; }
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
    int b=0;
    switch (index-b) {
    } return false; }
public new C_Bitmap Write { get { return (C_Bitmap)write; } set { write = value; } }
public new static Ref_obj New() {
    C_Bitmap Result = new C_Bitmap();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
public static void Do_init_fields_simple(C_Bitmap Result) {
    Result.F_Handle=0L;
    Result.F_Width=0.0;
    Result.F_Height=0.0;
}
public static void Do_init_fields_not_simple(C_Bitmap Result) {
    // Starts with the shared NONE canvas rather than null, so C_Canvas's init_class has to run
    // before any bitmap is created.
    Result.F_Canvas=C_Canvas.NoneObj_C_Canvas.hard_link;
}
/// <summary>
/// Skips the field initialisers, so F_Canvas stays null; the NONE and dummy objects made this way
/// rely on their method set never reading it.
/// </summary>
public new static Ref_obj New_nofields() {
    C_Bitmap Result = new C_Bitmap();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
public new static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
public static void init_class_C_Bitmap() {
    NoneObj_C_Bitmap = (C_Bitmap)New_nofields().Obj;
    NoneObj_C_Bitmap.hard_link.Count = -1; NoneObj_C_Bitmap.Is_NONE_object = true;
    DummyObj_C_Bitmap = (C_Bitmap)New_nofields().Obj;
    NoneObj_C_Bitmap.write = DummyObj_C_Bitmap;
    NoneObj_C_Bitmap.DO = new Noneclass_C_Bitmap(NoneObj_C_Bitmap);
    DummyObj_C_Bitmap.DO = new Noneclass_C_Bitmap(DummyObj_C_Bitmap); }
public override AL4_object NONE_base_obj() { return null; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_Bitmap.hard_link; }
public new Methods_C_Bitmap Do { get { return (Methods_C_Bitmap)DO; } }
public C_Bitmap() { DO = new Methods_C_Bitmap(this); }
/// <summary>
/// A bitmap X_W by X_H pixels. X_Fill is the colour it starts with when it carries an alpha part
/// (0xAARRGGBB); smaller values (0, a bit depth such as 32) leave it transparent.
/// </summary>
public static Ref_obj M_New_bitmap(double X_W, double X_H, long X_Fill) {
    Ref_obj R = C_Bitmap.NoneObj_C_Bitmap.hard_link;
    AL4_object.Object_assign_hard(ref R, New().Obj);
    C_Bitmap b = (C_Bitmap)R.Obj;
    Bitmap_native n = new Bitmap_native();
    n.Owner = b;
    // Sizes are rounded to the nearest integer and clamped to at least 1, since Bitmap rejects a
    // zero size; for example 0.4 by 2.6 gives a 1 by 3 image.
    n.Image = new Bitmap(Math.Max(1, (int)Math.Round(X_W)), Math.Max(1, (int)Math.Round(X_H)), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
    // Any value above 0xFFFFFF has a bit set in the alpha byte, so 0xFF000000 clears the image to
    // opaque black while 0x00FF0000 skips the clear.
    if (X_Fill > 0xFFFFFF) using (Graphics g = Graphics.FromImage(n.Image)) g.Clear(C_Control.M_Color(X_Fill));
    b.Write.F_Handle = C_Control.M_Register_native(n);
    // Width and height are read back from the image, so they hold the clamped whole-pixel size
    // rather than X_W and X_H.
    b.Write.F_Width = n.Image.Width;
    b.Write.F_Height = n.Image.Height;
    return R;
}
}
/// <summary>Method set of C_Bitmap (reached as obj.Do.M_*).</summary>
public class Methods_C_Bitmap : Methods_AL4_object {
public C_Bitmap THIS { get { if (This_obj == null) return C_Bitmap.NoneObj_C_Bitmap; return (C_Bitmap)This_obj; } }
public Methods_C_Bitmap(C_Bitmap obj_this) { This_obj = obj_this; }
public Methods_C_Bitmap() { }
/// <summary>The bitmap's canvas (made on first use; drawing on it is in pixels).</summary>
public virtual Ref_obj M_Canvas() {
    // Only the first call builds the canvas; later calls return the same one.
    if (AL4_system.Is_none(THIS.F_Canvas)) {
        Ref_obj c = C_Canvas.NoneObj_C_Canvas.hard_link;
        AL4_object.Object_assign_hard(ref c, C_Canvas.New().Obj);
        // The canvas points back to this bitmap through a weak link while the bitmap holds the
        // canvas through a hard one. F_Units is set before CONSTRUCT so that construction already
        // sees pixel units.
        AL4_object.Object_assign_weak(ref ((C_Canvas)c.Obj.write).F_Bitmap_, THIS);
        ((C_Canvas)c.Obj.write).F_Units = 1;
        ((C_Canvas)c.Obj).Do.CONSTRUCT();
        AL4_object.Object_assign_hard(ref ((C_Bitmap)THIS.write).F_Canvas, c.Obj);
        // Drops the local reference now that F_Canvas holds the canvas.
        c.Ref_dec_hard();
    }
    return THIS.F_Canvas;
}
/// <summary>Draws the whole bitmap stretched into rectangle X_R of canvas X_Canvas.</summary>
public virtual void M_Stretch_draw(Ref_obj X_Canvas, Ref_obj X_R) {
    Bitmap b = C_AL4_drawing.M_Bitmap_image(THIS.F_Handle);
    Canvas_native n = C_Control.M_Native(((C_Canvas)X_Canvas.Obj).F_Handle) as Canvas_native;
    // Begin is called before the checks, and the draw is skipped quietly when the handle has no
    // image or the canvas has no native drawing surface.
    Graphics g = n == null ? null : n.Begin();
    if (b == null || g == null) return;
    g.DrawImage(b, n.Rect((C_Geometry.St_rect)X_R.Obj));
}
public override void DESTRUCT() {
    try {
        // The canvas is released before the image is disposed, and base.DESTRUCT runs in finally
        // even if disposal or release throws.
        AL4_object.Object_assign_hard(ref THIS.F_Canvas, C_Canvas.NoneObj_C_Canvas);
        Bitmap b = C_AL4_drawing.M_Bitmap_image(THIS.F_Handle);
        if (b != null) b.Dispose();
        C_Control.M_Release_native(THIS.F_Handle);
    } finally { base.DESTRUCT(); }
}
}
/// <summary>Method set of the NONE and dummy objects: every call does nothing and returns a neutral value.</summary>
public class Noneclass_C_Bitmap : Methods_C_Bitmap {
public Noneclass_C_Bitmap(C_Bitmap obj_this) : base(obj_this) { }
public override void Erase() { }
/// <summary>
/// Returns the NONE canvas without building one, so a NONE bitmap never reads its null F_Canvas.
/// </summary>
public override Ref_obj M_Canvas() { return C_Canvas.NoneObj_C_Canvas.hard_link; }
public override void M_Stretch_draw(Ref_obj X_Canvas, Ref_obj X_R) { }
public override void DESTRUCT() { }
}
}
