/*
 * Saves the file manager's settings and open tabs to per-session configuration, restores saved
 * column widths into the directory tabs, and reopens the most recently closed session.
 * M_save_session writes shared options to a "Common" key, per-session values to a subkey named by
 * F_Session_ID, and a "session <ID>" timestamp to the root key, where only the ten newest are
 * kept. M_restore_columns reads per-tab "Tab_<i>col<k>" widths back from that subkey and sets
 * F_columns_restored. M_save_session writes column widths only once that flag is set.
 * M_load_last_closed_session scans the root key's session entries for the newest one marked Closed
 * = 1 and hands its ID to M_load_session.
 */
namespace EvviTor {
  
public partial class Methods_C_Color_commander : Methods_C_Form_common {
  /// <summary>
  /// Writes the current state to configuration and trims old sessions, then updates the favorites
  /// file only if its contents differ. Temporary lists and reference-counted locals are released in
  /// the finally block, including on the early returns.
  /// </summary>
  public virtual void M_save_session() {
    System.Collections.Generic.List<AL4.ArrayAny> new_list1 = AL4.ArrayAny.allocate_list_temps() ;
    var loc_config = C_Config.NoneObj_C_Config.hard_link ;
    var loc_s = "" ;
    var loc_dt1 = C_Date_time.St_date_time.New() ;
    var loc_dt2 = C_Date_time.St_date_time.New() ;
    var loc_seed = C_Random_soft.St_seed.New() ;
    var loc_i = (long) 0 ;
    var loc_current_tab_changed = false ;
    var loc_j = (long) 0 ;
    var loc_tab1 = C_Prototype.NoneObj_C_Prototype.hard_link ;
    var loc_dir1 = C_Directory.NoneObj_C_Directory.hard_link ;
    var loc_is_computer = false ;
    var loc_k = (long) 0 ;
    var loc_ii = (long) 0 ;
    var loc_hide_browser_dialog = false ;
    var loc_fav_list = new AL4.DynAStr() ;
    var loc_fav_path = "" ;
    var loc_fav_file = C_Text_file.NoneObj_C_Text_file.hard_link ;
    var loc_fav_str = new AL4.DynAStr() ;
    try {
      // Saving is skipped while a session is being loaded or the form is being built, so a
      // half-restored state never overwrites the stored one.
      if (THIS.hard_link.Obj.F_loading_session || THIS.hard_link.Obj.F_in_construct
      ) {
        return ;
      }
      AL4.AL4_object.Object_assign_hard(ref loc_config, C_Config.M_New_write_config(THIS.Do.M_App(), 0, "Common" ).Obj) ;
      loc_config.Ref_dec_hard();
      // M_if yields "1" only when the flag is set, so each of these options is stored as an
      // integer rather than a boolean.
      loc_config.Obj.Do.M_Set_i("Show_hidden", AL4.AL4_system.Int(C_String_functions.M_if(THIS.hard_link.Obj.F_Show_hidden, "1" ))) ;
      loc_config.Obj.Do.M_Set_i("Show_system", AL4.AL4_system.Int(C_String_functions.M_if(THIS.hard_link.Obj.F_Show_system, "1" ))) ;
      loc_config.Obj.Do.M_Set_i("Store_time_used", AL4.AL4_system.Int(C_String_functions.M_if(THIS.hard_link.Obj.F_Store_time_used, "1" ))) ;
      loc_config.Obj.Do.M_Set_i("Ignore_1st_square_brackets", AL4.AL4_system.Int(C_String_functions.M_if(THIS.hard_link.Obj.F_Ignore_1st_sq, "1" ))) ;
      loc_config.Obj.Do.M_Set_i("Use_hieroglyphs_in_filters", AL4.AL4_system.Int(C_String_functions.M_if(THIS.hard_link.Obj.F_Use_hierog, "1" ))) ;
      loc_config.Obj.Do.M_Set_i("Highlight_percents", THIS.hard_link.Obj.F_Highlight_percents) ;
      loc_config.Obj.Do.M_Set_s("Handle_unfinished_torrent_files", THIS.hard_link.Obj.F_Handle_unfinished_torrent_files ) ;
      loc_config.Obj.Do.M_Set_i("Max_image_to_preview", THIS.hard_link.Obj.F_Max_size_image_to_preview) ;
      loc_config.Obj.Do.M_Set_b("Filters_multiline", THIS.hard_link.Obj.F_Filters_multiline) ;
      AL4.AL4_object.Object_assign_hard(ref loc_dt1, C_Date_time.M_Now().Obj) ;
      loc_dt1.Ref_dec_hard();
      // This zero-padded, year-first stamp sorts as plain text in time order, which both the
      // pruning below and M_load_last_closed_session rely on.
      loc_s = C_Date_time.M_Format(loc_dt1, "[YYYY-MM-DD HH:mm:ss]" ) ;
      // A new ID is made only the first time a session is saved. It is two random numbers below
      // 1000000 joined by "_", and the second comes after reseeding from the clock.
      if ("" .Equals(THIS.hard_link.Obj.F_Session_ID)) {
        THIS.hard_link.Obj.write.F_Session_ID = AL4.AL4_system.Str(THIS.hard_link.Obj.F_Rand.Obj.Do.M_Next(1000000 )) ;
        AL4.AL4_object.Object_assign_hard(ref loc_dt2, C_Date_time.M_Now().Obj) ;
        loc_dt2.Ref_dec_hard();
        double loc_sum = C_Date_time.M_DT(loc_dt2);
        double loc_mil = (long) System.Math.Truncate( AL4.AL4_system.Safe_div(loc_sum, 1000000000.0 )) *1000000000.0 ;
        AL4.AL4_object.Object_assign_hard(ref loc_seed, C_Random_soft.St_seed.New().Obj) ;
        AL4.AL4_object.Object_assign_hard(ref loc_seed, C_Random_soft.St_seed.New().Obj) ;
        loc_seed.Obj.write.f_Low = AL4.AL4_system.Safe_rest((long) System.Math.Truncate( loc_sum - loc_mil), 1000000 ) ;
        THIS.hard_link.Obj.F_Rand.Obj.Do.M_Set_seed(loc_seed ) ;
        THIS.hard_link.Obj.write.F_Session_ID = THIS.hard_link.Obj.F_Session_ID +"_" + AL4.AL4_system.Str(THIS.hard_link.Obj.F_Rand.Obj.Do.M_Next(1000000 )) ;
      }
      // All later per-session values, up to the switch to the root key, go under the subkey named
      // by the session ID.
      AL4.AL4_object.Object_assign_hard(ref loc_config, C_Config.M_New_write_config(THIS.Do.M_App(), 0, THIS.hard_link.Obj.F_Session_ID).Obj) ;
      loc_config.Ref_dec_hard();
      // Bounds are saved only in the normal window state, so a minimized or maximized size never
      // replaces the restorable one.
      if (THIS.Do.M_State() == (long) C_Form_base.E_State.ST_normal
      ) {
        THIS.Do.M_Save_bounds("ColorCommander", THIS.hard_link.Obj.F_Session_ID +"\\FORM", "*" ) ;
      }
      loc_config.Obj.Do.M_Set_s("Name", THIS.hard_link.Obj.F_Session_name ) ;
      loc_config.Obj.Do.M_Set_i("Closed", (long) 0 ) ;
      loc_config.Obj.Do.M_Set_s("scale", AL4.AL4_system.Str(THIS.hard_link.Obj.F_Scale)) ;
      loc_config.Obj.Do.M_Set_b("Circle_tabs", THIS.hard_link.Obj.F_circle_tabs) ;
      loc_config.Obj.Do.M_Set_b("Show_monitor_change_files", THIS.hard_link.Obj.F_Monitor_disk.Obj.Do.M_Visible()) ;
      loc_config.Obj.Do.M_Set_b("Grayscale_fore", THIS.hard_link.Obj.F_Grayscale_fore) ;
      loc_config.Obj.Do.M_Set_b("Grayscale_back", THIS.hard_link.Obj.F_Grayscale_back) ;
      loc_config.Obj.Do.M_Set_r("Volume", THIS.hard_link.Obj.F_Current_volume) ;
      loc_config.Obj.Do.M_Set_b("Auto_advance", THIS.hard_link.Obj.F_Auto_advance) ;
      loc_config.Obj.Do.M_Set_b("Random_order", THIS.hard_link.Obj.F_Random_order) ;
      // -1 means no tab has been saved yet. It stays -1 if no tab qualifies, and it then becomes
      // the stored Current_tab and the start of the stale-key sweep.
      loc_i = 0 - 1 ;
      loc_current_tab_changed = false ;
      long startval1 = (long) 0 ;
      long stopval1 = THIS.hard_link.Obj.F_Tabs.Obj.F_Data_.Count - 1 ;
      stopval1++ ;
      for (loc_j = startval1 ; loc_j < stopval1 ; loc_j++) {
        // Only directory, computer and journal tabs are persisted. Other tab kinds are skipped but
        // still take up their index.
        if (!AL4.AL4_system.Is_none(AL4.AL4_system.As_obj( THIS.hard_link.Obj.F_Tabs.Obj.F_Data_.get_obj((int) loc_j ), C_Directory.NoneObj_C_Directory.hard_link )) || !AL4.AL4_system.Is_none(AL4.AL4_system.As_obj( THIS.hard_link.Obj.F_Tabs.Obj.F_Data_.get_obj((int) loc_j ), C_Computer.NoneObj_C_Computer.hard_link )) || !AL4.AL4_system.Is_none(AL4.AL4_system.As_obj( THIS.hard_link.Obj.F_Tabs.Obj.F_Data_.get_obj((int) loc_j ), C_Journal.NoneObj_C_Journal.hard_link ))
        ) {
          // Keys use the tab's position among all tabs, so the numbering can have gaps.
          // M_restore_columns reads columns by the same position.
          loc_i = loc_j ;
          AL4.AL4_object.Object_assign_hard(ref loc_tab1, AL4.AL4_system.As_obj( THIS.hard_link.Obj.F_Tabs.Obj.F_Data_.get_obj((int) loc_j ), C_Prototype.NoneObj_C_Prototype.hard_link).Obj) ;
          loc_config.Obj.Do.M_Set_s("Tab_" + AL4.AL4_system.Str(loc_i), loc_tab1.Obj.F_Path ) ;
          // A sort entry is kept only when it differs from ascending by name, for example
          // "Tab_2_sort" = name-of-order + ",desc". Otherwise any earlier entry is removed so that
          // reload falls back to the default.
          if (loc_tab1.Obj.F_Order_by !=( long) C_Prototype.E_sort_order.SORT_BY_NAME ||loc_tab1.Obj.F_Descendant
          ) {
            loc_config.Obj.Do.M_Set_s("Tab_" + AL4.AL4_system.Str(loc_i) + "_sort", C_Prototype.Names_E_sort_order[(int) loc_tab1.Obj.F_Order_by]+C_String_functions.M_if(loc_tab1.Obj.F_Descendant, ",desc"  )) ;
          }else {
            loc_config.Obj.Do.M_Delete_value("Tab_" + AL4.AL4_system.Str(loc_i) + "_sort" ) ;
          }
          AL4.AL4_object.Object_assign_hard(ref loc_dir1, AL4.AL4_system.As_obj( loc_tab1, C_Directory.NoneObj_C_Directory.hard_link).Obj) ;
          if (loc_dir1.Obj.F_Compact_view
          ) {
            loc_config.Obj.Do.M_Set_i("Tab_" + AL4.AL4_system.Str(loc_i) + "_compact", loc_dir1.Obj.Do.M_Columns_compact_view()) ;
          }else {
            loc_config.Obj.Do.M_Delete_value("Tab_" + AL4.AL4_system.Str(loc_i) + "_compact" ) ;
          }
          // Records the active tab once, at the first saved tab whose index matches the current
          // one.
          if (loc_j == THIS.hard_link.Obj.F_Tabs.Obj.Do.M_Current() && !loc_current_tab_changed
          ) {
            loc_config.Obj.Do.M_Set_i("Current_tab", loc_i ) ;
            loc_current_tab_changed = true ;
          }
          loc_is_computer = !AL4.AL4_system.Is_none(AL4.AL4_system.As_obj( THIS.hard_link.Obj.F_Tabs.Obj.F_Data_.get_obj((int) loc_j ), C_Computer.NoneObj_C_Computer.hard_link ))
          ;
          // Widths are written only after M_restore_columns has run, so stored widths are never
          // overwritten by default ones before they are loaded.
          if (!loc_is_computer && THIS.hard_link.Obj.F_columns_restored
          ) {
            // The current tab has no saved widths of its own, so it takes the editor's live column
            // widths. Any other tab writes the widths it holds.
            if (loc_dir1.Obj.F_Save_detailed_col.Count == (long) 0  && THIS.hard_link.Obj.F_Tabs.Obj.Do.M_Current() == loc_j
            ) {
              long startval2 = (long) 0 ;
              long stopval2 = THIS.hard_link.Obj.F_Editor.Obj.F_Column.Count - 1 ;
              stopval2++ ;
              for (loc_k = startval2 ; loc_k < stopval2 ; loc_k++) {
                loc_config.Obj.Do.M_Set_i("Tab_" + AL4.AL4_system.Str(loc_i ) +"col" + AL4.AL4_system.Str(loc_k ), (long) System.Math.Truncate( THIS.hard_link.Obj.F_Editor.Obj.F_Column.get_obj((int) loc_k ).Obj.f_Width )) ;
              }
            }else if (loc_dir1.Obj.F_Save_detailed_col.Count != (long) 0
            ) {
              long startval3 = (long) 0 ;
              long stopval3 = loc_dir1.Obj.F_Save_detailed_col.Count - 1 ;
                stopval3++ ;
                for (loc_k = startval3 ; loc_k < stopval3 ; loc_k++) {
                loc_config.Obj.Do.M_Set_i("Tab_" + AL4.AL4_system.Str(loc_i ) +"col" + AL4.AL4_system.Str(loc_k ), (long) System.Math.Truncate( loc_dir1.Obj.F_Save_detailed_col.get_real((int) loc_k ))) ;
              }
            }
          }
        }
      }
      // If the active tab was not one of the saved kinds, the last saved tab index (or -1) becomes
      // Current_tab.
      if (!loc_current_tab_changed) {
        loc_config.Obj.Do.M_Set_i("Current_tab", loc_i ) ;
      }
      // Removes the path, sort and compact keys left over from a previous save that had more tabs.
      // For example, if the last saved index is now 2, it checks Tab_3 through Tab_102. A key is
      // removed only where "Tab_<n>" itself is present.
      long startval4 = loc_i + 1 ;
      long stopval4 = loc_i + 100 ;
        stopval4++ ;
        for (loc_ii = startval4 ; loc_ii < stopval4 ; loc_ii++) {
        if (loc_config.Obj.Do.M_Present("Tab_" + AL4.AL4_system.Str(loc_ii )))
        {
          loc_config.Obj.Do.M_Delete_value("Tab_" + AL4.AL4_system.Str(loc_ii ) ) ;
          loc_config.Obj.Do.M_Delete_value("Tab_" + AL4.AL4_system.Str(loc_ii ) +"_sort" ) ;
          loc_config.Obj.Do.M_Delete_value("Tab_" + AL4.AL4_system.Str(loc_ii ) +"_compact" ) ;
        }
      }
      loc_hide_browser_dialog = false ;
      if (!loc_hide_browser_dialog) {
        loc_config.Obj.Do.M_Set_i("Closed", (long) 0 ) ;
      }
      loc_config.Obj.Do.M_Set_s("Time", loc_s ) ;
      loc_config.Obj.Do.M_Set_b("Preview_texts", THIS.hard_link.Obj.F_Preview_texts) ;
      loc_config.Obj.Do.M_Set_b("Preview_video", THIS.hard_link.Obj.F_Preview_videos) ;
      loc_config.Obj.Do.M_Set_b("Preview_images", THIS.hard_link.Obj.F_Preview_images) ;
      loc_config.Obj.Do.M_Set_b("Preview_archives", THIS.hard_link.Obj.F_Preview_archives) ;
      loc_config.Obj.Do.M_Set_b("Preview_descript_ion", THIS.hard_link.Obj.F_Preview_descript_ion) ;
      loc_config.Obj.Do.M_Set_b("Preview_dir", THIS.hard_link.Obj.F_Preview_dir) ;
      // Switches to the root key, where one "session <ID>" value per saved session holds its last
      // save time.
      AL4.AL4_object.Object_assign_hard(ref loc_config, C_Config.M_New_write_config(THIS.Do.M_App(), 0, "").Obj) ;
      loc_config.Ref_dec_hard();
      loc_config.Obj.Do.M_Set_s("session " + THIS.hard_link.Obj.F_Session_ID, loc_s ) ;
      loc_config.Obj.Do.M_Set_s("theme", C_String_functions.M_if(THIS.hard_link.Obj.F_Dark, "Dark" )+C_String_functions.M_if(!THIS.hard_link.Obj.F_Dark, "Light" )) ;
      loc_fav_list.Delete_range(0, 2147483647) ;
      loc_config.Obj.Do.M_List_values(loc_fav_list) ;
      loc_fav_str.Delete_range(0, 2147483647) ;
      // Builds "time<TAB>value name" strings for every root value starting with "session ", so
      // that sorting orders them by time.
      for (loc_ii = 0 ; loc_ii < loc_fav_list.Count ; loc_ii++) {
        if (loc_fav_list.get_str((int) loc_ii ).StartsWith("session ", System.StringComparison.Ordinal)) {
          loc_fav_str.Add(loc_config.Obj.Do.M_Str(loc_fav_list.get_str((int) loc_ii )) + "\t" + loc_fav_list.get_str((int) loc_ii )) ;
        }
      }
      if (loc_fav_str.Count > 10
      ) {
        // Each entry is the save time, a tab and the value name, so the sort puts the oldest
        // session first.
        C_Sorting.M_Sort_str(AL4.FixAStr.new_FixAStr(new_list1, loc_fav_str, 0, loc_fav_str.Count - 1));
        // Deletes all but the ten newest. With 13 entries, the loop runs for indices 0 to 2 and
        // removes the three oldest.
        long startval5 = (long) 0 ;
        long stopval5 = loc_fav_str.Count - 10 - 1 ;
          stopval5++ ;
          for (loc_ii = startval5 ; loc_ii < stopval5 ; loc_ii++) {
          loc_s = loc_fav_str.get_str((int) loc_ii ).Substring(loc_fav_str.get_str((int) loc_ii ).IndexOf('\t') + 1) ;
          loc_config.Obj.Do.M_Delete_subkey(AL4.AL4_system.Substring(loc_s, "session ".Length, loc_s.Length - 1)) ;
          loc_config.Obj.Do.M_Delete_value(loc_s) ;
        }
      }
      // With no favorites, nothing is written, so an existing Favorites.fav is left unchanged.
      if (THIS.hard_link.Obj.F_favorites1.Count == (long) 0
      ) {
        return ;
      }
      loc_fav_path = C_String_functions.M_Trailing_slash(C_System_functions.M_Get_special_dir(C_System_functions.CSIDL_APPDATA )) ;
      loc_fav_path = loc_fav_path +"ColorCommander" ;
      // The file is written only into an existing ColorCommander folder under the user's
      // application data directory. The folder is never created here.
      if (!C_File_path.M_Directory_exists(loc_fav_path)
      ) {
        return ;
      }
      loc_fav_path = C_String_functions.M_Trailing_slash(loc_fav_path )+"Favorites.fav" ;
      // F_favorites1 is sorted in place before comparison and saving, so its order changes for all
      // later users.
      C_Sorting.M_Sort_str(AL4.FixAStr.new_FixAStr(new_list1, THIS.hard_link.Obj.F_favorites1, 0, THIS.hard_link.Obj.F_favorites1.Count - 1));
      AL4.AL4_object.Object_assign_hard(ref loc_fav_file, C_Text_file.New().Obj) ;
      loc_fav_file.Obj.write.F_Path = loc_fav_path ;
      loc_fav_file.Obj.write.F_Encoding = (long) C_Text_file.E_Encoding.ENC_UTF8 ;
      loc_fav_str.Delete_range(0, 2147483647) ;
      // The file is rewritten only when it cannot be loaded or its lines differ from the sorted
      // favorites.
      if (loc_fav_file.Obj.Do.M_Load(loc_fav_str) && C_Color_commander.M_same_text(loc_fav_str,THIS.hard_link.Obj.F_favorites1 ))
      {
        return ;
      }
      loc_fav_file.Obj.Do.M_Save(THIS.hard_link.Obj.F_favorites1 ) ;
    } finally {//cleanup
      AL4.ArrayAny.release_temp_lists(new_list1);//dispose of list
      loc_config.Ref_dec_hard();//localvar
      loc_dt1.Discard_struct();//localvar
      loc_dt2.Discard_struct();//localvar
      loc_seed.Discard_struct();//localvar
      loc_tab1.Ref_dec_hard();//localvar
      loc_dir1.Ref_dec_hard();//localvar
      loc_fav_list.Clear();//localvar
      loc_fav_file.Ref_dec_hard();//localvar
      loc_fav_str.Clear();//localvar
    }//end of body
  }//func M_save_session
  /// <summary>
  /// Restores saved column widths for the session's directory and journal tabs. The widths go into
  /// each tab's F_Save_detailed_col, and they are applied to the editor only for tab X_Tab_i when
  /// it is not in compact view. An OutOfMemoryException is reported and swallowed unless
  /// Recursion_counter exceeds 1.
  /// </summary>
  public virtual void M_restore_columns(long X_Tab_i ) {
    var loc_config = C_Config.NoneObj_C_Config.hard_link ;
    var loc_i = (long) 0 ;
    var loc_t = C_Prototype.NoneObj_C_Prototype.hard_link ;
    var loc_i2 = (long) 0 ;
    var loc_rsize = C_Geometry.St_rect.New() ;
    var loc_rscreen = C_Geometry.St_rect.New() ;
    var loc_k = (long) 0 ;
    var loc_m = C_Geometry.St_rect.New() ;
    var loc_width = (double) 0 ;
    try {
      // The flag is set before any reading, so M_save_session starts persisting widths even if
      // reading stops early.
      THIS.hard_link.Obj.write.F_columns_restored = true ;
      AL4.AL4_object.Object_assign_hard(ref loc_config, C_Config.M_New_read_config(THIS.Do.M_App(), 0, THIS.hard_link.Obj.F_Session_ID).Obj) ;
      loc_config.Ref_dec_hard();
      long startval1 = (long) 0 ;
      long stopval1 = THIS.hard_link.Obj.F_Tabs.Obj.Do.M_Count() - 1 ;
      stopval1++ ;
      for (loc_i = startval1 ; loc_i < stopval1 ; loc_i++) {
        AL4.AL4_object.Object_assign_hard(ref loc_t, AL4.AL4_system.As_obj( THIS.hard_link.Obj.F_Tabs.Obj.F_Data_.get_obj((int) loc_i ), C_Prototype.NoneObj_C_Prototype.hard_link).Obj) ;
        // Tabs that are neither directories nor journals have no columns to restore and are
        // skipped.
        if (AL4.AL4_system.Is_none(AL4.AL4_system.As_obj( loc_t, C_Directory.NoneObj_C_Directory.hard_link)) && AL4.AL4_system.Is_none(AL4.AL4_system.As_obj( loc_t, C_Journal.NoneObj_C_Journal.hard_link)) 
        ) {
          continue ;
        }
        loc_t.Obj.Do.M_Adjust();
        AL4.AL4_system.As_obj( loc_t, C_Directory.NoneObj_C_Directory.hard_link).Obj.F_Splitted_.Obj.Do.M_Adjust();
        // Finds the monitor containing the form's top-left corner. loc_k is not reset per tab, so
        // if no monitor matches, the previous match (initially monitor 0) is used.
        C_Screen.M_List_monitors();
        long startval2 = (long) 0 ;
        long stopval2 = C_Screen.M_Count_monitors() - 1 ;
        stopval2++ ;
        for (loc_i2 = startval2 ; loc_i2 < stopval2 ; loc_i2++) {
          AL4.AL4_object.Object_assign_hard(ref loc_rsize, C_Screen.M_Monitor(loc_i2).Obj) ;
          loc_rsize.Ref_dec_hard();
          AL4.AL4_object.Object_assign_hard(ref loc_rscreen, THIS.Do.M_Bounds().Obj) ;
          loc_rscreen.Ref_dec_hard();
          if (C_Geometry.M_Contains(loc_rsize,loc_rscreen.Obj.f_Loc))
          {
            loc_k = loc_i2 ;
            break ;
          }
        }
        AL4.AL4_object.Object_assign_hard(ref loc_m, C_Screen.M_Monitor(loc_k).Obj) ;
        loc_m.Ref_dec_hard();
        // Stored widths replace the tab's current list. Reading stops at the first missing column
        // key, so the list can be shorter than the editor's column count.
        AL4.AL4_system.As_obj( loc_t, C_Directory.NoneObj_C_Directory.hard_link).Obj.F_Save_detailed_col.Clear();
        long startval3 = (long) 0 ;
        long stopval3 = THIS.hard_link.Obj.F_Editor.Obj.F_Column.Count - 1 ;
        stopval3++ ;
        for (loc_i2 = startval3 ; loc_i2 < stopval3 ; loc_i2++) {
          if (!loc_config.Obj.Do.M_Present("Tab_" + AL4.AL4_system.Str(loc_i ) +"col" + AL4.AL4_system.Str(loc_i2 )
          ))
          {
            break ;
          }
          // Each width is capped at the monitor width minus 30. For example, a saved 2000 on a
          // 1920-wide monitor becomes 1890.
          loc_width = C_Sorting.M_Minimum_of_two_values(loc_config.Obj.Do.M_Int("Tab_" + AL4.AL4_system.Str(loc_i ) +"col" + AL4.AL4_system.Str(loc_i2 )), loc_m.Obj.f_Width - 30) ;
          AL4.AL4_system.As_obj( loc_t, C_Directory.NoneObj_C_Directory.hard_link).Obj.write.F_Save_detailed_col.Add(loc_width ) ;
          if (!AL4.AL4_system.As_obj( loc_t, C_Directory.NoneObj_C_Directory.hard_link).Obj.F_Compact_view && loc_i == X_Tab_i
          ) {
            THIS.hard_link.Obj.F_Editor.Obj.Do.M_Set_column_width(loc_i2, loc_width ) ;
          }
        }
      }
      THIS.hard_link.Obj.F_Editor.Obj.Do.M_Invalidate_all();
    } catch (System.OutOfMemoryException loc_ex ) {
      AL4.AL4_system.Any_exception(loc_ex) ;
      if (AL4.AL4_system.Recursion_counter > 1
      ) {
        throw ;
      }
      return ;
    } finally {//cleanup
      loc_config.Ref_dec_hard();//localvar
      loc_t.Ref_dec_hard();//localvar
      loc_rsize.Discard_struct();//localvar
      loc_rscreen.Discard_struct();//localvar
      loc_m.Discard_struct();//localvar
    }//end of body
  }//func M_restore_columns
  /// <summary>
  /// Finds the newest session whose Closed value is 1 and loads it. If none qualifies, nothing
  /// happens.
  /// </summary>
  public virtual void M_load_last_closed_session() {
    System.Collections.Generic.List<AL4.ArrayAny> new_list1 = AL4.ArrayAny.allocate_list_temps() ;
    var loc_config = C_Config.NoneObj_C_Config.hard_link ;
    var loc_list = new AL4.DynAStr() ;
    var loc_closed_session_id = "" ;
    var loc_closed_session_time = "" ;
    var loc_s = "" ;
    try {
      AL4.AL4_object.Object_assign_hard(ref loc_config, C_Config.M_New_read_config(THIS.Do.M_App(), 0, "").Obj) ;
      loc_config.Ref_dec_hard();
      loc_list.Delete_range(0, 2147483647) ;
      loc_config.Obj.Do.M_List_values(loc_list) ;
      C_Sorting.M_Sort_str(AL4.FixAStr.new_FixAStr(new_list1, loc_list, 0, loc_list.Count - 1));
      loc_closed_session_id = "";
      // Both imin arguments are equal, so the loop walks the sorted values from last to first. An
      // empty list gives a start of -1, and the loop does not run.
      int startval1 = (int) AL4.AL4_system.imin( loc_list.Count -1 , loc_list.Count - 1);
      int stopval1 = 0;
      stopval1 = stopval1-1;
      for (int forvar1 = startval1;forvar1 >  stopval1 ;forvar1--) {
        loc_s = loc_list.get_str(forvar1 );
        // Every root value name has its first "session ".Length characters removed, and the rest
        // is opened as a session subkey.
        loc_s = AL4.AL4_system.Substring(loc_s, "session ".Length, loc_s.Length - 1);
        AL4.AL4_object.Object_assign_hard(ref loc_config, C_Config.M_New_read_config(THIS.Do.M_App(), 0, loc_s).Obj) ;
        loc_config.Ref_dec_hard();
        // M_save_session always writes Closed = 0, so only sessions that have been marked Closed =
        // 1 are candidates.
        if (loc_config.Obj.Do.M_Int("Closed") == (long) 1
        ) {//closed session
          // Time strings are compared as text, which matches time order for the fixed stamp format
          // written by M_save_session. The first candidate found is always taken, and a later one
          // only if it is newer.
          if ("" .Equals(loc_closed_session_id) || loc_config.Obj.Do.M_Str("Time").CompareTo(loc_closed_session_time) > 0
          ) {
            loc_closed_session_id = loc_s ;
            loc_closed_session_time = loc_config.Obj.Do.M_Str("Time");
          }
        }
      }
      if ("" .Equals(loc_closed_session_id)
      ) {
        return ;
      }
      THIS.Do.M_load_session(loc_closed_session_id ) ;
    } finally {//cleanup
      AL4.ArrayAny.release_temp_lists(new_list1);//dispose of list
      loc_config.Ref_dec_hard();//localvar
      loc_list.Clear();//localvar
    }//end of body
  }//func M_load_last_closed_session
}//class Methods_C_Color_commander
}//ns.
