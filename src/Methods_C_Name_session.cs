/*
 * Builds a small dialog with one column, a name edit field and a default OK button, and releases
 * those controls again on teardown. CONSTRUCT chains to the base constructor, runs the before
 * hook, creates the controls, sets the size and caption from localized strings, then runs the
 * after hook and fits the height. A shared recursion counter limits nesting across constructors.
 * DESTRUCT swaps each control field for its placeholder object before the base teardown.
 */
using AL4;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Runtime.Versioning;
using static AL4.Ref_T;
using static AL4.Int_function;
using static AL4.AL4_system;
using static AL4.AL4_object;

#pragma warning disable CS0164 // This label has not been referenced
#pragma warning disable CS0219 // The variable is assigned but its value is never used
#pragma warning disable CS0162 // Unreachable code detected

#region C_Name_session

namespace EvviTor
{ 
    public class Methods_C_Name_session : Methods_C_Dialog_common
    {
        /// <summary>
        /// Falls back to the placeholder C_Name_session object while no instance is bound, so calls
        /// through THIS still have a target.
        /// </summary>
        public C_Name_session THIS { get { if (This_obj == null) { return C_Name_session.NoneObj_C_Name_session; } else { return (C_Name_session)This_obj; } } }
        public Methods_C_Name_session(C_Name_session obj_this) { This_obj = obj_this; }
        public Methods_C_Name_session() { }
        public virtual void M_before_CONSTRUCT() { }
        public override void CONSTRUCT()
        {
            base.CONSTRUCT();
            // The counter is checked before it is incremented, so a throw here leaves it
            // unchanged, and the exception reaches the calling constructor's catch.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); }
            AL4_system.Recursion_counter++;
            Ref_obj Sizes = C_Form.St_sizes_col.New();
            try
            {
                THIS.Do.M_before_CONSTRUCT();

                // The previous in-construct flag is saved and restored in the finally, so a nested
                // construction cannot clear an outer one's flag.
                bool X_b_in_construct = THIS.F_in_construct;
                try
                {
                    THIS.F_in_construct = true;
                    // Each new object is stored in its slot and then Ref_dec_hard is called on it;
                    // the same pairing is repeated for the edit field and the button.
                    AL4_object.Object_assign_hard(ref Sizes, C_Form.M_DEFAULT_SIZES()); Sizes.Ref_dec_hard();

                    THIS.Do.M_new_column("", 0, Sizes);

                    AL4_object.Object_assign_hard(ref THIS.F_Edit_name, C_Edit.M_New_edit(THIS.hard_link, "EDIT_NAME")); THIS.F_Edit_name.Ref_dec_hard();

                    // The button text uses the first localized string of this class, and the
                    // caption uses the next one.
                    AL4_object.Object_assign_hard(ref THIS.F_Button_ok, C_Button.M_New_button(THIS.hard_link, "OK", AL4_system.Localize_str[C_Name_session.First_localize_item_C_Name_session])); THIS.F_Button_ok.Ref_dec_hard();
                    ((C_Button)THIS.F_Button_ok).Do.M_Make_default();
                    THIS.Do.M_Set_size(100.0, 0.0);
                    THIS.Do.M_Set_caption(AL4_system.Localize_str[C_Name_session.First_localize_item_C_Name_session + 1]);
                    THIS.Do.M_after_CONSTRUCT();
                    // Auto height runs after the after hook, so controls added there are included
                    // in the fitted height.
                    THIS.Do.M_Auto_height();
                }
                finally
                {
                    THIS.F_in_construct = X_b_in_construct;
                }
            }
            catch(TooDeepRecursionException F_2)
            {
                // Only the outermost level reports the error and stops here; nested levels rethrow
                // it to their caller.
                AL4_system.Any_exception(F_2); if (AL4_system.Recursion_counter > 1) throw; return;
            }
            finally { AL4_system.Recursion_counter--; Sizes.Discard_struct(); }
        }
        public virtual void M_after_CONSTRUCT() { }
        public override void DESTRUCT()
        {
            try
            {
            }
            finally
            {
                AL4_object.Object_assign_hard(ref THIS.F_Edit_name, C_Edit.NoneObj_C_Edit);
                AL4_object.Object_assign_hard(ref THIS.F_Button_ok, C_Button.NoneObj_C_Button);
                base.DESTRUCT();
            }
        }

    }

}
#endregion
