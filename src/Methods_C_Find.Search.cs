/*
 * Runs the file search for the Find form. A start-timer tick turns F_in_search on and calls
 * M_do_search. M_do_search gathers starting folders from one path, the open tabs or all drives,
 * then walks them one depth level at a time. Each level is reordered by the chosen direction and
 * passed to M_search_in_list, which skips repeated folders and calls M_search_in_dir for each
 * folder while M_search_in_dir collects the next level into F_next_level. F_in_search is checked
 * between folders and between levels, so clearing it ends the search at the next check, and
 * M_process_events throttles progress and status repaints while the scan runs.
 */
namespace EvviTor
{
using AL4;
public partial class Methods_C_Find : Methods_C_Form_common
{
/// <summary>
/// Handles timer ticks by sender alias and passes any other alias to the base class. The shared
/// recursion counter is raised on entry and lowered in the finally block.
/// </summary>
public override void M_timer ()
{
// This check runs before the increment and outside the try, so a throw here does not reach the
// finally block and leaves the counter unchanged.
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
  throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
try {
int X_case0003 = -1;
// Maps the alias to a case index. An unknown alias keeps -1 and falls to default.
string X_switch0003 = THIS.Do.M_sender_alias();
if (X_switch0003 == "TIMER_ENTER") X_case0003 = 0;
else if (X_switch0003 == "TIMER_START") X_case0003 = 1;
switch (X_case0003) {
// TIMER_ENTER calls M_enter with the file name pattern edit posing as the sender, then switches
// the enter timer off so it fires once.
case 0:
  Ref_obj X_newobj0004;
  // Holds the current F_sender_ with a hard reference so it outlives the temporary weak
  // reassignment below.
  X_newobj0004 = C_Control.NoneObj_C_Control.hard_link;
  AL4.AL4_object.Object_assign_hard(ref X_newobj0004, ((C_Find) THIS.hard_link.Obj).F_sender_.Obj);
try {
  AL4.AL4_object.Object_assign_weak(ref ((C_Find) THIS.hard_link.Obj.write).F_sender_, ((C_Find) THIS.hard_link.Obj).F_File_name_pattern.Obj);
  THIS.Do.M_enter();
}
finally {
  // This runs in finally, so the original sender is restored even if M_enter throws.
  AL4.AL4_object.Object_assign_weak(ref ((C_Find) THIS.hard_link.Obj.write).F_sender_, X_newobj0004.Obj);
}
  ((C_Timer)((C_Find) THIS.hard_link.Obj).F_Timer_enter.Obj).Do.M_Set_active((bool) (false));
  break;
// TIMER_START first disables its own timer so the tick cannot repeat while the search blocks
// inside M_do_search.
case 1:
  ((C_Timer)((C_Find) THIS.hard_link.Obj).F_Timer_start.Obj).Do.M_Set_active((bool) (false));
  // Saves the previous F_in_search value. The finally block restores it, so after the search it no
  // longer reads true unless it was true before.
  bool X_temp0001 = ((C_Find) THIS.hard_link.Obj).F_in_search;
try {
  ((C_Find) THIS.hard_link.Obj.write).F_in_search = (bool) (true);
  // M_Any_change is called here while the search flag is set and again after the flag is restored,
  // so anything it refreshes sees both states.
  THIS.Do.M_Any_change();
  ((C_Find) THIS.hard_link.Obj.write).F_Could_not_extract = (bool) (false);
  ((C_Find) THIS.hard_link.Obj).F_List_could_not.Clear();
  // F_Could_not_extract and F_List_could_not are reset just above, so the check below reflects
  // only this run.
  THIS.Do.M_do_search();
  if (((C_Find) THIS.hard_link.Obj).F_Could_not_extract) {
  ((C_Paint_table)((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj).Do.M_Invalidate_all();
  }
}
finally {
  ((C_Find) THIS.hard_link.Obj.write).F_in_search = X_temp0001;
}
  ((C_Find) THIS.hard_link.Obj.write).F_progress_line = (double) (0);
  ((C_Find) THIS.hard_link.Obj.write).F_level_progress = (long) (0);
  ((C_Paintbox)((C_Find) THIS.hard_link.Obj).F_Paintbox_color.Obj).Do.M_Invalidate_all();
  THIS.Do.M_Any_change();
  break;
default:
  // Aliases other than the two timers are handled by the base class.
  base.M_timer();
  break;
}
}
catch (TooDeepRecursionException exc) {
  // Reports the error. A nested call rethrows so that each outer level also unwinds; the outermost
  // call swallows it and returns.
  AL4_system.Any_exception(exc);
  if (AL4_system.Recursion_counter > 1) throw;
  return ;
}
finally {
  AL4_system.Recursion_counter--;
}
}
/// <summary>
/// Handles the form closing: presses the stop button, hides the form and returns 1. It returns 0
/// only when a recursion error is caught at the outermost level.
/// </summary>
public override byte M_closing ()
{
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
  throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
byte Result = 0;
try {
  Result = (byte) (1);
  ((C_Button)((C_Find) THIS.hard_link.Obj).F_Button_stop.Obj).Do.M_Click();
  THIS.Do.M_Hide();
  return Result;
}
catch (TooDeepRecursionException exc) {
  AL4_system.Any_exception(exc);
  if (AL4_system.Recursion_counter > 1) throw;
  return 0;
}
finally {
  AL4_system.Recursion_counter--;
}
}
/// <summary>
/// Builds the search settings, collects the starting folders into F_List_cat and then loops once
/// per depth level until the search is stopped, subfolders are not wanted or no deeper folders were
/// found.
/// </summary>
public virtual void M_do_search ()
{
// Temporary arrays used by the sort are registered in this list and released in finally.
System.Collections.Generic.List<ArrayAny> var_temps = ArrayAny.allocate_list_temps();
Ref_obj X_file_detail = C_File_path.St_file_detail.New();
Ref_obj X_newobj0081 = C_Find.St_cat_item.New();
long X_i = 0;
string X_s = "";
Ref_obj X_newobj0084 = C_Find.St_cat_item.New();
string X_drives = "";
Ref_obj X_newobj0086 = C_Find.St_cat_item.New();
bool X_reverse = false;
DynAStr X_l = new DynAStr();
Ref_obj X_newobj0087 = C_Date_time.St_date_time.New();
Ref_obj X_random = C_Random_soft.NoneObj_C_Random_soft.hard_link;
string X_str = "";
DynAStr X_c = new DynAStr();
long X_i0002 = 0;
try {
  // The pattern text is lowercased and split on semicolons, so "*.TXT;a?.doc" gives "*.txt" and
  // "a?.doc". F_has_wildcards becomes true when the raw text holds a "*" or "?".
  C_String_functions.M_Split(((C_Find) THIS.hard_link.Obj).F_patterns, C_String_functions.M_Lower(((C_Edit)((C_Find) THIS.hard_link.Obj).F_File_name_pattern.Obj).Do.M_Text()), (string) (";"));
  ((C_Find) THIS.hard_link.Obj.write).F_has_wildcards = (bool) ((((string) ("*")).Length > 0 && ((C_Edit)((C_Find) THIS.hard_link.Obj).F_File_name_pattern.Obj).Do.M_Text().IndexOf("*") >= 0) || (((string) ("?")).Length > 0 && !(((C_Edit)((C_Find) THIS.hard_link.Obj).F_File_name_pattern.Obj).Do.M_Text().IndexOf("?") < 0)));
  ((C_Find) THIS.hard_link.Obj.write).F_direction1 = (long) (((C_Combo)((C_Find) THIS.hard_link.Obj).F_Direction.Obj).Do.M_Current());
  // F_Translations is split on single spaces into F_List_translations.
  C_String_functions.M_Split(((C_Find) THIS.hard_link.Obj).F_List_translations, ((C_Find) THIS.hard_link.Obj).F_Translations, (string) (" "));
  ((C_Find) THIS.hard_link.Obj.write).F_Could_not_extract = (bool) (false);
  ((C_Find) THIS.hard_link.Obj).F_List_cat.Clear();
  ((C_Find) THIS.hard_link.Obj).F_already_handled.Clear();
  ((C_Find) THIS.hard_link.Obj).F_Results.Clear();
  ((C_Find) THIS.hard_link.Obj.write).F_Selected = (long) (-1);
  ((C_Paint_table)((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj).Do.M_Set_count((long) (0));
  ((C_Find) THIS.hard_link.Obj.write).F_level_progress = (long) (0);
  // The check directory is reset, then scanned only when its edit box is not empty.
  THIS.Do.M_reset_scan_check_dir();
  if (!object.Equals(string.Empty, ((C_Edit)((C_Find) THIS.hard_link.Obj).F_Dir_check_present.Obj).Do.M_Text())) {
  THIS.Do.M_scan_check_dir(C_String_functions.M_Trailing_slash(((C_Edit)((C_Find) THIS.hard_link.Obj).F_Dir_check_present.Obj).Do.M_Text()));
  }
  // Search_in index 0 uses the typed path, 1 uses the folders of the open tabs and 2 uses every
  // drive. Any other index adds nothing, so the method returns at the empty-list check.
  switch ((int) (((C_Combo)((C_Find) THIS.hard_link.Obj).F_Search_in.Obj).Do.M_Current()) ) {
  default:
  break;
  case (int) (0):
  // Each starting item records the folder path with a trailing slash, its modified date and its
  // size. A clone is stored in F_List_cat so the reused local item can be overwritten.
  AL4.AL4_object.Object_assign_hard(ref X_file_detail, C_File_path.M_File_detail(((C_Edit)((C_Find) THIS.hard_link.Obj).F_Path_search_in.Obj).Do.M_Text()).Obj);
  X_file_detail.Ref_dec_hard();
  AL4.AL4_object.Object_assign_hard(ref X_newobj0081, C_Find.St_cat_item.New().Obj);
  ((C_Find.St_cat_item) X_newobj0081.Obj.write).f_Path = (string) (C_String_functions.M_Trailing_slash(((C_Edit)((C_Find) THIS.hard_link.Obj).F_Path_search_in.Obj).Do.M_Text()));
  ((C_Find.St_cat_item) X_newobj0081.Obj.write).f_Date = (double) (((C_File_path.St_file_detail) X_file_detail.Obj).f_Modified);
  ((C_Find.St_cat_item) X_newobj0081.Obj.write).f_Size = (long) (((C_File_path.St_file_detail) X_file_detail.Obj).f_Size);
  ((C_Find) THIS.hard_link.Obj.write).F_List_cat.Add(((AL4.Structure_any) X_newobj0081.Obj).Clone());
  break;
  case (int) (1):
  // Only tab paths that are existing directories become starting folders.
  for (X_i = 0L; X_i <= ((C_Paint_tabs)((C_Color_commander)((C_Find) THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.Count - 1; X_i++) {
  X_s = (string) (((C_Prototype) AL4_system.As_obj(((C_Paint_tabs)((C_Color_commander)((C_Find) THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.get_obj((int) (X_i)), C_Prototype.NoneObj_C_Prototype.hard_link).Obj).F_Path);
  if (C_Path_is_dir.M_Path_is_dir((string) (X_s))) {
  AL4.AL4_object.Object_assign_hard(ref X_file_detail, C_File_path.M_File_detail((string) (X_s)).Obj);
  X_file_detail.Ref_dec_hard();
  AL4.AL4_object.Object_assign_hard(ref X_newobj0084, C_Find.St_cat_item.New().Obj);
  ((C_Find.St_cat_item) X_newobj0084.Obj.write).f_Path = (string) (C_String_functions.M_Trailing_slash((string) (X_s)));
  ((C_Find.St_cat_item) X_newobj0084.Obj.write).f_Date = (double) (((C_File_path.St_file_detail) X_file_detail.Obj).f_Modified);
  ((C_Find.St_cat_item) X_newobj0084.Obj.write).f_Size = (long) (((C_File_path.St_file_detail) X_file_detail.Obj).f_Size);
  ((C_Find) THIS.hard_link.Obj.write).F_List_cat.Add(((AL4.Structure_any) X_newobj0084.Obj).Clone());
  }
  }
  break;
  case (int) (2):
  // Each character of the drive string becomes a root. For example, "CD" gives "C:\" and "D:\",
  // and a root that is not a directory is skipped.
  X_drives = (string) (C_Hardware.M_Get_drives());
  for (X_i = 0L; X_i <= ((string) X_drives).Length - 1; X_i++) {
  X_s = (string) (AL4_system.Single_symbol((string) (X_drives), (int) (X_i)) + ":" + "\\");
  if (C_Path_is_dir.M_Path_is_dir((string) (X_s))) {
  AL4.AL4_object.Object_assign_hard(ref X_file_detail, C_File_path.M_File_detail((string) (X_s)).Obj);
  X_file_detail.Ref_dec_hard();
  AL4.AL4_object.Object_assign_hard(ref X_newobj0086, C_Find.St_cat_item.New().Obj);
  ((C_Find.St_cat_item) X_newobj0086.Obj.write).f_Path = (string) (X_s);
  ((C_Find.St_cat_item) X_newobj0086.Obj.write).f_Date = (double) (((C_File_path.St_file_detail) X_file_detail.Obj).f_Modified);
  ((C_Find.St_cat_item) X_newobj0086.Obj.write).f_Size = (long) (((C_File_path.St_file_detail) X_file_detail.Obj).f_Size);
  ((C_Find) THIS.hard_link.Obj.write).F_List_cat.Add(((AL4.Structure_any) X_newobj0086.Obj).Clone());
  }
  }
  break;
  }
  // No starting folders means there is nothing to search.
  if (((C_Find) THIS.hard_link.Obj).F_List_cat.Count == 0) {
  return ;
  }
  // One pass per depth level: order the level, search it, then replace F_List_cat with the folders
  // found beneath it.
  while (true) {
  ArrayAny.clear_list_temps(var_temps);
  // A stop requested since the last pass ends the search with the "stopped" status.
  if (!((C_Find) THIS.hard_link.Obj).F_in_search) {
  ((C_Find) THIS.hard_link.Obj.write).F_Status_text = (string) (THIS.Do.M_found_text() + " " + C_Find.M_search_stopped());
  ((C_Paintbox)((C_Find) THIS.hard_link.Obj).F_P_Hints.Obj).Do.M_Invalidate_all();
  return ;
  }
  X_reverse = (bool) (false);
  X_l.Delete_range((long) (0), (long) (2147483647));
  X_l.Clear();
  // Each sort key has the form "prefix>path>date". After the sort, fields 1 and 2 are split back
  // into the items, so the prefix alone decides the order.
  switch ((int) (((C_Find) THIS.hard_link.Obj).F_direction1) ) {
  default:
  // Direction values not listed below use a key prefix of " " for every item. Because that prefix
  // is the same, the sort orders by the path that follows it.
  for (X_i = (long) (0); X_i <= ((C_Find) THIS.hard_link.Obj).F_List_cat.Count - 1; X_i++) {
  X_l.Add(" >" + ((C_Find.St_cat_item) ((C_Find) THIS.hard_link.Obj).F_List_cat.get_obj((int) (X_i)).Obj).f_Path + ">");
  }
  break;
  // Directions 0 and 1 sort by the formatted modified time. Direction 0 is then reversed, giving
  // newest first.
  case (int) (0):
  case (int) (1):
  for (X_i = (long) (0); X_i <= ((C_Find) THIS.hard_link.Obj).F_List_cat.Count - 1; X_i++) {
  AL4.AL4_object.Object_assign_hard(ref X_newobj0087, C_Date_time.M_Date_time((double) (((C_Find.St_cat_item) ((C_Find) THIS.hard_link.Obj).F_List_cat.get_obj((int) (X_i)).Obj).f_Date)).Obj);
  X_newobj0087.Ref_dec_hard();
  X_l.Add(C_Date_time.M_Format((Ref_obj) X_newobj0087, (string) ("[YYYYMMDDHHmmss]")) + ">" + ((C_Find.St_cat_item) ((C_Find) THIS.hard_link.Obj).F_List_cat.get_obj((int) (X_i)).Obj).f_Path + ">" + AL4_system.Str(((C_Find.St_cat_item) ((C_Find) THIS.hard_link.Obj).F_List_cat.get_obj((int) (X_i)).Obj).f_Date));
  }
  X_reverse = (bool) ((double) (((C_Find) THIS.hard_link.Obj).F_direction1) == 0.0);
  break;
  // Directions 2 and 3 sort by path, and direction 3 reverses the result.
  case (int) (2):
  case (int) (3):
  X_reverse = (bool) ((double) (((C_Find) THIS.hard_link.Obj).F_direction1) == 3.0);
  for (X_i = (long) (0); X_i <= ((C_Find) THIS.hard_link.Obj).F_List_cat.Count - 1; X_i++) {
  X_l.Add(((C_Find.St_cat_item) ((C_Find) THIS.hard_link.Obj).F_List_cat.get_obj((int) (X_i)).Obj).f_Path + ">" + ((C_Find.St_cat_item) ((C_Find) THIS.hard_link.Obj).F_List_cat.get_obj((int) (X_i)).Obj).f_Path + ">" + AL4_system.Str(((C_Find.St_cat_item) ((C_Find) THIS.hard_link.Obj).F_List_cat.get_obj((int) (X_i)).Obj).f_Date));
  }
  break;
  // Directions 4 and 5 prefix the path length as formatted by M_S0 with 3. Direction 5 reverses
  // the result.
  case (int) (4):
  case (int) (5):
  for (X_i = (long) (0); X_i <= ((C_Find) THIS.hard_link.Obj).F_List_cat.Count - 1; X_i++) {
  X_l.Add(C_String_functions.M_S0((long) (((C_Find.St_cat_item) ((C_Find) THIS.hard_link.Obj).F_List_cat.get_obj((int) (X_i)).Obj).f_Path.Length), (long) (3)) + ((C_Find.St_cat_item) ((C_Find) THIS.hard_link.Obj).F_List_cat.get_obj((int) (X_i)).Obj).f_Path + ">" + ((C_Find.St_cat_item) ((C_Find) THIS.hard_link.Obj).F_List_cat.get_obj((int) (X_i)).Obj).f_Path + ">" + AL4_system.Str(((C_Find.St_cat_item) ((C_Find) THIS.hard_link.Obj).F_List_cat.get_obj((int) (X_i)).Obj).f_Date));
  }
  X_reverse = (bool) ((double) (((C_Find) THIS.hard_link.Obj).F_direction1) == 5.0);
  break;
  // Direction 6 prefixes each key with a random number from a freshly constructed generator, so
  // the sort shuffles the folders.
  case (int) (6):
  AL4.AL4_object.Object_assign_hard(ref X_random, C_Random_soft.New().Obj);
  ((C_Random_soft)X_random.Obj).Do.CONSTRUCT();
  for (X_i = (long) (0); X_i <= ((C_Find) THIS.hard_link.Obj).F_List_cat.Count - 1; X_i++) {
  X_l.Add(C_String_functions.M_S0((long) (((C_Random_soft)X_random.Obj).Do.M_Next((long) (1000000))), (long) (10)) + ">" + ((C_Find.St_cat_item) ((C_Find) THIS.hard_link.Obj).F_List_cat.get_obj((int) (X_i)).Obj).f_Path + ">" + AL4_system.Str(((C_Find.St_cat_item) ((C_Find) THIS.hard_link.Obj).F_List_cat.get_obj((int) (X_i)).Obj).f_Date));
  }
  break;
  }
  // Negative directions skip sorting and keep the order in which the folders were found.
  if (((C_Find) THIS.hard_link.Obj).F_direction1 >= 0L) {
  C_Sorting.M_Sort_str((AL4.FixAStr)AL4.FixAStr.new_FixAStr(var_temps, X_l, 0L, X_l.Count - 1));
  if (X_reverse) {
  // Swaps mirror pairs. With 5 keys it swaps 0 with 4 and 1 with 3, and the middle key stays in
  // place.
  for (X_i0002 = (long) (0); X_i0002 < AL4_system.Safe_div_int((long) (X_l.Count), (long) (2)); X_i0002++) {
  X_l.Swap((int) (X_i0002), (int) (X_l.Count - 1 - X_i0002));
  }
  }
  // X_l has one key per F_List_cat item, so the items are rewritten in sorted order. Only path and
  // date are rewritten.
  for (X_i = 0; X_i <= X_l.Count - 1; X_i++) {
  X_str = X_l.get_str((int) (X_i));
  X_c.Delete_range((long) (0), (long) (2147483647));
  C_String_functions.M_Split(X_c, X_str, (string) (">"));
  ((C_Find.St_cat_item) ((C_Find) THIS.hard_link.Obj).F_List_cat.get_obj((int) (X_i)).Obj.write).f_Path = (string) (X_c.get_str((int) (1)));
  ((C_Find.St_cat_item) ((C_Find) THIS.hard_link.Obj).F_List_cat.get_obj((int) (X_i)).Obj.write).f_Date = (double) (C_Mathematics.M_Real((string) (X_c.get_str((int) (2)))));
  }
  }
  ((C_Find) THIS.hard_link.Obj.write).F_level_progress = (long) (((C_Find) THIS.hard_link.Obj).F_level_progress + 1);
  ((C_Find) THIS.hard_link.Obj).F_next_level.Clear();
  // M_search_in_list searches every folder of this level and fills F_next_level with the folders
  // one level deeper.
  THIS.Do.M_search_in_list((ArrayObjHard) ((C_Find) THIS.hard_link.Obj).F_next_level);
  ((C_Progress)((C_Find) THIS.hard_link.Obj).F_Progress.Obj).Do.M_Set_progress((double) (0.0));
  ((C_Find) THIS.hard_link.Obj.write).F_progress_line = (double) (0);
  ((C_Paintbox)((C_Find) THIS.hard_link.Obj).F_Paintbox_color.Obj).Do.M_Invalidate_all();
  // M_search_in_list also returns early on a stop, so the flag is checked again before the status
  // is reported.
  if (!((C_Find) THIS.hard_link.Obj).F_in_search) {
  ((C_Find) THIS.hard_link.Obj.write).F_Status_text = (string) (THIS.Do.M_found_text() + " " + C_Find.M_search_stopped());
  ((C_Paintbox)((C_Find) THIS.hard_link.Obj).F_P_Hints.Obj).Do.M_Invalidate_all();
  return ;
  }
  ((C_Find) THIS.hard_link.Obj).F_List_cat.Clear();
  // The search ends when subfolders are unchecked or the level produced no deeper folders.
  if (!((C_Checkbox)((C_Find) THIS.hard_link.Obj).F_Subdirs.Obj).Do.M_Checked() || ((C_Find) THIS.hard_link.Obj).F_next_level.Count == 0) {
  ((C_Find) THIS.hard_link.Obj.write).F_Status_text = (string) (THIS.Do.M_found_text());
  ((C_Paintbox)((C_Find) THIS.hard_link.Obj).F_P_Hints.Obj).Do.M_Invalidate_all();
  return ;
  }
  // Copies the next level into F_List_cat for the following pass, then clears F_next_level.
  for (X_i0002 = (long) (0); X_i0002 <= ((C_Find) THIS.hard_link.Obj).F_next_level.Count - 1; X_i0002++) {
  ((C_Find) THIS.hard_link.Obj.write).F_List_cat.Add(((AL4.Structure_any)((AL4.Structure_any)((C_Find) THIS.hard_link.Obj).F_next_level.get_obj((int) (X_i0002)).Obj).Clone().Obj).Clone());
  }
  ((C_Find) THIS.hard_link.Obj).F_next_level.Clear();
  }
}
catch (System.OutOfMemoryException exc) {
  // On out-of-memory, the error is reported. A nested call rethrows; the outermost call returns.
  AL4_system.Any_exception(exc);
  if (AL4_system.Recursion_counter > 1) throw;
  return ;
}
finally {
  // All locals are discarded or cleared here, whichever way the method exits.
  X_file_detail.Discard_struct();
  X_newobj0081.Discard_struct();
  X_newobj0084.Discard_struct();
  X_newobj0086.Discard_struct();
  X_l.Clear();
  X_newobj0087.Discard_struct();
  X_random.Ref_dec_hard();
  X_c.Clear();
ArrayAny.release_temp_lists(var_temps);
}
}
/// <summary>
/// Returns localized text 40 followed by the number of rows in the found table.
/// </summary>
public virtual string M_found_text ()
{
  string X_n = "";
  X_n = (string) (AL4_system.Localize_str[(int)(40 + C_Find.First_localize_item_C_Find)] + " " + AL4_system.Str((double) (((C_Paint_table)((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj).Do.M_Count())));
  return X_n;
}
/// <summary>
/// Updates progress and status for the folder at index X_p of X_Total_c, then calls M_Process and
/// records the time so callers can throttle the next call.
/// </summary>
public virtual void M_process_events (long X_p, long X_Total_c, string X_s)
{
  double X_step = 0;
  // Percent done counts the current folder as finished. For X_p 4 of 10, this gives (4+1)*100/10 =
  // 50.
  X_step = AL4_system.Safe_div((X_p + 1L) * 100.0, (double) (X_Total_c));
  // The bar and color strip are repainted only when the whole-percent part changes. For example,
  // 50.0 to 50.9 does not repaint, but 50.9 to 51.0 does.
  if ((long) (System.Math.Truncate(X_step)) != (long) (System.Math.Truncate(((C_Progress)((C_Find) THIS.hard_link.Obj).F_Progress.Obj).Do.M_Progress())) ) {
  ((C_Progress)((C_Find) THIS.hard_link.Obj).F_Progress.Obj).Do.M_Set_progress((double) (X_step));
  ((C_Find) THIS.hard_link.Obj.write).F_progress_line = (double) (X_step);
  ((C_Paintbox)((C_Find) THIS.hard_link.Obj).F_Paintbox_color.Obj).Do.M_Invalidate_all();
  }
  ((C_Find) THIS.hard_link.Obj.write).F_Status_text = (string) (THIS.Do.M_found_text() + " " + AL4_system.Localize_str[(int)(41 + C_Find.First_localize_item_C_Find)] + " " + C_String_functions.M_Remove_ending((string) (X_s), (string) (C_String_functions.M_Path_sep())));
  ((C_Paintbox)((C_Find) THIS.hard_link.Obj).F_P_Hints.Obj).Do.M_Invalidate_all();
  // F_last_process_time is set after M_Process, so the 100 ms gap in M_search_in_list is measured
  // from the end of this update.
  THIS.Do.M_Process();
  AL4.AL4_object.Object_assign_hard(ref ((C_Find) THIS.hard_link.Obj.write).F_last_process_time, C_Date_time.M_Now().Obj);
  ((C_Find) THIS.hard_link.Obj).F_last_process_time.Ref_dec_hard();
}
/// <summary>
/// Searches each folder of F_List_cat in order, passing X_next_level on to M_search_in_dir.
/// </summary>
public virtual void M_search_in_list (AL4.ArrayObjHard X_next_level)
{
long X_i = 0;
string X_k = "";
Ref_obj X_newobj0093 = C_Date_time.St_date_time.New();
try {
  // Starts the throttling clock, so the first progress update waits at least 100 ms.
  AL4.AL4_object.Object_assign_hard(ref ((C_Find) THIS.hard_link.Obj.write).F_last_process_time, C_Date_time.M_Now().Obj);
  ((C_Find) THIS.hard_link.Obj).F_last_process_time.Ref_dec_hard();
  ((C_Find) THIS.hard_link.Obj.write).F_subdirs_collect = (bool) (((C_Checkbox)((C_Find) THIS.hard_link.Obj).F_Subdirs.Obj).Do.M_Checked());
  // The index starts at -1 and is raised first, so continue moves to the next folder.
  X_i = -1;
  while (true) {
  // The stop flag is checked at the top of every iteration, including after each M_search_in_dir
  // call and after any progress update.
  if (!((C_Find) THIS.hard_link.Obj).F_in_search) {
  return ;
  }
  X_i++;
  if (X_i >= ((C_Find) THIS.hard_link.Obj).F_List_cat.Count) {
  return ;
  }
  if (!((C_Find) THIS.hard_link.Obj).F_in_search) {
  return ;
  }
  X_k = ((C_Find.St_cat_item) ((C_Find) THIS.hard_link.Obj).F_List_cat.get_obj((int) (X_i)).Obj).f_Path;
  X_k = (string) (C_String_functions.M_Trailing_slash((string) (X_k)));
  // Paths are normalized with a trailing slash before the duplicate check. A folder reached twice
  // is searched once, and a skipped folder still counts as handled.
  if (((C_Find) THIS.hard_link.Obj).F_already_handled.IndexOf((string) (X_k)) < 0) {
  ((C_Find) THIS.hard_link.Obj.write).F_already_handled.Add(X_k);
  // Folder names are filtered by M_path_satisfy only when F_Is_path_mask is false.
  if (!((C_Find) THIS.hard_link.Obj).F_Is_path_mask) {
  if (!THIS.Do.M_path_satisfy((string) (X_k))) {
  continue;
  }
  }
  AL4.AL4_object.Object_assign_hard(ref X_newobj0093, C_Date_time.M_Now().Obj);
  X_newobj0093.Ref_dec_hard();
  // Progress and status refresh at most once per 100 ms measured from the last update, not once
  // per folder.
  if (C_Date_time.M_Milliseconds_diff((Ref_obj) X_newobj0093, (Ref_obj) ((C_Find) THIS.hard_link.Obj).F_last_process_time) >= 100) {
  THIS.Do.M_process_events((long) (X_i), (long) (((C_Find) THIS.hard_link.Obj).F_List_cat.Count), (string) (X_k));
  }
  // Searches this folder. The index X_i and the next-level list are passed along.
  THIS.Do.M_search_in_dir((string) (X_k), (long) (X_i), (ArrayObjHard) (X_next_level));
  }
  }
}
catch (System.OutOfMemoryException exc) {
  AL4_system.Any_exception(exc);
  if (AL4_system.Recursion_counter > 1) throw;
  return ;
}
finally {
  X_newobj0093.Discard_struct();
}
}
}
}
