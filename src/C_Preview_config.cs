/*
 * Describes a dialog form derived from C_Dialog_common that adds seven C_Checkbox references,
 * three C_Button references, one C_Color_commander reference and one flag. It also exposes every
 * field, inherited and its own, to a generic reflection layer by index. The RTTI_ methods share
 * one numbering of 87 fields: a name table, an info table queried by a selector, a string getter,
 * and typed setters that store a value only at indexes of their own type and return false
 * everywhere else. New builds a live instance by wiring its hard and weak links and its method
 * object, then runs the two field initializers in order. New_nofields skips initialization and is
 * used by init_class to build the shared None and Dummy instances. init_class must run before
 * anything reads NoneObj_C_Preview_config, and New needs the None instances of the control,
 * button, checkbox, screen, timer, form and geometry types to exist already, because it reads
 * their hard links.
 */
using System.Security;
using System.Collections.Concurrent;
using System.Windows.Forms;
using AL4;
namespace EvviTor
{
#pragma warning disable 219
#pragma warning disable 1591

/// <summary>
/// The RTTI tables in this class list the inherited fields at indexes 0 to 73 and this class's own
/// fields at indexes 74 to 86. Every index-based method treats an index outside 0 to 86 as unknown
/// and falls to its default.
/// </summary>
public class C_Preview_config:C_Dialog_common
{public static  int First_localize_item_C_Preview_config=508;
/// <summary>
/// Shared placeholder built by init_class. Its hard link count is set to -1, Is_NONE_object is true
/// and its write target is DummyObj_C_Preview_config. NONE_obj_instance dereferences it, so calling
/// that before init_class throws a NullReferenceException.
/// </summary>
public static new C_Preview_config NoneObj_C_Preview_config;
/// <summary>
/// Second placeholder from init_class. It receives writes made through
/// NoneObj_C_Preview_config.Write, so those writes never change the None instance itself. Like the
/// None instance, it is built without Do_init_fields_simple or Do_init_fields_not_simple.
/// </summary>
public static new C_Preview_config DummyObj_C_Preview_config;
/// <summary>
/// These eleven references start as the None hard links of their types in
/// Do_init_fields_not_simple. They sit at RTTI indexes 74 to 84, and none of the typed setters in
/// this class accepts those indexes, so code outside the RTTI setters has to assign them.
/// </summary>
public Ref_obj F_Chk_texts;
public Ref_obj F_Chk_archives;
public Ref_obj F_Chk_video;
public Ref_obj F_Chk_images;
public Ref_obj F_Chk_descr;
public Ref_obj F_All_possible;
public Ref_obj F_None;
public Ref_obj F_B_close;
public Ref_obj F_Chk_audio;
public Ref_obj F_Chk_dir;
public Ref_obj F_Main_;
/// <summary>
/// Own flag at RTTI index 85. It starts false and can be set through RTTI_object_set_bool. It is
/// the only own field whose info entry returns 0 for selector 3.
/// </summary>
public  bool F_shown_ok;
/// <summary>
/// Static one-element string array shared by all instances. All four DATA entries in the info table
/// report its Count for selector 4.
/// </summary>
public static FixAStr DATA= (new FixAStr (new string [] {"" }));
/// <summary>
/// Returns a constant type code for this class, overriding the inherited value.
/// </summary>
public override int RTTI_object_type ()
  {return 44;
  }
/// <summary>
/// Must equal the number of entries in the name table, indexes 0 to 86. Adding a field means
/// raising this count and extending every switch below in step.
/// </summary>
public override int RTTI_object_field_count ()
  {return 87;
  }
/// <summary>
/// Maps an index to a field name. Indexes outside the table, such as 87 or -1, return an empty
/// string.
/// </summary>
public override string RTTI_object_field_name(int index)
 {switch(index)
      {case 0:return "Alias";
case 1:return "Child";
case 2:return "Handle";
case 3:return "Screen_";
case 4:return "in_construct";
case 5:return "local_window_handle";
case 6:return "local_caption";
case 7:return "No_frame";
case 8:return "No_borders";
case 9:return "Custom_colors";
case 10:return "Custom_foreground";
case 11:return "Custom_background";
case 12:return "local_form_bounds";
case 13:return "want_width";
case 14:return "want_height";
case 15:return "min_w";
case 16:return "min_h";
case 17:return "local_monitors";
case 18:return "sender_";
case 19:return "local_form_visible";
case 20:return "reason_closing";
case 21:return "Do_not_close";
case 22:return "is_closed";
case 23:return "Closed";
case 24:return "current_modal_dialog_";
case 25:return "menu_alias";
case 26:return "tracking_menu_sel";
case 27:return "columns";
case 28:return "aliases";
case 29:return "aligns";
case 30:return "Current_column";
case 31:return "Default_button";
case 32:return "Cancel_button";
case 33:return "r_vertical_wheel";
case 34:return "Key";
case 35:return "count_sel_change";
case 36:return "any_change_handling";
case 37:return "level_event";
case 38:return "level_inc_on_event_kind";
case 39:return "need_any_change";
case 40:return "suspended_count";
case 41:return "any_change_while_suspended";
case 42:return "adjust_horizontal_controls";
case 43:return "grayable";
case 44:return "can_hide";
case 45:return "Can_stop_long_operation";
case 46:return "In_long_operation";
case 47:return "how_to_handle";
case 48:return "Current_event";
case 49:return "Alias_current_event";
case 50:return "stack_senders";
case 51:return "stack_kinds";
case 52:return "queue_events";
case 53:return "handling_events";
case 54:return "loaded_bounds";
case 55:return "local_form_state";
case 56:return "in_process_count";
case 57:return "parent_form_";
case 58:return "Ready";
case 59:return "Answer";
case 60:return "total_adj";
case 61:return "last_c";
case 62:return "anchoring";
case 63:return "Ask_size";
case 64:return "Ask_app_name";
case 65:return "Ask_caption";
// The name DATA appears at indexes 66, 68, 73 and 86, so a lookup by name alone cannot tell these
// entries apart; only the index separates them.
case 66:return "DATA";
case 67:return "Center";
case 68:return "DATA";
case 69:return "Hint";
case 70:return "on_wh";
case 71:return "reactivate";
case 72:return "timer_reactivate";
case 73:return "DATA";
// From here on the names belong to the fields declared in this class, in declaration order, with
// DATA last.
case 74:return "Chk_texts";
case 75:return "Chk_archives";
case 76:return "Chk_video";
case 77:return "Chk_images";
case 78:return "Chk_descr";
case 79:return "All_possible";
case 80:return "None";
case 81:return "B_close";
case 82:return "Chk_audio";
case 83:return "Chk_dir";
case 84:return "Main_";
case 85:return "shown_ok";
case 86:return "DATA";default:return "";}}

/// <summary>
/// Returns one integer describing a field, picked by What from 0 to 4. Selector 1 returns 1 exactly
/// at the indexes whose selector 4 returns a live Count, and selector 2 returns 1 only at the four
/// DATA indexes. Any other What value, or an unknown index, leaves the switch and returns 0.
/// Example: with three children, RTTI_object_info_field(1,4) returns 3, while
/// RTTI_object_info_field(1,5) returns 0.
/// </summary>
public override int RTTI_object_info_field(int index,int What)
  {switch (index)
      {case 0:
if (What==0)
  return 5;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 1:
if (What==0)
  return 75;
else
if (What==1)
  return 1;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
// Read at call time, so the result follows any later change to the child list.
return   F_Child.Count;}
break;
case 2:
if (What==0)
  return 3;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 3:
if (What==0)
  return 68;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 4:
if (What==0)
  return 179;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 5:
if (What==0)
  return 3;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 6:
if (What==0)
  return 5;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 7:
if (What==0)
  return 179;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 8:
if (What==0)
  return 179;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 9:
if (What==0)
  return 179;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 10:
if (What==0)
  return 3;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 11:
if (What==0)
  return 3;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 12:
if (What==0)
  return 263;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 13:
if (What==0)
  return 4;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 14:
if (What==0)
  return 4;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 15:
if (What==0)
  return 4;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 16:
if (What==0)
  return 4;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 17:
if (What==0)
  return 263;
else
if (What==1)
  return 1;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
// Counts the rectangles currently held in F_local_monitors, which Do_init_fields_not_simple
// creates empty.
return   F_local_monitors.Count;}
break;
case 18:
if (What==0)
  return 75;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 19:
if (What==0)
  return 179;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 20:
if (What==0)
  return 231;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 21:
if (What==0)
  return 179;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 22:
if (What==0)
  return 179;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 23:
if (What==0)
  return 179;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 24:
if (What==0)
  return 70;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 25:
if (What==0)
  return 5;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 26:
if (What==0)
  return 179;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 27:
if (What==0)
  return 3;
else
if (What==1)
  return 1;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return   F_columns.Count;}
break;
case 28:
if (What==0)
  return 5;
else
if (What==1)
  return 1;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return   F_aliases.Count;}
break;
case 29:
if (What==0)
  return 179;
else
if (What==1)
  return 1;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return   F_aligns.Count;}
break;
case 30:
if (What==0)
  return 5;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 31:
if (What==0)
  return 77;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 32:
if (What==0)
  return 77;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 33:
if (What==0)
  return 4;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 34:
if (What==0)
  return 240;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 35:
if (What==0)
  return 3;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 36:
if (What==0)
  return 179;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 37:
if (What==0)
  return 3;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 38:
if (What==0)
  return 237;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 39:
if (What==0)
  return 179;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 40:
if (What==0)
  return 3;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 41:
if (What==0)
  return 179;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 42:
if (What==0)
  return 179;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 43:
if (What==0)
  return 75;
else
if (What==1)
  return 1;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return   F_grayable.Count;}
break;
case 44:
if (What==0)
  return 75;
else
if (What==1)
  return 1;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return   F_can_hide.Count;}
break;
case 45:
if (What==0)
  return 179;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 46:
if (What==0)
  return 3;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 47:
if (What==0)
  return 5;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 48:
if (What==0)
  return 237;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 49:
if (What==0)
  return 5;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 50:
if (What==0)
  return 75;
else
if (What==1)
  return 1;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return   F_stack_senders.Count;}
break;
case 51:
if (What==0)
  return 237;
else
if (What==1)
  return 1;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return   F_stack_kinds.Count;}
break;
case 52:
if (What==0)
  return 241;
else
if (What==1)
  return 1;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return   F_queue_events.Count;}
break;
case 53:
if (What==0)
  return 241;
else
if (What==1)
  return 1;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return   F_handling_events.Count;}
break;
case 54:
if (What==0)
  return 179;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 55:
if (What==0)
  return 238;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 56:
if (What==0)
  return 3;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 57:
if (What==0)
  return 70;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 0;
else
if (What==4)
  {
return 0;}
break;
case 58:
if (What==0)
  return 179;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
case 59:
if (What==0)
  return 5;
else
if (What==1)
  return 0;
else
if (What==2)
  return 0;
else
if (What==3)
  return 1;
else
if (What==4)
  {
return 0;}
break;
// From this index on, the same selectors are written as nested switches. A What value not listed
// hits the break and returns 0, just as in the if chains above.
case 60:
switch(What)
{case 0:  return 3;
case 1:  return 0;
case 2:  return 0;
case 3:  return 0;
case 4:return 0;
}
break;
case 61:
switch(What)
{case 0:  return 75;
case 1:  return 0;
case 2:  return 0;
case 3:  return 0;
case 4:return 0;
}
break;
case 62:
switch(What)
{case 0:  return 3;
case 1:  return 0;
case 2:  return 0;
case 3:  return 0;
case 4:return 0;
}
break;
case 63:
switch(What)
{case 0:  return 262;
case 1:  return 0;
case 2:  return 0;
case 3:  return 1;
case 4:return 0;
}
break;
case 64:
switch(What)
{case 0:  return 179;
case 1:  return 0;
case 2:  return 0;
case 3:  return 1;
case 4:return 0;
}
break;
case 65:
switch(What)
{case 0:  return 5;
case 1:  return 0;
case 2:  return 0;
case 3:  return 1;
case 4:return 0;
}
break;
case 66:
switch(What)
{case 0:  return 5;
case 1:  return 1;
case 2:  return 1;
case 3:  return 1;
// All four DATA indexes read this class's static DATA, so they always report the same count.
case 4:return   DATA.Count;
}
break;
case 67:
switch(What)
{case 0:  return 179;
case 1:  return 0;
case 2:  return 0;
case 3:  return 1;
case 4:return 0;
}
break;
case 68:
switch(What)
{case 0:  return 5;
case 1:  return 1;
case 2:  return 1;
case 3:  return 1;
case 4:return   DATA.Count;
}
break;
case 69:
switch(What)
{case 0:  return 5;
case 1:  return 0;
case 2:  return 0;
case 3:  return 1;
case 4:return 0;
}
break;
case 70:
switch(What)
{case 0:  return 75;
case 1:  return 0;
case 2:  return 0;
case 3:  return 0;
case 4:return 0;
}
break;
case 71:
switch(What)
{case 0:  return 75;
case 1:  return 0;
case 2:  return 0;
case 3:  return 0;
case 4:return 0;
}
break;
case 72:
switch(What)
{case 0:  return 93;
case 1:  return 0;
case 2:  return 0;
case 3:  return 0;
case 4:return 0;
}
break;
case 73:
switch(What)
{case 0:  return 5;
case 1:  return 1;
case 2:  return 1;
case 3:  return 1;
case 4:return   DATA.Count;
}
break;
// Own controls 74 to 84 return 1 for selector 3 and 0 for selector 4. Index 85 differs only in
// returning 0 for selector 3.
case 74:
switch(What)
{case 0:  return 78;
case 1:  return 0;
case 2:  return 0;
case 3:  return 1;
case 4:return 0;
}
break;
case 75:
switch(What)
{case 0:  return 78;
case 1:  return 0;
case 2:  return 0;
case 3:  return 1;
case 4:return 0;
}
break;
case 76:
switch(What)
{case 0:  return 78;
case 1:  return 0;
case 2:  return 0;
case 3:  return 1;
case 4:return 0;
}
break;
case 77:
switch(What)
{case 0:  return 78;
case 1:  return 0;
case 2:  return 0;
case 3:  return 1;
case 4:return 0;
}
break;
case 78:
switch(What)
{case 0:  return 78;
case 1:  return 0;
case 2:  return 0;
case 3:  return 1;
case 4:return 0;
}
break;
case 79:
switch(What)
{case 0:  return 77;
case 1:  return 0;
case 2:  return 0;
case 3:  return 1;
case 4:return 0;
}
break;
case 80:
switch(What)
{case 0:  return 77;
case 1:  return 0;
case 2:  return 0;
case 3:  return 1;
case 4:return 0;
}
break;
case 81:
switch(What)
{case 0:  return 77;
case 1:  return 0;
case 2:  return 0;
case 3:  return 1;
case 4:return 0;
}
break;
case 82:
switch(What)
{case 0:  return 78;
case 1:  return 0;
case 2:  return 0;
case 3:  return 1;
case 4:return 0;
}
break;
case 83:
switch(What)
{case 0:  return 78;
case 1:  return 0;
case 2:  return 0;
case 3:  return 1;
case 4:return 0;
}
break;
case 84:
switch(What)
{case 0:  return 6;
case 1:  return 0;
case 2:  return 0;
case 3:  return 1;
case 4:return 0;
}
break;
case 85:
switch(What)
{case 0:  return 179;
case 1:  return 0;
case 2:  return 0;
case 3:  return 0;
case 4:return 0;
}
break;
case 86:
switch(What)
{case 0:  return 5;
case 1:  return 1;
case 2:  return 1;
case 3:  return 1;
case 4:return   DATA.Count;
}
break;}
// Reached for an unknown index or an unlisted What value.
return 0;
}
/// <summary>
/// Returns the stored value for the nine indexes RTTI_object_set_string accepts (0, 6, 25, 30, 47,
/// 49, 59, 65, 69), so a set followed by a get round-trips. Every other index gives an empty
/// string, so an empty result alone cannot tell an empty field from a non-string index.
/// Index_in_array is ignored.
/// </summary>
public override string RTTI_object_get_string(int index ,int Index_in_array)
 {switch (index)
       {case   0:
return   F_Alias;
case   1:
return   "";
case   2:
return   "";
case   3:
return   "";
case   4:
return   "";
case   5:
return   "";
case   6:
return F_local_caption;
case   7:
return   "";
case   8:
return   "";
case   9:
return   "";
case   10:
return   "";
case   11:
return   "";
case   12:
return   "";
case   13:
return   "";
case   14:
return   "";
case   15:
return   "";
case   16:
return   "";
case   17:
return   "";
case   18:
return   "";
case   19:
return   "";
case   20:
return   "";
case   21:
return   "";
case   22:
return   "";
case   23:
return   "";
case   24:
return   "";
case   25:
return F_menu_alias;
case   26:
return   "";
case   27:
return   "";
case   28:
return   "";
case   29:
return   "";
case   30:
return F_Current_column;
case   31:
return   "";
case   32:
return   "";
case   33:
return   "";
case   34:
return   "";
case   35:
return   "";
case   36:
return   "";
case   37:
return   "";
case   38:
return   "";
case   39:
return   "";
case   40:
return   "";
case   41:
return   "";
case   42:
return   "";
case   43:
return   "";
case   44:
return   "";
case   45:
return   "";
case   46:
return   "";
case   47:
return F_how_to_handle;
case   48:
return   "";
case   49:
return F_Alias_current_event;
case   50:
return   "";
case   51:
return   "";
case   52:
return   "";
case   53:
return   "";
case   54:
return   "";
case   55:
return   "";
case   56:
return   "";
case   57:
return   "";
case   58:
return   "";
case   59:
return F_Answer;
case   60:
return   "";
case   61:
return   "";
case   62:
return   "";
case   63:
return   "";
case   64:
return   "";
case   65:
return F_Ask_caption;
case   66:
return   "";
case   67:
return   "";
case   68:
return   "";
case   69:
return F_Hint;
case   70:
return   "";
case   71:
return   "";
case   72:
return   "";
case   73:
return   "";
case   74:
return   "";
case   75:
return   "";
case   76:
return   "";
case   77:
return   "";
case   78:
return   "";
case   79:
return   "";
case   80:
return   "";
case   81:
return   "";
case   82:
return   "";
case   83:
return   "";
case   84:
return   "";
case   85:
return   "";
case   86:
return   "";
default:return "";}}

/// <summary>
/// Stores Value and returns true only for the boolean fields listed. Any other index, including
/// out-of-range ones, returns false with no change. Index_in_array is never read.
/// </summary>
public override bool RTTI_object_set_bool(int index ,bool Value,int Index_in_array)
  {switch(index)
      {case 0:
return false;
case 1:
return false;
case 2:
return false;
case 3:
return false;
case 4:
// in_construct can be changed from outside through this path, like any other listed flag.
F_in_construct=Value;
return true;
case 5:
return false;
case 6:
return false;
case 7:
F_No_frame=Value;
return true;
case 8:
F_No_borders=Value;
return true;
case 9:
F_Custom_colors=Value;
return true;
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
F_local_form_visible=Value;
return true;
case 20:
return false;
case 21:
F_Do_not_close=Value;
return true;
case 22:
F_is_closed=Value;
return true;
case 23:
F_Closed=Value;
return true;
case 24:
return false;
case 25:
return false;
case 26:
F_tracking_menu_sel=Value;
return true;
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
F_any_change_handling=Value;
return true;
case 37:
return false;
case 38:
return false;
case 39:
F_need_any_change=Value;
return true;
case 40:
return false;
case 41:
F_any_change_while_suspended=Value;
return true;
case 42:
F_adjust_horizontal_controls=Value;
return true;
case 43:
return false;
case 44:
return false;
case 45:
F_Can_stop_long_operation=Value;
return true;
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
F_loaded_bounds=Value;
return true;
case 55:
return false;
case 56:
return false;
case 57:
return false;
case 58:
F_Ready=Value;
return true;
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
F_Ask_app_name=Value;
return true;
case 65:
return false;
case 66:
return false;
case 67:
F_Center=Value;
return true;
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
// The only own field of this class reachable through a typed setter.
F_shown_ok=Value;
return true;
case 86:
return false;
default:return false;}}

/// <summary>
/// Accepts a long for integer fields. Four indexes (20, 38, 48, 55) narrow it to a byte, and the
/// rest store it as given. Index_in_array is ignored, and any unlisted index returns false without
/// storing.
/// </summary>
public override bool RTTI_object_set_int(int index ,long Value,int Index_in_array)
  {switch(index)
      {case 0:
return false;
case 1:
return false;
case 2:
// Handle and local_window_handle take the full long with no narrowing.
F_Handle =Value;
return true;
case 3:
return false;
case 4:
return false;
case 5:
F_local_window_handle =Value;
return true;
case 6:
return false;
case 7:
return false;
case 8:
return false;
case 9:
return false;
case 10:
F_Custom_foreground=Value;
return true;
case 11:
F_Custom_background=Value;
return true;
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
// The explicit cast keeps only the low 8 bits in the default unchecked context: set_int(20, 300)
// stores 44 (300 − 256) and still returns true.
F_reason_closing =(byte)Value;
return true;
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
F_count_sel_change=Value;
return true;
case 36:
return false;
case 37:
F_level_event=Value;
return true;
case 38:
F_level_inc_on_event_kind =(byte)Value;
return true;
case 39:
return false;
case 40:
F_suspended_count=Value;
return true;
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
F_In_long_operation=Value;
return true;
case 47:
return false;
case 48:
F_Current_event =(byte)Value;
return true;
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
F_local_form_state =(byte)Value;
return true;
case 56:
F_in_process_count=Value;
return true;
case 57:
return false;
case 58:
return false;
case 59:
return false;
case 60:
F_total_adj=Value;
return true;
case 61:
return false;
case 62:
F_anchoring=Value;
return true;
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
default:return false;}}

/// <summary>
/// Only want_width, want_height, min_w, min_h and r_vertical_wheel accept a double. No range check
/// is made, so negative values are stored as given.
/// </summary>
public override bool RTTI_object_set_real(int index ,double Value,int Index_in_array)
  {switch(index)
      {case 0:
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
F_want_width=Value;
return true;
case 14:
F_want_height=Value;
return true;
case 15:
F_min_w=Value;
return true;
case 16:
F_min_h=Value;
return true;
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
F_r_vertical_wheel=Value;
return true;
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
default:return false;}}

/// <summary>
/// String indexes that take a value return true after storing it. All other indexes return
/// false at once without any change.
/// </summary>
public override bool RTTI_object_set_string(int index ,string Value,int Index_in_array)
  {switch(index)
      {case 0:
F_Alias=Value;
return true;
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
F_local_caption=Value;
return true;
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
// Overwrites the menu alias with no check; an empty string is stored like any other.
F_menu_alias=Value;
return true;
case 26:
return false;
case 27:
return false;
case 28:
return false;
case 29:
return false;
case 30:
F_Current_column=Value;
return true;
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
// Replaces the string set by Do_init_fields_simple; nothing here checks its length or characters.
F_how_to_handle=Value;
return true;
case 48:
return false;
case 49:
F_Alias_current_event=Value;
return true;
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
F_Answer=Value;
return true;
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
F_Ask_caption=Value;
return true;
case 66:
return false;
case 67:
return false;
case 68:
return false;
case 69:
F_Hint=Value;
return true;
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
default:return false;}return false;}

/// <summary>
/// Typed view of the inherited write target. For the None instance that target is
/// DummyObj_C_Preview_config, so a write through NoneObj_C_Preview_config.Write lands on the Dummy.
/// The getter's cast throws InvalidCastException if write holds another type.
/// </summary>
new public  C_Preview_config Write
  {get {return (C_Preview_config)this.write;}

set{this.write=value;}}

/// <summary>
/// Builds a fully initialized instance and returns its hard link. The caller keeps the object alive
/// through that link, while the object itself keeps the weak link.
/// </summary>
public static new Ref_obj New()
  {C_Preview_config Result=new C_Preview_config();
// The hard and weak links differ only in their second constructor argument. New_nofields passes 2
// here instead of 0.
Result.hard_link=new Ref_obj(Result,0);
Result.weak_link=new Ref_obj(Result,1);
// Makes the instance its own write target. Only the None instance is redirected, which happens in
// init_class.
Result.Write=Result;
// Binds the method object created in the constructor to the object behind the weak link, which is
// this same instance.
Result.Do.This_obj=Result.weak_link.Obj;
// Scalars and strings are set first. The second call then fills the reference fields, which read
// other classes' None objects.
Do_init_fields_simple(Result);
Do_init_fields_not_simple(Result);
return Result.hard_link;}

/// <summary>
/// Gives every scalar and string field a starting value: false, 0 or an empty string, with the
/// exceptions noted below. Fields 74 to 84 are references and are left to
/// Do_init_fields_not_simple.
/// </summary>
public static new void Do_init_fields_simple(C_Preview_config Result)
  {Result.F_Alias="";
Result.F_Handle=0;
Result.F_in_construct=false;
Result.F_local_window_handle=0;
Result.F_local_caption="";
Result.F_No_frame=false;
Result.F_No_borders=false;
Result.F_Custom_colors=false;
Result.F_Custom_foreground=0;
Result.F_Custom_background=0;
Result.F_want_width=0;
Result.F_want_height=0;
Result.F_min_w=0;
Result.F_min_h=0;
Result.F_local_form_visible=false;
Result.F_reason_closing=0;
Result.F_Do_not_close=false;
Result.F_is_closed=false;
Result.F_Closed=false;
Result.F_menu_alias="";
Result.F_tracking_menu_sel=false;
Result.F_Current_column="";
Result.F_r_vertical_wheel=0;
Result.F_count_sel_change=0;
Result.F_any_change_handling=false;
Result.F_level_event=0;
Result.F_level_inc_on_event_kind=0;
Result.F_need_any_change=false;
Result.F_suspended_count=0;
Result.F_any_change_while_suspended=false;
Result.F_adjust_horizontal_controls=false;
// One of the three flags that start true; the others are Ask_app_name and Center.
Result.F_Can_stop_long_operation=true;
Result.F_In_long_operation=0;
// A fixed string whose characters are not interpreted anywhere in this class; RTTI index 47 reads
// and replaces it.
Result.F_how_to_handle="kiiqiqqqqqssssskkkqkkiiiqqk";
Result.F_Current_event=0;
Result.F_Alias_current_event="";
Result.F_loaded_bounds=false;
Result.F_local_form_state=0;
Result.F_in_process_count=0;
Result.F_Ready=false;
Result.F_Answer="";
Result.F_total_adj=0;
Result.F_anchoring=0;
Result.F_Ask_app_name=true;
Result.F_Ask_caption="";
Result.F_Center=true;
Result.F_Hint="";
Result.F_shown_ok=false;}

/// <summary>
/// Gives each reference field either a new empty container, a fresh value object, or the None hard
/// link of its type. The None hard links are read from other classes' static fields, so those
/// classes must be initialized first, or reading .hard_link throws a NullReferenceException.
/// </summary>
public static new void Do_init_fields_not_simple(C_Preview_config Result)
  {Result.F_Child=new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
Result.F_Screen_=C_Screen.NoneObj_C_Screen.hard_link;
// Rectangles, points and key info are new instances per dialog, while control references share
// their type's None object until they are replaced.
Result.F_local_form_bounds=C_Geometry.St_rect.New();
Result.F_local_monitors=new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
Result.F_sender_=C_Control.NoneObj_C_Control.hard_link;
Result.F_current_modal_dialog_=NoneObj_C_Form.hard_link;
Result.F_columns=new DynAInt();
Result.F_aliases=new DynAStr();
Result.F_aligns=new DynABool();
Result.F_Default_button=C_Button.NoneObj_C_Button.hard_link;
Result.F_Cancel_button=C_Button.NoneObj_C_Button.hard_link;
Result.F_Key=C_Form.St_key_info.New();
Result.F_grayable=new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
Result.F_can_hide=new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
Result.F_stack_senders=new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
Result.F_stack_kinds=new DynAByte();
Result.F_queue_events=new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
Result.F_handling_events=new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
Result.F_parent_form_=NoneObj_C_Form.hard_link;
Result.F_last_c=C_Control.NoneObj_C_Control.hard_link;
Result.F_Ask_size=C_Geometry.St_point.New();
Result.F_on_wh=C_Control.NoneObj_C_Control.hard_link;
Result.F_reactivate=C_Control.NoneObj_C_Control.hard_link;
Result.F_timer_reactivate=C_Timer.NoneObj_C_Timer.hard_link;
// All seven checkboxes, three buttons and the commander start as None links; nothing in this class
// assigns real controls.
Result.F_Chk_texts=C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Chk_archives=C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Chk_video=C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Chk_images=C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Chk_descr=C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_All_possible=C_Button.NoneObj_C_Button.hard_link;
Result.F_None=C_Button.NoneObj_C_Button.hard_link;
Result.F_B_close=C_Button.NoneObj_C_Button.hard_link;
Result.F_Chk_audio=C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Chk_dir=C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Main_=C_Color_commander.NoneObj_C_Color_commander.hard_link;}

/// <summary>
/// Builds an instance without running either field initializer. It is used only by init_class for
/// the placeholders.
/// </summary>
public static new Ref_obj New_nofields()
  {C_Preview_config Result=new C_Preview_config();
// The second argument is 2 here where New passes 0; the weak link is built the same way as in New.
Result.hard_link=new Ref_obj(Result,2);
Result.weak_link=new Ref_obj(Result,1);
Result.Write=Result;
Result.Do.This_obj=Result.weak_link.Obj;
return Result.hard_link;}

/// <summary>
/// Same as New, then records owner through Owned_by before returning the hard link.
/// </summary>
public static new Ref_obj New_owned(Ref_obj owner)
  {Ref_obj Result_hard_link=New();
Result_hard_link.Obj.Owned_by(owner);
return Result_hard_link;}

/// <summary>
/// Must run once before any use of the None or Dummy instances. It builds both placeholders, marks
/// the None one, and replaces the method objects of both with Noneclass_C_Preview_config instances.
/// </summary>
public static new void init_class_C_Preview_config()
  {NoneObj_C_Preview_config=(C_Preview_config)New_nofields().Obj;
// A count of -1 sets the None object's hard link apart from the links of live instances, whose
// counts are set elsewhere.
NoneObj_C_Preview_config.hard_link.Count= -1;
NoneObj_C_Preview_config.Is_NONE_object=true;
DummyObj_C_Preview_config=(C_Preview_config)New_nofields().Obj;
// Redirects writes through NoneObj_C_Preview_config.Write to the Dummy instance.
NoneObj_C_Preview_config.write=DummyObj_C_Preview_config;
// Replaces the Methods_C_Preview_config object the constructor installed, so calls through DO on
// either placeholder go to Noneclass_C_Preview_config.
NoneObj_C_Preview_config.DO=new Noneclass_C_Preview_config(NoneObj_C_Preview_config);
DummyObj_C_Preview_config.DO=new Noneclass_C_Preview_config(DummyObj_C_Preview_config);}

/// <summary>
/// Returns the base class's None object rather than this class's.
/// </summary>
public override AL4_object NONE_base_obj()
{return NoneObj_C_Dialog_common;}

/// <summary>
/// Returns the None hard link of this class; its count is -1 once init_class has run.
/// </summary>
public override AL4.Ref_obj NONE_obj_instance ()
  {return NoneObj_C_Preview_config.hard_link;}

/// <summary>
/// Typed view of DO. It casts whatever DO holds, including the Noneclass object on the
/// placeholders.
/// </summary>
new public Methods_C_Preview_config Do
  {get {return (Methods_C_Preview_config)this.DO;}
}

/// <summary>
/// Every path into this class creates a Methods_C_Preview_config here. New and New_nofields then
/// bind it through Do.This_obj, and init_class later swaps it out on the placeholders.
/// </summary>
public C_Preview_config() : base()
  {this.DO=new Methods_C_Preview_config(this);
}
}
#pragma warning restore 1591
#pragma warning restore 219
}
