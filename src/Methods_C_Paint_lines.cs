using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>Method set of C_Paint_lines (reached as obj.Do.M_*).</summary>
public class Methods_C_Paint_lines : Methods_C_Paintbox {
public new C_Paint_lines THIS { get { if (This_obj == null) return C_Paint_lines.NoneObj_C_Paint_lines; return (C_Paint_lines)This_obj; } }
public Methods_C_Paint_lines(C_Paint_lines obj_this) { This_obj = obj_this; }
public Methods_C_Paint_lines() { }
/// <summary>Line height in units (default: the font's height and a little room).</summary>
public virtual double M_line_units() {
    if (THIS.F_Line_height > 0) return THIS.F_Line_height;
    return C_Control.M_Units((THIS.Native != null ? THIS.Native.Font.Height : 13) + 2);
}
public virtual void M_Set_line_height(double X_H) { THIS.Write.F_Line_height = X_H; THIS.Do.M_lines_changed(); }
public virtual void M_Set_lines_count(long X_N) { THIS.Write.F_Lines_count = Math.Max(0, X_N); THIS.Do.M_lines_changed(); }
public virtual void M_Set_caret_offset(double X_O) { THIS.Write.F_Caret_offset = X_O; THIS.Do.M_Invalidate_all(); }
public virtual long M_Top_line() { return (long)Math.Floor(THIS.F_Scroll_y / THIS.Do.M_line_units() + 0.0001); }
/// <summary>Scrolls so that line X_L is the first one in view.</summary>
public virtual void M_Set_top_line(long X_L) {
    long max = Math.Max(0, THIS.F_Lines_count - THIS.Do.M_Lines_visible());
    long v = Math.Max(0, Math.Min(max, X_L));
    THIS.Do.M_Move_top_left_to(C_Geometry.M_Pt(THIS.F_Scroll_x, v * THIS.Do.M_line_units()));
}
public virtual long M_Lines_visible() { return Math.Max(1, (long)(THIS.Do.M_Height() / THIS.Do.M_line_units())); }
/// <summary>The line with the caret; it is scrolled into view.</summary>
public virtual void M_Set_current_line(long X_L) {
    THIS.Write.F_Current_line = X_L;
    long top = THIS.Do.M_Top_line();
    if (X_L < top) THIS.Do.M_Set_top_line(X_L);
    else if (X_L >= top + THIS.Do.M_Lines_visible()) THIS.Do.M_Set_top_line(X_L - THIS.Do.M_Lines_visible() + 1);
    THIS.Do.M_Invalidate_all();
}
public virtual void M_lines_changed() { THIS.Do.M_Set_content_size(THIS.F_Content_width, THIS.F_Lines_count * THIS.Do.M_line_units()); THIS.Do.M_Invalidate_all(); }
}
/// <summary>Method set of the NONE and dummy objects: every call does nothing and returns a neutral value.</summary>
public class Noneclass_C_Paint_lines : Methods_C_Paint_lines {
public Noneclass_C_Paint_lines(C_Paint_lines obj_this) : base(obj_this) { }
public override void Erase() { }
public override void CONSTRUCT() { }
public override void M_create_control() { }
public override void M_paint_content() { }
public override void M_Invalidate_all() { }
public override void M_Set_top_line(long X_L) { }
public override void M_Set_current_line(long X_L) { }
public override void M_lines_changed() { }
}
}
