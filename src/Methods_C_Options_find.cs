/*
 * Builds and runs a dialog that edits a per-key translation table belonging to a linked C_Find
 * object. The dialog has one label and one edit for each of the 26 letters and 20 punctuation
 * symbols, plus two checkboxes, a note memo and a cancel button. CONSTRUCT creates the controls
 * column by column and ends with M_after_CONSTRUCT, which sets F_constructed. M_shown splits
 * C_Find.F_Translations on spaces and sends each token to the edit named by its first symbol, with
 * F_loading_tr raised so M_value_change ignores those changes. Once construction is done,
 * M_value_change either copies the checkbox states into C_Find or rebuilds F_Translations from all
 * 46 edits, and then saves; DESTRUCT releases every control field.
 */
using System;

namespace EvviTor
{
    /// <summary>
    /// The dialog's state lives in a C_Options_find object reached through THIS.hard_link.Obj. In
    /// CONSTRUCT, M_shown and M_value_change, field assignments on that object go through
    /// .Obj.write, while reads cast .Obj directly. Those three methods share the same recursion
    /// guard, the same catch logic and the same save-and-restore pattern for flags, so a change to
    /// one of these patterns usually has to be repeated in all three.
    /// </summary>
    public class Methods_C_Options_find : Methods_C_Dialog_common
    {
        /// <summary>
        /// Narrows the base THIS to C_Options_find. When no object is bound (This_obj is null) it
        /// returns the shared C_Options_find.NoneObj_C_Options_find placeholder instead of null, so
        /// member chains such as THIS.hard_link.Obj and THIS.Do never start from a null This_obj.
        /// </summary>
        public new C_Options_find THIS
        {
            get
            {
                if (this.This_obj == null)
                {
                    return C_Options_find.NoneObj_C_Options_find;
                }
                return (C_Options_find)this.This_obj;
            }
        }

        /// <summary>
        /// Binds this method set to one C_Options_find instance; each member below acts on that
        /// instance through THIS.
        /// </summary>
        public Methods_C_Options_find(C_Options_find obj_this)
        {
            this.This_obj = obj_this;
        }

        /// <summary>
        /// Leaves This_obj unset, so THIS yields the NoneObj placeholder.
        /// </summary>
        public Methods_C_Options_find()
        {
        }

        /// <summary>
        /// Empty virtual hook that CONSTRUCT calls first, through THIS.Do, before any control or
        /// column exists. A derived method set can override it to run setup ahead of the layout
        /// code.
        /// </summary>
        public virtual void M_before_CONSTRUCT()
        {
        }

        /// <summary>
        /// Builds the whole dialog in a fixed order: the hook, the checkbox column, the five key
        /// columns with COL_BOTTOM opened between COL_3 and COL_4, the size and caption,
        /// M_after_CONSTRUCT, then M_Auto_height. Controls are created while F_in_construct is
        /// true, and the earlier flag value is restored in a finally block even if a control
        /// throws. Adding a key means adding a label and an edit here, a case in both switches of
        /// M_shown, a term in the M_value_change concatenation and a reset line in DESTRUCT.
        /// </summary>
        public override void CONSTRUCT()
        {
            // The base CONSTRUCT runs before the recursion check and the counter increment, so it
            // lies outside this method's guard, catch and finally.
            base.CONSTRUCT();

            // Depth guard shared with M_shown and M_value_change. The throw happens before the
            // increment and outside the try, so no decrement is owed for it. With
            // Max_recursion_deep equal to N, a call that enters with the counter above N throws,
            // while one that enters at exactly N proceeds and raises the counter to N + 1.
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
            {
                throw new AL4.TooDeepRecursionException();
            }
            // Paired with the decrement in the outer finally, so the counter returns to its entry
            // value on a normal exit, on the quiet return from the catch and when an exception
            // propagates.
            AL4.AL4_system.Recursion_counter++;

            // All seven temporary size structs are allocated before the try, so the outer finally
            // can call Discard_struct on each of them, including any that an exception left
            // unused. They are used in reverse numbering: tmp_obj_7 for the first column, then 6,
            // 5 and 4 for COL_1 to COL_3, 3 for COL_BOTTOM, 2 for COL_4 and 1 for COL_5.
            AL4.Ref_obj tmp_obj_7 = C_Form.St_sizes_col.New();
            AL4.Ref_obj tmp_obj_6 = C_Form.St_sizes_col.New();
            AL4.Ref_obj tmp_obj_5 = C_Form.St_sizes_col.New();
            AL4.Ref_obj tmp_obj_4 = C_Form.St_sizes_col.New();
            AL4.Ref_obj tmp_obj_3 = C_Form.St_sizes_col.New();
            AL4.Ref_obj tmp_obj_2 = C_Form.St_sizes_col.New();
            AL4.Ref_obj tmp_obj_1 = C_Form.St_sizes_col.New();
            // The outer try exists for the finally that restores the counter and frees the
            // temporaries; the inner try adds the handler for TooDeepRecursionException.
            try
            {
                try
                {
                    THIS.Do.M_before_CONSTRUCT();

                    // F_in_construct is captured before it is set to true. The finally below puts
                    // back this saved value instead of false, so a construct nested inside another
                    // leaves the flag as it found it.
                    bool tmp_in_construct_0 = ((C_Options_find)THIS.hard_link.Obj).F_in_construct;
                    // This try sits inside the one that has the recursion catch. Its finally
                    // therefore restores F_in_construct before the catch runs.
                    try
                    {
                        ((C_Options_find)THIS.hard_link.Obj.write).F_in_construct = true;
                        ((C_Form)THIS.hard_link.Obj.write).F_Alias = "Options searching files._Options";
                        // The unnamed first column takes its sizes from C_Form.M_DEFAULT_SIZES().
                        // The value is hard-assigned to tmp_obj_7, and Ref_dec_hard is called on
                        // that temporary straight after; COL_BOTTOM repeats this pairing with
                        // tmp_obj_3.
                        AL4.AL4_object.Object_assign_hard(ref tmp_obj_7, C_Form.M_DEFAULT_SIZES().Obj);
                        tmp_obj_7.Ref_dec_hard();
                        // Opens the unnamed first column (alias "", integer argument 3) for the
                        // two checkboxes. Controls are never given a column explicitly; each block
                        // below is created between one M_new_column call and the next, so moving a
                        // block moves its controls to another column.
                        THIS.Do.M_new_column("", 3, tmp_obj_7);
                        // The alias "USE_TRANSLATIONS" is one of the two strings M_value_change
                        // compares with M_sender_alias to take the checkbox branch, so the two
                        // places must stay in step. The caption comes from localized entry
                        // First_localize_item_C_Options_find + 0. The dialog reads eleven
                        // consecutive entries, offsets 0 to 10: two checkbox captions, the cancel
                        // button, six symbol labels, the window caption and the memo note.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Use_translations, C_Checkbox.M_New_checkbox(THIS.hard_link, "USE_TRANSLATIONS", AL4.AL4_system.Localize_str[C_Options_find.First_localize_item_C_Options_find + 0]).Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Use_translations.Ref_dec_hard();
                        ((C_Checkbox)((C_Options_find)THIS.hard_link.Obj).F_Use_translations.Obj).Do.M_Set_width(200.0);
                        // Second checkbox, alias "USE_SEARCHING_IN_FILES", captioned from offset +
                        // 1. Unlike the first it keeps its default width. Its checked state is
                        // written to C_Find.F_Translations_in_files in M_value_change and loaded
                        // from that field in M_shown.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Use_searching_in_files, C_Checkbox.M_New_checkbox(THIS.hard_link, "USE_SEARCHING_IN_FILES", AL4.AL4_system.Localize_str[C_Options_find.First_localize_item_C_Options_find + 1]).Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Use_searching_in_files.Ref_dec_hard();

                        // COL_1 sizes are f_Width 80, f_Label 40 and f_Align_right true. COL_2 and
                        // COL_5 repeat these values. COL_3 uses 120 and 80, and COL_4, whose
                        // labels include localized strings rather than single characters, uses 170
                        // and 130.
                        AL4.AL4_object.Object_assign_hard(ref tmp_obj_6, C_Form.St_sizes_col.New().Obj);
                        ((C_Form.St_sizes_col)tmp_obj_6.Obj.write).f_Width = 80.0;
                        ((C_Form.St_sizes_col)tmp_obj_6.Obj.write).f_Label = 40.0;
                        ((C_Form.St_sizes_col)tmp_obj_6.Obj.write).f_Align_right = true;
                        // COL_1 holds keys A to J, COL_2 holds K to T and COL_3 holds U to Z and
                        // then the memo. Each key is a label showing the character, followed by
                        // its edit. The integer 1 is passed for all five key columns.
                        THIS.Do.M_new_column("COL_1", 1, tmp_obj_6);
                        // Each key column gets this same call, with Courier New, size 10 and style
                        // "B", right after it is opened and before its first label is created.
                        THIS.Do.M_Set_column_font("Courier New", 10.0, "B");
                        // Every one of the 46 labels is built in four steps: create it with
                        // C_Label.New() and hard-assign it to its field, weak-assign the form into
                        // the label's F_Form_, set F_Alias, then call the label's CONSTRUCT before
                        // setting its text. Checkboxes, edits, the memo and the button come from
                        // M_New_ factories and get Ref_dec_hard after assignment; labels get
                        // neither.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_1, C_Label.New().Obj);
                        // The label's link back to the form is weak, while the form holds the
                        // label hard through F_Label_1. DESTRUCT releases the hard side by
                        // assigning C_Label.NoneObj_C_Label.
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_1.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_1.Obj.write).F_Alias = "LABEL_1";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_1.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_1.Obj).Do.M_Set_text("A");
                        // The alias passed here is what M_sender_alias reports in M_value_change.
                        // Each key edit has its own alias, and any alias other than the two
                        // checkbox aliases triggers a full rebuild of the translation string.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_A, C_Edit.M_New_edit(THIS.hard_link, "EDIT_A").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_A.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_2, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_2.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_2.Obj.write).F_Alias = "LABEL_2";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_2.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_2.Obj).Do.M_Set_text("B");
                        // 'B' key: index 1 in M_shown's symbol switch and the second term of the
                        // M_value_change concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_B, C_Edit.M_New_edit(THIS.hard_link, "EDIT_B").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_B.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_3, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_3.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_3.Obj.write).F_Alias = "LABEL_3";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_3.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_3.Obj).Do.M_Set_text("C");
                        // 'C' key: index 2 in M_shown's symbol switch and term 3 of the
                        // concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_C, C_Edit.M_New_edit(THIS.hard_link, "EDIT_C").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_C.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_4, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_4.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_4.Obj.write).F_Alias = "LABEL_4";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_4.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_4.Obj).Do.M_Set_text("D");
                        // 'D' key: index 3 in M_shown and term 4 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_D, C_Edit.M_New_edit(THIS.hard_link, "EDIT_D").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_D.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_5, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_5.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_5.Obj.write).F_Alias = "LABEL_5";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_5.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_5.Obj).Do.M_Set_text("E");
                        // 'E' key: index 4 in M_shown and term 5 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_E, C_Edit.M_New_edit(THIS.hard_link, "EDIT_E").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_E.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_6, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_6.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_6.Obj.write).F_Alias = "LABEL_6";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_6.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_6.Obj).Do.M_Set_text("F");
                        // 'F' key: index 5 in M_shown and term 6 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_F, C_Edit.M_New_edit(THIS.hard_link, "EDIT_F").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_F.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_7, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_7.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_7.Obj.write).F_Alias = "LABEL_7";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_7.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_7.Obj).Do.M_Set_text("G");
                        // 'G' key: index 6 in M_shown and term 7 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_G, C_Edit.M_New_edit(THIS.hard_link, "EDIT_G").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_G.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_8, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_8.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_8.Obj.write).F_Alias = "LABEL_8";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_8.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_8.Obj).Do.M_Set_text("H");
                        // 'H' key: index 7 in M_shown and term 8 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_H, C_Edit.M_New_edit(THIS.hard_link, "EDIT_H").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_H.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_9, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_9.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_9.Obj.write).F_Alias = "LABEL_9";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_9.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_9.Obj).Do.M_Set_text("I");
                        // 'I' key: index 8 in M_shown and term 9 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_I, C_Edit.M_New_edit(THIS.hard_link, "EDIT_I").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_I.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_10, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_10.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_10.Obj.write).F_Alias = "LABEL_10";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_10.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_10.Obj).Do.M_Set_text("J");
                        // 'J' key, the last edit in COL_1: index 9 in M_shown and term 10 of the
                        // concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_J, C_Edit.M_New_edit(THIS.hard_link, "EDIT_J").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_J.Ref_dec_hard();

                        // COL_2 repeats COL_1's sizes: width 80, label 40, right-aligned.
                        AL4.AL4_object.Object_assign_hard(ref tmp_obj_5, C_Form.St_sizes_col.New().Obj);
                        ((C_Form.St_sizes_col)tmp_obj_5.Obj.write).f_Width = 80.0;
                        ((C_Form.St_sizes_col)tmp_obj_5.Obj.write).f_Label = 40.0;
                        ((C_Form.St_sizes_col)tmp_obj_5.Obj.write).f_Align_right = true;
                        // COL_2 holds keys K to T, with label and edit pairs built exactly as in
                        // COL_1.
                        THIS.Do.M_new_column("COL_2", 1, tmp_obj_5);
                        THIS.Do.M_Set_column_font("Courier New", 10.0, "B");
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_11, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_11.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_11.Obj.write).F_Alias = "LABEL_11";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_11.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_11.Obj).Do.M_Set_text("K");
                        // 'K' key, the first in COL_2: index 10 in M_shown and term 11 of the
                        // concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_K, C_Edit.M_New_edit(THIS.hard_link, "EDIT_K").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_K.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_12, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_12.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_12.Obj.write).F_Alias = "LABEL_12";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_12.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_12.Obj).Do.M_Set_text("L");
                        // 'L' key: index 11 in M_shown and term 12 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_L, C_Edit.M_New_edit(THIS.hard_link, "EDIT_L").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_L.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_13, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_13.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_13.Obj.write).F_Alias = "LABEL_13";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_13.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_13.Obj).Do.M_Set_text("M");
                        // 'M' key: index 12 in M_shown and term 13 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_M, C_Edit.M_New_edit(THIS.hard_link, "EDIT_M").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_M.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_14, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_14.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_14.Obj.write).F_Alias = "LABEL_14";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_14.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_14.Obj).Do.M_Set_text("N");
                        // 'N' key: index 13 in M_shown and term 14 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_N, C_Edit.M_New_edit(THIS.hard_link, "EDIT_N").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_N.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_15, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_15.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_15.Obj.write).F_Alias = "LABEL_15";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_15.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_15.Obj).Do.M_Set_text("O");
                        // 'O' key: index 14 in M_shown and term 15 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_O, C_Edit.M_New_edit(THIS.hard_link, "EDIT_O").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_O.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_16, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_16.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_16.Obj.write).F_Alias = "LABEL_16";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_16.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_16.Obj).Do.M_Set_text("P");
                        // 'P' key: index 15 in M_shown and term 16 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_P, C_Edit.M_New_edit(THIS.hard_link, "EDIT_P").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_P.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_17, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_17.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_17.Obj.write).F_Alias = "LABEL_17";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_17.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_17.Obj).Do.M_Set_text("Q");
                        // 'Q' key: index 16 in M_shown and term 17 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_Q, C_Edit.M_New_edit(THIS.hard_link, "EDIT_Q").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_Q.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_18, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_18.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_18.Obj.write).F_Alias = "LABEL_18";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_18.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_18.Obj).Do.M_Set_text("R");
                        // 'R' key: index 17 in M_shown and term 18 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_R, C_Edit.M_New_edit(THIS.hard_link, "EDIT_R").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_R.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_19, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_19.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_19.Obj.write).F_Alias = "LABEL_19";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_19.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_19.Obj).Do.M_Set_text("S");
                        // 'S' key: index 18 in M_shown and term 19 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_S, C_Edit.M_New_edit(THIS.hard_link, "EDIT_S").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_S.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_20, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_20.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_20.Obj.write).F_Alias = "LABEL_20";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_20.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_20.Obj).Do.M_Set_text("T");
                        // 'T' key, the last edit in COL_2: index 19 in M_shown and term 20 of the
                        // concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_T, C_Edit.M_New_edit(THIS.hard_link, "EDIT_T").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_T.Ref_dec_hard();

                        // COL_3 is wider than COL_1 and COL_2, with width 120 and label 80,
                        // although its labels are still single letters; it also holds the memo.
                        AL4.AL4_object.Object_assign_hard(ref tmp_obj_4, C_Form.St_sizes_col.New().Obj);
                        ((C_Form.St_sizes_col)tmp_obj_4.Obj.write).f_Width = 120.0;
                        ((C_Form.St_sizes_col)tmp_obj_4.Obj.write).f_Label = 80.0;
                        ((C_Form.St_sizes_col)tmp_obj_4.Obj.write).f_Align_right = true;
                        // COL_3 holds keys U to Z and then MEMO_1.
                        THIS.Do.M_new_column("COL_3", 1, tmp_obj_4);
                        THIS.Do.M_Set_column_font("Courier New", 10.0, "B");
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_21, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_21.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_21.Obj.write).F_Alias = "LABEL_21";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_21.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_21.Obj).Do.M_Set_text("U");
                        // 'U' key: index 20 in M_shown and term 21 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_U, C_Edit.M_New_edit(THIS.hard_link, "EDIT_U").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_U.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_22, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_22.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_22.Obj.write).F_Alias = "LABEL_22";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_22.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_22.Obj).Do.M_Set_text("V");
                        // 'V' key: index 21 in M_shown and term 22 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_V, C_Edit.M_New_edit(THIS.hard_link, "EDIT_V").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_V.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_23, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_23.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_23.Obj.write).F_Alias = "LABEL_23";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_23.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_23.Obj).Do.M_Set_text("W");
                        // 'W' key: index 22 in M_shown and term 23 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_W, C_Edit.M_New_edit(THIS.hard_link, "EDIT_W").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_W.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_24, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_24.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_24.Obj.write).F_Alias = "LABEL_24";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_24.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_24.Obj).Do.M_Set_text("X");
                        // 'X' key: index 23 in M_shown and term 24 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_X, C_Edit.M_New_edit(THIS.hard_link, "EDIT_X").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_X.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_25, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_25.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_25.Obj.write).F_Alias = "LABEL_25";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_25.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_25.Obj).Do.M_Set_text("Y");
                        // 'Y' key: index 24 in M_shown and term 25 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_Y, C_Edit.M_New_edit(THIS.hard_link, "EDIT_Y").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_Y.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_26, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_26.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_26.Obj.write).F_Alias = "LABEL_26";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_26.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_26.Obj).Do.M_Set_text("Z");
                        // 'Z' key, the last letter: index 25 in M_shown and term 26 of the
                        // concatenation. Every later edit belongs to a symbol key.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_Z, C_Edit.M_New_edit(THIS.hard_link, "EDIT_Z").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_Z.Ref_dec_hard();

                        // The note memo, alias "MEMO_1", is created with the argument 7 and a
                        // height of 100. Its text "Note ..." is only a placeholder, which
                        // M_after_CONSTRUCT replaces with localized offset + 10. Its font settings
                        // are applied here and are not touched again.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Memo_1, C_Memo.M_New_memo(THIS.hard_link, "MEMO_1", 7L).Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Memo_1.Ref_dec_hard();
                        ((C_Memo)((C_Options_find)THIS.hard_link.Obj).F_Memo_1.Obj).Do.M_Set_height(100.0);
                        ((C_Memo)((C_Options_find)THIS.hard_link.Obj).F_Memo_1.Obj).Do.M_Set_text("Note ...");
                        ((C_Memo)((C_Options_find)THIS.hard_link.Obj).F_Memo_1.Obj).Do.M_Set_font_face("Arial");
                        ((C_Memo)((C_Options_find)THIS.hard_link.Obj).F_Memo_1.Obj).Do.M_Set_font_size(8.0);
                        ((C_Memo)((C_Options_find)THIS.hard_link.Obj).F_Memo_1.Obj).Do.M_Set_font_style("I");

                        // COL_BOTTOM uses the default sizes again, with the same hard-assign and
                        // Ref_dec_hard pairing as tmp_obj_7.
                        AL4.AL4_object.Object_assign_hard(ref tmp_obj_3, C_Form.M_DEFAULT_SIZES().Obj);
                        tmp_obj_3.Ref_dec_hard();
                        // COL_BOTTOM is opened with the integer 4 and is the only column given
                        // M_Set_column_controls_layout(2). It is opened before COL_4 and COL_5, so
                        // the button is created before the symbol keys.
                        THIS.Do.M_new_column("COL_BOTTOM", 4, tmp_obj_3);
                        THIS.Do.M_Set_column_controls_layout(2);
                        // The cancel button has alias "CANCEL" and a caption from offset + 2.
                        // M_Make_cancel is called on it, and its Arial 10 italic font is set
                        // independently of the column font.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Button_close, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4.AL4_system.Localize_str[C_Options_find.First_localize_item_C_Options_find + 2]).Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Button_close.Ref_dec_hard();
                        ((C_Button)((C_Options_find)THIS.hard_link.Obj).F_Button_close.Obj).Do.M_Make_cancel();
                        ((C_Button)((C_Options_find)THIS.hard_link.Obj).F_Button_close.Obj).Do.M_Set_font_face("Arial");
                        ((C_Button)((C_Options_find)THIS.hard_link.Obj).F_Button_close.Obj).Do.M_Set_font_size(10.0);
                        ((C_Button)((C_Options_find)THIS.hard_link.Obj).F_Button_close.Obj).Do.M_Set_font_style("I");

                        // COL_4 has the widest sizes, width 170 and label 130, because six of its
                        // ten labels show localized text rather than a single character.
                        AL4.AL4_object.Object_assign_hard(ref tmp_obj_2, C_Form.St_sizes_col.New().Obj);
                        ((C_Form.St_sizes_col)tmp_obj_2.Obj.write).f_Width = 170.0;
                        ((C_Form.St_sizes_col)tmp_obj_2.Obj.write).f_Label = 130.0;
                        ((C_Form.St_sizes_col)tmp_obj_2.Obj.write).f_Align_right = true;
                        // COL_4 holds the symbol keys in this order: ` , . / [ ] \ _ ; '.
                        THIS.Do.M_new_column("COL_4", 1, tmp_obj_2);
                        THIS.Do.M_Set_column_font("Courier New", 10.0, "B");
                        // Label_27 shows localized offset + 3 rather than the '`' character
                        // itself.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_27, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_27.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_27.Obj.write).F_Alias = "LABEL_27";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_27.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_27.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[C_Options_find.First_localize_item_C_Options_find + 3]);
                        // F_Edit_tilda carries the '`' key. The '`' case in M_shown gives index
                        // 26, which selects this edit, and M_value_change pairs it with "`" as
                        // term 27.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_tilda, C_Edit.M_New_edit(THIS.hard_link, "EDIT_TILDA").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_tilda.Ref_dec_hard();
                        // Label_28 shows localized offset + 4 rather than a comma.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_28, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_28.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_28.Obj.write).F_Alias = "LABEL_28";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_28.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_28.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[C_Options_find.First_localize_item_C_Options_find + 4]);
                        // ',' key: index 42 in M_shown and term 28 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_comma, C_Edit.M_New_edit(THIS.hard_link, "EDIT_COMMA").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_comma.Ref_dec_hard();
                        // Label_29 shows localized offset + 5 rather than a dot.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_29, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_29.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_29.Obj.write).F_Alias = "LABEL_29";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_29.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_29.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[C_Options_find.First_localize_item_C_Options_find + 5]);
                        // '.' key: index 43 in M_shown and term 29 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_dot, C_Edit.M_New_edit(THIS.hard_link, "EDIT_DOT").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_dot.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_30, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_30.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_30.Obj.write).F_Alias = "LABEL_30";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_30.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_30.Obj).Do.M_Set_text("/");
                        // '/' key: its label shows the character itself; index 44 in M_shown and
                        // term 30 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_slash, C_Edit.M_New_edit(THIS.hard_link, "EDIT_SLASH").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_slash.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_31, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_31.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_31.Obj.write).F_Alias = "LABEL_31";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_31.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_31.Obj).Do.M_Set_text("[");
                        // '[' key: index 38 in M_shown and term 31 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_open_sq, C_Edit.M_New_edit(THIS.hard_link, "EDIT_OPEN_SQ").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_open_sq.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_32, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_32.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_32.Obj.write).F_Alias = "LABEL_32";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_32.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_32.Obj).Do.M_Set_text("]");
                        // ']' key: index 39 in M_shown and term 32 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_close_sq, C_Edit.M_New_edit(THIS.hard_link, "EDIT_CLOSE_SQ").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_close_sq.Ref_dec_hard();
                        // The C# literal "\\" is a single backslash character, the same as the
                        // symbol that M_shown and M_value_change use for this key.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_33, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_33.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_33.Obj.write).F_Alias = "LABEL_33";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_33.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_33.Obj).Do.M_Set_text("\\");
                        // Backslash key: index 45 in M_shown, the highest index, and term 33 of
                        // the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_backslash, C_Edit.M_New_edit(THIS.hard_link, "EDIT_BACKSLASH").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_backslash.Ref_dec_hard();
                        // Label numbers do not follow position. The underline label is Label_40,
                        // the semicolon and apostrophe labels are Label_45 and Label_46, and
                        // Label_41 to Label_44 sit in COL_5. Label_40 shows localized offset + 6.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_40, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_40.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_40.Obj.write).F_Alias = "LABEL_40";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_40.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_40.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[C_Options_find.First_localize_item_C_Options_find + 6]);
                        // '_' key: index 36 in M_shown and term 34 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_underline, C_Edit.M_New_edit(THIS.hard_link, "EDIT_UNDERLINE").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_underline.Ref_dec_hard();
                        // Label_45 shows localized offset + 7.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_45, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_45.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_45.Obj.write).F_Alias = "LABEL_45";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_45.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_45.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[C_Options_find.First_localize_item_C_Options_find + 7]);
                        // ';' key: index 40 in M_shown and term 36 of the concatenation; term 35
                        // is '+', which sits in COL_5.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_semicolon, C_Edit.M_New_edit(THIS.hard_link, "EDIT_SEMICOLON").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_semicolon.Ref_dec_hard();
                        // Label_46 shows localized offset + 8, the last of the six localized
                        // labels.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_46, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_46.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_46.Obj.write).F_Alias = "LABEL_46";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_46.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_46.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[C_Options_find.First_localize_item_C_Options_find + 8]);
                        // Apostrophe key: index 41 in M_shown and term 37 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_apostroph, C_Edit.M_New_edit(THIS.hard_link, "EDIT_APOSTROPH").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_apostroph.Ref_dec_hard();

                        // COL_5 reuses COL_1's sizes: width 80, label 40, right-aligned.
                        AL4.AL4_object.Object_assign_hard(ref tmp_obj_1, C_Form.St_sizes_col.New().Obj);
                        ((C_Form.St_sizes_col)tmp_obj_1.Obj.write).f_Width = 80.0;
                        ((C_Form.St_sizes_col)tmp_obj_1.Obj.write).f_Label = 40.0;
                        ((C_Form.St_sizes_col)tmp_obj_1.Obj.write).f_Align_right = true;
                        // COL_5 holds the symbol keys in this order: @ # $ % ^ & * ( ) +.
                        THIS.Do.M_new_column("COL_5", 1, tmp_obj_1);
                        THIS.Do.M_Set_column_font("Courier New", 10.0, "B");
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_34, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_34.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_34.Obj.write).F_Alias = "LABEL_34";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_34.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_34.Obj).Do.M_Set_text("@");
                        // F_Edit_dog carries the '@' key: index 27 in M_shown and term 38 of the
                        // concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_dog, C_Edit.M_New_edit(THIS.hard_link, "EDIT_DOG").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_dog.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_35, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_35.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_35.Obj.write).F_Alias = "LABEL_35";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_35.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_35.Obj).Do.M_Set_text("#");
                        // F_Edit_sharp carries '#': index 28 in M_shown and term 39 of the
                        // concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_sharp, C_Edit.M_New_edit(THIS.hard_link, "EDIT_SHARP").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_sharp.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_36, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_36.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_36.Obj.write).F_Alias = "LABEL_36";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_36.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_36.Obj).Do.M_Set_text("$");
                        // '$' key: index 29 in M_shown and term 40 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_dollar, C_Edit.M_New_edit(THIS.hard_link, "EDIT_DOLLAR").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_dollar.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_37, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_37.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_37.Obj.write).F_Alias = "LABEL_37";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_37.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_37.Obj).Do.M_Set_text("%");
                        // '%' key: index 30 in M_shown and term 41 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_percent, C_Edit.M_New_edit(THIS.hard_link, "EDIT_PERCENT").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_percent.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_38, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_38.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_38.Obj.write).F_Alias = "LABEL_38";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_38.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_38.Obj).Do.M_Set_text("^");
                        // F_Edit_roof carries '^': index 31 in M_shown and term 42 of the
                        // concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_roof, C_Edit.M_New_edit(THIS.hard_link, "EDIT_ROOF").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_roof.Ref_dec_hard();
                        // Label_39's text is given as "&&", two ampersands, while the symbol
                        // matched in M_shown and written in M_value_change for this key is a
                        // single "&".
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_39, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_39.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_39.Obj.write).F_Alias = "LABEL_39";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_39.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_39.Obj).Do.M_Set_text("&&");
                        // F_Edit_amp carries '&': index 32 in M_shown and term 43 of the
                        // concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_amp, C_Edit.M_New_edit(THIS.hard_link, "EDIT_AMP").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_amp.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_41, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_41.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_41.Obj.write).F_Alias = "LABEL_41";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_41.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_41.Obj).Do.M_Set_text("*");
                        // '*' key: index 33 in M_shown and term 44 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_star, C_Edit.M_New_edit(THIS.hard_link, "EDIT_STAR").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_star.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_42, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_42.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_42.Obj.write).F_Alias = "LABEL_42";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_42.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_42.Obj).Do.M_Set_text("(");
                        // '(' key: index 34 in M_shown and term 45 of the concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_open_par, C_Edit.M_New_edit(THIS.hard_link, "EDIT_OPEN_PAR").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_open_par.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_43, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_43.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_43.Obj.write).F_Alias = "LABEL_43";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_43.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_43.Obj).Do.M_Set_text(")");
                        // ')' key: index 35 in M_shown and term 46, the last term of the
                        // concatenation.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_close_par, C_Edit.M_New_edit(THIS.hard_link, "EDIT_CLOSE_PAR").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_close_par.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Label_44, C_Label.New().Obj);
                        AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_44.Obj.write).F_Form_, THIS.hard_link.Obj);
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_44.Obj.write).F_Alias = "LABEL_44";
                        ((C_Control)((C_Options_find)THIS.hard_link.Obj).F_Label_44.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Options_find)THIS.hard_link.Obj).F_Label_44.Obj).Do.M_Set_text("+");
                        // '+' key: it is the last edit created here, but it has index 37 in
                        // M_shown and is term 35 of the concatenation, between '_' and ';'.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Options_find)THIS.hard_link.Obj.write).F_Edit_plus, C_Edit.M_New_edit(THIS.hard_link, "EDIT_PLUS").Obj);
                        ((C_Options_find)THIS.hard_link.Obj).F_Edit_plus.Ref_dec_hard();
                        // Sets the width to 530, passing 0 for the height and 0 for the third
                        // argument. M_Auto_height is called last, after M_after_CONSTRUCT.
                        THIS.Do.M_Set_size(530.0, 0.0, 0);
                        // The window caption is localized offset + 9.
                        THIS.Do.M_Set_caption(AL4.AL4_system.Localize_str[C_Options_find.First_localize_item_C_Options_find + 9]);

                        // M_after_CONSTRUCT still runs while F_in_construct is true. It sets
                        // F_constructed, which opens M_value_change, so any value change reported
                        // earlier in construction returns at its first guard.
                        THIS.Do.M_after_CONSTRUCT();
                        // Called last, after M_after_CONSTRUCT has swapped the memo's placeholder
                        // for its localized note and applied the colors.
                        THIS.Do.M_Auto_height();
                    }
                    finally
                    {
                        ((C_Options_find)THIS.hard_link.Obj.write).F_in_construct = tmp_in_construct_0;
                    }
                }
                catch (AL4.TooDeepRecursionException tmp_ex)
                {
                    // Reports the depth overflow through Any_exception. A counter above 1 means
                    // this call was entered from another guarded call, so the exception is
                    // rethrown to that level. At the outermost level the counter is 1 after this
                    // method's own increment, so construction stops quietly, and both finally
                    // blocks have run or will run.
                    AL4.AL4_system.Any_exception(tmp_ex);
                    if (AL4.AL4_system.Recursion_counter > 1)
                    {
                        throw;
                    }
                    return;
                }
            }
            finally
            {
                // Runs on every exit path. It undoes the increment and then calls Discard_struct
                // on all seven temporaries, whether or not the column that used each one was
                // reached.
                AL4.AL4_system.Recursion_counter--;
                tmp_obj_7.Discard_struct();
                tmp_obj_6.Discard_struct();
                tmp_obj_5.Discard_struct();
                tmp_obj_4.Discard_struct();
                tmp_obj_3.Discard_struct();
                tmp_obj_2.Discard_struct();
                tmp_obj_1.Discard_struct();
            }
        }

        /// <summary>
        /// Virtual hook that CONSTRUCT calls once all controls and the caption exist. It replaces
        /// the memo's "Note ..." with localized offset + 10, and applies session colors through the
        /// C_Color_commander reached as F_Find_'s F_Main_, passing this form's hard_link and a
        /// fixed color constant. F_constructed is set last, so M_value_change stays inactive until
        /// the text and colors are in place.
        /// </summary>
        public virtual void M_after_CONSTRUCT()
        {
            ((C_Memo)((C_Options_find)THIS.hard_link.Obj).F_Memo_1.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[C_Options_find.First_localize_item_C_Options_find + 10]);
            ((C_Color_commander)((C_Find)((C_Options_find)THIS.hard_link.Obj).F_Find_.Obj).F_Main_.Obj).Do.M_Set_colors_by_session(THIS.hard_link, 0xFF808000L);
            ((C_Options_find)THIS.hard_link.Obj.write).F_constructed = true;
        }

        /// <summary>
        /// Loads the current settings into the controls when the dialog is shown.
        /// C_Find.F_Translations is split on spaces; each non-blank token names its key by its
        /// first symbol, and the rest of the token becomes that key's edit text. The two checkboxes
        /// are then set from C_Find.F_Use_translations and F_Translations_in_files. All of this
        /// runs with F_loading_tr true, and the flag is restored in a finally block.
        /// </summary>
        public override void M_shown()
        {
            // Same depth guard as in CONSTRUCT: the throw comes before the increment and outside
            // the try.
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
            {
                throw new AL4.TooDeepRecursionException();
            }
            AL4.AL4_system.Recursion_counter++;

            // tmp_trs collects the split tokens and is cleared in the outer finally. tmp_Edit
            // starts at the C_Edit placeholder's hard_link, is hard-reassigned to the edit chosen
            // for each token and is released with Ref_dec_hard on exit.
            AL4.DynAStr tmp_trs = new AL4.DynAStr();
            string tmp_ch = "";
            AL4.Ref_obj tmp_Edit = C_Edit.NoneObj_C_Edit.hard_link;
            try
            {
                try
                {
                    // Here the base M_shown runs inside the guard, unlike base.CONSTRUCT in
                    // CONSTRUCT, and before F_loading_tr is raised.
                    base.M_shown();

                    // F_loading_tr is saved and later restored rather than reset to false, so the
                    // flag stays correct if M_shown is re-entered while an outer load is under
                    // way. While it is true, any M_value_change triggered by the M_Set_text and
                    // M_Set_check calls below returns early instead of rebuilding and saving
                    // F_Translations.
                    bool tmp_loading_tr_1 = ((C_Options_find)THIS.hard_link.Obj).F_loading_tr;
                    try
                    {
                        ((C_Options_find)THIS.hard_link.Obj.write).F_loading_tr = true;

                        // Deletes from index 0 with a count of 2147483647 (int.MaxValue), which
                        // empties any earlier entries before the split fills the list.
                        tmp_trs.Delete_range(0, 2147483647L);
                        // The separator is a single space. A space inside a token therefore splits
                        // it in two: "Ab C" becomes "Ab" and "C", and the second is read as key
                        // 'C' with an empty remainder.
                        C_String_functions.M_Split(tmp_trs, ((C_Find)((C_Options_find)THIS.hard_link.Obj).F_Find_.Obj).F_Translations, " ");
                        // The count is read once before the loop; tmp_trs is not changed inside
                        // it.
                        int tmp_position_4 = tmp_trs.Count;
                        for (int tmp_INDEX_2 = 0; tmp_INDEX_2 < tmp_position_4; tmp_INDEX_2++)
                        {
                            tmp_ch = tmp_trs.get_str(tmp_INDEX_2);
                            // Tokens that are empty or contain only whitespace after M_Trim are
                            // skipped, so runs of spaces in F_Translations never reach the symbol
                            // lookup.
                            if (!"".Equals(C_String_functions.M_Trim(tmp_ch)))
                            {
                                // tmp_case_8 holds the key index from the first switch and is -1
                                // until a case matches; the second switch turns the index into the
                                // edit field. Letters take indexes 0 to 25 in alphabetical order,
                                // and the 20 symbols take 26 to 45 in the order of the cases
                                // below, which matches neither the column layout nor the
                                // concatenation order in M_value_change.
                                int tmp_case_8 = -1;
                                // The token's first symbol, taken as a string with Single_symbol
                                // at position 0, decides which key the token belongs to.
                                string tmp_str_10 = AL4.AL4_system.Single_symbol(tmp_ch, 0);
                                // Appending '\0' before indexing makes an empty symbol string
                                // yield '\0', which matches no case, instead of throwing on [0].
                                // Inside each case the whole string is compared as well, so a
                                // symbol longer than one character does not match by its first
                                // char alone.
                                switch ((tmp_str_10 + '\0')[0])
                                {
                                    // Example: the token "Axy" has the symbol "A", so the index is
                                    // 0, the second switch selects F_Edit_A, and M_Set_text
                                    // receives the Substring of "Axy" with start 1 and count 2.
                                    case 'A':
                                        if (tmp_str_10 == "A") { tmp_case_8 = 0; }
                                        break;
                                    case 'B':
                                        if (tmp_str_10 == "B") { tmp_case_8 = 1; }
                                        break;
                                    case 'C':
                                        if (tmp_str_10 == "C") { tmp_case_8 = 2; }
                                        break;
                                    case 'D':
                                        if (tmp_str_10 == "D") { tmp_case_8 = 3; }
                                        break;
                                    case 'E':
                                        if (tmp_str_10 == "E") { tmp_case_8 = 4; }
                                        break;
                                    case 'F':
                                        if (tmp_str_10 == "F") { tmp_case_8 = 5; }
                                        break;
                                    case 'G':
                                        if (tmp_str_10 == "G") { tmp_case_8 = 6; }
                                        break;
                                    case 'H':
                                        if (tmp_str_10 == "H") { tmp_case_8 = 7; }
                                        break;
                                    case 'I':
                                        if (tmp_str_10 == "I") { tmp_case_8 = 8; }
                                        break;
                                    case 'J':
                                        if (tmp_str_10 == "J") { tmp_case_8 = 9; }
                                        break;
                                    case 'K':
                                        if (tmp_str_10 == "K") { tmp_case_8 = 10; }
                                        break;
                                    case 'L':
                                        if (tmp_str_10 == "L") { tmp_case_8 = 11; }
                                        break;
                                    case 'M':
                                        if (tmp_str_10 == "M") { tmp_case_8 = 12; }
                                        break;
                                    case 'N':
                                        if (tmp_str_10 == "N") { tmp_case_8 = 13; }
                                        break;
                                    case 'O':
                                        if (tmp_str_10 == "O") { tmp_case_8 = 14; }
                                        break;
                                    case 'P':
                                        if (tmp_str_10 == "P") { tmp_case_8 = 15; }
                                        break;
                                    case 'Q':
                                        if (tmp_str_10 == "Q") { tmp_case_8 = 16; }
                                        break;
                                    case 'R':
                                        if (tmp_str_10 == "R") { tmp_case_8 = 17; }
                                        break;
                                    case 'S':
                                        if (tmp_str_10 == "S") { tmp_case_8 = 18; }
                                        break;
                                    case 'T':
                                        if (tmp_str_10 == "T") { tmp_case_8 = 19; }
                                        break;
                                    case 'U':
                                        if (tmp_str_10 == "U") { tmp_case_8 = 20; }
                                        break;
                                    case 'V':
                                        if (tmp_str_10 == "V") { tmp_case_8 = 21; }
                                        break;
                                    case 'W':
                                        if (tmp_str_10 == "W") { tmp_case_8 = 22; }
                                        break;
                                    case 'X':
                                        if (tmp_str_10 == "X") { tmp_case_8 = 23; }
                                        break;
                                    case 'Y':
                                        if (tmp_str_10 == "Y") { tmp_case_8 = 24; }
                                        break;
                                    case 'Z':
                                        if (tmp_str_10 == "Z") { tmp_case_8 = 25; }
                                        break;
                                    // '`' has index 26, the first symbol index, and the second
                                    // switch maps it to F_Edit_tilda.
                                    case '`':
                                        if (tmp_str_10 == "`") { tmp_case_8 = 26; }
                                        break;
                                    case '@':
                                        if (tmp_str_10 == "@") { tmp_case_8 = 27; }
                                        break;
                                    case '#':
                                        if (tmp_str_10 == "#") { tmp_case_8 = 28; }
                                        break;
                                    case '$':
                                        if (tmp_str_10 == "$") { tmp_case_8 = 29; }
                                        break;
                                    case '%':
                                        if (tmp_str_10 == "%") { tmp_case_8 = 30; }
                                        break;
                                    case '^':
                                        if (tmp_str_10 == "^") { tmp_case_8 = 31; }
                                        break;
                                    case '&':
                                        if (tmp_str_10 == "&") { tmp_case_8 = 32; }
                                        break;
                                    case '*':
                                        if (tmp_str_10 == "*") { tmp_case_8 = 33; }
                                        break;
                                    case '(':
                                        if (tmp_str_10 == "(") { tmp_case_8 = 34; }
                                        break;
                                    case ')':
                                        if (tmp_str_10 == ")") { tmp_case_8 = 35; }
                                        break;
                                    // '_' has index 36 and maps to F_Edit_underline.
                                    case '_':
                                        if (tmp_str_10 == "_") { tmp_case_8 = 36; }
                                        break;
                                    case '+':
                                        if (tmp_str_10 == "+") { tmp_case_8 = 37; }
                                        break;
                                    case '[':
                                        if (tmp_str_10 == "[") { tmp_case_8 = 38; }
                                        break;
                                    case ']':
                                        if (tmp_str_10 == "]") { tmp_case_8 = 39; }
                                        break;
                                    case ';':
                                        if (tmp_str_10 == ";") { tmp_case_8 = 40; }
                                        break;
                                    // The escaped '\'' case is the apostrophe key, index 41, which
                                    // maps to F_Edit_apostroph.
                                    case '\'':
                                        if (tmp_str_10 == "'") { tmp_case_8 = 41; }
                                        break;
                                    case ',':
                                        if (tmp_str_10 == ",") { tmp_case_8 = 42; }
                                        break;
                                    case '.':
                                        if (tmp_str_10 == ".") { tmp_case_8 = 43; }
                                        break;
                                    case '/':
                                        if (tmp_str_10 == "/") { tmp_case_8 = 44; }
                                        break;
                                    // The backslash case gives index 45, the highest index, which
                                    // maps to F_Edit_backslash.
                                    case '\\':
                                        if (tmp_str_10 == "\\") { tmp_case_8 = 45; }
                                        break;
                                }
                                // Maps the index to its edit field; each index from 0 to 45 names
                                // a different edit. If a key appears twice in F_Translations, its
                                // edit is filled twice, and the text from the later token is the
                                // one set last.
                                switch (tmp_case_8)
                                {
                                    case 0: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_A.Obj); break;
                                    case 1: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_B.Obj); break;
                                    case 2: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_C.Obj); break;
                                    case 3: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_D.Obj); break;
                                    case 4: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_E.Obj); break;
                                    case 5: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_F.Obj); break;
                                    case 6: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_G.Obj); break;
                                    case 7: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_H.Obj); break;
                                    case 8: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_I.Obj); break;
                                    case 9: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_J.Obj); break;
                                    case 10: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_K.Obj); break;
                                    case 11: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_L.Obj); break;
                                    case 12: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_M.Obj); break;
                                    case 13: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_N.Obj); break;
                                    case 14: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_O.Obj); break;
                                    case 15: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_P.Obj); break;
                                    case 16: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_Q.Obj); break;
                                    case 17: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_R.Obj); break;
                                    case 18: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_S.Obj); break;
                                    case 19: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_T.Obj); break;
                                    case 20: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_U.Obj); break;
                                    case 21: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_V.Obj); break;
                                    case 22: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_W.Obj); break;
                                    case 23: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_X.Obj); break;
                                    case 24: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_Y.Obj); break;
                                    case 25: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_Z.Obj); break;
                                    // Index 26 ('`') goes to F_Edit_tilda, following the field
                                    // name as declared.
                                    case 26: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_tilda.Obj); break;
                                    case 27: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_dog.Obj); break;
                                    case 28: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_sharp.Obj); break;
                                    case 29: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_dollar.Obj); break;
                                    case 30: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_percent.Obj); break;
                                    case 31: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_roof.Obj); break;
                                    case 32: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_amp.Obj); break;
                                    case 33: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_star.Obj); break;
                                    case 34: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_open_par.Obj); break;
                                    case 35: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_close_par.Obj); break;
                                    case 36: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_underline.Obj); break;
                                    case 37: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_plus.Obj); break;
                                    case 38: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_open_sq.Obj); break;
                                    case 39: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_close_sq.Obj); break;
                                    case 40: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_semicolon.Obj); break;
                                    case 41: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_apostroph.Obj); break;
                                    case 42: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_comma.Obj); break;
                                    case 43: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_dot.Obj); break;
                                    case 44: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_slash.Obj); break;
                                    case 45: AL4.AL4_object.Object_assign_hard(ref tmp_Edit, ((C_Options_find)THIS.hard_link.Obj).F_Edit_backslash.Obj); break;
                                }
                                ((C_Edit)tmp_Edit.Obj).Do.M_Set_text(AL4.AL4_system.Substring(tmp_ch, 1, tmp_ch.Length - 1));
                            }
                        }

                        ((C_Checkbox)((C_Options_find)THIS.hard_link.Obj).F_Use_translations.Obj).Do.M_Set_check(((C_Find)((C_Options_find)THIS.hard_link.Obj).F_Find_.Obj).F_Use_translations);
                        ((C_Checkbox)((C_Options_find)THIS.hard_link.Obj).F_Use_searching_in_files.Obj).Do.M_Set_check(((C_Find)((C_Options_find)THIS.hard_link.Obj).F_Find_.Obj).F_Translations_in_files);
                    }
                    finally
                    {
                        ((C_Options_find)THIS.hard_link.Obj.write).F_loading_tr = tmp_loading_tr_1;
                    }
                }
                catch (AL4.TooDeepRecursionException tmp_ex)
                {
                    // Same depth handling as in CONSTRUCT. On the quiet-return path the inner
                    // finally has already put F_loading_tr back.
                    AL4.AL4_system.Any_exception(tmp_ex);
                    if (AL4.AL4_system.Recursion_counter > 1)
                    {
                        throw;
                    }
                    return;
                }
            }
            finally
            {
                // Decrements the counter, empties the token list and drops tmp_Edit's hard
                // reference. That reference points to the edit chosen for the last processed
                // token, or to the placeholder if no token was processed.
                AL4.AL4_system.Recursion_counter--;
                tmp_trs.Clear();
                tmp_Edit.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Handler for changes in the dialog's controls. After its guards it branches on the
        /// sender's alias: either checkbox copies both checkbox states into C_Find, and any other
        /// sender rebuilds C_Find.F_Translations from all 46 edits. Both paths end with C_Find's
        /// M_Save_translations, so each accepted change is saved at once.
        /// </summary>
        public override void M_value_change()
        {
            // Same depth guard as in CONSTRUCT and M_shown.
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
            {
                throw new AL4.TooDeepRecursionException();
            }
            AL4.AL4_system.Recursion_counter++;

            try
            {
                try
                {
                    // Ignores changes until M_after_CONSTRUCT has set F_constructed, and also
                    // while M_shown is loading values (F_loading_tr). Without this guard, a change
                    // reported while the edits are being created or filled one by one would
                    // rebuild and save F_Translations from partly filled controls.
                    if (!((C_Options_find)THIS.hard_link.Obj).F_constructed || ((C_Options_find)THIS.hard_link.Obj).F_loading_tr)
                    {
                        // This return is inside the try, so the outer finally still undoes the
                        // increment.
                        return;
                    }

                    // Both checkboxes are read whichever one changed, so C_Find receives the pair
                    // exactly as shown. The other branch concatenates C_Options_find.M_nosp(edit,
                    // symbol) for A to Z, then ` , . / [ ] \ _ + ; ' @ # $ % ^ & * ( ). M_shown
                    // dispatches tokens by their first symbol, not by position, so the order of
                    // tokens in the string does not decide which edit each one fills.
                    if ("USE_TRANSLATIONS".Equals(THIS.Do.M_sender_alias()) || "USE_SEARCHING_IN_FILES".Equals(THIS.Do.M_sender_alias()))
                    {
                        ((C_Find)((C_Options_find)THIS.hard_link.Obj).F_Find_.Obj.write).F_Use_translations = ((C_Checkbox)((C_Options_find)THIS.hard_link.Obj).F_Use_translations.Obj).Do.M_Checked();
                        ((C_Find)((C_Options_find)THIS.hard_link.Obj).F_Find_.Obj.write).F_Translations_in_files = ((C_Checkbox)((C_Options_find)THIS.hard_link.Obj).F_Use_searching_in_files.Obj).Do.M_Checked();
                    }
                    else
                    {
                        ((C_Find)((C_Options_find)THIS.hard_link.Obj).F_Find_.Obj.write).F_Translations = C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_A, "A") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_B, "B") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_C, "C") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_D, "D") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_E, "E") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_F, "F") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_G, "G") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_H, "H") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_I, "I") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_J, "J") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_K, "K") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_L, "L") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_M, "M") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_N, "N") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_O, "O") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_P, "P") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_Q, "Q") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_R, "R") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_S, "S") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_T, "T") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_U, "U") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_V, "V") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_W, "W") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_X, "X") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_Y, "Y") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_Z, "Z") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_tilda, "`") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_comma, ",") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_dot, ".") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_slash, "/") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_open_sq, "[") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_close_sq, "]") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_backslash, "\\") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_underline, "_") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_plus, "+") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_semicolon, ";") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_apostroph, "'") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_dog, "@") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_sharp, "#") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_dollar, "$") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_percent, "%") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_roof, "^") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_amp, "&") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_star, "*") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_open_par, "(") + C_Options_find.M_nosp(((C_Options_find)THIS.hard_link.Obj).F_Edit_close_par, ")");
                    }
                    ((C_Find)((C_Options_find)THIS.hard_link.Obj).F_Find_.Obj).Do.M_Save_translations();
                }
                catch (AL4.TooDeepRecursionException tmp_ex)
                {
                    // Same handling as in CONSTRUCT: report the overflow, rethrow when nested,
                    // otherwise return quietly without saving.
                    AL4.AL4_system.Any_exception(tmp_ex);
                    if (AL4.AL4_system.Recursion_counter > 1)
                    {
                        throw;
                    }
                    return;
                }
            }
            finally
            {
                // Undoes the increment on every exit, including the early return when the dialog
                // is not constructed yet or is loading.
                AL4.AL4_system.Recursion_counter--;
            }
        }

        /// <summary>
        /// Releases the dialog's controls by hard-assigning each control field the NoneObj
        /// placeholder of its type, then unlinks F_Find_ with a weak assignment and calls
        /// base.DESTRUCT last. The release order differs from the construction order, but every one
        /// of the 46 labels, the 46 edits, the two checkboxes, the memo and the button is covered.
        /// Any new control field needs its own line here.
        /// </summary>
        public override void DESTRUCT()
        {

            try
            {
            }
            finally
            {
                // Fields are reached here as THIS.F_..., not through the hard_link.Obj.write path
                // that the other methods use.
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Use_translations, C_Checkbox.NoneObj_C_Checkbox);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_1, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_A, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_2, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_B, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_3, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_C, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_4, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_D, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_5, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_E, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_6, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_F, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_7, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_G, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_8, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_H, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_9, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_I, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_10, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_J, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_11, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_K, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_12, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_L, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_13, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_M, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_14, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_N, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_15, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_O, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_16, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_P, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_17, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_Q, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_18, C_Label.NoneObj_C_Label);
                // F_Edit_S is released before F_Label_19, and further down F_Edit_W and F_Edit_X
                // come before F_Label_24. The two lists are checked by field name, not by
                // position.
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_R, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_S, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_19, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_20, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_T, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_21, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_U, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_22, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_V, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_23, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_W, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_X, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_24, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_25, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_Y, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_26, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_Z, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_27, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_tilda, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_28, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_comma, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_29, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_dot, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_30, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_slash, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_31, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_open_sq, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_32, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_close_sq, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_33, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_backslash, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_34, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_dog, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_35, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_sharp, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_36, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_dollar, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_37, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_percent, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_38, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_roof, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_39, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_amp, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_40, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_41, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_star, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_42, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_open_par, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_43, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_close_par, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_underline, C_Edit.NoneObj_C_Edit);
                // The memo's reset sits among the symbol edits instead of next to the COL_3
                // controls it was created with.
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Memo_1, C_Memo.NoneObj_C_Memo);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_45, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_semicolon, C_Edit.NoneObj_C_Edit);
                // The second checkbox and the cancel button are released near the end, far from
                // F_Use_translations at the top of the list.
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Use_searching_in_files, C_Checkbox.NoneObj_C_Checkbox);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Button_close, C_Button.NoneObj_C_Button);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_46, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_apostroph, C_Edit.NoneObj_C_Edit);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_44, C_Label.NoneObj_C_Label);
                AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_plus, C_Edit.NoneObj_C_Edit);
                // F_Find_ is cleared with Object_assign_weak rather than a hard assignment,
                // consistent with a non-owning link to the C_Find whose settings this dialog
                // edits.
                AL4.AL4_object.Object_assign_weak(ref THIS.F_Find_, C_Find.NoneObj_C_Find);
                // The base teardown runs only after all of this class's own fields have been
                // reset.
                base.DESTRUCT();
            }
        }
    }
}
