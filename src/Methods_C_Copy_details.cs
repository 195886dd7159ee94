/*
 * Shows the pending work of a linked C_Copy_move object in a dialog, and lets the user mark,
 * filter, drop or reorder it. CONSTRUCT builds the controls, and M_after_CONSTRUCT turns LIST into
 * a six-column virtual table. M_Get_info then fills one row at a time from F_Queue and F_Task,
 * with four table rows for each entry. TIMER_1, started in M_shown, keeps the row count in step
 * with the queue and repaints when the head operation changes, using F_q0 as its snapshot. The
 * SELECT button pauses the copy work and opens a menu; M_menu_item applies the chosen item and
 * resumes, while the FILTER edit sets f_Want_sel flags that MARK_F turns into marks.
 */
namespace EvviTor {
using System;
using AL4;

public class Methods_C_Copy_details : Methods_C_Form_common {
/// <summary>
/// Falls back to the shared NoneObj_C_Copy_details when no object is bound, so callers never get
/// null here; the parameterless constructor below does not set This_obj.
/// </summary>
public C_Copy_details THIS {
  get {
    if(This_obj==null) return (C_Copy_details)(A_obj)C_Copy_details.NoneObj_C_Copy_details;
    else return (C_Copy_details)(A_obj)This_obj;
  }
}

/// <summary>
/// Binds this method set to the given object, so THIS resolves to it.
/// </summary>
public Methods_C_Copy_details(C_Copy_details obj_this) {
  This_obj=obj_this;
}

public Methods_C_Copy_details():base() {}

/// <summary>
/// Empty hook that CONSTRUCT runs after the base form is built but before any control exists.
/// </summary>
public virtual void M_before_CONSTRUCT(){
}

/// <summary>
/// Most handlers here share this recursion guard: an over-deep call throws before the counter is
/// raised, and a caught TooDeepRecursionException is rethrown unless the counter shows this is the
/// outermost call.
/// </summary>
public override void CONSTRUCT() {
  base.CONSTRUCT();
  // The throw comes before the increment and outside the try, so no decrement is owed and the
  // finally block below does not run.
  if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) {
    throw new TooDeepRecursionException();
  }
  AL4_system.Recursion_counter++;
  // The three column-size holders are created before the try so that the finally block can discard
  // them even when construction fails early.
  Ref_obj Column_sizes__17__6=C_Form.St_sizes_col.New();
  Ref_obj Column_sizes__34__6=C_Form.St_sizes_col.New();
  Ref_obj Column_sizes__45__6=C_Form.St_sizes_col.New();
  try {

  THIS.Do.M_before_CONSTRUCT();
  // The previous F_in_construct value is saved so that the inner finally restores the caller's
  // state instead of forcing false.
  bool Before__52__5=((C_Copy_details)THIS.hard_link.Obj).F_in_construct;

  try {
  ((C_Copy_details)THIS.hard_link.Obj.write).F_in_construct=true;
  // Every assignment of a new object into a field or local is followed by Ref_dec_hard on that
  // reference; this pair repeats for each control below.
  AL4_object.Object_assign_hard(ref Column_sizes__17__6,C_Form.M_DEFAULT_SIZES().Obj);
  Column_sizes__17__6.Ref_dec_hard();
  // The first column has an empty name and receives LIST and TIMER_1, which are created next.
  THIS.Do.M_new_column("",
  0,
  Column_sizes__17__6);
  // The alias LIST is what M_fullfill_selection and M_selection_change match on; multiselect lets
  // several rows be chosen for MARK_S and UNMARK.
  AL4_object.Object_assign_hard(ref ((C_Copy_details)THIS.hard_link.Obj.write).F_List,C_Paint_table.M_New_paint_table(
  THIS.hard_link,"LIST","VF").Obj);
  ((C_Copy_details)THIS.hard_link.Obj).F_List.Ref_dec_hard();
  ((C_Paint_table)((C_Copy_details)THIS.hard_link.Obj).F_List.Obj).Do.M_Set_anchor_bottom(true);
  ((C_Paint_table)((C_Copy_details)THIS.hard_link.Obj).F_List.Obj).Do.M_Set_multiselect(true);
  // The timer is created with 100L; its ticks reach M_timer under the alias TIMER_1, and M_shown
  // activates it.
  AL4_object.Object_assign_hard(ref ((C_Copy_details)THIS.hard_link.Obj.write).F_Timer_1,C_Timer.M_New_timer(
  THIS.hard_link,"TIMER_1",100L).Obj);
  ((C_Copy_details)THIS.hard_link.Obj).F_Timer_1.Ref_dec_hard();
  AL4_object.Object_assign_hard(ref Column_sizes__34__6,C_Form.M_DEFAULT_SIZES().Obj);
  Column_sizes__34__6.Ref_dec_hard();
  // COL_1 is followed by the info label and the OK button, and its controls layout is set to 4.
  THIS.Do.M_new_column("COL_1",
  4,
  Column_sizes__34__6);
  THIS.Do.M_Set_column_controls_layout(4);
  // The label is built step by step rather than through a factory: create, link it weakly back to
  // the form, set its alias, construct it, then set its placeholder text, which M_update_info
  // later replaces.
  AL4_object.Object_assign_hard(ref ((C_Copy_details)THIS.hard_link.Obj.write).F_Info,C_Label.New().Obj);
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Copy_details)THIS.hard_link.Obj).F_Info.Obj.write).F_Form_,THIS.hard_link.Obj);
  ((C_Label)((C_Copy_details)THIS.hard_link.Obj).F_Info.Obj.write).F_Alias="I";
  ((C_Control)((C_Copy_details)THIS.hard_link.Obj).F_Info.Obj).Do.CONSTRUCT();
  ((C_Label)((C_Copy_details)THIS.hard_link.Obj).F_Info.Obj).Do.M_Set_text("Total in queue:        Marked:");
  // The OK button takes the first localized string of this class; M_click hides the form when it
  // is pressed.
  AL4_object.Object_assign_hard(ref ((C_Copy_details)THIS.hard_link.Obj.write).F_Hide_b,C_Button.M_New_button(
  THIS.hard_link,"OK",
  AL4_system.Localize_str[C_Copy_details.First_localize_item_C_Copy_details]).Obj);
  ((C_Copy_details)THIS.hard_link.Obj).F_Hide_b.Ref_dec_hard();
  AL4_object.Object_assign_hard(ref Column_sizes__45__6,C_Form.M_DEFAULT_SIZES().Obj);
  Column_sizes__45__6.Ref_dec_hard();
  // COL_2 is followed by SELECT, the filter label, FILTER and the two paintboxes.
  THIS.Do.M_new_column("COL_2",
  4,
  Column_sizes__45__6);
  AL4_object.Object_assign_hard(ref ((C_Copy_details)THIS.hard_link.Obj.write).F_Select,C_Button.M_New_button(
  THIS.hard_link,"SELECT",
  AL4_system.Localize_str[1+C_Copy_details.First_localize_item_C_Copy_details]).Obj);
  ((C_Copy_details)THIS.hard_link.Obj).F_Select.Ref_dec_hard();
  // The filter label is built the same way as the info label; M_click reapplies the filter on it
  // and M_mouse_move shows a hint over it.
  AL4_object.Object_assign_hard(ref ((C_Copy_details)THIS.hard_link.Obj.write).F_Label_filter,C_Label.New().Obj);
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Copy_details)THIS.hard_link.Obj).F_Label_filter.Obj.write).F_Form_,THIS.hard_link.Obj);
  ((C_Label)((C_Copy_details)THIS.hard_link.Obj).F_Label_filter.Obj.write).F_Alias="LABEL_FILTER";
  ((C_Control)((C_Copy_details)THIS.hard_link.Obj).F_Label_filter.Obj).Do.CONSTRUCT();
  ((C_Label)((C_Copy_details)THIS.hard_link.Obj).F_Label_filter.Obj).Do.M_Set_text(
  AL4_system.Localize_str[2+C_Copy_details.First_localize_item_C_Copy_details]);
  // Each change in the FILTER edit runs M_filter_update through M_value_change.
  AL4_object.Object_assign_hard(ref ((C_Copy_details)THIS.hard_link.Obj.write).F_Filter,C_Edit.M_New_edit(
  THIS.hard_link,"FILTER").Obj);
  ((C_Copy_details)THIS.hard_link.Obj).F_Filter.Ref_dec_hard();
  ((C_Edit)((C_Copy_details)THIS.hard_link.Obj).F_Filter.Obj).Do.M_Set_anchor_bottom(true);
  AL4_object.Object_assign_hard(ref ((C_Copy_details)THIS.hard_link.Obj.write).F_Paintbox_1,C_Paintbox.M_New_paintbox(
  THIS.hard_link,"PAINTBOX_1","").Obj);
  ((C_Copy_details)THIS.hard_link.Obj).F_Paintbox_1.Ref_dec_hard();
  ((C_Paintbox)((C_Copy_details)THIS.hard_link.Obj).F_Paintbox_1.Obj).Do.M_Set_width(10.0F);
  // P_HINTS is the paintbox that M_mouse_move repaints after setting the hint text.
  AL4_object.Object_assign_hard(ref ((C_Copy_details)THIS.hard_link.Obj.write).F_P_Hints,C_Paintbox.M_New_paintbox(
  THIS.hard_link,"P_HINTS","").Obj);
  ((C_Copy_details)THIS.hard_link.Obj).F_P_Hints.Ref_dec_hard();
  ((C_Paintbox)((C_Copy_details)THIS.hard_link.Obj).F_P_Hints.Obj).Do.M_Set_anchor_bottom(true);
  ((C_Paintbox)((C_Copy_details)THIS.hard_link.Obj).F_P_Hints.Obj).Do.M_Set_font_size(14.0F);
  // The form is sized 650 by 400, and its caption is the fourth localized string.
  THIS.Do.M_Set_size(650.0F,
  400.0F,
  0);
  THIS.Do.M_Set_caption(
  AL4_system.Localize_str[3+C_Copy_details.First_localize_item_C_Copy_details]);

  // M_after_CONSTRUCT runs while F_in_construct is still true, before the inner finally restores
  // the saved value.
  THIS.Do.M_after_CONSTRUCT();
  } finally {((C_Copy_details)THIS.hard_link.Obj.write).F_in_construct=Before__52__5;}
  } catch (TooDeepRecursionException _TooDeepErr) {AL4_system.Any_exception(_TooDeepErr);
  // At the outermost level the error is reported and swallowed, which can leave a partly built
  // form; at deeper levels it goes on to the caller.
  if(AL4_system.Recursion_counter>1) throw; else return;
  } finally {
    AL4_system.Recursion_counter--;
    // The discards run on every exit path, including returns and rethrows.
    Column_sizes__17__6.Discard_struct();
    Column_sizes__34__6.Discard_struct();
    Column_sizes__45__6.Discard_struct();
  }
}

/// <summary>
/// Declares the table columns as text, one line per column separated by CRLF, each a localized
/// label (strings 4 to 9) with an optional colon and size: 20 with a C suffix, 150, 150, none, none
/// and 100. These six columns match the six cells M_Get_info adds per row. Virtual mode means the
/// table asks M_Get_info for rows rather than holding them.
/// </summary>
public virtual void M_after_CONSTRUCT(){
 ((C_Paint_table)THIS.F_List.Obj).Do.M_Set_columns_from_text(
  AL4_system.Localize_str[4+C_Copy_details.First_localize_item_C_Copy_details]+":20C"+
  '\r'+'\n'+
  AL4_system.Localize_str[5+C_Copy_details.First_localize_item_C_Copy_details]+":150"+
  '\r'+'\n'+
  AL4_system.Localize_str[6+C_Copy_details.First_localize_item_C_Copy_details]+":150"+
  '\r'+'\n'+
  AL4_system.Localize_str[7+C_Copy_details.First_localize_item_C_Copy_details]+
  '\r'+'\n'+
  AL4_system.Localize_str[8+C_Copy_details.First_localize_item_C_Copy_details]+
  '\r'+'\n'+
  AL4_system.Localize_str[9+C_Copy_details.First_localize_item_C_Copy_details]+":100"
  );
 ((C_Paint_table)THIS.F_List.Obj).Do.M_Set_virtual(true);
}

/// <summary>
/// Hides the form and returns 1; 0 comes back only when a recursion error is swallowed. Once
/// hidden, the timer switches itself off on its next tick.
/// </summary>
public override byte M_closing() {
  byte Result=0;
 if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) {
    throw new TooDeepRecursionException();
  }
  AL4_system.Recursion_counter++;  try {
  Result=1;
  THIS.Do.M_Hide();
  return Result;
  } catch (TooDeepRecursionException _TooDeepErr) {AL4_system.Any_exception(_TooDeepErr);
  if(AL4_system.Recursion_counter>1) throw; else return 0;
  } finally {AL4_system.Recursion_counter--;}
}

public override void M_click() {
 if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) {
    throw new TooDeepRecursionException();
  }
  AL4_system.Recursion_counter++;  try {
  // Only these three aliases are handled; clicks from other controls do nothing here.
  switch(THIS.Do.M_sender_alias()) {
    case "OK":
  THIS.Do.M_Hide();
  break;
    // The paused state is recorded before pausing, so M_menu_item can resume only work that was
    // running; the copy work stays paused while the menu is open.
    case "SELECT":
  ((C_Copy_details)THIS.hard_link.Obj.write).F_was_paused=((C_Copy_move)THIS.F_Copy_move_.Obj).F_Paused;
  ((C_Copy_move)THIS.F_Copy_move_.Obj).Do.M_Pause_operation();
  // Six items, with a separator between the marking group and the dropping and reordering group;
  // the chosen alias reaches M_menu_item through F_menu_alias.
  THIS.Do.M_popup_menu(
  C_Menu.M_Item("MARK_F", AL4_system.Localize_str[10+C_Copy_details.First_localize_item_C_Copy_details])+
   C_Menu.M_Item("MARK_S", AL4_system.Localize_str[11+C_Copy_details.First_localize_item_C_Copy_details])+
   C_Menu.M_Item("UNMARK", AL4_system.Localize_str[12+C_Copy_details.First_localize_item_C_Copy_details])+
   C_Menu.M_Separator()+
   C_Menu.M_Item("EXCLUDE", AL4_system.Localize_str[13+C_Copy_details.First_localize_item_C_Copy_details])+
   C_Menu.M_Item("LATER", AL4_system.Localize_str[14+C_Copy_details.First_localize_item_C_Copy_details])+
   C_Menu.M_Item("FIRST", AL4_system.Localize_str[15+C_Copy_details.First_localize_item_C_Copy_details])
  );
  break;
    // Clicking the filter label reapplies the current filter text.
    case "LABEL_FILTER":
  THIS.Do.M_filter_update();
  break;
  }
  } catch (TooDeepRecursionException _TooDeepErr) {AL4_system.Any_exception(_TooDeepErr);
  if(AL4_system.Recursion_counter>1) throw; else return;
  } finally {AL4_system.Recursion_counter--;}
}

/// <summary>
/// Keeps LIST in step with the copy queue on each TIMER_1 tick; other timer senders go to the base
/// handler.
/// </summary>
public override void M_timer() {
 if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) {
    throw new TooDeepRecursionException();
  }
  AL4_system.Recursion_counter++;
  Ref_obj Result__139_0=C_Copy_move.St_copy_move_op.New();
  try {

  switch(THIS.Do.M_sender_alias()) {
    case "TIMER_1":
  // The timer is switched off once either this form or the copy form is hidden, but the rest of
  // this tick still runs; M_shown switches it back on.
  if(!THIS.Do.M_Visible()||
  !((C_Copy_move)THIS.F_Copy_move_.Obj).Do.M_Visible()) {
    ((C_Timer)THIS.F_Timer_1.Obj).Do.M_Set_active(false);
  }
  // The table must hold four rows per queued operation and per task: 3 operations and 2 tasks give
  // 20 rows. On a mismatch, the count is reset, the label updated and the table repainted, and the
  // head comparison waits for the next tick.
  if((((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Count+((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.Count)*4!=((C_Paint_table)THIS.F_List.Obj).Do.M_Count()) {
    ((C_Paint_table)THIS.F_List.Obj).Do.M_Set_count(
     (((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Count+((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.Count)*4
    );
    THIS.Do.M_update_info();
    ((C_Paint_table)THIS.F_List.Obj).Do.M_Invalidate_all();
    return;
  }
  // With an empty queue there is no head to compare, and F_q0 keeps the last head it saw.
  if(((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Count==0) {
    return;
  }
  // The comparison works on a Clone() of the queue head, held in a local that the finally block
  // discards.
  AL4_object.Object_assign_hard(ref Result__139_0,((AL4.Structure_any)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.get_obj(0).Obj).Clone().Obj);
  Result__139_0.Ref_dec_hard();
  // Only Source, Dest, Answer, Started and Handled are compared; a change in any of them forces a
  // repaint, while changes to other fields such as size do not.
  if(((C_Copy_move.St_copy_move_op)Result__139_0.Obj).f_Source.Equals(((C_Copy_move.St_copy_move_op)THIS.F_q0.Obj).f_Source)
   &&((C_Copy_move.St_copy_move_op)Result__139_0.Obj).f_Dest.Equals(((C_Copy_move.St_copy_move_op)THIS.F_q0.Obj).f_Dest)
   &&((C_Copy_move.St_copy_move_op)Result__139_0.Obj).f_Answer.Equals(((C_Copy_move.St_copy_move_op)THIS.F_q0.Obj).f_Answer)
   &&((C_Copy_move.St_copy_move_op)THIS.F_q0.Obj).f_Started==((C_Copy_move.St_copy_move_op)Result__139_0.Obj).f_Started
   &&((C_Copy_move.St_copy_move_op)THIS.F_q0.Obj).f_Handled==((C_Copy_move.St_copy_move_op)Result__139_0.Obj).f_Handled) {
    return;
  }
  ((C_Paint_table)THIS.F_List.Obj).Do.M_Invalidate_all();
  // The new head is stored as a further clone, so the next tick compares against this state.
  AL4_object.Object_assign_hard(ref ((C_Copy_details)THIS.hard_link.Obj.write).F_q0,((AL4.Structure_any)Result__139_0.Obj).Clone().Obj);
  ((C_Copy_details)THIS.hard_link.Obj).F_q0.Ref_dec_hard();
  break;
    default:
  base.M_timer();
  break;
  }
  } catch (TooDeepRecursionException _TooDeepErr) {AL4_system.Any_exception(_TooDeepErr);
  if(AL4_system.Recursion_counter>1) throw; else return;
  } finally {
    AL4_system.Recursion_counter--;
    Result__139_0.Discard_struct();
  }
}

/// <summary>
/// Only builds a row when F_Current_subitem is negative; otherwise nothing is added. Each built row
/// gets exactly six cells in column order: mark, source, destination, status, size, date.
/// </summary>
public override void M_Get_info() {
 if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) {
    throw new TooDeepRecursionException();
  }
  AL4_system.Recursion_counter++;
  long I=0;
  long Item_no=0;
  Ref_obj St_op__214_4=C_Copy_move.St_copy_move_op.New();
  Ref_obj St_task__215_4=C_Copy_move.St_copy_move_task.New();
  bool __task=false;
  try {
  if(((C_Paint_table)THIS.F_List.Obj).F_Current_subitem<0) {
    // With an empty queue, only row 0 gets a single localized cell and the method returns, whether
    // or not tasks exist.
    if(((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Count==0) {
      if(((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.F_List.Obj).F_Drawing.Obj).f_Item==0) {
        ((C_Paint_table)THIS.F_List.Obj.write).F_Current_row.Add(AL4_system.Localize_str[16+C_Copy_details.First_localize_item_C_Copy_details]);
      }
      return;
    }
    // Rows map to entries four at a time, queue first and then tasks: with 3 queued operations,
    // row 14 is entry 3, which is task 0.
    I=((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.F_List.Obj).F_Drawing.Obj).f_Item;
    Item_no=AL4.AL4_system.Safe_div_int(I,4);
    if(Item_no<((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Count) {
      AL4_object.Object_assign_hard(ref St_op__214_4,((AL4.Structure_any)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.get_obj((int)Item_no).Obj).Clone().Obj);
      St_op__214_4.Ref_dec_hard();
    }
    else {
      // A task row shows the paths and details of the task's first operation, and __task records
      // that the mark comes from the task itself.
      AL4_object.Object_assign_hard(ref St_task__215_4,((AL4.Structure_any)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)(Item_no-((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Count)).Obj).Clone().Obj);
      St_task__215_4.Ref_dec_hard();
      AL4_object.Object_assign_hard(ref St_op__214_4,((AL4.Structure_any)((C_Copy_move.St_copy_move_task)St_task__215_4.Obj).f_Operations.get_obj(0).Obj).Clone().Obj);
      St_op__214_4.Ref_dec_hard();
      __task=true;
    }
    // The plus mark appears only on the first of the four rows and only when the entry is marked.
    // For tasks the task's own f_Selected decides, not the first operation's. Source and
    // destination then come from M_get_info_path, which also gets the row number I.
    if(AL4.AL4_system.Safe_rest(I,4)==0
    &&
    ((__task&&((C_Copy_move.St_copy_move_task)St_task__215_4.Obj).f_Selected)
    ||
    (!__task&&((C_Copy_move.St_copy_move_op)St_op__214_4.Obj).f_Selected))) {
      ((C_Paint_table)THIS.F_List.Obj.write).F_Current_row.Add("+");
    }
    else {
      ((C_Paint_table)THIS.F_List.Obj.write).F_Current_row.Add("");
    }
    ((C_Paint_table)THIS.F_List.Obj.write).F_Current_row.Add(
    C_Copy_details.M_get_info_path(I,((C_Copy_move.St_copy_move_op)St_op__214_4.Obj).f_Source));
    ((C_Paint_table)THIS.F_List.Obj.write).F_Current_row.Add(
    C_Copy_details.M_get_info_path(I,((C_Copy_move.St_copy_move_op)St_op__214_4.Obj).f_Dest));
    // Only the first row of an entry shows status, size and date; the other three rows get three
    // empty cells so every row still has six.
    if(AL4_system.Safe_rest(I,4L)==0) {
      // Status is chosen in this order: task with its operation count, delete-source, started,
      // non-empty answer text, and otherwise an ellipsis.
      if(__task) {
        ((C_Paint_table)THIS.F_List.Obj.write).F_Current_row.Add(
        AL4_system.Localize_str[17+C_Copy_details.First_localize_item_C_Copy_details]+" ("+
        AL4_system.Str(((C_Copy_move.St_copy_move_task)St_task__215_4.Obj).f_Operations.Count)+" "+
        AL4_system.Localize_str[18+C_Copy_details.First_localize_item_C_Copy_details]+")");
      }
      else 
      if(((C_Copy_move.St_copy_move_op)St_op__214_4.Obj).f_Delete_source) {
        ((C_Paint_table)THIS.F_List.Obj.write).F_Current_row.Add(AL4_system.Localize_str[19+C_Copy_details.First_localize_item_C_Copy_details]);
      }
      else 
      if(((C_Copy_move.St_copy_move_op)St_op__214_4.Obj).f_Started) {
        ((C_Paint_table)THIS.F_List.Obj.write).F_Current_row.Add(AL4_system.Localize_str[20+C_Copy_details.First_localize_item_C_Copy_details]);
      }
      else 
      if(!"".Equals(((C_Copy_move.St_copy_move_op)St_op__214_4.Obj).f_Answer)) {
        ((C_Paint_table)THIS.F_List.Obj.write).F_Current_row.Add(
        AL4_system.Localize_str[21+C_Copy_details.First_localize_item_C_Copy_details]+": "+((C_Copy_move.St_copy_move_op)St_op__214_4.Obj).f_Answer);
      }
      else {
        ((C_Paint_table)THIS.F_List.Obj.write).F_Current_row.Add("...");
      }
      // A source ending in the path separator gets an empty size cell; any other source shows its
      // size in short form.
      if(!C_String_functions.M_Ending(((C_Copy_move.St_copy_move_op)St_op__214_4.Obj).f_Source,C_String_functions.M_Path_sep())) {
        ((C_Paint_table)THIS.F_List.Obj.write).F_Current_row.Add(
        C_Directory.M_Size_short_format(((C_Copy_move.St_copy_move_op)St_op__214_4.Obj).f_Size));
      }
      else {
        ((C_Paint_table)THIS.F_List.Obj.write).F_Current_row.Add("");
      }
      // Dates with a year of 1900 or earlier leave the cell empty.
      if(C_Date_time.M_Year(((C_Copy_move.St_copy_move_op)St_op__214_4.Obj).f_Modified)>1900) {
        ((C_Paint_table)THIS.F_List.Obj.write).F_Current_row.Add(
        C_Date_time.M_S(((C_Copy_move.St_copy_move_op)St_op__214_4.Obj).f_Modified));
      }
      else {
        ((C_Paint_table)THIS.F_List.Obj.write).F_Current_row.Add("");
      }
    }
    else {
      ((C_Paint_table)THIS.F_List.Obj.write).F_Current_row.Add("");
      ((C_Paint_table)THIS.F_List.Obj.write).F_Current_row.Add("");
      ((C_Paint_table)THIS.F_List.Obj.write).F_Current_row.Add("");
    }
  }
  } catch (System.OutOfMemoryException _OutOfMemoryErr) {AL4_system.Any_exception(_OutOfMemoryErr);
  // Out-of-memory and recursion errors are reported, then rethrown or swallowed by the same
  // outermost-call rule.
  if(AL4_system.Recursion_counter>1) throw; else return;
  } catch (AL4.TooDeepRecursionException _TooDeepErr) {AL4_system.Any_exception(_TooDeepErr);
  if(AL4_system.Recursion_counter>1) throw; else return;
  } finally {
    AL4_system.Recursion_counter--;
    St_op__214_4.Discard_struct();
    St_task__215_4.Discard_struct();
  }
}

/// <summary>
/// Widens the LIST selection so that every touched entry has all four of its rows selected. For
/// example, selection {6} becomes {6, 4, 5, 7}. The loop bound is fixed before any row is added, so
/// added rows are not walked again, and IndexOf keeps duplicates out. This method does not change
/// the recursion counter but reads it to decide on a rethrow.
/// </summary>
public virtual void M_fullfill_selection() {
 long I=0;
  long Item_no=0;
  try {
  switch(THIS.Do.M_sender_alias()) {
    case "LIST":
  {long _stop=((C_Paint_table)THIS.F_List.Obj).F_Selection.Count;
  for(int _for=0;_for<_stop;_for++) {
  I=((C_Paint_table)THIS.F_List.Obj).F_Selection.get_int(_for);
  long _from__328=AL4.AL4_system.Safe_div_int(I,4)*4;
  long _to__329=AL4.AL4_system.Safe_div_int(I,4)*4+3;
  for(Item_no=_from__328;Item_no<=_to__329;Item_no++) {
  if(((C_Paint_table)THIS.F_List.Obj).F_Selection.IndexOf(
  Item_no)<0) {
  ((C_Paint_table)THIS.F_List.Obj.write).F_Selection.Add(
  Item_no);
}
}
}
}
((C_Paint_table)THIS.F_List.Obj).Do.M_Invalidate_all();
  break;
  }
  } catch (System.OutOfMemoryException _OutOfMemoryErr) {AL4_system.Any_exception(_OutOfMemoryErr);
  // The error is rethrown only when the counter is above 1; otherwise it is reported and dropped.
  if(AL4_system.Recursion_counter>1) throw;
  }
}

/// <summary>
/// Releasing the mouse over the form widens the selection to whole entries.
/// </summary>
public override void M_mouse_up() {
 if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) {
    throw new TooDeepRecursionException();
  }
  AL4_system.Recursion_counter++;  try {
  THIS.Do.M_fullfill_selection();
  } catch (TooDeepRecursionException _TooDeepErr) {AL4_system.Any_exception(_TooDeepErr);
  if(AL4_system.Recursion_counter>1) throw; else return;
  } finally {AL4_system.Recursion_counter--;}
}

/// <summary>
/// Releasing a key also widens the selection, and the result is always 0.
/// </summary>
public override byte M_key_up() {
  byte Result=0;
 if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) {
    throw new TooDeepRecursionException();
  }
  AL4_system.Recursion_counter++;  try {
  THIS.Do.M_fullfill_selection();
  return Result;
  } catch (TooDeepRecursionException _TooDeepErr) {AL4_system.Any_exception(_TooDeepErr);
  if(AL4_system.Recursion_counter>1) throw; else return 0;
  } finally {AL4_system.Recursion_counter--;}
}

/// <summary>
/// Applies the popup choice that M_click offered, then resumes the copy work unless it was already
/// paused before SELECT.
/// </summary>
public override void M_menu_item() {
 if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) {
    throw new TooDeepRecursionException();
  }
  AL4_system.Recursion_counter++;
  long I=0;
  long Item_no=0;
  long To_be_moved=0;
  long Operation_no=0;
  long Selected_item=0;
  Ref_obj St_copy_move__411_6=C_Copy_move.St_copy_move_op.New();
  long Operation_j__412_6=0;
  DynAObjHard Result__413_6=new DynAObjHard(C_Copy_move.St_copy_move_op.NoneObj_St_copy_move_op.hard_link);
  try {

  // Dispatches on F_menu_alias rather than on the sender; an unknown alias skips every case but
  // still reaches the resume check.
  switch(((C_Copy_details)THIS.hard_link.Obj).F_menu_alias) {
    // Turns filter matches into marks: each operation, in the queue or inside a task, with
    // f_Want_sel set gets f_Selected. Nothing is ever cleared here, and task-level flags are left
    // as they are.
    case "MARK_F":
  {long _stop=((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Count-1;
  _stop++;
  for(I=0;I<_stop;I++) {
  if(((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.get_obj((int)I).Obj).f_Want_sel) {
    ((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.get_obj((int)I).Obj.write).f_Selected=true;
  }
  }}
  {long _stop=((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.Count-1;
  _stop++;
  for(Item_no=0;Item_no<_stop;Item_no++) {
  {long _stop__4210=((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)Item_no).Obj).f_Operations.Count-1;
  _stop__4210++;
  for(I=0;I<_stop__4210;I++) {
  if(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)Item_no).Obj).f_Operations.get_obj((int)I).Obj).f_Want_sel) {
    ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)Item_no).Obj).f_Operations.get_obj((int)I).Obj.write).f_Selected=true;
  }
  }}
  }}
  THIS.Do.M_update_info();
  ((C_Paint_table)THIS.F_List.Obj).Do.M_Invalidate_all();
  break;
    // Only the first row of each entry counts (remainder 0), so an entry whose four rows are all
    // selected is marked once.
    case "MARK_S":
  {long _stop=((C_Paint_table)THIS.F_List.Obj).F_Selection.Count;
  for(int _for=0;_for<_stop;_for++) {
  Selected_item=((C_Paint_table)THIS.F_List.Obj).F_Selection.get_int(_for);
  if(AL4.AL4_system.Safe_rest(Selected_item,4)<=0) {
    Operation_no=AL4.AL4_system.Safe_div_int(Selected_item,4);
    To_be_moved=Operation_no;
    // An entry number past the queue length refers to a task, at that number minus the queue
    // count, and the task's own flag is set.
    if(To_be_moved<((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Count) {
      ((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.get_obj((int)To_be_moved).Obj.write).f_Selected=true;
    }
    else {
      ((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)(To_be_moved-((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Count)).Obj.write).f_Selected=true;
    }
  }
  }}
  THIS.Do.M_update_info();
  ((C_Paint_table)THIS.F_List.Obj).Do.M_Invalidate_all();
  break;
    // Same mapping as MARK_S, clearing the flag instead of setting it.
    case "UNMARK":
  {long _stop=((C_Paint_table)THIS.F_List.Obj).F_Selection.Count;
  for(int _for=0;_for<_stop;_for++) {
  Selected_item=((C_Paint_table)THIS.F_List.Obj).F_Selection.get_int(_for);
  if(AL4.AL4_system.Safe_rest(Selected_item,4)<=0) {
    Operation_no=AL4.AL4_system.Safe_div_int(Selected_item,4);
    To_be_moved=Operation_no;
    if(To_be_moved<((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Count) {
      ((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.get_obj((int)To_be_moved).Obj.write).f_Selected=false;
    }
    else {
      ((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)(To_be_moved-((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Count)).Obj.write).f_Selected=false;
    }
  }
  }}
  THIS.Do.M_update_info();
  ((C_Paint_table)THIS.F_List.Obj).Do.M_Invalidate_all();
  break;
    // Removes marked entries, walking backwards so that each deletion only shifts indices already
    // visited.
    case "EXCLUDE":
  {long _stop=((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Count-1;
  long _to__3913=0;
  _to__3913--;
  for(I=_stop;I>_to__3913;I--) {
  if(((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.get_obj((int)I).Obj).f_Selected) {
    ((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Del_struc((int)I);
  }
  }}
  {long _stop=((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.Count-1;
  long _to__3914=0;
  _to__3914--;
  // Inside tasks, only operations with f_Selected are removed; the task's own f_Selected flag is
  // not consulted in this case.
  for(Item_no=_stop;Item_no>_to__3914;Item_no--) {
  {long _stop__3915=((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)Item_no).Obj).f_Operations.Count-1;
  long _to__3916=0;
  _to__3916--;
  for(I=_stop__3915;I>_to__3916;I--) {
  if(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)Item_no).Obj).f_Operations.get_obj((int)I).Obj).f_Selected) {
    ((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)Item_no).Obj).f_Operations.Del_struc((int)I);
  }
  }}
  // A task left with no operations is deleted as well.
  if(((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)Item_no).Obj).f_Operations.Count==0) {
    ((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.Del_struc((int)Item_no);
  }
  }}
  ((C_Paint_table)THIS.F_List.Obj).Do.M_Set_count((((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Count+((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.Count)*4);
  // EXCLUDE resets the row count at once instead of waiting for the timer.
  THIS.Do.M_update_info();
  ((C_Paint_table)THIS.F_List.Obj).Do.M_Invalidate_all();
  break;
    // Moves marked entries to the end of the queue, in reverse of their previous order: A, B*, C,
    // D* becomes A, C, D, B.
    case "LATER":
  {long _stop=((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Count-1;
  long _to__3917=0;
  _to__3917--;
  for(I=_stop;I>_to__3917;I--) {
  if(((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.get_obj((int)I).Obj).f_Selected) {
    // The operation is cloned before Del_struc removes its slot, and the clone is appended at the
    // end, beyond the indices still to visit.
    AL4_object.Object_assign_hard(ref St_copy_move__411_6,((AL4.Structure_any)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.get_obj((int)I).Obj).Clone().Obj);
    St_copy_move__411_6.Ref_dec_hard();
    ((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Del_struc((int)I);
    ((C_Copy_move)THIS.F_Copy_move_.Obj.write).F_Queue.Add(((AL4.Structure_any)((AL4.Structure_any)St_copy_move__411_6.Obj).Clone().Obj).
    Clone());
  }
  }}
  {long _stop=((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.Count-1;
  long _to__3918=0;
  _to__3918--;
  for(Item_no=_stop;Item_no>_to__3918;Item_no--) {
  // A marked task is dissolved: its operations are appended to the queue in their own order, then
  // the task is deleted. The row count is not reset here; the timer's next tick does it.
  if(((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)Item_no).Obj).f_Selected) {
  {long _stop__3419=((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)Item_no).Obj).f_Operations.Count-1;
  _stop__3419++;
  for(Operation_j__412_6=0;Operation_j__412_6<_stop__3419;Operation_j__412_6++)
  {
    ((C_Copy_move)THIS.F_Copy_move_.Obj.write).F_Queue.Add(((AL4.Structure_any)((AL4.Structure_any)((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)Item_no).Obj).f_Operations.get_obj((int)Operation_j__412_6).Obj).Clone().Obj).
    Clone());
  }}
  ((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.Del_struc((int)Item_no);
  }
  }}
  ((C_Paint_table)THIS.F_List.Obj).Do.M_Invalidate_all();
  break;
    // Moves marked entries to the front, also in reverse order: A, B*, C, D* collects D then B,
    // leaving A, C, and inserting gives D, B, A, C.
    case "FIRST":
  {long _stop=((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Count-1;
  long _to__3921=0;
  _to__3921--;
  for(I=_stop;I>_to__3921;I--) {
  if(((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.get_obj((int)I).Obj).f_Selected) {
  Result__413_6.Add(((AL4.Structure_any)((AL4.Structure_any)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.get_obj((int)I).Obj).Clone().Obj).
  Clone());
  ((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Del_struc((int)I);
  }
  }}
  {long _stop=((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.Count-1;
  long _to__3922=0;
  _to__3922--;
  for(Item_no=_stop;Item_no>_to__3922;Item_no--) {
  if(((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)Item_no).Obj).f_Selected) {
    {long _stop__4223=((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)Item_no).Obj).f_Operations.Count-1;
    _stop__4223++;
    for(Operation_j__412_6=0;Operation_j__412_6<_stop__4223;Operation_j__412_6++)
    {
      // Operations of marked tasks are appended to the collected list after the queued ones, so
      // they land after them at the front.
      Result__413_6.Add(((AL4.Structure_any)((AL4.Structure_any)((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)Item_no).Obj).f_Operations.get_obj((int)Operation_j__412_6).Obj).Clone().Obj).
      Clone());
    }}
    ((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.Del_struc((int)Item_no);
  }
  }}
  {long _from__4225=0;
  // Inserting at 0, 1, 2 and so on keeps the collected order as the new head of the queue.
  long _to__4225=Result__413_6.Count-1;
  _to__4225++;
  for(I=_from__4225;I<_to__4225;I++)
  ((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Insert((int)I,
  ((AL4.Structure_any)Result__413_6.get_obj((int)I).Obj).Clone());
  }
  ((C_Paint_table)THIS.F_List.Obj).Do.M_Invalidate_all();
  break;
  }
  // F_was_paused was recorded by the SELECT click, so work that was paused before stays paused.
  if(!((C_Copy_details)THIS.hard_link.Obj).F_was_paused) {
    ((C_Copy_move)THIS.F_Copy_move_.Obj).Do.M_Continue_operation();
  }
  } catch (System.OutOfMemoryException _OutOfMemoryErr) {AL4_system.Any_exception(_OutOfMemoryErr);
  if(AL4_system.Recursion_counter>1) throw; else return;
  } catch (TooDeepRecursionException _TooDeepErr) {AL4_system.Any_exception(_TooDeepErr);
  if(AL4_system.Recursion_counter>1) throw; else return;
  } finally {
    AL4_system.Recursion_counter--;
    St_copy_move__411_6.Discard_struct();
    // The collected list is cleared and the temporary operation discarded on every path.
    Result__413_6.Clear();
  }
}

/// <summary>
/// Each edit of FILTER reruns the filter.
/// </summary>
public override void M_value_change() {
 if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) {
    throw new TooDeepRecursionException();
  }
  AL4_system.Recursion_counter++;  try {
  switch(THIS.Do.M_sender_alias()) {
    case "FILTER":
  THIS.Do.M_filter_update();
  break;
  }
  } catch (TooDeepRecursionException _TooDeepErr) {AL4_system.Any_exception(_TooDeepErr);
  if(AL4_system.Recursion_counter>1) throw; else return;
  } finally {AL4_system.Recursion_counter--;}
}

/// <summary>
/// Sets f_Want_sel on every operation whose upper-cased source matches the filter according to
/// M_Like_str; nothing is marked until MARK_F. A blank filter returns at once, leaving the earlier
/// flags and row selection as they were.
/// </summary>
public virtual void M_filter_update() {
 string Filter_s="";
  long Item_no=0;
  long Operation_j=0;
  if("".Equals(
  C_String_functions.M_Trim(((C_Edit)THIS.F_Filter.Obj).Do.M_Text()))) {
    return;
  }
  ((C_Paint_table)THIS.F_List.Obj).F_Selection.Clear();
  // Both the filter and each source are upper-cased, so letters match regardless of case.
  Filter_s=
  C_String_functions.M_Upper(
  C_String_functions.M_Trim(((C_Edit)THIS.F_Filter.Obj).Do.M_Text()));
  {long _stop=((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Count-1;
  _stop++;
  for(Item_no=0;Item_no<_stop;Item_no++) {
    ((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.get_obj((int)Item_no).Obj.write).f_Want_sel=false;
    // The flag is cleared before testing, so operations that no longer match lose it.
    if(C_Copy_details.M_Like_str(C_String_functions.M_Upper(((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.get_obj((int)Item_no).Obj).f_Source),Filter_s)) {
      ((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.get_obj((int)Item_no).Obj.write).f_Want_sel=true;
    }
  }}
  {long _stop=((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.Count-1;
  _stop++;
  for(Item_no=0;Item_no<_stop;Item_no++) {
  {long _stop__3449=((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)Item_no).Obj).f_Operations.Count-1;
  _stop__3449++;
  for(Operation_j=0;Operation_j<_stop__3449;Operation_j++) {
    ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)Item_no).Obj).f_Operations.get_obj((int)Operation_j).Obj.write).f_Want_sel=false;
    if(C_Copy_details.M_Like_str(C_String_functions.M_Upper(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)Item_no).Obj).f_Operations.get_obj((int)Operation_j).Obj).f_Source),Filter_s)) {
      ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)Item_no).Obj).f_Operations.get_obj((int)Operation_j).Obj.write).f_Want_sel=true;
    }
  }}
  }}
  ((C_Paint_table)THIS.F_List.Obj).Do.M_Invalidate_all();
  THIS.Do.M_update_info();
}

/// <summary>
/// Starts TIMER_1 after the base handling; together with the timer stopping itself when hidden,
/// ticks run only while the form is shown.
/// </summary>
public override void M_shown() {
 if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) {
    throw new TooDeepRecursionException();
  }
  AL4_system.Recursion_counter++;  try {
  base.M_shown();
  ((C_Timer)((C_Copy_details)THIS.hard_link.Obj).F_Timer_1.Obj).Do.M_Set_active(true);
  } catch (TooDeepRecursionException _TooDeepErr) {AL4_system.Any_exception(_TooDeepErr);
  if(AL4_system.Recursion_counter>1) throw; else return;
  } finally {AL4_system.Recursion_counter--;}
}

/// <summary>
/// A change of row selection in LIST refreshes the counts in the info label.
/// </summary>
public override void M_selection_change() {
 if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) {
    throw new TooDeepRecursionException();
  }
  AL4_system.Recursion_counter++;  try {
  switch(THIS.Do.M_sender_alias()) {
    case "LIST":
  THIS.Do.M_update_info();
  break;
  }
  } catch (TooDeepRecursionException _TooDeepErr) {AL4_system.Any_exception(_TooDeepErr);
  if(AL4_system.Recursion_counter>1) throw; else return;
  } finally {AL4_system.Recursion_counter--;}
}

/// <summary>
/// Builds the info text from the queue count, the task count, the selected row count and the marks.
/// With 5 queued, 2 tasks of which 1 is marked, 2 marked queue operations and 8 selected rows, it
/// shows 5, 2, 8 and 3 after their localized labels. The selection figure counts rows, so whole
/// entries add four each; marked operations inside tasks are not counted.
/// </summary>
public virtual void M_update_info() {
 string Label_s="";
  long I=0;
  long Selected_marks=0;
  long Count_total=0;
  Label_s=AL4_system.Localize_str[22+C_Copy_details.First_localize_item_C_Copy_details];
  Label_s+=": "+AL4.AL4_system.Str(((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Count);
  // Task figures and task marks are added only when at least one task exists.
  if(((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.Count>0) {
    Label_s+=" "+AL4_system.Localize_str[23+C_Copy_details.First_localize_item_C_Copy_details];
    Label_s+=": "+AL4.AL4_system.Str(((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.Count);
    {long _stop=((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.Count-1;
    _stop++;
    for(I=0;I<_stop;I++) {
      if(((C_Copy_move.St_copy_move_task)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Task.get_obj((int)I).Obj).f_Selected) {
        Selected_marks++;
      }
    }}
  }
  {long _stop=((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.Count-1;
  _stop++;
  // Count_total serves only as the loop index over the queue here.
  for(Count_total=0;Count_total<_stop;Count_total++) {
    if(((C_Copy_move.St_copy_move_op)((C_Copy_move)THIS.F_Copy_move_.Obj).F_Queue.get_obj((int)Count_total).Obj).f_Selected) {
      Selected_marks++;
    }
  }}
  // The selection and marks parts are left out when their counts are zero.
  if(((C_Paint_table)THIS.F_List.Obj).F_Selection.Count>0) {
    Label_s+=" "+AL4_system.Localize_str[24+C_Copy_details.First_localize_item_C_Copy_details]+": "+
    AL4.AL4_system.Str(((C_Paint_table)THIS.F_List.Obj).F_Selection.Count);
  }
  if(Selected_marks>0) {
    Label_s+=" "+AL4_system.Localize_str[25+C_Copy_details.First_localize_item_C_Copy_details]+": "+
    AL4.AL4_system.Str((double)Selected_marks);
  }
  ((C_Label)THIS.F_Info.Obj).Do.M_Set_text(Label_s);
}

/// <summary>
/// Over the filter label, a localized hint is set and P_HINTS repainted; anywhere else the base
/// handler runs.
/// </summary>
public override void M_mouse_move() {
 if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) {
    throw new TooDeepRecursionException();
  }
  AL4_system.Recursion_counter++;
  Ref_obj Filter_l_r__571_6=C_Geometry.St_rect.New();
  Ref_obj Mouse__572_6=C_Geometry.St_point.New();
  try {

  // The label bounds and the mouse position go into locals that the finally block discards.
  AL4_object.Object_assign_hard(ref Filter_l_r__571_6,((C_Label)THIS.F_Label_filter.Obj).Do.M_Bounds().Obj);
  Filter_l_r__571_6.Ref_dec_hard();
  AL4_object.Object_assign_hard(ref Mouse__572_6,THIS.Do.M_mouse().Obj);
  Mouse__572_6.Ref_dec_hard();
  if(C_Geometry.M_Contains(Filter_l_r__571_6,Mouse__572_6)) {
    ((C_Form_common)THIS.hard_link.Obj.write).F_Hint=AL4_system.Localize_str[26+C_Copy_details.First_localize_item_C_Copy_details];
    ((C_Paintbox)THIS.F_P_Hints.Obj).Do.M_Invalidate_all();
  }
  else {
    base.M_mouse_move();
  }
  } catch (TooDeepRecursionException _TooDeepErr) {AL4_system.Any_exception(_TooDeepErr);
  if(AL4_system.Recursion_counter>1) throw; else return;
  } finally {
    AL4_system.Recursion_counter--;
    Filter_l_r__571_6.Discard_struct();
    Mouse__572_6.Discard_struct();
  }
}

/// <summary>
/// Releases every control field by assigning the matching None object, then the F_q0 snapshot, and
/// calls the base last. The empty try with the work in finally is the .NET pattern that keeps a
/// thread abort from cutting the block short.
/// </summary>
public override void DESTRUCT() {
 try {} finally {
 AL4_object.Object_assign_hard(ref THIS.F_List,C_Paint_table.NoneObj_C_Paint_table);
  AL4_object.Object_assign_hard(ref THIS.F_Hide_b,C_Button.NoneObj_C_Button);
  AL4_object.Object_assign_hard(ref THIS.F_Timer_1,C_Timer.NoneObj_C_Timer);
  // The link to the copy form was held weakly, so it is released with a weak assignment, unlike
  // the controls.
  AL4_object.Object_assign_weak(ref THIS.F_Copy_move_,C_Copy_move.NoneObj_C_Copy_move);
  AL4_object.Object_assign_hard(ref THIS.F_Select,C_Button.NoneObj_C_Button);
  AL4_object.Object_assign_hard(ref THIS.F_Filter,C_Edit.NoneObj_C_Edit);
  AL4_object.Object_assign_hard(ref THIS.F_Info,C_Label.NoneObj_C_Label);
  AL4_object.Object_assign_hard(ref THIS.F_Label_filter,C_Label.NoneObj_C_Label);
  AL4_object.Object_assign_hard(ref THIS.F_P_Hints,C_Paintbox.NoneObj_C_Paintbox);
  AL4_object.Object_assign_hard(ref THIS.F_Paintbox_1,C_Paintbox.NoneObj_C_Paintbox);
  // The timer's snapshot is discarded before the base DESTRUCT runs.
  THIS.F_q0.Discard_struct();
  base.DESTRUCT();
 }
}

} // end of class Methods_C_Copy_details
} // end of namespace EvviTor
