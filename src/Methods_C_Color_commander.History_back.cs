/*
 * Undoes one navigation step of the current tab. It reads the newest entry of the current view's
 * back history, split on "\r\n" into path, top line, selection, filter, sort name, "desc" flag and
 * column count. It then builds a replacement view: a computer view for "/" or "", or a directory
 * view for an existing folder. The replacement takes the old view's histories minus the consumed
 * entry and gets a forward entry describing the old view. The split second panel is kept in step
 * with the move. The tab, the editor lines and the address bar are updated to match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AL4;
using EvviTor;

namespace EvviTor
{
  public partial class Methods_C_Color_commander : Methods_C_Form_common
  {

    //
    // Summary:
    //     Go back in history.
    public virtual void M_history_back()
    {
      // Holds the fields of the history entry being restored: 0 path, 1 top line, 2 selection, 3
      // filter, 4 sort name, 5 "desc" or not, 6 column count.
      DynAStr temp = new DynAStr();
      // Every Ref_obj local starts as its type's none object rather than null, so the finally
      // block can call Ref_dec_hard on each one whichever branch ran.
      Ref_obj prev_proto = C_Prototype.NoneObj_C_Prototype.hard_link;
      long top_line = 0;
      Ref_obj new_proto = C_Prototype.NoneObj_C_Prototype.hard_link;
      Ref_obj computer = C_Computer.NoneObj_C_Computer.hard_link;
      Ref_obj directory = C_Directory.NoneObj_C_Directory.hard_link;
      bool removed = false;
      Ref_obj proto = C_Prototype.NoneObj_C_Prototype.hard_link;
      string cur_p = "";
      string new_p = "";
      Ref_obj splitted = C_Directory.NoneObj_C_Directory.hard_link;
      string right_path = "";
      double want_height = 0;
      string s_history = "";
      try
      {
        // When the current view, read as a C_Directory, has an audio preview as its last preview,
        // all previews are silenced before the view is replaced; M_Silent_all_except gets the none
        // preview as its argument.
        if (!AL4_system.Is_none(AL4_system.As_obj(((C_Directory)(object)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Last_preview_, C_Preview_audio.NoneObj_C_Preview_audio.hard_link)))
        {
          THIS.Do.M_Silent_all_except(C_Preview.NoneObj_C_Preview.hard_link);
        }
        // Empties the buffer from index 0 up to int.MaxValue before the split fills it.
        temp.Delete_range(0, 2147483647);
        // Reads the entry at index Count - 1, the newest, so the back history is expected to hold
        // at least one entry. That entry is consumed and not copied to the new view.
        C_String_functions.M_Split(temp, ((C_Prototype)(object)THIS.Do.M_Current_proto().Obj).F_History_back.get_str(((C_Prototype)(object)THIS.Do.M_Current_proto().Obj).F_History_back.Count - 1), "\r\n");
        // prev_proto keeps the view being left. It is needed to copy its histories, drop it from
        // F_All and write its state into the forward history. The immediate Ref_dec_hard follows
        // the same take-then-decrement pattern used after M_New_dir and M_Now below; the finally
        // block releases the local's own hold.
        AL4_object.Object_assign_hard(ref prev_proto, THIS.Do.M_Current_proto().Obj);
        prev_proto.Ref_dec_hard();
        // The old view's scroll position is saved for the forward entry. It comes from the editor
        // unless the old view is a directory, in which case its F_Top_line_on_doub is used
        // instead.
        top_line = ((C_Paint_table)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Top_line();
        if (!AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link)))
        {
          top_line = ((C_Directory)(object)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Top_line_on_doub;
        }
        // An empty path or "/" selects the computer view instead of a folder.
        if (AL4_system.ArrayContains(new string[] { "/", "" }, temp.get_str(0)))
        {
          ((C_Prototype)(object)prev_proto.Obj.write).F_No_more = true;
          // The computer object gets weak links to this commander and to the main editor before
          // CONSTRUCT runs, and it is added to F_All, which holds it after the locals are
          // released.
          AL4_object.Object_assign_hard(ref computer, C_Computer.New().Obj);
          AL4_object.Object_assign_weak(ref ((C_Computer)(object)computer.Obj.write).F_Main_, THIS.hard_link.Obj);
          AL4_object.Object_assign_weak(ref ((C_Computer)(object)computer.Obj.write).F_Edit_, ((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor.Obj);
          ((C_Computer)(object)computer.Obj).Do.CONSTRUCT();
          ((C_Color_commander)(object)THIS.hard_link.Obj).F_All.Add(computer);
          // new_proto and directory both point at the computer. The rest of this branch casts
          // directory to C_Directory, which lets both branches run the same history and
          // split-panel steps.
          AL4_object.Object_assign_hard(ref new_proto, computer.Obj);
          AL4_object.Object_assign_hard(ref directory, new_proto.Obj);
          // removed marks that prev_proto is replaced, so it is removed from F_All below.
          removed = true;
          // Clears proto and splitted so values from a previous use cannot leak into the
          // split-panel logic.
          AL4_object.Object_assign_hard(ref proto, C_Prototype.NoneObj_C_Prototype.hard_link.Obj);
          AL4_object.Object_assign_hard(ref splitted, C_Directory.NoneObj_C_Directory.hard_link.Obj);
          // Row height is 24 × F_Scale for the computer view, against 14 × F_Scale for folders.
          // For example, a scale of 1.5 gives 36 here and 21 for a folder. M_Near skips the resize
          // when the height already matches.
          want_height = 24 * ((C_Color_commander)(object)THIS.hard_link.Obj).F_Scale;
          if (!C_Mathematics.M_Near(((C_Paint_table)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor.Obj).F_Line_height, want_height))
          {
            ((C_Paint_table)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Set_line_height(want_height);
          }
          // proto is the data of the currently selected tab, or the none prototype if that data is
          // not a C_Prototype. Its split panel path is the reference for moving the second panel.
          AL4_object.Object_assign_hard(ref proto, AL4_system.As_obj(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj((int)((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current()), C_Prototype.NoneObj_C_Prototype.hard_link).Obj);
          // Copies back entries 0 to Count - 2. With 3 entries, indices 0 and 1 move to the new
          // view, and index 2, the one parsed into temp, is dropped.
          for (int index = 0, count = ((C_Prototype)(object)prev_proto.Obj).F_History_back.Count - 1; index < count; index++)
          {
            s_history = ((C_Prototype)(object)prev_proto.Obj).F_History_back.get_str(index);
            ((C_Directory)(object)directory.Obj.write).F_History_back.Add(s_history);
          }
          // Copies the whole forward history. The old view's own state is appended after it at the
          // end of the branch, so that entry becomes the newest forward step.
          for (int count = ((C_Prototype)(object)prev_proto.Obj).F_History_forw.Count, index = 0; index < count; index++)
          {
            s_history = ((C_Prototype)(object)prev_proto.Obj).F_History_forw.get_str(index);
            ((C_Directory)(object)directory.Obj.write).F_History_forw.Add(s_history);
          }
          if (removed)
          {
            ((C_Color_commander)(object)THIS.hard_link.Obj).F_All.Remove(prev_proto);
          }
          // Runs only when the tab's view has a split second panel and the new view is a
          // C_Directory.
          if (!AL4_system.Is_none(((C_Directory)(object)AL4_system.As_obj(proto, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_) && !AL4_system.Is_none(AL4_system.As_obj(directory, C_Directory.NoneObj_C_Directory.hard_link)))
          {
            // cur_p is the path being left and new_p the path being entered. The second panel is
            // moved by the same relative step.
            cur_p = ((C_Directory)(object)AL4_system.As_obj(proto, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Path;
            new_p = ((C_Directory)(object)AL4_system.As_obj(directory, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Path;
            // Going up, new_p is a prefix of cur_p. The remainder of cur_p is cut off the end of
            // the split panel's path. Example: cur_p "/h/a/b", new_p "/h/a", remainder "/b", split
            // path "/m/a/b" gives "/m/a".
            if (C_String_functions.M_Starting(cur_p, new_p))
            {
              right_path = ((C_Directory)(object)((C_Directory)(object)AL4_system.As_obj(proto, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).F_Path;
              right_path = C_String_functions.M_Remove_ending(right_path, AL4_system.Substring(cur_p, new_p.Length, cur_p.Length - 1));
            }
            else if (C_String_functions.M_Starting(new_p, cur_p))
            {
              // Going down, cur_p is a prefix of new_p. The remainder of new_p, without its
              // leading separator, is appended to the split path with a trailing slash. Example:
              // cur_p "/h/a", new_p "/h/a/b", split path "/m/a" gives "/m/a/b".
              right_path = C_String_functions.M_Trailing_slash(((C_Directory)(object)((C_Directory)(object)AL4_system.As_obj(proto, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).F_Path);
              right_path += C_String_functions.M_Remove_starting(AL4_system.Substring(new_p, cur_p.Length, new_p.Length - 1), C_String_functions.M_Path_sep());
            }
            // When neither path contains the other, right_path stays empty. No new second panel is
            // built, and the old one is still dropped from F_All.
            if (!"".Equals(right_path))
            {
              // The new second panel is owned by F_All. It is shown in Editor_2 and linked weakly
              // from the new view's F_Splitted_, and its path goes into the second address field.
              AL4_object.Object_assign_hard(ref splitted, C_Directory.M_New_dir(THIS.hard_link, right_path).Obj);
              ((C_Color_commander)(object)THIS.hard_link.Obj).F_All.Add(splitted);
              splitted.Ref_dec_hard();
              AL4_object.Object_assign_weak(ref ((C_Directory)(object)splitted.Obj.write).F_Edit_, ((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor_2.Obj);
              AL4_object.Object_assign_weak(ref ((C_Directory)(object)AL4_system.As_obj(directory, C_Directory.NoneObj_C_Directory.hard_link).Obj.write).F_Splitted_, splitted.Obj);
              ((C_Edit)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Address_2.Obj).Do.M_Set_text(right_path);
              ((C_Paint_table)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor_2.Obj).Do.M_Invalidate_all();
              // F_Time_mouse_up is saved and replaced with a fresh St_date_time only while the
              // second panel refreshes and adjusts. The finally block restores the saved value
              // even if either call throws.
              Ref_obj saved_time = C_Date_time.St_date_time.NoneObj_St_date_time.hard_link;
              AL4_object.Object_assign_hard(ref saved_time, ((C_Color_commander)(object)THIS.hard_link.Obj).F_Time_mouse_up.Obj);
              try
              {
                AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Time_mouse_up, C_Date_time.St_date_time.New().Obj);
                ((C_Directory)(object)splitted.Obj).Do.M_Refresh();
                ((C_Directory)(object)splitted.Obj).Do.M_Adjust();
              }
              finally
              {
                AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Time_mouse_up, saved_time.Obj);
              }
            }
            ((C_Color_commander)(object)THIS.hard_link.Obj).F_All.Remove(((C_Directory)(object)AL4_system.As_obj(proto, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_);
          }
          ((C_Directory)(object)directory.Obj).Do.M_Adjust();
          ((C_Paint_table)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Set_current_line(AL4_system.Int(temp.get_str(1)));
          ((C_Paint_table)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Set_top_line(AL4_system.Int(temp.get_str(1)));
          ((C_Paint_table)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Invalidate_all();
          // Sets F_Need_refresh to the current time on whatever M_Current_proto returns at this
          // point, read as a C_Directory, before it is refreshed.
          AL4_object.Object_assign_hard(ref ((C_Directory)(object)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.write).F_Need_refresh, C_Date_time.M_Now().Obj);
          ((C_Directory)(object)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Need_refresh.Ref_dec_hard();
          ((C_Prototype)(object)THIS.Do.M_Current_proto().Obj).Do.M_Refresh();
          ((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Replace_tab(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current(), C_Color_commander.M_Computer_word(), directory);
          // A change of view class (computer against folder) restores the current tab's column
          // layout.
          if (!((C_Directory)(object)directory.Obj).Do.M_Class_name().Equals(((C_Prototype)(object)proto.Obj).Do.M_Class_name()))
          {
            THIS.Do.M_restore_columns(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current());
          }
          // F_updating_addr is forced true around M_Set_address and then returns to its prior
          // value, not to false, so an enclosing update that had set it keeps it. The computer
          // view shows an empty address.
          bool updating_addr_2 = ((C_Color_commander)(object)THIS.hard_link.Obj).F_updating_addr;
          try
          {
            ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_updating_addr = true;
            THIS.Do.M_Set_address("");
          }
          finally
          {
            ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_updating_addr = updating_addr_2;
          }
          // The old view is pushed as a six-field forward entry: path, top line, selection,
          // filters, sort name, and "desc" or the M_if result when not descending. The folder
          // branch adds a seventh field for columns.
          DynAStr history_forw = ((C_Directory)(object)directory.Obj.write).F_History_forw;
          history_forw.Add(((C_Prototype)(object)prev_proto.Obj).F_Path + "\r\n" + AL4_system.Str((double)top_line) + "\r\n" + ((C_Prototype)(object)prev_proto.Obj).Do.M_S_selection() + "\r\n" + ((C_Prototype)(object)prev_proto.Obj).Do.M_S_filters() + "\r\n" + C_Prototype.Names_E_sort_order[(int)((C_Prototype)(object)prev_proto.Obj).F_Order_by] + "\r\n" + C_String_functions.M_if(((C_Prototype)(object)prev_proto.Obj).F_Descendant, "desc"));
        }
        else if (C_Path_is_dir.M_Path_is_dir(temp.get_str(0)))
        {
          ((C_Prototype)(object)prev_proto.Obj.write).F_No_more = true;
          // Folder branch: mirrors the computer branch, but builds a C_Directory for the entry's
          // path and applies the entry's sort name (field 4) and descending flag (field 5).
          AL4_object.Object_assign_hard(ref directory, C_Directory.M_New_dir(THIS.hard_link, temp.get_str(0)).Obj);
          ((C_Color_commander)(object)THIS.hard_link.Obj).F_All.Add(directory);
          directory.Ref_dec_hard();
          ((C_Directory)(object)directory.Obj.write).F_Order_by = C_Color_commander.M_order_by_from_name(temp.get_str(4));
          ((C_Directory)(object)directory.Obj.write).F_Descendant = "desc".Equals(temp.get_str(5));
          // As in the computer branch, the old view is marked to leave F_All once its histories
          // are copied.
          removed = true;
          // Folder rows use 14 × F_Scale.
          want_height = 14 * ((C_Color_commander)(object)THIS.hard_link.Obj).F_Scale;
          if (!C_Mathematics.M_Near(((C_Paint_table)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor.Obj).F_Line_height, want_height))
          {
            ((C_Paint_table)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Set_line_height(want_height);
          }
          // Same tab lookup, history copy and split-panel move as the computer branch; see the
          // notes there.
          AL4_object.Object_assign_hard(ref proto, AL4_system.As_obj(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj((int)((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current()), C_Prototype.NoneObj_C_Prototype.hard_link).Obj);
          for (int index = 0, count = ((C_Prototype)(object)prev_proto.Obj).F_History_back.Count - 1; index < count; index++)
          {
            s_history = ((C_Prototype)(object)prev_proto.Obj).F_History_back.get_str(index);
            ((C_Directory)(object)directory.Obj.write).F_History_back.Add(s_history);
          }
          for (int count = ((C_Prototype)(object)prev_proto.Obj).F_History_forw.Count, index = 0; index < count; index++)
          {
            s_history = ((C_Prototype)(object)prev_proto.Obj).F_History_forw.get_str(index);
            ((C_Directory)(object)directory.Obj.write).F_History_forw.Add(s_history);
          }
          if (removed)
          {
            ((C_Color_commander)(object)THIS.hard_link.Obj).F_All.Remove(prev_proto);
          }
          if (!AL4_system.Is_none(((C_Directory)(object)AL4_system.As_obj(proto, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_) && !AL4_system.Is_none(AL4_system.As_obj(directory, C_Directory.NoneObj_C_Directory.hard_link)))
          {
            cur_p = ((C_Directory)(object)AL4_system.As_obj(proto, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Path;
            new_p = ((C_Directory)(object)AL4_system.As_obj(directory, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Path;
            if (C_String_functions.M_Starting(cur_p, new_p))
            {
              right_path = ((C_Directory)(object)((C_Directory)(object)AL4_system.As_obj(proto, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).F_Path;
              right_path = C_String_functions.M_Remove_ending(right_path, AL4_system.Substring(cur_p, new_p.Length, cur_p.Length - 1));
            }
            else if (C_String_functions.M_Starting(new_p, cur_p))
            {
              right_path = C_String_functions.M_Trailing_slash(((C_Directory)(object)((C_Directory)(object)AL4_system.As_obj(proto, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).F_Path);
              right_path += C_String_functions.M_Remove_starting(AL4_system.Substring(new_p, cur_p.Length, new_p.Length - 1), C_String_functions.M_Path_sep());
            }
            if (!"".Equals(right_path))
            {
              AL4_object.Object_assign_hard(ref splitted, C_Directory.M_New_dir(THIS.hard_link, right_path).Obj);
              ((C_Color_commander)(object)THIS.hard_link.Obj).F_All.Add(splitted);
              splitted.Ref_dec_hard();
              AL4_object.Object_assign_weak(ref ((C_Directory)(object)splitted.Obj.write).F_Edit_, ((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor_2.Obj);
              AL4_object.Object_assign_weak(ref ((C_Directory)(object)AL4_system.As_obj(directory, C_Directory.NoneObj_C_Directory.hard_link).Obj.write).F_Splitted_, splitted.Obj);
              ((C_Edit)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Address_2.Obj).Do.M_Set_text(right_path);
              ((C_Paint_table)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor_2.Obj).Do.M_Invalidate_all();
              Ref_obj saved_time = C_Date_time.St_date_time.NoneObj_St_date_time.hard_link;
              AL4_object.Object_assign_hard(ref saved_time, ((C_Color_commander)(object)THIS.hard_link.Obj).F_Time_mouse_up.Obj);
              try
              {
                AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Time_mouse_up, C_Date_time.St_date_time.New().Obj);
                ((C_Directory)(object)splitted.Obj).Do.M_Refresh();
                ((C_Directory)(object)splitted.Obj).Do.M_Adjust();
              }
              finally
              {
                AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Time_mouse_up, saved_time.Obj);
              }
            }
            ((C_Color_commander)(object)THIS.hard_link.Obj).F_All.Remove(((C_Directory)(object)AL4_system.As_obj(proto, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_);
          }
          ((C_Directory)(object)directory.Obj).Do.M_Adjust();
          ((C_Paint_table)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Set_current_line(AL4_system.Int(temp.get_str(1)));
          ((C_Paint_table)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Set_top_line(AL4_system.Int(temp.get_str(1)));
          ((C_Paint_table)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Invalidate_all();
          // Same refresh marker as the computer branch. The tab here gets the directory's own
          // label, and the address gets the path with a trailing slash.
          AL4_object.Object_assign_hard(ref ((C_Directory)(object)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.write).F_Need_refresh, C_Date_time.M_Now().Obj);
          ((C_Directory)(object)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Need_refresh.Ref_dec_hard();
          ((C_Prototype)(object)THIS.Do.M_Current_proto().Obj).Do.M_Refresh();
          ((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Replace_tab(((C_Paint_tabs)(object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current(), ((C_Directory)(object)directory.Obj).Do.M_Label(), directory);
          bool updating_addr_3 = ((C_Color_commander)(object)THIS.hard_link.Obj).F_updating_addr;
          try
          {
            ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_updating_addr = true;
            THIS.Do.M_Set_address(C_String_functions.M_Trailing_slash(temp.get_str(0)));
          }
          finally
          {
            ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_updating_addr = updating_addr_3;
          }
          // After the address is set, the directory is refreshed and sorted, and its access time
          // is stored only when F_Store_time_used is on.
          THIS.Do.M_set_interval();
          ((C_Directory)(object)directory.Obj).Do.M_Refresh();
          ((C_Directory)(object)directory.Obj).Do.M_Sort_now();
          if (((C_Color_commander)(object)THIS.hard_link.Obj).F_Store_time_used)
          {
            ((C_Directory)(object)directory.Obj).Do.M_Do_store_access_time_for_dir();
          }
          ((C_Directory)(object)directory.Obj.write).F_Want_top = AL4_system.Int(temp.get_str(1));
          ((C_Directory)(object)directory.Obj).Do.M_Want_select(temp.get_str(2));
          ((C_Directory)(object)directory.Obj.write).F_Want_filter = temp.get_str(3);
          // The wanted top line, selection and filter from fields 1 to 3 are set first, then
          // F_Need_refresh is stamped and a refresh follows.
          AL4_object.Object_assign_hard(ref ((C_Directory)(object)directory.Obj.write).F_Need_refresh, C_Date_time.M_Now().Obj);
          ((C_Directory)(object)directory.Obj).F_Need_refresh.Ref_dec_hard();
          ((C_Directory)(object)directory.Obj).Do.M_Refresh();
          ((C_Directory)(object)directory.Obj.write).F_Columns = AL4_system.Int(temp.get_str(6));
          // A positive column count from field 6 turns on compact view with that count. Zero or
          // less resets the count to 3 and leaves compact view as it was. Example: "4" gives 4
          // compact columns, "0" gives 3.
          if (((C_Directory)(object)directory.Obj).F_Columns > 0)
          {
            ((C_Directory)(object)directory.Obj.write).F_Compact_view = true;
          }
          else
          {
            ((C_Directory)(object)directory.Obj.write).F_Columns = 3;
          }
          // If the entry had no selection, the folder just left is selected. Example: prev path
          // "/h/docs/" loses its trailing separator, giving the name "docs", and "docs" plus the
          // separator is selected.
          if ("".Equals(((C_Directory)(object)directory.Obj).F_want_select))
          {
            ((C_Directory)(object)directory.Obj).Do.M_Want_select(C_File_path.M_Extract_file_name(C_String_functions.M_Remove_ending(((C_Prototype)(object)prev_proto.Obj).F_Path, C_String_functions.M_Path_sep())) + C_String_functions.M_Path_sep());
          }
          // Seven-field forward entry: the six of the computer branch plus the old view's compact
          // column count, read as a C_Directory.
          DynAStr history_forw = ((C_Directory)(object)directory.Obj.write).F_History_forw;
          history_forw.Add(((C_Prototype)(object)prev_proto.Obj).F_Path + "\r\n" + AL4_system.Str((double)top_line) + "\r\n" + ((C_Prototype)(object)prev_proto.Obj).Do.M_S_selection() + "\r\n" + ((C_Prototype)(object)prev_proto.Obj).Do.M_S_filters() + "\r\n" + C_Prototype.Names_E_sort_order[(int)((C_Prototype)(object)prev_proto.Obj).F_Order_by] + "\r\n" + C_String_functions.M_if(((C_Prototype)(object)prev_proto.Obj).F_Descendant, "desc") + "\r\n" + AL4_system.Str((double)((C_Directory)(object)AL4_system.As_obj(prev_proto, C_Directory.NoneObj_C_Directory.hard_link).Obj).Do.M_Columns_compact_view()));
        }
        // Compared by object identity: if the last active view was the one replaced, it is
        // repointed to whatever M_Current_proto returns now.
        if ((object)((C_Color_commander)(object)THIS.hard_link.Obj).F_Last_active.Obj == (object)prev_proto.Obj)
        {
          AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)THIS.hard_link.Obj.write).F_Last_active, THIS.Do.M_Current_proto().Obj);
          ((C_Color_commander)(object)THIS.hard_link.Obj).F_Last_active.Ref_dec_hard();
        }
      }
      catch (System.OutOfMemoryException exc)
      {
        // Only OutOfMemoryException is caught. It is reported, and then rethrown when
        // Recursion_counter is above 1, or the method returns otherwise. Every other exception
        // propagates after the finally block.
        AL4_system.Any_exception(exc);
        if (AL4_system.Recursion_counter > 1)
        {
          throw;
        }
        return;
      }
      finally
      {
        // Runs on every exit path: it clears the parsed fields and drops each local's hard
        // reference. Objects added to F_All stay alive through that list.
        temp.Clear();
        prev_proto.Ref_dec_hard();
        new_proto.Ref_dec_hard();
        computer.Ref_dec_hard();
        directory.Ref_dec_hard();
        proto.Ref_dec_hard();
        splitted.Ref_dec_hard();
      }
    }

  }
}
