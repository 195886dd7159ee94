using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>Method set of C_Paintbox (reached as obj.Do.M_*).</summary>
public class Methods_C_Paintbox : Methods_C_Control {
public new C_Paintbox THIS { get { if (This_obj == null) return C_Paintbox.NoneObj_C_Paintbox; return (C_Paintbox)This_obj; } }
public Methods_C_Paintbox(C_Paintbox obj_this) { This_obj = obj_this; }
public Methods_C_Paintbox() { }
/// <summary>Builds the native surface and the canvas that draws on it.</summary>
public override void M_create_control() {
    Paint_panel p = new Paint_panel(THIS, THIS.F_Options);
    THIS.Write.F_Can_anchor_bottom = true;
    C_Control.M_Wire_mouse(THIS, p);
    THIS.Do.M_attach(p);
    Ref_obj c = C_Canvas.NoneObj_C_Canvas.hard_link;
    AL4_object.Object_assign_hard(ref c, C_Canvas.New().Obj);
    AL4_object.Object_assign_weak(ref ((C_Canvas)c.Obj.write).F_Control_, THIS);
    ((C_Canvas)c.Obj).Do.CONSTRUCT();
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.write).F_Canvas, c.Obj);
    c.Ref_dec_hard();
}
public override void DESTRUCT() {
    try { AL4_object.Object_assign_hard(ref THIS.F_Canvas, C_Canvas.NoneObj_C_Canvas); THIS.F_Invalid.Discard_struct(); }
    finally { base.DESTRUCT(); }
}
/// <summary>
/// Paints through the canvas: it draws on the native graphics, shifted by the scroll position, while
/// the form's M_paint runs with this control as sender.
/// </summary>
public virtual void M_paint_native(Graphics g, Rectangle clip) {
    Canvas_native n = C_Control.M_Native(THIS.F_Canvas.Obj.F_Handle) as Canvas_native;
    if (n == null) return;
    n.End();
    n.G = g; n.Own_graphics = false;
    n.Offset_x = C_Control.M_Px(THIS.F_Scroll_x); n.Offset_y = C_Control.M_Px(THIS.F_Scroll_y);
    C_Canvas cv = (C_Canvas)THIS.F_Canvas.Obj;
    cv.Write.F_Foreground = THIS.F_Foreground == -1 ? C_Control.M_Color_value(THIS.Native.ForeColor) : THIS.F_Foreground;
    cv.Write.F_Background = THIS.F_Background == -2 ? C_Control.M_Color_value(THIS.Native.BackColor) : THIS.F_Background;
    C_Geometry.St_rect inv = (C_Geometry.St_rect)THIS.F_Invalid.Obj.write;
    AL4_object.Object_assign_hard(ref inv.f_Loc, C_Geometry.M_Pt(C_Control.M_Units(clip.X) + THIS.F_Scroll_x, C_Control.M_Units(clip.Y) + THIS.F_Scroll_y).Obj);
    inv.f_Loc.Ref_dec_hard();
    inv.f_Width = C_Control.M_Units(clip.Width); inv.f_Height = C_Control.M_Units(clip.Height);
    try { THIS.Do.M_paint_content(); }
    catch (Exception e) { AL4_system.Any_exception(e); }
    finally { n.G = null; n.Offset_x = 0; n.Offset_y = 0; inv.f_Width = 0; inv.f_Height = 0; }
}
/// <summary>What a plain paint box shows is drawn by its form.</summary>
public virtual void M_paint_content() { C_Control.M_Fire(THIS, "paint"); }
/// <summary>The area being painted now, in content units (empty outside painting).</summary>
public virtual Ref_obj M_Invalid_rect() { return ((Structure_any)THIS.F_Invalid.Obj).Clone(); }
/// <summary>The part of the content in view, in units.</summary>
public virtual Ref_obj M_Visible_area() {
    Ref_obj r = C_Geometry.St_rect.New();
    AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r.Obj.write).f_Loc, C_Geometry.M_Pt(THIS.F_Scroll_x, THIS.F_Scroll_y).Obj);
    ((C_Geometry.St_rect)r.Obj).f_Loc.Ref_dec_hard();
    Paint_panel p = THIS.Native as Paint_panel;
    if (p != null) { ((C_Geometry.St_rect)r.Obj.write).f_Width = C_Control.M_Units(p.Inner.Width); ((C_Geometry.St_rect)r.Obj.write).f_Height = C_Control.M_Units(p.Inner.Height); }
    return r;
}
public virtual void M_Invalidate_all() { if (THIS.Native != null) THIS.Native.Invalidate(true); }
/// <summary>Paints the content rectangle X_R (units) again.</summary>
public virtual void M_Invalidate_rect(Ref_obj X_R) {
    if (THIS.Native == null) return;
    C_Geometry.St_rect r = (C_Geometry.St_rect)X_R.Obj;
    C_Geometry.St_point p = (C_Geometry.St_point)r.f_Loc.Obj;
    THIS.Native.Invalidate(new Rectangle(C_Control.M_Px(p.f_X - THIS.F_Scroll_x) - 1, C_Control.M_Px(p.f_Y - THIS.F_Scroll_y) - 1, C_Control.M_Px(r.f_Width) + 2, C_Control.M_Px(r.f_Height) + 2), true);
}
/// <summary>Size of the whole drawing; scroll bars show when it is bigger than the control.</summary>
public virtual void M_Set_content_size(double X_W, double X_H) {
    THIS.Write.F_Content_width = X_W; THIS.Write.F_Content_height = X_H;
    THIS.Do.M_update_scroll();
}
/// <summary>Scrolls so that the content point X_P is at the top-left corner.</summary>
public virtual void M_Move_top_left_to(Ref_obj X_P) {
    C_Geometry.St_point p = (C_Geometry.St_point)X_P.Obj;
    Paint_panel n = THIS.Native as Paint_panel;
    THIS.Write.F_Scroll_x = Math.Max(0, p.f_X); THIS.Write.F_Scroll_y = Math.Max(0, p.f_Y);
    if (n != null) {
        if (n.HBar != null && n.HBar.Visible) n.HBar.Value = Math.Min(Math.Max(0, n.HBar.Maximum - n.HBar.LargeChange + 1), C_Control.M_Px(THIS.F_Scroll_x));
        if (n.VBar != null && n.VBar.Visible) n.VBar.Value = Math.Min(Math.Max(0, n.VBar.Maximum - n.VBar.LargeChange + 1), C_Control.M_Px(THIS.F_Scroll_y));
    }
    THIS.Do.M_Invalidate_all();
}
/// <summary>Brings the scroll bars in line with the content size and the control size.</summary>
public virtual void M_update_scroll() {
    Paint_panel n = THIS.Native as Paint_panel;
    if (n == null) return;
    int cw = C_Control.M_Px(THIS.F_Content_width), ch = C_Control.M_Px(THIS.F_Content_height);
    if (n.VBar != null) { bool v = ch > n.ClientSize.Height && n.ClientSize.Height > 0; n.VBar.Visible = v; if (v) { n.VBar.Maximum = ch; n.VBar.LargeChange = Math.Max(1, n.Inner.Height); n.VBar.SmallChange = 16; } else THIS.Write.F_Scroll_y = 0; }
    if (n.HBar != null) { bool h = cw > n.ClientSize.Width && n.ClientSize.Width > 0; n.HBar.Visible = h; if (h) { n.HBar.Maximum = cw; n.HBar.LargeChange = Math.Max(1, n.Inner.Width); n.HBar.SmallChange = 16; } else THIS.Write.F_Scroll_x = 0; }
}
/// <summary>A scroll bar moved: the view follows and the form hears M_scrolled.</summary>
public virtual void M_scrolled_native() {
    Paint_panel n = THIS.Native as Paint_panel;
    if (n == null) return;
    if (n.VBar != null && n.VBar.Visible) THIS.Write.F_Scroll_y = C_Control.M_Units(n.VBar.Value);
    if (n.HBar != null && n.HBar.Visible) THIS.Write.F_Scroll_x = C_Control.M_Units(n.HBar.Value);
    THIS.Do.M_Invalidate_all();
    C_Control.M_Fire(THIS, "scrolled");
}
public override double M_Width() { Paint_panel p = THIS.Native as Paint_panel; return p == null ? base.M_Width() : C_Control.M_Units(p.Inner.Width); }
public override double M_Height() { Paint_panel p = THIS.Native as Paint_panel; return p == null ? base.M_Height() : C_Control.M_Units(p.Inner.Height); }
public override void M_Set_background(long X_C) { base.M_Set_background(X_C); THIS.Do.M_Invalidate_all(); }
public override void M_apply_font() {
    base.M_apply_font();
    C_Canvas cv = THIS.F_Canvas.Obj as C_Canvas;
    if (cv == null || cv.Is_NONE_object) return;
    C_Font f = (C_Font)cv.F_Font.Obj.write;
    if (THIS.F_local_font_face != "") f.F_Face = THIS.F_local_font_face;
    if (THIS.F_local_font_size > 0) f.F_Size = THIS.F_local_font_size;
    f.Do.M_Set_styles(THIS.F_local_font_styles);
    THIS.Do.M_Invalidate_all();
}
}
/// <summary>Method set of the NONE and dummy objects: every call does nothing and returns a neutral value.</summary>
public class Noneclass_C_Paintbox : Methods_C_Paintbox {
public Noneclass_C_Paintbox(C_Paintbox obj_this) : base(obj_this) { }
public override void Erase() { }
public override void CONSTRUCT() { }
public override void M_create_control() { }
public override void M_paint_content() { }
public override void M_Invalidate_all() { }
public override Ref_obj M_Invalid_rect() { return C_Geometry.St_rect.New(); }
public override Ref_obj M_Visible_area() { return C_Geometry.St_rect.New(); }
public override void M_Set_content_size(double X_W, double X_H) { }
public override void M_Move_top_left_to(Ref_obj X_P) { }
public override void M_update_scroll() { }
}
}
