/*
 * Provides the owner-drawn control C_Paintbox, its native WinForms surface Paint_panel, and colour
 * helpers on packed ARGB longs. C_Paintbox holds a canvas link, the options string, content size,
 * scroll offsets and an invalid rectangle. It exposes them through the RTTI index interface after
 * C_Control's fields and is created with M_New_paintbox after init_class_C_Paintbox has run.
 * Paint_panel turns the option letters into focus and scroll-bar behaviour and forwards painting,
 * scrolling and resizing to the owner's method object, skipping a NONE owner.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Owner-drawn control: its form paints it through F_Canvas in M_paint. Options: "V"/"H" scroll bars,
/// "F" takes the keyboard focus. Static colour helpers.
/// </summary>
public class C_Paintbox : C_Control {
public static int First_localize_item_C_Paintbox = 0;
public static C_Paintbox NoneObj_C_Paintbox;
public static C_Paintbox DummyObj_C_Paintbox;
public static new FixAStr DATA = new FixAStr(new string[] { "" });
public Ref_obj F_Canvas;
public string F_Options = "";
public double F_Content_width;
public double F_Content_height;
public double F_Scroll_x;
public double F_Scroll_y;
public Ref_obj F_Invalid;
public override int RTTI_object_type() { return 86; }
/// <summary>
/// Eight own fields follow C_Control's; index b is Canvas and b+7 is DATA.
/// </summary>
public override int RTTI_object_field_count() { return base.RTTI_object_field_count()+8; }
public override string RTTI_object_field_name(int index) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_field_name(index);
    switch (index-b) {
    case 0: return "Canvas";
    case 1: return "Options";
    case 2: return "Content_width";
    case 3: return "Content_height";
    case 4: return "Scroll_x";
    case 5: return "Scroll_y";
    case 6: return "Invalid";
    case 7: return "DATA";
    } return ""; }
public override int RTTI_object_info_field(int index,int What) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_info_field(index,What);
    switch (index-b) {
    case 0: if (What==0) return 95; break;
    case 1: if (What==0) return 5; break;
    case 2: if (What==0) return 4; break;
    case 3: if (What==0) return 4; break;
    case 4: if (What==0) return 4; break;
    case 5: if (What==0) return 4; break;
    case 6: if (What==0) return 263; break;
    case 7: switch(What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
    } return 0; }
public override string RTTI_object_get_string(int index,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_get_string(index,Index_in_array);
    switch (index-b) {
    case 1: return F_Options;
    } return ""; }
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_bool(index,Value,Index_in_array);
    switch (index-b) {
    } return false; }
public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_int(index,Value,Index_in_array);
    switch (index-b) {
    } return false; }
/// <summary>
/// Only the four doubles can be set as reals; Canvas and Invalid are references and have no setter
/// here.
/// </summary>
public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_real(index,Value,Index_in_array);
    switch (index-b) {
    case 2: F_Content_width=Value; return true;
    case 3: F_Content_height=Value; return true;
    case 4: F_Scroll_x=Value; return true;
    case 5: F_Scroll_y=Value; return true;
    } return false; }
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_string(index,Value,Index_in_array);
    switch (index-b) {
    case 1: F_Options=Value; return true;
    } return false; }
public new C_Paintbox Write { get { return (C_Paintbox)write; } set { write = value; } }
public new static Ref_obj New() {
    C_Paintbox Result = new C_Paintbox();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
public static void Do_init_fields_simple(C_Paintbox Result) {
    C_Control.Do_init_fields_simple(Result);
    Result.F_Options="";
    Result.F_Content_width=0.0;
    Result.F_Content_height=0.0;
    Result.F_Scroll_x=0.0;
    Result.F_Scroll_y=0.0;
}
/// <summary>
/// Canvas starts as the NONE canvas's link rather than null, and each object gets its own St_rect
/// for Invalid.
/// </summary>
public static void Do_init_fields_not_simple(C_Paintbox Result) {
    C_Control.Do_init_fields_not_simple(Result);
    Result.F_Canvas=C_Canvas.NoneObj_C_Canvas.hard_link;
    Result.F_Invalid=C_Geometry.St_rect.New();
}
public new static Ref_obj New_nofields() {
    C_Paintbox Result = new C_Paintbox();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
public new static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
/// <summary>
/// NONE gets hard count -1, its writes are redirected to Dummy, and both get Noneclass method
/// objects; this must run before M_New_paintbox.
/// </summary>
public static void init_class_C_Paintbox() {
    NoneObj_C_Paintbox = (C_Paintbox)New_nofields().Obj;
    NoneObj_C_Paintbox.hard_link.Count = -1; NoneObj_C_Paintbox.Is_NONE_object = true;
    DummyObj_C_Paintbox = (C_Paintbox)New_nofields().Obj;
    NoneObj_C_Paintbox.write = DummyObj_C_Paintbox;
    NoneObj_C_Paintbox.DO = new Noneclass_C_Paintbox(NoneObj_C_Paintbox);
    DummyObj_C_Paintbox.DO = new Noneclass_C_Paintbox(DummyObj_C_Paintbox); }
public override AL4_object NONE_base_obj() { return C_Control.NoneObj_C_Control; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_Paintbox.hard_link; }
public new Methods_C_Paintbox Do { get { return (Methods_C_Paintbox)DO; } }
public C_Paintbox() { DO = new Methods_C_Paintbox(this); }
/// <summary>An owner-drawn control of the form with alias X_Alias; the caller takes over one hard count.</summary>
public static Ref_obj M_New_paintbox(Ref_obj X_Form, string X_Alias, string X_Options) {
    // Starts from the NONE link and takes the new object hard, then sets form (weakly), alias and
    // options before CONSTRUCT runs.
    Ref_obj R = C_Paintbox.NoneObj_C_Paintbox.hard_link;
    AL4_object.Object_assign_hard(ref R, New().Obj);
    AL4_object.Object_assign_weak(ref ((C_Paintbox)R.Obj.write).F_Form_, X_Form.Obj);
    ((C_Paintbox)R.Obj.write).F_Alias = X_Alias;
    ((C_Paintbox)R.Obj.write).F_Options = X_Options;
    ((C_Paintbox)R.Obj).Do.CONSTRUCT();
    return R; }
/// <summary>Whether a colour is dark (its luminance below the middle).</summary>
public static bool M_Is_dark(long X_C) {
    // Colours are packed as 0xAARRGGBB; alpha is ignored.
    long r = (X_C >> 16) & 255, g = (X_C >> 8) & 255, b = X_C & 255;
    // The weights sum to 1000, so 128000 is level 128: 0x7F7F7F gives 127000 (dark), 0x808080
    // gives 128000 (not dark), and pure red 0xFF0000 gives 76245 (dark).
    return r * 299 + g * 587 + b * 114 < 128000;
}
/// <summary>The colour halfway to white.</summary>
public static long M_Lighten_color(long X_C) { return C_Canvas.M_Mix(X_C | 0xFF000000L, 0xFFFFFFFFL); }
/// <summary>The colour with red, green and blue inverted, alpha kept.</summary>
public static long M_Invert_back(long X_C) { return (X_C & 0xFF000000L) | (~X_C & 0xFFFFFFL); }
}
/// <summary>
/// Native surface of the owner-drawn controls: double-buffered, with optional scroll bars ("V", "H")
/// and keyboard focus ("F"). Painting, scrolling and clicks go back to the owning C_Paintbox.
/// </summary>
public class Paint_panel : Control {
    /// <summary>
    /// Back link to the C_Paintbox that paints and scrolls this surface.
    /// </summary>
    public C_Paintbox Owner;
    public VScrollBar VBar;
    public HScrollBar HBar;
    public Paint_panel(C_Paintbox owner, string options) {
        Owner = owner;
        // Double-buffered user painting avoids flicker, and ResizeRedraw repaints the whole
        // surface on each resize.
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        // Option letters are matched case-sensitively anywhere in the string; 'F' makes the panel
        // selectable and a tab stop.
        bool focus = options.IndexOf('F') >= 0;
        SetStyle(ControlStyles.Selectable, focus);
        TabStop = focus;
        // Scroll bars start hidden, and any value change, by the user or by code, calls back into
        // the owner.
        if (options.IndexOf('V') >= 0) { VBar = new VScrollBar(); VBar.Dock = DockStyle.Right; VBar.Visible = false; VBar.ValueChanged += (s, e) => Owner.Do.M_scrolled_native(); Controls.Add(VBar); }
        if (options.IndexOf('H') >= 0) { HBar = new HScrollBar(); HBar.Dock = DockStyle.Bottom; HBar.Visible = false; HBar.ValueChanged += (s, e) => Owner.Do.M_scrolled_native(); Controls.Add(HBar); }
    }
    /// <summary>Client area without the visible scroll bars, in pixels.</summary>
    public Size Inner { get { return new Size(ClientSize.Width - (VBar != null && VBar.Visible ? VBar.Width : 0), ClientSize.Height - (HBar != null && HBar.Visible ? HBar.Height : 0)); } }
    protected override void OnPaint(PaintEventArgs e) {
        base.OnPaint(e);
        // Painting goes to the owner with the clip rectangle; a NONE owner adds nothing beyond the
        // base painting.
        if (Owner != null && !Owner.Is_NONE_object) Owner.Do.M_paint_native(e.Graphics, e.ClipRectangle);
    }
    protected override void OnMouseDown(MouseEventArgs e) {
        // A click takes the focus only when 'F' made the panel selectable.
        if (CanSelect && !Focused) Focus();
        base.OnMouseDown(e);
    }
    protected override void OnMouseWheel(MouseEventArgs e) {
        // Cleared before the base raises MouseWheel, so a handler can set it to suppress the
        // built-in scrolling.
        C_Control.Wheel_handled = false;
        base.OnMouseWheel(e);
        if (VBar != null && VBar.Visible && !C_Control.Wheel_handled) {
            // Three small steps per notch, against the wheel direction: a delta of -120 adds 3.
            int v = VBar.Value - Math.Sign(e.Delta) * Math.Max(1, VBar.SmallChange) * 3;
            // Clamps to Minimum up to Maximum-LargeChange+1, the highest value a user can reach on
            // a scroll bar: with Max 100 and LargeChange 10, value 95 scrolled down goes to 91,
            // not 98.
            VBar.Value = Math.Max(VBar.Minimum, Math.Min(Math.Max(VBar.Minimum, VBar.Maximum - VBar.LargeChange + 1), v));
        }
    }
    protected override bool IsInputKey(Keys k) {
        Keys c = k & Keys.KeyCode;
        // Arrow keys and Enter reach the control's key events instead of being used for dialog
        // navigation.
        return c == Keys.Up || c == Keys.Down || c == Keys.Left || c == Keys.Right || c == Keys.Enter || base.IsInputKey(k);
    }
    /// <summary>
    /// Each resize recomputes the scroll bars through the owner.
    /// </summary>
    protected override void OnResize(EventArgs e) { base.OnResize(e); if (Owner != null && !Owner.Is_NONE_object) Owner.Do.M_update_scroll(); }
}

}
