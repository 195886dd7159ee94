using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>Method set of C_Paint_tabs (reached as obj.Do.M_*).</summary>
public class Methods_C_Paint_tabs : Methods_C_Paintbox {
public new C_Paint_tabs THIS { get { if (This_obj == null) return C_Paint_tabs.NoneObj_C_Paint_tabs; return (C_Paint_tabs)This_obj; } }
public Methods_C_Paint_tabs(C_Paint_tabs obj_this) { This_obj = obj_this; }
public Methods_C_Paint_tabs() { }
public override void M_create_control() {
    base.M_create_control();
    C_Paint_tabs t = THIS;
    THIS.Write.F_Can_anchor_bottom = false;
    THIS.Native.Height = t.Native.Font.Height + 10;
    THIS.Native.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) t.Do.M_click_tab(e.X); };
    THIS.Do.M_tabs_changed();
}
/// <summary>
/// The tabs changed: unless a width was set, the strip is as wide as its tabs (so what follows it in
/// the row sits after the last tab), and it is painted again.
/// </summary>
public virtual void M_tabs_changed() {
    if (THIS.Native != null && THIS.F_last_set_w <= 0) {
        int w = Math.Max(1, C_Control.M_Px(THIS.Do.M_Tab_position(THIS.F_Tabs.Count)) + 1);
        if (THIS.Native.Width != w) { THIS.Native.Width = w; THIS.Do.M_relayout(); }
    }
    THIS.Do.M_Invalidate_all();
}
public override long M_Count() { return THIS.F_Tabs.Count; }
public virtual long M_Current() { return THIS.F_Current_tab; }
/// <summary>Inserts a tab with a caption and the object it stands for (held weakly) at X_Pos.</summary>
public virtual void M_Insert_tab(long X_Pos, string X_Caption, Ref_obj X_Data) {
    int i = (int)Math.Max(0, Math.Min(THIS.F_Tabs.Count, X_Pos));
    THIS.F_Tabs.Insert(i, X_Caption);
    THIS.F_Data_.Insert(i, X_Data);
    THIS.F_Highlight.Add(false);
    if (i <= THIS.F_Current_tab && THIS.F_Tabs.Count > 1) THIS.Write.F_Current_tab++;
    THIS.Do.M_tabs_changed();
}
public virtual void M_Replace_tab(long X_I, string X_Caption, Ref_obj X_Data) {
    if (X_I < 0 || X_I >= THIS.F_Tabs.Count) return;
    THIS.F_Tabs.set_str((int)X_I, X_Caption);
    THIS.F_Data_.set_obj((int)X_I, X_Data);
    THIS.Do.M_tabs_changed();
}
public virtual void M_Delete_tab(long X_I) {
    if (X_I < 0 || X_I >= THIS.F_Tabs.Count) return;
    THIS.F_Tabs.Delete((int)X_I);
    THIS.F_Data_.Delete((int)X_I);
    if (X_I < THIS.F_Highlight.Count) THIS.F_Highlight.Delete((int)X_I);
    if (THIS.F_Current_tab > X_I || THIS.F_Current_tab >= THIS.F_Tabs.Count) THIS.Write.F_Current_tab = Math.Max(0, THIS.F_Current_tab - 1);
    THIS.Do.M_tabs_changed();
}
public override void M_Clear() {
    THIS.F_Tabs.Clear(); THIS.F_Data_.Delete_range(0, THIS.F_Data_.Count); THIS.F_Highlight.Clear();
    THIS.Write.F_Current_tab = 0;
    THIS.Do.M_tabs_changed();
}
/// <summary>Moves tab X_From (caption, object, highlight) to position X_To; the current index stays (the callers then
/// select the moved tab by it, M_Current() - 1 or + 1).</summary>
public virtual void M_Move_tab(long X_From, long X_To) {
    int n = THIS.F_Tabs.Count;
    if (X_From < 0 || X_From >= n || X_To < 0 || X_To >= n || X_From == X_To) return;
    string cap = THIS.F_Tabs.get_str((int)X_From);
    Ref_obj data = THIS.F_Data_.get_obj((int)X_From);
    bool hl = X_From < THIS.F_Highlight.Count && THIS.F_Highlight.get_bool((int)X_From);
    THIS.F_Tabs.Delete((int)X_From); THIS.F_Tabs.Insert((int)X_To, cap);
    THIS.F_Data_.Delete((int)X_From); THIS.F_Data_.Insert((int)X_To, data);
    if (X_From < THIS.F_Highlight.Count) { THIS.F_Highlight.Delete((int)X_From); THIS.F_Highlight.Insert((int)Math.Min(X_To, THIS.F_Highlight.Count), hl); }
    THIS.Do.M_tabs_changed();
}
public virtual void M_Select(long X_I) {
    if (X_I < 0 || X_I >= THIS.F_Tabs.Count) return;
    THIS.Write.F_Current_tab = X_I;
    THIS.Do.M_Invalidate_all();
}
/// <summary>A click on a tab selects it and tells the form (M_selection_change).</summary>
public virtual void M_click_tab(int x_px) {
    for (int i = 0; i < THIS.F_Tabs.Count; i++) {
        int left = C_Control.M_Px(THIS.Do.M_Tab_position(i)), w = C_Control.M_Px(THIS.Do.M_Tab_width(i));
        if (x_px >= left && x_px < left + w) {
            if (i != THIS.F_Current_tab) { THIS.Do.M_Select(i); C_Control.M_Fire(THIS, "selection_change"); }
            return;
        }
    }
}
/// <summary>Width of tab X_I in units: its caption and a margin, at most F_Restrict_tab_width when that is set.</summary>
public virtual double M_Tab_width(long X_I) {
    if (X_I < 0 || X_I >= THIS.F_Tabs.Count || THIS.Native == null) return 0;
    int w = TextRenderer.MeasureText(THIS.F_Tabs.get_str((int)X_I), THIS.Do.M_tab_font()).Width + 16;
    if (THIS.F_Restrict_tab_width > 0) w = Math.Min(w, C_Control.M_Px(THIS.F_Restrict_tab_width));
    return C_Control.M_Units(w);
}
/// <summary>Left edge of tab X_I in units from the strip's left.</summary>
public virtual double M_Tab_position(long X_I) {
    double x = 0;
    for (long i = 0; i < X_I && i < THIS.F_Tabs.Count; i++) x += THIS.Do.M_Tab_width(i);
    return x;
}
public override void M_apply_font() { base.M_apply_font(); THIS.Do.M_tabs_changed(); }
public virtual Font M_tab_font() {
    C_Canvas cv = THIS.F_Canvas.Obj as C_Canvas;
    Font f = null;
    if (cv != null && !cv.Is_NONE_object) { ((C_Font)cv.F_Font.Obj).Do.M_Update_handle(); f = C_Control.M_Native(((C_Font)cv.F_Font.Obj).F_Handle) as Font; }
    return f ?? THIS.Native.Font;
}
/// <summary>
/// Paints the tabs left to right. Before each tab is drawn F_Drawing_tab is its index and the form's
/// M_paint_item may set the canvas colours and font; the current tab gets two more passes, -1 before
/// it is drawn on top and -2 after (for what sits over its caption).
/// </summary>
public override void M_paint_content() {
    C_Canvas cv = THIS.F_Canvas.Obj as C_Canvas;
    Canvas_native n = cv == null ? null : C_Control.M_Native(cv.F_Handle) as Canvas_native;
    if (n == null || n.G == null) return;
    Rectangle r = THIS.Native.ClientRectangle;
    long fore = cv.F_Foreground, back = cv.F_Background;
    using (Brush b = new SolidBrush(SystemColors.Control)) n.G.FillRectangle(b, r);
    for (int i = 0; i < THIS.F_Tabs.Count; i++) if (i != THIS.F_Current_tab) THIS.Do.M_paint_tab(n, i, i, fore, back);
    if (THIS.F_Current_tab >= 0 && THIS.F_Current_tab < THIS.F_Tabs.Count) {
        THIS.Do.M_paint_tab(n, (int)THIS.F_Current_tab, -1, fore, back);
        THIS.Write.F_Drawing_tab = -2;
        cv.Write.F_Foreground = fore; cv.Write.F_Background = back;
        C_Control.M_Fire(THIS, "paint_item");
    }
    cv.Write.F_Foreground = fore; cv.Write.F_Background = back;
}
public virtual void M_paint_tab(Canvas_native n, int i, long pass, long fore, long back) {
    C_Canvas cv = (C_Canvas)THIS.F_Canvas.Obj;
    bool current = i == THIS.F_Current_tab;
    cv.Write.F_Foreground = fore;
    cv.Write.F_Background = i < THIS.F_Highlight.Count && THIS.F_Highlight.get_bool(i) ? THIS.F_Color_highlight : (current ? back : C_Canvas.M_Mix(back, C_Control.M_Color_value(SystemColors.Control)));
    ((C_Font)cv.F_Font.Obj.write).F_Bold = false;
    THIS.Write.F_Drawing_tab = pass;
    C_Control.M_Fire(THIS, "paint_item");
    Graphics g = n.Begin();
    if (g == null) return;
    int x = C_Control.M_Px(THIS.Do.M_Tab_position(i)), w = C_Control.M_Px(THIS.Do.M_Tab_width(i)), h = THIS.Native.Height;
    Rectangle tr = new Rectangle(x, current ? 0 : 2, w - 1, current ? h : h - 2);
    using (Brush b = new SolidBrush(C_Control.M_Color(cv.F_Background))) g.FillRectangle(b, tr);
    using (Pen p = new Pen(SystemColors.ControlDark)) g.DrawRectangle(p, tr.X, tr.Y, tr.Width, tr.Height - (current ? 0 : 1));
    TextRenderer.DrawText(g, THIS.F_Tabs.get_str(i), THIS.Do.M_tab_font(), tr, C_Control.M_Color(cv.F_Foreground), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
}
}
/// <summary>Method set of the NONE and dummy objects: every call does nothing and returns a neutral value.</summary>
public class Noneclass_C_Paint_tabs : Methods_C_Paint_tabs {
public Noneclass_C_Paint_tabs(C_Paint_tabs obj_this) : base(obj_this) { }
public override void Erase() { }
public override void CONSTRUCT() { }
public override void M_create_control() { }
public override void M_paint_content() { }
public override void M_Invalidate_all() { }
public override long M_Count() { return 0; }
public override long M_Current() { return 0; }
public override void M_Insert_tab(long X_Pos, string X_Caption, Ref_obj X_Data) { }
public override void M_Replace_tab(long X_I, string X_Caption, Ref_obj X_Data) { }
public override void M_Delete_tab(long X_I) { }
public override void M_Select(long X_I) { }
public override void M_Clear() { }
public override double M_Tab_width(long X_I) { return 0; }
public override void M_tabs_changed() { }
}
}
