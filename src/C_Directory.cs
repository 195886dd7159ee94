/*
 * Holds the state of one folder panel, together with static helpers for names, sorting, size text,
 * CRCs, clipboard checks, description lookups and drawing the sort mark. The fields are exposed to
 * the runtime by index through the RTTI_ methods, whose numbering continues after C_Prototype's
 * fields. New runs the base and own simple initializers, then the object-valued ones, while
 * New_nofields makes the bare NONE and dummy objects in init_class_C_Directory. M_New_dir builds a
 * panel for a folder path by setting the main window, editor, kind and path before calling
 * CONSTRUCT. Three nested structures describe filter chips, launchable processes and open-with
 * buttons, each following the same New, Clone and NONE pattern.
 */
using System;
using System.Text;
using AL4;

namespace EvviTor
{
  /// <summary>
  /// The file panel: one folder listed with sizes, dates and attributes (Cat, Det), filtered
  /// (All_filters, Active_filters, Filtered), sorted and selected (Selected), with history, markers,
  /// "open with" buttons and launch markers. Behaviour is in Methods_C_Directory.
  /// </summary>
  public class C_Directory : C_Prototype
  {
    /// <summary>
    /// Base of this class's entries in AL4_system.Localize_str. The text functions add their item
    /// number to it, so M_from_t reads entry 116 + 530 = 646 and M_text_r for kind 7 reads 537.
    /// </summary>
    public static int First_localize_item_C_Directory = 530;
    public static C_Directory NoneObj_C_Directory;
    public static C_Directory DummyObj_C_Directory;
    /// <summary>
    /// Hides the base class's DATA. The RTTI methods report it as this class's last own field.
    /// </summary>
    public static new FixAStr DATA = new FixAStr(new string[] { "" });

    /// <summary>The other panel of a split view; a weak link, released in DESTRUCT.</summary>
    public Ref_obj F_Splitted_;
    /// <summary>Column widths of the detailed view, kept while the compact view is shown.</summary>
    public DynAReal F_Save_detailed_col;
    /// <summary>Column captions kept with Save_detailed_col.</summary>
    public DynAStr F_Save_cap;
    /// <summary>
    /// Starts as the NONE preview, not null.
    /// </summary>
    public Ref_obj F_Last_preview_;
    public long F_Top_line_on_doub = 0;
    /// <summary>
    /// Like every St_date_time field of the panel, this starts at 0 ms, the zero date of
    /// C_Date_time.
    /// </summary>
    public Ref_obj F_Need_refresh;
    /// <summary>Top line to restore after the next refresh; -1 means none.</summary>
    public long F_Want_top = -1;
    public string F_Want_filter = "";
    public long F_Columns = 1;
    public bool F_Compact_view = false;
    public string F_want_select = "";
    /// <summary>Names in the folder; a folder name ends with the path separator.</summary>
    public DynAStr F_Cat;
    /// <summary>Indexes into Cat of the selected names.</summary>
    public DynAInt F_Selected;
    public string F_File_descripting = "";
    public string F_Last_order = "";
    /// <summary>Indexes into Cat of the names that pass the active filters, in display order.</summary>
    public DynAInt F_Filtered;
    /// <summary>
    /// All_filters and Active_filters both hold St_filter_drawn chips, and both use the NONE chip
    /// as their default element.
    /// </summary>
    public DynAObjHard F_All_filters;
    /// <summary>
    /// Unlike the other single object fields, this starts as a fresh St_launch_process with status
    /// 0 rather than a NONE object.
    /// </summary>
    public Ref_obj F_Possible_process;
    public DynAObjHard F_Open_commands;
    /// <summary>
    /// Starts at -1, as do down_col, resizing_col, last_y, boc_Count and last_mouse_line.
    /// </summary>
    public long F_pressing_command = -1;
    public bool F_down_lmb = false;
    /// <summary>
    /// Stored as a byte; RTTI_object_set_int keeps only the low 8 bits of the long it receives, as
    /// it also does for current_order.
    /// </summary>
    public byte F_button = (byte)0;
    public bool F_down_in_filters = false;
    public long F_mouse_up_y = 0;
    public bool F_popped_menu = false;
    public bool F_sort_by_rmb = false;
    public long F_down_col = -1;
    public long F_resizing_col = -1;
    public bool F_changed_filtered = false;
    /// <summary>
    /// A byte, like button; it starts at 0.
    /// </summary>
    public byte F_current_order = (byte)0;
    public bool F_descandant = false;
    public DynAStr F_descript_ion;
    public DynAStr F_Cat_d;
    public bool F_after_wheel = false;
    /// <summary>Size, dates and attributes of each name in Cat, at the same index.</summary>
    public DynAObjHard F_Det;
    public DynAInt F_was_Selected;
    public bool F_just_unselected_by_mouse_down = false;
    public long F_last_y = -1;
    public Ref_obj F_down_pos;
    public DynAStr F_Markered;
    public string F_buffer_letters = "";
    public string F_buffer_ltranslated = "";
    public DynAObjHard F_Active_filters;
    public bool F_Invert_date_filter = false;
    public DynAInt F_Marker_counted;
    public bool F_Path_exists = true;
    public long F_boc_Count = -1;
    public string F_boc_1st = "";
    public bool F_switching = false;
    public bool F_highlight_recent = false;
    /// <summary>
    /// Starts as the NONE cached folder, not null.
    /// </summary>
    public Ref_obj F_scan_dir;
    /// <summary>
    /// These St_date_time fields hold 0 ms until code stores a real time. A difference taken
    /// against an unset one is therefore huge, for example about 45,000 days for a time in 2024.
    /// </summary>
    public Ref_obj F_created_time;
    public Ref_obj F_from_cache;
    public Ref_obj F_last_refr;
    public Ref_obj F_last_time_scanned;
    public Ref_obj F_Time_set_top;
    public Ref_obj F_Time_wanted;
    public Ref_obj F_minimal_time;
    public Ref_obj F_maximal_time;
    /// <summary>
    /// Point and rect fields start as fresh structures from St_point.New or St_rect.New, not as
    /// NONE objects.
    /// </summary>
    public Ref_obj F_last_mouse_p;
    public Ref_obj F_temp_b;
    /// <summary>
    /// Starts as the NONE bitmap.
    /// </summary>
    public Ref_obj F_r_expand;
    public Ref_obj F_top_drawing_rect;
    public Ref_obj F_f_down_pos;
    public Ref_obj F_filters_m;
    public Ref_obj F_last_draw_refr;
    public Ref_obj F_last_double_click_time;
    public Ref_obj F_time_double_click;
    public Ref_obj F_last_mouse_move_time;
    public Ref_obj F_last_point_mouse;
    public Ref_obj F_last_area_preview;
    public Ref_obj F_Time_calc_amp;
    public bool F_Use_unique_colors = false;
    public bool F_Need_rebuild_filters = false;
    public double F_filters_width = 0.0;
    public bool F_filters_dragged = false;
    public double F_filters_x_off = 0.0;
    public long F_count_lines = 0;
    public bool F_if_first_dir_starting = false;
    /// <summary>Filter chips show how many names each one matches.</summary>
    public bool F_Show_counts_on_filter = true;
    public double F_last_left = 0.0;
    public bool F_highlight_current = false;
    public bool F_inverted_colors = false;
    public bool F_expand = false;
    public long F_last_mouse_line = -1;
    public string F_text_ex = "";
    public long F_ex_fore = 0;
    public double F_filters_x0 = 0.0;
    public bool F_finished_1 = false;
    public long F_count_refr = 0;
    public bool F_launch_bottom = false;
    public double F_launch_y = -1.0;
    public bool F_Disable_preview = false;
    public bool F_Want_repaint_filters = false;
    public bool F_delete_in_progress = false;
    public double F_Last_amp = 0.0;
    public bool F_adjusting = false;
    public long F_back0 = 0;
    public long F_fore0 = 0;
    public long F_c_sharp = 0;
    public long F_diagonal_bends = 0;
    public long F_diagonal_lines = 0;
    public bool F_outer_ignore_next = false;
    public long F_outer_key = 0;
    public bool F_want_show_sel = false;

    public override int RTTI_object_type() { return 49; } // Type = "C_Directory"

    /// <summary>
    /// The base class's fields come first, under their own indexes; this class's 105 fields and its
    /// DATA follow them, in declaration order. Every RTTI_ method below uses that one numbering.
    /// </summary>
    public override int RTTI_object_field_count() { return base.RTTI_object_field_count() + 106; }

    /// <summary>
    /// Indexes below the base count are passed on to C_Prototype. With a base count B, index B + 11
    /// gives "Cat", and an own index of 106 or more gives "".
    /// </summary>
    public override string RTTI_object_field_name(int index)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_field_name(index);
      switch (own)
      {
        // Own indexes follow the declaration order of the F_ fields, and names drop the F_ prefix.
        // Renaming, adding or reordering a field means changing the same case in every RTTI_
        // method below and the count in RTTI_object_field_count.
        case 0: return "Splitted_";
        case 1: return "Save_detailed_col";
        case 2: return "Save_cap";
        case 3: return "Last_preview_";
        case 4: return "Top_line_on_doub";
        case 5: return "Need_refresh";
        case 6: return "Want_top";
        case 7: return "Want_filter";
        case 8: return "Columns";
        case 9: return "Compact_view";
        case 10: return "want_select";
        case 11: return "Cat";
        case 12: return "Selected";
        case 13: return "File_descripting";
        case 14: return "Last_order";
        case 15: return "Filtered";
        case 16: return "All_filters";
        case 17: return "Possible_process";
        case 18: return "Open_commands";
        case 19: return "pressing_command";
        case 20: return "down_lmb";
        case 21: return "button";
        case 22: return "down_in_filters";
        case 23: return "mouse_up_y";
        case 24: return "popped_menu";
        case 25: return "sort_by_rmb";
        case 26: return "down_col";
        case 27: return "resizing_col";
        case 28: return "changed_filtered";
        case 29: return "current_order";
        case 30: return "descandant";
        case 31: return "descript_ion";
        case 32: return "Cat_d";
        case 33: return "after_wheel";
        case 34: return "Det";
        case 35: return "was_Selected";
        case 36: return "just_unselected_by_mouse_down";
        case 37: return "last_y";
        case 38: return "down_pos";
        case 39: return "Markered";
        case 40: return "buffer_letters";
        case 41: return "buffer_ltranslated";
        case 42: return "Active_filters";
        case 43: return "Invert_date_filter";
        case 44: return "Marker_counted";
        case 45: return "Path_exists";
        case 46: return "boc_Count";
        case 47: return "boc_1st";
        case 48: return "switching";
        case 49: return "highlight_recent";
        case 50: return "scan_dir";
        case 51: return "created_time";
        case 52: return "from_cache";
        case 53: return "last_refr";
        case 54: return "last_time_scanned";
        case 55: return "Time_set_top";
        case 56: return "Time_wanted";
        case 57: return "minimal_time";
        case 58: return "maximal_time";
        case 59: return "last_mouse_p";
        case 60: return "temp_b";
        case 61: return "r_expand";
        case 62: return "top_drawing_rect";
        case 63: return "f_down_pos";
        case 64: return "filters_m";
        case 65: return "last_draw_refr";
        case 66: return "last_double_click_time";
        case 67: return "time_double_click";
        case 68: return "last_mouse_move_time";
        case 69: return "last_point_mouse";
        case 70: return "last_area_preview";
        case 71: return "Time_calc_amp";
        case 72: return "Use_unique_colors";
        case 73: return "Need_rebuild_filters";
        case 74: return "filters_width";
        case 75: return "filters_dragged";
        case 76: return "filters_x_off";
        case 77: return "count_lines";
        case 78: return "if_first_dir_starting";
        case 79: return "Show_counts_on_filter";
        case 80: return "last_left";
        case 81: return "highlight_current";
        case 82: return "inverted_colors";
        case 83: return "expand";
        case 84: return "last_mouse_line";
        case 85: return "text_ex";
        case 86: return "ex_fore";
        case 87: return "filters_x0";
        case 88: return "finished_1";
        case 89: return "count_refr";
        case 90: return "launch_bottom";
        case 91: return "launch_y";
        case 92: return "Disable_preview";
        case 93: return "Want_repaint_filters";
        case 94: return "delete_in_progress";
        case 95: return "Last_amp";
        case 96: return "adjusting";
        case 97: return "back0";
        case 98: return "fore0";
        case 99: return "c_sharp";
        case 100: return "diagonal_bends";
        case 101: return "diagonal_lines";
        case 102: return "outer_ignore_next";
        case 103: return "outer_key";
        case 104: return "want_show_sel";
        case 105: return "DATA";
      }
      return "";
    }

    /// <summary>
    /// Answers What 0 to 4 for one field. What 4 is the current element count for an array field
    /// and 0 for a single value; any index or What not listed returns 0 through the break.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_info_field(index, What);
      switch (own)
      {
        // What 0 gives the same number for fields of the same declared type. It is 5 for strings
        // and DynAStr, 3 for long, byte and DynAInt, 179 for bool, 4 for double and DynAReal, 221
        // for St_date_time, 262 for St_point and 263 for St_rect. What 1 is 1 exactly for the
        // array fields, and What 2 is 1 only for DATA.
        case 0: switch (What) { case 0: return 48; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Splitted_
        case 1: switch (What) { case 0: return 4; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Save_detailed_col.Count; } break; // Save_detailed_col
        case 2: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Save_cap.Count; } break; // Save_cap
        case 3: switch (What) { case 0: return 31; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Last_preview_
        case 4: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Top_line_on_doub
        case 5: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Need_refresh
        case 6: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Want_top
        case 7: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Want_filter
        case 8: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Columns
        case 9: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Compact_view
        case 10: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // want_select
        case 11: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Cat.Count; } break; // Cat
        case 12: switch (What) { case 0: return 3; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Selected.Count; } break; // Selected
        case 13: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // File_descripting
        case 14: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Last_order
        case 15: switch (What) { case 0: return 3; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Filtered.Count; } break; // Filtered
        case 16: switch (What) { case 0: return 48; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_All_filters.Count; } break; // All_filters
        case 17: switch (What) { case 0: return 48; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Possible_process
        case 18: switch (What) { case 0: return 48; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Open_commands.Count; } break; // Open_commands
        case 19: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // pressing_command
        case 20: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // down_lmb
        case 21: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // button
        case 22: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // down_in_filters
        case 23: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // mouse_up_y
        case 24: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // popped_menu
        case 25: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // sort_by_rmb
        case 26: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // down_col
        case 27: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // resizing_col
        case 28: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // changed_filtered
        case 29: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // current_order
        case 30: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // descandant
        case 31: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_descript_ion.Count; } break; // descript_ion
        case 32: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Cat_d.Count; } break; // Cat_d
        case 33: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // after_wheel
        case 34: switch (What) { case 0: return 100; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Det.Count; } break; // Det
        case 35: switch (What) { case 0: return 3; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_was_Selected.Count; } break; // was_Selected
        case 36: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // just_unselected_by_mouse_down
        case 37: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_y
        case 38: switch (What) { case 0: return 262; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // down_pos
        case 39: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Markered.Count; } break; // Markered
        case 40: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // buffer_letters
        case 41: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // buffer_ltranslated
        case 42: switch (What) { case 0: return 48; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Active_filters.Count; } break; // Active_filters
        case 43: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Invert_date_filter
        case 44: switch (What) { case 0: return 3; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Marker_counted.Count; } break; // Marker_counted
        case 45: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Path_exists
        case 46: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // boc_Count
        case 47: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // boc_1st
        case 48: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // switching
        case 49: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // highlight_recent
        case 50: switch (What) { case 0: return 12; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // scan_dir
        case 51: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // created_time
        case 52: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // from_cache
        case 53: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_refr
        case 54: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_time_scanned
        case 55: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Time_set_top
        case 56: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Time_wanted
        case 57: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // minimal_time
        case 58: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // maximal_time
        case 59: switch (What) { case 0: return 262; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_mouse_p
        case 60: switch (What) { case 0: return 99; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // temp_b
        case 61: switch (What) { case 0: return 263; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // r_expand
        case 62: switch (What) { case 0: return 263; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // top_drawing_rect
        case 63: switch (What) { case 0: return 262; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // f_down_pos
        case 64: switch (What) { case 0: return 262; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // filters_m
        case 65: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_draw_refr
        case 66: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_double_click_time
        case 67: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // time_double_click
        case 68: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_mouse_move_time
        case 69: switch (What) { case 0: return 262; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_point_mouse
        case 70: switch (What) { case 0: return 263; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_area_preview
        case 71: switch (What) { case 0: return 221; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Time_calc_amp
        case 72: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Use_unique_colors
        case 73: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Need_rebuild_filters
        case 74: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // filters_width
        case 75: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // filters_dragged
        case 76: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // filters_x_off
        case 77: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // count_lines
        case 78: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // if_first_dir_starting
        case 79: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Show_counts_on_filter
        case 80: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_left
        case 81: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // highlight_current
        case 82: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // inverted_colors
        case 83: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // expand
        case 84: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // last_mouse_line
        case 85: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // text_ex
        case 86: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // ex_fore
        case 87: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // filters_x0
        case 88: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // finished_1
        case 89: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // count_refr
        case 90: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // launch_bottom
        case 91: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // launch_y
        case 92: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Disable_preview
        case 93: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Want_repaint_filters
        case 94: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // delete_in_progress
        case 95: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Last_amp
        case 96: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // adjusting
        case 97: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // back0
        case 98: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // fore0
        case 99: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // c_sharp
        case 100: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // diagonal_bends
        case 101: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // diagonal_lines
        case 102: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // outer_ignore_next
        case 103: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // outer_key
        case 104: switch (What) { case 0: return 179; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // want_show_sel
        case 105: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; // DATA
      }
      return 0;
    }

    /// <summary>
    /// Only the eight string fields answer. Every other own index, including string arrays and
    /// object fields, gives "".
    /// </summary>
    public override string RTTI_object_get_string(int index, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_get_string(index, Index_in_array);
      switch (own)
      {
        case 7: return F_Want_filter;
        case 10: return F_want_select;
        case 13: return F_File_descripting;
        case 14: return F_Last_order;
        case 40: return F_buffer_letters;
        case 41: return F_buffer_ltranslated;
        case 47: return F_boc_1st;
        case 85: return F_text_ex;
      }
      return "";
    }

    /// <summary>
    /// Returns true and stores Value when the index names one of the 29 bool fields. Otherwise it
    /// returns false and leaves the object unchanged.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_set_bool(index, Value, Index_in_array);
      switch (own)
      {
        case 9: this.F_Compact_view = Value; return true;
        case 20: this.F_down_lmb = Value; return true;
        case 22: this.F_down_in_filters = Value; return true;
        case 24: this.F_popped_menu = Value; return true;
        case 25: this.F_sort_by_rmb = Value; return true;
        case 28: this.F_changed_filtered = Value; return true;
        case 30: this.F_descandant = Value; return true;
        case 33: this.F_after_wheel = Value; return true;
        case 36: this.F_just_unselected_by_mouse_down = Value; return true;
        case 43: this.F_Invert_date_filter = Value; return true;
        case 45: this.F_Path_exists = Value; return true;
        case 48: this.F_switching = Value; return true;
        case 49: this.F_highlight_recent = Value; return true;
        case 72: this.F_Use_unique_colors = Value; return true;
        case 73: this.F_Need_rebuild_filters = Value; return true;
        case 75: this.F_filters_dragged = Value; return true;
        case 78: this.F_if_first_dir_starting = Value; return true;
        case 79: this.F_Show_counts_on_filter = Value; return true;
        case 81: this.F_highlight_current = Value; return true;
        case 82: this.F_inverted_colors = Value; return true;
        case 83: this.F_expand = Value; return true;
        case 88: this.F_finished_1 = Value; return true;
        case 90: this.F_launch_bottom = Value; return true;
        case 92: this.F_Disable_preview = Value; return true;
        case 93: this.F_Want_repaint_filters = Value; return true;
        case 94: this.F_delete_in_progress = Value; return true;
        case 96: this.F_adjusting = Value; return true;
        case 102: this.F_outer_ignore_next = Value; return true;
        case 104: this.F_want_show_sel = Value; return true;
      }
      return false;
    }

    /// <summary>
    /// Covers the long fields and the two byte fields; any other own index returns false and
    /// nothing is stored.
    /// </summary>
    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_set_int(index, Value, Index_in_array);
      switch (own)
      {
        case 4: this.F_Top_line_on_doub = Value; return true;
        case 6: this.F_Want_top = Value; return true;
        case 8: this.F_Columns = Value; return true;
        case 19: this.F_pressing_command = Value; return true;
        // The (byte) cast keeps the low 8 bits in the default unchecked context, so 300 is stored
        // as 44 and -1 as 255.
        case 21: this.F_button = (byte)(Value); return true;
        case 23: this.F_mouse_up_y = Value; return true;
        case 26: this.F_down_col = Value; return true;
        case 27: this.F_resizing_col = Value; return true;
        case 29: this.F_current_order = (byte)(Value); return true;
        case 37: this.F_last_y = Value; return true;
        case 46: this.F_boc_Count = Value; return true;
        case 77: this.F_count_lines = Value; return true;
        case 84: this.F_last_mouse_line = Value; return true;
        case 86: this.F_ex_fore = Value; return true;
        case 89: this.F_count_refr = Value; return true;
        case 97: this.F_back0 = Value; return true;
        case 98: this.F_fore0 = Value; return true;
        case 99: this.F_c_sharp = Value; return true;
        case 100: this.F_diagonal_bends = Value; return true;
        case 101: this.F_diagonal_lines = Value; return true;
        case 103: this.F_outer_key = Value; return true;
      }
      return false;
    }

    /// <summary>
    /// Covers only the six double fields. The elements of Save_detailed_col are not reachable
    /// through this setter.
    /// </summary>
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_set_real(index, Value, Index_in_array);
      switch (own)
      {
        case 74: this.F_filters_width = Value; return true;
        case 76: this.F_filters_x_off = Value; return true;
        case 80: this.F_last_left = Value; return true;
        case 87: this.F_filters_x0 = Value; return true;
        case 91: this.F_launch_y = Value; return true;
        case 95: this.F_Last_amp = Value; return true;
      }
      return false;
    }

    /// <summary>
    /// Stores into the same eight string fields that RTTI_object_get_string reads, so a set
    /// followed by a get returns Value.
    /// </summary>
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    { int own = index - base.RTTI_object_field_count();
      if (own < 0) return base.RTTI_object_set_string(index, Value, Index_in_array);
      switch (own)
      {
        case 7: this.F_Want_filter = Value; return true;
        case 10: this.F_want_select = Value; return true;
        case 13: this.F_File_descripting = Value; return true;
        case 14: this.F_Last_order = Value; return true;
        case 40: this.F_buffer_letters = Value; return true;
        case 41: this.F_buffer_ltranslated = Value; return true;
        case 47: this.F_boc_1st = Value; return true;
        case 85: this.F_text_ex = Value; return true;
      }
      return false;
    }

    /// <summary>
    /// For the NONE object, write is DummyObj_C_Directory. A store through Write therefore lands on
    /// the dummy, and the shared NONE keeps its values.
    /// </summary>
    public new C_Directory Write
    { get { return (C_Directory)write; }
      set { write = value; }
    }

    /// <summary>
    /// Typed view of DO. It is Methods_C_Directory for a normal panel and Noneclass_C_Directory for
    /// the NONE and dummy objects.
    /// </summary>
    public new Methods_C_Directory Do
    { get { return (Methods_C_Directory)DO; }
    }

    public C_Directory()
      : base()
    {
      // Every panel gets the full method set here; init_class_C_Directory later swaps the set on
      // NONE and dummy.
      DO = new Methods_C_Directory(this);
    }

    /// <summary>
    /// The order matters. This_obj is read from weak_link, so both links must exist before it is
    /// set, and the fields are initialized last.
    /// </summary>
    public static new Ref_obj New()
    {
      C_Directory Result = new C_Directory();
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;

      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
    }

    public static void Do_init_fields_simple(C_Directory Result)
    {
      // Resets every simple field, first C_Prototype's and then this class's, to the same start
      // values as the declarations.
      C_Prototype.Do_init_fields_simple(Result);
      Result.F_Top_line_on_doub = 0;
      Result.F_Want_top = -1;
      Result.F_Want_filter = "";
      Result.F_Columns = 1;
      Result.F_Compact_view = false;
      Result.F_want_select = "";
      Result.F_File_descripting = "";
      Result.F_Last_order = "";
      Result.F_pressing_command = -1;
      Result.F_down_lmb = false;
      Result.F_button = (byte)0;
      Result.F_down_in_filters = false;
      Result.F_mouse_up_y = 0;
      Result.F_popped_menu = false;
      Result.F_sort_by_rmb = false;
      Result.F_down_col = -1;
      Result.F_resizing_col = -1;
      Result.F_changed_filtered = false;
      Result.F_current_order = (byte)0;
      Result.F_descandant = false;
      Result.F_after_wheel = false;
      Result.F_just_unselected_by_mouse_down = false;
      Result.F_last_y = -1;
      Result.F_buffer_letters = "";
      Result.F_buffer_ltranslated = "";
      Result.F_Invert_date_filter = false;
      Result.F_Path_exists = true;
      Result.F_boc_Count = -1;
      Result.F_boc_1st = "";
      Result.F_switching = false;
      Result.F_highlight_recent = false;
      Result.F_Use_unique_colors = false;
      Result.F_Need_rebuild_filters = false;
      Result.F_filters_width = 0.0;
      Result.F_filters_dragged = false;
      Result.F_filters_x_off = 0.0;
      Result.F_count_lines = 0;
      Result.F_if_first_dir_starting = false;
      Result.F_Show_counts_on_filter = true;
      Result.F_last_left = 0.0;
      Result.F_highlight_current = false;
      Result.F_inverted_colors = false;
      Result.F_expand = false;
      Result.F_last_mouse_line = -1;
      Result.F_text_ex = "";
      Result.F_ex_fore = 0;
      Result.F_filters_x0 = 0.0;
      Result.F_finished_1 = false;
      Result.F_count_refr = 0;
      Result.F_launch_bottom = false;
      Result.F_launch_y = -1.0;
      Result.F_Disable_preview = false;
      Result.F_Want_repaint_filters = false;
      Result.F_delete_in_progress = false;
      Result.F_Last_amp = 0.0;
      Result.F_adjusting = false;
      Result.F_back0 = 0;
      Result.F_fore0 = 0;
      Result.F_c_sharp = 0;
      Result.F_diagonal_bends = 0;
      Result.F_diagonal_lines = 0;
      Result.F_outer_ignore_next = false;
      Result.F_outer_key = 0;
      Result.F_want_show_sel = false;
    }

    public static void Do_init_fields_not_simple(C_Directory Result)
    {
      // Reads the NoneObj statics of C_Directory, C_Preview, St_filter_drawn, St_open_with_button,
      // St_file_detail, C_Cached_dir and C_Bitmap. Their init_class functions must therefore have
      // run first, since those statics are null until then.
      C_Prototype.Do_init_fields_not_simple(Result);
      // Splitted_ starts at the NONE panel, not null.
      Result.F_Splitted_ = C_Directory.NoneObj_C_Directory.hard_link;
      Result.F_Save_detailed_col = new DynAReal();
      Result.F_Save_cap = new DynAStr();
      Result.F_Last_preview_ = C_Preview.NoneObj_C_Preview.hard_link;
      Result.F_Need_refresh = C_Date_time.St_date_time.New();
      Result.F_Cat = new DynAStr();
      Result.F_Selected = new DynAInt();
      Result.F_Filtered = new DynAInt();
      // Object arrays take the NONE element of their item type as default; Det, for example, uses
      // the NONE St_file_detail.
      Result.F_All_filters = new DynAObjHard(C_Directory.St_filter_drawn.NoneObj_St_filter_drawn.hard_link);
      Result.F_Possible_process = C_Directory.St_launch_process.New();
      Result.F_Open_commands = new DynAObjHard(C_Directory.St_open_with_button.NoneObj_St_open_with_button.hard_link);
      Result.F_descript_ion = new DynAStr();
      Result.F_Cat_d = new DynAStr();
      Result.F_Det = new DynAObjHard(C_File_path.St_file_detail.NoneObj_St_file_detail.hard_link);
      Result.F_was_Selected = new DynAInt();
      Result.F_down_pos = C_Geometry.St_point.New();
      Result.F_Markered = new DynAStr();
      Result.F_Active_filters = new DynAObjHard(C_Directory.St_filter_drawn.NoneObj_St_filter_drawn.hard_link);
      Result.F_Marker_counted = new DynAInt();
      Result.F_scan_dir = C_Cached_dir.NoneObj_C_Cached_dir.hard_link;
      Result.F_created_time = C_Date_time.St_date_time.New();
      Result.F_from_cache = C_Date_time.St_date_time.New();
      Result.F_last_refr = C_Date_time.St_date_time.New();
      Result.F_last_time_scanned = C_Date_time.St_date_time.New();
      Result.F_Time_set_top = C_Date_time.St_date_time.New();
      Result.F_Time_wanted = C_Date_time.St_date_time.New();
      Result.F_minimal_time = C_Date_time.St_date_time.New();
      Result.F_maximal_time = C_Date_time.St_date_time.New();
      Result.F_last_mouse_p = C_Geometry.St_point.New();
      Result.F_temp_b = C_Bitmap.NoneObj_C_Bitmap.hard_link;
      Result.F_r_expand = C_Geometry.St_rect.New();
      Result.F_top_drawing_rect = C_Geometry.St_rect.New();
      Result.F_f_down_pos = C_Geometry.St_point.New();
      Result.F_filters_m = C_Geometry.St_point.New();
      Result.F_last_draw_refr = C_Date_time.St_date_time.New();
      Result.F_last_double_click_time = C_Date_time.St_date_time.New();
      Result.F_time_double_click = C_Date_time.St_date_time.New();
      Result.F_last_mouse_move_time = C_Date_time.St_date_time.New();
      Result.F_last_point_mouse = C_Geometry.St_point.New();
      Result.F_last_area_preview = C_Geometry.St_rect.New();
      Result.F_Time_calc_amp = C_Date_time.St_date_time.New();
    }

    /// <summary>
    /// Skips both field initializers, so every Ref_obj and array field stays null while simple
    /// fields keep their declared values. init_class_C_Directory builds its NONE and dummy objects
    /// this way, which avoids reading NoneObj_C_Directory while it is still being made.
    /// </summary>
    public static new Ref_obj New_nofields()
    {
      C_Directory Result = new C_Directory();
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    }

    /// <summary>
    /// Builds the panel as New does, then registers owner as its owner through Owned_by.
    /// </summary>
    public static new Ref_obj New_owned(Ref_obj owner)
    {
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    }

    /// <summary>
    /// Gives the NONE panel a hard count of -1, sends its writes to the dummy and gives both
    /// objects Noneclass_C_Directory. It must run before any New, because Do_init_fields_not_simple
    /// reads NoneObj_C_Directory.
    /// </summary>
    public static void init_class_C_Directory()
    {
      NoneObj_C_Directory = (C_Directory)New_nofields().Obj;
      NoneObj_C_Directory.hard_link.Count = -1;
      NoneObj_C_Directory.Is_NONE_object = true;
      DummyObj_C_Directory = (C_Directory)New_nofields().Obj;
      NoneObj_C_Directory.write = DummyObj_C_Directory;
      NoneObj_C_Directory.DO = new Noneclass_C_Directory(NoneObj_C_Directory);
      DummyObj_C_Directory.DO = new Noneclass_C_Directory(DummyObj_C_Directory);
    }

    /// <summary>
    /// Links this NONE object to the base class's NONE object, C_Prototype.NoneObj_C_Prototype.
    /// </summary>
    public override AL4_object NONE_base_obj() { return C_Prototype.NoneObj_C_Prototype; }
    public override Ref_obj NONE_obj_instance() { return NoneObj_C_Directory.hard_link; }

    // Names of enumerated type constants: the kinds of filter chips (St_filter_drawn.f_Kind).
    public static String[] Names_E_filter_kind = new String[] {"'FILTER_DIRS'","'FILTER_LETTER'","'FILTER_EXT'","'FILTER_SMALL'","'FILTER_MEDIUM'","'FILTER_LARGE'","'FILTER_HUGE'","'FILTER_TODAY'","'FILTER_THIS_WEEK'","'FILTER_THIS_MONTH'","'FILTER_THIS_YEAR'"}; // Array

    /// <summary>
    /// Makes a folder panel on X_Path for the main window X_Main: its main window and editor are
    /// weak links, as for the drive list, and CONSTRUCT runs before it is returned. The link
    /// carries one hard count, which the caller drops after storing it.
    /// </summary>
    public static Ref_obj M_New_dir(Ref_obj X_Main, string X_Path)
    {
      // Result starts at the NONE link, so Object_assign_hard has a valid old value to replace;
      // afterwards it holds the new panel.
      Ref_obj Result = NoneObj_C_Directory.hard_link;
      AL4_object.Object_assign_hard(ref Result, New().Obj);
      C_Directory Dir = (C_Directory)Result.Obj;
      // Stores go through Dir.write, which for a panel made by New is the panel itself. X_Main
      // must be a C_Color_commander, or the cast below throws InvalidCastException.
      AL4_object.Object_assign_weak(ref ((C_Directory)Dir.write).F_Main_, X_Main.Obj);
      AL4_object.Object_assign_weak(ref ((C_Directory)Dir.write).F_Edit_, ((C_Color_commander)X_Main.Obj).F_Editor.Obj);
      ((C_Directory)Dir.write).F_Kind = (byte)1; // 'FOLDER' of C_Prototype.Names_E_kind
      ((C_Directory)Dir.write).F_Path = X_Path;
      // CONSTRUCT runs only after the main window, editor, kind 1 and path have been stored.
      Dir.Do.CONSTRUCT();
      return Result;
    }

    /// <summary>
    /// A size in a few characters: bytes as they are, then K, M, G and T (steps of 1024), with one
    /// decimal below 10 of a unit, for example 900, 1.5K, 12M, 3.2G.
    /// </summary>
    public static string M_Size_short_format(double X_Size)
    {
      string[] Units = { "", "K", "M", "G", "T" };
      double V = X_Size;
      int U = 0;
      // Divides by 1024 until the value is below 1024 or the unit is T, so sizes of 1024 T and
      // more stay in T: 2^50 bytes gives "1024T".
      while (V >= 1024.0 && U < Units.Length - 1) { V /= 1024.0; U++; }
      // Plain bytes are rounded to a whole number with Math.Round's default banker's rounding, so
      // 0.5 gives "0". Negative sizes also land here.
      if (U == 0) return ((long)Math.Round(V)).ToString(System.Globalization.CultureInfo.InvariantCulture);
      // Below 10 units, one decimal is kept by cutting rather than rounding. 1536 gives V = 1.5
      // and "1.5K"; 2047 gives 1.99..., floor(19.99) / 10 = 1.9 and "1.9K"; 1024 gives "1K",
      // because "0.#" drops a zero decimal. The invariant culture always writes a dot.
      if (V < 10.0) return (Math.Floor(V * 10.0) / 10.0).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) + Units[U];
      // From 10 units up, the value is cut to a whole number, so 1023.9 K reads "1023K", never
      // "1024K".
      return ((long)Math.Floor(V)).ToString(System.Globalization.CultureInfo.InvariantCulture) + Units[U];
    }

    /// <summary>
    /// CRC-32 (the common polynomial 0xEDB88320) of the UTF-8 bytes of X_Str, kept to its low
    /// X_Bits bits: a stable number made from a path.
    /// </summary>
    public static long M_Calc_crc_of_str(string X_Str, long X_Bits)
    {
      // Reflected CRC-32: start at all ones, feed each byte low bit first, and invert at the end.
      // A null string is treated as empty.
      uint Crc = 0xFFFFFFFF;
      foreach (byte B in Encoding.UTF8.GetBytes(X_Str ?? ""))
      {
        Crc ^= B;
        for (int K = 0; K < 8; K++) Crc = (Crc & 1) != 0 ? (Crc >> 1) ^ 0xEDB88320 : Crc >> 1;
      }
      long Result = (long)(Crc ^ 0xFFFFFFFF);
      // X_Bits from 1 to 31 keeps that many low bits; 8, for example, masks with 255 and gives 0
      // to 255. 0, negative values and 32 or more keep all 32 bits. The result is never negative,
      // since the uint is widened to long.
      if (X_Bits > 0 && X_Bits < 32) Result &= (1L << (int)X_Bits) - 1;
      return Result;
    }

    /// <summary>
    /// True when the clipboard holds files and at least one of them is not X_Path itself, so
    /// pasting into X_Path has something to do.
    /// </summary>
    public static bool M_Clipboard_has_files_except(string X_Path)
    {
      // Returns false at once, without reading the file list, when the clipboard holds no files.
      if (!C_Clipboard.M_Clipboard_has_files()) return false;
      DynAStr Files = new DynAStr();
      C_Clipboard.M_Files_from_clipboard(Files);
      // Both sides lose one trailing separator before comparing, so a folder path with and without
      // its separator match. The comparison is ordinal and case-sensitive, and an empty file list
      // gives false.
      string Own = C_String_functions.M_Remove_ending(X_Path, C_String_functions.M_Path_sep());
      for (int I = 0; I < Files.Count; I++)
        if (!C_String_functions.M_Remove_ending(Files.get_str(I), C_String_functions.M_Path_sep()).Equals(Own))
          return true;
      return false;
    }

    /// <summary>
    /// The name without its extension: the part before the last dot, when the dot is not the
    /// first character; a folder name (ending in the separator) is returned whole.
    /// </summary>
    public static string M_w_o_ext(string X_Name)
    {
      // A folder is recognised only by the trailing separator from M_Path_sep.
      if (X_Name.EndsWith(C_String_functions.M_Path_sep())) return X_Name;
      int Dot = X_Name.LastIndexOf('.');
      // A name with no dot, or with its only last dot at index 0 (".profile"), is returned
      // unchanged; "a.tar.gz" gives "a.tar".
      if (Dot <= 0) return X_Name;
      return X_Name.Substring(0, Dot);
    }

    /// <summary>
    /// Drops the characters that are neither letters nor digits from the start of a name, so that
    /// "__abc" and "-abc" sort beside "abc"; a name made only of such characters stays as it is.
    /// </summary>
    public static string M_Remove_leading_trashes(string X_S)
    {
      int I = 0;
      while (I < X_S.Length && !char.IsLetterOrDigit(X_S[I])) I++;
      // A name that is empty or made only of such characters is kept whole, so it never turns into
      // an empty string.
      if (I >= X_S.Length) return X_S;
      return X_S.Substring(I);
    }

    /// <summary>
    /// Compares two names for sorting: -1, 0 or 1. Case is ignored, and runs of digits compare by
    /// their value, so "file9" comes before "file10"; names equal that way are told apart
    /// ordinally.
    /// </summary>
    public static long M_compare_str(string X_S1, string X_S2)
    {
      int I = 0, J = 0;
      while (I < X_S1.Length && J < X_S2.Length)
      {
        char A = X_S1[I], B = X_S2[J];
        // When both sides stand at a digit, each whole run of digits is read and compared as a
        // number.
        if (char.IsDigit(A) && char.IsDigit(B))
        {
          int I0 = I, J0 = J;
          while (I < X_S1.Length && char.IsDigit(X_S1[I])) I++;
          while (J < X_S2.Length && char.IsDigit(X_S2[J])) J++;
          // Leading zeros are dropped, so the longer trimmed run is the bigger number, and runs of
          // equal length compare digit by digit. "9" against "10" gives -1, and "007" against "7"
          // ties here.
          string N1 = X_S1.Substring(I0, I - I0).TrimStart('0'), N2 = X_S2.Substring(J0, J - J0).TrimStart('0');
          if (N1.Length != N2.Length) return N1.Length < N2.Length ? -1 : 1;
          int C = string.CompareOrdinal(N1, N2);
          if (C != 0) return C < 0 ? -1 : 1;
          continue;
        }
        // Other characters compare lowercased by code unit, not by culture, so a digit against a
        // letter puts the digit first ('1' is 49, 'a' is 97).
        char LA = char.ToLowerInvariant(A), LB = char.ToLowerInvariant(B);
        if (LA != LB) return LA < LB ? -1 : 1;
        I++; J++;
      }
      // When one name runs out first, the one with fewer characters left sorts first, so "abc"
      // comes before "abc1".
      if (X_S1.Length - I != X_S2.Length - J) return (X_S1.Length - I) < (X_S2.Length - J) ? -1 : 1;
      // Only names equal under the rules above reach this point. The ordinal tie-break puts "ABC"
      // before "abc" and "a007" before "a7", and 0 means the strings are identical.
      int R = string.CompareOrdinal(X_S1, X_S2);
      return R < 0 ? -1 : (R > 0 ? 1 : 0);
    }

    // Words of the status line: "<selected> from <count> total ... [files N folders N] from total <size>".
    public static string M_from_t() { return AL4_system.Localize_str[116 + First_localize_item_C_Directory]; }
    /// <summary>
    /// These read entries 117 to 120 past the base of 530, that is 647 to 650.
    /// </summary>
    public static string M_total_of_t() { return AL4_system.Localize_str[117 + First_localize_item_C_Directory]; }
    public static string M_files_t() { return AL4_system.Localize_str[118 + First_localize_item_C_Directory]; }
    public static string M_dirs_t() { return AL4_system.Localize_str[119 + First_localize_item_C_Directory]; }
    public static string M_from_total_t() { return AL4_system.Localize_str[120 + First_localize_item_C_Directory]; }

    /// <summary>
    /// A path in the same folder that does not exist yet: X_Path itself when free, else the name
    /// with " (2)", " (3)" ... before its extension (see C_Copy_move.M_make_unique_name).
    /// </summary>
    public static string M_make_unique_in_dir(string X_Path)
    {
      return C_Copy_move.M_make_unique_name(X_Path);
    }

    /// <summary>
    /// True when the description lines X_Lines (descript.ion: a name, quoted when it holds a space,
    /// then its description) already describe X_Name; a folder's trailing separator is ignored.
    /// </summary>
    public static bool M_already_present(string X_Name, ArrayStr X_Lines)
    {
      // The trailing separator is removed, so a folder "docs" plus separator matches a line for
      // "docs".
      string Name = C_String_functions.M_Remove_ending(X_Name, C_String_functions.M_Path_sep());
      for (int I = 0; I < X_Lines.Count; I++)
      {
        string L = X_Lines.get_str(I);
        // Quoted form: the name in double quotes, followed by anything.
        if (L.StartsWith("\"" + Name + "\"", StringComparison.OrdinalIgnoreCase)) return true;
        // The unquoted form needs a space or tab right after the name, so a line for "abcdef" does
        // not count for "abc". All matching ignores case.
        if (L.StartsWith(Name + " ", StringComparison.OrdinalIgnoreCase) || L.StartsWith(Name + "\t", StringComparison.OrdinalIgnoreCase)) return true;
      }
      return false;
    }

    /// <summary>
    /// The word drawn on a date filter chip (kinds 7 to 10: today, this week, this month, this
    /// year); the other kinds show their value instead and get "".
    /// </summary>
    public static string M_text_r(byte X_Kind)
    {
      // Kinds 7 to 10 read Localize_str entries 537 to 540; any other byte value gives "".
      if (X_Kind >= 7 && X_Kind <= 10) return AL4_system.Localize_str[X_Kind + First_localize_item_C_Directory];
      return "";
    }

    /// <summary>
    /// Index of the smallest character of X_S (the first of equal ones); 0 for an empty string.
    /// </summary>
    public static long M_find_smallest_char(string X_S)
    {
      // Starts at index 0, so an empty or one-character string returns 0. The strict comparison
      // keeps the first of equal characters, and "bab" gives 1.
      long Result = 0;
      for (int I = 1; I < X_S.Length; I++)
        if (X_S[I] < X_S[(int)Result]) Result = I;
      return Result;
    }

    public static long M_b2int(bool X_B) { return X_B ? 1 : 0; }

    /// <summary>
    /// Draws the sort mark of a column header between X_Left and X_Right on a line of height X_H,
    /// with the canvas's current colours: a triangle pointing up for the ascending order and down
    /// for the descending one, at the right end of a left-aligned column (X_Left_aligned) and at
    /// the left end of the others.
    /// </summary>
    public static void M_Draw_sort_mark(double X_Left, double X_Right, double X_H, bool X_Left_aligned, bool X_Descendant, Ref_obj X_Canvas)
    {
      // The mark is half the line height wide, cut to the column width; a column of zero or
      // negative width draws nothing.
      double W = X_H * 0.5;
      if (W > X_Right - X_Left) W = X_Right - X_Left;
      if (W <= 0) return;
      // A gap of 0.2 line heights is left from the column edge. With X_Left 0, X_Right 100, X_H 20
      // and left alignment: W = 10 and X0 = 100 - 10 - 4 = 86, so the triangle spans x 86 to 96.
      double X0 = X_Left_aligned ? X_Right - W - X_H * 0.2 : X_Left + X_H * 0.2;
      // The triangle is 0.6 of its width tall and centred in the line height; for X_H 20 and W 10,
      // Top is 7 and Bottom is 13.
      double Top = (X_H - W * 0.6) / 2.0;
      double Bottom = Top + W * 0.6;
      DynAObjHard Pts = new DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link);
      // Descending puts the base at the top and the apex at the bottom, so the mark points down;
      // ascending puts the apex on top.
      if (X_Descendant)
      {
        // Each point from M_Pt is cloned, so Pts holds its own copies.
        Pts.Add(((Structure_any)C_Geometry.M_Pt(X0, Top).Obj).Clone());
        Pts.Add(((Structure_any)C_Geometry.M_Pt(X0 + W, Top).Obj).Clone());
        Pts.Add(((Structure_any)C_Geometry.M_Pt(X0 + W / 2.0, Bottom).Obj).Clone());
      }
      else
      {
        Pts.Add(((Structure_any)C_Geometry.M_Pt(X0 + W / 2.0, Top).Obj).Clone());
        Pts.Add(((Structure_any)C_Geometry.M_Pt(X0 + W, Bottom).Obj).Clone());
        Pts.Add(((Structure_any)C_Geometry.M_Pt(X0, Bottom).Obj).Clone());
      }
      System.Collections.Generic.List<ArrayAny> Temps = new System.Collections.Generic.List<ArrayAny>();
      ((C_Canvas)X_Canvas.Obj).Do.M_Poly(FixAObj.new_FixAObj(Temps, Pts, 0, Pts.Count - 1), true);
      // Empties the temporary point list once the polygon has been drawn.
      Pts.Clear();
    }

    /// <summary>
    /// X_S, or a single space when X_S is empty, so that a menu field is never left empty.
    /// </summary>
    public static string M_or_space_char(string X_S)
    {
      return "".Equals(X_S) ? " " : X_S;
    }

    /// <summary>
    /// One filter chip of the filter bar: its kind (Names_E_filter_kind), its value (a letter,
    /// an extension, "<>" for folders, "+"/"-" for the size and date kinds), how many names it
    /// matches, and where it was drawn.
    /// </summary>
    public class St_filter_drawn : Structure_any
    {
      /// <summary>
      /// Index into Names_E_filter_kind; M_text_r supplies the words for kinds 7 to 10.
      /// </summary>
      public byte f_Kind = (byte)0;
      public string f_Value = "";
      public long f_Count = 0;
      /// <summary>
      /// Created by New as a fresh St_rect; New_nofields leaves it null.
      /// </summary>
      public Ref_obj f_Draw_rect;
      public long f_in_line = 0;
      public double f_Inner_w = 0.0;
      public static St_filter_drawn NoneObj_St_filter_drawn;
      public static St_filter_drawn DummyObj_St_filter_drawn;

      public new St_filter_drawn Write
      { get { return (St_filter_drawn)write; }
        set { write = value; }
      }

      /// <summary>
      /// Values are copied; structure fields get their own clones, arrays their own copies.
      /// </summary>
      public override Ref_obj Clone()
      {
        St_filter_drawn Cloned = new St_filter_drawn();
        Cloned.hard_link = new Ref_obj(Cloned, 1);
        Cloned.weak_link = new Ref_obj(Cloned, 1);
        Cloned.Write = Cloned;
        Cloned.f_Kind = this.f_Kind;
        Cloned.f_Value = this.f_Value;
        Cloned.f_Count = this.f_Count;
        // The clone gets its own rect, so moving one chip's drawn place leaves the other chip
        // unchanged.
        Cloned.f_Draw_rect = ((Structure_any)this.f_Draw_rect.Obj).Clone();
        Cloned.f_in_line = this.f_in_line;
        Cloned.f_Inner_w = this.f_Inner_w;
        return Cloned.hard_link;
      }

      public St_filter_drawn()
        : base()
      {
      }

      public static Ref_obj New()
      {
        St_filter_drawn Result = new St_filter_drawn();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
      }

      public static void Do_init_fields_simple(St_filter_drawn Result)
      {
        Result.f_Kind = (byte)0;
        Result.f_Value = "";
        Result.f_Count = 0;
        Result.f_in_line = 0;
        Result.f_Inner_w = 0.0;
      }

      public static void Do_init_fields_not_simple(St_filter_drawn Result)
      {
        Result.f_Draw_rect = C_Geometry.St_rect.New();
      }

      public static Ref_obj New_nofields()
      {
        St_filter_drawn Result = new St_filter_drawn();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link;
      }

      public static Ref_obj New_owned(Ref_obj owner)
      {
        Ref_obj Result = St_filter_drawn.New();
        Result.Obj.Owned_by(owner);
        return Result;
      }

      /// <summary>
      /// As for the other structures, the NONE chip gets a hard count of -1 and writes redirected
      /// to the dummy, but no method set.
      /// </summary>
      public static void init_class_St_filter_drawn()
      {
        NoneObj_St_filter_drawn = (St_filter_drawn)New_nofields().Obj;
        NoneObj_St_filter_drawn.hard_link.Count = -1;
        NoneObj_St_filter_drawn.Is_NONE_object = true;
        DummyObj_St_filter_drawn = (St_filter_drawn)New_nofields().Obj;
        NoneObj_St_filter_drawn.write = DummyObj_St_filter_drawn;
      }

      /// <summary>
      /// Structures have no base-class NONE object.
      /// </summary>
      public override AL4_object NONE_base_obj() { return null; }
      public override Ref_obj NONE_obj_instance() { return St_filter_drawn.NoneObj_St_filter_drawn.hard_link; }
    }

    /// <summary>
    /// A program to launch on the selection, or one launched or queued: what runs, with what
    /// parameters and what runs after it, its status (0 possible, 1 queued, 2 launched) and the
    /// marker's drawn place.
    /// </summary>
    public class St_launch_process : Structure_any
    {
      public string f_Path = "";
      public string f_Param = "";
      public string f_Run_on_finish = "";
      public long f_Status = 0;
      /// <summary>
      /// Created by New as a fresh St_rect.
      /// </summary>
      public Ref_obj f_Drawn;
      public static St_launch_process NoneObj_St_launch_process;
      public static St_launch_process DummyObj_St_launch_process;

      public new St_launch_process Write
      { get { return (St_launch_process)write; }
        set { write = value; }
      }

      /// <summary>
      /// Values are copied; structure fields get their own clones, arrays their own copies.
      /// </summary>
      public override Ref_obj Clone()
      {
        St_launch_process Cloned = new St_launch_process();
        Cloned.hard_link = new Ref_obj(Cloned, 1);
        Cloned.weak_link = new Ref_obj(Cloned, 1);
        Cloned.Write = Cloned;
        Cloned.f_Path = this.f_Path;
        Cloned.f_Param = this.f_Param;
        Cloned.f_Run_on_finish = this.f_Run_on_finish;
        Cloned.f_Status = this.f_Status;
        // Deep copy of the marker rect, so the clone's drawn place is independent.
        Cloned.f_Drawn = ((Structure_any)this.f_Drawn.Obj).Clone();
        return Cloned.hard_link;
      }

      public St_launch_process()
        : base()
      {
      }

      public static Ref_obj New()
      {
        St_launch_process Result = new St_launch_process();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
      }

      public static void Do_init_fields_simple(St_launch_process Result)
      {
        Result.f_Path = "";
        Result.f_Param = "";
        Result.f_Run_on_finish = "";
        Result.f_Status = 0;
      }

      public static void Do_init_fields_not_simple(St_launch_process Result)
      {
        Result.f_Drawn = C_Geometry.St_rect.New();
      }

      public static Ref_obj New_nofields()
      {
        St_launch_process Result = new St_launch_process();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link;
      }

      public static Ref_obj New_owned(Ref_obj owner)
      {
        Ref_obj Result = St_launch_process.New();
        Result.Obj.Owned_by(owner);
        return Result;
      }

      public static void init_class_St_launch_process()
      {
        NoneObj_St_launch_process = (St_launch_process)New_nofields().Obj;
        NoneObj_St_launch_process.hard_link.Count = -1;
        NoneObj_St_launch_process.Is_NONE_object = true;
        DummyObj_St_launch_process = (St_launch_process)New_nofields().Obj;
        NoneObj_St_launch_process.write = DummyObj_St_launch_process;
      }

      public override AL4_object NONE_base_obj() { return null; }
      public override Ref_obj NONE_obj_instance() { return St_launch_process.NoneObj_St_launch_process.hard_link; }
    }

    /// <summary>
    /// One "open with" button of the command bar: the application it runs and where it was drawn.
    /// </summary>
    public class St_open_with_button : Structure_any
    {
      /// <summary>
      /// Created by New as an St_application_assoc from C_Open_by.
      /// </summary>
      public Ref_obj f_App;
      public Ref_obj f_Drawn;
      public static St_open_with_button NoneObj_St_open_with_button;
      public static St_open_with_button DummyObj_St_open_with_button;

      public new St_open_with_button Write
      { get { return (St_open_with_button)write; }
        set { write = value; }
      }

      /// <summary>
      /// Values are copied; structure fields get their own clones, arrays their own copies.
      /// </summary>
      public override Ref_obj Clone()
      {
        St_open_with_button Cloned = new St_open_with_button();
        Cloned.hard_link = new Ref_obj(Cloned, 1);
        Cloned.weak_link = new Ref_obj(Cloned, 1);
        Cloned.Write = Cloned;
        // Both App and Drawn are cloned, not shared. f_App must hold a structure, as the cast
        // requires.
        Cloned.f_App = ((Structure_any)this.f_App.Obj).Clone();
        Cloned.f_Drawn = ((Structure_any)this.f_Drawn.Obj).Clone();
        return Cloned.hard_link;
      }

      public St_open_with_button()
        : base()
      {
      }

      public static Ref_obj New()
      {
        St_open_with_button Result = new St_open_with_button();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
      }

      public static void Do_init_fields_simple(St_open_with_button Result)
      {
      }

      public static void Do_init_fields_not_simple(St_open_with_button Result)
      {
        // New makes both object fields fresh; New_nofields leaves both null.
        Result.f_App = C_Open_by.St_application_assoc.New();
        Result.f_Drawn = C_Geometry.St_rect.New();
      }

      public static Ref_obj New_nofields()
      {
        St_open_with_button Result = new St_open_with_button();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link;
      }

      public static Ref_obj New_owned(Ref_obj owner)
      {
        Ref_obj Result = St_open_with_button.New();
        Result.Obj.Owned_by(owner);
        return Result;
      }

      public static void init_class_St_open_with_button()
      {
        NoneObj_St_open_with_button = (St_open_with_button)New_nofields().Obj;
        NoneObj_St_open_with_button.hard_link.Count = -1;
        NoneObj_St_open_with_button.Is_NONE_object = true;
        DummyObj_St_open_with_button = (St_open_with_button)New_nofields().Obj;
        NoneObj_St_open_with_button.write = DummyObj_St_open_with_button;
      }

      public override AL4_object NONE_base_obj() { return null; }
      public override Ref_obj NONE_obj_instance() { return St_open_with_button.NoneObj_St_open_with_button.hard_link; }
    }
  }
}
