/*
 * Handles mouse-wheel, scroll, mouse-move and keyboard events for a file listing. The listing's
 * state lives on THIS.hard_link.Obj and is changed through its .write view; F_Filtered holds the
 * visible rows in order, and F_Selected holds chosen items, which are values of F_Filtered rather
 * than row positions. The overridden entry points share a guard on AL4_system.Recursion_counter:
 * they refuse to start past Max_recursion_deep, add one while running and remove it in finally.
 * M_Mouse_move records the pointer and then calls M_mouse_move1. M_mouse_move1 tries preview
 * forwarding, hover tracking, drag selection and column resizing in that order, and the first
 * branch that applies returns.
 */
using AL4;

using static AL4.AL4_object;

namespace EvviTor
{

public partial class Methods_C_Directory : Methods_C_Prototype
{




/// <summary>
/// When the pointer is over the paint-status area, the wheel scrolls the highest (wheel down) or
/// lowest selected row into view without changing the selection. Otherwise it scrolls the editor by
/// a number of lines scaled from the wheel delta and moves the current line to the new top.
/// </summary>
public
override void M_Mouse_wheel(double X_Wheel)
{
   Ref_obj att = C_Geometry.St_rect.New(), mouse_pos = C_Geometry.St_point.New(); long item = 0, n = 0, yy = 0, inc = 0; double X_Wheel1 = 0;
   // The depth check runs before the try, so an exception thrown here does not touch the counter
   // that the finally block decrements.
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   try
   {
      // The sign is flipped, so a positive X_Wheel1 means wheel down. Negative values pick the
      // first filtered row as fallback and positive values pick the last.
      X_Wheel1 = -X_Wheel * 0.5;
      THIS.hard_link.Obj.write.F_after_wheel = true;
      Object_assign_hard( ref att, THIS.hard_link.Obj.F_Main_.Obj.F_Paint_status.Obj.Do.M_Bounds().Obj );
      att.Ref_dec_hard();
      Object_assign_hard( ref mouse_pos, THIS.hard_link.Obj.F_Main_.Obj.Do.M_Mouse_position().Obj );
      mouse_pos.Ref_dec_hard();
      if ((bool)C_Geometry.M_Contains( att, mouse_pos )) //selection scroll by wheel
      {
         // Seeding with -1 lets M_Max1 take any non-negative item on wheel down; on wheel up the
         // first item replaces the seed, and M_Min1 is used after that.
         item = -1;
         for (n = 0; n < THIS.hard_link.Obj.F_Selected.Count; n++)
         {
            yy = THIS.hard_link.Obj.F_Selected.get_int((int)(n ));
            if (X_Wheel1 > 0 ) //wheel down
               item = C_Sorting.M_Max1( item, yy );
            else if (item < 0)
               item = yy;
            else
               item = C_Sorting.M_Min1( item, yy );
         }
         // With no selection, or a selected extreme that the current filter hides, the first or
         // last filtered row is used. If X_Wheel1 is exactly zero, the last row is used.
         if (item < 0L || THIS.hard_link.Obj.F_Filtered.IndexOf( item ) < 0L)
            if (THIS.hard_link.Obj.F_Filtered.Count > 0)
               if (X_Wheel1 < 0 )
                  item = THIS.hard_link.Obj.F_Filtered.get_int( 0 );
               else
                  item = THIS.hard_link.Obj.F_Filtered.get_int( (int)(THIS.hard_link.Obj.F_Filtered.Count - 1) );
         if (item < 0L)
            return;
         // The row is moved only when it lies outside the visible window [top, top + visible); a
         // row already on screen leaves the view unchanged.
         inc = THIS.hard_link.Obj.F_Filtered.IndexOf( item );
         if (inc < THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line())
         {
            THIS.Do.M_set_top( inc, false );
            THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_current_line(
             AL4_system.Safe_rest( inc, THIS.Do.M_Lines_p() ) );
            THIS.hard_link.Obj.write.F_Want_top = -1;
         }
         else
         if (inc >= THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line() +
                     THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible())
         {
            // This puts the row on the bottom visible line. For example, inc 50 with 25 visible
            // lines gives top 26, which shows rows 26..50.
            THIS.Do.M_set_top( C_Sorting.M_Max1( inc - THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible() + 1,
             0 ), false );
            THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_current_line(
             AL4_system.Safe_rest( inc, THIS.Do.M_Lines_p() ) );
            THIS.hard_link.Obj.write.F_Want_top = -1;
         }
         return;
      } //END wheel scroll for selection

      // For example, X_Wheel 1 gives X_Wheel1 -0.5, so the editor scrolls 6 lines up. X_Wheel -0.1
      // truncates to 0 and is forced to 1, so any non-zero turn moves at least one line; a zero
      // delta moves up one.
      inc = (long)(System.Math.Truncate( X_Wheel1 * 12.0 ) );
      if (inc == 0)
         if ((bool)(X_Wheel1 > 0))
            inc = 1; //wheel down
         else
            inc = -1;
      THIS.hard_link.Obj.F_Main_.Obj.Do.M_Scroll_lines( inc );
      THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_current_line(
       THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line() );
      THIS.Do.M_Adjust();
   }
   catch(AL4.TooDeepRecursionException AL4_E)
   {
      // At the outermost level the error is only reported and the handler returns; nested calls
      // rethrow it so that it unwinds to the top.
      AL4_system.Any_exception( AL4_E );
      if (AL4_system.Recursion_counter > 1)
         throw;
      else
         return;
   }
   finally
   {
      // The structs are released on every exit, including the early returns inside the selection
      // branch.
      AL4_system.Recursion_counter--;
      att.Discard_struct();
      mouse_pos.Discard_struct();
   }
}




/// <summary>
/// Keeps the current line tied to the top line after a scroll, reduced by Safe_rest modulo
/// M_Lines_p. This happens only when this listing's editor is the main window's active editor.
/// </summary>
public
override void M_Scrolled()
{
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   try
   {
      // This is reference identity: another editor instance with equal content does not count.
      if (!ReferenceEquals( THIS.hard_link.Obj.F_Edit_.Obj,
       THIS.hard_link.Obj.F_Main_.Obj.F_Editor.Obj ))
         return;
      THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_current_line( AL4_system.Safe_rest(
       THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line(),
       THIS.Do.M_Lines_p() ) );
   }
   catch(AL4.TooDeepRecursionException AL4_E)
   {
      AL4_system.Any_exception( AL4_E );
      if (AL4_system.Recursion_counter > 1)
         throw;
      else
         return;
   }
   finally
   {
      AL4_system.Recursion_counter--;
   }
}




/// <summary>
/// Stores the time and a clone of the point only when the pointer has moved beyond M_Near tolerance
/// on either axis, so tiny jitter does not refresh F_last_mouse_move_time. The full handling runs
/// on every call either way.
/// </summary>
public
override void M_Mouse_move( Ref_obj X_M )
{
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   try
   {
      if (!C_Mathematics.M_Near( ((C_Geometry.St_point)THIS.hard_link.Obj.F_last_point_mouse.Obj).
       f_X, ((C_Geometry.St_point)X_M.Obj).f_X ) ||
       !C_Mathematics.M_Near( ((C_Geometry.St_point)THIS.hard_link.Obj.F_last_point_mouse.Obj).
       f_Y, ((C_Geometry.St_point)X_M.Obj).f_Y ))
      {
         Object_assign_hard( ref ((C_Directory)THIS.hard_link.Obj.write).F_last_mouse_move_time,
          C_Date_time.M_Now().Obj );
         THIS.hard_link.Obj.F_last_mouse_move_time.Ref_dec_hard();
         Object_assign_hard( ref ((C_Directory)THIS.hard_link.Obj.write).F_last_point_mouse,
          ((Structure_any)X_M.Obj).Clone().Obj );
         THIS.hard_link.Obj.F_last_point_mouse.Ref_dec_hard();
      }
      THIS.Do.M_mouse_move1( X_M );
   }
   catch(AL4.TooDeepRecursionException AL4_E)
   {
      AL4_system.Any_exception( AL4_E );
      if (AL4_system.Recursion_counter > 1)
         throw;
      else
         return;
   }
   finally
   {
      AL4_system.Recursion_counter--;
   }
}




/// <summary>
/// Does the real mouse-move work. It updates the filters panel and works out the row under the
/// pointer. It then forwards to an open preview, tracks the hovered row, extends a drag selection,
/// or picks and drags a column border. Any branch that handles the event returns early.
/// </summary>
public virtual
void M_mouse_move1( Ref_obj X_M )
{
   Ref_obj att = C_Geometry.St_rect.New(), att1 = C_Geometry.St_rect.New(), att2 = C_Geometry.St_rect.New(), mpp = C_Geometry.St_point.New(), att3 = C_Geometry.St_rect.New(), att4 = C_Geometry.St_rect.New();

   double cols_width = 0, yy = 0, posx = 0; long pos = 0, at = 0, l = 0; Ref_obj mpp1 = C_Geometry.St_point.New(), att6 = C_Geometry.St_rect.New(), att7 = C_Geometry.St_rect.New();

   Ref_obj toi = C_Preview.NoneObj_C_Preview.hard_link;

   long n1 = 0, n2 = 0, n = 0; double xxx = 0, xxxx = 0;
   try
   {
      Object_assign_hard( ref att, THIS.hard_link.Obj.F_Main_.Obj.F_Filters_panel.Obj.Do.M_Bounds().Obj );
      att.Ref_dec_hard();
      Object_assign_hard( ref att1, THIS.hard_link.Obj.F_Main_.Obj.F_Filters_panel.Obj.Do.M_Bounds().Obj );
      att1.Ref_dec_hard();
      // F_last_mouse_p is the pointer relative to the filters panel's top-left corner. Both att
      // and att1 hold that panel's bounds.
      Object_assign_hard( ref ((C_Directory)THIS.hard_link.Obj.write).F_last_mouse_p, C_Geometry.M_Offset_pt( X_M,
       -C_Geometry.M_Left( att ), -C_Geometry.M_Top( att1 ) ).Obj );
      THIS.hard_link.Obj.F_last_mouse_p.Ref_dec_hard();

      if (THIS.hard_link.Obj.F_filters_width > THIS.hard_link.Obj.F_Main_.Obj.F_Filters_panel.Obj.Do.M_Width())
         THIS.hard_link.Obj.F_Main_.Obj.F_Filters_panel.Obj.Do.M_Invalidate_all();
      Object_assign_hard( ref att2, THIS.hard_link.Obj.F_Main_.Obj.F_Filters_panel.Obj.Do.M_Bounds().Obj );
      att2.Ref_dec_hard();
      // Filter handling runs first and does not end the method, so the list below still reacts to
      // the same move.
      if ((bool)(THIS.hard_link.Obj.F_down_in_filters || (bool)(C_Geometry.M_Contains( att2, X_M ))))
         THIS.Do.M_filters_mouse_move( X_M );
      Object_assign_hard( ref att3, THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Bounds().Obj );
      att3.Ref_dec_hard();
      Object_assign_hard( ref att4, THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Bounds().Obj );
      att4.Ref_dec_hard();
      Object_assign_hard( ref mpp, C_Geometry.M_Offset_pt( X_M, -C_Geometry.M_Left( att3 ),
       -C_Geometry.M_Top( att4 ) ).Obj );
      mpp.Ref_dec_hard();
      if (THIS.hard_link.Obj.F_Edit_.Obj.F_Show_header)
      {
         // With a header shown, the first line height belongs to the header. For example, with
         // line height 20 and Y 65, yy is 45 and pos is top + 2; Y below 20 makes yy negative, so
         // pos is -1, which means the header.
         yy = ((C_Geometry.St_point)mpp.Obj).f_Y - THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height;
         pos = THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line() + (long)((System.Math.Truncate(
          AL4_system.Safe_div( yy, THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height ) ) ));
         if ((bool)(yy < 0))
            pos = -1;
      }
      else
      {
         pos = THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line() + (long)((System.Math.Truncate(
          AL4_system.Safe_div( ((C_Geometry.St_point)mpp.Obj).f_Y,
          THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height ) ) ));
         yy = ((C_Geometry.St_point)mpp.Obj).f_Y;
      }
      if ((bool)(THIS.hard_link.Obj.F_Compact_view ))
      {
         posx = 0;
         at = THIS.Do.M_Lines_p();
         // In compact view, each column holds M_Lines_p rows, so each column fully left of the
         // pointer adds that many rows. For example, with 30 rows per column, widths 200 and X
         // 450, two columns are passed and pos grows by 60.
         for ( l = 0, n1 = THIS.hard_link.Obj.F_Columns - 1, n2 = n1 + 1; l < n2; l++)
         {
            if ((bool)(((C_Geometry.St_point)mpp.Obj).f_X <
             posx + ((C_Paint_table.St_column)THIS.hard_link.Obj.F_Edit_.Obj.F_Column.get_obj((int)(l )).Obj).f_Width ))
               break;
            else
            {
               posx += ((
                     (C_Paint_table.St_column)THIS.hard_link.Obj.F_Edit_.Obj.F_Column.get_obj(
                     (int)(l )).Obj).
                     f_Width );
               pos = pos + at;
            }
         }
      } //Compact_view

      // From here on, -1 means no valid row: the header or space below the last entry.
      if (pos >= THIS.hard_link.Obj.F_Filtered.Count)
         pos = -1;

      // A single selected entry whose F_Cat string ends with the path separator, while the
      // clipboard holds files other than F_Path, makes the editor repaint on each move.
      if (THIS.hard_link.Obj.F_Selected.Count == 1 && (bool)(C_String_functions.M_Path_sep().Equals( AL4_system.Single_symbol( THIS.hard_link.Obj.F_Cat.get_str((int)(THIS.hard_link.Obj.F_Selected.get_int( 0 ))), THIS.hard_link.Obj.F_Cat.get_str((int)(THIS.hard_link.Obj.F_Selected.get_int( 0 ))).Length - 1 ) )) && (bool)(C_Directory.M_Clipboard_has_files_except( THIS.hard_link.Obj.F_Path )))
      {
         THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
      }

      if (THIS.hard_link.Obj.F_Selected.Count > 0)
      {
         Object_assign_hard( ref att6, THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Bounds().Obj );
         att6.Ref_dec_hard();
         Object_assign_hard( ref att7, THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Bounds().Obj );
         att7.Ref_dec_hard();
         Object_assign_hard( ref mpp1, C_Geometry.M_Offset_pt( X_M, -C_Geometry.M_Left( att6 ),
          -C_Geometry.M_Top( att7 ) ).Obj );
         mpp1.Ref_dec_hard();
         Object_assign_hard( ref toi, THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_preview_in_list(
          C_String_functions.M_Trailing_slash( THIS.hard_link.Obj.F_Path ) +
          THIS.hard_link.Obj.F_Cat.get_str((int)(THIS.hard_link.Obj.F_Selected.get_int((int)(THIS.hard_link.Obj.F_Selected.Count - 1)) ))
          ).Obj );
         toi.Ref_dec_hard();
         // A preview for the last selected entry that contains the pointer (in editor coordinates)
         // takes the event, together with the pressed button, and the list ignores it.
         if (!(bool)AL4_system.Is_none( toi ) && (bool)(C_Geometry.M_Contains( ((C_Preview)toi.Obj).F_Area,
          mpp1 )))
         {
            ((C_Preview)toi.Obj).Do.M_Mouse_move( mpp1, THIS.hard_link.Obj.F_button );
            return;
         }
      }

      cols_width = 0;
      // cols_width is the total width of all columns. Later branches use it to ignore pointer
      // positions to the right of the last column.
      for ( l = 0, n1 = THIS.hard_link.Obj.F_Edit_.Obj.F_Column.Count - 1, n2 = n1 + 1; l < n2; l++)
      {
         cols_width = cols_width + ((
               (C_Paint_table.St_column)THIS.hard_link.Obj.F_Edit_.Obj.F_Column.get_obj(
               (int)(l )).Obj).
               f_Width );
      } //l

      // The press unselected an entry, and the cursor has now moved more than 4 pixels
      // horizontally with the left button still down. This is treated as a drag, so the selection
      // collapses to the row under the cursor. This waits until the cursor is over a row.
      if (THIS.hard_link.Obj.F_just_unselected_by_mouse_down &&
       C_Mathematics.M_abs( ((C_Geometry.St_point)THIS.hard_link.Obj.F_down_pos.Obj).f_X -
       ((C_Geometry.St_point)THIS.hard_link.Obj.F_last_mouse_p.Obj).f_X ) > 4 &&
       THIS.hard_link.Obj.F_down_lmb && pos >= 0L)
      {
         // Clearing the flag first means the collapse happens once per press. After that, the drag
         // branch below only adds rows.
         THIS.hard_link.Obj.write.F_just_unselected_by_mouse_down = false;
         THIS.hard_link.Obj.F_Selected.Clear();
         THIS.hard_link.Obj.write.F_Selected.Add( THIS.hard_link.Obj.F_Filtered.get_int((int)(pos)) );
         if (!THIS.hard_link.Obj.F_Disable_preview)
            THIS.hard_link.Obj.F_Main_.Obj.Do.M_Want_preview(
             C_String_functions.M_Trailing_slash( THIS.hard_link.Obj.F_Path ) +
             THIS.hard_link.Obj.F_Cat.get_str((int)(THIS.hard_link.Obj.F_Selected.get_int(
             THIS.hard_link.Obj.F_Selected.Count-1 )) ),
             THIS.hard_link.Obj.F_last_area_preview, THIS.hard_link.Obj.F_Main_.Obj.F_All_preview );
      }

      // F_last_mouse_line tracks the hovered row so the editor repaints only when that row
      // changes, not on every pixel.
      if (THIS.hard_link.Obj.F_last_mouse_line != pos && ((C_Geometry.St_point)THIS.hard_link.Obj.
       F_last_mouse_p.Obj).f_X <= cols_width)
      {
         THIS.hard_link.Obj.write.F_last_mouse_line = pos;
         if (THIS.hard_link.Obj.F_Compact_view )
         {
            THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
         }
         THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
      }

      // Drag selection applies when the press was not on a column (F_down_col < 0), the left
      // button is held, and the pointer has reached a different valid row inside the columns.
      if (THIS.hard_link.Obj.F_down_col < 0L && THIS.hard_link.Obj.F_down_lmb &&
       pos != THIS.hard_link.Obj.F_last_y && pos >= 0L && pos < THIS.hard_link.Obj.
       F_Filtered.Count && ((C_Geometry.St_point)THIS.hard_link.Obj.F_last_mouse_p.Obj).f_X <= cols_width)
      {
         // The range runs from the previous drag row to the current one, inclusive and in either
         // direction. For example, F_last_y 5 and pos 8 process rows 5, 6, 7 and 8.
         n1 = C_Sorting.M_Min1( pos, THIS.hard_link.Obj.F_last_y );
         n2 = C_Sorting.M_Max1( pos, THIS.hard_link.Obj.F_last_y );
         n2 = n2 + 1;
         for ( n = n1; n < n2; n++)
         {
            // Shift only adds rows, never removes them.
            if ((bool)(((C_Form.St_key_info)THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj).f_Shift))
            {
               if (THIS.hard_link.Obj.F_Selected.IndexOf(
                THIS.hard_link.Obj.F_Filtered.get_int((int)(n )) ) < 0)
                  THIS.Do.M_select_item(
                   THIS.hard_link.Obj.F_Filtered.get_int((int)(n )) );
            }
            else
            if ((bool)(((C_Form.St_key_info)THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj).f_Ctrl))
            {
               // Ctrl inverts each row against F_was_Selected rather than the live selection, so
               // passing over a row twice gives the same result.
               if (THIS.hard_link.Obj.F_was_Selected.IndexOf(
                THIS.hard_link.Obj.F_Filtered.get_int((int)(n )) ) < 0)
                  THIS.Do.M_select_item(
                   THIS.hard_link.Obj.F_Filtered.get_int((int)(n )) );
               else
                  THIS.hard_link.Obj.F_Selected.Remove(
                   THIS.hard_link.Obj.F_Filtered.get_int((int)(n )) );
            }
            else
            if ((bool)(((C_Form.St_key_info)THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj).f_Alt))
            {
               // Alt removes the dragged rows from the selection.
               THIS.hard_link.Obj.F_Selected.Remove(
                THIS.hard_link.Obj.F_Filtered.get_int((int)(n )) );
            }
            else
            if (THIS.hard_link.Obj.F_Selected.IndexOf(
             THIS.hard_link.Obj.F_Filtered.get_int((int)(n )) ) < 0)
            {
               // With no modifier, the first newly reached row drops the old selection if the
               // press had unselected an entry; later rows are only added.
               if ((bool)THIS.hard_link.Obj.F_just_unselected_by_mouse_down)
               {
                  THIS.hard_link.Obj.write.F_just_unselected_by_mouse_down = false;
                  THIS.hard_link.Obj.F_Selected.Clear();
               }
               THIS.Do.M_select_item(
                THIS.hard_link.Obj.F_Filtered.get_int((int)(n )) );
            }
         } //n
         THIS.hard_link.Obj.F_Main_.Obj.Do.M_Refresh_attr();
         // Storing pos means the next move only processes the rows between this row and the new
         // one.
         THIS.hard_link.Obj.write.F_last_y = pos;
         THIS.hard_link.Obj.F_Main_.Obj.F_Timer_invalidate.Obj.Do.M_Set_active(
          true );
         return;
      }

      // Column resizing needs a press on a column (F_down_col >= 0) and a visible header.
      if (THIS.hard_link.Obj.F_down_col < 0L || !THIS.hard_link.Obj.F_Edit_.
       Obj.F_Show_header)
      {
         return;
      }

      // When no border is grabbed yet and the pointer is on the header row, the code looks for a
      // column border within 2 pixels. A hit at a column's left edge (xxxx) belongs to the column
      // before it.
      if ((bool)(THIS.hard_link.Obj.F_resizing_col < 0L && pos < 0L))
      {
         xxx = 0;
         for ( n1 = 0, n2 = THIS.hard_link.Obj.F_Edit_.Obj.F_Column.Count, n = n1; n < n2; n++)
         {
            xxxx = xxx;
            xxx = xxx + (((
                  (C_Paint_table.St_column)THIS.hard_link.Obj.F_Edit_.Obj.F_Column.get_obj(
                  (int)(n )).Obj).
                  f_Width ));
            // For example, with widths 100 and 150, X 101 is within 2 of column 0's right edge
            // (100), so column 0 is chosen and the loop stops.
            if ((bool)(n > 0 && C_Mathematics.M_abs( xxxx -
             ((C_Geometry.St_point)mpp.Obj).f_X ) <= 2))
               THIS.hard_link.Obj.write.F_resizing_col = n - 1;
            else
            if (C_Mathematics.M_abs( xxx - ((C_Geometry.St_point)mpp.Obj).f_X ) <= 2)
               THIS.hard_link.Obj.write.F_resizing_col = n;
            if ((bool)(THIS.hard_link.Obj.F_resizing_col >= 0L))
               break;
         } //n
      } //resizing_col<0

      if ((bool)(THIS.hard_link.Obj.F_resizing_col < 0L))
      {
         return;
      }

      // xxxx ends as the left edge of the column being resized, so the new width is the pointer X
      // minus that edge.
      xxx = 0;
      for ( n1 = 0, n2 = THIS.hard_link.Obj.F_Edit_.Obj.F_Column.Count, n = n1; n < n2; n++)
      {
         xxxx = xxx;
         xxx = xxx + (((
               (C_Paint_table.St_column)THIS.hard_link.Obj.F_Edit_.Obj.F_Column.get_obj(
               (int)(n )).Obj).
               f_Width ));
         if ((bool)(n == THIS.hard_link.Obj.F_resizing_col))
         {
            // The width is kept between 10 and the editor width. For example, left edge 100 with X
            // 95 gives -5, which becomes 10.
            THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_column_width( n,
             C_Sorting.M_Minimum_of_two_values( C_Sorting.M_Maximum_of_two_values(
             ((C_Geometry.St_point)mpp.Obj).f_X - xxxx, 10 ),
             THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Width() ) );
            break;
         }
      } //n
      THIS.Do.M_Adjust();
      THIS.hard_link.Obj.F_Main_.Obj.F_Timer_invalidate.Obj.Do.M_Set_active(
       true );
   }
   catch(System.OutOfMemoryException AL4_E)
   {
      // This method does not raise the counter itself, so the rethrow check uses the caller's
      // depth.
      AL4_system.Any_exception( AL4_E );
      if (AL4_system.Recursion_counter > 1)
         throw;
      else
         return;
   }
   finally
   {
      att.Discard_struct();
      att1.Discard_struct();
      att2.Discard_struct();
      mpp.Discard_struct();
      att3.Discard_struct();
      att4.Discard_struct();
      mpp1.Discard_struct();
      att6.Discard_struct();
      att7.Discard_struct();
      // toi is released here whether it was set from the preview lookup or kept its initial none
      // link.
      toi.Ref_dec_hard();
   }
}




/// <summary>
/// Returns the highest F_Filtered position among the selected items; the first item seeds the
/// result. An empty selection returns 0. For example, selected items at positions 10 and 4 give 10.
/// </summary>
public virtual
long M_index_of_last_selected()
{
   long retval = 0, item = 0, item2 = 0;
   for (int item_t2 =THIS.hard_link.Obj.F_Selected.Count, item_t3 =0; item_t3 <item_t2; item_t3++)
   {
      item = THIS.hard_link.Obj.F_Selected.get_int((int)(item_t3 ));
      item2 = THIS.hard_link.Obj.F_Filtered.IndexOf( item );
      if ((bool)(item_t3 == 0 || item2 > retval))
         retval = item2;
   } //item
   return retval;
}




/// <summary>
/// Returns the lowest F_Filtered position among the selected items. An item the filter hides gives
/// a negative index, which wins the minimum. An empty selection returns 0.
/// </summary>
public virtual
long M_index_of_1st_selected()
{
   long retval = 0, item = 0, item2 = 0;
   for (int item_t5 =THIS.hard_link.Obj.F_Selected.Count, item_t6 =0; item_t6 <item_t5; item_t6++)
   {
      item = THIS.hard_link.Obj.F_Selected.get_int((int)(item_t6 ));
      item2 = THIS.hard_link.Obj.F_Filtered.IndexOf( item );
      if ((bool)(item_t6 == 0 || item2 < retval))
         retval = item2;
   } //item
   return retval;
}




/// <summary>
/// Wraps M_do_Keyboard and returns its result. F_outer_key is set to the key's special code before
/// the handler runs, so the handler can read it.
/// </summary>
public
override bool M_Keyboard( )
{
   bool retval = false;
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   try
   {
      THIS.hard_link.Obj.write.F_outer_ignore_next = false;
      THIS.hard_link.Obj.write.F_outer_key = ((C_Form.St_key_info)THIS.hard_link.Obj.
       F_Main_.Obj.F_Key.Obj).f_Special;

      retval = THIS.Do.M_do_Keyboard();
      // If the handler set F_outer_ignore_next, F_outer_key is reset to 0; otherwise it gets the
      // special code of the key state as it stands after the handler.
      if ((bool)(!THIS.hard_link.Obj.F_outer_ignore_next ))
         THIS.hard_link.Obj.write.F_outer_key = ((C_Form.St_key_info)THIS.hard_link.Obj.
          F_Main_.Obj.F_Key.Obj).f_Special;
      else
         THIS.hard_link.Obj.write.F_outer_key = 0;

      return retval;
   }
   catch(AL4.TooDeepRecursionException AL4_E)
   {
      AL4_system.Any_exception( AL4_E );
      if (AL4_system.Recursion_counter > 1)
         throw;
      else
         return false;
   }
   finally
   {
      AL4_system.Recursion_counter--;
   }
}




}//Methods_C_Directory
}
