/*
 * Describes a dialog object for the AL4 runtime. It declares the dialog's own control links and
 * two result strings, and exposes every field, its own and those it inherits, to a generic
 * reflection layer through numeric indices. A caller asks RTTI_object_field_count for the index
 * range, then RTTI_object_field_name and RTTI_object_info_field for each index. Values are read
 * through RTTI_object_get_string and written through the typed RTTI_object_set_* methods, which
 * return false for any index they do not handle. Instances come from New, New_nofields or
 * New_owned; init_class_C_Make_dir must run first to build the shared NONE and dummy objects that
 * NONE_obj_instance and the Write redirection depend on.
 */
using System;
using System.Windows.Forms;

using AL4;

namespace EvviTor
{
  /// <summary>
  /// Derives from C_Dialog. The fields it inherits occupy RTTI indices 0 to 68, and the ones it
  /// adds occupy 69 to 81, so every index switch in the region below has to keep this numbering in
  /// step with RTTI_object_field_count.
  /// </summary>
  public class C_Make_dir: C_Dialog
  {
    /// <summary>
    /// Assigned only in the static constructor, before any instance of the class exists.
    /// </summary>
    public static int First_localize_item_C_Make_dir;
    /// <summary>
    /// Shared NONE object built by init_class_C_Make_dir. Its hard link has a Count of -1,
    /// Is_NONE_object is set, and its write points at DummyObj_C_Make_dir. The field holds null
    /// until that initializer has run.
    /// </summary>
    public static C_Make_dir NoneObj_C_Make_dir;
    /// <summary>
    /// Second bare object from New_nofields, used as the write target of the NONE object. Code that
    /// writes through NoneObj_C_Make_dir.Write changes this object and not the shared NONE one.
    /// </summary>
    public static C_Make_dir DummyObj_C_Make_dir;

    /// <summary>
    /// Starts as the C_Color_commander NONE link in Do_init_fields_not_simple. RTTI reports it at
    /// index 69 as "Main_", and every RTTI setter refuses that index.
    /// </summary>
    public Ref_obj F_Main_;
    /// <summary>
    /// Starts as the C_Label NONE link. It is RTTI index 70, and no RTTI setter accepts that index.
    /// </summary>
    public Ref_obj F_Label_name;
    /// <summary>
    /// Starts as the C_Label NONE link. It is RTTI index 71, and no RTTI setter accepts that index.
    /// </summary>
    public Ref_obj F_Label_ext;
    /// <summary>
    /// Starts as the C_Button NONE link. It is RTTI index 72, and no RTTI setter accepts that
    /// index.
    /// </summary>
    public Ref_obj F_Button_OK;
    /// <summary>
    /// Starts as the C_Button NONE link. It is RTTI index 73, and no RTTI setter accepts that
    /// index.
    /// </summary>
    public Ref_obj F_Button_cancel;
    /// <summary>
    /// Of the fields this class declares, this is the only one RTTI_object_set_bool writes (index
    /// 74). Do_init_fields_simple sets it to false, and New_nofields leaves it at the C# default,
    /// which is also false.
    /// </summary>
    public bool F_Create_file;
    /// <summary>
    /// Starts as the C_Edit NONE link. It is RTTI index 76 and cannot be written through RTTI.
    /// </summary>
    public Ref_obj F_Edit_ext;
    /// <summary>
    /// Starts as the C_Edit NONE link. It is RTTI index 77 and cannot be written through RTTI.
    /// </summary>
    public Ref_obj F_Edit_name;
    /// <summary>
    /// Starts as the C_Button NONE link. It is RTTI index 79 and cannot be written through RTTI.
    /// </summary>
    public Ref_obj F_B_Copy_cur;
    /// <summary>
    /// Starts as the C_Checkbox NONE link. It is RTTI index 80 and cannot be written through RTTI.
    /// </summary>
    public Ref_obj F_Focus;

    /// <summary>
    /// Static table, assigned once in the static constructor. Indices 66, 68 and 81 all describe a
    /// DATA table, and every setter returns false for those indices.
    /// </summary>
    public static FixAStr DATA;

    #region Fundamental Methods

    /// <summary>
    /// Returns the same constant for every instance of this class, including the NONE and dummy
    /// objects.
    /// </summary>
    public override int RTTI_object_type()
    {
      return 17;
    }

    /// <summary>
    /// Number of RTTI indices, so valid indices run from 0 to 81. Every switch in this region
    /// covers exactly that range, so adding a field means raising this number and adding a matching
    /// case to each RTTI method.
    /// </summary>
    public override int RTTI_object_field_count()
    {
      return 82;
    }

    /// <summary>
    /// Maps an index to its field's name with the F_ prefix removed and any trailing underscore
    /// kept. For example, index 3 gives "Screen_" for F_Screen_. An index outside 0 to 81 reaches
    /// the default case and gets an empty string.
    /// </summary>
    public override string RTTI_object_field_name(int index)
    {
      switch (index)
      {
        // Inherited fields come first, in the order the base classes declare them, which is the
        // same order Do_init_fields_simple and Do_init_fields_not_simple follow.
        case 0: //F_Alias:
          return "Alias";

        case 1: //F_Child:
          return "Child";

        case 2: //F_Handle:
          return "Handle";

        case 3: //F_Screen:
          return "Screen_";

        case 4: //F_in_construct:
          return "in_construct";

        case 5: //F_local_window_handle:
          return "local_window_handle";

        case 6: //F_local_caption:
          return "local_caption";

        case 7: //F_No_frame:
          return "No_frame";

        case 8: //F_No_borders:
          return "No_borders";

        case 9: //F_Custom_colors:
          return "Custom_colors";

        case 10: //F_Custom_foreground:
          return "Custom_foreground";

        case 11: //F_Custom_background:
          return "Custom_background";

        case 12: //F_local_form_bounds:
          return "local_form_bounds";

        case 13: //F_want_width:
          return "want_width";

        case 14: //F_want_height:
          return "want_height";

        case 15: //F_min_w:
          return "min_w";

        case 16: //F_min_h:
          return "min_h";

        case 17: //F_local_monitors:
          return "local_monitors";

        // The trailing underscore in "sender_" matches the field F_sender_ that
        // Do_init_fields_not_simple assigns, not a field named F_sender.
        case 18: //F_sender:
          return "sender_";

        case 19: //F_local_form_visible:
          return "local_form_visible";

        case 20: //F_reason_closing:
          return "reason_closing";

        case 21: //F_Do_not_close:
          return "Do_not_close";

        case 22: //F_is_closed:
          return "is_closed";

        case 23: //F_Closed:
          return "Closed";

        // The name keeps its trailing underscore in the same way, matching
        // F_current_modal_dialog_.
        case 24: //F_current_modal_dialog:
          return "current_modal_dialog_";

        case 25: //F_menu_alias:
          return "menu_alias";

        case 26: //F_tracking_menu_sel:
          return "tracking_menu_sel";

        case 27: //F_columns:
          return "columns";

        case 28: //F_aliases:
          return "aliases";

        case 29: //F_aligns:
          return "aligns";

        case 30: //F_Current_column:
          return "Current_column";

        case 31: //F_Default_button:
          return "Default_button";

        case 32: //F_Cancel_button:
          return "Cancel_button";

        case 33: //F_r_vertical_wheel:
          return "r_vertical_wheel";

        case 34: //F_Key:
          return "Key";

        case 35: //F_count_sel_change:
          return "count_sel_change";

        case 36: //F_any_change_handling:
          return "any_change_handling";

        case 37: //F_level_event:
          return "level_event";

        case 38: //F_level_inc_on_event_kind:
          return "level_inc_on_event_kind";

        case 39: //F_need_any_change:
          return "need_any_change";

        case 40: //F_suspended_count:
          return "suspended_count";

        case 41: //F_any_change_while_suspended:
          return "any_change_while_suspended";

        case 42: //F_adjust_horizontal_controls:
          return "adjust_horizontal_controls";

        case 43: //F_grayable:
          return "grayable";

        case 44: //F_can_hide:
          return "can_hide";

        case 45: //F_Can_stop_long_operation:
          return "Can_stop_long_operation";

        case 46: //F_In_long_operation:
          return "In_long_operation";

        case 47: //F_how_to_handle:
          return "how_to_handle";

        case 48: //F_Current_event:
          return "Current_event";

        case 49: //F_Alias_current_event:
          return "Alias_current_event";

        case 50: //F_stack_senders:
          return "stack_senders";

        case 51: //F_stack_kinds:
          return "stack_kinds";

        case 52: //F_queue_events:
          return "queue_events";

        case 53: //F_handling_events:
          return "handling_events";

        case 54: //F_loaded_bounds:
          return "loaded_bounds";

        case 55: //F_local_form_state:
          return "local_form_state";

        case 56: //F_in_process_count:
          return "in_process_count";

        // "parent_form_" matches F_parent_form_, which starts as the C_Form NONE link.
        case 57: //F_parent_form:
          return "parent_form_";

        case 58: //F_Ready:
          return "Ready";

        case 59: //F_Answer:
          return "Answer";

        case 60: //F_total_adj:
          return "total_adj";

        case 61: //F_last_c:
          return "last_c";

        case 62: //F_anchoring:
          return "anchoring";

        case 63: //F_Ask_size:
          return "Ask_size";

        case 64: //F_Ask_app_name:
          return "Ask_app_name";

        case 65: //F_Ask_caption:
          return "Ask_caption";

        // Three indices, 66, 68 and 81, all return "DATA", so a name alone does not pick out a
        // single index. A caller that looks fields up by name sees the same name three times.
        case 66: //static FixAStr DATA:
          return "DATA";

        case 67: //F_Center:
          return "Center";

        // This second "DATA" entry answers every What in RTTI_object_info_field the same way index
        // 66 does.
        case 68: //static FixAStr DATA:
          return "DATA";

        // Index 69 is the first field this class declares. The returned name keeps the underscore
        // of F_Main_.
        case 69: //F_Main:
          return "Main_";

        case 70: //F_Label_name:
          return "Label_name";

        case 71: //F_Label_ext:
          return "Label_ext";

        case 72: //F_Button_OK:
          return "Button_OK";

        case 73: //F_Button_cancel:
          return "Button_cancel";

        case 74: //F_Create_file:
          return "Create_file";

        // F_Target is declared at the end of the class, away from the other fields it declares,
        // but it still takes index 75, between the OK/cancel buttons and the edit fields.
        case 75: //F_Target:
          return "Target";

        case 76: //F_Edit_ext:
          return "Edit_ext";

        case 77: //F_Edit_name:
          return "Edit_name";

        case 78: //F_Created_name:
          return "Created_name";

        case 79: //F_B_Copy_cur:
          return "B_Copy_cur";

        case 80: //F_Focus:
          return "Focus";

        // Last index. It is one less than the count of 82 that RTTI_object_field_count returns.
        case 81: //static FixAStr DATA:
          return "DATA";

        // Unknown indices yield an empty string rather than throwing, so an empty result is the
        // only sign that the index was outside the table.
        default: return "";
      }
    }

    /// <summary>
    /// Returns one number describing field index, with What choosing which one (0 to 4). What 0
    /// gives a code that varies per field. What 1 is 1 for array-valued fields and the DATA
    /// entries, and 0 otherwise. What 2 is 1 only for the three DATA entries. What 3 varies per
    /// field. What 4 gives the live element count for arrays and 0 for everything else. Any other
    /// What, or an index outside 0 to 81, breaks out of the switch and returns 0.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
      switch (index)
      {
        // Each case repeats the same five-way What switch. A What outside 0 to 4 breaks out to the
        // final return 0, even for a valid index.
        case 0: //F_Alias = "";
          switch (What)
          {
            case 0:
              return 5;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        // Array-valued field: What 1 returns 1 and What 4 returns the element count.
        case 1: //F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          switch (What)
          {
            case 0:
              return 75;
            case 1:
              return 1;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              // Reads F_Child.Count when called, so the answer follows the children added so far.
              // Do_init_fields_not_simple gives the field a fresh DynAObjHard. On an object from
              // New_nofields it holds whatever the base classes left there.
              return this.F_Child.Count;
          }
          break;

        case 2: //F_Handle = 0;
          switch (What)
          {
            case 0:
              return 3;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 3: //F_Screen = C_Screen.NoneObj_C_Screen.hard_link;
          switch (What)
          {
            case 0:
              return 68;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 4: //F_in_construct = false;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 5: //F_local_window_handle = 0;
          switch (What)
          {
            case 0:
              return 3;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 6: //F_local_caption = "";
          switch (What)
          {
            case 0:
              return 5;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 7: //F_No_frame = false;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 8: //F_No_borders = false;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 9: //F_Custom_colors = false;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 10: //F_Custom_foreground = 0;
          switch (What)
          {
            case 0:
              return 3;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 11: //F_Custom_background = 0;
          switch (What)
          {
            case 0:
              return 3;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 12: //F_local_form_bounds = C_Geometry.St_rect.New();
          switch (What)
          {
            case 0:
              return 263;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 13: //F_want_width = 0;
          switch (What)
          {
            case 0:
              return 4;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 14: //F_want_height = 0;
          switch (What)
          {
            case 0:
              return 4;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 15: //F_min_w = 0;
          switch (What)
          {
            case 0:
              return 4;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 16: //F_min_h = 0;
          switch (What)
          {
            case 0:
              return 4;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        // Another array of rectangles, reported the same way as F_Child, with What 1 returning 1
        // and What 4 returning its Count.
        case 17: //F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
          switch (What)
          {
            case 0:
              return 263;
            case 1:
              return 1;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              // Live count of the rectangles held by F_local_monitors at the moment of the call.
              return this.F_local_monitors.Count;
          }
          break;

        case 18: //F_sender = C_Control.NoneObj_C_Control.hard_link;
          switch (What)
          {
            case 0:
              return 75;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 19: //F_local_form_visible = false;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 20: //F_reason_closing = 0;
          switch (What)
          {
            case 0:
              return 231;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 21: //F_Do_not_close = false;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 22: //F_is_closed = false;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 23: //F_Closed = false;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 24: //F_current_modal_dialog = C_Form.NoneObj_C_Form.hard_link;
          switch (What)
          {
            case 0:
              return 70;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 25: //F_menu_alias = "";
          switch (What)
          {
            case 0:
              return 5;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 26: //F_tracking_menu_sel = false;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        // F_columns, F_aliases and F_aligns (indices 27 to 29) are arrays of int, string and bool.
        // Each reports 1 for What 1 and its own Count for What 4.
        case 27: //F_columns = new DynAInt();
          switch (What)
          {
            case 0:
              return 3;
            case 1:
              return 1;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              // As with every array entry here, What 4 is read at call time and is not cached.
              return this.F_columns.Count;
          }
          break;

        case 28: //F_aliases = new DynAStr();
          switch (What)
          {
            case 0:
              return 5;
            case 1:
              return 1;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return this.F_aliases.Count;
          }
          break;

        case 29: //F_aligns = new DynABool();
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 1;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return this.F_aligns.Count;
          }
          break;

        case 30: //F_Current_column = "";
          switch (What)
          {
            case 0:
              return 5;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 31: //F_Default_button = C_Button.NoneObj_C_Button.hard_link;
          switch (What)
          {
            case 0:
              return 77;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 32: //F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
          switch (What)
          {
            case 0:
              return 77;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 33: //F_r_vertical_wheel = 0;
          switch (What)
          {
            case 0:
              return 4;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 34: //F_Key = C_Form.St_key_info.New();
          switch (What)
          {
            case 0:
              return 240;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 35: //F_count_sel_change = 0;
          switch (What)
          {
            case 0:
              return 3;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 36: //F_any_change_handling = false;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 37: //F_level_event = 0;
          switch (What)
          {
            case 0:
              return 3;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 38: //F_level_inc_on_event_kind = 0;
          switch (What)
          {
            case 0:
              return 237;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 39: //F_need_any_change = false;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 40: //F_suspended_count = 0;
          switch (What)
          {
            case 0:
              return 3;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 41: //F_any_change_while_suspended = false;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 42: //F_adjust_horizontal_controls = false;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        // F_grayable and F_can_hide are arrays of control links, described in the same way as
        // F_Child.
        case 43: //F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          switch (What)
          {
            case 0:
              return 75;
            case 1:
              return 1;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return this.F_grayable.Count;
          }
          break;

        case 44: //F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          switch (What)
          {
            case 0:
              return 75;
            case 1:
              return 1;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return this.F_can_hide.Count;
          }
          break;

        case 45: //F_Can_stop_long_operation = true;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 46: //F_In_long_operation = 0;
          switch (What)
          {
            case 0:
              return 3;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 47: //F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
          switch (What)
          {
            case 0:
              return 5;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 48: //F_Current_event = 0;
          switch (What)
          {
            case 0:
              return 237;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 49: //F_Alias_current_event = "";
          switch (What)
          {
            case 0:
              return 5;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        // F_stack_senders and F_stack_kinds (indices 50 and 51) are separate arrays, each
        // reporting its own Count. This method does not check that their lengths agree.
        case 50: //F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          switch (What)
          {
            case 0:
              return 75;
            case 1:
              return 1;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return this.F_stack_senders.Count;
          }
          break;

        case 51: //F_stack_kinds = new DynAByte();
          switch (What)
          {
            case 0:
              return 237;
            case 1:
              return 1;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return this.F_stack_kinds.Count;
          }
          break;

        // The two event queues at indices 52 and 53 are arrays of St_event_q links, reported like
        // the other arrays.
        case 52: //F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
          switch (What)
          {
            case 0:
              return 241;
            case 1:
              return 1;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return this.F_queue_events.Count;
          }
          break;

        case 53: //F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
          switch (What)
          {
            case 0:
              return 241;
            case 1:
              return 1;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return this.F_handling_events.Count;
          }
          break;

        case 54: //F_loaded_bounds = false;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 55: //F_local_form_state:
          switch (What)
          {
            case 0:
              return 238;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 56: //F_in_process_count = 0;
          switch (What)
          {
            case 0:
              return 3;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 57: //F_parent_form = C_Form.NoneObj_C_Form.hard_link;
          switch (What)
          {
            case 0:
              return 70;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 58: //F_Ready = false;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 59: //F_Answer = "";
          switch (What)
          {
            case 0:
              return 5;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 60: //F_total_adj = 0;
          switch (What)
          {
            case 0:
              return 3;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 61: //F_last_c = C_Control.NoneObj_C_Control.hard_link;
          switch (What)
          {
            case 0:
              return 75;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 62: //F_anchoring = 0;
          switch (What)
          {
            case 0:
              return 3;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 0;
            case 4:
              return 0;
          }
          break;

        case 63: //F_Ask_size = C_Geometry.St_point.New();
          switch (What)
          {
            case 0:
              return 262;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 64: //F_Ask_app_name = true;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 65: //F_Ask_caption = "";
          switch (What)
          {
            case 0:
              return 5;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        // What 2 returns 1 only here and at indices 68 and 81, the three DATA entries. What 4
        // reads the DATA declared in this class, because inside the class the unqualified name
        // binds to its own static field.
        case 66: //static FixAStr DATA = new FixAStr(
          switch (What)
          {
            case 0:
              return 5;
            case 1:
              return 1;
            case 2:
              return 1;
            case 3:
              return 1;
            case 4:
              // Returns the Count of this class's DATA table, not the table of any base class.
              return DATA.Count;
          }
          break;

        case 67: //F_Center = true;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        // Gives the same answer as index 66 for every What, since both read the same DATA.
        case 68: //static FixAStr DATA = new FixAStr(
          switch (What)
          {
            case 0:
              return 5;
            case 1:
              return 1;
            case 2:
              return 1;
            case 3:
              return 1;
            case 4:
              return DATA.Count;
          }
          break;

        // From this index through 81, What 3 returns 1 for every entry, and What 1 and What 2
        // return 0 except at index 81.
        case 69: //F_Main = C_Color_commander.NoneObj_C_Color_commander.hard_link;
          switch (What)
          {
            case 0:
              return 6;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 70: //F_Label_name = C_Label.NoneObj_C_Label.hard_link;
          switch (What)
          {
            case 0:
              return 76;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 71: //F_Label_ext = C_Label.NoneObj_C_Label.hard_link;
          switch (What)
          {
            case 0:
              return 76;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 72: //F_Button_OK = C_Button.NoneObj_C_Button.hard_link;
          switch (What)
          {
            case 0:
              return 77;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 73: //F_Button_cancel = C_Button.NoneObj_C_Button.hard_link;
          switch (What)
          {
            case 0:
              return 77;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 74: //F_Create_file = false;
          switch (What)
          {
            case 0:
              return 179;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 75: //F_Target = "";
          switch (What)
          {
            case 0:
              return 5;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 76: //F_Edit_ext = C_Edit.NoneObj_C_Edit.hard_link;
          switch (What)
          {
            case 0:
              return 79;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 77: //F_Edit_name = C_Edit.NoneObj_C_Edit.hard_link;
          switch (What)
          {
            case 0:
              return 79;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 78: //F_Created_name = "";
          switch (What)
          {
            case 0:
              return 5;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 79: //F_B_Copy_cur = C_Button.NoneObj_C_Button.hard_link;
          switch (What)
          {
            case 0:
              return 77;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        case 80: //F_Focus = C_Checkbox.NoneObj_C_Checkbox.hard_link;
          switch (What)
          {
            case 0:
              return 78;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;

        // Third DATA entry, identical to indices 66 and 68 for every What.
        case 81: //static FixAStr DATA = new FixAStr(
          switch (What)
          {
            case 0:
              return 5;
            case 1:
              return 1;
            case 2:
              return 1;
            case 3:
              return 1;
            case 4:
              return DATA.Count;
          }
          break;
      }
      // Reached when What is outside 0 to 4 or the index is outside 0 to 81.
      return 0;
    }

    /// <summary>
    /// Returns a value only for the ten string fields: indices 0, 6, 25, 30, 47, 49, 59, 65, 75 and
    /// 78. Every other index, whether in range or not, gives an empty string, so an empty result
    /// cannot tell an empty string field from a field of another type. Index_in_array is not
    /// consulted.
    /// </summary>
    public override string RTTI_object_get_string(int index, int Index_in_array)
    {
      switch (index)
      {
        case 0: //F_Alias = "";
          // Returns the field itself, so the caller sees any value set earlier through
          // RTTI_object_set_string at the same index.
          return this.F_Alias;

        // Array fields give an empty string here even though RTTI_object_info_field reports an
        // element count for them.
        case 1: //F_Child:
          return "";

        case 2: //F_Handle:
          return "";

        case 3: //F_Screen:
          return "";

        case 4: //F_in_construct:
          return "";

        case 5: //F_local_window_handle:
          return "";

        case 6: //F_local_caption:
          return this.F_local_caption;

        case 7: //F_No_frame:
          return "";

        case 8: //F_No_borders:
          return "";

        case 9: //F_Custom_colors:
          return "";

        case 10: //F_Custom_foreground:
          return "";

        case 11: //F_Custom_background:
          return "";

        case 12: //F_local_form_bounds:
          return "";

        case 13: //F_want_width:
          return "";

        case 14: //F_want_height:
          return "";

        case 15: //F_min_w:
          return "";

        case 16: //F_min_h:
          return "";

        case 17: //F_local_monitors:
          return "";

        case 18: //F_sender:
          return "";

        case 19: //F_local_form_visible:
          return "";

        case 20: //F_reason_closing:
          return "";

        case 21: //F_Do_not_close:
          return "";

        case 22: //F_is_closed:
          return "";

        case 23: //F_Closed:
          return "";

        case 24: //F_current_modal_dialog:
          return "";

        case 25: //F_menu_alias:
          return this.F_menu_alias;

        case 26: //F_tracking_menu_sel:
          return "";

        case 27: //F_columns = new DynAInt();
          return "";

        case 28: //F_aliases = new DynAStr();
          return "";

        case 29: //F_aligns = new DynABool();
          return "";

        case 30: //F_Current_column:
          return this.F_Current_column;

        case 31: //F_Default_button:
          return "";

        case 32: //F_Cancel_button:
          return "";

        case 33: //F_r_vertical_wheel = 0;
          return "";

        case 34: //F_Key:
          return "";

        case 35: //F_count_sel_change = 0;
          return "";

        case 36: //F_any_change_handling = false;
          return "";

        case 37: //F_level_event = 0;
          return "";

        case 38: //F_level_inc_on_event_kind = 0;
          return "";

        case 39: //F_need_any_change = false;
          return "";

        case 40: //F_suspended_count = 0;
          return "";

        case 41: //F_any_change_while_suspended = false;
          return "";

        case 42: //F_adjust_horizontal_controls = false;
          return "";

        case 43: //F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          return "";

        case 44: //F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          return "";

        case 45: //F_Can_stop_long_operation = true;
          return "";

        case 46: //F_In_long_operation = 0;
          return "";

        case 47: //F_how_to_handle:
          // Returns the current string, which starts as the literal set in Do_init_fields_simple
          // and changes only when something assigns the field, for instance RTTI_object_set_string
          // with index 47.
          return this.F_how_to_handle;

        case 48: //F_Current_event:
          return "";

        case 49: //F_Alias_current_event:
          return this.F_Alias_current_event;

        case 50: //F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          return "";

        case 51: //F_stack_kinds = new DynAByte();
          return "";

        case 52: //F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
          return "";

        case 53: //F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
          return "";

        case 54: //F_loaded_bounds = false;
          return "";

        case 55: //F_local_form_state = 0;
          return "";

        case 56: //F_in_process_count = 0;
          return "";

        case 57: //F_parent_form:
          return "";

        case 58: //F_Ready = false;
          return "";

        case 59: //F_Answer:
          return this.F_Answer;

        case 60: //F_total_adj = 0;
          return "";

        case 61: //F_last_c:
          return "";

        case 62: //F_anchoring = 0;
          return "";

        case 63: //F_Ask_size = C_Geometry.St_point.New();
          return "";

        case 64: //F_Ask_app_name = true;
          return "";

        case 65: //F_Ask_caption:
          return this.F_Ask_caption;

        case 66: //static FixAStr DATA = new FixAStr(
          return "";

        case 67: //F_Center = true;
          return "";

        case 68: //static FixAStr DATA = new FixAStr(
          return "";

        case 69: //F_Main = C_Color_commander.NoneObj_C_Color_commander.hard_link;
          return "";

        case 70: //F_Label_name = C_Label.NoneObj_C_Label.hard_link;
          return "";

        case 71: //F_Label_ext = C_Label.NoneObj_C_Label.hard_link;
          return "";

        case 72: //F_Button_OK = C_Button.NoneObj_C_Button.hard_link;
          return "";

        case 73: //F_Button_cancel = C_Button.NoneObj_C_Button.hard_link;
          return "";

        case 74: //F_Create_file = false;
          return "";

        case 75: //F_Target = "";
          return this.F_Target;

        case 76: //F_Edit_ext = C_Edit.NoneObj_C_Edit.hard_link;
          return "";

        case 77: //F_Edit_name = C_Edit.NoneObj_C_Edit.hard_link;
          return "";

        case 78: //F_Created_name = "";
          // Empty after New. It is also empty after New_nofields, because its field initializer at
          // the end of the class runs inside the constructor.
          return this.F_Created_name;

        case 79: //F_B_Copy_cur = C_Button.NoneObj_C_Button.hard_link;
          return "";

        case 80: //F_Focus = C_Checkbox.NoneObj_C_Checkbox.hard_link;
          return "";

        case 81: //static FixAStr DATA = new FixAStr(
          return "";
      }
      // Reached only for indices outside 0 to 81.
      return "";
    }

    /// <summary>
    /// Assigns Value to the boolean field at index and returns true. Indices of fields of other
    /// types, the DATA entries and indices outside the table leave the object unchanged and return
    /// false. Nineteen indices are writable here, and index 74 is the only one among the fields
    /// this class declares. Index_in_array is ignored.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
      switch (index)
      {
        case 0: //F_Alias = "";
          return false;

        case 1: //F_Child:
          return false;

        case 2: //F_Handle:
          return false;

        case 3: //F_Screen:
          return false;

        case 4: //F_in_construct:
          // The write happens immediately, with no notification or side effect in this method.
          this.F_in_construct = Value;
          return true;

        case 5: //F_local_window_handle:
          return false;

        case 6: //F_local_caption:
          return false;

        case 7: //F_No_frame:
          this.F_No_frame = Value;
          return true;

        case 8: //F_No_borders:
          this.F_No_borders = Value;
          return true;

        case 9: //F_Custom_colors:
          this.F_Custom_colors = Value;
          return true;

        case 10: //F_Custom_foreground:
          return false;

        case 11: //F_Custom_background:
          return false;

        case 12: //F_local_form_bounds:
          return false;

        case 13: //F_want_width:
          return false;

        case 14: //F_want_height:
          return false;

        case 15: //F_min_w:
          return false;

        case 16: //F_min_h:
          return false;

        case 17: //F_local_monitors:
          return false;

        case 18: //F_sender:
          return false;

        case 19: //F_local_form_visible:
          this.F_local_form_visible = Value;
          return true;

        case 20: //F_reason_closing:
          return false;

        case 21: //F_Do_not_close:
          this.F_Do_not_close = Value;
          return true;

        case 22: //F_is_closed:
          this.F_is_closed = Value;
          return true;

        case 23: //F_Closed:
          this.F_Closed = Value;
          return true;

        case 24: //F_current_modal_dialog:
          return false;

        case 25: //F_menu_alias:
          return false;

        case 26: //F_tracking_menu_sel:
          this.F_tracking_menu_sel = Value;
          return true;

        case 27: //F_columns = new DynAInt();
          return false;

        case 28: //F_aliases = new DynAStr();
          return false;

        case 29: //F_aligns = new DynABool();
          return false;

        case 30: //F_Current_column:
          return false;

        case 31: //F_Default_button:
          return false;

        case 32: //F_Cancel_button:
          return false;

        case 33: //F_r_vertical_wheel = 0;
          return false;

        case 34: //F_Key:
          return false;

        case 35: //F_count_sel_change = 0;
          return false;

        case 36: //F_any_change_handling = false;
          this.F_any_change_handling = Value;
          return true;

        case 37: //F_level_event = 0;
          return false;

        case 38: //F_level_inc_on_event_kind = 0;
          return false;

        case 39: //F_need_any_change = false;
          this.F_need_any_change = Value;
          return true;

        case 40: //F_suspended_count = 0;
          return false;

        case 41: //F_any_change_while_suspended = false;
          this.F_any_change_while_suspended = Value;
          return true;

        case 42: //F_adjust_horizontal_controls = false;
          this.F_adjust_horizontal_controls = Value;
          return true;

        case 43: //F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          return false;

        case 44: //F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          return false;

        case 45: //F_Can_stop_long_operation = true;
          this.F_Can_stop_long_operation = Value;
          return true;

        case 46: //F_In_long_operation = 0;
          return false;

        case 47: //F_how_to_handle:
          return false;

        case 48: //F_Current_event:
          return false;

        case 49: //F_Alias_current_event:
          return false;

        case 50: //F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          return false;

        case 51: //F_stack_kinds = new DynAByte();
          return false;

        case 52: //F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
          return false;

        case 53: //F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
          return false;

        case 54: //F_loaded_bounds = false;
          this.F_loaded_bounds = Value;
          return true;

        case 55: //F_local_form_state:
          return false;

        case 56: //F_in_process_count = 0;
          return false;

        case 57: //F_parent_form:
          return false;

        case 58: //F_Ready = false;
          this.F_Ready = Value;
          return true;

        case 59: //F_Answer:
          return false;

        case 60: //F_total_adj = 0;
          return false;

        case 61: //F_last_c:
          return false;

        case 62: //F_anchoring = 0;
          return false;

        case 63: //F_Ask_size = C_Geometry.St_point.New();
          return false;

        case 64: //F_Ask_app_name = true;
          this.F_Ask_app_name = Value;
          return true;

        case 65: //F_Ask_caption:
          return false;

        case 66: //static FixAStr DATA = new FixAStr(
          return false;

        case 67: //F_Center = true;
          // F_Center is inherited but can be written here. After New it is true, so passing false
          // is a real change.
          this.F_Center = Value;
          return true;

        case 68: //static FixAStr DATA = new FixAStr(
          return false;

        case 69: //F_Main = C_Color_commander.NoneObj_C_Color_commander.hard_link;
          return false;

        case 70: //F_Label_name = C_Label.NoneObj_C_Label.hard_link;
          return false;

        case 71: //F_Label_ext = C_Label.NoneObj_C_Label.hard_link;
          return false;

        case 72: //F_Button_OK = C_Button.NoneObj_C_Button.hard_link;
          return false;

        case 73: //F_Button_cancel = C_Button.NoneObj_C_Button.hard_link;
          return false;

        case 74: //F_Create_file = false;
          // The single boolean declared in this class. Any bool is accepted and the call always
          // reports success.
          this.F_Create_file = Value;
          return true;

        case 75: //F_Target = "";
          return false;

        case 76: //F_Edit_ext = C_Edit.NoneObj_C_Edit.hard_link;
          return false;

        case 77: //F_Edit_name = C_Edit.NoneObj_C_Edit.hard_link;
          return false;

        case 78: //F_Created_name = "";
          return false;

        case 79: //F_B_Copy_cur = C_Button.NoneObj_C_Button.hard_link;
          return false;

        case 80: //F_Focus = C_Checkbox.NoneObj_C_Checkbox.hard_link;
          return false;

        case 81: //static FixAStr DATA = new FixAStr(
          return false;
      }
      // Reached only for indices outside 0 to 81.
      return false;
    }

    /// <summary>
    /// Writes integer fields from a 64-bit Value and returns true for fifteen indices: 2, 5, 10,
    /// 11, 20, 35, 37, 38, 40, 46, 48, 55, 56, 60 and 62. Four of these (20, 38, 48, 55) narrow
    /// Value to a byte first. Booleans, strings, links, arrays, real-valued fields and DATA all
    /// return false.
    /// </summary>
    public override bool RTTI_object_set_int(int index, Int64 Value, int Index_in_array)
    {
      switch (index)
      {
        case 0: //F_Alias = "";
          return false;

        case 1: //F_Child:
          return false;

        case 2: //F_Handle:
          // Assigned without a cast, so the field must have a type that Int64 converts to
          // implicitly. The full 64-bit value is kept.
          this.F_Handle = Value;
          return true;

        case 3: //F_Screen:
          return false;

        case 4: //F_in_construct:
          return false;

        case 5: //F_local_window_handle:
          // Stored like F_Handle, with no cast and no range check in this method.
          this.F_local_window_handle = Value;
          return true;

        case 6: //F_local_caption:
          return false;

        case 7: //F_No_frame:
          return false;

        case 8: //F_No_borders:
          return false;

        case 9: //F_Custom_colors:
          return false;

        case 10: //F_Custom_foreground:
          this.F_Custom_foreground = Value;
          return true;

        case 11: //F_Custom_background:
          this.F_Custom_background = Value;
          return true;

        case 12: //F_local_form_bounds:
          return false;

        case 13: //F_want_width:
          return false;

        case 14: //F_want_height:
          return false;

        case 15: //F_min_w:
          return false;

        case 16: //F_min_h:
          return false;

        case 17: //F_local_monitors:
          return false;

        case 18: //F_sender:
          return false;

        case 19: //F_local_form_visible:
          return false;

        case 20: //F_reason_closing:
          // The byte cast keeps only the low eight bits in the default unchecked context. A Value
          // of 300 is stored as 44, 256 as 0, and -1 as 255, and the method still returns true.
          this.F_reason_closing = ((byte)(Value));
          return true;

        case 21: //F_Do_not_close:
          return false;

        case 22: //F_is_closed:
          return false;

        case 23: //F_Closed:
          return false;

        case 24: //F_current_modal_dialog:
          return false;

        case 25: //F_menu_alias:
          return false;

        case 26: //F_tracking_menu_sel:
          return false;

        case 27: //F_columns = new DynAInt();
          return false;

        case 28: //F_aliases = new DynAStr();
          return false;

        case 29: //F_aligns = new DynABool();
          return false;

        case 30: //F_Current_column:
          return false;

        case 31: //F_Default_button:
          return false;

        case 32: //F_Cancel_button:
          return false;

        case 33: //F_r_vertical_wheel = 0;
          return false;

        case 34: //F_Key:
          return false;

        case 35: //F_count_sel_change = 0;
          this.F_count_sel_change = Value;
          return true;

        case 36: //F_any_change_handling = false;
          return false;

        case 37: //F_level_event = 0;
          this.F_level_event = Value;
          return true;

        case 38: //F_level_inc_on_event_kind = 0;
          // Narrowed to a byte in the same way as index 20, so values above 255 wrap instead of
          // being refused.
          this.F_level_inc_on_event_kind = ((byte)(Value));
          return true;

        case 39: //F_need_any_change = false;
          return false;

        case 40: //F_suspended_count = 0;
          this.F_suspended_count = Value;
          return true;

        case 41: //F_any_change_while_suspended = false;
          return false;

        case 42: //F_adjust_horizontal_controls = false;
          return false;

        case 43: //F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          return false;

        case 44: //F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          return false;

        case 45: //F_Can_stop_long_operation = true;
          return false;

        case 46: //F_In_long_operation = 0;
          this.F_In_long_operation = Value;
          return true;

        case 47: //F_how_to_handle:
          return false;

        case 48: //F_Current_event:
          // The same byte narrowing applies, so only Value modulo 256 survives.
          this.F_Current_event = ((byte)(Value));
          return true;

        case 49: //F_Alias_current_event:
          return false;

        case 50: //F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          return false;

        case 51: //F_stack_kinds = new DynAByte();
          return false;

        case 52: //F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
          return false;

        case 53: //F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
          return false;

        case 54: //F_loaded_bounds = false;
          return false;

        case 55: //F_local_form_state:
          // F_local_form_state is also narrowed to a byte and wraps for out-of-range input.
          this.F_local_form_state = ((byte)(Value));
          return true;

        case 56: //F_in_process_count = 0;
          this.F_in_process_count = Value;
          return true;

        case 57: //F_parent_form:
          return false;

        case 58: //F_Ready = false;
          return false;

        case 59: //F_Answer:
          return false;

        case 60: //F_total_adj = 0;
          this.F_total_adj = Value;
          return true;

        case 61: //F_last_c:
          return false;

        case 62: //F_anchoring = 0;
          this.F_anchoring = Value;
          return true;

        case 63: //F_Ask_size = C_Geometry.St_point.New();
          return false;

        case 64: //F_Ask_app_name = true;
          return false;

        case 65: //F_Ask_caption:
          return false;

        case 66: //static FixAStr DATA = new FixAStr(
          return false;

        case 67: //F_Center = true;
          return false;

        case 68: //static FixAStr DATA = new FixAStr(
          return false;

        case 69: //F_Main = C_Color_commander.NoneObj_C_Color_commander.hard_link;
          return false;

        case 70: //F_Label_name = C_Label.NoneObj_C_Label.hard_link;
          return false;

        case 71: //F_Label_ext = C_Label.NoneObj_C_Label.hard_link;
          return false;

        case 72: //F_Button_OK = C_Button.NoneObj_C_Button.hard_link;
          return false;

        case 73: //F_Button_cancel = C_Button.NoneObj_C_Button.hard_link;
          return false;

        case 74: //F_Create_file = false;
          return false;

        case 75: //F_Target = "";
          return false;

        case 76: //F_Edit_ext = C_Edit.NoneObj_C_Edit.hard_link;
          return false;

        case 77: //F_Edit_name = C_Edit.NoneObj_C_Edit.hard_link;
          return false;

        case 78: //F_Created_name = "";
          return false;

        case 79: //F_B_Copy_cur = C_Button.NoneObj_C_Button.hard_link;
          return false;

        case 80: //F_Focus = C_Checkbox.NoneObj_C_Checkbox.hard_link;
          return false;

        case 81: //static FixAStr DATA = new FixAStr(
          return false;
      }
      // Reached only for indices outside 0 to 81.
      return false;
    }

    /// <summary>
    /// Only five indices take a double: want_width, want_height, min_w and min_h (13 to 16) and
    /// r_vertical_wheel (33). Every other index returns false and leaves the object unchanged.
    /// </summary>
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
      switch (index)
      {
        case 0: //F_Alias = "";
          return false;

        case 1: //F_Child:
          return false;

        case 2: //F_Handle:
          return false;

        case 3: //F_Screen:
          return false;

        case 4: //F_in_construct:
          return false;

        case 5: //F_local_window_handle:
          return false;

        case 6: //F_local_caption:
          return false;

        case 7: //F_No_frame:
          return false;

        case 8: //F_No_borders:
          return false;

        case 9: //F_Custom_colors:
          return false;

        case 10: //F_Custom_foreground:
          return false;

        case 11: //F_Custom_background:
          return false;

        case 12: //F_local_form_bounds:
          return false;

        case 13: //F_want_width:
          // Stored exactly as given. This method checks no range, so zero, negative or fractional
          // values reach the field unchanged.
          this.F_want_width = Value;
          return true;

        case 14: //F_want_height:
          this.F_want_height = Value;
          return true;

        case 15: //F_min_w:
          this.F_min_w = Value;
          return true;

        case 16: //F_min_h:
          this.F_min_h = Value;
          return true;

        case 17: //F_local_monitors:
          return false;

        case 18: //F_sender:
          return false;

        case 19: //F_local_form_visible:
          return false;

        case 20: //F_reason_closing:
          return false;

        case 21: //F_Do_not_close:
          return false;

        case 22: //F_is_closed:
          return false;

        case 23: //F_Closed:
          return false;

        case 24: //F_current_modal_dialog:
          return false;

        case 25: //F_menu_alias:
          return false;

        case 26: //F_tracking_menu_sel:
          return false;

        case 27: //F_columns = new DynAInt();
          return false;

        case 28: //F_aliases = new DynAStr();
          return false;

        case 29: //F_aligns = new DynABool();
          return false;

        case 30: //F_Current_column:
          return false;

        case 31: //F_Default_button:
          return false;

        case 32: //F_Cancel_button:
          return false;

        case 33: //F_r_vertical_wheel = 0;
          // Index 33 is the only real-valued field outside the 13 to 16 size group.
          this.F_r_vertical_wheel = Value;
          return true;

        case 34: //F_Key:
          return false;

        case 35: //F_count_sel_change = 0;
          return false;

        case 36: //F_any_change_handling = false;
          return false;

        case 37: //F_level_event = 0;
          return false;

        case 38: //F_level_inc_on_event_kind = 0;
          return false;

        case 39: //F_need_any_change = false;
          return false;

        case 40: //F_suspended_count = 0;
          return false;

        case 41: //F_any_change_while_suspended = false;
          return false;

        case 42: //F_adjust_horizontal_controls = false;
          return false;

        case 43: //F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          return false;

        case 44: //F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          return false;

        case 45: //F_Can_stop_long_operation = true;
          return false;

        case 46: //F_In_long_operation = 0;
          return false;

        case 47: //F_how_to_handle:
          return false;

        case 48: //F_Current_event:
          return false;

        case 49: //F_Alias_current_event:
          return false;

        case 50: //F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          return false;

        case 51: //F_stack_kinds = new DynAByte();
          return false;

        case 52: //F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
          return false;

        case 53: //F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
          return false;

        case 54: //F_loaded_bounds = false;
          return false;

        case 55: //F_local_form_state:
          return false;

        case 56: //F_in_process_count = 0;
          return false;

        case 57: //F_parent_form:
          return false;

        case 58: //F_Ready = false;
          return false;

        case 59: //F_Answer:
          return false;

        case 60: //F_total_adj = 0;
          return false;

        case 61: //F_last_c:
          return false;

        case 62: //F_anchoring = 0;
          return false;

        case 63: //F_Ask_size = C_Geometry.St_point.New();
          return false;

        case 64: //F_Ask_app_name = true;
          return false;

        case 65: //F_Ask_caption:
          return false;

        case 66: //static FixAStr DATA = new FixAStr(
          return false;

        case 67: //F_Center = true;
          return false;

        case 68: //static FixAStr DATA = new FixAStr(
          return false;

        case 69: //F_Main = C_Color_commander.NoneObj_C_Color_commander.hard_link;
          return false;

        case 70: //F_Label_name = C_Label.NoneObj_C_Label.hard_link;
          return false;

        case 71: //F_Label_ext = C_Label.NoneObj_C_Label.hard_link;
          return false;

        case 72: //F_Button_OK = C_Button.NoneObj_C_Button.hard_link;
          return false;

        case 73: //F_Button_cancel = C_Button.NoneObj_C_Button.hard_link;
          return false;

        case 74: //F_Create_file = false;
          return false;

        case 75: //F_Target = "";
          return false;

        case 76: //F_Edit_ext = C_Edit.NoneObj_C_Edit.hard_link;
          return false;

        case 77: //F_Edit_name = C_Edit.NoneObj_C_Edit.hard_link;
          return false;

        case 78: //F_Created_name = "";
          return false;

        case 79: //F_B_Copy_cur = C_Button.NoneObj_C_Button.hard_link;
          return false;

        case 80: //F_Focus = C_Checkbox.NoneObj_C_Checkbox.hard_link;
          return false;

        case 81: //static FixAStr DATA = new FixAStr(
          return false;
      }
      // Reached only for indices outside 0 to 81.
      return false;
    }

    /// <summary>
    /// Handled cases end in break and fall through to the final return true, while refused indices
    /// return false directly. This differs from the other setters, which return from each case. The
    /// ten writable indices are exactly the ten that RTTI_object_get_string reads back.
    /// </summary>
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
      switch (index)
      {
        case 0: //F_Alias = "";
          // Value is stored as passed. Nothing here replaces a null string with an empty one.
          this.F_Alias = Value;
          // The break leads to the shared return true after the switch, so every handled string
          // write reports success.
          break;

        case 1: //F_Child:
          return false;

        case 2: //F_Handle:
          return false;

        case 3: //F_Screen:
          return false;

        case 4: //F_in_construct:
          return false;

        case 5: //F_local_window_handle:
          return false;

        case 6: //F_local_caption:
          this.F_local_caption = Value;
          break;

        case 7: //F_No_frame:
          return false;

        case 8: //F_No_borders:
          return false;

        case 9: //F_Custom_colors:
          return false;

        case 10: //F_Custom_foreground:
          return false;

        case 11: //F_Custom_background:
          return false;

        case 12: //F_local_form_bounds:
          return false;

        case 13: //F_want_width:
          return false;

        case 14: //F_want_height:
          return false;

        case 15: //F_min_w:
          return false;

        case 16: //F_min_h:
          return false;

        case 17: //F_local_monitors:
          return false;

        case 18: //F_sender:
          return false;

        case 19: //F_local_form_visible:
          return false;

        case 20: //F_reason_closing:
          return false;

        case 21: //F_Do_not_close:
          return false;

        case 22: //F_is_closed:
          return false;

        case 23: //F_Closed:
          return false;

        case 24: //F_current_modal_dialog:
          return false;

        case 25: //F_menu_alias:
          this.F_menu_alias = Value;
          break;

        case 26: //F_tracking_menu_sel:
          return false;

        case 27: //F_columns = new DynAInt();
          return false;

        case 28: //F_aliases = new DynAStr();
          return false;

        case 29: //F_aligns = new DynABool();
          return false;

        case 30: //F_Current_column:
          this.F_Current_column = Value;
          break;

        case 31: //F_Default_button:
          return false;

        case 32: //F_Cancel_button:
          return false;

        case 33: //F_r_vertical_wheel = 0;
          return false;

        case 34: //F_Key:
          return false;

        case 35: //F_count_sel_change = 0;
          return false;

        case 36: //F_any_change_handling = false;
          return false;

        case 37: //F_level_event = 0;
          return false;

        case 38: //F_level_inc_on_event_kind = 0;
          return false;

        case 39: //F_need_any_change = false;
          return false;

        case 40: //F_suspended_count = 0;
          return false;

        case 41: //F_any_change_while_suspended = false;
          return false;

        case 42: //F_adjust_horizontal_controls = false;
          return false;

        case 43: //F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          return false;

        case 44: //F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          return false;

        case 45: //F_Can_stop_long_operation = true;
          return false;

        case 46: //F_In_long_operation = 0;
          return false;

        // Replacing F_how_to_handle changes what RTTI_object_get_string returns for index 47 from
        // then on.
        case 47: //F_how_to_handle:
          this.F_how_to_handle = Value;
          break;

        case 48: //F_Current_event:
          return false;

        case 49: //F_Alias_current_event:
          this.F_Alias_current_event = Value;
          break;

        case 50: //F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          return false;

        case 51: //F_stack_kinds = new DynAByte();
          return false;

        case 52: //F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
          return false;

        case 53: //F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
          return false;

        case 54: //F_loaded_bounds = false;
          return false;

        case 55: //F_local_form_state:
          return false;

        case 56: //F_in_process_count = 0;
          return false;

        case 57: //F_parent_form:
          return false;

        case 58: //F_Ready = false;
          return false;

        case 59: //F_Answer:
          this.F_Answer = Value;
          break;

        case 60: //F_total_adj = 0;
          return false;

        case 61: //F_last_c:
          return false;

        case 62: //F_anchoring = 0;
          return false;

        case 63: //F_Ask_size = C_Geometry.St_point.New();
          return false;

        case 64: //F_Ask_app_name = true;
          return false;

        case 65: //F_Ask_caption:
          this.F_Ask_caption = Value;
          break;

        case 66: //static FixAStr DATA = new FixAStr(
          return false;

        case 67: //F_Center = true;
          return false;

        case 68: //static FixAStr DATA = new FixAStr(
          return false;

        case 69: //F_Main = C_Color_commander.NoneObj_C_Color_commander.hard_link;
          return false;

        case 70: //F_Label_name = C_Label.NoneObj_C_Label.hard_link;
          return false;

        case 71: //F_Label_ext = C_Label.NoneObj_C_Label.hard_link;
          return false;

        case 72: //F_Button_OK = C_Button.NoneObj_C_Button.hard_link;
          return false;

        case 73: //F_Button_cancel = C_Button.NoneObj_C_Button.hard_link;
          return false;

        case 74: //F_Create_file = false;
          return false;

        case 75: //F_Target = "";
          this.F_Target = Value;
          break;

        case 76: //F_Edit_ext = C_Edit.NoneObj_C_Edit.hard_link;
          return false;

        case 77: //F_Edit_name = C_Edit.NoneObj_C_Edit.hard_link;
          return false;

        case 78: //F_Created_name = "";
          this.F_Created_name = Value;
          break;

        case 79: //F_B_Copy_cur = C_Button.NoneObj_C_Button.hard_link;
          return false;

        case 80: //F_Focus = C_Checkbox.NoneObj_C_Checkbox.hard_link;
          return false;

        case 81: //static FixAStr DATA = new FixAStr(
          return false;

        // Without this case, an unknown index would leave the switch and reach return true,
        // reporting a write that never happened.
        default: return false;
      }
      // Reached only after one of the ten string assignments above.
      return true;
    }
    #endregion
    /// <summary>
    /// Hides the base Write with a typed view of the write field. The getter casts write to
    /// C_Make_dir, so it throws InvalidCastException if write holds any other type. The setter
    /// stores value as a plain AL4_object. New points write at the object itself, while
    /// init_class_C_Make_dir points the NONE object's write at the dummy.
    /// </summary>
    public new C_Make_dir Write
    {
      get
      {
        return ((C_Make_dir)(this.write));
      }

      set
      {
        this.write = ((AL4_object)(value));
      }
    }

    /// <summary>
    /// Builds a fully initialized instance and returns its hard link. The constructor has already
    /// created the Methods_C_Make_dir in DO. This method then makes the two links, points Write at
    /// the object, takes Do.This_obj from the weak link, and fills the fields in two passes.
    /// </summary>
    public static Ref_obj New()
    {
      ////////////////////////////////////////////
      // This class is derived from C_Dialog class
      ////////////////////////////////////////////
      C_Make_dir Result = new C_Make_dir();
      // The hard link is built with 0 here, while New_nofields passes 2. The weak link uses 1 in
      // both.
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      // This must come after weak_link is assigned on the line above. Moved earlier, it would read
      // weak_link before this method has set it.
      Result.Do.This_obj = Result.weak_link.Obj;

     // Neither pass reads a field that the other writes: the first assigns only literals, and the
     // second assigns only links and new containers. Swapping the two calls would therefore
     // produce the same object.
     Do_init_fields_simple(Result);
     Do_init_fields_not_simple(Result);
      // Callers receive the hard link, not the object. They reach the object through its Obj, as
      // New_owned does.
      return Result.hard_link;
    }

    // Make fields of Result not involving new
    public static void Do_init_fields_simple(C_Make_dir Result)
    {
      // Writes a literal into every scalar and string field, inherited and own. Calling it again
      // on a live object would overwrite any value set since, such as F_Answer or F_Ready.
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
      // One of three booleans that start true, along with F_Ask_app_name and F_Center. Every other
      // flag in this pass starts false.
      Result.F_Can_stop_long_operation = true;
      Result.F_In_long_operation = 0;
      // The same literal that the comment at index 47 in RTTI_object_info_field records. It is an
      // ordinary string that RTTI_object_set_string can replace.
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
      // True by default, so any change to it has to be made after New returns, for example through
      // RTTI_object_set_bool with index 64.
      Result.F_Ask_app_name = true;
      Result.F_Ask_caption = "";
      Result.F_Center = true;
      // The fields this class declares come after the inherited ones, in the same order as their
      // RTTI indices 74, 75 and 78.
      Result.F_Create_file = false;
      Result.F_Target = "";
      Result.F_Created_name = "";
    }

    // Make fields of Result involving new except those fields referring
    // to Result
    public static void Do_init_fields_not_simple(C_Make_dir Result)
    {
      // Each link starts at the NONE object of its target class rather than at null. The
      // init_class methods of those classes must have run first; reading hard_link from a NoneObj
      // field that is still null throws NullReferenceException.
      Result.F_Child = new DynAObjHard(EvviTor.C_Control.NoneObj_C_Control.hard_link);
      Result.F_Screen_ = EvviTor.C_Screen.NoneObj_C_Screen.hard_link;
      // Built by a call to New instead of being taken from a shared NONE object, unlike the link
      // fields around it.
      Result.F_local_form_bounds = EvviTor.C_Geometry.St_rect.New();
      Result.F_local_monitors = new DynAObjHard(EvviTor.C_Geometry.St_rect.NoneObj_St_rect.hard_link);
      Result.F_sender_ = EvviTor.C_Control.NoneObj_C_Control.hard_link;
      Result.F_current_modal_dialog_ = EvviTor.C_Form.NoneObj_C_Form.hard_link;
      // Each call allocates new empty containers, so two instances never share the same F_columns,
      // F_aliases or F_aligns.
      Result.F_columns = new DynAInt();
      Result.F_aliases = new DynAStr();
      Result.F_aligns = new DynABool();
      Result.F_Default_button = EvviTor.C_Button.NoneObj_C_Button.hard_link;
      Result.F_Cancel_button = EvviTor.C_Button.NoneObj_C_Button.hard_link;
      // F_Key is obtained through St_key_info.New, in the same way as the bounds rectangle.
      Result.F_Key = EvviTor.C_Form.St_key_info.New();
      Result.F_grayable = new DynAObjHard(EvviTor.C_Control.NoneObj_C_Control.hard_link);
      Result.F_can_hide = new DynAObjHard(EvviTor.C_Control.NoneObj_C_Control.hard_link);
      Result.F_stack_senders = new DynAObjHard(EvviTor.C_Control.NoneObj_C_Control.hard_link);
      Result.F_stack_kinds = new DynAByte();
      Result.F_queue_events = new DynAObjHard(EvviTor.C_Form.St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_handling_events = new DynAObjHard(EvviTor.C_Form.St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_parent_form_ = EvviTor.C_Form.NoneObj_C_Form.hard_link;
      Result.F_last_c = EvviTor.C_Control.NoneObj_C_Control.hard_link;
      // F_Ask_size is obtained through St_point.New, not from a NONE link.
      Result.F_Ask_size = EvviTor.C_Geometry.St_point.New();
      // The nine links this class declares are assigned last. Each starts at a shared NONE object,
      // so until something replaces them, every new dialog's controls point at the same NONE
      // instances.
      Result.F_Main_ = EvviTor.C_Color_commander.NoneObj_C_Color_commander.hard_link;
      Result.F_Label_name = EvviTor.C_Label.NoneObj_C_Label.hard_link;
      Result.F_Label_ext = EvviTor.C_Label.NoneObj_C_Label.hard_link;
      Result.F_Button_OK = EvviTor.C_Button.NoneObj_C_Button.hard_link;
      Result.F_Button_cancel = EvviTor.C_Button.NoneObj_C_Button.hard_link;
      Result.F_Edit_ext = EvviTor.C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Edit_name = EvviTor.C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_B_Copy_cur = EvviTor.C_Button.NoneObj_C_Button.hard_link;
      Result.F_Focus = EvviTor.C_Checkbox.NoneObj_C_Checkbox.hard_link;
    }

    // make new instance of class without initializing fields.
    public static  Ref_obj New_nofields()
    {
      // Skips both field passes, so inherited fields keep whatever the base constructors and
      // initializers give them. Only F_Target and F_Created_name are certain to hold empty
      // strings, through their field initializers.
      C_Make_dir Result = new C_Make_dir();
      // Uses 2 for the hard link where New uses 0. The NONE and dummy objects built in
      // init_class_C_Make_dir get their links from here.
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      // Points write at the object itself, just as New does. init_class_C_Make_dir later redirects
      // it for the NONE object only.
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    }

    /// <summary>
    /// Builds through New and then hands the object to owner with Owned_by. The returned link is
    /// the same hard link that New produced.
    /// </summary>
    public static Ref_obj New_owned(Ref_obj owner)
    {
        Ref_obj Result = New();
        Result.Obj.Owned_by(owner);
        return Result;
    }

    // class initialization
    public static void init_class_C_Make_dir()
    {
      // setup non-member object associated with the class
      NoneObj_C_Make_dir = (C_Make_dir)(New_nofields().Obj);
      // Count -1 and Is_NONE_object are set only on this object. New and New_nofields do neither,
      // which distinguishes it from ordinary instances.
      NoneObj_C_Make_dir.hard_link.Count = -1;
      NoneObj_C_Make_dir.Is_NONE_object = true;

      // setup dummy for doing RTTI operations
      DummyObj_C_Make_dir = (C_Make_dir)(New_nofields().Obj);
      // After this, NoneObj_C_Make_dir.Write returns the dummy. The cast in the Write getter
      // succeeds because the dummy is also a C_Make_dir.
      NoneObj_C_Make_dir.write = DummyObj_C_Make_dir;
      // Replaces the Methods_C_Make_dir that the constructor put in DO. Since Do casts DO to
      // Methods_C_Make_dir, Noneclass_C_Make_dir must be assignable to that type, or every Do
      // access on these two objects throws.
      NoneObj_C_Make_dir.DO = new Noneclass_C_Make_dir(NoneObj_C_Make_dir);
      // The dummy gets its own Noneclass_C_Make_dir instance, built around the dummy rather than
      // the NONE object.
      DummyObj_C_Make_dir.DO = new Noneclass_C_Make_dir(DummyObj_C_Make_dir);
    }

    /// <summary>
    /// Returns the NONE object of the direct base C_Dialog, not of this class, which links the NONE
    /// objects one level up the hierarchy.
    /// </summary>
    public override AL4_object NONE_base_obj()
    {
      return EvviTor.C_Dialog.NoneObj_C_Dialog;
    }

    /// <summary>
    /// Returns the shared NONE hard link. Before init_class_C_Make_dir has run, NoneObj_C_Make_dir
    /// is null and this throws NullReferenceException.
    /// </summary>
    public override Ref_obj NONE_obj_instance()
    {
      return EvviTor.C_Make_dir.NoneObj_C_Make_dir.hard_link;
    }

    /// <summary>
    /// Typed view of DO, cast on every read. It is valid only while DO holds a Methods_C_Make_dir
    /// or a type derived from it.
    /// </summary>
    new public Methods_C_Make_dir Do
    {
      get
      {
        return (Methods_C_Make_dir)(DO);
      }
    }

    /// <summary>
    /// Declared with initializers, so even New_nofields, which skips Do_init_fields_simple, leaves
    /// them empty. RTTI reads and writes them at indices 75 and 78.
    /// </summary>
    public string F_Target = "";
    public string F_Created_name = "";

    /// <summary>
    /// Creates the method object before any factory code runs. New relies on this when it sets
    /// Do.This_obj.
    /// </summary>
    public C_Make_dir()
    {
      DO = new Methods_C_Make_dir(this);
    }

    /// <summary>
    /// Runs once, before the class is first used, and so before init_class_C_Make_dir and any New.
    /// It builds DATA from a one-element string array, and RTTI_object_info_field later reports its
    /// Count for What 4.
    /// </summary>
    static C_Make_dir()
    {
      First_localize_item_C_Make_dir = 190;
      DATA = new FixAStr(new string[] { "" });
    }
  }
}
