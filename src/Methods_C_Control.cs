using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Method set shared by all controls: construction into the owner form (see the seam note at the top
/// of C_Control.cs), caption, size, font, colours and anchoring over the native control.
/// </summary>
public class Methods_C_Control : Methods_AL4_object {
public C_Control THIS { get { if (This_obj == null) return C_Control.NoneObj_C_Control; return (C_Control)This_obj; } }
public Methods_C_Control(C_Control obj_this) { This_obj = obj_this; }
public Methods_C_Control() { }
/// <summary>
/// Takes the form's current column, builds the native control and applies what the caller set
/// before (caption, size, colours).
/// </summary>
public override void CONSTRUCT() {
    base.CONSTRUCT();
    if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
    AL4_system.Recursion_counter++;
    try {
        C_Form form = THIS.F_Form_.Obj as C_Form;
        if (form != null && !form.Is_NONE_object) {
            if (form.F_Current_column != null) THIS.Write.F_Parent_column = form.F_Current_column;
            // The form's child list holds the control, so a control kept in no field lives as long as its form.
            ((C_Form)form.write).F_Child.Add(THIS.hard_link);
        }
        THIS.Do.M_create_control();
    } catch (TooDeepRecursionException e) { AL4_system.Any_exception(e); if (AL4_system.Recursion_counter > 1) throw; }
    finally { AL4_system.Recursion_counter--; }
}
/// <summary>The native control goes away with its AL4 object; its handle is released.</summary>
public override void DESTRUCT() {
    try {
        if (THIS.Native != null) { Control n = THIS.Native; THIS.Native = null; n.Tag = null; if (n.Parent != null) n.Parent.Controls.Remove(n); n.Dispose(); }
        if (THIS.F_Handle != 0) C_Control.M_Release_native(THIS.F_Handle);
        THIS.Write.F_Handle = 0;
    } finally {
        AL4_object.Object_assign_weak(ref THIS.F_Form_, C_Form.NoneObj_C_Form);
        THIS.F_local_bounds.Discard_struct();
        base.DESTRUCT();
    }
}
/// <summary>Builds the native control; the base control has none.</summary>
public virtual void M_create_control() { }
/// <summary>Whether the control shows on the form (dialogs and timers do not).</summary>
public virtual bool M_visual() { return THIS.Native != null; }
/// <summary>
/// Joins a native control to this object and to the owner form's native window (seam note, point 2).
/// </summary>
public virtual void M_attach(Control native) {
    C_Control c = THIS;
    c.Native = native;
    native.Tag = c;
    c.Write.F_Handle = C_Control.M_Register_native(native);
    if (c.F_last_set_w > 0) native.Width = C_Control.M_Px(c.F_last_set_w);
    if (c.F_last_set_h > 0) native.Height = C_Control.M_Px(c.F_last_set_h);
    if (c.F_Foreground != -1) native.ForeColor = C_Control.M_Color(c.F_Foreground);
    if (c.F_Background != -2 && c.F_Custom_background) native.BackColor = C_Control.M_Color(c.F_Background);
    native.Visible = !c.F_local_hidden;
    native.Enabled = !c.F_local_disabled;
    native.Enter += (s, e) => C_Control.M_Fire(c, "enter");
    native.Leave += (s, e) => C_Control.M_Fire(c, "leave");
    C_Form form = c.F_Form_.Obj as C_Form;
    if (form != null && !form.Is_NONE_object) {
        Control container = C_Control.M_Native(form.F_Handle) as Control;
        if (container != null) container.Controls.Add(native);
        // A control that joins a shown window takes its place there at once.
        if (container != null && container.Visible) THIS.Do.M_relayout();
    }
}
/// <summary>Position and size in units relative to the form's client area (a new St_rect).</summary>
public virtual Ref_obj M_Bounds() {
    Ref_obj r = C_Geometry.St_rect.New();
    Control n = THIS.Native;
    if (n == null) return r;
    AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r.Obj.write).f_Loc, C_Geometry.M_Pt(C_Control.M_Units(n.Left), C_Control.M_Units(n.Top)).Obj);
    ((C_Geometry.St_rect)r.Obj).f_Loc.Ref_dec_hard();
    ((C_Geometry.St_rect)r.Obj.write).f_Width = C_Control.M_Units(n.Width);
    ((C_Geometry.St_rect)r.Obj.write).f_Height = C_Control.M_Units(n.Height);
    return r;
}
public virtual double M_Left() { return THIS.Native == null ? 0 : C_Control.M_Units(THIS.Native.Left); }
public virtual double M_Width() { return THIS.Native == null ? THIS.F_last_set_w : C_Control.M_Units(THIS.Native.Width); }
public virtual double M_Height() { return THIS.Native == null ? THIS.F_last_set_h : C_Control.M_Units(THIS.Native.Height); }
public virtual void M_Set_width(double X_W) {
    THIS.Write.F_last_set_w = X_W;
    if (THIS.Native != null) { THIS.Native.Width = C_Control.M_Px(X_W); THIS.Do.M_relayout(); }
}
public virtual void M_Set_height(double X_H) {
    THIS.Write.F_last_set_h = X_H;
    if (THIS.Native != null) { THIS.Native.Height = C_Control.M_Px(X_H); THIS.Do.M_relayout(); }
}
public virtual void M_Set_size(double X_W, double X_H) { THIS.Do.M_Set_width(X_W); THIS.Do.M_Set_height(X_H); }
/// <summary>A control that can grow downwards takes the rest of its column's height.</summary>
public virtual void M_Set_anchor_bottom(bool X_Value) {
    THIS.Write.F_Anchor_bottom = X_Value;
    THIS.Write.F_Can_anchor_bottom = THIS.F_Can_anchor_bottom || X_Value;
    THIS.Do.M_relayout();
}
/// <summary>A control that changed its size asks its form to lay the controls out again.</summary>
public virtual void M_relayout() {
    C_Form form = THIS.F_Form_.Obj as C_Form;
    if (THIS.Native != null && THIS.Native.Parent != null && form != null && !form.Is_NONE_object) form.Do.Relayout();
}
public virtual void M_Set_text(string X_T) {
    THIS.Write.F_local_caption = X_T;
    if (THIS.Native != null) THIS.Native.Text = X_T;
}
public virtual string M_Get_text() { return THIS.Native != null ? THIS.Native.Text : THIS.F_local_caption; }
public virtual string M_Text() { return THIS.Do.M_Get_text(); }
public virtual void M_Clear() { THIS.Do.M_Set_text(""); }
public virtual long M_Count() { return 0; }
public virtual string M_Get_item(long X_Row, long X_Col) { return ""; }
public virtual void M_Set_item(long X_Row, long X_Col, string X_Value) { }
/// <summary>Acts as a click of the user: the form's M_click runs with this control as sender.</summary>
public virtual void M_Click() { C_Control.M_Fire(THIS, "click"); }
public virtual bool M_Enabled() { return THIS.Native != null ? THIS.Native.Enabled : !THIS.F_local_disabled; }
public virtual void M_Set_foreground(long X_C) {
    THIS.Write.F_Foreground = X_C; THIS.Write.F_local_foreground = X_C;
    if (THIS.Native != null && X_C != -1) THIS.Native.ForeColor = C_Control.M_Color(X_C);
}
public virtual void M_Set_background(long X_C) {
    THIS.Write.F_Background = X_C; THIS.Write.F_local_background = X_C; THIS.Write.F_Custom_background = X_C != -2;
    if (THIS.Native != null && X_C != -2) THIS.Native.BackColor = C_Control.M_Color(X_C);
}
public virtual void M_Set_font_face(string X_F) { THIS.Write.F_local_font_face = X_F; THIS.Do.M_apply_font(); }
public virtual void M_Set_font_size(double X_S) { THIS.Write.F_local_font_size = X_S; THIS.Do.M_apply_font(); }
/// <summary>Styles as letters: B bold, I italic, U underline, S strike-out.</summary>
public virtual void M_Set_font_style(string X_S) { THIS.Write.F_local_font_styles = X_S; THIS.Do.M_apply_font(); }
/// <summary>Builds the native font from the face, size (points) and style letters set so far.</summary>
public virtual void M_apply_font() {
    Control n = THIS.Native;
    if (n == null) return;
    string face = THIS.F_local_font_face == "" ? n.Font.FontFamily.Name : THIS.F_local_font_face;
    float size = THIS.F_local_font_size > 0 ? (float)THIS.F_local_font_size : n.Font.SizeInPoints;
    n.Font = new Font(face, size, C_AL4_font.M_Style(THIS.F_local_font_styles));
}
}
/// <summary>Method set of the NONE and dummy controls: every call does nothing.</summary>
public class Noneclass_C_Control : Methods_C_Control {
public Noneclass_C_Control(C_Control obj_this) : base(obj_this) { }
public override void Erase() { }
public override void CONSTRUCT() { }
public override void M_create_control() { }
public override void M_attach(Control native) { }
public override Ref_obj M_Bounds() { return C_Geometry.St_rect.NoneObj_St_rect.hard_link; }
public override void M_Set_width(double X_W) { }
public override void M_Set_height(double X_H) { }
public override void M_Set_anchor_bottom(bool X_Value) { }
public override void M_Set_text(string X_T) { }
public override string M_Get_text() { return ""; }
public override void M_Click() { }
public override bool M_Enabled() { return false; }
public override void M_Set_foreground(long X_C) { }
public override void M_Set_background(long X_C) { }
public override void M_apply_font() { }
public override void M_relayout() { }
}
}
