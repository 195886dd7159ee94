using System;
using System.Windows.Forms;
using System.Drawing;
using AL4;
using static AL4.St_highest;

namespace EvviTor {
/// <summary>
/// A borderless notice window with a text message and an OK button. A timer closes it after
/// Max_show_time seconds, and it can ring a bell when Want_bells is set. All fields, inherited ones
/// included, are listed by a flat index from 0 to 80 that the RTTI methods below share.
/// </summary>
public class C_Non_modal_message : C_Form_common {
   /// <summary>
   /// The first localisation item number for this class.
   /// </summary>
   public static int First_localize_item_C_Non_modal_message = 781 ;
   /// <summary>
   /// The shared NONE instance, set up in init_class_C_Non_modal_message. It stands in where no
   /// real message window exists.
   /// </summary>
   public static C_Non_modal_message NoneObj_C_Non_modal_message ;
   /// <summary>
   /// A field-less instance that receives writes made through the NONE object.
   /// </summary>
   public static C_Non_modal_message DummyObj_C_Non_modal_message ;
   public AL4.Ref_obj F_Text_message ; //Memo
   public AL4.Ref_obj F_Button_ok ; // Button
   public AL4.Ref_obj F_Timer_1 ; // Timer
   public AL4.Ref_obj F_start ; // date_time
   /// <summary>
   /// Stored as long, but the default of 10 is written with an int cast. The set-int accessor
   /// stores the full long value.
   /// </summary>
   public long F_Max_show_time ; //integer
   public string F_Text = "" ; //string
   public bool F_Want_bells = false ; //boolean
   /// <summary>
   /// Only created in Do_init_fields_not_simple. No accessor here writes it.
   /// </summary>
   public AL4.Ref_obj F_last_bell ; // date_time
   /// <summary>
   /// DATA is static, so all instances share it. Indexes 66, 71 and 80 each report it.
   /// </summary>
   public static AL4.FixAStr DATA ;
// object
    public override int RTTI_object_type () {
        // The type code 121 identifies this class to the generic accessors.
        return 121 ;
   }
    /// <summary>
    /// Must equal the number of cases in every RTTI switch below, 0 through 80. Adding a field
    /// means updating this count and every switch together.
    /// </summary>
    public override int RTTI_object_field_count () {
        return 81 ;
   }
    /// <summary>
    /// Indexes 0 to 71 are inherited fields and 72 to 80 are this class's own. The order must match
    /// RTTI_object_info_field and the get and set methods.
    /// </summary>
    public override string RTTI_object_field_name ( int index ) {
       switch ( index ) {
        case 0 :  return "Alias"; //string R
        case 1 :  return "Child"; //dynamic array R
        case 2 :  return "Handle"; //integer L
        case 3 :  return "Screen_"; //Form R
        case 4 :  return "in_construct"; //boolean W
        case 5 :  return "local_window_handle"; //integer W
        case 6 :  return "local_caption"; //string W
        case 7 :  return "No_frame"; //boolean W
        case 8 :  return "No_borders"; //boolean W
        case 9 :  return "Custom_colors"; //boolean W
        case 10 :  return "Custom_foreground"; //integer W
        case 11 :  return "Custom_background"; //integer W
        case 12 :  return "local_form_bounds"; //Point W
        case 13 :  return "want_width"; //real W
        case 14 :  return "want_height"; //real W
        case 15 :  return "min_w"; //real RW
        case 16 :  return "min_h"; //real RW
        case 17 :  return "local_monitors"; //dynamic array W
        case 18 :  return "sender_"; //object R
        case 19 :  return "local_form_visible"; //boolean W
        case 20 :  return "reason_closing"; //byte R
        case 21 :  return "Do_not_close"; //boolean W
        case 22 :  return "is_closed"; //boolean W
        case 23 :  return "Closed"; //boolean W
        case 24 :  return "current_modal_dialog_"; //Form L
        case 25 :  return "menu_alias"; //string W
        case 26 :  return "tracking_menu_sel"; //boolean W
        case 27 :  return "columns"; //dynamic array RW
        case 28 :  return "aliases"; //dynamic array RW
        case 29 :  return "aligns"; //dynamic array of alignment RW
        case 30 :  return "Current_column"; //string RW
        case 31 :  return "Default_button"; //Data_widget R
        case 32 :  return "Cancel_button"; //Data_widget R
        case 33 :  return "r_vertical_wheel"; //real W
        case 34 :  return "Key"; //Object
        case 35 :  return "count_sel_change"; //integer RW
        case 36 :  return "any_change_handling"; //boolean W
        case 37 :  return "level_event"; //integer W
        case 38 :  return "level_inc_on_event_kind"; //event_kinds W
        case 39 :  return "need_any_change"; //boolean RW
        case 40 :  return "suspended_count"; //integer RW
        case 41 :  return "any_change_while_suspended"; //boolean R
        case 42 :  return "adjust_horizontal_controls"; //boolean W
        case 43 :  return "grayable"; //dynamic array RW
        case 44 :  return "can_hide"; //dynamic array RW
        case 45 :  return "Can_stop_long_operation"; //boolean W
        case 46 :  return "In_long_operation"; //integer W
        case 47 :  return "how_to_handle"; //string W
        case 48 :  return "Current_event"; //event_kinds W
        case 49 :  return "Alias_current_event"; //string W
        case 50 :  return "stack_senders"; //dynamic array RW
        case 51 :  return "stack_kinds"; //dynamic array RW
        case 52 :  return "queue_events"; //dynamic array RW
        case 53 :  return "handling_events"; //dynamic array RW
        case 54 :  return "loaded_bounds"; //boolean RW
        case 55 :  return "local_form_state"; //close_window_reason All
        case 56 :  return "in_process_count"; //integer RW
        case 57 :  return "parent_form_"; //Form R
        case 58 :  return "Ready"; //boolean R
        case 59 :  return "Answer"; //string R
        case 60 :  return "total_adj"; //integer W
        case 61 :  return "last_c"; //Control
        case 62 :  return "anchoring";
        case 63 :  return "Ask_size"; //Point
        case 64 :  return "Ask_app_name"; //boolean W
        case 65 :  return "Ask_caption"; //string W
        case 66 :  return "DATA"; //dynamic array W
        case 67 :  return "Hint"; //string W
        case 68 :  return "on_wh"; //Control
        case 69 :  return "reactivate"; //Control
        case 70 :  return "timer_reactivate"; //Timer
        // The name DATA occurs at indexes 66, 71 and 80, so the index, not the name, tells them
        // apart.
        case 71 :  return "DATA"; //dynamic array W
        case 72 :  return "Text_message"; //Memo
        case 73 :  return "Button_ok"; //Button
        case 74 :  return "Timer_1"; //Timer
        case 75 :  return "start"; //date_time
        case 76 :  return "Max_show_time"; //integer
        case 77 :  return "Text"; //string
        case 78 :  return "Want_bells"; //boolean
        case 79 :  return "last_bell"; //date_time
        case 80 :  return "DATA"; //dynamic array
        }
       // An index out of range gives an empty name rather than an exception.
       return "" ;
    }
    /// <summary>
    /// For each field, What selects which fact to return: 0 is the type code, 1 marks an array, 2 a
    /// second dimension, 3 whether it is readable, and 4 the current element count.
    /// </summary>
    public override int RTTI_object_info_field ( int index , int What ) {
       switch ( index ) {
        case 0 : // Alias
          switch ( What ){
            case 0: return 5 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 1 : // Child
          switch ( What ){
            case 0: return 75 ; // type
            case 1: return 1 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            // For array fields the count is read live, so it changes as the array grows or
            // shrinks.
            case 4: return F_Child .Count ; // dim_count
         }
          break ;
        case 2 : // Handle
          switch ( What ){
            case 0: return 3 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 3 : // Screen_
          switch ( What ){
            case 0: return 68 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 4 : // in_construct
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 5 : // local_window_handle
          switch ( What ){
            case 0: return 3 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 6 : // local_caption
          switch ( What ){
            case 0: return 5 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 7 : // No_frame
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 8 : // No_borders
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 9 : // Custom_colors
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 10 : // Custom_foreground
          switch ( What ){
            case 0: return 3 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 11 : // Custom_background
          switch ( What ){
            case 0: return 3 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 12 : // local_form_bounds
          switch ( What ){
            case 0: return 263 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 13 : // want_width
          switch ( What ){
            case 0: return 4 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 14 : // want_height
          switch ( What ){
            case 0: return 4 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 15 : // min_w
          switch ( What ){
            case 0: return 4 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 16 : // min_h
          switch ( What ){
            case 0: return 4 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 17 : // local_monitors
          switch ( What ){
            case 0: return 263 ; // type
            case 1: return 1 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return F_local_monitors .Count ; // dim_count
         }
          break ;
        case 18 : // sender_
          switch ( What ){
            case 0: return 75 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 19 : // local_form_visible
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 20 : // reason_closing
          switch ( What ){
            case 0: return 231 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 21 : // Do_not_close
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 22 : // is_closed
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 23 : // Closed
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 24 : // current_modal_dialog_
          switch ( What ){
            case 0: return 70 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 25 : // menu_alias
          switch ( What ){
            case 0: return 5 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 26 : // tracking_menu_sel
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 27 : // columns
          switch ( What ){
            case 0: return 3 ; // type
            case 1: return 1 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return F_columns .Count ; // dim_count
         }
          break ;
        case 28 : // aliases
          switch ( What ){
            case 0: return 5 ; // type
            case 1: return 1 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return F_aliases .Count ; // dim_count
         }
          break ;
        case 29 : // aligns
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 1 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return F_aligns .Count ; // dim_count
         }
          break ;
        case 30 : // Current_column
          switch ( What ){
            case 0: return 5 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 31 : // Default_button
          switch ( What ){
            case 0: return 77 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 32 : // Cancel_button
          switch ( What ){
            case 0: return 77 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 33 : // r_vertical_wheel
          switch ( What ){
            case 0: return 4 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 34 : // Key
          switch ( What ){
            case 0: return 240 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 35 : // count_sel_change
          switch ( What ){
            case 0: return 3 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 36 : // any_change_handling
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 37 : // level_event
          switch ( What ){
            case 0: return 3 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 38 : // level_inc_on_event_kind
          switch ( What ){
            case 0: return 237 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 39 : // need_any_change
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 40 : // suspended_count
          switch ( What ){
            case 0: return 3 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 41 : // any_change_while_suspended
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 42 : // adjust_horizontal_controls
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 43 : // grayable
          switch ( What ){
            case 0: return 75 ; // type
            case 1: return 1 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return F_grayable .Count ; // dim_count
         }
          break ;
        case 44 : // can_hide
          switch ( What ){
            case 0: return 75 ; // type
            case 1: return 1 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return F_can_hide .Count ; // dim_count
         }
          break ;
        case 45 : // Can_stop_long_operation
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 46 : // In_long_operation
          switch ( What ){
            case 0: return 3 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 47 : // how_to_handle
          switch ( What ){
            case 0: return 5 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 48 : // Current_event
          switch ( What ){
            case 0: return 237 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 49 : // Alias_current_event
          switch ( What ){
            case 0: return 5 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 50 : // stack_senders
          switch ( What ){
            case 0: return 75 ; // type
            case 1: return 1 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return F_stack_senders .Count ; // dim_count
         }
          break ;
        case 51 : // stack_kinds
          switch ( What ){
            case 0: return 237 ; // type
            case 1: return 1 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return F_stack_kinds .Count ; // dim_count
         }
          break ;
        case 52 : // queue_events
          switch ( What ){
            case 0: return 241 ; // type
            case 1: return 1 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return F_queue_events .Count ; // dim_count
         }
          break ;
        case 53 : // handling_events
          switch ( What ){
            case 0: return 241 ; // type
            case 1: return 1 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return F_handling_events .Count ; // dim_count
         }
          break ;
        case 54 : // loaded_bounds
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 55 : // local_form_state
          switch ( What ){
            case 0: return 238 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 56 : // in_process_count
          switch ( What ){
            case 0: return 3 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 57 : // parent_form_
          switch ( What ){
            case 0: return 70 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 58 : // Ready
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 59 : // Answer
          switch ( What ){
            case 0: return 5 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 60 : // total_adj
          switch ( What ){
            case 0: return 3 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 61 : // last_c
          switch ( What ){
            case 0: return 75 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 62 : // anchoring
          switch ( What ){
            case 0: return 3 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 63 : // Ask_size
          switch ( What ){
            case 0: return 262 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 64 : // Ask_app_name
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 65 : // Ask_caption
          switch ( What ){
            case 0: return 5 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 66 : // DATA
          switch ( What ){
            case 0: return 5 ; // type
            case 1: return 1 ; // dim
            case 2: return 1 ; // dim2
            case 3: return 1 ; // readable
            // DATA is the only field that reports a second dimension.
            case 4: return DATA .Count ; // dim_count
         }
          break ;
        case 67 : // Hint
          switch ( What ){
            case 0: return 5 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 68 : // on_wh
          switch ( What ){
            case 0: return 75 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 69 : // reactivate
          switch ( What ){
            case 0: return 75 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 70 : // timer_reactivate
          switch ( What ){
            case 0: return 93 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 71 : // DATA
          switch ( What ){
            case 0: return 5 ; // type
            case 1: return 1 ; // dim
            case 2: return 1 ; // dim2
            case 3: return 1 ; // readable
            case 4: return DATA .Count ; // dim_count
         }
          break ;
        // Text_message has type code 81. Button_ok and the default and cancel buttons share code
        // 77, and both timers share code 93.
        case 72 : // Text_message
          switch ( What ){
            case 0: return 81 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 73 : // Button_ok
          switch ( What ){
            case 0: return 77 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 74 : // Timer_1
          switch ( What ){
            case 0: return 93 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        // start and last_bell report as not readable through these accessors.
        case 75 : // start
          switch ( What ){
            case 0: return 221 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 76 : // Max_show_time
          switch ( What ){
            case 0: return 3 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 77 : // Text
          switch ( What ){
            case 0: return 5 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 78 : // Want_bells
          switch ( What ){
            case 0: return 179 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 1 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 79 : // last_bell
          switch ( What ){
            case 0: return 221 ; // type
            case 1: return 0 ; // dim
            case 2: return 0 ; // dim2
            case 3: return 0 ; // readable
            case 4: return 0 ; // dim_count
         }
          break ;
        case 80 : // DATA
          switch ( What ){
            case 0: return 5 ; // type
            case 1: return 1 ; // dim
            case 2: return 1 ; // dim2
            case 3: return 1 ; // readable
            case 4: return DATA .Count ; // dim_count
         }
          break ;
      }
       // An unknown index or What value gives 0, the same as a non-array field.
       return 0 ;
   }
    /// <summary>
    /// Only string fields are returned. Every other index falls through to an empty string, so an
    /// empty result cannot tell an empty string from an unsupported field. Index_in_array is not
    /// used.
    /// </summary>
    public override string RTTI_object_get_string ( int index , int Index_in_array ) {
       switch ( index ) {
        case 0 : // Alias
          return F_Alias; break ;
        case 1 : // Child
          break ;
        case 2 : // Handle
          break ;
        case 3 : // Screen_
          break ;
        case 4 : // in_construct
          break ;
        case 5 : // local_window_handle
          break ;
        case 6 : // local_caption
          return F_local_caption; break ;
        case 7 : // No_frame
          break ;
        case 8 : // No_borders
          break ;
        case 9 : // Custom_colors
          break ;
        case 10 : // Custom_foreground
          break ;
        case 11 : // Custom_background
          break ;
        case 12 : // local_form_bounds
          break ;
        case 13 : // want_width
          break ;
        case 14 : // want_height
          break ;
        case 15 : // min_w
          break ;
        case 16 : // min_h
          break ;
        case 17 : // local_monitors
          break ;
        case 18 : // sender_
          break ;
        case 19 : // local_form_visible
          break ;
        case 20 : // reason_closing
          break ;
        case 21 : // Do_not_close
          break ;
        case 22 : // is_closed
          break ;
        case 23 : // Closed
          break ;
        case 24 : // current_modal_dialog_
          break ;
        case 25 : // menu_alias
          return F_menu_alias; break ;
        case 26 : // tracking_menu_sel
          break ;
        case 27 : // columns
          break ;
        case 28 : // aliases
          break ;
        case 29 : // aligns
          break ;
        case 30 : // Current_column
          return F_Current_column; break ;
        case 31 : // Default_button
          break ;
        case 32 : // Cancel_button
          break ;
        case 33 : // r_vertical_wheel
          break ;
        case 34 : // Key
          break ;
        case 35 : // count_sel_change
          break ;
        case 36 : // any_change_handling
          break ;
        case 37 : // level_event
          break ;
        case 38 : // level_inc_on_event_kind
          break ;
        case 39 : // need_any_change
          break ;
        case 40 : // suspended_count
          break ;
        case 41 : // any_change_while_suspended
          break ;
        case 42 : // adjust_horizontal_controls
          break ;
        case 43 : // grayable
          break ;
        case 44 : // can_hide
          break ;
        case 45 : // Can_stop_long_operation
          break ;
        case 46 : // In_long_operation
          break ;
        case 47 : // how_to_handle
          return F_how_to_handle; break ;
        case 48 : // Current_event
          break ;
        case 49 : // Alias_current_event
          return F_Alias_current_event; break ;
        case 50 : // stack_senders
          break ;
        case 51 : // stack_kinds
          break ;
        case 52 : // queue_events
          break ;
        case 53 : // handling_events
          break ;
        case 54 : // loaded_bounds
          break ;
        case 55 : // local_form_state
          break ;
        case 56 : // in_process_count
          break ;
        case 57 : // parent_form_
          break ;
        case 58 : // Ready
          break ;
        case 59 : // Answer
          return F_Answer; break ;
        case 60 : // total_adj
          break ;
        case 61 : // last_c
          break ;
        case 62 : // anchoring
          break ;
        case 63 : // Ask_size
          break ;
        case 64 : // Ask_app_name
          break ;
        case 65 : // Ask_caption
          return F_Ask_caption; break ;
        case 66 : // DATA
          break ;
        case 67 : // Hint
          return F_Hint; break ;
        case 68 : // on_wh
          break ;
        case 69 : // reactivate
          break ;
        case 70 : // timer_reactivate
          break ;
        case 71 : // DATA
          break ;
        case 72 : // Text_message
          break ;
        case 73 : // Button_ok
          break ;
        case 74 : // Timer_1
          break ;
        case 75 : // start
          break ;
        case 76 : // Max_show_time
          break ;
        case 77 : // Text
          // Reads the message text, the field added by this class.
          return F_Text; break ;
        case 78 : // Want_bells
          break ;
        case 79 : // last_bell
          break ;
        case 80 : // DATA
          break ;
     }
       return "" ;
    }
    /// <summary>
    /// Returns true only for the boolean fields it assigns and false for all others. Index_in_array
    /// is not used.
    /// </summary>
    public override bool RTTI_object_set_bool ( int index , bool Value , int Index_in_array ) {
       switch ( index ) {
        case 0 : // Alias
          return false; break ;
        case 1 : // Child
          return false; break ;
        case 2 : // Handle
          return false; break ;
        case 3 : // Screen_
          return false; break ;
        case 4 : // in_construct
          F_in_construct = Value;
          return true ; break ;
        case 5 : // local_window_handle
          return false; break ;
        case 6 : // local_caption
          return false; break ;
        case 7 : // No_frame
          F_No_frame = Value;
          return true ; break ;
        case 8 : // No_borders
          F_No_borders = Value;
          return true ; break ;
        case 9 : // Custom_colors
          F_Custom_colors = Value;
          return true ; break ;
        case 10 : // Custom_foreground
          return false; break ;
        case 11 : // Custom_background
          return false; break ;
        case 12 : // local_form_bounds
          return false; break ;
        case 13 : // want_width
          return false; break ;
        case 14 : // want_height
          return false; break ;
        case 15 : // min_w
          return false; break ;
        case 16 : // min_h
          return false; break ;
        case 17 : // local_monitors
          return false; break ;
        case 18 : // sender_
          return false; break ;
        case 19 : // local_form_visible
          F_local_form_visible = Value;
          return true ; break ;
        case 20 : // reason_closing
          return false; break ;
        case 21 : // Do_not_close
          F_Do_not_close = Value;
          return true ; break ;
        case 22 : // is_closed
          F_is_closed = Value;
          return true ; break ;
        case 23 : // Closed
          F_Closed = Value;
          return true ; break ;
        case 24 : // current_modal_dialog_
          return false; break ;
        case 25 : // menu_alias
          return false; break ;
        case 26 : // tracking_menu_sel
          F_tracking_menu_sel = Value;
          return true ; break ;
        case 27 : // columns
          return false; break ;
        case 28 : // aliases
          return false; break ;
        case 29 : // aligns
          return false; break ;
        case 30 : // Current_column
          return false; break ;
        case 31 : // Default_button
          return false; break ;
        case 32 : // Cancel_button
          return false; break ;
        case 33 : // r_vertical_wheel
          return false; break ;
        case 34 : // Key
          return false; break ;
        case 35 : // count_sel_change
          return false; break ;
        case 36 : // any_change_handling
          F_any_change_handling = Value;
          return true ; break ;
        case 37 : // level_event
          return false; break ;
        case 38 : // level_inc_on_event_kind
          return false; break ;
        case 39 : // need_any_change
          F_need_any_change = Value;
          return true ; break ;
        case 40 : // suspended_count
          return false; break ;
        case 41 : // any_change_while_suspended
          F_any_change_while_suspended = Value;
          return true ; break ;
        case 42 : // adjust_horizontal_controls
          F_adjust_horizontal_controls = Value;
          return true ; break ;
        case 43 : // grayable
          return false; break ;
        case 44 : // can_hide
          return false; break ;
        case 45 : // Can_stop_long_operation
          F_Can_stop_long_operation = Value;
          return true ; break ;
        case 46 : // In_long_operation
          return false; break ;
        case 47 : // how_to_handle
          return false; break ;
        case 48 : // Current_event
          return false; break ;
        case 49 : // Alias_current_event
          return false; break ;
        case 50 : // stack_senders
          return false; break ;
        case 51 : // stack_kinds
          return false; break ;
        case 52 : // queue_events
          return false; break ;
        case 53 : // handling_events
          return false; break ;
        case 54 : // loaded_bounds
          F_loaded_bounds = Value;
          return true ; break ;
        case 55 : // local_form_state
          return false; break ;
        case 56 : // in_process_count
          return false; break ;
        case 57 : // parent_form_
          return false; break ;
        case 58 : // Ready
          F_Ready = Value;
          return true ; break ;
        case 59 : // Answer
          return false; break ;
        case 60 : // total_adj
          return false; break ;
        case 61 : // last_c
          return false; break ;
        case 62 : // anchoring
          return false; break ;
        case 63 : // Ask_size
          return false; break ;
        case 64 : // Ask_app_name
          F_Ask_app_name = Value;
          return true ; break ;
        case 65 : // Ask_caption
          return false; break ;
        case 66 : // DATA
          return false; break ;
        case 67 : // Hint
          return false; break ;
        case 68 : // on_wh
          return false; break ;
        case 69 : // reactivate
          return false; break ;
        case 70 : // timer_reactivate
          return false; break ;
        case 71 : // DATA
          return false; break ;
        case 72 : // Text_message
          return false; break ;
        case 73 : // Button_ok
          return false; break ;
        case 74 : // Timer_1
          return false; break ;
        case 75 : // start
          return false; break ;
        case 76 : // Max_show_time
          return false; break ;
        case 77 : // Text
          return false; break ;
        // Turns the bell on or off for this window.
        case 78 : // Want_bells
          F_Want_bells = Value;
          return true ; break ;
        case 79 : // last_bell
          return false; break ;
        case 80 : // DATA
          return false; break ;
     }
       return false ;
    }
    /// <summary>
    /// Values of any size are accepted as long. Fields of byte or enum type are narrowed with a
    /// cast, so values above 255 wrap. For example, 300 is stored as 44.
    /// </summary>
    public override bool RTTI_object_set_int ( int index , long Value , int Index_in_array ) {
       switch ( index ) {
        case 0 : // Alias
          return false; break ;
        case 1 : // Child
          return false; break ;
        case 2 : // Handle
          F_Handle = Value;
          return true ; break ;
        case 3 : // Screen_
          return false; break ;
        case 4 : // in_construct
          return false; break ;
        case 5 : // local_window_handle
          F_local_window_handle = Value;
          return true ; break ;
        case 6 : // local_caption
          return false; break ;
        case 7 : // No_frame
          return false; break ;
        case 8 : // No_borders
          return false; break ;
        case 9 : // Custom_colors
          return false; break ;
        case 10 : // Custom_foreground
          F_Custom_foreground = Value;
          return true ; break ;
        case 11 : // Custom_background
          F_Custom_background = Value;
          return true ; break ;
        case 12 : // local_form_bounds
          return false; break ;
        case 13 : // want_width
          return false; break ;
        case 14 : // want_height
          return false; break ;
        case 15 : // min_w
          return false; break ;
        case 16 : // min_h
          return false; break ;
        case 17 : // local_monitors
          return false; break ;
        case 18 : // sender_
          return false; break ;
        case 19 : // local_form_visible
          return false; break ;
        case 20 : // reason_closing
          // The cast to byte keeps only the low 8 bits.
          F_reason_closing = (byte) Value;
          return true ; break ;
        case 21 : // Do_not_close
          return false; break ;
        case 22 : // is_closed
          return false; break ;
        case 23 : // Closed
          return false; break ;
        case 24 : // current_modal_dialog_
          return false; break ;
        case 25 : // menu_alias
          return false; break ;
        case 26 : // tracking_menu_sel
          return false; break ;
        case 27 : // columns
          return false; break ;
        case 28 : // aliases
          return false; break ;
        case 29 : // aligns
          return false; break ;
        case 30 : // Current_column
          return false; break ;
        case 31 : // Default_button
          return false; break ;
        case 32 : // Cancel_button
          return false; break ;
        case 33 : // r_vertical_wheel
          return false; break ;
        case 34 : // Key
          return false; break ;
        case 35 : // count_sel_change
          F_count_sel_change = Value;
          return true ; break ;
        case 36 : // any_change_handling
          return false; break ;
        case 37 : // level_event
          F_level_event = Value;
          return true ; break ;
        case 38 : // level_inc_on_event_kind
          F_level_inc_on_event_kind = (byte) Value;
          return true ; break ;
        case 39 : // need_any_change
          return false; break ;
        case 40 : // suspended_count
          F_suspended_count = Value;
          return true ; break ;
        case 41 : // any_change_while_suspended
          return false; break ;
        case 42 : // adjust_horizontal_controls
          return false; break ;
        case 43 : // grayable
          return false; break ;
        case 44 : // can_hide
          return false; break ;
        case 45 : // Can_stop_long_operation
          return false; break ;
        case 46 : // In_long_operation
          F_In_long_operation = Value;
          return true ; break ;
        case 47 : // how_to_handle
          return false; break ;
        case 48 : // Current_event
          F_Current_event = (byte) Value;
          return true ; break ;
        case 49 : // Alias_current_event
          return false; break ;
        case 50 : // stack_senders
          return false; break ;
        case 51 : // stack_kinds
          return false; break ;
        case 52 : // queue_events
          return false; break ;
        case 53 : // handling_events
          return false; break ;
        case 54 : // loaded_bounds
          return false; break ;
        case 55 : // local_form_state
          F_local_form_state = (byte) Value;
          return true ; break ;
        case 56 : // in_process_count
          F_in_process_count = Value;
          return true ; break ;
        case 57 : // parent_form_
          return false; break ;
        case 58 : // Ready
          return false; break ;
        case 59 : // Answer
          return false; break ;
        case 60 : // total_adj
          F_total_adj = Value;
          return true ; break ;
        case 61 : // last_c
          return false; break ;
        case 62 : // anchoring
          F_anchoring = Value;
          return true ; break ;
        case 63 : // Ask_size
          return false; break ;
        case 64 : // Ask_app_name
          return false; break ;
        case 65 : // Ask_caption
          return false; break ;
        case 66 : // DATA
          return false; break ;
        case 67 : // Hint
          return false; break ;
        case 68 : // on_wh
          return false; break ;
        case 69 : // reactivate
          return false; break ;
        case 70 : // timer_reactivate
          return false; break ;
        case 71 : // DATA
          return false; break ;
        case 72 : // Text_message
          return false; break ;
        case 73 : // Button_ok
          return false; break ;
        case 74 : // Timer_1
          return false; break ;
        case 75 : // start
          return false; break ;
        // No range check is made, so zero or a negative time is stored as given.
        case 76 : // Max_show_time
          F_Max_show_time = Value;
          return true ; break ;
        case 77 : // Text
          return false; break ;
        case 78 : // Want_bells
          return false; break ;
        case 79 : // last_bell
          return false; break ;
        case 80 : // DATA
          return false; break ;
     }
       return false ;
    }
    /// <summary>
    /// Only the size fields and r_vertical_wheel take real values. Every other index returns false.
    /// </summary>
    public override bool RTTI_object_set_real ( int index , double Value , int Index_in_array ) {
       switch ( index ) {
        case 0 : // Alias
          return false; break ;
        case 1 : // Child
          return false; break ;
        case 2 : // Handle
          return false; break ;
        case 3 : // Screen_
          return false; break ;
        case 4 : // in_construct
          return false; break ;
        case 5 : // local_window_handle
          return false; break ;
        case 6 : // local_caption
          return false; break ;
        case 7 : // No_frame
          return false; break ;
        case 8 : // No_borders
          return false; break ;
        case 9 : // Custom_colors
          return false; break ;
        case 10 : // Custom_foreground
          return false; break ;
        case 11 : // Custom_background
          return false; break ;
        case 12 : // local_form_bounds
          return false; break ;
        case 13 : // want_width
          F_want_width = Value;
          return true ; break ;
        case 14 : // want_height
          F_want_height = Value;
          return true ; break ;
        case 15 : // min_w
          F_min_w = Value;
          return true ; break ;
        case 16 : // min_h
          F_min_h = Value;
          return true ; break ;
        case 17 : // local_monitors
          return false; break ;
        case 18 : // sender_
          return false; break ;
        case 19 : // local_form_visible
          return false; break ;
        case 20 : // reason_closing
          return false; break ;
        case 21 : // Do_not_close
          return false; break ;
        case 22 : // is_closed
          return false; break ;
        case 23 : // Closed
          return false; break ;
        case 24 : // current_modal_dialog_
          return false; break ;
        case 25 : // menu_alias
          return false; break ;
        case 26 : // tracking_menu_sel
          return false; break ;
        case 27 : // columns
          return false; break ;
        case 28 : // aliases
          return false; break ;
        case 29 : // aligns
          return false; break ;
        case 30 : // Current_column
          return false; break ;
        case 31 : // Default_button
          return false; break ;
        case 32 : // Cancel_button
          return false; break ;
        case 33 : // r_vertical_wheel
          F_r_vertical_wheel = Value;
          return true ; break ;
        case 34 : // Key
          return false; break ;
        case 35 : // count_sel_change
          return false; break ;
        case 36 : // any_change_handling
          return false; break ;
        case 37 : // level_event
          return false; break ;
        case 38 : // level_inc_on_event_kind
          return false; break ;
        case 39 : // need_any_change
          return false; break ;
        case 40 : // suspended_count
          return false; break ;
        case 41 : // any_change_while_suspended
          return false; break ;
        case 42 : // adjust_horizontal_controls
          return false; break ;
        case 43 : // grayable
          return false; break ;
        case 44 : // can_hide
          return false; break ;
        case 45 : // Can_stop_long_operation
          return false; break ;
        case 46 : // In_long_operation
          return false; break ;
        case 47 : // how_to_handle
          return false; break ;
        case 48 : // Current_event
          return false; break ;
        case 49 : // Alias_current_event
          return false; break ;
        case 50 : // stack_senders
          return false; break ;
        case 51 : // stack_kinds
          return false; break ;
        case 52 : // queue_events
          return false; break ;
        case 53 : // handling_events
          return false; break ;
        case 54 : // loaded_bounds
          return false; break ;
        case 55 : // local_form_state
          return false; break ;
        case 56 : // in_process_count
          return false; break ;
        case 57 : // parent_form_
          return false; break ;
        case 58 : // Ready
          return false; break ;
        case 59 : // Answer
          return false; break ;
        case 60 : // total_adj
          return false; break ;
        case 61 : // last_c
          return false; break ;
        case 62 : // anchoring
          return false; break ;
        case 63 : // Ask_size
          return false; break ;
        case 64 : // Ask_app_name
          return false; break ;
        case 65 : // Ask_caption
          return false; break ;
        case 66 : // DATA
          return false; break ;
        case 67 : // Hint
          return false; break ;
        case 68 : // on_wh
          return false; break ;
        case 69 : // reactivate
          return false; break ;
        case 70 : // timer_reactivate
          return false; break ;
        case 71 : // DATA
          return false; break ;
        case 72 : // Text_message
          return false; break ;
        case 73 : // Button_ok
          return false; break ;
        case 74 : // Timer_1
          return false; break ;
        case 75 : // start
          return false; break ;
        case 76 : // Max_show_time
          return false; break ;
        case 77 : // Text
          return false; break ;
        case 78 : // Want_bells
          return false; break ;
        case 79 : // last_bell
          return false; break ;
        case 80 : // DATA
          return false; break ;
     }
       return false ;
    }
    /// <summary>
    /// Returns true after storing a string field, false for any other index.
    /// </summary>
    public override bool RTTI_object_set_string ( int index , string Value , int Index_in_array ) {
       switch ( index ) {
        case 0 : // Alias
          F_Alias = Value; return true ;
        case 1 : // Child
          return false; break ;
        case 2 : // Handle
          return false; break ;
        case 3 : // Screen_
          return false; break ;
        case 4 : // in_construct
          return false; break ;
        case 5 : // local_window_handle
          return false; break ;
        case 6 : // local_caption
          F_local_caption = Value; return true ;
        case 7 : // No_frame
          return false; break ;
        case 8 : // No_borders
          return false; break ;
        case 9 : // Custom_colors
          return false; break ;
        case 10 : // Custom_foreground
          return false; break ;
        case 11 : // Custom_background
          return false; break ;
        case 12 : // local_form_bounds
          return false; break ;
        case 13 : // want_width
          return false; break ;
        case 14 : // want_height
          return false; break ;
        case 15 : // min_w
          return false; break ;
        case 16 : // min_h
          return false; break ;
        case 17 : // local_monitors
          return false; break ;
        case 18 : // sender_
          return false; break ;
        case 19 : // local_form_visible
          return false; break ;
        case 20 : // reason_closing
          return false; break ;
        case 21 : // Do_not_close
          return false; break ;
        case 22 : // is_closed
          return false; break ;
        case 23 : // Closed
          return false; break ;
        case 24 : // current_modal_dialog_
          return false; break ;
        case 25 : // menu_alias
          F_menu_alias = Value; return true ;
        case 26 : // tracking_menu_sel
          return false; break ;
        case 27 : // columns
          return false; break ;
        case 28 : // aliases
          return false; break ;
        case 29 : // aligns
          return false; break ;
        case 30 : // Current_column
          F_Current_column = Value; return true ;
        case 31 : // Default_button
          return false; break ;
        case 32 : // Cancel_button
          return false; break ;
        case 33 : // r_vertical_wheel
          return false; break ;
        case 34 : // Key
          return false; break ;
        case 35 : // count_sel_change
          return false; break ;
        case 36 : // any_change_handling
          return false; break ;
        case 37 : // level_event
          return false; break ;
        case 38 : // level_inc_on_event_kind
          return false; break ;
        case 39 : // need_any_change
          return false; break ;
        case 40 : // suspended_count
          return false; break ;
        case 41 : // any_change_while_suspended
          return false; break ;
        case 42 : // adjust_horizontal_controls
          return false; break ;
        case 43 : // grayable
          return false; break ;
        case 44 : // can_hide
          return false; break ;
        case 45 : // Can_stop_long_operation
          return false; break ;
        case 46 : // In_long_operation
          return false; break ;
        case 47 : // how_to_handle
          F_how_to_handle = Value; return true ;
        case 48 : // Current_event
          return false; break ;
        case 49 : // Alias_current_event
          F_Alias_current_event = Value; return true ;
        case 50 : // stack_senders
          return false; break ;
        case 51 : // stack_kinds
          return false; break ;
        case 52 : // queue_events
          return false; break ;
        case 53 : // handling_events
          return false; break ;
        case 54 : // loaded_bounds
          return false; break ;
        case 55 : // local_form_state
          return false; break ;
        case 56 : // in_process_count
          return false; break ;
        case 57 : // parent_form_
          return false; break ;
        case 58 : // Ready
          return false; break ;
        case 59 : // Answer
          F_Answer = Value; return true ;
        case 60 : // total_adj
          return false; break ;
        case 61 : // last_c
          return false; break ;
        case 62 : // anchoring
          return false; break ;
        case 63 : // Ask_size
          return false; break ;
        case 64 : // Ask_app_name
          return false; break ;
        case 65 : // Ask_caption
          F_Ask_caption = Value; return true ;
        case 66 : // DATA
          return false; break ;
        case 67 : // Hint
          F_Hint = Value; return true ;
        case 68 : // on_wh
          return false; break ;
        case 69 : // reactivate
          return false; break ;
        case 70 : // timer_reactivate
          return false; break ;
        case 71 : // DATA
          return false; break ;
        case 72 : // Text_message
          return false; break ;
        case 73 : // Button_ok
          return false; break ;
        case 74 : // Timer_1
          return false; break ;
        case 75 : // start
          return false; break ;
        case 76 : // Max_show_time
          return false; break ;
        // Sets the message text. The window is not redrawn by this call.
        case 77 : // Text
          F_Text = Value; return true ;
        case 78 : // Want_bells
          return false; break ;
        case 79 : // last_bell
          return false; break ;
        case 80 : // DATA
          return false; break ;
     }
       return false ;
    }
    // object
    public C_Non_modal_message Write { //writable version is Cast to derived class (to make DO)
       get {
           return (C_Non_modal_message) write;
       }
       set {
           write = value;
       }
   }
    /// <summary>
    /// This is the normal way to create an instance, with both simple and reference fields filled.
    /// The caller receives the hard link, so the object lives through that reference.
    /// </summary>
    public static AL4.Ref_obj New () { //all new objects are made by New
       C_Non_modal_message Result = new C_Non_modal_message () ;
       // Link kind 0 is used for the hard link of an ordinary object, kind 2 for the NONE object
       // in New_nofields, and kind 1 for every weak link.
       Result.hard_link = new AL4.Ref_obj ( Result , 0 );
       Result.weak_link = new AL4.Ref_obj ( Result , 1 );
       // The object acts as its own writable view. Write casts to this class, so this assignment
       // must come before anything reads Write.
       Result.Write = Result; // for writable objects only. Cast may be different
       // This needs the weak link, so it must run after the links are created. Using the weak link
       // keeps the object from holding a hard reference to itself.
       Result.Do.This_obj = Result.weak_link.Obj; // fills This_obj for OwnObj and does nothing for non OwnObj. 
       // Simple fields are set before reference fields, so defaults such as Max_show_time are
       // already in place when the second step runs.
       Do_init_fields_simple( Result);
       Do_init_fields_not_simple( Result);
       return Result.hard_link;
   }
    /// <summary>
    /// Resets every inherited and own simple field to a known default. The values set here are the
    /// defaults a new instance starts from.
    /// </summary>
    public static void Do_init_fields_simple ( C_Non_modal_message Result ) {
       Result.F_Alias = "" ;
       Result.F_Handle = 0 ;
       Result.F_in_construct = false ;
       Result.F_local_window_handle = 0 ;
       Result.F_local_caption = "" ;
       Result.F_No_frame = false ;
       Result.F_No_borders = false ;
       Result.F_Custom_colors = false ;
       Result.F_Custom_foreground = 0 ;
       Result.F_Custom_background = 0 ;
       Result.F_want_width = 0 ; //  init real rat & exp
       Result.F_want_height = 0 ; //  init real rat & exp
       Result.F_min_w = 0 ; //  init real rat & exp
       Result.F_min_h = 0 ; //  init real rat & exp
       Result.F_local_form_visible = false ;
       Result.F_reason_closing = 0 ;
       Result.F_Do_not_close = false ;
       Result.F_is_closed = false ;
       Result.F_Closed = false ;
       Result.F_menu_alias = "" ;
       Result.F_tracking_menu_sel = false ;
       Result.F_Current_column = "" ;
       Result.F_r_vertical_wheel = 0 ; //  init real rat & exp
       Result.F_count_sel_change = 0 ;
       Result.F_any_change_handling = false ;
       Result.F_level_event = 0 ;
       // The cast to int keeps the enum-typed default at zero.
       Result.F_level_inc_on_event_kind = (int) 0 ;
       Result.F_need_any_change = false ;
       Result.F_suspended_count = 0 ;
       Result.F_any_change_while_suspended = false ;
       Result.F_adjust_horizontal_controls = false ;
       // Can_stop_long_operation defaults to true, unlike the other flags, which all start false.
       Result.F_Can_stop_long_operation = true ;
       Result.F_In_long_operation = 0 ;
       // This string is a fixed setting for the inherited how_to_handle field. It can be replaced
       // by index 47 in RTTI_object_set_string.
       Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk" ;
       Result.F_Current_event = (int) 0 ;
       Result.F_Alias_current_event = "" ;
       Result.F_loaded_bounds = false ;
       Result.F_local_form_state = (int) 0 ;
       Result.F_in_process_count = 0 ;
       Result.F_Ready = false ;
       Result.F_Answer = "" ;
       Result.F_total_adj = 0 ;
       Result.F_anchoring = 0 ;
       // Ask_app_name also defaults to true.
       Result.F_Ask_app_name = true ;
       Result.F_Ask_caption = "" ;
       Result.F_Hint = "" ;
       // The default display time is 10, counted in seconds by the timer that closes the window.
       // It can be changed by index through RTTI_object_set_int at index 76.
       Result.F_Max_show_time = (int) 10 ;
       Result.F_Text = "" ;
       // Bells are off unless turned on, for example through RTTI_object_set_bool at index 78.
       Result.F_Want_bells = false ;
   }
    /// <summary>
    /// Each reference field starts at its class's NONE instance or at a fresh empty structure
    /// rather than null, so readers can follow any link without a null check.
    /// </summary>
    public static void Do_init_fields_not_simple ( C_Non_modal_message Result ) {
       // Dynamic arrays of objects are given a NONE element to use as their element default.
       Result.F_Child = new AL4.DynAObjHard ( C_Control.NoneObj_C_Control.hard_link );
       Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
       Result.F_local_form_bounds = C_Geometry.St_rect.New ();
       Result.F_local_monitors = new AL4.DynAObjHard ( C_Geometry.St_rect.NoneObj_St_rect.hard_link );
       Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
       Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
       Result.F_columns = new AL4.DynAInt ();
       Result.F_aliases = new AL4.DynAStr ();
       Result.F_aligns = new AL4.DynABool ();
       Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
       Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
       Result.F_Key = C_Form.St_key_info.New ();
       Result.F_grayable = new AL4.DynAObjHard ( C_Control.NoneObj_C_Control.hard_link );
       Result.F_can_hide = new AL4.DynAObjHard ( C_Control.NoneObj_C_Control.hard_link );
       Result.F_stack_senders = new AL4.DynAObjHard ( C_Control.NoneObj_C_Control.hard_link );
       Result.F_stack_kinds = new AL4.DynAByte ();
       Result.F_queue_events = new AL4.DynAObjHard ( C_Form.St_event_q.NoneObj_St_event_q.hard_link );
       Result.F_handling_events = new AL4.DynAObjHard ( C_Form.St_event_q.NoneObj_St_event_q.hard_link );
       Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
       Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
       Result.F_Ask_size = C_Geometry.St_point.New ();
       Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
       Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
       Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
       // The message box, OK button and timer start as NONE placeholders until real controls are
       // assigned.
       Result.F_Text_message = C_Memo.NoneObj_C_Memo.hard_link;
       Result.F_Button_ok = C_Button.NoneObj_C_Button.hard_link;
       Result.F_Timer_1 = C_Timer.NoneObj_C_Timer.hard_link;
       // start and last_bell each get their own fresh date-time value, so the two never share one
       // instance.
       Result.F_start = C_Date_time.St_date_time.New ();
       Result.F_last_bell = C_Date_time.St_date_time.New ();
   }
    /// <summary>
    /// Builds an instance with its links but no field initialisation. Here it is only used to make
    /// the NONE and dummy objects.
    /// </summary>
    public static AL4.Ref_obj New_nofields () { //all new objects are made by New
       C_Non_modal_message Result = new C_Non_modal_message () ;
       // Kind 2 marks a NONE-object hard link, unlike kind 0 in New.
       Result.hard_link = new AL4.Ref_obj ( Result , 2 ); // 2 for None object 
       Result.weak_link = new AL4.Ref_obj ( Result , 1 );
       Result.Write = Result; // for writable objects only. Cast may be different
       Result.Do.This_obj = Result.weak_link.Obj; // fills This_obj for OwnObj and does nothing for non OwnObj. 
       return Result.hard_link;
   }
    /// <summary>
    /// Always goes through New, so the object has fully initialised fields before ownership is
    /// assigned.
    /// </summary>
    public static AL4.Ref_obj New_owned ( AL4.Ref_obj owner ) { //for own_obj and aloways call New
       AL4.Ref_obj Result = New ();
        // The owner is recorded only after construction is complete.
        Result.Obj.Owned_by ( owner );
       return Result;
   }
    /// <summary>
    /// Must run after the base class init, because the NONE and dummy objects built here pass
    /// through base-class setup that reads the base class's own NONE objects.
    /// </summary>
    public static void init_class_C_Non_modal_message ( ) { // after C_Form_common.init_class_C_Form_common();
       // The NONE object is built without field initialisation, so its reference fields stay unset
       // and only the link and flag setup below gives it meaning.
       NoneObj_C_Non_modal_message = (C_Non_modal_message) New_nofields () .Obj;
        // A count of -1 marks this hard link as belonging to the shared NONE instance rather than
        // a counted owner.
        NoneObj_C_Non_modal_message.hard_link.Count=-1;
        NoneObj_C_Non_modal_message.Is_NONE_object=true;
        // The dummy object is a second, separate field-less instance that serves as the NONE
        // object's writable side.
        DummyObj_C_Non_modal_message = (C_Non_modal_message) New_nofields () .Obj;
        // Routing the NONE object's write access to the dummy means writes through Write on the
        // NONE object land on the dummy, not on the shared NONE instance.
        NoneObj_C_Non_modal_message.write = DummyObj_C_Non_modal_message ;
        // Both objects get the None method class in place of the normal method set the constructor
        // installed, so calls through DO on them use that class instead.
        NoneObj_C_Non_modal_message.DO = new Noneclass_C_Non_modal_message ( NoneObj_C_Non_modal_message );
        DummyObj_C_Non_modal_message.DO = new Noneclass_C_Non_modal_message ( DummyObj_C_Non_modal_message );
   }
    /// <summary>
    /// For a NONE object, the base object is the base class's NONE instance.
    /// </summary>
    public override AL4.AL4_object NONE_base_obj () { //NONE objects don't have parents
       return C_Form_common.NoneObj_C_Form_common;
   }
    public override AL4.Ref_obj NONE_obj_instance () {
       return NoneObj_C_Non_modal_message.hard_link;
   }
    /// <summary>
    /// Casts the inherited DO to this class's method set. On the NONE and dummy objects DO holds
    /// the None method class instead, so this cast works there only if that class derives from
    /// Methods_C_Non_modal_message.
    /// </summary>
    public Methods_C_Non_modal_message Do { //DO version is Cast to derived class
       get {
           return (Methods_C_Non_modal_message) DO;
       }
   }
   // non object
   public C_Non_modal_message ( ) {
       // Every instance starts with its own method object. init_class_C_Non_modal_message replaces
       // it on the NONE and dummy objects.
       DO = new Methods_C_Non_modal_message ( this );
   }
    /// <summary>
    /// The static constructor gives DATA a single empty-string entry, so DATA.Count is 1 in the
    /// info queries for indexes 66, 71 and 80.
    /// </summary>
    static C_Non_modal_message ( ) {
       DATA = new AL4.FixAStr ( new string [] { "" } );
   }
}
}
