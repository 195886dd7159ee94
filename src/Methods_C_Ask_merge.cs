/*
 * Builds a small form that asks whether to merge, skip or cancel, and records the choice as a
 * string in F_Answer. CONSTRUCT lays out a message column and a button column from localized
 * strings. M_shown scales the fonts and the button row before the form appears. M_click or
 * M_Ready_now writes the answer, and M_click also hides the form. CONSTRUCT, M_shown, M_click,
 * M_key_down and M_closing share the AL4_system.Recursion_counter depth guard, and DESTRUCT
 * releases the held controls by resetting their fields to none objects.
 */
using AL4;

namespace EvviTor {
    public class Methods_C_Ask_merge : Methods_C_Form_common {
        /// <summary>
        /// Falls back to the shared NoneObj_C_Ask_merge when no object is bound, so callers get a
        /// none object rather than null.
        /// </summary>
        public C_Ask_merge THIS {
            get {
                if (This_obj == null) {
                    return C_Ask_merge.NoneObj_C_Ask_merge;
                }
                else {
                    return (C_Ask_merge)This_obj;
                }
            }
        }

        public Methods_C_Ask_merge(C_Ask_merge obj_this) {
            This_obj = obj_this;
        }

        /// <summary>
        /// Leaves This_obj unbound, so THIS resolves to the none object until one is assigned.
        /// </summary>
        public Methods_C_Ask_merge() {
        }

        /// <summary>
        /// Empty hook for subclasses; CONSTRUCT calls it first, before F_in_construct is raised.
        /// </summary>
        virtual public void M_before_CONSTRUCT() {
        }

        public override void CONSTRUCT() {
            base.CONSTRUCT();

            // This throw comes before the increment and outside the try, so this method's catch
            // and finally do not see it; it reaches the caller's guard with the counter unchanged.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;

            // Temporary holders for the size objects passed to M_new_column; the outer finally
            // discards both on every exit after the increment.
            Ref_obj Old_weak_Called_by_ = C_Form.St_sizes_col.New();
            Ref_obj Old_this_0 = C_Form.St_sizes_col.New();

            try {
                THIS.Do.M_before_CONSTRUCT();

                // Saves the previous flag so the inner finally restores the caller's value rather
                // than simply clearing it.
                bool Old_F_in_construct = ((C_Ask_merge)THIS.hard_link.Obj).F_in_construct;

                try {
                    ((C_Ask_merge)THIS.hard_link.Obj.write).F_in_construct = true;

                    // The first column has an empty alias and layout 0 and uses default sizes.
                    AL4_object.Object_assign_hard(ref Old_weak_Called_by_, C_Form.M_DEFAULT_SIZES().Obj);
                    Old_weak_Called_by_.Ref_dec_hard();

                    THIS.Do.M_new_column("", 0, Old_weak_Called_by_);

                    // Localized strings sit at consecutive offsets from
                    // First_localize_item_C_Ask_merge: 0 is the message, 1 the checkbox text, 2 to
                    // 4 the Merge, Skip and Cancel texts, and 5 the caption.
                    AL4_object.Object_assign_hard(ref ((C_Ask_merge)THIS.hard_link.Obj.write).F_Label_message, C_Label.M_New_label(THIS.hard_link, AL4_system.Localize_str[C_Ask_merge.First_localize_item_C_Ask_merge]).Obj);
                    ((C_Ask_merge)THIS.hard_link.Obj).F_Label_message.Ref_dec_hard();

                    // The file label is built by hand rather than through M_New_label: its owning
                    // form (a weak link) and its alias are set before its CONSTRUCT runs, and its
                    // text then starts empty.
                    AL4_object.Object_assign_hard(ref ((C_Ask_merge)THIS.hard_link.Obj.write).F_Label_file, C_Label.New().Obj);

                    AL4_object.Object_assign_weak(ref ((C_Label)((C_Ask_merge)THIS.hard_link.Obj).F_Label_file.Obj.write).F_Form_, THIS.hard_link.Obj);
                    ((C_Label)((C_Ask_merge)THIS.hard_link.Obj).F_Label_file.Obj.write).F_Alias = "LABEL_DIR";
                    ((C_Label)((C_Ask_merge)THIS.hard_link.Obj).F_Label_file.Obj).Do.CONSTRUCT();

                    ((C_Label)((C_Ask_merge)THIS.hard_link.Obj).F_Label_file.Obj).Do.M_Set_text("");

                    // The dummy label follows the same order of owner, alias, then CONSTRUCT, but
                    // is given no text here.
                    AL4_object.Object_assign_hard(ref ((C_Ask_merge)THIS.hard_link.Obj.write).F_Label_dummy, C_Label.New().Obj);

                    AL4_object.Object_assign_weak(ref ((C_Label)((C_Ask_merge)THIS.hard_link.Obj).F_Label_dummy.Obj.write).F_Form_, THIS.hard_link.Obj);
                    ((C_Label)((C_Ask_merge)THIS.hard_link.Obj).F_Label_dummy.Obj.write).F_Alias = "LABEL_DUMMY";
                    ((C_Label)((C_Ask_merge)THIS.hard_link.Obj).F_Label_dummy.Obj).Do.CONSTRUCT();

                    // This checkbox is stored in F_Same_answer, which M_key_down toggles.
                    AL4_object.Object_assign_hard(ref ((C_Ask_merge)THIS.hard_link.Obj.write).F_Same_answer, C_Checkbox.M_New_checkbox(THIS.hard_link, "FOR_ALL_DIRS", AL4_system.Localize_str[1 + C_Ask_merge.First_localize_item_C_Ask_merge]).Obj);
                    ((C_Ask_merge)THIS.hard_link.Obj).F_Same_answer.Ref_dec_hard();

                    AL4_object.Object_assign_hard(ref Old_this_0, C_Form.M_DEFAULT_SIZES().Obj);
                    Old_this_0.Ref_dec_hard();

                    // The second column is aliased COL_BUTTONS so that M_shown can find it by
                    // alias and set its height; layout 4 is applied to its controls.
                    THIS.Do.M_new_column("COL_BUTTONS", 4, Old_this_0);
                    THIS.Do.M_Set_column_controls_layout(4);

                    // The button aliases MERGE, SKIP and CANCEL are the strings M_click matches
                    // and copies into F_Answer; Merge is made the default button and Cancel the
                    // cancel button.
                    AL4_object.Object_assign_hard(ref ((C_Ask_merge)THIS.hard_link.Obj.write).F_Button_merge, C_Button.M_New_button(THIS.hard_link, "MERGE", AL4_system.Localize_str[2 + C_Ask_merge.First_localize_item_C_Ask_merge]).Obj);
                    ((C_Ask_merge)THIS.hard_link.Obj).F_Button_merge.Ref_dec_hard();
                    ((C_Button)((C_Ask_merge)THIS.hard_link.Obj).F_Button_merge.Obj).Do.M_Make_default();

                    AL4_object.Object_assign_hard(ref ((C_Ask_merge)THIS.hard_link.Obj.write).F_Button_skip, C_Button.M_New_button(THIS.hard_link, "SKIP", AL4_system.Localize_str[3 + C_Ask_merge.First_localize_item_C_Ask_merge]).Obj);
                    ((C_Ask_merge)THIS.hard_link.Obj).F_Button_skip.Ref_dec_hard();

                    AL4_object.Object_assign_hard(ref ((C_Ask_merge)THIS.hard_link.Obj.write).F_Button_cancel, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4_system.Localize_str[4 + C_Ask_merge.First_localize_item_C_Ask_merge]).Obj);
                    ((C_Ask_merge)THIS.hard_link.Obj).F_Button_cancel.Ref_dec_hard();
                    ((C_Button)((C_Ask_merge)THIS.hard_link.Obj).F_Button_cancel.Obj).Do.M_Make_cancel();

                    THIS.Do.M_Set_size(400, 150, 0);

                    THIS.Do.M_Set_caption(AL4_system.Localize_str[5 + C_Ask_merge.First_localize_item_C_Ask_merge]);

                    // Runs while F_in_construct is still true, after every control has been
                    // created and the size and caption are set.
                    THIS.Do.M_after_CONSTRUCT();
                }
                finally {
                    ((C_Ask_merge)THIS.hard_link.Obj.write).F_in_construct = Old_F_in_construct;
                }
            }
            catch (TooDeepRecursionException e) {
                // Reports the depth error, then swallows it at the outermost guarded call and
                // rethrows at deeper ones so each enclosing call unwinds too; with the counter at
                // 1 it returns, and at 3 it rethrows.
                AL4_system.Any_exception(e);
                if (AL4_system.Recursion_counter <= 1) {
                    return;
                }
                else {
                    throw;
                }
            }
            finally {
                // Runs on every exit after the increment, keeping the counter balanced; the size
                // holders are discarded here rather than released with Ref_dec_hard.
                AL4_system.Recursion_counter--;
                Old_weak_Called_by_.Discard_struct();
                Old_this_0.Discard_struct();
            }
        }

        /// <summary>
        /// Colors come from the F_Main_ color commander: themed black text on a themed background
        /// mixed from yellow and a fixed constant.
        /// </summary>
        virtual public void M_after_CONSTRUCT() {
            THIS.Do.M_Show_application_button(true);
            THIS.Do.M_Set_colors(((C_Color_commander)((C_Ask_merge)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(C_Canvas.ST_BLACK), ((C_Color_commander)((C_Ask_merge)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(C_Canvas.M_Mix(C_Canvas.ST_YELLOW, 0xFFC0C0C0L)));
        }

        public override void M_shown() {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;

            // Starts on the none control's link and is reassigned to each child in turn; the
            // finally drops the last hold with Ref_dec_hard.
            Ref_obj Old_this_0 = C_Control.NoneObj_C_Control.hard_link;

            // Clears F_Answer on each showing, so a choice from an earlier showing is not read
            // back as the new one.
            try {
                ((C_Form)THIS.hard_link.Obj.write).F_Answer = "";

                int i_0 = ((C_Ask_merge)THIS.hard_link.Obj).F_Child.Count;

                // Every child gets a font size of 10 times the main scale, so at an F_Scale of 2
                // each gets 20.
                for (int i_1 = 0; i_1 < i_0; i_1++) {
                    AL4_object.Object_assign_hard(ref Old_this_0, ((C_Ask_merge)THIS.hard_link.Obj).F_Child.get_obj(i_1).Obj);
                    ((C_Control)Old_this_0.Obj).Do.M_Set_font_size(10 * ((C_Color_commander)((C_Ask_merge)THIS.hard_link.Obj).F_Main_.Obj).F_Scale);
                }

                // The button row height also scales, at 40 times F_Scale (80 at scale 2), and
                // base.M_shown runs only after this sizing.
                THIS.Do.M_Set_column_height_by_alias("COL_BUTTONS", 40 * ((C_Color_commander)((C_Ask_merge)THIS.hard_link.Obj).F_Main_.Obj).F_Scale);

                base.M_shown();
            }
            catch (TooDeepRecursionException e) {
                AL4_system.Any_exception(e);
                if (AL4_system.Recursion_counter <= 1) {
                    return;
                }
                else {
                    throw;
                }
            }
            finally {
                AL4_system.Recursion_counter--;
                Old_this_0.Ref_dec_hard();
            }
        }

        public override void M_click() {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            try {
                // i_0 stays -1 for any other sender alias, so such clicks do nothing here; all
                // three buttons map to case 0.
                int i_0 = -1;
                string s_1 = THIS.Do.M_sender_alias();
                switch (s_1) {
                    case "MERGE":
                        i_0 = 0;
                        break;

                    case "SKIP":
                        i_0 = 0;
                        break;

                    case "CANCEL":
                        i_0 = 0;
                        break;

                }
                // Stores the clicked button's alias as the answer and then hides the form, leaving
                // F_Answer as "MERGE", "SKIP" or "CANCEL".
                switch (i_0) {
                    case 0:
                        ((C_Form)THIS.hard_link.Obj.write).F_Answer = THIS.Do.M_sender_alias();

                        THIS.Do.M_Hide();
                        break;

                }
            }
            catch (TooDeepRecursionException e) {
                AL4_system.Any_exception(e);
                if (AL4_system.Recursion_counter <= 1) {
                    return;
                }
                else {
                    throw;
                }
            }
            finally {
                AL4_system.Recursion_counter--;
            }
        }

        override public byte M_key_down() {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            byte Result = 0;

            try {
                // Ctrl together with special key code 65 flips the F_Same_answer checkbox; Result
                // stays 0 on every path.
                if (((C_Form.St_key_info)((C_Ask_merge)THIS.hard_link.Obj).F_Key.Obj).f_Special == 65 && ((C_Form.St_key_info)((C_Ask_merge)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl) {
                    ((C_Checkbox)((C_Ask_merge)THIS.hard_link.Obj).F_Same_answer.Obj).Do.M_Set_check(!((C_Checkbox)((C_Ask_merge)THIS.hard_link.Obj).F_Same_answer.Obj).Do.M_Checked());
                }

                return Result;
            }
            catch (TooDeepRecursionException e) {
                AL4_system.Any_exception(e);
                if (AL4_system.Recursion_counter <= 1) {
                    return 0;
                }
                else {
                    throw;
                }
            }
            finally {
                AL4_system.Recursion_counter--;
            }
        }

        /// <summary>
        /// Sets F_Answer directly from the argument and forwards it to M_ready; unlike M_click it
        /// does not hide the form and has no depth guard.
        /// </summary>
        virtual public void M_Ready_now(string X_Result) {
            ((C_Form)THIS.hard_link.Obj.write).F_Answer = X_Result;

            THIS.Do.M_ready(X_Result);
        }

        override public byte M_closing() {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            byte Result = 0;

            try {
                // Returns 1 whenever the depth check passes, because nothing inside this try
                // raises the error that leads the catch to return 0.
                Result = 1;
                return Result;
            }
            catch (TooDeepRecursionException e) {
                AL4_system.Any_exception(e);
                if (AL4_system.Recursion_counter <= 1) {
                    return 0;
                }
                else {
                    throw;
                }
            }
            finally {
                AL4_system.Recursion_counter--;
            }
        }

        /// <summary>
        /// Weak links (F_Called_by_, F_Main_) are reset with Object_assign_weak and each owned
        /// control with Object_assign_hard to its none object, and base.DESTRUCT runs last, after
        /// these fields are released.
        /// </summary>
        public override void DESTRUCT() {
            {
                AL4_object.Object_assign_weak(ref THIS.F_Called_by_, C_Form.NoneObj_C_Form);
                AL4_object.Object_assign_hard(ref THIS.F_Label_dummy, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Button_merge, C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_Button_skip, C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_Button_cancel, C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_Label_file, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Same_answer, C_Checkbox.NoneObj_C_Checkbox);
                AL4_object.Object_assign_hard(ref THIS.F_Label_message, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_weak(ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander);
                base.DESTRUCT();
            }
        }
    }
}
