// FORM/CONTROL SEAM, control side (h6). How a control joins its form, and what it needs from C_Form:
//  1. Creation: the caller sets F_Form_ (weak link to the owner form) and F_Alias, then calls
//     Do.CONSTRUCT() (the M_New_* factories do exactly that). Methods_C_Control.CONSTRUCT copies the
//     form's F_Current_column into F_Parent_column, adds the control to the form's F_Child array and
//     calls the virtual M_create_control(), which builds the native System.Windows.Forms control and
//     hands it to Methods_C_Control.M_attach(native).
//  2. M_attach keeps the native in C_Control.Native, sets native.Tag = the C_Control, registers it in the
//     handle table (F_Handle = C_Control.M_Register_native(native)) and adds it to the form's native
//     container, C_Control.M_Native(form.F_Handle) as Control: a form registers its
//     System.Windows.Forms.Form with C_Control.M_Register_native and keeps that handle in F_Handle.
//     The form lays its children out (F_Parent_column, F_last_set_w/h, F_Anchor_bottom, F_local_hidden)
//     with C_Control.M_Set_bounds_px; a control that changes its size, or joins a shown form, calls the form's Relayout().
//     Natives made by C_AL4_form (combo, label, progress bar, date picker) join through Do.M_attach too.
//  3. Events: the control side calls C_Control.M_Fire(control, kind), which sets the form's F_sender_
//     (weak) to the control, calls the form's virtual (M_click, M_value_change, M_selection_change,
//     M_paint, M_paint_item, M_Get_info, M_mouse_down/up/move/double_click, M_mouse_wheel after setting
//     F_r_vertical_wheel, M_enter, M_leave, M_scrolled) through the form's Fire, which restores F_sender_
//     afterwards and re-runs M_Any_change after a click, value or selection change; so
//     M_sender()/M_sender_alias() give the control during the call. Keys are not fired by controls: the
//     form takes them with KeyPreview, the sender being the ActiveControl's Tag. C_Control.Mouse_button
//     (1 left, 2 right, 3 middle) holds the button of the last mouse event (C_Control.M_Wire_mouse).
//  4. Units: control sizes, bounds and drawing are in the program's units; C_AL4_form.M_Points(units)
//     gives pixels and C_AL4_form.M_Pixels(pixels) gives units. Colours are 0xAARRGGBB longs; the
//     defaults -1 (foreground) and -2 (background) leave the native colour alone.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Base of all controls: the owning form (weak), alias, native handle, caption, bounds, font,
/// colours and anchoring. The native System.Windows.Forms control is kept in Native.
/// </summary>
public class C_Control : AL4_object {
public static int First_localize_item_C_Control = 0;
public static C_Control NoneObj_C_Control;
public static C_Control DummyObj_C_Control;
public static FixAStr DATA = new FixAStr(new string[] { "" });
public Ref_obj F_Form_;
public string F_Alias = "";
public long F_Handle;
public string F_Parent_column = "";
public string F_local_caption = "";
public bool F_local_hidden;
public bool F_local_disabled;
public Ref_obj F_local_bounds;
public long F_local_foreground;
public long F_local_background;
public string F_local_font_face = "";
public double F_local_font_size;
public string F_local_font_styles = "";
public double F_last_set_w;
public double F_last_set_h;
public bool F_Can_anchor_bottom;
public bool F_Anchor_bottom;
public bool F_Wrap;
public long F_Foreground;
public long F_Background;
public bool F_Custom_background;
public bool F_stop_handling;
public long F_debug_suspend;
public override int RTTI_object_type() { return 76; }
public override int RTTI_object_field_count() { return 0+24; }
public override string RTTI_object_field_name(int index) {
    int b=0;
    switch (index-b) {
    case 0: return "Form_";
    case 1: return "Alias";
    case 2: return "Handle";
    case 3: return "Parent_column";
    case 4: return "local_caption";
    case 5: return "local_hidden";
    case 6: return "local_disabled";
    case 7: return "local_bounds";
    case 8: return "local_foreground";
    case 9: return "local_background";
    case 10: return "local_font_face";
    case 11: return "local_font_size";
    case 12: return "local_font_styles";
    case 13: return "last_set_w";
    case 14: return "last_set_h";
    case 15: return "Can_anchor_bottom";
    case 16: return "Anchor_bottom";
    case 17: return "Wrap";
    case 18: return "Foreground";
    case 19: return "Background";
    case 20: return "Custom_background";
    case 21: return "stop_handling";
    case 22: return "debug_suspend";
    case 23: return "DATA";
    } return ""; }
public override int RTTI_object_info_field(int index,int What) {
    int b=0;
    switch (index-b) {
    case 0: if (What==0) return 70; break;
    case 1: if (What==0) return 5; break;
    case 2: if (What==0) return 3; break;
    case 3: if (What==0) return 5; break;
    case 4: if (What==0) return 5; break;
    case 5: if (What==0) return 179; break;
    case 6: if (What==0) return 179; break;
    case 7: if (What==0) return 263; break;
    case 8: if (What==0) return 3; break;
    case 9: if (What==0) return 3; break;
    case 10: if (What==0) return 5; break;
    case 11: if (What==0) return 4; break;
    case 12: if (What==0) return 5; break;
    case 13: if (What==0) return 4; break;
    case 14: if (What==0) return 4; break;
    case 15: if (What==0) return 179; break;
    case 16: if (What==0) return 179; break;
    case 17: if (What==0) return 179; break;
    case 18: if (What==0) return 3; break;
    case 19: if (What==0) return 3; break;
    case 20: if (What==0) return 179; break;
    case 21: if (What==0) return 179; break;
    case 22: if (What==0) return 3; break;
    case 23: switch(What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
    } return 0; }
public override string RTTI_object_get_string(int index,int Index_in_array) {
    int b=0;
    switch (index-b) {
    case 1: return F_Alias;
    case 3: return F_Parent_column;
    case 4: return F_local_caption;
    case 10: return F_local_font_face;
    case 12: return F_local_font_styles;
    } return ""; }
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
    int b=0;
    switch (index-b) {
    case 5: F_local_hidden=Value; return true;
    case 6: F_local_disabled=Value; return true;
    case 15: F_Can_anchor_bottom=Value; return true;
    case 16: F_Anchor_bottom=Value; return true;
    case 17: F_Wrap=Value; return true;
    case 20: F_Custom_background=Value; return true;
    case 21: F_stop_handling=Value; return true;
    } return false; }
public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
    int b=0;
    switch (index-b) {
    case 2: F_Handle=Value; return true;
    case 8: F_local_foreground=Value; return true;
    case 9: F_local_background=Value; return true;
    case 18: F_Foreground=Value; return true;
    case 19: F_Background=Value; return true;
    case 22: F_debug_suspend=Value; return true;
    } return false; }
public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
    int b=0;
    switch (index-b) {
    case 11: F_local_font_size=Value; return true;
    case 13: F_last_set_w=Value; return true;
    case 14: F_last_set_h=Value; return true;
    } return false; }
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
    int b=0;
    switch (index-b) {
    case 1: F_Alias=Value; return true;
    case 3: F_Parent_column=Value; return true;
    case 4: F_local_caption=Value; return true;
    case 10: F_local_font_face=Value; return true;
    case 12: F_local_font_styles=Value; return true;
    } return false; }
public C_Control Write { get { return (C_Control)write; } set { write = value; } }
public static Ref_obj New() {
    C_Control Result = new C_Control();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
public static void Do_init_fields_simple(C_Control Result) {
    Result.F_Alias="";
    Result.F_Handle=0L;
    Result.F_Parent_column="";
    Result.F_local_caption="";
    Result.F_local_hidden=false;
    Result.F_local_disabled=false;
    Result.F_local_foreground=0L;
    Result.F_local_background=0L;
    Result.F_local_font_face="";
    Result.F_local_font_size=0.0;
    Result.F_local_font_styles="";
    Result.F_last_set_w=0.0;
    Result.F_last_set_h=0.0;
    Result.F_Can_anchor_bottom=false;
    Result.F_Anchor_bottom=false;
    Result.F_Wrap=false;
    Result.F_Foreground=-1L;
    Result.F_Background=-2L;
    Result.F_Custom_background=false;
    Result.F_stop_handling=false;
    Result.F_debug_suspend=0L;
}
public static void Do_init_fields_not_simple(C_Control Result) {
    Result.F_Form_=C_Form.NoneObj_C_Form.hard_link;
    Result.F_local_bounds=C_Geometry.St_rect.New();
}
public static Ref_obj New_nofields() {
    C_Control Result = new C_Control();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
public static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
public static void init_class_C_Control() {
    NoneObj_C_Control = (C_Control)New_nofields().Obj;
    NoneObj_C_Control.hard_link.Count = -1; NoneObj_C_Control.Is_NONE_object = true;
    DummyObj_C_Control = (C_Control)New_nofields().Obj;
    NoneObj_C_Control.write = DummyObj_C_Control;
    NoneObj_C_Control.DO = new Noneclass_C_Control(NoneObj_C_Control);
    DummyObj_C_Control.DO = new Noneclass_C_Control(DummyObj_C_Control); }
public override AL4_object NONE_base_obj() { return null; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_Control.hard_link; }
public Methods_C_Control Do { get { return (Methods_C_Control)DO; } }
public C_Control() { DO = new Methods_C_Control(this); }
/// <summary>The native System.Windows.Forms control (null for the non-visual ones); not an AL4 field.</summary>
public Control Native;
/// <summary>Anchoring kinds passed to the size setters; None leaves the control where the layout put it.</summary>
public static class Enum_control_anchors { public const byte None = 0; public const byte Right = 1; public const byte Bottom = 2; public const byte Both = 3; }
/// <summary>Button of the last mouse event: 1 left, 2 right, 3 middle, 0 none.</summary>
public static long Mouse_button = 0;
static readonly Dictionary<long, object> natives = new Dictionary<long, object>();
static long last_handle = 0;
/// <summary>
/// Handle table shared by controls, forms, fonts, canvases and bitmaps: the handle is what the AL4
/// side keeps in its F_Handle fields. Handles start at 1, so 0 always means "none".
/// </summary>
public static long M_Register_native(object native) {
    if (native == null) return 0;
    lock (natives) { last_handle++; natives[last_handle] = native; return last_handle; }
}
public static object M_Native(long handle) {
    object o; lock (natives) { return natives.TryGetValue(handle, out o) ? o : null; }
}
public static void M_Release_native(long handle) { lock (natives) { natives.Remove(handle); } }
/// <summary>0xAARRGGBB colour of the AL4 side as a System.Drawing colour; an alpha of 0 counts as opaque.</summary>
public static System.Drawing.Color M_Color(long c) {
    int argb = unchecked((int)(uint)c);
    if (((uint)argb >> 24) == 0) argb = unchecked(argb | (int)0xFF000000);
    return System.Drawing.Color.FromArgb(argb);
}
public static long M_Color_value(System.Drawing.Color c) { return (long)(uint)c.ToArgb(); }
/// <summary>Units to pixels and back, through the form bridge, so forms and controls agree.</summary>
public static int M_Px(double units) { return (int)C_AL4_form.M_Points(units); }
public static double M_Units(double px) { return C_AL4_form.M_Pixels(px); }
/// <summary>Places the native control at the pixel rectangle given by the form's layout.</summary>
public static void M_Set_bounds_px(C_Control c, int x, int y, int w, int h) {
    if (c == null || c.Native == null) return;
    c.Native.SetBounds(x, y, Math.Max(0, w), Math.Max(0, h));
}
/// <summary>
/// Sends an event of the control to its form: the form's sender is the control during the call of
/// the form's virtual for that kind, and is put back afterwards. Nothing happens while the control
/// stops handling (F_stop_handling) or has no form. The result is the form's answer to the wheel
/// (true: the form scrolled itself), false for the other kinds.
/// </summary>
public static bool M_Fire(C_Control c, string kind) {
    bool result = false;
    if (c == null || c.Is_NONE_object || c.F_stop_handling) return result;
    C_Form form = c.F_Form_.Obj as C_Form;
    if (form == null || form.Is_NONE_object) return result;
    C_Form.Ev ev;
    switch (kind) {
    case "click": ev = C_Form.Ev.click; break;
    case "value_change": ev = C_Form.Ev.value_change; break;
    case "selection_change": ev = C_Form.Ev.selection_change; break;
    case "paint": ev = C_Form.Ev.paint; break;
    case "paint_item": ev = C_Form.Ev.paint_item; break;
    case "get_info": ev = C_Form.Ev.get_info; break;
    case "mouse_down": ev = C_Form.Ev.mouse_down; break;
    case "mouse_up": ev = C_Form.Ev.mouse_up; break;
    case "mouse_move": ev = C_Form.Ev.mouse_move; break;
    case "mouse_double_click": ev = C_Form.Ev.double_click; break;
    case "mouse_wheel": ev = C_Form.Ev.mouse_wheel; break;
    case "enter": ev = C_Form.Ev.enter; break;
    case "leave": ev = C_Form.Ev.leave; break;
    case "scrolled": ev = C_Form.Ev.scrolled; break;
    default: return result;
    }
    // through the form's Fire, which sets and restores the sender and re-runs M_Any_change after user events
    try { result = form.Do.Fire(c.weak_link ?? new Ref_obj(c, 1), ev) != 0; }
    catch (Exception e) { AL4_system.Any_exception(e); }   // a failing handler is reported; the native event loop goes on
    return result;
}
/// <summary>Whether the form took the last wheel turn itself.</summary>
public static bool Wheel_handled = false;
/// <summary>Mouse events of a native control go to the form; the wheel sets the form's F_r_vertical_wheel
/// in notches (positive = away from the user).</summary>
public static void M_Wire_mouse(C_Control c, Control n) {
    n.MouseDown += (s, e) => { Mouse_button = M_Button(e.Button); M_Fire(c, "mouse_down"); };
    n.MouseUp += (s, e) => { Mouse_button = M_Button(e.Button); M_Fire(c, "mouse_up"); };
    n.MouseMove += (s, e) => { Mouse_button = M_Button(e.Button); M_Fire(c, "mouse_move"); };
    n.MouseDoubleClick += (s, e) => { Mouse_button = M_Button(e.Button); M_Fire(c, "mouse_double_click"); };
    n.MouseWheel += (s, e) => {
        C_Form form = c.F_Form_.Obj as C_Form;
        if (form != null && !form.Is_NONE_object) ((C_Form)form.write).F_r_vertical_wheel = e.Delta / 120.0;
        Wheel_handled = M_Fire(c, "mouse_wheel");
    };
}
public static long M_Button(MouseButtons b) {
    if ((b & MouseButtons.Left) != 0) return 1;
    if ((b & MouseButtons.Right) != 0) return 2;
    if ((b & MouseButtons.Middle) != 0) return 3;
    return 0;
}
/// <summary>
/// A range from one value to another (both ends included).
/// </summary>
public class St_from_to : Structure_any {
    public double f_From;
    public double f_To;
    public static St_from_to NoneObj_St_from_to;
    public static St_from_to DummyObj_St_from_to;
    public new St_from_to Write { get { return (St_from_to)write; } set { write = value; } }
    public static Ref_obj New() {
        St_from_to Result = new St_from_to();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link; }
    public static void Do_init_fields_simple(St_from_to Result) {
        Result.f_From=0.0;
        Result.f_To=0.0;
    }
    public static void Do_init_fields_not_simple(St_from_to Result) {
    }
    public static Ref_obj New_nofields() {
        St_from_to Result = new St_from_to();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link; }
    public static void init_class_St_from_to() {
        NoneObj_St_from_to = (St_from_to)New_nofields().Obj;
        NoneObj_St_from_to.hard_link.Count = -1; NoneObj_St_from_to.Is_NONE_object = true;
        DummyObj_St_from_to = (St_from_to)New_nofields().Obj;
        NoneObj_St_from_to.write = DummyObj_St_from_to; }
    /// <summary>A copy whose structure fields are copies too and whose arrays are copied element by element.</summary>
    public override Ref_obj Clone() {
        St_from_to C = new St_from_to();
        C.hard_link = new Ref_obj(C, 1); C.weak_link = new Ref_obj(C, 1); C.Write = C;
        C.f_From = f_From;
        C.f_To = f_To;
        return C.hard_link; }
    public override int RTTI_object_field_count() { return 0+2; }
    public override string RTTI_object_field_name(int index) {
        int b=0;
        switch (index-b) {
        case 0: return "From";
        case 1: return "To";
        } return ""; }
    public override int RTTI_object_info_field(int index,int What) {
        int b=0;
        switch (index-b) {
        case 0: if (What==0) return 4; break;
        case 1: if (What==0) return 4; break;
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
        case 0: f_From=Value; return true;
        case 1: f_To=Value; return true;
        } return false; }
    public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        } return false; }
    public override AL4_object NONE_base_obj() { return null; }
    public override Ref_obj NONE_obj_instance() { return NoneObj_St_from_to.hard_link; }
}
}
}
