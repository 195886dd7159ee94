/*
 * Handles a mouse press in a file-directory panel and provides the helpers that find the first and
 * last selected rows. The press point is converted into a row of the file table, and into a column
 * in compact view. The press then goes to the first handler that accepts it: the filters panel, a
 * header column, an open-with command button, or the preview area of the last selected item.
 * Otherwise it changes F_Selected, or it opens a context menu over the status area. F_Selected
 * holds item ids taken from F_Filtered, which maps row positions to ids. M_find_min_sel and
 * M_find_max_sel map those ids back to row positions for shift-click ranges.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using AL4; using EvviTor;
namespace EvviTor
{
public  partial  class Methods_C_Directory : Methods_C_Prototype
  {
// Мышь нажата в панели
public  override void M_Mouse_down( AL4.Ref_obj /* C_Geometry.St_point */ X_M, byte X_B)
  {
  // The depth check runs before the try, so when it throws, the counter has not been incremented
  // and the finally below does not run to decrement it.
  if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
var V_was_selected_id = default( long);
var V_pt = C_Geometry.St_point.New();
var V_r3 = C_Geometry.St_rect.New();
var V_r = C_Geometry.St_rect.New();
var V_pt3 = C_Geometry.St_point.New();
var V_r3a = C_Geometry.St_rect.New();
var V_r1 = C_Geometry.St_rect.New();
var V_down_y = default( double);
var V_line = default( long);
var V_where_x = default( double);
var V_i = default( long);
var V_j = default( long);
var V_repeated = default( bool);
var V_rc2 = C_Geometry.St_rect.New();
var V_w = default( double);
var V_k = default( long);
var V_right = default( double);
var V_left = default( double);
var V_r3m = C_Geometry.St_rect.New();
// Starts as the none object rather than null, so the Ref_dec_hard in the finally below can run
// even when no preview was looked up.
var V_pv = C_Preview.NoneObj_C_Preview.hard_link /* C_Preview */ ;
var V_from = default( long);
var V_to = default( long);
var V_pos = default( long);
var V_v1 = C_Geometry.St_point.New();
var V_a3 = C_Geometry.St_rect.New();
var V_a4 = C_Geometry.St_rect.New();
var V_status_left_box = C_Geometry.St_rect.New();
var V_status_top_box = C_Geometry.St_rect.New();
var V_rlclick_box = C_Geometry.St_rect.New();
var V_mouse_now = C_Geometry.St_point.New();
var V_rlclick = C_Geometry.St_rect.New();
var V_mouse = C_Geometry.St_point.New();
// The inner handlers report OutOfMemoryException and TooDeepRecursionException through
// Any_exception and rethrow only when Recursion_counter is above 1, so only the outermost call
// swallows them. The outer finally runs on every exit, including each early return. It decrements
// the counter, discards the local geometry structures and releases the preview reference.
try { try { ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_button = X_B;
    ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_after_wheel = false;
   // маркировка до выделения
    ((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_was_Selected.Clear();
    // Snapshots the selection into F_was_Selected before anything below changes F_Selected, so the
    // state before the press stays readable.
    for (var i_was_Selected = 0; i_was_Selected < ((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Selected.Count; i_was_Selected++) // index per var f_i...
     { V_was_selected_id = ((long)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Selected.get_int((int)(i_was_Selected) /* 0.1 */)) /* 0.2 */;
     ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_was_Selected.Add((long)(V_was_selected_id));
    }
     // for
   //////// панель с файлами /////////////////////////
     AL4.AL4_object.Object_assign_hard(ref V_r3, ((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).Do.M_Bounds().Obj);
     // Every bounds or point fetch in this method follows the same pattern: a hard assignment into
     // the local, then one Ref_dec_hard on it.
     V_r3.Ref_dec_hard();
   //
     AL4.AL4_object.Object_assign_hard(ref V_r, ((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).Do.M_Bounds().Obj);
     V_r.Ref_dec_hard();
   //
     AL4.AL4_object.Object_assign_hard(ref V_pt, C_Geometry.M_Offset(X_M, (-C_Geometry.M_Left(V_r3)),
    (-C_Geometry.M_Top(V_r))).Obj);
     // V_pt is the press point relative to the table's top-left corner, because V_r3 and V_r hold
     // the same table bounds. V_pt keeps this origin for the height tests and the preview hit
     // test.
     V_pt.Ref_dec_hard();
   // фильтры
     AL4.AL4_object.Object_assign_hard(ref V_r3a, ((C_Paintbox)((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */ ).F_Filters_panel.Obj).Do.M_Bounds().Obj);
     V_r3a.Ref_dec_hard();
    // A press inside the filters panel is handed over completely. Clearing F_down_lmb and F_button
    // keeps the table from treating this press as its own.
    if (C_Geometry.M_Contains(V_r3a, X_M))
     { THIS.Do.M_filters_mouse_down(X_M, X_B);
     ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_down_lmb = false;
     ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_button = 0;
     return;}
   //
     AL4.AL4_object.Object_assign_hard(ref V_r1, ((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).Do.M_Bounds().Obj);
     V_r1.Ref_dec_hard();
   //
     AL4.AL4_object.Object_assign_hard(ref V_r3m, ((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).Do.M_Bounds().Obj);
     V_r3m.Ref_dec_hard();
   //
     AL4.AL4_object.Object_assign_hard(ref V_pt3, C_Geometry.M_Offset_pt(X_M, (-C_Geometry.M_Left(V_r1)),
    (-C_Geometry.M_Top(V_r3m))).Obj);
     // V_pt3 uses the same table origin as V_pt, built with M_Offset_pt. It is re-based on the
     // status panel only while the open-with buttons are being hit-tested.
     V_pt3.Ref_dec_hard();
    if (((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).F_Show_header)
     { V_down_y = (((C_Geometry.St_point)V_pt3.Obj).f_Y - ((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).F_Line_height)
    ;
     V_line = (((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).Do.M_Top_line() + (long)Math.Truncate(
    AL4.AL4_system.Safe_div(V_down_y, ((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).F_Line_height)));
    // Math.Truncate rounds toward zero, so a press up to one line above the rows would otherwise
    // still land on row top-line + 0. Setting -1 here keeps header presses off the data rows.
    if (V_down_y < 0)
     V_line = -1;}
    else
     { V_line = (((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).Do.M_Top_line() + (long)Math.Truncate(
    AL4.AL4_system.Safe_div(((C_Geometry.St_point)V_pt3.Obj).f_Y, ((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).F_Line_height)));
     // Without a header, V_down_y is the raw y, and it is negative only when the point is above
     // the table.
     V_down_y = ((C_Geometry.St_point)V_pt3.Obj).f_Y;}
     // if
   // ---- выбор в compact таблице ----------------
    if (((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Compact_view)
     { V_where_x = 0;
     // In compact view, the rows wrap into side-by-side columns. Each whole column left of the
     // press adds V_i rows to the row number.
     V_i = THIS.Do.M_Lines_p();
    // Walks F_Columns column widths until the press x falls inside one. Example: V_i 30, widths of
    // 100 and x 250 pass two columns, so 60 is added to the row. A press right of every column
    // adds F_Columns * V_i, and the check after the loop then usually turns the row into -1.
    for (V_j = 0; V_j < ((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Columns; V_j++)
     { if (((C_Geometry.St_point)V_pt3.Obj).f_X < V_where_x + ((C_Paint_table.St_column)((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).F_Column.get_obj((int)(V_j) /* 0.1 */).Obj/* C_Paint_table.St_column */
    ).f_Width)
     { break;}
    V_where_x = V_where_x + ((C_Paint_table.St_column)((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).F_Column.get_obj((int)(V_j) /* 0.1 */).Obj/* C_Paint_table.St_column */
    ).f_Width;
    // Runs only for columns lying wholly left of the press, because the break happens before it
    // for the column that contains x.
    V_line = V_line + V_i;
     }   // for
    }
     // if
    if (V_line >= ((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Filtered.Count)
     V_line = -1;
     // if
     V_w = 0;
    // V_w is the total width of all table columns. Presses with x at or beyond it fall in the
    // empty space right of the columns. That space is where the open-with buttons sit when
    // M_Right_commands is true.
    for (var i_Column = 0; i_Column < ((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).F_Column.Count; i_Column++) // index per var f_i...
     { V_w = V_w + ((C_Paint_table.St_column)((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).F_Column.get_obj((int)(i_Column) /* 0.1 */
    ).Obj/* C_Paint_table.St_column */ ).f_Width;
     }
     // for
   // сняли с отмеченного со связями на вновь нажатом
     ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_just_unselected_by_mouse_down = false;
    // A plain left click on an item that is already part of a multiple selection removes just that
    // item. The press is then marked as repeated, so the selection logic below leaves F_Selected
    // alone. Any other press calls M_Want_select with an empty string instead.
    if ((X_B == 1 && ((C_Geometry.St_point)V_pt3.Obj).f_X < V_w && (!((C_Form.St_key_info)((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */
    ).F_Key.Obj).f_Ctrl) && (!((C_Form.St_key_info)((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */
    ).F_Key.Obj).f_Shift) && (!((C_Form.St_key_info)((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */
    ).F_Key.Obj).f_Alt) && ((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Selected.Count > 1) && ((C_Directory)THIS.hard_link.Obj/* C_Directory */
    ).F_Selected.IndexOf(((long)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Filtered.get_int((int)(V_line) /* 0.1 */)) /* 0.2 */) >= 0)
     { ((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Selected.Remove((long)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Filtered.get_int((int)(V_line) /* 0.1 */
    ));
     // V_repeated makes the selection block below skip this press entirely.
     V_repeated = true;
     ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_just_unselected_by_mouse_down = true;}
    else
     { THIS.Do.M_Want_select("");}
     // if
   // -----------
     AL4.AL4_object.Object_assign_hard(ref V_rc2, ((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).Do.M_Bounds().Obj);
     V_rc2.Ref_dec_hard();
    // Only a left press inside the table bounds arms F_down_lmb and remembers the row. Every later
    // early exit resets F_down_lmb to false.
    if (X_B == 1 && C_Geometry.M_Contains(V_rc2, X_M))
     { ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_down_lmb = true;
     ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_last_y = V_line;
    }
     // if
     AL4.AL4_object.Object_assign_hard(ref ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_down_pos, ((AL4.Structure_any)(((C_Geometry.St_point)V_pt3.Obj))).Clone().Obj
    );
     ((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_down_pos.Ref_dec_hard();
     ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_down_col = -1;
    // True only for the header strip: above the first row, but not above the table itself.
    if (V_down_y < 0 && ((C_Geometry.St_point)V_pt3.Obj).f_Y >= 0)
     {  // over the header
     V_right = 0;
     ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_down_col = -1;
     // Runs one step past the last column. That extra step covers the space between the last
     // column and M_Actual_width, so a press there gets column index Count.
     for (V_k = 0; V_k < ((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).F_Column.Count + 1; V_k++) // index per var f_i...
     { V_left = V_right;
     // V_left and V_right bound column V_k as a half-open span. Example: widths 100 and 50 with x
     // 120 give spans [0,100) and [100,150), so F_down_col becomes 1.
     V_right = V_right + ((C_Paint_table.St_column)((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).F_Column.get_obj((int)(V_k) /* 0.1 */).Obj/* C_Paint_table.St_column */
    ).f_Width;
     // For the extra step, the right edge becomes the table's actual width, overriding the sum
     // computed above.
     if (V_k >= ((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).F_Column.Count)
     V_right = ((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */ ).Do.M_Actual_width();
    // Takes the first span with V_left <= x < V_right. If no span matches, F_down_col stays -1.
    if (!(((C_Geometry.St_point)V_pt3.Obj).f_X < V_left) && !(((C_Geometry.St_point)V_pt3.Obj).f_X >= V_right))
     { ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_down_col = V_k;
     break;}
     // if
     }
     // for
     V_repeated = true;}
    else if (X_B == 2 && ((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Selected.IndexOf(((long)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Filtered.get_int((int)(V_line) /* 0.1 */)) /* 0.2 */) >= 0)
     {    // stay on selected
     // A right press on a selected item keeps the whole selection, so a following context action
     // applies to all selected items.
     V_repeated = true;}
    else if (((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Open_commands.Count > 0)
     { if (THIS.Do.M_Right_commands() && ((C_Geometry.St_point)V_pt3.Obj).f_X >= V_w && V_w > 0 || (!THIS.Do.M_Right_commands() && ((C_Geometry.St_point)V_pt.Obj).f_Y > ((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */
    ).Do.M_Height()))
     { AL4.Ref_obj /* C_Geometry.St_point */ V_b = C_Geometry.St_point.NoneObj_St_point.hard_link /* C_Geometry.St_point */ ;
    AL4.AL4_object.Object_assign_hard(ref V_b, V_pt3.Obj);
    // The open-with buttons are checked either right of the columns (when M_Right_commands is
    // true) or below the table's height.
    try
      { if (!THIS.Do.M_Right_commands())
     { AL4.AL4_object.Object_assign_hard(ref V_status_left_box, ((C_Paintbox)((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */
    ).F_Paint_status.Obj).Do.M_Bounds().Obj);
     // When the buttons sit below the table, their f_Drawn rectangles are compared in status-panel
     // coordinates. The left and top of the status panel's bounds become the new origin.
     V_status_left_box.Ref_dec_hard();
     AL4.AL4_object.Object_assign_hard(ref V_status_top_box, ((C_Paintbox)((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */
    ).F_Paint_status.Obj).Do.M_Bounds().Obj);
     V_status_top_box.Ref_dec_hard();
     AL4.AL4_object.Object_assign_hard(ref V_pt3, C_Geometry.M_Offset_pt(X_M, (-C_Geometry.M_Left(V_status_left_box)),
    (-C_Geometry.M_Top(V_status_top_box))).Obj);
     V_pt3.Ref_dec_hard();}
     // if
    for (V_k = 0; V_k < ((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Open_commands.Count; V_k++) // index per var f_i...
     { if (C_Geometry.M_Contains(((C_Directory.St_open_with_button)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Open_commands.get_obj((int)(V_k) /* 0.1 */).Obj/* C_Directory.St_open_with_button */
    ).f_Drawn, V_pt3))
     { ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_down_lmb = false;
     ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_button = 0;
     // The first button whose drawn rectangle contains the point is pressed. The finally still
     // restores V_pt3 before the method returns.
     THIS.Do.M_press_command((long)(V_k));
     return;}
     // if
    }
     // for
     } finally { AL4.AL4_object.Object_assign_hard(ref V_pt3, V_b.Obj); }
     }
     // if
    }
     // if
   // ----- ------- ----------
    if (((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Selected.Count > 0)
     { AL4.AL4_object.Object_assign_hard(ref V_pv, ((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */ ).Do.M_Is_preview_in_list(C_String_functions.M_Trailing_slash(((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Path) + ((C_Directory)THIS.hard_link.Obj/* C_Directory */
    ).F_Cat.get_str((int)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Selected.get_int(((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Selected.Count - 1))).Obj);
     // The preview is looked up for the last entry of F_Selected, by joining F_Path, with a
     // trailing slash, and that item's name from F_Cat.
     V_pv.Ref_dec_hard();
    // Only a press inside the preview's F_Area is forwarded, and it uses the table-relative V_pt.
    // Here the method returns without the refresh and timer activation done at its end.
    if ((!AL4_system.Is_none(V_pv) && C_Geometry.M_Contains(((C_Preview)V_pv.Obj).F_Area, V_pt)))
     { ((C_Preview)V_pv.Obj).Do.M_Mouse_down(V_pt, X_B);
     return;}
     // if
    }
     // if
     AL4.AL4_object.Object_assign_hard(ref V_v1, ((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */ ).Do.M_Mouse_position().Obj);
     // V_v1 is the mouse position reported by the main form, not X_M. It is compared with the top
     // of the status click box to keep presses on the status line from changing the selection.
     V_v1.Ref_dec_hard();
     AL4.AL4_object.Object_assign_hard(ref V_a3, ((C_Paint_turtle)((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */
    ).F_Status_rlclick.Obj).Do.M_Bounds().Obj);
     V_a3.Ref_dec_hard();
    // Every case that set V_repeated (multi-selection unselect, header column, right press on a
    // selected item) skips all selection changes.
    if (!V_repeated)
     { if (V_line < 0 || V_line >= ((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Filtered.Count || (V_line == 0 && V_down_y < 0))
     {  // over the header
    // A non-right press on no row, or above the first row, inside the table's height ends here.
    // Right presses, and presses below the table, go on, so they can still reach the context menu.
    if (((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_button != 2 && ((C_Geometry.St_point)V_pt.Obj).f_Y <= ((C_Paint_table)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Edit_.Obj/* Video.I_Edit */
    ).Do.M_Height())
     { ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_down_lmb = false;
     ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_button = 0;
     return;}
     // if
     }
     // if
    if (((C_Form.St_key_info)((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */ ).F_Key.Obj).f_Ctrl && ((C_Geometry.St_point)V_pt3.Obj).f_X <= V_w)
     { if (((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Selected.IndexOf(((long)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Filtered.get_int((int)(V_line) /* 0.1 */)) /* 0.2 */) >= 0)
     ((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Selected.Remove((long)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Filtered.get_int((int)(V_line) /* 0.1 */)
    );
     else
     THIS.Do.M_select_item(((long)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Filtered.get_int((int)(V_line) /* 0.1 */)) /* 0.2 */);
     // if
     }
    else if (((C_Form.St_key_info)((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */ ).F_Key.Obj).f_Shift && ((C_Geometry.St_point)V_pt3.Obj).f_X <= V_w)
     {    // shift selection
     // Shift-click works on row positions. V_from and V_to are the first and last selected rows in
     // F_Filtered order, or -1 when nothing is selected.
     V_from = THIS.Do.M_find_min_sel();
     V_to = THIS.Do.M_find_max_sel();
    // With no selection, V_to = V_line - 1 sends the press into the "under" branch. That branch
    // then selects only the clicked row.
    if (((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Selected.Count == 0)
     { V_from = V_line;
     // Example: V_line 4 gives V_from 4 and V_to 3, and the under loop selects row 4 alone.
     V_to = V_line - 1;}
     // if
    if (V_line < V_from)
     {    // above
     // Selects rows V_line through V_from - 1, extending the selection upward. Example: rows 3..7
     // selected and a click on row 1 selects rows 1 and 2.
     for (V_pos = V_line; V_pos < V_from - 1 + 1; V_pos++) // index per var f_i...
     THIS.Do.M_select_item(((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Filtered.get_int((int)(V_pos) /* 0.1 */));}
    else if (V_line > V_to)
     {    // under
     // Selects rows V_to + 1 through V_line. Example: rows 3..7 selected and a click on row 9
     // selects rows 8 and 9.
     for (V_pos = V_to + 1; V_pos < V_line + 1; V_pos++) // index per var f_i...
     THIS.Do.M_select_item(((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Filtered.get_int((int)(V_pos) /* 0.1 */));}
    else
     {    // between
     // Inside the range, rows after the clicked one are unselected, so the selection ends at the
     // click. Example: rows 3..7 and a click on row 5 leave rows 3..5.
     for (V_pos = V_line + 1; V_pos < V_to + 1; V_pos++) // index per var f_i...
     ((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Selected.Remove((long)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Filtered.get_int((int)(V_pos) /* 0.1 */
    ));}
     // if
     ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj/* Video.I_Video */ ).F_Main_.Obj/* C_Prototype */ ).Do.M_Refresh_attr();}
    else if ((!((C_Form.St_key_info)((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */ ).F_Key.Obj).f_Alt) && ((C_Geometry.St_point)V_v1.Obj).f_Y < C_Geometry.M_Top(V_a3))
     { if (((C_Geometry.St_point)V_pt3.Obj).f_X > V_w && THIS.Do.M_Right_commands())
     { ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_down_lmb = false;
     ((C_Directory)THIS.hard_link.Obj/* C_Directory */ .write).F_button = 0;
     // A plain press right of the columns, when the open-with buttons live there, neither clears
     // nor changes the selection.
     return;}
     // if
    if (!((C_Form.St_key_info)((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */ ).F_Key.Obj).f_Ctrl)
     ((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Selected.Clear();
     // if
    if (V_line < ((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Filtered.Count && ((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Filtered.Count > 0)
     THIS.Do.M_select_item(((long)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Filtered.get_int((int)(V_line) /* 0.1 */)) /* 0.2 */);
     // if
     }
     // if
     }
     // if
   // process click somewhere on message - there may be context menu
     AL4.AL4_object.Object_assign_hard(ref V_a4, ((C_Paintbox)((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */ ).F_Paint_status.Obj).Do.M_Bounds().Obj);
     V_a4.Ref_dec_hard();
     AL4.AL4_object.Object_assign_hard(ref V_rlclick_box, ((C_Paint_turtle)((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */
    ).F_Status_rlclick.Obj).Do.M_Bounds().Obj);
     V_rlclick_box.Ref_dec_hard();
     // V_rlclick_box and V_rlclick hold the same bounds. The menu opens when the press is inside
     // the status panel or that box, or when the current mouse y is at or below the box's top. The
     // button is not checked.
     AL4.AL4_object.Object_assign_hard(ref V_mouse_now, ((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */ ).Do.M_Mouse_position().Obj);
     V_mouse_now.Ref_dec_hard();
     AL4.AL4_object.Object_assign_hard(ref V_rlclick, ((C_Paint_turtle)((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */
    ).F_Status_rlclick.Obj).Do.M_Bounds().Obj);
     V_rlclick.Ref_dec_hard();
    if (C_Geometry.M_Contains(V_a4, X_M) || C_Geometry.M_Contains(V_rlclick_box, X_M) || ((C_Geometry.St_point)V_mouse_now.Obj).f_Y >= C_Geometry.M_Top(V_rlclick))
     { AL4.AL4_object.Object_assign_hard(ref V_mouse, ((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */ ).Do.M_Mouse_position().Obj);
     V_mouse.Ref_dec_hard();
    // A press in the rightmost fifth of the main window shows only the log-messages entry.
    // Example: with width 1000, x above 800 qualifies.
    if (((C_Geometry.St_point)V_mouse.Obj).f_X > ((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */ ).Do.M_Width() * 0.8)
     { ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj/* Video.I_Video */ ).F_Main_.Obj/* C_Prototype */ ).Do.M_Popup_menu1("SHOW_LOG_MESSAGES:" + AL4_system.Localize_str[(int)(25 + EvviTor.C_Directory.First_localize_item_C_Directory)]);
     return;}
     // if
     ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj/* Video.I_Video */ ).F_Main_.Obj/* C_Prototype */ ).Do.M_Popup_menu1(
    "SELALL:" + AL4_system.Localize_str[(int)(26 + EvviTor.C_Directory.First_localize_item_C_Directory)] + "\tCtrl-A\r\n" +
    "SEL_NO:" + AL4_system.Localize_str[(int)(27 + EvviTor.C_Directory.First_localize_item_C_Directory)] + "\tCtrl-N\r\n" +
    "SELINV:" + AL4_system.Localize_str[(int)(28 + EvviTor.C_Directory.First_localize_item_C_Directory)] + "\tCtrl-I\r\n" +
    "-\r\n" +
    "_M" + C_String_functions.M_if(((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Markered.Count == 0, ",disabled") + ":" + AL4_system.Localize_str[(int)(29 + EvviTor.C_Directory.First_localize_item_C_Directory)] + "\r\n" +
    "(\r\n" +
    "SELALLMARKERED" + C_String_functions.M_if(((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Markered.Count == 0, ",disabled") + ":" + AL4_system.Localize_str[(int)(30 + EvviTor.C_Directory.First_localize_item_C_Directory)] + "\r\n" +
    "SEL1MARKERED" + C_String_functions.M_if(THIS.Do.M_Count_markered(1) == 0, ",disabled") + ":" + AL4_system.Localize_str[(int)(31 + EvviTor.C_Directory.First_localize_item_C_Directory)] + "\r\n" +
    "SEL2MARKERED" + C_String_functions.M_if(THIS.Do.M_Count_markered(2) == 0, ",disabled") + ":" + AL4_system.Localize_str[(int)(32 + EvviTor.C_Directory.First_localize_item_C_Directory)] + "\r\n" +
    "SEL3MARKERED" + C_String_functions.M_if(THIS.Do.M_Count_markered(3) == 0, ",disabled") + ":" + AL4_system.Localize_str[(int)(33 + EvviTor.C_Directory.First_localize_item_C_Directory)] + "\r\n" +
    "RESETMARKED" + C_String_functions.M_if(((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Markered.Count == 0, ",disabled") + ":" + AL4_system.Localize_str[(int)(34 + EvviTor.C_Directory.First_localize_item_C_Directory)] + "\r\n" +
    ")\r\n" +
    "-\r\n" +
    "PASTE" + C_String_functions.M_if(!EvviTor.C_Clipboard.M_Clipboard_has_files(), ",disabled") + ":" + AL4_system.Localize_str[(int)(35 + EvviTor.C_Directory.First_localize_item_C_Directory)] + "\t" + AL4_system.Localize_str[(int)(36 + EvviTor.C_Directory.First_localize_item_C_Directory)] + "\r\n" +
    "-\r\n" +
    "CLEARALL:" + AL4_system.Localize_str[(int)(37 + EvviTor.C_Directory.First_localize_item_C_Directory)] + "\r\n" +
    C_String_functions.M_if(THIS.Do.M_drive_removable(), "EJECT:" + AL4_system.Localize_str[(int)(38 + EvviTor.C_Directory.First_localize_item_C_Directory)] + " " + AL4.AL4_system.Substring(((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Path, 0, 1) + "\r\n") +
    "-\r\n" +
    "SKIPTEMP" + C_String_functions.M_if(((C_Color_commander)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Main_.Obj/* C_Prototype */ ).F_Skip_temp, ",checked") + ":" + AL4_system.Localize_str[(int)(39 + EvviTor.C_Directory.First_localize_item_C_Directory)] + "\r\n");
     // Each menu line is an id, optional ",disabled" or ",checked" flags, a colon, a localized
     // label and an optional tab-separated shortcut text. The "(" and ")" lines enclose the marker
     // entries after "_M", and "-" lines separate groups. EJECT is added only for removable
     // drives, labelled with the first character of F_Path. Returning skips the refresh and timer
     // step below.
     return;}
     // if
    ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj/* Video.I_Video */ ).F_Main_.Obj/* C_Prototype */ ).Do.M_Refresh_attr();
    ((C_Timer)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj/* Video.I_Video */ ).F_Main_.Obj/* C_Prototype */ ).F_Timer_invalidate.Obj).Do.M_Set_active(true);}
     catch (OutOfMemoryException _x_42) { AL4_system.Any_exception( _x_42);if (AL4_system.Recursion_counter > 1 ) throw;}
     catch(TooDeepRecursionException _x_42) { AL4_system.Any_exception(_x_42);if (AL4_system.Recursion_counter >1 ) throw;} 
  }finally{AL4_system.Recursion_counter--;V_pt.Discard_struct();V_r3.Discard_struct();V_r.Discard_struct();V_pt3.Discard_struct();V_r3a.Discard_struct();V_r1.Discard_struct();V_rc2.Discard_struct();V_r3m.Discard_struct();V_v1.Discard_struct();V_a3.Discard_struct();V_a4.Discard_struct();V_status_left_box.Discard_struct();V_status_top_box.Discard_struct();V_rlclick_box.Discard_struct();V_mouse_now.Discard_struct();V_rlclick.Discard_struct();V_mouse.Discard_struct();V_pv.Ref_dec_hard();}}
//


 
public  virtual long M_find_min_sel()
  {
  // Returns the position in F_Filtered of the first row whose id is in F_Selected, or -1 when no
  // filtered row is selected. That includes an empty F_Filtered.
  var V_Result = default( long);
var V_i = default( long);
    // Each step searches F_Selected with IndexOf, so the cost grows with rows times selected
    // items. The result is a row position, not an item id.
    for (V_i = 0; V_i < ((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Filtered.Count; V_i++) // index per var f_i...
     { if (((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Selected.IndexOf(((long)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Filtered.get_int((int)(V_i) /* 0.1 */)) /* 0.2 */
    ) >= 0)
     { V_Result = V_i;
     return V_Result;}
     // if
     }
     // for
    V_Result = -1;
   // Reached only when no filtered row is selected. Selected ids that are hidden by the filter are
   // ignored.
   return V_Result;}

 
/// <summary>
/// The mirror of M_find_min_sel. It scans from the last filtered row down and returns the first
/// selected position it meets, or -1.
/// </summary>
public  virtual long M_find_max_sel()
  {
  var V_Result = default( long);
var V_i = default( long);
    // An empty F_Filtered starts the scan at -1, so the loop body never runs and the result is -1.
    for (V_i = ((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Filtered.Count - 1; V_i >= 0; V_i--)
     { if (((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Selected.IndexOf(((long)((C_Directory)THIS.hard_link.Obj/* C_Directory */ ).F_Filtered.get_int((int)(V_i) /* 0.1 */)) /* 0.2 */
    ) >= 0)
     { V_Result = V_i;
     return V_Result;}
     // if
     }
     // for
    V_Result = -1;
   return V_Result;}}}
