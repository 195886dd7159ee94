/*
 * Declares a form type derived from C_Dialog_common that holds references to its own label, paint
 * box, memo, button, date, edit and progress controls, plus a string list in F_Files and an
 * in-progress flag. It exposes 111 of its own and inherited fields through an index-based
 * reflection interface. The RTTI_ methods share one numbering: RTTI_object_field_name maps an
 * index to a name, and RTTI_object_info_field reports per-index codes and, for array fields, the
 * live element count. The typed get and set methods read or write the scalar field stored at that
 * same index. Instances come from New, which wires the hard and weak links, the Write target and
 * the Do object before giving every field a default or a placeholder link; New_owned adds an owner
 * on top. init_class_C_Change_attributes builds the NoneObj and DummyObj placeholders that
 * NONE_obj_instance returns, so it has to run before that call.
 */
using System.Windows.Forms;
using AL4;
using AL4.GUI;
using AL4.GUI.LowLevel;
using EvviTor;


namespace EvviTor
{
/// <summary>
/// Adds 36 instance fields to those it inherits. RTTI indexes 74 to 109 cover these fields in
/// declaration order, and index 110 covers the static DATA, so a new field must be added here and
/// at a matching index in every RTTI_ method.
/// </summary>
public class   C_Change_attributes  :  C_Dialog_common
  {
  // members of class

  public static int                             First_localize_item_C_Change_attributes;
  /// <summary>
  /// Placeholder instance built by init_class_C_Change_attributes with its hard link Count at -1
  /// and Is_NONE_object true; it stays null until that method runs, and NONE_obj_instance reads it.
  /// </summary>
  public static C_Change_attributes   NoneObj_C_Change_attributes;
  /// <summary>
  /// Receives the writes aimed at NoneObj: init_class_C_Change_attributes points NoneObj's write at
  /// this object, so assignments through NoneObj.Write land here instead of on the placeholder.
  /// </summary>
  public static C_Change_attributes   DummyObj_C_Change_attributes;
  /// <summary>
  /// Every Ref_obj field from here to F_Main_ starts, after New, as the hard link of the NoneObj of
  /// the class in its trailing comment rather than as null, so code can dereference it before the
  /// real control is attached.
  /// </summary>
  public Ref_obj                  F_Label_1                           ;//4 C_Label:4

  public Ref_obj                  F_Paintbox_1                        ;//4 C_Paintbox:44

  public Ref_obj                  F_Name                              ;//4 C_Memo:872

  public Ref_obj                  F_Label_3                           ;//4 C_Label:888

  public Ref_obj                  F_Paintbox_2                        ;//4 C_Paintbox:909

  public Ref_obj                  F_Label_4                           ;//4 C_Label:936

  public Ref_obj                  F_Label_5                           ;//4 C_Label:961

  public Ref_obj                  F_Label_6                           ;//4 C_Label:979

  public Ref_obj                  F_Label_7                           ;//4 C_Label:1013

  public Ref_obj                  F_Paintbox_3                        ;//4 C_Paintbox:1032

  public Ref_obj                  F_Paintbox_4                        ;//4 C_Paintbox:1048

  public Ref_obj                  F_Paintbox_5                        ;//4 C_Paintbox:1065

  public Ref_obj                  F_Set_ronly                         ;//4 C_Button:1082

  public Ref_obj                  F_Reset_ronly                       ;//4 C_Button:1125

  public Ref_obj                  F_Set_system                        ;//4 C_Button:1167

  public Ref_obj                  F_Reset_system                      ;//4 C_Button:1208

  public Ref_obj                  F_Info_ronly                        ;//4 C_Label:1242

  public Ref_obj                  F_Info_system                       ;//4 C_Label:1262

  public Ref_obj                  F_Set_hidden                        ;//4 C_Button:1282

  public Ref_obj                  F_Reset_hidden                      ;//4 C_Button:1325

  public Ref_obj                  F_Info_hidden                       ;//4 C_Label:1367

  public Ref_obj                  F_Date                              ;//4 C_Date:1389

  /// <summary>
  /// F_Time_HH, F_Time_MM and F_Time_SS are three separate edit references, each starting as
  /// C_Edit's placeholder link and reported at RTTI indexes 96 to 98.
  /// </summary>
  public Ref_obj                  F_Time_HH                           ;//4 C_Edit:1431

  public Ref_obj                  F_Time_MM                           ;//4 C_Edit:1483

  public Ref_obj                  F_Time_SS                           ;//4 C_Edit:1535

  public Ref_obj                  F_Set_created                       ;//4 C_Button:1587

  public Ref_obj                  F_Set_modified                      ;//4 C_Button:1630

  public Ref_obj                  F_Set_accessed                      ;//4 C_Button:1672

  public Ref_obj                  F_Button_10                         ;//4 C_Button:1713

  public Ref_obj                  F_Become_owner                      ;//4 C_Button:1747

  public Ref_obj                  F_Progress_1                        ;//4 C_Progress:1789

  public Ref_obj                  F_Cancel_progress                   ;//4 C_Button:1825

  public Ref_obj                  F_Grant                             ;//4 C_Button:1870

  /// <summary>
  /// Unlike the other references, RTTI_object_info_field reports 6 at What 0 for this field (index
  /// 107), and it starts as C_Color_commander's placeholder link.
  /// </summary>
  public Ref_obj                  F_Main_                             ;//4 C_Color_commander:2654874
  /// <summary>
  /// Starts empty after New. RTTI index 108 reports its live Count, but RTTI_object_get_string
  /// returns "" for that index and no setter handles it, so its elements can't be read or written
  /// through the RTTI methods.
  /// </summary>
  public DynAStr                F_Files                             ;
  /// <summary>
  /// Starts false after New. It is the only field declared in this class that the RTTI setters can
  /// change, through RTTI_object_set_bool at index 109.
  /// </summary>
  public bool               F_in_progress                       ;

 /// <summary>
 /// Returns the same fixed value for every instance of this class, placeholders included,
 /// independent of any field.
 /// </summary>
 override public int RTTI_object_type() { return 130;}

/// <summary>
/// Equals the number of indexes, 0 to 110, that the other RTTI_ methods answer. Adding a field
/// means raising this count and adding a case at the same new index in each method; otherwise name
/// and info lookups would disagree.
/// </summary>
override public int  RTTI_object_field_count() {return 111;}

/// <summary>
/// Indexes 0 to 73 name inherited fields and 74 to 109 name this class's own fields; in both ranges
/// the F_ prefix of the field is dropped. Index 110 names the static DATA.
/// </summary>
override public string  RTTI_object_field_name( int  index)
  {
   switch(  index )
      {
    case   0:  return "Alias";
    case   1:  return "Child";
    case   2:  return "Handle";
    case   3:  return "Screen_";
    case   4:  return "in_construct";
    case   5:  return "local_window_handle";
    case   6:  return "local_caption";
    case   7:  return "No_frame";
    case   8:  return "No_borders";
    case   9:  return "Custom_colors";
    case  10:  return "Custom_foreground";
    case  11:  return "Custom_background";
    case  12:  return "local_form_bounds";
    case  13:  return "want_width";
    case  14:  return "want_height";
    case  15:  return "min_w";
    case  16:  return "min_h";
    case  17:  return "local_monitors";
    case  18:  return "sender_";
    case  19:  return "local_form_visible";
    case  20:  return "reason_closing";
    case  21:  return "Do_not_close";
    case  22:  return "is_closed";
    case  23:  return "Closed";
    case  24:  return "current_modal_dialog_";
    case  25:  return "menu_alias";
    case  26:  return "tracking_menu_sel";
    case  27:  return "columns";
    case  28:  return "aliases";
    case  29:  return "aligns";
    case  30:  return "Current_column";
    case  31:  return "Default_button";
    case  32:  return "Cancel_button";
    case  33:  return "r_vertical_wheel";
    case  34:  return "Key";
    case  35:  return "count_sel_change";
    case  36:  return "any_change_handling";
    case  37:  return "level_event";
    case  38:  return "level_inc_on_event_kind";
    case  39:  return "need_any_change";
    case  40:  return "suspended_count";
    case  41:  return "any_change_while_suspended";
    case  42:  return "adjust_horizontal_controls";
    case  43:  return "grayable";
    case  44:  return "can_hide";
    case  45:  return "Can_stop_long_operation";
    case  46:  return "In_long_operation";
    case  47:  return "how_to_handle";
    case  48:  return "Current_event";
    case  49:  return "Alias_current_event";
    case  50:  return "stack_senders";
    case  51:  return "stack_kinds";
    case  52:  return "queue_events";
    case  53:  return "handling_events";
    case  54:  return "loaded_bounds";
    case  55:  return "local_form_state";
    case  56:  return "in_process_count";
    case  57:  return "parent_form_";
    case  58:  return "Ready";
    case  59:  return "Answer";
    case  60:  return "total_adj";
    case  61:  return "last_c";
    case  62:  return "anchoring";
    case  63:  return "Ask_size";
    case  64:  return "Ask_app_name";
    case  65:  return "Ask_caption";
    case  66:  return "DATA";
    case  67:  return "Center";
    // Indexes 66, 68, 73 and 110 all return the same name, and RTTI_object_info_field reports the
    // same static DATA for each of them.
    case  68:  return "DATA";
    case  69:  return "Hint";
    case  70:  return "on_wh";
    case  71:  return "reactivate";
    case  72:  return "timer_reactivate";
    case  73:  return "DATA";
    case  74:  return "Label_1";
    case  75:  return "Paintbox_1";
    case  76:  return "Name";
    case  77:  return "Label_3";
    case  78:  return "Paintbox_2";
    case  79:  return "Label_4";
    case  80:  return "Label_5";
    case  81:  return "Label_6";
    case  82:  return "Label_7";
    case  83:  return "Paintbox_3";
    case  84:  return "Paintbox_4";
    case  85:  return "Paintbox_5";
    case  86:  return "Set_ronly";
    case  87:  return "Reset_ronly";
    case  88:  return "Set_system";
    case  89:  return "Reset_system";
    case  90:  return "Info_ronly";
    case  91:  return "Info_system";
    case  92:  return "Set_hidden";
    case  93:  return "Reset_hidden";
    case  94:  return "Info_hidden";
    case  95:  return "Date";
    case  96:  return "Time_HH";
    case  97:  return "Time_MM";
    case  98:  return "Time_SS";
    case  99:  return "Set_created";
    case 100:  return "Set_modified";
    case 101:  return "Set_accessed";
    case 102:  return "Button_10";
    case 103:  return "Become_owner";
    case 104:  return "Progress_1";
    case 105:  return "Cancel_progress";
    case 106:  return "Grant";
    case 107:  return "Main_";
    case 108:  return "Files";
    case 109:  return "in_progress";
    case 110:  return "DATA";
    // Any index below 0 or above 110 gets an empty string instead of an exception.
    default : return "";
      }
  }
/// <summary>
/// What selects one of five answers, 0 to 4. What 0 gives a code that matches the trailing comment
/// in the getter and setter cases; for example, every index handled by RTTI_object_set_bool gives
/// 179, and every index handled by RTTI_object_set_string gives 5. What 1 is 1 exactly for
/// array-valued fields, and What 4 gives their live Count; for all other fields What 4 gives 0.
/// What 2 is 1 only at the four DATA indexes.
/// </summary>
override public int  RTTI_object_info_field( int  index,  int  What)
  {
   switch(  index )
      {
    case   0:
      switch(  What )
         {
       case 0:  return 5;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     // Each inner switch falls out through break for a What outside 0 to 4, and the call then ends
     // at the final return 0.
     break;

    case   1:
      switch(  What )
         {
       case 0:  return 75;
       case 1:  return 1;
       case 2:  return 0;
       case 3:  return 1;
       // Reads F_Child.Count on every call, so the answer follows the current number of entries.
       // It requires F_Child to be set, as New does.
       case 4:  return F_Child.Count;
         }
     break;

    case   2:
      switch(  What )
         {
       case 0:  return 3;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case   3:
      switch(  What )
         {
       case 0:  return 68;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case   4:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case   5:
      switch(  What )
         {
       case 0:  return 3;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case   6:
      switch(  What )
         {
       case 0:  return 5;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case   7:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case   8:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case   9:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  10:
      switch(  What )
         {
       case 0:  return 3;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  11:
      switch(  What )
         {
       case 0:  return 3;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  12:
      switch(  What )
         {
       case 0:  return 263;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  13:
      switch(  What )
         {
       case 0:  return 4;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  14:
      switch(  What )
         {
       case 0:  return 4;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  15:
      switch(  What )
         {
       case 0:  return 4;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  16:
      switch(  What )
         {
       case 0:  return 4;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  17:
      switch(  What )
         {
       case 0:  return 263;
       case 1:  return 1;
       case 2:  return 0;
       case 3:  return 0;
       // Like the other array entries, What 4 reports the live length of F_local_monitors, so the
       // value can change between calls as monitors are added or removed.
       case 4:  return F_local_monitors.Count;
         }
     break;

    case  18:
      switch(  What )
         {
       case 0:  return 75;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  19:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  20:
      switch(  What )
         {
       case 0:  return 231;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  21:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  22:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  23:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  24:
      switch(  What )
         {
       case 0:  return 70;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  25:
      switch(  What )
         {
       case 0:  return 5;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  26:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  27:
      switch(  What )
         {
       case 0:  return 3;
       case 1:  return 1;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return F_columns.Count;
         }
     break;

    case  28:
      switch(  What )
         {
       case 0:  return 5;
       case 1:  return 1;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return F_aliases.Count;
         }
     break;

    case  29:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 1;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return F_aligns.Count;
         }
     break;

    case  30:
      switch(  What )
         {
       case 0:  return 5;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  31:
      switch(  What )
         {
       case 0:  return 77;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  32:
      switch(  What )
         {
       case 0:  return 77;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  33:
      switch(  What )
         {
       case 0:  return 4;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  34:
      switch(  What )
         {
       case 0:  return 240;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  35:
      switch(  What )
         {
       case 0:  return 3;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  36:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  37:
      switch(  What )
         {
       case 0:  return 3;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  38:
      switch(  What )
         {
       case 0:  return 237;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  39:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  40:
      switch(  What )
         {
       case 0:  return 3;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  41:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  42:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  43:
      switch(  What )
         {
       case 0:  return 75;
       case 1:  return 1;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return F_grayable.Count;
         }
     break;

    case  44:
      switch(  What )
         {
       case 0:  return 75;
       case 1:  return 1;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return F_can_hide.Count;
         }
     break;

    case  45:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  46:
      switch(  What )
         {
       case 0:  return 3;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  47:
      switch(  What )
         {
       case 0:  return 5;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  48:
      switch(  What )
         {
       case 0:  return 237;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  49:
      switch(  What )
         {
       case 0:  return 5;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  50:
      switch(  What )
         {
       case 0:  return 75;
       case 1:  return 1;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return F_stack_senders.Count;
         }
     break;

    case  51:
      switch(  What )
         {
       case 0:  return 237;
       case 1:  return 1;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return F_stack_kinds.Count;
         }
     break;

    case  52:
      switch(  What )
         {
       case 0:  return 241;
       case 1:  return 1;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return F_queue_events.Count;
         }
     break;

    case  53:
      switch(  What )
         {
       case 0:  return 241;
       case 1:  return 1;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return F_handling_events.Count;
         }
     break;

    case  54:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  55:
      switch(  What )
         {
       case 0:  return 238;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  56:
      switch(  What )
         {
       case 0:  return 3;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  57:
      switch(  What )
         {
       case 0:  return 70;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  58:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  59:
      switch(  What )
         {
       case 0:  return 5;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  60:
      switch(  What )
         {
       case 0:  return 3;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  61:
      switch(  What )
         {
       case 0:  return 75;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  62:
      switch(  What )
         {
       case 0:  return 3;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  63:
      switch(  What )
         {
       case 0:  return 262;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  64:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  65:
      switch(  What )
         {
       case 0:  return 5;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  66:
      switch(  What )
         {
       case 0:  return 5;
       case 1:  return 1;
       case 2:  return 1;
       case 3:  return 1;
       // DATA is static, so every instance reports the same count here and at indexes 68, 73 and
       // 110.
       case 4:  return DATA.Count;
         }
     break;

    case  67:
      switch(  What )
         {
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  68:
      switch(  What )
         {
       case 0:  return 5;
       case 1:  return 1;
       case 2:  return 1;
       case 3:  return 1;
       case 4:  return DATA.Count;
         }
     break;

    case  69:
      switch(  What )
         {
       case 0:  return 5;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  70:
      switch(  What )
         {
       case 0:  return 75;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  71:
      switch(  What )
         {
       case 0:  return 75;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  72:
      switch(  What )
         {
       case 0:  return 93;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case  73:
      switch(  What )
         {
       case 0:  return 5;
       case 1:  return 1;
       case 2:  return 1;
       case 3:  return 1;
       case 4:  return DATA.Count;
         }
     break;

    case  74:
      switch(  What )
         {
       // First of this class's own fields. Each Ref_obj entry from here to index 107 answers What
       // 1 = 0, What 3 = 1 and What 4 = 0, so the reference itself is never treated as an array.
       case 0:  return 76;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  75:
      switch(  What )
         {
       case 0:  return 85;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  76:
      switch(  What )
         {
       case 0:  return 81;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  77:
      switch(  What )
         {
       case 0:  return 76;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  78:
      switch(  What )
         {
       case 0:  return 85;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  79:
      switch(  What )
         {
       case 0:  return 76;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  80:
      switch(  What )
         {
       case 0:  return 76;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  81:
      switch(  What )
         {
       case 0:  return 76;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  82:
      switch(  What )
         {
       case 0:  return 76;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  83:
      switch(  What )
         {
       case 0:  return 85;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  84:
      switch(  What )
         {
       case 0:  return 85;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  85:
      switch(  What )
         {
       case 0:  return 85;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  86:
      switch(  What )
         {
       case 0:  return 77;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  87:
      switch(  What )
         {
       case 0:  return 77;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  88:
      switch(  What )
         {
       case 0:  return 77;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  89:
      switch(  What )
         {
       case 0:  return 77;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  90:
      switch(  What )
         {
       case 0:  return 76;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  91:
      switch(  What )
         {
       case 0:  return 76;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  92:
      switch(  What )
         {
       case 0:  return 77;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  93:
      switch(  What )
         {
       case 0:  return 77;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  94:
      switch(  What )
         {
       case 0:  return 76;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  95:
      switch(  What )
         {
       case 0:  return 80;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  96:
      switch(  What )
         {
       case 0:  return 79;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  97:
      switch(  What )
         {
       case 0:  return 79;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  98:
      switch(  What )
         {
       case 0:  return 79;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case  99:
      switch(  What )
         {
       case 0:  return 77;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case 100:
      switch(  What )
         {
       case 0:  return 77;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case 101:
      switch(  What )
         {
       case 0:  return 77;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case 102:
      switch(  What )
         {
       case 0:  return 77;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case 103:
      switch(  What )
         {
       case 0:  return 77;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case 104:
      switch(  What )
         {
       case 0:  return 84;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case 105:
      switch(  What )
         {
       case 0:  return 77;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case 106:
      switch(  What )
         {
       case 0:  return 77;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case 107:
      switch(  What )
         {
       case 0:  return 6;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 1;
       case 4:  return 0;
         }
     break;

    case 108:
      switch(  What )
         {
       case 0:  return 5;
       case 1:  return 1;
       case 2:  return 0;
       case 3:  return 1;
       // Dereferences F_Files, so What 4 at index 108 needs an object made by New. On one made by
       // New_nofields, such as NoneObj, F_Files is still null and the call throws a
       // NullReferenceException.
       case 4:  return F_Files.Count;
         }
     break;

    case 109:
      switch(  What )
         {
       // Same What 0 code as the inherited flags that RTTI_object_set_bool handles, but What 3 is
       // 0 here, unlike the control references just above.
       case 0:  return 179;
       case 1:  return 0;
       case 2:  return 0;
       case 3:  return 0;
       case 4:  return 0;
         }
     break;

    case 110:
      switch(  What )
         {
       case 0:  return 5;
       case 1:  return 1;
       case 2:  return 1;
       case 3:  return 1;
       case 4:  return DATA.Count;
         }
     break;
      }
   // Reached for an unknown What or an index outside 0 to 110. Because scalar fields also answer 0
   // for What 4, a 0 result alone does not show whether the index existed.
   return 0;
  }
/// <summary>
/// Returns a field value for exactly nine indexes, the same nine that RTTI_object_set_string
/// writes, so a set followed by a get at one of those indexes round-trips. Index_in_array is
/// ignored, so the array-valued string fields (28, 108 and the DATA indexes) give "" rather than an
/// element. Every other index also gives "".
/// </summary>
override public string  RTTI_object_get_string( int  index ,int  Index_in_array)
  {
   switch(  index )
      {
    // Returns the field as stored; after New it is "" rather than null because
    // Do_init_fields_simple sets it.
    case   0: return F_Alias; //5
    case   1: return ""; //75
    case   2: return ""; //3
    case   3: return ""; //68
    case   4: return ""; //179
    case   5: return ""; //3
    case   6: return F_local_caption; //5
    case   7: return ""; //179
    case   8: return ""; //179
    case   9: return ""; //179
    case  10: return ""; //3
    case  11: return ""; //3
    case  12: return ""; //263
    case  13: return ""; //4
    case  14: return ""; //4
    case  15: return ""; //4
    case  16: return ""; //4
    case  17: return ""; //263
    case  18: return ""; //75
    case  19: return ""; //179
    case  20: return ""; //231
    case  21: return ""; //179
    case  22: return ""; //179
    case  23: return ""; //179
    case  24: return ""; //70
    case  25: return F_menu_alias; //5
    case  26: return ""; //179
    case  27: return ""; //3
    case  28: return ""; //5
    case  29: return ""; //179
    case  30: return F_Current_column; //5
    case  31: return ""; //77
    case  32: return ""; //77
    case  33: return ""; //4
    case  34: return ""; //240
    case  35: return ""; //3
    case  36: return ""; //179
    case  37: return ""; //3
    case  38: return ""; //237
    case  39: return ""; //179
    case  40: return ""; //3
    case  41: return ""; //179
    case  42: return ""; //179
    case  43: return ""; //75
    case  44: return ""; //75
    case  45: return ""; //179
    case  46: return ""; //3
    case  47: return F_how_to_handle; //5
    case  48: return ""; //237
    case  49: return F_Alias_current_event; //5
    case  50: return ""; //75
    case  51: return ""; //237
    case  52: return ""; //241
    case  53: return ""; //241
    case  54: return ""; //179
    case  55: return ""; //238
    case  56: return ""; //3
    case  57: return ""; //70
    case  58: return ""; //179
    case  59: return F_Answer; //5
    case  60: return ""; //3
    case  61: return ""; //75
    case  62: return ""; //3
    case  63: return ""; //262
    case  64: return ""; //179
    case  65: return F_Ask_caption; //5
    case  66: return ""; //5
    case  67: return ""; //179
    case  68: return ""; //5
    case  69: return F_Hint; //5
    case  70: return ""; //75
    case  71: return ""; //75
    case  72: return ""; //93
    case  73: return ""; //5
    case  74: return ""; //76
    case  75: return ""; //85
    case  76: return ""; //81
    case  77: return ""; //76
    case  78: return ""; //85
    case  79: return ""; //76
    case  80: return ""; //76
    case  81: return ""; //76
    case  82: return ""; //76
    case  83: return ""; //85
    case  84: return ""; //85
    case  85: return ""; //85
    case  86: return ""; //77
    case  87: return ""; //77
    case  88: return ""; //77
    case  89: return ""; //77
    case  90: return ""; //76
    case  91: return ""; //76
    case  92: return ""; //77
    case  93: return ""; //77
    case  94: return ""; //76
    case  95: return ""; //80
    case  96: return ""; //79
    case  97: return ""; //79
    case  98: return ""; //79
    case  99: return ""; //77
    case 100: return ""; //77
    case 101: return ""; //77
    case 102: return ""; //77
    case 103: return ""; //77
    case 104: return ""; //84
    case 105: return ""; //77
    case 106: return ""; //77
    case 107: return ""; //6
    case 108: return ""; //5
    case 109: return ""; //179
    case 110: return ""; //5
    // An index outside 0 to 110 gives "", which is the same answer as a non-string field.
    default : return "";
      }
  }
/// <summary>
/// Handles 19 indexes, and each of them answers 179 at What 0 in RTTI_object_info_field. The method
/// returns true after storing Value and false, with nothing changed, for any other index;
/// Index_in_array is never read.
/// </summary>
override public bool  RTTI_object_set_bool( int  index ,  bool  Value,int  Index_in_array)
  {
   switch(  index )
      {
    case   4: //179
    F_in_construct = Value;   //188
    return true;
    case   7: //179
    F_No_frame = Value;   //188
    return true;
    case   8: //179
    F_No_borders = Value;   //188
    return true;
    case   9: //179
    F_Custom_colors = Value;   //188
    return true;
    case  19: //179
    F_local_form_visible = Value;   //188
    return true;
    case  21: //179
    F_Do_not_close = Value;   //188
    return true;
    case  22: //179
    F_is_closed = Value;   //188
    return true;
    case  23: //179
    F_Closed = Value;   //188
    return true;
    case  26: //179
    F_tracking_menu_sel = Value;   //188
    return true;
    case  36: //179
    F_any_change_handling = Value;   //188
    return true;
    case  39: //179
    F_need_any_change = Value;   //188
    return true;
    case  41: //179
    F_any_change_while_suspended = Value;   //188
    return true;
    case  42: //179
    F_adjust_horizontal_controls = Value;   //188
    return true;
    case  45: //179
    F_Can_stop_long_operation = Value;   //188
    return true;
    case  54: //179
    F_loaded_bounds = Value;   //188
    return true;
    case  58: //179
    F_Ready = Value;   //188
    return true;
    case  64: //179
    F_Ask_app_name = Value;   //188
    return true;
    case  67: //179
    F_Center = Value;   //188
    return true;
    // The only index in this method for a field declared by this class; every other case writes an
    // inherited field.
    case 109: //179
    F_in_progress = Value;   //188
    return true;
      }
     // Also reached for indexes that exist but hold strings, numbers or references, so the caller
     // has to use the setter that matches the field.
     return false;
  }
/// <summary>
/// Value arrives as a long. Fifteen indexes are handled; cases 20, 38, 48 and 55 narrow Value to a
/// byte, and the others assign it unchanged.
/// </summary>
override public bool  RTTI_object_set_int( int  index ,  long  Value,int  Index_in_array)
  {
   switch(  index )
      {
    case   2: //3
    F_Handle = Value;   //10
    return true;
    case   5: //3
    F_local_window_handle = Value;   //10
    return true;
    case  10: //3
    F_Custom_foreground = Value;   //10
    return true;
    case  11: //3
    F_Custom_background = Value;   //10
    return true;
    case  20: //231
    // The cast runs in C#'s default unchecked context and keeps only the low 8 bits: Value 300
    // stores 44, and Value -1 stores 255.
    F_reason_closing = (byte)Value;   //238
    return true;
    case  35: //3
    F_count_sel_change = Value;   //10
    return true;
    case  37: //3
    F_level_event = Value;   //10
    return true;
    case  38: //237
    // Narrowed the same way as index 20, so values outside 0 to 255 wrap instead of being
    // rejected, and the method still returns true.
    F_level_inc_on_event_kind = (byte)Value;   //238
    return true;
    case  40: //3
    F_suspended_count = Value;   //10
    return true;
    case  46: //3
    F_In_long_operation = Value;   //10
    return true;
    case  48: //237
    F_Current_event = (byte)Value;   //238
    return true;
    case  55: //238
    F_local_form_state = (byte)Value;   //238
    return true;
    case  56: //3
    F_in_process_count = Value;   //10
    return true;
    case  60: //3
    F_total_adj = Value;   //10
    return true;
    case  62: //3
    F_anchoring = Value;   //10
    return true;
      }
     return false;
  }
/// <summary>
/// Handles only the five indexes whose What 0 code is 4. Any other index, including integer ones,
/// returns false without converting Value.
/// </summary>
override public bool  RTTI_object_set_real( int  index ,  double  Value,int  Index_in_array)
  {
   switch(  index )
      {
    case  13: //4
    F_want_width = Value;   //9
    return true;
    case  14: //4
    F_want_height = Value;   //9
    return true;
    case  15: //4
    F_min_w = Value;   //9
    return true;
    case  16: //4
    F_min_h = Value;   //9
    return true;
    case  33: //4
    F_r_vertical_wheel = Value;   //9
    return true;
      }
     return false;
  }
/// <summary>
/// Stores the reference it is given, so passing null leaves the field null, and the next
/// RTTI_object_get_string for that index returns null instead of "".
/// </summary>
override public bool  RTTI_object_set_string( int  index ,  string  Value,int  Index_in_array)
  {
   switch(  index )
      {
    case   0: //5
    F_Alias = Value;
     return true;

    case   6: //5
    F_local_caption = Value;
     return true;

    case  25: //5
    F_menu_alias = Value;
     return true;

    case  30: //5
    F_Current_column = Value;
     return true;

    case  47: //5
    F_how_to_handle = Value;
     return true;

    case  49: //5
    F_Alias_current_event = Value;
     return true;

    case  59: //5
    F_Answer = Value;
     return true;

    case  65: //5
    F_Ask_caption = Value;
     return true;

    case  69: //5
    F_Hint = Value;
     return true;
      }
     return false;
  }
/// <summary>
/// Casts the inherited write target on each access. New points it at the instance itself, while
/// init_class_C_Change_attributes points NoneObj's target at DummyObj.
/// </summary>
public C_Change_attributes  Write {get {return (C_Change_attributes)write;} set {write = value;} }
/// <summary>
/// Builds a fully initialized instance and returns its hard link; the caller holds that link, while
/// the object keeps its weak link for itself.
/// </summary>
public static Ref_obj  New()
  {
   C_Change_attributes   Result = new C_Change_attributes();
    // The links must exist before Do.This_obj is set, because that assignment reads weak_link.Obj.
    Result.hard_link = new Ref_obj(Result, 0); ;
    Result.weak_link = new Ref_obj(Result, 1); ;
    // A normal instance writes to itself; only the NoneObj placeholder is redirected elsewhere.
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
   // Scalar and string fields are set first, then references and arrays. Together the two
   // initializers give a value to every instance field that RTTI indexes 0 to 109 name; DATA at
   // index 110 comes from the static constructor.
   Do_init_fields_simple(Result);
   Do_init_fields_not_simple(Result);
   return Result.hard_link;
  }
/// <summary>
/// Everything becomes false, 0, 0.0 or "", except Can_stop_long_operation, Ask_app_name and Center,
/// which start true, and how_to_handle, which gets a fixed string. Setting strings to "" means
/// RTTI_object_get_string returns no null for a fresh object.
/// </summary>
public static void Do_init_fields_simple(C_Change_attributes Result)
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
    Result.F_Can_stop_long_operation = true;
    Result.F_In_long_operation = 0;
    // Copied as written; RTTI_object_set_string at index 47 can replace it later.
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
    Result.F_Hint = "";
    Result.F_in_progress = false;
  }
/// <summary>
/// Gives each reference field the hard link of its declared class's NoneObj and creates each array
/// empty, passing a placeholder link to the constructors of the object arrays. local_form_bounds,
/// Key and Ask_size instead get a fresh object per instance from New, so instances never share
/// them.
/// </summary>
public static void Do_init_fields_not_simple(C_Change_attributes Result)
  {
    Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
    Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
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
    Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
    Result.F_Paintbox_1 = C_Paintbox.NoneObj_C_Paintbox.hard_link;
    Result.F_Name = C_Memo.NoneObj_C_Memo.hard_link;
    Result.F_Label_3 = C_Label.NoneObj_C_Label.hard_link;
    Result.F_Paintbox_2 = C_Paintbox.NoneObj_C_Paintbox.hard_link;
    Result.F_Label_4 = C_Label.NoneObj_C_Label.hard_link;
    Result.F_Label_5 = C_Label.NoneObj_C_Label.hard_link;
    Result.F_Label_6 = C_Label.NoneObj_C_Label.hard_link;
    Result.F_Label_7 = C_Label.NoneObj_C_Label.hard_link;
    Result.F_Paintbox_3 = C_Paintbox.NoneObj_C_Paintbox.hard_link;
    Result.F_Paintbox_4 = C_Paintbox.NoneObj_C_Paintbox.hard_link;
    Result.F_Paintbox_5 = C_Paintbox.NoneObj_C_Paintbox.hard_link;
    Result.F_Set_ronly = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Reset_ronly = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Set_system = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Reset_system = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Info_ronly = C_Label.NoneObj_C_Label.hard_link;
    Result.F_Info_system = C_Label.NoneObj_C_Label.hard_link;
    Result.F_Set_hidden = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Reset_hidden = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Info_hidden = C_Label.NoneObj_C_Label.hard_link;
    Result.F_Date = C_Date.NoneObj_C_Date.hard_link;
    Result.F_Time_HH = C_Edit.NoneObj_C_Edit.hard_link;
    Result.F_Time_MM = C_Edit.NoneObj_C_Edit.hard_link;
    Result.F_Time_SS = C_Edit.NoneObj_C_Edit.hard_link;
    Result.F_Set_created = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Set_modified = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Set_accessed = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Button_10 = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Become_owner = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Progress_1 = C_Progress.NoneObj_C_Progress.hard_link;
    Result.F_Cancel_progress = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Grant = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Main_ = C_Color_commander.NoneObj_C_Color_commander.hard_link;
    // This must stay set for the Count at RTTI index 108 to work.
    Result.F_Files = new DynAStr();
  }
/// <summary>
/// Builds the shell of an object with links, Write and Do.This_obj, but skips both field
/// initializers, so every field this class declares keeps its C# default (null references, false).
/// The hard link is created with 2 instead of the 0 that New uses.
/// </summary>
public static Ref_obj  New_nofields()
  {
   C_Change_attributes result = new C_Change_attributes();
    result.hard_link = new Ref_obj(result, 2); ;
    result.weak_link = new Ref_obj(result, 1); ;
    result.Write = result;
    result.Do.This_obj = result.weak_link.Obj;
    return result.hard_link;
  }
/// <summary>
/// Same as New, then attaches the object to owner through the object itself rather than through the
/// link it returns.
/// </summary>
public static Ref_obj  New_owned(Ref_obj owner)
  {
   Ref_obj   Result = New();
    Result.Obj.Owned_by(owner);
    return Result;
  }
/// <summary>
/// Builds both placeholders through New_nofields, so their own reference and array fields stay
/// null. NoneObj alone is marked with Count -1 and Is_NONE_object.
/// </summary>
public static void  init_class_C_Change_attributes()
  {
   // The check always passes, so both placeholder objects are always built. This must
   // run before any New call, because Do_init_fields_not_simple reads other classes' NoneObj hard
   // links.
   if(  true )
     {
      NoneObj_C_Change_attributes = (C_Change_attributes)New_nofields().Obj;
      NoneObj_C_Change_attributes.hard_link.Count = -1;
      NoneObj_C_Change_attributes.Is_NONE_object = true;
      DummyObj_C_Change_attributes = (C_Change_attributes)New_nofields().Obj;
      // From here on, NoneObj.Write returns DummyObj, so writes through the placeholder change
      // DummyObj.
      NoneObj_C_Change_attributes.write = DummyObj_C_Change_attributes;
      // Replaces the Methods_C_Change_attributes object that the constructor gave each placeholder
      // with a Noneclass_C_Change_attributes bound to that placeholder.
      NoneObj_C_Change_attributes.DO = new Noneclass_C_Change_attributes(NoneObj_C_Change_attributes);
      DummyObj_C_Change_attributes.DO = new Noneclass_C_Change_attributes(DummyObj_C_Change_attributes);
     }
  }
/// <summary>
/// Reads C_Dialog_common's static placeholder at call time and returns it as AL4_object, so the
/// answer is the same for every instance.
/// </summary>
override public AL4_object NONE_base_obj()
 {

   return (AL4_object)C_Dialog_common.NoneObj_C_Dialog_common;

 }
/// <summary>
/// Reads the static NoneObj at call time, so calling this before init_class_C_Change_attributes
/// dereferences null and throws.
/// </summary>
override public Ref_obj NONE_obj_instance()
 {

   return (Ref_obj)NoneObj_C_Change_attributes.hard_link;

 }
/// <summary>
/// Casts the inherited DO on every access; for a normal instance it is the object the constructor
/// created.
/// </summary>
public Methods_C_Change_attributes  Do {get{return (Methods_C_Change_attributes)DO;}}
/// <summary>
/// Assigns only DO. The links, the Write target and Do.This_obj come from New or New_nofields,
/// which is why instances are made through those methods.
/// </summary>
public C_Change_attributes () { DO = new Methods_C_Change_attributes(this);}
/// <summary>
/// Runs once, before the first use of the class, so DATA and First_localize_item are set before any
/// instance exists or any RTTI call reads DATA.Count. DATA is built from a one-element string
/// array.
/// </summary>
static C_Change_attributes () { First_localize_item_C_Change_attributes = 815; string[] z1 = new string[] { " ", };  DATA = new FixAStr(z1);}
  /// <summary>
  /// Shared by all instances. Four RTTI indexes (66, 68, 73 and 110) report its Count, and it is
  /// never changed after the static constructor.
  /// </summary>
  public static FixAStr                 DATA;
  } // class C_Change_attributes
} // end of namespace EvviTor
