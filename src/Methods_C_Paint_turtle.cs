/*
 * Turns a paint box into a clickable button whose face is a turtle drawing of F_Command. A left
 * press sets F_Pressed and repaints sunken. The release records the part under the pointer in
 * F_Current and fires "click" only inside the control. A multi-button is split by F_Multi into
 * equal-width parts with dividers drawn between them. Each setter stores its value and repaints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>Method set of C_Paint_turtle (reached as obj.Do.M_*).</summary>
public class Methods_C_Paint_turtle : Methods_C_Paintbox {
/// <summary>
/// When no object is attached, THIS returns the shared C_Paint_turtle.NoneObj_C_Paint_turtle
/// instead of null.
/// </summary>
public new C_Paint_turtle THIS { get { if (This_obj == null) return C_Paint_turtle.NoneObj_C_Paint_turtle; return (C_Paint_turtle)This_obj; } }
public Methods_C_Paint_turtle(C_Paint_turtle obj_this) { This_obj = obj_this; }
public Methods_C_Paint_turtle() { }
public override void M_create_control() {
    base.M_create_control();
    Control p = THIS.Native;
    C_Paint_turtle t = THIS;
    p.Cursor = Cursors.Hand;
    p.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) { t.Write.F_Pressed = true; t.Do.M_mouse_down(); } };
    // A release counts only if the press began here. M_pick_part runs before the click so that
    // handlers see the chosen part in F_Current. A release outside the control just repaints the
    // raised look, with no click.
    p.MouseUp += (s, e) => { if (e.Button == MouseButtons.Left && t.F_Pressed) { t.Write.F_Pressed = false; t.Do.M_pick_part(e.X); if (p.ClientRectangle.Contains(e.Location)) t.Do.M_mouse_up(); else t.Do.M_Invalidate_all(); } };
    p.MouseDoubleClick += (s, e) => { if (e.Button == MouseButtons.Left) t.Do.M_mouse_double_click(); };
}
/// <summary>Pressed look.</summary>
public virtual void M_mouse_down() { THIS.Do.M_Invalidate_all(); }
/// <summary>A released press is a click: the form's M_click runs with this button as sender.</summary>
public virtual void M_mouse_up() { THIS.Do.M_Invalidate_all(); C_Control.M_Fire(THIS, "click"); }
/// <summary>A double click counts as one more click.</summary>
public virtual void M_mouse_double_click() { C_Control.M_Fire(THIS, "click"); }
/// <summary>Of a multi-button, the part under x becomes F_Current (its alias).</summary>
public virtual void M_pick_part(int x_px) {
    if (THIS.F_Multi == "" || THIS.Native == null) { THIS.Write.F_Current = THIS.F_Alias; return; }
    string[] parts = THIS.F_Multi.Split(',');
    // Part index = x × parts / width, clamped to the valid range. For example, with 2 parts, width
    // 100 and x 70, the index is 1, the second alias. Math.Max(1, …) prevents division by zero
    // when the width is 0.
    int i = Math.Max(0, Math.Min(parts.Length - 1, x_px * parts.Length / Math.Max(1, THIS.Native.Width)));
    THIS.Write.F_Current = parts[i].Trim();
}
/// <summary>Aliases of the parts the button is split into, side by side, e.g. "PLUS_TAB,CLOSE_TAB".</summary>
public virtual void M_Set_multi_button(string X_Aliases) { THIS.Write.F_Multi = X_Aliases; THIS.Do.M_Invalidate_all(); }
public virtual void M_Set_command(string X_S) { THIS.Write.F_Command = X_S; THIS.Do.M_Invalidate_all(); }
public virtual void M_Set_border(byte X_Style) { THIS.Write.F_Border = X_Style; THIS.Do.M_Invalidate_all(); }
public virtual void M_Set_like_button(bool X_True) { THIS.Write.F_Like_button = X_True; THIS.Do.M_Invalidate_all(); }
public virtual void M_Set_normal_color(long X_N) { THIS.Write.F_Normal_color = X_N; THIS.Do.M_Invalidate_all(); }
public virtual void M_Set_ink(long X_New) { THIS.Write.F_Ink = X_New; THIS.Do.M_Invalidate_all(); }
public virtual void M_Set_ink_disabled(long X_New) { THIS.Write.F_Ink_disabled = X_New; THIS.Do.M_Invalidate_all(); }
public virtual void M_Set_fill(long X_New) { THIS.Write.F_Fill = X_New; THIS.Do.M_Invalidate_all(); }
public virtual void M_Set_fill_disabled(long X_New) { THIS.Write.F_Fill_disabled = X_New; THIS.Do.M_Invalidate_all(); }
/// <summary>
/// Setting the foreground also replaces the ink, so the turtle drawing follows it.
/// </summary>
public override void M_Set_foreground(long X_C) { base.M_Set_foreground(X_C); THIS.Write.F_Ink = X_C; THIS.Do.M_Invalidate_all(); }
public virtual void M_before_paint() { }
public virtual void M_after_paint() { }
/// <summary>
/// Draws the button: face, frame, the turtle drawing of F_Command fitted into the face, the dividers
/// of a multi-button; then the form may paint over it (M_paint).
/// </summary>
public override void M_paint_content() {
    // Painting goes through the canvas's native Graphics. Without one, nothing is drawn and
    // neither hook runs.
    C_Canvas cv = THIS.F_Canvas.Obj as C_Canvas;
    Canvas_native n = cv == null ? null : C_Control.M_Native(cv.F_Handle) as Canvas_native;
    if (n == null || n.G == null) return;
    THIS.Do.M_before_paint();
    Graphics g = n.G;
    Rectangle r = THIS.Native.ClientRectangle;
    bool enabled = THIS.Native.Enabled;
    // The face is F_Background unless it is -2, otherwise F_Normal_color if it is nonzero,
    // otherwise the system control color.
    Color face = THIS.F_Background != -2 ? C_Control.M_Color(THIS.F_Background) : THIS.F_Normal_color != 0 ? C_Control.M_Color(THIS.F_Normal_color) : SystemColors.Control;
    using (Brush b = new SolidBrush(face)) g.FillRectangle(b, r);
    if (THIS.F_Like_button || THIS.F_Border != 0 || THIS.F_Pressed) ControlPaint.DrawBorder3D(g, r, THIS.F_Pressed ? Border3DStyle.SunkenOuter : Border3DStyle.RaisedInner);
    // Enabled ink comes from F_Ink, else F_Foreground unless it is -1, else opaque black. Disabled
    // ink comes from F_Ink_disabled, else grey. A value of 0 always means not set.
    long ink = enabled ? (THIS.F_Ink != 0 ? THIS.F_Ink : (THIS.F_Foreground != -1 ? THIS.F_Foreground : 0xFF000000L)) : (THIS.F_Ink_disabled != 0 ? THIS.F_Ink_disabled : 0xFF808080L);
    // A fill of 0 becomes Color.Empty in the draw call.
    long fill = enabled ? THIS.F_Fill : (THIS.F_Fill_disabled != 0 ? THIS.F_Fill_disabled : 0xFFC0C0C0L);
    // The drawing is inset 2 px inside the border. When pressed, 1 is passed instead of 0.
    Turtle_drawing.Draw(g, THIS.F_Command, Rectangle.Inflate(r, -2, -2), C_Control.M_Color(ink), fill == 0 ? Color.Empty : C_Control.M_Color(fill), THIS.Native.Font, THIS.F_Pressed ? 1 : 0);
    if (THIS.F_Multi != "") {
        int k = THIS.F_Multi.Split(',').Length;
        // There are k − 1 dividers, spaced evenly across the width. For example, width 90 with 3
        // parts puts them at x = 30 and 60.
        using (Pen p = new Pen(SystemColors.ControlDark)) for (int i = 1; i < k; i++) g.DrawLine(p, r.Width * i / k, 2, r.Width * i / k, r.Height - 3);
    }
    THIS.Do.M_after_paint();
    C_Control.M_Fire(THIS, "paint");
}

}
}
