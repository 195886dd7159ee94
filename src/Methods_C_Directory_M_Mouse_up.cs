/*
 * Handles a mouse-button release over a directory listing, turning the button code X_B and the
 * release point into at most one action. The release point is first made relative to the table's
 * bounds. It is then tested in order against the launched, queued and possible process areas, the
 * blank area right of the columns, a shown preview, and the filters panel. The first hit opens a
 * popup menu or forwards the event, then returns. Otherwise the point becomes a row index into
 * F_Filtered, stored in F_mouse_up_y and used to open or launch an entry (code 3), build the item
 * menu (code 2 away from any header column), or re-sort by a clicked header. Press flags, process
 * records and sort defaults on the directory and the main window are read and written throughout,
 * and a global recursion counter brackets the call.
 */
using System;
using AL4;

namespace EvviTor
{
  public partial class Methods_C_Directory : Methods_C_Prototype
  {
    #region Method

    public override void M_Mouse_up(AL4.Ref_obj X_M, byte X_B)
    {
      // The depth check runs before the counter is raised and outside the try, so a call refused
      // here leaves Recursion_counter unchanged and the finally block never lowers it.
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
      {
        throw new AL4.TooDeepRecursionException();
      }
      AL4.AL4_system.Recursion_counter++;
      #region Temporal object declarations (IDE Knight.NET)
      #region #1 in this method
      // Because every local is created up front, the finally block can release each object local
      // whichever path returns.
      var L_2 = C_Date_time.St_date_time.New();
      #endregion #1
      #region #2 in this method
      var L_3 = C_Geometry.St_point.New();
      #endregion #2
      #region #3 in this method
      var L_4 = C_Geometry.St_rect.New();
      #endregion #3
      #region #4 in this method
      var L_5 = C_Geometry.St_rect.New();
      #endregion #4
      #region #5 in this method
      var L_6 = C_Date_time.St_date_time.New();
      #endregion #5
      #region #6 in this method
      var L_7 = false;
      #endregion #6
      #region #7 in this method
      var L_8 = 0.0;
      #endregion #7
      #region #8 in this method
      var L_9 = (long)0;
      #endregion #8
      #region #9 in this method
      var L_10 = C_Geometry.St_rect.New();
      #endregion #9
      #region #10 in this method
      var L_11 = "";
      #endregion #10
      #region #11 in this method
      var L_12 = C_Preview.NoneObj_C_Preview.hard_link;
      #endregion #11
      #region #12 in this method
      var L_13 = C_Geometry.St_rect.New();
      #endregion #12
      #region #13 in this method
      var L_14 = C_Geometry.St_point.New();
      #endregion #13
      #region #14 in this method
      var L_15 = C_Geometry.St_rect.New();
      #endregion #14
      #region #15 in this method
      var L_16 = C_Geometry.St_rect.New();
      #endregion #15
      #region #16 in this method
      var L_17 = 0.0;
      #endregion #16
      #region #17 in this method
      var L_18 = (long)0;
      #endregion #17
      #region #18 in this method
      var L_19 = 0.0;
      #endregion #18
      #region #19 in this method
      var L_20 = (long)0;
      #endregion #19
      #region #20 in this method
      var L_21 = (long)0;
      #endregion #20
      #region #21 in this method
      var L_22 = "";
      #endregion #21
      #region #22 in this method
      var L_23 = (long)0;
      #endregion #22
      #region #23 in this method
      var L_24 = "";
      #endregion #23
      #region #24 in this method
      var L_25 = C_Geometry.St_point.New();
      #endregion #24
      #region #25 in this method
      var L_26 = false;
      #endregion #25
      #region #26 in this method
      var L_27 = "";
      #endregion #26
      #region #27 in this method
      var L_28 = "";
      #endregion #27
      #region #28 in this method
      var L_29 = C_Process.NoneObj_C_Process.hard_link;
      #endregion #28
      #region #29 in this method
      var L_30 = "";
      #endregion #29
      #region #30 in this method
      var L_31 = (byte)0;
      #endregion #30
      #region #31 in this method
      var L_32 = (long)0;
      #endregion #31
      #endregion Temporal object declarations (IDE Knight.NET)

      try
      {
        // A pending pressed command is cancelled and the table repainted before any early return
        // below, so even an ignored release sets F_pressing_command back to -1.
        if (THIS.hard_link.Obj.F_pressing_command >= (long)0)
        {
          ((C_Directory)THIS.hard_link.Obj.write).F_pressing_command = (long)-1;
          ((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
        }
        AL4.AL4_object.Object_assign_hard(ref L_2, C_Date_time.M_Now().Obj);
        L_2.Ref_dec_hard();
        // Releases arriving less than 50 ms after F_time_double_click are dropped unless X_B is 2.
        // For example, a code-1 release 30 ms after it returns here, leaving F_down_lmb and
        // F_button unchanged.
        if (C_Date_time.M_Milliseconds_diff(L_2, THIS.hard_link.Obj.F_time_double_click) < 50.0 && X_B != (byte)2) return ;
        // Code 0 is handled only while F_down_in_filters is set; otherwise the release is ignored.
        if (X_B == (byte)0 && !THIS.hard_link.Obj.F_down_in_filters) return ;
        ((C_Directory)THIS.hard_link.Obj.write).F_down_lmb = false;
        ((C_Directory)THIS.hard_link.Obj.write).F_button = (byte)0;

        AL4.AL4_object.Object_assign_hard(ref L_4, ((C_Paint_table)THIS.hard_link.Obj.F_Edit_.Obj).Do.M_Bounds().Obj);
        L_4.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref L_5, ((C_Paint_table)THIS.hard_link.Obj.F_Edit_.Obj).Do.M_Bounds().Obj);
        L_5.Ref_dec_hard();
        // L_4 and L_5 both hold the table bounds, one supplying the left edge and the other the
        // top. Example: X_M (120, 80) with bounds left 10 and top 30 gives L_3 = (110, 50).
        AL4.AL4_object.Object_assign_hard(ref L_3, C_Geometry.M_Offset_pt(X_M, 0 - C_Geometry.M_Left(L_4), 0 - C_Geometry.M_Top(L_5)).Obj);
        L_3.Ref_dec_hard();

        // The launched-process area reacts to any button code that got this far, while the queued
        // and possible process areas below require code 2. A queued area whose f_Width is 1.0 or
        // less is skipped even when its path is set.
        if (!"".Equals(((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Launched_process.Obj).f_Path) && C_Geometry.M_Contains(((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Launched_process.Obj).f_Drawn, L_3))
        {
          ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Popup_menu1("PROCESS_STOP_WAITING:" + AL4.AL4_system.Localize_str[40 + C_Directory.First_localize_item_C_Directory] + " (" + C_File_path.M_Extract_file_name(((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Launched_process.Obj).f_Path) + ")" + '\r' + '\n' + "PROCESS_TERMINATE:" + AL4.AL4_system.Localize_str[41 + C_Directory.First_localize_item_C_Directory] + " (" + C_File_path.M_Extract_file_name(((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Launched_process.Obj).f_Path) + ")" + '\r' + '\n');
          return ;
        }
        else if (X_B == (byte)2 && !"".Equals(((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Queued_process.Obj).f_Path) && ((C_Geometry.St_rect)((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Queued_process.Obj).f_Drawn.Obj).f_Width > 1.0 && C_Geometry.M_Contains(((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Queued_process.Obj).f_Drawn, L_3))
        {
          ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Popup_menu1("REMOVE_FROM_QUEUE:" + AL4.AL4_system.Localize_str[42 + C_Directory.First_localize_item_C_Directory] + " (" + C_File_path.M_Extract_file_name(((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Queued_process.Obj).f_Path) + ")" + '\r' + '\n' + "LAUNCH_QUEUED:" + AL4.AL4_system.Localize_str[43 + C_Directory.First_localize_item_C_Directory] + " (" + C_File_path.M_Extract_file_name(((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Queued_process.Obj).f_Path) + ")" + '\r' + '\n');
          return ;
        }
        else if (X_B == (byte)2 && !"".Equals(((C_Directory.St_launch_process)THIS.hard_link.Obj.F_Possible_process.Obj).f_Path) && C_Geometry.M_Contains(((C_Directory.St_launch_process)THIS.hard_link.Obj.F_Possible_process.Obj).f_Drawn, L_3))
        {
          // With no launched process the menu offers LAUNCH_PROCESS, otherwise QUEUE_PROCESS, each
          // labelled with the file name from the possible process path.
          if ("".Equals(((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Launched_process.Obj).f_Path))
          {
            ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Popup_menu1("LAUNCH_PROCESS:" + AL4.AL4_system.Localize_str[44 + C_Directory.First_localize_item_C_Directory] + " (" + C_File_path.M_Extract_file_name(((C_Directory.St_launch_process)THIS.hard_link.Obj.F_Possible_process.Obj).f_Path) + ")" + '\r' + '\n');
          }
          else
          {
            ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Popup_menu1("QUEUE_PROCESS:" + AL4.AL4_system.Localize_str[45 + C_Directory.First_localize_item_C_Directory] + " (" + C_File_path.M_Extract_file_name(((C_Directory.St_launch_process)THIS.hard_link.Obj.F_Possible_process.Obj).f_Path) + ")" + '\r' + '\n');
          }
          return ;
        }
        else if (X_B == (byte)1)
        {
          AL4.AL4_object.Object_assign_hard(ref L_6, C_Date_time.M_Now().Obj);
          L_6.Ref_dec_hard();
          // A code-1 release within 400 ms of F_last_double_click_time is ignored. For example,
          // 250 ms returns here, while 450 ms goes on to the process-area tests.
          if (C_Date_time.M_Milliseconds_diff(L_6, THIS.hard_link.Obj.F_last_double_click_time) < 400.0)
          {
            return ;
          }
          else if (!"".Equals(((C_Directory.St_launch_process)THIS.hard_link.Obj.F_Possible_process.Obj).f_Path) && C_Geometry.M_Contains(((C_Directory.St_launch_process)THIS.hard_link.Obj.F_Possible_process.Obj).f_Drawn, L_3))
          {
            // L_7 captures the launched state before QUEUE_PROCESS runs, so the next test uses the
            // state from before that call. LAUNCH_QUEUED follows only when the queued path is
            // non-empty afterwards and no process had been launched before.
            L_7 = !"".Equals(((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Launched_process.Obj).f_Path);
            THIS.Do.M_do_Menu_item("QUEUE_PROCESS");
            if (!"".Equals(((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Queued_process.Obj).f_Path) && !L_7) THIS.Do.M_do_Menu_item("LAUNCH_QUEUED");
          }
          else if (!"".Equals(((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Queued_process.Obj).f_Path) && C_Geometry.M_Contains(((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Queued_process.Obj).f_Drawn, L_3))
          {
            THIS.Do.M_do_Menu_item("LAUNCH_QUEUED");
          }
        }
        // The code-1 branch does not return, so after any process action the release still goes on
        // through the row, header and resize handling below.
        L_8 = 0.0;
        // L_8 ends as the total width of all table columns; the bound Count - 1 + 1 is just Count.
        // For example, widths 200, 150 and 90 give 440.
        for (L_9 = (long)0, L_18 = ((C_Paint_table)THIS.hard_link.Obj.F_Edit_.Obj).F_Column.Count - 1 + 1; L_9 < L_18;L_9++)
          L_8 = L_8 + ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj.F_Edit_.Obj).F_Column.get_obj((int)L_9).Obj).f_Width;

        AL4.AL4_object.Object_assign_hard(ref L_10, ((C_Paint_table)THIS.hard_link.Obj.F_Edit_.Obj).Do.M_Bounds().Obj);
        L_10.Ref_dec_hard();
        // For code 2, a point right of that total width whose Y exceeds the table's top value
        // opens the listing settings menu instead of the item menu. IGNORE_ION gets ",checked"
        // added to its ID when F_Ignore_descript_ion is set, and the image size limit is shown in
        // brackets.
        if (X_B == (byte)2 && ((C_Geometry.St_point)L_3.Obj).f_X > L_8 && ((C_Geometry.St_point)L_3.Obj).f_Y > C_Geometry.M_Top(L_10))
        {
          L_11 = "PREVIEW:" + AL4.AL4_system.Localize_str[46 + C_Directory.First_localize_item_C_Directory] + '\r' + '\n' + "-" + '\r' + '\n' + "IGNORE_ION" + C_String_functions.M_if(((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Ignore_descript_ion, ",checked") + ":" + AL4.AL4_system.Localize_str[47 + C_Directory.First_localize_item_C_Directory] + '\t' + "Ctrl-O" + '\r' + '\n' + "MAX_SIZE_IMG_TO_PREVIEW:" + AL4.AL4_system.Localize_str[48 + C_Directory.First_localize_item_C_Directory] + " [" + AL4.AL4_system.Str((double)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Max_size_image_to_preview) + " " + AL4.AL4_system.Localize_str[49 + C_Directory.First_localize_item_C_Directory] + "]" + '\r' + '\n' + "SETUP_FFMPEG:" + AL4.AL4_system.Localize_str[50 + C_Directory.First_localize_item_C_Directory] + '\r' + '\n' + "-" + '\r' + '\n' + "SET_DIR_COLOR:" + AL4.AL4_system.Localize_str[51 + C_Directory.First_localize_item_C_Directory];

          ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Popup_menu1(L_11);
          return ;
        }

        // If preview should be shown
        if (THIS.hard_link.Obj.F_Selected.Count > 0)
        {
          // The preview is looked up by the full path of the last entry in F_Selected, built as
          // F_Path with a trailing slash plus the catalog name. Only if one is listed and its
          // F_Area contains the relative point does it receive the release, with the same button
          // code.
          AL4.AL4_object.Object_assign_hard(ref L_12, ((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).Do.M_Is_preview_in_list(C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path) + THIS.hard_link.Obj.F_Cat.get_str((int)THIS.hard_link.Obj.F_Selected.get_int((int)THIS.hard_link.Obj.F_Selected.Count - 1))).Obj);
          L_12.Ref_dec_hard();
          if (!AL4.AL4_system.Is_none(L_12) && C_Geometry.M_Contains(((C_Preview)L_12.Obj).F_Area, L_3))
          {
            ((C_Preview)L_12.Obj).Do.M_Mouse_up(L_3, X_B);
            return ;
          }
        }
        ((C_Directory)THIS.hard_link.Obj.write).F_down_in_filters = false;

        // Unlike the tests above, the filters panel is tested against the raw point X_M, not the
        // table-relative one.
        AL4.AL4_object.Object_assign_hard(ref L_13, ((C_Paintbox)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Filters_panel.Obj).Do.M_Bounds().Obj);
        L_13.Ref_dec_hard();
        if (C_Geometry.M_Contains(L_13, X_M)) 
        {
          THIS.Do.M_filters_mouse_up(X_M, X_B);
          return ;
        }

        // Any pending selection request is cleared before the row hit-test.
        THIS.Do.M_Want_select("");

        AL4.AL4_object.Object_assign_hard(ref L_15, ((C_Paint_table)THIS.hard_link.Obj.F_Edit_.Obj).Do.M_Bounds().Obj);
        L_15.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref L_16, ((C_Paint_table)THIS.hard_link.Obj.F_Edit_.Obj).Do.M_Bounds().Obj);
        L_16.Ref_dec_hard();
        // L_14 is the same table-relative point as L_3, recomputed from fresh bounds. It drives
        // the row, column and header tests below.
        AL4.AL4_object.Object_assign_hard(ref L_14, C_Geometry.M_Offset_pt(X_M, 0 - C_Geometry.M_Left(L_15), 0 - C_Geometry.M_Top(L_16)).Obj);
        L_14.Ref_dec_hard();
        if (((C_Paint_table)THIS.hard_link.Obj.F_Edit_.Obj).F_Show_header)
        {
          L_17 = ((C_Geometry.St_point)L_14.Obj).f_Y - ((C_Paint_table)THIS.hard_link.Obj.F_Edit_.Obj).F_Line_height;
          L_20 = ((C_Paint_table)THIS.hard_link.Obj.F_Edit_.Obj).Do.M_Top_line() + (long)System.Math.Truncate(AL4.AL4_system.Safe_div(L_17, ((C_Paint_table)THIS.hard_link.Obj.F_Edit_.Obj).F_Line_height));
          if (L_17 < 0) L_20 =  - (long)1;
        }
        else
        {
          L_20 = ((C_Paint_table)THIS.hard_link.Obj.F_Edit_.Obj).Do.M_Top_line() + (long)System.Math.Truncate(AL4.AL4_system.Safe_div(((C_Geometry.St_point)L_14.Obj).f_Y, ((C_Paint_table)THIS.hard_link.Obj.F_Edit_.Obj).F_Line_height));
          L_17 = ((C_Geometry.St_point)L_14.Obj).f_Y;
        }
        // In compact view entries wrap across F_Columns columns of M_Lines_p rows each. The loop
        // walks columns left to right, adding one column's rows for each column the point lies
        // right of. Example: widths 200 and 200, 30 rows per column, X 250, row 12: the first
        // column is passed, giving row 42, and the loop stops in the second.
        if (THIS.hard_link.Obj.F_Compact_view)
        {
          L_19 = 0;
          L_23 = THIS.Do.M_Lines_p();
          for (L_21 = (long)0, L_32 = THIS.hard_link.Obj.F_Columns - 1 + 1; L_21 < L_32;L_21++)
          {
            if (((C_Geometry.St_point)L_14.Obj).f_X < L_19 + ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj.F_Edit_.Obj).F_Column.get_obj((int)L_21).Obj).f_Width) break;
            L_19 = L_19 + ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj.F_Edit_.Obj).F_Column.get_obj((int)L_21).Obj).f_Width;
            L_20 = L_20 + L_23;
          }
        }
        // Rows past the end of F_Filtered become -1, so F_mouse_up_y is always either a valid
        // filtered index or -1.
        if (L_20 >= THIS.hard_link.Obj.F_Filtered.Count) L_20 =  - (long)1;
        ((C_Directory)THIS.hard_link.Obj.write).F_mouse_up_y = L_20;
        // Code 3 on a valid row opens the entry under it. On row -1 nothing happens here, and
        // processing continues to the header and resize handling.
        if (X_B == (byte)3)
        {
          if (L_20 >= (long)0)
          {
            ((C_Directory)THIS.hard_link.Obj.write).F_Top_line_on_doub = ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Editor.Obj).Do.M_Top_line();
            L_24 = THIS.hard_link.Obj.F_Path;
            // On a non-Windows system an empty F_Path is replaced by the path separator before it
            // is used as the working directory and subdirectory base.
            if ("".Equals(L_24) && !((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).Do.M_Is_windows()) L_24 = C_String_functions.M_Path_sep();
            if (L_20 < (long)0 || L_20 >= THIS.hard_link.Obj.F_Filtered.Count) return ;
            // L_23 maps the visible row through F_Filtered to an index into F_Cat and F_Det.
            L_23 = THIS.hard_link.Obj.F_Filtered.get_int((int)L_20);
            if (THIS.hard_link.Obj.F_Selected.Count > (long)0)
            {
              // The cached open commands are rebuilt when there are none, when F_boc_Count differs
              // from the selection count, or when F_boc_1st does not match the first selected
              // entry's extension. The build gets no canvas and the point (0,0).
              if (THIS.hard_link.Obj.F_Open_commands.Count > (long)0 && (THIS.hard_link.Obj.F_boc_Count != THIS.hard_link.Obj.F_Selected.Count || !AL4.AL4_system.like_str(THIS.hard_link.Obj.F_boc_1st, C_File_path.M_Ext(THIS.hard_link.Obj.F_Cat.get_str((int)THIS.hard_link.Obj.F_Selected.get_int((int)0))))) || THIS.hard_link.Obj.F_Open_commands.Count == (long)0)
              {
                AL4.AL4_object.Object_assign_hard(ref L_25, C_Geometry.M_Pt(0.0, 0.0).Obj);
                L_25.Ref_dec_hard();
                THIS.Do.M_build_open_commands(C_Canvas.NoneObj_C_Canvas.hard_link, L_25, true, true);
              }
            }
            // A single selected entry whose name ends with the path separator is entered as a
            // subdirectory. When this directory is not the main window's current one, judged by
            // reference, the current one's path is the base instead of L_24.
            if (THIS.hard_link.Obj.F_Selected.Count == (long)1 && C_String_functions.M_Ending(THIS.hard_link.Obj.F_Cat.get_str((int)L_23), C_String_functions.M_Path_sep()))
            {
              if ((object)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).Do.M_Current_proto().Obj != (object)THIS.hard_link.Obj)
              {
                ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Go_to_subdirectory(C_String_functions.M_Trailing_slash(((C_Prototype)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Current_proto().Obj).F_Path) + THIS.hard_link.Obj.F_Cat.get_str((int)L_23), true, THIS.Do.M_Columns_compact_view());
              }
              else
              {
                ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Go_to_subdirectory(C_String_functions.M_Trailing_slash(L_24) + THIS.hard_link.Obj.F_Cat.get_str((int)L_23), true, THIS.Do.M_Columns_compact_view());
              }
            }
            else if (((C_Open_by.St_application_assoc)((C_Directory.St_open_with_button)THIS.hard_link.Obj.F_Open_commands.get_obj((int)0).Obj).f_App.Obj).f_Default)
            {
              // When the first open command's application is marked default, it is run directly
              // after M_set_time_creation for the entry.
              THIS.Do.M_set_time_creation(L_23);
              THIS.Do.M_Run_command(((C_Directory.St_open_with_button)THIS.hard_link.Obj.F_Open_commands.get_obj((int)0).Obj).f_App);
              L_26 = true;
            }
            else
            {
              // The working directory is saved so it can be restored after the launch. The
              // already-queued check returns before the directory is changed.
              L_22 = C_System_functions.M_Get_working_dir();
              // An entry whose full path equals the queued process path is refused with a message
              // instead of being started.
              if ((C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path) + THIS.hard_link.Obj.F_Cat.get_str((int)L_23)).Equals(((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Queued_process.Obj).f_Path))
              {
                ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Fire("Already queued", 4278190335, (long)3);
                return ;
              }
              C_System_functions.M_Set_working_dir(L_24);
              // Extensions in F_Handle_unfinished_torrent_files are matched as space-separated
              // words, with both the list and the lower-cased extension padded with spaces. For
              // example, list " ab cd " matches "cd" but not "b". Matching entries run open
              // command 0 instead of starting a process.
              if (!"".Equals(((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Handle_unfinished_torrent_files) && !"".Equals(C_File_path.M_Ext(THIS.hard_link.Obj.F_Cat.get_str((int)L_23))) && (" " + ((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Handle_unfinished_torrent_files + " ").IndexOf(" " + C_String_functions.M_Lower(C_File_path.M_Ext(THIS.hard_link.Obj.F_Cat.get_str((int)L_23))) + " ") >= (long)0 && 0 < THIS.hard_link.Obj.F_Open_commands.Count)
              {
                THIS.Do.M_press_command((long)0);
                C_System_functions.M_Set_working_dir(L_22);
                L_26 = true;
              }
              if (!L_26)
              {
                L_27 = C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path) + THIS.hard_link.Obj.F_Cat.get_str((int)L_23);
                L_28 = "";
                // The process is created while the working directory is L_24, and the saved one is
                // restored right after, so the order of these calls matters.
                AL4.AL4_object.Object_assign_hard(ref L_29, C_Process.M_Create(L_27, L_28, true).Obj);
                L_29.Ref_dec_hard();
                C_System_functions.M_Set_working_dir(L_22);
                THIS.Do.M_set_time_creation(L_23);
                // The main window gets a fresh launch record with this entry's path and status 0,
                // plus the process object, and the invalidate timer is started. That record is
                // what the launched-process area test near the top of this method checks.
                AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj.write).F_Launched_process, C_Directory.St_launch_process.New().Obj);
                ((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Launched_process.Obj.write).f_Path = C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path) + THIS.hard_link.Obj.F_Cat.get_str((int)L_23);
                ((C_Directory.St_launch_process)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Launched_process.Obj.write).f_Status = (byte)0;
                AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj.write).F_Launched_process_obj, L_29.Obj);
                ((C_Timer)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Timer_invalidate.Obj).Do.M_Set_active(true);
                L_26 = true;
              }
            }
            // Code 3 always returns here once a valid row was found.
            return ;
          }
        }
        else if (X_B == (byte)2 && THIS.hard_link.Obj.F_down_col < (long)0)
        {
          // Code 2 outside any header column builds the item menu as one string. Each entry is
          // "ID:label", optionally with a tab and a shortcut, ending in CR LF. A lone "-" line
          // separates groups, and a label line followed by lines between "(" and ")" forms a
          // nested block.
          if (THIS.hard_link.Obj.F_Selected.Count > (long)0)
          {
            // RUN appears only for a single selected entry with a lower-cased .exe, .cmd or .bat
            // extension on Windows.
            if (((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).Do.M_Is_windows() && THIS.hard_link.Obj.F_Selected.Count == (long)1 && AL4.AL4_system.ArrayContains(new string[] {".exe", ".cmd", ".bat"}, C_String_functions.M_Lower(C_File_path.M_Ext(THIS.hard_link.Obj.F_Cat.get_str((int)THIS.hard_link.Obj.F_Selected.get_int((int)0))))))
            {
              L_30 += "RUN:" + AL4.AL4_system.Localize_str[52 + C_Directory.First_localize_item_C_Directory] + '\t' + "Ctrl-R" + '\r' + '\n';
            }
            L_30 += "OPENWITH:" + AL4.AL4_system.Localize_str[53 + C_Directory.First_localize_item_C_Directory] + '\r' + '\n';
          }
          // These three entries appear whether or not anything is selected.
          L_30 += "MKDIR:" + AL4.AL4_system.Localize_str[54 + C_Directory.First_localize_item_C_Directory] + '\t' + "F7" + '\r' + '\n' + "MKFILE:" + AL4.AL4_system.Localize_str[55 + C_Directory.First_localize_item_C_Directory] + '\t' + "Shift-F7" + '\r' + '\n' + "MYCOMP:" + AL4.AL4_system.Localize_str[56 + C_Directory.First_localize_item_C_Directory] + '\t' + "Ctrl+M" + '\r' + '\n';
          if (THIS.hard_link.Obj.F_Selected.Count > (long)0)
          {
            ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Track_submenu_items_select(true);
            // Submenu selection tracking is switched on here and switched off after the popup in
            // every case. L_23 is the first selected catalog index, used for the attribute and
            // name tests below.
            L_23 = THIS.hard_link.Obj.F_Selected.get_int((int)0);
            // OPEN_NEW, and further down SHOW_TREE, need a single selection whose F_Det attribute
            // has bit 16 set.
            if ((((C_File_path.St_file_detail)THIS.hard_link.Obj.F_Det.get_obj((int)L_23).Obj).f_Attrib & (long)16) != (long)0 && THIS.hard_link.Obj.F_Selected.Count == (long)1) L_30 += "OPEN_NEW:" + AL4.AL4_system.Localize_str[57 + C_Directory.First_localize_item_C_Directory] + '\t' + AL4.AL4_system.Localize_str[58 + C_Directory.First_localize_item_C_Directory] + '\r' + '\n';
            if (THIS.hard_link.Obj.F_Selected.Count == (long)1) L_30 += "COPYPATH:" + AL4.AL4_system.Localize_str[59 + C_Directory.First_localize_item_C_Directory] + '\t' + "Ctrl-Shift-C" + '\r' + '\n';
            if (THIS.hard_link.Obj.F_Selected.Count >= (long)1)
            {
              if (C_String_functions.M_Ending(THIS.hard_link.Obj.F_Cat.get_str((int)THIS.hard_link.Obj.F_Selected.get_int((int)0)), C_String_functions.M_Path_sep())) L_30 += "LISTCAT:" + AL4.AL4_system.Localize_str[60 + C_Directory.First_localize_item_C_Directory] + '\r' + '\n';
              L_30 += THIS.Do.M_menu_open_with(THIS.hard_link.Obj.F_Cat.get_str((int)L_23));
            }
            if ((((C_File_path.St_file_detail)THIS.hard_link.Obj.F_Det.get_obj((int)L_23).Obj).f_Attrib & (long)16) != (long)0 && THIS.hard_link.Obj.F_Selected.Count == (long)1) L_30 += "SHOW_TREE:" + AL4.AL4_system.Localize_str[61 + C_Directory.First_localize_item_C_Directory] + '\r' + '\n';
            // The copy-to and move-to entries come from helper methods as ready-made menu text.
            L_30 = L_30 + "-" + '\r' + '\n' + THIS.Do.M_menu_copy_to() + THIS.Do.M_menu_move_to();
            L_30 += "COPY:" + AL4.AL4_system.Localize_str[62 + C_Directory.First_localize_item_C_Directory] + '\t' + "Ctrl-C" + '\r' + '\n';
            L_30 += "CUT:" + AL4.AL4_system.Localize_str[63 + C_Directory.First_localize_item_C_Directory] + '\t' + "Ctrl-X" + '\r' + '\n';
          }
          if (THIS.hard_link.Obj.F_Selected.Count > (long)0)
          {
            L_30 = L_30 + "-" + '\r' + '\n';
            L_30 = L_30 + "RENAME" + C_String_functions.M_if(THIS.hard_link.Obj.F_Selected.Count == (long)0, ",disabled") + ":" + AL4.AL4_system.Localize_str[64 + C_Directory.First_localize_item_C_Directory] + '\t' + "F2" + '\r' + '\n' + AL4.AL4_system.Localize_str[65 + C_Directory.First_localize_item_C_Directory] + "..." + '\r' + '\n' + "(" + '\r' + '\n';
            // M_sharp decides how shortcuts are shown: in brackets after spaces when true, after a
            // tab otherwise.
            L_30 = L_30 + "RECYCLE:" + AL4.AL4_system.Localize_str[66 + C_Directory.First_localize_item_C_Directory] + C_String_functions.M_if_else(THIS.Do.M_sharp(), "   [DELETE]", '\t' + "DELETE") + '\r' + '\n' + "DEL_OLD:" + AL4.AL4_system.Localize_str[67 + C_Directory.First_localize_item_C_Directory] + '\r' + '\n';
            L_30 = L_30 + "PERMANENT_DEL:" + AL4.AL4_system.Localize_str[68 + C_Directory.First_localize_item_C_Directory] + C_String_functions.M_if_else(THIS.Do.M_sharp(), "   [Shift+DELETE]", '\t' + "Shift+DELETE") + '\r' + '\n';
            L_30 = L_30 + "WIPE:" + AL4.AL4_system.Localize_str[69 + C_Directory.First_localize_item_C_Directory] + C_String_functions.M_if_else(THIS.Do.M_sharp(), "   [Ctrl+DELETE]", '\t' + "Ctrl+DELETE") + '\r' + '\n';
            L_30 = L_30 + "NULLIFY:" + AL4.AL4_system.Localize_str[70 + C_Directory.First_localize_item_C_Directory] + '\r' + '\n';
            L_30 = L_30 + "DEL_UNFINISHED:" + AL4.AL4_system.Localize_str[71 + C_Directory.First_localize_item_C_Directory] + '\r' + '\n';
            L_30 = L_30 + "DEL_EMPTY_SUBIRS:" + AL4.AL4_system.Localize_str[72 + C_Directory.First_localize_item_C_Directory] + '\r' + '\n' + ")" + '\r' + '\n';
            // The .lnk and .exe tests apply like_str to the extension of a single selected entry.
            if (THIS.hard_link.Obj.F_Selected.Count == (long)1 && AL4.AL4_system.like_str(C_File_path.M_Ext(THIS.hard_link.Obj.F_Cat.get_str((int)THIS.hard_link.Obj.F_Selected.get_int((int)0))), ".lnk")) L_30 = L_30 + "GOTO_LINK:" + AL4.AL4_system.Localize_str[73 + C_Directory.First_localize_item_C_Directory] + '\r' + '\n';
            if (THIS.hard_link.Obj.F_Selected.Count == (long)1 && AL4.AL4_system.like_str(C_File_path.M_Ext(THIS.hard_link.Obj.F_Cat.get_str((int)THIS.hard_link.Obj.F_Selected.get_int((int)0))), ".exe")) L_30 = L_30 + "MAKE_LINK:" + AL4.AL4_system.Localize_str[74 + C_Directory.First_localize_item_C_Directory] + '\r' + '\n';

            // SETCOLOR is offered only when the first selected entry's name does not end with the
            // path separator.
            if (!C_String_functions.M_Ending(THIS.hard_link.Obj.F_Cat.get_str((int)L_23), C_String_functions.M_Path_sep())) 
              L_30 += "SETCOLOR:" + AL4.AL4_system.Localize_str[75 + C_Directory.First_localize_item_C_Directory] + '\t' + "F9" + '\r' + '\n';
            
            L_30 = L_30 + "MARK:" + AL4.AL4_system.Localize_str[76 + C_Directory.First_localize_item_C_Directory] + C_String_functions.M_if_else(THIS.Do.M_sharp(), "   [+/-]", '\t' + "[+/-]") + '\r' + '\n' + "-" + '\r' + '\n';
            if (THIS.hard_link.Obj.F_Selected.Count == (long)1) L_30 = L_30 + AL4.AL4_system.Localize_str[77 + C_Directory.First_localize_item_C_Directory] + '\r' + '\n' + "(" + '\r' + '\n' + "SHOW_ATTR:" + AL4.AL4_system.Localize_str[78 + C_Directory.First_localize_item_C_Directory] + '\r' + '\n' + "CHG_ATTR:" + AL4.AL4_system.Localize_str[79 + C_Directory.First_localize_item_C_Directory] + '\r' + '\n' + ")" + '\r' + '\n';
            // MOUNT_ISO requires a name ending in ".iso" in any case, Windows, and a version
            // string containing neither "6.0" nor "6.1".
            if (C_String_functions.M_Ending(C_String_functions.M_Lower(THIS.hard_link.Obj.F_Cat.get_str((int)THIS.hard_link.Obj.F_Selected.get_int((int)0))), ".iso") && ((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).Do.M_Is_windows() && (!("6.0".Length > 0) || !(C_System_functions.M_Windows_ver().IndexOf("6.0") >= 0)) && (!("6.1".Length > 0) || !(C_System_functions.M_Windows_ver().IndexOf("6.1") >= 0)))
              L_30 = L_30 + "MOUNT_ISO:" + AL4.AL4_system.Localize_str[80 + C_Directory.First_localize_item_C_Directory] + '\r' + '\n';
          }
          // EXPLORE is always the last entry, and F_popped_menu is set before the popup is shown.
          L_30 += "EXPLORE:" + AL4.AL4_system.Localize_str[81 + C_Directory.First_localize_item_C_Directory] + '\t' + "Ctrl-E" + '\r' + '\n';
          ((C_Directory)THIS.hard_link.Obj.write).F_popped_menu = true;
          ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Popup_menu1(L_30);
          ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Track_submenu_items_select(false);
          return ;
        }
        else if (X_B == (byte)1)
        {
          ((C_Directory)THIS.hard_link.Obj.write).F_down_lmb = false;
        }

        // If header clicked, sort list
        if (((C_Paint_table)THIS.hard_link.Obj.F_Edit_.Obj).F_Show_header && THIS.hard_link.Obj.F_down_col >= (long)0 && C_Mathematics.M_abs(((C_Geometry.St_point)L_14.Obj).f_X - ((C_Geometry.St_point)THIS.hard_link.Obj.F_down_pos.Obj).f_X) + C_Mathematics.M_abs(((C_Geometry.St_point)L_14.Obj).f_Y - ((C_Geometry.St_point)THIS.hard_link.Obj.F_down_pos.Obj).f_Y) < 8.0 && THIS.hard_link.Obj.F_resizing_col < (long)0)
        {
          // The header counts as clicked only when the press was on a column, no column is being
          // resized, and press and release differ by less than 8 in summed X and Y distance. For
          // example, press (100,10) with release (103,14) gives 7 and sorts, while release
          // (105,14) gives 9 and does not.
          L_31 = (byte)0;
          L_32 = THIS.hard_link.Obj.F_down_col;
          // Columns 0 to 3 map to the sort order of the same number. Column 4 uses order 4 only
          // when a "description." file for the current language or "descript.ion" exists in
          // F_Path, joined without an added separator, and 0 otherwise. Any other column uses 0.
          if (L_32 <= 4 && L_32 >= 0)
          {
            switch (L_32)
            {
              case 0:
                L_31 = (byte)0;
                break;
              
              case 1:
                L_31 = (byte)1;
                break;
              
              case 2:
                L_31 = (byte)2;
                break;
              
              case 3:
                L_31 = (byte)3;
                break;
              
              case 4:
                if (C_File_path.M_Exists(THIS.hard_link.Obj.F_Path + "description." + ((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Current_lang) || C_File_path.M_Exists(THIS.hard_link.Obj.F_Path + "descript.ion"))
                {
                  L_31 = (byte)4;
                }
                else
                {
                  L_31 = (byte)0;
                }
                break;
            }
          }
          // Clicking the current sort column flips the direction; a different column switches to
          // it in ascending order.
          if (THIS.Do.M_Sort_order() == L_31)
          {
            THIS.Do.M_Set_sort_descendant(!THIS.Do.M_Sort_descendant());
          }
          else
          {
            THIS.Do.M_Set_sort_order(L_31);
            THIS.Do.M_Set_sort_descendant(false);
          }
          ((C_Directory)THIS.hard_link.Obj.write).F_sort_by_rmb = false;
          if (X_B == (byte)2)
          {
            ((C_Directory)THIS.hard_link.Obj.write).F_sort_by_rmb = true;
            ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj.write).F_Default_sort_order = L_31;
            ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj.write).F_Default_sort_desc = THIS.Do.M_Sort_descendant();
            if (THIS.Do.M_Sort_descendant())
            {
              L_32 = (long)0;
            }
            else
            {
              L_32 = ((C_Paint_table)THIS.hard_link.Obj.F_Edit_.Obj).F_Lines_count - ((C_Paint_table)THIS.hard_link.Obj.F_Edit_.Obj).Do.M_Lines_visible() - 1;
            }
            THIS.Do.M_set_top(L_32, false);
            ((C_Directory)THIS.hard_link.Obj.write).F_want_select = "";
          }
          ((C_Timer)((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Timer_invalidate.Obj).Do.M_Set_active(true);
        }


        // Was it just resizing?
        if (THIS.hard_link.Obj.F_resizing_col >= (long)0)
        {
          // Save columns and their widths
          ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).Do.M_save_session();
        }
        ((C_Directory)THIS.hard_link.Obj.write).F_down_col =  - (long)1;
        ((C_Directory)THIS.hard_link.Obj.write).F_resizing_col =  - (long)1;
      }
      catch (AL4.TooDeepRecursionException L_30x)
      {
        // Any_exception reports the error while the counter still includes this call. A value
        // above 1 means an outer call is active, so the exception is rethrown to it; the outermost
        // call swallows it and returns.
        AL4.AL4_system.Any_exception(L_30x);
        if (AL4.AL4_system.Recursion_counter > 1) throw;
        return ;
      }
      finally
      {
        // The counter is lowered on every exit from the try, including each early return.
        AL4.AL4_system.Recursion_counter--;
        // Dispose method local object pointers
        L_2.Discard_struct(); // 1
        L_3.Discard_struct(); // 2
        L_4.Discard_struct(); // 3
        L_5.Discard_struct(); // 4
        L_6.Discard_struct(); // 5
        L_10.Discard_struct(); // 9
        // The preview and process locals hold object handles and have a reference dropped, while
        // the geometry and date locals are released with Discard_struct. Value and string locals
        // need no release.
        L_12.Ref_dec_hard(); // 11
        L_13.Discard_struct(); // 12
        L_14.Discard_struct(); // 13
        L_15.Discard_struct(); // 14
        L_16.Discard_struct(); // 15
        L_25.Discard_struct(); // 24
        L_29.Ref_dec_hard(); // 28
      } // try
    } // Method: M_Mouse_up
    #endregion Method
  } //class
} //namespace
