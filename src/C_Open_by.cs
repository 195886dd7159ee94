/*
 * Defines a dialog built on C_Dialog_common that exposes its fields through a numbered RTTI
 * interface, and reads and writes a text file mapping file extensions to the commands that open
 * them. New creates an instance, links it to itself and to its method object, then fills the plain
 * fields and then the reference fields. New_nofields skips that filling and is what
 * init_class_C_Open_by uses to build the shared NONE and dummy dialogs. The RTTI methods address
 * 115 slots by a fixed index, so the name, info, getter and setter methods must all use the same
 * numbering. M_Save_assoc turns St_extension_app entries and their St_application_assoc commands
 * into lines, and M_Load_assoc parses those lines back. The init_class methods must run before any
 * New, because field initialisation copies links from NONE objects.
 */
using AL4;
using System;
using EvviTor;

namespace EvviTor
{
  /// <summary>Dialog_common.C_Open_by</summary>
  public class C_Open_by : C_Dialog_common
  {
    /// <summary>
    /// Typed view of the inherited write reference. New points it at the instance itself, so
    /// assignments through Write change that instance. On the NONE dialog, init_class_C_Open_by
    /// sets write to the dummy, so assignments made through Write on NONE land on the dummy.
    /// </summary>
    public C_Open_by Write { get {return (C_Open_by) write; } set {write = value;} }
    /// <summary>
    /// Builds a fully initialised dialog and returns its hard link. The hard link is created with 0
    /// as its second argument and the weak link with 1. Simple fields are set before reference
    /// fields. The reference step reads the NoneObj link of many other classes, so their init_class
    /// methods must already have run; otherwise a null NoneObj raises a NullReferenceException.
    /// </summary>
    public static new AL4.Ref_obj New ()
    {
      C_Open_by result = new C_Open_by ();
      result .hard_link = new AL4.Ref_obj (result, 0 );
      result .weak_link = new AL4.Ref_obj (result, 1 );
      // Makes the instance its own write target before any field is set. In init_class_C_Open_by,
      // the NONE dialog is the one case where write is pointed elsewhere.
      result .Write = result;
      // Hands the method object, which the constructor stored in DO, a reference to this instance
      // taken from the weak link rather than the hard link.
      result.Do.This_obj = result.weak_link.Obj;
      Do_init_fields_simple (result);
      Do_init_fields_not_simple (result);
      return result . hard_link;
    }
    /// <summary>
    /// Gives the scalar and string fields their starting values. Most start at zero, false or an
    /// empty string, but several do not. Can_stop_long_operation, Ask_app_name and Center start
    /// true, current_ext starts at -1, and how_to_handle starts as a fixed literal. The RTTI
    /// setters can change most of these later.
    /// </summary>
    public static void Do_init_fields_simple (C_Open_by Result)
    {
      Result.F_Alias= "" ;
      Result.F_Handle= 0L ;
      Result.F_in_construct= false ;
      Result.F_local_window_handle= 0L ;
      Result.F_local_caption= "" ;
      Result.F_No_frame= false ;
      Result.F_No_borders= false ;
      Result.F_Custom_colors= false ;
      Result.F_Custom_foreground= 0L ;
      Result.F_Custom_background= 0L ;
      Result.F_want_width= 0 ;
      Result.F_want_height= 0 ;
      Result.F_min_w= 0 ;
      Result.F_min_h= 0 ;
      Result.F_local_form_visible= false ;
      Result.F_reason_closing= 0 ;
      Result.F_Do_not_close= false ;
      Result.F_is_closed= false ;
      Result.F_Closed= false ;
      Result.F_menu_alias= "" ;
      Result.F_tracking_menu_sel= false ;
      Result.F_Current_column= "" ;
      Result.F_r_vertical_wheel= 0 ;
      Result.F_count_sel_change= 0L ;
      Result.F_any_change_handling= false ;
      Result.F_level_event= 0L ;
      Result.F_level_inc_on_event_kind= 0 ;
      Result.F_need_any_change= false ;
      Result.F_suspended_count= 0L ;
      Result.F_any_change_while_suspended= false ;
      Result.F_adjust_horizontal_controls= false ;
      // One of the few flags that starts true. RTTI index 45 accepts a new value for it through
      // RTTI_object_set_bool.
      Result.F_Can_stop_long_operation= true ;
      Result.F_In_long_operation= 0L ;
      // how_to_handle is seeded with a fixed string literal. RTTI index 47 reads and replaces it
      // as a plain string, with no check on its content or length.
      Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
      Result.F_Current_event= 0 ;
      Result.F_Alias_current_event= "" ;
      Result.F_loaded_bounds= false ;
      Result.F_local_form_state= 0 ;
      Result.F_in_process_count= 0L ;
      Result.F_Ready= false ;
      Result.F_Answer= "" ;
      Result.F_total_adj= 0L ;
      Result.F_anchoring= 0L ;
      // Ask_app_name and Center below both start true. RTTI indices 64 and 67 change them through
      // RTTI_object_set_bool.
      Result.F_Ask_app_name= true ;
      Result.F_Ask_caption= "" ;
      Result.F_Center= true ;
      Result.F_Hint= "" ;
      Result.F_Multiselect= false ;
      Result.F_Ext= "" ;
      Result.F_Selected= "" ;
      Result.F_Param= "" ;
      // current_ext starts at -1 rather than 0 and is stored as a long. RTTI index 109 writes it
      // as a full Int64, with no cast.
      Result.F_current_ext= -1L ;
      Result.F_Path= "" ;
      Result.F_loading= false ;
      Result.F_from_assoc= false ;
    }
    /// <summary>
    /// Sets the reference and collection fields. Single references start as the hard link of the
    /// NONE object of their class rather than null, so reading an unset control still yields an
    /// object. Object arrays are new DynAObjHard instances, each constructed with the NONE link of
    /// its element class. Plain arrays such as columns, aliases and aligns are new typed arrays.
    /// Every NoneObj read here must already exist, including NoneObj_St_extension_app for
    /// All_assoc.
    /// </summary>
    public static void Do_init_fields_not_simple (C_Open_by Result)
    {
      // Child is an object array constructed with the NONE control link, as are grayable, can_hide
      // and stack_senders below. RTTI index 1 reports its live Count.
      Result.F_Child = new AL4.DynAObjHard (C_Control.NoneObj_C_Control.hard_link ); ;
      Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link ; ;
      // local_form_bounds gets its own new rectangle from St_rect.New instead of a NONE link.
      // local_monitors, in contrast, is an array constructed with the NONE rectangle link.
      Result.F_local_form_bounds = C_Geometry.St_rect.New(); ;
      Result.F_local_monitors = new AL4.DynAObjHard (C_Geometry.St_rect.NoneObj_St_rect.hard_link ); ;
      Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link ; ;
      Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link ; ;
      Result.F_columns = new AL4.DynAInt (); ;
      Result.F_aliases = new AL4.DynAStr (); ;
      Result.F_aligns = new AL4.DynABool (); ;
      Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link ; ;
      Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link ; ;
      // Key, like local_form_bounds and Ask_size, is a freshly built structure rather than a NONE
      // link. It has an RTTI slot (34) but no setter accepts it.
      Result.F_Key = C_Form.St_key_info.New(); ;
      Result.F_grayable = new AL4.DynAObjHard (C_Control.NoneObj_C_Control.hard_link ); ;
      Result.F_can_hide = new AL4.DynAObjHard (C_Control.NoneObj_C_Control.hard_link ); ;
      Result.F_stack_senders = new AL4.DynAObjHard (C_Control.NoneObj_C_Control.hard_link ); ;
      // stack_kinds is a byte array paired by name with stack_senders above. RTTI indices 50 and
      // 51 report both counts, and every RTTI setter refuses both indices.
      Result.F_stack_kinds = new AL4.DynAByte (); ;
      // queue_events and handling_events are both constructed with the NONE St_event_q link and
      // share an RTTI type code. No RTTI setter accepts them.
      Result.F_queue_events = new AL4.DynAObjHard (C_Form.St_event_q.NoneObj_St_event_q.hard_link ); ;
      Result.F_handling_events = new AL4.DynAObjHard (C_Form.St_event_q.NoneObj_St_event_q.hard_link ); ;
      Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link ; ;
      Result.F_last_c = C_Control.NoneObj_C_Control.hard_link ; ;
      Result.F_Ask_size = C_Geometry.St_point.New(); ;
      Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link ; ;
      Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link ; ;
      Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link ; ;
      // Main_ starts as the NONE C_Color_commander link. Its RTTI info at index 74 reports a type
      // code of its own, different from the controls after it.
      Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link ; ;
      // From here to For_all, each control field starts as the NONE link of its class. These
      // include buttons, checkboxes, paintboxes, labels, edits and the C_Paint_table View. No RTTI
      // setter accepts indices 75 to 103, so these change only by direct assignment.
      Result.F_Button_ok = C_Button.NoneObj_C_Button.hard_link ; ;
      Result.F_Sel = C_Button.NoneObj_C_Button.hard_link ; ;
      Result.F_View = C_Paint_table.NoneObj_C_Paint_table.hard_link ; ;
      Result.F_Default = C_Checkbox.NoneObj_C_Checkbox.hard_link ; ;
      Result.F_Paintbox_1 = C_Paintbox.NoneObj_C_Paintbox.hard_link ; ;
      Result.F_Label_name = C_Label.NoneObj_C_Label.hard_link ; ;
      Result.F_Edit_param = C_Edit.NoneObj_C_Edit.hard_link ; ;
      Result.F_Edit_name = C_Edit.NoneObj_C_Edit.hard_link ; ;
      Result.F_Edit_max_files = C_Edit.NoneObj_C_Edit.hard_link ; ;
      Result.F_Edit_minimum = C_Edit.NoneObj_C_Edit.hard_link ; ;
      Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link ; ;
      Result.F_Label_2 = C_Label.NoneObj_C_Label.hard_link ; ;
      Result.F_Label_3 = C_Label.NoneObj_C_Label.hard_link ; ;
      Result.F_Label_4 = C_Label.NoneObj_C_Label.hard_link ; ;
      Result.F_Label_5 = C_Label.NoneObj_C_Label.hard_link ; ;
      Result.F_Label_6 = C_Label.NoneObj_C_Label.hard_link ; ;
      Result.F_Label_7 = C_Label.NoneObj_C_Label.hard_link ; ;
      Result.F_Label_8 = C_Label.NoneObj_C_Label.hard_link ; ;
      Result.F_Label_9 = C_Label.NoneObj_C_Label.hard_link ; ;
      Result.F_Button_save = C_Button.NoneObj_C_Button.hard_link ; ;
      Result.F_Label_10 = C_Label.NoneObj_C_Label.hard_link ; ;
      Result.F_Button_open = C_Button.NoneObj_C_Button.hard_link ; ;
      Result.F_Label_11 = C_Label.NoneObj_C_Label.hard_link ; ;
      Result.F_Edit_run_on_fin = C_Edit.NoneObj_C_Edit.hard_link ; ;
      Result.F_Paintbox_2 = C_Paintbox.NoneObj_C_Paintbox.hard_link ; ;
      Result.F_Button_cancel = C_Button.NoneObj_C_Button.hard_link ; ;
      Result.F_Dont_wait = C_Checkbox.NoneObj_C_Checkbox.hard_link ; ;
      Result.F_Delete = C_Button.NoneObj_C_Button.hard_link ; ;
      Result.F_For_all = C_Button.NoneObj_C_Button.hard_link ; ;
      // All_assoc holds St_extension_app entries, the same structure that M_Save_assoc and
      // M_Load_assoc work on. It reads NoneObj_St_extension_app, so init_class_St_extension_app
      // must have run before New.
      Result.F_All_assoc = new AL4.DynAObjHard (C_Open_by.St_extension_app.NoneObj_St_extension_app.hard_link ); ;
      // All_app is a plain string array at RTTI index 110. RTTI_object_set_string refuses that
      // index and RTTI_object_get_string returns an empty string for it.
      Result.F_All_app = new AL4.DynAStr (); ;
    }
    /// <summary>
    /// Builds a bare dialog and returns its hard link without running either init method. Fields
    /// keep their C# default or declaration initialiser: object and array fields declared here stay
    /// null, bools are false, current_ext is 0, and Ext, Selected, Param and Path are empty
    /// strings. The hard link gets 2 as its second argument where New passes 0.
    /// </summary>
    public static AL4.Ref_obj New_nofields ()
    {
      C_Open_by result = new C_Open_by ();
      result .hard_link = new AL4.Ref_obj (result, 2 );
      result .weak_link = new AL4.Ref_obj (result, 1 );
      result .Write = result;
      // As in New, the method object's This_obj is still set, even though no field init runs on
      // this path.
      result.Do.This_obj = result.weak_link.Obj;
      return result . hard_link;
    }
    /// <summary>
    /// Calls New, so the object is fully initialised, then Owned_by on it with the given owner. It
    /// returns the hard link New produced, not a new link.
    /// </summary>
    public static AL4.Ref_obj New_owned (AL4.Ref_obj owner) 
    {
      AL4.Ref_obj result = New ();
      result.Obj.Owned_by (owner);
      return result;
    }


    /// <summary>
    /// Returns a fixed type number for this class. The per-index methods below answer for field
    /// indices 0 to 114.
    /// </summary>
    public override int RTTI_object_type() {return 23; }
      /// <summary>
      /// Valid RTTI indices run from 0 to 114. Every per-index method below gives an empty name,
      /// empty string, 0 or false for any index outside that range, negatives included.
      /// </summary>
      public override int RTTI_object_field_count () {return 115; }
      /// <summary>
      /// Maps an index to a field name without the F_ prefix. The order interleaves inherited
      /// fields with this class's own, for example 0 is Alias, 1 is Child and 104 is Multiselect.
      /// Indices 66, 68, 73 and 114 all return DATA, so the name alone does not tell those four
      /// slots apart. Any other index outside 0 to 114 returns an empty name.
      /// </summary>
      public override string RTTI_object_field_name(int index) {
        switch (index) {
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
          // Slots 66, 68, 73 and 114 refer to the static DATA array instead of an instance field.
          // The info method reports each of them with first dimension 1 and DATA.Count as array
          // count, and every setter refuses them.
          case 66: return "DATA";
          case 67: return "Center";
          case 68: return "DATA";
          case 69: return "Hint";
          case 70: return "on_wh";
          case 71: return "reactivate";
          case 72: return "timer_reactivate";
          case 73: return "DATA";
          case 74: return "Main_";
          case 75: return "Button_ok";
          case 76: return "Sel";
          case 77: return "View";
          case 78: return "Default";
          case 79: return "Paintbox_1";
          case 80: return "Label_name";
          case 81: return "Edit_param";
          case 82: return "Edit_name";
          case 83: return "Edit_max_files";
          case 84: return "Edit_minimum";
          case 85: return "Label_1";
          case 86: return "Label_2";
          case 87: return "Label_3";
          case 88: return "Label_4";
          case 89: return "Label_5";
          case 90: return "Label_6";
          case 91: return "Label_7";
          case 92: return "Label_8";
          case 93: return "Label_9";
          case 94: return "Button_save";
          case 95: return "Label_10";
          case 96: return "Button_open";
          case 97: return "Label_11";
          case 98: return "Edit_run_on_fin";
          case 99: return "Paintbox_2";
          case 100: return "Button_cancel";
          case 101: return "Dont_wait";
          case 102: return "Delete";
          case 103: return "For_all";
          case 104: return "Multiselect";
          case 105: return "Ext";
          case 106: return "Selected";
          case 107: return "Param";
          case 108: return "All_assoc";
          case 109: return "current_ext";
          case 110: return "All_app";
          case 111: return "Path";
          case 112: return "loading";
          case 113: return "from_assoc";
          case 114: return "DATA";
          default: return "";
        }
      }
      /// <summary>
      /// Returns one fact about a field, chosen by What. What 0 is a numeric type code, 1 is 1 for
      /// array fields and 0 otherwise, 2 is a first dimension, 3 is a dimensions value, and 4 is
      /// the current element count. Array fields read Count live, so What 4 changes as the arrays
      /// grow. For example, index 27 with What 4 returns F_columns.Count. Scalar fields answer 0
      /// for What 4, and unknown What values also give 0.
      /// </summary>
      public override Int32 RTTI_object_info_field (Int32 index, Int32 What) {
        switch (index) {
          case 0:
            switch ( What) {
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 1:
            switch ( What) {
              case 0 : return 75; // RTTI_type_Value
              case 1 : return 1; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              // Child is marked as an array field, so What 4 reads its current Count. Every array
              // slot below follows the same pattern with its own array's Count.
              case 4 : return F_Child.Count; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 2:
            switch ( What) {
              // Every non-array slot with this type code (Handle, local_window_handle, the custom
              // colours and others) is one that RTTI_object_set_int accepts as a full Int64.
              case 0 : return 3; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 3:
            switch ( What) {
              case 0 : return 68; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 4:
            switch ( What) {
              // Every non-array slot with this type code is one that RTTI_object_set_bool accepts.
              // The exception is aligns at 29, a bool array that no setter accepts.
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 5:
            switch ( What) {
              case 0 : return 3; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 6:
            switch ( What) {
              // Every non-array slot with this type code is one that RTTI_object_set_string
              // accepts. Of the array slots with it, aliases and All_app are refused, as are the
              // DATA slots.
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 7:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 8:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 9:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 10:
            switch ( What) {
              case 0 : return 3; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 11:
            switch ( What) {
              case 0 : return 3; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 12:
            switch ( What) {
              // local_form_bounds (12) shares its type code with local_monitors (17). The
              // difference is that 17 is marked as an array carrying the live monitor count, while
              // 12 is a single value.
              case 0 : return 263; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 13:
            switch ( What) {
              // want_width, want_height, min_w, min_h and r_vertical_wheel share this code. They
              // are exactly the slots that RTTI_object_set_real accepts.
              case 0 : return 4; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 14:
            switch ( What) {
              case 0 : return 4; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 15:
            switch ( What) {
              case 0 : return 4; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 16:
            switch ( What) {
              case 0 : return 4; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 17:
            switch ( What) {
              case 0 : return 263; // RTTI_type_Value
              case 1 : return 1; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return F_local_monitors.Count; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 18:
            switch ( What) {
              case 0 : return 75; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 19:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 20:
            switch ( What) {
              // reason_closing has a type code of its own, and RTTI_object_set_int stores it
              // through a byte cast.
              case 0 : return 231; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 21:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 22:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 23:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 24:
            switch ( What) {
              case 0 : return 70; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 25:
            switch ( What) {
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 26:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 27:
            switch ( What) {
              case 0 : return 3; // RTTI_type_Value
              case 1 : return 1; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return F_columns.Count; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 28:
            switch ( What) {
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 1; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return F_aliases.Count; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 29:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 1; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return F_aligns.Count; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 30:
            switch ( What) {
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 31:
            switch ( What) {
              case 0 : return 77; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 32:
            switch ( What) {
              case 0 : return 77; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 33:
            switch ( What) {
              case 0 : return 4; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 34:
            switch ( What) {
              case 0 : return 240; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 35:
            switch ( What) {
              case 0 : return 3; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 36:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 37:
            switch ( What) {
              case 0 : return 3; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 38:
            switch ( What) {
              // level_inc_on_event_kind shares this code with Current_event (48) and the
              // stack_kinds byte array (51). The two scalar slots are stored by
              // RTTI_object_set_int through a byte cast.
              case 0 : return 237; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 39:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 40:
            switch ( What) {
              case 0 : return 3; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 41:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 42:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 43:
            switch ( What) {
              case 0 : return 75; // RTTI_type_Value
              case 1 : return 1; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return F_grayable.Count; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 44:
            switch ( What) {
              case 0 : return 75; // RTTI_type_Value
              case 1 : return 1; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return F_can_hide.Count; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 45:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 46:
            switch ( What) {
              case 0 : return 3; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 47:
            switch ( What) {
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 48:
            switch ( What) {
              case 0 : return 237; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 49:
            switch ( What) {
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 50:
            switch ( What) {
              case 0 : return 75; // RTTI_type_Value
              case 1 : return 1; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return F_stack_senders.Count; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 51:
            switch ( What) {
              case 0 : return 237; // RTTI_type_Value
              case 1 : return 1; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return F_stack_kinds.Count; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 52:
            switch ( What) {
              case 0 : return 241; // RTTI_type_Value
              case 1 : return 1; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return F_queue_events.Count; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 53:
            switch ( What) {
              case 0 : return 241; // RTTI_type_Value
              case 1 : return 1; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return F_handling_events.Count; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 54:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 55:
            switch ( What) {
              case 0 : return 238; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 56:
            switch ( What) {
              case 0 : return 3; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 57:
            switch ( What) {
              case 0 : return 70; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 58:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 59:
            switch ( What) {
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 60:
            switch ( What) {
              case 0 : return 3; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 61:
            switch ( What) {
              case 0 : return 75; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 62:
            switch ( What) {
              case 0 : return 3; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 63:
            switch ( What) {
              case 0 : return 262; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 64:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 65:
            switch ( What) {
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 66:
            switch ( What) {
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 1; // count
              case 2 : return 1; // first dimension
              case 3 : return 1; // dimensions
              // DATA is static, so this count is the same for every instance, the NONE dialog and
              // the dummy. It does not depend on the dialog's state.
              case 4 : return DATA.Count; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 67:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 68:
            switch ( What) {
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 1; // count
              case 2 : return 1; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return DATA.Count; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 69:
            switch ( What) {
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 70:
            switch ( What) {
              case 0 : return 75; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 71:
            switch ( What) {
              case 0 : return 75; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 72:
            switch ( What) {
              case 0 : return 93; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 73:
            switch ( What) {
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 1; // count
              case 2 : return 1; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return DATA.Count; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 74:
            switch ( What) {
              case 0 : return 6; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 75:
            switch ( What) {
              case 0 : return 77; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 76:
            switch ( What) {
              case 0 : return 77; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 77:
            switch ( What) {
              case 0 : return 88; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 78:
            switch ( What) {
              case 0 : return 78; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 79:
            switch ( What) {
              case 0 : return 85; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 80:
            switch ( What) {
              case 0 : return 76; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 81:
            switch ( What) {
              case 0 : return 79; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 82:
            switch ( What) {
              case 0 : return 79; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 83:
            switch ( What) {
              case 0 : return 79; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 84:
            switch ( What) {
              case 0 : return 79; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 85:
            switch ( What) {
              case 0 : return 76; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 86:
            switch ( What) {
              case 0 : return 76; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 87:
            switch ( What) {
              case 0 : return 76; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 88:
            switch ( What) {
              case 0 : return 76; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 89:
            switch ( What) {
              case 0 : return 76; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 90:
            switch ( What) {
              case 0 : return 76; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 91:
            switch ( What) {
              case 0 : return 76; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 92:
            switch ( What) {
              case 0 : return 76; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 93:
            switch ( What) {
              case 0 : return 76; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 94:
            switch ( What) {
              case 0 : return 77; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 95:
            switch ( What) {
              case 0 : return 76; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 96:
            switch ( What) {
              case 0 : return 77; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 97:
            switch ( What) {
              case 0 : return 76; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 98:
            switch ( What) {
              case 0 : return 79; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 99:
            switch ( What) {
              case 0 : return 85; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 100:
            switch ( What) {
              case 0 : return 77; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 101:
            switch ( What) {
              case 0 : return 78; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 102:
            switch ( What) {
              case 0 : return 77; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 103:
            switch ( What) {
              case 0 : return 77; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 104:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 105:
            switch ( What) {
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 106:
            switch ( What) {
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 107:
            switch ( What) {
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 108:
            switch ( What) {
              // All_assoc has a type code of its own among the array slots, and What 4 returns its
              // current number of St_extension_app entries.
              case 0 : return 195; // RTTI_type_Value
              case 1 : return 1; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return F_All_assoc.Count; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 109:
            switch ( What) {
              case 0 : return 3; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 110:
            switch ( What) {
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 1; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return F_All_app.Count; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 111:
            switch ( What) {
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 112:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 113:
            switch ( What) {
              case 0 : return 179; // RTTI_type_Value
              case 1 : return 0; // count
              case 2 : return 0; // first dimension
              case 3 : return 0; // dimensions
              case 4 : return 0; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
          case 114:
            switch ( What) {
              case 0 : return 5; // RTTI_type_Value
              case 1 : return 1; // count
              case 2 : return 1; // first dimension
              case 3 : return 1; // dimensions
              case 4 : return DATA.Count; // array_count; RTTI_type_reference_getter
              default : return 0;
            }
        }
        // Reached only for indices outside 0 to 114. Every case inside returns from its inner
        // switch, and each inner default returns 0 for unknown What values.
        return 0;
      }
      /// <summary>
      /// Returns the value of a string field by index and an empty string for every other index. An
      /// empty result therefore does not show whether the slot is a string field. Index_in_array is
      /// ignored, so the string arrays aliases, All_app and DATA return an empty string here rather
      /// than an element.
      /// </summary>
      public override string RTTI_object_get_string(Int32 index, Int32 Index_in_array) 
      {
        switch (index) {
          case 0: return F_Alias; 
          case 1: return ""; 
          case 2: return ""; 
          case 3: return ""; 
          case 4: return ""; 
          case 5: return ""; 
          case 6: return F_local_caption; 
          case 7: return ""; 
          case 8: return ""; 
          case 9: return ""; 
          case 10: return ""; 
          case 11: return ""; 
          case 12: return ""; 
          case 13: return ""; 
          case 14: return ""; 
          case 15: return ""; 
          case 16: return ""; 
          case 17: return ""; 
          case 18: return ""; 
          case 19: return ""; 
          case 20: return ""; 
          case 21: return ""; 
          case 22: return ""; 
          case 23: return ""; 
          case 24: return ""; 
          case 25: return F_menu_alias; 
          case 26: return ""; 
          case 27: return ""; 
          case 28: return ""; 
          case 29: return ""; 
          case 30: return F_Current_column; 
          case 31: return ""; 
          case 32: return ""; 
          case 33: return ""; 
          case 34: return ""; 
          case 35: return ""; 
          case 36: return ""; 
          case 37: return ""; 
          case 38: return ""; 
          case 39: return ""; 
          case 40: return ""; 
          case 41: return ""; 
          case 42: return ""; 
          case 43: return ""; 
          case 44: return ""; 
          case 45: return ""; 
          case 46: return ""; 
          case 47: return F_how_to_handle; 
          case 48: return ""; 
          case 49: return F_Alias_current_event; 
          case 50: return ""; 
          case 51: return ""; 
          case 52: return ""; 
          case 53: return ""; 
          case 54: return ""; 
          case 55: return ""; 
          case 56: return ""; 
          case 57: return ""; 
          case 58: return ""; 
          case 59: return F_Answer; 
          case 60: return ""; 
          case 61: return ""; 
          case 62: return ""; 
          case 63: return ""; 
          case 64: return ""; 
          case 65: return F_Ask_caption; 
          case 66: return ""; 
          case 67: return ""; 
          case 68: return ""; 
          case 69: return F_Hint; 
          case 70: return ""; 
          case 71: return ""; 
          case 72: return ""; 
          case 73: return ""; 
          case 74: return ""; 
          case 75: return ""; 
          case 76: return ""; 
          case 77: return ""; 
          case 78: return ""; 
          case 79: return ""; 
          case 80: return ""; 
          case 81: return ""; 
          case 82: return ""; 
          case 83: return ""; 
          case 84: return ""; 
          case 85: return ""; 
          case 86: return ""; 
          case 87: return ""; 
          case 88: return ""; 
          case 89: return ""; 
          case 90: return ""; 
          case 91: return ""; 
          case 92: return ""; 
          case 93: return ""; 
          case 94: return ""; 
          case 95: return ""; 
          case 96: return ""; 
          case 97: return ""; 
          case 98: return ""; 
          case 99: return ""; 
          case 100: return ""; 
          case 101: return ""; 
          case 102: return ""; 
          case 103: return ""; 
          case 104: return ""; 
          // Ext, Selected and Param are this class's own string fields, read here together with
          // Path at 111.
          case 105: return F_Ext; 
          case 106: return F_Selected; 
          case 107: return F_Param; 
          case 108: return ""; 
          case 109: return ""; 
          case 110: return ""; 
          case 111: return F_Path; 
          case 112: return ""; 
          case 113: return ""; 
          case 114: return ""; 
          default: return ""; 
        }
      }
      /// <summary>
      /// Stores Value in the boolean field at index and returns true. For every other index it
      /// changes nothing and returns false, which lets a caller learn whether the index names a
      /// writable bool. Index_in_array is ignored, and the bool array aligns at 29 is refused.
      /// </summary>
      public override bool RTTI_object_set_bool (Int32 index , bool Value,Int32 Index_in_array)
      { 
        switch (index) {
          case 0: return false; 
          case 1: return false; 
          case 2: return false; 
          case 3: return false; 
          case 4: F_in_construct=Value ; return true; 
          case 5: return false; 
          case 6: return false; 
          case 7: F_No_frame=Value ; return true; 
          case 8: F_No_borders=Value ; return true; 
          case 9: F_Custom_colors=Value ; return true; 
          case 10: return false; 
          case 11: return false; 
          case 12: return false; 
          case 13: return false; 
          case 14: return false; 
          case 15: return false; 
          case 16: return false; 
          case 17: return false; 
          case 18: return false; 
          case 19: F_local_form_visible=Value ; return true; 
          case 20: return false; 
          case 21: F_Do_not_close=Value ; return true; 
          case 22: F_is_closed=Value ; return true; 
          case 23: F_Closed=Value ; return true; 
          case 24: return false; 
          case 25: return false; 
          case 26: F_tracking_menu_sel=Value ; return true; 
          case 27: return false; 
          case 28: return false; 
          case 29: return false; 
          case 30: return false; 
          case 31: return false; 
          case 32: return false; 
          case 33: return false; 
          case 34: return false; 
          case 35: return false; 
          case 36: F_any_change_handling=Value ; return true; 
          case 37: return false; 
          case 38: return false; 
          case 39: F_need_any_change=Value ; return true; 
          case 40: return false; 
          case 41: F_any_change_while_suspended=Value ; return true; 
          case 42: F_adjust_horizontal_controls=Value ; return true; 
          case 43: return false; 
          case 44: return false; 
          case 45: F_Can_stop_long_operation=Value ; return true; 
          case 46: return false; 
          case 47: return false; 
          case 48: return false; 
          case 49: return false; 
          case 50: return false; 
          case 51: return false; 
          case 52: return false; 
          case 53: return false; 
          case 54: F_loaded_bounds=Value ; return true; 
          case 55: return false; 
          case 56: return false; 
          case 57: return false; 
          case 58: F_Ready=Value ; return true; 
          case 59: return false; 
          case 60: return false; 
          case 61: return false; 
          case 62: return false; 
          case 63: return false; 
          case 64: F_Ask_app_name=Value ; return true; 
          case 65: return false; 
          case 66: return false; 
          case 67: F_Center=Value ; return true; 
          case 68: return false; 
          case 69: return false; 
          case 70: return false; 
          case 71: return false; 
          case 72: return false; 
          case 73: return false; 
          case 74: return false; 
          case 75: return false; 
          case 76: return false; 
          case 77: return false; 
          case 78: return false; 
          case 79: return false; 
          case 80: return false; 
          case 81: return false; 
          case 82: return false; 
          case 83: return false; 
          case 84: return false; 
          case 85: return false; 
          case 86: return false; 
          case 87: return false; 
          case 88: return false; 
          case 89: return false; 
          case 90: return false; 
          case 91: return false; 
          case 92: return false; 
          case 93: return false; 
          case 94: return false; 
          case 95: return false; 
          case 96: return false; 
          case 97: return false; 
          case 98: return false; 
          case 99: return false; 
          case 100: return false; 
          case 101: return false; 
          case 102: return false; 
          case 103: return false; 
          // This class's own flags accepted here are Multiselect at 104, loading at 112 and
          // from_assoc at 113. The rest are inherited dialog flags.
          case 104: F_Multiselect=Value ; return true; 
          case 105: return false; 
          case 106: return false; 
          case 107: return false; 
          case 108: return false; 
          case 109: return false; 
          case 110: return false; 
          case 111: return false; 
          case 112: F_loading=Value ; return true; 
          case 113: F_from_assoc=Value ; return true; 
          case 114: return false; 
          default : return false;
        }
      }
      /// <summary>
      /// Stores an Int64 into the integer field at index and returns true, or returns false without
      /// any change. Four fields are bytes and take (byte)Value: reason_closing,
      /// level_inc_on_event_kind, Current_event and local_form_state. In C#'s default unchecked
      /// context only the low eight bits are kept, so 300 is stored as 44 and -1 as 255.
      /// </summary>
      public override bool RTTI_object_set_int (Int32 index , Int64 Value,Int32 Index_in_array)  
      {
        switch (index) {
          case 0: return false; 
          case 1: return false; 
          case 2: F_Handle=Value ; return true; 
          case 3: return false; 
          case 4: return false; 
          case 5: F_local_window_handle=Value ; return true; 
          case 6: return false; 
          case 7: return false; 
          case 8: return false; 
          case 9: return false; 
          case 10: F_Custom_foreground=Value ; return true; 
          case 11: F_Custom_background=Value ; return true; 
          case 12: return false; 
          case 13: return false; 
          case 14: return false; 
          case 15: return false; 
          case 16: return false; 
          case 17: return false; 
          case 18: return false; 
          case 19: return false; 
          // For example, 256 stored here becomes 0. No range check happens before the cast, and
          // true is still returned.
          case 20: F_reason_closing=(byte)Value ; return true; 
          case 21: return false; 
          case 22: return false; 
          case 23: return false; 
          case 24: return false; 
          case 25: return false; 
          case 26: return false; 
          case 27: return false; 
          case 28: return false; 
          case 29: return false; 
          case 30: return false; 
          case 31: return false; 
          case 32: return false; 
          case 33: return false; 
          case 34: return false; 
          case 35: F_count_sel_change=Value ; return true; 
          case 36: return false; 
          case 37: F_level_event=Value ; return true; 
          case 38: F_level_inc_on_event_kind=(byte)Value ; return true; 
          case 39: return false; 
          case 40: F_suspended_count=Value ; return true; 
          case 41: return false; 
          case 42: return false; 
          case 43: return false; 
          case 44: return false; 
          case 45: return false; 
          case 46: F_In_long_operation=Value ; return true; 
          case 47: return false; 
          case 48: F_Current_event=(byte)Value ; return true; 
          case 49: return false; 
          case 50: return false; 
          case 51: return false; 
          case 52: return false; 
          case 53: return false; 
          case 54: return false; 
          case 55: F_local_form_state=(byte)Value ; return true; 
          case 56: F_in_process_count=Value ; return true; 
          case 57: return false; 
          case 58: return false; 
          case 59: return false; 
          case 60: F_total_adj=Value ; return true; 
          case 61: return false; 
          case 62: F_anchoring=Value ; return true; 
          case 63: return false; 
          case 64: return false; 
          case 65: return false; 
          case 66: return false; 
          case 67: return false; 
          case 68: return false; 
          case 69: return false; 
          case 70: return false; 
          case 71: return false; 
          case 72: return false; 
          case 73: return false; 
          case 74: return false; 
          case 75: return false; 
          case 76: return false; 
          case 77: return false; 
          case 78: return false; 
          case 79: return false; 
          case 80: return false; 
          case 81: return false; 
          case 82: return false; 
          case 83: return false; 
          case 84: return false; 
          case 85: return false; 
          case 86: return false; 
          case 87: return false; 
          case 88: return false; 
          case 89: return false; 
          case 90: return false; 
          case 91: return false; 
          case 92: return false; 
          case 93: return false; 
          case 94: return false; 
          case 95: return false; 
          case 96: return false; 
          case 97: return false; 
          case 98: return false; 
          case 99: return false; 
          case 100: return false; 
          case 101: return false; 
          case 102: return false; 
          case 103: return false; 
          case 104: return false; 
          case 105: return false; 
          case 106: return false; 
          case 107: return false; 
          case 108: return false; 
          // current_ext is stored as the full Int64, so -1, its starting value, can be written
          // back unchanged.
          case 109: F_current_ext=Value ; return true; 
          case 110: return false; 
          case 111: return false; 
          case 112: return false; 
          case 113: return false; 
          case 114: return false; 
          default : return false;
        }
      }
      /// <summary>
      /// Writes a double into want_width, want_height, min_w, min_h or r_vertical_wheel and returns
      /// true. Every other index, including integer fields, returns false, so a caller holding a
      /// whole number for those integer slots must use RTTI_object_set_int instead.
      /// </summary>
      public override bool RTTI_object_set_real (Int32 index , double Value,Int32 Index_in_array)  
      {
        switch (index) {
          case 0: return false; 
          case 1: return false; 
          case 2: return false; 
          case 3: return false; 
          case 4: return false; 
          case 5: return false; 
          case 6: return false; 
          case 7: return false; 
          case 8: return false; 
          case 9: return false; 
          case 10: return false; 
          case 11: return false; 
          case 12: return false; 
          case 13: F_want_width=Value ; return true; 
          case 14: F_want_height=Value ; return true; 
          case 15: F_min_w=Value ; return true; 
          case 16: F_min_h=Value ; return true; 
          case 17: return false; 
          case 18: return false; 
          case 19: return false; 
          case 20: return false; 
          case 21: return false; 
          case 22: return false; 
          case 23: return false; 
          case 24: return false; 
          case 25: return false; 
          case 26: return false; 
          case 27: return false; 
          case 28: return false; 
          case 29: return false; 
          case 30: return false; 
          case 31: return false; 
          case 32: return false; 
          case 33: F_r_vertical_wheel=Value ; return true; 
          case 34: return false; 
          case 35: return false; 
          case 36: return false; 
          case 37: return false; 
          case 38: return false; 
          case 39: return false; 
          case 40: return false; 
          case 41: return false; 
          case 42: return false; 
          case 43: return false; 
          case 44: return false; 
          case 45: return false; 
          case 46: return false; 
          case 47: return false; 
          case 48: return false; 
          case 49: return false; 
          case 50: return false; 
          case 51: return false; 
          case 52: return false; 
          case 53: return false; 
          case 54: return false; 
          case 55: return false; 
          case 56: return false; 
          case 57: return false; 
          case 58: return false; 
          case 59: return false; 
          case 60: return false; 
          case 61: return false; 
          case 62: return false; 
          case 63: return false; 
          case 64: return false; 
          case 65: return false; 
          case 66: return false; 
          case 67: return false; 
          case 68: return false; 
          case 69: return false; 
          case 70: return false; 
          case 71: return false; 
          case 72: return false; 
          case 73: return false; 
          case 74: return false; 
          case 75: return false; 
          case 76: return false; 
          case 77: return false; 
          case 78: return false; 
          case 79: return false; 
          case 80: return false; 
          case 81: return false; 
          case 82: return false; 
          case 83: return false; 
          case 84: return false; 
          case 85: return false; 
          case 86: return false; 
          case 87: return false; 
          case 88: return false; 
          case 89: return false; 
          case 90: return false; 
          case 91: return false; 
          case 92: return false; 
          case 93: return false; 
          case 94: return false; 
          case 95: return false; 
          case 96: return false; 
          case 97: return false; 
          case 98: return false; 
          case 99: return false; 
          case 100: return false; 
          case 101: return false; 
          case 102: return false; 
          case 103: return false; 
          case 104: return false; 
          case 105: return false; 
          case 106: return false; 
          case 107: return false; 
          case 108: return false; 
          case 109: return false; 
          case 110: return false; 
          case 111: return false; 
          case 112: return false; 
          case 113: return false; 
          case 114: return false; 
          default : return false;
        }
      }
      /// <summary>
      /// Replaces the string field at index and returns true. It accepts the same thirteen indices
      /// that RTTI_object_get_string reads, so a value written here reads back unchanged. A null
      /// Value is stored as given, unlike the empty-string starting values. There is no default
      /// case: unlisted indices, negatives and those above 114 leave the switch and return false.
      /// </summary>
      public override bool RTTI_object_set_string (Int32 index , string Value,Int32 Index_in_array)  
      {
        switch (index) {
          case 0: F_Alias=Value ; return true; 
          case 1: return false; 
          case 2: return false; 
          case 3: return false; 
          case 4: return false; 
          case 5: return false; 
          case 6: F_local_caption=Value ; return true; 
          case 7: return false; 
          case 8: return false; 
          case 9: return false; 
          case 10: return false; 
          case 11: return false; 
          case 12: return false; 
          case 13: return false; 
          case 14: return false; 
          case 15: return false; 
          case 16: return false; 
          case 17: return false; 
          case 18: return false; 
          case 19: return false; 
          case 20: return false; 
          case 21: return false; 
          case 22: return false; 
          case 23: return false; 
          case 24: return false; 
          case 25: F_menu_alias=Value ; return true; 
          case 26: return false; 
          case 27: return false; 
          case 28: return false; 
          case 29: return false; 
          case 30: F_Current_column=Value ; return true; 
          case 31: return false; 
          case 32: return false; 
          case 33: return false; 
          case 34: return false; 
          case 35: return false; 
          case 36: return false; 
          case 37: return false; 
          case 38: return false; 
          case 39: return false; 
          case 40: return false; 
          case 41: return false; 
          case 42: return false; 
          case 43: return false; 
          case 44: return false; 
          case 45: return false; 
          case 46: return false; 
          case 47: F_how_to_handle=Value ; return true; 
          case 48: return false; 
          case 49: F_Alias_current_event=Value ; return true; 
          case 50: return false; 
          case 51: return false; 
          case 52: return false; 
          case 53: return false; 
          case 54: return false; 
          case 55: return false; 
          case 56: return false; 
          case 57: return false; 
          case 58: return false; 
          case 59: F_Answer=Value ; return true; 
          case 60: return false; 
          case 61: return false; 
          case 62: return false; 
          case 63: return false; 
          case 64: return false; 
          case 65: F_Ask_caption=Value ; return true; 
          case 66: return false; 
          case 67: return false; 
          case 68: return false; 
          case 69: F_Hint=Value ; return true; 
          case 70: return false; 
          case 71: return false; 
          case 72: return false; 
          case 73: return false; 
          case 74: return false; 
          case 75: return false; 
          case 76: return false; 
          case 77: return false; 
          case 78: return false; 
          case 79: return false; 
          case 80: return false; 
          case 81: return false; 
          case 82: return false; 
          case 83: return false; 
          case 84: return false; 
          case 85: return false; 
          case 86: return false; 
          case 87: return false; 
          case 88: return false; 
          case 89: return false; 
          case 90: return false; 
          case 91: return false; 
          case 92: return false; 
          case 93: return false; 
          case 94: return false; 
          case 95: return false; 
          case 96: return false; 
          case 97: return false; 
          case 98: return false; 
          case 99: return false; 
          case 100: return false; 
          case 101: return false; 
          case 102: return false; 
          case 103: return false; 
          case 104: return false; 
          // Ext, Selected, Param (105 to 107) and Path (111) are writable. The association arrays
          // at 108 and 110 are not.
          case 105: F_Ext=Value ; return true; 
          case 106: F_Selected=Value ; return true; 
          case 107: F_Param=Value ; return true; 
          case 108: return false; 
          case 109: return false; 
          case 110: return false; 
          case 111: F_Path=Value ; return true; 
          case 112: return false; 
          case 113: return false; 
          case 114: return false; 
        }
        return false;
      }

    /// <summary>
    /// Control fields of the dialog, each set to the NONE link of its class by
    /// Do_init_fields_not_simple. RTTI describes them at indices 74 to 103, but no setter accepts
    /// those indices.
    /// </summary>
    public AL4.Ref_obj F_Main_;
    public AL4.Ref_obj F_Button_ok;
    public AL4.Ref_obj F_Sel;
    public AL4.Ref_obj F_View;
    public AL4.Ref_obj F_Default;
    public AL4.Ref_obj F_Paintbox_1;
    public AL4.Ref_obj F_Label_name;
    public AL4.Ref_obj F_Edit_param;
    public AL4.Ref_obj F_Edit_name;
    public AL4.Ref_obj F_Edit_max_files;
    public AL4.Ref_obj F_Edit_minimum;
    public AL4.Ref_obj F_Label_1;
    public AL4.Ref_obj F_Label_2;
    public AL4.Ref_obj F_Label_3;
    public AL4.Ref_obj F_Label_4;
    public AL4.Ref_obj F_Label_5;
    public AL4.Ref_obj F_Label_6;
    public AL4.Ref_obj F_Label_7;
    public AL4.Ref_obj F_Label_8;
    public AL4.Ref_obj F_Label_9;
    public AL4.Ref_obj F_Button_save;
    public AL4.Ref_obj F_Label_10;
    public AL4.Ref_obj F_Button_open;
    public AL4.Ref_obj F_Label_11;
    public AL4.Ref_obj F_Edit_run_on_fin;
    public AL4.Ref_obj F_Paintbox_2;
    public AL4.Ref_obj F_Button_cancel;
    public AL4.Ref_obj F_Dont_wait;
    public AL4.Ref_obj F_Delete;
    public AL4.Ref_obj F_For_all;
    /// <summary>
    /// Dialog-level flag at RTTI 104. St_extension_app has its own f_Multiselect, which is the one
    /// M_Save_assoc and M_Load_assoc read and write.
    /// </summary>
    public bool F_Multiselect;
    /// <summary>
    /// Array of St_extension_app entries. It stays null on instances built by New_nofields, since
    /// only Do_init_fields_not_simple creates it.
    /// </summary>
    public AL4.DynAObjHard F_All_assoc;
    /// <summary>
    /// Stored as long. It starts at -1 after Do_init_fields_simple but is 0 on a New_nofields
    /// instance, since that path skips field init.
    /// </summary>
    public long F_current_ext;
    public AL4.DynAStr F_All_app;
    public bool F_loading;
    public bool F_from_assoc;
    /// <summary>
    /// These four strings have declaration initialisers, so they are empty strings even on
    /// New_nofields instances. The object and array fields above, by contrast, stay null on such
    /// instances.
    /// </summary>
    public string F_Ext = "";
    public string F_Selected = "";
    public string F_Param = "";
    public string F_Path = "";
    /// <summary>
    /// Runs on every construction path, including New_nofields, so each instance starts with a
    /// Methods_C_Open_by as DO. init_class_C_Open_by later replaces it on the NONE and dummy
    /// dialogs.
    /// </summary>
    public C_Open_by () {DO = new Methods_C_Open_by (this);}
    /// <summary>
    /// Writes the associations in X_Assoc to the text file X_Path, in array order. Each extension
    /// gets a header line, each command its own line, and each run-on-finish entry a line after its
    /// command. A header is the extension in square brackets, with /multiselect appended when the
    /// entry allows several files. Command prefixes follow a fixed order: % for no waiting, * for
    /// default, &lt;min and &gt;max (multiselect entries with counts above 0), then (name)= when a
    /// name is set. M_Load_assoc strips them in the same order, so changing it breaks the round
    /// trip.
    /// </summary>
    public static void M_Save_assoc (AL4.ArrayObjHard X_Assoc, string X_Path) {
      AL4.DynAStr tmp_M_Save_assoc__All = new AL4.DynAStr ();
      long tmp_M_Save_assoc__i = 0;
      long tmp_M_Save_assoc__ii = 0;
      string tmp_M_Save_assoc__s = "";
      AL4.Ref_obj tmp_M_Save_assoc__T = C_Text_file.NoneObj_C_Text_file.hard_link;
      try {
        // Deletes from 0 up to int.MaxValue, covering a list of any length, so the line list
        // starts empty.
        tmp_M_Save_assoc__All.Delete_range (0, 2147483647);
        {
          // The bound is taken once as Count-1, so an empty X_Assoc gives -1 and the loop body
          // never runs. The file save below still runs, with an empty list.
          long for2 = X_Assoc.Count-1;
          for (tmp_M_Save_assoc__i = 0; tmp_M_Save_assoc__i <= for2; tmp_M_Save_assoc__i += 1)
          {
            // Casts each element to St_extension_app. An element of another type raises
            // InvalidCastException, which the OutOfMemoryException handler below does not catch,
            // so it propagates after the finally block.
            St_extension_app tmp_M_Save_assoc__Ex = (St_extension_app)X_Assoc.get_obj ((int)tmp_M_Save_assoc__i).Obj;
            tmp_M_Save_assoc__All.Add ("["+tmp_M_Save_assoc__Ex.f_Ext+"]");
            if (tmp_M_Save_assoc__Ex.f_Multiselect) {
              // Appends /multiselect to the header just added, found by its index Count-1. For Ext
              // txt the line becomes [txt]/multiselect, which M_Load_assoc recognises by the
              // ending ]/multiselect.
              tmp_M_Save_assoc__All.set_str ((int)tmp_M_Save_assoc__All.Count-1, tmp_M_Save_assoc__All.get_str ((int)tmp_M_Save_assoc__All.Count-1)+"/multiselect");
            }
            {
              long for1 = tmp_M_Save_assoc__Ex.f_Command.Count-1;
              for (tmp_M_Save_assoc__ii = 0; tmp_M_Save_assoc__ii <= for1; tmp_M_Save_assoc__ii += 1)
              {
                // Commands are written straight after their header and in f_Command order.
                // M_Load_assoc relies on this grouping to attach each command line to the latest
                // header.
                St_application_assoc tmp_M_Save_assoc__Cmd = (St_application_assoc)tmp_M_Save_assoc__Ex.f_Command.get_obj ((int)tmp_M_Save_assoc__ii).Obj;
                tmp_M_Save_assoc__s = tmp_M_Save_assoc__Cmd.f_Name;
                // Builds one command line from pieces joined in a fixed order. Example:
                // Do_not_wait true, Default true, Name View, App v.exe, Param %1 and no file
                // limits give %*(View)="v.exe" %1. The two quote conditions are complementary, so
                // App appears once: as written when it already starts with a double quote, quoted
                // otherwise. A space always precedes Param, even an empty one.
                tmp_M_Save_assoc__All.Add (C_String_functions.M_if (tmp_M_Save_assoc__Cmd.f_Do_not_wait, "%")
                  + C_String_functions.M_if (tmp_M_Save_assoc__Cmd.f_Default, "*")
                  + C_String_functions.M_if (tmp_M_Save_assoc__Ex.f_Multiselect && tmp_M_Save_assoc__Cmd.f_Min_files > 0, "<"+AL4.AL4_system.Str ((double)tmp_M_Save_assoc__Cmd.f_Min_files)+" ")
                  + C_String_functions.M_if (tmp_M_Save_assoc__Ex.f_Multiselect && tmp_M_Save_assoc__Cmd.f_Max_files > 0, ">"+AL4.AL4_system.Str ((double)tmp_M_Save_assoc__Cmd.f_Max_files)+" ")
                  + C_String_functions.M_if ("".Equals (tmp_M_Save_assoc__s) == false, "("+tmp_M_Save_assoc__s+")=")
                  + C_String_functions.M_if (('\"').ToString().Equals (AL4.AL4_system.Single_symbol (tmp_M_Save_assoc__Cmd.f_App, 0)), tmp_M_Save_assoc__Cmd.f_App)
                  + C_String_functions.M_if (('\"').ToString().Equals (AL4.AL4_system.Single_symbol (tmp_M_Save_assoc__Cmd.f_App, 0)) == false, "\""+tmp_M_Save_assoc__Cmd.f_App+"\"")
                  + " "+tmp_M_Save_assoc__Cmd.f_Param);
                // A non-empty Run_on_finish goes on its own line right after the command, marked
                // by a leading +. M_Load_assoc attaches such a line to the most recently read
                // command.
                if ("".Equals (tmp_M_Save_assoc__Cmd.f_Run_on_finish) == false) {
                  tmp_M_Save_assoc__All.Add ("+"+tmp_M_Save_assoc__Cmd.f_Run_on_finish);
                }
              }
            }
          }
        }
        // Creates the text file object only after all lines are built, sets its path and encoding
        // value 2, and saves the whole list in one call. M_Load_assoc sets the same encoding value
        // before loading.
        AL4.AL4_object.Object_assign_hard (ref tmp_M_Save_assoc__T, C_Text_file.New ().Obj);
        ((C_Text_file)tmp_M_Save_assoc__T.Obj.write).F_Path = X_Path;
        ((C_Text_file)tmp_M_Save_assoc__T.Obj.write).F_Encoding = 2;
        ((C_Text_file)tmp_M_Save_assoc__T.Obj).Do.M_Save (tmp_M_Save_assoc__All);
      }
      
      catch (System.OutOfMemoryException e247) {AL4.AL4_system.Any_exception (e247);
        {
          // Only OutOfMemoryException is handled. It is passed to Any_exception and rethrown when
          // Recursion_counter is above 1. Otherwise the method returns normally, possibly without
          // having written the file.
          if (AL4.AL4_system.Recursion_counter > 1) {throw;}        // Cannot ignore error
        }
      } finally {
        // Runs on every exit. The line list is emptied and the hard reference on the text file
        // object is released. If failure came before the file object was created, that release
        // acts on the NONE text file link T started with.
        tmp_M_Save_assoc__All.Clear();
        tmp_M_Save_assoc__T.Ref_dec_hard();
      };
    }
    /// <summary>
    /// Replaces the contents of X_Assoc with associations read from the text file X_Path. Returns
    /// true on success, or false when an OutOfMemoryException is handled without rethrow. Lines are
    /// trimmed, tabs become spaces and blank lines are skipped. A line starting with [ opens a new
    /// extension entry, and one starting with + sets Run_on_finish on the last command. Any other
    /// line is a command whose prefixes are parsed in the order M_Save_assoc writes them.
    /// </summary>
    public static bool M_Load_assoc (AL4.ArrayObjHard X_Assoc, string X_Path) {
      bool tmp_M_Load_assoc__okay = false;
      AL4.DynAStr tmp_M_Load_assoc__All = new AL4.DynAStr ();
      AL4.Ref_obj tmp_M_Load_assoc__T = C_Text_file.NoneObj_C_Text_file.hard_link;
      // Ex and St begin as new structures, so the Discard_struct calls in the finally block act on
      // a structure even if an early step fails.
      AL4.Ref_obj tmp_M_Load_assoc__Ex = C_Open_by.St_extension_app.New ();
      string tmp_M_Load_assoc__s = "";
      bool tmp_M_Load_assoc__multiselect = false;
      bool tmp_M_Load_assoc__defaultapp = false;
      bool tmp_M_Load_assoc__wait = false;
      string tmp_M_Load_assoc__name = "";
      long tmp_M_Load_assoc__min_files = 0;
      long tmp_M_Load_assoc__max_files = 0;
      string tmp_M_Load_assoc__app = "";
      AL4.Ref_obj tmp_M_Load_assoc__St = C_Open_by.St_application_assoc.New ();
      try {
        // Clearing happens before the file is read, so the caller's previous entries are gone even
        // if reading then fails.
        X_Assoc.Clear();
        tmp_M_Load_assoc__All.Delete_range (0, 2147483647);
        AL4.AL4_object.Object_assign_hard (ref tmp_M_Load_assoc__T, C_Text_file.New ().Obj);
        ((C_Text_file)tmp_M_Load_assoc__T.Obj.write).F_Path = X_Path;
        ((C_Text_file)tmp_M_Load_assoc__T.Obj.write).F_Encoding = 2;
        ((C_Text_file)tmp_M_Load_assoc__T.Obj).Do.M_Load (tmp_M_Load_assoc__All);
        // Starts a fresh entry with an empty Ext. Commands that appear before any [ header collect
        // here and are stored with an empty Ext when the first header or the end of the file is
        // reached.
        AL4.AL4_object.Object_assign_hard (ref tmp_M_Load_assoc__Ex, C_Open_by.St_extension_app.New ().Obj);
        {
          // The bound is fixed before the loop. An empty file gives -1 and no iteration, and the
          // final Count check then adds nothing, so X_Assoc stays empty and the method still
          // returns true.
          long for8 = tmp_M_Load_assoc__All.Count-1;
          long tmp_M_Load_assoc__i = 0;
          for (tmp_M_Load_assoc__i = 0; tmp_M_Load_assoc__i <= for8; tmp_M_Load_assoc__i += 1)
          {
            tmp_M_Load_assoc__s = tmp_M_Load_assoc__All.get_str ((int)tmp_M_Load_assoc__i);
            // Tabs are replaced by spaces before trimming. Tab indentation is removed too, and
            // tabs inside an application path or its parameters end up as spaces.
            tmp_M_Load_assoc__s = C_String_functions.M_Trim (C_String_functions.M_Replace_all (tmp_M_Load_assoc__s, ('\t').ToString(), " "));
            if ("".Equals (tmp_M_Load_assoc__s) == false) {
              // A + line stores everything after the + into f_Run_on_finish of the last command of
              // the current entry. It therefore has to follow the command it belongs to, which is
              // how M_Save_assoc writes it.
              if ("+".Equals (AL4.AL4_system.Single_symbol (tmp_M_Load_assoc__s, 0))) {
                AL4.DynAObjHard tmp_M_Load_assoc__Commands = ((St_extension_app)tmp_M_Load_assoc__Ex.Obj).f_Command;
                ((St_application_assoc)tmp_M_Load_assoc__Commands.get_obj (tmp_M_Load_assoc__Commands.Count-1).Obj.write).f_Run_on_finish = AL4.AL4_system.Substring (tmp_M_Load_assoc__s, 1, tmp_M_Load_assoc__s.Length-1);
              }else if ("[".Equals (AL4.AL4_system.Single_symbol (tmp_M_Load_assoc__s, 0))) {
                // The flag is read from the header line before the old entry is stored, then
                // applied to the new entry. For [txt]/multiselect the new entry gets Ext txt and
                // f_Multiselect true. For [log] it gets log and false.
                tmp_M_Load_assoc__multiselect = C_String_functions.M_Ending (tmp_M_Load_assoc__s, "]/multiselect");
                // The previous entry is stored only if it has at least one command, so a header
                // followed by no command lines is dropped. A clone is added rather than Ex itself,
                // and Ex is then pointed at a new structure.
                if (((St_extension_app)tmp_M_Load_assoc__Ex.Obj).f_Command.Count > 0) {
                  X_Assoc.Add (((AL4.Structure_any)((AL4.Structure_any)tmp_M_Load_assoc__Ex.Obj).Clone ().Obj).Clone ());
                }
                AL4.AL4_object.Object_assign_hard (ref tmp_M_Load_assoc__Ex, C_Open_by.St_extension_app.New ().Obj);
                ((St_extension_app)tmp_M_Load_assoc__Ex.Obj.write).f_Ext = AL4.AL4_system.Substring (tmp_M_Load_assoc__s, 1, tmp_M_Load_assoc__s.IndexOf ("]")-1);
                ((St_extension_app)tmp_M_Load_assoc__Ex.Obj.write).f_Multiselect = tmp_M_Load_assoc__multiselect;
              }else {
                // Each command line starts from these defaults: not default, waiting, no name. The
                // min and max counts are reset in their own else branches instead.
                tmp_M_Load_assoc__defaultapp = false;
                tmp_M_Load_assoc__wait = true;
                tmp_M_Load_assoc__name = "";
                // % is checked before *, matching the write order. A line starting *% is therefore
                // read as a default command with the % left in the text, which then becomes part
                // of the application.
                if ("%".Equals (AL4.AL4_system.Single_symbol (tmp_M_Load_assoc__s, 0))) {
                  tmp_M_Load_assoc__s = AL4.AL4_system.Substring (tmp_M_Load_assoc__s, 1, tmp_M_Load_assoc__s.Length-1);
                  tmp_M_Load_assoc__wait = false;
                };
                if ("*".Equals (AL4.AL4_system.Single_symbol (tmp_M_Load_assoc__s, 0))) {
                  tmp_M_Load_assoc__s = AL4.AL4_system.Substring (tmp_M_Load_assoc__s, 1, tmp_M_Load_assoc__s.Length-1);
                  tmp_M_Load_assoc__defaultapp = true;
                };
                // A < prefix gives the minimum file count, read from the text up to the first
                // space, and parsing continues after that space. For <2 (View)=v.exe, min_files
                // becomes 2 and the rest is (View)=v.exe. Min and max are parsed even when the
                // entry is not multiselect.
                if ("<".Equals (AL4.AL4_system.Single_symbol (tmp_M_Load_assoc__s, 0))) {
                  tmp_M_Load_assoc__min_files = AL4.AL4_system.Int (AL4.AL4_system.Substring (tmp_M_Load_assoc__s, 1, tmp_M_Load_assoc__s.IndexOf (" ")));
                  tmp_M_Load_assoc__s = AL4.AL4_system.Substring (tmp_M_Load_assoc__s, tmp_M_Load_assoc__s.IndexOf (" ")+1, tmp_M_Load_assoc__s.Length-1);
                }else {
                  tmp_M_Load_assoc__min_files = 0;
                };
                // > is handled the same way for the maximum count. It is checked only after any <
                // prefix has been removed, so it must come second.
                if (">".Equals (AL4.AL4_system.Single_symbol (tmp_M_Load_assoc__s, 0))) {
                  tmp_M_Load_assoc__max_files = AL4.AL4_system.Int (AL4.AL4_system.Substring (tmp_M_Load_assoc__s, 1, tmp_M_Load_assoc__s.IndexOf (" ")));
                  tmp_M_Load_assoc__s = AL4.AL4_system.Substring (tmp_M_Load_assoc__s, tmp_M_Load_assoc__s.IndexOf (" ")+1, tmp_M_Load_assoc__s.Length-1);
                }else {
                  tmp_M_Load_assoc__max_files = 0;
                };
                // A ( prefix gives the name up to the first ), and a leading = after it is
                // removed. For (View)="v.exe" %1, the name becomes View and parsing continues at
                // "v.exe" %1.
                if ("(".Equals (AL4.AL4_system.Single_symbol (tmp_M_Load_assoc__s, 0))) {
                  tmp_M_Load_assoc__name = AL4.AL4_system.Substring (tmp_M_Load_assoc__s, 1, tmp_M_Load_assoc__s.IndexOf (")")-1);
                  tmp_M_Load_assoc__s = C_String_functions.M_Remove_starting (AL4.AL4_system.Substring (tmp_M_Load_assoc__s, tmp_M_Load_assoc__s.IndexOf (")")+1, tmp_M_Load_assoc__s.Length-1), "=");
                };
                // The application takes one of three forms. If quoted, it is the text up to the
                // next quote, and the rest is left for parameters. If unquoted and a space
                // follows, it is the text before the first space. Otherwise the whole remainder is
                // the application and there are no parameters. For "v.exe" %1 and for v.exe %1,
                // both paths give app v.exe and rest %1.
                if ((('\"').ToString()).Equals (AL4.AL4_system.Single_symbol (tmp_M_Load_assoc__s, 0))) {
                  tmp_M_Load_assoc__s = AL4.AL4_system.Substring (tmp_M_Load_assoc__s, 1, tmp_M_Load_assoc__s.Length-1);
                  tmp_M_Load_assoc__app = AL4.AL4_system.Substring (tmp_M_Load_assoc__s, 0, tmp_M_Load_assoc__s.IndexOf ((('\"').ToString()))-1);
                  tmp_M_Load_assoc__s = AL4.AL4_system.Substring (tmp_M_Load_assoc__s, tmp_M_Load_assoc__s.IndexOf ((('\"').ToString()))+1, tmp_M_Load_assoc__s.Length-1);
                }else if ((" ".Length > 0) && tmp_M_Load_assoc__s.IndexOf (" ") >= 0) {
                  tmp_M_Load_assoc__app = AL4.AL4_system.Substring (tmp_M_Load_assoc__s, 0, tmp_M_Load_assoc__s.IndexOf (" ")-1);
                  tmp_M_Load_assoc__s = C_String_functions.M_TrimL (AL4.AL4_system.Substring (tmp_M_Load_assoc__s, tmp_M_Load_assoc__s.IndexOf (" ")+1, tmp_M_Load_assoc__s.Length-1));
                }else {
                  tmp_M_Load_assoc__app = tmp_M_Load_assoc__s;
                  tmp_M_Load_assoc__s = "";
                };
                // A new St is built for each command line, and a clone of it is added to the
                // current entry. Do_not_wait is the negation of wait, so a line with % gets
                // f_Do_not_wait true and one without gets false. The parameters are trimmed once
                // more here.
                AL4.AL4_object.Object_assign_hard (ref tmp_M_Load_assoc__St, C_Open_by.St_application_assoc.New ().Obj);
                ((St_application_assoc)tmp_M_Load_assoc__St.Obj.write).f_App = tmp_M_Load_assoc__app;
                ((St_application_assoc)tmp_M_Load_assoc__St.Obj.write).f_Param = C_String_functions.M_Trim (tmp_M_Load_assoc__s);
                ((St_application_assoc)tmp_M_Load_assoc__St.Obj.write).f_Default = tmp_M_Load_assoc__defaultapp;
                ((St_application_assoc)tmp_M_Load_assoc__St.Obj.write).f_Do_not_wait = (tmp_M_Load_assoc__wait == false);
                ((St_application_assoc)tmp_M_Load_assoc__St.Obj.write).f_Name = tmp_M_Load_assoc__name;
                ((St_application_assoc)tmp_M_Load_assoc__St.Obj.write).f_Min_files = tmp_M_Load_assoc__min_files;
                ((St_application_assoc)tmp_M_Load_assoc__St.Obj.write).f_Max_files = tmp_M_Load_assoc__max_files;
                ((St_extension_app)tmp_M_Load_assoc__Ex.Obj.write).f_Command.Add (((AL4.Structure_any)tmp_M_Load_assoc__St.Obj).Clone ());
              }
            }
          }
          // After the loop, the last entry is stored under the same rule as at each header: only
          // when it has at least one command.
          if (((St_extension_app)tmp_M_Load_assoc__Ex.Obj).f_Command.Count > 0) {
            X_Assoc.Add (((AL4.Structure_any)((AL4.Structure_any)tmp_M_Load_assoc__Ex.Obj).Clone ().Obj).Clone ());
          }
        }
        // Reached when every line has been processed. The return happens inside the try, so the
        // finally block still runs before the caller receives true.
        tmp_M_Load_assoc__okay = true;
        return tmp_M_Load_assoc__okay;
      }
      
      catch (System.OutOfMemoryException e248) {AL4.AL4_system.Any_exception (e248);
        {
          if (AL4.AL4_system.Recursion_counter > 1) {throw;}        // Cannot ignore error
          // When the handler does not rethrow, false tells the caller that X_Assoc may hold only
          // the entries stored before the failure.
          return false;
        }
      } finally {
        // Runs on every path. The line list is emptied, the text file reference released, and the
        // working Ex and St structures discarded. The clones already stored in X_Assoc and in the
        // commands arrays are separate objects and are not discarded here.
        tmp_M_Load_assoc__All.Clear();
        tmp_M_Load_assoc__T.Ref_dec_hard();
        tmp_M_Load_assoc__Ex.Discard_struct();
        tmp_M_Load_assoc__St.Discard_struct();
      };
    }
    public static int First_localize_item_C_Open_by = 344;
    /// <summary>
    /// One way to open files of an extension: application, parameters, optional name, default and
    /// no-wait flags, minimum and maximum file counts, and a run-on-finish entry. M_Load_assoc
    /// fills one from a command line plus an optional following + line. M_Save_assoc turns it back
    /// into those lines.
    /// </summary>
    public class St_application_assoc : AL4.Structure_any
    {
      public St_application_assoc Write { get {return (St_application_assoc) write; } set {write = value;} }
      /// <summary>
      /// Returns a structure whose two links are both created with 1 as second argument, with every
      /// field set by Do_init_fields_simple. Unlike C_Open_by.New, no method object or This_obj is
      /// involved.
      /// </summary>
      public static new AL4.Ref_obj New ()
      {
        St_application_assoc result = new St_application_assoc ();
        result .hard_link = new AL4.Ref_obj (result, 1 );
        result .weak_link = new AL4.Ref_obj (result, 1 );
        result .Write = result;
        Do_init_fields_simple (result);
        Do_init_fields_not_simple (result);
        return result . hard_link;
      }
      /// <summary>
      /// Strings start empty, flags false and both file limits 0. A limit of 0 makes M_Save_assoc
      /// omit the matching &lt; or &gt; prefix.
      /// </summary>
      public static void Do_init_fields_simple (St_application_assoc Result)
      {
        Result.f_Name= "" ;
        Result.f_App= "" ;
        Result.f_Param= "" ;
        Result.f_Default= false ;
        Result.f_Do_not_wait= false ;
        Result.f_Max_files= 0 ;
        Result.f_Min_files= 0 ;
        Result.f_Run_on_finish= "" ;
      }
      /// <summary>
      /// Empty, since every field of this structure is a string, bool or long and needs no linked
      /// object.
      /// </summary>
      public static void Do_init_fields_not_simple (St_application_assoc Result)
      {
      }
      /// <summary>
      /// Skips Do_init_fields_simple. The constructor already gives the four strings empty values,
      /// and C# gives the bools false and the longs 0, so the fields match those from New.
      /// </summary>
      public static AL4.Ref_obj New_nofields ()
      {
        St_application_assoc result = new St_application_assoc ();
        result .hard_link = new AL4.Ref_obj (result, 1 );
        result .weak_link = new AL4.Ref_obj (result, 1 );
        result .Write = result;
        return result . hard_link;
      }
      /// <summary>
      /// Calls New, then Owned_by on the result with the given owner, and returns the same hard
      /// link.
      /// </summary>
      public static AL4.Ref_obj New_owned (AL4.Ref_obj owner) 
      {
        AL4.Ref_obj result = New ();
        result.Obj.Owned_by (owner);
        return result;
      }

      /// <summary>
      /// Copies all eight fields into a new structure with fresh links. The strings are shared, and
      /// since .NET strings are immutable, assigning a new value to a field of one copy leaves the
      /// other unchanged.
      /// </summary>
      public override AL4.Ref_obj Clone() {
        St_application_assoc result = new St_application_assoc ();
        result .hard_link = new AL4.Ref_obj (result, 1 );
        result .weak_link = new AL4.Ref_obj (result, 1 );
        result.Write = result;
        result.f_Name = f_Name;
        result.f_App = f_App;
        result.f_Param = f_Param;
        result.f_Default = f_Default;
        result.f_Do_not_wait = f_Do_not_wait;
        result.f_Max_files = f_Max_files;
        result.f_Min_files = f_Min_files;
        result.f_Run_on_finish = f_Run_on_finish;
        return result . hard_link;
      }
    
    /// <summary>
    /// Read and written by M_Save_assoc and M_Load_assoc. f_Min_files and f_Max_files are longs,
    /// written back only when above 0 and the owning extension entry is multiselect.
    /// </summary>
    public string f_Name;
    public string f_App;
    public string f_Param;
    public bool f_Default;
    public bool f_Do_not_wait;
    public long f_Max_files;
    public long f_Min_files;
    public string f_Run_on_finish;
    /// <summary>
    /// Gives the strings empty values, so instances built without field init, the NONE and dummy
    /// ones included, do not start with null strings.
    /// </summary>
    public St_application_assoc () {
      f_Name = "";
      f_App = "";
      f_Param = "";
      f_Run_on_finish = "";
    }
    public static St_application_assoc NoneObj_St_application_assoc;
    public static St_application_assoc DummyObj_St_application_assoc;
    /// <summary>
    /// Builds the shared NONE structure and its dummy. The NONE hard link's Count is set to -1, the
    /// object is flagged Is_NONE_object, and its write target is the dummy, so assignments through
    /// write on NONE land on the dummy. This must run before init_class_St_extension_app and before
    /// any St_extension_app is constructed, since that constructor reads
    /// NoneObj_St_application_assoc.hard_link.
    /// </summary>
    public static void init_class_St_application_assoc ()
    {
      NoneObj_St_application_assoc = (St_application_assoc) New_nofields ().Obj;
      NoneObj_St_application_assoc.hard_link.Count = -1;
      NoneObj_St_application_assoc.Is_NONE_object = true;
      DummyObj_St_application_assoc = (St_application_assoc) New_nofields ().Obj;
      NoneObj_St_application_assoc.write = DummyObj_St_application_assoc;
    }
    /// <summary>
    /// Returns the hard link of the shared NONE structure of this type. NONE_base_obj returns null
    /// because this structure has no NONE base object.
    /// </summary>
    public override AL4.Ref_obj NONE_obj_instance () {return NoneObj_St_application_assoc.hard_link; } 
    public override AL4.AL4_object NONE_base_obj () {return null; } 
  }
    /// <summary>
    /// One extension together with the commands offered for it. f_Command holds
    /// St_application_assoc entries. f_Multiselect decides whether the header is saved with
    /// /multiselect and whether the &lt; and &gt; limits of its commands are saved.
    /// </summary>
    public class St_extension_app : AL4.Structure_any
    {
      public St_extension_app Write { get {return (St_extension_app) write; } set {write = value;} }
      /// <summary>
      /// Creates the structure, then replaces the command array the constructor built with a new
      /// DynAObjHard made from the NONE command link. Instances from New and New_nofields therefore
      /// start with command arrays made by different constructors.
      /// </summary>
      public static new AL4.Ref_obj New ()
      {
        St_extension_app result = new St_extension_app ();
        result .hard_link = new AL4.Ref_obj (result, 1 );
        result .weak_link = new AL4.Ref_obj (result, 1 );
        result .Write = result;
        Do_init_fields_simple (result);
        Do_init_fields_not_simple (result);
        return result . hard_link;
      }
      /// <summary>
      /// Ext starts empty and Multiselect false. An entry with an empty Ext is what M_Load_assoc
      /// stores for commands that come before any header.
      /// </summary>
      public static void Do_init_fields_simple (St_extension_app Result)
      {
        Result.f_Ext= "" ;
        Result.f_Multiselect= false ;
      }
      public static void Do_init_fields_not_simple (St_extension_app Result)
      {
        Result.f_Command = new AL4.DynAObjHard (C_Open_by.St_application_assoc.NoneObj_St_application_assoc.hard_link ); ;
      }
      public static AL4.Ref_obj New_nofields ()
      {
        St_extension_app result = new St_extension_app ();
        result .hard_link = new AL4.Ref_obj (result, 1 );
        result .weak_link = new AL4.Ref_obj (result, 1 );
        result .Write = result;
        return result . hard_link;
      }
      public static AL4.Ref_obj New_owned (AL4.Ref_obj owner) 
      {
        AL4.Ref_obj result = New ();
        result.Obj.Owned_by (owner);
        return result;
      }

      /// <summary>
      /// Copies Ext and Multiselect and takes the command array from f_Command.Clone_struct_array
      /// instead of assigning the f_Command reference itself.
      /// </summary>
      public override AL4.Ref_obj Clone() {
        St_extension_app result = new St_extension_app ();
        result .hard_link = new AL4.Ref_obj (result, 1 );
        result .weak_link = new AL4.Ref_obj (result, 1 );
        result.Write = result;
        result.f_Ext = f_Ext;
        result.f_Multiselect = f_Multiselect;
        result.f_Command = (AL4.DynAObjHard)(f_Command.Clone_struct_array ());
        return result . hard_link;
      }
    
    public string f_Ext;
    public bool f_Multiselect;
    public AL4.DynAObjHard f_Command;
    /// <summary>
    /// Runs on every construction path, so even the NONE and dummy entries get an empty Ext and a
    /// command array. It reads NoneObj_St_application_assoc, which must already exist.
    /// </summary>
    public St_extension_app () {
      f_Ext = "";
      f_Command = AL4.DynAObjHard.new_DynAStruct (C_Open_by.St_application_assoc.NoneObj_St_application_assoc.hard_link);
    }
    public static St_extension_app NoneObj_St_extension_app;
    public static St_extension_app DummyObj_St_extension_app;
    /// <summary>
    /// Same NONE and dummy setup as for St_application_assoc. New_nofields runs the constructor, so
    /// init_class_St_application_assoc has to run first.
    /// </summary>
    public static void init_class_St_extension_app ()
    {
      NoneObj_St_extension_app = (St_extension_app) New_nofields ().Obj;
      NoneObj_St_extension_app.hard_link.Count = -1;
      NoneObj_St_extension_app.Is_NONE_object = true;
      DummyObj_St_extension_app = (St_extension_app) New_nofields ().Obj;
      NoneObj_St_extension_app.write = DummyObj_St_extension_app;
    }
    /// <summary>
    /// Returns the hard link of the shared NONE entry. Do_init_fields_not_simple of C_Open_by reads
    /// the same object when building All_assoc.
    /// </summary>
    public override AL4.Ref_obj NONE_obj_instance () {return NoneObj_St_extension_app.hard_link; } 
    public override AL4.AL4_object NONE_base_obj () {return null; } 
  }
    /// <summary>
    /// Static string array with one element, shared by every instance. RTTI indices 66, 68, 73 and
    /// 114 report its Count.
    /// </summary>
    public static AL4.FixAStr DATA = new AL4.FixAStr (new string[] {
    ""
    });
    public static C_Open_by NoneObj_C_Open_by;
    public static C_Open_by DummyObj_C_Open_by;
    /// <summary>
    /// Builds the NONE and dummy dialogs through New_nofields, so neither gets field initialisation
    /// and their object fields stay null. NONE's hard link Count is set to -1, it is flagged
    /// Is_NONE_object, and its write target becomes the dummy. Both then get a Noneclass_C_Open_by
    /// as DO, replacing the Methods_C_Open_by on which New_nofields set This_obj.
    /// </summary>
    public static void init_class_C_Open_by ()
    {
      NoneObj_C_Open_by = (C_Open_by) New_nofields().Obj;
      NoneObj_C_Open_by.hard_link.Count = -1;
      NoneObj_C_Open_by.Is_NONE_object = true;
      DummyObj_C_Open_by = (C_Open_by) New_nofields().Obj;
      NoneObj_C_Open_by.write = DummyObj_C_Open_by;
      NoneObj_C_Open_by.DO = new Noneclass_C_Open_by (NoneObj_C_Open_by);
      DummyObj_C_Open_by.DO = new Noneclass_C_Open_by (DummyObj_C_Open_by);
      
    }
    /// <summary>
    /// Casts DO to Methods_C_Open_by on each access, so it reflects whatever DO currently holds,
    /// including the replacement made for the NONE and dummy dialogs.
    /// </summary>
    public Methods_C_Open_by Do { get { return (Methods_C_Open_by) DO; } }
    /// <summary>
    /// Links this class's NONE object to the NONE object of its base class, C_Dialog_common.
    /// </summary>
    public override AL4.AL4_object NONE_base_obj () {return C_Dialog_common.NoneObj_C_Dialog_common; } 
    /// <summary>
    /// Returns the hard link of the shared NONE dialog, whose Count init_class_C_Open_by set to -1.
    /// </summary>
    public override AL4.Ref_obj NONE_obj_instance () {return NoneObj_C_Open_by.hard_link; } 
  }
}
