/*
 * Draws the command buttons of a directory view and runs the application tied to a button. The
 * drawing methods paint on the table editor's canvas or on a canvas passed in. Each one saves the
 * canvas colors, units, pen and clip it changes, then restores them in nested finally blocks.
 * M_press_command stores the pressed index, which M_draw_button reads to draw that button sunk. It
 * then repaints the area chosen by M_Right_commands and hands the button's association to
 * M_Run_command, which builds a command line from the selection and placeholders and starts the
 * process in the directory's path. M_draw_hatch advances a frame counter on the main object on
 * every call, so repeated paints move the hatch.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using AL4;
using static AL4.AL4_system;
using static AL4.AL4_object;

namespace EvviTor
{
public partial class Methods_C_Directory : Methods_C_Prototype
{
/// <summary>
/// Draws X_t in X_dr on the editor canvas. The text is centered when its measured width fits.
/// Otherwise the whole string is drawn again on each row, shifted left by one button width and down
/// by one text height, so the slice that overflowed the row above lands inside the button span.
/// Example: button width 100 and text width 250 give rows starting at Left, Left-100 and Left-200,
/// covering text offsets 0-100, 100-200 and 200-250.
/// </summary>
public virtual void
  M_text_in_button (string           X_t,
                    Ref_obj          X_dr)     // St_rect
  { // Draw the text inside the button...
    // canvas starts as the C_Canvas none object and is replaced inside the try, so the finally's
    // Ref_dec_hard always has an object to act on.
    Ref_obj canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
    Ref_obj rect = C_Geometry.St_rect.New();
    long __k = 0L;
    try
      { Object_assign_hard(ref canvas, ((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj);   // f_Canvas: refer to C_Canvas


// If text fits, then draw it centered in button rectangle.
// If text does not fit, then continue it on the next lines.
// The cycle is limited. For extreme cases, the text flows out
// of the button, and the result is not correct, but at least the program doesn't get locked.
Object_assign_hard(ref rect, ((C_Canvas)canvas.Obj).Do.M_Measure(X_t).Obj); rect.Ref_dec_hard();
// Equal widths count as fitting. Both centering offsets are clamped at 0, so a text taller than
// the button starts at its top. Example: X_dr 100x20 at (10,5) and text 60x12 give location
// (30,9).
if (((C_Geometry.St_rect)rect.Obj).f_Width <= ((C_Geometry.St_rect)X_dr.Obj).f_Width)
{ Object_assign_hard(ref rect, C_Geometry.M_Offset_rectangle_or_point(rect,
                   C_Geometry.M_Left(X_dr) + C_Sorting.M_Maximum_of_two_values (0,
                               Safe_div (((C_Geometry.St_rect)X_dr.Obj).f_Width - ((C_Geometry.St_rect)rect.Obj).f_Width, 2 )),
                   C_Geometry.M_Top(X_dr) + C_Sorting.M_Maximum_of_two_values (0,
                      Safe_div (((C_Geometry.St_rect)X_dr.Obj).f_Height - ((C_Geometry.St_rect)rect.Obj).f_Height, 2 ))).Obj); rect.Ref_dec_hard();
  ((C_Canvas)canvas.Obj).Do.M_Text (((C_Geometry.St_rect)rect.Obj).f_Loc, X_t);
}
else
{ 
  
  // Reaching this branch means the text is wider than X_dr. The first row starts at X_dr's
  // top-left corner, while rect keeps the measured width and height, which later serve for M_Right
  // and as the row step.
  Object_assign_hard(ref ((C_Geometry.St_rect)rect.Obj.write).f_Loc, ((Structure_any)((C_Geometry.St_rect)X_dr.Obj).f_Loc.Obj).Clone().Obj);
  ((C_Geometry.St_rect)rect.Obj).f_Loc.Ref_dec_hard();
  
  ((C_Canvas)canvas.Obj).Do.M_Text (((C_Geometry.St_rect)rect.Obj).f_Loc, X_t);
  // The second row is drawn without a check because the branch already proves at least two rows
  // are needed.
  Object_assign_hard(ref ((C_Geometry.St_rect)rect.Obj.write).f_Loc, C_Geometry.M_Offset (((C_Geometry.St_rect)rect.Obj).f_Loc, -((C_Geometry.St_rect)X_dr.Obj).f_Width, ((C_Geometry.St_rect)rect.Obj).f_Height).Obj);
  ((C_Geometry.St_rect)rect.Obj).f_Loc.Ref_dec_hard();
  
  ((C_Canvas)canvas.Obj).Do.M_Text (((C_Geometry.St_rect)rect.Obj).f_Loc, X_t);
  // _w6 becomes 6, so __k runs 1 to 5: at most five further rows, seven in all. Once rect's right
  // edge no longer passes X_dr's right edge, the remaining iterations draw nothing but do not
  // break.
  long _w5 = 1L; long _w6 = 5L; ++_w6;
  for (__k = _w5; __k < _w6; __k++)
  { if (C_Geometry.M_Right(rect) > C_Geometry.M_Right(X_dr))
    { Object_assign_hard(ref ((C_Geometry.St_rect)rect.Obj.write).f_Loc, C_Geometry.M_Offset (((C_Geometry.St_rect)rect.Obj).f_Loc, -((C_Geometry.St_rect)X_dr.Obj).f_Width, ((C_Geometry.St_rect)rect.Obj).f_Height).Obj);
      ((C_Geometry.St_rect)rect.Obj).f_Loc.Ref_dec_hard();
      // A row starting below X_dr's bottom ends the method. The finally still releases canvas and
      // rect.
      if (C_Geometry.M_Top(rect) > C_Geometry.M_Bottom(X_dr)) { return; }
      ((C_Canvas)canvas.Obj).Do.M_Text (((C_Geometry.St_rect)rect.Obj).f_Loc, X_t);
    }
  } // for
} // else
      } // try 
    finally
      { canvas.Ref_dec_hard();
        rect.Discard_struct();
      } // finally 

  }   // M_text_in_button 
/// <summary>
/// Paints button X_b on canvas X_c at its f_Drawn rectangle and returns its far edge plus 2 along
/// the stacking direction: the bottom when X_From_top_to_bottom, otherwise the right. The layers go
/// in order: an optional band in the directory color, the shadow, the face, the outline, and then
/// the text clipped to the button.
/// </summary>
public virtual double
  M_draw_button (Ref_obj  X_c,   // C_Canvas
                 Ref_obj  X_b,   // St_open_with_button
                 string   X_text_b,        // Text in button
                 bool     X_From_top_to_bottom)
// Draws a button, either vertical or horizontal.
  { // Write the command text in the button...


// Starting at 0 makes the final maximum clamp a negative edge to 0.
double x_result = 0;


double x_gap;
// These rectangles are allocated up front and discarded in the outermost finally, which also runs
// after the return inside the try.
Ref_obj line_rect = C_Geometry.St_rect.New();
long press_sign; bool x_pressed; Ref_obj sh_rect = C_Geometry.St_rect.New();/// shadow
Ref_obj norm_rect = C_Geometry.St_rect.New(); /// normal rectangle
Ref_obj pt = C_Geometry.St_point.New();
try
{


// One pixel, converted by M_Pixels, is the distance that both the shadow and the face are shifted
// from f_Drawn.
x_gap = C_AL4_form.M_Pixels (1);

long sav_fore = ((C_Canvas)X_c.Obj).F_Foreground;
try
  { ((C_Canvas)X_c.Obj.write).F_Foreground =
      ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(0xFF000000L);
    long sav_back = ((C_Canvas)X_c.Obj).F_Background;
    try
      { ((C_Canvas)X_c.Obj.write).F_Background =
          ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(0xFFC0C0C0L);
        // The band appears only in the vertical layout. It runs from the button's left edge to the
        // editor's actual width and is the line height plus 2 tall. Its background comes from
        // M_Unique_color of F_Path, and the foreground is set to the same value so the rectangle
        // is drawn in a single color.
        if (X_From_top_to_bottom)
        { // Line in the color of the directory...
          long sav_back1 = ((C_Canvas)X_c.Obj).F_Background;
          try
            { ((C_Canvas)X_c.Obj.write).F_Background =
                ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Unique_color(((C_Directory)THIS.hard_link.Obj).F_Path);
              long sav_fore1 = ((C_Canvas)X_c.Obj).F_Foreground;
              try
                { ((C_Canvas)X_c.Obj.write).F_Foreground = ((C_Canvas)X_c.Obj).F_Background;
                  Object_assign_hard(ref line_rect, C_Geometry.St_rect.New().Obj);
                  Object_assign_hard(ref ((C_Geometry.St_rect)line_rect.Obj.write).f_Loc, ((Structure_any)((C_Geometry.St_rect)((C_Directory.St_open_with_button)X_b.Obj).f_Drawn.Obj).f_Loc.Obj).Clone().Obj);
                  ((C_Geometry.St_rect)line_rect.Obj).f_Loc.Ref_dec_hard();
                  
                  ((C_Geometry.St_rect)line_rect.Obj.write).f_Width = ((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Actual_width() - C_Geometry.M_Left(((C_Directory.St_open_with_button)X_b.Obj).f_Drawn);
                  ((C_Geometry.St_rect)line_rect.Obj.write).f_Height = ((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).F_Line_height + 2;
                  ((C_Canvas)X_c.Obj).Do.M_Rect(line_rect); }
                finally
                  { ((C_Canvas)X_c.Obj.write).F_Foreground = sav_fore1; }
            } // try block 4 
          finally
            { ((C_Canvas)X_c.Obj.write).F_Background = sav_back1; }
              
        } // new block
        // Shadow of button...
        press_sign = 1L; if (((C_Directory)THIS.hard_link.Obj).F_pressing_command == ((C_Directory)THIS.hard_link.Obj).F_Open_commands.Count - 1)
        { press_sign = -1L; }
        // Only the last command index counts as pressed. Then press_sign is -1, which swaps the offsets
        // of the shadow and the face so the button looks sunk.
        x_pressed = press_sign < 0L;
        // The mixed background is not undone here. It stays until the outer finally restores
        // sav_back, so the face and outline drawn after this also use it.
        if (x_pressed)
        {
        ((C_Canvas)X_c.Obj.write).F_Background = C_Canvas.M_Mix(((C_Canvas)X_c.Obj).F_Background, ((C_Canvas)X_c.Obj).F_Foreground);
        };
        long sav_fore2 = ((C_Canvas)X_c.Obj).F_Foreground;
        try
          { ((C_Canvas)X_c.Obj.write).F_Foreground = ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(0xFFFFFFFFL);
            // Example with x_gap 1: unpressed, the shadow is offset (-1,-1) and the face (+1,+1);
            // pressed, press_sign -1 swaps them to (+1,+1) and (-1,-1).
            Object_assign_hard(ref sh_rect, C_Geometry.M_Offset_rect (((C_Directory.St_open_with_button)X_b.Obj).f_Drawn, -x_gap * press_sign, -x_gap * press_sign).Obj); sh_rect.Ref_dec_hard();
            ((C_Canvas)X_c.Obj).Do.M_Rect(sh_rect); }
          finally
            { ((C_Canvas)X_c.Obj.write).F_Foreground = sav_fore2; }
        // The face uses the themed foreground set at the start and the background chosen above.
        Object_assign_hard(ref norm_rect, C_Geometry.M_Offset_rect (((C_Directory.St_open_with_button)X_b.Obj).f_Drawn, x_gap * press_sign, x_gap * press_sign).Obj); norm_rect.Ref_dec_hard();
        ((C_Canvas)X_c.Obj).Do.M_Rect(norm_rect);
        long sav_fore3 = ((C_Canvas)X_c.Obj).F_Foreground;
        // The outline on f_Drawn itself uses a literal color that, unlike the other colors here,
        // is not passed through the theme methods.
        try
          { ((C_Canvas)X_c.Obj.write).F_Foreground =
              0xFFC0C0C0L;
            ((C_Canvas)X_c.Obj).Do.M_Rect(((C_Directory.St_open_with_button)X_b.Obj).f_Drawn); }
          finally
            { ((C_Canvas)X_c.Obj.write).F_Foreground = sav_fore3; }
          
        // Draw text in button...
        // Clip to rectangle...
        Ref_obj sav_clip = C_Geometry.St_rect.NoneObj_St_rect.hard_link; Object_assign_hard(ref sav_clip, ((C_Canvas)X_c.Obj).F_Clip.Obj); try { 
        // Clipping to the button rectangle cuts off text longer than the button. The previous clip
        // is saved just before and put back in the finally.
        Object_assign_hard(ref ((C_Canvas)X_c.Obj.write).F_Clip, ((Structure_any)((C_Directory.St_open_with_button)X_b.Obj).f_Drawn.Obj).Clone().Obj); ((C_Canvas)X_c.Obj).F_Clip.Ref_dec_hard();
        
        // The text starts 5 units right of and 1 unit below the button's top-left corner.
        Object_assign_hard(ref pt, C_Geometry.M_Offset_pt (((C_Geometry.St_rect)((C_Directory.St_open_with_button)X_b.Obj).f_Drawn.Obj).f_Loc, 5, 1).Obj); pt.Ref_dec_hard();
        ((C_Canvas)X_c.Obj).Do.M_Text(pt, X_text_b);
      } finally { Object_assign_hard(ref ((C_Canvas)X_c.Obj.write).F_Clip, sav_clip.Obj); };
        // Example: a vertical button with bottom 40 returns 42; a horizontal one with right edge
        // 120 returns 122.
        if (X_From_top_to_bottom)
        { x_result = C_Sorting.M_Maximum_of_two_values (x_result, C_Geometry.M_Bottom(((C_Directory.St_open_with_button)X_b.Obj).f_Drawn) + 2); }
        else
        { x_result = C_Sorting.M_Maximum_of_two_values (x_result, C_Geometry.M_Right(((C_Directory.St_open_with_button)X_b.Obj).f_Drawn) + 2); }
      } // try 
    finally
      { ((C_Canvas)X_c.Obj.write).F_Background = sav_back; }
        
  } // try 
finally
  { ((C_Canvas)X_c.Obj.write).F_Foreground = sav_fore; }
    
return x_result;
}
finally
  { line_rect.Discard_struct();
    sh_rect.Discard_struct();
    norm_rect.Discard_struct();
    pt.Discard_struct();
  } // finally
  }   // M_draw_button 
public virtual void
  M_draw_hatch (Ref_obj X_dr)   // St_rect
  { // Clip to the clipping rectangle...
    Ref_obj canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
    long x_step = 0L;
    long x_offset = 0L;
    Ref_obj pt1 = C_Geometry.St_point.New();
    Ref_obj pt2 = C_Geometry.St_point.New();
    try
      { Object_assign_hard(ref canvas, ((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj);
        
        long sav_fore = ((C_Canvas)canvas.Obj).F_Foreground;
        try
          { ((C_Canvas)canvas.Obj.write).F_Foreground =
              ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(0xFF00FFFFL);
            byte sav_units = ((C_Canvas)canvas.Obj).F_Units;
            try
              { ((C_Canvas)canvas.Obj.write).F_Units = 1;
                double sav_pen_width = ((C_Canvas)canvas.Obj).F_Pen_width;
                try
                  { ((C_Canvas)canvas.Obj.write).F_Pen_width = 2.0;
                    Ref_obj sav_clip = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
                    Object_assign_hard(ref sav_clip, ((C_Canvas)canvas.Obj).F_Clip.Obj);
                    try {
                    Object_assign_hard(ref ((C_Canvas)canvas.Obj.write).F_Clip, C_Geometry.St_rect.New().Obj);
                    
                    // The clip is X_dr converted by M_Points part by part: location, width and
                    // height. Lines that start outside the area are cut at its edges.
                    Object_assign_hard(ref ((C_Geometry.St_rect)((C_Canvas)canvas.Obj).F_Clip.Obj.write).f_Loc, C_Geometry.M_Pt (C_AL4_form.M_Points (C_Geometry.M_Left(X_dr)), C_AL4_form.M_Points (C_Geometry.M_Top(X_dr))).Obj);
                    ((C_Geometry.St_rect)((C_Canvas)canvas.Obj).F_Clip.Obj).f_Loc.Ref_dec_hard();
                    
                    ((C_Geometry.St_rect)((C_Canvas)canvas.Obj).F_Clip.Obj.write).f_Width = C_AL4_form.M_Points (((C_Geometry.St_rect)X_dr.Obj).f_Width);
                    ((C_Geometry.St_rect)((C_Canvas)canvas.Obj).F_Clip.Obj.write).f_Height = C_AL4_form.M_Points (((C_Geometry.St_rect)X_dr.Obj).f_Height);
                    x_step = 0;
                    // Offsets run from minus the truncated frame counter up to M_Points(Width +
                    // 2*Height) inclusive. The extra span past the width lets the slanted lines
                    // reach both ends of the area.
                    long x_from = -(long)Math.Truncate(((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Frame_process); long x_to = C_AL4_form.M_Points (((C_Geometry.St_rect)X_dr.Obj).f_Width + ((C_Geometry.St_rect)X_dr.Obj).f_Height * 2); ++x_to;
                    for (x_offset = x_from; x_offset < x_to; x_offset++)
                    { ++x_step;
                      // x_step counts every offset from 1, so lines fall at x_from+15, x_from+31
                      // and so on. With F_Frame_process 4, the first line is at offset 11.
                      if (Safe_rest (x_step, 16) == 0)
                      { Object_assign_hard(ref pt1, C_Geometry.M_Pt (C_AL4_form.M_Points (C_Geometry.M_Left(X_dr) - ((C_Geometry.St_rect)X_dr.Obj).f_Height) + x_offset, C_AL4_form.M_Points (C_Geometry.M_Bottom(X_dr))).Obj);
                        
                        pt1.Ref_dec_hard();
                        // pt2 lies on the top edge at Left plus the offset. pt1 on the bottom edge
                        // starts one rect height further left, so each line rises to the right
                        // across the full height.
                        Object_assign_hard(ref pt2, C_Geometry.M_Pt (C_AL4_form.M_Points (C_Geometry.M_Left(X_dr)) + x_offset, C_AL4_form.M_Points (C_Geometry.M_Top(X_dr))).Obj);
                        pt2.Ref_dec_hard();
                        ((C_Canvas)canvas.Obj).Do.M_Line(pt1, pt2); }
                    } // for
      } finally { Object_assign_hard(ref ((C_Canvas)canvas.Obj.write).F_Clip, sav_clip.Obj); };
                  } // try 
                finally
                  { ((C_Canvas)canvas.Obj.write).F_Pen_width = sav_pen_width; }
              } // try 
            finally
              { ((C_Canvas)canvas.Obj.write).F_Units = sav_units;
                
              }
          } // try 
        finally
          { ((C_Canvas)canvas.Obj.write).F_Foreground = sav_fore; }

        // Animate
        ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj.write).F_Frame_process = ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Frame_process + 2;
        // When the counter reaches the height in points, the largest multiple of 8 not above that
        // height is subtracted. Example: a height of 20 points makes the counter go 0, 2, ..., 20
        // and then 20-16 = 4.
        if (((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Frame_process >= C_AL4_form.M_Points (((C_Geometry.St_rect)X_dr.Obj).f_Height))
        { ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj.write).F_Frame_process = ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Frame_process - Safe_div_int (C_AL4_form.M_Points (((C_Geometry.St_rect)X_dr.Obj).f_Height), 8) * 8; }
      } // try 
    finally
      { canvas.Ref_dec_hard();
        pt1.Discard_struct();
        pt2.Discard_struct();
      } // finally 

  }   // M_draw_hatch 
/// <summary>
/// Fills X_dr on the editor canvas with a themed background and pen style 1 only when the process's
/// f_Status is 1. Any other status draws nothing.
/// </summary>
public virtual void
  M_draw_back_process (Ref_obj X_pr,  // St_launch_process
                       Ref_obj X_dr)  // St_rect
  { Ref_obj canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
    try
      { Object_assign_hard(ref canvas, ((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj);
        if (((C_Directory.St_launch_process)X_pr.Obj).f_Status == 1)
        {
          byte sav_style = ((C_Canvas)canvas.Obj).F_Pen_style;
          try
            { ((C_Canvas)canvas.Obj.write).F_Pen_style = 1;
              long sav_back = ((C_Canvas)canvas.Obj).F_Background;
              try
                { ((C_Canvas)canvas.Obj.write).F_Background =
                    ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(0xFFFFFF00L);
                  ((C_Canvas)canvas.Obj).Do.M_Rect(X_dr); }
                finally
                  { ((C_Canvas)canvas.Obj.write).F_Background = sav_back; }
           }
         finally { ((C_Canvas)canvas.Obj.write).F_Pen_style = sav_style; }
        }
      } // try 
    finally
      { canvas.Ref_dec_hard(); } // finally 

  }   // M_draw_back_process 
/// <summary>
/// Sums every column width of the editor and tests it against the visible width less a 20-unit
/// margin. Example: columns of 300 and 200 in a visible width of 540 give 500 &lt; 520, so true.
/// With no columns, the sum is 0 and the result is true whenever the width exceeds 20.
/// </summary>
public virtual bool
  M_Right_commands ()
// If we couldn't add the commands at the right of the edit, we have to put them under the edit.
// Conditions for the command buttons to be at the right: They must not hide file names.
  { bool Result = false;
  double x;
  long ix;
Ref_obj visible_area = C_Geometry.St_rect.New();
try {
x = 0;
long _w61 = 0L; long _w62 = ((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).F_Column.Count - 1; ++_w62;
for (ix = _w61; ix < _w62; ix++)
{ x = x + ((C_Paint_table.St_column)((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).F_Column.get_obj((int)ix).Obj).f_Width; }
    Object_assign_hard(ref visible_area, ((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Visible_area().Obj); visible_area.Ref_dec_hard();
    Result = x < ((C_Geometry.St_rect)visible_area.Obj).f_Width - 20;
    } // try 
  finally
    {
      visible_area.Discard_struct();
    } // finally 
return Result;
  }




// True if this command is already added.
  public virtual bool
  M_already_button_added (Ref_obj X_Cmd)        // St_application_assoc
  { bool Result = false;
    long ix;
    // Compares X_Cmd with each button's association by f_Name, f_App and f_Param, and all three
    // must match. It returns true at the first match and false when F_Open_commands is empty or
    // nothing matches.
    Ref_obj cmd_app_assoc = C_Open_by.St_application_assoc.New();
    try
    {
    long _w63 = 0L; long _w64 = ((C_Directory)THIS.hard_link.Obj).F_Open_commands.Count - 1;
  ++_w64;
    for (ix = _w63; ix < _w64; ix++)
    { Object_assign_hard(ref cmd_app_assoc, ((Structure_any)((C_Directory.St_open_with_button)((C_Directory)THIS.hard_link.Obj).F_Open_commands.get_obj((int)ix).Obj).f_App.Obj).Clone().Obj); cmd_app_assoc.Ref_dec_hard();
      // Result is recomputed for each button, so only the current button decides whether the loop
      // stops.
      Result = ((C_Open_by.St_application_assoc)X_Cmd.Obj).f_Name.Equals(((C_Open_by.St_application_assoc)cmd_app_assoc.Obj).f_Name) && (((C_Open_by.St_application_assoc)X_Cmd.Obj).f_App.Equals(((C_Open_by.St_application_assoc)cmd_app_assoc.Obj).f_App));
      Result = Result && (((C_Open_by.St_application_assoc)X_Cmd.Obj).f_Param.Equals(((C_Open_by.St_application_assoc)cmd_app_assoc.Obj).f_Param));
      if (Result) { return Result; }
    } // for
   return Result;
    }
   finally
    {
      cmd_app_assoc.Discard_struct();
    } // finally 
  }   // M_already_button_added 

/// <summary>
/// Stores X_Index, which M_draw_button compares with the last command index to draw a pressed
/// button. It then invalidates the editor when the commands sit at its right, otherwise the main
/// object's status paintbox, and runs the association of button X_Index.
/// </summary>
public virtual void
  M_press_command(long X_Index )
  { ((C_Directory)THIS.hard_link.Obj.write).F_pressing_command = X_Index; // Force repaint of commands
if (THIS.Do.M_Right_commands())
  {((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all ();}
else
  {((C_Paintbox)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Paint_status.Obj).Do.M_Invalidate_all (); }

THIS.Do.M_Run_command (((C_Directory.St_open_with_button)((C_Directory)THIS.hard_link.Obj).F_Open_commands.get_obj((int)X_Index).Obj).f_App);
  } // M_press_command
  
  /// <summary>
  /// Builds a command line from the selected entries and the association's f_Param, runs f_App with
  /// F_Path as the working directory, and either records the process on the main object for later
  /// or handles run-on-finish at once.
  /// </summary>
  public virtual void
  M_Run_command (Ref_obj X_Assoc)       // -> C_Open_by.St_application_assoc
  {
string parameters, param1;
long ix;
string file_name;
string fn;
string ext;
string datestr;
string timestr;
Ref_obj d = C_Date_time.St_date_time.New();
Ref_obj t = C_Date_time.St_date_time.New();
string save_wd;
Ref_obj o_p = C_Process.NoneObj_C_Process.hard_link;
  // Two control-character markers in f_Run_on_finish select built-in actions: copying the
  // selection to the clipboard, or moving into the selected directory. Both return before any
  // command line is built or the working directory changed.
  try
    { if ("\u0001".Equals(((C_Open_by.St_application_assoc)X_Assoc.Obj).f_Run_on_finish))
      { THIS.Do.M_copy_selected_to_clipboard (false);
         return; // ...and don't go on.
       }
    if ("\u0002".Equals(((C_Open_by.St_application_assoc)X_Assoc.Obj).f_Run_on_finish))
    { THIS.Do.M_move_into_selected_dir();
      return;
     }
    
    // param1 begins with the full path of the first selected entry, F_Selected index 0 into F_Cat.
    // This assumes at least one entry is selected.
    param1 = C_String_functions.M_Trailing_slash (((C_Directory)THIS.hard_link.Obj).F_Path) + ((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)((C_Directory)THIS.hard_link.Obj).F_Selected.get_int(0)); //May have '\'...
    // " ".Length > 0 is always true. Quoting happens only on Windows and only for paths containing
    // a space, so C:\My Docs\a.txt becomes "C:\My Docs\a.txt".
    if ((" ".Length > 0) && (param1.IndexOf(" ") >= 0) && ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Is_windows())
      { param1 = '"'.ToString()[0] + param1 + '"'.ToString()[0]; }
    
    ix = imax (1, 0);
    // Further selected entries are appended after a single space, each quoted by the same rule, so
    // param1 ends up listing the whole selection.
    for (int sel_i = (int)ix; sel_i < ((C_Directory)THIS.hard_link.Obj).F_Selected.Count; ++sel_i)
    { file_name = C_String_functions.M_Trailing_slash (((C_Directory)THIS.hard_link.Obj).F_Path) + ((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)(((C_Directory)THIS.hard_link.Obj).F_Selected.get_int(sel_i))); //May have '\'...
      if ((" ".Length > 0) && (file_name.IndexOf(" ") >= 0) && ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Is_windows())
        { file_name = '"'.ToString()[0] + file_name + '"'.ToString()[0]; }
      
      
      param1 = param1 + " " + file_name;
     } // for
    // The placeholders %p, %s, %f, %e, %d and %t are all replaced before param1 is inserted. A
    // selected name that itself contains something like %d therefore stays literal.
    parameters = ((C_Open_by.St_application_assoc)X_Assoc.Obj).f_Param;
     if ("%p".Length > 0 && parameters.IndexOf("%p") >= 0)
     { if ((" ".Length > 0) && (((C_Directory)THIS.hard_link.Obj).F_Path.IndexOf(" ") >= 0) && ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Is_windows())
          { parameters = C_String_functions.M_Replace_all (parameters, "%p", '"'.ToString()[0] + ((C_Directory)THIS.hard_link.Obj).F_Path + '"'.ToString()[0]); }
        else
        { parameters = C_String_functions.M_Replace_all (parameters, "%p", ((C_Directory)THIS.hard_link.Obj).F_Path);  }
      } // if.
    // %s becomes the file-name part of F_Path with its trailing separator removed, so it names the
    // current directory itself.
    if ("%s".Length > 0 && parameters.IndexOf("%s") >= 0)
     { file_name = C_File_path.M_Extract_file_name (C_String_functions.M_Remove_ending (((C_Directory)THIS.hard_link.Obj).F_Path, C_String_functions.M_Path_sep()));
       parameters = C_String_functions.M_Replace_all (parameters, "%s", file_name);
      } // if
    // %f uses only the first selected entry. A name ending with the path separator loses that
    // separator; any other name has its extension changed to an empty one.
    if ("%f".Length > 0 && parameters.IndexOf("%f") >= 0)
     { if (C_String_functions.M_Ending (((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)((C_Directory)THIS.hard_link.Obj).F_Selected.get_int(0)), C_String_functions.M_Path_sep()))
         {fn = C_String_functions.M_Remove_ending (((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)((C_Directory)THIS.hard_link.Obj).F_Selected.get_int(0)), C_String_functions.M_Path_sep()); }
         else
         {fn = C_File_path.M_Change_ext (((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)((C_Directory)THIS.hard_link.Obj).F_Selected.get_int(0)), ""); }
       parameters = C_String_functions.M_Replace_all (parameters, "%f", fn);
      } // if
    // %e is empty for an entry ending with the path separator; otherwise it is the extension
    // without its leading dot.
    if ("%e".Length > 0 && parameters.IndexOf("%e") >= 0)
     { if (C_String_functions.M_Ending (((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)((C_Directory)THIS.hard_link.Obj).F_Selected.get_int(0)), C_String_functions.M_Path_sep()))
         {ext = ""; }
         else
         {ext = C_String_functions.M_Remove_starting (C_File_path.M_Ext (((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)((C_Directory)THIS.hard_link.Obj).F_Selected.get_int(0))), "."); }
       parameters = C_String_functions.M_Replace_all (parameters, "%e", ext);
      } // if
    if ("%d".Length > 0 && parameters.IndexOf("%d") >= 0)
    { Object_assign_hard(ref d, C_Date_time.M_Now().Obj); d.Ref_dec_hard();
      datestr = C_Date_time.M_S(d);
      // The date is the text of M_S before its first space, with dots turned into dashes.
      datestr = C_String_functions.M_Replace_all (Substring (datestr, 0, datestr.IndexOf(" ") - 1), ".", "-");
      parameters = C_String_functions.M_Replace_all (parameters, "%d", datestr); // Example: 2010-03-10
    } // if
    if ("%t".Length > 0 && parameters.IndexOf("%t") >= 0)
    { Object_assign_hard(ref t, C_Date_time.M_Now().Obj); t.Ref_dec_hard();
      timestr = C_Date_time.M_S(t);
      // The time is the text of M_S after its first space, with colons turned into dashes.
      timestr = C_String_functions.M_Replace_all (Substring (timestr, timestr.IndexOf(" ") + 1, timestr.Length - 1), ":", "-");
      parameters = C_String_functions.M_Replace_all (parameters, "%t", timestr); // Example: 01-02-03
    } // if
    // An empty f_Param becomes param1 alone. Otherwise %1 takes param1, or param1 is appended:
    // f_Param "-r" with C:\x\a.txt selected gives "-r C:\x\a.txt".
    if ("".Equals (parameters))
    { parameters = param1 ; } // just the file selected with no param 1
       else
    {if ("%1".Length > 0 && parameters.IndexOf("%1") >= 0)
      { parameters = C_String_functions.M_Replace (parameters, "%1", param1); }
      else
      { parameters = parameters + " " + param1; } // If the command does not contain %1, put this file name at the end
    } // if
    // The creation time is set only when exactly one entry is selected.
    if (((C_Directory)THIS.hard_link.Obj).F_Selected.Count == 1)
    { THIS.Do.M_set_time_creation (((C_Directory)THIS.hard_link.Obj).F_Selected.get_int(0)); }
    // The working directory is switched to F_Path before the process starts and restored at the
    // end. The two early returns above happen before the switch, so they need no restore.
    save_wd = C_System_functions.M_Get_working_dir();
    C_System_functions.M_Set_working_dir (((C_Directory)THIS.hard_link.Obj).F_Path); // Execute in the proper current dir.
    Object_assign_hard(ref o_p, C_Process.M_Create (((C_Open_by.St_application_assoc)X_Assoc.Obj).f_App, // Keep the process to wait for its end...
                                         parameters, // Use the parameters, not param1...
                                         true).Obj); o_p.Ref_dec_hard();
    // When the command waits and the process is still running, its app, parameters, run-on-finish
    // program and process object are stored on the main object, so run-on-finish is not executed
    // here. Otherwise run-on-finish, if not empty, runs at once.
    if ((!((C_Open_by.St_application_assoc)X_Assoc.Obj).f_Do_not_wait) && (!C_Process.M_Ended (o_p)))
    { Object_assign_hard(ref ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj.write).F_Launched_process, C_Directory.St_launch_process.New().Obj);
      ((C_Directory.St_launch_process)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Launched_process.Obj.write).f_Path = ((C_Open_by.St_application_assoc)X_Assoc.Obj).f_App;
      ((C_Directory.St_launch_process)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Launched_process.Obj.write).f_Param = parameters;
       ((C_Directory.St_launch_process)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Launched_process.Obj.write).f_Run_on_finish = ((C_Open_by.St_application_assoc)X_Assoc.Obj).f_Run_on_finish;
      Object_assign_hard(ref ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj.write).F_Launched_process_obj, o_p.Obj);
      ((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all (); // for the repaint that needs
    }
    else
    { if (((C_Open_by.St_application_assoc)X_Assoc.Obj).f_Do_not_wait)
         { C_System_functions.M_Sleep (100); C_Alien_windows.M_Set_foreground (((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Window_handle());
           // For do-not-wait commands, after a 100 ms sleep the main window is set to the
           // foreground and shown.
           C_Alien_windows.M_Show_window (((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Window_handle(), true, true); }
      // The exe to run after finishing...
      if (!"".Equals (((C_Open_by.St_application_assoc)X_Assoc.Obj).f_Run_on_finish)) { C_System_functions.M_Execute_program (((C_Open_by.St_application_assoc)X_Assoc.Obj).f_Run_on_finish, "", 0); }
    }
    C_System_functions.M_Set_working_dir (save_wd); // Back to where we were
    } // try 
  finally
    { d.Discard_struct();
      t.Discard_struct();
      o_p.Ref_dec_hard();
    } // finally 

  } // M_Run_command 



/// <summary>
/// M_Show_hidden and M_Show_system only read the matching flags from the main object.
/// </summary>
public virtual bool
  M_Show_hidden ()
  { bool Result = false;
            Result= ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Show_hidden ;
            return Result; }   // M_Show_hidden ...

public virtual bool
  M_Show_system()
  { bool Result = false;
            Result = ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Show_system;
            return Result;
  }   // M_Show_system ...
/// <summary>
/// The sort order is read from the directory's own F_Order_by, not from the main object.
/// </summary>
public virtual byte
  M_Sort_order ()
  { byte Result = 0;
            Result = ((C_Directory)THIS.hard_link.Obj).F_Order_by;
            return Result; }   // M_Sort_order ...




}
}
