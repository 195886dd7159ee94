/*
 * Draws button faces from a short turtle command string and holds the button state around that
 * drawing. C_Paint_turtle extends C_Paintbox with command, colour, multi-part and pressed fields.
 * It exposes them through the RTTI field-by-index interface after the base class's fields. It is
 * created with New or M_New_paint_turtle_button, and only after init_class_C_Paint_turtle has set
 * up its NONE and Dummy objects. Turtle_drawing.Draw runs the command once through Run to collect
 * shapes in turtle units, then fits their bounding box into the target rectangle and paints them
 * in command order. Run walks the string recursively for repeat groups, sharing position, heading,
 * pen and open shapes through ref parameters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>
/// Painted button: a turtle drawing (F_Command) in ink and fill colours; a click reaches the form's
/// M_click; a multi-button tells in F_Current which part was clicked.
/// </summary>
public class C_Paint_turtle : C_Paintbox {
public static int First_localize_item_C_Paint_turtle = 0;
public static C_Paint_turtle NoneObj_C_Paint_turtle;
public static C_Paint_turtle DummyObj_C_Paint_turtle;
/// <summary>
/// Hides the base DATA; RTTI reports it as the last own field, index b+11, with DATA.Count as its
/// size.
/// </summary>
public static new FixAStr DATA = new FixAStr(new string[] { "" });
public string F_Command = "";
public string F_Current = "";
public long F_Fill;
public long F_Ink;
public long F_Ink_disabled;
public long F_Fill_disabled;
public string F_Multi = "";
public bool F_Like_button;
public byte F_Border;
public long F_Normal_color;
public bool F_Pressed;
public override int RTTI_object_type() { return 87; }
/// <summary>
/// Twelve own fields follow the base class's fields; each RTTI method subtracts the base count b,
/// so index b is Command and b+11 is DATA, while indexes below b go to C_Paintbox.
/// </summary>
public override int RTTI_object_field_count() { return base.RTTI_object_field_count()+12; }
public override string RTTI_object_field_name(int index) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_field_name(index);
    switch (index-b) {
    case 0: return "Command";
    case 1: return "Current";
    case 2: return "Fill";
    case 3: return "Ink";
    case 4: return "Ink_disabled";
    case 5: return "Fill_disabled";
    case 6: return "Multi";
    case 7: return "Like_button";
    case 8: return "Border";
    case 9: return "Normal_color";
    case 10: return "Pressed";
    case 11: return "DATA";
    } return ""; }
/// <summary>
/// Plain fields answer only What==0; DATA also answers What 1 to 4, the last being its element
/// count; any other pair gives 0.
/// </summary>
public override int RTTI_object_info_field(int index,int What) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_info_field(index,What);
    switch (index-b) {
    case 0: if (What==0) return 5; break;
    case 1: if (What==0) return 5; break;
    case 2: if (What==0) return 3; break;
    case 3: if (What==0) return 3; break;
    case 4: if (What==0) return 3; break;
    case 5: if (What==0) return 3; break;
    case 6: if (What==0) return 5; break;
    case 7: if (What==0) return 179; break;
    case 8: if (What==0) return 1; break;
    case 9: if (What==0) return 3; break;
    case 10: if (What==0) return 179; break;
    case 11: switch(What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
    } return 0; }
/// <summary>
/// Only the three string fields answer; other own indexes give an empty string.
/// </summary>
public override string RTTI_object_get_string(int index,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_get_string(index,Index_in_array);
    switch (index-b) {
    case 0: return F_Command;
    case 1: return F_Current;
    case 6: return F_Multi;
    } return ""; }
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_bool(index,Value,Index_in_array);
    switch (index-b) {
    case 7: F_Like_button=Value; return true;
    case 10: F_Pressed=Value; return true;
    } return false; }
/// <summary>
/// F_Border is a byte, so the long is cut to its low byte: 300 stores 44.
/// </summary>
public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_int(index,Value,Index_in_array);
    switch (index-b) {
    case 2: F_Fill=Value; return true;
    case 3: F_Ink=Value; return true;
    case 4: F_Ink_disabled=Value; return true;
    case 5: F_Fill_disabled=Value; return true;
    case 8: F_Border=(byte)Value; return true;
    case 9: F_Normal_color=Value; return true;
    } return false; }
/// <summary>
/// There are no own real fields, so every own index returns false.
/// </summary>
public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_real(index,Value,Index_in_array);
    switch (index-b) {
    } return false; }
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
    int b=base.RTTI_object_field_count(); if (index<b) return base.RTTI_object_set_string(index,Value,Index_in_array);
    switch (index-b) {
    case 0: F_Command=Value; return true;
    case 1: F_Current=Value; return true;
    case 6: F_Multi=Value; return true;
    } return false; }
public new C_Paint_turtle Write { get { return (C_Paint_turtle)write; } set { write = value; } }
/// <summary>
/// Builds a live object: links first, Write pointing at itself, the methods object bound to it,
/// then simple fields before reference fields, each initialiser calling the base class's first.
/// </summary>
public new static Ref_obj New() {
    C_Paint_turtle Result = new C_Paint_turtle();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link; }
public static void Do_init_fields_simple(C_Paint_turtle Result) {
    C_Paintbox.Do_init_fields_simple(Result);
    Result.F_Command="";
    Result.F_Current="";
    Result.F_Fill=0L;
    Result.F_Ink=0L;
    Result.F_Ink_disabled=0L;
    Result.F_Fill_disabled=0L;
    Result.F_Multi="";
    Result.F_Like_button=false;
    Result.F_Border=0;
    Result.F_Normal_color=0L;
    Result.F_Pressed=false;
}
public static void Do_init_fields_not_simple(C_Paint_turtle Result) {
    C_Paintbox.Do_init_fields_not_simple(Result);
}
/// <summary>
/// Same wiring as New but leaves the fields at their CLR defaults; init_class uses it for the NONE
/// and Dummy singletons.
/// </summary>
public new static Ref_obj New_nofields() {
    C_Paint_turtle Result = new C_Paint_turtle();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link; }
public new static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
/// <summary>
/// Must run before M_New_paint_turtle_button, which starts from NoneObj's hard link. NONE gets hard
/// count -1 and Is_NONE_object, and its write is redirected to Dummy, so writes made through NONE's
/// Write land on Dummy. Both replace their Methods_C_Paint_turtle with Noneclass method objects.
/// </summary>
public static void init_class_C_Paint_turtle() {
    NoneObj_C_Paint_turtle = (C_Paint_turtle)New_nofields().Obj;
    NoneObj_C_Paint_turtle.hard_link.Count = -1; NoneObj_C_Paint_turtle.Is_NONE_object = true;
    DummyObj_C_Paint_turtle = (C_Paint_turtle)New_nofields().Obj;
    NoneObj_C_Paint_turtle.write = DummyObj_C_Paint_turtle;
    NoneObj_C_Paint_turtle.DO = new Noneclass_C_Paint_turtle(NoneObj_C_Paint_turtle);
    DummyObj_C_Paint_turtle.DO = new Noneclass_C_Paint_turtle(DummyObj_C_Paint_turtle); }
/// <summary>
/// The base class's NONE object is returned here.
/// </summary>
public override AL4_object NONE_base_obj() { return C_Paintbox.NoneObj_C_Paintbox; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_Paint_turtle.hard_link; }
public new Methods_C_Paint_turtle Do { get { return (Methods_C_Paint_turtle)DO; } }
public C_Paint_turtle() { DO = new Methods_C_Paint_turtle(this); }
/// <summary>An owner-drawn control of the form with alias X_Alias; the caller takes over one hard count.</summary>
public static Ref_obj M_New_paint_turtle_button(Ref_obj X_Form, string X_Alias, string X_Command) {
    // R starts at the NONE link and is then reassigned hard to the fresh object.
    Ref_obj R = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
    AL4_object.Object_assign_hard(ref R, New().Obj);
    // The form is held weakly; form, alias, command and F_Like_button are written through write
    // and are all in place when CONSTRUCT runs.
    AL4_object.Object_assign_weak(ref ((C_Paint_turtle)R.Obj.write).F_Form_, X_Form.Obj);
    ((C_Paint_turtle)R.Obj.write).F_Alias = X_Alias;
    ((C_Paint_turtle)R.Obj.write).F_Command = X_Command;
    ((C_Paint_turtle)R.Obj.write).F_Like_button = true;
    ((C_Paint_turtle)R.Obj).Do.CONSTRUCT();
    return R; }
/// <summary>
/// Position, heading (degrees) and pen of the turtle.
/// </summary>
public class St_turtle_data : Structure_any {
    public double f_X;
    public double f_Y;
    public double f_Angle;
    public bool f_Pen;
    public static St_turtle_data NoneObj_St_turtle_data;
    public static St_turtle_data DummyObj_St_turtle_data;
    public new St_turtle_data Write { get { return (St_turtle_data)write; } set { write = value; } }
    public static Ref_obj New() {
        St_turtle_data Result = new St_turtle_data();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link; }
    public static void Do_init_fields_simple(St_turtle_data Result) {
        Result.f_X=0.0;
        Result.f_Y=0.0;
        Result.f_Angle=0.0;
        Result.f_Pen=false;
    }
    public static void Do_init_fields_not_simple(St_turtle_data Result) {
    }
    public static Ref_obj New_nofields() {
        St_turtle_data Result = new St_turtle_data();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link; }
    public static void init_class_St_turtle_data() {
        NoneObj_St_turtle_data = (St_turtle_data)New_nofields().Obj;
        NoneObj_St_turtle_data.hard_link.Count = -1; NoneObj_St_turtle_data.Is_NONE_object = true;
        DummyObj_St_turtle_data = (St_turtle_data)New_nofields().Obj;
        NoneObj_St_turtle_data.write = DummyObj_St_turtle_data; }
    /// <summary>A copy whose structure fields are copies too and whose arrays are copied element by element.</summary>
    public override Ref_obj Clone() {
        // Makes fresh links itself instead of calling New, then copies the four value fields, so
        // the copy shares nothing with the source.
        St_turtle_data C = new St_turtle_data();
        C.hard_link = new Ref_obj(C, 1); C.weak_link = new Ref_obj(C, 1); C.Write = C;
        C.f_X = f_X;
        C.f_Y = f_Y;
        C.f_Angle = f_Angle;
        C.f_Pen = f_Pen;
        return C.hard_link; }
    /// <summary>
    /// Four fields and no base: X, Y and Angle are set as reals, Pen as a bool; the string and int
    /// setters have no cases and return false.
    /// </summary>
    public override int RTTI_object_field_count() { return 0+4; }
    public override string RTTI_object_field_name(int index) {
        int b=0;
        switch (index-b) {
        case 0: return "X";
        case 1: return "Y";
        case 2: return "Angle";
        case 3: return "Pen";
        } return ""; }
    public override int RTTI_object_info_field(int index,int What) {
        int b=0;
        switch (index-b) {
        case 0: if (What==0) return 4; break;
        case 1: if (What==0) return 4; break;
        case 2: if (What==0) return 4; break;
        case 3: if (What==0) return 179; break;
        } return 0; }
    public override string RTTI_object_get_string(int index,int Index_in_array) {
        int b=0;
        switch (index-b) {
        } return ""; }
    public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        case 3: f_Pen=Value; return true;
        } return false; }
    public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        } return false; }
    public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        case 0: f_X=Value; return true;
        case 1: f_Y=Value; return true;
        case 2: f_Angle=Value; return true;
        } return false; }
    public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
        int b=0;
        switch (index-b) {
        } return false; }
    public override AL4_object NONE_base_obj() { return null; }
    public override Ref_obj NONE_obj_instance() { return NoneObj_St_turtle_data.hard_link; }
}
}
/// <summary>
/// The turtle drawing language of the painted buttons. A number moves the turtle forward that many
/// steps (drawing while the pen is down); a number followed by A turns it right that many degrees;
/// L and R turn it 45 degrees left or right, B turns it round; U and D lift and lower the pen; F
/// starts a filled shape and closes (fills) it at the next F; S saves the position and G goes back to
/// it; N starts a new line; "(...)n" repeats n times; text in quotes is written at the turtle. The
/// turtle starts facing up; the drawing is scaled to fit the rectangle.
/// </summary>
public static class Turtle_drawing {
    /// <summary>
    /// One drawn item: a polyline, a filled polygon when Fill is set, or a text whose anchor is
    /// Pts[0].
    /// </summary>
    class Shape { public List<PointF> Pts = new List<PointF>(); public bool Fill; public string Text; }
    /// <summary>
    /// shift moves the whole fitted drawing by that many pixels in both x and y.
    /// </summary>
    public static void Draw(Graphics g, string cmd, Rectangle area, Color ink, Color fill, Font font, int shift) {
        // An empty command or an empty area draws nothing.
        if (string.IsNullOrEmpty(cmd) || area.Width <= 0 || area.Height <= 0) return;
        List<Shape> shapes = new List<Shape>();
        // Heading -90 degrees points up, since screen y grows downward; the saved state starts the
        // same, so G before any S returns to the origin facing up.
        double x = 0, y = 0, a = -90;
        bool pen = false; Shape line = null, poly = null;
        double sx = 0, sy = 0, sa = -90;
        Run(cmd, 0, cmd.Length, ref x, ref y, ref a, ref pen, ref line, ref poly, ref sx, ref sy, ref sa, shapes, 0);
        RectangleF box = RectangleF.Empty; bool any = false;
        // The bounding box covers every point, text anchors included, and is built by unioning
        // zero-size rectangles.
        foreach (Shape s in shapes) foreach (PointF p in s.Pts) { if (!any) { box = new RectangleF(p.X, p.Y, 0, 0); any = true; } else box = RectangleF.Union(box, new RectangleF(p.X, p.Y, 0, 0)); }
        // A command that never drew anything (pen up, no F, no text) leaves nothing to paint.
        if (!any) return;
        // The scale fits the box into the area less one pixel per side; Math.Max(1, ...) keeps a
        // flat or vertical drawing from dividing by zero. Example: area 50x30 and box 20x10 give k
        // = min(48/20, 28/10) = 2.4.
        float k = (float)Math.Min((area.Width - 2) / Math.Max(1.0, box.Width), (area.Height - 2) / Math.Max(1.0, box.Height));
        // The offsets centre the scaled box: with area X 0, box X -10 and k 2.4, ox = 0 +
        // (50-48)/2 + 24 + shift = 25 + shift.
        float ox = area.X + (area.Width - box.Width * k) / 2 - box.X * k + shift, oy = area.Y + (area.Height - box.Height * k) / 2 - box.Y * k + shift;
        System.Drawing.Drawing2D.SmoothingMode old = g.SmoothingMode;
        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        // Pen width is four times the scale, clamped to 1..2 pixels, so k 2.4 gives 2; an empty
        // fill colour fills with the ink.
        using (Pen p = new Pen(ink, Math.Max(1f, Math.Min(2f, k * 4f)))) using (Brush fb = new SolidBrush(fill.IsEmpty ? ink : fill)) using (Brush tb = new SolidBrush(ink))
        foreach (Shape s in shapes) {
            PointF[] pts = s.Pts.ConvertAll(q => new PointF(ox + q.X * k, oy + q.Y * k)).ToArray();
            // Text is drawn with its top-left at the anchor and is not scaled by k.
            if (s.Text != null) { g.DrawString(s.Text, font, tb, pts[0]); continue; }
            // A polygon needs three points to fill and also gets an ink outline; a line needs two
            // points; anything shorter is skipped.
            if (s.Fill && pts.Length > 2) { g.FillPolygon(fb, pts); g.DrawPolygon(p, pts); }
            else if (pts.Length > 1) g.DrawLines(p, pts);
        }
        // Restores the caller's smoothing mode.
        g.SmoothingMode = old;
    }
    /// <summary>
    /// Interprets c from from up to to, changing the turtle state in place; groups recurse on the
    /// same state, so each pass of a repeat continues where the previous one ended.
    /// </summary>
    static void Run(string c, int from, int to, ref double x, ref double y, ref double a, ref bool pen, ref Shape line, ref Shape poly, ref double sx, ref double sy, ref double sa, List<Shape> shapes, int depth) {
        int i = from;
        while (i < to) {
            char ch = c[i];
            if (char.IsDigit(ch)) {
                // Only digits are read, so there are no decimals or signs; "90A" turns 90 degrees
                // right, and a lowercase a works too.
                int j = i; while (j < to && char.IsDigit(c[j])) j++;
                double n = double.Parse(c.Substring(i, j - i));
                if (j < to && char.ToUpper(c[j]) == 'A') { a += n; i = j + 1; continue; }
                // Example at heading -90 from (0,0): "10" moves to (0,-10), ten steps up the
                // screen.
                double nx = x + n * Math.Cos(a * Math.PI / 180), ny = y + n * Math.Sin(a * Math.PI / 180);
                // With the pen down, a move extends the open line, first starting one at the old
                // position if none is open; with the pen up, any open line is dropped.
                if (pen) { if (line == null) { line = new Shape(); line.Pts.Add(new PointF((float)x, (float)y)); shapes.Add(line); } line.Pts.Add(new PointF((float)nx, (float)ny)); }
                else line = null;
                // An open fill records every move, whether the pen is up or down.
                if (poly != null) poly.Pts.Add(new PointF((float)nx, (float)ny));
                x = nx; y = ny; i = j; continue;
            }
            if (ch == '(') {
                // Finds the matching ')' by counting depth; j ends just past it, or at to when it
                // is unmatched.
                int d = 1, j = i + 1; while (j < to && d > 0) { if (c[j] == '(') d++; else if (c[j] == ')') d--; j++; }
                int k = j; while (k < to && char.IsDigit(c[k])) k++;
                // Digits right after ')' give the count, 1 when absent: "(10R)8" runs "10R" eight
                // times.
                int times = k > j ? int.Parse(c.Substring(j, k - j)) : 1;
                // Groups nested deeper than 8 are skipped and counts above 100 are cut to 100,
                // which bounds the work.
                if (depth < 8) for (int t = 0; t < Math.Min(times, 100); t++) Run(c, i + 1, j - 1, ref x, ref y, ref a, ref pen, ref line, ref poly, ref sx, ref sy, ref sa, shapes, depth + 1);
                i = k; continue;
            }
            if (ch == '"') {
                // A missing closing quote takes the text to the end of the range.
                int j = c.IndexOf('"', i + 1); if (j < 0 || j > to) j = to;
                string text = c.Substring(i + 1, Math.Max(0, j - i - 1)).Trim();
                // Text that is blank after trimming adds nothing; otherwise it is anchored at the
                // current position.
                if (text != "") { Shape s = new Shape(); s.Text = text; s.Pts.Add(new PointF((float)x, (float)y)); shapes.Add(s); }
                i = j + 1; continue;
            }
            // Letters are case-insensitive; unknown characters, spaces and stray ')' are skipped
            // one at a time.
            switch (char.ToUpper(ch)) {
            case 'L': a -= 45; break;
            case 'R': a += 45; break;
            case 'B': a += 180; break;
            // U, D, N and G all end the open line, so the next drawing move starts a new polyline.
            case 'U': pen = false; line = null; break;
            case 'D': pen = true; line = null; break;
            case 'N': line = null; break;
            // Only one state is saved; a second S overwrites the first.
            case 'S': sx = x; sy = y; sa = a; break;
            case 'G': x = sx; y = sy; a = sa; line = null; break;
            // F toggles: the first opens a filled shape at the current point and adds it to shapes
            // at once, so it paints in command order; the next F only closes it.
            case 'F':
                if (poly == null) { poly = new Shape(); poly.Fill = true; poly.Pts.Add(new PointF((float)x, (float)y)); shapes.Add(poly); }
                else poly = null;
                break;
            }
            i++;
        }
    }
}

}
