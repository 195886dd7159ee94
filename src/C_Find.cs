#pragma warning disable 0162
#pragma warning disable 0219
#pragma warning disable 0168
namespace EvviTor
{
    using AL4;

    // Language: UTF8
    public class C_Find 
           : C_Form_common
    {
    // ==========================================  All GLOBAL fields

    public AL4.Ref_obj F_Search_in;
    /// <summary>
    /// Each control reference here, like F_Search_in above it, starts at the NONE object of its
    /// control class in Do_init_fields_not_simple (F_Browse at C_Button's, for example), so it is
    /// never null on an object made by New.
    /// </summary>
    public AL4.Ref_obj F_Browse;
    public AL4.Ref_obj F_Path_search_in;
    public AL4.Ref_obj F_File_name_pattern;
    public AL4.Ref_obj F_And_date;
    public AL4.Ref_obj F_Date_from;
    public AL4.Ref_obj F_Text_pattern;
    public AL4.Ref_obj F_Paint_found;
    public AL4.Ref_obj F_Button_search;
    public AL4.Ref_obj F_Button_stop;
    public AL4.Ref_obj F_Containing_text;
    public AL4.Ref_obj F_Dialog_dir;
    public AL4.Ref_obj F_Subdirs;
    public AL4.Ref_obj F_Progress;
    public AL4.Ref_obj F_Files_only;
    public AL4.Ref_obj F_Label_3;
    public AL4.Ref_obj F_Direction;
    public AL4.Ref_obj F_Label_4;
    public AL4.Ref_obj F_Timer_start;
    public AL4.Ref_obj F_Year_select;
    public AL4.Ref_obj F_Path_mask;
    public AL4.Ref_obj F_Dirs_only;
    public AL4.Ref_obj F_Button_reset;
    public AL4.Ref_obj F_Dir_check_present;
    public AL4.Ref_obj F_Browse_dir_to_check;
    public AL4.Ref_obj F_Switch_like_unlike;
    public AL4.Ref_obj F_Label_file_like;
    public AL4.Ref_obj F_And_size;
    public AL4.Ref_obj F_Paintbox_1;
    public AL4.Ref_obj F_Combo_sign;
    public AL4.Ref_obj F_Size_to_check;
    public AL4.Ref_obj F_Paintbox_color;
    public AL4.Ref_obj F_Timer_enter;
    public AL4.Ref_obj F_Options;
    public AL4.Ref_obj F_Switch_path_mask;
    public AL4.Ref_obj F_Label_path_mask;
    public AL4.Ref_obj F_P_Hints;

    /// <summary>
    /// Initialized at declaration as well as in Do_init_fields_simple, so it is "" even on a shell
    /// made by New_nofields, which skips both init methods.
    /// </summary>
    public string F_Status_text = ""; 

    public bool F_in_search;
    public bool F_Use_translations;
    public bool F_Translations_in_files;
    /// <summary>
    /// Created empty in Do_init_fields_not_simple; on a New_nofields shell it stays null.
    /// </summary>
    public AL4.DynAStr F_List_translations;
    public AL4.Ref_obj F_Main_;
    public bool F_Like;
    public bool F_Is_path_mask;
    /// <summary>
    /// Holds St_cat_item entries (path, date, size); the list's default element is the St_cat_item
    /// NONE object.
    /// </summary>
    public AL4.DynAObjHard F_List_cat;
    /// <summary>
    /// Its RTTI name is "already_handled"; Rtti_array_count reports its Count at index 119.
    /// </summary>
    public AL4.DynAStr F_already_handled;
    /// <summary>
    /// Published to RTTI under the name "direction" (index 120), not under this field's own name,
    /// so RTTI callers and this C# name differ.
    /// </summary>
    public long F_direction1;
    /// <summary>
    /// Another St_cat_item list, separate from F_List_cat. Rtti_array_count reports it at index
    /// 121.
    /// </summary>
    public AL4.DynAObjHard F_next_level;
    public AL4.Ref_obj F_last_process_time;
    /// <summary>
    /// Published to RTTI under the name "subdirs" (index 123); RTTI_object_set_bool writes it
    /// there.
    /// </summary>
    public bool F_subdirs_collect;
    public bool F_has_wildcards;
    public AL4.DynAStr F_patterns;
    public double F_value_size;
    public long F_sign_recognized;
    public long F_count_tr;
    /// <summary>
    /// Holds St_row result rows; Rtti_array_count reports its size at index 129.
    /// </summary>
    public AL4.DynAObjHard F_Results;
    public long F_Selected;
    /// <summary>
    /// Starts at -1 in Do_init_fields_simple rather than 0, unlike the other numeric fields.
    /// </summary>
    public long F_column_clicked;
    public AL4.Ref_obj F_mouse_down;
    public AL4.DynAStr F_present;
    /// <summary>
    /// Holds C_File_path.St_file_detail items; its default element is that struct's NONE object.
    /// </summary>
    public AL4.DynAObjHard F_d_present;
    public bool F_painting_status;
    public double F_progress_line;
    public long F_level_progress;
    public byte F_Sort_by;
    public bool F_Sort_desc;
    public bool F_Could_not_extract;
    public AL4.DynAStr F_List_could_not;

   //@@begin C_FIND_fields
    public static int First_localize_item_C_Find = 143;

   // Names of the sort orders (E_sort_by)
    public static string[] Names_E_sort_by = {"'SORT_NONE'", "'SORT_FILENAMES'",
              "'SORT_DIR'", "'SORT_MOD'", "'SORT_SIZ'" };

     /// <summary>
     /// Initialized at declaration, so it is also "" on New_nofields shells; RTTI reads and writes
     /// it at index 111.
     /// </summary>
     public string F_Translations = "";

    /// <summary>
    /// Set by init_class_C_Find: the shared placeholder that stands for "no C_Find". Its hard link
    /// count is -1 and Is_NONE_object is true.
    /// </summary>
    public static C_Find NoneObj_C_Find;
    /// <summary>
    /// Target of NoneObj_C_Find.write, so writes made through the NONE object's Write land on this
    /// object and leave the placeholder unchanged.
    /// </summary>
    public static C_Find DummyObj_C_Find;
    /// <summary>
    /// Static and shared by all instances; the RTTI array count at indices 66, 71 and 142 reads its
    /// Count.
    /// </summary>
    public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] { "" });

   //@@end   

    // ==========================================  Run-time type information

    // names of all fields, inherited ones first
    private static readonly string[] Rtti_field_names = {
        "Alias", "Child", "Handle", "Screen_", "in_construct", "local_window_handle",
        "local_caption", "No_frame", "No_borders", "Custom_colors", "Custom_foreground",
        "Custom_background", "local_form_bounds", "want_width", "want_height", "min_w",
        "min_h", "local_monitors", "sender_", "local_form_visible", "reason_closing",
        "Do_not_close", "is_closed", "Closed", "current_modal_dialog_", "menu_alias",
        "tracking_menu_sel", "columns", "aliases", "aligns", "Current_column",
        "Default_button", "Cancel_button", "r_vertical_wheel", "Key", "count_sel_change",
        "any_change_handling", "level_event", "level_inc_on_event_kind", "need_any_change",
        "suspended_count", "any_change_while_suspended", "adjust_horizontal_controls",
        "grayable", "can_hide", "Can_stop_long_operation", "In_long_operation",
        "how_to_handle", "Current_event", "Alias_current_event", "stack_senders",
        "stack_kinds", "queue_events", "handling_events", "loaded_bounds",
        "local_form_state", "in_process_count", "parent_form_", "Ready", "Answer",
        "total_adj", "last_c", "anchoring", "Ask_size", "Ask_app_name", "Ask_caption",
        "DATA", "Hint", "on_wh", "reactivate", "timer_reactivate", "DATA",
        "Search_in", "Browse", "Path_search_in", "File_name_pattern", "And_date",
        "Date_from", "Text_pattern", "Paint_found", "Button_search", "Button_stop",
        "Containing_text", "Dialog_dir", "Subdirs", "Progress", "Files_only", "Label_3",
        "Direction", "Label_4", "Timer_start", "Year_select", "Path_mask", "Dirs_only",
        "Button_reset", "Dir_check_present", "Browse_dir_to_check", "Switch_like_unlike",
        "Label_file_like", "And_size", "Paintbox_1", "Combo_sign", "Size_to_check",
        "Paintbox_color", "Timer_enter", "Options", "Switch_path_mask", "Label_path_mask",
        "P_Hints", "Status_text", "in_search", "Translations", "Use_translations",
        "Translations_in_files", "List_translations", "Main_", "Like", "Is_path_mask",
        "List_cat", "already_handled", "direction", "next_level", "last_process_time",
        "subdirs", "has_wildcards", "patterns", "value_size", "sign_recognized", "count_tr",
        "Results", "Selected", "column_clicked", "mouse_down", "present", "d_present",
        "painting_status", "progress_line", "level_progress", "Sort_by", "Sort_desc",
        "Could_not_extract", "List_could_not", "DATA" };

    // per field: type kind, is array, is static, flag
    private static readonly int[,] Rtti_field_info = {
        {  5, 0, 0, 1 }, // Alias
        { 75, 1, 0, 1 }, // Child
        {  3, 0, 0, 1 }, // Handle
        { 68, 0, 0, 1 }, // Screen_
        {179, 0, 0, 0 }, // in_construct
        {  3, 0, 0, 0 }, // local_window_handle
        {  5, 0, 0, 0 }, // local_caption
        {179, 0, 0, 1 }, // No_frame
        {179, 0, 0, 1 }, // No_borders
        {179, 0, 0, 1 }, // Custom_colors
        {  3, 0, 0, 1 }, // Custom_foreground
        {  3, 0, 0, 1 }, // Custom_background
        {263, 0, 0, 0 }, // local_form_bounds
        {  4, 0, 0, 0 }, // want_width
        {  4, 0, 0, 0 }, // want_height
        {  4, 0, 0, 0 }, // min_w
        {  4, 0, 0, 0 }, // min_h
        {263, 1, 0, 0 }, // local_monitors
        { 75, 0, 0, 0 }, // sender_
        {179, 0, 0, 0 }, // local_form_visible
        {231, 0, 0, 0 }, // reason_closing
        {179, 0, 0, 1 }, // Do_not_close
        {179, 0, 0, 0 }, // is_closed
        {179, 0, 0, 1 }, // Closed
        { 70, 0, 0, 0 }, // current_modal_dialog_
        {  5, 0, 0, 0 }, // menu_alias
        {179, 0, 0, 0 }, // tracking_menu_sel
        {  3, 1, 0, 0 }, // columns
        {  5, 1, 0, 0 }, // aliases
        {179, 1, 0, 0 }, // aligns
        {  5, 0, 0, 1 }, // Current_column
        { 77, 0, 0, 1 }, // Default_button
        { 77, 0, 0, 1 }, // Cancel_button
        {  4, 0, 0, 0 }, // r_vertical_wheel
        {240, 0, 0, 1 }, // Key
        {  3, 0, 0, 0 }, // count_sel_change
        {179, 0, 0, 0 }, // any_change_handling
        {  3, 0, 0, 0 }, // level_event
        {237, 0, 0, 0 }, // level_inc_on_event_kind
        {179, 0, 0, 0 }, // need_any_change
        {  3, 0, 0, 0 }, // suspended_count
        {179, 0, 0, 0 }, // any_change_while_suspended
        {179, 0, 0, 0 }, // adjust_horizontal_controls
        { 75, 1, 0, 0 }, // grayable
        { 75, 1, 0, 0 }, // can_hide
        {179, 0, 0, 1 }, // Can_stop_long_operation
        {  3, 0, 0, 1 }, // In_long_operation
        {  5, 0, 0, 0 }, // how_to_handle
        {237, 0, 0, 1 }, // Current_event
        {  5, 0, 0, 1 }, // Alias_current_event
        { 75, 1, 0, 0 }, // stack_senders
        {237, 1, 0, 0 }, // stack_kinds
        {241, 1, 0, 0 }, // queue_events
        {241, 1, 0, 0 }, // handling_events
        {179, 0, 0, 0 }, // loaded_bounds
        {238, 0, 0, 0 }, // local_form_state
        {  3, 0, 0, 0 }, // in_process_count
        { 70, 0, 0, 0 }, // parent_form_
        {179, 0, 0, 1 }, // Ready
        {  5, 0, 0, 1 }, // Answer
        {  3, 0, 0, 0 }, // total_adj
        { 75, 0, 0, 0 }, // last_c
        {  3, 0, 0, 0 }, // anchoring
        {262, 0, 0, 1 }, // Ask_size
        {179, 0, 0, 1 }, // Ask_app_name
        {  5, 0, 0, 1 }, // Ask_caption
        {  5, 1, 1, 1 }, // DATA
        {  5, 0, 0, 1 }, // Hint
        { 75, 0, 0, 0 }, // on_wh
        { 75, 0, 0, 0 }, // reactivate
        { 93, 0, 0, 0 }, // timer_reactivate
        {  5, 1, 1, 1 }, // DATA
        { 82, 0, 0, 1 }, // Search_in
        { 77, 0, 0, 1 }, // Browse
        { 79, 0, 0, 1 }, // Path_search_in
        { 79, 0, 0, 1 }, // File_name_pattern
        { 78, 0, 0, 1 }, // And_date
        { 82, 0, 0, 1 }, // Date_from
        { 79, 0, 0, 1 }, // Text_pattern
        { 88, 0, 0, 1 }, // Paint_found
        { 77, 0, 0, 1 }, // Button_search
        { 77, 0, 0, 1 }, // Button_stop
        { 78, 0, 0, 1 }, // Containing_text
        { 92, 0, 0, 1 }, // Dialog_dir
        { 78, 0, 0, 1 }, // Subdirs
        { 84, 0, 0, 1 }, // Progress
        { 78, 0, 0, 1 }, // Files_only
        { 76, 0, 0, 1 }, // Label_3
        { 82, 0, 0, 1 }, // Direction
        { 76, 0, 0, 1 }, // Label_4
        { 93, 0, 0, 1 }, // Timer_start
        { 80, 0, 0, 1 }, // Year_select
        { 79, 0, 0, 1 }, // Path_mask
        { 78, 0, 0, 1 }, // Dirs_only
        { 77, 0, 0, 1 }, // Button_reset
        { 79, 0, 0, 1 }, // Dir_check_present
        { 86, 0, 0, 1 }, // Browse_dir_to_check
        { 86, 0, 0, 1 }, // Switch_like_unlike
        { 76, 0, 0, 1 }, // Label_file_like
        { 78, 0, 0, 1 }, // And_size
        { 85, 0, 0, 1 }, // Paintbox_1
        { 82, 0, 0, 1 }, // Combo_sign
        { 82, 0, 0, 1 }, // Size_to_check
        { 85, 0, 0, 1 }, // Paintbox_color
        { 93, 0, 0, 1 }, // Timer_enter
        { 86, 0, 0, 1 }, // Options
        { 86, 0, 0, 1 }, // Switch_path_mask
        { 76, 0, 0, 1 }, // Label_path_mask
        { 85, 0, 0, 1 }, // P_Hints
        {  5, 0, 0, 1 }, // Status_text
        {179, 0, 0, 0 }, // in_search
        {  5, 0, 0, 1 }, // Translations
        {179, 0, 0, 1 }, // Use_translations
        {179, 0, 0, 1 }, // Translations_in_files
        {  5, 1, 0, 1 }, // List_translations
        {  6, 0, 0, 1 }, // Main_
        {179, 0, 0, 1 }, // Like
        {179, 0, 0, 1 }, // Is_path_mask
        {187, 1, 0, 1 }, // List_cat
        {  5, 1, 0, 0 }, // already_handled
        {  3, 0, 0, 0 }, // direction
        {187, 1, 0, 0 }, // next_level
        {221, 0, 0, 0 }, // last_process_time
        {179, 0, 0, 0 }, // subdirs
        {179, 0, 0, 0 }, // has_wildcards
        {  5, 1, 0, 0 }, // patterns
        {  4, 0, 0, 0 }, // value_size
        {  3, 0, 0, 0 }, // sign_recognized
        {  3, 0, 0, 0 }, // count_tr
        {188, 1, 0, 1 }, // Results
        {  3, 0, 0, 1 }, // Selected
        {  3, 0, 0, 0 }, // column_clicked
        {262, 0, 0, 0 }, // mouse_down
        {  5, 1, 0, 0 }, // present
        {266, 1, 0, 0 }, // d_present
        {179, 0, 0, 0 }, // painting_status
        {  4, 0, 0, 0 }, // progress_line
        {  3, 0, 0, 0 }, // level_progress
        {186, 0, 0, 1 }, // Sort_by
        {179, 0, 0, 1 }, // Sort_desc
        {179, 0, 0, 1 }, // Could_not_extract
        {  5, 1, 0, 1 }, // List_could_not
        {  5, 1, 1, 1 }  // DATA
    };

    /// <summary>
    /// Returns a fixed type code that the RTTI layer uses to identify this class.
    /// </summary>
    public override int RTTI_object_type()
    {
        return 16;
    }

    /// <summary>
    /// RTTI indices run from 0 to this count minus one; the switches below use indices up to 142,
    /// which this value of 143 covers.
    /// </summary>
    public override int RTTI_object_field_count()
    {
        return 143;
    }

    /// <summary>
    /// An index outside the name table yields "" rather than an exception, so callers can probe
    /// without checking bounds first.
    /// </summary>
    public override string RTTI_object_field_name(int index)
    {
        if (index < 0 || index >= Rtti_field_names.Length) return "";
        return Rtti_field_names[index];
    }

    /// <summary>
    /// What 0 to 3 selects a column of Rtti_field_info (type kind, is array, is static, flag); What
    /// 4 asks for the live element count of an array field. Any other What, or an index outside the
    /// table, gives 0.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
        // The bound comes from the table's first dimension, so a field added to the table becomes
        // reachable here with no other change.
        if (index < 0 || index >= Rtti_field_info.GetLength(0)) return 0;
        if (What >= 0 && What <= 3) return Rtti_field_info[index, What];
        if (What == 4) return Rtti_array_count(index);
        return 0;
    }

    // number of items in an array field, 0 for other fields
    private int Rtti_array_count(int index)
    {
        // Case labels are positions in Rtti_field_names and must move with them; an index that is
        // not an array field falls to default and reports 0. Example: 129 is "Results", so the
        // count of F_Results is returned.
        switch (index)
        {
            case 1: return F_Child.Count;
            case 17: return F_local_monitors.Count;
            case 27: return F_columns.Count;
            case 28: return F_aliases.Count;
            case 29: return F_aligns.Count;
            case 43: return F_grayable.Count;
            case 44: return F_can_hide.Count;
            case 50: return F_stack_senders.Count;
            case 51: return F_stack_kinds.Count;
            case 52: return F_queue_events.Count;
            case 53: return F_handling_events.Count;
            case 66: return DATA.Count;
            case 71: return DATA.Count;
            case 114: return F_List_translations.Count;
            case 118: return F_List_cat.Count;
            case 119: return F_already_handled.Count;
            case 121: return F_next_level.Count;
            case 125: return F_patterns.Count;
            case 129: return F_Results.Count;
            case 133: return F_present.Count;
            case 134: return F_d_present.Count;
            case 141: return F_List_could_not.Count;
            case 142: return DATA.Count;
            default: return 0;
        }
    }

    /// <summary>
    /// Returns the value only for string fields; every other index, including string arrays such as
    /// List_translations, gives "". Index_in_array is not consulted.
    /// </summary>
    public override string RTTI_object_get_string(int index, int Index_in_array)
    {
        switch (index)
        {
            case 0: return F_Alias;
            case 6: return F_local_caption;
            case 25: return F_menu_alias;
            case 30: return F_Current_column;
            case 47: return F_how_to_handle;
            case 49: return F_Alias_current_event;
            case 59: return F_Answer;
            case 65: return F_Ask_caption;
            case 67: return F_Hint;
            case 109: return F_Status_text;
            case 111: return F_Translations;
            default: return "";
        }
    }

    /// <summary>
    /// Each setter returns true only when the index names a field of its own type, so a caller can
    /// try the setters in turn until one accepts. Indices of other kinds fall through to false and
    /// nothing changes.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
        switch (index)
        {
            case 4: F_in_construct = Value; return true;
            case 7: F_No_frame = Value; return true;
            case 8: F_No_borders = Value; return true;
            case 9: F_Custom_colors = Value; return true;
            case 19: F_local_form_visible = Value; return true;
            case 21: F_Do_not_close = Value; return true;
            case 22: F_is_closed = Value; return true;
            case 23: F_Closed = Value; return true;
            case 26: F_tracking_menu_sel = Value; return true;
            case 36: F_any_change_handling = Value; return true;
            case 39: F_need_any_change = Value; return true;
            case 41: F_any_change_while_suspended = Value; return true;
            case 42: F_adjust_horizontal_controls = Value; return true;
            case 45: F_Can_stop_long_operation = Value; return true;
            case 54: F_loaded_bounds = Value; return true;
            case 58: F_Ready = Value; return true;
            case 64: F_Ask_app_name = Value; return true;
            case 110: F_in_search = Value; return true;
            case 112: F_Use_translations = Value; return true;
            case 113: F_Translations_in_files = Value; return true;
            case 116: F_Like = Value; return true;
            case 117: F_Is_path_mask = Value; return true;
            case 123: F_subdirs_collect = Value; return true;
            case 124: F_has_wildcards = Value; return true;
            case 135: F_painting_status = Value; return true;
            case 139: F_Sort_desc = Value; return true;
            case 140: F_Could_not_extract = Value; return true;
            default: return false;
        }
    }

    /// <summary>
    /// Byte-typed fields (reason_closing, level_inc_on_event_kind, Current_event, local_form_state,
    /// Sort_by) are narrowed from the long Value by a cast, so values outside 0..255 are not stored
    /// as given.
    /// </summary>
    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
    {
        switch (index)
        {
            case 2: F_Handle = Value; return true;
            case 5: F_local_window_handle = Value; return true;
            case 10: F_Custom_foreground = Value; return true;
            case 11: F_Custom_background = Value; return true;
            case 20: F_reason_closing = (byte)Value; return true;
            case 35: F_count_sel_change = Value; return true;
            case 37: F_level_event = Value; return true;
            case 38: F_level_inc_on_event_kind = (byte)Value; return true;
            case 40: F_suspended_count = Value; return true;
            case 46: F_In_long_operation = Value; return true;
            case 48: F_Current_event = (byte)Value; return true;
            case 55: F_local_form_state = (byte)Value; return true;
            case 56: F_in_process_count = Value; return true;
            case 60: F_total_adj = Value; return true;
            case 62: F_anchoring = Value; return true;
            case 120: F_direction1 = Value; return true;
            case 127: F_sign_recognized = Value; return true;
            case 128: F_count_tr = Value; return true;
            case 130: F_Selected = Value; return true;
            case 131: F_column_clicked = Value; return true;
            case 137: F_level_progress = Value; return true;
            case 138: F_Sort_by = (byte)Value; return true;
            default: return false;
        }
    }

    /// <summary>
    /// Only the double fields are listed; the date/time and size records are objects and cannot be
    /// set through here.
    /// </summary>
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
        switch (index)
        {
            case 13: F_want_width = Value; return true;
            case 14: F_want_height = Value; return true;
            case 15: F_min_w = Value; return true;
            case 16: F_min_h = Value; return true;
            case 33: F_r_vertical_wheel = Value; return true;
            case 126: F_value_size = Value; return true;
            case 136: F_progress_line = Value; return true;
            default: return false;
        }
    }

    /// <summary>
    /// Uses the same index set as RTTI_object_get_string, so any string a caller can read by index
    /// can also be written back by index.
    /// </summary>
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
        switch (index)
        {
            case 0: F_Alias = Value; return true;
            case 6: F_local_caption = Value; return true;
            case 25: F_menu_alias = Value; return true;
            case 30: F_Current_column = Value; return true;
            case 47: F_how_to_handle = Value; return true;
            case 49: F_Alias_current_event = Value; return true;
            case 59: F_Answer = Value; return true;
            case 65: F_Ask_caption = Value; return true;
            case 67: F_Hint = Value; return true;
            case 109: F_Status_text = Value; return true;
            case 111: F_Translations = Value; return true;
        }
        return false;
    }

    // ==========================================  Creation

    public new C_Find Write
    {
        // Casts the inherited write target. It is the object itself for normal instances and the
        // dummy object for the NONE placeholder.
        get {return (C_Find)write;}
        set {write = value;}
    }

    /// <summary>
    /// Builds a full instance. Links and Write come first so the object can refer to itself, then
    /// simple fields get their values, then object fields get placeholders and empty collections.
    /// The hard link is returned as the owning reference.
    /// </summary>
    public static Ref_obj New()
    {
        C_Find Result = new C_Find();
        Result.hard_link = new Ref_obj(Result,0);
        Result.weak_link = new Ref_obj(Result,1);
        Result.Write=Result;
        // Gives the methods object (Do) the object behind the weak link, so method code can reach
        // its instance without holding it through the hard link.
        Result.Do.This_obj = Result.weak_link.Obj;

        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
    }

    public static void Do_init_fields_simple(C_Find Result)
    {
        Result.F_Alias = "";
        Result.F_Handle = 0;
        Result.F_in_construct = false;
        Result.F_local_window_handle = 0;
        Result.F_local_caption = "";
        Result.F_No_frame = false;
        Result.F_No_borders = false;
        Result.F_Custom_colors = false;
        Result.F_Custom_foreground = 0;
        Result.F_Custom_background = 0;
        Result.F_want_width = 0;
        Result.F_want_height = 0;
        Result.F_min_w = 0;
        Result.F_min_h = 0;
        Result.F_local_form_visible = false;
        Result.F_reason_closing = 0;
        Result.F_Do_not_close = false;
        Result.F_is_closed = false;
        Result.F_Closed = false;
        Result.F_menu_alias = "";
        Result.F_tracking_menu_sel = false;
        Result.F_Current_column = "";
        Result.F_r_vertical_wheel = 0;
        Result.F_count_sel_change = 0;
        Result.F_any_change_handling = false;
        Result.F_level_event = 0;
        Result.F_level_inc_on_event_kind = 0;
        Result.F_need_any_change = false;
        Result.F_suspended_count = 0;
        Result.F_any_change_while_suspended = false;
        Result.F_adjust_horizontal_controls = false;
        // One of the few flags that start true; F_Ask_app_name, F_Like and F_Is_path_mask below
        // also start true.
        Result.F_Can_stop_long_operation = true;
        Result.F_In_long_operation = 0;
        // A fixed per-class string copied as is; its characters are not interpreted in this file.
        Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
        Result.F_Current_event = 0;
        Result.F_Alias_current_event = "";
        Result.F_loaded_bounds = false;
        Result.F_local_form_state = 0;
        Result.F_in_process_count = 0;
        Result.F_Ready = false;
        Result.F_Answer = "";
        Result.F_total_adj = 0;
        Result.F_anchoring = 0;
        Result.F_Ask_app_name = true;
        Result.F_Ask_caption = "";
        Result.F_Hint = "";
        Result.F_Status_text = "";
        Result.F_in_search = false;
        Result.F_Translations = "";
        Result.F_Use_translations = false;
        Result.F_Translations_in_files = false;
        Result.F_Like = true;
        Result.F_Is_path_mask = true;
        Result.F_direction1 = 0;
        Result.F_subdirs_collect = false;
        Result.F_has_wildcards = false;
        Result.F_value_size = 0;
        Result.F_sign_recognized = 0;
        Result.F_count_tr = 0;
        Result.F_Selected = 0;
        // -1 sets this field apart from the valid values 0 and up that it can take later.
        Result.F_column_clicked = -1;
        Result.F_painting_status = false;
        Result.F_progress_line = 0;
        Result.F_level_progress = 0;
        Result.F_Sort_by = 0;
        Result.F_Sort_desc = false;
        Result.F_Could_not_extract = false;
    }

    /// <summary>
    /// Object fields are pointed at the NONE object of their class instead of null, and lists get a
    /// NONE default element. Every referenced class must already have its NoneObj set, or reading
    /// .hard_link on a null static throws NullReferenceException.
    /// </summary>
    public static void Do_init_fields_not_simple(C_Find Result)
    {
        Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
        Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
        // Value records such as rectangles, key info, points and date/time get fresh objects
        // through New rather than a shared NONE placeholder, so each form owns its own copy.
        Result.F_local_form_bounds = C_Geometry.St_rect.New();
        Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
        Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
        Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
        Result.F_columns = new DynAInt();
        Result.F_aliases = new DynAStr();
        Result.F_aligns = new DynABool();
        Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
        Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
        Result.F_Key = C_Form.St_key_info.New();
        Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
        Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
        Result.F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
        Result.F_stack_kinds = new DynAByte();
        Result.F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
        Result.F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
        Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
        Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
        Result.F_Ask_size = C_Geometry.St_point.New();
        Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
        Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
        Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
        Result.F_Search_in = C_Combo.NoneObj_C_Combo.hard_link;
        Result.F_Browse = C_Button.NoneObj_C_Button.hard_link;
        Result.F_Path_search_in = C_Edit.NoneObj_C_Edit.hard_link;
        Result.F_File_name_pattern = C_Edit.NoneObj_C_Edit.hard_link;
        Result.F_And_date = C_Checkbox.NoneObj_C_Checkbox.hard_link;
        Result.F_Date_from = C_Combo.NoneObj_C_Combo.hard_link;
        Result.F_Text_pattern = C_Edit.NoneObj_C_Edit.hard_link;
        Result.F_Paint_found = C_Paint_table.NoneObj_C_Paint_table.hard_link;
        Result.F_Button_search = C_Button.NoneObj_C_Button.hard_link;
        Result.F_Button_stop = C_Button.NoneObj_C_Button.hard_link;
        Result.F_Containing_text = C_Checkbox.NoneObj_C_Checkbox.hard_link;
        Result.F_Dialog_dir = C_Dialog_dir.NoneObj_C_Dialog_dir.hard_link;
        Result.F_Subdirs = C_Checkbox.NoneObj_C_Checkbox.hard_link;
        Result.F_Progress = C_Progress.NoneObj_C_Progress.hard_link;
        Result.F_Files_only = C_Checkbox.NoneObj_C_Checkbox.hard_link;
        Result.F_Label_3 = C_Label.NoneObj_C_Label.hard_link;
        Result.F_Direction = C_Combo.NoneObj_C_Combo.hard_link;
        Result.F_Label_4 = C_Label.NoneObj_C_Label.hard_link;
        Result.F_Timer_start = C_Timer.NoneObj_C_Timer.hard_link;
        Result.F_Year_select = C_Date.NoneObj_C_Date.hard_link;
        Result.F_Path_mask = C_Edit.NoneObj_C_Edit.hard_link;
        Result.F_Dirs_only = C_Checkbox.NoneObj_C_Checkbox.hard_link;
        Result.F_Button_reset = C_Button.NoneObj_C_Button.hard_link;
        Result.F_Dir_check_present = C_Edit.NoneObj_C_Edit.hard_link;
        Result.F_Browse_dir_to_check = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
        Result.F_Switch_like_unlike = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
        Result.F_Label_file_like = C_Label.NoneObj_C_Label.hard_link;
        Result.F_And_size = C_Checkbox.NoneObj_C_Checkbox.hard_link;
        Result.F_Paintbox_1 = C_Paintbox.NoneObj_C_Paintbox.hard_link;
        Result.F_Combo_sign = C_Combo.NoneObj_C_Combo.hard_link;
        Result.F_Size_to_check = C_Combo.NoneObj_C_Combo.hard_link;
        Result.F_Paintbox_color = C_Paintbox.NoneObj_C_Paintbox.hard_link;
        Result.F_Timer_enter = C_Timer.NoneObj_C_Timer.hard_link;
        Result.F_Options = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
        Result.F_Switch_path_mask = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
        Result.F_Label_path_mask = C_Label.NoneObj_C_Label.hard_link;
        Result.F_P_Hints = C_Paintbox.NoneObj_C_Paintbox.hard_link;
        Result.F_List_translations = new DynAStr();
        Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
        // Both category lists use the nested St_cat_item NONE object, so
        // St_cat_item.init_class_St_cat_item must have run first.
        Result.F_List_cat = new DynAObjHard(St_cat_item.NoneObj_St_cat_item.hard_link);
        Result.F_already_handled = new DynAStr();
        Result.F_next_level = new DynAObjHard(St_cat_item.NoneObj_St_cat_item.hard_link);
        Result.F_last_process_time = C_Date_time.St_date_time.New();
        Result.F_patterns = new DynAStr();
        // Relies on St_row.init_class_St_row having set NoneObj_St_row.
        Result.F_Results = new DynAObjHard(St_row.NoneObj_St_row.hard_link);
        Result.F_mouse_down = C_Geometry.St_point.New();
        Result.F_present = new DynAStr();
        Result.F_d_present = new DynAObjHard(C_File_path.St_file_detail.NoneObj_St_file_detail.hard_link);
        Result.F_List_could_not = new DynAStr();
    }

    // ========= Make a shell
    public static Ref_obj New_nofields()
    {
        // Unlike New, no field init runs here: object fields stay null and only the declaration
        // initializers apply. This suits the NONE and dummy objects, which are never used as real
        // forms.
        C_Find Result = new C_Find();
        // The hard link gets a different second argument than in New (2 instead of 0); the weak
        // link matches New.
        Result.hard_link = new Ref_obj(Result,2);
        Result.weak_link = new Ref_obj(Result,1);
        Result.Write=Result;
        Result.Do.This_obj = Result.weak_link.Obj;
        return Result.hard_link;
    }

    // ====== owner
    public static Ref_obj New_owned(Ref_obj owner)
    {
        // Built with New first, then handed to owner.
        Ref_obj result = New();
        result.Obj.Owned_by(owner);
        return result;
    }

    /// <summary>
    /// Builds the class's NONE and dummy objects from shells. Count -1 on the NONE hard link and
    /// Is_NONE_object mark it, and routing its write to the dummy keeps the shared placeholder
    /// unchanged.
    /// </summary>
    public static void init_class_C_Find()
    {
        NoneObj_C_Find = (C_Find)New_nofields().Obj;
        NoneObj_C_Find.hard_link.Count=-1;
        NoneObj_C_Find.Is_NONE_object=true;
        DummyObj_C_Find = (C_Find)New_nofields().Obj;
        NoneObj_C_Find.write = DummyObj_C_Find;
        // Both placeholders get a Noneclass_C_Find methods object instead of the Methods_C_Find
        // the constructor installed.
        NoneObj_C_Find.DO = new Noneclass_C_Find(NoneObj_C_Find);
        DummyObj_C_Find.DO = new Noneclass_C_Find(DummyObj_C_Find);
    }

    /// <summary>
    /// Points to the base class's NONE object so the framework can go up the hierarchy from this
    /// class.
    /// </summary>
    public override AL4_object NONE_base_obj()       { return C_Form_common.NoneObj_C_Form_common;}
    public override Ref_obj NONE_obj_instance()  { return NoneObj_C_Find.hard_link;}

    public new Methods_C_Find Do
    {
        // Casts the inherited DO. For normal instances this is the Methods_C_Find set by the
        // constructor; for placeholders it is the Noneclass_C_Find from init_class_C_Find, which
        // derives from it, or the cast would fail.
        get {return (Methods_C_Find)DO;}
    }

    // == == == == == == == == == == == == == == == == == == == ==  Constructor
    public C_Find()
    : base()
    {
        // Runs before New sets up links, so Do.This_obj is filled in later by New or New_nofields.
        DO = new Methods_C_Find(this);
    }

    // ======================================= C O N S T R U C T important

    public static void M_before_CONSTRUCT()
    {
    }

    //@@insert_new_methods

   // Where file name unlike
    public static string M_Where_file_name_unlike()
    {
        string result = "";
        // Localized strings for this class start at First_localize_item_C_Find, so entry 35 is
        // read from Localize_str[178] (35 + 143); the following captions use 179 to 182.
        result = AL4_system.Localize_str[35 + C_Find.First_localize_item_C_Find];
        return result;

    }

   // Where file name like
    public static string M_Where_file_name_like()
    {
        string result = "";
        result = AL4_system.Localize_str[36 + C_Find.First_localize_item_C_Find];
        return result;

    }

   // And path mask is
    public static string M_And_path_mask_is()
    {
        string result = "";
        result = AL4_system.Localize_str[37 + C_Find.First_localize_item_C_Find];
        return result;

    }

   // And path mask is NOT
    public static string M_And_path_mask_is_NOT()
    {
        string result = "";
        result = AL4_system.Localize_str[38 +  C_Find.First_localize_item_C_Find];
        return result;

    }

   // search stopped
    public static string M_search_stopped()
    {
        string result = "";
        result = AL4_system.Localize_str[39 + C_Find.First_localize_item_C_Find];
        return result;

    }

   // Is string corresponding to wildcarded pattern
    public static bool M_name_equal_wildcarded(string X_name, string X_p)
    {
        // The depth check comes before the increment and before try, so a call rejected here never
        // reaches the finally that decrements the counter.
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
         throw new TooDeepRecursionException();
        else AL4_system.Recursion_counter++;
        bool result = false;
        long index = 0;
        try
        {
            // A pattern ending in "." matches only names with an empty extension. For "*." the
            // name "README" goes on to be matched against "*", while "a.txt" fails at once.
            if (".".Equals(AL4_system.Single_symbol(X_p,X_p.Length-1)))
            {
                if (!"".Equals(C_File_path.M_Ext(X_name))) return result;
                result = M_name_equal_wildcarded(X_name,
                         AL4_system.Substring(X_p,0,X_p.Length-2));
                return result;
            }
            int recog = -1;
            string x = AL4_system.Single_symbol(X_p,0);
            // Appending '\0' keeps the indexer valid when Single_symbol returns an empty string;
            // such a symbol matches neither case and leaves recog at -1.
            switch ((x + '\0')[0])
            {
                case '?':
                    // Compared again as a whole string so that only a symbol that is exactly "?"
                    // counts.
                    if (x == "?") recog = 0;
                    break;
                case '*':
                    if (x=="*") recog = 1;
                    break;
            } // switch first symbol
            switch (recog)
            {
                case 0: // '?'
                    // A "?" consumes exactly one character. Both strings being one character long
                    // is a match, and if only one of them is, the lengths cannot line up unless
                    // the rest of the pattern consists of stars only.
                    result = X_name.Length == 1 && X_p.Length == 1;
                    if (result) return result;
                    if (X_name.Length > 1 && X_p.Length == 1) return result;
                    if (X_p.Length > 1 && X_name.Length == 1)
                    {
                        result = AL4_system.Substring(X_p,1,X_p.Length-1).Trim('*').Length == 0;
                        return result;
                    }
                    // Both strings are longer than one character here, so the "?" takes the first
                    // name character and matching goes on with the rest of each. Example: "ab"
                    // against "?b" recurses on "b" against "b".
                    result = M_name_equal_wildcarded(
                          AL4_system.Substring(X_name,1,X_name.Length-1),
                          AL4_system.Substring(X_p,1,X_p.Length -1));
                    return result;
                    break;
                case 1: // '*'
                    // A lone "*" (or a trailing star reached by recursion) matches whatever
                    // remains of the name.
                    if (X_p.Length == 1) // part after '*'
                    {
                        result = true;
                        return result;
                    }
                    // [loop]
                    for (index = 0; index < X_name.Length; index++)
                    {
                        // Lets the star absorb 0, 1, 2... leading characters by trying each suffix
                        // of the name, starting at every index up to the last character, against
                        // the pattern after the star. Example: "*b" against "ab" fails at "ab" and
                        // succeeds at "b". An empty name makes no attempt and gives false.
                        if (M_name_equal_wildcarded(
                               AL4_system.Substring(X_name,(int)index,X_name.Length-1),
                               AL4_system.Substring(X_p,1,X_p.Length-1)))
                        {
                            result = true;
                            return result;
                        }
                    } // loop
                    return result;
                    break;
                default:
                    // [loop]
                    for (index = 0; index < C_Sorting.M_Max1(X_name.Length,X_p.Length); index++)
                    {
                        // Literal characters are compared position by position up to the longer of
                        // the two lengths. At the first ? or *, both strings are cut at that index
                        // and the rest is handed to the recursive cases above. Example: "abc"
                        // against "ab?" matches a and b, then recurses on "c" against "?".
                        if (AL4_system.Single_symbol(X_p,(int)index).Length > 0 &&
                            "?*".IndexOf(AL4_system.Single_symbol(X_p,(int)index)) >= 0)
                         { // wildcard char
                              result = M_name_equal_wildcarded(
                                    AL4_system.Substring(X_name, (int)index,X_name.Length-1),
                                    AL4_system.Substring(X_p,(int)index,X_p.Length-1));
                              return result;
                         }
                         result = AL4_system.Single_symbol(X_p,(int)index).Equals(
                                   AL4_system.Single_symbol(X_name,(int)index));
                         // The first mismatching literal ends the match with false, without
                         // looking further.
                         if (!result) return result;
                    } // loop
                    return result;
                    break;
            } // switch
        }
        catch(TooDeepRecursionException e)
        {
          // The error is reported at each level it passes. Nested levels rethrow so the stack
          // unwinds to the outermost call, where the counter is no longer above 1 and the match
          // simply answers false.
          AL4_system.Any_exception(e);
          if (AL4_system.Recursion_counter > 1) throw;
          return false;
        }
        finally
        {
            // Runs on every exit from try, including returns and rethrows, so the shared counter
            // drops back by one for each level that got past the depth check.
            AL4_system.Recursion_counter--;
        }
       return result;
    }
    // Collect files in d recursively
    public static void M_Collect_files(AL4.ArrayStr/*A_Cat_files*/ X_List,string X_Dir)
    {
        // Shares the counter with the wildcard matcher, so a deep directory tree and matching
        // within one operation count toward the same Max_recursion_deep.
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
         throw new TooDeepRecursionException();
        else AL4_system.Recursion_counter++;
        DynAStr Cat=new DynAStr();
        string S="";
        try
        {
            // Empties the work list before C_File_path.M_Get_cat fills it, so only this
            // directory's entries are iterated.
            Cat.Delete_range(0,2147483647);
            C_File_path.M_Get_cat(Cat,X_Dir);
            for (int index=0,stop=Cat.Count-1;index <= stop;index++)
            {
                S=Cat.get_str(index);
                // Entries ending in the path separator are directories and are walked recursively;
                // all others are added to X_List as full paths with the directory and a trailing
                // separator as prefix. Directories themselves are never added to the list.
                if (C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(S,S.Length-1)))
                {
                    M_Collect_files(X_List,
                          C_String_functions.M_Trailing_slash(X_Dir)+S);
                }
                else
                {
                    X_List.Add(C_String_functions.M_Trailing_slash(X_Dir)+S);
                }
            }
        } // try
        catch(System.OutOfMemoryException o)
        {
                // Out-of-memory and too-deep errors are handled alike: reported, rethrown from
                // nested levels, and swallowed at the outermost call. X_List then keeps whatever
                // was added before the failure.
                AL4_system.Any_exception(o);
                if (AL4_system.Recursion_counter > 1) throw;
                return;
        }
        catch(TooDeepRecursionException z)
        {
                AL4_system.Any_exception(z);
                if (AL4_system.Recursion_counter > 1) throw;
                return ;
        }
        finally
        {
                // Decrements the shared counter and releases the entry list on every exit path,
                // including the rethrows above.
                AL4_system.Recursion_counter--;
                Cat.Clear();
        }

    }
    /// <summary>
    /// Runs cmd.exe /c rd /q /s on the directory, which deletes the directory and everything under
    /// it without asking for confirmation.
    /// </summary>
    public static void M_clear_dir(string X_Dir/*:A_Z*/)
    {
            string A = "";
            // Double quotes are stripped from the path before it is wrapped in quotes, so a quote
            // in X_Dir cannot end the quoted argument early; null is treated as "".
            A = "rd /q /s "+'"'+(X_Dir ?? "").Replace("\"","")+'"';
            C_System_functions.M_Execute_program("cmd.exe","/c "+A,8);
    }
    // ==========================================  FORM library: forward

    // ========================== struct C_Find::St_cat_item

    public class St_cat_item: Structure_any
    {
        /// <summary>
        /// Full path of the entry, as used when a file or directory is listed.
        /// </summary>
        public string f_Path; // string // way_to file or directory
        public double f_Date; // double/* Date_time*/ //
        public double f_Size; // double/* Currency*/ // lentgth of file

        /// <summary>
        /// f_Path is set to "" in the constructor, so even New_nofields shells of this struct have
        /// a non-null path.
        /// </summary>
        public St_cat_item() : base()
        {
          f_Path = ""; 
        }

        /// <summary>
        /// Makes a new independent record with its own hard and weak links and the three values
        /// copied over; changes to the clone do not affect this record.
        /// </summary>
        public override Ref_obj Clone()
        {
            St_cat_item New_St_cat_item = new St_cat_item();
            New_St_cat_item.hard_link = new Ref_obj(New_St_cat_item,1);
            New_St_cat_item.weak_link = new Ref_obj(New_St_cat_item,1);
            New_St_cat_item.Write=New_St_cat_item;

            // now copy all variables
            New_St_cat_item.f_Path = f_Path;
            New_St_cat_item.f_Date = f_Date;
            New_St_cat_item.f_Size = f_Size;
            return New_St_cat_item.hard_link;
        }
        public new St_cat_item Write
        {
            get {return (St_cat_item)write;}
            set {write = value;}
        }

        // >>>>>>>>>>>>>>>> C_St_cat_item CREATION METHODS

        public static Ref_obj New()
        {
            St_cat_item Result = new St_cat_item();
            // STEP 1, basic fixing, must be done if fields are
            //              in instance and not separated in Hard fields
            Result.hard_link = new Ref_obj(Result,1);
            // Both links get the same second argument (1) here, unlike the C_Find form's New.
            Result.weak_link = new Ref_obj(Result,1);
            Result.Write=Result;

            // STEP 2  Make fields inside already constructed parts
            Do_init_fields_simple(Result);

            // STEP 3 Make fields by NEW etc
            Do_init_fields_not_simple(Result);

            // That is all
            return Result.hard_link;
        }
        public static void Do_init_fields_simple(St_cat_item Result)
        {
                
            Result.f_Path= "";
            Result.f_Date=0;
            Result.f_Size=0;
        }
        /// <summary>
        /// Empty because every field is a string or a double; there are no object fields to give
        /// placeholders.
        /// </summary>
        public static void Do_init_fields_not_simple(St_cat_item Result)
        {
        }

        // ========= Make a shell
        public static Ref_obj New_nofields()
        {
            St_cat_item Result = new St_cat_item();
            // STEP 1, basic fixing, must be done if fields are
            //              in instance and not separated in Hard fields
            Result.hard_link = new Ref_obj(Result,1);
            Result.weak_link = new Ref_obj(Result,1);
            Result.Write=Result;

            // That is all
            return Result.hard_link;
        }

        // ====== owner
        public static Ref_obj New_owned(Ref_obj owner)
        {

                Ref_obj result = New();
                result.Obj.Owned_by(owner);
                return result;
       }

   // >>>>>>>>>>>>>>>>>>>>>>>> CLASS CREATION

        public static St_cat_item NoneObj_St_cat_item;
        public static St_cat_item DummyObj_St_cat_item;
        public static void init_class_St_cat_item()
        {
            // Same NONE/dummy pattern as init_class_C_Find, but without a methods object. Must run
            // before any C_Find is made with New, because F_List_cat and F_next_level read this
            // NONE object's hard link.
            NoneObj_St_cat_item = (St_cat_item)New_nofields().Obj;
            NoneObj_St_cat_item.hard_link.Count=-1;
            NoneObj_St_cat_item.Is_NONE_object=true;
            DummyObj_St_cat_item = (St_cat_item)New_nofields().Obj;
            NoneObj_St_cat_item.write = DummyObj_St_cat_item;
        }

        // ------------- Fixes for Base object


        public override AL4_object NONE_base_obj()       { return null;}
        /// <summary>
        /// NONE_base_obj above returns null because this struct has no base NONE object to go up
        /// to.
        /// </summary>
        public override Ref_obj NONE_obj_instance()  { return NoneObj_St_cat_item.hard_link;}


    // =============================== Class HEAD routines
    } // class

    // ========================== struct C_Find::St_row

    public class St_row: Structure_any
    {
        /// <summary>
        /// File name alone; the folder part is kept separately in f_Path.
        /// </summary>
        public string f_Name; // string // file name 
        public string f_Path; // string // path (not including file name) 'Hamburg' when 'Germany/North_Germany/Hamburg'
        /// <summary>
        /// Modification time stored as a double; ordering two rows by this value orders them by
        /// time.
        /// </summary>
        public double f_Modified; // double/* Date_time*/ //
        public double f_Size; // double/* Currency*/ // lentgth of file

        public St_row() : base()
        {
          f_Name = ""; 
          f_Path = ""; 
        }

        /// <summary>
        /// Copies all four values into a fresh row with its own links, so sorting or editing the
        /// copy leaves the original untouched.
        /// </summary>
        public override Ref_obj Clone()
        {
            St_row New_St_row = new St_row();
            New_St_row.hard_link = new Ref_obj(New_St_row,1);
            New_St_row.weak_link = new Ref_obj(New_St_row,1);
            New_St_row.Write=New_St_row;

            // now copy all variables
            New_St_row.f_Name = f_Name;
            New_St_row.f_Path = f_Path;
            New_St_row.f_Modified = f_Modified;
            New_St_row.f_Size = f_Size; 
            return New_St_row.hard_link;
        }
        public new St_row Write
        {
            get {return (St_row)write;}
            set {write = value;}
        }

        // >>>>>>>>>>>>>>>> C_St_row CREATION METHODS

        public static Ref_obj New()
        {
            St_row Result = new St_row();
            // STEP 1, basic fixing, must be done if fields are
            //              in instance and not separated in Hard fields
            Result.hard_link = new Ref_obj(Result,1);
            Result.weak_link = new Ref_obj(Result,1);
            Result.Write=Result;

            // STEP 2  Make fields inside already constructed parts
            Do_init_fields_simple(Result);

            // STEP 3 Make fields by NEW etc
            Do_init_fields_not_simple(Result);

            // That is all
            return Result.hard_link;
        }
        public static void Do_init_fields_simple(St_row Result)
        {
                
            Result.f_Name= "";
            Result.f_Path= "";
            Result.f_Modified=0;
            Result.f_Size=0;
        }
        /// <summary>
        /// Empty for the same reason as in St_cat_item: the row has only string and double fields.
        /// </summary>
        public static void Do_init_fields_not_simple(St_row Result)
        {
        }

        // ========= Make a shell
        public static Ref_obj New_nofields()
        {
            // Shell used for the NONE and dummy rows; the constructor has already set f_Name and
            // f_Path to "".
            St_row Result = new St_row();
            // STEP 1, basic fixing, must be done if fields are
            //              in instance and not separated in Hard fields
            Result.hard_link = new Ref_obj(Result,1);
            Result.weak_link = new Ref_obj(Result,1);
            Result.Write=Result;

            // That is all
            return Result.hard_link;
        }

        // ====== owner
        public static Ref_obj New_owned(Ref_obj owner)
        {

                Ref_obj result = New();
                result.Obj.Owned_by(owner);
                return result;
       }

   // >>>>>>>>>>>>>>>>>>>>>>>> CLASS CREATION

        public static St_row NoneObj_St_row;
        public static St_row DummyObj_St_row;
        /// <summary>
        /// Must run before C_Find.New, because F_Results is created with this NONE row as its
        /// default element. The dummy receives writes made through the NONE row's Write.
        /// </summary>
        public static void init_class_St_row()
        {
            NoneObj_St_row = (St_row)New_nofields().Obj;
            NoneObj_St_row.hard_link.Count=-1;
            NoneObj_St_row.Is_NONE_object=true;
            DummyObj_St_row = (St_row)New_nofields().Obj;
            NoneObj_St_row.write = DummyObj_St_row;
        }

        // ------------- Fixes for Base object


        public override AL4_object NONE_base_obj()       { return null;}
        /// <summary>
        /// Returns the NONE row so framework code can tell a placeholder from a real result row.
        /// </summary>
        public override Ref_obj NONE_obj_instance()  { return NoneObj_St_row.hard_link;}


    // =============================== Class HEAD routines
    } // class

    } // class
    }
