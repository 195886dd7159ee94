using System;
using System.Collections.Generic;
using AL4;

namespace EvviTor
{
/// <summary>
/// Each method works on the C_Open_by object reached through THIS.hard_link.Obj. It reads fields
/// directly and writes them through .write.
/// </summary>
public class Methods_C_Open_by: Methods_C_Dialog_common {

/// <summary>
/// Casts the bound object to C_Open_by. When nothing is bound it returns the shared placeholder
/// NoneObj_C_Open_by instead.
/// </summary>
public C_Open_by THIS { get { if (This_obj == null) return C_Open_by.NoneObj_C_Open_by; return (C_Open_by)This_obj;} }
public Methods_C_Open_by ( C_Open_by obj_this ) { This_obj = obj_this; }
/// <summary>
/// Leaves This_obj unset, so THIS returns the placeholder until an object is bound.
/// </summary>
public Methods_C_Open_by ( ) { }

/// <summary>
/// Empty hook. CONSTRUCT calls it first inside its try, before any control exists and before
/// F_in_construct is raised.
/// </summary>
public virtual void M_before_CONSTRUCT ( ) {  }
/// <summary>
/// Builds the options column (index 2), the applications column (index 0) and the buttons column
/// (index 4), sets the dialog size, and runs M_after_CONSTRUCT while F_in_construct is held true.
/// </summary>
public override void CONSTRUCT ( ) {
  base.CONSTRUCT() ;
  // The depth check runs after base.CONSTRUCT and before the try. A TooDeepRecursionException
  // thrown here therefore leaves the counter unchanged and is not caught by this method's own
  // handlers.
  if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
    throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
  // The three size records are declared before the try so that the outer finally can discard them
  // even if construction fails early.
  Ref_obj LCAL_OPTIONS = C_Form.St_sizes_col.New();
  Ref_obj LCAL_APPS = C_Form.St_sizes_col.New();
  Ref_obj LCALL_BUTTONS = C_Form.St_sizes_col.New();
  try {
    THIS.Do.M_before_CONSTRUCT() ;
    // Saves the previous F_in_construct value. The inner finally restores it, so the flag returns
    // to its earlier state whether the block ends normally or throws.
    bool tmp_38 = ((C_Open_by)THIS.hard_link.Obj).F_in_construct;
    try {
      ((C_Open_by)THIS.hard_link.Obj.write).F_in_construct = true;
      // Replaces the record made at the top with a new one and sets f_Width to 200 and f_Label to
      // 70 before M_new_column receives it at index 2.
      AL4_object.Object_assign_hard( ref LCAL_OPTIONS, C_Form.St_sizes_col.New().Obj );
      ((C_Form.St_sizes_col)LCAL_OPTIONS.Obj.write).f_Width = 200;
      ((C_Form.St_sizes_col)LCAL_OPTIONS.Obj.write).f_Label = 70;
      // M_column_hidden compares against this column alias, COL_OPTIONS, when it decides whether
      // to hide the options column.
      THIS.Do.M_new_column( "COL_OPTIONS" , 2 , LCAL_OPTIONS );
      // Every label goes through the same five steps: create it, weak-link its F_Form_ back to
      // this form, set an alias, CONSTRUCT it, then set its text from Localize_str. The offsets
      // added to First_localize_item_C_Open_by run 0 to 19 in creation order here and 20 to 24 in
      // M_after_CONSTRUCT, so the localized table must keep that order.
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Label_name, C_Label.New().Obj );
      // The back-link is assigned weakly, while the form's field holds the label through
      // Object_assign_hard.
      AL4_object.Object_assign_weak( ref ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_name.Obj.write).F_Form_, THIS.hard_link.Obj );
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_name.Obj.write).F_Alias = "L_NAME";
      ((C_Control)((C_Open_by)THIS.hard_link.Obj).F_Label_name.Obj).Do.CONSTRUCT();
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_name.Obj).Do.M_Set_text( AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 0] );
      // Controls made by an M_New_ factory receive one Ref_dec_hard right after they are stored in
      // their field; labels made by New() do not. A new control should follow the pattern of its
      // kind so that the hard counts stay as they are now.
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Edit_name, C_Edit.M_New_edit( THIS.hard_link , "EDIT_NAME" ).Obj );
      ((C_Open_by)THIS.hard_link.Obj).F_Edit_name.Ref_dec_hard() ;
      // Each label's alias is independent of its field name; for example, F_Label_5 gets LABEL_2.
      // Go by the alias strings whenever a handler compares aliases.
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Label_1, C_Label.New().Obj );
      AL4_object.Object_assign_weak( ref ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_1.Obj.write).F_Form_, THIS.hard_link.Obj );
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_1.Obj.write).F_Alias = "LABEL_1";
      ((C_Control)((C_Open_by)THIS.hard_link.Obj).F_Label_1.Obj).Do.CONSTRUCT();
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_1.Obj).Do.M_Set_text( AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 1] );
      // M_value_change copies this edit's text into the selected command's f_Param, and
      // M_such_command_present compares that field.
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Edit_param, C_Edit.M_New_edit( THIS.hard_link , "EDIT_PARAM" ).Obj );
      ((C_Open_by)THIS.hard_link.Obj).F_Edit_param.Ref_dec_hard() ;
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Label_9, C_Label.New().Obj );
      AL4_object.Object_assign_weak( ref ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_9.Obj.write).F_Form_, THIS.hard_link.Obj );
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_9.Obj.write).F_Alias = "LABEL_9";
      ((C_Control)((C_Open_by)THIS.hard_link.Obj).F_Label_9.Obj).Do.CONSTRUCT();
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_9.Obj).Do.M_Set_text( AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 2] );
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Label_5, C_Label.New().Obj );
      AL4_object.Object_assign_weak( ref ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_5.Obj.write).F_Form_, THIS.hard_link.Obj );
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_5.Obj.write).F_Alias = "LABEL_2";
      ((C_Control)((C_Open_by)THIS.hard_link.Obj).F_Label_5.Obj).Do.CONSTRUCT();
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_5.Obj).Do.M_Set_text( AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 3] );
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Label_6, C_Label.New().Obj );
      AL4_object.Object_assign_weak( ref ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_6.Obj.write).F_Form_, THIS.hard_link.Obj );
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_6.Obj.write).F_Alias = "LABEL_3";
      ((C_Control)((C_Open_by)THIS.hard_link.Obj).F_Label_6.Obj).Do.CONSTRUCT();
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_6.Obj).Do.M_Set_text( AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 4] );
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Label_2, C_Label.New().Obj );
      AL4_object.Object_assign_weak( ref ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_2.Obj.write).F_Form_, THIS.hard_link.Obj );
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_2.Obj.write).F_Alias = "LABEL_4";
      ((C_Control)((C_Open_by)THIS.hard_link.Obj).F_Label_2.Obj).Do.CONSTRUCT();
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_2.Obj).Do.M_Set_text( AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 5] );
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Label_10, C_Label.New().Obj );
      AL4_object.Object_assign_weak( ref ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_10.Obj.write).F_Form_, THIS.hard_link.Obj );
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_10.Obj.write).F_Alias = "LABEL_10";
      ((C_Control)((C_Open_by)THIS.hard_link.Obj).F_Label_10.Obj).Do.CONSTRUCT();
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_10.Obj).Do.M_Set_text( AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 6] );
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Label_7, C_Label.New().Obj );
      AL4_object.Object_assign_weak( ref ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_7.Obj.write).F_Form_, THIS.hard_link.Obj );
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_7.Obj.write).F_Alias = "LABEL_5";
      ((C_Control)((C_Open_by)THIS.hard_link.Obj).F_Label_7.Obj).Do.CONSTRUCT();
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_7.Obj).Do.M_Set_text( AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 7] );
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Label_8, C_Label.New().Obj );
      AL4_object.Object_assign_weak( ref ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_8.Obj.write).F_Form_, THIS.hard_link.Obj );
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_8.Obj.write).F_Alias = "LABEL_8";
      ((C_Control)((C_Open_by)THIS.hard_link.Obj).F_Label_8.Obj).Do.CONSTRUCT();
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_8.Obj).Do.M_Set_text( AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 8] );
      // Only these two labels and the min/max edits go into F_can_hide. M_hidden_control
      // upper-cases aliases, so the label alias "max_files" becomes "MAX_FILES" and is reported
      // hidden together with its edit whenever F_Multiselect is false.
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Label_3, C_Label.New().Obj );
      AL4_object.Object_assign_weak( ref ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_3.Obj.write).F_Form_, THIS.hard_link.Obj );
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_3.Obj.write).F_Alias = "max_files";
      ((C_Control)((C_Open_by)THIS.hard_link.Obj).F_Label_3.Obj).Do.CONSTRUCT();
      ((C_Open_by)THIS.hard_link.Obj).F_can_hide.Add( ((C_Open_by)THIS.hard_link.Obj).F_Label_3 );
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_3.Obj).Do.M_Set_text( AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 9] );
      // This edit holds the command's f_Max_files. M_value_change stores it only for multi-file
      // entries.
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Edit_max_files, C_Edit.M_New_edit( THIS.hard_link , "MAX_FILES" ).Obj );
      ((C_Open_by)THIS.hard_link.Obj).F_can_hide.Add( ((C_Open_by)THIS.hard_link.Obj).F_Edit_max_files );
      ((C_Open_by)THIS.hard_link.Obj).F_Edit_max_files.Ref_dec_hard() ;
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Label_4, C_Label.New().Obj );
      AL4_object.Object_assign_weak( ref ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_4.Obj.write).F_Form_, THIS.hard_link.Obj );
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_4.Obj.write).F_Alias = "min_files";
      ((C_Control)((C_Open_by)THIS.hard_link.Obj).F_Label_4.Obj).Do.CONSTRUCT();
      ((C_Open_by)THIS.hard_link.Obj).F_can_hide.Add( ((C_Open_by)THIS.hard_link.Obj).F_Label_4 );
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_4.Obj).Do.M_Set_text( AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 10] );
      // This edit holds f_Min_files. It is paired with the min_files label above and is hidden by
      // the same rule.
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Edit_minimum, C_Edit.M_New_edit( THIS.hard_link , "MIN_FILES" ).Obj );
      ((C_Open_by)THIS.hard_link.Obj).F_can_hide.Add( ((C_Open_by)THIS.hard_link.Obj).F_Edit_minimum );
      ((C_Open_by)THIS.hard_link.Obj).F_Edit_minimum.Ref_dec_hard() ;
      // PAINTBOX_2 is given a fixed height of 10 and no other settings.
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Paintbox_2, C_Paintbox.M_New_paintbox( THIS.hard_link , "PAINTBOX_2" , "" ).Obj );
      ((C_Open_by)THIS.hard_link.Obj).F_Paintbox_2.Ref_dec_hard() ;
      ((C_Paintbox)((C_Open_by)THIS.hard_link.Obj).F_Paintbox_2.Obj).Do.M_Set_height( 10 );
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Label_11, C_Label.New().Obj );
      AL4_object.Object_assign_weak( ref ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_11.Obj.write).F_Form_, THIS.hard_link.Obj );
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_11.Obj.write).F_Alias = "LABEL_11";
      ((C_Control)((C_Open_by)THIS.hard_link.Obj).F_Label_11.Obj).Do.CONSTRUCT();
      ((C_Label)((C_Open_by)THIS.hard_link.Obj).F_Label_11.Obj).Do.M_Set_text( AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 11] );
      // M_value_change copies this edit's text into f_Run_on_finish. M_such_command_present treats
      // that field as one of two alternative match keys.
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Edit_run_on_fin, C_Edit.M_New_edit( THIS.hard_link , "EDIT_RUN_ON_FIN" ).Obj );
      ((C_Open_by)THIS.hard_link.Obj).F_Edit_run_on_fin.Ref_dec_hard() ;
      // PAINTBOX_1 is anchored to the bottom edge, as the table below is as well.
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Paintbox_1, C_Paintbox.M_New_paintbox( THIS.hard_link , "PAINTBOX_1" , "" ).Obj );
      ((C_Open_by)THIS.hard_link.Obj).F_Paintbox_1.Ref_dec_hard() ;
      ((C_Paintbox)((C_Open_by)THIS.hard_link.Obj).F_Paintbox_1.Obj).Do.M_Set_anchor_bottom( true );
      // M_value_change, and the SEL branch of M_click, copy the states of the Default and Dont
      // wait checkboxes into a command's f_Default and f_Do_not_wait.
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Default, C_Checkbox.M_New_checkbox( THIS.hard_link , "DEFAULT" , AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 12] ).Obj );
      ((C_Open_by)THIS.hard_link.Obj).F_Default.Ref_dec_hard() ;
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Dont_wait, C_Checkbox.M_New_checkbox( THIS.hard_link , "DONT_WAIT" , AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 13] ).Obj );
      ((C_Open_by)THIS.hard_link.Obj).F_Dont_wait.Ref_dec_hard() ;
      // Only Delete and OK are placed in F_grayable, and M_disabled answers for exactly those two
      // aliases.
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Delete, C_Button.M_New_button( THIS.hard_link , "DELETE" , AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 14] ).Obj );
      ((C_Open_by)THIS.hard_link.Obj).F_grayable.Add( ((C_Open_by)THIS.hard_link.Obj).F_Delete );
      ((C_Open_by)THIS.hard_link.Obj).F_Delete.Ref_dec_hard() ;
      // FOR_ALL has no disabled rule and always runs M_Same_for_entire_color when clicked.
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_For_all, C_Button.M_New_button( THIS.hard_link , "FOR_ALL" , AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 15] ).Obj );
      ((C_Open_by)THIS.hard_link.Obj).F_For_all.Ref_dec_hard() ;
      // The applications column gets only a label width of 120 and is created at index 0.
      AL4_object.Object_assign_hard( ref LCAL_APPS, C_Form.St_sizes_col.New().Obj );
      ((C_Form.St_sizes_col)LCAL_APPS.Obj.write).f_Label = 120;
      THIS.Do.M_new_column( "COL_APPS" , 0 , LCAL_APPS );
      // M_selection_change matches the alias VIEW. The column text defines a visible name column
      // 600 wide and a second column, index 1, that M_after_CONSTRUCT hides. M_mouse_down reads
      // the full path from that hidden column.
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_View, C_Paint_table.M_New_paint_table( THIS.hard_link , "VIEW" , "VF" ).Obj );
      ((C_Open_by)THIS.hard_link.Obj).F_View.Ref_dec_hard() ;
      ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Set_anchor_bottom( true );
      ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Set_columns_from_text( "Applications:600" + '\r' + '\n' + "Path_app" );
      // Unlike the two records built above, this one comes from M_DEFAULT_SIZES and is given one
      // Ref_dec_hard right after it is stored. The outer finally still discards all three records.
      AL4_object.Object_assign_hard( ref LCALL_BUTTONS, C_Form.M_DEFAULT_SIZES().Obj );
      LCALL_BUTTONS.Ref_dec_hard() ;
      THIS.Do.M_new_column( "COL_BUTTONS" , 4 , LCALL_BUTTONS );
      // The layout setting 4 is applied right after the column at index 4 is created, before any
      // of its buttons are added.
      THIS.Do.M_Set_column_controls_layout( 4 );
      // OK is the default button and belongs to F_grayable. Its caption is the fixed text "OK
      // [ENTER]" instead of a localized string.
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Button_ok, C_Button.M_New_button( THIS.hard_link , "OK" , "OK [ENTER]" ).Obj );
      ((C_Open_by)THIS.hard_link.Obj).F_grayable.Add( ((C_Open_by)THIS.hard_link.Obj).F_Button_ok );
      ((C_Open_by)THIS.hard_link.Obj).F_Button_ok.Ref_dec_hard() ;
      ((C_Button)((C_Open_by)THIS.hard_link.Obj).F_Button_ok.Obj).Do.M_Make_default() ;
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Button_save, C_Button.M_New_button( THIS.hard_link , "SAVE" , AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 16] ).Obj );
      ((C_Open_by)THIS.hard_link.Obj).F_Button_save.Ref_dec_hard() ;
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Sel, C_Button.M_New_button( THIS.hard_link , "SEL" , AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 17] ).Obj );
      ((C_Open_by)THIS.hard_link.Obj).F_Sel.Ref_dec_hard() ;
      // M_after_CONSTRUCT replaces this caption, taken from offset 18, with the text at offset 20.
      // The alias OPEN_SETTINGS_DIR is what M_click matches.
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Button_open, C_Button.M_New_button( THIS.hard_link , "OPEN_SETTINGS_DIR" , AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 18] ).Obj );
      ((C_Open_by)THIS.hard_link.Obj).F_Button_open.Ref_dec_hard() ;
      // Cancel is made the cancel button. M_click ends the dialog with its alias as the result.
      AL4_object.Object_assign_hard( ref ((C_Open_by)THIS.hard_link.Obj.write).F_Button_cancel, C_Button.M_New_button( THIS.hard_link , "CANCEL" , AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 19] ).Obj );
      ((C_Open_by)THIS.hard_link.Obj).F_Button_cancel.Ref_dec_hard() ;
      ((C_Button)((C_Open_by)THIS.hard_link.Obj).F_Button_cancel.Obj).Do.M_Make_cancel() ;
      // Sets the dialog size to 600 by 450, with 0 as the third argument, once every control
      // exists.
      THIS.Do.M_Set_size( 600 , 450 , 0 );
      // Runs inside the inner try, so F_in_construct is still true while the associations load and
      // is restored even if loading throws.
      THIS.Do.M_after_CONSTRUCT() ;
    }
    finally { ((C_Open_by)THIS.hard_link.Obj.write).F_in_construct = tmp_38; }
  }
  catch (OutOfMemoryException Ecatch_ex1) { AL4_system.Any_exception( Ecatch_ex1 );
    // Out-of-memory and too-deep-recursion errors are reported through Any_exception. The counter
    // still includes this call at this point because the finally runs later, so a value above 1
    // means an outer guarded call exists and the exception is passed up to it; at the outermost
    // level CONSTRUCT just returns.
    if ( AL4_system.Recursion_counter > 1 )
      throw;
    return; }
  catch (TooDeepRecursionException Ecatch_ex2) { AL4_system.Any_exception( Ecatch_ex2 );
    if ( AL4_system.Recursion_counter > 1 )
      throw;
    return; }
  finally { AL4_system.Recursion_counter--;
    // The size records are discarded on every path, after the M_new_column calls have used them.
    LCAL_OPTIONS.Discard_struct();
    LCAL_APPS.Discard_struct();
    LCALL_BUTTONS.Discard_struct();  }
}
/// <summary>
/// Configures the table and caption, resolves the path of the associations file, loads it, builds
/// F_All_app, picks F_current_ext and sets the table's row count. It does not touch
/// Recursion_counter, although its out-of-memory handler still reads it.
/// </summary>
public virtual void M_after_CONSTRUCT ( ) {
  // Temporary arrays used by the FixAStr view passed to M_Sort_str are tracked in this list and
  // released in the finally.
  List<ArrayAny> LVAR_temps = ArrayAny.allocate_list_temps();
  long LVAR_i = 0;
  long LVAR_count = 0;
  string LVAR_n = "";
  string LVAR_s = "";
  // X_ext_app is replaced and filled only when no matching association exists. The finally
  // discards it either way.
  Ref_obj X_ext_app = C_Open_by.St_extension_app.New();
  try {
    ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Set_show_header( false ) ;
    ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Set_hidden_col( 1 ) ;
    ((C_Button)((C_Open_by)THIS.hard_link.Obj).F_Button_open.Obj).Do.M_Set_text( AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 20] ) ;
    ((C_Form)THIS.hard_link.Obj.write).F_Alias = "OPEN_WITH";
    // The caption is made of localized pieces 21 and 23 around the upper-cased extension, with
    // piece 22 added by M_if according to F_Multiselect. It reads F_Ext before the lines below
    // lower-case it, so an extension "Txt" shows as "TXT" in the caption while F_Ext becomes "txt"
    // for the association lookup.
    THIS.Do.M_Set_caption( string.Concat(   AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 21],   " ",   C_String_functions.M_Upper( ((C_Open_by)THIS.hard_link.Obj).F_Ext ),   C_String_functions.M_if( ((C_Open_by)THIS.hard_link.Obj).F_Multiselect ,  AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 22]),   " ",   AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 23] ) );
    ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Set_line_height( 16 );
    ((C_Open_by)THIS.hard_link.Obj.write).F_Ext = C_String_functions.M_Lower( ((C_Open_by)THIS.hard_link.Obj).F_Ext );
    // application data folder
    ((C_Open_by)THIS.hard_link.Obj.write).F_Path = C_String_functions.M_Trailing_slash( C_System_functions.M_Get_special_dir( 26 ) );
    ((C_Open_by)THIS.hard_link.Obj.write).F_Path = ((C_Open_by)THIS.hard_link.Obj).F_Path + ( "ColorCommander" );
    // Creates the settings folder if it is missing; the result of creation is judged only by
    // checking again below whether the folder exists.
    if ( !C_File_path.M_Directory_exists( ((C_Open_by)THIS.hard_link.Obj).F_Path ) )
    {
      C_File_path.M_Create_dir( ((C_Open_by)THIS.hard_link.Obj).F_Path );
    }
    // If the folder still does not exist, the user is shown the path and the method returns. At
    // that point F_Path lacks the ini file name, F_All_assoc has not been loaded, and
    // F_current_ext has not been set by this method.
    if ( !C_File_path.M_Directory_exists( ((C_Open_by)THIS.hard_link.Obj).F_Path ) )
    {
      ((C_Color_commander)((C_Open_by)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Message_OK( AL4_system.Localize_str[C_Open_by.First_localize_item_C_Open_by + 24] + ((C_Open_by)THIS.hard_link.Obj).F_Path );
      return;
    }
    ((C_Open_by)THIS.hard_link.Obj.write).F_Path = C_String_functions.M_Trailing_slash( ((C_Open_by)THIS.hard_link.Obj).F_Path ) + ( "Associations.ini" );
    // M_Load_assoc fills F_All_assoc from the file at F_Path. F_Path keeps this full file name for
    // later saves and for OPEN_SETTINGS_DIR, which opens its directory.
    C_Open_by.M_Load_assoc( ((C_Open_by)THIS.hard_link.Obj).F_All_assoc , ((C_Open_by)THIS.hard_link.Obj).F_Path );
    ((C_Open_by)THIS.hard_link.Obj).F_All_app.Clear() ;
    // Collects the application path of every command in every association into F_All_app.
    for (	LVAR_i = 0;	LVAR_i < ((C_Open_by)THIS.hard_link.Obj).F_All_assoc.Count;	LVAR_i++ )
    {
      for (	LVAR_count = 0;	LVAR_count < ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) LVAR_i ).Obj).f_Command.Count;	LVAR_count++ )
      {
        LVAR_n = ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) LVAR_i ).Obj).f_Command.get_obj( (int) LVAR_count ).Obj).f_App;
        // Prefixes each path with its file name and a '>' so that sorting orders by file name
        // first. For example, the app C:\Tools\edit.exe becomes "edit.exe>C:\Tools\edit.exe".
        LVAR_n = C_File_path.M_Extract_file_name( LVAR_n ) + ( ">" ) + LVAR_n;
        // The duplicate check uses the whole prefixed string. Because the prefix is derived from
        // the path itself, two commands with the same path produce one entry.
        if ( ((C_Open_by)THIS.hard_link.Obj).F_All_app.IndexOf( LVAR_n ) < 0 )
        {
          ((C_Open_by)THIS.hard_link.Obj.write).F_All_app.Add( LVAR_n ) ;
        }
      }
    }
    // Sorts the whole list, from index 0 to Count-1, through a fixed-range view over F_All_app.
    C_Sorting.M_Sort_str( FixAStr.new_FixAStr(LVAR_temps,  ((C_Open_by)THIS.hard_link.Obj).F_All_app   ,  0   ,  ((C_Open_by)THIS.hard_link.Obj).F_All_app.Count-1  ) );
    // Writes back, in place, the text that starts just after the first '>', so the example above
    // returns to C:\Tools\edit.exe and keeps its sorted position. This works as long as the file
    // name part contains no '>'.
    for (	LVAR_i = 0;	LVAR_i < ((C_Open_by)THIS.hard_link.Obj).F_All_app.Count;	LVAR_i++ )
    {
      LVAR_s = ((C_Open_by)THIS.hard_link.Obj).F_All_app.get_str( (int) LVAR_i );
      ((C_Open_by)THIS.hard_link.Obj.write).F_All_app.set_str( (int) LVAR_i , AL4_system.Substring( LVAR_s , LVAR_s.IndexOf( ">" )  + 1, LVAR_s.Length - 1) );
    }
    ((C_Open_by)THIS.hard_link.Obj.write).F_current_ext = ( -1 );
    // F_current_ext starts at -1 and takes the first association whose f_Ext equals F_Ext (a
    // case-sensitive Equals) and whose f_Multiselect equals F_Multiselect. One extension can
    // therefore have separate single-file and multi-file entries.
    for (	LVAR_i = 0;	LVAR_i < ((C_Open_by)THIS.hard_link.Obj).F_All_assoc.Count;	LVAR_i++ )
    {
      if ( ((C_Open_by)THIS.hard_link.Obj).F_Ext.Equals( ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) LVAR_i ).Obj).f_Ext ) && ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) LVAR_i ).Obj).f_Multiselect == ((C_Open_by)THIS.hard_link.Obj).F_Multiselect )
      {
        ((C_Open_by)THIS.hard_link.Obj.write).F_current_ext = LVAR_i;
        break;
      }
    }
    // When nothing matches, F_current_ext is set to the old Count and then a new entry with this
    // extension and multiselect flag, and no commands added, is appended. With 5 existing entries,
    // for example, the new entry is index 5.
    if ( ((C_Open_by)THIS.hard_link.Obj).F_current_ext < ( 0 ) )
    {
      ((C_Open_by)THIS.hard_link.Obj.write).F_current_ext = ((C_Open_by)THIS.hard_link.Obj).F_All_assoc.Count;
      AL4_object.Object_assign_hard( ref X_ext_app, C_Open_by.St_extension_app.New().Obj );
      ((C_Open_by.St_extension_app)X_ext_app.Obj.write).f_Ext = ((C_Open_by)THIS.hard_link.Obj).F_Ext;
      ((C_Open_by.St_extension_app)X_ext_app.Obj.write).f_Multiselect = ((C_Open_by)THIS.hard_link.Obj).F_Multiselect;
      ((C_Open_by)THIS.hard_link.Obj.write).F_All_assoc.Add( ((Structure_any)((Structure_any)X_ext_app.Obj).Clone().Obj).Clone() ) ;
    }
    // Sizes the table for the current entry's commands when it has any, otherwise for the list of
    // known applications. M_shown makes the same choice when it writes the rows.
    if ( ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.Count > 0 )
    {
      ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Set_lines_count( ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.Count ) ;
    }
    else
    {
      ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Set_lines_count( ((C_Open_by)THIS.hard_link.Obj).F_All_app.Count ) ;
    }
  }
  catch (OutOfMemoryException Ecatch_ex3) { AL4_system.Any_exception( Ecatch_ex3 );
    if ( AL4_system.Recursion_counter > 1 )
      throw;
    return; }
  finally { X_ext_app.Discard_struct();
    ArrayAny.release_temp_lists( LVAR_temps );  }
}
/// <summary>
/// Returns F_current_ext, the index in F_All_assoc of the entry whose commands the dialog edits.
/// </summary>
public virtual long M_Current_ext ( ) {
  long Result = 0;
  
  Result = ((C_Open_by)THIS.hard_link.Obj).F_current_ext;
  return Result;
}
/// <summary>
/// Copies the command at the table's current row into other single-file associations whose
/// extension shares this extension's color in the main form's F_Colors. It then saves all
/// associations and clears the main form's F_File_assoc.
/// </summary>
public virtual void M_Same_for_entire_color ( ) {
  List<ArrayAny> LVAR_temps = ArrayAny.allocate_list_temps();
  long LVAR_i = 0;
  long LVAR_color = 0;
  long LVAR_j = 0;
  bool LVAR_was = false;
  long LVAR_iter = 0;
  Ref_obj X_command = C_Open_by.St_application_assoc.New();
  try {
    // Takes the color of the first color set whose f_Ext equals F_Ext. If none matches, LVAR_color
    // stays 0 and the next loop works on the color sets whose color is 0.
    for (	LVAR_i = 0;	LVAR_i < ((C_Color_commander)((C_Open_by)THIS.hard_link.Obj).F_Main_.Obj).F_Colors.Count;	LVAR_i++ )
    {
      if ( ((C_Open_by)THIS.hard_link.Obj).F_Ext.Equals( ((C_Color_commander.St_color_set)((C_Color_commander)((C_Open_by)THIS.hard_link.Obj).F_Main_.Obj).F_Colors.get_obj( (int) LVAR_i ).Obj).f_Ext ) )
      {
        LVAR_color = ((C_Color_commander.St_color_set)((C_Color_commander)((C_Open_by)THIS.hard_link.Obj).F_Main_.Obj).F_Colors.get_obj( (int) LVAR_i ).Obj).f_Color;
        break;
      }
    }
    // Visits every color set with that color, in list order.
    for (	LVAR_i = 0;	LVAR_i < ((C_Color_commander)((C_Open_by)THIS.hard_link.Obj).F_Main_.Obj).F_Colors.Count;	LVAR_i++ )
    {
      if ( ((C_Color_commander.St_color_set)((C_Color_commander)((C_Open_by)THIS.hard_link.Obj).F_Main_.Obj).F_Colors.get_obj( (int) LVAR_i ).Obj).f_Color == LVAR_color )
      {
        // Scans the associations from the end. Nothing is removed inside this loop, so the
        // direction does not change which entries are visited.
        for (	LVAR_j = ((C_Open_by)THIS.hard_link.Obj).F_All_assoc.Count - 1;	LVAR_j > -1;	LVAR_j-- )
        {
          // A target must not be the current entry, must not be multi-file, and must have the
          // color set's extension. So while the dialog edits a multi-file entry, the single-file
          // entry of the same extension can still receive the copy.
          if ( ((C_Open_by)THIS.hard_link.Obj).F_current_ext != LVAR_j && !((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) LVAR_j ).Obj).f_Multiselect && ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) LVAR_j ).Obj).f_Ext.Equals( ((C_Color_commander.St_color_set)((C_Color_commander)((C_Open_by)THIS.hard_link.Obj).F_Main_.Obj).F_Colors.get_obj( (int) LVAR_i ).Obj).f_Ext ) )
          {
            // LVAR_was is reset for each target. It becomes true when any of the target's commands
            // already matches one of the current entry's commands under M_such_command_present,
            // and such a target is left unchanged.
            LVAR_was = false;
            for (	LVAR_iter = 0;	LVAR_iter < ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) LVAR_j ).Obj).f_Command.Count;	LVAR_iter++ )
            {
              if ( THIS.Do.M_such_command_present( ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) LVAR_j ).Obj).f_Command.get_obj( (int) LVAR_iter ) ) )
              {
                LVAR_was = true;
              }
              if ( LVAR_was )
                break;
            }
            // A command appended here is found on later passes. A second color set with the same
            // extension therefore sees it as already present and adds nothing more.
            if ( !LVAR_was )
            {
              // Clones the command at the table's current row so that the target gets its own
              // record. The row number is used directly as an index into f_Command, which holds
              // only while the table rows mirror that list.
              AL4_object.Object_assign_hard( ref X_command, ((Structure_any)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Current() ).Obj).Clone().Obj );
              X_command.Ref_dec_hard() ;
              // If the copied command is default, every existing command of the target loses its
              // default flag first, so afterwards the copied command is the target's only default.
              if ( ((C_Open_by.St_application_assoc)X_command.Obj).f_Default )
              {
                for (	LVAR_iter = 0;	LVAR_iter < ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) LVAR_j ).Obj).f_Command.Count;	LVAR_iter++ )
                {
                  ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) LVAR_j ).Obj).f_Command.get_obj( (int) LVAR_iter ).Obj.write).f_Default = false;
                }
              }
              ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) LVAR_j ).Obj.write).f_Command.Add( ((Structure_any)((Structure_any)X_command.Obj).Clone().Obj).Clone() ) ;
            }
          }
        }
      }
    }
    // Saves every entry, index 0 to Count-1, to F_Path and clears the main form's F_File_assoc.
    // These are the same two steps that SAVE and OK perform.
    C_Open_by.M_Save_assoc( FixAObj.new_FixAObj(LVAR_temps,  ((C_Open_by)THIS.hard_link.Obj).F_All_assoc   ,  0   ,  ((C_Open_by)THIS.hard_link.Obj).F_All_assoc.Count-1 ) , ((C_Open_by)THIS.hard_link.Obj).F_Path );
    ((C_Color_commander)((C_Open_by)THIS.hard_link.Obj).F_Main_.Obj).F_File_assoc.Clear() ;
  }
  catch (OutOfMemoryException Ecatch_ex4) { AL4_system.Any_exception( Ecatch_ex4 );
    if ( AL4_system.Recursion_counter > 1 )
      throw;
    return; }
  finally { X_command.Discard_struct();
    ArrayAny.release_temp_lists( LVAR_temps );  }
}
/// <summary>
/// Returns true when the current entry already holds a command with the same f_App and f_Param and
/// also either the same f_Run_on_finish or the same f_Name. For example, app A with param "-r" and
/// name "Edit" matches a current command A, "-r", "Edit" even if their run-on-finish texts differ,
/// but it does not match one with param "-w". With no current commands it returns false.
/// </summary>
public virtual bool M_such_command_present ( Ref_obj X_aa ) {
  bool Result = false;
  long LVAR_i = 0;
  
  for (	LVAR_i = 0;	LVAR_i < ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.Count;	LVAR_i++ )
  {
    // All comparisons use case-sensitive string Equals. The method returns at the first matching
    // command.
    if ( ((C_Open_by.St_application_assoc)X_aa.Obj).f_App.Equals( ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) LVAR_i ).Obj).f_App ) && ((C_Open_by.St_application_assoc)X_aa.Obj).f_Param.Equals( ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) LVAR_i ).Obj).f_Param ) )
    {
      if ( ((C_Open_by.St_application_assoc)X_aa.Obj).f_Run_on_finish.Equals( ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) LVAR_i ).Obj).f_Run_on_finish ) || ((C_Open_by.St_application_assoc)X_aa.Obj).f_Name.Equals( ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) LVAR_i ).Obj).f_Name ) )
      {
        Result = true;
        return Result;
      }
    }
  }
  return Result;
}
/// <summary>
/// Dispatches clicks by the sender's alias; aliases with no case here go to the base handler.
/// </summary>
public override void M_click ( ) {
  List<ArrayAny> LVAR_temps = ArrayAny.allocate_list_temps();
  if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
    throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
  // X_select_app and X_main start as links to placeholder objects and X_command starts as a new
  // record. The finally releases all three on every path, including DELETE's early return.
  Ref_obj X_select_app = C_Select_app.NoneObj_C_Select_app.hard_link;
  Ref_obj X_command = C_Open_by.St_application_assoc.New();
  Ref_obj X_main = C_Color_commander.NoneObj_C_Color_commander.hard_link;
  try {
    switch ( THIS.Do.M_sender_alias() )
    {
      case  "FOR_ALL" :
      {
        THIS.Do.M_Same_for_entire_color() ;
        break;
      }
      // SAVE writes the associations file and clears the main form's F_File_assoc, but leaves the
      // dialog open.
      case  "SAVE" :
      {
        C_Open_by.M_Save_assoc( FixAObj.new_FixAObj(LVAR_temps,  ((C_Open_by)THIS.hard_link.Obj).F_All_assoc   ,  0  , ((C_Open_by)THIS.hard_link.Obj).F_All_assoc.Count - 1) , ((C_Open_by)THIS.hard_link.Obj).F_Path );
        ((C_Color_commander)((C_Open_by)THIS.hard_link.Obj).F_Main_.Obj).F_File_assoc.Clear() ;
        break;
      }
      // OK performs the same save and clear, then ends the dialog with the result "OK".
      case  "OK" :
      {
        C_Open_by.M_Save_assoc( FixAObj.new_FixAObj(LVAR_temps,  ((C_Open_by)THIS.hard_link.Obj).F_All_assoc   ,  0   , ((C_Open_by)THIS.hard_link.Obj).F_All_assoc.Count - 1) , ((C_Open_by)THIS.hard_link.Obj).F_Path );
        ((C_Color_commander)((C_Open_by)THIS.hard_link.Obj).F_Main_.Obj).F_File_assoc.Clear() ;
        THIS.Do.M_ready( "OK" ) ;
        break;
      }
      // CANCEL ends the dialog with its own alias as the result and does not save, although
      // F_All_assoc in memory keeps any edits.
      case  "CANCEL" :
      {
        THIS.Do.M_ready( THIS.Do.M_sender_alias() ) ;
        break;
      }
      case  "SEL" :
      {
        AL4_object.Object_assign_hard( ref X_select_app, C_Select_app.New().Obj );
        // The select dialog receives weak links to the main form, the screen and this dialog, and
        // it is constructed only after those links are set.
        AL4_object.Object_assign_weak( ref ((C_Select_app)X_select_app.Obj.write).F_Main_, ((C_Open_by)THIS.hard_link.Obj).F_Main_.Obj );
        AL4_object.Object_assign_weak( ref ((C_Select_app)X_select_app.Obj.write).F_Screen_, ((C_Open_by)THIS.hard_link.Obj).F_Screen_.Obj );
        AL4_object.Object_assign_weak( ref ((C_Select_app)X_select_app.Obj.write).F_Open_with_, THIS.hard_link.Obj );
        ((C_Select_app)X_select_app.Obj).Do.CONSTRUCT() ;
        // Only an "OK" result adds a command. The command takes the chosen path from the select
        // dialog's F_Path and the current states of the Default and Dont wait checkboxes, and it
        // is appended to the current entry and written as a new last row.
        if ( "OK".Equals( ((C_Select_app)X_select_app.Obj).Do.M_Show_modal( THIS.hard_link ) ) )
        {
          AL4_object.Object_assign_hard( ref X_command, C_Open_by.St_application_assoc.New().Obj );
          ((C_Open_by.St_application_assoc)X_command.Obj.write).f_App = ((C_Select_app)X_select_app.Obj).F_Path;
          ((C_Open_by.St_application_assoc)X_command.Obj.write).f_Default = ((C_Checkbox)((C_Open_by)THIS.hard_link.Obj).F_Default.Obj).Do.M_Checked() ;
          ((C_Open_by.St_application_assoc)X_command.Obj.write).f_Do_not_wait = ((C_Checkbox)((C_Open_by)THIS.hard_link.Obj).F_Dont_wait.Obj).Do.M_Checked() ;
          ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj.write).f_Command.Add( ((Structure_any)((Structure_any)X_command.Obj).Clone().Obj).Clone() ) ;
          ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Write( C_File_path.M_Extract_file_name( ((C_Open_by.St_application_assoc)X_command.Obj).f_App ) + ( '\r' ) + '\n' + (  ((C_Open_by.St_application_assoc)X_command.Obj).f_App ) ) ;
          ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Set_current_line( ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Count() - 1 ) ;
          ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Select( ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Count() - 1 ,  true) ;
          // The new row is made current before M_only_one_can_be_default runs, so a default
          // command is moved to row 0 and the others are re-sorted. M_app_selected then loads the
          // editors from whichever row is current after that.
          THIS.Do.M_only_one_can_be_default() ;
          THIS.Do.M_app_selected() ;
          ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Invalidate_all() ;
          THIS.Do.M_Any_change() ;
        }
        break;
      }
      case  "DELETE" :
      {
        // With nothing selected, the method returns at once and the finally still runs. Otherwise
        // the command and the table row are removed at the same index, the first selected row,
        // which keeps the rows and f_Command in step.
        if ( ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).F_Selection.Count == 0 )
        {
          return;
        }
        ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.Del_struc( (int) ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).F_Selection.get_int( 0 ) ) ;
        ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Delete( ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).F_Selection.get_int( 0 ) ) ;
        ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Invalidate_all() ;
        THIS.Do.M_Any_change() ;
        break;
      }
      case  "OPEN_SETTINGS_DIR" :
      {
        // Holds the main form through a local hard reference before M_Close. F_Path is read after
        // the close, so both must stay readable once the dialog has closed.
        AL4_object.Object_assign_hard( ref X_main, ((C_Open_by)THIS.hard_link.Obj).F_Main_.Obj );
        THIS.Do.M_Close() ;
        ((C_Color_commander)X_main.Obj).Do.M_Open_dir( C_File_path.M_Extract_path( ((C_Open_by)THIS.hard_link.Obj).F_Path ) ,  false) ;
        break;
      }
      // Every other alias goes to the base click handler.
      default:
        base.M_click(); break;
    }
  }
  catch (OutOfMemoryException Ecatch_ex5) { AL4_system.Any_exception( Ecatch_ex5 );
    if ( AL4_system.Recursion_counter > 1 )
      throw;
    return; }
  catch (TooDeepRecursionException Ecatch_ex6) { AL4_system.Any_exception( Ecatch_ex6 );
    if ( AL4_system.Recursion_counter > 1 )
      throw;
    return; }
  finally { AL4_system.Recursion_counter--;
    // Releases the local references and temporary lists on every exit path, including early
    // returns and the out-of-memory and recursion handlers.
    X_select_app.Ref_dec_hard();
    X_command.Discard_struct();
    X_main.Ref_dec_hard();
    ArrayAny.release_temp_lists( LVAR_temps );  }
}
/// <summary>
/// Acts only when the command at the table's current row is default. It moves that command to index
/// 0, clears the default flag on every later row, sorts the remaining commands by a display key,
/// and rewrites the table. When the current row is not default the method changes nothing, even if
/// some other row is default.
/// </summary>
public virtual void M_only_one_can_be_default ( ) {
  long LVAR_j = 0;
  DynAObjHard LVAR_sort_list = new DynAObjHard(C_Open_by.St_application_assoc.NoneObj_St_application_assoc.hard_link);
  long LVAR_start = 0;
  long LVAR_min = 0;
  string LVAR_min_ind = "";
  long LVAR_iter = 0;
  Ref_obj X_iter = C_Open_by.St_application_assoc.New();
  string LVAR_iter_name = "";
  long LVAR_i = 0;
  try {
    if ( ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Current() ).Obj).f_Default )
    {
      // If user make any item default, only top one will be 
      if ( ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Current() > 0 )
      {
        ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.Swap( (int) ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Current() ,  0) ;
        ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Set_current_line( 0 ) ;
      }
      // Rows 1 through the table's row count minus one lose their default flag. The loop bound
      // comes from the table, so this depends on the table holding one row per command.
      for (	LVAR_j = 1;	LVAR_j < ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Count();	LVAR_j++ )
      {
        ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) LVAR_j ).Obj.write).f_Default = false;
      }
      // An entry with one command or none needs no sorting.
      if ( ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.Count <= 1 )
      {
        return;
      }
      // Empties the sort list over the widest possible range before it is filled.
      LVAR_sort_list.Delete_range_struc( 0 , 2147483647) ;
      // Sorting starts after index 0 when command 0 is default, which is the case after the steps
      // above, so the default stays on top.
      if ( ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) ( 0 ) ).Obj).f_Default )
      {
        LVAR_start = 1;
      }
      else
      {
        LVAR_start = 0;
      }
      // We will do sort for rest
      for (	LVAR_j = LVAR_start;	LVAR_j < ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.Count;	LVAR_j++ )
      {
        // This is a selection sort. For each position j it scans from j onward for the smallest
        // key, records a clone of that command in LVAR_sort_list, and swaps it into position j.
        LVAR_min = -1;
        LVAR_min_ind = "";
        for (	LVAR_iter = LVAR_j;	LVAR_iter < ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.Count;	LVAR_iter++ )
        {
          AL4_object.Object_assign_hard( ref X_iter, ((Structure_any)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) ( LVAR_iter ) ).Obj).Clone().Obj );
          X_iter.Ref_dec_hard() ;
          LVAR_iter_name = ((C_Open_by.St_application_assoc)X_iter.Obj).f_Name;
          // The key is f_Name, or, when f_Name is empty, the application's file name with a
          // trailing ".exe" removed, followed by f_Param and f_App separated by spaces. For
          // example, an empty name with app D:\Bin\zip.exe and param "-x" gives "zip -x
          // D:\Bin\zip.exe".
          if ( "".Equals( LVAR_iter_name ) )
          {
            LVAR_iter_name = C_String_functions.M_Remove_ending( C_File_path.M_Extract_file_name( ((C_Open_by.St_application_assoc)X_iter.Obj).f_App ) ,  ".exe") ;
          }
          LVAR_iter_name = string.Concat(   LVAR_iter_name,   " ",   ((C_Open_by.St_application_assoc)X_iter.Obj).f_Param,   " ",   ((C_Open_by.St_application_assoc)X_iter.Obj).f_App );
          // LVAR_min < 0 accepts the first row scanned. The strict CompareTo less-than keeps the
          // earliest row among equal keys, and CompareTo is culture-sensitive.
          if ( LVAR_min < 0 || LVAR_iter_name.CompareTo( LVAR_min_ind ) < 0 )
          {
            LVAR_min = LVAR_iter;
            LVAR_min_ind = LVAR_iter_name;
          }
        }
        LVAR_sort_list.Add( ((Structure_any)((Structure_any)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) ( LVAR_min ) ).Obj).Clone().Obj).Clone() ) ;
        ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj.write).f_Command.Swap( (int) LVAR_j , (int) LVAR_min ) ;
      }
      // Writes the sorted clones back starting at LVAR_start, over the positions the swaps have
      // already ordered.
      for (	LVAR_i = 0;	LVAR_i < LVAR_sort_list.Count;	LVAR_i++ )
      {
        ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj.write).f_Command.set_obj( (int) ( LVAR_start + LVAR_i ) , ((Structure_any)((Structure_any)LVAR_sort_list.get_obj( (int) LVAR_i ).Obj).Clone().Obj).Clone() );
      }
      ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Clear() ;
      // Rebuilds the table from the sorted commands as file name, CRLF, full path, then selects
      // row 0, which holds the default.
      for (	LVAR_i = 0;	LVAR_i < ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.Count;	LVAR_i++ )
      {
        ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Write( C_File_path.M_Extract_file_name( ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) LVAR_i ).Obj).f_App ) + ( '\r' ) + '\n' + (  ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) LVAR_i ).Obj).f_App ) ) ;
      }
      ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Select( 0 ,  true) ;
    }
  }
  catch (OutOfMemoryException Ecatch_ex7) { AL4_system.Any_exception( Ecatch_ex7 );
    if ( AL4_system.Recursion_counter > 1 )
      throw;
    return; }
  finally { LVAR_sort_list.Clear();
    X_iter.Discard_struct();  }
}
/// <summary>
/// OK is disabled when the table is empty or has no selection. DELETE is disabled in the same cases
/// and also while the table lists known applications, that is, while F_from_assoc is false. Any
/// other alias returns false, and the base class is not consulted.
/// </summary>
public override bool M_disabled ( ) {
  if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
    throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
  bool Result = false;
  
  try {
    switch ( THIS.Do.M_sender_alias() )
    {
      case  "OK" :
      {
        return ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Count() == 0 || ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).F_Selection.Count == 0;
      }
      case  "DELETE" :
      {
        return ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Count() == 0 || ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).F_Selection.Count == 0 || !((C_Open_by)THIS.hard_link.Obj).F_from_assoc;
      }
    }
  }
  catch (TooDeepRecursionException Ecatch_ex8) { AL4_system.Any_exception( Ecatch_ex8 );
    if ( AL4_system.Recursion_counter > 1 )
      throw;
    return false; }
  finally { AL4_system.Recursion_counter--; }
  return Result;
}
/// <summary>
/// Hides COL_OPTIONS while the table lists known applications or has no selection, so the editors
/// appear only while a command row is selected. Every other column reports not hidden.
/// </summary>
public override bool M_column_hidden ( string X_Alias ) {
  if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
    throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
  bool Result = false;
  
  try {
    if ( "COL_OPTIONS".Equals( X_Alias ) )
    Result = !((C_Open_by)THIS.hard_link.Obj).F_from_assoc || ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).F_Selection.Count == 0;
    return Result;
  }
  catch (TooDeepRecursionException Ecatch_ex9) { AL4_system.Any_exception( Ecatch_ex9 );
    if ( AL4_system.Recursion_counter > 1 )
      throw;
    return false; }
  finally { AL4_system.Recursion_counter--; }
}
/// <summary>
/// Copies every editor's value into the command at the first selected row, then applies the default
/// ordering again.
/// </summary>
public override void M_value_change ( ) {
  if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
    throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
  try {
    // F_loading is true while M_app_selected fills the editors, so value changes raised during
    // that fill return here without writing anything back.
    if ( ((C_Open_by)THIS.hard_link.Obj).F_loading )
      return;
    ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).F_Selection.get_int( 0 ) ).Obj.write).f_Name = ((C_Edit)((C_Open_by)THIS.hard_link.Obj).F_Edit_name.Obj).Do.M_Text() ;
    ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).F_Selection.get_int( 0 ) ).Obj.write).f_Param = ((C_Edit)((C_Open_by)THIS.hard_link.Obj).F_Edit_param.Obj).Do.M_Text() ;
    ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).F_Selection.get_int( 0 ) ).Obj.write).f_Default = ((C_Checkbox)((C_Open_by)THIS.hard_link.Obj).F_Default.Obj).Do.M_Checked() ;
    ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).F_Selection.get_int( 0 ) ).Obj.write).f_Do_not_wait = ((C_Checkbox)((C_Open_by)THIS.hard_link.Obj).F_Dont_wait.Obj).Do.M_Checked() ;
    // The min and max file counts are parsed with AL4_system.Int and stored only for multi-file
    // entries, whose editors are the ones M_hidden_control does not hide.
    if ( ((C_Open_by)THIS.hard_link.Obj).F_Multiselect )
    {
      ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).F_Selection.get_int( 0 ) ).Obj.write).f_Min_files = AL4_system.Int( ((C_Edit)((C_Open_by)THIS.hard_link.Obj).F_Edit_minimum.Obj).Do.M_Text() );
      ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).F_Selection.get_int( 0 ) ).Obj.write).f_Max_files = AL4_system.Int( ((C_Edit)((C_Open_by)THIS.hard_link.Obj).F_Edit_max_files.Obj).Do.M_Text() );
    }
    ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).F_Selection.get_int( 0 ) ).Obj.write).f_Run_on_finish = ((C_Edit)((C_Open_by)THIS.hard_link.Obj).F_Edit_run_on_fin.Obj).Do.M_Text() ;
    // If Default was ticked, this moves the edited command to row 0 and re-sorts the others.
    THIS.Do.M_only_one_can_be_default() ;
    ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Invalidate_all() ;
  }
  catch (TooDeepRecursionException Ecatch_ex10) { AL4_system.Any_exception( Ecatch_ex10 );
    if ( AL4_system.Recursion_counter > 1 )
      throw;
    return; }
  finally { AL4_system.Recursion_counter--; }
}
/// <summary>
/// Handles a mouse press on the table. In known-applications mode it turns the clicked path into a
/// new association; in command mode it makes the clicked row the only selection.
/// </summary>
public override void M_mouse_down ( ) {
  if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
    throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
  Ref_obj X_local = C_Geometry.St_point.New();
  Ref_obj X_mouse = C_Geometry.St_point.New();
  Ref_obj X_own_rect = C_Geometry.St_rect.New();
  Ref_obj X_many_rect = C_Geometry.St_rect.New();
  Ref_obj X_left_part = C_Geometry.St_rect.New();
  Ref_obj X_point = C_Geometry.St_point.New();
  long LVAR_line = 0;
  Ref_obj X_ext_app = C_Open_by.St_application_assoc.New();
  Ref_obj X_extension = C_Open_by.St_extension_app.New();
  try {
    // Reads the mouse position, and the table bounds three times over.
    AL4_object.Object_assign_hard( ref X_mouse, THIS.Do.M_mouse().Obj );
    X_mouse.Ref_dec_hard() ;
    AL4_object.Object_assign_hard( ref X_own_rect, ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Bounds().Obj );
    X_own_rect.Ref_dec_hard() ;
    AL4_object.Object_assign_hard( ref X_many_rect, ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Bounds().Obj );
    X_many_rect.Ref_dec_hard() ;
    // Shifts the mouse point by the bounds' left and top so that f_Y is relative to the table's
    // top edge; for example, a click at y 130 on a table whose top is 100 gives 30.
    AL4_object.Object_assign_hard( ref X_local, C_Geometry.M_Offset_pt( X_mouse , -C_Geometry.M_Left( X_own_rect ) , -C_Geometry.M_Top( X_many_rect ) ).Obj );
    X_local.Ref_dec_hard() ;
    AL4_object.Object_assign_hard( ref X_left_part, ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Bounds().Obj );
    X_left_part.Ref_dec_hard() ;
    AL4_object.Object_assign_hard( ref X_point, THIS.Do.M_mouse().Obj );
    X_point.Ref_dec_hard() ;
    // Ignores clicks outside the table. M_Contains tests the unshifted mouse point against the
    // table bounds.
    if ( !C_Geometry.M_Contains( X_left_part ,  X_point) )
    {
      return;
    }
    LVAR_line = ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Line_at( ((C_Geometry.St_point)X_local.Obj).f_Y ) ;
    // M_Line_at maps the local y to a row, and results below 0 or at or past the row count are
    // ignored.
    if ( LVAR_line < ( 0 ) || LVAR_line >= ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Count() )
    {
      return;
    }
    // In known-applications mode, the click appends a new entry for F_Ext with one command whose
    // f_App is the clicked row's hidden path column (index 1). Only f_Ext and that command are
    // filled in. The method then switches to command mode, points F_current_ext at the new last
    // entry, and shows that single row selected.
    if ( !((C_Open_by)THIS.hard_link.Obj).F_from_assoc )
    {
      AL4_object.Object_assign_hard( ref X_extension, C_Open_by.St_extension_app.New().Obj );
      ((C_Open_by.St_extension_app)X_extension.Obj.write).f_Ext = ((C_Open_by)THIS.hard_link.Obj).F_Ext;
      AL4_object.Object_assign_hard( ref X_ext_app, C_Open_by.St_application_assoc.New().Obj );
      ((C_Open_by.St_application_assoc)X_ext_app.Obj.write).f_App = ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_( LVAR_line , 1 );
      ((C_Open_by.St_extension_app)X_extension.Obj.write).f_Command.Add( ((Structure_any)X_ext_app.Obj).Clone() ) ;
      ((C_Open_by)THIS.hard_link.Obj.write).F_All_assoc.Add( ((Structure_any)X_extension.Obj).Clone() ) ;
      ((C_Open_by)THIS.hard_link.Obj.write).F_from_assoc = true;
      ((C_Open_by)THIS.hard_link.Obj.write).F_current_ext = ((C_Open_by)THIS.hard_link.Obj).F_All_assoc.Count - 1;
      ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Clear() ;
      ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Write( C_File_path.M_Extract_file_name( ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( ((C_Open_by)THIS.hard_link.Obj).F_All_assoc.Count - 1 ).Obj).f_Command.get_obj( 0 ).Obj).f_App ) + ( '\r' ) + '\n' + (  ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( ((C_Open_by)THIS.hard_link.Obj).F_All_assoc.Count - 1 ).Obj).f_Command.get_obj( 0 ).Obj).f_App ) ) ;
      ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Set_top_line( 0 ) ;
      ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Select( 0 ,  true ) ;
      ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Invalidate_all() ;
      THIS.Do.M_Any_change() ;
    }
    else
    {
      // In command mode, M_Select(-1, false) clears the selection before the clicked row is
      // selected. M_Any_change runs again after the final repaint in either case.
      if ( ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).F_Lines_count > 0 )
      {
        ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Select( -1 , false) ;
        ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Select( LVAR_line ,  true) ;
        ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Invalidate_all() ;
        THIS.Do.M_Any_change() ;
      }
      ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Invalidate_all() ;
      THIS.Do.M_Any_change() ;
      return;
    }
  }
  catch (OutOfMemoryException Ecatch_ex11) { AL4_system.Any_exception( Ecatch_ex11 );
    if ( AL4_system.Recursion_counter > 1 )
      throw;
    return; }
  catch (TooDeepRecursionException Ecatch_ex12) { AL4_system.Any_exception( Ecatch_ex12 );
    if ( AL4_system.Recursion_counter > 1 )
      throw;
    return; }
  finally { AL4_system.Recursion_counter--;
    X_local.Discard_struct();
    X_mouse.Discard_struct();
    X_own_rect.Discard_struct();
    X_many_rect.Discard_struct();
    X_left_part.Discard_struct();
    X_point.Discard_struct();
    X_ext_app.Discard_struct();
    X_extension.Discard_struct();  }
}
/// <summary>
/// Reports the min/max editors and their labels as hidden for single-file entries. Because the
/// alias is upper-cased, the labels "min_files" and "max_files" match the same cases as the edits
/// MIN_FILES and MAX_FILES. Other controls get false.
/// </summary>
public override bool M_hidden_control ( ) {
  if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
    throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
  bool Result = false;
  
  try {
    switch ( C_String_functions.M_Upper( THIS.Do.M_sender_alias() ) )
    {
      case  "MIN_FILES" :
      case  "MAX_FILES" :
      {
        return !((C_Open_by)THIS.hard_link.Obj).F_Multiselect;
      }
    }
  }
  catch (TooDeepRecursionException Ecatch_ex13) { AL4_system.Any_exception( Ecatch_ex13 );
    if ( AL4_system.Recursion_counter > 1 )
      throw;
    return false; }
  finally { AL4_system.Recursion_counter--; }
  return Result;
}
/// <summary>
/// Sets the table mode when the dialog is shown. With commands in the current entry, F_from_assoc
/// becomes true and each command is written as file name, CRLF, full path. Otherwise F_from_assoc
/// becomes false and each F_All_app path is written in the same form.
/// </summary>
public override void M_shown ( ) {
  if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
    throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
  long LVAR_i = 0;
  string LVAR_s = "";
  try {
    // The base handler runs before any rows are written.
    base.M_shown() ;
    if ( ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.Count > 0 )
    {
      ((C_Open_by)THIS.hard_link.Obj.write).F_from_assoc = true;
      for (	LVAR_i = 0;	LVAR_i < ((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.Count;	LVAR_i++ )
      {
        ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Write( C_File_path.M_Extract_file_name( ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) LVAR_i ).Obj).f_App ) + ( '\r' ) + '\n' + (  ((C_Open_by.St_application_assoc)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) LVAR_i ).Obj).f_App ) ) ;
      }
    }
    else
    {
      ((C_Open_by)THIS.hard_link.Obj.write).F_from_assoc = false;
      for (	LVAR_i = 0;	LVAR_i < ((C_Open_by)THIS.hard_link.Obj).F_All_app.Count;	LVAR_i++ )
      {
        LVAR_s = ((C_Open_by)THIS.hard_link.Obj).F_All_app.get_str( (int) LVAR_i );
        ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Write( C_File_path.M_Extract_file_name( LVAR_s ) + ( '\r' ) + '\n' + (  LVAR_s ) ) ;
      }
    }
  }
  catch (OutOfMemoryException Ecatch_ex14) { AL4_system.Any_exception( Ecatch_ex14 );
    if ( AL4_system.Recursion_counter > 1 )
      throw;
    return; }
  catch (TooDeepRecursionException Ecatch_ex15) { AL4_system.Any_exception( Ecatch_ex15 );
    if ( AL4_system.Recursion_counter > 1 )
      throw;
    return; }
  finally { AL4_system.Recursion_counter--; }
}
/// <summary>
/// A double click inside the table acts like the OK button; outside the table the base handler
/// runs.
/// </summary>
public override void M_mouse_double_click ( ) {
  if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
    throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
  Ref_obj X_many_rect = C_Geometry.St_rect.New();
  Ref_obj X_point = C_Geometry.St_point.New();
  try {
    AL4_object.Object_assign_hard( ref X_many_rect, ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Bounds().Obj );
    X_many_rect.Ref_dec_hard() ;
    AL4_object.Object_assign_hard( ref X_point, THIS.Do.M_mouse().Obj );
    X_point.Ref_dec_hard() ;
    if ( !C_Geometry.M_Contains( X_many_rect ,  X_point) )
    {
      base.M_mouse_double_click() ;
      return;
    }
    // In known-applications mode, or while OK is not enabled, the double click does nothing.
    if ( !((C_Open_by)THIS.hard_link.Obj).F_from_assoc || !((C_Button)((C_Open_by)THIS.hard_link.Obj).F_Button_ok.Obj).Do.M_Enabled() )
    {
      return;
    }
    ((C_Button)((C_Open_by)THIS.hard_link.Obj).F_Button_ok.Obj).Do.M_Click() ;
  }
  catch (TooDeepRecursionException Ecatch_ex16) { AL4_system.Any_exception( Ecatch_ex16 );
    if ( AL4_system.Recursion_counter > 1 )
      throw;
    return; }
  finally { AL4_system.Recursion_counter--;
    X_many_rect.Discard_struct();
    X_point.Discard_struct();  }
}
/// <summary>
/// Only selection changes from the VIEW table reach M_app_selected, and only when it has a current
/// row, that is, M_Current is not below 0.
/// </summary>
public override void M_selection_change ( ) {
  if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
    throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
  try {
    switch ( THIS.Do.M_sender_alias() )
    {
      case  "VIEW" :
      {
        if ( ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Current() < ( 0 ) )
        {
          return;
        }
        THIS.Do.M_app_selected() ;
        break;
      }
    }
  }
  catch (TooDeepRecursionException Ecatch_ex17) { AL4_system.Any_exception( Ecatch_ex17 );
    if ( AL4_system.Recursion_counter > 1 )
      throw;
    return; }
  finally { AL4_system.Recursion_counter--; }
}
/// <summary>
/// Loads the command at the table's current row into the name, parameter, run-on-finish and min/max
/// edits and the two checkboxes.
/// </summary>
public virtual void M_app_selected ( ) {
  long LVAR_current = 0;
  Ref_obj X_ext = C_Open_by.St_application_assoc.New();
  try {
    LVAR_current = ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_Current();
    ((C_Paint_table)((C_Open_by)THIS.hard_link.Obj).F_View.Obj).Do.M_( LVAR_current , 1 );
    AL4_object.Object_assign_hard( ref X_ext, C_Open_by.St_application_assoc.New().Obj );
    // Reads a clone of the command, so the editors are filled from a snapshot; this clone replaces
    // the new record assigned on the line before.
    AL4_object.Object_assign_hard( ref X_ext, ((Structure_any)((C_Open_by.St_extension_app)((C_Open_by)THIS.hard_link.Obj).F_All_assoc.get_obj( (int) ((C_Open_by)THIS.hard_link.Obj).F_current_ext ).Obj).f_Command.get_obj( (int) LVAR_current ).Obj).Clone().Obj );
    X_ext.Ref_dec_hard() ;
    // Saves F_loading, raises it while the editors are set, and restores it in the finally, so
    // M_value_change ignores any value changes raised during the fill and does not overwrite the
    // command partway through.
    bool tmp_39 = ((C_Open_by)THIS.hard_link.Obj).F_loading;
    try {
      ((C_Open_by)THIS.hard_link.Obj.write).F_loading = true;
      ((C_Edit)((C_Open_by)THIS.hard_link.Obj).F_Edit_name.Obj).Do.M_Set_text( ((C_Open_by.St_application_assoc)X_ext.Obj).f_Name ) ;
      ((C_Edit)((C_Open_by)THIS.hard_link.Obj).F_Edit_param.Obj).Do.M_Set_text( ((C_Open_by.St_application_assoc)X_ext.Obj).f_Param ) ;
      ((C_Edit)((C_Open_by)THIS.hard_link.Obj).F_Edit_run_on_fin.Obj).Do.M_Set_text( ((C_Open_by.St_application_assoc)X_ext.Obj).f_Run_on_finish ) ;
      ((C_Edit)((C_Open_by)THIS.hard_link.Obj).F_Edit_max_files.Obj).Do.M_Set_text( AL4_system.Str(( ((C_Open_by.St_application_assoc)X_ext.Obj).f_Max_files ) ) ) ;
      ((C_Edit)((C_Open_by)THIS.hard_link.Obj).F_Edit_minimum.Obj).Do.M_Set_text( AL4_system.Str(( ((C_Open_by.St_application_assoc)X_ext.Obj).f_Min_files ) ) ) ;
      ((C_Checkbox)((C_Open_by)THIS.hard_link.Obj).F_Default.Obj).Do.M_Set_check( ((C_Open_by.St_application_assoc)X_ext.Obj).f_Default ) ;
      ((C_Checkbox)((C_Open_by)THIS.hard_link.Obj).F_Dont_wait.Obj).Do.M_Set_check( ((C_Open_by.St_application_assoc)X_ext.Obj).f_Do_not_wait ) ;
    }
    finally { ((C_Open_by)THIS.hard_link.Obj.write).F_loading = tmp_39; }
  }
  finally { X_ext.Discard_struct();
  }
}
/// <summary>
/// Drops the weak link to the main form and replaces every control field set in CONSTRUCT with its
/// placeholder object, releasing the references taken there. It then empties both lists and calls
/// base.DESTRUCT last. The empty try makes all of these steps run as a finally.
/// </summary>
public override void DESTRUCT ( ) {
  try {
  }
  finally { AL4_object.Object_assign_weak( ref THIS.F_Main_ , C_Color_commander.NoneObj_C_Color_commander );
    AL4_object.Object_assign_hard( ref THIS.F_Button_ok, C_Button.NoneObj_C_Button );
    AL4_object.Object_assign_hard( ref THIS.F_Sel, C_Button.NoneObj_C_Button );
    AL4_object.Object_assign_hard( ref THIS.F_View, C_Paint_table.NoneObj_C_Paint_table );
    AL4_object.Object_assign_hard( ref THIS.F_Default, C_Checkbox.NoneObj_C_Checkbox );
    AL4_object.Object_assign_hard( ref THIS.F_Paintbox_1, C_Paintbox.NoneObj_C_Paintbox );
    AL4_object.Object_assign_hard( ref THIS.F_Label_name, C_Label.NoneObj_C_Label );
    AL4_object.Object_assign_hard( ref THIS.F_Edit_param, C_Edit.NoneObj_C_Edit );
    AL4_object.Object_assign_hard( ref THIS.F_Edit_name, C_Edit.NoneObj_C_Edit );
    AL4_object.Object_assign_hard( ref THIS.F_Edit_max_files, C_Edit.NoneObj_C_Edit );
    AL4_object.Object_assign_hard( ref THIS.F_Edit_minimum, C_Edit.NoneObj_C_Edit );
    AL4_object.Object_assign_hard( ref THIS.F_Label_1, C_Label.NoneObj_C_Label );
    AL4_object.Object_assign_hard( ref THIS.F_Label_2, C_Label.NoneObj_C_Label );
    AL4_object.Object_assign_hard( ref THIS.F_Label_3, C_Label.NoneObj_C_Label );
    AL4_object.Object_assign_hard( ref THIS.F_Label_4, C_Label.NoneObj_C_Label );
    AL4_object.Object_assign_hard( ref THIS.F_Label_5, C_Label.NoneObj_C_Label );
    AL4_object.Object_assign_hard( ref THIS.F_Label_6, C_Label.NoneObj_C_Label );
    AL4_object.Object_assign_hard( ref THIS.F_Label_7, C_Label.NoneObj_C_Label );
    AL4_object.Object_assign_hard( ref THIS.F_Label_8, C_Label.NoneObj_C_Label );
    AL4_object.Object_assign_hard( ref THIS.F_Label_9, C_Label.NoneObj_C_Label );
    AL4_object.Object_assign_hard( ref THIS.F_Button_save, C_Button.NoneObj_C_Button );
    AL4_object.Object_assign_hard( ref THIS.F_Label_10, C_Label.NoneObj_C_Label );
    AL4_object.Object_assign_hard( ref THIS.F_Button_open, C_Button.NoneObj_C_Button );
    AL4_object.Object_assign_hard( ref THIS.F_Label_11, C_Label.NoneObj_C_Label );
    AL4_object.Object_assign_hard( ref THIS.F_Edit_run_on_fin, C_Edit.NoneObj_C_Edit );
    AL4_object.Object_assign_hard( ref THIS.F_Paintbox_2, C_Paintbox.NoneObj_C_Paintbox );
    AL4_object.Object_assign_hard( ref THIS.F_Button_cancel, C_Button.NoneObj_C_Button );
    AL4_object.Object_assign_hard( ref THIS.F_Dont_wait, C_Checkbox.NoneObj_C_Checkbox );
    AL4_object.Object_assign_hard( ref THIS.F_Delete, C_Button.NoneObj_C_Button );
    AL4_object.Object_assign_hard( ref THIS.F_For_all, C_Button.NoneObj_C_Button );
    // The association and application lists are emptied only after the controls are released and
    // before the base teardown.
    THIS.F_All_assoc.Clear() ;
    THIS.F_All_app.Clear() ;
    base.DESTRUCT() ;
  }
}
} // class Methods_C_Open_by

} // namespace EvviTor
