/*
 * Tab and pane commands for a form with a tab strip and two table editors: they close the tabs to
 * the left or right of the current one, duplicate the current tab, copy column layouts between the
 * editors, scroll a table and report which toolbar buttons are disabled. Both tab-closing methods
 * record each closed tab's path in F_closed_list, which holds no duplicates and at most ten
 * entries. Several methods point F_Editor at F_Editor_2 for a while so that shared code works on
 * the second pane, then restore it in a finally block. The methods that override a base member
 * bracket their work with the shared Recursion_counter, raising it on entry and lowering it in
 * finally.
 */
using AL4;
using System;
using EvviTor;

namespace EvviTor
{
  public partial class Methods_C_Color_commander : Methods_C_Form_common
  {
    /// <summary>
    /// With a session name, the back color is the session's unique color mixed 70 percent with the
    /// themed X_Mix_color, and the fore color is themed; with no session name, two plain system
    /// colors are used instead.
    /// </summary>
    public virtual void M_Set_colors_by_session(AL4.Ref_obj X_F, long X_Mix_color) {
      if (!"".Equals(((C_Color_commander) THIS.hard_link.Obj).F_Session_name))
      {
        ((C_Form) X_F.Obj).Do.M_Set_colors(THIS.Do.M_Themed_fore(C_Canvas.M_System_color(5)), C_Canvas.M_Mix_percents(THIS.Do.M_Unique_color(((C_Color_commander) THIS.hard_link.Obj).F_Session_name), THIS.Do.M_Themed_back(X_Mix_color), 70L));
      }
      else
        ((C_Form) X_F.Obj).Do.M_Set_colors(C_Canvas.M_System_color(5), C_Canvas.M_System_color(4));
    }
    /// <summary>
    /// Closes every tab before the current one, then selects the tab that was current.
    /// </summary>
    public virtual void M_close_left_tabs()
    {
      // Starts as the current index and is lowered once per deleted tab, so it ends at 0: from
      // current 3, tabs 2, 1 and 0 are deleted and the same tab becomes index 0.
      long current_tab = 0L;
      long index = 0L;
      string path = "";
      try {
        current_tab = ((C_Paint_tabs) ((C_Color_commander) THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current();
        {
          // Walks from the tab just before the current one down to index 0. Deleting from the
          // highest index downward keeps the lower indices still to be visited valid.
          long first = ((C_Paint_tabs) ((C_Color_commander) THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current() - 1L;
          long stop = 0L;
          // stop becomes -1, so index 0 is still processed.
          stop--;
          index = first;
          for (; index > stop; index--)
          {
            // Removing the path before adding it moves an existing entry to the end instead of
            // duplicating it.
            path = ((C_Prototype) AL4.AL4_system.As_obj(((C_Paint_tabs) ((C_Color_commander) THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj((int)(index)), C_Prototype.NoneObj_C_Prototype.hard_link).Obj).F_Path;
            ((C_Color_commander) THIS.hard_link.Obj).F_closed_list.Remove(path);
            ((C_Color_commander) THIS.hard_link.Obj.write).F_closed_list.Add(path);
            // Above ten entries the oldest, at index 0, is dropped.
            if (((C_Color_commander) THIS.hard_link.Obj).F_closed_list.Count > 10)
            {
              ((C_Color_commander) THIS.hard_link.Obj).F_closed_list.Delete(0);
            }
            ((C_Paint_tabs) ((C_Color_commander) THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Delete_tab(index);
            current_tab--;
          }
        }
        // The caption is refreshed only after all deletions, and then the shifted current tab is
        // selected.
        THIS.Do.M_update_caption();
        THIS.Do.M_Select_tab(current_tab);
      }
      catch (OutOfMemoryException ex)
      {
        AL4.AL4_system.Any_exception(ex);
        if (AL4.AL4_system.Recursion_counter > 1)
          throw;
      }
    }
    /// <summary>
    /// Closes every tab after the current one and saves the session afterwards.
    /// </summary>
    public virtual void M_close_right_tabs()
    {
      long next_tab = 0L;
      long index = 0L;
      string path = "";
      try {
        // After each deletion the following tab slides into this slot, so the same index is
        // deleted on every pass.
        next_tab = ((C_Paint_tabs) ((C_Color_commander) THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current() + 1L;
        {
          // first and last only fix the number of passes, Count minus current minus 1: with 5 tabs
          // and current 1 there are three passes, each deleting index 2.
          long first = ((C_Paint_tabs) ((C_Color_commander) THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current() + 1L;
          long last = ((C_Paint_tabs) ((C_Color_commander) THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Count() - 1L;
          long step = 1L;
          index = first;
          for (; index <= last; index += step)
          {
            // The path is read at next_tab, the same slot that is deleted, so both refer to the
            // tab that has just slid into that slot.
            path = ((C_Prototype) AL4.AL4_system.As_obj(((C_Paint_tabs) ((C_Color_commander) THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj((int)(next_tab)), C_Prototype.NoneObj_C_Prototype.hard_link).Obj).F_Path;
            ((C_Color_commander) THIS.hard_link.Obj).F_closed_list.Remove(path);
            ((C_Color_commander) THIS.hard_link.Obj.write).F_closed_list.Add(path);
            // As in M_close_left_tabs, the closed list keeps the ten most recent paths.
            if (((C_Color_commander) THIS.hard_link.Obj).F_closed_list.Count > 10)
            {
              ((C_Color_commander) THIS.hard_link.Obj).F_closed_list.Delete(0);
            }
            ((C_Paint_tabs) ((C_Color_commander) THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Delete_tab(next_tab);
          }
        }
        // Unlike M_close_left_tabs, no tab is selected here; the session is saved instead.
        THIS.Do.M_update_caption();
        THIS.Do.M_save_session();
      }
      catch (OutOfMemoryException ex)
      {
        // Out-of-memory errors are reported, and they are rethrown only when Recursion_counter is
        // above 1.
        AL4.AL4_system.Any_exception(ex);
        if (AL4.AL4_system.Recursion_counter > 1)
          throw;
      }
    }
    /// <summary>
    /// Rebuilds the columns of one editor from the other: F_Editor into F_Editor_2 when X_back is
    /// false, and the reverse when it is true.
    /// </summary>
    public virtual void M_copy_columns_w(bool X_back) {
      AL4.DynAReal widths = new AL4.DynAReal();
      AL4.DynAStr captions = new AL4.DynAStr();
      long index = 0L;
      double saved_width = 0.0;
      double width = 0.0;
      AL4.Ref_obj column = C_Paint_table.St_column.New();
      AL4.Ref_obj back_column = C_Paint_table.St_column.New();
      try {
        // Nothing is done unless the current tab is a directory with a split view in F_Splitted_.
        if (AL4.AL4_system.Is_none(((C_Directory) AL4.AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_)) return;
        if (X_back == false) {
          // Deleting the full index range empties both lists before they are filled.
          widths.Delete_range(0L, 2147483647L);
          captions.Delete_range(0L, 2147483647L);
          {
            // Collects the width and caption of every column of the source editor.
            long last = ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).F_Column.Count - 1L, step = 1L;
            index = 0L;
            for(;index <= last; index += step) {
              widths.Add(((C_Paint_table.St_column) ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).F_Column.get_obj((int)index).Obj).f_Width);
              captions.Add(((C_Paint_table.St_column) ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).F_Column.get_obj((int)index).Obj).f_Caption);
            }
          }
          // When the directory has saved detailed column widths, they replace the source editor's
          // columns. Captions come from F_Save_cap at the same index, so it must be at least as
          // long as F_Save_detailed_col.
          if (((C_Directory) AL4.AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Save_detailed_col.Count > 0) {
            widths.Clear();
            captions.Clear();
            for(int saved_count = ((C_Directory) AL4.AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Save_detailed_col.Count, saved = 0; saved < saved_count; ++ saved) {
              saved_width = ((C_Directory) AL4.AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Save_detailed_col.get_real(saved);
              widths.Add(saved_width);
              captions.Add(((C_Directory) AL4.AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Save_cap.get_str(saved));
            }
          }
          ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor_2.Obj).F_Column.Clear();
          // For each width a fresh column gets its caption and is cloned into the target, so no
          // two added columns share one object. The width is then set on the column just added, at
          // index Count - 1.
          for(int col_count = widths.Count, col = 0; col < col_count; col++) {
            width = widths.get_real(col);
            AL4.AL4_object.Object_assign_hard(ref column, C_Paint_table.St_column.New().Obj);
            ((C_Paint_table.St_column) column.Obj.write).f_Caption = captions.get_str(col);
            ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor_2.Obj.write).F_Column.Add(((AL4.Structure_any)(column.Obj)).Clone());
            ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor_2.Obj).Do.M_Set_column_width(((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor_2.Obj).F_Column.Count - 1, width);
          }
          ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor_2.Obj).Do.M_Invalidate_all();
        }
        else {
          {
            // Mirror of the forward branch, with F_Editor_2 as the source and F_Editor as the
            // target.
            long last = ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor_2.Obj).F_Column.Count - 1L, step = 1L;
            index = 0L;
            for(;index <= last; index += step) {
              widths.Add(((C_Paint_table.St_column) ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor_2.Obj).F_Column.get_obj((int)index).Obj).f_Width);
              captions.Add(((C_Paint_table.St_column) ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor_2.Obj).F_Column.get_obj((int)index).Obj).f_Caption);
            }
          }
          // Saved widths take precedence here as well, so both directions produce the same layout
          // when a saved layout exists.
          if (((C_Directory) AL4.AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Save_detailed_col.Count > 0) {
            widths.Clear();
            captions.Clear();
            for(int saved_count = ((C_Directory) AL4.AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Save_detailed_col.Count, saved = 0; saved < saved_count; ++ saved) {
              saved_width = ((C_Directory) AL4.AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Save_detailed_col.get_real(saved);
              widths.Add(saved_width);
              captions.Add(((C_Directory) AL4.AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Save_cap.get_str(saved));
            }
          }
          ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).F_Column.Clear();
          for(int col_count = widths.Count, col = 0; col < col_count; col++) {
            width = widths.get_real(col);
            AL4.AL4_object.Object_assign_hard(ref back_column, C_Paint_table.St_column.New().Obj);
            ((C_Paint_table.St_column) back_column.Obj.write).f_Caption = captions.get_str(col);
            ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj.write).F_Column.Add(((AL4.Structure_any)(back_column.Obj)).Clone());
            ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).Do.M_Set_column_width(((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).F_Column.Count - 1, width);
          }
          ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).Do.M_Invalidate_all();
        }
      }
      catch (OutOfMemoryException ex)
      {
        AL4.AL4_system.Any_exception(ex);
        if (AL4.AL4_system.Recursion_counter > 1)
          throw;
      }
      finally
      {
        // The temporary lists and column structures are released whether or not an exception
        // occurred.
        widths.Clear();
        captions.Clear();
        column.Discard_struct();
        back_column.Discard_struct();
      }
    }
    /// <summary>
    /// Opens a new tab of the same kind as the current one; when the current tab is neither a
    /// computer nor a directory, nothing happens.
    /// </summary>
    public virtual void M_duplicate_tab()
    {
      AL4.Ref_obj computer = C_Computer.NoneObj_C_Computer.hard_link;
      AL4.Ref_obj directory = C_Directory.NoneObj_C_Directory.hard_link;
      try {
        // A computer tab is duplicated by creating a new computer object, not by copying the
        // current one.
        if (AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Computer.NoneObj_C_Computer.hard_link)) == false) {
          AL4.AL4_object.Object_assign_hard(ref computer, THIS.Do.M_Create_computer().Obj);
          computer.Ref_dec_hard();
          THIS.Do.M_Add_tab(computer);
        }
        else 
        if (AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link)) == false) {
          // A directory tab gets a new directory on the same path, registered in F_All, and takes
          // over the current tab's sort field and sort direction before it is added as a tab.
          AL4.AL4_object.Object_assign_hard(ref directory, C_Directory.M_New_dir(THIS.hard_link, ((C_Prototype) THIS.Do.M_Current_proto().Obj).F_Path).Obj);
          ((C_Color_commander) THIS.hard_link.Obj).F_All.Add(directory);
          directory.Ref_dec_hard();
          ((C_Directory) directory.Obj.write).F_Order_by = ((C_Prototype) THIS.Do.M_Current_proto().Obj).F_Order_by;
          ((C_Directory) directory.Obj.write).F_Descendant = ((C_Prototype) THIS.Do.M_Current_proto().Obj).F_Descendant;
          THIS.Do.M_Add_tab(directory);
        }
      }
      catch (OutOfMemoryException ex)
      {
        AL4.AL4_system.Any_exception(ex);
        if (AL4.AL4_system.Recursion_counter > 1)
          throw;
      }
      finally
      {
        computer.Ref_dec_hard();
        directory.Ref_dec_hard();
      }
    }
    /// <summary>
    /// Placeholder action for commands that only show a message box.
    /// </summary>
    public virtual void M_not_implemented() {
      THIS.Do.M_message("Not yet implemented!!!");
    }
    /// <summary>
    /// Scrolls by X_Count lines in whichever editor the mouse is over: F_Editor_2 if the pointer
    /// lies inside its bounds, otherwise F_Editor.
    /// </summary>
    public virtual void M_Scroll_lines(long X_Count) {
      AL4.Ref_obj bounds = C_Geometry.St_rect.New();
      AL4.Ref_obj mouse = C_Geometry.St_point.New();
      long top_line = 0L;
      try {
        AL4.Ref_obj saved_editor = C_Paint_table.NoneObj_C_Paint_table.hard_link;
        // The original F_Editor is kept here and restored in the inner finally, including on the
        // early return below.
        AL4.AL4_object.Object_assign_hard(ref saved_editor, ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj);
        try {
          AL4.AL4_object.Object_assign_hard(ref bounds, ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor_2.Obj).Do.M_Bounds().Obj);
          bounds.Ref_dec_hard();
          AL4.AL4_object.Object_assign_hard(ref mouse, THIS.Do.M_mouse().Obj);
          mouse.Ref_dec_hard();
          if (C_Geometry.M_Contains(bounds, mouse) == true) {
            AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander) THIS.hard_link.Obj.write).F_Editor, ((C_Color_commander) THIS.hard_link.Obj).F_Editor_2.Obj);
          }
          // The new top line is clamped to at most Lines_count - Lines_visible + 1. With 100
          // lines, 20 visible, top 75 and X_Count 10, the raw 85 becomes 81.
          top_line = ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).Do.M_Top_line() + X_Count;
          if (top_line > ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).F_Lines_count - ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).Do.M_Lines_visible() + 1) {
            top_line = ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).F_Lines_count - ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).Do.M_Lines_visible() + 1;
          }
          // The lower clamp is checked second, so it wins when there are fewer lines than visible
          // rows and the upper limit is negative. For example, 10 lines with 20 visible gives an
          // upper limit of -9, which becomes 0.
          if (top_line < 0) {
            top_line = 0;
          }
          // If clamping leaves the top line unchanged, the table is neither moved nor repainted.
          if (top_line == ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).Do.M_Top_line()) {
            return ;
          }
          ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).Do.M_Set_top_line(top_line);
          ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).Do.M_Invalidate_all();
        }
        finally
        {
          AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander) THIS.hard_link.Obj.write).F_Editor, saved_editor.Obj);
        }
      }
      finally
      {
        bounds.Discard_struct();
        mouse.Discard_struct();
      }
    }
    /// <summary>
    /// Prepares the line and subitem being painted, for the editor that sent the request.
    /// </summary>
    public override void M_Get_info() {
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
      AL4.AL4_system.Recursion_counter++;
      AL4.Ref_obj proto = C_Prototype.NoneObj_C_Prototype.hard_link;
      try {
        // F_Editor is pointed at F_Editor_2 only while the request is served and is restored in
        // finally.
        AL4.Ref_obj saved_editor = C_Paint_table.NoneObj_C_Paint_table.hard_link;
        AL4.AL4_object.Object_assign_hard(ref saved_editor, ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj);
        try {
          AL4.AL4_object.Object_assign_hard(ref proto, THIS.Do.M_Current_proto().Obj);
          proto.Ref_dec_hard();
          // When F_Editor_2 sent the request, the data comes from the current directory's split
          // view, not from the current tab's object.
          if ((object)THIS.Do.M_sender().Obj == (object)(((C_Color_commander) THIS.hard_link.Obj).F_Editor_2.Obj))
          {
            AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander) THIS.hard_link.Obj.write).F_Editor, ((C_Color_commander) THIS.hard_link.Obj).F_Editor_2.Obj);
            AL4.AL4_object.Object_assign_hard(ref proto, ((C_Directory) AL4.AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj);
          }
          // The editor canvas gets a fresh, empty clip rectangle before any line data is fetched.
          AL4.AL4_object.Object_assign_hard(ref ((C_Canvas) ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).F_Canvas.Obj.write).F_Clip, C_Geometry.St_rect.New().Obj);
          // A negative F_Current_subitem means the whole line is needed. If it is still negative
          // after M_Get_line, subitem painting is skipped.
          if (((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).F_Current_subitem < 0L) {
            ((C_Prototype) proto.Obj).Do.M_Get_line();
          }
          if (((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).F_Current_subitem < 0L) return ;
          ((C_Prototype) proto.Obj).Do.M_Before_paint_subitem();
        }
        finally
        {
          AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander) THIS.hard_link.Obj.write).F_Editor, saved_editor.Obj);
        }
      }
      catch (AL4.TooDeepRecursionException ex)
      {
        AL4.AL4_system.Any_exception(ex);
        if (AL4.AL4_system.Recursion_counter > 1)
          throw;
      }
      finally
      {
        AL4.AL4_system.Recursion_counter--;
        proto.Ref_dec_hard();
      }
    }
    /// <summary>
    /// Decides whether the toolbar button that sent the request is disabled. Four aliases are
    /// handled here, and every other alias is passed to the current tab's object.
    /// </summary>
    public override bool M_disabled() {
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
      AL4.AL4_system.Recursion_counter++;
      bool disabled = false;
      try {
        // The alias is first mapped to a small code: LEVEL_UP 0, BACK_TO_LAST 1, HISTORY_BACK 2,
        // HISTORY_FORWARD 3. Any other alias leaves it at -1, which reaches the default case.
        int button = -1;
        string alias = THIS.Do.M_sender_alias();
        {
          if ("BACK_TO_LAST".Equals((alias)))
          {
            button = 1;
          }
          if ("LEVEL_UP".Equals((alias)))
          {
            button = 0;
          }
          if ("HISTORY_BACK".Equals((alias)))
          {
            button = 2;
          }
          if ("HISTORY_FORWARD".Equals((alias)))
          {
            button = 3;
          }
        }
        switch (button)
        {
          case 1:
            // Back-to-last is disabled when there is no previous active object, or when the
            // previous and last active objects are the same.
            disabled = AL4.AL4_system.Is_none(((C_Color_commander) THIS.hard_link.Obj).F_Prev_active) || (object)((C_Color_commander) THIS.hard_link.Obj).F_Last_active.Obj == (object)((C_Color_commander) THIS.hard_link.Obj).F_Prev_active.Obj;
            break;
          case 2:
            disabled = ((C_Prototype) THIS.Do.M_Current_proto().Obj).F_History_back.Count == 0;
            break;
          case 3:
            disabled = ((C_Prototype) THIS.Do.M_Current_proto().Obj).F_History_forw.Count == 0;
            break;
          // LEVEL_UP is never disabled here; disabled stays false.
          case 0:
            break;
          default:
            disabled = ((C_Prototype) THIS.Do.M_Current_proto().Obj).Do.M_Button_disabled(THIS.Do.M_sender_alias());
            break;
        }
        return disabled;
      }
      catch (AL4.TooDeepRecursionException ex)
      {
        AL4.AL4_system.Any_exception(ex);
        if (AL4.AL4_system.Recursion_counter > 1)
          throw;
        // Reached only at the outermost level, where the recursion error is reported and the
        // button is treated as enabled.
        return false;
      }
      finally
      {
        AL4.AL4_system.Recursion_counter--;
      }
    }
    /// <summary>
    /// After the base handling of a change, the history back, history forward and level-up buttons
    /// are repainted.
    /// </summary>
    public override void M_Any_change() {
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
      AL4.AL4_system.Recursion_counter++;
      try {
        base.M_Any_change();
        ((C_Paint_turtle) ((C_Color_commander) THIS.hard_link.Obj).F_History_back.Obj).Do.M_Invalidate_all();
        ((C_Paint_turtle) ((C_Color_commander) THIS.hard_link.Obj).F_History_forward.Obj).Do.M_Invalidate_all();
        ((C_Paint_turtle) ((C_Color_commander) THIS.hard_link.Obj).F_Level_up.Obj).Do.M_Invalidate_all();
      }
      catch (AL4.TooDeepRecursionException ex)
      {
        AL4.AL4_system.Any_exception(ex);
        if (AL4.AL4_system.Recursion_counter > 1)
          throw;
      }
      finally
      {
        AL4.AL4_system.Recursion_counter--;
      }
    }
  }
}
