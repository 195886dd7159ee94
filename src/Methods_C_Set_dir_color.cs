/*
 * Builds and runs a dialog for picking a special color for a directory. CONSTRUCT lays out a label
 * column (two labels, a read-only path edit, a color combo, a subdirectory checkbox and a color
 * preview paintbox) and a button column (OK, Remove, Cancel). M_Set_web_colors fills F_Web_colors,
 * and M_selection_change looks up that list by the combo's current position to paint the preview.
 * M_click hands each of the three buttons to M_ready with its alias. CONSTRUCT, M_selection_change
 * and M_click share the AL4_system recursion counter as a depth guard, and DESTRUCT releases every
 * control.
 */
using System;
using AL4;

namespace EvviTor
{
    public class Methods_C_Set_dir_color: Methods_C_Dialog_common
    {
        /// <summary>
        /// Falls back to the none object when This_obj is null, so callers never get a null dialog.
        /// </summary>
        public C_Set_dir_color THIS { get { return (This_obj == null) ? C_Set_dir_color.NoneObj_C_Set_dir_color : (C_Set_dir_color)This_obj; } }
        
        public Methods_C_Set_dir_color(C_Set_dir_color obj_this) : base() { This_obj = obj_this; }
        public Methods_C_Set_dir_color()                                  : base() {              }
        
        public virtual void M_before_CONSTRUCT()
        {
        }
        
        public override void CONSTRUCT()
        {
            base.CONSTRUCT();
            // The depth check comes before the try, so a throw here skips the finally and leaves
            // the counter as it was; past the check, the finally always undoes the increment.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw(new TooDeepRecursionException()); } AL4_system.Recursion_counter++;
            // Both locals are given values before the try, so the finally can always call
            // Discard_struct on them, even after an early failure.
            Ref_obj sizes_col = C_Form.St_sizes_col.New();
            Ref_obj str_sizes = C_Form.St_sizes_col.New();
            
            // A TooDeepRecursionException is reported through Any_exception and is rethrown only
            // while the counter is above 1, so the outermost call swallows it and returns.
            try
            {
                THIS.Do.M_before_CONSTRUCT();
                
                // The previous F_in_construct value is saved and restored in the finally, so an
                // outer construction that is still running keeps its flag after this one ends.
                bool save_in_construct = THIS.F_in_construct; try
                {
                    THIS.F_in_construct = true;
                    
                    // Gives the label column a width of 150.
                    AL4_object.Object_assign_hard(ref sizes_col, C_Form.St_sizes_col.New().Obj); ((C_Form.St_sizes_col)sizes_col.Obj.write).f_Label = 150;
                    
                    THIS.Do.M_new_column("", 0, sizes_col);
                        // Labels are built by hand: created, weakly linked back to this form,
                        // aliased, constructed, then given text. The other controls use factories
                        // taking the form link and alias. Localized texts are read at offsets 0 to
                        // 5 from First_localize_item_C_Set_dir_color, in control order.
                        AL4_object.Object_assign_hard(ref THIS.F_Label_1, C_Label.New().Obj); AL4_object.Object_assign_weak(ref ((C_Label)THIS.F_Label_1.Obj.write).F_Form_, THIS.hard_link.Obj); THIS.F_Label_1.Obj.write.F_Alias = "LABEL_1"; THIS.F_Label_1.Obj.Do.CONSTRUCT(); THIS.F_Label_1.Obj.Do.M_Set_text(AL4_system.Localize_str[C_Set_dir_color.First_localize_item_C_Set_dir_color+0]);
                        AL4_object.Object_assign_hard(ref THIS.F_Directory_path, C_Edit.M_New_read_only_edit(THIS.hard_link, "DIRECTORY_PATH").Obj); THIS.F_Directory_path.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref THIS.F_Label_2, C_Label.New().Obj); AL4_object.Object_assign_weak(ref ((C_Label)THIS.F_Label_2.Obj.write).F_Form_, THIS.hard_link.Obj); THIS.F_Label_2.Obj.write.F_Alias = "LABEL_2"; THIS.F_Label_2.Obj.Do.CONSTRUCT(); THIS.F_Label_2.Obj.Do.M_Set_text(AL4_system.Localize_str[C_Set_dir_color.First_localize_item_C_Set_dir_color+1]);
                        AL4_object.Object_assign_hard(ref THIS.F_Select_color, C_Combo.M_New_combo(THIS.hard_link, "SELECT_COLOR", "").Obj); THIS.F_Select_color.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref THIS.F_Same_for_subdir, C_Checkbox.M_New_checkbox(THIS.hard_link, "SAME_FOR_SUBDIR", AL4_system.Localize_str[C_Set_dir_color.First_localize_item_C_Set_dir_color+2]).Obj); THIS.F_Same_for_subdir.Ref_dec_hard();
                        // Anchors the preview paintbox to the bottom edge.
                        AL4_object.Object_assign_hard(ref THIS.F_Paintbox_color, C_Paintbox.M_New_paintbox(THIS.hard_link, "PAINTBOX_COLOR", "").Obj); THIS.F_Paintbox_color.Ref_dec_hard(); THIS.F_Paintbox_color.Obj.Do.M_Set_anchor_bottom(true);

                    AL4_object.Object_assign_hard(ref str_sizes, C_Form.M_DEFAULT_SIZES().Obj); str_sizes.Ref_dec_hard();
                    // The button column uses the default sizes with controls layout 4.
                    THIS.Do.M_new_column("COL_BUTTONS", 4, str_sizes); THIS.Do.M_Set_column_controls_layout(4);                        
                        // OK becomes the default button and Cancel the cancel button.
                        AL4_object.Object_assign_hard(ref THIS.F_Button_ok, C_Button.M_New_button(THIS.hard_link, "OK", AL4_system.Localize_str[C_Set_dir_color.First_localize_item_C_Set_dir_color+3]).Obj); THIS.F_Button_ok.Ref_dec_hard(); THIS.F_Button_ok.Obj.Do.M_Make_default();
                        AL4_object.Object_assign_hard(ref THIS.F_Remove_spec, C_Button.M_New_button(THIS.hard_link, "REMOVE", AL4_system.Localize_str[C_Set_dir_color.First_localize_item_C_Set_dir_color+4]).Obj); THIS.F_Remove_spec.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref THIS.F_Button_close, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4_system.Localize_str[C_Set_dir_color.First_localize_item_C_Set_dir_color+5]).Obj); THIS.F_Button_close.Ref_dec_hard(); THIS.F_Button_close.Obj.Do.M_Make_cancel();
                    // Sets the dialog width to 370.
                    THIS.Do.M_Set_size(370, 0, 0);
                    THIS.Do.M_Set_caption("Select special color for directory");
                    
                    THIS.Do.M_after_CONSTRUCT();
                }
                finally
                {
                    THIS.F_in_construct = save_in_construct; 
                }
            }
            catch (TooDeepRecursionException ee) { AL4_system.Any_exception(ee); if (AL4_system.Recursion_counter > 1) { throw; } return; }
            finally { AL4_system.Recursion_counter--; sizes_col.Discard_struct(); str_sizes.Discard_struct(); }
        }
        
        public virtual void M_after_CONSTRUCT()
        {
        }
        
        /// <summary>
        /// Appends to F_Web_colors without clearing it first, so a second call adds duplicates. The
        /// list's positions must match the combo items, because M_selection_change uses the combo
        /// position as the index. An OutOfMemoryException is reported and rethrown only when the
        /// recursion counter is above 1.
        /// </summary>
        public virtual void M_Set_web_colors(ArrayInt X_List_web_colors)
        {
              long X_Web_color = 0;
              try
              {
                   // The count is read once before the loop. For a three-item input, F_Web_colors
                   // grows by exactly three entries.
                   for (int X_Idx = X_List_web_colors.Count, i = 0; i < X_Idx; i++)
                   {
                        X_Web_color = X_List_web_colors.get_int(i); THIS.F_Web_colors.Add(X_Web_color);
                   }
              }
              
              catch (OutOfMemoryException ee) { AL4_system.Any_exception(ee); if (AL4_system.Recursion_counter > 1) { throw; } return; }
        }
        
        public override void M_selection_change()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw(new TooDeepRecursionException()); } AL4_system.Recursion_counter++;
            
            try
            {
                int x_case = -1;
                // Appending "\0" means an empty alias yields '\0' and falls through instead of
                // causing an index error. The first character picks a branch, and then the full
                // alias is compared.
                string sender = THIS.Do.M_sender_alias(); switch ((sender + "\0")[0])
                {
                case 'S': if (sender == "SELECT_COLOR") { x_case = 0; } break;
                }
                
                switch (x_case)
                {
                case 0: 
                    // The combo's current position, cast to int, selects the color. For example,
                    // position 2 gives the third entry of F_Web_colors. Invalidating afterwards
                    // repaints the preview with the new background.
                    THIS.F_Paintbox_color.Obj.Do.M_Set_background(THIS.F_Web_colors.get_int((int)THIS.F_Select_color.Obj.Do.M_Current())); THIS.F_Paintbox_color.Obj.Do.M_Invalidate_all(); 
                    break;
                }
            }
            catch (TooDeepRecursionException ee) { AL4_system.Any_exception(ee); if (AL4_system.Recursion_counter > 1) { throw; } return; }
            finally { AL4_system.Recursion_counter--; }
        }
        
        public override void M_click()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw(new TooDeepRecursionException()); } AL4_system.Recursion_counter++;
            
            try
            {
                int x_case = -1;
                string sender = THIS.Do.M_sender_alias(); switch ((sender + "\0")[0])
                {
                // All three buttons map to the same case, so the caller tells them apart only by
                // the alias M_ready receives: "OK", "REMOVE" or "CANCEL".
                case 'O': if (sender == "OK"    ) { x_case = 0; } break;
                case 'R': if (sender == "REMOVE") { x_case = 0; } break;
                case 'C': if (sender == "CANCEL") { x_case = 0; } break;
                }

                switch (x_case)
                {
                case 0: THIS.Do.M_ready(THIS.Do.M_sender_alias()); break;
                // Clicks from any other control go to the base dialog handling.
                default: base.M_click(); break;
                }
            }
            catch (TooDeepRecursionException ee) { AL4_system.Any_exception(ee); if (AL4_system.Recursion_counter > 1) { throw; } return; }
            finally { AL4_system.Recursion_counter--; }
        }
        
        public override void DESTRUCT()
        {
            try
            {
            }
            finally
            {
                // The release steps sit in the finally of an empty try. Each control field is
                // reset to its type's none object before the color list is cleared, and
                // base.DESTRUCT runs last.
                AL4_object.Object_assign_hard(ref THIS.F_Label_1, C_Label.NoneObj_C_Label); 
                AL4_object.Object_assign_hard(ref THIS.F_Label_2, C_Label.NoneObj_C_Label); 
                AL4_object.Object_assign_hard(ref THIS.F_Select_color, C_Combo.NoneObj_C_Combo); 
                AL4_object.Object_assign_hard(ref THIS.F_Directory_path, C_Edit.NoneObj_C_Edit); 
                AL4_object.Object_assign_hard(ref THIS.F_Same_for_subdir, C_Checkbox.NoneObj_C_Checkbox); 
                AL4_object.Object_assign_hard(ref THIS.F_Paintbox_color, C_Paintbox.NoneObj_C_Paintbox); 
                AL4_object.Object_assign_hard(ref THIS.F_Button_ok, C_Button.NoneObj_C_Button); 
                AL4_object.Object_assign_hard(ref THIS.F_Remove_spec, C_Button.NoneObj_C_Button); 
                AL4_object.Object_assign_hard(ref THIS.F_Button_close, C_Button.NoneObj_C_Button); 
                THIS.F_Web_colors.Clear();
                
                base.DESTRUCT();
            }
        }
    }
}
