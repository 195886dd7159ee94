/*
 * Paints a directory's filter strip onto the main window's filters panel and records where each
 * filter chip landed. It tints and erases the canvas, optionally draws a colour band tied to the
 * current tab, rebuilds F_All_filters when flagged, then sums chip widths to derive padding, total
 * width and a horizontal scroll offset. A layout pass gives each entry its f_Draw_rect, f_Inner_w
 * and f_in_line, wrapping into lines in multiline mode. Two paint passes then draw the chips off
 * the mouse's line first and those on it last. Directory fields such as F_filters_width,
 * F_filters_x_off, F_count_lines, F_temp_b and each entry's f_Count persist between paints, and
 * temporary colour and font changes made while drawing are undone by matching finally blocks.
 */
using System;
using System.Collections.Generic;
using AL4;
namespace EvviTor
{
    public partial class Methods_C_Directory : Methods_C_Prototype
    {
     // method Paint_filters()
     public override void M_Paint_filters()
     {
      // __temps_crawler collects the temporary arrays made by FixAObj.new_FixAObj for polygon
      // calls. It is cleared at the top of each paint-loop iteration and released in the outer
      // finally, so it has to exist before any try opens.
      List<ArrayAny> __temps_crawler = ArrayAny.allocate_list_temps();
      // Recursion guard shared through AL4_system. The comparison is strict, so with a maximum of
      // 100 a counter of exactly 100 still proceeds. The exception is thrown before the counter
      // rises and outside the try, so neither the catch blocks below nor the finally's decrement
      // apply to it.
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      {
           throw new TooDeepRecursionException();
      }
      // Incremented only after the guard passes. The matching decrement is the first statement of
      // the outer finally, so every exit restores it, including the early return when
      // F_All_filters is empty.
      AL4_system.Recursion_counter++;
      // local variable declarations
      Ref_obj v_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
      Ref_obj v_pbox = C_Paintbox.NoneObj_C_Paintbox.hard_link;
      // v_r is reused: it first holds the bottom band, then the current tab's column, whose left
      // and right edges the outline lines read afterwards.
      Ref_obj v_r = C_Geometry.St_rect.New();
      Ref_obj v_tabs_r = C_Geometry.St_rect.New();
      // v_A to v_H are the endpoints of the four outline lines, taken in pairs.
      Ref_obj v_A = C_Geometry.St_point.New();
      Ref_obj v_B = C_Geometry.St_point.New();
      Ref_obj v_C = C_Geometry.St_point.New();
      Ref_obj v_D = C_Geometry.St_point.New();
      Ref_obj v_E = C_Geometry.St_point.New();
      Ref_obj v_F = C_Geometry.St_point.New();
      Ref_obj v_G = C_Geometry.St_point.New();
      Ref_obj v_H = C_Geometry.St_point.New();
      // v_filters_w first accumulates the measured chip widths, then has the padding added and is
      // stored in F_filters_width. It also decides whether a single-line strip must scroll.
      double v_filters_w = 0.0;
      double v_inner_w = 0.0;
      long v_i = 0;
      Ref_obj v_text_sz = C_Geometry.St_rect.New();
      double v_pad = 0.0;
      Ref_obj v_mouse_p = C_Geometry.St_point.New();
      Ref_obj v_draw_p = C_Geometry.St_point.New();
      Ref_obj v_cr = C_Geometry.St_rect.New();
      Ref_obj v_mouse_cur = C_Geometry.St_point.New();
      Ref_obj v_client_pos = C_Geometry.St_point.New();
      // Despite its name, v_draw_y is used as the x coordinate of the next chip; it is the first
      // argument of M_Pt in the layout loop. It starts at the padding plus any scroll offset.
      double v_draw_y = 0.0;
      Ref_obj v_pbox_r = C_Geometry.St_rect.New();
      Ref_obj v_rrr = C_Geometry.St_rect.New();
      double v_top_y = 0.0;
      double v_del_x = 0.0;
      double v_fnt_siz = 0.0;
      bool v_highlight_filter = false;
      // v_drawn_line counts wrapped lines during layout and is reloaded from each entry's
      // f_in_line during painting.
      long v_drawn_line = 0;
      Ref_obj v_draw_r = C_Geometry.St_rect.New();
      // Index of the line under the mouse. It stays 0 unless the layout produced several lines.
      long v_mouse_line = 0;
      Ref_obj v_mouse_pos = C_Geometry.St_point.New();
      Ref_obj v_bounds = C_Geometry.St_rect.New();
      // Foreground chosen for a chip's contents. It is applied only after the chip's rectangle has
      // been drawn with the themed foreground.
      long v_fore = 0;
      // Assigned only when the mouse is over an active chip, copying F_Invert_date_filter, and
      // read when the count label's colours are chosen.
      bool v_invert = false;
      double v_drawn_height = 0.0;
      // Polygon vertex list for the shape kinds. It is emptied before each chip is drawn.
      DynAObjHard v_pts = new DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link);
      string v_str = "";
      string v_ext = "";
      Ref_obj v_rect = C_Geometry.St_rect.New();
      double v_pointed_disp = 0.0;
      // Fractions used only by the kind 6 hexagon. v_gg insets the top and bottom corners
      // horizontally, and v_pointed_disp insets them vertically.
      double v_gg = 0.0;
      Ref_obj v_count_p = C_Geometry.St_point.New();
      bool v_mouse_inside = false;
      // Measured width of the count text before it is widened to make its ellipse round. It is
      // used to centre the text in that ellipse.
      double v_real_w = 0.0;
      Ref_obj v_text_p1 = C_Geometry.St_point.New();
      Ref_obj v_text_p2 = C_Geometry.St_point.New();
      Ref_obj v_bmp_p1 = C_Geometry.St_point.New();
      Ref_obj v_bmp_p2 = C_Geometry.St_point.New();
      Ref_obj v_inner_r = C_Geometry.St_rect.New();
      Ref_obj v_stretch_r = C_Geometry.St_rect.New();
      Ref_obj v_ext_r = C_Geometry.St_rect.New();
      Ref_obj v_ext_p = C_Geometry.St_point.New();
      Ref_obj v_tri_p1 = C_Geometry.St_point.New();
      Ref_obj v_tri_p2 = C_Geometry.St_point.New();
      Ref_obj v_tri_p3 = C_Geometry.St_point.New();
      Ref_obj v_pent_p1 = C_Geometry.St_point.New();
      Ref_obj v_pent_p2 = C_Geometry.St_point.New();
      Ref_obj v_pent_p3 = C_Geometry.St_point.New();
      Ref_obj v_pent_p4 = C_Geometry.St_point.New();
      Ref_obj v_pent_p5 = C_Geometry.St_point.New();
      Ref_obj v_hex_p1 = C_Geometry.St_point.New();
      Ref_obj v_hex_p2 = C_Geometry.St_point.New();
      Ref_obj v_hex_p3 = C_Geometry.St_point.New();
      Ref_obj v_hex_p4 = C_Geometry.St_point.New();
      Ref_obj v_hex_p5 = C_Geometry.St_point.New();
      Ref_obj v_hex_p6 = C_Geometry.St_point.New();
      Ref_obj v_date_r = C_Geometry.St_rect.New();
      Ref_obj v_date_p = C_Geometry.St_point.New();
      Ref_obj v_count_shadow_p = C_Geometry.St_point.New();
      // The _b locals mirror the ones above for the second paint pass. Both sets are discarded in
      // the finally.
      Ref_obj v_text_p1_b = C_Geometry.St_point.New();
      Ref_obj v_text_p2_b = C_Geometry.St_point.New();
      Ref_obj v_bmp_p1_b = C_Geometry.St_point.New();
      Ref_obj v_bmp_p2_b = C_Geometry.St_point.New();
      Ref_obj v_inner_r_b = C_Geometry.St_rect.New();
      Ref_obj v_stretch_r_b = C_Geometry.St_rect.New();
      Ref_obj v_ext_r_b = C_Geometry.St_rect.New();
      Ref_obj v_ext_p_b = C_Geometry.St_point.New();
      Ref_obj v_tri_p1_b = C_Geometry.St_point.New();
      Ref_obj v_tri_p2_b = C_Geometry.St_point.New();
      Ref_obj v_tri_p3_b = C_Geometry.St_point.New();
      Ref_obj v_pent_p1_b = C_Geometry.St_point.New();
      Ref_obj v_pent_p2_b = C_Geometry.St_point.New();
      Ref_obj v_pent_p3_b = C_Geometry.St_point.New();
      Ref_obj v_pent_p4_b = C_Geometry.St_point.New();
      Ref_obj v_pent_p5_b = C_Geometry.St_point.New();
      Ref_obj v_hex_p1_b = C_Geometry.St_point.New();
      Ref_obj v_hex_p2_b = C_Geometry.St_point.New();
      Ref_obj v_hex_p3_b = C_Geometry.St_point.New();
      Ref_obj v_hex_p4_b = C_Geometry.St_point.New();
      Ref_obj v_hex_p5_b = C_Geometry.St_point.New();
      Ref_obj v_hex_p6_b = C_Geometry.St_point.New();
      Ref_obj v_date_r_b = C_Geometry.St_rect.New();
      Ref_obj v_date_p_b = C_Geometry.St_point.New();
      Ref_obj v_count_shadow_p_b = C_Geometry.St_point.New();
      // The outer try only guarantees cleanup. The inner try catches the two exception types, and
      // this finally runs after those catches return or rethrow.
      try
      {
      try
      {
       // The canvas belongs to the Paintbox held in the main window's F_Filters_panel. v_pbox,
       // assigned a few lines below, is that same panel and supplies its width, height and bounds.
       AL4_object.Object_assign_hard(ref v_canvas, ((C_Paintbox) ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Filters_panel.Obj).F_Canvas.Obj);
       // The background depends on two flags. With no active filters it is a plain base colour;
       // otherwise the base is mixed with a second constant through C_Canvas.M_Mix. F_Dark selects
       // a different base in both cases, and M_Erase then runs with this background set.
       if (((C_Directory) THIS.hard_link.Obj).F_Active_filters.Count == 0)
       {
        ((C_Canvas) v_canvas.Obj.write).F_Background = 4290822336;
        if (((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Dark)
        {
         ((C_Canvas) v_canvas.Obj.write).F_Background = 4282400832;
        }
       }
       else
       {
        ((C_Canvas) v_canvas.Obj.write).F_Background = C_Canvas.M_Mix(4290822336, 4278190335);
        if (((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Dark)
        {
         ((C_Canvas) v_canvas.Obj.write).F_Background = C_Canvas.M_Mix(4282400832, 4278190335);
        }
       }
       ((C_Canvas) v_canvas.Obj).Do.M_Erase();
       AL4_object.Object_assign_hard(ref v_pbox, ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Filters_panel.Obj);
       // Optional band in a colour derived from F_Path by M_Unique_color. The earlier background
       // is saved and restored in the finally, so only this block draws with the unique colour.
       if (((C_Directory) THIS.hard_link.Obj).F_Use_unique_colors)
       {
        {
         long l_Background = ((C_Canvas) v_canvas.Obj).F_Background;
         try
         {
          ((C_Canvas) v_canvas.Obj.write).F_Background = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Unique_color(((C_Directory) THIS.hard_link.Obj).F_Path);
          {
           // The foreground is set equal to the unique background so that both canvas colours
           // match while the two rectangles are drawn. It is restored before the outline lines,
           // which therefore use the foreground from before this block.
           long l_Foreground = ((C_Canvas) v_canvas.Obj).F_Foreground;
           try
           {
            ((C_Canvas) v_canvas.Obj.write).F_Foreground = ((C_Canvas) v_canvas.Obj).F_Background;
            AL4_object.Object_assign_hard(ref v_r, C_Geometry.St_rect.New().Obj);
            // First rectangle: a band 10 high along the bottom of the panel. A 300 x 30 panel
            // gives x 0 to 300 and y 20 to 30.
            AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) v_r.Obj.write).f_Loc, C_Geometry.M_Pt(0.0, ((C_Paintbox) v_pbox.Obj).Do.M_Height() - 10.0).Obj);
            ((C_Geometry.St_rect) v_r.Obj).f_Loc.Ref_dec_hard();
            ((C_Geometry.St_rect) v_r.Obj.write).f_Width = ((C_Paintbox) v_pbox.Obj).Do.M_Width();
            ((C_Geometry.St_rect) v_r.Obj.write).f_Height = 10.0;
            ((C_Canvas) v_canvas.Obj).Do.M_Rect(v_r);
            AL4_object.Object_assign_hard(ref v_tabs_r, ((C_Paint_tabs) ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).Do.M_Bounds().Obj);
            // Call results such as M_Bounds, M_Pt and Clone are stored with Object_assign_hard and
            // then Ref_dec_hard on the target. Values from New() and from fields get no such
            // follow-up. Keep this pairing when adding assignments, as the rest of this method
            // does.
            v_tabs_r.Ref_dec_hard();
            // Second rectangle: the current tab's column. It starts at the tab's x, which is
            // M_Tab_position plus the left of the tabs' bounds, uses its M_Tab_width and spans the
            // panel's full height. With the tabs' left at 20, a tab position of 30 and a width of
            // 80, it covers x 50 to 130.
            AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) v_r.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Paint_tabs) ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).Do.M_Tab_position(((C_Paint_tabs) ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).Do.M_Current()) + C_Geometry.M_Left(v_tabs_r), 0.0).Obj);
            ((C_Geometry.St_rect) v_r.Obj).f_Loc.Ref_dec_hard();
            ((C_Geometry.St_rect) v_r.Obj.write).f_Width = ((C_Paint_tabs) ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).Do.M_Tab_width(((C_Paint_tabs) ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).Do.M_Current());
            ((C_Geometry.St_rect) v_r.Obj.write).f_Height = ((C_Paintbox) v_pbox.Obj).Do.M_Height();
            ((C_Canvas) v_canvas.Obj).Do.M_Rect(v_r);
           }
           finally
           {
            ((C_Canvas) v_canvas.Obj.write).F_Foreground = l_Foreground;
           }
          }
          // Four lines outline the joined shape: the band's top edge to the left of the column and
          // to its right, then both column sides up to y 0. With the example above they run
          // (0,20)-(50,20), (130,20)-(300,20), (50,20)-(50,0) and (130,20)-(130,0). They read v_r,
          // which still holds the column rectangle.
          AL4_object.Object_assign_hard(ref v_A, C_Geometry.M_Pt(0.0, ((C_Paintbox) v_pbox.Obj).Do.M_Height() - 10.0).Obj);
          v_A.Ref_dec_hard();
          AL4_object.Object_assign_hard(ref v_B, C_Geometry.M_Pt(C_Geometry.M_Left(v_r), ((C_Paintbox) v_pbox.Obj).Do.M_Height() - 10.0).Obj);
          v_B.Ref_dec_hard();
          ((C_Canvas) v_canvas.Obj).Do.M_Line(v_A, v_B);
          AL4_object.Object_assign_hard(ref v_C, C_Geometry.M_Pt(C_Geometry.M_Right(v_r), ((C_Paintbox) v_pbox.Obj).Do.M_Height() - 10.0).Obj);
          v_C.Ref_dec_hard();
          AL4_object.Object_assign_hard(ref v_D, C_Geometry.M_Pt(((C_Paintbox) v_pbox.Obj).Do.M_Width(), ((C_Paintbox) v_pbox.Obj).Do.M_Height() - 10.0).Obj);
          v_D.Ref_dec_hard();
          ((C_Canvas) v_canvas.Obj).Do.M_Line(v_C, v_D);
          AL4_object.Object_assign_hard(ref v_E, C_Geometry.M_Pt(C_Geometry.M_Left(v_r), ((C_Paintbox) v_pbox.Obj).Do.M_Height() - 10.0).Obj);
          v_E.Ref_dec_hard();
          AL4_object.Object_assign_hard(ref v_F, C_Geometry.M_Pt(C_Geometry.M_Left(v_r), 0.0).Obj);
          v_F.Ref_dec_hard();
          ((C_Canvas) v_canvas.Obj).Do.M_Line(v_E, v_F);
          AL4_object.Object_assign_hard(ref v_G, C_Geometry.M_Pt(C_Geometry.M_Right(v_r), ((C_Paintbox) v_pbox.Obj).Do.M_Height() - 10.0).Obj);
          v_G.Ref_dec_hard();
          AL4_object.Object_assign_hard(ref v_H, C_Geometry.M_Pt(C_Geometry.M_Right(v_r), 0.0).Obj);
          v_H.Ref_dec_hard();
          ((C_Canvas) v_canvas.Obj).Do.M_Line(v_G, v_H);
         }
         finally
         {
          ((C_Canvas) v_canvas.Obj.write).F_Background = l_Background;
         }
        }
       }
       // The rebuild must come before the empty check and before every read of F_All_filters.
       if (((C_Directory) THIS.hard_link.Obj).F_Need_rebuild_filters)
       {
        THIS.Do.M_Rebuild_filters(false);
       }
       // Nothing more is drawn when there are no filters. The canvas has already been tinted and
       // erased, and the finally still runs, but F_filters_width, F_count_lines and the other
       // stored layout fields keep their old values on this path.
       if (((C_Directory) THIS.hard_link.Obj).F_All_filters.Count == 0)
       {
        return;
       }
       ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Paintbox) v_pbox.Obj).Do.M_Height() * 0.75;
       // The font size was just set to 0.75 of the panel height, so a 40-high panel gives 30.
       // Every width below is measured at that size or a scaled copy of it. This estimation loop
       // sums the inner width each chip needs, without padding.
       v_filters_w = 0.0;
       {
        // The bound is computed as Count - 1 and then incremented, so the loop runs from 0 to
        // Count - 1. Count is at least 1 here because of the return above.
        long l_to = ((C_Directory) THIS.hard_link.Obj).F_All_filters.Count - 1;
        l_to += 1;
        for (v_i = 0; v_i < l_to; v_i++)
        {
         // Kind 2 entries are measured with a leading "." at 0.75 of the current size, plus 4. A
         // gap of 16 is added before each kind 2 entry whose predecessor has a different kind. For
         // kinds 0, 2, 2, 1, 2 the gap is added at indexes 1 and 4 only.
         if (((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Kind == 2)
         {
          if (v_i > 0L && ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) (v_i-1L)).Obj).f_Kind != 2)
          {
           v_filters_w = v_filters_w + 16.0;
          }
          {
           // The size is saved and restored around the 0.75 scaling so the reduction never
           // accumulates from one entry to the next. The continue below then skips the remaining
           // cases.
           double l_Size = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size;
           try
           {
            ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size * 0.75;
            AL4_object.Object_assign_hard(ref v_text_sz, ((C_Canvas) v_canvas.Obj).Do.M_Measure("." + ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value).Obj);
            v_text_sz.Ref_dec_hard();
            // For example, "." plus a value that together measure 20 adds 24.
            v_filters_w = v_filters_w + ((C_Geometry.St_rect) v_text_sz.Obj).f_Width + 4.0;
           }
           finally
           {
            ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = l_Size;
           }
          }
          continue;
         }
         // Entries with a non-empty f_Value are measured at full size, plus 4. Empty values of
         // kinds 7 to 10 are measured by their M_text_r label at 0.75 size, plus 6. Any other
         // empty entry reserves the font size itself.
         if (!"".Equals(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value))
         {
          AL4_object.Object_assign_hard(ref v_text_sz, ((C_Canvas) v_canvas.Obj).Do.M_Measure(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value).Obj);
          v_text_sz.Ref_dec_hard();
          // For example, a value measuring 26 adds 30.
          v_filters_w = v_filters_w + ((C_Geometry.St_rect) v_text_sz.Obj).f_Width + 4.0;
         }
         else
         {
          if (AL4_system.ArrayContains(new byte[] { 7, 8, 9, 10 }, ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Kind))
          {
           {
            double l_Size1 = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size;
            try
            {
             ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size * 0.75;
             AL4_object.Object_assign_hard(ref v_text_sz, ((C_Canvas) v_canvas.Obj).Do.M_Measure(C_Directory.M_text_r(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Kind)).Obj);
             v_text_sz.Ref_dec_hard();
            }
            finally
            {
             ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = l_Size1;
            }
           }
           // For example, a label measuring 24 at the reduced size adds 24 + 2 + 4 = 30.
           v_filters_w = v_filters_w + ((C_Geometry.St_rect) v_text_sz.Obj).f_Width + 2.0 + 4.0;
          }
          else
          {
           // With a 30-point font, an entry without text adds 30.
           v_filters_w = v_filters_w + ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size;
          }
         }
        }
       }
       // Padding spreads the free width over Count + 2 slots. A 400-wide panel with 300 of chips
       // and 8 filters gives 100 / 10 = 10. A result below the minimum, including a negative one
       // when the chips are wider than the panel, is raised to 6 in multiline mode and to 2
       // otherwise.
       v_pad = AL4_system.Safe_div(((C_Paintbox) v_pbox.Obj).Do.M_Width() - v_filters_w, ((C_Directory) THIS.hard_link.Obj).F_All_filters.Count + 2);
       if (((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Filters_multiline)
       {
        if (v_pad < 6.0)
        {
         v_pad = 6.0;
        }
       }
       else
       {
        if (v_pad < 2.0)
        {
         v_pad = 2.0;
        }
       }
       // The total adds one pad for each of the Count + 1 gaps. Continuing the example, 300 + 10 *
       // 9 = 390 is stored in F_filters_width. With 20 filters totalling 360 in the same panel,
       // the pad is 40 / 22, about 1.8, raised to 2, giving 360 + 42 = 402, which is wider than
       // the panel.
       v_filters_w = v_filters_w + v_pad * (((C_Directory) THIS.hard_link.Obj).F_All_filters.Count + 1);
       ((C_Directory) THIS.hard_link.Obj.write).F_filters_width = v_filters_w;
       AL4_object.Object_assign_hard(ref v_mouse_p, C_Geometry.St_point.New().Obj);
       AL4_object.Object_assign_hard(ref v_draw_p, C_Form.M_Mouse_cur().Obj);
       v_draw_p.Ref_dec_hard();
       AL4_object.Object_assign_hard(ref v_cr, ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Bounds().Obj);
       v_cr.Ref_dec_hard();
       AL4_object.Object_assign_hard(ref v_mouse_p, C_Geometry.M_Offset(v_draw_p, -C_Geometry.M_Left(v_cr), -C_Geometry.M_Top(v_cr)).Obj);
       v_mouse_p.Ref_dec_hard();
       AL4_object.Object_assign_hard(ref v_mouse_cur, C_Form.M_Mouse_cur().Obj);
       v_mouse_cur.Ref_dec_hard();
       AL4_object.Object_assign_hard(ref v_client_pos, ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Client_pos().Obj);
       v_client_pos.Ref_dec_hard();
       // Mouse position relative to the main window's client origin: the cursor minus
       // M_Client_pos. A cursor at (500, 320) with the client origin at (100, 200) gives (400,
       // 120).
       AL4_object.Object_assign_hard(ref v_mouse_p, C_Geometry.M_Offset(v_mouse_cur, -((C_Geometry.St_point) v_client_pos.Obj).f_X, -((C_Geometry.St_point) v_client_pos.Obj).f_Y).Obj);
       v_mouse_p.Ref_dec_hard();
       // v_draw_y starts one pad in from the left; the scroll block below may add a negative
       // offset to it.
       v_draw_y = v_pad;
       // Horizontal scrolling applies only to a single-line strip wider than the panel. Multiline
       // mode wraps instead and leaves F_filters_x_off out of the layout.
       if (v_filters_w > ((C_Paintbox) v_pbox.Obj).Do.M_Width() && !((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Filters_multiline)
       {
        AL4_object.Object_assign_hard(ref v_pbox_r, ((C_Paintbox) v_pbox.Obj).Do.M_Bounds().Obj);
        v_pbox_r.Ref_dec_hard();
        // While F_filters_dragged is set, the stored offset is used after one adjustment. Values
        // above filters_w - width are cut to that value; otherwise positive values become 0;
        // otherwise values below width - filters_w are raised to it. With 402 of filters in a
        // 400-wide panel, an offset of -5 becomes -2.
        if (((C_Directory) THIS.hard_link.Obj).F_filters_dragged)
        {
         if (((C_Directory) THIS.hard_link.Obj).F_filters_x_off > v_filters_w - ((C_Paintbox) v_pbox.Obj).Do.M_Width())
         {
          ((C_Directory) THIS.hard_link.Obj.write).F_filters_x_off = v_filters_w - ((C_Paintbox) v_pbox.Obj).Do.M_Width();
         }
         else
         {
          if (((C_Directory) THIS.hard_link.Obj).F_filters_x_off > 0.0)
          {
           ((C_Directory) THIS.hard_link.Obj.write).F_filters_x_off = 0.0;
          }
          else
          {
           if (((C_Directory) THIS.hard_link.Obj).F_filters_x_off < ((C_Paintbox) v_pbox.Obj).Do.M_Width() - v_filters_w)
           {
            ((C_Directory) THIS.hard_link.Obj.write).F_filters_x_off = ((C_Paintbox) v_pbox.Obj).Do.M_Width() - v_filters_w;
           }
          }
         }
         // The adjusted offset is added to the starting pad, so a negative offset moves every chip
         // left.
         v_draw_y = v_draw_y + ((C_Directory) THIS.hard_link.Obj).F_filters_x_off;
        }
        else
        {
         // When not dragging and the mouse is outside the panel, the position follows
         // F_last_mouse_p proportionally and the result is stored as the new offset. With pad 2, a
         // last x of 100 in a 400-wide panel and 402 of filters, 2 + 0.25 * (400 - 402) = 1.5, so
         // F_filters_x_off becomes -0.5. A last x at the right edge gives the full -2.
         if (!C_Geometry.M_Contains(v_pbox_r, v_mouse_p))
         {
          v_draw_y = v_draw_y + AL4_system.Safe_div(((C_Geometry.St_point) ((C_Directory) THIS.hard_link.Obj).F_last_mouse_p.Obj).f_X, ((C_Paintbox) v_pbox.Obj).Do.M_Width()) * (((C_Paintbox) v_pbox.Obj).Do.M_Width() - v_filters_w);
          ((C_Directory) THIS.hard_link.Obj.write).F_filters_x_off = v_draw_y - v_pad;
         }
         else
         {
          // With the mouse inside the panel, the stored offset is reused unchanged.
          v_draw_y = v_draw_y + ((C_Directory) THIS.hard_link.Obj).F_filters_x_off;
         }
        }
       }
       AL4_object.Object_assign_hard(ref v_rrr, ((C_Paintbox) v_pbox.Obj).Do.M_Bounds().Obj);
       v_rrr.Ref_dec_hard();
       // The position is shifted again by the panel's bounds, so v_mouse_p uses the same
       // coordinates as the chip rectangles it is tested against. Continuing the example, panel
       // bounds at (0, 100) give (400, 20).
       AL4_object.Object_assign_hard(ref v_mouse_p, C_Geometry.M_Offset(v_mouse_p, -C_Geometry.M_Left(v_rrr), -C_Geometry.M_Top(v_rrr)).Obj);
       v_mouse_p.Ref_dec_hard();
       // Single-line chips start 3.5 down from the top. Multiline chips start at 0, and the paint
       // passes shift them per line.
       v_top_y = 0.0;
       if (!((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Filters_multiline)
       {
        v_top_y = v_top_y + 3.5;
       }
       // One pixel in the units returned by C_AL4_form.M_Pixels. It is the offset of overprinted
       // text and of count shadows.
       v_del_x = C_AL4_form.M_Pixels(1.0);
       // Base font size for the rest of the method. The layout loop resets the font to it before
       // each entry, and the box sizes of kinds 3 to 6 scale from it.
       v_fnt_siz = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size;
       v_highlight_filter = false;
       // Layout pass: gives each entry its rectangle, inner width and line index. The widths
       // mirror the estimation loop, except that non-empty values and the final rectangle width
       // are at least 0.55 of the panel height.
       v_drawn_line = 0;
       {
        long l_to1 = ((C_Directory) THIS.hard_link.Obj).F_All_filters.Count - 1;
        l_to1 += 1;
        for (v_i = 0; v_i < l_to1; v_i++)
        {
         // Multiline wrap: once the running x has moved past the first pad, an entry whose right
         // edge would pass the panel width starts a new line. The width tested is the f_Draw_rect
         // stored by the previous layout, because this entry's rectangle is replaced only further
         // down.
         if (((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Filters_multiline && v_draw_y > v_pad && v_draw_y + ((C_Geometry.St_rect) ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Draw_rect.Obj).f_Width > ((C_Paintbox) v_pbox.Obj).Do.M_Width())
         {
          v_drawn_line++;
          v_draw_y = v_pad + v_pad * AL4_system.Safe_rest(v_drawn_line, 2L);
         }
         ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_in_line = v_drawn_line;
         ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = v_fnt_siz;
         if (((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Kind == 2)
         {
          if (v_i > 0L && ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) (v_i-1L)).Obj).f_Kind != 2)
          {
           // This is the same gap of 16 as in the estimation loop, so a run of kind 2 entries
           // stays apart from the entry before it.
           v_draw_y = v_draw_y + 16.0;
          }
          {
           double l_Size2 = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size;
           try
           {
            ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size * 0.75;
            AL4_object.Object_assign_hard(ref v_text_sz, ((C_Canvas) v_canvas.Obj).Do.M_Measure("." + ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value).Obj);
            v_text_sz.Ref_dec_hard();
           }
           finally
           {
            ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = l_Size2;
           }
          }
          // v_text_sz is read after the finally has restored the size, but the measurement was
          // taken at the reduced size.
          v_inner_w = ((C_Geometry.St_rect) v_text_sz.Obj).f_Width + 4.0;
         }
         else if (!"".Equals(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value))
         {
          AL4_object.Object_assign_hard(ref v_text_sz, ((C_Canvas) v_canvas.Obj).Do.M_Measure(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value).Obj);
          v_text_sz.Ref_dec_hard();
          // For example, text 10 wide in a 40-high panel gives max(14, 22) = 22.
          v_inner_w = C_Sorting.M_Maximum_of_two_values(((C_Geometry.St_rect) v_text_sz.Obj).f_Width + 4.0, ((C_Paintbox) v_pbox.Obj).Do.M_Height() * 0.55);
         }
         else if (AL4_system.ArrayContains(new byte[] { 10, 9, 8, 7 }, ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Kind))
         {
          {
           double l_Size3 = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size;
           try
           {
            ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size * 0.75;
            AL4_object.Object_assign_hard(ref v_text_sz, ((C_Canvas) v_canvas.Obj).Do.M_Measure(C_Directory.M_text_r(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Kind)).Obj);
            v_text_sz.Ref_dec_hard();
           }
           finally
           {
            ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = l_Size3;
           }
          }
          // This is the same reduced-size label width plus 6 as in the estimation loop.
          v_inner_w = ((C_Geometry.St_rect) v_text_sz.Obj).f_Width + 2.0 + 4.0;
         }
         else
         {
          // Entries without text reserve a slot as wide as the base font size; the 0.55 minimum
          // below still applies.
          v_inner_w = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size;
         }
         AL4_object.Object_assign_hard(ref v_draw_r, C_Geometry.St_rect.New().Obj);
         // The rectangle sits at the running x and v_top_y. Its height is the panel height less 5,
         // so a 40-high panel gives 35. Its width is again at least 0.55 of the panel height, so a
         // kind 2 chip with an inner width of 12 becomes 22 wide.
         AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) v_draw_r.Obj.write).f_Loc, C_Geometry.M_Pt(v_draw_y, v_top_y).Obj);
         ((C_Geometry.St_rect) v_draw_r.Obj).f_Loc.Ref_dec_hard();
         ((C_Geometry.St_rect) v_draw_r.Obj.write).f_Width = C_Sorting.M_Maximum_of_two_values(v_inner_w, ((C_Paintbox) v_pbox.Obj).Do.M_Height() * 0.55);
         ((C_Geometry.St_rect) v_draw_r.Obj.write).f_Height = ((C_Paintbox) v_pbox.Obj).Do.M_Height() - 3.0 - 2.0;
         // A clone is stored so later changes to v_draw_r do not reach the entry. The entry's
         // rectangle is rebuilt from scratch on every paint, so the per-line offsets applied in
         // the paint passes never compound.
         AL4_object.Object_assign_hard(ref ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_Draw_rect, ((Structure_any) v_draw_r.Obj).Clone().Obj);
         ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Draw_rect.Ref_dec_hard();
         ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_Inner_w = v_inner_w;
         // Advance past the chip and one pad: a chip at x 10 that is 22 wide, with pad 10, moves
         // the next start to 42.
         v_draw_y = v_draw_y + ((C_Geometry.St_rect) ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Draw_rect.Obj).f_Width + v_pad;
        }
       }
       ((C_Directory) THIS.hard_link.Obj.write).F_count_lines = v_drawn_line + 1L;
       // F_count_lines has just been set to the last line index plus one. With a single line,
       // v_mouse_line stays 0 and every entry matches it, so only the second paint pass draws
       // anything.
       v_mouse_line = 0;
       if (((C_Directory) THIS.hard_link.Obj).F_count_lines > 1L)
       {
        AL4_object.Object_assign_hard(ref v_mouse_pos, ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Mouse_position().Obj);
        v_mouse_pos.Ref_dec_hard();
        AL4_object.Object_assign_hard(ref v_bounds, ((C_Paintbox) v_pbox.Obj).Do.M_Bounds().Obj);
        v_bounds.Ref_dec_hard();
        v_mouse_line = (long) Math.Truncate(AL4_system.Safe_div(((C_Geometry.St_point) v_mouse_pos.Obj).f_Y - C_Geometry.M_Top(v_bounds), AL4_system.Safe_div(((C_Paintbox) v_pbox.Obj).Do.M_Height(), ((C_Directory) THIS.hard_link.Obj).F_count_lines)));
       }
       v_drawn_height = 0.0;
       // Removes every element from v_pts before painting; the count argument is int.MaxValue.
       v_pts.Delete_range_struc(0, 2147483647);
       AL4_object.Object_assign_hard(ref v_rect, C_Geometry.St_rect.New().Obj);
       v_pointed_disp = 0.0;
       v_gg = 0.0;
       AL4_object.Object_assign_hard(ref v_count_p, C_Geometry.St_point.New().Obj);
       v_real_w = 0.0;
       {
        // First paint pass: chips whose line differs from the mouse's line. Chips on the mouse's
        // line are drawn later so that they end up on top.
        long l_to2 = ((C_Directory) THIS.hard_link.Obj).F_All_filters.Count - 1;
        l_to2 += 1;
        for (v_i = 0; v_i < l_to2; v_i++)
        {
         // Drops the temporaries registered by the previous chip's polygon call, so they do not
         // pile up across the loop.
         ArrayAny.clear_list_temps(__temps_crawler);
         v_mouse_inside = false;
         v_drawn_line = ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_in_line;
         if (v_drawn_line != v_mouse_line)
         {
          v_inner_w = ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Inner_w;
          AL4_object.Object_assign_hard(ref v_draw_r, C_Geometry.M_Offset_rectangle_or_point(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Draw_rect, 0.0, AL4_system.Safe_div(v_drawn_line * ((C_Paintbox) v_pbox.Obj).Do.M_Height(), ((C_Directory) THIS.hard_link.Obj).F_count_lines)).Obj);
          v_draw_r.Ref_dec_hard();
          if (((C_Directory) THIS.hard_link.Obj).F_count_lines > 1L)
          {
           ((C_Geometry.St_rect) v_draw_r.Obj.write).f_Height = AL4_system.Safe_div(((C_Geometry.St_rect) v_draw_r.Obj).f_Height, ((C_Directory) THIS.hard_link.Obj).F_count_lines);
          }
          // The on-screen rectangle, offset and divided, replaces the entry's f_Draw_rect.
          AL4_object.Object_assign_hard(ref ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_Draw_rect, ((Structure_any) v_draw_r.Obj).Clone().Obj);
          ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Draw_rect.Ref_dec_hard();
          {
           // Foreground and background are set to themed defaults inside nested try/finally
           // blocks, so both canvas colours return to their earlier values even if drawing throws.
           long l_Foreground1 = ((C_Canvas) v_canvas.Obj).F_Foreground;
           try
           {
            ((C_Canvas) v_canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278190080);
            {
             long l_Background1 = ((C_Canvas) v_canvas.Obj).F_Background;
             try
             {
              ((C_Canvas) v_canvas.Obj.write).F_Background = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4294967295);
              // v_fore captures the themed foreground before the active-filter check can replace
              // it. The chip's rectangle is drawn first with the canvas foreground, and v_fore is
              // then applied for the contents.
              v_fore = ((C_Canvas) v_canvas.Obj).F_Foreground;
              // Active chips get their own themed background. For the kinds in the list, when
              // F_Invert_date_filter is set, the content foreground and the background are
              // replaced by other constants. Hovering an active chip sets v_mouse_inside and
              // copies the invert flag into v_invert.
              if (THIS.Do.M_is_filter_active(((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i)))
              {
               ((C_Canvas) v_canvas.Obj.write).F_Background = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4278255360);
               if (AL4_system.ArrayContains(new byte[] { 7, 8, 9, 10, 0, 2 }, ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Kind) && ((C_Directory) THIS.hard_link.Obj).F_Invert_date_filter)
               {
                v_fore = 4294967295;
                ((C_Canvas) v_canvas.Obj.write).F_Background = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4278190335);
               }
               if (C_Geometry.M_Contains(v_draw_r, v_mouse_p))
               {
                v_mouse_inside = true;
                v_invert = ((C_Directory) THIS.hard_link.Obj).F_Invert_date_filter;
               }
              }
              else if (C_Geometry.M_Contains(v_draw_r, v_mouse_p))
              {
               ((C_Canvas) v_canvas.Obj.write).F_Background = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4294967040);
               ((C_Color_commander) ((C_Prototype) THIS.hard_link.Obj).F_Main_.Obj.write).F_Highlighted_filters = true;
               // A hovered inactive chip gets a highlight background and raises
               // F_Highlighted_filters on the main window. v_highlight_filter records this so
               // that, after both passes, the flag is cleared only when no chip was hovered.
               v_highlight_filter = true;
               v_mouse_inside = true;
              }
              // Chip height after any division. The shape kinds use it to centre their box
              // vertically.
              v_drawn_height = ((C_Geometry.St_rect) v_draw_r.Obj).f_Height;
              ((C_Canvas) v_canvas.Obj).Do.M_Rect(v_draw_r);
              ((C_Canvas) v_canvas.Obj.write).F_Foreground = v_fore;
              // Vertices from the previous chip's polygon are discarded here, so each shape starts
              // empty.
              v_pts.Clear();
              {
               // All chip contents are drawn at the base size minus 3, for example 27 for a
               // 30-point base, unless a case scales further. The matching finally restores the
               // size.
               double l_Size4 = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size;
               try
               {
                ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size - 3.0;
                // Each case draws its contents and, when F_Show_counts_on_filter is set, fills
                // v_str with the entry's count. Counts are cached in f_Count and computed only
                // while it is 0, so a true count of 0 is recomputed on every paint.
                switch (((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Kind)
                {
                 // Kind 1 draws f_Value as text in the colour from M_color_first_file_starting.
                 // With one line it goes straight onto the canvas, centred over v_inner_w at the
                 // chip's top; with several lines it goes through a bitmap.
                 case 1:
                 AL4_object.Object_assign_hard(ref v_text_sz, ((C_Canvas) v_canvas.Obj).Do.M_Measure(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value).Obj);
                 v_text_sz.Ref_dec_hard();
                 {
                  long l_Foreground2 = ((C_Canvas) v_canvas.Obj).F_Foreground;
                  try
                  {
                   ((C_Canvas) v_canvas.Obj.write).F_Foreground = THIS.Do.M_color_first_file_starting(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value);
                   if (((C_Directory) THIS.hard_link.Obj).F_count_lines == 1L)
                   {
                    AL4_object.Object_assign_hard(ref v_text_p1, C_Geometry.M_Offset_pt(((C_Geometry.St_rect) v_draw_r.Obj).f_Loc, AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_text_sz.Obj).f_Width, 2.0), 0.0).Obj);
                    v_text_p1.Ref_dec_hard();
                    ((C_Canvas) v_canvas.Obj).Do.M_Text(v_text_p1, ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value);
                    // When F_if_first_dir_starting is set, the text is drawn a second time in the
                    // themed foreground, one pixel right of and below the first copy.
                    if (((C_Directory) THIS.hard_link.Obj).F_if_first_dir_starting)
                    {
                     {
                      long l_Foreground3 = ((C_Canvas) v_canvas.Obj).F_Foreground;
                      try
                      {
                       ((C_Canvas) v_canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278190080);
                       // For example, with v_del_x at 1 and the first copy at (55, 3.5), the
                       // second copy lands at (56, 4.5).
                       AL4_object.Object_assign_hard(ref v_text_p2, C_Geometry.M_Offset_pt(((C_Geometry.St_rect) v_draw_r.Obj).f_Loc, AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_text_sz.Obj).f_Width, 2.0) + v_del_x, v_del_x).Obj);
                       v_text_p2.Ref_dec_hard();
                       ((C_Canvas) v_canvas.Obj).Do.M_Text(v_text_p2, ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value);
                      }
                      finally
                      {
                       ((C_Canvas) v_canvas.Obj.write).F_Foreground = l_Foreground3;
                      }
                     }
                    }
                   }
                   else
                   {
                    // F_temp_b is a bitmap kept on the directory between paints. It is reallocated
                    // only when it is missing or when its size in points is not near v_inner_w by
                    // the text height. The canvas colours and the font face, size and bold are
                    // then copied to it, so its text matches the panel's.
                    if (AL4_system.Is_none(((C_Directory) THIS.hard_link.Obj).F_temp_b) || !C_Mathematics.M_Near(((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).F_Width, C_AL4_form.M_Points(v_inner_w)) || !C_Mathematics.M_Near(((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).F_Height, C_AL4_form.M_Points(((C_Geometry.St_rect) v_text_sz.Obj).f_Height)))
                    {
                     AL4_object.Object_assign_hard(ref ((C_Directory) THIS.hard_link.Obj.write).F_temp_b, C_Bitmap.M_New_bitmap(C_AL4_form.M_Points(v_inner_w), C_AL4_form.M_Points(((C_Geometry.St_rect) v_text_sz.Obj).f_Height), 32).Obj);
                     ((C_Directory) THIS.hard_link.Obj).F_temp_b.Ref_dec_hard();
                    }
                    ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj.write).F_Background = ((C_Canvas) v_canvas.Obj).F_Background;
                    ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj.write).F_Foreground = ((C_Canvas) v_canvas.Obj).F_Foreground;
                    ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj).Do.M_Erase();
                    ((C_Font) ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj).F_Font.Obj.write).F_Face = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Face;
                    ((C_Font) ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj).F_Font.Obj.write).F_Size = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size;
                    ((C_Font) ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj).F_Font.Obj.write).F_Bold = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Bold;
                    // These coordinates are relative to the bitmap's own origin: x centres the
                    // text over v_inner_w, and y is 0.
                    AL4_object.Object_assign_hard(ref v_bmp_p1, C_Geometry.M_Pt(AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_text_sz.Obj).f_Width, 2.0), 0.0).Obj);
                    v_bmp_p1.Ref_dec_hard();
                    ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj).Do.M_Text(v_bmp_p1, ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value);
                    if (((C_Directory) THIS.hard_link.Obj).F_if_first_dir_starting)
                    {
                     {
                      long l_Foreground4 = ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj).F_Foreground;
                      try
                      {
                       ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj.write).F_Foreground = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278190080);
                       AL4_object.Object_assign_hard(ref v_bmp_p2, C_Geometry.M_Pt(AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_text_sz.Obj).f_Width, 2.0) + v_del_x, v_del_x).Obj);
                       v_bmp_p2.Ref_dec_hard();
                       ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj).Do.M_Text(v_bmp_p2, ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value);
                      }
                      finally
                      {
                       ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj.write).F_Foreground = l_Foreground4;
                      }
                     }
                    }
                    // The bitmap is stretch-drawn into the chip rectangle narrowed horizontally by
                    // M_Inflate and moved down 1. This fits text drawn at full font height into
                    // the shorter rectangle of a multi-line chip.
                    AL4_object.Object_assign_hard(ref v_inner_r, C_Geometry.M_Inflate(v_draw_r, -1.0, 0.0).Obj);
                    v_inner_r.Ref_dec_hard();
                    AL4_object.Object_assign_hard(ref v_stretch_r, C_Geometry.M_Offset_rectangle_or_point(v_inner_r, 0.0, 1.0).Obj);
                    v_stretch_r.Ref_dec_hard();
                    ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Stretch_draw(v_canvas, v_stretch_r);
                   }
                  }
                  finally
                  {
                   ((C_Canvas) v_canvas.Obj.write).F_Foreground = l_Foreground2;
                  }
                 }
                 // Kind 1 counts come from M_count_by_1st_letter, given the entry's value.
                 if (((C_Directory) THIS.hard_link.Obj).F_Show_counts_on_filter)
                 {
                  if (((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count == 0L)
                  {
                   ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_Count = THIS.Do.M_count_by_1st_letter(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value);
                  }
                  v_str = AL4_system.Str((double) ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count);
                 }
                 break;

                 // Kinds 0 and 2 draw f_Value as a label. Its foreground comes from M_Color_by_ext
                 // unless F_Invert_date_filter is set, in which case v_fore is kept.
                 case 0:
                 case 2:
                 v_ext = ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value;
                 {
                  long l_Foreground5 = ((C_Canvas) v_canvas.Obj).F_Foreground;
                  try
                  {
                   if (!((C_Directory) THIS.hard_link.Obj).F_Invert_date_filter)
                   {
                    ((C_Canvas) v_canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Color_by_ext(v_ext);
                   }
                   // The clone lets the inset frame below leave v_draw_r untouched.
                   AL4_object.Object_assign_hard(ref v_rect, ((Structure_any) v_draw_r.Obj).Clone().Obj);
                   v_rect.Ref_dec_hard();
                   // In single-line mode a frame inset by 2 at top and bottom is drawn first;
                   // multiline chips get no frame.
                   if (!((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Filters_multiline)
                   {
                    AL4_object.Object_assign_hard(ref v_ext_r, C_Geometry.M_Inflate(v_rect, 0.0, -2.0).Obj);
                    v_ext_r.Ref_dec_hard();
                    ((C_Canvas) v_canvas.Obj).Do.M_Rect(v_ext_r);
                   }
                   {
                    double l_Size5 = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size;
                    try
                    {
                     ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size * 0.75;
                     // The label is drawn at 0.75 of the current size and centred both ways: over
                     // v_inner_w horizontally and within the chip's height vertically. An inner
                     // width of 30 and text 18 x 12 in a 35-high chip give an offset of (6, 11.5).
                     AL4_object.Object_assign_hard(ref v_text_sz, ((C_Canvas) v_canvas.Obj).Do.M_Measure(v_ext).Obj);
                     v_text_sz.Ref_dec_hard();
                     AL4_object.Object_assign_hard(ref v_ext_p, C_Geometry.M_Offset_pt(((C_Geometry.St_rect) v_rect.Obj).f_Loc, AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_text_sz.Obj).f_Width, 2.0), AL4_system.Safe_div(((C_Geometry.St_rect) v_rect.Obj).f_Height - ((C_Geometry.St_rect) v_text_sz.Obj).f_Height, 2.0)).Obj);
                     v_ext_p.Ref_dec_hard();
                     ((C_Canvas) v_canvas.Obj).Do.M_Text(v_ext_p, v_ext);
                    }
                    finally
                    {
                     ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = l_Size5;
                    }
                   }
                  }
                  finally
                  {
                   ((C_Canvas) v_canvas.Obj.write).F_Foreground = l_Foreground5;
                  }
                 }
                 // Kind 0 and 2 counts come from M_count_by_ext, given the same value.
                 if (((C_Directory) THIS.hard_link.Obj).F_Show_counts_on_filter)
                 {
                  if (((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count == 0L)
                  {
                   ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_Count = THIS.Do.M_count_by_ext(v_ext);
                  }
                  v_str = AL4_system.Str((double) ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count);
                 }
                 break;

                 // Kinds 3 to 6 draw a centred shape whose box is a fraction of v_inner_w by
                 // v_fnt_siz. For kind 3 the box is half of each, so an inner width of 30 and a
                 // base size of 30 give 15 x 15, offset by (7.5, 10) inside a 35-high chip.
                 case 3:
                 AL4_object.Object_assign_hard(ref v_rect, C_Geometry.St_rect.New().Obj);
                 AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) v_rect.Obj.write).f_Loc, ((Structure_any) ((C_Geometry.St_rect) v_draw_r.Obj).f_Loc.Obj).Clone().Obj);
                 ((C_Geometry.St_rect) v_rect.Obj).f_Loc.Ref_dec_hard();
                 ((C_Geometry.St_rect) v_rect.Obj.write).f_Width = AL4_system.Safe_div(v_inner_w, 2.0);
                 ((C_Geometry.St_rect) v_rect.Obj.write).f_Height = AL4_system.Safe_div(v_fnt_siz, 2.0);
                 AL4_object.Object_assign_hard(ref v_rect, C_Geometry.M_Offset_rect(v_rect, AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_rect.Obj).f_Width, 2.0), AL4_system.Safe_div(v_drawn_height - ((C_Geometry.St_rect) v_rect.Obj).f_Height, 2.0)).Obj);
                 v_rect.Ref_dec_hard();
                 // Triangle: the apex is at the box's top centre and the base runs along its
                 // bottom. The points are cloned into v_pts so the list holds its own copies, then
                 // passed to M_Poly.
                 AL4_object.Object_assign_hard(ref v_tri_p1, C_Geometry.M_Pt(C_Geometry.M_Left(v_rect) + AL4_system.Safe_div(((C_Geometry.St_rect) v_rect.Obj).f_Width, 2.0), C_Geometry.M_Top(v_rect)).Obj);
                 v_tri_p1.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_tri_p1.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_tri_p2, C_Geometry.M_Pt(C_Geometry.M_Left(v_rect), C_Geometry.M_Bottom(v_rect)).Obj);
                 v_tri_p2.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_tri_p2.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_tri_p3, C_Geometry.M_Pt(C_Geometry.M_Right(v_rect), C_Geometry.M_Bottom(v_rect)).Obj);
                 v_tri_p3.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_tri_p3.Obj).Clone());
                 ((C_Canvas) v_canvas.Obj).Do.M_Poly(FixAObj.new_FixAObj(__temps_crawler, v_pts, 0, v_pts.Count - 1), true);
                 // Kind 3 counts M_count_by_size(102400), where 102400 is 1024 * 100.
                 if (((C_Directory) THIS.hard_link.Obj).F_Show_counts_on_filter)
                 {
                  if (((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count == 0L)
                  {
                   ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_Count = THIS.Do.M_count_by_size(1024.0 * 100.0);
                  }
                  v_str = AL4_system.Str((double) ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count);
                 }
                 break;

                 // Kind 4 uses the same half-size box as kind 3 but draws it as a plain rectangle.
                 case 4:
                 AL4_object.Object_assign_hard(ref v_rect, C_Geometry.St_rect.New().Obj);
                 AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) v_rect.Obj.write).f_Loc, ((Structure_any) ((C_Geometry.St_rect) v_draw_r.Obj).f_Loc.Obj).Clone().Obj);
                 ((C_Geometry.St_rect) v_rect.Obj).f_Loc.Ref_dec_hard();
                 ((C_Geometry.St_rect) v_rect.Obj.write).f_Width = AL4_system.Safe_div(v_inner_w, 2.0);
                 ((C_Geometry.St_rect) v_rect.Obj.write).f_Height = AL4_system.Safe_div(v_fnt_siz, 2.0);
                 AL4_object.Object_assign_hard(ref v_rect, C_Geometry.M_Offset_rect(v_rect, AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_rect.Obj).f_Width, 2.0), AL4_system.Safe_div(v_drawn_height - ((C_Geometry.St_rect) v_rect.Obj).f_Height, 2.0)).Obj);
                 v_rect.Ref_dec_hard();
                 ((C_Canvas) v_canvas.Obj).Do.M_Rect(v_rect);
                 // Kind 4 counts M_count_by_size(10485760) minus M_count_by_size(102400); the
                 // thresholds are 1024 * 1024 * 10 and 1024 * 100.
                 if (((C_Directory) THIS.hard_link.Obj).F_Show_counts_on_filter)
                 {
                  if (((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count == 0L)
                  {
                   ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_Count = THIS.Do.M_count_by_size(1024.0 * 1024 * 10.0) - THIS.Do.M_count_by_size(1024.0 * 100.0);
                  }
                  v_str = AL4_system.Str((double) ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count);
                 }
                 break;

                 // Kind 5 draws a pentagon in a box 0.7 of v_inner_w by 0.7 of v_fnt_siz. The
                 // vertices, in order, are the top centre, the right edge at 37% of the height,
                 // two bottom corners 20% in from each side, and the left edge at 37%. A 21 x 21
                 // box at (0, 0) gives (10.5, 0), (21, 7.77), (16.8, 21), (4.2, 21) and (0, 7.77).
                 case 5:
                 AL4_object.Object_assign_hard(ref v_rect, C_Geometry.St_rect.New().Obj);
                 AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) v_rect.Obj.write).f_Loc, ((Structure_any) ((C_Geometry.St_rect) v_draw_r.Obj).f_Loc.Obj).Clone().Obj);
                 ((C_Geometry.St_rect) v_rect.Obj).f_Loc.Ref_dec_hard();
                 ((C_Geometry.St_rect) v_rect.Obj.write).f_Width = v_inner_w * 0.7;
                 ((C_Geometry.St_rect) v_rect.Obj.write).f_Height = v_fnt_siz * 0.7;
                 AL4_object.Object_assign_hard(ref v_rect, C_Geometry.M_Offset_rect(v_rect, AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_rect.Obj).f_Width, 2.0), AL4_system.Safe_div(v_drawn_height - ((C_Geometry.St_rect) v_rect.Obj).f_Height, 2.0)).Obj);
                 v_rect.Ref_dec_hard();
                 AL4_object.Object_assign_hard(ref v_pent_p1, C_Geometry.M_Pt(C_Geometry.M_Left(v_rect) + AL4_system.Safe_div(((C_Geometry.St_rect) v_rect.Obj).f_Width, 2.0), C_Geometry.M_Top(v_rect)).Obj);
                 v_pent_p1.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_pent_p1.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_pent_p2, C_Geometry.M_Pt(C_Geometry.M_Right(v_rect), C_Geometry.M_Top(v_rect) + ((C_Geometry.St_rect) v_rect.Obj).f_Height * 0.37).Obj);
                 v_pent_p2.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_pent_p2.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_pent_p3, C_Geometry.M_Pt(C_Geometry.M_Right(v_rect) - ((C_Geometry.St_rect) v_rect.Obj).f_Width * 0.2, C_Geometry.M_Bottom(v_rect)).Obj);
                 v_pent_p3.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_pent_p3.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_pent_p4, C_Geometry.M_Pt(C_Geometry.M_Left(v_rect) + ((C_Geometry.St_rect) v_rect.Obj).f_Width * 0.2, C_Geometry.M_Bottom(v_rect)).Obj);
                 v_pent_p4.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_pent_p4.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_pent_p5, C_Geometry.M_Pt(C_Geometry.M_Left(v_rect), C_Geometry.M_Top(v_rect) + ((C_Geometry.St_rect) v_rect.Obj).f_Height * 0.37).Obj);
                 v_pent_p5.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_pent_p5.Obj).Clone());
                 ((C_Canvas) v_canvas.Obj).Do.M_Poly(FixAObj.new_FixAObj(__temps_crawler, v_pts, 0, v_pts.Count - 1), true);
                 // Kind 5 counts M_count_by_size(1073741824) minus M_count_by_size(10485760);
                 // 1073741824 is 1024 * 1024 * 1024.
                 if (((C_Directory) THIS.hard_link.Obj).F_Show_counts_on_filter)
                 {
                  if (((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count == 0L)
                  {
                   ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_Count = THIS.Do.M_count_by_size(1024.0 * 1024 * 1024) - THIS.Do.M_count_by_size(1024.0 * 1024 * 10.0);
                  }
                  v_str = AL4_system.Str((double) ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count);
                 }
                 break;

                 // Kind 6 draws a hexagon in a box 0.85 of each base size. Its top and bottom
                 // edges are inset by v_gg (28%) of the width and sit v_pointed_disp (10%) of the
                 // height inside the box; the left and right points are at mid height. A 20 x 20
                 // box gives (5.6, 2), (14.4, 2), (20, 10), (14.4, 18), (5.6, 18) and (0, 10).
                 case 6:
                 AL4_object.Object_assign_hard(ref v_rect, C_Geometry.St_rect.New().Obj);
                 AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) v_rect.Obj.write).f_Loc, ((Structure_any) ((C_Geometry.St_rect) v_draw_r.Obj).f_Loc.Obj).Clone().Obj);
                 ((C_Geometry.St_rect) v_rect.Obj).f_Loc.Ref_dec_hard();
                 ((C_Geometry.St_rect) v_rect.Obj.write).f_Width = v_inner_w * 0.85;
                 ((C_Geometry.St_rect) v_rect.Obj.write).f_Height = v_fnt_siz * 0.85;
                 AL4_object.Object_assign_hard(ref v_rect, C_Geometry.M_Offset_rect(v_rect, AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_rect.Obj).f_Width, 2.0), AL4_system.Safe_div(v_drawn_height - ((C_Geometry.St_rect) v_rect.Obj).f_Height, 2.0)).Obj);
                 v_rect.Ref_dec_hard();
                 v_pointed_disp = 0.1;
                 v_gg = 0.28;
                 AL4_object.Object_assign_hard(ref v_hex_p1, C_Geometry.M_Pt(C_Geometry.M_Left(v_rect) + ((C_Geometry.St_rect) v_rect.Obj).f_Width * v_gg, C_Geometry.M_Top(v_rect) + ((C_Geometry.St_rect) v_rect.Obj).f_Height * v_pointed_disp).Obj);
                 v_hex_p1.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_hex_p1.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_hex_p2, C_Geometry.M_Pt(C_Geometry.M_Right(v_rect) - ((C_Geometry.St_rect) v_rect.Obj).f_Width * v_gg, C_Geometry.M_Top(v_rect) + ((C_Geometry.St_rect) v_rect.Obj).f_Height * v_pointed_disp).Obj);
                 v_hex_p2.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_hex_p2.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_hex_p3, C_Geometry.M_Pt(C_Geometry.M_Right(v_rect), C_Geometry.M_Top(v_rect) + AL4_system.Safe_div(((C_Geometry.St_rect) v_rect.Obj).f_Height, 2.0)).Obj);
                 v_hex_p3.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_hex_p3.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_hex_p4, C_Geometry.M_Pt(C_Geometry.M_Right(v_rect) - ((C_Geometry.St_rect) v_rect.Obj).f_Width * v_gg, C_Geometry.M_Bottom(v_rect) - ((C_Geometry.St_rect) v_rect.Obj).f_Height * v_pointed_disp).Obj);
                 v_hex_p4.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_hex_p4.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_hex_p5, C_Geometry.M_Pt(C_Geometry.M_Left(v_rect) + ((C_Geometry.St_rect) v_rect.Obj).f_Width * v_gg, C_Geometry.M_Bottom(v_rect) - ((C_Geometry.St_rect) v_rect.Obj).f_Height * v_pointed_disp).Obj);
                 v_hex_p5.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_hex_p5.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_hex_p6, C_Geometry.M_Pt(C_Geometry.M_Left(v_rect), C_Geometry.M_Top(v_rect) + AL4_system.Safe_div(((C_Geometry.St_rect) v_rect.Obj).f_Height, 2.0)).Obj);
                 v_hex_p6.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_hex_p6.Obj).Clone());
                 ((C_Canvas) v_canvas.Obj).Do.M_Poly(FixAObj.new_FixAObj(__temps_crawler, v_pts, 0, v_pts.Count - 1), true);
                 // Kind 6 counts all F_Cat entries minus M_count_by_size(1073741824).
                 if (((C_Directory) THIS.hard_link.Obj).F_Show_counts_on_filter)
                 {
                  if (((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count == 0L)
                  {
                   ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_Count = ((C_Directory) THIS.hard_link.Obj).F_Cat.Count - THIS.Do.M_count_by_size(1024.0 * 1024 * 1024);
                  }
                  v_str = AL4_system.Str((double) ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count);
                 }
                 break;

                 // Kinds 7 to 10 draw a frame inset by 2 at left and right, in the colour from
                 // M_color_first_file_size(kind). They add the M_text_r(kind) label at 0.75 size,
                 // centred like the kind 0 label.
                 case 7:
                 case 8:
                 case 9:
                 case 10:
                 {
                  long l_Foreground6 = ((C_Canvas) v_canvas.Obj).F_Foreground;
                  try
                  {
                   ((C_Canvas) v_canvas.Obj.write).F_Foreground = THIS.Do.M_color_first_file_size(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Kind);
                   AL4_object.Object_assign_hard(ref v_rect, ((Structure_any) v_draw_r.Obj).Clone().Obj);
                   v_rect.Ref_dec_hard();
                   AL4_object.Object_assign_hard(ref v_date_r, C_Geometry.M_Inflate(v_rect, -2.0, 0.0).Obj);
                   v_date_r.Ref_dec_hard();
                   ((C_Canvas) v_canvas.Obj).Do.M_Rect(v_date_r);
                   {
                    double l_Size6 = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size;
                    try
                    {
                     ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size * 0.75;
                     AL4_object.Object_assign_hard(ref v_text_sz, ((C_Canvas) v_canvas.Obj).Do.M_Measure(C_Directory.M_text_r(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Kind)).Obj);
                     v_text_sz.Ref_dec_hard();
                     AL4_object.Object_assign_hard(ref v_date_p, C_Geometry.M_Offset_pt(((C_Geometry.St_rect) v_rect.Obj).f_Loc, AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_text_sz.Obj).f_Width, 2.0), AL4_system.Safe_div(((C_Geometry.St_rect) v_rect.Obj).f_Height - ((C_Geometry.St_rect) v_text_sz.Obj).f_Height, 2.0)).Obj);
                     v_date_p.Ref_dec_hard();
                     ((C_Canvas) v_canvas.Obj).Do.M_Text(v_date_p, C_Directory.M_text_r(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Kind));
                    }
                    finally
                    {
                     ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = l_Size6;
                    }
                   }
                  }
                  finally
                  {
                   ((C_Canvas) v_canvas.Obj.write).F_Foreground = l_Foreground6;
                  }
                 }
                 // Kinds 7 to 10 count through M_count_by_date, given the kind.
                 if (((C_Directory) THIS.hard_link.Obj).F_Show_counts_on_filter)
                 {
                  if (((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count == 0L)
                  {
                   ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_Count = THIS.Do.M_count_by_date(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Kind);
                  }
                  v_str = AL4_system.Str((double) ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count);
                 }
                 break;
                }
                // The count label is drawn when counts are enabled and either the chip is hovered
                // or the strip is single-line, so multiline mode shows a count only under the
                // mouse.
                if (((C_Directory) THIS.hard_link.Obj).F_Show_counts_on_filter)
                {
                 if (v_mouse_inside || !((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Filters_multiline)
                 {
                  {
                   // Bold and size are saved and restored here. The label starts non-bold at half
                   // the chip content size, or at 0.65 of the panel height in multiline mode (26
                   // for a 40-high panel).
                   bool l_Bold = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Bold;
                   try
                   {
                    ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Bold = false;
                    {
                     double l_Size7 = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size;
                     try
                     {
                      ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size * 0.5;
                      if (((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Filters_multiline)
                      {
                       ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Paintbox) v_pbox.Obj).Do.M_Height() * 0.65;
                      }
                      {
                       long l_Foreground7 = ((C_Canvas) v_canvas.Obj).F_Foreground;
                       try
                       {
                        ((C_Canvas) v_canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4282400832);
                        // Hovering makes the label bold and, on a single line, 1.5 times larger;
                        // v_invert also switches the label foreground.
                        if (v_mouse_inside)
                        {
                         ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Bold = true;
                         if (!((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Filters_multiline)
                         {
                          ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size * 1.5;
                         }
                         if (v_invert)
                         {
                          ((C_Canvas) v_canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4294967295);
                         }
                        }
                        // On a single line the size is capped at the chip height minus 1. With a
                        // 40-high panel, 27 halves to 13.5 and hovering raises it to 20.25, below
                        // the cap of 34.
                        if (!((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Filters_multiline && ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size > ((C_Geometry.St_rect) v_draw_r.Obj).f_Height - 1.0)
                        {
                         ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Geometry.St_rect) v_draw_r.Obj).f_Height - 1.0;
                        }
                        AL4_object.Object_assign_hard(ref v_text_sz, ((C_Canvas) v_canvas.Obj).Do.M_Measure(v_str).Obj);
                        v_text_sz.Ref_dec_hard();
                        // In multiline mode the count sits in an ellipse to the left of the chip.
                        // The box is widened to at least its height, placed to end at the chip's
                        // left + 1 with its top at 3, and moved to x 0 if it would start left of
                        // the panel. With the chip's left at 10 and text 8 wide and 14 high, the
                        // 14-wide box lands at -3 and moves to 0; the text then starts at 0 + (14
                        // - 8) / 2 = 3.
                        if (((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Filters_multiline)
                        {
                         v_real_w = ((C_Geometry.St_rect) v_text_sz.Obj).f_Width;
                         if (((C_Geometry.St_rect) v_text_sz.Obj).f_Width < ((C_Geometry.St_rect) v_text_sz.Obj).f_Height)
                         {
                          ((C_Geometry.St_rect) v_text_sz.Obj.write).f_Width = ((C_Geometry.St_rect) v_text_sz.Obj).f_Height;
                         }
                         AL4_object.Object_assign_hard(ref v_count_p, C_Geometry.M_Pt(C_Geometry.M_Left(v_draw_r) + 1.0, 3.0).Obj);
                         v_count_p.Ref_dec_hard();
                         AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) v_text_sz.Obj.write).f_Loc, C_Geometry.M_Offset(v_count_p, -((C_Geometry.St_rect) v_text_sz.Obj).f_Width, 0.0).Obj);
                         ((C_Geometry.St_rect) v_text_sz.Obj).f_Loc.Ref_dec_hard();
                         if (C_Geometry.M_Left(v_text_sz) < 0.0)
                         {
                          ((C_Geometry.St_point) ((C_Geometry.St_rect) v_text_sz.Obj).f_Loc.Obj.write).f_X = 0.0;
                         }
                         ((C_Canvas) v_canvas.Obj).Do.M_Ellipse(v_text_sz);
                         ((C_Geometry.St_point) v_count_p.Obj.write).f_X = C_Geometry.M_Left(v_text_sz) + AL4_system.Safe_div(((C_Geometry.St_rect) v_text_sz.Obj).f_Width - v_real_w, 2.0);
                        }
                        else
                        {
                         // In single-line mode the count is drawn inside the chip's bottom-left
                         // corner: one unit in from the left, and its font size plus 1 above the
                         // bottom.
                         AL4_object.Object_assign_hard(ref v_count_p, C_Geometry.M_Pt(C_Geometry.M_Left(v_draw_r) + 1.0, C_Geometry.M_Bottom(v_draw_r) - ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size - 1.0).Obj);
                         v_count_p.Ref_dec_hard();
                        }
                        {
                         // A shadow copy is drawn one pixel right and up in a different themed
                         // colour, swapped when v_invert is set. The count is then drawn over it
                         // in the label foreground.
                         long l_Foreground8 = ((C_Canvas) v_canvas.Obj).F_Foreground;
                         try
                         {
                          ((C_Canvas) v_canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4294967295);
                          if (v_invert)
                          {
                           ((C_Canvas) v_canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4278190080);
                          }
                          AL4_object.Object_assign_hard(ref v_count_shadow_p, C_Geometry.M_Offset(v_count_p, v_del_x, -v_del_x).Obj);
                          v_count_shadow_p.Ref_dec_hard();
                          ((C_Canvas) v_canvas.Obj).Do.M_Text(v_count_shadow_p, v_str);
                         }
                         finally
                         {
                          ((C_Canvas) v_canvas.Obj.write).F_Foreground = l_Foreground8;
                         }
                        }
                        ((C_Canvas) v_canvas.Obj).Do.M_Text(v_count_p, v_str);
                       }
                       finally
                       {
                        ((C_Canvas) v_canvas.Obj.write).F_Foreground = l_Foreground7;
                       }
                      }
                     }
                     finally
                     {
                      ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = l_Size7;
                     }
                    }
                   }
                   finally
                   {
                    ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Bold = l_Bold;
                   }
                  }
                 }
                }
               }
               finally
               {
                ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = l_Size4;
               }
              }
             }
             finally
             {
              ((C_Canvas) v_canvas.Obj.write).F_Background = l_Background1;
             }
            }
           }
           finally
           {
            ((C_Canvas) v_canvas.Obj.write).F_Foreground = l_Foreground1;
           }
          }
         }
        }
       }
       {
        // Second paint pass: the same drawing for chips on the mouse's line, so they are painted
        // after, and over, every other line. Because the two passes use opposite line tests, every
        // entry is painted exactly once.
        long l_to3 = ((C_Directory) THIS.hard_link.Obj).F_All_filters.Count - 1;
        l_to3 += 1;
        for (v_i = 0; v_i < l_to3; v_i++)
        {
         // Temporaries are cleared per chip here as well, since this pass's polygon calls register
         // into the same __temps_crawler.
         ArrayAny.clear_list_temps(__temps_crawler);
         v_mouse_inside = false;
         v_drawn_line = ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_in_line;
         if (v_drawn_line == v_mouse_line)
         {
          v_inner_w = ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Inner_w;
          AL4_object.Object_assign_hard(ref v_draw_r, C_Geometry.M_Offset_rectangle_or_point(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Draw_rect, 0.0, AL4_system.Safe_div(v_drawn_line * ((C_Paintbox) v_pbox.Obj).Do.M_Height(), ((C_Directory) THIS.hard_link.Obj).F_count_lines)).Obj);
          v_draw_r.Ref_dec_hard();
          if (((C_Directory) THIS.hard_link.Obj).F_count_lines > 1L)
          {
           ((C_Geometry.St_rect) v_draw_r.Obj.write).f_Height = AL4_system.Safe_div(((C_Geometry.St_rect) v_draw_r.Obj).f_Height, ((C_Directory) THIS.hard_link.Obj).F_count_lines);
          }
          // The stored f_Draw_rect is replaced here too, so after both passes every entry holds
          // the rectangle it was painted in.
          AL4_object.Object_assign_hard(ref ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_Draw_rect, ((Structure_any) v_draw_r.Obj).Clone().Obj);
          ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Draw_rect.Ref_dec_hard();
          {
           long l_Foreground9 = ((C_Canvas) v_canvas.Obj).F_Foreground;
           try
           {
            ((C_Canvas) v_canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278190080);
            {
             long l_Background2 = ((C_Canvas) v_canvas.Obj).F_Background;
             try
             {
              ((C_Canvas) v_canvas.Obj.write).F_Background = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4294967295);
              v_fore = ((C_Canvas) v_canvas.Obj).F_Foreground;
              if (THIS.Do.M_is_filter_active(((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i)))
              {
               ((C_Canvas) v_canvas.Obj.write).F_Background = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4278255360);
               if (AL4_system.ArrayContains(new byte[] { 7, 8, 9, 10, 0, 2 }, ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Kind) && ((C_Directory) THIS.hard_link.Obj).F_Invert_date_filter)
               {
                v_fore = 4294967295;
                ((C_Canvas) v_canvas.Obj.write).F_Background = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4278190335);
               }
               if (C_Geometry.M_Contains(v_draw_r, v_mouse_p))
               {
                v_mouse_inside = true;
                v_invert = ((C_Directory) THIS.hard_link.Obj).F_Invert_date_filter;
               }
              }
              else if (C_Geometry.M_Contains(v_draw_r, v_mouse_p))
              {
               ((C_Canvas) v_canvas.Obj.write).F_Background = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4294967040);
               ((C_Color_commander) ((C_Prototype) THIS.hard_link.Obj).F_Main_.Obj.write).F_Highlighted_filters = true;
               v_highlight_filter = true;
               v_mouse_inside = true;
              }
              // v_drawn_height is refreshed for each chip, so shape boxes centre in this chip's
              // possibly divided height.
              v_drawn_height = ((C_Geometry.St_rect) v_draw_r.Obj).f_Height;
              ((C_Canvas) v_canvas.Obj).Do.M_Rect(v_draw_r);
              ((C_Canvas) v_canvas.Obj.write).F_Foreground = v_fore;
              v_pts.Clear();
              {
               double l_Size8 = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size;
               try
               {
                ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size - 3.0;
                switch (((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Kind)
                {
                 case 1:
                 AL4_object.Object_assign_hard(ref v_text_sz, ((C_Canvas) v_canvas.Obj).Do.M_Measure(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value).Obj);
                 v_text_sz.Ref_dec_hard();
                 {
                  long l_Foreground10 = ((C_Canvas) v_canvas.Obj).F_Foreground;
                  try
                  {
                   ((C_Canvas) v_canvas.Obj.write).F_Foreground = THIS.Do.M_color_first_file_starting(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value);
                   if (((C_Directory) THIS.hard_link.Obj).F_count_lines == 1L)
                   {
                    // Centring example: an inner width of 30 and text 20 wide put the text 5 right
                    // of the chip's left.
                    AL4_object.Object_assign_hard(ref v_text_p1_b, C_Geometry.M_Offset_pt(((C_Geometry.St_rect) v_draw_r.Obj).f_Loc, AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_text_sz.Obj).f_Width, 2.0), 0.0).Obj);
                    v_text_p1_b.Ref_dec_hard();
                    ((C_Canvas) v_canvas.Obj).Do.M_Text(v_text_p1_b, ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value);
                    if (((C_Directory) THIS.hard_link.Obj).F_if_first_dir_starting)
                    {
                     {
                      long l_Foreground11 = ((C_Canvas) v_canvas.Obj).F_Foreground;
                      try
                      {
                       ((C_Canvas) v_canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278190080);
                       AL4_object.Object_assign_hard(ref v_text_p2_b, C_Geometry.M_Offset_pt(((C_Geometry.St_rect) v_draw_r.Obj).f_Loc, AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_text_sz.Obj).f_Width, 2.0) + v_del_x, v_del_x).Obj);
                       v_text_p2_b.Ref_dec_hard();
                       ((C_Canvas) v_canvas.Obj).Do.M_Text(v_text_p2_b, ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value);
                      }
                      finally
                      {
                       ((C_Canvas) v_canvas.Obj.write).F_Foreground = l_Foreground11;
                      }
                     }
                    }
                   }
                   else
                   {
                    // F_temp_b is shared with the first pass, so consecutive multi-line kind 1
                    // chips of matching size reuse one bitmap. A chip whose size is not near the
                    // cached one gets a fresh M_New_bitmap.
                    if (AL4_system.Is_none(((C_Directory) THIS.hard_link.Obj).F_temp_b) || !C_Mathematics.M_Near(((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).F_Width, C_AL4_form.M_Points(v_inner_w)) || !C_Mathematics.M_Near(((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).F_Height, C_AL4_form.M_Points(((C_Geometry.St_rect) v_text_sz.Obj).f_Height)))
                    {
                     AL4_object.Object_assign_hard(ref ((C_Directory) THIS.hard_link.Obj.write).F_temp_b, C_Bitmap.M_New_bitmap(C_AL4_form.M_Points(v_inner_w), C_AL4_form.M_Points(((C_Geometry.St_rect) v_text_sz.Obj).f_Height), 32).Obj);
                     ((C_Directory) THIS.hard_link.Obj).F_temp_b.Ref_dec_hard();
                    }
                    ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj.write).F_Background = ((C_Canvas) v_canvas.Obj).F_Background;
                    ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj.write).F_Foreground = ((C_Canvas) v_canvas.Obj).F_Foreground;
                    ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj).Do.M_Erase();
                    ((C_Font) ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj).F_Font.Obj.write).F_Face = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Face;
                    ((C_Font) ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj).F_Font.Obj.write).F_Size = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size;
                    ((C_Font) ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj).F_Font.Obj.write).F_Bold = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Bold;
                    // The bitmap canvas received the panel canvas's current colours just above,
                    // including any hover or active background chosen for this chip.
                    AL4_object.Object_assign_hard(ref v_bmp_p1_b, C_Geometry.M_Pt(AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_text_sz.Obj).f_Width, 2.0), 0.0).Obj);
                    v_bmp_p1_b.Ref_dec_hard();
                    ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj).Do.M_Text(v_bmp_p1_b, ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value);
                    if (((C_Directory) THIS.hard_link.Obj).F_if_first_dir_starting)
                    {
                     {
                      long l_Foreground12 = ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj).F_Foreground;
                      try
                      {
                       ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj.write).F_Foreground = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278190080);
                       AL4_object.Object_assign_hard(ref v_bmp_p2_b, C_Geometry.M_Pt(AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_text_sz.Obj).f_Width, 2.0) + v_del_x, v_del_x).Obj);
                       v_bmp_p2_b.Ref_dec_hard();
                       ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj).Do.M_Text(v_bmp_p2_b, ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value);
                      }
                      finally
                      {
                       ((C_Canvas) ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Canvas().Obj.write).F_Foreground = l_Foreground12;
                      }
                     }
                    }
                    // M_Inflate with -1 and 0 narrows the target horizontally only, and the offset
                    // of 1 then moves it down.
                    AL4_object.Object_assign_hard(ref v_inner_r_b, C_Geometry.M_Inflate(v_draw_r, -1.0, 0.0).Obj);
                    v_inner_r_b.Ref_dec_hard();
                    AL4_object.Object_assign_hard(ref v_stretch_r_b, C_Geometry.M_Offset_rectangle_or_point(v_inner_r_b, 0.0, 1.0).Obj);
                    v_stretch_r_b.Ref_dec_hard();
                    ((C_Bitmap) ((C_Directory) THIS.hard_link.Obj).F_temp_b.Obj).Do.M_Stretch_draw(v_canvas, v_stretch_r_b);
                   }
                  }
                  finally
                  {
                   ((C_Canvas) v_canvas.Obj.write).F_Foreground = l_Foreground10;
                  }
                 }
                 if (((C_Directory) THIS.hard_link.Obj).F_Show_counts_on_filter)
                 {
                  if (((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count == 0L)
                  {
                   ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_Count = THIS.Do.M_count_by_1st_letter(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value);
                  }
                  v_str = AL4_system.Str((double) ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count);
                 }
                 break;

                 case 0:
                 case 2:
                 v_ext = ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Value;
                 {
                  long l_Foreground13 = ((C_Canvas) v_canvas.Obj).F_Foreground;
                  try
                  {
                   if (!((C_Directory) THIS.hard_link.Obj).F_Invert_date_filter)
                   {
                    ((C_Canvas) v_canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Color_by_ext(v_ext);
                   }
                   // v_rect is a clone, so the frame inset below does not alter v_draw_r, which
                   // the count label still reads.
                   AL4_object.Object_assign_hard(ref v_rect, ((Structure_any) v_draw_r.Obj).Clone().Obj);
                   v_rect.Ref_dec_hard();
                   if (!((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Filters_multiline)
                   {
                    AL4_object.Object_assign_hard(ref v_ext_r_b, C_Geometry.M_Inflate(v_rect, 0.0, -2.0).Obj);
                    v_ext_r_b.Ref_dec_hard();
                    ((C_Canvas) v_canvas.Obj).Do.M_Rect(v_ext_r_b);
                   }
                   {
                    double l_Size9 = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size;
                    try
                    {
                     ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size * 0.75;
                     AL4_object.Object_assign_hard(ref v_text_sz, ((C_Canvas) v_canvas.Obj).Do.M_Measure(v_ext).Obj);
                     v_text_sz.Ref_dec_hard();
                     // Vertical centring uses this pass's chip height: in a 17.5-high chip a
                     // 12-high label sits 2.75 below the top.
                     AL4_object.Object_assign_hard(ref v_ext_p_b, C_Geometry.M_Offset_pt(((C_Geometry.St_rect) v_rect.Obj).f_Loc, AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_text_sz.Obj).f_Width, 2.0), AL4_system.Safe_div(((C_Geometry.St_rect) v_rect.Obj).f_Height - ((C_Geometry.St_rect) v_text_sz.Obj).f_Height, 2.0)).Obj);
                     v_ext_p_b.Ref_dec_hard();
                     ((C_Canvas) v_canvas.Obj).Do.M_Text(v_ext_p_b, v_ext);
                    }
                    finally
                    {
                     ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = l_Size9;
                    }
                   }
                  }
                  finally
                  {
                   ((C_Canvas) v_canvas.Obj.write).F_Foreground = l_Foreground13;
                  }
                 }
                 if (((C_Directory) THIS.hard_link.Obj).F_Show_counts_on_filter)
                 {
                  if (((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count == 0L)
                  {
                   ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_Count = THIS.Do.M_count_by_ext(v_ext);
                  }
                  v_str = AL4_system.Str((double) ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count);
                 }
                 break;

                 case 3:
                 AL4_object.Object_assign_hard(ref v_rect, C_Geometry.St_rect.New().Obj);
                 AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) v_rect.Obj.write).f_Loc, ((Structure_any) ((C_Geometry.St_rect) v_draw_r.Obj).f_Loc.Obj).Clone().Obj);
                 ((C_Geometry.St_rect) v_rect.Obj).f_Loc.Ref_dec_hard();
                 ((C_Geometry.St_rect) v_rect.Obj.write).f_Width = AL4_system.Safe_div(v_inner_w, 2.0);
                 ((C_Geometry.St_rect) v_rect.Obj.write).f_Height = AL4_system.Safe_div(v_fnt_siz, 2.0);
                 // The offsets centre the box: (inner - box width) / 2 across and (chip height -
                 // box height) / 2 down. An inner width of 40 and a height of 17.5 with a 20 x 15
                 // box give (10, 1.25).
                 AL4_object.Object_assign_hard(ref v_rect, C_Geometry.M_Offset_rect(v_rect, AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_rect.Obj).f_Width, 2.0), AL4_system.Safe_div(v_drawn_height - ((C_Geometry.St_rect) v_rect.Obj).f_Height, 2.0)).Obj);
                 v_rect.Ref_dec_hard();
                 AL4_object.Object_assign_hard(ref v_tri_p1_b, C_Geometry.M_Pt(C_Geometry.M_Left(v_rect) + AL4_system.Safe_div(((C_Geometry.St_rect) v_rect.Obj).f_Width, 2.0), C_Geometry.M_Top(v_rect)).Obj);
                 v_tri_p1_b.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_tri_p1_b.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_tri_p2_b, C_Geometry.M_Pt(C_Geometry.M_Left(v_rect), C_Geometry.M_Bottom(v_rect)).Obj);
                 v_tri_p2_b.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_tri_p2_b.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_tri_p3_b, C_Geometry.M_Pt(C_Geometry.M_Right(v_rect), C_Geometry.M_Bottom(v_rect)).Obj);
                 v_tri_p3_b.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_tri_p3_b.Obj).Clone());
                 ((C_Canvas) v_canvas.Obj).Do.M_Poly(FixAObj.new_FixAObj(__temps_crawler, v_pts, 0, v_pts.Count - 1), true);
                 if (((C_Directory) THIS.hard_link.Obj).F_Show_counts_on_filter)
                 {
                  if (((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count == 0L)
                  {
                   ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_Count = THIS.Do.M_count_by_size(1024.0 * 100.0);
                  }
                  v_str = AL4_system.Str((double) ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count);
                 }
                 break;

                 case 4:
                 AL4_object.Object_assign_hard(ref v_rect, C_Geometry.St_rect.New().Obj);
                 AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) v_rect.Obj.write).f_Loc, ((Structure_any) ((C_Geometry.St_rect) v_draw_r.Obj).f_Loc.Obj).Clone().Obj);
                 ((C_Geometry.St_rect) v_rect.Obj).f_Loc.Ref_dec_hard();
                 ((C_Geometry.St_rect) v_rect.Obj.write).f_Width = AL4_system.Safe_div(v_inner_w, 2.0);
                 ((C_Geometry.St_rect) v_rect.Obj.write).f_Height = AL4_system.Safe_div(v_fnt_siz, 2.0);
                 AL4_object.Object_assign_hard(ref v_rect, C_Geometry.M_Offset_rect(v_rect, AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_rect.Obj).f_Width, 2.0), AL4_system.Safe_div(v_drawn_height - ((C_Geometry.St_rect) v_rect.Obj).f_Height, 2.0)).Obj);
                 v_rect.Ref_dec_hard();
                 ((C_Canvas) v_canvas.Obj).Do.M_Rect(v_rect);
                 if (((C_Directory) THIS.hard_link.Obj).F_Show_counts_on_filter)
                 {
                  if (((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count == 0L)
                  {
                   ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_Count = THIS.Do.M_count_by_size(1024.0 * 1024 * 10.0) - THIS.Do.M_count_by_size(1024.0 * 100.0);
                  }
                  v_str = AL4_system.Str((double) ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count);
                 }
                 break;

                 case 5:
                 AL4_object.Object_assign_hard(ref v_rect, C_Geometry.St_rect.New().Obj);
                 AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) v_rect.Obj.write).f_Loc, ((Structure_any) ((C_Geometry.St_rect) v_draw_r.Obj).f_Loc.Obj).Clone().Obj);
                 ((C_Geometry.St_rect) v_rect.Obj).f_Loc.Ref_dec_hard();
                 ((C_Geometry.St_rect) v_rect.Obj.write).f_Width = v_inner_w * 0.7;
                 ((C_Geometry.St_rect) v_rect.Obj.write).f_Height = v_fnt_siz * 0.7;
                 // In this pass, an inner width of 30 and a base of 30 give a 21 x 21 pentagon box
                 // offset 4.5 across.
                 AL4_object.Object_assign_hard(ref v_rect, C_Geometry.M_Offset_rect(v_rect, AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_rect.Obj).f_Width, 2.0), AL4_system.Safe_div(v_drawn_height - ((C_Geometry.St_rect) v_rect.Obj).f_Height, 2.0)).Obj);
                 v_rect.Ref_dec_hard();
                 AL4_object.Object_assign_hard(ref v_pent_p1_b, C_Geometry.M_Pt(C_Geometry.M_Left(v_rect) + AL4_system.Safe_div(((C_Geometry.St_rect) v_rect.Obj).f_Width, 2.0), C_Geometry.M_Top(v_rect)).Obj);
                 v_pent_p1_b.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_pent_p1_b.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_pent_p2_b, C_Geometry.M_Pt(C_Geometry.M_Right(v_rect), C_Geometry.M_Top(v_rect) + ((C_Geometry.St_rect) v_rect.Obj).f_Height * 0.37).Obj);
                 v_pent_p2_b.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_pent_p2_b.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_pent_p3_b, C_Geometry.M_Pt(C_Geometry.M_Right(v_rect) - ((C_Geometry.St_rect) v_rect.Obj).f_Width * 0.2, C_Geometry.M_Bottom(v_rect)).Obj);
                 v_pent_p3_b.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_pent_p3_b.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_pent_p4_b, C_Geometry.M_Pt(C_Geometry.M_Left(v_rect) + ((C_Geometry.St_rect) v_rect.Obj).f_Width * 0.2, C_Geometry.M_Bottom(v_rect)).Obj);
                 v_pent_p4_b.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_pent_p4_b.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_pent_p5_b, C_Geometry.M_Pt(C_Geometry.M_Left(v_rect), C_Geometry.M_Top(v_rect) + ((C_Geometry.St_rect) v_rect.Obj).f_Height * 0.37).Obj);
                 v_pent_p5_b.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_pent_p5_b.Obj).Clone());
                 ((C_Canvas) v_canvas.Obj).Do.M_Poly(FixAObj.new_FixAObj(__temps_crawler, v_pts, 0, v_pts.Count - 1), true);
                 if (((C_Directory) THIS.hard_link.Obj).F_Show_counts_on_filter)
                 {
                  if (((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count == 0L)
                  {
                   ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_Count = THIS.Do.M_count_by_size(1024.0 * 1024 * 1024) - THIS.Do.M_count_by_size(1024.0 * 1024 * 10.0);
                  }
                  v_str = AL4_system.Str((double) ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count);
                 }
                 break;

                 case 6:
                 AL4_object.Object_assign_hard(ref v_rect, C_Geometry.St_rect.New().Obj);
                 AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) v_rect.Obj.write).f_Loc, ((Structure_any) ((C_Geometry.St_rect) v_draw_r.Obj).f_Loc.Obj).Clone().Obj);
                 ((C_Geometry.St_rect) v_rect.Obj).f_Loc.Ref_dec_hard();
                 ((C_Geometry.St_rect) v_rect.Obj.write).f_Width = v_inner_w * 0.85;
                 ((C_Geometry.St_rect) v_rect.Obj.write).f_Height = v_fnt_siz * 0.85;
                 // Here an inner width of 40 and a base of 30 give a 34 x 25.5 hexagon box, offset
                 // 3 across.
                 AL4_object.Object_assign_hard(ref v_rect, C_Geometry.M_Offset_rect(v_rect, AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_rect.Obj).f_Width, 2.0), AL4_system.Safe_div(v_drawn_height - ((C_Geometry.St_rect) v_rect.Obj).f_Height, 2.0)).Obj);
                 v_rect.Ref_dec_hard();
                 v_pointed_disp = 0.1;
                 v_gg = 0.28;
                 AL4_object.Object_assign_hard(ref v_hex_p1_b, C_Geometry.M_Pt(C_Geometry.M_Left(v_rect) + ((C_Geometry.St_rect) v_rect.Obj).f_Width * v_gg, C_Geometry.M_Top(v_rect) + ((C_Geometry.St_rect) v_rect.Obj).f_Height * v_pointed_disp).Obj);
                 v_hex_p1_b.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_hex_p1_b.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_hex_p2_b, C_Geometry.M_Pt(C_Geometry.M_Right(v_rect) - ((C_Geometry.St_rect) v_rect.Obj).f_Width * v_gg, C_Geometry.M_Top(v_rect) + ((C_Geometry.St_rect) v_rect.Obj).f_Height * v_pointed_disp).Obj);
                 v_hex_p2_b.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_hex_p2_b.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_hex_p3_b, C_Geometry.M_Pt(C_Geometry.M_Right(v_rect), C_Geometry.M_Top(v_rect) + AL4_system.Safe_div(((C_Geometry.St_rect) v_rect.Obj).f_Height, 2.0)).Obj);
                 v_hex_p3_b.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_hex_p3_b.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_hex_p4_b, C_Geometry.M_Pt(C_Geometry.M_Right(v_rect) - ((C_Geometry.St_rect) v_rect.Obj).f_Width * v_gg, C_Geometry.M_Bottom(v_rect) - ((C_Geometry.St_rect) v_rect.Obj).f_Height * v_pointed_disp).Obj);
                 v_hex_p4_b.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_hex_p4_b.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_hex_p5_b, C_Geometry.M_Pt(C_Geometry.M_Left(v_rect) + ((C_Geometry.St_rect) v_rect.Obj).f_Width * v_gg, C_Geometry.M_Bottom(v_rect) - ((C_Geometry.St_rect) v_rect.Obj).f_Height * v_pointed_disp).Obj);
                 v_hex_p5_b.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_hex_p5_b.Obj).Clone());
                 AL4_object.Object_assign_hard(ref v_hex_p6_b, C_Geometry.M_Pt(C_Geometry.M_Left(v_rect), C_Geometry.M_Top(v_rect) + AL4_system.Safe_div(((C_Geometry.St_rect) v_rect.Obj).f_Height, 2.0)).Obj);
                 v_hex_p6_b.Ref_dec_hard();
                 v_pts.Add(((Structure_any) v_hex_p6_b.Obj).Clone());
                 ((C_Canvas) v_canvas.Obj).Do.M_Poly(FixAObj.new_FixAObj(__temps_crawler, v_pts, 0, v_pts.Count - 1), true);
                 if (((C_Directory) THIS.hard_link.Obj).F_Show_counts_on_filter)
                 {
                  if (((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count == 0L)
                  {
                   ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_Count = ((C_Directory) THIS.hard_link.Obj).F_Cat.Count - THIS.Do.M_count_by_size(1024.0 * 1024 * 1024);
                  }
                  v_str = AL4_system.Str((double) ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count);
                 }
                 break;

                 case 7:
                 case 8:
                 case 9:
                 case 10:
                 {
                  long l_Foreground14 = ((C_Canvas) v_canvas.Obj).F_Foreground;
                  try
                  {
                   ((C_Canvas) v_canvas.Obj.write).F_Foreground = THIS.Do.M_color_first_file_size(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Kind);
                   // With an inner width of 36 and a label 24 wide, the text starts 6 right of the
                   // chip's left.
                   AL4_object.Object_assign_hard(ref v_rect, ((Structure_any) v_draw_r.Obj).Clone().Obj);
                   v_rect.Ref_dec_hard();
                   AL4_object.Object_assign_hard(ref v_date_r_b, C_Geometry.M_Inflate(v_rect, -2.0, 0.0).Obj);
                   v_date_r_b.Ref_dec_hard();
                   ((C_Canvas) v_canvas.Obj).Do.M_Rect(v_date_r_b);
                   {
                    double l_Size10 = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size;
                    try
                    {
                     ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size * 0.75;
                     AL4_object.Object_assign_hard(ref v_text_sz, ((C_Canvas) v_canvas.Obj).Do.M_Measure(C_Directory.M_text_r(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Kind)).Obj);
                     v_text_sz.Ref_dec_hard();
                     AL4_object.Object_assign_hard(ref v_date_p_b, C_Geometry.M_Offset_pt(((C_Geometry.St_rect) v_rect.Obj).f_Loc, AL4_system.Safe_div(v_inner_w - ((C_Geometry.St_rect) v_text_sz.Obj).f_Width, 2.0), AL4_system.Safe_div(((C_Geometry.St_rect) v_rect.Obj).f_Height - ((C_Geometry.St_rect) v_text_sz.Obj).f_Height, 2.0)).Obj);
                     v_date_p_b.Ref_dec_hard();
                     ((C_Canvas) v_canvas.Obj).Do.M_Text(v_date_p_b, C_Directory.M_text_r(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Kind));
                    }
                    finally
                    {
                     ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = l_Size10;
                    }
                   }
                  }
                  finally
                  {
                   ((C_Canvas) v_canvas.Obj.write).F_Foreground = l_Foreground14;
                  }
                 }
                 if (((C_Directory) THIS.hard_link.Obj).F_Show_counts_on_filter)
                 {
                  if (((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count == 0L)
                  {
                   ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj.write).f_Count = THIS.Do.M_count_by_date(((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Kind);
                  }
                  v_str = AL4_system.Str((double) ((C_Directory.St_filter_drawn) ((C_Directory) THIS.hard_link.Obj).F_All_filters.get_obj((int) v_i).Obj).f_Count);
                 }
                 break;
                }
                // The count label in this pass follows the same rules. Because it is drawn last,
                // an enlarged bold label on a hovered chip is not painted over by chips from other
                // lines.
                if (((C_Directory) THIS.hard_link.Obj).F_Show_counts_on_filter)
                {
                 if (v_mouse_inside || !((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Filters_multiline)
                 {
                  {
                   bool l_Bold1 = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Bold;
                   try
                   {
                    ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Bold = false;
                    {
                     double l_Size11 = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size;
                     try
                     {
                      ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size * 0.5;
                      if (((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Filters_multiline)
                      {
                       ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Paintbox) v_pbox.Obj).Do.M_Height() * 0.65;
                      }
                      {
                       long l_Foreground15 = ((C_Canvas) v_canvas.Obj).F_Foreground;
                       try
                       {
                        ((C_Canvas) v_canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4282400832);
                        if (v_mouse_inside)
                        {
                         ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Bold = true;
                         if (!((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Filters_multiline)
                         {
                          ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size * 1.5;
                         }
                         if (v_invert)
                         {
                          ((C_Canvas) v_canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4294967295);
                         }
                        }
                        if (!((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Filters_multiline && ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size > ((C_Geometry.St_rect) v_draw_r.Obj).f_Height - 1.0)
                        {
                         ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Geometry.St_rect) v_draw_r.Obj).f_Height - 1.0;
                        }
                        AL4_object.Object_assign_hard(ref v_text_sz, ((C_Canvas) v_canvas.Obj).Do.M_Measure(v_str).Obj);
                        v_text_sz.Ref_dec_hard();
                        if (((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).F_Filters_multiline)
                        {
                         v_real_w = ((C_Geometry.St_rect) v_text_sz.Obj).f_Width;
                         if (((C_Geometry.St_rect) v_text_sz.Obj).f_Width < ((C_Geometry.St_rect) v_text_sz.Obj).f_Height)
                         {
                          ((C_Geometry.St_rect) v_text_sz.Obj.write).f_Width = ((C_Geometry.St_rect) v_text_sz.Obj).f_Height;
                         }
                         // For example, with the chip's left at 60 and an ellipse 14 wide, the box
                         // starts at x 47, so the count sits just left of the chip.
                         AL4_object.Object_assign_hard(ref v_count_p, C_Geometry.M_Pt(C_Geometry.M_Left(v_draw_r) + 1.0, 3.0).Obj);
                         v_count_p.Ref_dec_hard();
                         AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) v_text_sz.Obj.write).f_Loc, C_Geometry.M_Offset(v_count_p, -((C_Geometry.St_rect) v_text_sz.Obj).f_Width, 0.0).Obj);
                         ((C_Geometry.St_rect) v_text_sz.Obj).f_Loc.Ref_dec_hard();
                         if (C_Geometry.M_Left(v_text_sz) < 0.0)
                         {
                          ((C_Geometry.St_point) ((C_Geometry.St_rect) v_text_sz.Obj).f_Loc.Obj.write).f_X = 0.0;
                         }
                         ((C_Canvas) v_canvas.Obj).Do.M_Ellipse(v_text_sz);
                         ((C_Geometry.St_point) v_count_p.Obj.write).f_X = C_Geometry.M_Left(v_text_sz) + AL4_system.Safe_div(((C_Geometry.St_rect) v_text_sz.Obj).f_Width - v_real_w, 2.0);
                        }
                        else
                        {
                         // Single-line example: a chip at (40, 3.5) that is 35 high, with a 13.5
                         // size, puts the count at (41, 24).
                         AL4_object.Object_assign_hard(ref v_count_p, C_Geometry.M_Pt(C_Geometry.M_Left(v_draw_r) + 1.0, C_Geometry.M_Bottom(v_draw_r) - ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj).F_Size - 1.0).Obj);
                         v_count_p.Ref_dec_hard();
                        }
                        {
                         long l_Foreground16 = ((C_Canvas) v_canvas.Obj).F_Foreground;
                         try
                         {
                          ((C_Canvas) v_canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4294967295);
                          if (v_invert)
                          {
                           ((C_Canvas) v_canvas.Obj.write).F_Foreground = ((C_Color_commander) ((C_Directory) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4278190080);
                          }
                          AL4_object.Object_assign_hard(ref v_count_shadow_p_b, C_Geometry.M_Offset(v_count_p, v_del_x, -v_del_x).Obj);
                          v_count_shadow_p_b.Ref_dec_hard();
                          ((C_Canvas) v_canvas.Obj).Do.M_Text(v_count_shadow_p_b, v_str);
                         }
                         finally
                         {
                          ((C_Canvas) v_canvas.Obj.write).F_Foreground = l_Foreground16;
                         }
                        }
                        ((C_Canvas) v_canvas.Obj).Do.M_Text(v_count_p, v_str);
                       }
                       finally
                       {
                        ((C_Canvas) v_canvas.Obj.write).F_Foreground = l_Foreground15;
                       }
                      }
                     }
                     finally
                     {
                      ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = l_Size11;
                     }
                    }
                   }
                   finally
                   {
                    ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Bold = l_Bold1;
                   }
                  }
                 }
                }
               }
               finally
               {
                ((C_Font) ((C_Canvas) v_canvas.Obj).F_Font.Obj.write).F_Size = l_Size8;
               }
              }
             }
             finally
             {
              ((C_Canvas) v_canvas.Obj.write).F_Background = l_Background2;
             }
            }
           }
           finally
           {
            ((C_Canvas) v_canvas.Obj.write).F_Foreground = l_Foreground9;
           }
          }
         }
        }
       }
       // Cleared only when no chip in either pass was hovered, so a single hovered chip keeps
       // F_Highlighted_filters true on the main window after painting.
       if (!v_highlight_filter)
       {
        ((C_Color_commander) ((C_Prototype) THIS.hard_link.Obj).F_Main_.Obj.write).F_Highlighted_filters = false;
       }
      }
      catch (System.OutOfMemoryException pt0e)
      {
           // Out-of-memory and deep-recursion failures are reported through Any_exception. The
           // counter still includes this call at this point, since the finally has not run yet. A
           // value above 1 therefore means this paint is nested in another counted call, and the
           // exception is rethrown to it. At the outermost level it is swallowed and the paint
           // stops.
           AL4_system.Any_exception(pt0e);
           if (AL4_system.Recursion_counter > 1)
           {
                throw;
           }
           return;
      }
      catch (TooDeepRecursionException pt1e)
      {
           // A deep-recursion exception from a nested call is handled the same way. The finally
           // still decrements the counter afterwards, whether the exception is rethrown or
           // swallowed.
           AL4_system.Any_exception(pt1e);
           if (AL4_system.Recursion_counter > 1)
           {
                throw;
           }
           return;
      }
      }
      finally
      {
       // Cleanup runs on every exit: a normal end, the early return when there are no filters, a
       // rethrow or a swallowed exception. The decrement pairs with the increment made after the
       // recursion guard.
       AL4_system.Recursion_counter--;
       // The two object locals were filled by Object_assign_hard and are released with
       // Ref_dec_hard; the structure locals below use Discard_struct instead.
       v_canvas.Ref_dec_hard();
       v_pbox.Ref_dec_hard();
       v_r.Discard_struct();
       v_tabs_r.Discard_struct();
       v_A.Discard_struct();
       v_B.Discard_struct();
       v_C.Discard_struct();
       v_D.Discard_struct();
       v_E.Discard_struct();
       v_F.Discard_struct();
       v_G.Discard_struct();
       v_H.Discard_struct();
       v_text_sz.Discard_struct();
       v_mouse_p.Discard_struct();
       v_draw_p.Discard_struct();
       v_cr.Discard_struct();
       v_mouse_cur.Discard_struct();
       v_client_pos.Discard_struct();
       v_pbox_r.Discard_struct();
       v_rrr.Discard_struct();
       v_draw_r.Discard_struct();
       v_mouse_pos.Discard_struct();
       v_bounds.Discard_struct();
       // v_pts is emptied rather than discarded, because it was created with new DynAObjHard
       // rather than a St_ New().
       v_pts.Clear();
       v_rect.Discard_struct();
       v_count_p.Discard_struct();
       v_text_p1.Discard_struct();
       v_text_p2.Discard_struct();
       v_bmp_p1.Discard_struct();
       v_bmp_p2.Discard_struct();
       v_inner_r.Discard_struct();
       v_stretch_r.Discard_struct();
       v_ext_r.Discard_struct();
       v_ext_p.Discard_struct();
       v_tri_p1.Discard_struct();
       v_tri_p2.Discard_struct();
       v_tri_p3.Discard_struct();
       v_pent_p1.Discard_struct();
       v_pent_p2.Discard_struct();
       v_pent_p3.Discard_struct();
       v_pent_p4.Discard_struct();
       v_pent_p5.Discard_struct();
       v_hex_p1.Discard_struct();
       v_hex_p2.Discard_struct();
       v_hex_p3.Discard_struct();
       v_hex_p4.Discard_struct();
       v_hex_p5.Discard_struct();
       v_hex_p6.Discard_struct();
       v_date_r.Discard_struct();
       v_date_p.Discard_struct();
       v_count_shadow_p.Discard_struct();
       v_text_p1_b.Discard_struct();
       v_text_p2_b.Discard_struct();
       v_bmp_p1_b.Discard_struct();
       v_bmp_p2_b.Discard_struct();
       v_inner_r_b.Discard_struct();
       v_stretch_r_b.Discard_struct();
       v_ext_r_b.Discard_struct();
       v_ext_p_b.Discard_struct();
       v_tri_p1_b.Discard_struct();
       v_tri_p2_b.Discard_struct();
       v_tri_p3_b.Discard_struct();
       v_pent_p1_b.Discard_struct();
       v_pent_p2_b.Discard_struct();
       v_pent_p3_b.Discard_struct();
       v_pent_p4_b.Discard_struct();
       v_pent_p5_b.Discard_struct();
       v_hex_p1_b.Discard_struct();
       v_hex_p2_b.Discard_struct();
       v_hex_p3_b.Discard_struct();
       v_hex_p4_b.Discard_struct();
       v_hex_p5_b.Discard_struct();
       v_hex_p6_b.Discard_struct();
       v_date_r_b.Discard_struct();
       v_date_p_b.Discard_struct();
       v_count_shadow_p_b.Discard_struct();
       // __temps_crawler is released last, pairing with allocate_list_temps at the start of the
       // method.
       ArrayAny.release_temp_lists(__temps_crawler);
      }
     }
    }
}
