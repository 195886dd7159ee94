/*
 * Builds and runs a dialog that shows one path's name, hidden/system/read-only flags, creation,
 * modification and access times, size, and owner. CONSTRUCT lays the controls out in two columns,
 * and M_shown scales fonts and row height before calling M_Refresh. M_Refresh fills the controls
 * from the path's details while F_getting_attr is set, so the change events it triggers are
 * ignored by M_value_change. A user checkbox edit writes the flags back as a letter string.
 * M_click looks up the owner by running a generated PowerShell script through temporary files.
 * Each guarded method raises the shared AL4_system.Recursion_counter and lowers it again in
 * finally.
 */
using System;
using AL4;

namespace EvviTor {
public class Methods_C_Attributes : Methods_C_Form_common
{
 /// <summary>
 /// Never yields null: while no object is bound it returns the shared NoneObj_C_Attributes
 /// placeholder, so calls through THIS land on that placeholder instead.
 /// </summary>
 public C_Attributes THIS
 {
  get {     if (This_obj == null) {
       return C_Attributes.NoneObj_C_Attributes;
      }
      return (C_Attributes) This_obj;}
 }

 /// <summary>
 /// Binds this method set to its form object; every THIS access afterwards reads that object.
 /// </summary>
 public Methods_C_Attributes(C_Attributes obj_this)
 {
  This_obj = obj_this;
 }

 /// <summary>
 /// Leaves This_obj unset, so THIS returns the placeholder until an object is assigned.
 /// </summary>
 public Methods_C_Attributes()
 {
 }

 /// <summary>
 /// Empty hook that CONSTRUCT calls first, inside its try block, before any control exists.
 /// </summary>
 public virtual void M_before_CONSTRUCT()
 {
 }

 /// <summary>
 /// Creates every child control in display order, pairing each label with its field. F_in_construct
 /// is true for the whole build and is restored afterwards even if something throws. The guard
 /// throws before the counter is raised, so the finally block never lowers a counter that was not
 /// raised.
 /// </summary>
 public override void CONSTRUCT()
 {
  base.CONSTRUCT();
  if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
    throw (new TooDeepRecursionException());
  }
  AL4_system.Recursion_counter += 1;
  // Scratch column-size records, discarded in the outer finally whichever way the method exits.
  Ref_obj col_size_A = C_Form.St_sizes_col.New();
  Ref_obj col_size_B = C_Form.St_sizes_col.New();
  try {
   THIS.Do.M_before_CONSTRUCT();
   var restore_in_construct_1 = ((C_Attributes)THIS.hard_link.Obj).F_in_construct;
   try {
    ((C_Attributes)THIS.hard_link.Obj.write).F_in_construct = true;
    // Column A receives a fresh sizes record with a 140.0 label width and right alignment; column
    // B later takes M_DEFAULT_SIZES.
    AL4_object.Object_assign_hard(ref col_size_A, C_Form.St_sizes_col.New().Obj);
    ((C_Form.St_sizes_col) col_size_A.Obj.write).f_Label = 140.0;
    ((C_Form.St_sizes_col) col_size_A.Obj.write).f_Align_right = true;
    // Every control created after this call and before the COL_B call is placed in column A.
    THIS.Do.M_new_column("COL_A", (0), col_size_A);
    // Plain labels are made with New, linked weakly back to this form through F_Form_, given an
    // alias, then constructed and given text.
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_L_name, C_Label.New().Obj);
    AL4_object.Object_assign_weak(ref ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_L_name.Obj.write).F_Form_, THIS.hard_link.Obj); ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_L_name.Obj.write).F_Alias = "LABEL_1";
    ((C_Control)((C_Attributes)THIS.hard_link.Obj).F_L_name.Obj).Do.CONSTRUCT();
    ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_L_name.Obj).Do.M_Set_text(AL4_system.Localize_str[C_Attributes.First_localize_item_C_Attributes]);
    // After each factory call (M_New_paintbox, M_New_memo, M_New_checkbox, M_New_edit,
    // M_New_button, M_DEFAULT_SIZES) the new reference is lowered with Ref_dec_hard right after
    // the hard assignment; controls made with New are not.
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_Paintbox_1, C_Paintbox.M_New_paintbox(THIS.hard_link, "PAINTBOX_1", @"").Obj);
    ((C_Attributes)THIS.hard_link.Obj).F_Paintbox_1.Ref_dec_hard();
    ((C_Paintbox)((C_Attributes)THIS.hard_link.Obj).F_Paintbox_1.Obj).Do.M_Set_height(14.0);
    // The name memo is anchored to the bottom, like the owner memo in column B.
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_Name, C_Memo.M_New_memo(THIS.hard_link, "NAME", (3)).Obj);
    ((C_Attributes)THIS.hard_link.Obj).F_Name.Ref_dec_hard();
    ((C_Memo)((C_Attributes)THIS.hard_link.Obj).F_Name.Obj).Do.M_Set_anchor_bottom(true);
    // Labels 1 to 3 get empty text and sit in the label position beside the three checkboxes.
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_Label_1, C_Label.New().Obj);
    AL4_object.Object_assign_weak(ref ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_Label_1.Obj.write).F_Form_, THIS.hard_link.Obj); ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_Label_1.Obj.write).F_Alias = "LABEL_1";
    ((C_Control)((C_Attributes)THIS.hard_link.Obj).F_Label_1.Obj).Do.CONSTRUCT();
    ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_Label_1.Obj).Do.M_Set_text(@"");
    // Localized texts are read at First_localize_item_C_Attributes plus an offset that rises by
    // one per use, 0 through 9, in creation order. Inserting a new localized control shifts every
    // later offset.
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_Hidden, C_Checkbox.M_New_checkbox(THIS.hard_link, "HIDDEN", AL4_system.Localize_str[1 + C_Attributes.First_localize_item_C_Attributes]).Obj);
    ((C_Attributes)THIS.hard_link.Obj).F_Hidden.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_Label_2, C_Label.New().Obj);
    AL4_object.Object_assign_weak(ref ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_Label_2.Obj.write).F_Form_, THIS.hard_link.Obj); ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_Label_2.Obj.write).F_Alias = "LABEL_2";
    ((C_Control)((C_Attributes)THIS.hard_link.Obj).F_Label_2.Obj).Do.CONSTRUCT();
    ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_Label_2.Obj).Do.M_Set_text(@"");
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_System, C_Checkbox.M_New_checkbox(THIS.hard_link, "SYSTEM", AL4_system.Localize_str[2 + C_Attributes.First_localize_item_C_Attributes]).Obj);
    ((C_Attributes)THIS.hard_link.Obj).F_System.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_Label_3, C_Label.New().Obj);
    AL4_object.Object_assign_weak(ref ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_Label_3.Obj.write).F_Form_, THIS.hard_link.Obj); ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_Label_3.Obj.write).F_Alias = "LABEL_3";
    ((C_Control)((C_Attributes)THIS.hard_link.Obj).F_Label_3.Obj).Do.CONSTRUCT();
    ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_Label_3.Obj).Do.M_Set_text(@"");
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_Readonly, C_Checkbox.M_New_checkbox(THIS.hard_link, "READONLY", AL4_system.Localize_str[3 + C_Attributes.First_localize_item_C_Attributes]).Obj);
    ((C_Attributes)THIS.hard_link.Obj).F_Readonly.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_L_created, C_Label.New().Obj);
    AL4_object.Object_assign_weak(ref ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_L_created.Obj.write).F_Form_, THIS.hard_link.Obj); ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_L_created.Obj.write).F_Alias = "L";
    ((C_Control)((C_Attributes)THIS.hard_link.Obj).F_L_created.Obj).Do.CONSTRUCT();
    ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_L_created.Obj).Do.M_Set_text(AL4_system.Localize_str[4 + C_Attributes.First_localize_item_C_Attributes]);
    // The date and size fields are read-only edits; M_Refresh sets their text.
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_Created, C_Edit.M_New_read_only_edit(THIS.hard_link, "CREATED").Obj);
    ((C_Attributes)THIS.hard_link.Obj).F_Created.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_L_modified, C_Label.New().Obj);
    AL4_object.Object_assign_weak(ref ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_L_modified.Obj.write).F_Form_, THIS.hard_link.Obj); ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_L_modified.Obj.write).F_Alias = "LABEL_1";
    ((C_Control)((C_Attributes)THIS.hard_link.Obj).F_L_modified.Obj).Do.CONSTRUCT();
    ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_L_modified.Obj).Do.M_Set_text(AL4_system.Localize_str[5 + C_Attributes.First_localize_item_C_Attributes]);
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_Modified, C_Edit.M_New_read_only_edit(THIS.hard_link, "MODIFIED").Obj);
    ((C_Attributes)THIS.hard_link.Obj).F_Modified.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_L_accessed, C_Label.New().Obj);
    AL4_object.Object_assign_weak(ref ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_L_accessed.Obj.write).F_Form_, THIS.hard_link.Obj); ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_L_accessed.Obj.write).F_Alias = "LABEL_1";
    ((C_Control)((C_Attributes)THIS.hard_link.Obj).F_L_accessed.Obj).Do.CONSTRUCT();
    ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_L_accessed.Obj).Do.M_Set_text(AL4_system.Localize_str[6 + C_Attributes.First_localize_item_C_Attributes]);
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_Accessed, C_Edit.M_New_read_only_edit(THIS.hard_link, "ACCESSED").Obj);
    ((C_Attributes)THIS.hard_link.Obj).F_Accessed.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_L_size, C_Label.New().Obj);
    AL4_object.Object_assign_weak(ref ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_L_size.Obj.write).F_Form_, THIS.hard_link.Obj); ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_L_size.Obj.write).F_Alias = "LABEL_1";
    ((C_Control)((C_Attributes)THIS.hard_link.Obj).F_L_size.Obj).Do.CONSTRUCT();
    ((C_Label)((C_Attributes)THIS.hard_link.Obj).F_L_size.Obj).Do.M_Set_text(AL4_system.Localize_str[7 + C_Attributes.First_localize_item_C_Attributes]);
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_Size, C_Edit.M_New_read_only_edit(THIS.hard_link, "SIZE").Obj);
    ((C_Attributes)THIS.hard_link.Obj).F_Size.Ref_dec_hard();
    // Column B gets the default sizes in place of column A's custom label width.
    AL4_object.Object_assign_hard(ref col_size_B, C_Form.M_DEFAULT_SIZES().Obj);
    col_size_B.Ref_dec_hard();
    THIS.Do.M_new_column("COL_B", (4), col_size_B);
    THIS.Do.M_Set_column_controls_layout((4));
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_Get_owner, C_Button.M_New_button(THIS.hard_link, "GET_OWNER", AL4_system.Localize_str[8 + C_Attributes.First_localize_item_C_Attributes]).Obj);
    ((C_Attributes)THIS.hard_link.Obj).F_grayable.Add(((C_Attributes)THIS.hard_link.Obj).F_Get_owner);
    ((C_Attributes)THIS.hard_link.Obj).F_Get_owner.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_M_owner, C_Memo.M_New_memo(THIS.hard_link, "M_OWNER", (7)).Obj);
    ((C_Attributes)THIS.hard_link.Obj).F_M_owner.Ref_dec_hard();
    ((C_Memo)((C_Attributes)THIS.hard_link.Obj).F_M_owner.Obj).Do.M_Set_anchor_bottom(true);
    // Its alias is CANCEL, which is what M_click matches to hide the form.
    AL4_object.Object_assign_hard(ref ((C_Attributes)THIS.hard_link.Obj.write).F_B_close_exit, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4_system.Localize_str[9 + C_Attributes.First_localize_item_C_Attributes]).Obj);
    ((C_Attributes)THIS.hard_link.Obj).F_B_close_exit.Ref_dec_hard();
    ((C_Button)((C_Attributes)THIS.hard_link.Obj).F_B_close_exit.Obj).Do.M_Make_cancel();
    // The size and caption are set last, after all columns and controls exist.
    THIS.Do.M_Set_size((300), (300), 0);
    THIS.Do.M_Set_caption(@"File attributes");
    // Runs while F_in_construct is still true, because it is inside the inner try.
    THIS.Do.M_after_CONSTRUCT();
   } finally {
    ((C_Attributes)THIS.hard_link.Obj.write).F_in_construct = restore_in_construct_1;
   }
  } catch (System.OutOfMemoryException ex) {
    // Out-of-memory and recursion errors are reported, then rethrown when an outer guarded call is
    // still active (counter above 1). The outermost call swallows them and returns.
    AL4_system.Any_exception(ex);
    if (AL4_system.Recursion_counter > 1) {
      throw;
    }
   return;
  } catch (TooDeepRecursionException ex) {
    AL4_system.Any_exception(ex);
    if (AL4_system.Recursion_counter > 1) {
      throw;
    }
   return;
  } finally {
   AL4_system.Recursion_counter -= 1;
   col_size_A.Discard_struct();
   col_size_B.Discard_struct();
  }
 }

 /// <summary>
 /// Applies the session colours through the main form held in F_Main_. F_Main_ must refer to a
 /// C_Color_commander by the time CONSTRUCT finishes.
 /// </summary>
 public virtual void M_after_CONSTRUCT()
 {
  ((C_Color_commander)((C_Attributes)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Set_colors_by_session(THIS.hard_link, (4294967295));
 }

 /// <summary>
 /// Hides the form and returns 1. Only a recursion error caught at the outermost level returns 0.
 /// </summary>
 public override byte M_closing()
 {
  if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
    throw (new TooDeepRecursionException());
  }
  AL4_system.Recursion_counter += 1;
  byte M_closing_result = 0;
  try {
   // Convert.ToByte(true) gives 1.
   M_closing_result = System.Convert.ToByte(true);
   THIS.Do.M_Hide();
   return M_closing_result;
  } catch (TooDeepRecursionException ex) {
    AL4_system.Any_exception(ex);
    if (AL4_system.Recursion_counter > 1) {
      throw;
    }
   return System.Convert.ToByte(false);
  } finally {
   AL4_system.Recursion_counter -= 1;
  }
 }

 /// <summary>
 /// Scales every child's font and the COL_B row height by the main form's F_Scale, then reloads the
 /// data. For example, a scale of 1.5 gives an 18.0 font and a 60.0 row height.
 /// </summary>
 public override void M_shown()
 {
  if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
    throw (new TooDeepRecursionException());
  }
  AL4_system.Recursion_counter += 1;
  // A reusable reference, moved to each child in turn and released once in finally.
  Ref_obj control = C_Control.NoneObj_C_Control.hard_link;
  try {
   base.M_shown();
   // The count is read once before the loop.
   for (int loop_end_0_0 = ((C_Attributes)THIS.hard_link.Obj).F_Child.Count, i = 0; i < loop_end_0_0; i++) {
    AL4_object.Object_assign_hard(ref control, ((C_Attributes)THIS.hard_link.Obj).F_Child.get_obj(i).Obj);
    ((C_Control)control.Obj).Do.M_Set_font_size(((C_Color_commander) ((C_Attributes)THIS.hard_link.Obj).F_Main_.Obj).F_Scale * 12.0);
   }
   THIS.Do.M_Set_column_height_by_alias(@"COL_B", (40.0) * ((C_Color_commander) ((C_Attributes)THIS.hard_link.Obj).F_Main_.Obj).F_Scale);
   THIS.Do.M_Refresh();
  } catch (TooDeepRecursionException ex) {
    AL4_system.Any_exception(ex);
    if (AL4_system.Recursion_counter > 1) {
      throw;
    }
   return;
  } finally {
   AL4_system.Recursion_counter -= 1;
   control.Ref_dec_hard();
  }
 }

 /// <summary>
 /// Has no recursion guard. Raising F_getting_attr while it sets controls stops M_value_change from
 /// writing those values back to the file. The previous flag value is restored in finally, so
 /// nested calls stay marked.
 /// </summary>
 public virtual void M_Refresh()
 {
  // Scratch records for the file details and the three timestamps, discarded in the outer finally.
  Ref_obj detail = C_File_path.St_file_detail.New();
  Ref_obj created = C_Date_time.St_date_time.New();
  Ref_obj modified = C_Date_time.St_date_time.New();
  Ref_obj accessed = C_Date_time.St_date_time.New();
  try {
   var restore_getting_attr_2 = ((C_Attributes)THIS.hard_link.Obj).F_getting_attr;
   try {
    ((C_Attributes)THIS.hard_link.Obj.write).F_getting_attr = true;
    // An empty F_File, or a path that is neither an existing file nor an existing directory,
    // clears every field instead of reading details.
    if (@"".Equals(((C_Attributes)THIS.hard_link.Obj).F_File) || !C_File_path.M_Exists(((C_Attributes)THIS.hard_link.Obj).F_File) && !C_File_path.M_Directory_exists(((C_Attributes)THIS.hard_link.Obj).F_File)) {
     ((C_Memo)((C_Attributes)THIS.hard_link.Obj).F_Name.Obj).Do.M_Clear();
     ((C_Checkbox)((C_Attributes)THIS.hard_link.Obj).F_Hidden.Obj).Do.M_Set_check(false);
     ((C_Checkbox)((C_Attributes)THIS.hard_link.Obj).F_System.Obj).Do.M_Set_check(false);
     ((C_Checkbox)((C_Attributes)THIS.hard_link.Obj).F_Readonly.Obj).Do.M_Set_check(false);
     ((C_Edit)((C_Attributes)THIS.hard_link.Obj).F_Created.Obj).Do.M_Set_text(@"");
     ((C_Edit)((C_Attributes)THIS.hard_link.Obj).F_Modified.Obj).Do.M_Set_text(@"");
     ((C_Edit)((C_Attributes)THIS.hard_link.Obj).F_Accessed.Obj).Do.M_Set_text(@"");
     ((C_Edit)((C_Attributes)THIS.hard_link.Obj).F_Size.Obj).Do.M_Set_text(@"");
    } else {
     // The flag checkboxes test single bits of f_Attrib: 2 for Hidden, 4 for System, 1 for
     // Read-only. For example, f_Attrib 3 checks Hidden and Read-only.
     AL4_object.Object_assign_hard(ref detail, C_File_path.M_File_detail(((C_Attributes)THIS.hard_link.Obj).F_File).Obj);
     detail.Ref_dec_hard();
     ((C_Memo)((C_Attributes)THIS.hard_link.Obj).F_Name.Obj).Do.M_Set_text(((C_Attributes)THIS.hard_link.Obj).F_File);
     ((C_Checkbox)((C_Attributes)THIS.hard_link.Obj).F_Hidden.Obj).Do.M_Set_check((((C_File_path.St_file_detail) detail.Obj).f_Attrib & 2) != 0);
     ((C_Checkbox)((C_Attributes)THIS.hard_link.Obj).F_System.Obj).Do.M_Set_check((((C_File_path.St_file_detail) detail.Obj).f_Attrib & 4) != 0);
     ((C_Checkbox)((C_Attributes)THIS.hard_link.Obj).F_Readonly.Obj).Do.M_Set_check((((C_File_path.St_file_detail) detail.Obj).f_Attrib & 1) != 0);
     // Each raw timestamp is converted to a date-time record and then formatted with M_S.
     AL4_object.Object_assign_hard(ref created, C_Date_time.M_Date_time(((C_File_path.St_file_detail) detail.Obj).f_Creation).Obj);
     created.Ref_dec_hard();
     ((C_Edit)((C_Attributes)THIS.hard_link.Obj).F_Created.Obj).Do.M_Set_text(C_Date_time.M_S(created));
     AL4_object.Object_assign_hard(ref modified, C_Date_time.M_Date_time(((C_File_path.St_file_detail) detail.Obj).f_Modified).Obj);
     modified.Ref_dec_hard();
     ((C_Edit)((C_Attributes)THIS.hard_link.Obj).F_Modified.Obj).Do.M_Set_text(C_Date_time.M_S(modified));
     AL4_object.Object_assign_hard(ref accessed, C_Date_time.M_Date_time(((C_File_path.St_file_detail) detail.Obj).f_Accessed).Obj);
     accessed.Ref_dec_hard();
     ((C_Edit)((C_Attributes)THIS.hard_link.Obj).F_Accessed.Obj).Do.M_Set_text(C_Date_time.M_S(accessed));
     // When bit 16 of f_Attrib is set, the size box is cleared; otherwise the size is formatted in
     // groups of three digits by M_separate_by_3.
     if ((((C_File_path.St_file_detail) detail.Obj).f_Attrib & 16) != 0) {
      ((C_Edit)((C_Attributes)THIS.hard_link.Obj).F_Size.Obj).Do.M_Clear();
     } else {
      ((C_Edit)((C_Attributes)THIS.hard_link.Obj).F_Size.Obj).Do.M_Set_text(C_Attributes.M_separate_by_3(AL4_system.Str(((C_File_path.St_file_detail) detail.Obj).f_Size)));
     }
    }
    ((C_Memo)((C_Attributes)THIS.hard_link.Obj).F_M_owner.Obj).Do.M_Set_text(@"");
   } finally {
    ((C_Attributes)THIS.hard_link.Obj.write).F_getting_attr = restore_getting_attr_2;
   }
  } finally {
   detail.Discard_struct();
   created.Discard_struct();
   modified.Discard_struct();
   accessed.Discard_struct();
  }
 }

 /// <summary>
 /// Reacts to control edits. Only the three flag checkboxes do anything: they rebuild the attribute
 /// string and pass it to M_Set_file_attr. Other aliases fall into cases that do nothing.
 /// </summary>
 public override void M_value_change()
 {
  if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
    throw (new TooDeepRecursionException());
  }
  AL4_system.Recursion_counter += 1;
  string s = @"";
  try {
   // Set while M_Refresh is filling controls, so the changes it makes cause no write.
   if (((C_Attributes)THIS.hard_link.Obj).F_getting_attr) {
    return;
   }
   int caseSwitch_1 = -1;
   var key_1 = THIS.Do.M_sender_alias();
   // Appending '\0' means an empty alias yields '\0', which matches no case, instead of failing on
   // index 0. The first letter narrows the search and an exact compare then picks the case.
   switch ((key_1 + '\0')[0]) {
   case 'M':
    if (key_1 == @"M_OWNER") {
      caseSwitch_1 = 0;
      break;
    }
    if (key_1 == @"MODIFIED") {
      caseSwitch_1 = 2;
      break;
    }
    break;
   case 'R':
    if (key_1 == @"READONLY") {
      caseSwitch_1 = 1;
      break;
    }
    break;
   case 'S':
    if (key_1 == @"SYSTEM") {
      caseSwitch_1 = 1;
      break;
    }
    if (key_1 == @"SIZE") {
      caseSwitch_1 = 2;
      break;
    }
    break;
   case 'H':
    if (key_1 == @"HIDDEN") {
      caseSwitch_1 = 1;
      break;
    }
    break;
   case 'N':
    if (key_1 == @"NAME") {
      caseSwitch_1 = 2;
      break;
    }
    break;
   case 'C':
    if (key_1 == @"CREATED") {
      caseSwitch_1 = 2;
      break;
    }
    break;
   case 'A':
    if (key_1 == @"ACCESSED") {
      caseSwitch_1 = 2;
      break;
    }
    break;
   // These letters match no alias and leave caseSwitch_1 at -1.
   case 'B':
    break;
   case 'O':
    break;
   case 'P':
    break;
   case 'Q':
    break;
   }
   int switch_5 = caseSwitch_1;
   switch (switch_5) {
   case 1 :
    // One letter is added per checked box, in H, S, R order. For example, Hidden and Read-only
    // checked gives "HR", and none checked gives an empty string.
    s = C_String_functions.M_if(((C_Checkbox)((C_Attributes)THIS.hard_link.Obj).F_Hidden.Obj).Do.M_Checked(), @"H");
    s += C_String_functions.M_if(((C_Checkbox)((C_Attributes)THIS.hard_link.Obj).F_System.Obj).Do.M_Checked(), @"S");
    s += C_String_functions.M_if(((C_Checkbox)((C_Attributes)THIS.hard_link.Obj).F_Readonly.Obj).Do.M_Checked(), @"R");
    C_File_path.M_Set_file_attr(((C_Attributes)THIS.hard_link.Obj).F_File, s);
    break;
   case 0 :
    break;
   case 2 :
    break;
   }
  } catch (TooDeepRecursionException ex) {
    AL4_system.Any_exception(ex);
    if (AL4_system.Recursion_counter > 1) {
      throw;
    }
   return;
  } finally {
   AL4_system.Recursion_counter -= 1;
  }
 }

 /// <summary>
 /// GET_OWNER writes a PowerShell script to a free temp name, runs it, reads the first line of its
 /// output file into the owner memo, and deletes both files. CANCEL hides the form.
 /// </summary>
 public override void M_click()
 {
  if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
    throw (new TooDeepRecursionException());
  }
  AL4_system.Recursion_counter += 1;
  var temp_dir = @"";
  long i = 0;
  var temp_path = @"";
  DynAStr commands = new DynAStr();
  Ref_obj tf = C_Text_file.NoneObj_C_Text_file.hard_link;
  DynAStr lines = new DynAStr();
  try {
   int caseSwitch_2 = -1;
   var key_2 = THIS.Do.M_sender_alias();
   switch ((key_2 + '\0')[0]) {
   case 'C':
    if (key_2 == @"CANCEL") {
      caseSwitch_2 = 1;
      break;
    }
    break;
   case 'G':
    if (key_2 == @"GET_OWNER") {
      caseSwitch_2 = 0;
      break;
    }
    break;
   }
   int switch_7 = caseSwitch_2;
   switch (switch_7) {
   case 0 :
    temp_dir = C_System_functions.M_Get_temp_dir();
    // Tries getowner1 up to getowner1000000 and stops at the first number for which neither the
    // .ps1 file nor the matching .text file exists. If every number is taken, the loop ends with
    // temp_path still at the last one tried.
    long loop_end_1_0 = (1000000) + (1);
    for (i = 1; i < loop_end_1_0; i++) {
     temp_path = temp_dir + @"getowner" + AL4_system.Str(i) + @".ps1";
     if (!C_File_path.M_Exists(temp_path) && !C_File_path.M_Exists(C_File_path.M_Change_ext(temp_path, @".text"))) {
      break;
     }
    }
    // The first script line switches the console code page to 65001 (UTF-8) before anything is
    // written.
    commands.Add(@"chcp 65001");
    // A trailing path separator is removed and each single quote is doubled, which is how
    // PowerShell escapes a quote inside a single-quoted string. For example, a path containing
    // it's becomes 'it''s'.
    commands.Add(@"$owner = (get-acl -LiteralPath " + @"'" + (C_String_functions.M_Remove_ending(((C_Attributes)THIS.hard_link.Obj).F_File, C_String_functions.M_Path_sep()) ?? @"").Replace(@"'", @"''"));
    // Completes the get-acl line started above by closing the quote and reading .Owner from its
    // result.
    commands.set_str(commands.Count - (1), commands.get_str(commands.Count - (1)) + @"'" + @").Owner");
    // The owner is redirected into the .text file, which is read back after the script runs.
    commands.Add(@"echo $owner > " + @"""" + C_File_path.M_Change_ext(temp_path, @".text") + @"""");
    C_Text_file.M_Save_to(commands, temp_path);
    C_System_functions.M_Execute_program(@"PowerShell.exe", @"-noprofile -executionpolicy bypass -file " + @"""" + temp_path + @"""", (8));
    AL4_object.Object_assign_hard(ref tf, C_Text_file.New().Obj);
    ((C_Text_file) tf.Obj.write).F_Path = C_File_path.M_Change_ext(temp_path, @".text");
    ((C_Text_file) tf.Obj.write).F_Encoding = (2);
    // Empties the line buffer so only this load's lines are present.
    lines.Delete_range(0, 2147483647);
    ((C_Text_file) tf.Obj).Do.M_Load(lines);
    ((C_Memo)((C_Attributes)THIS.hard_link.Obj).F_M_owner.Obj).Do.M_Set_text(lines.get_str(0));
    // Both temp files are deleted, so the next lookup can reuse the same number.
    C_File_path.M_Delete_file(temp_path);
    C_File_path.M_Delete_file(C_File_path.M_Change_ext(temp_path, @".text"));
    break;
   case 1 :
    THIS.Do.M_Hide();
    break;
   }
  } catch (System.OutOfMemoryException ex) {
    AL4_system.Any_exception(ex);
    if (AL4_system.Recursion_counter > 1) {
      throw;
    }
   return;
  } catch (TooDeepRecursionException ex) {
    AL4_system.Any_exception(ex);
    if (AL4_system.Recursion_counter > 1) {
      throw;
    }
   return;
  } finally {
   AL4_system.Recursion_counter -= 1;
   // The string buffers are cleared and the text file reference released on every exit path.
   commands.Clear();
   tf.Ref_dec_hard();
   lines.Clear();
  }
 }

 /// <summary>
 /// Disables the owner button while no file is set; for every other sender it returns false.
 /// </summary>
 public override bool M_disabled()
 {
  if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
    throw (new TooDeepRecursionException());
  }
  AL4_system.Recursion_counter += 1;
  bool M_disabled_result = false;
  try {
   int caseSwitch_3 = -1;
   var key_3 = THIS.Do.M_sender_alias();
   switch ((key_3 + '\0')[0]) {
   case 'G':
    if (key_3 == @"GET_OWNER") {
      caseSwitch_3 = 0;
      break;
    }
    break;
   }
   int switch_8 = caseSwitch_3;
   switch (switch_8) {
   case 0 :
    // True only when F_File is exactly empty; an existing path is not required here.
    M_disabled_result = @"".Equals(((C_Attributes)THIS.hard_link.Obj).F_File);
    break;
   }
   return M_disabled_result;
  } catch (TooDeepRecursionException ex) {
    AL4_system.Any_exception(ex);
    if (AL4_system.Recursion_counter > 1) {
      throw;
    }
   return false;
  } finally {
   AL4_system.Recursion_counter -= 1;
  }
 }

 /// <summary>
 /// Resets each of the twenty control fields from CONSTRUCT to its type's placeholder, then resets
 /// the weak F_Main_ link. Only after that does it hand over to base.DESTRUCT.
 /// </summary>
 public override void DESTRUCT()
 {
  try {
  } finally {
   AL4_object.Object_assign_hard(ref THIS.F_Hidden, C_Checkbox.NoneObj_C_Checkbox);
   AL4_object.Object_assign_hard(ref THIS.F_System, C_Checkbox.NoneObj_C_Checkbox);
   AL4_object.Object_assign_hard(ref THIS.F_L_created, C_Label.NoneObj_C_Label);
   AL4_object.Object_assign_hard(ref THIS.F_L_modified, C_Label.NoneObj_C_Label);
   AL4_object.Object_assign_hard(ref THIS.F_L_accessed, C_Label.NoneObj_C_Label);
   AL4_object.Object_assign_hard(ref THIS.F_Accessed, C_Edit.NoneObj_C_Edit);
   AL4_object.Object_assign_hard(ref THIS.F_L_size, C_Label.NoneObj_C_Label);
   AL4_object.Object_assign_hard(ref THIS.F_L_name, C_Label.NoneObj_C_Label);
   AL4_object.Object_assign_hard(ref THIS.F_Paintbox_1, C_Paintbox.NoneObj_C_Paintbox);
   AL4_object.Object_assign_hard(ref THIS.F_Created, C_Edit.NoneObj_C_Edit);
   AL4_object.Object_assign_hard(ref THIS.F_Modified, C_Edit.NoneObj_C_Edit);
   AL4_object.Object_assign_hard(ref THIS.F_Name, C_Memo.NoneObj_C_Memo);
   AL4_object.Object_assign_hard(ref THIS.F_Label_1, C_Label.NoneObj_C_Label);
   AL4_object.Object_assign_hard(ref THIS.F_Label_2, C_Label.NoneObj_C_Label);
   AL4_object.Object_assign_hard(ref THIS.F_Size, C_Edit.NoneObj_C_Edit);
   AL4_object.Object_assign_hard(ref THIS.F_Label_3, C_Label.NoneObj_C_Label);
   AL4_object.Object_assign_hard(ref THIS.F_Readonly, C_Checkbox.NoneObj_C_Checkbox);
   AL4_object.Object_assign_hard(ref THIS.F_B_close_exit, C_Button.NoneObj_C_Button);
   AL4_object.Object_assign_hard(ref THIS.F_Get_owner, C_Button.NoneObj_C_Button);
   AL4_object.Object_assign_hard(ref THIS.F_M_owner, C_Memo.NoneObj_C_Memo);
   // F_Main_ is reset with a weak assignment; the control fields above use hard assignments.
   AL4_object.Object_assign_weak(ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander);
   // Called last, after every field of this form has been reset.
   base.DESTRUCT();
  }
 }

}
}
