/*
 * Wraps a canvas object with drawing operations. Settings such as font, colors, pen width, pen
 * style and units live in the C_Canvas fields, and most methods pass the canvas's hard link to
 * C_AL4_drawing, which does the painting. CONSTRUCT picks one backing handle from a printer
 * handle, a bitmap or a control, and DESTRUCT releases it and drops the references. M_Erase and
 * M_Rect_id change canvas or font settings for a while: they save each value first and restore it
 * in nested finally blocks, so the settings come back even if painting throws. Temporary rect and
 * point structures are created at the start and discarded in finally.
 */
using System;
using System.Linq;

namespace EvviTor
{
using AL4;

public class Methods_C_Canvas: Methods_AL4_object 
   {
   /// <summary>
   /// Falls back to the shared none canvas when no instance is attached, so a detached methods
   /// object never casts null.
   /// </summary>
   public C_Canvas THIS
     {
     get 
        {
         if ( This_obj == null )
         {
             return C_Canvas.NoneObj_C_Canvas;
         }
         return (C_Canvas) (This_obj);
        }
     }
   public Methods_C_Canvas(C_Canvas obj_this) {This_obj = obj_this;}
   /// <summary>
   /// Leaves This_obj unset, so THIS yields the none canvas until an instance is assigned.
   /// </summary>
   public Methods_C_Canvas() {}
 
   /// <summary>
   /// A none font is ignored and the current font stays. Any other font replaces the field through
   /// the write view, which takes a hard reference to the font's object.
   /// </summary>
   public virtual void M_Set_font(Ref_obj X_F)
   {
    if ( !AL4_system.Is_none(X_F) )
    {
       AL4_object.Object_assign_hard(ref ((C_Canvas) (THIS.hard_link.Obj.write)).F_Font,X_F.Obj);
    }
   }
   
   /// <summary>
   /// Returns a new rect sized for the string in the canvas font. An empty string returns the
   /// fresh, unfilled rect at once, without refreshing the font handle.
   /// </summary>
   public virtual Ref_obj M_Measure(string X_S)
   {
    Ref_obj result = C_Geometry.St_rect.New();
    if ( "".Equals(X_S) )
    {
     return result;
    }
    ((C_Font) (((C_Canvas) (THIS.hard_link.Obj)).F_Font.Obj)).Do.M_Update_handle();
    // The font handle is refreshed first so the measurement uses the current face and size. The
    // drawing layer's rect then replaces the placeholder.
    AL4_object.Object_assign_hard(ref result,C_AL4_drawing.M_String_measure(THIS.hard_link,X_S).Obj);
    // Releases the extra hard count taken by the assignment. This code pairs Object_assign_hard
    // with Ref_dec_hard in the same way wherever it stores a freshly created object.
    result.Ref_dec_hard();
    return result;
   }

   /// <summary>
   /// Sets default colors, pen width 1.0 and a size 10 font, then creates the native handle. A
   /// nonzero printer handle wins over a bitmap, and the control is used when neither is set, so
   /// those fields must be filled before CONSTRUCT runs.
   /// </summary>
   public override void CONSTRUCT()
   {
    base.CONSTRUCT();
    ((C_Canvas) (THIS.hard_link.Obj.write)).F_Foreground = 4278190080L;
    ((C_Canvas) (THIS.hard_link.Obj.write)).F_Background = 4294967295L;
    ((C_Canvas) (THIS.hard_link.Obj.write)).F_Pen_width = 1.0;
    AL4_object.Object_assign_hard(ref ((C_Canvas) (THIS.hard_link.Obj.write)).F_Font,C_Font.M_New_font("Arial",10.0).Obj);
    ((C_Canvas) (THIS.hard_link.Obj)).F_Font.Ref_dec_hard();
    if ( ((C_Canvas) (THIS.hard_link.Obj)).F_Printer_handle != 0L )
    {
     ((C_Canvas) (THIS.hard_link.Obj.write)).F_Handle = C_AL4_drawing.M_Create_printer_canvas(THIS.hard_link,((C_Canvas) (THIS.hard_link.Obj)).F_Printer_handle);
    }
    else if ( !AL4_system.Is_none(((C_Canvas) (THIS.hard_link.Obj)).F_Bitmap_) )
    {
     ((C_Canvas) (THIS.hard_link.Obj.write)).F_Handle = C_AL4_drawing.M_Create_bitmap_canvas(THIS.hard_link,((C_Canvas) (THIS.hard_link.Obj)).F_Bitmap_);
    }
    else
    {
     ((C_Canvas) (THIS.hard_link.Obj.write)).F_Handle = C_AL4_drawing.M_Create_control_canvas(THIS.hard_link,((C_Canvas) (THIS.hard_link.Obj)).F_Control_);
     }
   }

   /// <summary>
   /// The handle is destroyed inside try. If that call throws, the finally block still clears the
   /// links, discards the clip, releases the font and runs base.DESTRUCT.
   /// </summary>
   public override void DESTRUCT()
   {
    try
    {
     C_AL4_drawing.M_Destroy_canvas(((C_Canvas) (THIS.hard_link.Obj)).F_Handle);
    }
    finally
    {
     // Bitmap and control are reset with weak assignments. The font, which CONSTRUCT assigned
     // hard, is reset with a hard one below.
     AL4_object.Object_assign_weak(ref THIS.F_Bitmap_,C_Bitmap.NoneObj_C_Bitmap);
     AL4_object.Object_assign_weak(ref THIS.F_Control_,C_Control.NoneObj_C_Control);
     THIS.F_Clip.Discard_struct();
     AL4_object.Object_assign_hard(ref THIS.F_Font,C_Font.NoneObj_C_Font);
     base.DESTRUCT();
    }
   }
   
   /// <summary>
   /// Paints with the background color by setting the foreground to the background and restoring
   /// the saved foreground in finally. With a control, the area is the paintbox's invalid rect in
   /// units 0. Without one, it is the whole bitmap from the origin in units 1.
   /// </summary>
   public virtual void M_Erase()
   {
    Ref_obj r1 = C_Geometry.St_rect.New();
    Ref_obj r2 = C_Geometry.St_rect.New();
    try
    {
     long tmp4;
     tmp4 = ((C_Canvas) (THIS.hard_link.Obj)).F_Foreground;
     try
     {
      ((C_Canvas) (THIS.hard_link.Obj.write)).F_Foreground = ((C_Canvas) (THIS.hard_link.Obj)).F_Background;
      if ( !AL4_system.Is_none(((C_Canvas) (THIS.hard_link.Obj)).F_Control_) )
      {
       // As_obj gets the paintbox view of the control, with the none paintbox's link passed as the
       // fallback.
       AL4_object.Object_assign_hard(ref r1,((C_Paintbox) (AL4_system.As_obj(((C_Canvas) (THIS.hard_link.Obj)).F_Control_,C_Paintbox.NoneObj_C_Paintbox.hard_link).Obj)).Do.M_Invalid_rect().Obj);
       r1.Ref_dec_hard();
       byte tmp20;
       tmp20 = ((C_Canvas) (THIS.hard_link.Obj)).F_Units;
       try
       {
        ((C_Canvas) (THIS.hard_link.Obj.write)).F_Units = 0;
        AL4_object.Object_assign_hard(ref r2,C_Geometry.St_rect.New().Obj);
        // The location is cloned, so r2 does not share its point with the paintbox's rect.
        AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) (r2.Obj.write)).f_Loc,((Structure_any) (((C_Geometry.St_rect) (r1.Obj)).f_Loc.Obj)).Clone().Obj);
        ((C_Geometry.St_rect) (r2.Obj)).f_Loc.Ref_dec_hard();
        ((C_Geometry.St_rect) (r2.Obj.write)).f_Width = ((C_Geometry.St_rect) (r1.Obj)).f_Width;
        ((C_Geometry.St_rect) (r2.Obj.write)).f_Height = ((C_Geometry.St_rect) (r1.Obj)).f_Height;
        // An empty or inverted invalid rect leaves nothing to erase. This return still runs the
        // finally blocks that restore units and foreground.
        if ( ((C_Geometry.St_rect) (r2.Obj)).f_Width <= 0.0 || ((C_Geometry.St_rect) (r2.Obj)).f_Height <= 0.0 )
        {
         return ;
        }
        C_AL4_drawing.M_Erase_rect(THIS.hard_link,r2);
       }
       finally
       {
        ((C_Canvas) (THIS.hard_link.Obj.write)).F_Units = tmp20;
        }
       }
      else
      {
       byte tmp28;
       tmp28 = ((C_Canvas) (THIS.hard_link.Obj)).F_Units;
       try
       {
        ((C_Canvas) (THIS.hard_link.Obj.write)).F_Units = 1;
        AL4_object.Object_assign_hard(ref r2,C_Geometry.St_rect.New().Obj);
        AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) (r2.Obj.write)).f_Loc,C_Geometry.M_Pt(0.0,0.0).Obj);
        ((C_Geometry.St_rect) (r2.Obj)).f_Loc.Ref_dec_hard();
        ((C_Geometry.St_rect) (r2.Obj.write)).f_Width = ((C_Bitmap) (((C_Canvas) (THIS.hard_link.Obj)).F_Bitmap_.Obj)).F_Width + 1;
        ((C_Geometry.St_rect) (r2.Obj.write)).f_Height = ((C_Bitmap) (((C_Canvas) (THIS.hard_link.Obj)).F_Bitmap_.Obj)).F_Height + 1;
        // One was added to each bitmap dimension, so the 1.0 limit rejects any bitmap whose width
        // or height is 0 or less. For example, a 0x50 bitmap gives 1x51 and returns without
        // erasing.
        if ( ((C_Geometry.St_rect) (r2.Obj)).f_Width <= 1.0 || ((C_Geometry.St_rect) (r2.Obj)).f_Height <= 1.0 )
        {
         return ;
        }
        C_AL4_drawing.M_Erase_rect(THIS.hard_link,r2);
       }
       finally
       {
        ((C_Canvas) (THIS.hard_link.Obj.write)).F_Units = tmp28;
        }
       }
     }
     finally
     {
      ((C_Canvas) (THIS.hard_link.Obj.write)).F_Foreground = tmp4;
      }
     }
    finally
    {
     // Both temporaries are discarded on every path, including the early returns.
     r1.Discard_struct();
     r2.Discard_struct();
     }
   }
   
   public virtual void M_Rect(Ref_obj X_R)
   {
    C_AL4_drawing.M_Paint_rect(THIS.hard_link,X_R);
   }
   
   /// <summary>
   /// Repeats the label text inside X_R, going diagonally from the bottom-right corner toward the
   /// top-left. Each step is the label's measured size, drawn in a small fixed font and one of two
   /// colors chosen by background darkness. Pen style, foreground, font face and font size are each
   /// saved and restored in nested finally blocks.
   /// </summary>
   public virtual void M_Rect_id(Ref_obj X_R,string X_Id)
   {
       Ref_obj r1 = C_Geometry.St_rect.New();
       Ref_obj r2 = C_Geometry.St_point.New();
       var I = 0L;
       try
       {
           byte tmp31;
           tmp31 = ((C_Canvas) (THIS.hard_link.Obj)).F_Pen_style;
           try
           {
               ((C_Canvas) (THIS.hard_link.Obj.write)).F_Pen_style = 0;
               long tmp36;
               tmp36 = ((C_Canvas) (THIS.hard_link.Obj)).F_Foreground;
               try
               {
                   string tmp45;
                   tmp45 = ((C_Font) (((C_Canvas) (THIS.hard_link.Obj)).F_Font.Obj)).F_Face;
                   try
                   {
                       ((C_Font) (((C_Canvas) (THIS.hard_link.Obj)).F_Font.Obj.write)).F_Face =
                           "Arial";
                       double tmp59;
                       tmp59 = ((C_Font) (((C_Canvas) (THIS.hard_link.Obj)).F_Font.Obj))
                           .F_Size;
                       try
                       {
                           ((C_Font) (((C_Canvas) (THIS.hard_link.Obj)).F_Font.Obj.write)).F_Size =
                               7.0;
                           // Measured after the font is switched, so each step matches the size of
                           // the drawn text.
                           AL4_object.Object_assign_hard(ref r1, THIS.Do.M_Measure(X_Id).Obj);
                           r1.Ref_dec_hard();
                           if ( C_Paintbox.M_Is_dark(((C_Canvas) (THIS.hard_link.Obj)).F_Background) )
                           {
                               ((C_Canvas) (THIS.hard_link.Obj.write)).F_Foreground = 4294967040L;
                           }
                           else
                           {
                               ((C_Canvas) (THIS.hard_link.Obj.write)).F_Foreground = 4286578688L;
                               }
                           AL4_object.Object_assign_hard(ref r2,
                               C_Geometry.M_Pt(
                                   C_Geometry.M_Right(X_R),
                                   C_Geometry.M_Bottom(X_R)).Obj);
                           r2.Ref_dec_hard();
                           var pstep86 = 0L;
                           // The truncated width plus one caps the number of labels. A rect 30.7
                           // wide allows at most 31, though the break below usually ends the loop
                           // first.
                           var pstep88 = ((long) Math.Truncate(((C_Geometry.St_rect) (X_R.Obj)).f_Width));
                           pstep88++;
                           I = pstep86;
                           while ( I < pstep88 )
                           {
                               // Moves left and up by the label's measured width and height, so
                               // the first label is already one label size in from the
                               // bottom-right corner.
                               AL4_object.Object_assign_hard(ref r2, C_Geometry.M_Pt(
                                   ((C_Geometry.St_point) (r2.Obj)).f_X - ((C_Geometry.St_rect) (r1.Obj))
                                       .f_Width,
                                   ((C_Geometry.St_point) (r2.Obj)).f_Y - ((C_Geometry.St_rect) (r1.Obj))
                                       .f_Height).Obj);
                               r2.Ref_dec_hard();
                               // The first label (I = 0) is always drawn. Each later one stops the
                               // loop once it passes the left or top edge. For a 50x50 rect at the
                               // origin and a 20x10 label, (30,40) and (10,30) are drawn, and
                               // (-10,20) breaks.
                               if ( I > 0L && (((C_Geometry.St_point) (r2.Obj)).f_X < C_Geometry.M_Left(X_R) ||
                                               ((C_Geometry.St_point) (r2.Obj)).f_Y < C_Geometry.M_Top(X_R)) )
                               {
                                   break;
                               }
                               // M_Text refreshes the font handle, so the temporary face and size
                               // set above apply to this text.
                               THIS.Do.M_Text(r2, X_Id);
                              I++;
                           }
                           }
                       finally
                       {
                           ((C_Font) (((C_Canvas) (THIS.hard_link.Obj)).F_Font.Obj.write)).F_Size =
                               tmp59;
                           }
                       }
                   finally
                   {
                       ((C_Font) (((C_Canvas) (THIS.hard_link.Obj)).F_Font.Obj.write)).F_Face =
                           tmp45;
                       }
                   }
               finally
               {
                   ((C_Canvas) (THIS.hard_link.Obj.write)).F_Foreground = tmp36;
                   }
               }
           finally
           {
               ((C_Canvas) (THIS.hard_link.Obj.write)).F_Pen_style = tmp31;
               }
           }
       finally
       {
           // Runs after all the settings have been restored, on every exit path.
           r1.Discard_struct();
           r2.Discard_struct();
           }
   }
   
   public virtual void M_Line(Ref_obj X_P1,Ref_obj X_P2)
   {
    C_AL4_drawing.M_Paint_line(THIS.hard_link,X_P1,X_P2);
   }
   
   public virtual void M_Ellipse(Ref_obj X_R)
   {
    C_AL4_drawing.M_Paint_ellipse(THIS.hard_link,X_R);
   }
   
   /// <summary>
   /// Packs clones of the rect and angle, plus the sided flag, into one arc structure for the
   /// drawing layer, so the caller's structures are not shared with it.
   /// </summary>
   public virtual void M_Arc(Ref_obj X_R,Ref_obj X_A,bool X_Sided)
   {
       Ref_obj r1 = C_Canvas.St_arc.New();
       try
       {
           AL4_object.Object_assign_hard(ref r1, C_Canvas.St_arc.New().Obj);
           AL4_object.Object_assign_hard(ref ((C_Canvas.St_arc) (r1.Obj.write)).f_R, ((Structure_any) (X_R.Obj)).Clone().Obj);
           ((C_Canvas.St_arc) (r1.Obj)).f_R.Ref_dec_hard();
           AL4_object.Object_assign_hard(ref ((C_Canvas.St_arc) (r1.Obj.write)).f_A, ((Structure_any) (X_A.Obj)).Clone().Obj);
           ((C_Canvas.St_arc) (r1.Obj)).f_A.Ref_dec_hard();
           ((C_Canvas.St_arc) (r1.Obj.write)).f_Sided = X_Sided;
           C_AL4_drawing.M_Paint_arc(THIS.hard_link, r1);
       }
       finally
       {
           r1.Discard_struct();
           }
   }
   
   /// <summary>
   /// Fewer than two points, including an empty array, gives nothing to draw, so the call is
   /// skipped.
   /// </summary>
   public virtual void M_Poly(ArrayObjHard X_P,bool X_Closed)
   {
    if ( X_P.Count <= 1 )
    {
     return ;
    }
    C_AL4_drawing.M_Paint_poly(THIS.hard_link,X_P,X_Closed);
   }
   
   /// <summary>
   /// Empty text returns before the font handle is refreshed. Otherwise the handle is updated so
   /// the painting uses the font's current face and size.
   /// </summary>
   public virtual void M_Text(Ref_obj X_Point,string X_Text)
   {
    if ( "".Equals(X_Text) )
    {
     return ;
    }
    ((C_Font) (((C_Canvas) (THIS.hard_link.Obj)).F_Font.Obj)).Do.M_Update_handle();
    C_AL4_drawing.M_Paint_text(THIS.hard_link,X_Point,X_Text);
   }
   
   public virtual void M_Reset_transform()
   {
    // Transform calls go straight to the drawing layer. M_Offset_pt and M_Offset_neg reach it
    // through M_Offset.
    C_AL4_drawing.M_Canvas_transform_reset(THIS.hard_link);
   }
   
   public virtual void M_Offset(double X_Dx,double X_Dy)
   {
    C_AL4_drawing.M_Canvas_transform_offset(THIS.hard_link,X_Dx,X_Dy);
   }
   
   public virtual void M_Offset_pt(Ref_obj X_P)
   {
    // Calls through Do, so an override of M_Offset also takes effect here.
    THIS.Do.M_Offset(((C_Geometry.St_point) (X_P.Obj)).f_X,((C_Geometry.St_point) (X_P.Obj)).f_Y);
   }
   
   public virtual void M_Offset_neg(Ref_obj X_P)
   {
    // Both components are negated, so this undoes M_Offset_pt of the same point.
    THIS.Do.M_Offset( - ((C_Geometry.St_point) (X_P.Obj)).f_X, - ((C_Geometry.St_point) (X_P.Obj)).f_Y);
   }
   
   public virtual void M_Rotate(double X_Angle)
   {
    C_AL4_drawing.M_Canvas_transform_rotate(THIS.hard_link,X_Angle);
   }
   
   public virtual void M_Scale(double X_X_scale,double X_Y_scale)
   {
    C_AL4_drawing.M_Canvas_transform_scale(THIS.hard_link,X_X_scale,X_Y_scale);
   }
   
   public virtual void M_End_paint()
   {
    C_AL4_drawing.M_End_paint_of_canvas(THIS.hard_link);
   }
   
   public virtual void M_Copy_rect(Ref_obj X_Dest,Ref_obj X_From,Ref_obj X_Source)
   {
    C_AL4_drawing.M_Canvas_copy_rect(THIS.hard_link,X_Dest,X_From,X_Source);
   }
   }
} // End of namespace
