/*
 * Builds and runs a small dialog that edits a list of file extensions for unfinished files: a
 * label, an edit box, a reset button and an OK button. CONSTRUCT creates the controls and lays
 * them out in two columns, M_click dispatches by the alias of the control that was clicked, and
 * DESTRUCT drops the control references. CONSTRUCT and M_click both use the shared
 * AL4_system.Recursion_counter, raising it on entry, failing past Max_recursion_deep and lowering
 * it in a finally block.
 */
using AL4;
namespace EvviTor
{
    public class Methods_C_Extensions_unfinished_files : Methods_C_Dialog_common
    {
        /// <summary>
        /// When no object is bound, this returns the NoneObj placeholder instead of null, so
        /// chained calls such as THIS.Do still have a target.
        /// </summary>
        new public C_Extensions_unfinished_files THIS { get { return (This_obj == null) ? C_Extensions_unfinished_files.NoneObj_C_Extensions_unfinished_files : (C_Extensions_unfinished_files)This_obj; } }
        public Methods_C_Extensions_unfinished_files(C_Extensions_unfinished_files obj_this) { This_obj = obj_this; }
        public Methods_C_Extensions_unfinished_files()
           : base() { }
        public virtual void M_before_CONSTRUCT() { }
        public override void CONSTRUCT()
        {
            base.CONSTRUCT();
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            // Both size references are created before the try blocks so that the outer finally can
            // always discard them, even if construction throws.
            Ref_obj _Sizes = C_Form.St_sizes_col.New();
            Ref_obj _Controls_sizes = C_Form.St_sizes_col.New();
            try
            {
                try
                {
                    THIS.Do.M_before_CONSTRUCT();
                    // The form's previous F_in_construct value is saved here and restored in the
                    // finally below, so a nested or failing construction does not leave the flag
                    // set.
                    bool _old_f_in_construct_4 = THIS.hard_link.Obj.F_in_construct;
                    try
                    {
                        THIS.hard_link.Obj.write.F_in_construct = true;
                        AL4_object.Object_assign_hard(ref _Sizes, C_Form.M_DEFAULT_SIZES().Obj);
                        // After each hard assignment of a freshly created object, Ref_dec_hard is
                        // called on the target. The same pairing recurs for F_Extensions and both
                        // buttons.
                        _Sizes.Ref_dec_hard();
                        THIS.Do.M_new_column("", 0, _Sizes);
                        AL4_object.Object_assign_hard(ref ((C_Extensions_unfinished_files)THIS.hard_link.Obj.write).F_Label_1, C_Label.New().Obj);
                        // The label's link back to the form is weak, unlike the hard links the
                        // form keeps to its controls.
                        AL4_object.Object_assign_weak(ref ((C_Label)THIS.hard_link.Obj.F_Label_1.Obj.write).F_Form_, THIS.hard_link.Obj);
                        THIS.hard_link.Obj.F_Label_1.Obj.write.F_Alias = "LABEL_1";
                        // The alias is set before the label is constructed, and its text is set
                        // only afterwards.
                        THIS.hard_link.Obj.F_Label_1.Obj.Do.CONSTRUCT();
                        THIS.hard_link.Obj.F_Label_1.Obj.Do.M_Set_text("Extansions for unfinished files (ignored, and final extension will be used):");
                        AL4_object.Object_assign_hard(ref ((C_Extensions_unfinished_files)THIS.hard_link.Obj.write).F_Extensions, C_Edit.M_New_edit(THIS.hard_link, "EXTENSIONS").Obj); THIS.hard_link.Obj.F_Extensions.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref _Controls_sizes, C_Form.M_DEFAULT_SIZES().Obj);
                        _Controls_sizes.Ref_dec_hard();
                        // The second column is named COL_1 and holds the edit and the buttons. The
                        // value 4 is passed here and again to the controls layout call.
                        THIS.Do.M_new_column("COL_1", 4, _Controls_sizes);
                        THIS.Do.M_Set_column_controls_layout(4);
                        AL4_object.Object_assign_hard(ref ((C_Extensions_unfinished_files)THIS.hard_link.Obj.write).F_B_Reset, C_Button.M_New_button(THIS.hard_link, "B_RESET", "Reset to default").Obj); THIS.hard_link.Obj.F_B_Reset.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref ((C_Extensions_unfinished_files)THIS.hard_link.Obj.write).F_Button_1, C_Button.M_New_button(THIS.hard_link, "OK", "OK [ENTER]").Obj); THIS.hard_link.Obj.F_Button_1.Ref_dec_hard();
                        // This makes OK the default button, which matches its caption of "OK
                        // [ENTER]".
                        THIS.hard_link.Obj.F_Button_1.Obj.Do.M_Make_default();
                        THIS.Do.M_Set_caption("Setup extensions for unfinished files");
                        // The hook runs last, while F_in_construct is still true.
                        THIS.Do.M_after_CONSTRUCT();
                    }
                    finally
                    {
                        THIS.hard_link.Obj.write.F_in_construct = _old_f_in_construct_4;
                    }
                }
                catch (TooDeepRecursionException e)
                {
                    AL4_system.Any_exception(e);
                    // The error is reported in every case but rethrown only when this call is
                    // nested, so the outermost caller absorbs it. The counter is lowered
                    // afterwards in the finally block.
                    if (AL4_system.Recursion_counter > 1) throw;
                }
            }
            finally
            {
                AL4_system.Recursion_counter--;
                _Sizes.Discard_struct();
                _Controls_sizes.Discard_struct();
            }
        }
        public virtual void M_after_CONSTRUCT() { }
        public override void M_click()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            try
            {
                try
                {
                    int _switch;
                    // The sender alias is first mapped to an index. Any alias other than B_RESET
                    // or OK becomes -1 and falls through to the base handler.
                    switch (THIS.Do.M_sender_alias())
                    {
                        case "B_RESET": _switch = 0; break;
                        case "OK": _switch = 1; break;
                        default: _switch = -1; break;
                    }
                    switch (_switch)
                    {
                        case 0:
                            {
                                // Reset overwrites the whole edit text with the built-in default
                                // list and discards whatever the user typed.
                                THIS.hard_link.Obj.F_Extensions.Obj.Do.M_Set_text(".part .!qb .!bt .bt! .!bc .bc! .!ut .xlx .crdownload");
                            }
                            break;
                        case 1:
                            // OK closes the dialog through M_ready with the result "OK".
                            THIS.Do.M_ready("OK");
                            break;
                        default:
                            base.M_click();
                            break;
                    }
                }
                catch (TooDeepRecursionException exc)
                {
                    AL4_system.Any_exception(exc);
                    if (AL4_system.Recursion_counter > 1) throw;
                }
            }
            finally
            { AL4_system.Recursion_counter--; }
        }
        public override void DESTRUCT()
        {
            try { }
            finally
            {
                // Each control field is replaced with its NoneObj placeholder, releasing the
                // form's hard references before base.DESTRUCT runs.
                AL4_object.Object_assign_hard(ref THIS.F_Label_1, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Extensions, C_Edit.NoneObj_C_Edit);
                AL4_object.Object_assign_hard(ref THIS.F_B_Reset, C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_Button_1, C_Button.NoneObj_C_Button);
                base.DESTRUCT();
            }
        }
    }
}
