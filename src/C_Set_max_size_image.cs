/*
 * Describes a form class, derived from C_Dialog_common, through a table-driven reflection
 * interface in which field indices 0 to 78 map to names, per-field attributes, string reads and
 * typed writes for bool, integer, real and string values. Most indices name fields not declared in
 * this class. Indices 74 to 77 name the label, edit and two button links declared at the bottom,
 * and 66, 68, 73 and 78 are all reported against the static DATA array. New builds an instance by
 * wiring its hard and weak links, pointing Write at the instance itself and filling every field;
 * New_nofields skips the filling, and New_owned adds an owner. init_class_C_Set_max_size_image
 * builds the shared NONE and dummy instances, and New relies on the NONE instances of every other
 * class it references already existing.
 */
namespace EvviTor {
  /// <summary>
  /// Only F_Label_1, F_Value, F_Button_ok, F_Button_cancel and the static DATA are declared in this
  /// class. Every other F_ field that the RTTI switches read or write belongs to a base class, so
  /// renaming or retyping one of those fields there also breaks the switches here.
  /// </summary>
  public class C_Set_max_size_image : C_Dialog_common {
    /// <summary>
    /// Assigned 503 in the static constructor at the bottom and read nowhere in this class; treat
    /// the number as given, not derived.
    /// </summary>
    public static int First_localize_item_C_Set_max_size_image;

    /// <summary>
    /// Null until init_class_C_Set_max_size_image runs. After that it is a field-less instance
    /// flagged Is_NONE_object whose hard link count is -1, and NONE_obj_instance hands out its hard
    /// link. Any dereference before that call throws NullReferenceException.
    /// </summary>
    public static C_Set_max_size_image NoneObj_C_Set_max_size_image;
    /// <summary>
    /// Second field-less instance built by init_class_C_Set_max_size_image. The NONE instance's
    /// write link points at it, so writes made through NoneObj_C_Set_max_size_image.Write land on
    /// this object and not on the NONE object.
    /// </summary>
    public static C_Set_max_size_image DummyObj_C_Set_max_size_image;

    /// <summary>
    /// Returns a fixed constant, the same for every instance of this class; nothing in this class
    /// derives or checks it.
    /// </summary>
    public override int RTTI_object_type() {
      return 43;
    }
    /// <summary>
    /// Must equal the number of valid indices in each of the seven switches below, which all run
    /// from 0 to 78, giving 79 entries. Adding or removing a field means updating this count and
    /// all seven switches together. Otherwise an index inside the count falls through to the
    /// defaults: an empty name, zero info, an empty string, and false from every setter.
    /// </summary>
    public override int RTTI_object_field_count() {
      return 79;
    }
    /// <summary>
    /// Maps a field index to its name with a plain switch. This order fixes the index of each field
    /// for every other RTTI method, so it must stay aligned with the case comments in those
    /// switches. For example, index 59 gives Answer, and RTTI_object_get_string(59, ...) returns
    /// F_Answer.
    /// </summary>
    public override string RTTI_object_field_name(int index) {
      switch(index) {
        case 0    :  return "Alias";
        case 1    :  return "Child";
        case 2    :  return "Handle";
        case 3    :  return "Screen_";
        case 4    :  return "in_construct";
        case 5    :  return "local_window_handle";
        case 6    :  return "local_caption";
        case 7    :  return "No_frame";
        case 8    :  return "No_borders";
        case 9    :  return "Custom_colors";
        case 10   :  return "Custom_foreground";
        case 11   :  return "Custom_background";
        case 12   :  return "local_form_bounds";
        case 13   :  return "want_width";
        case 14   :  return "want_height";
        case 15   :  return "min_w";
        case 16   :  return "min_h";
        case 17   :  return "local_monitors";
        case 18   :  return "sender_";
        case 19   :  return "local_form_visible";
        case 20   :  return "reason_closing";
        case 21   :  return "Do_not_close";
        case 22   :  return "is_closed";
        case 23   :  return "Closed";
        case 24   :  return "current_modal_dialog_";
        case 25   :  return "menu_alias";
        case 26   :  return "tracking_menu_sel";
        case 27   :  return "columns";
        case 28   :  return "aliases";
        case 29   :  return "aligns";
        case 30   :  return "Current_column";
        case 31   :  return "Default_button";
        case 32   :  return "Cancel_button";
        case 33   :  return "r_vertical_wheel";
        case 34   :  return "Key";
        case 35   :  return "count_sel_change";
        case 36   :  return "any_change_handling";
        case 37   :  return "level_event";
        case 38   :  return "level_inc_on_event_kind";
        case 39   :  return "need_any_change";
        case 40   :  return "suspended_count";
        case 41   :  return "any_change_while_suspended";
        case 42   :  return "adjust_horizontal_controls";
        case 43   :  return "grayable";
        case 44   :  return "can_hide";
        case 45   :  return "Can_stop_long_operation";
        case 46   :  return "In_long_operation";
        case 47   :  return "how_to_handle";
        case 48   :  return "Current_event";
        case 49   :  return "Alias_current_event";
        case 50   :  return "stack_senders";
        case 51   :  return "stack_kinds";
        case 52   :  return "queue_events";
        case 53   :  return "handling_events";
        case 54   :  return "loaded_bounds";
        case 55   :  return "local_form_state";
        case 56   :  return "in_process_count";
        case 57   :  return "parent_form_";
        case 58   :  return "Ready";
        case 59   :  return "Answer";
        case 60   :  return "total_adj";
        case 61   :  return "last_c";
        case 62   :  return "anchoring";
        case 63   :  return "Ask_size";
        case 64   :  return "Ask_app_name";
        case 65   :  return "Ask_caption";
        // Indices 66, 68, 73 and 78 all return the same name DATA, so a lookup from name to index
        // cannot single out one of them. The case comments in the other switches label these
        // entries DATA2_, DATA1_, DATA and DATA4_, and all four read the one static DATA array.
        case 66   :  return "DATA";
        case 67   :  return "Center";
        case 68   :  return "DATA";
        case 69   :  return "Hint";
        case 70   :  return "on_wh";
        case 71   :  return "reactivate";
        case 72   :  return "timer_reactivate";
        case 73   :  return "DATA";
        // Indices 74 to 77 are the four links declared in this class. The lower indices, apart
        // from the DATA entries, refer to inherited fields, in the same order as in every other
        // switch here.
        case 74   :  return "Label_1";
        case 75   :  return "Value";
        case 76   :  return "Button_ok";
        case 77   :  return "Button_cancel";
        case 78   :  return "DATA";
      } // switch
      // Any index outside 0 to 78, including a negative one, falls out of the switch and gets an
      // empty name instead of an exception.
      return "";
    } // RTTI_object_field_name
    /// <summary>
    /// Returns one integer attribute of a field, chosen by What from 0 to 4, through a nested
    /// switch per field index. Across the table, What 1 is 1 exactly for the collection fields and
    /// the DATA entries, and 0 elsewhere. What 2 is 1 only for the four DATA entries. What 3 is 1
    /// exactly for fields whose names start with an uppercase letter. What 4 is the live element
    /// count of a collection, or 0 for a scalar. What 0 is a per-field constant that is fixed here
    /// and not derived.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What) {
      switch(index) {
        case 0  :  // Alias
          // A What value outside 0 to 4 matches no inner case, breaks out of this field's case,
          // and reaches the final return 0.
          switch(What) { //            1            2            3            4
            case 0  :  return 5      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 1  :  // Child
          switch(What) { //            1            2            3            4
            case 0  :  return 75      ;
            case 1  :  return 1      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            // Read from the child collection at the moment of the call and not stored, so it
            // follows every addition and removal. The same holds for every other collection field
            // in this switch.
            case 4  :  return F_Child.Count;
          } break;
        case 2  :  // Handle
          switch(What) { //            1            2            3            4
            case 0  :  return 3      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 3  :  // Screen_
          switch(What) { //            1            2            3            4
            case 0  :  return 68      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 4  :  // in_construct
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 5  :  // local_window_handle
          switch(What) { //            1            2            3            4
            case 0  :  return 3      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 6  :  // local_caption
          switch(What) { //            1            2            3            4
            case 0  :  return 5      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 7  :  // No_frame
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 8  :  // No_borders
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 9  :  // Custom_colors
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 10  :  // Custom_foreground
          switch(What) { //            1            2            3            4
            case 0  :  return 3      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 11  :  // Custom_background
          switch(What) { //            1            2            3            4
            case 0  :  return 3      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 12  :  // local_form_bounds
          switch(What) { //            1            2            3            4
            case 0  :  return 263      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 13  :  // want_width
          switch(What) { //            1            2            3            4
            case 0  :  return 4      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 14  :  // want_height
          switch(What) { //            1            2            3            4
            case 0  :  return 4      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 15  :  // min_w
          switch(What) { //            1            2            3            4
            case 0  :  return 4      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 16  :  // min_h
          switch(What) { //            1            2            3            4
            case 0  :  return 4      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 17  :  // local_monitors
          switch(What) { //            1            2            3            4
            case 0  :  return 263      ;
            case 1  :  return 1      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            // Monitor rectangles form a collection, so What 1 is 1 here and What 4 reports how
            // many rectangles are currently held.
            case 4  :  return F_local_monitors.Count;
          } break;
        case 18  :  // sender_
          switch(What) { //            1            2            3            4
            case 0  :  return 75      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 19  :  // local_form_visible
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 20  :  // reason_closing
          switch(What) { //            1            2            3            4
            case 0  :  return 231      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 21  :  // Do_not_close
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 22  :  // is_closed
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 23  :  // Closed
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 24  :  // current_modal_dialog_
          switch(What) { //            1            2            3            4
            case 0  :  return 70      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 25  :  // menu_alias
          switch(What) { //            1            2            3            4
            case 0  :  return 5      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 26  :  // tracking_menu_sel
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 27  :  // columns
          switch(What) { //            1            2            3            4
            case 0  :  return 3      ;
            case 1  :  return 1      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return F_columns.Count;
          } break;
        case 28  :  // aliases
          switch(What) { //            1            2            3            4
            case 0  :  return 5      ;
            case 1  :  return 1      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return F_aliases.Count;
          } break;
        case 29  :  // aligns
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 1      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return F_aligns.Count;
          } break;
        case 30  :  // Current_column
          switch(What) { //            1            2            3            4
            case 0  :  return 5      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 31  :  // Default_button
          switch(What) { //            1            2            3            4
            case 0  :  return 77      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 32  :  // Cancel_button
          switch(What) { //            1            2            3            4
            case 0  :  return 77      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 33  :  // r_vertical_wheel
          switch(What) { //            1            2            3            4
            case 0  :  return 4      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 34  :  // Key
          switch(What) { //            1            2            3            4
            case 0  :  return 240      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 35  :  // count_sel_change
          switch(What) { //            1            2            3            4
            case 0  :  return 3      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 36  :  // any_change_handling
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 37  :  // level_event
          switch(What) { //            1            2            3            4
            case 0  :  return 3      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 38  :  // level_inc_on_event_kind
          switch(What) { //            1            2            3            4
            case 0  :  return 237      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 39  :  // need_any_change
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 40  :  // suspended_count
          switch(What) { //            1            2            3            4
            case 0  :  return 3      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 41  :  // any_change_while_suspended
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 42  :  // adjust_horizontal_controls
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 43  :  // grayable
          switch(What) { //            1            2            3            4
            case 0  :  return 75      ;
            case 1  :  return 1      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return F_grayable.Count;
          } break;
        case 44  :  // can_hide
          switch(What) { //            1            2            3            4
            case 0  :  return 75      ;
            case 1  :  return 1      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return F_can_hide.Count;
          } break;
        case 45  :  // Can_stop_long_operation
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 46  :  // In_long_operation
          switch(What) { //            1            2            3            4
            case 0  :  return 3      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 47  :  // how_to_handle
          switch(What) { //            1            2            3            4
            case 0  :  return 5      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 48  :  // Current_event
          switch(What) { //            1            2            3            4
            case 0  :  return 237      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 49  :  // Alias_current_event
          switch(What) { //            1            2            3            4
            case 0  :  return 5      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 50  :  // stack_senders
          switch(What) { //            1            2            3            4
            case 0  :  return 75      ;
            case 1  :  return 1      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return F_stack_senders.Count;
          } break;
        case 51  :  // stack_kinds
          switch(What) { //            1            2            3            4
            case 0  :  return 237      ;
            case 1  :  return 1      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return F_stack_kinds.Count;
          } break;
        case 52  :  // queue_events
          switch(What) { //            1            2            3            4
            case 0  :  return 241      ;
            case 1  :  return 1      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            // The queued and in-progress event collections are counted live, so a read taken
            // during event handling reflects their contents at that moment.
            case 4  :  return F_queue_events.Count;
          } break;
        case 53  :  // handling_events
          switch(What) { //            1            2            3            4
            case 0  :  return 241      ;
            case 1  :  return 1      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return F_handling_events.Count;
          } break;
        case 54  :  // loaded_bounds
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 55  :  // local_form_state
          switch(What) { //            1            2            3            4
            case 0  :  return 238      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 56  :  // in_process_count
          switch(What) { //            1            2            3            4
            case 0  :  return 3      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 57  :  // parent_form_
          switch(What) { //            1            2            3            4
            case 0  :  return 70      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 58  :  // Ready
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 59  :  // Answer
          switch(What) { //            1            2            3            4
            case 0  :  return 5      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 60  :  // total_adj
          switch(What) { //            1            2            3            4
            case 0  :  return 3      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 61  :  // last_c
          switch(What) { //            1            2            3            4
            case 0  :  return 75      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 62  :  // anchoring
          switch(What) { //            1            2            3            4
            case 0  :  return 3      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 63  :  // Ask_size
          switch(What) { //            1            2            3            4
            case 0  :  return 262      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 64  :  // Ask_app_name
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 65  :  // Ask_caption
          switch(What) { //            1            2            3            4
            case 0  :  return 5      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 66  :  // DATA2_
          switch(What) { //            1            2            3            4
            case 0  :  return 5      ;
            case 1  :  return 1      ;
            case 2  :  return 1      ;
            case 3  :  return 1      ;
            // All four DATA entries, here and at indices 68, 73 and 78, report the count of the
            // one static DATA array. The static constructor builds that array from a one-element
            // source.
            case 4  :  return DATA.Count;
          } break;
        case 67  :  // Center
          switch(What) { //            1            2            3            4
            case 0  :  return 179      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 68  :  // DATA1_
          switch(What) { //            1            2            3            4
            case 0  :  return 5      ;
            case 1  :  return 1      ;
            case 2  :  return 1      ;
            case 3  :  return 1      ;
            case 4  :  return DATA.Count;
          } break;
        case 69  :  // Hint
          switch(What) { //            1            2            3            4
            case 0  :  return 5      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 70  :  // on_wh
          switch(What) { //            1            2            3            4
            case 0  :  return 75      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 71  :  // reactivate
          switch(What) { //            1            2            3            4
            case 0  :  return 75      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 72  :  // timer_reactivate
          switch(What) { //            1            2            3            4
            case 0  :  return 93      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 0      ;
            case 4  :  return 0      ;
          } break;
        case 73  :  // DATA
          switch(What) { //            1            2            3            4
            case 0  :  return 5      ;
            case 1  :  return 1      ;
            case 2  :  return 1      ;
            case 3  :  return 1      ;
            case 4  :  return DATA.Count;
          } break;
        case 74  :  // Label_1
          switch(What) { //            1            2            3            4
            case 0  :  return 76      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 75  :  // Value
          switch(What) { //            1            2            3            4
            case 0  :  return 79      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 76  :  // Button_ok
          switch(What) { //            1            2            3            4
            case 0  :  return 77      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 77  :  // Button_cancel
          switch(What) { //            1            2            3            4
            case 0  :  return 77      ;
            case 1  :  return 0      ;
            case 2  :  return 0      ;
            case 3  :  return 1      ;
            case 4  :  return 0      ;
          } break;
        case 78  :  // DATA4_
          switch(What) { //            1            2            3            4
            case 0  :  return 5      ;
            case 1  :  return 1      ;
            case 2  :  return 1      ;
            case 3  :  return 1      ;
            case 4  :  return DATA.Count;
          } break;
      } // switch
      // Reached for an unknown index or an unknown What. Many known fields also legitimately
      // return 0, so callers cannot use 0 to detect a bad index.
      return 0;
    } // RTTI_object_info_field
    /// <summary>
    /// Returns the text of a field only for the nine string fields that RTTI_object_set_string also
    /// accepts: Alias, local_caption, menu_alias, Current_column, how_to_handle,
    /// Alias_current_event, Answer, Ask_caption and Hint. Every other index yields an empty string,
    /// including collections, control links and the DATA entries. Index_in_array is ignored
    /// throughout.
    /// </summary>
    public override string RTTI_object_get_string(int index, int Index_in_array) {
      switch(index) {
        case 0  :  // Alias
          // Returns the field itself. Do_init_fields_simple assigns all nine of these strings, so
          // a fully built instance returns null here only if a setter later stored null.
          return F_Alias;
        case 1  :  // Child
          // Non-string fields give an empty string and not a text form of their value, so this
          // method cannot read numbers, flags or links.
          return "";
        case 2  :  // Handle
          return "";
        case 3  :  // Screen_
          return "";
        case 4  :  // in_construct
          return "";
        case 5  :  // local_window_handle
          return "";
        case 6  :  // local_caption
          return F_local_caption;
        case 7  :  // No_frame
          return "";
        case 8  :  // No_borders
          return "";
        case 9  :  // Custom_colors
          return "";
        case 10  :  // Custom_foreground
          return "";
        case 11  :  // Custom_background
          return "";
        case 12  :  // local_form_bounds
          return "";
        case 13  :  // want_width
          return "";
        case 14  :  // want_height
          return "";
        case 15  :  // min_w
          return "";
        case 16  :  // min_h
          return "";
        case 17  :  // local_monitors
          return "";
        case 18  :  // sender_
          return "";
        case 19  :  // local_form_visible
          return "";
        case 20  :  // reason_closing
          return "";
        case 21  :  // Do_not_close
          return "";
        case 22  :  // is_closed
          return "";
        case 23  :  // Closed
          return "";
        case 24  :  // current_modal_dialog_
          return "";
        case 25  :  // menu_alias
          return F_menu_alias;
        case 26  :  // tracking_menu_sel
          return "";
        case 27  :  // columns
          return "";
        case 28  :  // aliases
          return "";
        case 29  :  // aligns
          return "";
        case 30  :  // Current_column
          return F_Current_column;
        case 31  :  // Default_button
          return "";
        case 32  :  // Cancel_button
          return "";
        case 33  :  // r_vertical_wheel
          return "";
        case 34  :  // Key
          return "";
        case 35  :  // count_sel_change
          return "";
        case 36  :  // any_change_handling
          return "";
        case 37  :  // level_event
          return "";
        case 38  :  // level_inc_on_event_kind
          return "";
        case 39  :  // need_any_change
          return "";
        case 40  :  // suspended_count
          return "";
        case 41  :  // any_change_while_suspended
          return "";
        case 42  :  // adjust_horizontal_controls
          return "";
        case 43  :  // grayable
          return "";
        case 44  :  // can_hide
          return "";
        case 45  :  // Can_stop_long_operation
          return "";
        case 46  :  // In_long_operation
          return "";
        case 47  :  // how_to_handle
          // Returns the literal assigned in Do_init_fields_simple, unless
          // RTTI_object_set_string(47, ...) has since replaced it.
          return F_how_to_handle;
        case 48  :  // Current_event
          return "";
        case 49  :  // Alias_current_event
          return F_Alias_current_event;
        case 50  :  // stack_senders
          return "";
        case 51  :  // stack_kinds
          return "";
        case 52  :  // queue_events
          return "";
        case 53  :  // handling_events
          return "";
        case 54  :  // loaded_bounds
          return "";
        case 55  :  // local_form_state
          return "";
        case 56  :  // in_process_count
          return "";
        case 57  :  // parent_form_
          return "";
        case 58  :  // Ready
          return "";
        case 59  :  // Answer
          return F_Answer;
        case 60  :  // total_adj
          return "";
        case 61  :  // last_c
          return "";
        case 62  :  // anchoring
          return "";
        case 63  :  // Ask_size
          return "";
        case 64  :  // Ask_app_name
          return "";
        case 65  :  // Ask_caption
          return F_Ask_caption;
        case 66  :  // DATA2_
          return "";
        case 67  :  // Center
          return "";
        case 68  :  // DATA1_
          return "";
        case 69  :  // Hint
          return F_Hint;
        case 70  :  // on_wh
          return "";
        case 71  :  // reactivate
          return "";
        case 72  :  // timer_reactivate
          return "";
        case 73  :  // DATA
          return "";
        case 74  :  // Label_1
          return "";
        case 75  :  // Value
          return "";
        case 76  :  // Button_ok
          return "";
        case 77  :  // Button_cancel
          return "";
        case 78  :  // DATA4_
          return "";
      } // switch
      // Only reached for an index outside 0 to 78.
      return "";
    } // RTTI_object_get_string
    /// <summary>
    /// Writes a bool into one of eighteen flag fields and returns true. These are in_construct,
    /// No_frame, No_borders, Custom_colors, local_form_visible, Do_not_close, is_closed, Closed,
    /// tracking_menu_sel, any_change_handling, need_any_change, any_change_while_suspended,
    /// adjust_horizontal_controls, Can_stop_long_operation, loaded_bounds, Ready, Ask_app_name and
    /// Center. Every other index, known or not, returns false and changes nothing. The value goes
    /// straight into the field, nothing else in this method reacts to the change, and
    /// Index_in_array is ignored.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
      switch(index) {
        case 0  :  // Alias
          return false;
        case 1  :  // Child
          return false;
        case 2  :  // Handle
          return false;
        case 3  :  // Screen_
          return false;
        case 4  :  // in_construct
          F_in_construct = Value; 
          return true;
        case 5  :  // local_window_handle
          return false;
        case 6  :  // local_caption
          return false;
        case 7  :  // No_frame
          F_No_frame = Value; 
          return true;
        case 8  :  // No_borders
          F_No_borders = Value; 
          return true;
        case 9  :  // Custom_colors
          F_Custom_colors = Value; 
          return true;
        case 10  :  // Custom_foreground
          return false;
        case 11  :  // Custom_background
          return false;
        case 12  :  // local_form_bounds
          return false;
        case 13  :  // want_width
          return false;
        case 14  :  // want_height
          return false;
        case 15  :  // min_w
          return false;
        case 16  :  // min_h
          return false;
        case 17  :  // local_monitors
          return false;
        case 18  :  // sender_
          return false;
        case 19  :  // local_form_visible
          F_local_form_visible = Value; 
          return true;
        case 20  :  // reason_closing
          return false;
        case 21  :  // Do_not_close
          F_Do_not_close = Value; 
          return true;
        case 22  :  // is_closed
          F_is_closed = Value; 
          return true;
        case 23  :  // Closed
          // Closed and is_closed are separate flags with their own indices, 23 and 22. This method
          // changes each one only when that exact index is given.
          F_Closed = Value; 
          return true;
        case 24  :  // current_modal_dialog_
          return false;
        case 25  :  // menu_alias
          return false;
        case 26  :  // tracking_menu_sel
          F_tracking_menu_sel = Value; 
          return true;
        case 27  :  // columns
          return false;
        case 28  :  // aliases
          return false;
        case 29  :  // aligns
          return false;
        case 30  :  // Current_column
          return false;
        case 31  :  // Default_button
          return false;
        case 32  :  // Cancel_button
          return false;
        case 33  :  // r_vertical_wheel
          return false;
        case 34  :  // Key
          return false;
        case 35  :  // count_sel_change
          return false;
        case 36  :  // any_change_handling
          F_any_change_handling = Value; 
          return true;
        case 37  :  // level_event
          return false;
        case 38  :  // level_inc_on_event_kind
          return false;
        case 39  :  // need_any_change
          F_need_any_change = Value; 
          return true;
        case 40  :  // suspended_count
          return false;
        case 41  :  // any_change_while_suspended
          F_any_change_while_suspended = Value; 
          return true;
        case 42  :  // adjust_horizontal_controls
          F_adjust_horizontal_controls = Value; 
          return true;
        case 43  :  // grayable
          return false;
        case 44  :  // can_hide
          return false;
        case 45  :  // Can_stop_long_operation
          F_Can_stop_long_operation = Value; 
          return true;
        case 46  :  // In_long_operation
          return false;
        case 47  :  // how_to_handle
          return false;
        case 48  :  // Current_event
          return false;
        case 49  :  // Alias_current_event
          return false;
        case 50  :  // stack_senders
          return false;
        case 51  :  // stack_kinds
          return false;
        case 52  :  // queue_events
          return false;
        case 53  :  // handling_events
          return false;
        case 54  :  // loaded_bounds
          F_loaded_bounds = Value; 
          return true;
        case 55  :  // local_form_state
          return false;
        case 56  :  // in_process_count
          return false;
        case 57  :  // parent_form_
          return false;
        case 58  :  // Ready
          F_Ready = Value; 
          return true;
        case 59  :  // Answer
          return false;
        case 60  :  // total_adj
          return false;
        case 61  :  // last_c
          return false;
        case 62  :  // anchoring
          return false;
        case 63  :  // Ask_size
          return false;
        case 64  :  // Ask_app_name
          F_Ask_app_name = Value; 
          return true;
        case 65  :  // Ask_caption
          return false;
        case 66  :  // DATA2_
          return false;
        case 67  :  // Center
          F_Center = Value; 
          return true;
        case 68  :  // DATA1_
          return false;
        case 69  :  // Hint
          return false;
        case 70  :  // on_wh
          return false;
        case 71  :  // reactivate
          return false;
        case 72  :  // timer_reactivate
          return false;
        case 73  :  // DATA
          return false;
        case 74  :  // Label_1
          return false;
        case 75  :  // Value
          return false;
        case 76  :  // Button_ok
          return false;
        case 77  :  // Button_cancel
          return false;
        case 78  :  // DATA4_
          return false;
        // Negative or too-large indices land here and report failure just like the known non-bool
        // fields. A false result therefore does not tell the caller which of the two cases
        // occurred.
        default :  // NONE
          return false;
      } // switch
    } // RTTI_object_set_bool
    /// <summary>
    /// Writes an integer into one of fifteen numeric fields and returns true, or returns false and
    /// changes nothing for any other index. Eleven targets are assigned without a cast.
    /// reason_closing, level_inc_on_event_kind, Current_event and local_form_state take the value
    /// through an explicit byte cast, so only its low eight bits are kept.
    /// </summary>
    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
      switch(index) {
        case 0  :  // Alias
          return false;
        case 1  :  // Child
          return false;
        case 2  :  // Handle
          // Handle, like local_window_handle below, is stored exactly as passed; nothing in this
          // method checks the number against anything.
          F_Handle = Value; 
          return true;
        case 3  :  // Screen_
          return false;
        case 4  :  // in_construct
          return false;
        case 5  :  // local_window_handle
          F_local_window_handle = Value; 
          return true;
        case 6  :  // local_caption
          return false;
        case 7  :  // No_frame
          return false;
        case 8  :  // No_borders
          return false;
        case 9  :  // Custom_colors
          return false;
        case 10  :  // Custom_foreground
          F_Custom_foreground = Value; 
          return true;
        case 11  :  // Custom_background
          F_Custom_background = Value; 
          return true;
        case 12  :  // local_form_bounds
          return false;
        case 13  :  // want_width
          return false;
        case 14  :  // want_height
          return false;
        case 15  :  // min_w
          return false;
        case 16  :  // min_h
          return false;
        case 17  :  // local_monitors
          return false;
        case 18  :  // sender_
          return false;
        case 19  :  // local_form_visible
          return false;
        case 20  :  // reason_closing
          // In C#'s default unchecked context, this cast keeps only the low eight bits. A Value of
          // 300 stores 44 (300 minus 256) and a Value of -1 stores 255, and the method still
          // returns true. Under checked arithmetic the same values throw OverflowException.
          F_reason_closing = (byte)Value; 
          return true;
        case 21  :  // Do_not_close
          return false;
        case 22  :  // is_closed
          return false;
        case 23  :  // Closed
          return false;
        case 24  :  // current_modal_dialog_
          return false;
        case 25  :  // menu_alias
          return false;
        case 26  :  // tracking_menu_sel
          return false;
        case 27  :  // columns
          return false;
        case 28  :  // aliases
          return false;
        case 29  :  // aligns
          return false;
        case 30  :  // Current_column
          return false;
        case 31  :  // Default_button
          return false;
        case 32  :  // Cancel_button
          return false;
        case 33  :  // r_vertical_wheel
          return false;
        case 34  :  // Key
          return false;
        case 35  :  // count_sel_change
          // count_sel_change and level_event are assigned without a cast, so they keep the full
          // long range, unlike the byte-cast fields.
          F_count_sel_change = Value; 
          return true;
        case 36  :  // any_change_handling
          return false;
        case 37  :  // level_event
          F_level_event = Value; 
          return true;
        case 38  :  // level_inc_on_event_kind
          // Uses the same byte cast as reason_closing, so values outside 0 to 255 wrap; for
          // example, 256 stores 0 and 257 stores 1.
          F_level_inc_on_event_kind = (byte)Value; 
          return true;
        case 39  :  // need_any_change
          return false;
        case 40  :  // suspended_count
          F_suspended_count = Value; 
          return true;
        case 41  :  // any_change_while_suspended
          return false;
        case 42  :  // adjust_horizontal_controls
          return false;
        case 43  :  // grayable
          return false;
        case 44  :  // can_hide
          return false;
        case 45  :  // Can_stop_long_operation
          return false;
        case 46  :  // In_long_operation
          F_In_long_operation = Value; 
          return true;
        case 47  :  // how_to_handle
          return false;
        case 48  :  // Current_event
          F_Current_event = (byte)Value; 
          return true;
        case 49  :  // Alias_current_event
          return false;
        case 50  :  // stack_senders
          return false;
        case 51  :  // stack_kinds
          return false;
        case 52  :  // queue_events
          return false;
        case 53  :  // handling_events
          return false;
        case 54  :  // loaded_bounds
          return false;
        case 55  :  // local_form_state
          // local_form_state is also cast to byte, so a caller passing a wider value gets the
          // wrapped low eight bits stored.
          F_local_form_state = (byte)Value; 
          return true;
        case 56  :  // in_process_count
          F_in_process_count = Value; 
          return true;
        case 57  :  // parent_form_
          return false;
        case 58  :  // Ready
          return false;
        case 59  :  // Answer
          return false;
        case 60  :  // total_adj
          F_total_adj = Value; 
          return true;
        case 61  :  // last_c
          return false;
        case 62  :  // anchoring
          F_anchoring = Value; 
          return true;
        case 63  :  // Ask_size
          return false;
        case 64  :  // Ask_app_name
          return false;
        case 65  :  // Ask_caption
          return false;
        case 66  :  // DATA2_
          return false;
        case 67  :  // Center
          return false;
        case 68  :  // DATA1_
          return false;
        case 69  :  // Hint
          return false;
        case 70  :  // on_wh
          return false;
        case 71  :  // reactivate
          return false;
        case 72  :  // timer_reactivate
          return false;
        case 73  :  // DATA
          return false;
        case 74  :  // Label_1
          return false;
        case 75  :  // Value
          return false;
        case 76  :  // Button_ok
          return false;
        case 77  :  // Button_cancel
          return false;
        case 78  :  // DATA4_
          return false;
        default :  // NONE
          return false;
      } // switch
    } // RTTI_object_set_int
    /// <summary>
    /// Writes a double into want_width, want_height, min_w, min_h or r_vertical_wheel and returns
    /// true. For every other index it returns false and changes nothing. No range check is made, so
    /// negative, zero, infinite or NaN values are stored as given.
    /// </summary>
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
      switch(index) {
        case 0  :  // Alias
          return false;
        case 1  :  // Child
          return false;
        case 2  :  // Handle
          return false;
        case 3  :  // Screen_
          return false;
        case 4  :  // in_construct
          return false;
        case 5  :  // local_window_handle
          return false;
        case 6  :  // local_caption
          return false;
        case 7  :  // No_frame
          return false;
        case 8  :  // No_borders
          return false;
        case 9  :  // Custom_colors
          return false;
        case 10  :  // Custom_foreground
          return false;
        case 11  :  // Custom_background
          return false;
        case 12  :  // local_form_bounds
          return false;
        case 13  :  // want_width
          // want_width and want_height take the value unchanged; nothing in this method keeps them
          // at or above min_w and min_h.
          F_want_width = Value; 
          return true;
        case 14  :  // want_height
          F_want_height = Value; 
          return true;
        case 15  :  // min_w
          F_min_w = Value; 
          return true;
        case 16  :  // min_h
          F_min_h = Value; 
          return true;
        case 17  :  // local_monitors
          return false;
        case 18  :  // sender_
          return false;
        case 19  :  // local_form_visible
          return false;
        case 20  :  // reason_closing
          return false;
        case 21  :  // Do_not_close
          return false;
        case 22  :  // is_closed
          return false;
        case 23  :  // Closed
          return false;
        case 24  :  // current_modal_dialog_
          return false;
        case 25  :  // menu_alias
          return false;
        case 26  :  // tracking_menu_sel
          return false;
        case 27  :  // columns
          return false;
        case 28  :  // aliases
          return false;
        case 29  :  // aligns
          return false;
        case 30  :  // Current_column
          return false;
        case 31  :  // Default_button
          return false;
        case 32  :  // Cancel_button
          return false;
        case 33  :  // r_vertical_wheel
          // Stored as given, like the four size fields above, with no rounding or clamping.
          F_r_vertical_wheel = Value; 
          return true;
        case 34  :  // Key
          return false;
        case 35  :  // count_sel_change
          return false;
        case 36  :  // any_change_handling
          return false;
        case 37  :  // level_event
          return false;
        case 38  :  // level_inc_on_event_kind
          return false;
        case 39  :  // need_any_change
          return false;
        case 40  :  // suspended_count
          return false;
        case 41  :  // any_change_while_suspended
          return false;
        case 42  :  // adjust_horizontal_controls
          return false;
        case 43  :  // grayable
          return false;
        case 44  :  // can_hide
          return false;
        case 45  :  // Can_stop_long_operation
          return false;
        case 46  :  // In_long_operation
          return false;
        case 47  :  // how_to_handle
          return false;
        case 48  :  // Current_event
          return false;
        case 49  :  // Alias_current_event
          return false;
        case 50  :  // stack_senders
          return false;
        case 51  :  // stack_kinds
          return false;
        case 52  :  // queue_events
          return false;
        case 53  :  // handling_events
          return false;
        case 54  :  // loaded_bounds
          return false;
        case 55  :  // local_form_state
          return false;
        case 56  :  // in_process_count
          return false;
        case 57  :  // parent_form_
          return false;
        case 58  :  // Ready
          return false;
        case 59  :  // Answer
          return false;
        case 60  :  // total_adj
          return false;
        case 61  :  // last_c
          return false;
        case 62  :  // anchoring
          return false;
        case 63  :  // Ask_size
          return false;
        case 64  :  // Ask_app_name
          return false;
        case 65  :  // Ask_caption
          return false;
        case 66  :  // DATA2_
          return false;
        case 67  :  // Center
          return false;
        case 68  :  // DATA1_
          return false;
        case 69  :  // Hint
          return false;
        case 70  :  // on_wh
          return false;
        case 71  :  // reactivate
          return false;
        case 72  :  // timer_reactivate
          return false;
        case 73  :  // DATA
          return false;
        case 74  :  // Label_1
          return false;
        case 75  :  // Value
          return false;
        case 76  :  // Button_ok
          return false;
        case 77  :  // Button_cancel
          return false;
        case 78  :  // DATA4_
          return false;
        default :  // NONE
          return false;
      } // switch
    } // RTTI_object_set_real
    /// <summary>
    /// Unlike the other setters, accepted cases here break out of the switch and share the final
    /// return true, while rejected cases return false directly. A new accepted case must end with
    /// break or return, because a case that falls off its end does not compile in C#. A null Value
    /// is stored as given, and RTTI_object_get_string then returns null for that index.
    /// </summary>
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
      switch(index) {
        case 0  :  // Alias
          // Alias is the first of the nine accepted string fields; like the other eight, it breaks
          // and reaches the return true at the end.
          F_Alias = Value; 
          break;
        case 1  :  // Child
          return false;
        case 2  :  // Handle
          return false;
        case 3  :  // Screen_
          return false;
        case 4  :  // in_construct
          return false;
        case 5  :  // local_window_handle
          return false;
        case 6  :  // local_caption
          F_local_caption = Value; 
          break;
        case 7  :  // No_frame
          return false;
        case 8  :  // No_borders
          return false;
        case 9  :  // Custom_colors
          return false;
        case 10  :  // Custom_foreground
          return false;
        case 11  :  // Custom_background
          return false;
        case 12  :  // local_form_bounds
          return false;
        case 13  :  // want_width
          return false;
        case 14  :  // want_height
          return false;
        case 15  :  // min_w
          return false;
        case 16  :  // min_h
          return false;
        case 17  :  // local_monitors
          return false;
        case 18  :  // sender_
          return false;
        case 19  :  // local_form_visible
          return false;
        case 20  :  // reason_closing
          return false;
        case 21  :  // Do_not_close
          return false;
        case 22  :  // is_closed
          return false;
        case 23  :  // Closed
          return false;
        case 24  :  // current_modal_dialog_
          return false;
        case 25  :  // menu_alias
          F_menu_alias = Value; 
          break;
        case 26  :  // tracking_menu_sel
          return false;
        case 27  :  // columns
          return false;
        case 28  :  // aliases
          return false;
        case 29  :  // aligns
          return false;
        case 30  :  // Current_column
          F_Current_column = Value; 
          break;
        case 31  :  // Default_button
          return false;
        case 32  :  // Cancel_button
          return false;
        case 33  :  // r_vertical_wheel
          return false;
        case 34  :  // Key
          return false;
        case 35  :  // count_sel_change
          return false;
        case 36  :  // any_change_handling
          return false;
        case 37  :  // level_event
          return false;
        case 38  :  // level_inc_on_event_kind
          return false;
        case 39  :  // need_any_change
          return false;
        case 40  :  // suspended_count
          return false;
        case 41  :  // any_change_while_suspended
          return false;
        case 42  :  // adjust_horizontal_controls
          return false;
        case 43  :  // grayable
          return false;
        case 44  :  // can_hide
          return false;
        case 45  :  // Can_stop_long_operation
          return false;
        case 46  :  // In_long_operation
          return false;
        case 47  :  // how_to_handle
          F_how_to_handle = Value; 
          break;
        case 48  :  // Current_event
          return false;
        case 49  :  // Alias_current_event
          F_Alias_current_event = Value; 
          break;
        case 50  :  // stack_senders
          return false;
        case 51  :  // stack_kinds
          return false;
        case 52  :  // queue_events
          return false;
        case 53  :  // handling_events
          return false;
        case 54  :  // loaded_bounds
          return false;
        case 55  :  // local_form_state
          return false;
        case 56  :  // in_process_count
          return false;
        case 57  :  // parent_form_
          return false;
        case 58  :  // Ready
          return false;
        case 59  :  // Answer
          F_Answer = Value; 
          break;
        case 60  :  // total_adj
          return false;
        case 61  :  // last_c
          return false;
        case 62  :  // anchoring
          return false;
        case 63  :  // Ask_size
          return false;
        case 64  :  // Ask_app_name
          return false;
        case 65  :  // Ask_caption
          F_Ask_caption = Value; 
          break;
        case 66  :  // DATA2_
          return false;
        case 67  :  // Center
          return false;
        case 68  :  // DATA1_
          return false;
        case 69  :  // Hint
          F_Hint = Value; 
          break;
        case 70  :  // on_wh
          return false;
        case 71  :  // reactivate
          return false;
        case 72  :  // timer_reactivate
          return false;
        case 73  :  // DATA
          return false;
        case 74  :  // Label_1
          return false;
        case 75  :  // Value
          return false;
        case 76  :  // Button_ok
          return false;
        case 77  :  // Button_cancel
          return false;
        case 78  :  // DATA4_
          return false;
        default :  // NONE
          return false;
      } // switch
      // Reached only by the nine string cases that assigned their field.
      return true;
    } // RTTI_object_set_string
    /// <summary>
    /// Typed view of the inherited write link. New points it at the instance itself, while
    /// init_class_C_Set_max_size_image points the NONE instance's link at the dummy instance. As a
    /// result, anything written through Write on the NONE object changes the dummy.
    /// </summary>
    public C_Set_max_size_image Write {
      get {
        // The cast returns null if write is null and throws InvalidCastException if write holds an
        // object of an unrelated class.
        return (C_Set_max_size_image)write;
      }
      set {
        // The setter accepts any instance of this class, so the write link can be redirected to a
        // different instance than the one it belongs to.
        write = value;
      }
    }
    // --------------------------- construction
    public static AL4.Ref_obj New() {
      // Builds a fully initialised instance and returns its hard link; callers hold that link, not
      // the raw object. The constructor has already created the method object in DO. This method
      // then creates the two links, sets Write and Do.This_obj, and fills the fields last, after
      // both links exist.
      C_Set_max_size_image Result = new C_Set_max_size_image();
      // The hard link is created with 0 as its second argument; New_nofields passes 2 here
      // instead.
      Result.hard_link = new AL4.Ref_obj(Result, 0);
      // The weak link is built with 1 in both New and New_nofields, and Do.This_obj is taken from
      // it two lines below.
      Result.weak_link = new AL4.Ref_obj(Result, 1);
      // An ordinary instance writes through itself; only the NONE instance is redirected, in
      // init_class_C_Set_max_size_image.
      Result.Write = Result;
      // Hands the method object, already created by the constructor, the instance as read back
      // through the weak link.
      Result.Do.This_obj = Result.weak_link.Obj;
      Do_init_fields_simple(Result);
      // Plain values are filled first, then objects and collections. This second call reads the
      // NONE objects of C_Control, C_Screen, C_Geometry.St_rect, C_Form, C_Form.St_event_q,
      // C_Button, C_Timer, C_Label and C_Edit. Each of those classes must therefore have been
      // initialised before New runs, or the .hard_link reads throw NullReferenceException.
      Do_init_fields_not_simple(Result);
      // Returns the hard link, not the object; its Obj gives the instance back, as New_owned and
      // init_class_C_Set_max_size_image use it.
      return Result.hard_link;
    } // New
    /// <summary>
    /// Sets every scalar and string field to its starting value. Only Can_stop_long_operation,
    /// Ask_app_name and Center start true; every other flag starts false, every number 0, and every
    /// string empty except how_to_handle. Because it is public and static, calling it again on an
    /// existing instance resets these fields without touching links or collections.
    /// </summary>
    public static void Do_init_fields_simple(C_Set_max_size_image Result) {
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
      Result.F_want_width = 0.0;
      Result.F_want_height = 0.0;
      Result.F_min_w = 0.0;
      Result.F_min_h = 0.0;
      Result.F_local_form_visible = false;
      Result.F_reason_closing = 0;
      Result.F_Do_not_close = false;
      Result.F_is_closed = false;
      Result.F_Closed = false;
      Result.F_menu_alias = "";
      Result.F_tracking_menu_sel = false;
      Result.F_Current_column = "";
      Result.F_r_vertical_wheel = 0.0;
      Result.F_count_sel_change = 0;
      Result.F_any_change_handling = false;
      Result.F_level_event = 0;
      Result.F_level_inc_on_event_kind = 0;
      Result.F_need_any_change = false;
      Result.F_suspended_count = 0;
      Result.F_any_change_while_suspended = false;
      Result.F_adjust_horizontal_controls = false;
      // One of only three flags that start true; RTTI_object_set_bool with index 45 can clear it.
      Result.F_Can_stop_long_operation = true;
      Result.F_In_long_operation = 0;
      // A fixed literal. In this class only RTTI_object_get_string reads it, and
      // RTTI_object_set_string with index 47 can replace it.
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
      // Starts true, as does Center two lines below; RTTI_object_set_bool can change both, with
      // indices 64 and 67.
      Result.F_Ask_app_name = true;
      Result.F_Ask_caption = "";
      Result.F_Center = true;
      Result.F_Hint = "";
    } // Do_init_fields_simple
    /// <summary>
    /// Fills every link and collection field. Single links start at the shared NONE object of their
    /// type, so none of them is null on a new instance. The bounds rect, key info and Ask_size
    /// point come from their own New methods. Each collection is created per instance and is given
    /// the NONE link of its element type.
    /// </summary>
    public static void Do_init_fields_not_simple(C_Set_max_size_image Result) {
      // Each instance gets its own collection object, so children added to one instance never
      // appear in another; only the NONE link passed as the argument is shared.
      Result.F_Child = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
      // Built by St_rect.New, not taken from NoneObj_St_rect, unlike the monitor list below, which
      // is only given the NONE rect as its element default.
      Result.F_local_form_bounds = C_Geometry.St_rect.New();
      // The monitor list starts empty, so RTTI_object_info_field reports its size through What 4
      // until rectangles are added.
      Result.F_local_monitors = new AL4.DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
      Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
      Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
      Result.F_columns = new AL4.DynAInt();
      Result.F_aliases = new AL4.DynAStr();
      Result.F_aligns = new AL4.DynABool();
      Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
      // Key info, like the bounds rect and Ask_size, is created through its own New and not
      // pointed at a NONE link.
      Result.F_Key = C_Form.St_key_info.New();
      Result.F_grayable = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_can_hide = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_stack_senders = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_stack_kinds = new AL4.DynAByte();
      // Both event collections take the NONE event record as their element default. stack_kinds,
      // just above, is a byte collection and is given none.
      Result.F_queue_events = new AL4.DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_handling_events = new AL4.DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
      Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
      Result.F_Ask_size = C_Geometry.St_point.New();
      Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
      Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
      // The reactivation timer starts as the NONE timer, as the reactivate control link above
      // starts as the NONE control.
      Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
      // The four controls declared in this class start as NONE links. No RTTI setter accepts
      // indices 74 to 77, so this interface cannot replace them.
      Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
      Result.F_Value = C_Edit.NoneObj_C_Edit.hard_link;
      Result.F_Button_ok = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Button_cancel = C_Button.NoneObj_C_Button.hard_link;
    } // Do_init_fields_not_simple
    /// <summary>
    /// Builds an instance with both links, Write and Do.This_obj wired as in New, but skips both
    /// field initialisers. Every field declared in this class therefore keeps its C# default, which
    /// is null for the four control links. init_class_C_Set_max_size_image uses it for the NONE and
    /// dummy instances.
    /// </summary>
    public static AL4.Ref_obj New_nofields() {
      C_Set_max_size_image Result = new C_Set_max_size_image();
      // Passes 2 here where New passes 0. For the NONE instance, init_class_C_Set_max_size_image
      // later overwrites the Count of this link with -1.
      Result.hard_link = new AL4.Ref_obj(Result, 2);
      Result.weak_link = new AL4.Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    } // New_nofields
    /// <summary>
    /// Calls New, then Owned_by(owner) on the new object, and returns the same hard link that New
    /// created.
    /// </summary>
    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
      AL4.Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    } // New_owned
    /// <summary>
    /// Must run once before NoneObj_C_Set_max_size_image or DummyObj_C_Set_max_size_image is used.
    /// It builds both as field-less instances and marks only the NONE one, with Count -1 and
    /// Is_NONE_object. It redirects the NONE instance's writes to the dummy, then gives both
    /// instances Noneclass_C_Set_max_size_image method objects. Calling it again replaces both
    /// statics with new objects, and links taken earlier keep pointing at the old ones.
    /// </summary>
    public static void init_class_C_Set_max_size_image() {
      NoneObj_C_Set_max_size_image = (C_Set_max_size_image)New_nofields().Obj;
      // Set after creation, overwriting the Count that New_nofields left in the hard link.
      NoneObj_C_Set_max_size_image.hard_link.Count = -1;
      NoneObj_C_Set_max_size_image.Is_NONE_object = true;
      DummyObj_C_Set_max_size_image = (C_Set_max_size_image)New_nofields().Obj;
      // Only the NONE instance is redirected; the dummy keeps writing through itself, as
      // New_nofields set it up.
      NoneObj_C_Set_max_size_image.write = DummyObj_C_Set_max_size_image;
      // Replaces the method objects created by the constructor. The Do.This_obj wiring that
      // New_nofields did therefore applied to the discarded objects, and the new ones receive
      // their instance through the constructor argument.
      NoneObj_C_Set_max_size_image.DO = new Noneclass_C_Set_max_size_image(NoneObj_C_Set_max_size_image);
      DummyObj_C_Set_max_size_image.DO = new Noneclass_C_Set_max_size_image(DummyObj_C_Set_max_size_image);
    } // init_class_C_Set_max_size_image
    // --------------------------- NONE object
    public override AL4.AL4_object NONE_base_obj() {
      // Returns the base class's NONE object as a plain object, not as a link, unlike
      // NONE_obj_instance below.
      return C_Dialog_common.NoneObj_C_Dialog_common;
    }
    public override AL4.Ref_obj NONE_obj_instance() {
      // Throws NullReferenceException if init_class_C_Set_max_size_image has not run yet, because
      // NoneObj_C_Set_max_size_image is still null.
      return NoneObj_C_Set_max_size_image.hard_link;
    }
    public Methods_C_Set_max_size_image Do {
      get {
        // Typed view of the inherited DO method object; the cast throws InvalidCastException if DO
        // holds an object not derived from Methods_C_Set_max_size_image.
        return (Methods_C_Set_max_size_image)DO;
      }
    }
    // --------------------------- construction
    public C_Set_max_size_image() {
      // Creates the method object before New adds the links, so Do is set as soon as the
      // constructor returns; New or New_nofields supplies the links, Write and fields.
      DO = new Methods_C_Set_max_size_image(this);
    } // C_Set_max_size_image
    // --------------------------- fields
    public AL4.Ref_obj F_Label_1;
    /// <summary>
    /// Link to the edit control. It starts as the NONE edit in Do_init_fields_not_simple and is
    /// index 75, named Value, in the RTTI tables.
    /// </summary>
    public AL4.Ref_obj F_Value;
    /// <summary>
    /// Index 76 in the RTTI tables; it starts as the NONE button, as do the inherited
    /// Default_button and Cancel_button links.
    /// </summary>
    public AL4.Ref_obj F_Button_ok;
    /// <summary>
    /// Index 77 in the RTTI tables, also starting as the NONE button.
    /// </summary>
    public AL4.Ref_obj F_Button_cancel;
    /// <summary>
    /// Shared by all instances and reported under four RTTI indices; the static constructor builds
    /// it before any static member of this class is first used.
    /// </summary>
    public static AL4.FixAStr DATA;

    /// <summary>
    /// Runs once, before the first instance is created or any static member is touched, so DATA
    /// exists before RTTI_object_info_field reads DATA.Count.
    /// </summary>
    static C_Set_max_size_image() {
      First_localize_item_C_Set_max_size_image = 503;
      // A single element; DATA is built from this array, and its Count feeds What 4 for all four
      // DATA indices.
      string [] Temp_DATA = {""};
      DATA = new AL4.FixAStr(Temp_DATA);
    }
  } // C_Set_max_size_image
} // EvviTor
