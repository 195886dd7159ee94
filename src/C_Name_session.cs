/*
 * Defines a dialog object class on top of C_Dialog_common, with two Ref_obj members (an edit
 * reference and a button reference) and an index-based runtime field interface covering 77 fields.
 * Instances come from the static New, New_owned or New_nofields factories. Each factory creates a
 * hard link and a weak link, points Write at the object and sets Do.This_obj; only New and
 * New_owned then fill the fields. All RTTI_ methods share one index numbering, so the name table,
 * the info table, the getter and the four setters must stay aligned case by case.
 * init_class_C_Name_session must run once before the shared None and Dummy instances, or
 * NONE_obj_instance, are used.
 */
using System.Windows.Forms;
using AL4;
using EvviTor;
namespace EvviTor{
public class  C_Name_session:C_Dialog_common {
  /// <summary>
  /// Typed view of the inherited DO helper, which the constructor fills with a
  /// Methods_C_Name_session. The cast throws InvalidCastException if DO later holds an object that
  /// is not a Methods_C_Name_session.
  /// </summary>
  public Methods_C_Name_session Do {get { return (Methods_C_Name_session)this.DO;} }
  /// <summary>
  /// Shared placeholder created by init_class_C_Name_session. Its hard link Count is -1 and
  /// Is_NONE_object is true. It stays null until that method has run.
  /// </summary>
  public static C_Name_session NoneObj_C_Name_session ;
  /// <summary>
  /// Second placeholder from init_class_C_Name_session. The None object's write field points here,
  /// so Write on the None object returns this instance rather than the None object itself.
  /// </summary>
  public static C_Name_session DummyObj_C_Name_session ;
  /// <summary>
  /// Declared as a mutable static int despite the CONST marker. It is therefore not a compile-time
  /// constant and cannot appear in a switch case label or an attribute argument.
  /// </summary>
  public static int First_localize_item_C_Name_session =520;//CONST
  /// <summary>
  /// Edit reference declared by this class. Do_init_fields_not_simple starts it at the None edit
  /// object's hard link. RTTI index 74 names it, but none of the four setters writes it by index,
  /// so it changes only through direct assignment.
  /// </summary>
  public Ref_obj  F_Edit_name;//member
  /// <summary>
  /// Button reference declared by this class. Do_init_fields_not_simple starts it at the None
  /// button object's hard link. RTTI index 75 names it, and every setter returns false for that
  /// index.
  /// </summary>
  public Ref_obj  F_Button_ok;//member
  /// <summary>
  /// Static one-element string array holding an empty string. It is shared by every instance, and
  /// RTTI info indices 66, 68, 73 and 76 all read their count from it.
  /// </summary>
  public static FixAStr DATA= new FixAStr(new  string [1]{ ""});//STATIC PGM CONST
  /// <summary>
  /// Creating the Methods_C_Name_session helper here ensures DO exists before New or New_nofields
  /// set Do.This_obj. The constructor alone sets no links and no field values; those come from the
  /// static factories below.
  /// </summary>
  public C_Name_session () {
    DO = new  Methods_C_Name_session(this);
  }
  /// <summary>
  /// Constant type number reported for this class. It is returned as a literal, not computed from
  /// the runtime type.
  /// </summary>
  public override  int  RTTI_object_type () {
    return 45 ;
  }
  /// <summary>
  /// 77 equals the number of case labels, 0 through 76, used by every RTTI switch in this class.
  /// Adding or removing a field means changing this count, the name table, the info table, the
  /// getter and each setter at the same index together.
  /// </summary>
  public override  int  RTTI_object_field_count () {
    return 77 ;
  }
  /// <summary>
  /// Maps a field index to its name. Only the names at 74 and 75 belong to fields declared in this
  /// class; the fields named at 0 to 73 come from C_Dialog_common or its ancestors. Any index
  /// outside 0 to 76, negatives included, falls to the default and yields an empty string. The
  /// break after each return is unreachable and has no effect.
  /// </summary>
  public override  string  RTTI_object_field_name ( int index ) {
    switch( index  ) {
      case 0 :
      return   "Alias" ;
      break;
      case 1 :
      return   "Child" ;
      break;
      case 2 :
      return   "Handle" ;
      break;
      case 3 :
      return   "Screen_" ;
      break;
      case 4 :
      return   "in_construct" ;
      break;
      case 5 :
      return   "local_window_handle" ;
      break;
      case 6 :
      return   "local_caption" ;
      break;
      case 7 :
      return   "No_frame" ;
      break;
      case 8 :
      return   "No_borders" ;
      break;
      case 9 :
      return   "Custom_colors" ;
      break;
      case 10 :
      return   "Custom_foreground" ;
      break;
      case 11 :
      return   "Custom_background" ;
      break;
      case 12 :
      return   "local_form_bounds" ;
      break;
      case 13 :
      return   "want_width" ;
      break;
      case 14 :
      return   "want_height" ;
      break;
      case 15 :
      return   "min_w" ;
      break;
      case 16 :
      return   "min_h" ;
      break;
      case 17 :
      return   "local_monitors" ;
      break;
      case 18 :
      return   "sender_" ;
      break;
      case 19 :
      return   "local_form_visible" ;
      break;
      case 20 :
      return   "reason_closing" ;
      break;
      case 21 :
      return   "Do_not_close" ;
      break;
      case 22 :
      return   "is_closed" ;
      break;
      case 23 :
      return   "Closed" ;
      break;
      case 24 :
      return   "current_modal_dialog_" ;
      break;
      case 25 :
      return   "menu_alias" ;
      break;
      case 26 :
      return   "tracking_menu_sel" ;
      break;
      case 27 :
      return   "columns" ;
      break;
      case 28 :
      return   "aliases" ;
      break;
      case 29 :
      return   "aligns" ;
      break;
      case 30 :
      return   "Current_column" ;
      break;
      case 31 :
      return   "Default_button" ;
      break;
      case 32 :
      return   "Cancel_button" ;
      break;
      case 33 :
      return   "r_vertical_wheel" ;
      break;
      case 34 :
      return   "Key" ;
      break;
      case 35 :
      return   "count_sel_change" ;
      break;
      case 36 :
      return   "any_change_handling" ;
      break;
      case 37 :
      return   "level_event" ;
      break;
      case 38 :
      return   "level_inc_on_event_kind" ;
      break;
      case 39 :
      return   "need_any_change" ;
      break;
      case 40 :
      return   "suspended_count" ;
      break;
      case 41 :
      return   "any_change_while_suspended" ;
      break;
      case 42 :
      return   "adjust_horizontal_controls" ;
      break;
      case 43 :
      return   "grayable" ;
      break;
      case 44 :
      return   "can_hide" ;
      break;
      case 45 :
      return   "Can_stop_long_operation" ;
      break;
      case 46 :
      return   "In_long_operation" ;
      break;
      case 47 :
      return   "how_to_handle" ;
      break;
      case 48 :
      return   "Current_event" ;
      break;
      case 49 :
      return   "Alias_current_event" ;
      break;
      case 50 :
      return   "stack_senders" ;
      break;
      case 51 :
      return   "stack_kinds" ;
      break;
      case 52 :
      return   "queue_events" ;
      break;
      case 53 :
      return   "handling_events" ;
      break;
      case 54 :
      return   "loaded_bounds" ;
      break;
      case 55 :
      return   "local_form_state" ;
      break;
      case 56 :
      return   "in_process_count" ;
      break;
      case 57 :
      return   "parent_form_" ;
      break;
      case 58 :
      return   "Ready" ;
      break;
      case 59 :
      return   "Answer" ;
      break;
      case 60 :
      return   "total_adj" ;
      break;
      case 61 :
      return   "last_c" ;
      break;
      case 62 :
      return   "anchoring" ;
      break;
      case 63 :
      return   "Ask_size" ;
      break;
      case 64 :
      return   "Ask_app_name" ;
      break;
      case 65 :
      return   "Ask_caption" ;
      break;
      case 66 :
      // The name DATA appears four times, at 66, 68, 73 and 76. A name therefore does not identify
      // a field uniquely here; only the index does.
      return   "DATA" ;
      break;
      case 67 :
      return   "Center" ;
      break;
      case 68 :
      return   "DATA" ;
      break;
      case 69 :
      return   "Hint" ;
      break;
      case 70 :
      return   "on_wh" ;
      break;
      case 71 :
      return   "reactivate" ;
      break;
      case 72 :
      return   "timer_reactivate" ;
      break;
      case 73 :
      return   "DATA" ;
      break;
      // Indices 74 and 75 are the two Ref_obj fields declared in this class. The last DATA entry
      // follows them at 76.
      case 74 :
      return   "Edit_name" ;
      break;
      case 75 :
      return   "Button_ok" ;
      break;
      case 76 :
      return   "DATA" ;
      break;
      default :
      return   "" ;
      break;
    }
  }
  /// <summary>
  /// Returns one integer attribute of the field at index, selected by What from 0 to 4, and every
  /// index answers What 0 with a per-field code. What 1 is 1 for exactly fifteen collection entries
  /// (1, 17, 27, 28, 29, 43, 44, 50 to 53, 66, 68, 73, 76); for those, What 4 returns the
  /// collection's current Count, and elsewhere both are 0. What 2 is 1 only for the four DATA
  /// entries.
  /// </summary>
  public override int  RTTI_object_info_field ( int index ,int  What) {
    switch( index  ) {
      case 0 :
      switch(What) {
        case 0 :    return 5 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 1 :
      switch(What) {
        case 0 :    return 75 ;
        case 1 :    return 1 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        // What 4 reads F_Child.Count at call time, so the answer follows the live size of the
        // collection. The other collection entries in this table follow the same pattern with
        // their own fields.
        case 4 :    return F_Child.Count ;
        }
      break;
      case 2 :
      switch(What) {
        case 0 :    return 3 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 3 :
      switch(What) {
        case 0 :    return 68 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 4 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 5 :
      switch(What) {
        case 0 :    return 3 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 6 :
      switch(What) {
        case 0 :    return 5 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 7 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 8 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 9 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 10 :
      switch(What) {
        case 0 :    return 3 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 11 :
      switch(What) {
        case 0 :    return 3 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 12 :
      switch(What) {
        case 0 :    return 263 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 13 :
      switch(What) {
        case 0 :    return 4 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 14 :
      switch(What) {
        case 0 :    return 4 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 15 :
      switch(What) {
        case 0 :    return 4 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 16 :
      switch(What) {
        case 0 :    return 4 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 17 :
      switch(What) {
        case 0 :    return 263 ;
        case 1 :    return 1 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        // Reports the live Count of F_local_monitors. The field is created in
        // Do_init_fields_not_simple with the None rect hard link as its argument.
        case 4 :    return F_local_monitors.Count ;
        }
      break;
      case 18 :
      switch(What) {
        case 0 :    return 75 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 19 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 20 :
      switch(What) {
        case 0 :    return 231 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 21 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 22 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 23 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 24 :
      switch(What) {
        case 0 :    return 70 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 25 :
      switch(What) {
        case 0 :    return 5 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 26 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 27 :
      switch(What) {
        case 0 :    return 3 ;
        case 1 :    return 1 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return F_columns.Count ;
        }
      break;
      case 28 :
      switch(What) {
        case 0 :    return 5 ;
        case 1 :    return 1 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return F_aliases.Count ;
        }
      break;
      case 29 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 1 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return F_aligns.Count ;
        }
      break;
      case 30 :
      switch(What) {
        case 0 :    return 5 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 31 :
      switch(What) {
        case 0 :    return 77 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 32 :
      switch(What) {
        case 0 :    return 77 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 33 :
      switch(What) {
        case 0 :    return 4 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 34 :
      switch(What) {
        case 0 :    return 240 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 35 :
      switch(What) {
        case 0 :    return 3 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 36 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 37 :
      switch(What) {
        case 0 :    return 3 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 38 :
      switch(What) {
        case 0 :    return 237 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 39 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 40 :
      switch(What) {
        case 0 :    return 3 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 41 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 42 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 43 :
      switch(What) {
        case 0 :    return 75 ;
        case 1 :    return 1 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return F_grayable.Count ;
        }
      break;
      case 44 :
      switch(What) {
        case 0 :    return 75 ;
        case 1 :    return 1 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return F_can_hide.Count ;
        }
      break;
      case 45 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 46 :
      switch(What) {
        case 0 :    return 3 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 47 :
      switch(What) {
        case 0 :    return 5 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 48 :
      switch(What) {
        case 0 :    return 237 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 49 :
      switch(What) {
        case 0 :    return 5 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 50 :
      switch(What) {
        case 0 :    return 75 ;
        case 1 :    return 1 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return F_stack_senders.Count ;
        }
      break;
      case 51 :
      switch(What) {
        case 0 :    return 237 ;
        case 1 :    return 1 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return F_stack_kinds.Count ;
        }
      break;
      case 52 :
      switch(What) {
        case 0 :    return 241 ;
        case 1 :    return 1 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return F_queue_events.Count ;
        }
      break;
      case 53 :
      switch(What) {
        case 0 :    return 241 ;
        case 1 :    return 1 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return F_handling_events.Count ;
        }
      break;
      case 54 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 55 :
      switch(What) {
        case 0 :    return 238 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 56 :
      switch(What) {
        case 0 :    return 3 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 57 :
      switch(What) {
        case 0 :    return 70 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 58 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 59 :
      switch(What) {
        case 0 :    return 5 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 60 :
      switch(What) {
        case 0 :    return 3 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 61 :
      switch(What) {
        case 0 :    return 75 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 62 :
      switch(What) {
        case 0 :    return 3 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 63 :
      switch(What) {
        case 0 :    return 262 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 64 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 65 :
      switch(What) {
        case 0 :    return 5 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 66 :
      switch(What) {
        case 0 :    return 5 ;
        case 1 :    return 1 ;
        case 2 :    return 1 ;
        case 3 :    return 1 ;
        // The DATA entries are the only ones whose What 2 is 1. They all read the one static DATA
        // array, so the count is the same for every instance and for all four indices.
        case 4 :    return DATA.Count ;
        }
      break;
      case 67 :
      switch(What) {
        case 0 :    return 179 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 68 :
      switch(What) {
        case 0 :    return 5 ;
        case 1 :    return 1 ;
        case 2 :    return 1 ;
        case 3 :    return 1 ;
        case 4 :    return DATA.Count ;
        }
      break;
      case 69 :
      switch(What) {
        case 0 :    return 5 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 70 :
      switch(What) {
        case 0 :    return 75 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 71 :
      switch(What) {
        case 0 :    return 75 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 72 :
      switch(What) {
        case 0 :    return 93 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 0 ;
        case 4 :    return 0 ;
        }
      break;
      case 73 :
      switch(What) {
        case 0 :    return 5 ;
        case 1 :    return 1 ;
        case 2 :    return 1 ;
        case 3 :    return 1 ;
        case 4 :    return DATA.Count ;
        }
      break;
      case 74 :
      switch(What) {
        case 0 :    return 79 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 75 :
      switch(What) {
        case 0 :    return 77 ;
        case 1 :    return 0 ;
        case 2 :    return 0 ;
        case 3 :    return 1 ;
        case 4 :    return 0 ;
        }
      break;
      case 76 :
      switch(What) {
        case 0 :    return 5 ;
        case 1 :    return 1 ;
        case 2 :    return 1 ;
        case 3 :    return 1 ;
        case 4 :    return DATA.Count ;
        }
      break;
      }
     // Reached when index matches no case, or when What is outside 0 to 4. The inner switches have
     // no default, so their break exits to this return of 0.
     return 0 ;
  }
  /// <summary>
  /// Returns the string field at index for nine indices: 0, 6, 25, 30, 47, 49, 59, 65 and 69. Every
  /// other index returns an empty string, including the DATA entries and out-of-range values.
  /// Index_in_array is never read, so array elements cannot be fetched through this method.
  /// </summary>
  public override  string  RTTI_object_get_string ( int index  ,int  Index_in_array) {
    switch( index  ) {
      case 0 :
      // Returns F_Alias as stored. If RTTI_object_set_string assigned null, null comes back here
      // rather than an empty string.
      return F_Alias ;
      break;
      case 1 :
      return "" ;
      break;
      case 2 :
      return "" ;
      break;
      case 3 :
      return "" ;
      break;
      case 4 :
      return "" ;
      break;
      case 5 :
      return "" ;
      break;
      case 6 :
      return F_local_caption ;
      break;
      case 7 :
      return "" ;
      break;
      case 8 :
      return "" ;
      break;
      case 9 :
      return "" ;
      break;
      case 10 :
      return "" ;
      break;
      case 11 :
      return "" ;
      break;
      case 12 :
      return "" ;
      break;
      case 13 :
      return "" ;
      break;
      case 14 :
      return "" ;
      break;
      case 15 :
      return "" ;
      break;
      case 16 :
      return "" ;
      break;
      case 17 :
      return "" ;
      break;
      case 18 :
      return "" ;
      break;
      case 19 :
      return "" ;
      break;
      case 20 :
      return "" ;
      break;
      case 21 :
      return "" ;
      break;
      case 22 :
      return "" ;
      break;
      case 23 :
      return "" ;
      break;
      case 24 :
      return "" ;
      break;
      case 25 :
      return F_menu_alias ;
      break;
      case 26 :
      return "" ;
      break;
      case 27 :
      return "" ;
      break;
      case 28 :
      return "" ;
      break;
      case 29 :
      return "" ;
      break;
      case 30 :
      // Current_column is readable as a string, while the integer columns collection at index 27
      // is reported only through the info table. This getter returns an empty string for index 27.
      return F_Current_column ;
      break;
      case 31 :
      return "" ;
      break;
      case 32 :
      return "" ;
      break;
      case 33 :
      return "" ;
      break;
      case 34 :
      return "" ;
      break;
      case 35 :
      return "" ;
      break;
      case 36 :
      return "" ;
      break;
      case 37 :
      return "" ;
      break;
      case 38 :
      return "" ;
      break;
      case 39 :
      return "" ;
      break;
      case 40 :
      return "" ;
      break;
      case 41 :
      return "" ;
      break;
      case 42 :
      return "" ;
      break;
      case 43 :
      return "" ;
      break;
      case 44 :
      return "" ;
      break;
      case 45 :
      return "" ;
      break;
      case 46 :
      return "" ;
      break;
      case 47 :
      // how_to_handle starts as a fixed non-empty literal set in Do_init_fields_simple. Unlike the
      // other string fields, it is therefore not empty right after New.
      return F_how_to_handle ;
      break;
      case 48 :
      return "" ;
      break;
      case 49 :
      return F_Alias_current_event ;
      break;
      case 50 :
      return "" ;
      break;
      case 51 :
      return "" ;
      break;
      case 52 :
      return "" ;
      break;
      case 53 :
      return "" ;
      break;
      case 54 :
      return "" ;
      break;
      case 55 :
      return "" ;
      break;
      case 56 :
      return "" ;
      break;
      case 57 :
      return "" ;
      break;
      case 58 :
      return "" ;
      break;
      case 59 :
      return F_Answer ;
      break;
      case 60 :
      return "" ;
      break;
      case 61 :
      return "" ;
      break;
      case 62 :
      return "" ;
      break;
      case 63 :
      return "" ;
      break;
      case 64 :
      return "" ;
      break;
      case 65 :
      return F_Ask_caption ;
      break;
      case 66 :
      return "" ;
      break;
      case 67 :
      return "" ;
      break;
      case 68 :
      return "" ;
      break;
      case 69 :
      return F_Hint ;
      break;
      case 70 :
      return "" ;
      break;
      case 71 :
      return "" ;
      break;
      case 72 :
      return "" ;
      break;
      case 73 :
      return "" ;
      break;
      case 74 :
      return "" ;
      break;
      case 75 :
      return "" ;
      break;
      case 76 :
      return "" ;
      break;
      }
     return "" ;
  }
  /// <summary>
  /// Assigns Value to the boolean field at index and returns true for eighteen indices: 4, 7, 8, 9,
  /// 19, 21, 22, 23, 26, 36, 39, 41, 42, 45, 54, 58, 64 and 67. Every other index returns false
  /// with nothing changed, including the boolean collection at 29 and any out-of-range value.
  /// Index_in_array is ignored.
  /// </summary>
  public override  bool  RTTI_object_set_bool ( int index  ,bool Value ,int  Index_in_array) {
    switch( index  ) {
      case 0 :
      return false ;
      break;
      case 1 :
      return false ;
      break;
      case 2 :
      return false ;
      break;
      case 3 :
      return false ;
      break;
      case 4 :
      // Only the field changes here. Nothing in this method reacts to the new value, so any
      // follow-up work depends on the caller.
      F_in_construct = Value;
      return true ;
      break;
      case 5 :
      return false ;
      break;
      case 6 :
      return false ;
      break;
      case 7 :
      F_No_frame = Value;
      return true ;
      break;
      case 8 :
      F_No_borders = Value;
      return true ;
      break;
      case 9 :
      F_Custom_colors = Value;
      return true ;
      break;
      case 10 :
      return false ;
      break;
      case 11 :
      return false ;
      break;
      case 12 :
      return false ;
      break;
      case 13 :
      return false ;
      break;
      case 14 :
      return false ;
      break;
      case 15 :
      return false ;
      break;
      case 16 :
      return false ;
      break;
      case 17 :
      return false ;
      break;
      case 18 :
      return false ;
      break;
      case 19 :
      F_local_form_visible = Value;
      return true ;
      break;
      case 20 :
      return false ;
      break;
      case 21 :
      F_Do_not_close = Value;
      return true ;
      break;
      case 22 :
      F_is_closed = Value;
      return true ;
      break;
      case 23 :
      // Closed at 23 and is_closed at 22 are separate fields that are set independently. Writing
      // one through this method leaves the other unchanged.
      F_Closed = Value;
      return true ;
      break;
      case 24 :
      return false ;
      break;
      case 25 :
      return false ;
      break;
      case 26 :
      F_tracking_menu_sel = Value;
      return true ;
      break;
      case 27 :
      return false ;
      break;
      case 28 :
      return false ;
      break;
      case 29 :
      return false ;
      break;
      case 30 :
      return false ;
      break;
      case 31 :
      return false ;
      break;
      case 32 :
      return false ;
      break;
      case 33 :
      return false ;
      break;
      case 34 :
      return false ;
      break;
      case 35 :
      return false ;
      break;
      case 36 :
      F_any_change_handling = Value;
      return true ;
      break;
      case 37 :
      return false ;
      break;
      case 38 :
      return false ;
      break;
      case 39 :
      F_need_any_change = Value;
      return true ;
      break;
      case 40 :
      return false ;
      break;
      case 41 :
      F_any_change_while_suspended = Value;
      return true ;
      break;
      case 42 :
      F_adjust_horizontal_controls = Value;
      return true ;
      break;
      case 43 :
      return false ;
      break;
      case 44 :
      return false ;
      break;
      case 45 :
      F_Can_stop_long_operation = Value;
      return true ;
      break;
      case 46 :
      return false ;
      break;
      case 47 :
      return false ;
      break;
      case 48 :
      return false ;
      break;
      case 49 :
      return false ;
      break;
      case 50 :
      return false ;
      break;
      case 51 :
      return false ;
      break;
      case 52 :
      return false ;
      break;
      case 53 :
      return false ;
      break;
      case 54 :
      // loaded_bounds is written as a bool, but the rectangle local_form_bounds at index 12 has no
      // setter here. All four setters return false for index 12.
      F_loaded_bounds = Value;
      return true ;
      break;
      case 55 :
      return false ;
      break;
      case 56 :
      return false ;
      break;
      case 57 :
      return false ;
      break;
      case 58 :
      // Ready is set on its own. Answer at index 59 is a separate string field that only
      // RTTI_object_set_string writes.
      F_Ready = Value;
      return true ;
      break;
      case 59 :
      return false ;
      break;
      case 60 :
      return false ;
      break;
      case 61 :
      return false ;
      break;
      case 62 :
      return false ;
      break;
      case 63 :
      return false ;
      break;
      case 64 :
      F_Ask_app_name = Value;
      return true ;
      break;
      case 65 :
      return false ;
      break;
      case 66 :
      return false ;
      break;
      case 67 :
      F_Center = Value;
      return true ;
      break;
      case 68 :
      return false ;
      break;
      case 69 :
      return false ;
      break;
      case 70 :
      return false ;
      break;
      case 71 :
      return false ;
      break;
      case 72 :
      return false ;
      break;
      case 73 :
      return false ;
      break;
      case 74 :
      return false ;
      break;
      case 75 :
      return false ;
      break;
      case 76 :
      return false ;
      break;
      }
     return false ;
  }
  /// <summary>
  /// Assigns integer fields from a long and returns true for fifteen indices: 2, 5, 10, 11, 20, 35,
  /// 37, 38, 40, 46, 48, 55, 56, 60 and 62. Any other index returns false without change, and
  /// Index_in_array is ignored.
  /// </summary>
  public override  bool  RTTI_object_set_int ( int index  ,long Value ,int  Index_in_array) {
    switch( index  ) {
      case 0 :
      return false ;
      break;
      case 1 :
      return false ;
      break;
      case 2 :
      // F_Handle takes the long without the byte cast that indices 20, 38, 48 and 55 apply.
      F_Handle = Value;
      return true ;
      break;
      case 3 :
      return false ;
      break;
      case 4 :
      return false ;
      break;
      case 5 :
      F_local_window_handle = Value;
      return true ;
      break;
      case 6 :
      return false ;
      break;
      case 7 :
      return false ;
      break;
      case 8 :
      return false ;
      break;
      case 9 :
      return false ;
      break;
      case 10 :
      F_Custom_foreground = Value;
      return true ;
      break;
      case 11 :
      F_Custom_background = Value;
      return true ;
      break;
      case 12 :
      return false ;
      break;
      case 13 :
      return false ;
      break;
      case 14 :
      return false ;
      break;
      case 15 :
      return false ;
      break;
      case 16 :
      return false ;
      break;
      case 17 :
      return false ;
      break;
      case 18 :
      return false ;
      break;
      case 19 :
      return false ;
      break;
      case 20 :
      // The cast to byte keeps only the low 8 bits in the default unchecked context. Value 300 is
      // stored as 44 and -1 as 255, yet the method still returns true. The same narrowing applies
      // at indices 38, 48 and 55.
      F_reason_closing = (byte)Value;
      return true ;
      break;
      case 21 :
      return false ;
      break;
      case 22 :
      return false ;
      break;
      case 23 :
      return false ;
      break;
      case 24 :
      return false ;
      break;
      case 25 :
      return false ;
      break;
      case 26 :
      return false ;
      break;
      case 27 :
      return false ;
      break;
      case 28 :
      return false ;
      break;
      case 29 :
      return false ;
      break;
      case 30 :
      return false ;
      break;
      case 31 :
      return false ;
      break;
      case 32 :
      return false ;
      break;
      case 33 :
      return false ;
      break;
      case 34 :
      return false ;
      break;
      case 35 :
      // count_sel_change, level_event, suspended_count and in_process_count accept any long,
      // negatives included. No range is enforced at this layer.
      F_count_sel_change = Value;
      return true ;
      break;
      case 36 :
      return false ;
      break;
      case 37 :
      F_level_event = Value;
      return true ;
      break;
      case 38 :
      F_level_inc_on_event_kind = (byte)Value;
      return true ;
      break;
      case 39 :
      return false ;
      break;
      case 40 :
      F_suspended_count = Value;
      return true ;
      break;
      case 41 :
      return false ;
      break;
      case 42 :
      return false ;
      break;
      case 43 :
      return false ;
      break;
      case 44 :
      return false ;
      break;
      case 45 :
      return false ;
      break;
      case 46 :
      // In_long_operation is written by this integer path, not by RTTI_object_set_bool. A boolean
      // write to index 46 therefore returns false and changes nothing.
      F_In_long_operation = Value;
      return true ;
      break;
      case 47 :
      return false ;
      break;
      case 48 :
      F_Current_event = (byte)Value;
      return true ;
      break;
      case 49 :
      return false ;
      break;
      case 50 :
      return false ;
      break;
      case 51 :
      return false ;
      break;
      case 52 :
      return false ;
      break;
      case 53 :
      return false ;
      break;
      case 54 :
      return false ;
      break;
      case 55 :
      F_local_form_state = (byte)Value;
      return true ;
      break;
      case 56 :
      F_in_process_count = Value;
      return true ;
      break;
      case 57 :
      return false ;
      break;
      case 58 :
      return false ;
      break;
      case 59 :
      return false ;
      break;
      case 60 :
      F_total_adj = Value;
      return true ;
      break;
      case 61 :
      return false ;
      break;
      case 62 :
      // anchoring and total_adj take the long as given. Like every case here, the assignment
      // happens before the method returns true.
      F_anchoring = Value;
      return true ;
      break;
      case 63 :
      return false ;
      break;
      case 64 :
      return false ;
      break;
      case 65 :
      return false ;
      break;
      case 66 :
      return false ;
      break;
      case 67 :
      return false ;
      break;
      case 68 :
      return false ;
      break;
      case 69 :
      return false ;
      break;
      case 70 :
      return false ;
      break;
      case 71 :
      return false ;
      break;
      case 72 :
      return false ;
      break;
      case 73 :
      return false ;
      break;
      case 74 :
      return false ;
      break;
      case 75 :
      return false ;
      break;
      case 76 :
      return false ;
      break;
      }
     return false ;
  }
  /// <summary>
  /// Assigns the five double fields at indices 13, 14, 15, 16 and 33 and returns true. Every other
  /// index returns false unchanged. Value is stored as given, so NaN, infinity or negative sizes
  /// pass through without checks.
  /// </summary>
  public override  bool  RTTI_object_set_real ( int index  ,double Value ,int  Index_in_array) {
    switch( index  ) {
      case 0 :
      return false ;
      break;
      case 1 :
      return false ;
      break;
      case 2 :
      return false ;
      break;
      case 3 :
      return false ;
      break;
      case 4 :
      return false ;
      break;
      case 5 :
      return false ;
      break;
      case 6 :
      return false ;
      break;
      case 7 :
      return false ;
      break;
      case 8 :
      return false ;
      break;
      case 9 :
      return false ;
      break;
      case 10 :
      return false ;
      break;
      case 11 :
      return false ;
      break;
      case 12 :
      return false ;
      break;
      case 13 :
      // want_width, want_height, min_w and min_h are set independently. A minimum larger than the
      // wanted size is accepted here without adjustment.
      F_want_width = Value;
      return true ;
      break;
      case 14 :
      F_want_height = Value;
      return true ;
      break;
      case 15 :
      F_min_w = Value;
      return true ;
      break;
      case 16 :
      F_min_h = Value;
      return true ;
      break;
      case 17 :
      return false ;
      break;
      case 18 :
      return false ;
      break;
      case 19 :
      return false ;
      break;
      case 20 :
      return false ;
      break;
      case 21 :
      return false ;
      break;
      case 22 :
      return false ;
      break;
      case 23 :
      return false ;
      break;
      case 24 :
      return false ;
      break;
      case 25 :
      return false ;
      break;
      case 26 :
      return false ;
      break;
      case 27 :
      return false ;
      break;
      case 28 :
      return false ;
      break;
      case 29 :
      return false ;
      break;
      case 30 :
      return false ;
      break;
      case 31 :
      return false ;
      break;
      case 32 :
      return false ;
      break;
      case 33 :
      // r_vertical_wheel is the only real-valued field writable outside the size group at 13 to
      // 16.
      F_r_vertical_wheel = Value;
      return true ;
      break;
      case 34 :
      return false ;
      break;
      case 35 :
      return false ;
      break;
      case 36 :
      return false ;
      break;
      case 37 :
      return false ;
      break;
      case 38 :
      return false ;
      break;
      case 39 :
      return false ;
      break;
      case 40 :
      return false ;
      break;
      case 41 :
      return false ;
      break;
      case 42 :
      return false ;
      break;
      case 43 :
      return false ;
      break;
      case 44 :
      return false ;
      break;
      case 45 :
      return false ;
      break;
      case 46 :
      return false ;
      break;
      case 47 :
      return false ;
      break;
      case 48 :
      return false ;
      break;
      case 49 :
      return false ;
      break;
      case 50 :
      return false ;
      break;
      case 51 :
      return false ;
      break;
      case 52 :
      return false ;
      break;
      case 53 :
      return false ;
      break;
      case 54 :
      return false ;
      break;
      case 55 :
      return false ;
      break;
      case 56 :
      return false ;
      break;
      case 57 :
      return false ;
      break;
      case 58 :
      return false ;
      break;
      case 59 :
      return false ;
      break;
      case 60 :
      return false ;
      break;
      case 61 :
      return false ;
      break;
      case 62 :
      return false ;
      break;
      case 63 :
      return false ;
      break;
      case 64 :
      return false ;
      break;
      case 65 :
      return false ;
      break;
      case 66 :
      return false ;
      break;
      case 67 :
      return false ;
      break;
      case 68 :
      return false ;
      break;
      case 69 :
      return false ;
      break;
      case 70 :
      return false ;
      break;
      case 71 :
      return false ;
      break;
      case 72 :
      return false ;
      break;
      case 73 :
      return false ;
      break;
      case 74 :
      return false ;
      break;
      case 75 :
      return false ;
      break;
      case 76 :
      return false ;
      break;
      }
     return false ;
  }
  /// <summary>
  /// Assigns the string fields at the same indices that RTTI_object_get_string reads. Those cases
  /// return true after assigning. Index_in_array is ignored.
  /// </summary>
  public override  bool  RTTI_object_set_string ( int index  ,string Value ,int  Index_in_array) {
    switch( index  ) {
      case 0 :
      // A null Value is stored as is; the matching getter case then returns null.
      F_Alias = Value ;
      return true ;
      break;
      case 1 :
      return false ;
      break;
      case 2 :
      return false ;
      break;
      case 3 :
      return false ;
      break;
      case 4 :
      return false ;
      break;
      case 5 :
      return false ;
      break;
      case 6 :
      F_local_caption = Value ;
      return true ;
      break;
      case 7 :
      return false ;
      break;
      case 8 :
      return false ;
      break;
      case 9 :
      return false ;
      break;
      case 10 :
      return false ;
      break;
      case 11 :
      return false ;
      break;
      case 12 :
      return false ;
      break;
      case 13 :
      return false ;
      break;
      case 14 :
      return false ;
      break;
      case 15 :
      return false ;
      break;
      case 16 :
      return false ;
      break;
      case 17 :
      return false ;
      break;
      case 18 :
      return false ;
      break;
      case 19 :
      return false ;
      break;
      case 20 :
      return false ;
      break;
      case 21 :
      return false ;
      break;
      case 22 :
      return false ;
      break;
      case 23 :
      return false ;
      break;
      case 24 :
      return false ;
      break;
      case 25 :
      F_menu_alias = Value ;
      return true ;
      break;
      case 26 :
      return false ;
      break;
      case 27 :
      return false ;
      break;
      case 28 :
      return false ;
      break;
      case 29 :
      return false ;
      break;
      case 30 :
      F_Current_column = Value ;
      return true ;
      break;
      case 31 :
      return false ;
      break;
      case 32 :
      return false ;
      break;
      case 33 :
      return false ;
      break;
      case 34 :
      return false ;
      break;
      case 35 :
      return false ;
      break;
      case 36 :
      return false ;
      break;
      case 37 :
      return false ;
      break;
      case 38 :
      return false ;
      break;
      case 39 :
      return false ;
      break;
      case 40 :
      return false ;
      break;
      case 41 :
      return false ;
      break;
      case 42 :
      return false ;
      break;
      case 43 :
      return false ;
      break;
      case 44 :
      return false ;
      break;
      case 45 :
      return false ;
      break;
      case 46 :
      return false ;
      break;
      case 47 :
      // Overwriting how_to_handle replaces the fixed literal set at construction. Nothing here
      // checks its length or content.
      F_how_to_handle = Value ;
      return true ;
      break;
      case 48 :
      return false ;
      break;
      case 49 :
      F_Alias_current_event = Value ;
      return true ;
      break;
      case 50 :
      return false ;
      break;
      case 51 :
      return false ;
      break;
      case 52 :
      return false ;
      break;
      case 53 :
      return false ;
      break;
      case 54 :
      return false ;
      break;
      case 55 :
      return false ;
      break;
      case 56 :
      return false ;
      break;
      case 57 :
      return false ;
      break;
      case 58 :
      return false ;
      break;
      case 59 :
      // Answer can be written like any other string field. Ready at 58 is a separate bool that
      // this method never touches.
      F_Answer = Value ;
      return true ;
      break;
      case 60 :
      return false ;
      break;
      case 61 :
      return false ;
      break;
      case 62 :
      return false ;
      break;
      case 63 :
      return false ;
      break;
      case 64 :
      return false ;
      break;
      case 65 :
      F_Ask_caption = Value ;
      return true ;
      break;
      case 66 :
      return false ;
      break;
      case 67 :
      return false ;
      break;
      case 68 :
      return false ;
      break;
      case 69 :
      F_Hint = Value ;
      return true ;
      break;
      case 70 :
      return false ;
      break;
      case 71 :
      return false ;
      break;
      case 72 :
      return false ;
      break;
      case 73 :
      return false ;
      break;
      case 74 :
      return false ;
      break;
      case 75 :
      return false ;
      break;
      case 76 :
      return false ;
      break;
      }
     return false ;
  }
/// <summary>
/// Hides the base Write with a typed version over the inherited write field. New and New_nofields
/// point it at the object itself, while init_class_C_Name_session points the None object's write at
/// the Dummy object. The getter's cast throws InvalidCastException if write holds something that is
/// not a C_Name_session.
/// </summary>
public new  C_Name_session  Write { 
    
    get { 
      return (C_Name_session) write;}
    
    set { 
      this.write = value;}
    } //WRITE
  /// <summary>
  /// Builds a fully initialized instance in this order: links, the Write self-reference,
  /// Do.This_obj, then the two field-initializer passes. It returns the hard link, not the object.
  /// </summary>
  public static Ref_obj New () {//Constructor
    C_Name_session Result = new  C_Name_session();
    // The hard link gets second argument 0 and the weak link 1. New_nofields passes 2 for its hard
    // link, so the two factories create hard links with different second arguments.
    Result.hard_link = new  Ref_obj(Result,0);
    Result.weak_link = new  Ref_obj(Result,1);
    // Write points back at the new object itself until something reassigns write.
    Result.Write = Result;
    // Must come after the constructor, which created DO, and after weak_link is assigned, since
    // this line reads weak_link.Obj.
    Result.Do.This_obj = Result.weak_link.Obj;
    // Simple fields go first, then reference and collection fields. Neither pass reads values set
    // by the other, so their order carries no data dependency here.
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link;
  }
  /// <summary>
  /// Gives a starting value to every field that the four RTTI setters can write, in the same order
  /// as their indices. Most start at zero, false or an empty string. The exceptions are
  /// Can_stop_long_operation, Ask_app_name and Center, which start true, and how_to_handle, which
  /// starts as a fixed literal.
  /// </summary>
  public static void  Do_init_fields_simple (C_Name_session Result) {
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
    Result.F_reason_closing = (byte)0;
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
    Result.F_level_inc_on_event_kind = (byte)0;
    Result.F_need_any_change = false;
    Result.F_suspended_count = 0;
    Result.F_any_change_while_suspended = false;
    Result.F_adjust_horizontal_controls = false;
    // One of the three flags that start true. New_nofields does not call this method, so this
    // starting value is not applied to objects built that way.
    Result.F_Can_stop_long_operation = true;
    Result.F_In_long_operation = 0;
    // how_to_handle is the only string here that does not start empty. Every instance built by New
    // is assigned the same literal.
    Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
    Result.F_Current_event = (byte)0;
    Result.F_Alias_current_event = "";
    Result.F_loaded_bounds = false;
    Result.F_local_form_state = (byte)0;
    Result.F_in_process_count = 0;
    Result.F_Ready = false;
    Result.F_Answer = "";
    Result.F_total_adj = 0;
    Result.F_anchoring = 0;
    Result.F_Ask_app_name = true;
    Result.F_Ask_caption = "";
    Result.F_Center = true;
    Result.F_Hint = "";
  }
  /// <summary>
  /// Gives each reference and collection field a non-null starting value. Single references point
  /// at the hard link of the matching class's None object, and each DynAObjHard is constructed with
  /// such a None hard link. local_form_bounds, Key and Ask_size get fresh instances from their own
  /// New.
  /// </summary>
  public static void  Do_init_fields_not_simple (C_Name_session Result) {
    // The DynAObjHard fields are built with the None hard link of their element class: the control
    // one for Child, grayable, can_hide and stack_senders, and the rect one for local_monitors.
    Result.F_Child = new  DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
    Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
    Result.F_local_form_bounds = C_Geometry.St_rect.New();
    Result.F_local_monitors = new  DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
    Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
    Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
    // The int, string and bool collections are constructed without an argument, unlike the
    // DynAObjHard fields around them.
    Result.F_columns = new  DynAInt();
    Result.F_aliases = new  DynAStr();
    Result.F_aligns = new  DynABool();
    Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Key = C_Form.St_key_info.New();
    Result.F_grayable = new  DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
    Result.F_can_hide = new  DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
    Result.F_stack_senders = new  DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
    Result.F_stack_kinds = new  DynAByte();
    // The two event collections both receive the None hard link of St_event_q, the same argument
    // for queue_events and handling_events.
    Result.F_queue_events = new  DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
    Result.F_handling_events = new  DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
    Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
    Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
    Result.F_Ask_size = C_Geometry.St_point.New();
    Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
    Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
    Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
    // The two fields declared in this class start at the None edit and None button objects. Code
    // reading them before they are bound sees those objects rather than null.
    Result.F_Edit_name = C_Edit.NoneObj_C_Edit.hard_link;
    Result.F_Button_ok = C_Button.NoneObj_C_Button.hard_link;
  }
  /// <summary>
  /// Wires links, Write and Do.This_obj the same way New does, but runs neither field initializer.
  /// Any field not given a value elsewhere keeps its language default (null, 0 or false). The hard
  /// link gets second argument 2 instead of 0. init_class_C_Name_session uses this factory for the
  /// None and Dummy objects.
  /// </summary>
  public static Ref_obj New_nofields () {//Nonmember constructor
    C_Name_session Result = new  C_Name_session();
    Result.hard_link = new  Ref_obj(Result, 2);
    Result.weak_link = new  Ref_obj(Result,1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link;
  }
  /// <summary>
  /// Creates a fully initialized instance through New, then calls Owned_by with owner on it, and
  /// returns the same hard link New produced.
  /// </summary>
  public static Ref_obj New_owned(Ref_obj owner) {//Owned constructor
    Ref_obj Result = New();
    Result.Obj.Owned_by(owner);
    return Result;
  }
/// <summary>
/// Creates the class-wide None and Dummy objects. It must run before NoneObj_C_Name_session is
/// read, and before NONE_obj_instance, which dereferences it and throws NullReferenceException
/// while it is still null.
/// </summary>
public static void  init_class_C_Name_session () {
    NoneObj_C_Name_session = (C_Name_session) New_nofields().Obj;
    // Only the None object is marked: its hard link Count becomes -1 and Is_NONE_object becomes
    // true. The Dummy object keeps the Count and flag it had after New_nofields.
    NoneObj_C_Name_session.hard_link.Count =  -1 ;
    NoneObj_C_Name_session.Is_NONE_object = true ;
    DummyObj_C_Name_session = (C_Name_session) New_nofields().Obj;
    // The None object's write now points at Dummy, so Write on the None object returns Dummy.
    // Dummy's own write still points at itself from New_nofields.
    NoneObj_C_Name_session.write = DummyObj_C_Name_session;
    // Both objects receive a Noneclass_C_Name_session helper that is passed its own object,
    // replacing the Methods_C_Name_session the constructor created.
    NoneObj_C_Name_session.DO = new  Noneclass_C_Name_session(NoneObj_C_Name_session ) ;
    DummyObj_C_Name_session.DO = new  Noneclass_C_Name_session(DummyObj_C_Name_session ) ;
    
    }//method
  /// <summary>
  /// Returns the C_Dialog_common None object, not this class's own None object.
  /// </summary>
  public override  AL4_object NONE_base_obj () {
    return  C_Dialog_common.NoneObj_C_Dialog_common;
    }//method
  /// <summary>
  /// Returns the hard link of this class's None object, the one that init_class_C_Name_session
  /// marked with Count -1.
  /// </summary>
  public override Ref_obj NONE_obj_instance () {
    return  NoneObj_C_Name_session.hard_link;
    }//method
}//class
}//namespace
