/*
 * Drives a dialog that collects up to three target directories for the operation named in
 * F_Operation, optionally saves them under a name in a per-operation config section, and lets the
 * user delete saved entries. CONSTRUCT builds the controls into columns once. M_shown refills the
 * three combos from the main window's directory tabs each time the dialog appears. M_disabled and
 * M_column_hidden answer per control or column alias, and M_click dispatches on the sender alias.
 * Deleting a saved entry takes two calls: M_click shows a numbered popup of the sorted config
 * values, and M_menu_item re-reads and re-sorts the same section, then deletes the entry whose
 * number matches the chosen alias.
 */
using System;
using System.Collections.Generic;
using AL4;


namespace EvviTor
{
/// <summary>
/// Holds only code: the dialog's state is read through THIS.hard_link.Obj, cast to C_Target on each
/// access, and writes go through .write.
/// </summary>
public class Methods_C_Target : Methods_C_Dialog
{
   public C_Target THIS
   {
      get
      {
         // With no bound object the shared none object is returned, so callers never get null from
         // THIS.
         if(This_obj == null) return C_Target.NoneObj_C_Target;
         return (C_Target)This_obj;
      }
   }

   /// <summary>
   /// Binds this method set to the given dialog object; the parameterless constructor leaves
   /// This_obj unset, so THIS gives the none object until one is assigned.
   /// </summary>
   public Methods_C_Target(C_Target obj_this)
   {
      This_obj = obj_this;
   }

   public Methods_C_Target() {}

   /// <summary>
   /// Empty hook run at the start of CONSTRUCT's work, before any control exists.
   /// </summary>
   public virtual void M_before_CONSTRUCT()
   {}

   public override void CONSTRUCT()
   {
      base.CONSTRUCT();
      // The depth check runs before the increment and outside the try, so a refused call neither
      // increments nor reaches the decrementing finally, and the counter stays balanced.
      if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
         throw new TooDeepRecursionException();
      }
      AL4_system.Recursion_counter++;
      // Six size holders exist up front so the outer finally can discard every one of them,
      // whatever step throws; most are reassigned below before use.
      Ref_obj temp_obj_2 = C_Form.St_sizes_col.New();
      Ref_obj temp_obj_3 = C_Form.St_sizes_col.New();
      Ref_obj temp_obj_4 = C_Form.St_sizes_col.New();
      Ref_obj temp_obj_5 = C_Form.St_sizes_col.New();
      Ref_obj temp_obj_6 = C_Form.St_sizes_col.New();
      Ref_obj temp_obj_7 = C_Form.St_sizes_col.New();
      try
      {
         THIS.Do.M_before_CONSTRUCT();
         // The previous F_in_construct is saved and restored in the inner finally, so a nested
         // construction keeps the outer value; the flag is true while the controls below are
         // built.
         bool old_in_construct = ((C_Target)THIS.hard_link.Obj).F_in_construct;
         try
         {
            ((C_Target)THIS.hard_link.Obj.write).F_in_construct = true;
            // The first column gets its own size record with f_Label set to 50, unlike the later
            // columns, which take M_DEFAULT_SIZES.
            AL4_object.Object_assign_hard(ref temp_obj_2,C_Form.St_sizes_col.New().Obj);
            ((C_Form.St_sizes_col)temp_obj_2.Obj.write).f_Label = (double)50.000000f;
            THIS.Do.M_new_column("COL_1A",0,temp_obj_2);
            // Each control made by an M_New_ factory is assigned hard into its field and then
            // released once with Ref_dec_hard; the same pattern repeats for the other factory-made
            // controls below.
            AL4_object.Object_assign_hard(ref ((C_Target)THIS.hard_link.Obj.write).F_Dialog_dir,C_Dialog_dir.M_New_dialog_dir(THIS.hard_link,"DIALOG_DIR").Obj);
            ((C_Target)THIS.hard_link.Obj).F_Dialog_dir.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref ((C_Target)THIS.hard_link.Obj.write).F_Create_permanent,C_Checkbox.M_New_checkbox(THIS.hard_link,"CREATE_PERMANENT",AL4_system.Localize_str[0 + C_Target.First_localize_item_C_Target]).Obj);
            ((C_Target)THIS.hard_link.Obj).F_Create_permanent.Ref_dec_hard();
            // Labels are built by hand: New, a weak F_Form_ back-link to this dialog, alias,
            // CONSTRUCT, then text. The back-link is weak because the dialog already holds the
            // label hard, so no hard cycle forms between them.
            AL4_object.Object_assign_hard(ref ((C_Target)THIS.hard_link.Obj.write).F_Label_name,C_Label.New().Obj);
            AL4_object.Object_assign_weak(ref ((C_Label)((C_Target)THIS.hard_link.Obj).F_Label_name.Obj.write).F_Form_,THIS.hard_link.Obj);
            ((C_Label)((C_Target)THIS.hard_link.Obj).F_Label_name.Obj.write).F_Alias = "LABEL_NAME";
            ((C_Control)((C_Target)THIS.hard_link.Obj).F_Label_name.Obj).Do.CONSTRUCT();
            ((C_Target)THIS.hard_link.Obj).F_grayable.Add(((C_Target)THIS.hard_link.Obj).F_Label_name);
            ((C_Label)((C_Target)THIS.hard_link.Obj).F_Label_name.Obj).Do.M_Set_text(AL4_system.Localize_str[1 + C_Target.First_localize_item_C_Target]);
            // Like LABEL_NAME, EDIT_NAME joins F_grayable; M_disabled turns both off while
            // CREATE_PERMANENT is unchecked.
            AL4_object.Object_assign_hard(ref ((C_Target)THIS.hard_link.Obj.write).F_Edit_name,C_Edit.M_New_edit(THIS.hard_link,"EDIT_NAME").Obj);
            ((C_Target)THIS.hard_link.Obj).F_grayable.Add(((C_Target)THIS.hard_link.Obj).F_Edit_name);
            ((C_Target)THIS.hard_link.Obj).F_Edit_name.Ref_dec_hard();
            // The size holder is released once right away, as with the fields; the Ref_obj itself
            // is still discarded in the outer finally.
            AL4_object.Object_assign_hard(ref temp_obj_3,C_Form.M_DEFAULT_SIZES().Obj);
            temp_obj_3.Ref_dec_hard();
            // Each target column holds a label, a combo and a browse button; the three columns
            // differ only in aliases, localized text indexes and F_can_hide membership.
            THIS.Do.M_new_column("COL_TARGET_1",3,temp_obj_3);
            THIS.Do.M_Set_column_controls_layout(4);
            AL4_object.Object_assign_hard(ref ((C_Target)THIS.hard_link.Obj.write).F_Label_target_1,C_Label.New().Obj);
            AL4_object.Object_assign_weak(ref ((C_Label)((C_Target)THIS.hard_link.Obj).F_Label_target_1.Obj.write).F_Form_,THIS.hard_link.Obj);
            ((C_Label)((C_Target)THIS.hard_link.Obj).F_Label_target_1.Obj.write).F_Alias = "LABEL_TARGET_1";
            ((C_Control)((C_Target)THIS.hard_link.Obj).F_Label_target_1.Obj).Do.CONSTRUCT();
            ((C_Label)((C_Target)THIS.hard_link.Obj).F_Label_target_1.Obj).Do.M_Set_text(AL4_system.Localize_str[2 + C_Target.First_localize_item_C_Target]);
            // Combos start with an empty text; their item list is filled by M_shown each time the
            // dialog appears.
            AL4_object.Object_assign_hard(ref ((C_Target)THIS.hard_link.Obj.write).F_Target_1,C_Combo.M_New_combo(THIS.hard_link,"TARGET_1","").Obj);
            ((C_Target)THIS.hard_link.Obj).F_Target_1.Ref_dec_hard();
            ((C_Combo)((C_Target)THIS.hard_link.Obj).F_Target_1.Obj).Do.M_Set_anchor_bottom(true);
            ((C_Combo)((C_Target)THIS.hard_link.Obj).F_Target_1.Obj).Do.M_Set_width((double)250.000000f);
            AL4_object.Object_assign_hard(ref ((C_Target)THIS.hard_link.Obj.write).F_Browse_1,C_Button.M_New_button(THIS.hard_link,"BROWSE_1",AL4_system.Localize_str[3 + C_Target.First_localize_item_C_Target]).Obj);
            ((C_Target)THIS.hard_link.Obj).F_Browse_1.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref temp_obj_4,C_Form.M_DEFAULT_SIZES().Obj);
            temp_obj_4.Ref_dec_hard();
            THIS.Do.M_new_column("COL_TARGET_2",3,temp_obj_4);
            THIS.Do.M_Set_column_controls_layout(4);
            // Rows 2 and 3 go into F_can_hide; their columns COL_TARGET_2 and COL_TARGET_3 are the
            // ones M_column_hidden reports hidden for MOVE.
            AL4_object.Object_assign_hard(ref ((C_Target)THIS.hard_link.Obj.write).F_Label_target_2,C_Label.New().Obj);
            AL4_object.Object_assign_weak(ref ((C_Label)((C_Target)THIS.hard_link.Obj).F_Label_target_2.Obj.write).F_Form_,THIS.hard_link.Obj);
            ((C_Label)((C_Target)THIS.hard_link.Obj).F_Label_target_2.Obj.write).F_Alias = "LABEL_TARGET_2";
            ((C_Control)((C_Target)THIS.hard_link.Obj).F_Label_target_2.Obj).Do.CONSTRUCT();
            ((C_Target)THIS.hard_link.Obj).F_can_hide.Add(((C_Target)THIS.hard_link.Obj).F_Label_target_2);
            ((C_Label)((C_Target)THIS.hard_link.Obj).F_Label_target_2.Obj).Do.M_Set_text(AL4_system.Localize_str[4 + C_Target.First_localize_item_C_Target]);
            AL4_object.Object_assign_hard(ref ((C_Target)THIS.hard_link.Obj.write).F_Target_2,C_Combo.M_New_combo(THIS.hard_link,"TARGET_2","").Obj);
            ((C_Target)THIS.hard_link.Obj).F_can_hide.Add(((C_Target)THIS.hard_link.Obj).F_Target_2);
            ((C_Target)THIS.hard_link.Obj).F_Target_2.Ref_dec_hard();
            ((C_Combo)((C_Target)THIS.hard_link.Obj).F_Target_2.Obj).Do.M_Set_anchor_bottom(true);
            ((C_Combo)((C_Target)THIS.hard_link.Obj).F_Target_2.Obj).Do.M_Set_width((double)250.000000f);
            AL4_object.Object_assign_hard(ref ((C_Target)THIS.hard_link.Obj.write).F_Browse_2,C_Button.M_New_button(THIS.hard_link,"BROWSE_2",AL4_system.Localize_str[5 + C_Target.First_localize_item_C_Target]).Obj);
            ((C_Target)THIS.hard_link.Obj).F_Browse_2.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref temp_obj_5,C_Form.M_DEFAULT_SIZES().Obj);
            temp_obj_5.Ref_dec_hard();
            THIS.Do.M_new_column("COL_TARGET_3",3,temp_obj_5);
            THIS.Do.M_Set_column_controls_layout(4);
            AL4_object.Object_assign_hard(ref ((C_Target)THIS.hard_link.Obj.write).F_Label_target_3,C_Label.New().Obj);
            AL4_object.Object_assign_weak(ref ((C_Label)((C_Target)THIS.hard_link.Obj).F_Label_target_3.Obj.write).F_Form_,THIS.hard_link.Obj);
            ((C_Label)((C_Target)THIS.hard_link.Obj).F_Label_target_3.Obj.write).F_Alias = "LABEL_TARGET_3";
            ((C_Control)((C_Target)THIS.hard_link.Obj).F_Label_target_3.Obj).Do.CONSTRUCT();
            ((C_Target)THIS.hard_link.Obj).F_can_hide.Add(((C_Target)THIS.hard_link.Obj).F_Label_target_3);
            ((C_Label)((C_Target)THIS.hard_link.Obj).F_Label_target_3.Obj).Do.M_Set_text(AL4_system.Localize_str[6 + C_Target.First_localize_item_C_Target]);
            AL4_object.Object_assign_hard(ref ((C_Target)THIS.hard_link.Obj.write).F_Target_3,C_Combo.M_New_combo(THIS.hard_link,"TARGET_3","").Obj);
            ((C_Target)THIS.hard_link.Obj).F_can_hide.Add(((C_Target)THIS.hard_link.Obj).F_Target_3);
            ((C_Target)THIS.hard_link.Obj).F_Target_3.Ref_dec_hard();
            ((C_Combo)((C_Target)THIS.hard_link.Obj).F_Target_3.Obj).Do.M_Set_anchor_bottom(true);
            ((C_Combo)((C_Target)THIS.hard_link.Obj).F_Target_3.Obj).Do.M_Set_width((double)250.000000f);
            AL4_object.Object_assign_hard(ref ((C_Target)THIS.hard_link.Obj.write).F_Browse_3,C_Button.M_New_button(THIS.hard_link,"BROWSE_3",AL4_system.Localize_str[7 + C_Target.First_localize_item_C_Target]).Obj);
            ((C_Target)THIS.hard_link.Obj).F_Browse_3.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref temp_obj_6,C_Form.M_DEFAULT_SIZES().Obj);
            temp_obj_6.Ref_dec_hard();
            // Bottom column holds OK, Cancel and Delete target, whose clicks M_click dispatches by
            // the aliases OK, CANCEL and DELETE_TARGET.
            THIS.Do.M_new_column("COL_BOTTOM",4,temp_obj_6);
            THIS.Do.M_Set_column_controls_layout(2);
            // OK is the default button and joins F_grayable, so M_disabled can turn it off while
            // no target combo has a selection; its caption and Cancel's are literal, not
            // localized.
            AL4_object.Object_assign_hard(ref ((C_Target)THIS.hard_link.Obj.write).F_Button_OK,C_Button.M_New_button(THIS.hard_link,"OK","OK [ENTER]").Obj);
            ((C_Target)THIS.hard_link.Obj).F_grayable.Add(((C_Target)THIS.hard_link.Obj).F_Button_OK);
            ((C_Target)THIS.hard_link.Obj).F_Button_OK.Ref_dec_hard();
            ((C_Button)((C_Target)THIS.hard_link.Obj).F_Button_OK.Obj).Do.M_Make_default();
            AL4_object.Object_assign_hard(ref ((C_Target)THIS.hard_link.Obj.write).F_Button_cancel,C_Button.M_New_button(THIS.hard_link,"CANCEL","Cancel [ESC]").Obj);
            ((C_Target)THIS.hard_link.Obj).F_Button_cancel.Ref_dec_hard();
            ((C_Button)((C_Target)THIS.hard_link.Obj).F_Button_cancel.Obj).Do.M_Make_cancel();
            AL4_object.Object_assign_hard(ref ((C_Target)THIS.hard_link.Obj.write).F_Button_delete_target,C_Button.M_New_button(THIS.hard_link,"DELETE_TARGET",AL4_system.Localize_str[8 + C_Target.First_localize_item_C_Target]).Obj);
            ((C_Target)THIS.hard_link.Obj).F_Button_delete_target.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref temp_obj_7,C_Form.M_DEFAULT_SIZES().Obj);
            temp_obj_7.Ref_dec_hard();
            THIS.Do.M_new_column("COL_1",4,temp_obj_7);
            AL4_object.Object_assign_hard(ref ((C_Target)THIS.hard_link.Obj.write).F_Start_paused,C_Checkbox.M_New_checkbox(THIS.hard_link,"START_PAUSED",AL4_system.Localize_str[9 + C_Target.First_localize_item_C_Target]).Obj);
            ((C_Target)THIS.hard_link.Obj).F_Start_paused.Ref_dec_hard();
            // Runs while F_in_construct is still true and after every control exists.
            THIS.Do.M_after_CONSTRUCT();
         }
         finally
         {
            ((C_Target)THIS.hard_link.Obj.write).F_in_construct = old_in_construct;
         }
      }
      catch(OutOfMemoryException any_exception_2)
      {
         // Out-of-memory and too-deep recursion are reported through Any_exception. The counter
         // still includes this call because finally runs after catch, so a value above 1 means an
         // enclosing guarded call exists, and the exception is rethrown to unwind it; only the
         // outermost call swallows it and returns.
         AL4_system.Any_exception(any_exception_2);
         if(AL4_system.Recursion_counter > 1) {
            throw;
         }
         return ;
      }
      catch(TooDeepRecursionException any_exception_3)
      {
         AL4_system.Any_exception(any_exception_3);
         if(AL4_system.Recursion_counter > 1) {
            throw;
         }
         return ;
      }
      finally
      {
         // Runs on every exit path, including the returns in the catch blocks: it undoes this
         // call's increment and discards all six size holders.
         AL4_system.Recursion_counter--;
         temp_obj_2.Discard_struct();
         temp_obj_3.Discard_struct();
         temp_obj_4.Discard_struct();
         temp_obj_5.Discard_struct();
         temp_obj_6.Discard_struct();
         temp_obj_7.Discard_struct();
      }
   }

   /// <summary>
   /// Passes this dialog and the long 4294967295 (0xffffffff cast through double and Math.Truncate)
   /// to the main window's M_Set_colors_by_session.
   /// </summary>
   public virtual void M_after_CONSTRUCT()
   {
      ((C_Color_commander)((C_Target)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Set_colors_by_session(THIS.hard_link,(long)Math.Truncate((double)(0xffffffff)));
   }

   /// <summary>
   /// Reports COL_TARGET_2 and COL_TARGET_3 as hidden when F_Operation is MOVE, leaving a single
   /// target row; any other alias or operation gives false.
   /// </summary>
   public override bool M_column_hidden(string X_Alias)
   {
      if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
         throw new TooDeepRecursionException();
      }
      AL4_system.Recursion_counter++;
      bool ret_val = false;
      try
      {
         int switch_var_1 = -1;
         string switch_str_2 = X_Alias;
         // Switches on the first character before comparing whole strings; appending '\0' makes an
         // empty or null alias give '\0', which matches no case and leaves switch_var_1 at -1.
         switch((switch_str_2 + '\0')[0])
         {
         case 'C':
            if(switch_str_2.Equals("COL_TARGET_2")) {
               switch_var_1 = 0;
               break;
            }
            else if(switch_str_2.Equals("COL_TARGET_3")) {
               switch_var_1 = 0;
               break;
            }
            break;
         }
         switch(switch_var_1)
         {
         case 0:
            // Equals is called on the literal, so a null F_Operation gives false instead of
            // throwing.
            ret_val = "MOVE".Equals(((C_Target)THIS.hard_link.Obj).F_Operation);
            break;
         }
      }
      catch(TooDeepRecursionException any_exception_3)
      {
         AL4_system.Any_exception(any_exception_3);
         if(AL4_system.Recursion_counter > 1) {
            throw;
         }
         return false;
      }
      finally
      {
         AL4_system.Recursion_counter--;
      }
      return ret_val;
   }

   /// <summary>
   /// Reports whether the control named by M_sender_alias should be disabled; aliases not listed
   /// give false.
   /// </summary>
   public override bool M_disabled()
   {
      if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
         throw new TooDeepRecursionException();
      }
      AL4_system.Recursion_counter++;
      bool ret_val = false;
      try
      {
         int switch_var_1 = -1;
         string switch_str_2 = THIS.Do.M_sender_alias();
         switch((switch_str_2 + '\0')[0])
         {
         case 'L':
            if(switch_str_2.Equals("LABEL_NAME")) {
               switch_var_1 = 1;
               break;
            }
            break;
         case 'E':
            if(switch_str_2.Equals("EDIT_NAME")) {
               switch_var_1 = 1;
               break;
            }
            break;
         case 'O':
            if(switch_str_2.Equals("OK")) {
               switch_var_1 = 0;
               break;
            }
            break;
         }
         switch(switch_var_1)
         {
         case 0:
            // OK is disabled only while all three combos report M_Current below 0, that is,
            // nothing selected; selecting any single entry, e.g. index 0 in TARGET_2, enables it.
            // Hidden combos are still checked.
            ret_val = ((C_Combo)((C_Target)THIS.hard_link.Obj).F_Target_1.Obj).Do.M_Current() < (long)0 && ((C_Combo)((C_Target)THIS.hard_link.Obj).F_Target_2.Obj).Do.M_Current() < (long)0 && ((C_Combo)((C_Target)THIS.hard_link.Obj).F_Target_3.Obj).Do.M_Current() < (long)0;
            break;
         case 1:
            // The name label and edit are usable only while CREATE_PERMANENT is checked, matching
            // M_click, which reads the name only in that case.
            ret_val = !((C_Checkbox)((C_Target)THIS.hard_link.Obj).F_Create_permanent.Obj).Do.M_Checked();
            break;
         }
      }
      catch(TooDeepRecursionException any_exception_3)
      {
         AL4_system.Any_exception(any_exception_3);
         if(AL4_system.Recursion_counter > 1) {
            throw;
         }
         return false;
      }
      finally
      {
         AL4_system.Recursion_counter--;
      }
      return ret_val;
   }

   /// <summary>
   /// Dispatches on the sender alias: CANCEL and OK finish the dialog through M_ready,
   /// DELETE_TARGET opens a popup of saved targets, and the three BROWSE buttons fill their combo
   /// from a directory picker.
   /// </summary>
   public override void M_click()
   {
      List<ArrayAny> temps = ArrayAny.allocate_list_temps();
      if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
         throw new TooDeepRecursionException();
      }
      AL4_system.Recursion_counter++;
      // w1 and w2 start as none links so the finally can release them even when a branch never
      // assigns them.
      Ref_obj w1 = C_Config.NoneObj_C_Config.hard_link;
      DynAStr all_targets = new DynAStr();
      string target_name = "";
      string new_target = "";
      string popup_txt = "";
      long n = (long)0;
      string str_n = "";
      Ref_obj w2 = C_Combo.NoneObj_C_Combo.hard_link;
      long pos = (long)0;
      try
      {
         int switch_var_1 = -1;
         string switch_str_3 = THIS.Do.M_sender_alias();
         switch((switch_str_3 + '\0')[0])
         {
         case 'C':
            if(switch_str_3.Equals("CANCEL")) {
               switch_var_1 = 0;
               break;
            }
            break;
         case 'O':
            if(switch_str_3.Equals("OK")) {
               switch_var_1 = 1;
               break;
            }
            break;
         case 'D':
            if(switch_str_3.Equals("DELETE_TARGET")) {
               switch_var_1 = 2;
               break;
            }
            break;
         case 'B':
            if(switch_str_3.Equals("BROWSE_1")) {
               switch_var_1 = 3;
               break;
            }
            else if(switch_str_3.Equals("BROWSE_2")) {
               switch_var_1 = 3;
               break;
            }
            else if(switch_str_3.Equals("BROWSE_3")) {
               switch_var_1 = 3;
               break;
            }
            break;
         }
         switch(switch_var_1)
         {
         case 0:
            THIS.Do.M_ready("CANCEL");
            break;
         case 1:
            // Saving happens only when CREATE_PERMANENT is checked; without it the dialog still
            // finishes with OK.
            if(((C_Checkbox)((C_Target)THIS.hard_link.Obj).F_Create_permanent.Obj).Do.M_Checked()) {
               // A name containing a backslash is refused with a message, and the method returns
               // without M_ready, so the dialog stays open; the finally still runs.
               if(("\\".Length > (long)0) && ((C_Edit)((C_Target)THIS.hard_link.Obj).F_Edit_name.Obj).Do.M_Text().IndexOf("\\") >= 0) {
                  THIS.Do.M_message(AL4_system.Localize_str[10 + C_Target.First_localize_item_C_Target]);
                  return;
               }
               // The section name is the operation plus _TARGETS, e.g. COPY_TARGETS, so each
               // operation keeps its own list; it is opened for writing here.
               AL4_object.Object_assign_hard(ref w1, C_Config.M_New_write_config(((C_Color_commander)((C_Target)THIS.hard_link.Obj).F_Main_.Obj).Do.M_App(),(byte)0,((C_Target)THIS.hard_link.Obj).F_Operation + "_TARGETS").Obj);
               w1.Ref_dec_hard();
               // Existing value names are loaded so that an automatic name can be chosen against
               // them when the edit is blank.
               all_targets.Delete_range((long)0,(long)Int32.MaxValue);
               ((C_Config)w1.Obj).Do.M_List_values(all_targets);
               // Trimming comes first, so a name of only spaces counts as empty and
               // M_create_name_target supplies one.
               target_name = C_String_functions.M_Trim(((C_Edit)((C_Target)THIS.hard_link.Obj).F_Edit_name.Obj).Do.M_Text());
               if("".Equals(target_name)) {
                  target_name = C_Target.M_create_name_target(all_targets);
               }
               new_target = ((C_Combo)((C_Target)THIS.hard_link.Obj).F_Target_1.Obj).Do.M_Text();
               // The three combo texts are joined with a double quote between each, e.g. D1, D2
               // and D3 give D1"D2"D3; empty combos still add their separators before the trim.
               new_target = new_target + '"' + ((C_Combo)((C_Target)THIS.hard_link.Obj).F_Target_2.Obj).Do.M_Text() + '"' + ((C_Combo)((C_Target)THIS.hard_link.Obj).F_Target_3.Obj).Do.M_Text();
               new_target = C_String_functions.M_Trim(new_target);
               ((C_Config)w1.Obj).Do.M_Set_s(target_name,new_target);
            }
            THIS.Do.M_ready("OK");
            break;
         case 2:
            // Listing needs only read access, unlike OK and M_menu_item, which open the same
            // section for writing.
            AL4_object.Object_assign_hard(ref w1, C_Config.M_New_read_config(((C_Color_commander)((C_Target)THIS.hard_link.Obj).F_Main_.Obj).Do.M_App(),(byte)0,((C_Target)THIS.hard_link.Obj).F_Operation + "_TARGETS").Obj);
            w1.Ref_dec_hard();
            ((C_Config)w1.Obj).Do.M_List_values(all_targets);
            // Sorted so the numbers shown match the indexes M_menu_item gets after loading and
            // sorting the same section.
            C_Sorting.M_Sort_str(FixAStr.new_FixAStr(temps,all_targets,(long)0,(long)(all_targets.Count - 1)));
            popup_txt = "";
            n = (long)0;
            // The bound is Count - 1 + 1, so n runs from 0 to Count - 1; an empty section adds no
            // numbered lines.
            for(long two_step_12 = (long)(all_targets.Count - 1) + 1; n < two_step_12; n++) {
               str_n = AL4_system.Str((double)n);
               // Each line is Str(n), a colon, the value name, a colon and space, then the stored
               // string; M_menu_item compares its alias with Str(n) built the same way.
               str_n = str_n + ":" + all_targets.get_str((int)n) + ": " + ((C_Config)w1.Obj).Do.M_Str(all_targets.get_str((int)n));
               popup_txt = popup_txt + str_n + '\r' + '\n';
            }
            // A separator line and an ALL entry come last; M_menu_item treats the alias ALL as
            // deleting every value in the section.
            popup_txt = popup_txt + "-" + '\r' + '\n' + "ALL:" + AL4_system.Localize_str[11 + C_Target.First_localize_item_C_Target] + " " + THIS.Do.M_localized_operation();
            THIS.Do.M_popup_menu(popup_txt);
            break;
         case 3:
            // Re-reads the sender to learn which browse button was pressed, and puts the matching
            // combo into w2.
            int switch_var_2 = -1;
            string switch_str_4 = THIS.Do.M_sender_alias();
            switch((switch_str_4 + '\0')[0])
            {
            case 'B':
               if(switch_str_4.Equals("BROWSE_1")) {
                  switch_var_2 = 0;
                  break;
               }
               else if(switch_str_4.Equals("BROWSE_2")) {
                  switch_var_2 = 1;
                  break;
               }
               else if(switch_str_4.Equals("BROWSE_3")) {
                  switch_var_2 = 2;
                  break;
               }
               break;
            }
            switch(switch_var_2)
            {
            case 0:
               AL4_object.Object_assign_hard(ref w2, ((C_Target)THIS.hard_link.Obj).F_Target_1.Obj);
               break;
            case 1:
               AL4_object.Object_assign_hard(ref w2, ((C_Target)THIS.hard_link.Obj).F_Target_2.Obj);
               break;
            case 2:
               AL4_object.Object_assign_hard(ref w2, ((C_Target)THIS.hard_link.Obj).F_Target_3.Obj);
               break;
            }
            // The chosen F_Path is applied only if the picker returns true. It is added only when
            // M_Find gives a negative position, so picking one path twice does not duplicate it,
            // and M_Select uses the found or added position.
            if(((C_Dialog_dir)((C_Target)THIS.hard_link.Obj).F_Dialog_dir.Obj).Do.M_Select_dir()) {
               pos = ((C_Combo)w2.Obj).Do.M_Find(((C_Dialog_dir)((C_Target)THIS.hard_link.Obj).F_Dialog_dir.Obj).F_Path);
               if(pos < (long)0) {
                  pos = ((C_Combo)w2.Obj).Do.M_Add_item(((C_Dialog_dir)((C_Target)THIS.hard_link.Obj).F_Dialog_dir.Obj).F_Path);
               }
               ((C_Combo)w2.Obj).Do.M_Select(pos);
            }
            break;
         }
      }
      catch(TooDeepRecursionException any_exception_4)
      {
         AL4_system.Any_exception(any_exception_4);
         if(AL4_system.Recursion_counter > 1) {
            throw;
         }
         return ;
      }
      finally
      {
         // Runs on every exit, including the early return after the backslash message.
         AL4_system.Recursion_counter--;
         w1.Ref_dec_hard();
         all_targets.Clear();
         w2.Ref_dec_hard();
         ArrayAny.release_temp_lists(temps);
      }
   }

   /// <summary>
   /// Any F_Operation other than COPY, including MOVE, gets the second text.
   /// </summary>
   public virtual string M_localized_operation()
   {
      string ret_val = "";
      if("COPY".Equals(((C_Target)THIS.hard_link.Obj).F_Operation)) {
         ret_val = AL4_system.Localize_str[12 + C_Target.First_localize_item_C_Target];
      }
      else {
         ret_val = AL4_system.Localize_str[13 + C_Target.First_localize_item_C_Target];
      }
      return ret_val;
   }

   /// <summary>
   /// Resets the dialog on every showing: caption and first label by operation, the checkbox
   /// unchecked, the name cleared, and all three combos refilled from the main window's directory
   /// tabs.
   /// </summary>
   public override void M_shown()
   {
      List<ArrayAny> temps = ArrayAny.allocate_list_temps();
      if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
         throw new TooDeepRecursionException();
      }
      AL4_system.Recursion_counter++;
      DynAStr all_dirs = new DynAStr();
      long n = (long)0;
      Ref_obj w1 = C_Combo.NoneObj_C_Combo.hard_link;
      try
      {
         // For MOVE, the first target label gets its own text, since only that row is visible.
         if("MOVE".Equals(((C_Target)THIS.hard_link.Obj).F_Operation)) {
            ((C_Label)((C_Target)THIS.hard_link.Obj).F_Label_target_1.Obj).Do.M_Set_text(AL4_system.Localize_str[14 + C_Target.First_localize_item_C_Target]);
            THIS.Do.M_Set_caption(AL4_system.Localize_str[15 + C_Target.First_localize_item_C_Target]);
         }
         else {
            THIS.Do.M_Set_caption(AL4_system.Localize_str[16 + C_Target.First_localize_item_C_Target]);
         }
         ((C_Checkbox)((C_Target)THIS.hard_link.Obj).F_Create_permanent.Obj).Do.M_Set_check(false);
         ((C_Edit)((C_Target)THIS.hard_link.Obj).F_Edit_name.Obj).Do.M_Set_text("");
         all_dirs.Delete_range((long)0,(long)Int32.MaxValue);
         n = (long)0;
         // Walks the main window's tab data and keeps the F_Path of each entry that casts to
         // C_Directory; As_obj gives the none object for any other kind, which Is_none filters
         // out.
         for(long two_step_6 = (long)(((C_Paint_tabs)((C_Color_commander)((C_Target)THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.Count - 1) + 1;
             n < two_step_6; n++) {
            if(!AL4_system.Is_none(AL4_system.As_obj(((C_Paint_tabs)((C_Color_commander)((C_Target)THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.get_obj((int)n),C_Directory.NoneObj_C_Directory.hard_link))) {
               all_dirs.Add(((C_Directory)AL4_system.As_obj(((C_Paint_tabs)((C_Color_commander)((C_Target)THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.get_obj((int)n),C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Path);
            }
         }
         // n from 1 to 3 maps to cases 0 to 2, picking TARGET_1, TARGET_2 and TARGET_3 in turn.
         // Each gets the same list and a selection of -1, so M_disabled keeps OK off until the
         // user picks an entry.
         n = (long)1;
         for(long two_step_9 = 3;       n <= two_step_9; n++) {
            // Temp slots are cleared on each pass so each FixAStr view reuses them.
            ArrayAny.clear_list_temps(temps);
            long switch_var_11 = n;
            if(switch_var_11 >= (long)1 && switch_var_11 <= 3) {
               switch((int)(switch_var_11 - 1))
               {
               case 0:
                  AL4_object.Object_assign_hard(ref w1, ((C_Target)THIS.hard_link.Obj).F_Target_1.Obj);
                  break;
               case 1:
                  AL4_object.Object_assign_hard(ref w1, ((C_Target)THIS.hard_link.Obj).F_Target_2.Obj);
                  break;
               case 2:
                  AL4_object.Object_assign_hard(ref w1, ((C_Target)THIS.hard_link.Obj).F_Target_3.Obj);
                  break;
               }
            }
            ((C_Combo)w1.Obj).Do.M_Set_array(FixAStr.new_FixAStr(temps,all_dirs,(long)0,(long)(all_dirs.Count - 1)));
            ((C_Combo)w1.Obj).Do.M_Select( - (long)1);
         }
         // The base M_shown runs only after the controls are filled.
         base.M_shown();
      }
      catch(OutOfMemoryException any_exception_15)
      {
         AL4_system.Any_exception(any_exception_15);
         if(AL4_system.Recursion_counter > 1) {
            throw;
         }
         return ;
      }
      catch(TooDeepRecursionException any_exception_16)
      {
         AL4_system.Any_exception(any_exception_16);
         if(AL4_system.Recursion_counter > 1) {
            throw;
         }
         return ;
      }
      finally
      {
         AL4_system.Recursion_counter--;
         all_dirs.Clear();
         w1.Ref_dec_hard();
         ArrayAny.release_temp_lists(temps);
      }
   }

   /// <summary>
   /// Handles the choice from the DELETE_TARGET popup. The alias ALL deletes every value in the
   /// section; otherwise the value at the sorted index n with Str(n) equal to the alias is deleted.
   /// An alias that matches nothing deletes nothing.
   /// </summary>
   public override void M_menu_item()
   {
      List<ArrayAny> temps = ArrayAny.allocate_list_temps();
      if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
         throw new TooDeepRecursionException();
      }
      AL4_system.Recursion_counter++;
      Ref_obj w1 = C_Config.NoneObj_C_Config.hard_link;
      DynAStr all_targets = new DynAStr();
      string target_name = "";
      long n = (long)0;
      string str_n = "";
      try
      {
         // Opened for writing because values are deleted; the section name is built as in M_click.
         AL4_object.Object_assign_hard(ref w1, C_Config.M_New_write_config(((C_Color_commander)((C_Target)THIS.hard_link.Obj).F_Main_.Obj).Do.M_App(),(byte)0,((C_Target)THIS.hard_link.Obj).F_Operation + "_TARGETS").Obj);
         w1.Ref_dec_hard();
         all_targets.Delete_range((long)0,(long)Int32.MaxValue);
         ((C_Config)w1.Obj).Do.M_List_values(all_targets);
         if("ALL".Equals(((C_Target)THIS.hard_link.Obj).F_menu_alias)) {
            // n starts at 0 from its declaration. For an empty section the bound is -1 and nothing
            // is deleted, and no sort is needed because every name is removed.
            for(long two_step_4 = all_targets.Count -       (long)1;       n <= two_step_4; n++) {
               target_name = all_targets.get_str((int)n);
               ((C_Config)w1.Obj).Do.M_Delete_value(target_name);
            }
            return;
         }
         // Must sort exactly as M_click did, so that index n names the entry the popup showed as
         // n; a change to the section between the popup and the choice would shift the indexes.
         C_Sorting.M_Sort_str(FixAStr.new_FixAStr(temps,all_targets,(long)0,(long)(all_targets.Count - 1)));
         for(long two_step_5 = (long)(all_targets.Count - 1) + 1; n < two_step_5; n++) {
            str_n = AL4_system.Str((double)n);
            if(((C_Target)THIS.hard_link.Obj).F_menu_alias.Equals(str_n)) {
               ((C_Config)w1.Obj).Do.M_Delete_value(all_targets.get_str((int)n));
               // Stops at the first match; the finally still releases w1 and the temp lists.
               return;
            }
         }
      }
      catch(TooDeepRecursionException any_exception_6)
      {
         AL4_system.Any_exception(any_exception_6);
         if(AL4_system.Recursion_counter > 1) {
            throw;
         }
         return ;
      }
      finally
      {
         AL4_system.Recursion_counter--;
         w1.Ref_dec_hard();
         all_targets.Clear();
         ArrayAny.release_temp_lists(temps);
      }
   }

   /// <summary>
   /// Delegates the dialog X_d to the main window's M_Decorate_ask_message_dialog1, under the same
   /// recursion guard as the other methods.
   /// </summary>
   public override void M_decorate_ask_message_dialog(Ref_obj X_d)
   {
      if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
         throw new TooDeepRecursionException();
      }
      AL4_system.Recursion_counter++;
      try
      {
         ((C_Color_commander)((C_Target)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Decorate_ask_message_dialog1(X_d);
      }
      catch(TooDeepRecursionException any_exception_2)
      {
         AL4_system.Any_exception(any_exception_2);
         if(AL4_system.Recursion_counter > 1) {
            throw;
         }
         return ;
      }
      finally
      {
         AL4_system.Recursion_counter--;
      }
   }

   /// <summary>
   /// Resets every control field to its none object before base.DESTRUCT runs.
   /// </summary>
   public override void DESTRUCT()
   {
      try
      {
      }
      finally
      {
         // F_Main_ is cleared with a weak assignment, matching how the dialog links to the main
         // window, while the control fields are released hard.
         AL4_object.Object_assign_weak(ref THIS.F_Main_,C_Color_commander.NoneObj_C_Color_commander);
         AL4_object.Object_assign_hard(ref THIS.F_Label_target_1,C_Label.NoneObj_C_Label);
         AL4_object.Object_assign_hard(ref THIS.F_Browse_1,C_Button.NoneObj_C_Button);
         AL4_object.Object_assign_hard(ref THIS.F_Label_target_2,C_Label.NoneObj_C_Label);
         AL4_object.Object_assign_hard(ref THIS.F_Browse_2,C_Button.NoneObj_C_Button);
         AL4_object.Object_assign_hard(ref THIS.F_Label_target_3,C_Label.NoneObj_C_Label);
         AL4_object.Object_assign_hard(ref THIS.F_Browse_3,C_Button.NoneObj_C_Button);
         AL4_object.Object_assign_hard(ref THIS.F_Button_OK,C_Button.NoneObj_C_Button);
         AL4_object.Object_assign_hard(ref THIS.F_Button_cancel,C_Button.NoneObj_C_Button);
         AL4_object.Object_assign_hard(ref THIS.F_Create_permanent,C_Checkbox.NoneObj_C_Checkbox);
         AL4_object.Object_assign_hard(ref THIS.F_Label_name,C_Label.NoneObj_C_Label);
         AL4_object.Object_assign_hard(ref THIS.F_Edit_name,C_Edit.NoneObj_C_Edit);
         AL4_object.Object_assign_hard(ref THIS.F_Target_1,C_Combo.NoneObj_C_Combo);
         AL4_object.Object_assign_hard(ref THIS.F_Target_2,C_Combo.NoneObj_C_Combo);
         AL4_object.Object_assign_hard(ref THIS.F_Target_3,C_Combo.NoneObj_C_Combo);
         AL4_object.Object_assign_hard(ref THIS.F_Button_delete_target,C_Button.NoneObj_C_Button);
         AL4_object.Object_assign_hard(ref THIS.F_Dialog_dir,C_Dialog_dir.NoneObj_C_Dialog_dir);
         AL4_object.Object_assign_hard(ref THIS.F_Start_paused,C_Checkbox.NoneObj_C_Checkbox);
         base.DESTRUCT();
      }
   }

}
}
