using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>Method set of C_Paint_table (reached as obj.Do.M_*).</summary>
public class Methods_C_Paint_table : Methods_C_Paintbox {
public new C_Paint_table THIS { get { if (This_obj == null) return C_Paint_table.NoneObj_C_Paint_table; return (C_Paint_table)This_obj; } }
public Methods_C_Paint_table(C_Paint_table obj_this) { This_obj = obj_this; }
public Methods_C_Paint_table() { }
public override void M_create_control() {
    base.M_create_control();
    Paint_panel p = (Paint_panel)THIS.Native;
    p.BackColor = SystemColors.Window;
    C_Paint_table t = THIS;
    p.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right) t.Do.M_click_row(e.Y); };
    p.KeyDown += (s, e) => { if (!e.Handled) t.Do.M_key_native(e); };
}
/// <summary>Row height in pixels: the set line height, or the font's height and a little room.</summary>
public virtual int M_line_px() {
    if (THIS.F_Line_height > 0) return Math.Max(1, C_Control.M_Px(THIS.F_Line_height));
    Font f = THIS.Native != null ? THIS.Native.Font : SystemFonts.DefaultFont;
    C_Canvas cv = THIS.F_Canvas.Obj as C_Canvas;
    if (cv != null && !cv.Is_NONE_object) { ((C_Font)cv.F_Font.Obj).Do.M_Update_handle(); Font cf = C_Control.M_Native(((C_Font)cv.F_Font.Obj).F_Handle) as Font; if (cf != null) f = cf; }
    return f.Height + 4;
}
int header_px() { return THIS.F_Show_header ? THIS.Do.M_line_px() : 0; }
/// <summary>Rows: the set count of a virtual table, or the rows written into it.</summary>
public override long M_Count() { return THIS.F_Virtual ? THIS.F_Lines_count : THIS.F_Rows.Count; }
public virtual void M_Set_count(long X_N) { THIS.Write.F_Lines_count = Math.Max(0, X_N); THIS.Do.M_rows_changed(); }
public virtual void M_Set_lines_count(long X_N) { THIS.Do.M_Set_count(X_N); }
/// <summary>A virtual table asks its form for each row's texts (M_Get_info fills F_Current_row).</summary>
public virtual void M_Set_virtual(bool X_V) { THIS.Write.F_Virtual = X_V; THIS.Do.M_rows_changed(); }
public virtual void M_Set_multiselect(bool X_V) { THIS.Write.F_Multiselect = X_V; }
public virtual void M_Set_show_header(bool X_V) { if (THIS.F_Show_header == X_V) return; THIS.Write.F_Show_header = X_V; THIS.Do.M_rows_changed(); }   // M_Get_line sets it while painting: no repaint when unchanged
public virtual void M_Set_hidden_col(long X_C) { THIS.Write.F_Hidden_col = X_C; THIS.Do.M_Invalidate_all(); }
public virtual void M_Set_line_height(double X_H) { THIS.Write.F_Line_height = X_H; THIS.Do.M_rows_changed(); }
public virtual void M_Set_caret_offset(double X_O) { THIS.Write.F_Caret_offset = X_O; THIS.Do.M_Invalidate_all(); }
/// <summary>Width of the frame around the current row; below 0 no frame is drawn.</summary>
public virtual void M_Set_caret_width(double X_W) { THIS.Write.F_Caret_width = X_W; THIS.Do.M_Invalidate_all(); }
public virtual double M_Get_font_size() { return THIS.F_local_font_size > 0 ? THIS.F_local_font_size : (THIS.Native != null ? THIS.Native.Font.SizeInPoints : 0); }
/// <summary>Adds a column: caption, alignment (0 left, 1 right), width in units (0 = the rest).</summary>
public virtual void M_Add_column(string X_Caption, long X_Align, double X_Width) {
    Ref_obj c = C_Paint_table.St_column.New();
    C_Paint_table.St_column col = (C_Paint_table.St_column)c.Obj.write;
    col.f_Caption = X_Caption; col.f_Align_right = X_Align == 1; col.f_Width = X_Width;
    THIS.F_Column.Add(c);
    c.Discard_struct();
    THIS.Do.M_Invalidate_all();
}
/// <summary>
/// Columns from lines "Caption[:width][R]" (R = right-aligned); the columns there were are replaced.
/// For example "Name:200" and "Size:60R".
/// </summary>
public virtual void M_Set_columns_from_text(string X_T) {
    THIS.F_Column.Clear();
    foreach (string line in X_T.Replace("\r\n", "\n").Split('\n')) {
        if (line == "") continue;
        string cap = line, w = "";
        int k = line.LastIndexOf(':');
        if (k >= 0) { cap = line.Substring(0, k); w = line.Substring(k + 1); }
        bool right = w.EndsWith("R");
        if (right) w = w.Substring(0, w.Length - 1);
        double width; double.TryParse(w, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out width);
        THIS.Do.M_Add_column(cap, right ? 1 : 0, width);
    }
}
public virtual void M_Set_column_width(long X_I, double X_W) {
    if (X_I < 0 || X_I >= THIS.F_Column.Count) return;
    ((C_Paint_table.St_column)THIS.F_Column.get_obj((int)X_I).Obj.write).f_Width = X_W;
    THIS.Do.M_Invalidate_all();
}
/// <summary>Column widths in pixels for a row of the given width; a width of 0 shares the rest, 80 units at least.</summary>
public virtual int[] M_column_px(int total) {
    int n = Math.Max(1, THIS.F_Column.Count);
    int[] w = new int[n];
    if (THIS.F_Column.Count == 0) { w[0] = total; return w; }
    int used = 0, open = 0;
    for (int i = 0; i < n; i++) {
        double cw = ((C_Paint_table.St_column)THIS.F_Column.get_obj(i).Obj).f_Width;
        if (i == THIS.F_Hidden_col) { w[i] = 0; continue; }
        if (cw > 0) { w[i] = C_Control.M_Px(cw); used += w[i]; } else { w[i] = -1; open++; }
    }
    for (int i = 0; i < n; i++) if (w[i] < 0) w[i] = Math.Max(C_Control.M_Px(80), (total - used) / open);
    return w;
}
public virtual double M_Column_pos(long X_I) {
    int[] w = THIS.Do.M_column_px(THIS.Do.M_actual_px());
    int x = 0;
    for (int i = 0; i < X_I && i < w.Length; i++) x += w[i];
    return C_Control.M_Units(x);
}
/// <summary>The column under x (units from the control's left), -1 outside the columns.</summary>
public virtual long M_Column_at(double X_X) {
    int[] w = THIS.Do.M_column_px(THIS.Do.M_actual_px());
    int px = C_Control.M_Px(X_X), x = 0;
    for (int i = 0; i < w.Length; i++) { if (px >= x && px < x + w[i]) return i; x += w[i]; }
    return -1;
}
/// <summary>The row under y (units from the control's top), -1 on the header or below the rows.</summary>
public virtual long M_Line_at(double X_Y) {
    int py = C_Control.M_Px(X_Y) - header_px();
    if (py < 0) return -1;
    long row = THIS.F_Top_line + py / THIS.Do.M_line_px();
    return row < THIS.Do.M_Count() ? row : -1;
}
int M_actual_px() { Paint_panel p = THIS.Native as Paint_panel; return p == null ? 0 : p.Inner.Width; }
public virtual double M_Actual_width() { return C_Control.M_Units(THIS.Do.M_actual_px()); }
public virtual double M_Client_width() { return THIS.Do.M_Actual_width(); }
/// <summary>Visible width ("H") or height ("V") in units.</summary>
public virtual double M_Visible_size(string X_Dir) { return X_Dir == "V" ? THIS.Do.M_Height() : THIS.Do.M_Actual_width(); }
/// <summary>Whole rows that fit below the header.</summary>
public virtual long M_Lines_visible() {
    Paint_panel p = THIS.Native as Paint_panel;
    if (p == null) return 0;
    return Math.Max(1, (p.Inner.Height - header_px()) / THIS.Do.M_line_px());
}
public virtual long M_Top_line() { return THIS.F_Top_line; }
public virtual void M_Set_top_line(long X_L) {
    long max = Math.Max(0, THIS.Do.M_Count() - THIS.Do.M_Lines_visible());
    long v = Math.Max(0, Math.Min(max, X_L));
    if (v == THIS.F_Top_line) return;
    THIS.Write.F_Top_line = v;
    Paint_panel p = THIS.Native as Paint_panel;
    if (p != null && p.VBar != null && p.VBar.Visible && p.VBar.Value != (int)v) p.VBar.Value = (int)Math.Min(v, p.VBar.Maximum);
    THIS.Do.M_Invalidate_all();
}
public virtual long M_Current() { return THIS.F_Current_line; }
/// <summary>Makes a row current (without multi-select also the selected one, F_Selection), scrolls it into view and tells the form (M_selection_change) when it changed.</summary>
public virtual void M_Set_current_line(long X_L) {
    long old = THIS.F_Current_line;
    THIS.Write.F_Current_line = X_L;
    if (!THIS.F_Multiselect) { THIS.F_Selection.Clear(); if (X_L >= 0) THIS.F_Selection.Add(X_L); }
    if (X_L >= 0) {
        if (X_L < THIS.F_Top_line) THIS.Do.M_Set_top_line(X_L);
        else if (X_L >= THIS.F_Top_line + THIS.Do.M_Lines_visible()) THIS.Do.M_Set_top_line(X_L - THIS.Do.M_Lines_visible() + 1);
    }
    THIS.Do.M_Invalidate_all();
    if (old != X_L) C_Control.M_Fire(THIS, "selection_change");
}
/// <summary>Adds a row to or takes it from the selection (F_Selection); one row only unless multi-select.</summary>
public virtual void M_Select(long X_Row, bool X_On) {
    int k = (int)THIS.F_Selection.IndexOf(X_Row);
    if (X_On && k < 0) { if (!THIS.F_Multiselect) THIS.F_Selection.Clear(); THIS.F_Selection.Add(X_Row); }
    else if (!X_On && k >= 0) THIS.F_Selection.Delete(k);
    THIS.Do.M_Invalidate_all();
}
/// <summary>Adds a row; its cells are the lines of X_T.</summary>
public virtual void M_Write(string X_T) {
    Ref_obj r = C_Paint_table.St_table_row.New();
    foreach (string cell in X_T.Replace("\r\n", "\n").Split('\n')) ((C_Paint_table.St_table_row)r.Obj).f_Cells.Add(cell);
    THIS.F_Rows.Add(r);
    r.Discard_struct();
    THIS.Do.M_rows_changed();
}
/// <summary>Text of a cell of a written row ("" outside).</summary>
public virtual string M_(long X_Row, long X_Col) {
    if (X_Row < 0 || X_Row >= THIS.F_Rows.Count) return "";
    DynAStr cells = ((C_Paint_table.St_table_row)THIS.F_Rows.get_obj((int)X_Row).Obj).f_Cells;
    return X_Col >= 0 && X_Col < cells.Count ? cells.get_str((int)X_Col) : "";
}
public override string M_Get_item(long X_Row, long X_Col) { return THIS.Do.M_(X_Row, X_Col); }
public virtual void M_Delete(long X_Row) {
    if (X_Row < 0 || X_Row >= THIS.F_Rows.Count) return;
    THIS.F_Rows.Del_struc((int)X_Row);
    THIS.Do.M_rows_changed();
}
public override void M_Clear() {
    THIS.F_Rows.Delete_range_struc(0, THIS.F_Rows.Count);
    THIS.F_Selection.Clear();
    THIS.Write.F_Lines_count = 0; THIS.Write.F_Top_line = 0; THIS.Write.F_Current_line = 0;
    THIS.Do.M_rows_changed();
}
/// <summary>The count or a row height changed: the scroll bar follows and the rows are painted again.</summary>
public virtual void M_rows_changed() { THIS.Do.M_update_scroll(); THIS.Do.M_Invalidate_all(); }
public override void M_update_scroll() {
    Paint_panel p = THIS.Native as Paint_panel;
    if (p == null) return;
    if (p.VBar != null) {
        long fit = (p.ClientSize.Height - header_px()) / THIS.Do.M_line_px(), vis = Math.Max(1, fit);
        bool v = fit > 0 && THIS.Do.M_Count() > vis;   // a table squeezed below one row (Alert settings' list) has no room for a bar
        p.VBar.Visible = v;
        if (v) { p.VBar.Minimum = 0; p.VBar.Maximum = (int)THIS.Do.M_Count() - 1; p.VBar.LargeChange = (int)vis; p.VBar.SmallChange = 1; }
        else THIS.Write.F_Top_line = 0;
    }
    if (p.HBar != null) p.HBar.Visible = false;
}
public override void M_scrolled_native() {
    Paint_panel p = THIS.Native as Paint_panel;
    if (p != null && p.VBar != null && p.VBar.Visible) THIS.Write.F_Top_line = p.VBar.Value;
    THIS.Do.M_Invalidate_all();
    C_Control.M_Fire(THIS, "scrolled");
}
/// <summary>A click makes the row under it current (and selected).</summary>
public virtual void M_click_row(int y_px) {
    long row = THIS.Do.M_Line_at(C_Control.M_Units(y_px));
    if (row >= 0) THIS.Do.M_Set_current_line(row);
}
/// <summary>Arrow and page keys move the current row when the form left them alone.</summary>
public virtual void M_key_native(KeyEventArgs e) {
    long cur = THIS.F_Current_line, n = THIS.Do.M_Count(), page = THIS.Do.M_Lines_visible();
    long to = cur;
    switch (e.KeyCode) {
    case Keys.Up: to = cur - 1; break;
    case Keys.Down: to = cur + 1; break;
    case Keys.PageUp: to = cur - page; break;
    case Keys.PageDown: to = cur + page; break;
    case Keys.Home: to = 0; break;
    case Keys.End: to = n - 1; break;
    default: return;
    }
    to = Math.Max(0, Math.Min(n - 1, to));
    if (n > 0 && to != cur) { THIS.Do.M_Set_current_line(to); e.Handled = true; }
}
/// <summary>
/// Paints the visible rows cell by cell. For each cell F_Drawing tells the form the row (f_Item),
/// column and rectangle; M_paint_item runs before the cell is drawn (f_Before, to set the canvas
/// colours and font, or f_Erase_r to fill the rest of the row) and after it. A virtual table asks
/// M_Get_info for the texts of each row (F_Current_subitem -1: the form fills F_Current_row), then
/// once more for each cell (F_Current_subitem = its column). An empty table paints one row -1, whose
/// text the form may give.
/// </summary>
public override void M_paint_content() {
    Paint_panel p = THIS.Native as Paint_panel;
    C_Canvas cv = THIS.F_Canvas.Obj as C_Canvas;
    if (p == null || cv == null || cv.Is_NONE_object) return;
    Canvas_native n = C_Control.M_Native(cv.F_Handle) as Canvas_native;
    n.Offset_x = 0; n.Offset_y = 0;
    int lh = THIS.Do.M_line_px(), hh = header_px(), width = p.Inner.Width;
    int[] cw = THIS.Do.M_column_px(width);
    long fore = cv.F_Foreground, back = cv.F_Background;
    C_Paint_table.St_drawing_item d = (C_Paint_table.St_drawing_item)THIS.F_Drawing.Obj.write;
    using (Brush b = new SolidBrush(C_Control.M_Color(back))) n.G.FillRectangle(b, 0, 0, p.Inner.Width, p.Inner.Height);
    if (hh > 0) {
        int x = 0;
        for (int c = 0; c < cw.Length; c++) {
            string cap = THIS.F_Column.Count > c ? ((C_Paint_table.St_column)THIS.F_Column.get_obj(c).Obj).f_Caption : "";
            if (cw[c] > 0) {
                Rectangle r = new Rectangle(x, 0, cw[c], hh);
                ControlPaint.DrawButton(n.G, r, ButtonState.Normal);
                using (Brush tb = new SolidBrush(SystemColors.ControlText)) n.G.DrawString(cap, p.Font, tb, new RectangleF(r.X + 2, r.Y + 2, r.Width - 4, r.Height - 2));
            }
            x += cw[c];
        }
    }
    long count = THIS.Do.M_Count();
    long last = Math.Min(count - 1, THIS.F_Top_line + (p.Inner.Height - hh) / lh + 1);
    long first = count == 0 ? -1 : THIS.F_Top_line;
    if (count == 0) last = -1;
    for (long row = first; row <= last; row++) {
        int y = hh + (int)((row < 0 ? 0 : row - THIS.F_Top_line) * lh);
        d.f_Item = row;
        DynAStr cells = THIS.F_Current_row;
        if (THIS.F_Virtual || row < 0) {
            THIS.F_Current_row.Clear();
            THIS.Write.F_Current_subitem = -1;
            C_Control.M_Fire(THIS, "get_info");
        } else cells = ((C_Paint_table.St_table_row)THIS.F_Rows.get_obj((int)row).Obj).f_Cells;
        bool selected = row >= 0 && (THIS.F_Selection.IndexOf(row) >= 0 || (!THIS.F_Multiselect && row == THIS.F_Current_line && THIS.F_Selection.Count == 0));
        int x = 0;
        for (int c = 0; c < cw.Length; c++) {
            if (cw[c] <= 0) { continue; }
            cv.Write.F_Foreground = selected ? C_Control.M_Color_value(SystemColors.HighlightText) : fore;
            cv.Write.F_Background = selected ? C_Control.M_Color_value(SystemColors.Highlight) : back;
            ((C_Font)cv.F_Font.Obj.write).F_Bold = false; ((C_Font)cv.F_Font.Obj.write).F_Italic = false;
            THIS.Write.F_Offset_shadow = 0;
            d.f_Column = c; d.f_Before = true; d.f_Erase_r = false; d.f_Fill = false; d.f_Background_right = cv.F_Background;
            AL4_object.Object_assign_hard(ref d.f_Rect, C_Geometry.St_rect.New().Obj); d.f_Rect.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)d.f_Rect.Obj.write).f_Loc, C_Geometry.M_Pt(C_Control.M_Units(x), C_Control.M_Units(y)).Obj);
            ((C_Geometry.St_rect)d.f_Rect.Obj).f_Loc.Ref_dec_hard();
            ((C_Geometry.St_rect)d.f_Rect.Obj.write).f_Width = C_Control.M_Units(cw[c]);
            ((C_Geometry.St_rect)d.f_Rect.Obj.write).f_Height = C_Control.M_Units(lh);
            if (THIS.F_Virtual && row >= 0) { THIS.Write.F_Current_subitem = c; C_Control.M_Fire(THIS, "get_info"); }
            C_Control.M_Fire(THIS, "paint_item");
            Graphics g = n.Begin();
            if (g == null) return;
            Rectangle cell = new Rectangle(x, y, cw[c], lh);
            if (!d.f_Fill) using (Brush bb = new SolidBrush(C_Control.M_Color(cv.F_Background))) g.FillRectangle(bb, cell);
            if (d.f_Erase_r) using (Brush bb = new SolidBrush(C_Control.M_Color(d.f_Background_right))) g.FillRectangle(bb, x + cw[c], y, Math.Max(0, width - x - cw[c]), lh);
            string text = c < cells.Count ? cells.get_str(c) : "";
            if (text != "") {
                ((C_Font)cv.F_Font.Obj).Do.M_Update_handle();
                Font f = n.Font();
                bool right = THIS.F_Column.Count > c && ((C_Paint_table.St_column)THIS.F_Column.get_obj(c).Obj).f_Align_right;
                StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
                sf.Trimming = StringTrimming.EllipsisCharacter; sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = right ? StringAlignment.Far : StringAlignment.Near;
                RectangleF tr = new RectangleF(x + 2 + C_Control.M_Px(THIS.F_Caret_offset), y, Math.Max(0, cw[c] - 4), lh);
                if (THIS.F_Offset_shadow > 0) {
                    float o = (float)(THIS.F_Offset_shadow * C_AL4_form.M_Points(1000) / 1000.0);
                    using (Brush sb = new SolidBrush(C_Control.M_Color(THIS.F_Shadow))) {
                        g.DrawString(text, f, sb, new RectangleF(tr.X + o, tr.Y + o, tr.Width, tr.Height), sf);
                        if (THIS.F_Shadow_both_sides) g.DrawString(text, f, sb, new RectangleF(tr.X - o, tr.Y - o, tr.Width, tr.Height), sf);
                    }
                }
                using (Brush tb = new SolidBrush(C_Control.M_Color(cv.F_Foreground))) g.DrawString(text, f, tb, tr, sf);
                sf.Dispose();
            }
            if (THIS.F_Grid_color != 0) using (Pen gp = new Pen(C_Control.M_Color(THIS.F_Grid_color))) { g.DrawLine(gp, x, y + lh - 1, x + cw[c], y + lh - 1); g.DrawLine(gp, x + cw[c] - 1, y, x + cw[c] - 1, y + lh); }
            d.f_Before = false;
            C_Control.M_Fire(THIS, "paint_item");
            x += cw[c];
        }
        if (row >= 0 && row == THIS.F_Current_line && THIS.F_Caret_width >= 0 && p.Focused) {
            Graphics g = n.Begin();
            if (g != null) ControlPaint.DrawFocusRectangle(g, new Rectangle(0, y, width, lh));
        }
    }
    cv.Write.F_Foreground = fore; cv.Write.F_Background = back;
    C_Control.M_Fire(THIS, "paint");
}
}
/// <summary>Method set of the NONE and dummy objects: every call does nothing and returns a neutral value.</summary>
public class Noneclass_C_Paint_table : Methods_C_Paint_table {
public Noneclass_C_Paint_table(C_Paint_table obj_this) : base(obj_this) { }
public override void Erase() { }
public override void CONSTRUCT() { }
public override void M_create_control() { }
public override void M_paint_content() { }
public override void M_Invalidate_all() { }
public override long M_Count() { return 0; }
public override void M_Set_current_line(long X_L) { }
public override void M_Set_top_line(long X_L) { }
public override void M_Write(string X_T) { }
public override void M_Clear() { }
public override void M_rows_changed() { }
public override void M_update_scroll() { }
public override long M_Line_at(double X_Y) { return -1; }
public override long M_Column_at(double X_X) { return -1; }
}
}
