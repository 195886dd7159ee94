/*
 * Defines a dialog type, derived from C_Dialog, that holds five string lists, a Path string,
 * references to its controls, and a set of cursor, selection, mouse, blink and undo state, plus a
 * static 12-bit string hash. New and New_owned build an instance in a fixed order: links first,
 * then Write pointed back at the object, then Do, then scalar fields, then object fields.
 * New_nofields skips both init steps, and init_class_C_Rename uses it to make the NoneObj and
 * DummyObj placeholders. Object fields start at the None placeholder of their own class, so those
 * classes must be initialised before New runs. Parallel RTTI switches expose 107 fields by index,
 * inherited ones at 0 to 68 and this class's own from 69, for names, metadata, string reads and
 * typed writes, and these switches must stay aligned.
 */
namespace EvviTor {

using System;
using AL4;

/// <summary>
/// Every field is public, and the RTTI overrides below address fields by position, not by name.
/// Indexes 0 to 68 map to members that the base chain supplies and that the init methods assign,
/// such as F_Alias and F_Child. Indexes 69 to 106 map to the members declared below, in the same
/// order, ending with the static DATA. Adding, removing or reordering a field means updating the
/// count and every switch together, or a name will pair with the wrong getter or setter.
/// </summary>
public class C_Rename: C_Dialog {
  public static int First_localize_item_C_Rename = 329;
    /// <summary>
    /// Placeholder built by init_class_C_Rename with no fields filled: its hard link count is -1,
    /// Is_NONE_object is true and its DO is a Noneclass_C_Rename. It stays null until that init
    /// runs, and NONE_obj_instance dereferences it, so that method needs the init first.
    /// </summary>
    public static C_Rename NoneObj_C_Rename;
    /// <summary>
    /// Second field-less object from init_class_C_Rename. The placeholder's write slot points here,
    /// so anything assigned through NoneObj_C_Rename.Write lands on this object and not on the
    /// placeholder.
    /// </summary>
    public static C_Rename DummyObj_C_Rename;
    /// <summary>
    /// The five string lists (Files, Rename, Names, Ext, Cat) are created empty by
    /// Do_init_fields_not_simple and remain null on an object made by New_nofields. The field-info
    /// method reports each list's live Count, while the string getter and setter treat them as
    /// non-strings and return "" or false.
    /// </summary>
    public DynAStr F_Files;
    public DynAStr F_Rename;
    public DynAStr F_Names;
    public DynAStr F_Ext;
    /// <summary>
    /// This is the only field declared with an initializer, so it is "" even on objects from
    /// New_nofields, where no init method runs. Among this class's own fields it is the one the
    /// string getter and setter both handle, at index 73.
    /// </summary>
    public string F_Path = "";
    public DynAStr F_Cat;
    /// <summary>
    /// Control references start at the None placeholder link of each one's declared class
    /// (C_Paint_lines for Edit, C_Button for the buttons, C_Timer for both timers, and so on), not
    /// at null. Code that reads one before a control is attached therefore gets a placeholder. The
    /// RTTI setters return false for all of them, so none can be assigned by index.
    /// </summary>
    public Ref_obj F_Edit;
    public Ref_obj F_Button_ok;
    public Ref_obj F_Button_cancel;
    public Ref_obj F_Timer_refocus;
    public Ref_obj F_Button_insert_date;
    public Ref_obj F_Button_insert_time;
    public Ref_obj F_Button_insert_12H_time;
    public Ref_obj F_Button_modified_time;
    public Ref_obj F_Numbers_nnn;
    public Ref_obj F_Label_1;
    public Ref_obj F_Edit_initial_num;
    public Ref_obj F_Timer_blink;
    public Ref_obj F_Memo;
    public Ref_obj F_Main_;
    /// <summary>
    /// Bool at index 89, writable through RTTI_object_set_bool; it starts false.
    /// </summary>
    public bool F_on_ext;
    /// <summary>
    /// The six cursor and selection positions are longs, settable through RTTI_object_set_int at
    /// indexes 90 to 95 in this declaration order; all start at 0.
    /// </summary>
    public long F_cur;
    public long F_new_cur;
    public long F_start_sel;
    public long F_end_sel;
    public long F_new_start_sel;
    public long F_new_end_sel;
    /// <summary>
    /// Unlike the control references, each of these three rectangles gets a fresh St_rect from
    /// New() in Do_init_fields_not_simple, so every dialog owns separate instances. No RTTI setter
    /// writes them.
    /// </summary>
    public Ref_obj F_size_letter;
    public Ref_obj F_r_edit_n;
    public Ref_obj F_r_edit_e;
    /// <summary>
    /// checked_set and checked_state are bools at indexes 99 and 100; both can be written through
    /// RTTI_object_set_bool and both start false.
    /// </summary>
    public bool F_checked_set;
    public bool F_checked_state;
    /// <summary>
    /// This is the only field of this class that RTTI_object_set_real writes (index 101); it starts
    /// at 0.
    /// </summary>
    public double F_down_mouse_x;
    /// <summary>
    /// cur_by_mouse is a long at index 102 and is_down a bool at index 103, and each is writable
    /// through its matching typed setter.
    /// </summary>
    public long F_cur_by_mouse;
    public bool F_is_down;
    /// <summary>
    /// Created empty in Do_init_fields_not_simple; its element count is what the field-info method
    /// returns for index 104 with What 4.
    /// </summary>
    public DynAStr F_Undo_stack;
    /// <summary>
    /// Long at index 105, writable through RTTI_object_set_int and starting at 0.
    /// </summary>
    public long F_blink;
    /// <summary>
    /// Shared by all instances and built once, by the static constructor, from a one-element array.
    /// Three RTTI entries, at 66, 68 and 106, are named DATA and report this class's DATA.Count,
    /// and they are the only entries whose What 2 metadata is 1.
    /// </summary>
    public static FixAStr DATA;
    /// <summary>
    /// Returns a constant for this class; it does not depend on any field or on the object's state.
    /// </summary>
    public override int RTTI_object_type() {
      return 21;
    }
    /// <summary>
    /// This must equal one more than the highest index the switches handle. They cover 0 through
    /// 106, giving 107, so a caller looping from 0 to this value minus one reaches each entry once.
    /// </summary>
    public override int RTTI_object_field_count() {
      return 107;
    }
    /// <summary>
    /// Maps an index to a field name, which is the member name without its F_ prefix. Negative
    /// indexes and indexes above 106 fall to the default and return "".
    /// </summary>
    public override String RTTI_object_field_name(int index) {
      switch (index) {
        // Indexes 0 to 68 name fields this class does not declare. They are the fields that
        // Do_init_fields_simple and Do_init_fields_not_simple assign alongside this class's own.
        case 0: return "Alias";
        case 1: return "Child";
        case 2: return "Handle";
        case 3: return "Screen_";
        case 4: return "in_construct";
        case 5: return "local_window_handle";
        case 6: return "local_caption";
        case 7: return "No_frame";
        case 8: return "No_borders";
        case 9: return "Custom_colors";
        case 10: return "Custom_foreground";
        case 11: return "Custom_background";
        case 12: return "local_form_bounds";
        case 13: return "want_width";
        case 14: return "want_height";
        case 15: return "min_w";
        case 16: return "min_h";
        case 17: return "local_monitors";
        case 18: return "sender_";
        case 19: return "local_form_visible";
        case 20: return "reason_closing";
        case 21: return "Do_not_close";
        case 22: return "is_closed";
        case 23: return "Closed";
        case 24: return "current_modal_dialog_";
        case 25: return "menu_alias";
        case 26: return "tracking_menu_sel";
        case 27: return "columns";
        case 28: return "aliases";
        case 29: return "aligns";
        case 30: return "Current_column";
        case 31: return "Default_button";
        case 32: return "Cancel_button";
        case 33: return "r_vertical_wheel";
        case 34: return "Key";
        case 35: return "count_sel_change";
        case 36: return "any_change_handling";
        case 37: return "level_event";
        case 38: return "level_inc_on_event_kind";
        case 39: return "need_any_change";
        case 40: return "suspended_count";
        case 41: return "any_change_while_suspended";
        case 42: return "adjust_horizontal_controls";
        case 43: return "grayable";
        case 44: return "can_hide";
        case 45: return "Can_stop_long_operation";
        case 46: return "In_long_operation";
        case 47: return "how_to_handle";
        case 48: return "Current_event";
        case 49: return "Alias_current_event";
        case 50: return "stack_senders";
        case 51: return "stack_kinds";
        case 52: return "queue_events";
        case 53: return "handling_events";
        case 54: return "loaded_bounds";
        case 55: return "local_form_state";
        case 56: return "in_process_count";
        case 57: return "parent_form_";
        case 58: return "Ready";
        case 59: return "Answer";
        case 60: return "total_adj";
        case 61: return "last_c";
        case 62: return "anchoring";
        case 63: return "Ask_size";
        case 64: return "Ask_app_name";
        case 65: return "Ask_caption";
        // Index 66 and index 68 both return the name DATA, and so does 106. A lookup by name alone
        // cannot tell them apart, so a caller that needs one of them must use the index.
        case 66: return "DATA";
        case 67: return "Center";
        // Two case labels share this line. Index 69 begins this class's own fields, which run in
        // declaration order through blink at 105, with the static DATA at 106.
        case 68: return "DATA"; case 69: return "Files";
        case 70: return "Rename";
        case 71: return "Names";
        case 72: return "Ext";
        case 73: return "Path";
        case 74: return "Cat";
        case 75: return "Edit";
        case 76: return "Button_ok";
        case 77: return "Button_cancel";
        case 78: return "Timer_refocus";
        case 79: return "Button_insert_date";
        case 80: return "Button_insert_time";
        case 81: return "Button_insert_12H_time";
        case 82: return "Button_modified_time";
        case 83: return "Numbers_nnn";
        case 84: return "Label_1";
        case 85: return "Edit_initial_num";
        case 86: return "Timer_blink";
        case 87: return "Memo";
        case 88: return "Main_";
        case 89: return "on_ext";
        case 90: return "cur";
        case 91: return "new_cur";
        case 92: return "start_sel";
        case 93: return "end_sel";
        case 94: return "new_start_sel";
        case 95: return "new_end_sel";
        case 96: return "size_letter";
        case 97: return "r_edit_n";
        case 98: return "r_edit_e";
        case 99: return "checked_set";
        case 100: return "checked_state";
        case 101: return "down_mouse_x";
        case 102: return "cur_by_mouse";
        case 103: return "is_down";
        case 104: return "Undo_stack";
        case 105: return "blink";
        case 106: return "DATA";
        default:
          return "";
      }
    }
    /// <summary>
    /// Returns one metadata value for a field, chosen by What from 0 to 4. Any other What, or an
    /// unknown index, breaks out of the inner switch and gets the final 0. Across all entries, What
    /// 1 is 1 exactly where What 4 returns a Count, which marks the array fields; What 2 is 1 only
    /// for the three DATA entries. What 0 is a per-field constant and What 3 a constant 0 or 1.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What) {
      switch (index) {
        // Array entries read Count from the live collection when asked for What 4, so they need
        // the fields that Do_init_fields_not_simple creates. All other entries return constants
        // only.
        case 0:
          switch(What) {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 1:
          switch(What) {
            case 0: return 75;
            case 1: return 1;
            case 2: return 0;
            case 3: return 1;
            // Example: with three child controls in F_Child, What 4 returns 3 and What 1 returns
            // 1, marking this entry as an array.
            case 4: return F_Child.Count;
          }
          break;
        case 2:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 3:
          switch(What) {
            case 0: return 68;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 4:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 5:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 6:
          switch(What) {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 7:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 8:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 9:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 10:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 11:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 12:
          switch(What) {
            case 0: return 263;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 13:
          switch(What) {
            case 0: return 4;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 14:
          switch(What) {
            case 0: return 4;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 15:
          switch(What) {
            case 0: return 4;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 16:
          switch(What) {
            case 0: return 4;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        // local_monitors is the second array entry; its What 4 reflects however many rectangles
        // the list holds when this is called.
        case 17:
          switch(What) {
            case 0: return 263;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_local_monitors.Count;
          }
          break;
        case 18:
          switch(What) {
            case 0: return 75;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 19:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 20:
          switch(What) {
            case 0: return 231;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 21:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 22:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 23:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 24:
          switch(What) {
            case 0: return 70;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 25:
          switch(What) {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 26:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        // columns, aliases and aligns (27 to 29) are all arrays, each reporting its own list's
        // Count for What 4.
        case 27:
          switch(What) {
            case 0: return 3;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_columns.Count;
          }
          break;
        case 28:
          switch(What) {
            case 0: return 5;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_aliases.Count;
          }
          break;
        case 29:
          switch(What) {
            case 0: return 179;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_aligns.Count;
          }
          break;
        case 30:
          switch(What) {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 31:
          switch(What) {
            case 0: return 77;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 32:
          switch(What) {
            case 0: return 77;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 33:
          switch(What) {
            case 0: return 4;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 34:
          switch(What) {
            case 0: return 240;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 35:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 36:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 37:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 38:
          switch(What) {
            case 0: return 237;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 39:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 40:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 41:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 42:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 43:
          switch(What) {
            case 0: return 75;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_grayable.Count;
          }
          break;
        case 44:
          switch(What) {
            case 0: return 75;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_can_hide.Count;
          }
          break;
        case 45:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 46:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 47:
          switch(What) {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 48:
          switch(What) {
            case 0: return 237;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 49:
          switch(What) {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        // The four event stacks and queues (50 to 53) are arrays whose counts change as events are
        // pushed and handled, so What 4 is a snapshot of the moment it is called.
        case 50:
          switch(What) {
            case 0: return 75;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_stack_senders.Count;
          }
          break;
        case 51:
          switch(What) {
            case 0: return 237;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_stack_kinds.Count;
          }
          break;
        case 52:
          switch(What) {
            case 0: return 241;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_queue_events.Count;
          }
          break;
        case 53:
          switch(What) {
            case 0: return 241;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_handling_events.Count;
          }
          break;
        case 54:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 55:
          switch(What) {
            case 0: return 238;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 56:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 57:
          switch(What) {
            case 0: return 70;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 58:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 59:
          switch(What) {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 60:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 61:
          switch(What) {
            case 0: return 75;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 62:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 63:
          switch(What) {
            case 0: return 262;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 64:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 65:
          switch(What) {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        // DATA is static, so this count is the same for every instance. Built from a one-element
        // array, it does not vary with the dialog's state.
        case 66:
          switch(What) {
            case 0: return 5;
            case 1: return 1;
            case 2: return 1;
            case 3: return 1;
            case 4: return DATA.Count;
          }
          break;
        case 67:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 68:
          switch(What) {
            case 0: return 5;
            case 1: return 1;
            case 2: return 1;
            case 3: return 1;
            case 4: return DATA.Count;
          }
          break;
        // From here, the own lists Files, Rename, Names and Ext report their current sizes. Index
        // 73, Path, is a plain string and returns 0 for What 4.
        case 69:
          switch(What) {
            case 0: return 5;
            case 1: return 1;
            case 2: return 0;
            case 3: return 1;
            case 4: return F_Files.Count;
          }
          break;
        case 70:
          switch(What) {
            case 0: return 5;
            case 1: return 1;
            case 2: return 0;
            case 3: return 1;
            case 4: return F_Rename.Count;
          }
          break;
        case 71:
          switch(What) {
            case 0: return 5;
            case 1: return 1;
            case 2: return 0;
            case 3: return 1;
            case 4: return F_Names.Count;
          }
          break;
        case 72:
          switch(What) {
            case 0: return 5;
            case 1: return 1;
            case 2: return 0;
            case 3: return 1;
            case 4: return F_Ext.Count;
          }
          break;
        case 73:
          switch(What) {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        // Cat follows Path here, as it does in the field declarations; its count is read the same
        // way as the other lists.
        case 74:
          switch(What) {
            case 0: return 5;
            case 1: return 1;
            case 2: return 0;
            case 3: return 1;
            case 4: return F_Cat.Count;
          }
          break;
        // From Edit on, the control references are not arrays, so What 1 and What 4 return 0.
        case 75:
          switch(What) {
            case 0: return 87;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 76:
          switch(What) {
            case 0: return 77;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 77:
          switch(What) {
            case 0: return 77;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 78:
          switch(What) {
            case 0: return 93;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 79:
          switch(What) {
            case 0: return 77;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 80:
          switch(What) {
            case 0: return 77;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 81:
          switch(What) {
            case 0: return 77;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 82:
          switch(What) {
            case 0: return 77;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 83:
          switch(What) {
            case 0: return 78;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 84:
          switch(What) {
            case 0: return 76;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 85:
          switch(What) {
            case 0: return 79;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 86:
          switch(What) {
            case 0: return 93;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 87:
          switch(What) {
            case 0: return 81;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 88:
          switch(What) {
            case 0: return 6;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 89:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 90:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 91:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 92:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 93:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 94:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 95:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 96:
          switch(What) {
            case 0: return 263;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 97:
          switch(What) {
            case 0: return 263;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 98:
          switch(What) {
            case 0: return 263;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 99:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 100:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 101:
          switch(What) {
            case 0: return 4;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 102:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 103:
          switch(What) {
            case 0: return 179;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        // Undo_stack is the last own array entry; its What 4 grows and shrinks with the list.
        case 104:
          switch(What) {
            case 0: return 5;
            case 1: return 1;
            case 2: return 0;
            case 3: return 1;
            case 4: return F_Undo_stack.Count;
          }
          break;
        case 105:
          switch(What) {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 106:
          switch(What) {
            case 0: return 5;
            case 1: return 1;
            case 2: return 1;
            case 3: return 1;
            case 4: return DATA.Count;
          }
          break;
      }
      // Reached for an index outside 0 to 106, or a What outside 0 to 4, through a break from the
      // inner switch.
      return 0;
    }
    /// <summary>
    /// Returns the value of a string field, and "" for every other index, including the array
    /// entries. Index_in_array is not read, so no element of Files or Undo_stack can be fetched
    /// here. The nine indexes that return a field (0, 6, 25, 30, 47, 49, 59, 65, 73) are the same
    /// nine that RTTI_object_set_string accepts.
    /// </summary>
    public override String RTTI_object_get_string(int index, int Index_in_array) {
      switch (index) {
        case 0:
          return F_Alias;
        case 1:
          return "";
        case 2:
          return "";
        case 3:
          return "";
        case 4:
          return "";
        case 5:
          return "";
        case 6:
          return F_local_caption;
        case 7:
          return "";
        case 8:
          return "";
        case 9:
          return "";
        case 10:
          return "";
        case 11:
          return "";
        case 12:
          return "";
        case 13:
          return "";
        case 14:
          return "";
        case 15:
          return "";
        case 16:
          return "";
        case 17:
          return "";
        case 18:
          return "";
        case 19:
          return "";
        case 20:
          return "";
        case 21:
          return "";
        case 22:
          return "";
        case 23:
          return "";
        case 24:
          return "";
        case 25:
          return F_menu_alias;
        case 26:
          return "";
        case 27:
          return "";
        case 28:
          return "";
        case 29:
          return "";
        case 30:
          return F_Current_column;
        case 31:
          return "";
        case 32:
          return "";
        case 33:
          return "";
        case 34:
          return "";
        case 35:
          return "";
        case 36:
          return "";
        case 37:
          return "";
        case 38:
          return "";
        case 39:
          return "";
        case 40:
          return "";
        case 41:
          return "";
        case 42:
          return "";
        case 43:
          return "";
        case 44:
          return "";
        case 45:
          return "";
        case 46:
          return "";
        case 47:
          return F_how_to_handle;
        case 48:
          return "";
        case 49:
          return F_Alias_current_event;
        case 50:
          return "";
        case 51:
          return "";
        case 52:
          return "";
        case 53:
          return "";
        case 54:
          return "";
        case 55:
          return "";
        case 56:
          return "";
        case 57:
          return "";
        case 58:
          return "";
        case 59:
          return F_Answer;
        case 60:
          return "";
        case 61:
          return "";
        case 62:
          return "";
        case 63:
          return "";
        case 64:
          return "";
        case 65:
          return F_Ask_caption;
        case 66:
          return "";
        case 67:
          return "";
        case 68:
          return "";
        case 69:
          return "";
        case 70:
          return "";
        case 71:
          return "";
        case 72:
          return "";
        // Path is the only field of this class readable as a string here.
        case 73:
          return F_Path;
        case 74:
          return "";
        case 75:
          return "";
        case 76:
          return "";
        case 77:
          return "";
        case 78:
          return "";
        case 79:
          return "";
        case 80:
          return "";
        case 81:
          return "";
        case 82:
          return "";
        case 83:
          return "";
        case 84:
          return "";
        case 85:
          return "";
        case 86:
          return "";
        case 87:
          return "";
        case 88:
          return "";
        case 89:
          return "";
        case 90:
          return "";
        case 91:
          return "";
        case 92:
          return "";
        case 93:
          return "";
        case 94:
          return "";
        case 95:
          return "";
        case 96:
          return "";
        case 97:
          return "";
        case 98:
          return "";
        case 99:
          return "";
        case 100:
          return "";
        case 101:
          return "";
        case 102:
          return "";
        case 103:
          return "";
        case 104:
          return "";
        case 105:
          return "";
        case 106:
          return "";
      }
      // An out-of-range index also yields "", the same as a non-string field, so the result alone
      // does not show whether the index existed.
      return "";
    }
    /// <summary>
    /// Writes a bool field by index and returns true. It returns false, changing nothing, when the
    /// index is not a bool field or lies outside 0 to 106. Index_in_array is ignored, so the bool
    /// array aligns at 29 is rejected rather than written element by element.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
      switch (index) {
        case 0:
          return false;
        case 1:
          return false;
        case 2:
          return false;
        case 3:
          return false;
        case 4:
          // in_construct is the first writable bool; the base flags continue up to Center at 67.
          F_in_construct = Value; return true;
        case 5:
          return false;
        case 6:
          return false;
        case 7:
          F_No_frame = Value; return true;
        case 8:
          F_No_borders = Value; return true;
        case 9:
          F_Custom_colors = Value; return true;
        case 10:
          return false;
        case 11:
          return false;
        case 12:
          return false;
        case 13:
          return false;
        case 14:
          return false;
        case 15:
          return false;
        case 16:
          return false;
        case 17:
          return false;
        case 18:
          return false;
        case 19:
          F_local_form_visible = Value; return true;
        case 20:
          return false;
        case 21:
          F_Do_not_close = Value; return true;
        case 22:
          F_is_closed = Value; return true;
        case 23:
          F_Closed = Value; return true;
        case 24:
          return false;
        case 25:
          return false;
        case 26:
          F_tracking_menu_sel = Value; return true;
        case 27:
          return false;
        case 28:
          return false;
        case 29:
          return false;
        case 30:
          return false;
        case 31:
          return false;
        case 32:
          return false;
        case 33:
          return false;
        case 34:
          return false;
        case 35:
          return false;
        case 36:
          F_any_change_handling = Value; return true;
        case 37:
          return false;
        case 38:
          return false;
        case 39:
          F_need_any_change = Value; return true;
        case 40:
          return false;
        case 41:
          F_any_change_while_suspended = Value; return true;
        case 42:
          F_adjust_horizontal_controls = Value; return true;
        case 43:
          return false;
        case 44:
          return false;
        case 45:
          F_Can_stop_long_operation = Value; return true;
        case 46:
          return false;
        case 47:
          return false;
        case 48:
          return false;
        case 49:
          return false;
        case 50:
          return false;
        case 51:
          return false;
        case 52:
          return false;
        case 53:
          return false;
        case 54:
          F_loaded_bounds = Value; return true;
        case 55:
          return false;
        case 56:
          return false;
        case 57:
          return false;
        case 58:
          F_Ready = Value; return true;
        case 59:
          return false;
        case 60:
          return false;
        case 61:
          return false;
        case 62:
          return false;
        case 63:
          return false;
        case 64:
          F_Ask_app_name = Value; return true;
        case 65:
          return false;
        case 66:
          return false;
        case 67:
          F_Center = Value; return true;
        case 68:
          return false;
        case 69:
          return false;
        case 70:
          return false;
        case 71:
          return false;
        case 72:
          return false;
        case 73:
          return false;
        case 74:
          return false;
        case 75:
          return false;
        case 76:
          return false;
        case 77:
          return false;
        case 78:
          return false;
        case 79:
          return false;
        case 80:
          return false;
        case 81:
          return false;
        case 82:
          return false;
        case 83:
          return false;
        case 84:
          return false;
        case 85:
          return false;
        case 86:
          return false;
        case 87:
          return false;
        case 88:
          return false;
        case 89:
          // This class's own bool fields begin here: on_ext, then checked_set and checked_state at
          // 99 and 100, and is_down at 103.
          F_on_ext = Value; return true;
        case 90:
          return false;
        case 91:
          return false;
        case 92:
          return false;
        case 93:
          return false;
        case 94:
          return false;
        case 95:
          return false;
        case 96:
          return false;
        case 97:
          return false;
        case 98:
          return false;
        case 99:
          F_checked_set = Value; return true;
        case 100:
          F_checked_state = Value; return true;
        case 101:
          return false;
        case 102:
          return false;
        case 103:
          F_is_down = Value; return true;
        case 104:
          return false;
        case 105:
          return false;
        case 106:
          return false;
      }
      return false;
    }
    /// <summary>
    /// Writes an integer field from a long and returns true, or false if the index is not one. Four
    /// targets take a byte cast before storing: reason_closing (20), level_inc_on_event_kind (38),
    /// Current_event (48) and local_form_state (55). In the default unchecked context the cast
    /// keeps only the low 8 bits, so 300 is stored as 44 and -1 as 255.
    /// </summary>
    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
      switch (index) {
        case 0:
          return false;
        case 1:
          return false;
        case 2:
          F_Handle = Value; return true;
        case 3:
          return false;
        case 4:
          return false;
        case 5:
          F_local_window_handle = Value; return true;
        case 6:
          return false;
        case 7:
          return false;
        case 8:
          return false;
        case 9:
          return false;
        case 10:
          F_Custom_foreground = Value; return true;
        case 11:
          F_Custom_background = Value; return true;
        case 12:
          return false;
        case 13:
          return false;
        case 14:
          return false;
        case 15:
          return false;
        case 16:
          return false;
        case 17:
          return false;
        case 18:
          return false;
        case 19:
          return false;
        case 20:
          // The cast drops high bits instead of rejecting the value, so passing 256 stores 0 and
          // still returns true.
          F_reason_closing = (byte) Value; return true;
        case 21:
          return false;
        case 22:
          return false;
        case 23:
          return false;
        case 24:
          return false;
        case 25:
          return false;
        case 26:
          return false;
        case 27:
          return false;
        case 28:
          return false;
        case 29:
          return false;
        case 30:
          return false;
        case 31:
          return false;
        case 32:
          return false;
        case 33:
          return false;
        case 34:
          return false;
        case 35:
          F_count_sel_change = Value; return true;
        case 36:
          return false;
        case 37:
          F_level_event = Value; return true;
        case 38:
          F_level_inc_on_event_kind = (byte) Value; return true;
        case 39:
          return false;
        case 40:
          F_suspended_count = Value; return true;
        case 41:
          return false;
        case 42:
          return false;
        case 43:
          return false;
        case 44:
          return false;
        case 45:
          return false;
        case 46:
          F_In_long_operation = Value; return true;
        case 47:
          return false;
        case 48:
          F_Current_event = (byte) Value; return true;
        case 49:
          return false;
        case 50:
          return false;
        case 51:
          return false;
        case 52:
          return false;
        case 53:
          return false;
        case 54:
          return false;
        case 55:
          F_local_form_state = (byte) Value; return true;
        case 56:
          F_in_process_count = Value; return true;
        case 57:
          return false;
        case 58:
          return false;
        case 59:
          return false;
        case 60:
          F_total_adj = Value; return true;
        case 61:
          return false;
        case 62:
          F_anchoring = Value; return true;
        case 63:
          return false;
        case 64:
          return false;
        case 65:
          return false;
        case 66:
          return false;
        case 67:
          return false;
        case 68:
          return false;
        case 69:
          return false;
        case 70:
          return false;
        case 71:
          return false;
        case 72:
          return false;
        case 73:
          return false;
        case 74:
          return false;
        case 75:
          return false;
        case 76:
          return false;
        case 77:
          return false;
        case 78:
          return false;
        case 79:
          return false;
        case 80:
          return false;
        case 81:
          return false;
        case 82:
          return false;
        case 83:
          return false;
        case 84:
          return false;
        case 85:
          return false;
        case 86:
          return false;
        case 87:
          return false;
        case 88:
          return false;
        case 89:
          return false;
        case 90:
          // These own integer fields, the six positions at 90 to 95, then cur_by_mouse at 102 and
          // blink at 105, are stored as full longs with no narrowing.
          F_cur = Value; return true;
        case 91:
          F_new_cur = Value; return true;
        case 92:
          F_start_sel = Value; return true;
        case 93:
          F_end_sel = Value; return true;
        case 94:
          F_new_start_sel = Value; return true;
        case 95:
          F_new_end_sel = Value; return true;
        case 96:
          return false;
        case 97:
          return false;
        case 98:
          return false;
        case 99:
          return false;
        case 100:
          return false;
        case 101:
          return false;
        case 102:
          F_cur_by_mouse = Value; return true;
        case 103:
          return false;
        case 104:
          return false;
        case 105:
          F_blink = Value; return true;
        case 106:
          return false;
      }
      return false;
    }
    /// <summary>
    /// Writes a floating-point field. Six indexes accept one: want_width, want_height, min_w and
    /// min_h (13 to 16), r_vertical_wheel (33) and this class's down_mouse_x (101). Every other
    /// index returns false and leaves the object unchanged.
    /// </summary>
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
      switch (index) {
        case 0:
          return false;
        case 1:
          return false;
        case 2:
          return false;
        case 3:
          return false;
        case 4:
          return false;
        case 5:
          return false;
        case 6:
          return false;
        case 7:
          return false;
        case 8:
          return false;
        case 9:
          return false;
        case 10:
          return false;
        case 11:
          return false;
        case 12:
          return false;
        case 13:
          F_want_width = Value; return true;
        case 14:
          F_want_height = Value; return true;
        case 15:
          F_min_w = Value; return true;
        case 16:
          F_min_h = Value; return true;
        case 17:
          return false;
        case 18:
          return false;
        case 19:
          return false;
        case 20:
          return false;
        case 21:
          return false;
        case 22:
          return false;
        case 23:
          return false;
        case 24:
          return false;
        case 25:
          return false;
        case 26:
          return false;
        case 27:
          return false;
        case 28:
          return false;
        case 29:
          return false;
        case 30:
          return false;
        case 31:
          return false;
        case 32:
          return false;
        case 33:
          F_r_vertical_wheel = Value; return true;
        case 34:
          return false;
        case 35:
          return false;
        case 36:
          return false;
        case 37:
          return false;
        case 38:
          return false;
        case 39:
          return false;
        case 40:
          return false;
        case 41:
          return false;
        case 42:
          return false;
        case 43:
          return false;
        case 44:
          return false;
        case 45:
          return false;
        case 46:
          return false;
        case 47:
          return false;
        case 48:
          return false;
        case 49:
          return false;
        case 50:
          return false;
        case 51:
          return false;
        case 52:
          return false;
        case 53:
          return false;
        case 54:
          return false;
        case 55:
          return false;
        case 56:
          return false;
        case 57:
          return false;
        case 58:
          return false;
        case 59:
          return false;
        case 60:
          return false;
        case 61:
          return false;
        case 62:
          return false;
        case 63:
          return false;
        case 64:
          return false;
        case 65:
          return false;
        case 66:
          return false;
        case 67:
          return false;
        case 68:
          return false;
        case 69:
          return false;
        case 70:
          return false;
        case 71:
          return false;
        case 72:
          return false;
        case 73:
          return false;
        case 74:
          return false;
        case 75:
          return false;
        case 76:
          return false;
        case 77:
          return false;
        case 78:
          return false;
        case 79:
          return false;
        case 80:
          return false;
        case 81:
          return false;
        case 82:
          return false;
        case 83:
          return false;
        case 84:
          return false;
        case 85:
          return false;
        case 86:
          return false;
        case 87:
          return false;
        case 88:
          return false;
        case 89:
          return false;
        case 90:
          return false;
        case 91:
          return false;
        case 92:
          return false;
        case 93:
          return false;
        case 94:
          return false;
        case 95:
          return false;
        case 96:
          return false;
        case 97:
          return false;
        case 98:
          return false;
        case 99:
          return false;
        case 100:
          return false;
        case 101:
          F_down_mouse_x = Value; return true;
        case 102:
          return false;
        case 103:
          return false;
        case 104:
          return false;
        case 105:
          return false;
        case 106:
          return false;
      }
      return false;
    }
    /// <summary>
    /// Writes a string field by index, accepting exactly the indexes that RTTI_object_get_string
    /// reads. A value written here therefore reads back through that getter at the same index.
    /// </summary>
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
      switch (index) {
        case 0:
          F_Alias = Value; return true;
        case 1:
          return false;
        case 2:
          return false;
        case 3:
          return false;
        case 4:
          return false;
        case 5:
          return false;
        case 6:
          F_local_caption = Value; return true;
        case 7:
          return false;
        case 8:
          return false;
        case 9:
          return false;
        case 10:
          return false;
        case 11:
          return false;
        case 12:
          return false;
        case 13:
          return false;
        case 14:
          return false;
        case 15:
          return false;
        case 16:
          return false;
        case 17:
          return false;
        case 18:
          return false;
        case 19:
          return false;
        case 20:
          return false;
        case 21:
          return false;
        case 22:
          return false;
        case 23:
          return false;
        case 24:
          return false;
        case 25:
          F_menu_alias = Value; return true;
        case 26:
          return false;
        case 27:
          return false;
        case 28:
          return false;
        case 29:
          return false;
        case 30:
          F_Current_column = Value; return true;
        case 31:
          return false;
        case 32:
          return false;
        case 33:
          return false;
        case 34:
          return false;
        case 35:
          return false;
        case 36:
          return false;
        case 37:
          return false;
        case 38:
          return false;
        case 39:
          return false;
        case 40:
          return false;
        case 41:
          return false;
        case 42:
          return false;
        case 43:
          return false;
        case 44:
          return false;
        case 45:
          return false;
        case 46:
          return false;
        case 47:
          F_how_to_handle = Value; return true;
        case 48:
          return false;
        case 49:
          F_Alias_current_event = Value; return true;
        case 50:
          return false;
        case 51:
          return false;
        case 52:
          return false;
        case 53:
          return false;
        case 54:
          return false;
        case 55:
          return false;
        case 56:
          return false;
        case 57:
          return false;
        case 58:
          return false;
        case 59:
          F_Answer = Value; return true;
        case 60:
          return false;
        case 61:
          return false;
        case 62:
          return false;
        case 63:
          return false;
        case 64:
          return false;
        case 65:
          F_Ask_caption = Value; return true;
        case 66:
          return false;
        case 67:
          return false;
        case 68:
          return false;
        case 69:
          return false;
        case 70:
          return false;
        case 71:
          return false;
        case 72:
          return false;
        case 73:
          // This is the only own field writable as a string; the lists at 69 to 72 and 74 reject
          // writes here.
          F_Path = Value; return true;
        case 74:
          return false;
        case 75:
          return false;
        case 76:
          return false;
        case 77:
          return false;
        case 78:
          return false;
        case 79:
          return false;
        case 80:
          return false;
        case 81:
          return false;
        case 82:
          return false;
        case 83:
          return false;
        case 84:
          return false;
        case 85:
          return false;
        case 86:
          return false;
        case 87:
          return false;
        case 88:
          return false;
        case 89:
          return false;
        case 90:
          return false;
        case 91:
          return false;
        case 92:
          return false;
        case 93:
          return false;
        case 94:
          return false;
        case 95:
          return false;
        case 96:
          return false;
        case 97:
          return false;
        case 98:
          return false;
        case 99:
          return false;
        case 100:
          return false;
        case 101:
          return false;
        case 102:
          return false;
        case 103:
          return false;
        case 104:
          return false;
        case 105:
          return false;
        case 106:
          return false;
      }
      return false;
    }
    /// <summary>
    /// Hides the base Write with a typed view of the write slot. New points it at the object
    /// itself, while init_class_C_Rename points the placeholder's slot at DummyObj_C_Rename. The
    /// getter casts, so if write held an object of another type, the read would throw
    /// InvalidCastException.
    /// </summary>
    public new C_Rename Write { get { return (C_Rename) write; } set { write = value; } }
    /// <summary>
    /// Builds a fully initialised instance, in an order that matters. The constructor has already
    /// set DO, so Do can store the weak link's object as This_obj. Write is pointed at the object
    /// before any field is filled, and simple fields are set before object fields. The hard link is
    /// returned, and the weak link stays inside the object.
    /// </summary>
    public static Ref_obj New() {
      var Result = new C_Rename();
      // The hard link is made with 0 here, while New_nofields passes 2 for the same link; the weak
      // link uses 1 in both.
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      // Scalar fields come first; none of them depends on another class.
      Do_init_fields_simple(Result);
      // Object fields come second. They read other classes' None placeholders, which must already
      // exist, or the hard_link reads throw NullReferenceException.
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
    }
    /// <summary>
    /// Gives every scalar field its starting value, the base fields first and this class's own from
    /// F_Path on. Most start at zero, false or "". The exceptions are Can_stop_long_operation,
    /// Ask_app_name and Center, which start true, and how_to_handle, which starts as a fixed
    /// string.
    /// </summary>
    static public void Do_init_fields_simple(C_Rename Result) {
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
      // This is one of three bools here that start true rather than false.
      Result.F_Can_stop_long_operation = true;
      Result.F_In_long_operation = 0;
      // Starts as a fixed string; RTTI string index 47 reads it and can replace it.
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
      Result.F_Center = true;
      // This repeats the value the field initializer already gave. From here on, the assignments
      // cover this class's own scalars, all zero or false.
      Result.F_Path = "";
      Result.F_on_ext = false;
      Result.F_cur = 0;
      Result.F_new_cur = 0;
      Result.F_start_sel = 0;
      Result.F_end_sel = 0;
      Result.F_new_start_sel = 0;
      Result.F_new_end_sel = 0;
      Result.F_checked_set = false;
      Result.F_checked_state = false;
      Result.F_down_mouse_x = 0;
      Result.F_cur_by_mouse = 0;
      Result.F_is_down = false;
      Result.F_blink = 0;
    }
    /// <summary>
    /// Creates the collections and sets each object reference. Lists get new empty instances; the
    /// rectangles, key info and Ask_size point get fresh values from their own New; every control
    /// or form reference gets the hard link of its declared class's None placeholder.
    /// </summary>
    static public void Do_init_fields_not_simple(C_Rename Result) {
      // Each DynAObjHard is constructed from a None placeholder link, so C_Control's class init
      // must have run before this or the read throws NullReferenceException.
      Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
      Result.F_local_form_bounds = C_Geometry.St_rect.New();
      Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
      Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
      // current_modal_dialog_ and parent_form_ both start at the C_Form placeholder, not at this
      // class's own.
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
      // This class's own lists all start empty, so their field-info counts are 0 right after New.
      Result.F_Files = new DynAStr();
      Result.F_Rename = new DynAStr();
      Result.F_Names = new DynAStr();
      Result.F_Ext = new DynAStr();
      Result.F_Cat = new DynAStr();
      // The placeholder here is a C_Paint_lines, not a C_Edit; Edit_initial_num is the field typed
      // by the C_Edit placeholder.
      Result.F_Edit = C_Paint_lines.NoneObj_C_Paint_lines.hard_link;
      Result.F_Button_ok = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Button_cancel = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Timer_refocus = C_Timer.NoneObj_C_Timer.hard_link;
      Result.F_Button_insert_date = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Button_insert_time = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Button_insert_12H_time = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Button_modified_time = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Numbers_nnn = C_Checkbox.NoneObj_C_Checkbox.hard_link;
      Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Edit_initial_num = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Timer_blink = C_Timer.NoneObj_C_Timer.hard_link;
      Result.F_Memo = C_Memo.NoneObj_C_Memo.hard_link;
      Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
      // Each dialog gets its own three rectangles rather than sharing a placeholder.
      Result.F_size_letter = C_Geometry.St_rect.New();
      Result.F_r_edit_n = C_Geometry.St_rect.New();
      Result.F_r_edit_e = C_Geometry.St_rect.New();
      Result.F_Undo_stack = new DynAStr();
    }
    /// <summary>
    /// Makes a bare instance. Links, Write and This_obj are set as in New, but neither init method
    /// runs, so every field except F_Path keeps its C# default of null, 0 or false.
    /// init_class_C_Rename uses this for both placeholders, whose fields are not filled afterwards.
    /// </summary>
    public static Ref_obj New_nofields() {
      var Result = new C_Rename();
      // The hard link is made with 2 instead of the 0 that New passes.
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    }
    /// <summary>
    /// Same as New, then hands the new object's ownership to owner through Owned_by. The returned
    /// hard link is the one New produced.
    /// </summary>
    static public Ref_obj New_owned(Ref_obj owner) {
      var Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    }
    /// <summary>
    /// Must run once before any code reads NoneObj_C_Rename or DummyObj_C_Rename, including
    /// NONE_obj_instance. It builds the placeholder and marks it with a hard link count of -1 and
    /// Is_NONE_object. Then it builds the dummy, routes the placeholder's write slot to the dummy,
    /// and finally replaces both objects' DO, which the constructor had set.
    /// </summary>
    public static void init_class_C_Rename() {
      NoneObj_C_Rename = (C_Rename) New_nofields().Obj;
      // -1 sets the placeholder's hard link apart from the links that New gives normal instances.
      NoneObj_C_Rename.hard_link.Count = -1;
      NoneObj_C_Rename.Is_NONE_object = true;
      DummyObj_C_Rename = (C_Rename) New_nofields().Obj;
      // This must follow the dummy's creation; assigned any earlier, it would store null.
      NoneObj_C_Rename.write = DummyObj_C_Rename;
      // Replaces, for both placeholder objects, the methods object that the constructor attached.
      NoneObj_C_Rename.DO = new Noneclass_C_Rename(NoneObj_C_Rename);
      DummyObj_C_Rename.DO = new Noneclass_C_Rename(DummyObj_C_Rename);
    }
    /// <summary>
    /// Returns the None object of the parent class C_Dialog, one step up the chain.
    /// NONE_obj_instance, by contrast, returns this class's own placeholder link.
    /// </summary>
    public override AL4_object NONE_base_obj() {
      return C_Dialog.NoneObj_C_Dialog;
    }
    public override Ref_obj NONE_obj_instance() {
      return NoneObj_C_Rename.hard_link;
    }
    /// <summary>
    /// Only attaches the methods object. Links, Write and fields are set by New or New_nofields, so
    /// a plain new C_Rename() leaves hard_link and weak_link unset.
    /// </summary>
    public C_Rename() {
      DO = new Methods_C_Rename(this);
    }
    /// <summary>
    /// Typed view of DO. The cast succeeds for objects built by this constructor, which stores a
    /// Methods_C_Rename.
    /// </summary>
    public new Methods_C_Rename Do { get { return (Methods_C_Rename) DO; } }
    /// <summary>
    /// Folds a string into a 12-bit value. Each step rotates the running value left by 12 bits,
    /// XORs in the code of the next character, and folds the bits above the low 12 back in, so
    /// every character counts. The result is always in 0..4095, whatever the length of the string.
    /// </summary>
    public static long M_hash_12(String X_S) {
      // The value entering each pass is below 4096, so a rotation over 24 or more bits simply
      // moves it up 12 places. The fold then leaves the old value XOR the code's low 12 bits XOR
      // its bits above 12. Worked for "AB": 65 moves to 266240, XOR 66 gives 266306, and the fold
      // gives 65 XOR 66 = 3. "BA" also gives 3: for codes below 4096, the result is the XOR of all
      // the codes.
      var Result = 0L;
      var S = "";
      var I = 0L;
      var last_i = 0L;
      S = X_S;
      // After the next step last_i equals S.Length, so the loop visits indexes 0 to Length-1. For
      // the empty string the body never runs and the hash is 0; a null argument throws at the
      // Length read.
      last_i = S.Length-1;
      last_i = last_i + 1;
      I = 0;
      // The counters are long, but each index is cast to int for Single_symbol; this is exact,
      // because a string's length fits in an int.
      for (; I < last_i; I = I + 1)
      {
        // The rotation happens before the XOR, so earlier characters are shifted before the next
        // code is mixed in. For "A", the first step gives 0 rotated, then XOR 65, which is 65, and
        // the fold keeps 65.
        Result = AL4_system.RotateLeft(Result, 12) ^ C_String_functions.M_Ord(AL4_system.Single_symbol(S, (int) I));
        // The fold is applied on every pass, not once at the end: the bits above bit 11 (those
        // the rotation moved out) come back at the bottom, which makes it a 12-bit rotation, and
        // the value fed into the next rotation stays below 4096.
        Result = ((long) ((Result ^ (Result >> 12)) & 4095));
      }
      return Result;
    }
    /// <summary>
    /// C# runs this once, before the first instance is created or any static member is used. DATA
    /// therefore exists before New, the RTTI methods or init_class_C_Rename can touch it.
    /// </summary>
    static C_Rename() {
      string[] fix_init0 = new string[1];
      fix_init0[0] = "";
      // Wraps the one-element array; the three DATA entries in the field-info method report this
      // object's Count.
      DATA = new FixAStr(fix_init0);
    }
  }
}
