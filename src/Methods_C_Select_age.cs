/*
 * Runs a dialog that gathers files last modified no later than a chosen date and passes them to a
 * delete-progress window owned by the main object. CONSTRUCT builds the controls, and
 * M_after_CONSTRUCT presets the picker to January 1 of the previous year; M_value_change copies
 * the picker into F_Date_modified, the cutoff every date test uses. Start filters F_Files into the
 * F_Filtered queue through M_add_from_cat and arms TIMER_WORK. Each tick expands queued
 * directories one level and batches dated files to the C_Delete window. Cancel raises F_cancelled
 * to stop both loops, and M_shown lowers it again for the next run.
 */
using AL4;
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.Drawing;
using global::System.IO;
using global::System.Linq;
using global::System.Windows.Forms;

namespace EvviTor {
public class Methods_C_Select_age: Methods_C_Dialog_common {
/// <summary>
/// When This_obj is null this yields the none object, so calls on an unbound instance reach its
/// empty overrides instead of failing on a null reference.
/// </summary>
public C_Select_age THIS {get{ if ( This_obj == null ) return C_Select_age.NoneObj_C_Select_age; else return (C_Select_age)This_obj; } }
public Methods_C_Select_age(C_Select_age obj_this) { This_obj = obj_this; }
/// <summary>
/// Leaves This_obj unset, so THIS returns the none object until a target is assigned.
/// </summary>
public Methods_C_Select_age() { }
public virtual void M_before_CONSTRUCT() {
}
public override void CONSTRUCT() {
base.CONSTRUCT();
// The guard sits before the counter is raised and outside the try, so a refused call leaves the
// counter unchanged and its finally never runs.
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
Ref_obj W_s1=C_Form.St_sizes_col.New();
Ref_obj W_s2=C_Form.St_sizes_col.New();
try {
THIS.Do.M_before_CONSTRUCT();
// The previous flag is restored in the inner finally, so a nested construction does not clear an
// outer one's flag.
bool W_old_construct = THIS.F_in_construct;
try {
THIS.F_in_construct = true;
// Holds a fresh size struct in W_s1 whose label field is set to 100 for the first, unnamed column.
AL4_object.Object_assign_hard(ref W_s1, C_Form.St_sizes_col.New().Obj);
((C_Form.St_sizes_col)W_s1.Obj.write).f_Label = 100;
THIS.Do.M_new_column("",0,W_s1);
// The label gets its form as a weak link and its alias before CONSTRUCT, then localized text item
// 0.
AL4_object.Object_assign_hard(ref THIS.F_Label_1, C_Label.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Label)THIS.F_Label_1.Obj.write).F_Form_, THIS.hard_link.Obj);
((C_Label)THIS.F_Label_1.Obj.write).F_Alias = "LABEL_1";
((C_Control)THIS.F_Label_1.Obj).Do.CONSTRUCT();
((C_Label)THIS.F_Label_1.Obj).Do.M_Set_text(AL4_system.Localize_str[C_Select_age.First_localize_item_C_Select_age +0]);
AL4_object.Object_assign_hard(ref THIS.F_Date_pic, C_Date.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Date)THIS.F_Date_pic.Obj.write).F_Form_, THIS.hard_link.Obj);
((C_Date)THIS.F_Date_pic.Obj.write).F_Alias = "DATE_PICKER";
((C_Control)THIS.F_Date_pic.Obj).Do.CONSTRUCT();
// The follow-up Ref_dec_hard balances the reference count after the hard assignment; the same
// pairing recurs for each factory-made control. M_timer dispatches on the TIMER_WORK alias.
AL4_object.Object_assign_hard(ref THIS.F_Timer_work, C_Timer.M_New_timer(THIS.hard_link, "TIMER_WORK", 100).Obj); THIS.F_Timer_work.Ref_dec_hard();
AL4_object.Object_assign_hard(ref THIS.F_Recursive, C_Checkbox.M_New_checkbox(THIS.hard_link, "RECURSIVE", AL4_system.Localize_str[C_Select_age.First_localize_item_C_Select_age +1]).Obj); THIS.F_Recursive.Ref_dec_hard();
((C_Checkbox)THIS.F_Recursive.Obj).Do.M_Set_check(true);
AL4_object.Object_assign_hard(ref THIS.F_Permanent, C_Checkbox.M_New_checkbox(THIS.hard_link, "PERMANENT", AL4_system.Localize_str[C_Select_age.First_localize_item_C_Select_age +2]).Obj); THIS.F_Permanent.Ref_dec_hard();
AL4_object.Object_assign_hard(ref THIS.F_Current_dir, C_Label.M_New_label(THIS.hard_link, "").Obj); THIS.F_Current_dir.Ref_dec_hard();
AL4_object.Object_assign_hard(ref W_s2, C_Form.M_DEFAULT_SIZES().Obj); W_s2.Ref_dec_hard();
// The second column takes its sizes from M_DEFAULT_SIZES and holds the controls created after it.
THIS.Do.M_new_column("COL_1",4,W_s2);
THIS.Do.M_Set_column_controls_layout(2);
AL4_object.Object_assign_hard(ref THIS.F_B_Start, C_Button.M_New_button(THIS.hard_link, "B_START", AL4_system.Localize_str[C_Select_age.First_localize_item_C_Select_age +3]).Obj); THIS.F_B_Start.Ref_dec_hard();
AL4_object.Object_assign_hard(ref THIS.F_B_Cancel, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4_system.Localize_str[C_Select_age.First_localize_item_C_Select_age +4]).Obj); THIS.F_B_Cancel.Ref_dec_hard();
((C_Button)THIS.F_B_Cancel.Obj).Do.M_Make_cancel();
THIS.Do.M_Set_size(300,150,0);
THIS.Do.M_Set_caption(AL4_system.Localize_str[C_Select_age.First_localize_item_C_Select_age +5]);
THIS.Do.M_after_CONSTRUCT();
}
finally { THIS.F_in_construct = W_old_construct; }
}
catch (TooDeepRecursionException e) { AL4_system.Any_exception(e); if ( AL4_system.Recursion_counter > 1 ) throw; return; }
finally {
  AL4_system.Recursion_counter--;
  // The temporary size structs are discarded on every exit, including a caught exception.
  W_s1.Discard_struct();
  W_s2.Discard_struct();
}
}
public virtual void M_after_CONSTRUCT() {
Ref_obj W_now=C_Date_time.St_date_time.New();
Ref_obj W_last_year=C_Date_time.St_date_time.New();
try {
AL4_object.Object_assign_hard(ref W_now, C_Date_time.M_Now().Obj); W_now.Ref_dec_hard();
// M_Year of now minus one, month 1, day 1: for any moment in year Y the picker is set to January 1
// of Y-1.
AL4_object.Object_assign_hard(ref W_last_year, C_Date_time.M_Date(C_Date_time.M_Year(W_now) - 1, 1, 1).Obj); W_last_year.Ref_dec_hard();
((C_Date)THIS.F_Date_pic.Obj).Do.M_Set_date(W_last_year);
}
finally {
W_now.Discard_struct();
W_last_year.Discard_struct();
}
}
public override void M_click() {
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
try {
  string W_command=null /* STRING */;
  int W_index=-1;
  W_command = (THIS.Do.M_sender_alias());
  // Appending "\0" makes an empty or null alias yield '\0' instead of an index error; the first
  // character narrows the case before the full string comparison.
  switch ( (W_command + "\0") [ 0 ] ) {
    case ( 'B' ) :
    if ( W_command == ("B_START") ) W_index = 0;  break;
    case ( 'C' ) :
    if ( W_command == ("CANCEL") ) W_index = 1;  break;
  }
  switch ( W_index ) {
    case 0 :
    ((C_Label)THIS.F_Current_dir.Obj).Do.M_Set_text("");
    // With an empty base path the entries are used as given, and directories at this top level are
    // kept whatever Recursive says.
    THIS.Do.M_add_from_cat("",THIS.F_Files);
    // F_Files is emptied after filtering, so a second Start does not queue the same entries again.
    THIS.F_Files.Clear();
    // The timer is armed only when something survived the filter; otherwise Start does nothing
    // further.
    if ( THIS.F_Filtered.Count > 0 ) ((C_Timer)THIS.F_Timer_work.Obj).Do.M_Set_active(true);
    break;
    case 1 :
    THIS.F_cancelled = true;
    ((C_Timer)THIS.F_Timer_work.Obj).Do.M_Set_active(false);
    THIS.F_Filtered.Clear();
    // Clearing F_Dont_close on an existing delete window lets it close once the walk is cancelled.
    if ( ! AL4_system.Is_none(((C_Color_commander)THIS.F_Main_.Obj).F_Delete_progress) ) ((C_Delete)((C_Color_commander)THIS.F_Main_.Obj).F_Delete_progress.Obj.write).F_Dont_close = false;
    THIS.Do.M_ready(("CANCEL"));
    break;
    default:
      base.M_click();
      break;
  }
}
catch (TooDeepRecursionException e) { AL4_system.Any_exception(e); if ( AL4_system.Recursion_counter > 1 ) throw; return; }
finally {
  AL4_system.Recursion_counter--;
}
}
/// <summary>
/// Appends X_base_path plus each entry of X_cat to F_Filtered, dropping files modified after the
/// cutoff; directories are kept for later expansion, except those below a selected folder when the
/// recursive option is off. Entries dropped here are also deleted
/// from X_cat itself.
/// </summary>
public virtual void M_add_from_cat(string X_base_path,ArrayStr X_cat) {
 string W_filename=null /* STRING */;
Ref_obj W_fd=C_File_path.St_file_detail.New();
Ref_obj W_f_date=C_Date_time.St_date_time.New();
try {
// Walking from the end means Delete(W_i) only shifts entries already visited; the imin of two
// equal values is just Count-1, and an empty list gives -1 so the loop never runs.
for ( int W_i=(int)AL4_system.imin(X_cat.Count - 1, X_cat.Count - 1); W_i>=0; W_i-- ) {
W_filename = (X_cat.get_str(W_i));
// Checked per entry, so a cancel stops mid-list and entries already appended stay in F_Filtered.
if ( THIS.F_cancelled ) return;
// A trailing path separator marks a directory; only plain files are dated here.
if ( ! C_String_functions.M_Ending(W_filename, C_String_functions.M_Path_sep()) ) {
AL4_object.Object_assign_hard(ref W_fd, C_File_path.M_File_detail(W_filename).Obj); W_fd.Ref_dec_hard();
AL4_object.Object_assign_hard(ref W_f_date, C_Date_time.M_Date_time(((C_File_path.St_file_detail)W_fd.Obj).f_Modified).Obj); W_f_date.Ref_dec_hard();
// Only a date strictly later than the cutoff is dropped; a file modified exactly at the cutoff is
// kept.
if ( C_Date_time.M_Compare(W_f_date, THIS.F_Date_modified) > 0 ) {
X_cat.Delete(W_i);
continue;
}
}
else if ( X_base_path != "" && ! ((C_Checkbox)THIS.F_Recursive.Obj).Do.M_Checked() ) {
// A non-empty base path means the entry came from expanding a directory, so only subfolders found
// during the walk are dropped when Recursive is off.
X_cat.Delete(W_i);
continue;
}
// Because of the backward walk, kept entries are appended in reverse of their order in X_cat.
THIS.F_Filtered.Add(X_base_path + W_filename);
}
}
catch (System.OutOfMemoryException e) { AL4_system.Any_exception(e); if ( AL4_system.Recursion_counter > 1 ) throw; return; }
finally {
W_fd.Discard_struct();
W_f_date.Discard_struct();
}
}
public override void M_timer() {
// Temp lists back the FixAStr built for M_Add and are released in the finally.
List<ArrayAny> W_b_temp = ArrayAny.allocate_list_temps();
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
string W_current_file=null /* STR */;
AL4.DynAStr W_subdir=new AL4.DynAStr();
Ref_obj W_fd=C_File_path.St_file_detail.New();
Ref_obj W_f_date=C_Date_time.St_date_time.New();
AL4.DynAStr W_to_delete=new AL4.DynAStr();
try {
  int W_index=-1;
  switch ( THIS.Do.M_sender_alias() ) {
    case ( "TIMER_WORK" ) :
    W_index = 0;
    break;
  }
  switch ( W_index ) {
    case 0 :
    ((C_Long_operation)THIS.Do.M_Long_operation().Obj).Do.M_Indicate(true);
    ((C_Timer)THIS.F_Timer_work.Obj).Do.M_Set_active(false);
    // The timer was just switched off for this pass. The shared C_Delete window is created once on
    // the main object, with weak links back to the screen and main.
    if ( AL4_system.Is_none(((C_Color_commander)THIS.F_Main_.Obj).F_Delete_progress) ) {
    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.F_Main_.Obj.write).F_Delete_progress, C_Delete.New().Obj);
    AL4_object.Object_assign_weak(ref ((C_Delete)((C_Color_commander)THIS.F_Main_.Obj).F_Delete_progress.Obj.write).F_Screen_, THIS.F_Screen_.Obj);
    AL4_object.Object_assign_weak(ref ((C_Delete)((C_Color_commander)THIS.F_Main_.Obj).F_Delete_progress.Obj.write).F_Main_, THIS.F_Main_.Obj);
    ((C_Delete)((C_Color_commander)THIS.F_Main_.Obj).F_Delete_progress.Obj).Do.CONSTRUCT();
    }
    // An empty queue releases F_Dont_close and ends without re-arming the timer.
    if ( THIS.F_Filtered.Count == 0 ) {
    ((C_Delete)((C_Color_commander)THIS.F_Main_.Obj).F_Delete_progress.Obj.write).F_Dont_close = false;
    break;
    }
    ((C_Delete)((C_Color_commander)THIS.F_Main_.Obj).F_Delete_progress.Obj.write).F_Dont_close = true;
    // Expanding a directory appends its children above W_i and this loop runs downward, so they
    // wait for the next tick: [a.txt, d/] handles d/ at 1, queues its children, then a.txt at 0.
    for ( int W_i=(int)AL4_system.imin(THIS.F_Filtered.Count - 1, THIS.F_Filtered.Count - 1); W_i>=0; W_i-- ) {
    W_current_file = (THIS.F_Filtered.get_str(W_i));
    ((C_Long_operation)THIS.Do.M_Long_operation().Obj).Do.M_Indicate(true);
    // Returning here leaves the timer off; Cancel has already stopped it and cleared the queue.
    if ( THIS.F_cancelled ) return;
    if ( C_String_functions.M_Ending(W_current_file, C_String_functions.M_Path_sep()) ) {
    ((C_Long_operation)THIS.Do.M_Long_operation().Obj).Do.M_Indicate(false);
    ((C_Label)THIS.F_Current_dir.Obj).Do.M_Set_text(W_current_file);
    // The buffer is emptied whole before reuse, since M_add_from_cat removes only the entries it
    // drops.
    W_subdir.Delete_range(0,2147483647);
    C_File_path.M_Get_cat(W_subdir, W_current_file);
    // W_current_file already ends with the separator, so its children are joined to it directly as
    // paths.
    THIS.Do.M_add_from_cat(W_current_file,W_subdir);
    THIS.F_Filtered.Delete(W_i);
    continue;
    }
    AL4_object.Object_assign_hard(ref W_fd, C_File_path.M_File_detail(W_current_file).Obj); W_fd.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref W_f_date, C_Date_time.M_Date_time(((C_File_path.St_file_detail)W_fd.Obj).f_Modified).Obj); W_f_date.Ref_dec_hard();
    // The date is tested again here, so a file that has become newer since it was queued is
    // dropped instead of deleted.
    if ( C_Date_time.M_Compare(W_f_date, THIS.F_Date_modified) > 0 ) {
    THIS.F_Filtered.Delete(W_i);
    continue;
    }
    else {
    // Files are collected so each tick makes at most one M_Add call.
    W_to_delete.Add(W_current_file);
    THIS.F_Filtered.Delete(W_i);
    }
    }
    // The batch goes over as a FixAStr spanning all of W_to_delete, with "*" as the third argument
    // when Permanent is checked and "" otherwise; the window is then shown if hidden.
    if ( W_to_delete.Count > 0 ) {
    ((C_Delete)((C_Color_commander)THIS.F_Main_.Obj).F_Delete_progress.Obj).Do.M_Add("",FixAStr.new_FixAStr(W_b_temp, W_to_delete, 0, W_to_delete.Count - 1),C_String_functions.M_if_else(((C_Checkbox)THIS.F_Permanent.Obj).Do.M_Checked(), "*", ""));
    if ( ! ((C_Delete)((C_Color_commander)THIS.F_Main_.Obj).F_Delete_progress.Obj).Do.M_Visible() ) ((C_Delete)((C_Color_commander)THIS.F_Main_.Obj).F_Delete_progress.Obj).Do.M_Show();
    }
    // A drained queue releases F_Dont_close and hides this dialog, leaving the timer off.
    if ( THIS.F_Filtered.Count == 0 ) {
    ((C_Delete)((C_Color_commander)THIS.F_Main_.Obj).F_Delete_progress.Obj.write).F_Dont_close = false;
    THIS.Do.M_Hide();
    break;
    }
    ((C_Timer)THIS.F_Timer_work.Obj).Do.M_Set_active(true);
    // Otherwise the timer was re-armed just above, and the next tick carries on with the queued
    // subdirectory entries.
    break;
    default:
      base.M_timer();
      break;
  }
}
catch (System.OutOfMemoryException e) { AL4_system.Any_exception(e); if ( AL4_system.Recursion_counter > 1 ) throw; return; }
catch (TooDeepRecursionException e) { AL4_system.Any_exception(e); if ( AL4_system.Recursion_counter > 1 ) throw; return; }
finally {
  AL4_system.Recursion_counter--;
  // Buffers are cleared on every exit, including the early return on cancel.
  W_subdir.Clear();
  W_fd.Discard_struct();
  W_f_date.Discard_struct();
  W_to_delete.Clear();
  ArrayAny.release_temp_lists(W_b_temp);
}
}
public override void M_shown() {
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
try {
base.M_shown();
// Lowers the flag on each showing so a run can start after an earlier Cancel.
THIS.F_cancelled = false;
}
catch (TooDeepRecursionException e) { AL4_system.Any_exception(e); if ( AL4_system.Recursion_counter > 1 ) throw; return; }
finally {
  AL4_system.Recursion_counter--;
}
}
public override void M_value_change() {
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
try {
  int W_index=-1;
  switch ( THIS.Do.M_sender_alias() ) {
    case ( "DATE_PICKER" ) :
    W_index = 0;
    break;
    case ( "RECURSIVE" ) :
    case ( "PERMANENT" ) :
    // Checkbox changes need no action here; their state is read through M_Checked when used.
    W_index = 1;
    break;
  }
  switch ( W_index ) {
    case 0 :
    // F_Date_modified is the cutoff read by both M_add_from_cat and M_timer.
    AL4_object.Object_assign_hard(ref THIS.F_Date_modified, ((C_Date)THIS.F_Date_pic.Obj).Do.M_Date().Obj); THIS.F_Date_modified.Ref_dec_hard();
    break;
    case 1 :
    break;
  }
}
catch (TooDeepRecursionException e) { AL4_system.Any_exception(e); if ( AL4_system.Recursion_counter > 1 ) throw; return; }
finally {
  AL4_system.Recursion_counter--;
}
}
public override void DESTRUCT() {
try {
}
finally {
// Hard links to the controls are replaced by none objects and the weak F_Main_ link is reset
// before base.DESTRUCT runs last.
AL4_object.Object_assign_hard(ref THIS.F_Date_pic, C_Date.NoneObj_C_Date);
AL4_object.Object_assign_hard(ref THIS.F_Label_1, C_Label.NoneObj_C_Label);
AL4_object.Object_assign_hard(ref THIS.F_B_Start, C_Button.NoneObj_C_Button);
AL4_object.Object_assign_hard(ref THIS.F_Recursive, C_Checkbox.NoneObj_C_Checkbox);
AL4_object.Object_assign_hard(ref THIS.F_B_Cancel, C_Button.NoneObj_C_Button);
AL4_object.Object_assign_hard(ref THIS.F_Permanent, C_Checkbox.NoneObj_C_Checkbox);
AL4_object.Object_assign_hard(ref THIS.F_Timer_work, C_Timer.NoneObj_C_Timer);
AL4_object.Object_assign_hard(ref THIS.F_Current_dir, C_Label.NoneObj_C_Label);
AL4_object.Object_assign_weak(ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander);
THIS.F_Files.Clear();
THIS.F_Filtered.Clear();
THIS.F_Date_modified.Discard_struct();
base.DESTRUCT();
}
}
} // Methods_C_Select_age
} // namespace EvviTor
