/*
 * Paints overlays on a directory listing after its table has been drawn, using the table's canvas.
 * It can draw a diagonal notice for a missing path, a scanning or empty-folder message, a sort
 * mark in the header, per-row marker circles and attribute tags, dashed separators, an expand
 * caption, and finally a file or folder preview to the right of the columns. Local functions read
 * the directory through THIS and the table through its F_Edit_ link, so every call sees current
 * state. Each canvas or font property changed for one element is saved first and restored in a
 * finally. The preview steps end with early returns, and the outer finally still decrements the
 * recursion counter and releases every scratch object.
 */
using System;
using AL4;

namespace EvviTor {
public partial class Methods_C_Directory : Methods_C_Prototype {
  public override void M_Post_paint() {
    // The depth check and increment come before the try, so a throw here skips the finally and
    // leaves the counter as it was.
    if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      throw new TooDeepRecursionException();
    AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
    // Begins as the none canvas and is rebound to the table's canvas as the first step inside the
    // try; the finally releases it with Ref_dec_hard.
    Ref_obj canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
    // Scratch geometry and time structs are created once here, reassigned by the steps below, and
    // each one is discarded in the outer finally.
    Ref_obj char_pt = C_Geometry.St_point.New();
    Ref_obj t_came = C_Date_time.St_date_time.New();
    Ref_obj t_cama = C_Date_time.St_date_time.New();
    Ref_obj measured = C_Geometry.St_rect.New();
    Ref_obj t_now = C_Date_time.St_date_time.New();
    Ref_obj visible = C_Geometry.St_rect.New();
    Ref_obj mark = C_Geometry.St_rect.New();
    Ref_obj mark_cell = C_Geometry.St_rect.New();
    // Each draw_tick call fills four consecutive slots. The calls start at 0, 4, 8, 12, 16 and 20,
    // so no two ticks share a slot and the highest index written is 23.
    Ref_obj[] tick = new Ref_obj[24];
    for (int ti = 0; ti < tick.Length; ti++)
      tick[ti] = C_Geometry.St_point.New();
    // One slot per tag kind: index 0 for "R/only", 1 for "Hidden", 2 for "System".
    Ref_obj[] tag_body = new Ref_obj[3];
    Ref_obj[] tag_left = new Ref_obj[3];
    Ref_obj[] tag_right = new Ref_obj[3];
    Ref_obj[] tag_text = new Ref_obj[3];
    for (int ti = 0; ti < 3; ti++) {
      tag_body[ti] = C_Geometry.St_rect.New();
      tag_left[ti] = C_Geometry.St_rect.New();
      tag_right[ti] = C_Geometry.St_rect.New();
      tag_text[ti] = C_Geometry.St_point.New();
    }
    Ref_obj dash = C_Geometry.St_rect.New();
    Ref_obj dash_piece = C_Geometry.St_rect.New();
    Ref_obj fill = C_Geometry.St_rect.New();
    Ref_obj dash_piece2 = C_Geometry.St_rect.New();
    Ref_obj top_rect = C_Geometry.St_rect.New();
    Ref_obj right_fill = C_Geometry.St_rect.New();
    Ref_obj shadow_pt = C_Geometry.St_point.New();
    Ref_obj area = C_Geometry.St_rect.New();
    Ref_obj mouse = C_Geometry.St_point.New();
    Ref_obj bounds = C_Geometry.St_rect.New();
    Ref_obj mouse_rel = C_Geometry.St_point.New();
    Ref_obj open_pt = C_Geometry.St_point.New();
    Ref_obj preview = C_Geometry.St_rect.New();
    // Holds the chosen preview. Each fallback step in the preview section runs only while this is
    // still none (Is_none), and the finally releases it.
    Ref_obj previewing_pos = C_Preview.NoneObj_C_Preview.hard_link;

    // The _w variants go through the object's write accessor and are used for every assignment.
    // The plain variants are used for reads.
    C_Directory dir() => (C_Directory)THIS.hard_link.Obj;
    C_Directory dir_w() => (C_Directory)THIS.hard_link.Obj.write;
    C_Paint_table edit() => (C_Paint_table)dir().F_Edit_.Obj;
    C_Color_commander main() => (C_Color_commander)dir().F_Main_.Obj;
    C_Color_commander main_w() => (C_Color_commander)dir().F_Main_.Obj.write;
    C_Canvas cv() => (C_Canvas)canvas.Obj;
    C_Canvas cv_w() => (C_Canvas)canvas.Obj.write;
    C_Font font() => (C_Font)cv().F_Font.Obj;
    C_Font font_w() => (C_Font)cv().F_Font.Obj.write;
    C_Paint_table.St_drawing_item drawing() => (C_Paint_table.St_drawing_item)edit().F_Drawing.Obj;
    C_Paint_table.St_drawing_item drawing_w() => (C_Paint_table.St_drawing_item)edit().F_Drawing.Obj.write;
    // Casts the long column index to int for get_obj and returns that column's f_Width.
    double column_width(long column) => ((C_Paint_table.St_column)edit().F_Column.get_obj((int)column).Obj).f_Width;
    // Returns the last entry of F_Selected, an index into F_Cat. It is only reached after the
    // method has returned on an empty selection, so Count - 1 is never -1.
    long last_selected() => dir().F_Selected.get_int(dir().F_Selected.Count - 1);
    string last_selected_name() => dir().F_Cat.get_str((int)last_selected());

    // Draws a check mark inside the current mark rect as two segments that meet at (left + w/3,
    // bottom - h/6). The first segment starts at (left, mid-height) and the second at (right -
    // w/6, top + h/6); w2x shifts all points sideways. Example: a 12x12 mark at (0,0) with w2x 0
    // gives (0,6)-(4,10) and (10,2)-(4,10).
    void draw_tick(int at, double w2x) {
      C_Geometry.St_rect tick_box = (C_Geometry.St_rect)mark.Obj;
      // Each fresh point from M_Pt is stored with Object_assign_hard and then has Ref_dec_hard
      // called once. This same pairing follows every freshly built struct in this method.
      AL4_object.Object_assign_hard(ref tick[at], C_Geometry.M_Pt(C_Geometry.M_Left(mark) + w2x, C_Geometry.M_Top(mark) + AL4_system.Safe_div(tick_box.f_Height, 2)).Obj);
      tick[at].Ref_dec_hard();
      AL4_object.Object_assign_hard(ref tick[at + 1], C_Geometry.M_Pt(C_Geometry.M_Left(mark) + AL4_system.Safe_div(tick_box.f_Width, 3) + w2x, C_Geometry.M_Bottom(mark) - AL4_system.Safe_div(tick_box.f_Height, 6)).Obj);
      tick[at + 1].Ref_dec_hard();
      cv().Do.M_Line(tick[at], tick[at + 1]);
      AL4_object.Object_assign_hard(ref tick[at + 2], C_Geometry.M_Pt(C_Geometry.M_Right(mark) - AL4_system.Safe_div(tick_box.f_Width, 6) + w2x, C_Geometry.M_Top(mark) + AL4_system.Safe_div(tick_box.f_Height, 6)).Obj);
      tick[at + 2].Ref_dec_hard();
      AL4_object.Object_assign_hard(ref tick[at + 3], C_Geometry.M_Pt(C_Geometry.M_Left(mark) + AL4_system.Safe_div(tick_box.f_Width, 3) + w2x, C_Geometry.M_Bottom(mark) - AL4_system.Safe_div(tick_box.f_Height, 6)).Obj);
      tick[at + 3].Ref_dec_hard();
      cv().Do.M_Line(tick[at + 2], tick[at + 3]);
    }

    // Draws a pill-shaped tag with its label. The mark rect is built from left/top/size and
    // inflated by minus a tenth of its height vertically. The body is the mark without unit/2 on
    // each side; the caps are ellipses unit wide at the left and right ends, pixel shorter than
    // the mark. Example: mark x 100, width 60, unit 20 gives a body from x 110 with width 40, and
    // caps at x 100 and x 140.
    void draw_tag(int tag, string label, double left, double top, double tag_width, double tag_height, double unit, double pixel) {
      AL4_object.Object_assign_hard(ref mark, C_Geometry.St_rect.New().Obj);
      AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)mark.Obj.write).f_Loc, C_Geometry.M_Pt(left, top).Obj);
      ((C_Geometry.St_rect)mark.Obj).f_Loc.Ref_dec_hard();
      ((C_Geometry.St_rect)mark.Obj.write).f_Width = tag_width;
      ((C_Geometry.St_rect)mark.Obj.write).f_Height = tag_height;
      AL4_object.Object_assign_hard(ref mark, C_Geometry.M_Inflate(mark, 0, -((C_Geometry.St_rect)mark.Obj).f_Height * 0.1).Obj);
      mark.Ref_dec_hard();
      // Background, pen style and foreground are each saved before being changed and put back in
      // nested finally blocks. An exception from a shape call therefore cannot leave the canvas
      // altered.
      long tag_brush = cv().F_Background;
      try {
        cv_w().F_Background = C_Canvas.M_Mix(cv().F_Background, 4290822336);
        byte tag_style = cv().F_Pen_style;
        try {
          cv_w().F_Pen_style = 1;
          AL4_object.Object_assign_hard(ref tag_body[tag], C_Geometry.St_rect.New().Obj);
          AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)tag_body[tag].Obj.write).f_Loc, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)mark.Obj).f_Loc, AL4_system.Safe_div(unit, 2), 0).Obj);
          ((C_Geometry.St_rect)tag_body[tag].Obj).f_Loc.Ref_dec_hard();
          ((C_Geometry.St_rect)tag_body[tag].Obj.write).f_Width = ((C_Geometry.St_rect)mark.Obj).f_Width - unit;
          ((C_Geometry.St_rect)tag_body[tag].Obj.write).f_Height = ((C_Geometry.St_rect)mark.Obj).f_Height;
          cv().Do.M_Rect(tag_body[tag]);
          AL4_object.Object_assign_hard(ref tag_left[tag], C_Geometry.St_rect.New().Obj);
          AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)tag_left[tag].Obj.write).f_Loc, ((Structure_any)((C_Geometry.St_rect)mark.Obj).f_Loc.Obj).Clone().Obj);
          ((C_Geometry.St_rect)tag_left[tag].Obj).f_Loc.Ref_dec_hard();
          ((C_Geometry.St_rect)tag_left[tag].Obj.write).f_Width = unit;
          ((C_Geometry.St_rect)tag_left[tag].Obj.write).f_Height = ((C_Geometry.St_rect)mark.Obj).f_Height - pixel;
          cv().Do.M_Ellipse(tag_left[tag]);
          AL4_object.Object_assign_hard(ref tag_right[tag], C_Geometry.St_rect.New().Obj);
          AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)tag_right[tag].Obj.write).f_Loc, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)mark.Obj).f_Loc, ((C_Geometry.St_rect)mark.Obj).f_Width - unit, 0).Obj);
          ((C_Geometry.St_rect)tag_right[tag].Obj).f_Loc.Ref_dec_hard();
          ((C_Geometry.St_rect)tag_right[tag].Obj.write).f_Width = unit;
          ((C_Geometry.St_rect)tag_right[tag].Obj.write).f_Height = ((C_Geometry.St_rect)mark.Obj).f_Height - pixel;
          cv().Do.M_Ellipse(tag_right[tag]);
        } finally {
          cv_w().F_Pen_style = tag_style;
        }
        long tag_pen = cv().F_Foreground;
        try {
          cv_w().F_Foreground = main().Do.M_Themed_fore(4294967295);
          // measured still holds the last measurement made before the row loop, that of "System".
          // Its height sets the vertical offset (unit - height) / 2, and unit / 4 sets the left
          // inset.
          AL4_object.Object_assign_hard(ref tag_text[tag], C_Geometry.M_Offset_pt(((C_Geometry.St_rect)mark.Obj).f_Loc, AL4_system.Safe_div(unit, 4), AL4_system.Safe_div(unit - ((C_Geometry.St_rect)measured.Obj).f_Height, 2)).Obj);
          tag_text[tag].Ref_dec_hard();
          cv().Do.M_Text(tag_text[tag], label);
        } finally {
          cv_w().F_Foreground = tag_pen;
        }
      } finally {
        cv_w().F_Background = tag_brush;
      }
    }

    // Draws a row of dashes across the table: trunc(actual width / 8) copies of the caller-built
    // dash rect, each shifted 8 * i to the right. Example: width 100 gives 12 dashes at offsets 0
    // through 88. The pen is set equal to the brush, so each dash is solid. piece is passed by ref
    // so the caller's slot is reused and later discarded.
    void draw_dash_line(ref Ref_obj piece) {
      long dash_brush = cv().F_Background;
      try {
        cv_w().F_Background = main().Do.M_Themed_back(4294901760);
        // Uses a second themed colour when F_Filtered holds fewer entries than F_Cat, i.e. when
        // some entries are hidden by the filter.
        if (dir().F_Filtered.Count < dir().F_Cat.Count)
          cv_w().F_Background = main().Do.M_Themed_back(4278190335);
        long dash_pen = cv().F_Foreground;
        try {
          cv_w().F_Foreground = cv().F_Background;
          long dash_count = (long)Math.Truncate(AL4_system.Safe_div(edit().Do.M_Actual_width(), 8));
          for (long dash_i = 0; dash_i < dash_count; dash_i++) {
            AL4_object.Object_assign_hard(ref piece, C_Geometry.M_Offset_rectangle_or_point(dash, 8 * dash_i, 0).Obj);
            piece.Ref_dec_hard();
            cv().Do.M_Rect(piece);
          }
        } finally {
          cv_w().F_Foreground = dash_pen;
        }
      } finally {
        cv_w().F_Background = dash_brush;
      }
    }

    // Starts from the last selected entry and returns instead the selected entry that equals the
    // filtered entry under F_last_mouse_line. Example: selection [3, 7] with the mouse row mapping
    // to 3 returns 3; any other row returns 7. A negative mouse line breaks on the first pass and
    // keeps the default.
    long hovered_selection() {
      long hover = last_selected();
      int sel_n = dir().F_Selected.Count;
      for (int sel_i = 0; sel_i < sel_n; sel_i++) {
        long sel = dir().F_Selected.get_int(sel_i);
        if (dir().F_last_mouse_line < 0)
          break;
        if (sel == dir().F_Filtered.get_int((int)dir().F_last_mouse_line)) {
          hover = sel;
          break;
        }
      }
      return hover;
    }

    // The inner try catches only the recursion exception; the outer finally does the cleanup.
    try {
      try {
        AL4_object.Object_assign_hard(ref canvas, edit().F_Canvas.Obj);
        // The clip is replaced with a freshly created rect before anything is drawn.
        AL4_object.Object_assign_hard(ref cv_w().F_Clip, C_Geometry.St_rect.New().Obj);
        font_w().F_Italic = false;
        font_w().F_Size = edit().F_Line_height - 5;
        // The notice is shown only when three things hold: the path is not a root network address,
        // the path is non-empty or the platform is Windows, and F_Path_exists is false.
        bool path_missing = !((C_Cached_dir)dir().F_scan_dir.Obj).Do.M_Is_root_network_addr(dir().F_Path);
        path_missing = path_missing && (!THIS.Do.M_empty_path() || main().Do.M_Is_windows()) && !dir().F_Path_exists;
        // rs stays "" unless the missing-path notice is drawn. The scanning message below requires
        // it to be "", so the two never appear together.
        string rs = "";
        if (path_missing) {
          cv().Do.M_Reset_transform();
          // Draws the notice one character at a time along a diagonal rising to the right. Each
          // character moves up by step = yreal / length and right by (sum of column widths - 40) /
          // length. Example: table height 440 and font 20 give yreal 400; with 10 characters and
          // 440 of columns, both step and wtot are 40, so characters go from (10,400) to (370,40).
          rs = AL4_system.Localize_str[11 + C_Directory.First_localize_item_C_Directory];
          long color = cv().F_Foreground;
          try {
            cv_w().F_Foreground = 4286578688;
            if (main().F_Dark)
              cv_w().F_Foreground = 4294967040;
            double sze = font().F_Size;
            try {
              font_w().F_Size = 20;
              // Computed after the font size becomes 20, so the start sits 40 above the bottom.
              double yreal = edit().Do.M_Height() - 20 - font().F_Size;
              double step = AL4_system.Safe_div(yreal, rs.Length);
              double xchar = 10;
              double wtot = 0;
              for (long col = 0; col < edit().F_Column.Count; col++)
                wtot = wtot + column_width(col);
              wtot = AL4_system.Safe_div(wtot - 40, rs.Length);
              for (int ch = 0; ch < rs.Length; ch++) {
                AL4_object.Object_assign_hard(ref char_pt, C_Geometry.M_Pt(xchar, yreal).Obj);
                char_pt.Ref_dec_hard();
                cv().Do.M_Text(char_pt, AL4_system.Single_symbol(rs, ch));
                xchar = xchar + wtot;
                yreal = yreal - step;
              }
            } finally {
              font_w().F_Size = sze;
            }
          } finally {
            cv_w().F_Foreground = color;
          }
        }
        // The total width of all columns, used to centre the status messages horizontally.
        double cols_width = 0;
        for (long col = 0; col < edit().F_Column.Count; col++)
          cols_width = cols_width + column_width(col);
        AL4_object.Object_assign_hard(ref t_came, C_Date_time.M_Now().Obj);
        t_came.Ref_dec_hard();
        AL4_object.Object_assign_hard(ref t_cama, C_Date_time.M_Now().Obj);
        t_cama.Ref_dec_hard();
        // Requires all of the following: a scan is running, no missing-path notice, no entries
        // yet, and F_finished_1 false. The two fresh timestamps' M_Milliseconds_diff readings
        // against F_last_time_scanned must also be over 1500 and under 3000 ms.
        if (dir().F_Is_scanning && "".Equals(rs) && C_Date_time.M_Milliseconds_diff(t_came, dir().F_last_time_scanned) > 1500 && C_Date_time.M_Milliseconds_diff(t_cama, dir().F_last_time_scanned) < 3000 && dir().F_Cat.Count == 0 && !dir().F_finished_1) {
          rs = AL4_system.Localize_str[12 + C_Directory.First_localize_item_C_Directory];
          double tempSize = font().F_Size;
          try {
            font_w().F_Size = 20 * main().F_Scale;
            long tempPen = cv().F_Foreground;
            try {
              cv_w().F_Foreground = 4286611456;
              bool tempBold = font().F_Bold;
              try {
                font_w().F_Bold = false;
                AL4_object.Object_assign_hard(ref measured, cv().Do.M_Measure(rs).Obj);
                measured.Ref_dec_hard();
                // Moves the measured rect to centre it in the columns and in the table height.
                // Example: columns 600 and text width 200 give an x offset of 200.
                AL4_object.Object_assign_hard(ref measured, C_Geometry.M_Offset_rect(measured, AL4_system.Safe_div(cols_width - ((C_Geometry.St_rect)measured.Obj).f_Width, 2), AL4_system.Safe_div(edit().Do.M_Height() - ((C_Geometry.St_rect)measured.Obj).f_Height, 2)).Obj);
                measured.Ref_dec_hard();
                // Appends F_count_refr dots. The count advances at most once per 500 ms and goes
                // back to 0 once it exceeds 10 (10, 11, 0), so it shows 0 to 10 dots.
                cv().Do.M_Text(((C_Geometry.St_rect)measured.Obj).f_Loc, rs + C_String_functions.M_Repeat(".", dir().F_count_refr));
                AL4_object.Object_assign_hard(ref t_now, C_Date_time.M_Now().Obj);
                t_now.Ref_dec_hard();
                if (C_Date_time.M_Milliseconds_diff(t_now, dir().F_last_draw_refr) >= 500) {
                  AL4_object.Object_assign_hard(ref dir_w().F_last_draw_refr, C_Date_time.M_Now().Obj);
                  dir().F_last_draw_refr.Ref_dec_hard();
                  dir_w().F_count_refr = dir().F_count_refr + 1;
                  if (dir().F_count_refr > 10)
                    dir_w().F_count_refr = 0;
                }
              } finally {
                font_w().F_Bold = tempBold;
              }
            } finally {
              cv_w().F_Foreground = tempPen;
            }
          } finally {
            font_w().F_Size = tempSize;
          }
        }
        // Once the scan has finished with no entries, the message is centred horizontally and
        // moved down by one line height, just under the header.
        if (dir().F_Cat.Count == 0 && dir().F_finished_1) {
          rs = AL4_system.Localize_str[13 + C_Directory.First_localize_item_C_Directory];
          double tempSize = font().F_Size;
          try {
            font_w().F_Size = 20 * main().F_Scale;
            long tempPen = cv().F_Foreground;
            try {
              cv_w().F_Foreground = 4286611456;
              AL4_object.Object_assign_hard(ref measured, cv().Do.M_Measure(rs).Obj);
              measured.Ref_dec_hard();
              AL4_object.Object_assign_hard(ref measured, C_Geometry.M_Offset_rect(measured, AL4_system.Safe_div(cols_width - ((C_Geometry.St_rect)measured.Obj).f_Width, 2), edit().F_Line_height).Obj);
              measured.Ref_dec_hard();
              cv().Do.M_Text(((C_Geometry.St_rect)measured.Obj).f_Loc, rs);
            } finally {
              cv_w().F_Foreground = tempPen;
            }
          } finally {
            font_w().F_Size = tempSize;
          }
        }
        // Walks the columns accumulating x bounds and draws the sort mark over the column whose
        // index matches M_Sort_order. Only indexes 0 to 4 can match. The break inside the try
        // still runs the finally that restores F_Grayscale_back.
        if (edit().F_Show_header && edit().F_Column.Count > 0) {
          byte sorder = THIS.Do.M_Sort_order();
          double xend = 0;
          for (long col = 0; col < edit().F_Column.Count; col++) {
            double xstart = xend;
            xend = xstart + column_width(col);
            if (col == 0L && sorder == 0 || (col == 1L && sorder == 1 || (col == 2L && sorder == 2 || (col == 3L && sorder == 3 || col == 4L && sorder == 4)))) {
              bool gs = main().F_Grayscale_back;
              try {
                main_w().F_Grayscale_back = false;
                long pen = cv().F_Foreground;
                try {
                  cv_w().F_Foreground = 4278190080;
                  long brush = cv().F_Background;
                  try {
                    cv_w().F_Background = main().Do.M_Themed_back(4278255360);
                    if (THIS.Do.M_Sort_descendant())
                      cv_w().F_Background = main().Do.M_Themed_back(4278190335);
                    double h = edit().F_Line_height;
                    // The fourth argument is true for columns 0, 1 and 3.
                    C_Directory.M_Draw_sort_mark(xstart, xend, h, AL4_system.ArrayContains(new long[] { 0, 1, 3 }, col), THIS.Do.M_Sort_descendant(), edit().F_Canvas);
                  } finally {
                    cv_w().F_Background = brush;
                  }
                } finally {
                  cv_w().F_Foreground = pen;
                }
                break;
              } finally {
                main_w().F_Grayscale_back = gs;
              }
            }
          }
        }
        // ypos is advanced by one line before each row is drawn, so the first row lands one line
        // down, below the header. Compact view starts one line higher, so its first row is at 0.
        double xres = C_AL4_form.M_Pixels(1),
        line_height = edit().F_Line_height,
        ypos = 0;
        long yr = 0;
        if (THIS.Do.M_Columns_compact_view() > 0)
          ypos = ypos - line_height;
        // The tag labels are measured in the reduced italic font they are drawn in. Each width
        // gets half a line height of padding.
        double list_size = font().F_Size;
        try {
          font_w().F_Size = font().F_Size * 0.85;
          bool ital = font().F_Italic;
          try {
            font_w().F_Italic = true;
            AL4_object.Object_assign_hard(ref measured, cv().Do.M_Measure("R/only").Obj);
            measured.Ref_dec_hard();
            double ronly_width = ((C_Geometry.St_rect)measured.Obj).f_Width + AL4_system.Safe_div(line_height, 2);
            AL4_object.Object_assign_hard(ref measured, cv().Do.M_Measure("Hidden").Obj);
            measured.Ref_dec_hard();
            double hidden_width = ((C_Geometry.St_rect)measured.Obj).f_Width + AL4_system.Safe_div(line_height, 2);
            AL4_object.Object_assign_hard(ref measured, cv().Do.M_Measure("System").Obj);
            measured.Ref_dec_hard();
            double system_width = ((C_Geometry.St_rect)measured.Obj).f_Width + AL4_system.Safe_div(line_height, 2);
            double tot = edit().F_Line_height;
            // Covers the rows from the top line through top + visible inclusive; compact view
            // covers every filtered row. The loop also stops at the end of F_Filtered or while
            // mouse-down flag 1 or 2 is set.
            long l = edit().Do.M_Top_line() + edit().Do.M_Lines_visible();
            if (THIS.Do.M_Columns_compact_view() > 0)
              l = dir().F_Filtered.Count - 1;
            int first_line = (int)AL4_system.imax(edit().Do.M_Top_line(), 0);
            int past_line = (int)l + 1;
            for (int li = first_line; li < past_line; li++) {
              if (li >= dir().F_Filtered.Count || main().F_Mouse_down_in_editor.get_bool(1) || main().F_Mouse_down_in_editor.get_bool(2))
                break;
              long file = dir().F_Filtered.get_int(li);
              ypos = ypos + line_height;
              // In compact view every M_Lines_p rows start a new column: yr grows and ypos returns
              // to the top. Example: Lines_p 10 and top 0 put row 10 at y 0 of the second column.
              if (THIS.Do.M_Columns_compact_view() > 0 && 0 < li && AL4_system.Safe_rest(li, THIS.Do.M_Lines_p()) == 0) {
                yr = yr + 1;
                ypos = -edit().Do.M_Top_line() * tot;
              }
              AL4_object.Object_assign_hard(ref visible, edit().Do.M_Visible_area().Obj);
              visible.Ref_dec_hard();
              // xpos is the right edge of column yr minus the horizontal scroll and 1. Marker and
              // tags are then placed right to left from there.
              double xpos = -1 - C_Geometry.M_Left(visible);
              for (long ci = 0; ci < yr + 1; ci++)
                xpos = xpos + column_width(ci);
              // The marker is looked up by file name. F_Marker_counted at the same index gives 1,
              // 2 or 3, which sets the number of ticks; values 2 and 3 also replace the colours.
              long dit = dir().F_Markered.IndexOf(dir().F_Cat.get_str((int)file));
              if (dit >= 0) {
                AL4_object.Object_assign_hard(ref mark_cell, C_Geometry.St_rect.New().Obj);
                AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)mark_cell.Obj.write).f_Loc, C_Geometry.M_Pt(xpos - tot, ypos).Obj);
                ((C_Geometry.St_rect)mark_cell.Obj).f_Loc.Ref_dec_hard();
                ((C_Geometry.St_rect)mark_cell.Obj.write).f_Width = tot;
                ((C_Geometry.St_rect)mark_cell.Obj.write).f_Height = tot;
                // The marker sits in a tot-by-tot cell ending at xpos, inflated by -1 on each
                // axis.
                AL4_object.Object_assign_hard(ref mark, C_Geometry.M_Inflate(mark_cell, -1, -1).Obj);
                mark.Ref_dec_hard();
                long tempBrush = cv().F_Background;
                try {
                  cv_w().F_Background = main().Do.M_Themed_back(4278190080);
                  long tempPen = cv().F_Foreground;
                  try {
                    cv_w().F_Foreground = main().Do.M_Themed_fore(4294967295);
                    switch (dir().F_Marker_counted.get_int((int)dit)) {
                      case 2:
                        cv_w().F_Background = 4286578688;
                        cv_w().F_Foreground = 4294967040;
                        break;
                      case 3:
                        cv_w().F_Background = 4278190335;
                        cv_w().F_Foreground = 4278255615;
                        break;
                    }
                    cv().Do.M_Ellipse(mark);
                    AL4_object.Object_assign_hard(ref mark, C_Geometry.M_Inflate(mark, -1, -1).Obj);
                    mark.Ref_dec_hard();
                    double tempPen_width = cv().F_Pen_width;
                    try {
                      cv_w().F_Pen_width = 2;
                      switch (dir().F_Marker_counted.get_int((int)dit)) {
                        case 1:
                          draw_tick(0, 0);
                          break;
                        case 2:
                          // For two or three ticks the mark is shrunk further, and the ticks are
                          // drawn side by side at offsets -1/+1 or -2/0/+2.
                          AL4_object.Object_assign_hard(ref mark, C_Geometry.M_Inflate(mark, -1, -1).Obj);
                          mark.Ref_dec_hard();
                          draw_tick(4, -1);
                          draw_tick(8, 1);
                          break;
                        case 3:
                          AL4_object.Object_assign_hard(ref mark, C_Geometry.M_Inflate(mark, -2, -2).Obj);
                          mark.Ref_dec_hard();
                          draw_tick(12, 0);
                          draw_tick(16, -2);
                          draw_tick(20, 2);
                          break;
                      }
                    } finally {
                      cv_w().F_Pen_width = tempPen_width;
                    }
                  } finally {
                    cv_w().F_Foreground = tempPen;
                  }
                } finally {
                  cv_w().F_Background = tempBrush;
                }
                // Moves left past the marker cell plus a one-pixel gap so the next tag does not
                // overlap it.
                xpos = xpos - (tot + 1);
              }
              // Attribute bits 1, 2 and 4 select the "R/only", "Hidden" and "System" tags. Each
              // drawn tag moves xpos left by its width plus 1.
              if ((((C_File_path.St_file_detail)dir().F_Det.get_obj((int)file).Obj).f_Attrib & 1) != 0) {
                draw_tag(0, "R/only", xpos - ronly_width, ypos, ronly_width, tot, line_height, xres);
                xpos = xpos - (ronly_width + 1);
              }
              if ((((C_File_path.St_file_detail)dir().F_Det.get_obj((int)file).Obj).f_Attrib & 2) != 0) {
                draw_tag(1, "Hidden", xpos - hidden_width, ypos, hidden_width, edit().F_Line_height, line_height, xres);
                xpos = xpos - (hidden_width + 1);
              }
              // The "System" tag is the last item placed, so xpos is not moved after it.
              if ((((C_File_path.St_file_detail)dir().F_Det.get_obj((int)file).Obj).f_Attrib & 4) != 0)
                draw_tag(2, "System", xpos - system_width, ypos, system_width, edit().F_Line_height, line_height, xres);
            }
          } finally {
            font_w().F_Italic = ital;
          }
        } finally {
          font_w().F_Size = list_size;
        }
        // The top separator is drawn only when scrolled to the first line. It is a 4x2 dash
        // template two pixels above the end of the first line, or at y 0 in compact view.
        if (edit().Do.M_Top_line() == 0) {
          AL4_object.Object_assign_hard(ref dash, C_Geometry.St_rect.New().Obj);
          AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)dash.Obj.write).f_Loc, C_Geometry.M_Pt(0, edit().F_Line_height - 2).Obj);
          ((C_Geometry.St_rect)dash.Obj).f_Loc.Ref_dec_hard();
          ((C_Geometry.St_rect)dash.Obj.write).f_Width = 4;
          ((C_Geometry.St_rect)dash.Obj.write).f_Height = 2;
          if (dir().F_Compact_view)
            ((C_Geometry.St_point)((C_Geometry.St_rect)dash.Obj).f_Loc.Obj.write).f_Y = 0;
          draw_dash_line(ref dash_piece);
        }
        bool drawn = false;
        long bot = THIS.Do.M_Lines_p();
        long adj = 0;
        if (dir().F_Cat.Count > 0 && edit().Do.M_Top_line() + edit().Do.M_Lines_visible() >= bot) {
          if (!dir().F_Compact_view)
            adj = 1;
          AL4_object.Object_assign_hard(ref dash, C_Geometry.St_rect.New().Obj);
          AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)dash.Obj.write).f_Loc, C_Geometry.M_Pt(0, (bot - edit().Do.M_Top_line() + adj) * edit().F_Line_height).Obj);
          ((C_Geometry.St_rect)dash.Obj).f_Loc.Ref_dec_hard();
          ((C_Geometry.St_rect)dash.Obj.write).f_Width = 4;
          ((C_Geometry.St_rect)dash.Obj.write).f_Height = 2;
          // Fills everything from the bottom dash down with the path's unique colour, across the
          // full table width.
          if (dir().F_Use_unique_colors) {
            long back = cv().F_Background;
            try {
              cv_w().F_Background = main().Do.M_Unique_color(dir().F_Path);
              long tempPen = cv().F_Foreground;
              try {
                cv_w().F_Foreground = cv().F_Background;
                AL4_object.Object_assign_hard(ref fill, C_Geometry.St_rect.New().Obj);
                AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)fill.Obj.write).f_Loc, ((Structure_any)((C_Geometry.St_rect)dash.Obj).f_Loc.Obj).Clone().Obj);
                ((C_Geometry.St_rect)fill.Obj).f_Loc.Ref_dec_hard();
                ((C_Geometry.St_rect)fill.Obj.write).f_Width = edit().Do.M_Width();
                ((C_Geometry.St_rect)fill.Obj.write).f_Height = edit().Do.M_Height() - C_Geometry.M_Top(dash);
                cv().Do.M_Rect(fill);
              } finally {
                cv_w().F_Foreground = tempPen;
              }
            } finally {
              cv_w().F_Background = back;
            }
          }
          // drawn records that the bottom dash exists, so the compact expand caption can be placed
          // beneath it.
          drawn = true;
          draw_dash_line(ref dash_piece2);
        }
        // The filler paints right of the drawing rect, starting at the top of the
        // F_top_drawing_rect left by the previous paint. That rect is only reset further on, so
        // the clone must happen first.
        if (drawing().f_Erase_r || !dir().F_Compact_view || dir().F_Compact_view && !drawing().f_Before) {
          if (drawing().f_Column == edit().F_Column.Count - 1 - edit().F_Hidden_col) {
            long back = cv().F_Background;
            try {
              cv_w().F_Background = main().Do.M_Unique_color(dir().F_Path);
              long tempPen = cv().F_Foreground;
              try {
                cv_w().F_Foreground = cv().F_Background;
                AL4_object.Object_assign_hard(ref top_rect, ((Structure_any)dir().F_top_drawing_rect.Obj).Clone().Obj);
                top_rect.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref right_fill, C_Geometry.St_rect.New().Obj);
                AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)right_fill.Obj.write).f_Loc, C_Geometry.M_Pt(C_Geometry.M_Right(drawing().f_Rect) + 1, C_Geometry.M_Top(top_rect)).Obj);
                ((C_Geometry.St_rect)right_fill.Obj).f_Loc.Ref_dec_hard();
                ((C_Geometry.St_rect)right_fill.Obj.write).f_Width = edit().Do.M_Width() - C_Geometry.M_Right(top_rect);
                ((C_Geometry.St_rect)right_fill.Obj.write).f_Height = edit().Do.M_Height() - C_Geometry.M_Top(top_rect);
                cv().Do.M_Rect(right_fill);
                // The erase request is cleared and the fill colour stored in f_Background_right.
                drawing_w().f_Erase_r = false;
                drawing_w().f_Background_right = cv().F_Background;
              } finally {
                cv_w().F_Foreground = tempPen;
              }
            } finally {
              cv_w().F_Background = back;
            }
          }
        }
        // In compact view the caption is placed one line tall just under the bottom dash, or
        // dropped if no dash was drawn. Outside compact view the stored F_r_expand is used. The
        // caption is cleared afterwards, so it shows for one paint only.
        if (!"".Equals(dir().F_text_ex)) {
          if (dir().F_Compact_view && drawn != false) {
            AL4_object.Object_assign_hard(ref dir_w().F_r_expand, C_Geometry.St_rect.New().Obj);
            AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)dir().F_r_expand.Obj.write).f_Loc, C_Geometry.M_Pt(0, C_Geometry.M_Bottom(dash)).Obj);
            ((C_Geometry.St_rect)dir().F_r_expand.Obj).f_Loc.Ref_dec_hard();
            ((C_Geometry.St_rect)dir().F_r_expand.Obj.write).f_Width = edit().Do.M_Actual_width();
            ((C_Geometry.St_rect)dir().F_r_expand.Obj.write).f_Height = edit().F_Line_height;
          } else if (dir().F_Compact_view) {
            dir_w().F_text_ex = "";
          }
          if (!"".Equals(dir().F_text_ex)) {
            bool oldbold = font().F_Bold;
            try {
              font_w().F_Bold = true;
              double ofs = C_AL4_form.M_Pixels(1);
              long back = cv().F_Foreground;
              try {
                if (dir().F_Compact_view)
                  cv_w().F_Foreground = main().Do.M_Themed_fore(4278190080);
                else
                  cv_w().F_Foreground = main().Do.M_Themed_fore(4290822336);
                // A bold shadow copy is drawn one pixel right and down in a themed colour, then
                // the caption in F_ex_fore over it.
                AL4_object.Object_assign_hard(ref shadow_pt, C_Geometry.M_Offset(((C_Geometry.St_rect)dir().F_r_expand.Obj).f_Loc, ofs, ofs).Obj);
                shadow_pt.Ref_dec_hard();
                cv().Do.M_Text(shadow_pt, dir().F_text_ex);
              } finally {
                cv_w().F_Foreground = back;
              }
              long ex_fore = cv().F_Foreground;
              try {
                cv_w().F_Foreground = dir().F_ex_fore;
                cv().Do.M_Text(((C_Geometry.St_rect)dir().F_r_expand.Obj).f_Loc, dir().F_text_ex);
              } finally {
                cv_w().F_Foreground = ex_fore;
              }
            } finally {
              font_w().F_Bold = oldbold;
            }
          }
          dir_w().F_text_ex = "";
        }
        // Reset here, after its previous value has been read for the right-side filler.
        AL4_object.Object_assign_hard(ref dir_w().F_top_drawing_rect, C_Geometry.St_rect.New().Obj);
        double cols_right = 0;
        for (long col = 0; col < edit().F_Column.Count; col++)
          cols_right = cols_right + column_width(col);
        // The area to the right of all columns and below the header. If mouse button 2 is down
        // with the pointer outside it, the preview is skipped.
        AL4_object.Object_assign_hard(ref area, C_Geometry.St_rect.New().Obj);
        AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)area.Obj.write).f_Loc, C_Geometry.M_Pt(cols_right, edit().F_Line_height).Obj);
        ((C_Geometry.St_rect)area.Obj).f_Loc.Ref_dec_hard();
        ((C_Geometry.St_rect)area.Obj.write).f_Width = edit().Do.M_Width();
        ((C_Geometry.St_rect)area.Obj.write).f_Height = edit().Do.M_Height();
        AL4_object.Object_assign_hard(ref mouse, main().Do.M_Mouse_position().Obj);
        mouse.Ref_dec_hard();
        AL4_object.Object_assign_hard(ref bounds, edit().Do.M_Bounds().Obj);
        bounds.Ref_dec_hard();
        AL4_object.Object_assign_hard(ref mouse_rel, C_Geometry.M_Offset(mouse, -C_Geometry.M_Left(bounds), -C_Geometry.M_Top(bounds)).Obj);
        mouse_rel.Ref_dec_hard();
        if (main().F_Mouse_down_in_editor.get_bool(2) && !C_Geometry.M_Contains(area, mouse_rel))
          return;
        if (!THIS.Do.M_Right_commands())
          return;
        double yhot = 0;
        // Reset before M_build_open_commands, so the F_launch_bottom check below only sees a value
        // set from this point on.
        dir_w().F_launch_bottom = false;
        AL4_object.Object_assign_hard(ref open_pt, C_Geometry.M_Pt(cols_right, 0).Obj);
        open_pt.Ref_dec_hard();
        // The returned y becomes the top of the preview area.
        yhot = THIS.Do.M_build_open_commands(canvas, open_pt, THIS.Do.M_Right_commands(), true);
        // The preview is skipped when less than 10 units of height or width remain, or nothing is
        // selected.
        if (edit().Do.M_Height() - yhot < 10)
          return;
        if (edit().Do.M_Client_width() - cols_right < 10)
          return;
        if (dir().F_Selected.Count == 0)
          return;
        AL4_object.Object_assign_hard(ref preview, C_Geometry.St_rect.New().Obj);
        AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)preview.Obj.write).f_Loc, C_Geometry.M_Pt(cols_right, yhot).Obj);
        ((C_Geometry.St_rect)preview.Obj).f_Loc.Ref_dec_hard();
        ((C_Geometry.St_rect)preview.Obj.write).f_Width = edit().Do.M_Visible_size("H") - cols_right;
        ((C_Geometry.St_rect)preview.Obj.write).f_Height = edit().Do.M_Visible_size("V") - yhot;
        // The full preview area is saved before its height is trimmed for the launch area.
        // Example: yhot 100 and launch_y 300 trim the height to 196.
        AL4_object.Object_assign_hard(ref dir_w().F_last_area_preview, ((Structure_any)preview.Obj).Clone().Obj);
        dir().F_last_area_preview.Ref_dec_hard();
        if (dir().F_launch_bottom && dir().F_launch_y > yhot + 4)
          ((C_Geometry.St_rect)preview.Obj.write).f_Height = dir().F_launch_y - yhot - 4;
        // With several selected, the entry under the mouse is previewed. With one selected entry
        // ending in the path separator, an existing preview is reused; otherwise a new one is
        // requested, along with a request for the next filtered entry unless the selection is the
        // last one.
        if (dir().F_Selected.Count > 1 && !dir().F_Disable_preview) {
          long direc = hovered_selection();
          long preview_index = main().Do.M_Want_preview(C_String_functions.M_Trailing_slash(dir().F_Path) + dir().F_Cat.get_str((int)direc), preview, main().F_All_preview);
          AL4_object.Object_assign_hard(ref previewing_pos, main().F_All_preview.get_obj((int)preview_index).Obj);
        } else if (C_String_functions.M_Ending(last_selected_name(), C_String_functions.M_Path_sep()) && !dir().F_Disable_preview) {
          AL4_object.Object_assign_hard(ref previewing_pos, main().Do.M_Is_preview_in_list(C_String_functions.M_Trailing_slash(dir().F_Path) + last_selected_name()).Obj);
          previewing_pos.Ref_dec_hard();
          if (AL4_system.Is_none(previewing_pos)) {
            long preview_index = main().Do.M_Want_preview(C_String_functions.M_Trailing_slash(dir().F_Path) + last_selected_name(), preview, main().F_All_preview);
            AL4_object.Object_assign_hard(ref previewing_pos, main().F_All_preview.get_obj((int)preview_index).Obj);
            long filtered_index = dir().F_Filtered.IndexOf(last_selected());
            if (filtered_index < dir().F_Filtered.Count - 1)
              main().Do.M_Want_preview(C_String_functions.M_Trailing_slash(dir().F_Path) + dir().F_Cat.get_str((int)dir().F_Filtered.get_int((int)(filtered_index + 1))), preview, main().F_All_preview);
          }
        }
        // Fallback: if no preview was found yet, the hovered or last selected entry is requested.
        if (AL4_system.Is_none(previewing_pos) && dir().F_Selected.Count > 0 && !dir().F_Disable_preview) {
          long direc = hovered_selection();
          long preview_index = main().Do.M_Want_preview(C_String_functions.M_Trailing_slash(dir().F_Path) + dir().F_Cat.get_str((int)direc), preview, main().F_All_preview);
          AL4_object.Object_assign_hard(ref previewing_pos, main().F_All_preview.get_obj((int)preview_index).Obj);
        }
        // For a selection not ending in the separator, looks for an image beside it with the same
        // base name, trying ".jpg", then ".gif", then ".png". Example: "notes.txt" yields F_Path +
        // "notes.jpg" first.
        if (AL4_system.Is_none(previewing_pos) && !C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(last_selected_name(), last_selected_name().Length - 1)) && main().F_Preview_images && !dir().F_Disable_preview) {
          string sresult = C_String_functions.M_Remove_trailing(last_selected_name(), C_String_functions.M_Path_sep());
          sresult = dir().F_Path + C_String_functions.M_Trim(C_File_path.M_Change_ext(sresult, "")) + ".jpg";
          if (!C_File_path.M_Exists(sresult))
            sresult = C_File_path.M_Change_ext(sresult, ".gif");
          if (!C_File_path.M_Exists(sresult))
            sresult = C_File_path.M_Change_ext(sresult, ".png");
          if (C_File_path.M_Exists(sresult)) {
            AL4_object.Object_assign_hard(ref previewing_pos, main().Do.M_Is_preview_in_list(sresult).Obj);
            previewing_pos.Ref_dec_hard();
            if (AL4_system.Is_none(previewing_pos)) {
              long preview_index = main().Do.M_Want_preview(sresult, preview, main().F_All_preview);
              AL4_object.Object_assign_hard(ref previewing_pos, main().F_All_preview.get_obj((int)preview_index).Obj);
            }
          }
        }
        if (AL4_system.Is_none(previewing_pos))
          return;
        // The chosen preview gets its own copy of the area and paints into the table's canvas with
        // a reduced font. A weak link to it is kept in F_Last_preview_.
        AL4_object.Object_assign_hard(ref ((C_Preview)previewing_pos.Obj.write).F_Area, ((Structure_any)preview.Obj).Clone().Obj);
        ((C_Preview)previewing_pos.Obj).F_Area.Ref_dec_hard();
        ((C_Font)((C_Canvas)edit().F_Canvas.Obj).F_Font.Obj.write).F_Size = edit().F_Line_height - 4;
        long previewPen = cv().F_Foreground;
        try {
          cv_w().F_Foreground = main().Do.M_Themed_fore(4278190080);
          ((C_Preview)previewing_pos.Obj).Do.M_Paint(canvas, ((C_Preview)previewing_pos.Obj).F_Area);
        } finally {
          cv_w().F_Foreground = previewPen;
        }
        AL4_object.Object_assign_weak(ref dir_w().F_Last_preview_, previewing_pos.Obj);
      } catch (TooDeepRecursionException ex) {
        AL4_system.Any_exception(ex);
        if (AL4_system.Recursion_counter > 1)
          throw;
        return;
      }
    } finally {
      // Runs on every exit, including each early return: the counter is decremented, canvas and
      // previewing_pos are released, and every scratch struct, including each array slot, is
      // discarded.
      AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
      canvas.Ref_dec_hard();
      char_pt.Discard_struct();
      t_came.Discard_struct();
      t_cama.Discard_struct();
      measured.Discard_struct();
      t_now.Discard_struct();
      visible.Discard_struct();
      mark.Discard_struct();
      mark_cell.Discard_struct();
      for (int ti = 0; ti < tick.Length; ti++)
        tick[ti].Discard_struct();
      for (int ti = 0; ti < 3; ti++) {
        tag_body[ti].Discard_struct();
        tag_left[ti].Discard_struct();
        tag_right[ti].Discard_struct();
        tag_text[ti].Discard_struct();
      }
      dash.Discard_struct();
      dash_piece.Discard_struct();
      fill.Discard_struct();
      dash_piece2.Discard_struct();
      top_rect.Discard_struct();
      right_fill.Discard_struct();
      shadow_pt.Discard_struct();
      area.Discard_struct();
      mouse.Discard_struct();
      bounds.Discard_struct();
      mouse_rel.Discard_struct();
      open_pt.Discard_struct();
      preview.Discard_struct();
      previewing_pos.Ref_dec_hard();
    }
  }
}
}
