/*
 * Builds and runs a form that starts the program held in F_Application, with optional parameters
 * and working directory. CONSTRUCT creates the controls and lays them out in columns. M_shown sets
 * the colors and caption, and prefills the parameters memo with clipboard file names. M_click acts
 * on the sender's alias: Browse fills the directory edit, Cancel hides the form, and Run starts
 * the process and then hides the form. CONSTRUCT, M_shown, M_click and M_closing share
 * AL4_system.Recursion_counter, raising it on entry and lowering it in finally, and DESTRUCT
 * resets every control field.
 */
using AL4;
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace EvviTor {
    public class Methods_C_Run : Methods_C_Form_common
    {

        #region ...class properties...
         /// <summary>
         /// Returns C_Run.NoneObj_C_Run while This_obj is null, so calls through THIS reach a
         /// placeholder object instead of failing on a null cast.
         /// </summary>
         public C_Run THIS { get {
           if(This_obj == null) return C_Run.NoneObj_C_Run; return (C_Run)This_obj; } } 
        #endregion 
       #region ...class
    // Object helper functions
         public Methods_C_Run(C_Run obj_this)
            {
                This_obj = obj_this;
}

         /// <summary>
         /// Leaves This_obj unset, so THIS yields NoneObj_C_Run until a C_Run is assigned.
         /// </summary>
         public Methods_C_Run() {}
         /// <summary>
         /// Hook run at the start of CONSTRUCT, before any control exists; it is empty here and can
         /// be overridden.
         /// </summary>
         public virtual void M_before_CONSTRUCT()  /*virtual_function*/
            {
}

         /// <summary>
         /// Construction order matters: base fields first, then the hook, the controls column by
         /// column, and finally M_after_CONSTRUCT, all while F_in_construct is true.
         /// </summary>
         public override void CONSTRUCT()
            {
                bool prev_in_construct;
                base.CONSTRUCT();
    #region ... Recursion limitation ...
                // The check runs before the try, so this throw leaves the method without raising
                // the counter and is handled by a caller's catch.
                if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
                AL4_system.Recursion_counter++;
                // All three size structs are allocated before the try, so the outer finally can
                // always discard them, even when construction throws.
                Ref_obj St_sizes_col; St_sizes_col = C_Form.St_sizes_col.New();
                Ref_obj col_sizes; col_sizes = C_Form.St_sizes_col.New();
                Ref_obj St_sizes_col_runas; St_sizes_col_runas = C_Form.St_sizes_col.New();
                try
                {
    #endregion
                    THIS.Do.M_before_CONSTRUCT();
                    // Saves the previous flag so a nested construction restores it instead of
                    // forcing it false.
                    prev_in_construct = THIS.hard_link.Obj.F_in_construct;
                    try
                    {
                        THIS.hard_link.Obj.write.F_in_construct = true;
                        // Replaces the pre-allocated struct with a fresh one and sets its label
                        // value to 100 before it is used for the first column.
                        AL4_object.Object_assign_hard(ref /*C_Form.St_sizes_col*/ St_sizes_col, C_Form.St_sizes_col.New().Obj);
                        ((C_Form.St_sizes_col)St_sizes_col.Obj.write).f_Label = 100 /*#Picture_label*/;
                        // The first column has an empty name and size mode 0; the comments mark
                        // these as the picture column and fixed sizing.
                        THIS.Do.M_new_column("" /*#* COL_PICTURE*/, 0 /*#SZ_fixed*/, /*C_Form.St_sizes_col*/ St_sizes_col);
                          // controls in Browse dir path
                          AL4_object.Object_assign_hard(ref THIS.F_Label_2, C_Label.New().Obj);
                             // The label gets a weak back link to the form, while the form holds
                             // the label through a hard link.
                             AL4_object.Object_assign_weak(ref ((C_Label)THIS.F_Label_2.Obj).F_Form_, THIS.hard_link.Obj);
                             ((C_Label)THIS.F_Label_2.Obj.write).F_Alias = "LABEL_2";
                             ((C_Label)THIS.F_Label_2.Obj).Do.CONSTRUCT();  /*all*/ 
                          ((C_Label)THIS.F_Label_2.Obj).Do.M_Set_text(AL4_system.Localize_str[C_Run.First_localize_item_C_Run]);
                          // Each control made by a factory is followed by Ref_dec_hard on its
                          // field; Label_2 and Label_3, built with New and CONSTRUCT directly, get
                          // no such call.
                          AL4_object.Object_assign_hard(ref THIS.F_Paintbox_2, C_Paintbox.M_New_paintbox(((C_Run)THIS.hard_link.Obj).hard_link, "PAINTBOX_2", "").Obj);  // Forms_parent_form
                          THIS.F_Paintbox_2.Ref_dec_hard();
                          ((C_Paintbox)THIS.F_Paintbox_2.Obj).Do.M_Set_height(14 /*#Paintbox_gap*/);
                          // The read-only edit shows the chosen working directory; only the Browse
                          // branch of M_click writes to it.
                          AL4_object.Object_assign_hard(ref THIS.F_Work_dir, C_Edit.M_New_read_only_edit(((C_Run)THIS.hard_link.Obj).hard_link, "WORK_DIR").Obj);  // Forms_parent_form
                          THIS.F_Work_dir.Ref_dec_hard();
                            AL4_object.Object_assign_hard(ref THIS.F_Label_3, C_Label.New().Obj);
                             AL4_object.Object_assign_weak(ref ((C_Label)THIS.F_Label_3.Obj).F_Form_, THIS.hard_link.Obj);
                             ((C_Label)THIS.F_Label_3.Obj.write).F_Alias = "LABEL_3";
                             ((C_Label)THIS.F_Label_3.Obj).Do.CONSTRUCT();  /*all*/ 
                          ((C_Label)THIS.F_Label_3.Obj).Do.M_Set_text("");
                          AL4_object.Object_assign_hard(ref THIS.F_Browse, C_Button.M_New_button(((C_Run)THIS.hard_link.Obj).hard_link, "BROWSE", AL4_system.Localize_str[1 + C_Run.First_localize_item_C_Run]).Obj);  // Forms_parent_form
                          THIS.F_Browse.Ref_dec_hard();
                          AL4_object.Object_assign_hard(ref THIS.F_Dialog_dir, C_Dialog_dir.M_New_dialog_dir(((C_Run)THIS.hard_link.Obj).hard_link, "DIALOG_DIR").Obj);  // Forms_parent_form
                          THIS.F_Dialog_dir.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref THIS.F_Label_1, C_Label.M_New_label(((C_Run)THIS.hard_link.Obj).hard_link, AL4_system.Localize_str[2 + C_Run.First_localize_item_C_Run]).Obj);  // Forms_parent_form
                        THIS.F_Label_1.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref THIS.F_Paintbox_1, C_Paintbox.M_New_paintbox(((C_Run)THIS.hard_link.Obj).hard_link, "PAINTBOX_1", "").Obj);  // Forms_parent_form
                        THIS.F_Paintbox_1.Ref_dec_hard();
                        ((C_Paintbox)THIS.F_Paintbox_1.Obj).Do.M_Set_height(14 /*#Paintbox_gap*/);
                        AL4_object.Object_assign_hard(ref THIS.F_Parameters, C_Memo.M_New_memo(((C_Run)THIS.hard_link.Obj).hard_link, "PARAMETERS", 6L).Obj);  // Forms_parent_form
                        THIS.F_Parameters.Ref_dec_hard();
                        ((C_Memo)THIS.F_Parameters.Obj).Do.M_Set_anchor_bottom(true);
                        // The default sizes are reference-decremented right away, but the outer
                        // finally still discards the struct.
                        AL4_object.Object_assign_hard(ref /*C_Form.M_DEFAULT_SIZES*/ /*Ref_obj*/ col_sizes, /*C_Form.M_DEFAULT_SIZES*/ C_Form.M_DEFAULT_SIZES().Obj);  col_sizes.Ref_dec_hard();
                        // Size mode 4 is marked relative-center for the button column.
                        THIS.Do.M_new_column("COL_BUTTONS", 4 /*#SZ_relative_center*/, /*C_Form.St_sizes_col*/ col_sizes);
                          AL4_object.Object_assign_hard(ref THIS.F_Button_run, C_Button.M_New_button(((C_Run)THIS.hard_link.Obj).hard_link, "RUN", AL4_system.Localize_str[3 + C_Run.First_localize_item_C_Run]).Obj);  // Forms_parent_form
                          THIS.F_Button_run.Ref_dec_hard();
                          ((C_Button)THIS.F_Button_run.Obj).Do.M_Make_default();
                          AL4_object.Object_assign_hard(ref THIS.F_Button_cancel, C_Button.M_New_button(((C_Run)THIS.hard_link.Obj).hard_link, "CANCEL", AL4_system.Localize_str[4 + C_Run.First_localize_item_C_Run]).Obj);  // Forms_parent_form
                          THIS.F_Button_cancel.Ref_dec_hard();
                          ((C_Button)THIS.F_Button_cancel.Obj).Do.M_Make_cancel();
                        AL4_object.Object_assign_hard(ref /*C_Form.M_DEFAULT_SIZES*/ /*Ref_obj*/ St_sizes_col_runas, /*C_Form.M_DEFAULT_SIZES*/ C_Form.M_DEFAULT_SIZES().Obj);  St_sizes_col_runas.Ref_dec_hard();
                        THIS.Do.M_new_column("COL_RUNAS", 4 /*#SZ_relative_center*/, /*C_Form.St_sizes_col*/ St_sizes_col_runas);
                        // Sets a column height of 20, marked as component height, for the run-as
                        // column.
                        THIS.Do.M_Set_column_height(20 /*#Component_height*/);
                          // The checkbox caption is a literal string built with a quote character,
                          // not an entry from Localize_str.
                          AL4_object.Object_assign_hard(ref THIS.F_Run_as, C_Checkbox.M_New_checkbox(((C_Run)THIS.hard_link.Obj).hard_link, "RUN_AS", "Run as another user" + '"' + "_Run_as").Obj);  // Forms_parent_form
                          THIS.F_Run_as.Ref_dec_hard();
                        // Runs while F_in_construct is still true, because the restore happens
                        // only in the finally below.
                        THIS.Do.M_after_CONSTRUCT();
                    }
                    finally
                    {
                        // Restores the saved flag even when a control constructor throws.
                        THIS.hard_link.Obj.write.F_in_construct = prev_in_construct;
                    }
    #region ... Recursion limitation ...
                }
                catch(TooDeepRecursionException exc_block_40)
                {
                    AL4_system.Any_exception(exc_block_40);
                    // The counter has not yet been lowered here, so a value above 1 means an outer
                    // guarded call is active and the exception is rethrown to it; the outermost
                    // call reports it and returns.
                    if(AL4_system.Recursion_counter > 1) throw;
                    return;

                }
                finally
                {
                    // Lowers the counter raised on entry and discards the three size structs on
                    // every exit path.
                    AL4_system.Recursion_counter--;
                    St_sizes_col.Discard_struct();
                    col_sizes.Discard_struct();
                    St_sizes_col_runas.Discard_struct();
                }
    #endregion
}
         public virtual void M_after_CONSTRUCT()  /*virtual_function*/
            {
}

         /// <summary>
         /// Sets up the form each time it is shown, then calls base.M_shown last.
         /// </summary>
         public override void M_shown()
            {
    #region ... Allocating local temporary lists ...
                // The temp list holds the FixAStr views built below and is released in the
                // finally.
                List<ArrayAny> additional_temps = null; additional_temps = ArrayAny.allocate_list_temps();
    #endregion
    #region ... Recursion limitation ...
                if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
                AL4_system.Recursion_counter++;
                DynAStr clipboard_files = new DynAStr();

                try
                {
    #endregion
                    // Text uses the themed label foreground; the background mixes the themed
                    // background with the commander's custom background.
                    THIS.Do.M_Set_colors(((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).Do.M_Themed_fore(4278190080L) /*#Label_fore*/, 
                       C_Canvas.M_Mix(((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).Do.M_Themed_back(4278255360L), ((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj).F_Custom_background));
                    // Caption is localized item +5, a space, and the application's file name, for
                    // example "C:\Tools\app.exe" gives the text followed by " app.exe".
                    THIS.Do.M_Set_caption(AL4_system.Localize_str[5 + C_Run.First_localize_item_C_Run] + " " + C_File_path.M_Extract_file_name(THIS.hard_link.Obj.F_Application) /*#Run */);
                      ((C_Memo)THIS.hard_link.Obj.F_Parameters.Obj).Do.M_Clear();
                      if(C_Clipboard.M_Clipboard_has_files())
                        {
                          // Empties the list first, then fills it with the clipboard files; two
                          // files a and b become the memo text "a\r\nb".
                          clipboard_files.Delete_range(0, AL4_system.MaxLongint) /*#To_head*/;
                          C_Clipboard.M_Files_from_clipboard(clipboard_files);
                          ((C_Memo)THIS.F_Parameters.Obj).Do.M_Set_text(C_String_functions.M_Merge1(FixAStr.new_FixAStr(additional_temps, clipboard_files, 0 /*#First_item*/, clipboard_files.Count - 1), "\r\n"));
                        } 
    #region ... Recursion limitation ...
                    base.M_shown();
                }
                catch(TooDeepRecursionException exc_block_41)
                {
                    AL4_system.Any_exception(exc_block_41);
                    if(AL4_system.Recursion_counter > 1) throw;
                    return;

                }
                finally
                {
                    AL4_system.Recursion_counter--;
                    // Clears the clipboard file list on every exit path.
                    clipboard_files.Clear();
    #endregion
    #region ... Release of local temporary lists ...
                    ArrayAny.release_temp_lists(additional_temps);
    #endregion
                }
    #endregion
}

         public override void M_click()
            {
    #region ... Allocating local temporary lists ...
                List<ArrayAny> additional_temps = null; additional_temps = ArrayAny.allocate_list_temps();
    #endregion
    #region ... Recursion limitation ...
                if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
                AL4_system.Recursion_counter++;
                DynAStr params_lines = new DynAStr();
                string current_dir = "";
                string parameters = "";
                string proc = "";

                try
                {
    #endregion
                  // Maps the sender alias to a case index; any other alias leaves -1, which
                  // matches no case, so the click is ignored.
                  int case_2 = -1; string case_var16 = THIS.Do.M_sender_alias() /*#Sender_alias*/;
                  if(case_var16 == "BROWSE" /*#BROWSE*/)
                    case_2 = 0; else
                  if(case_var16 == "CANCEL" /*#CANCEL*/)
                    case_2 = 1; else
                  if(case_var16 == "RUN" /*#RUN*/)
                    case_2 = 2; switch(case_2)
                    {
                      case 0:
                        // The edit changes only when the dialog returns true; otherwise the
                        // previous directory stays.
                        if(((C_Dialog_dir)THIS.F_Dialog_dir.Obj).Do.M_Select_dir())
                          {
                            ((C_Edit)THIS.F_Work_dir.Obj).Do.M_Set_text(((C_Dialog_dir)THIS.F_Dialog_dir.Obj).F_Path);
                          } 
                        break;


                      case 1:
                        THIS.Do.M_Hide();
                        break;


                      case 2:
                        // Rebuilds the line list from the memo text split on CRLF, one entry per
                        // line.
                        params_lines.Delete_range(0, AL4_system.MaxLongint) /*#To_head*/;
                        C_String_functions.M_Split(params_lines, ((C_Memo)THIS.hard_link.Obj.F_Parameters.Obj).Do.M_Text(), "\r\n");
                        // Saves the current directory so it can be restored after the program
                        // starts.
                        current_dir = C_System_functions.M_Get_working_dir();
                        // Switches only when the edited path exists; an empty or missing path
                        // keeps the current directory.
                        if(C_File_path.M_Directory_exists(((C_Edit)THIS.F_Work_dir.Obj).Do.M_Text()))  /*#Set_dir>*/
                          {
                            C_System_functions.M_Set_working_dir(((C_Edit)THIS.F_Work_dir.Obj).Do.M_Text());
                          } 
                        // Joins the lines with single spaces: the lines "-v" and "file.txt" give
                        // "-v file.txt".
                        parameters = C_String_functions.M_Merge1(FixAStr.new_FixAStr(additional_temps, params_lines, 0 /*#First_item*/, params_lines.Count - 1), " "/*#Char*/);
                        proc = THIS.hard_link.Obj.F_Application;
                      // The extension is lowercased, so ".BAT" also matches; for "C:\x\build.bat"
                      // with "-v", proc becomes cmd.exe and parameters become /c "C:\x\build.bat"
                      // -v.
                      if(AL4_system.ArrayContains(new string[]{ ".cmd",
                        ".bat"}/*#Array_contains*/, C_String_functions.M_Lower(C_File_path.M_Ext(proc))))
                          {
                            parameters = "/c " /*#Char*/ + '"' + proc + '"' + " " /*#Char*/ + parameters;
                            proc = "cmd.exe";
                          }  
                        // The checkbox decides between starting the program as another user and a
                        // normal start, using the same proc and parameters.
                        if(((C_Checkbox)THIS.F_Run_as.Obj).Do.M_Checked())
                            C_System_functions.M_Program_run_as(proc, parameters) /*#Run_as>*/; else
                            C_System_functions.M_Start_program(proc, parameters);
                        // Restores the saved working directory before the form hides.
                        C_System_functions.M_Set_working_dir(current_dir);
                        THIS.Do.M_Hide();
                        break;

                  } 
    #region ... Recursion limitation ...
                }
                catch(TooDeepRecursionException exc_block_42)
                {
                    AL4_system.Any_exception(exc_block_42);
                    if(AL4_system.Recursion_counter > 1) throw;
                    return;

                }
                finally
                {
                    AL4_system.Recursion_counter--;
                    params_lines.Clear();
    #endregion
    #region ... Release of local temporary lists ...
                    ArrayAny.release_temp_lists(additional_temps);
    #endregion
                }
}

         /// <summary>
         /// Hides the form itself and returns 1, marked Do_not_hide; only the outermost recursion
         /// failure returns 0.
         /// </summary>
         public override byte M_closing()
            {
                byte result;
    #region ... Recursion limitation ...
                if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
                AL4_system.Recursion_counter++;
                result = 0 /*OK*/;
                try
                {
    #endregion
                    result = 1 /*Do_not_hide*/;
                    THIS.Do.M_Hide();
                    return result;
    #region ... Recursion limitation ...
                }
                catch(TooDeepRecursionException exc_block_43)
                {
                    AL4_system.Any_exception(exc_block_43);
                    if(AL4_system.Recursion_counter > 1) throw;
                    return 0;

                }
                finally
                {
                    AL4_system.Recursion_counter--;
                }
    #endregion
}



         
         /// <summary>
         /// The try is empty; the finally sets each control field to its None placeholder, drops
         /// the weak F_Main_ link, and calls base.DESTRUCT last.
         /// </summary>
         public override void DESTRUCT()
            {
                #region ...destruct hard links...
                try
                {
                    #endregion
                }
                finally
                {
                  AL4_object.Object_assign_hard(ref THIS.F_Label_1, C_Label.NoneObj_C_Label);
                  AL4_object.Object_assign_hard(ref THIS.F_Parameters, C_Memo.NoneObj_C_Memo);
                  AL4_object.Object_assign_hard(ref THIS.F_Button_cancel, C_Button.NoneObj_C_Button);
                  AL4_object.Object_assign_hard(ref THIS.F_Button_run, C_Button.NoneObj_C_Button);
                  AL4_object.Object_assign_hard(ref THIS.F_Label_2, C_Label.NoneObj_C_Label);
                  AL4_object.Object_assign_hard(ref THIS.F_Work_dir, C_Edit.NoneObj_C_Edit);
                  AL4_object.Object_assign_hard(ref THIS.F_Label_3, C_Label.NoneObj_C_Label);
                  AL4_object.Object_assign_hard(ref THIS.F_Browse, C_Button.NoneObj_C_Button);
                  AL4_object.Object_assign_hard(ref THIS.F_Dialog_dir, C_Dialog_dir.NoneObj_C_Dialog_dir);
                  AL4_object.Object_assign_hard(ref THIS.F_Paintbox_1, C_Paintbox.NoneObj_C_Paintbox);
                  AL4_object.Object_assign_hard(ref THIS.F_Paintbox_2, C_Paintbox.NoneObj_C_Paintbox);
                  AL4_object.Object_assign_hard(ref THIS.F_Run_as, C_Checkbox.NoneObj_C_Checkbox);
                    AL4_object.Object_assign_weak(ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander);//AL4_obj#Forms_parent_form
                    base.DESTRUCT();
}
}
         }

}
