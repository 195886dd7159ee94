/*
 * Drives a color-scheme dialog for the main C_Color_commander window, reached through F_Main_. It
 * builds the dialog's controls and turns the main window's per-extension color list into one
 * clickable label slot per distinct color. The user picks a slot or the directory entry and edits
 * its color with three channel bars, a hex field or keys, and the result goes back to the main
 * window and to files. F_Cur (slot index, -1 for none) and F_Dir (directory entry selected) hold
 * the selection: M_enter_slot loads the selected color into F_rgb, edits change F_rgb, and
 * M_leave_slot commits M_from_rgb back before the selection moves. M_paint records in F_drawn the
 * four rectangles that the mouse handlers later hit-test, and guarded handlers count their depth
 * in AL4_system.Recursion_counter.
 */
namespace EvviTor {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using AL4;
    /// <summary>
    /// Holds the behaviour of one C_Setup_colors object. Every method reads that object's data
    /// through THIS or THIS.hard_link.Obj and writes through the object's .write accessor. Methods
    /// reach one another through THIS.Do rather than by direct calls, so each step below goes
    /// through the bound object's method set.
    /// </summary>
    public class Methods_C_Setup_colors: Methods_C_Dialog {
        /// <summary>
        /// When no object is bound, THIS falls back to C_Setup_colors.NoneObj_C_Setup_colors, so
        /// code reading through it never meets a null This_obj.
        /// </summary>
        public C_Setup_colors THIS { get { if (This_obj == null) return C_Setup_colors.NoneObj_C_Setup_colors; return (C_Setup_colors)This_obj; }}
        /// <summary>Creates the method set bound to the given Setup_colors.</summary>
        ///<param name="obj_this">Target object</param>
        public Methods_C_Setup_colors(C_Setup_colors obj_this) { This_obj = obj_this; }
        /// <summary>
        /// The parameterless constructor leaves This_obj unset, so THIS returns the none object
        /// until This_obj is assigned.
        /// </summary>
        public Methods_C_Setup_colors() : base() { }
        /// <summary>Method-override that is called before constructing Setup_colors. Part of hierarchy construction.</summary>
        public virtual void M_before_CONSTRUCT() { }
        /// <summary>Construct Setup_colors</summary>
        public override void CONSTRUCT() {
            // The base class is constructed first. Only then is the depth guard checked and this
            // class's columns and controls built.
            base.CONSTRUCT();
            // Depth guard shared by every guarded method here. Past Max_recursion_deep it throws
            // before incrementing, so only calls that got past the guard are decremented again by
            // the finally block.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            // Four size records, one per column. Each is released with Discard_struct in the outer
            // finally, whatever happens in between.
            Ref_obj ref_obj_13_13 = C_Form.St_sizes_col.New(); //local object
            Ref_obj ref_obj_14_13 = C_Form.St_sizes_col.New(); //local object
            Ref_obj ref_obj_15_13 = C_Form.St_sizes_col.New(); //local object
            Ref_obj ref_obj_16_13 = C_Form.St_sizes_col.New(); //local object
            try {
                // The M_before_CONSTRUCT hook runs before any column or control of this class
                // exists.
                THIS.Do.M_before_CONSTRUCT();
                {
                    // F_in_construct is saved here, set true for the whole build and restored in
                    // the finally below. It goes back to its earlier value even when creating a
                    // control throws.
                    bool temp_11_17 = ((C_Setup_colors)THIS.hard_link.Obj).F_in_construct;
                    try {
                        ((C_Setup_colors)THIS.hard_link.Obj.write).F_in_construct = true;
                        // COL_COLORS gets the form's default sizes. The numeric second argument of
                        // M_new_column is passed through as it stands: 3 here, then 0, 4 and 2 for
                        // the later columns.
                        AL4_object.Object_assign_hard(ref ref_obj_13_13, C_Form.M_DEFAULT_SIZES().Obj);
                        ref_obj_13_13.Ref_dec_hard();
                        THIS.Do.M_new_column("COL_COLORS",3,ref_obj_13_13);
                        // Localized texts are indexed from First_localize_item_C_Setup_colors.
                        // Offsets 0 to 7 label the controls created here, 8 is the caption set in
                        // M_after_CONSTRUCT and 9 is the duplicate prompt in M_apply.
                        AL4_object.Object_assign_hard(ref ((C_Setup_colors)THIS.hard_link.Obj.write).F_Label_d,C_Label.New().Obj);
                        // The label's F_Form_ is a weak reference back to this dialog, while the
                        // dialog holds the label hard in F_Label_d. Its alias "paintbox_d" becomes
                        // "PAINTBOX_D" once M_click upper-cases it. A click on this label
                        // therefore selects the directory entry, just as a click on the directory
                        // paintbox does.
                        AL4_object.Object_assign_weak(ref ((C_Label)((C_Setup_colors)THIS.hard_link.Obj).F_Label_d.Obj.write).F_Form_,THIS.hard_link.Obj);
                        ((C_Label)((C_Setup_colors)THIS.hard_link.Obj).F_Label_d.Obj.write).F_Alias="paintbox_d";
                        ((C_Control)((C_Setup_colors)THIS.hard_link.Obj).F_Label_d.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Setup_colors)THIS.hard_link.Obj).F_Label_d.Obj).Do.M_Set_text(AL4_system.Localize_str[C_Setup_colors.First_localize_item_C_Setup_colors]);
                        // F_Paintbox_d is the directory sample that M_paint draws. Its height of
                        // 20 is the base that M_adjust_scale multiplies by the main window's
                        // F_Scale.
                        AL4_object.Object_assign_hard(ref ((C_Setup_colors)THIS.hard_link.Obj.write).F_Paintbox_d,C_Paintbox.M_New_paintbox(THIS.hard_link,"PAINTBOX_D","").Obj);
                        ((C_Setup_colors)THIS.hard_link.Obj).F_Paintbox_d.Ref_dec_hard();
                        ((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Paintbox_d.Obj).Do.M_Set_width(100);
                        ((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Paintbox_d.Obj).Do.M_Set_height(20);
                        // F_Bold_dir starts checked. M_after_CONSTRUCT then overwrites the check
                        // with the main window's F_Bold_dir.
                        AL4_object.Object_assign_hard(ref ((C_Setup_colors)THIS.hard_link.Obj.write).F_Bold_dir,C_Checkbox.M_New_checkbox(THIS.hard_link,"BOLD_DIR",AL4_system.Localize_str[1 + C_Setup_colors.First_localize_item_C_Setup_colors]).Obj);
                        ((C_Setup_colors)THIS.hard_link.Obj).F_Bold_dir.Ref_dec_hard();
                        ((C_Checkbox)((C_Setup_colors)THIS.hard_link.Obj).F_Bold_dir.Obj).Do.M_Set_check(true);
                        // This label gets the alias "LABEL_TEXT_DIR", not a name built from its
                        // field. It starts with an uppercase letter, so neither M_hidden_control
                        // nor the All bold handler treats it as a slot label.
                        AL4_object.Object_assign_hard(ref ((C_Setup_colors)THIS.hard_link.Obj.write).F_Label_text_ext,C_Label.New().Obj);
                        AL4_object.Object_assign_weak(ref ((C_Label)((C_Setup_colors)THIS.hard_link.Obj).F_Label_text_ext.Obj.write).F_Form_,THIS.hard_link.Obj);
                        ((C_Label)((C_Setup_colors)THIS.hard_link.Obj).F_Label_text_ext.Obj.write).F_Alias="LABEL_TEXT_DIR";
                        ((C_Control)((C_Setup_colors)THIS.hard_link.Obj).F_Label_text_ext.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Setup_colors)THIS.hard_link.Obj).F_Label_text_ext.Obj).Do.M_Set_text(AL4_system.Localize_str[2 + C_Setup_colors.First_localize_item_C_Setup_colors]);
                        // "<DIR>" is only the initial text. M_after_CONSTRUCT replaces it with the
                        // main window's F_Dir_ext, and M_apply and M_Save_colors_to_file read the
                        // edited text back.
                        AL4_object.Object_assign_hard(ref ((C_Setup_colors)THIS.hard_link.Obj.write).F_Edit_dir_ext,C_Edit.M_New_edit(THIS.hard_link,"EDIT_DIR_EXT").Obj);
                        ((C_Setup_colors)THIS.hard_link.Obj).F_Edit_dir_ext.Ref_dec_hard();
                        ((C_Edit)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_dir_ext.Obj).Do.M_Set_text("<DIR>");
                        // Unlike the other columns, COL_EXTENTIONS gets a fresh size record with
                        // f_Label set to 200 instead of the default sizes. M_after_CONSTRUCT and
                        // M_add_empty select this column again before they create slot labels.
                        AL4_object.Object_assign_hard(ref ref_obj_14_13,C_Form.St_sizes_col.New().Obj);
                        ((C_Form.St_sizes_col)ref_obj_14_13.Obj.write).f_Label=200;
                        THIS.Do.M_new_column("COL_EXTENTIONS",0,ref_obj_14_13);
                        AL4_object.Object_assign_hard(ref ((C_Setup_colors)THIS.hard_link.Obj.write).F_Label_font,C_Label.New().Obj);
                        AL4_object.Object_assign_weak(ref ((C_Label)((C_Setup_colors)THIS.hard_link.Obj).F_Label_font.Obj.write).F_Form_,THIS.hard_link.Obj);
                        ((C_Label)((C_Setup_colors)THIS.hard_link.Obj).F_Label_font.Obj.write).F_Alias="LABEL_FONT";
                        ((C_Control)((C_Setup_colors)THIS.hard_link.Obj).F_Label_font.Obj).Do.CONSTRUCT();
                        ((C_Label)((C_Setup_colors)THIS.hard_link.Obj).F_Label_font.Obj).Do.M_Set_text(AL4_system.Localize_str[3 + C_Setup_colors.First_localize_item_C_Setup_colors]);
                        // The font list is created empty. M_after_CONSTRUCT fills it with the
                        // sorted font names plus a leading blank entry.
                        AL4_object.Object_assign_hard(ref ((C_Setup_colors)THIS.hard_link.Obj.write).F_List_fonts,C_Combo.M_New_combo(THIS.hard_link,"LIST_FONTS","").Obj);
                        ((C_Setup_colors)THIS.hard_link.Obj).F_List_fonts.Ref_dec_hard();
                        // The All bold checkbox shows its own caption in bold through font style
                        // "B", whatever its check state.
                        AL4_object.Object_assign_hard(ref ((C_Setup_colors)THIS.hard_link.Obj.write).F_All_bold,C_Checkbox.M_New_checkbox(THIS.hard_link,"ALL_BOLD",AL4_system.Localize_str[4 + C_Setup_colors.First_localize_item_C_Setup_colors]).Obj);
                        ((C_Setup_colors)THIS.hard_link.Obj).F_All_bold.Ref_dec_hard();
                        ((C_Checkbox)((C_Setup_colors)THIS.hard_link.Obj).F_All_bold.Obj).Do.M_Set_font_style("B");
                        // COL_BUTTONS holds Apply, Save, Load and OK. Their aliases "APPLY",
                        // "SAVE", "LOAD" and "OK" are the names M_click dispatches on.
                        AL4_object.Object_assign_hard(ref ref_obj_15_13,C_Form.M_DEFAULT_SIZES().Obj);
                        ref_obj_15_13.Ref_dec_hard();
                        THIS.Do.M_new_column("COL_BUTTONS",4,ref_obj_15_13);
                        AL4_object.Object_assign_hard(ref ((C_Setup_colors)THIS.hard_link.Obj.write).F_Button_apply,C_Button.M_New_button(THIS.hard_link,"APPLY",AL4_system.Localize_str[5 + C_Setup_colors.First_localize_item_C_Setup_colors]).Obj);
                        ((C_Setup_colors)THIS.hard_link.Obj).F_Button_apply.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref ((C_Setup_colors)THIS.hard_link.Obj.write).F_Button_save,C_Button.M_New_button(THIS.hard_link,"SAVE",AL4_system.Localize_str[6 + C_Setup_colors.First_localize_item_C_Setup_colors]).Obj);
                        ((C_Setup_colors)THIS.hard_link.Obj).F_Button_save.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref ((C_Setup_colors)THIS.hard_link.Obj.write).F_Button_load,C_Button.M_New_button(THIS.hard_link,"LOAD",AL4_system.Localize_str[7 + C_Setup_colors.First_localize_item_C_Setup_colors]).Obj);
                        ((C_Setup_colors)THIS.hard_link.Obj).F_Button_load.Ref_dec_hard();
                        // OK gets a fixed caption instead of a localized one, and M_Make_default
                        // is called on it.
                        AL4_object.Object_assign_hard(ref ((C_Setup_colors)THIS.hard_link.Obj.write).F_Button_ok,C_Button.M_New_button(THIS.hard_link,"OK","OK [ENTER]").Obj);
                        ((C_Setup_colors)THIS.hard_link.Obj).F_Button_ok.Ref_dec_hard();
                        ((C_Button)((C_Setup_colors)THIS.hard_link.Obj).F_Button_ok.Obj).Do.M_Make_default();
                        // Both file dialogs share one filter and one default extension. A file
                        // written through Save is therefore offered again by Load.
                        AL4_object.Object_assign_hard(ref ((C_Setup_colors)THIS.hard_link.Obj.write).F_Dialog_save,C_Dialog_file.M_New_dialog_save(THIS.hard_link,"DIALOG_SAVE").Obj);
                        ((C_Setup_colors)THIS.hard_link.Obj).F_Dialog_save.Ref_dec_hard();
                        ((C_Dialog_file)((C_Setup_colors)THIS.hard_link.Obj).F_Dialog_save.Obj.write).F_Filter="Color commander colors|*.ccc";
                        ((C_Dialog_file)((C_Setup_colors)THIS.hard_link.Obj).F_Dialog_save.Obj.write).F_Default_ext="ccc";
                        AL4_object.Object_assign_hard(ref ((C_Setup_colors)THIS.hard_link.Obj.write).F_Dialog_load,C_Dialog_file.M_New_dialog_open(THIS.hard_link,"DIALOG_LOAD").Obj);
                        ((C_Setup_colors)THIS.hard_link.Obj).F_Dialog_load.Ref_dec_hard();
                        ((C_Dialog_file)((C_Setup_colors)THIS.hard_link.Obj).F_Dialog_load.Obj.write).F_Filter="Color commander colors|*.ccc";
                        ((C_Dialog_file)((C_Setup_colors)THIS.hard_link.Obj).F_Dialog_load.Obj.write).F_Default_ext="ccc";
                        // COL_EDIT holds the editing tools: F_Edit_color, where M_paint draws the
                        // channel bars and the swatch, then F_Edit_hex and the extension memo.
                        AL4_object.Object_assign_hard(ref ref_obj_16_13,C_Form.M_DEFAULT_SIZES().Obj);
                        ref_obj_16_13.Ref_dec_hard();
                        THIS.Do.M_new_column("COL_EDIT",2,ref_obj_16_13);
                        // F_Edit_color's height of 100 sets the bar layout in M_paint: each of the
                        // three bars gets a third of it.
                        AL4_object.Object_assign_hard(ref ((C_Setup_colors)THIS.hard_link.Obj.write).F_Edit_color,C_Paintbox.M_New_paintbox(THIS.hard_link,"EDIT_COLOR","").Obj);
                        ((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Ref_dec_hard();
                        ((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Obj).Do.M_Set_height(100);
                        // F_Edit_hex shows the value produced by M_from_rgb. Text typed into it
                        // feeds F_rgb through M_value_change.
                        AL4_object.Object_assign_hard(ref ((C_Setup_colors)THIS.hard_link.Obj.write).F_Edit_hex,C_Edit.M_New_edit(THIS.hard_link,"EDIT_HEX").Obj);
                        ((C_Setup_colors)THIS.hard_link.Obj).F_Edit_hex.Ref_dec_hard();
                        // F_Memo_ext is the only control added to F_grayable here, and MEMO_EXT is
                        // the only alias M_disabled answers for. M_adjust_scale also scales its
                        // font along with the labels.
                        AL4_object.Object_assign_hard(ref ((C_Setup_colors)THIS.hard_link.Obj.write).F_Memo_ext,C_Memo.M_New_memo(THIS.hard_link,"MEMO_EXT",2).Obj);
                        ((C_Setup_colors)THIS.hard_link.Obj).F_grayable.Add(((C_Setup_colors)THIS.hard_link.Obj).F_Memo_ext);
                        ((C_Setup_colors)THIS.hard_link.Obj).F_Memo_ext.Ref_dec_hard();
                        ((C_Memo)((C_Setup_colors)THIS.hard_link.Obj).F_Memo_ext.Obj).Do.M_Set_anchor_bottom(true);
                        // The 500 by 400 size is set after every control exists. M_after_CONSTRUCT
                        // then runs while F_in_construct is still true.
                        THIS.Do.M_Set_size(500,400,0);
                        THIS.Do.M_after_CONSTRUCT();
                    } finally {
                        ((C_Setup_colors)THIS.hard_link.Obj.write).F_in_construct=temp_11_17;
                    }
                }
            } catch (OutOfMemoryException unhandled_ex_13_54) {
                // Error handling used by every guarded method here. The exception goes to
                // Any_exception and is rethrown if Recursion_counter is above 1, meaning an outer
                // guarded call is still active; the outermost call swallows it. At this point the
                // counter still includes this call, because the finally decrement has not run yet.
                AL4_system.Any_exception(unhandled_ex_13_54); if (AL4_system.Recursion_counter > 1) throw; else return;
            } catch (TooDeepRecursionException unhandled_ex_13_54) {
                AL4_system.Any_exception(unhandled_ex_13_54); if (AL4_system.Recursion_counter > 1) throw; else return;
            } finally {
                // Runs on every exit after the guard let the call in. It keeps Recursion_counter
                // balanced and frees the four size records.
                AL4_system.Recursion_counter--;
                ref_obj_13_13.Discard_struct();
                ref_obj_14_13.Discard_struct();
                ref_obj_15_13.Discard_struct();
                ref_obj_16_13.Discard_struct();
            }
        }
        /// <summary>Method performed after CONSTRUCT</summary>
        public virtual void M_after_CONSTRUCT() {
            // Fills the constructed dialog from the main window: the caption and colors, the
            // directory and font settings, one slot per distinct color, the trailing entry slot,
            // and finally the scaled fonts. The temporary lists from allocate_list_temps back the
            // FixAStr views made below and are handed back in the finally block.
            List<ArrayAny> list_temps = AL4.ArrayAny.allocate_list_temps();
            DynAStr str_9_14 = new DynAStr(); //local object
            long int_10_14 = 0; //local direct or null object
            DynAInt pos_ints_11_14 = new DynAInt(); //local object
            long int_15_14 = 0; //local direct or null object
            long int_18_18 = 0; //local direct or null object
            DynAStr parts_ext_20_18 = new DynAStr(); //local object
            long int_22_21 = 0; //local direct or null object
            // ref_obj_27_18 and ref_obj_28_18 are reused for each slot made in the loop below.
            // Only the last of each is released in the finally block.
            Ref_obj ref_obj_27_18 = C_Label.NoneObj_C_Label.hard_link; //local object
            Ref_obj ref_obj_28_18 = C_Setup_colors.St_colored_lab.New(); //local object
            string str_29_18 = ""; //local direct or null object
            try {
                // The caption uses localized offset 8. The dialog colors pass through the main
                // window's theme, like every color shown in this dialog.
                THIS.Do.M_Set_caption(AL4_system.Localize_str[8 + C_Setup_colors.First_localize_item_C_Setup_colors]);
                THIS.Do.M_Set_colors(THIS.Do.M_themed_fore(0xff000000),THIS.Do.M_themed_back(0xffffffff));
                // The colors are read on their first use, as M_Color_by_ext does, when no file row
                // has been painted yet, so that the dialog shows and keeps the saved scheme.
                if (((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).F_Colors.Count==0) {
                    ((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Load_colors();
                }
                {
                    // While F_no_edit is true, M_value_change ignores change events. Copying the
                    // main window's settings into the controls therefore neither marks the dialog
                    // changed nor rewrites a slot. F_Dir_highlight, filled here, is the dialog's
                    // working copy of the directory color; only M_apply writes it back to
                    // F_Highlight_dir.
                    bool temp_88_18 = ((C_Setup_colors)THIS.hard_link.Obj).F_no_edit;
                    try {
                        ((C_Setup_colors)THIS.hard_link.Obj.write).F_no_edit=true;
                        ((C_Setup_colors)THIS.hard_link.Obj.write).F_Dir_highlight=((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).F_Highlight_dir;
                        ((C_Label)((C_Setup_colors)THIS.hard_link.Obj).F_Label_d.Obj).Do.M_Set_foreground(THIS.Do.M_themed_fore(((C_Setup_colors)THIS.hard_link.Obj).F_Dir_highlight));
                        ((C_Checkbox)((C_Setup_colors)THIS.hard_link.Obj).F_Bold_dir.Obj).Do.M_Set_check(((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).F_Bold_dir);
                        ((C_Edit)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_dir_ext.Obj).Do.M_Set_text(((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).F_Dir_ext);
                        ((C_Checkbox)((C_Setup_colors)THIS.hard_link.Obj).F_All_bold.Obj).Do.M_Set_check(((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).F_All_bold);
                    } finally {
                        ((C_Setup_colors)THIS.hard_link.Obj.write).F_no_edit=temp_88_18;
                    }
                }
                // Delete_range from 0 with 2147483647, the largest int, empties the list whatever
                // its length. The same call empties every list reused in this class.
                str_9_14.Delete_range(0,2147483647);
                C_Font.M_Get_fonts(str_9_14,0);
                // The font names are sorted first, and then an empty entry is inserted at index 0.
                // The combo thus offers a blank choice, which M_Save_colors_to_file writes as no
                // font line.
                C_Sorting.M_Sort_str(FixAStr.new_FixAStr(list_temps,str_9_14,0,str_9_14.Count - 1));
                str_9_14.Insert(0,"");
                ((C_Combo)((C_Setup_colors)THIS.hard_link.Obj).F_List_fonts.Obj).Do.M_Set_array(FixAStr.new_FixAStr(list_temps,str_9_14,0,str_9_14.Count - 1));
                // M_Find looks up the main window's F_Font_files in the list. A negative result
                // leaves the combo without a selection.
                int_10_14=((C_Combo)((C_Setup_colors)THIS.hard_link.Obj).F_List_fonts.Obj).Do.M_Find(((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).F_Font_files);
                if (int_10_14 >= 0) {
                    ((C_Combo)((C_Setup_colors)THIS.hard_link.Obj).F_List_fonts.Obj).Do.M_Select(int_10_14);
                }
                // Slot labels join COL_EXTENTIONS, whatever column was current before.
                THIS.Do.M_Set_current_column("COL_EXTENTIONS");
                // pos_ints_11_14 records each color that has already been handled. The loop below
                // therefore makes at most one slot per distinct color, in the order in which each
                // color first appears in F_Colors.
                pos_ints_11_14.Delete_range(0,2147483647);
                {long 
                    tempbool_to_83_18 = ((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).F_Colors.Count - 1;
                    for (int_15_14=0; int_15_14<=tempbool_to_83_18; int_15_14++) {
                        AL4.ArrayAny.clear_list_temps(list_temps);
                        // Entry i is skipped when its color is already in pos_ints_11_14.
                        // Otherwise the inner loop collects the non-empty extensions of every
                        // entry from i on with the same color. For example, with F_Colors = (A,
                        // "cs"), (B, "txt"), (A, "vb"), slot c0 gets color A with "cs, vb" and
                        // slot c1 gets B with "txt".
                        int_18_18=((C_Color_commander.St_color_set)((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).F_Colors.get_obj((int)(int_15_14)).Obj).f_Color;
                        if (pos_ints_11_14.IndexOf(int_18_18) < 0) {
                            parts_ext_20_18.Delete_range(0,2147483647);
                            parts_ext_20_18.Clear();
                            pos_ints_11_14.Add(int_18_18);
                            {long 
                                tempbool_to_143_36 = ((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).F_Colors.Count - 1;
                                // The inner scan can start at i, because an earlier entry with
                                // this color would already have put the color in pos_ints_11_14.
                                for (int_22_21=int_15_14; int_22_21<=tempbool_to_143_36; int_22_21++) {
                                    if (((C_Color_commander.St_color_set)((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).F_Colors.get_obj((int)(int_22_21)).Obj).f_Color==int_18_18 && !"".Equals(((C_Color_commander.St_color_set)((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).F_Colors.get_obj((int)(int_22_21)).Obj).f_Ext)) {
                                        parts_ext_20_18.Add(((C_Color_commander.St_color_set)((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).F_Colors.get_obj((int)(int_22_21)).Obj).f_Ext);
                                    }}
                            }
                            // A color whose entries all have empty extensions is recorded as
                            // handled but gets no slot.
                            if (parts_ext_20_18.Count != 0) {
                                // Each slot label is named "c" plus F_Labels.Count, the index its
                                // record gets when added at the end. M_click reads that number
                                // back from the alias, and M_hidden_control and the All bold
                                // handler look for the lowercase "c" prefix.
                                AL4_object.Object_assign_hard(ref ref_obj_27_18,C_Label.New().Obj);
                                AL4_object.Object_assign_weak(ref ((C_Label)ref_obj_27_18.Obj.write).F_Form_,THIS.hard_link.Obj);
                                ((C_Label)ref_obj_27_18.Obj.write).F_Alias="c" + AL4_system.Str(((C_Setup_colors)THIS.hard_link.Obj).F_Labels.Count);
                                ((C_Control)ref_obj_27_18.Obj).Do.CONSTRUCT();
                                ((C_Label)ref_obj_27_18.Obj).Do.M_Set_text(C_String_functions.M_Merge1(FixAStr.new_FixAStr(list_temps,parts_ext_20_18,0,parts_ext_20_18.Count - 1),", "));
                                ((C_Label)ref_obj_27_18.Obj).Do.M_Set_foreground(THIS.Do.M_themed_fore(int_18_18));
                                ((C_Label)ref_obj_27_18.Obj).Do.M_Set_font_style(C_String_functions.M_if(((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).F_All_bold,"B"));
                                ((C_Form)THIS.hard_link.Obj.write).F_can_hide.Add(ref_obj_27_18);
                                // The slot record holds a weak reference to its label, the raw
                                // unthemed color and its own extension list. F_Labels receives a
                                // clone of it.
                                AL4_object.Object_assign_hard(ref ref_obj_28_18,C_Setup_colors.St_colored_lab.New().Obj);
                                AL4_object.Object_assign_weak(ref ((C_Setup_colors.St_colored_lab)ref_obj_28_18.Obj.write).f_Label_,ref_obj_27_18.Obj);
                                ((C_Setup_colors.St_colored_lab)ref_obj_28_18.Obj.write).f_Color=int_18_18;
                                {long 
                                    tempbool_to_222_54 = parts_ext_20_18.Count - 1;
                                    // Every collected extension goes into the record's f_Ext in
                                    // the same order as on the label text.
                                    for (int_22_21=0; int_22_21<=tempbool_to_222_54; int_22_21++) {
                                        str_29_18=parts_ext_20_18.get_str((int)(int_22_21));
                                        ((C_Setup_colors.St_colored_lab)ref_obj_28_18.Obj.write).f_Ext.Add(str_29_18);
                                    }}
                                ((C_Setup_colors)THIS.hard_link.Obj.write).F_Labels.Add(((Structure_any)((Structure_any)ref_obj_28_18.Obj).Clone().Obj).Clone());
                            }
                        }}
                }
                // After the slots built from F_Colors, M_add_empty adds the trailing entry slot,
                // seeded with F_Extensions_now. M_adjust_scale then sizes every label made so far.
                THIS.Do.M_add_empty(((C_Setup_colors)THIS.hard_link.Obj).F_Extensions_now);
                THIS.Do.M_adjust_scale();
            } catch (OutOfMemoryException unhandled_ex_146_17) {
                AL4_system.Any_exception(unhandled_ex_146_17); if (AL4_system.Recursion_counter > 1) throw; else return;
            } finally {
                // The local lists are emptied, the reused label and record references are
                // released, and the temporary lists are handed back, even after an error.
                str_9_14.Clear();
                pos_ints_11_14.Clear();
                parts_ext_20_18.Clear();
                ref_obj_27_18.Ref_dec_hard();
                ref_obj_28_18.Discard_struct();
                AL4.ArrayAny.release_temp_lists(list_temps);
            }
        }
        /// <summary>
        /// Applies the main window's F_Scale. Every child label and the extension memo get font
        /// size 12 times the scale, and the directory sample gets height 20 times the scale:
        /// F_Scale 1.5 gives font size 18 and height 30. It runs after M_after_CONSTRUCT and after
        /// each Ctrl+wheel step.
        /// </summary>
        public virtual void M_adjust_scale() {
            Ref_obj ref_obj_44_13 = C_Control.NoneObj_C_Control.hard_link; //local object
            try {
                {long 
                    tempbool_to_67_17 = ((C_Setup_colors)THIS.hard_link.Obj).F_Child.Count - 1;
                    for (long ctrl_65_13 = 0; ctrl_65_13 <= tempbool_to_67_17; ctrl_65_13++) {
                        AL4_object.Object_assign_hard(ref ref_obj_44_13,((C_Setup_colors)THIS.hard_link.Obj).F_Child.get_obj((int)(ctrl_65_13)).Obj);
                        // As_obj yields the label none object for a child that is not a C_Label,
                        // so Is_none separates labels from other controls. The memo is matched by
                        // identity instead.
                        if (!AL4_system.Is_none(AL4_system.As_obj(ref_obj_44_13,C_Label.NoneObj_C_Label.hard_link)) || ref_obj_44_13.Obj==((C_Setup_colors)THIS.hard_link.Obj).F_Memo_ext.Obj) {
                            ((C_Control)ref_obj_44_13.Obj).Do.M_Set_font_size(12 * ((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).F_Scale);
                        } else if (ref_obj_44_13.Obj==((C_Setup_colors)THIS.hard_link.Obj).F_Paintbox_d.Obj) {
                            ((C_Control)ref_obj_44_13.Obj).Do.M_Set_height(20 * ((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).F_Scale);
                        }}
                }
            } finally {
                ref_obj_44_13.Ref_dec_hard();
            }
        }
        /// <summary>
        /// Adds the trailing slot used to start a new group of extensions. With X_E empty, the new
        /// label shows a dashed placeholder. With a comma list, each listed extension is moved out
        /// of the slot that holds it, and the new slot takes that slot's color. The color
        /// 0xffc0c0c0 set at the start is kept only when no listed extension is moved.
        /// </summary>
        public virtual void M_add_empty(string X_E) {
            List<ArrayAny> list_temps = AL4.ArrayAny.allocate_list_temps();
            Ref_obj new_label_15_17 = C_Label.NoneObj_C_Label.hard_link; //local object
            Ref_obj new_slot_16_17 = C_Setup_colors.St_colored_lab.New(); //local object
            DynAStr parts_17_17 = new DynAStr(); //local object
            string str_18_17 = ""; //local direct or null object
            long int_19_17 = 0; //local direct or null object
            try {
                // Only one trailing slot without extensions is kept. If the last slot already has
                // none, nothing is added. With no slots at all, the first one is added.
                if (((C_Setup_colors)THIS.hard_link.Obj).F_Labels.Count > 0 && ((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(((C_Setup_colors)THIS.hard_link.Obj).F_Labels.Count - 1)).Obj).f_Ext.Count==0) {
                    return;
                }
                // The new label joins COL_EXTENTIONS, whichever column was current before.
                THIS.Do.M_Set_current_column("COL_EXTENTIONS");
                AL4_object.Object_assign_hard(ref new_label_15_17,C_Label.New().Obj);
                // The label's weak F_Form_ points back at the dialog, as for every label made
                // here. Its alias uses F_Labels.Count, matching the position at which the slot
                // record is appended at the end of this method.
                AL4_object.Object_assign_weak(ref ((C_Label)new_label_15_17.Obj.write).F_Form_,THIS.hard_link.Obj);
                ((C_Label)new_label_15_17.Obj.write).F_Alias="c" + AL4_system.Str(((C_Setup_colors)THIS.hard_link.Obj).F_Labels.Count);
                ((C_Control)new_label_15_17.Obj).Do.CONSTRUCT();
                AL4_object.Object_assign_hard(ref new_slot_16_17,C_Setup_colors.St_colored_lab.New().Obj);
                // The slot links to its label weakly. The dialog keeps its own hard hold on the
                // label through F_can_hide.
                AL4_object.Object_assign_weak(ref ((C_Setup_colors.St_colored_lab)new_slot_16_17.Obj.write).f_Label_,new_label_15_17.Obj);
                ((C_Setup_colors.St_colored_lab)new_slot_16_17.Obj.write).f_Color=0xffc0c0c0;
                // With a list, the label text names every extension in X_E, including one that
                // stayed behind as the only extension of another slot and so never entered the new
                // slot's f_Ext. With an empty X_E, the label shows a row of dashes instead; that
                // text is not empty, so M_hidden_control keeps the label visible.
                if (!"".Equals(X_E)) {
                    parts_17_17.Delete_range(0,2147483647);
                    // Example: with X_E = "cs,vb" and slot 0 holding cs, vb and txt, cs and then
                    // vb are removed from slot 0, leaving txt. The new slot gets cs and vb with
                    // slot 0's color. Had slot 0 held only cs, cs would have stayed there and not
                    // been added to the new slot.
                    C_String_functions.M_Split(parts_17_17,X_E,",");
                    {long 
                        tempbool_to_75_22 = parts_17_17.Count - 1;
                        for (long pp_21_21 = 0; pp_21_21 <= tempbool_to_75_22; pp_21_21++) {
                            str_18_17=parts_17_17.get_str((int)(pp_21_21));
                            // sole_ext_22_21 is reset for each extension. It turns true when a
                            // slot holds this extension as its only one, and the break then ends
                            // the scan over slots for it.
                            bool sole_ext_22_21 = false;
                            {long 
                                tempbool_to_131_35 = ((C_Setup_colors)THIS.hard_link.Obj).F_Labels.Count - 1;
                                for (int_19_17=0; int_19_17<=tempbool_to_131_35; int_19_17++) {
                                    AL4.ArrayAny.clear_list_temps(list_temps);
                                    // For a slot that holds the extension among others, the
                                    // extension is removed, the slot's label text is rebuilt from
                                    // what remains, and the new slot takes that slot's color. When
                                    // several slots match, the last one scanned sets the color.
                                    if (((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(int_19_17)).Obj).f_Ext.IndexOf(str_18_17) >= 0) {
                                        if (((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(int_19_17)).Obj).f_Ext.Count==1) {
                                            sole_ext_22_21 = true;
                                            break;
                                        }
                                        ((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(int_19_17)).Obj).f_Ext.Remove(str_18_17);
                                        ((C_Label)((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(int_19_17)).Obj).f_Label_.Obj).Do.M_Set_text(C_String_functions.M_Merge1(FixAStr.new_FixAStr(list_temps,((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(int_19_17)).Obj).f_Ext,0,((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(int_19_17)).Obj).f_Ext.Count - 1),", "));
                                        ((C_Setup_colors.St_colored_lab)new_slot_16_17.Obj.write).f_Color=((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(int_19_17)).Obj).f_Color;
                                    }
                                    }}
                            // An extension is added to the new slot unless it was the only
                            // extension of some slot.
                            if (!sole_ext_22_21) {
                                ((C_Setup_colors.St_colored_lab)new_slot_16_17.Obj.write).f_Ext.Add(str_18_17);
                            }
                        }
                    }
                    ((C_Label)new_label_15_17.Obj).Do.M_Set_text(C_String_functions.M_Merge1(FixAStr.new_FixAStr(list_temps,parts_17_17,0,parts_17_17.Count - 1),", "));
                    ((C_Label)new_label_15_17.Obj).Do.M_Set_foreground(THIS.Do.M_themed_fore(((C_Setup_colors.St_colored_lab)new_slot_16_17.Obj).f_Color));
                } else {
                    ((C_Label)new_label_15_17.Obj).Do.M_Set_text("-------------------");
                }
                ((C_Form)THIS.hard_link.Obj.write).F_can_hide.Add(new_label_15_17);
                ((C_Setup_colors)THIS.hard_link.Obj.write).F_Labels.Add(((Structure_any)((Structure_any)new_slot_16_17.Obj).Clone().Obj).Clone());
            } catch (OutOfMemoryException unhandled_ex_146_17) {
                AL4_system.Any_exception(unhandled_ex_146_17); if (AL4_system.Recursion_counter > 1) throw; else return;
            } finally {
                new_label_15_17.Ref_dec_hard();
                new_slot_16_17.Discard_struct();
                parts_17_17.Clear();
                AL4.ArrayAny.release_temp_lists(list_temps);
            }
        }
        /// <summary>
        /// Foreground theming, delegated to the main window. Stored colors stay unthemed and pass
        /// through here only when they are shown.
        /// </summary>
        public virtual long M_themed_fore(long X_C) {
            long longres = 0;
            longres = ((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(X_C);
            return longres;
        } //M_themed_fore///
        /// <summary>
        /// Background counterpart of M_themed_fore, delegated the same way.
        /// </summary>
        public virtual long M_themed_back(long X_C) {
            long longres = 0;
            longres = ((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(X_C);
            return longres;
        } //M_themed_back///
        /// <summary>Method overridden by disabling condition</summary>
        public override bool M_disabled() {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            bool result = false;
            int case_111_16;
            string str_0_26;
            try {
                case_111_16=-1;
                str_0_26=THIS.Do.M_sender_alias();
                if (str_0_26==null) str_0_26="";
                switch(str_0_26.Length > 0 ? str_0_26[0] : '\0') {
                    case'M': if (str_0_26=="MEMO_EXT") { case_111_16=0; } break;
                    default: break;
                }
                // Only MEMO_EXT gets an answer. The memo is disabled while F_Cur is negative, that
                // is while no slot or only the directory entry is selected. M_value_change's memo
                // branch indexes F_Labels by F_Cur, so this keeps it from running on a negative
                // index. Every other sender gets false.
                switch (case_111_16) {
                    case 0 :
                        result = ((C_Setup_colors)THIS.hard_link.Obj).F_Cur < 0;
                        return result;
                } //case
            } catch (TooDeepRecursionException unhandled_ex_111_44) {
                AL4_system.Any_exception(unhandled_ex_111_44); if (AL4_system.Recursion_counter > 1) throw; else return false;
            } finally { AL4_system.Recursion_counter--; }
            return result;
        } //M_disabled///
        /// <summary>
        /// Commits the color being edited. The return value is true when the slot was blanked or
        /// the directory entry was left. For X_pos of 0 or more, the slot's f_Color becomes
        /// M_from_rgb and its label gets back normal colors after the reversed look that
        /// M_enter_slot gave it. A negative X_pos skips the slot part. F_Cur is never changed here;
        /// callers set it.
        /// </summary>
        public virtual bool M_leave_slot(long X_pos) {
            bool result = false;
            if (X_pos >= 0) {
                ((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(X_pos)).Obj.write).f_Color=THIS.Do.M_from_rgb();
                ((C_Label)((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(X_pos)).Obj).f_Label_.Obj).Do.M_Set_foreground(THIS.Do.M_themed_fore(((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(X_pos)).Obj).f_Color));
                ((C_Label)((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(X_pos)).Obj).f_Label_.Obj).Do.M_Set_background(THIS.Do.M_themed_back(0xffffffff));
                // A slot left with no extensions is blanked so that M_hidden_control hides it. The
                // last slot is kept visible as the entry slot. A true result tells the caller that
                // the slot was hidden; it keeps its index in F_Labels.
                if (((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(X_pos)).Obj).f_Ext.Count==0 && X_pos < ((C_Setup_colors)THIS.hard_link.Obj).F_Labels.Count - 1) {
                    ((C_Label)((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(X_pos)).Obj).f_Label_.Obj).Do.M_Set_text("");
                    // The slot keeps its index in F_Labels, so callers stepping through slots land
                    // on it again.
                    result=true;
                }
            }
            // If the directory entry is selected, it is deselected, its color is committed to
            // F_Dir_highlight and its sample repainted. This also makes the result true; Alt+Down
            // in M_key_down uses that to stop at slot 0 instead of stepping past it.
            if (((C_Setup_colors)THIS.hard_link.Obj).F_Dir) {
                ((C_Setup_colors)THIS.hard_link.Obj.write).F_Dir=false;
                ((C_Setup_colors)THIS.hard_link.Obj.write).F_Dir_highlight=THIS.Do.M_from_rgb();
                ((C_Label)((C_Setup_colors)THIS.hard_link.Obj).F_Label_d.Obj).Do.M_Set_foreground(THIS.Do.M_themed_fore(((C_Setup_colors)THIS.hard_link.Obj).F_Dir_highlight));
                ((C_Label)((C_Setup_colors)THIS.hard_link.Obj).F_Label_d.Obj).Do.M_Set_background(THIS.Do.M_themed_back(0xffffffff));
                ((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Paintbox_d.Obj).Do.M_Invalidate_all();
                result=true;
            }
            return result;
        } //M_leave_slot///
        /// <summary>
        /// Loads the selection into the editor and shows it reversed. A slot label gets foreground
        /// from the themed 0xffffffff and background from its own color; the directory label gets
        /// the same two swapped roles. F_rgb is filled from the stored color, the hex field
        /// refreshed, and F_Initial recorded for the lower half of the swatch in M_paint. With
        /// neither a slot nor the directory selected, only the repaint and M_Any_change run.
        /// </summary>
        public virtual void M_enter_slot() {
            List<ArrayAny> list_temps = AL4.ArrayAny.allocate_list_temps();
            long int_13_17 = 0; //local direct or null object
            try {
                if (((C_Setup_colors)THIS.hard_link.Obj).F_Cur >= 0) {
                    ((C_Label)((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(((C_Setup_colors)THIS.hard_link.Obj).F_Cur)).Obj).f_Label_.Obj).Do.M_Set_foreground(THIS.Do.M_themed_fore(0xffffffff));
                    ((C_Label)((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(((C_Setup_colors)THIS.hard_link.Obj).F_Cur)).Obj).f_Label_.Obj).Do.M_Set_background(THIS.Do.M_themed_back(((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(((C_Setup_colors)THIS.hard_link.Obj).F_Cur)).Obj).f_Color));
                    {long 
                        tempbool_to_36_21 = 2;
                        // Channel i is byte i of the color divided by 255: a low byte of 0x33
                        // gives 51/255 = 0.2 for channel 0, and bytes 1 and 2 feed channels 1 and
                        // 2. The top byte is not read. set_real addresses indexes 0 to 2 of F_rgb,
                        // which M_paint fills with three entries on its first call.
                        for (int_13_17=0; int_13_17<=tempbool_to_36_21; int_13_17++) {
                            ((C_Setup_colors)THIS.hard_link.Obj.write).F_rgb.set_real((int)(int_13_17),AL4_system.Safe_div(AL4_system.ShiftRight(((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(((C_Setup_colors)THIS.hard_link.Obj).F_Cur)).Obj).f_Color,(int)(8 * int_13_17)) & 0xff,255));
                        }}
                    THIS.Do.M_update_hex();
                    ((C_Setup_colors)THIS.hard_link.Obj.write).F_Initial=((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(((C_Setup_colors)THIS.hard_link.Obj).F_Cur)).Obj).f_Color;
                    {bool 
                        temp_40_28 = ((C_Setup_colors)THIS.hard_link.Obj).F_no_edit;
                        // The memo shows the extensions separated by spaces, plus a trailing
                        // space, in the form M_value_change splits again. F_no_edit keeps this
                        // filling from being read back as an edit of the slot.
                        try {
                            ((C_Setup_colors)THIS.hard_link.Obj.write).F_no_edit=true;
                            ((C_Memo)((C_Setup_colors)THIS.hard_link.Obj).F_Memo_ext.Obj).Do.M_Set_text(C_String_functions.M_Merge1(FixAStr.new_FixAStr(list_temps,((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(((C_Setup_colors)THIS.hard_link.Obj).F_Cur)).Obj).f_Ext,0,((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(((C_Setup_colors)THIS.hard_link.Obj).F_Cur)).Obj).f_Ext.Count - 1)," ") + " ");
                        } finally {
                            ((C_Setup_colors)THIS.hard_link.Obj.write).F_no_edit=temp_40_28;
                        }
                    }
                } else if (((C_Setup_colors)THIS.hard_link.Obj).F_Dir) {
                    ((C_Label)((C_Setup_colors)THIS.hard_link.Obj).F_Label_d.Obj).Do.M_Set_foreground(THIS.Do.M_themed_back(0xffffffff));
                    ((C_Label)((C_Setup_colors)THIS.hard_link.Obj).F_Label_d.Obj).Do.M_Set_background(THIS.Do.M_themed_fore(((C_Setup_colors)THIS.hard_link.Obj).F_Dir_highlight));
                    {long 
                        tempbool_to_50_21 = 2;
                        // Same per-byte split as for a slot, taken from F_Dir_highlight. The
                        // directory sample is repainted as well, so it shows the reversed look.
                        for (int_13_17=0; int_13_17<=tempbool_to_50_21; int_13_17++) {
                            ((C_Setup_colors)THIS.hard_link.Obj.write).F_rgb.set_real((int)(int_13_17),AL4_system.Safe_div(AL4_system.ShiftRight(((C_Setup_colors)THIS.hard_link.Obj).F_Dir_highlight,(int)(8 * int_13_17)) & 0xff,255));
                        }}
                    THIS.Do.M_update_hex();
                    ((C_Setup_colors)THIS.hard_link.Obj.write).F_Initial=((C_Setup_colors)THIS.hard_link.Obj).F_Dir_highlight;
                    ((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Paintbox_d.Obj).Do.M_Invalidate_all();
                }
                ((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Obj).Do.M_Invalidate_all();
                // F_Edit_color is repainted for both kinds of selection before M_Any_change runs.
                THIS.Do.M_Any_change();
            } finally {
                AL4.ArrayAny.release_temp_lists(list_temps);
            }
        }//M_enter_slot//
        /// <summary>Method overridden for getting click events</summary>
        public override void M_click() {
            // Slot labels are handled first: alias "c3" selects slot 3. A click on the slot
            // already selected does nothing; otherwise the old selection is committed and the new
            // one loaded. All other aliases are matched after upper-casing.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            long int_10_17 = 0; //local direct or null object
            int case_13_13;
            string str_0_23;
            try {
                if (C_String_functions.M_Starting(THIS.Do.M_sender_alias(),"c")) {
                    int_10_17=AL4_system.Int(C_String_functions.M_Remove_starting(THIS.Do.M_sender_alias(),"c"));
                    // The index comes from AL4_system.Int on the alias without its leading "c".
                    // M_click does not check it against F_Labels.Count.
                    if (int_10_17==((C_Setup_colors)THIS.hard_link.Obj).F_Cur) {
                        return;
                    }
                    if (((C_Setup_colors)THIS.hard_link.Obj).F_Cur >= 0 || ((C_Setup_colors)THIS.hard_link.Obj).F_Dir) {
                        // The old slot is left first. A slot that this hides keeps its place in
                        // F_Labels, so the clicked index needs no change.
                        THIS.Do.M_leave_slot(((C_Setup_colors)THIS.hard_link.Obj).F_Cur);
                    }
                    ((C_Setup_colors)THIS.hard_link.Obj.write).F_Cur=int_10_17;
                    // M_enter_slot runs after F_Cur is set, so it loads the clicked slot.
                    THIS.Do.M_enter_slot();
                    return;
                }
                // Dispatch runs on the first character and then an exact compare. A null alias
                // counts as empty and falls to the default. The 'M' and 'N' branches match
                // nothing.
                case_13_13=-1;
                str_0_23=C_String_functions.M_Upper(THIS.Do.M_sender_alias());
                if (str_0_23==null) str_0_23="";
                switch(str_0_23.Length > 0 ? str_0_23[0] : '\0') {
                    case'P': if (str_0_23=="PAINTBOX_D") { case_13_13=0; } break;
                    case'O': if (str_0_23=="OK") { case_13_13=1; } break;
                    case'A': if (str_0_23=="APPLY") { case_13_13=2; } break;
                    case'S': if (str_0_23=="SAVE") { case_13_13=3; } break;
                    case'L': if (str_0_23=="LOAD") { case_13_13=4; } break;
                    case'M': break;
                    case'N': break;
                    default: break;
                }
                switch (case_13_13) {
                    // PAINTBOX_D, whether from the sample or from F_Label_d, commits an active
                    // slot and then selects the directory entry with F_Cur -1 and F_Dir true. If
                    // the directory entry was already selected, M_leave_slot is not called, and
                    // M_enter_slot reloads F_Dir_highlight into F_rgb.
                    case 0 :
                        if (((C_Setup_colors)THIS.hard_link.Obj).F_Cur >= 0) {
                            THIS.Do.M_leave_slot(((C_Setup_colors)THIS.hard_link.Obj).F_Cur);
                        }
                        ((C_Setup_colors)THIS.hard_link.Obj.write).F_Cur=-1;
                        ((C_Setup_colors)THIS.hard_link.Obj.write).F_Dir=true;
                        THIS.Do.M_enter_slot();
                        break;
                    case 1 :
                        // OK closes the dialog only when M_apply succeeded. M_apply returns false
                        // when the user declines to keep duplicate extensions. The slot being
                        // edited is left first, so its color goes with the others.
                        THIS.Do.M_leave_slot(((C_Setup_colors)THIS.hard_link.Obj).F_Cur);
                        if (THIS.Do.M_apply()) {
                            // M_ready with "OK" runs only after a successful M_apply.
                            THIS.Do.M_ready("OK");
                        }
                        break;
                    // Apply writes everything to the main window and leaves the dialog open.
                    // Unlike OK it does not call M_leave_slot first, so the slot being edited
                    // keeps its stored color until it is left.
                    case 2 :
                        THIS.Do.M_apply();
                        break;
                    // Save writes the dialog's current state through M_Save_colors_to_file, and
                    // only when a file was picked. Nothing is applied to the main window.
                    case 3 :
                        if (((C_Dialog_file)((C_Setup_colors)THIS.hard_link.Obj).F_Dialog_save.Obj).Do.M_Select_file()) {
                            THIS.Do.M_Save_colors_to_file(((C_Dialog_file)((C_Setup_colors)THIS.hard_link.Obj).F_Dialog_save.Obj).F_Filename);
                        }
                        break;
                    // Load reads the file straight into the main window through the static
                    // M_Load_colors_from_file. When that succeeds, the dialog closes through
                    // M_ready instead of refreshing its controls.
                    case 4 :
                        if (((C_Dialog_file)((C_Setup_colors)THIS.hard_link.Obj).F_Dialog_load.Obj).Do.M_Select_file()) {
                            if (C_Setup_colors.M_Load_colors_from_file(((C_Setup_colors)THIS.hard_link.Obj).F_Main_,((C_Dialog_file)((C_Setup_colors)THIS.hard_link.Obj).F_Dialog_load.Obj).F_Filename)) {
                                THIS.Do.M_ready("LOADED, TOO HARD TO RESTORE DIALOG");
                            }
                        }
                        break;
                } //case
            } catch (TooDeepRecursionException unhandled_ex_13_44) {
                AL4_system.Any_exception(unhandled_ex_13_44); if (AL4_system.Recursion_counter > 1) throw; else return;
            } finally { AL4_system.Recursion_counter--; }
        } //M_click///
        /// <summary>
        /// Writes the dialog's current state as text lines: a header and a directory line with
        /// F_Dir_highlight in hex, the Bold dir state and the directory text. Optional "All font="
        /// and "All bold=" lines follow, then one line per slot with its color in hex and its
        /// extensions joined by commas. Values come from the controls and F_Labels, not from the
        /// main window, so unapplied edits are saved too.
        /// </summary>
        public virtual void M_Save_colors_to_file(string X_Path) {
            List<ArrayAny> list_temps = AL4.ArrayAny.allocate_list_temps();
            DynAStr result_38_17 = new DynAStr(); //local object
            DynAStr all_words_39_17 = new DynAStr(); //local object
            long int_68_26 = 0; //local direct or null object
            DynAStr ext_69_26 = new DynAStr(); //local object
            string str_70_26 = ""; //local direct or null object
            try {
                result_38_17.Add("[Color commander colors]");
                result_38_17.Add(C_String_functions.M_Hex(((C_Setup_colors)THIS.hard_link.Obj).F_Dir_highlight,1) + " " + AL4_system.Str(((C_Checkbox)((C_Setup_colors)THIS.hard_link.Obj).F_Bold_dir.Obj).Do.M_Checked()) + " " + ((C_Edit)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_dir_ext.Obj).Do.M_Text());
                // The font line is written only for a non-empty combo text, and the bold line only
                // when the box is checked. A blank font choice or an unchecked box leaves no line.
                if (!"".Equals(((C_Combo)((C_Setup_colors)THIS.hard_link.Obj).F_List_fonts.Obj).Do.M_Text())) {
                    result_38_17.Add("All font=" + ((C_Combo)((C_Setup_colors)THIS.hard_link.Obj).F_List_fonts.Obj).Do.M_Text());
                }
                if (((C_Checkbox)((C_Setup_colors)THIS.hard_link.Obj).F_All_bold.Obj).Do.M_Checked()) {
                    result_38_17.Add("All bold=" + AL4_system.Str(((C_Checkbox)((C_Setup_colors)THIS.hard_link.Obj).F_All_bold.Obj).Do.M_Checked()));
                }
                // all_words_39_17 collects every extension already written, so an extension listed
                // in several slots goes only to the first of them. With slot 0 holding cs and vb
                // and slot 1 holding cs and txt, slot 1's line carries only txt.
                all_words_39_17.Delete_range(0,2147483647);
                {long 
                    tempbool_to_68_18 = ((C_Setup_colors)THIS.hard_link.Obj).F_Labels.Count - 1;
                    for (int_68_26=0; int_68_26<=tempbool_to_68_18; int_68_26++) {
                        AL4.ArrayAny.clear_list_temps(list_temps);
                        ext_69_26.Delete_range(0,2147483647);
                        ext_69_26.Clear();
                        {int 
                            tempbool_to_77_26 = ((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(int_68_26)).Obj).f_Ext.Count;
                            for (int int_72_26=0; int_72_26 < tempbool_to_77_26; int_72_26++) {
                                str_70_26=((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(int_68_26)).Obj).f_Ext.get_str((int)(int_72_26));
                                if (all_words_39_17.IndexOf(str_70_26) < 0) {
                                    ext_69_26.Add(str_70_26);
                                    all_words_39_17.Add(str_70_26);
                                }}
                        }
                        // A slot with no extensions left, such as the trailing entry slot, still
                        // writes its hex color followed by a space and an empty list.
                        result_38_17.Add(C_String_functions.M_Hex(((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(int_68_26)).Obj).f_Color,1) + " " + C_String_functions.M_Merge1(FixAStr.new_FixAStr(list_temps,ext_69_26,0,ext_69_26.Count - 1),","));
                    }}
                // Every line is built before M_Save_to writes the list to X_Path.
                C_Text_file.M_Save_to(result_38_17,X_Path);
            } catch (OutOfMemoryException unhandled_ex_89_17) {
                AL4_system.Any_exception(unhandled_ex_89_17); if (AL4_system.Recursion_counter > 1) throw; else return;
            } finally {
                result_38_17.Clear();
                all_words_39_17.Clear();
                ext_69_26.Clear();
                AL4.ArrayAny.release_temp_lists(list_temps);
            }
        }//M_Save_colors_to_file//
        /// <summary>
        /// Reacts to edits in the hex field, the extension memo and the All bold box. Any sender,
        /// handled or not, ends with F_changed set true, except when F_no_edit or F_updating_hex
        /// makes the method return early.
        /// </summary>
        public override void M_value_change() {
            List<ArrayAny> list_temps = AL4.ArrayAny.allocate_list_temps();
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            long int_11_17 = 0; //local direct or null object
            DynAStr words_88_33 = new DynAStr(); //local object
            string str_113_17 = ""; //local direct or null object
            string str_126_17 = ""; //local direct or null object
            Ref_obj ctrl_130_17 = C_Control.NoneObj_C_Control.hard_link; //local object
            string style_148_21 = ""; //local direct or null object
            int case_174_13;
            string str_0_50;
            try {
                // F_no_edit is set while M_after_CONSTRUCT and M_enter_slot fill controls. Events
                // raised during that time are ignored here.
                if (((C_Setup_colors)THIS.hard_link.Obj).F_no_edit) {
                    return;
                }
                case_174_13=-1;
                str_0_50=THIS.Do.M_sender_alias();
                if (str_0_50==null) str_0_50="";
                switch(str_0_50.Length > 0 ? str_0_50[0] : '\0') {
                    case'E': if (str_0_50=="EDIT_HEX") { case_174_13=0; } break;
                    case'M': if (str_0_50=="MEMO_EXT") { case_174_13=1; } break;
                    case'A': if (str_0_50=="ALL_BOLD") { case_174_13=2; } break;
                    default: break;
                }
                switch (case_174_13) {
                    case 0 :
                        // F_updating_hex is true while M_update_hex writes this field. Text put
                        // there from F_rgb is therefore not parsed back into F_rgb.
                        if (((C_Setup_colors)THIS.hard_link.Obj).F_updating_hex) {
                            return;
                        }
                        // M_Remove_starting drops a leading "0x" before M_From_hex parses the
                        // rest. For "0x0000FF80" the low byte 0x80 = 128 gives channel 0 =
                        // 128/255, about 0.502, and the bytes at bits 8 and 16 feed channels 1 and
                        // 2; higher bits are ignored. The 1d factor makes each byte a double
                        // before the division by 255.
                        int_11_17=C_String_functions.M_From_hex(C_String_functions.M_Remove_starting(((C_Edit)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_hex.Obj).Do.M_Text(),"0x"));
                        ((C_Setup_colors)THIS.hard_link.Obj.write).F_rgb.set_real(0,AL4_system.Safe_div((int_11_17 & 0xff) * 1d,255));
                        ((C_Setup_colors)THIS.hard_link.Obj.write).F_rgb.set_real(1,AL4_system.Safe_div((AL4_system.ShiftRight(int_11_17,8) & 0xff) * 1d,255));
                        ((C_Setup_colors)THIS.hard_link.Obj.write).F_rgb.set_real(2,AL4_system.Safe_div((AL4_system.ShiftRight(int_11_17,16) & 0xff) * 1d,255));
                        ((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Obj).Do.M_Invalidate_all();
                        break;
                    case 1 :
                        // The memo text becomes the selected slot's extension list. The text is
                        // split on spaces and the words are walked from the end, so deleting an
                        // empty word never shifts a word not yet visited. One leading dot is
                        // removed from each word: "cs .vb" becomes cs and vb, and the label reads
                        // "cs, vb". This branch indexes F_Labels by F_Cur; M_disabled disables the
                        // memo while F_Cur is negative.
                        words_88_33.Delete_range(0,2147483647);
                        C_String_functions.M_Split(words_88_33,((C_Memo)((C_Setup_colors)THIS.hard_link.Obj).F_Memo_ext.Obj).Do.M_Text()," ");
                        {int 
                            tempbool_to_119_28 = (int)AL4_system.imin(words_88_33.Count - 1,words_88_33.Count - 1);
                            // imin of a value with itself is that value, so the walk starts at the
                            // last word.
                            for (long int_121_24=tempbool_to_119_28; int_121_24>=0; int_121_24--) {
                                str_113_17=words_88_33.get_str((int)(int_121_24));
                                if (".".Equals(AL4_system.Single_symbol(str_113_17,0))) {
                                    words_88_33.set_str((int)(int_121_24),AL4_system.Substring(str_113_17,1,str_113_17.Length - 1));
                                }
                                if ("".Equals(words_88_33.get_str((int)(int_121_24)))) {
                                    words_88_33.Delete((int)(int_121_24));
                                }}
                        }
                        ((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(((C_Setup_colors)THIS.hard_link.Obj).F_Cur)).Obj).f_Ext.Clear();
                        {int 
                            tempbool_to_136_29 = words_88_33.Count;
                            for (int int_126_21=0; int_126_21 < tempbool_to_136_29; int_126_21++) {
                                str_126_17=words_88_33.get_str((int)(int_126_21));
                                ((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(((C_Setup_colors)THIS.hard_link.Obj).F_Cur)).Obj.write).f_Ext.Add(str_126_17);
                            }}
                        ((C_Label)((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(((C_Setup_colors)THIS.hard_link.Obj).F_Cur)).Obj).f_Label_.Obj).Do.M_Set_text(C_String_functions.M_Merge1(FixAStr.new_FixAStr(list_temps,words_88_33,0,words_88_33.Count - 1),", "));
                        // M_add_empty("") then keeps a blank entry slot last. It adds one only
                        // when the last slot now has extensions, for example right after typing
                        // into the entry slot.
                        THIS.Do.M_add_empty("");
                        break;
                    case 2 :
                        // All bold restyles every child whose alias starts with lowercase "c",
                        // which are the slot labels. The style is "B" when checked and M_if's
                        // result otherwise. The setting reaches the main window only through
                        // M_apply.
                        style_148_21 = C_String_functions.M_if(((C_Checkbox)((C_Setup_colors)THIS.hard_link.Obj).F_All_bold.Obj).Do.M_Checked(),"B");
                            {int
                                child_count_151_28 = ((C_Setup_colors)THIS.hard_link.Obj).F_Child.Count;
                                for (int int_150_24 = 0; int_150_24 < child_count_151_28; int_150_24++) {
                                    AL4_object.Object_assign_hard(ref ctrl_130_17,((C_Setup_colors)THIS.hard_link.Obj).F_Child.get_obj((int)(int_150_24)).Obj);
                                    if ("c".Equals(AL4_system.Single_symbol(((C_Control)ctrl_130_17.Obj).F_Alias,0))) {
                                        ((C_Label)AL4_system.As_obj(ctrl_130_17,C_Label.NoneObj_C_Label.hard_link).Obj).Do.M_Set_font_style(style_148_21);
                                    }}
                            }
                        break;
                    default: break;
                } //case
                ((C_Setup_colors)THIS.hard_link.Obj.write).F_changed=true;
            } catch (OutOfMemoryException unhandled_ex_160_17) {
                AL4_system.Any_exception(unhandled_ex_160_17); if (AL4_system.Recursion_counter > 1) throw; else return;
            } catch (TooDeepRecursionException unhandled_ex_160_17) {
                AL4_system.Any_exception(unhandled_ex_160_17); if (AL4_system.Recursion_counter > 1) throw; else return;
            } finally {
                AL4_system.Recursion_counter--;
                words_88_33.Clear();
                ctrl_130_17.Ref_dec_hard();
                AL4.ArrayAny.release_temp_lists(list_temps);
            }
        }//M_value_change//
        /// <summary>
        /// Copies the dialog into the main window and saves it to a fixed file. A first pass finds
        /// extensions listed more than once; if there are any, the user is asked, and declining
        /// returns false with nothing changed. Otherwise F_Colors is rebuilt and the other settings
        /// copied. Two main-window views are then repainted and F_changed cleared, and true is
        /// returned once the save has run.
        /// </summary>
        public virtual bool M_apply() {
            List<ArrayAny> list_temps = AL4.ArrayAny.allocate_list_temps();
            bool result = false;
            DynAStr parts_39_21 = new DynAStr(); //local object
            DynAStr dupl_parts_40_21 = new DynAStr(); //local object
            long int_41_21 = 0; //local direct or null object
            string str_42_21 = ""; //local direct or null object
            Ref_obj new_set_59_25 = C_Color_commander.St_color_set.New(); //local object
            string path_str_75_20 = ""; //local direct or null object
            try {
                parts_39_21.Delete_range(0,2147483647);
                dupl_parts_40_21.Delete_range(0,2147483647);
                {long 
                    tempbool_to_47_21 = ((C_Setup_colors)THIS.hard_link.Obj).F_Labels.Count - 1;
                    // Each repeat occurrence is added to dupl_parts_40_21, so cs listed in three
                    // slots appears twice in the prompt.
                    for (int_41_21=0; int_41_21<=tempbool_to_47_21; int_41_21++) {
                        {int 
                            tempbool_to_55_25 = ((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(int_41_21)).Obj).f_Ext.Count;
                            for (int int_42_21=0; int_42_21 < tempbool_to_55_25; int_42_21++) {
                                str_42_21=((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(int_41_21)).Obj).f_Ext.get_str((int)(int_42_21));
                                if (parts_39_21.IndexOf(str_42_21) >= 0) {
                                    dupl_parts_40_21.Add(str_42_21);
                                }
                                else {
                                    parts_39_21.Add(str_42_21);
                                }}
                        }}
                }
                if (dupl_parts_40_21.Count > 0) {
                    // The prompt is localized offset 9, a blank line, then the duplicates in
                    // parentheses joined by ", ".
                    if (!THIS.Do.M_ask(AL4_system.Localize_str[9 + C_Setup_colors.First_localize_item_C_Setup_colors] + '\r' + '\n' + '\r' + '\n' + "(" + C_String_functions.M_Merge1(FixAStr.new_FixAStr(list_temps,dupl_parts_40_21,0,dupl_parts_40_21.Count - 1),", ") + ")")) {
                        result = false; return result;
                    }
                }
                // F_Colors is rebuilt from scratch with one entry per distinct extension, colored
                // by the first slot that lists it, in slot order. Slots without extensions add
                // nothing, so the trailing entry slot leaves no trace. Slot 0 with color A and cs,
                // vb plus slot 1 with color B and cs, txt give (A, cs), (A, vb), (B, txt).
                parts_39_21.Clear();
                ((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).F_Colors.Clear();
                {long 
                    tempbool_to_71_21 = ((C_Setup_colors)THIS.hard_link.Obj).F_Labels.Count - 1;
                    for (int_41_21=0; int_41_21<=tempbool_to_71_21; int_41_21++) {
                        {int 
                            tempbool_to_79_25 = ((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(int_41_21)).Obj).f_Ext.Count;
                            for (int int_42_21=0; int_42_21 < tempbool_to_79_25; int_42_21++) {
                                str_42_21=((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(int_41_21)).Obj).f_Ext.get_str((int)(int_42_21));
                                if (parts_39_21.IndexOf(str_42_21) < 0) {
                                    parts_39_21.Add(str_42_21);
                                    AL4_object.Object_assign_hard(ref new_set_59_25,C_Color_commander.St_color_set.New().Obj);
                                    ((C_Color_commander.St_color_set)new_set_59_25.Obj.write).f_Color=((C_Setup_colors.St_colored_lab)((C_Setup_colors)THIS.hard_link.Obj).F_Labels.get_obj((int)(int_41_21)).Obj).f_Color;
                                    ((C_Color_commander.St_color_set)new_set_59_25.Obj.write).f_Ext=str_42_21;
                                    ((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj.write).F_Colors.Add(((Structure_any)new_set_59_25.Obj).Clone());
                                }}
                        }}
                }
                ((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj.write).F_Bold_dir=((C_Checkbox)((C_Setup_colors)THIS.hard_link.Obj).F_Bold_dir.Obj).Do.M_Checked();
                ((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj.write).F_Highlight_dir=((C_Setup_colors)THIS.hard_link.Obj).F_Dir_highlight;
                ((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj.write).F_Dir_ext=((C_Edit)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_dir_ext.Obj).Do.M_Text();
                ((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj.write).F_Font_files=((C_Combo)((C_Setup_colors)THIS.hard_link.Obj).F_List_fonts.Obj).Do.M_Text();
                ((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj.write).F_All_bold=((C_Checkbox)((C_Setup_colors)THIS.hard_link.Obj).F_All_bold.Obj).Do.M_Checked();
                ((C_Paint_table)((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).F_Editor.Obj).Do.M_Invalidate_all();
                ((C_Paintbox)((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).F_Filters_panel.Obj).Do.M_Invalidate_all();
                ((C_Setup_colors)THIS.hard_link.Obj.write).F_changed=false;
                // The result is set before the save below. A folder "ColorCommander" is created
                // under the special directory that M_Get_special_dir returns for 0x1a if it is
                // missing, and the scheme is written there as "Colors.ccc".
                result=true;
                path_str_75_20=C_String_functions.M_Trailing_slash(C_System_functions.M_Get_special_dir(0x1a));
                path_str_75_20 += "ColorCommander";
                if (!C_File_path.M_Directory_exists(path_str_75_20)) {
                    C_File_path.M_Create_dir(path_str_75_20);
                }
                path_str_75_20=C_String_functions.M_Trailing_slash(path_str_75_20) + "Colors.ccc";
                THIS.Do.M_Save_colors_to_file(path_str_75_20);
                return result;
            } catch (OutOfMemoryException unhandled_ex_96_17) {
                AL4_system.Any_exception(unhandled_ex_96_17); if (AL4_system.Recursion_counter > 1) throw; else return false;
            } finally {
                parts_39_21.Clear();
                dupl_parts_40_21.Clear();
                new_set_59_25.Discard_struct();
                AL4.ArrayAny.release_temp_lists(list_temps);
            }
        }//M_apply//
        /// <summary>
        /// Packs F_rgb into one color. Each channel is scaled by 255 and truncated: channel 0 goes
        /// in bits 0 to 7, channel 1 in bits 8 to 15, channel 2 in bits 16 to 23, and -16777216L
        /// sets every bit from 24 up. With all three channels at 0.5, each byte is Truncate(127.5)
        /// = 127, that is 0x7F. No clamping happens here; every write to F_rgb in this class keeps
        /// values between 0 and 1.
        /// </summary>
        public virtual long M_from_rgb() {
            long longres = 0;
            longres = -16777216L | (long)System.Math.Truncate(255 * ((C_Setup_colors)THIS.hard_link.Obj).F_rgb.get_real(0)) | ((long)System.Math.Truncate(255 * ((C_Setup_colors)THIS.hard_link.Obj).F_rgb.get_real(1)) << 8) | ((long)System.Math.Truncate(255 * ((C_Setup_colors)THIS.hard_link.Obj).F_rgb.get_real(2)) << 16);
            return longres;
        } //M_from_rgb///
        /// <summary>Method overridden for painting</summary>
        public override void M_paint() {
            // Paints whichever paintbox sent the event. The directory sample gets the word
            // "Directory" drawn twice. For any other sender, the method draws three channel bars
            // in the left three quarters of F_Edit_color and a two-part swatch in the right
            // quarter. Their rectangles go into F_drawn, indexes 0 to 2 for the bars and 3 for the
            // swatch, which M_mouse_down and M_mouse_move hit-test.
            List<ArrayAny> list_temps = AL4.ArrayAny.allocate_list_temps();
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            Ref_obj canv_47_17 = C_Canvas.NoneObj_C_Canvas.hard_link; //local object
            Ref_obj pt_48_17 = C_Geometry.St_point.New(); //local object
            Ref_obj pt1_57_25 = C_Geometry.St_point.New(); //local object
            Ref_obj rect_79_17 = C_Geometry.St_rect.New(); //local object
            long int_66_17 = 0; //local direct or null object
            DynAObjHard points_82_17 = new DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link); //local object
            Ref_obj pt_100_21 = C_Geometry.St_point.New(); //local object
            Ref_obj pt_103_21 = C_Geometry.St_point.New(); //local object
            Ref_obj pt_108_21 = C_Geometry.St_point.New(); //local object
            Ref_obj rect_134_21 = C_Geometry.St_rect.New(); //local object
            Ref_obj rect_137_21 = C_Geometry.St_rect.New(); //local object
            try {
                // The first paint seeds F_rgb with 0.5 for each channel and shows the matching hex
                // value. After that, the set_real and get_real calls in this class have three
                // entries to address.
                if (((C_Setup_colors)THIS.hard_link.Obj).F_rgb.Count==0) {
                    ((C_Setup_colors)THIS.hard_link.Obj.write).F_rgb.Add(0.5);
                    ((C_Setup_colors)THIS.hard_link.Obj.write).F_rgb.Add(0.5);
                    ((C_Setup_colors)THIS.hard_link.Obj.write).F_rgb.Add(0.5);
                    THIS.Do.M_update_hex();
                }
                AL4_object.Object_assign_hard(ref canv_47_17,((C_Paintbox)AL4_system.As_obj(THIS.Do.M_sender(),C_Paintbox.NoneObj_C_Paintbox.hard_link).Obj).F_Canvas.Obj);
                ((C_Canvas)canv_47_17.Obj.write).F_Background=THIS.Do.M_themed_back(0xffffffff);
                ((C_Canvas)canv_47_17.Obj).Do.M_Erase();
                // The directory sample gets bold text sized as the box height minus 4. It is drawn
                // once at (2, 2) in the themed 0xff000000 color and again, shifted up and left by
                // M_Pixels(1), in the themed directory color.
                if (THIS.Do.M_sender().Obj==((C_Setup_colors)THIS.hard_link.Obj).F_Paintbox_d.Obj) {
                    ((C_Font)((C_Canvas)canv_47_17.Obj).F_Font.Obj.write).F_Bold=true;
                    ((C_Font)((C_Canvas)canv_47_17.Obj).F_Font.Obj.write).F_Size=((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Paintbox_d.Obj).Do.M_Height() - 4;
                    ((C_Canvas)canv_47_17.Obj.write).F_Foreground=THIS.Do.M_themed_fore(0xff000000);
                    AL4_object.Object_assign_hard(ref pt_48_17,C_Geometry.M_Pt(2,2).Obj);
                    pt_48_17.Ref_dec_hard();
                    ((C_Canvas)canv_47_17.Obj).Do.M_Text(pt_48_17,"Directory");
                    ((C_Canvas)canv_47_17.Obj.write).F_Foreground=THIS.Do.M_themed_fore(((C_Setup_colors)THIS.hard_link.Obj).F_Dir_highlight);
                    AL4_object.Object_assign_hard(ref pt1_57_25,C_Geometry.M_Pt(2 - C_AL4_form.M_Pixels(1),2 - C_AL4_form.M_Pixels(1)).Obj);
                    pt1_57_25.Ref_dec_hard();
                    ((C_Canvas)canv_47_17.Obj).Do.M_Text(pt1_57_25,"Directory");
                    return;
                }
                // F_drawn is cleared and refilled on each paint of F_Edit_color, so it describes
                // the last layout painted there.
                AL4_object.Object_assign_hard(ref rect_79_17,C_Geometry.St_rect.New().Obj);
                ((C_Setup_colors)THIS.hard_link.Obj).F_drawn.Clear();
                {long 
                    tempbool_to_81_17 = 2;
                    for (int_66_17=0; int_66_17<=tempbool_to_81_17; int_66_17++) {
                        // Channel i paints with only byte i set to 255 over the 0xFF000000 base
                        // bits. Shift binds tighter than |, so the value is -16777216 | (255 <<
                        // 8i).
                        AL4.ArrayAny.clear_list_temps(list_temps);
                        ((C_Canvas)canv_47_17.Obj.write).F_Background=-16777216 | 255 << (int)(8 * int_66_17);
                        AL4_object.Object_assign_hard(ref rect_79_17,C_Geometry.St_rect.New().Obj);
                        // Bar i spans the height from i/3 to (i+1)/3 and the left 75% of the
                        // width. In a box 200 wide and 90 high, bar 1 starts at y 30 with width
                        // 150 and height 30.
                        AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)rect_79_17.Obj.write).f_Loc,C_Geometry.M_Pt(0,AL4_system.Safe_div(int_66_17 * ((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Obj).Do.M_Height(),3)).Obj);
                        ((C_Geometry.St_rect)rect_79_17.Obj).f_Loc.Ref_dec_hard();
                        ((C_Geometry.St_rect)rect_79_17.Obj.write).f_Width=((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Obj).Do.M_Width() * 0.75;
                        ((C_Geometry.St_rect)rect_79_17.Obj.write).f_Height=AL4_system.Safe_div(((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Obj).Do.M_Height(),3);
                        long saved_fore_121_24 = ((C_Canvas)canv_47_17.Obj).F_Foreground;
                        try {
                            ((C_Canvas)canv_47_17.Obj.write).F_Foreground=((C_Canvas)canv_47_17.Obj).F_Background;
                            // Only the current channel gets a marker, a polygon through the bar's
                            // top-left corner, its bottom-left corner and a point 5% of the width
                            // in at half height.
                            if (int_66_17 == ((C_Setup_colors)THIS.hard_link.Obj).F_current_ch) {
                                AL4_object.Object_assign_hard(ref pt_100_21,C_Geometry.M_Pt(C_Geometry.M_Left(rect_79_17),C_Geometry.M_Top(rect_79_17)).Obj);
                                pt_100_21.Ref_dec_hard();
                                points_82_17.Add(((Structure_any)pt_100_21.Obj).Clone());
                                AL4_object.Object_assign_hard(ref pt_103_21,C_Geometry.M_Pt(C_Geometry.M_Left(rect_79_17),C_Geometry.M_Bottom(rect_79_17)).Obj);
                                pt_103_21.Ref_dec_hard();
                                points_82_17.Add(((Structure_any)pt_103_21.Obj).Clone());
                                AL4_object.Object_assign_hard(ref pt_108_21,C_Geometry.M_Pt(C_Geometry.M_Left(rect_79_17) + ((C_Geometry.St_rect)rect_79_17.Obj).f_Width * 0.05,C_Geometry.M_Top(rect_79_17) + AL4_system.Safe_div(((C_Geometry.St_rect)rect_79_17.Obj).f_Height,2)).Obj);
                                pt_108_21.Ref_dec_hard();
                                points_82_17.Add(((Structure_any)pt_108_21.Obj).Clone());
                                ((C_Canvas)canv_47_17.Obj).Do.M_Poly(FixAObj.new_FixAObj(list_temps,points_82_17,0,points_82_17.Count - 1),true);
                            }
                            // The bar is passed to M_Inflate with negative amounts of 10% of its
                            // width and 25% of its height. The resulting rectangle is what F_drawn
                            // records and what the mouse handlers measure against.
                            AL4_object.Object_assign_hard(ref rect_79_17,C_Geometry.M_Inflate(rect_79_17,- ((C_Geometry.St_rect)rect_79_17.Obj).f_Width * 0.1,- ((C_Geometry.St_rect)rect_79_17.Obj).f_Height * 0.25).Obj);
                            rect_79_17.Ref_dec_hard();
                            ((C_Setup_colors)THIS.hard_link.Obj.write).F_drawn.Add(((Structure_any)((Structure_any)rect_79_17.Obj).Clone().Obj).Clone());
                            // The whole bar is drawn with F_Brush 1 and the saved brush restored.
                            // The same bar, narrowed to the channel's fraction, is then drawn over
                            // it: channel value 0.4 on a 120-wide bar gives a 48-wide inner part.
                            // Foreground equals background for both and is restored afterwards.
                            byte saved_brush_123_32 = ((C_Canvas)canv_47_17.Obj).F_Brush;
                            try {
                                ((C_Canvas)canv_47_17.Obj.write).F_Brush=1;
                                ((C_Canvas)canv_47_17.Obj).Do.M_Rect(rect_79_17);
                            } finally {
                                ((C_Canvas)canv_47_17.Obj.write).F_Brush=saved_brush_123_32;
                            }
                            ((C_Geometry.St_rect)rect_79_17.Obj.write).f_Width=((C_Geometry.St_rect)rect_79_17.Obj).f_Width * ((C_Setup_colors)THIS.hard_link.Obj).F_rgb.get_real((int)(int_66_17));
                            ((C_Canvas)canv_47_17.Obj).Do.M_Rect(rect_79_17);
                        } finally {
                            ((C_Canvas)canv_47_17.Obj.write).F_Foreground=saved_fore_121_24;
                        }
                    }}
                // The swatch takes the right quarter of the box, shrunk by 10% of its width and
                // height, and becomes F_drawn[3]. Its top half shows the color now in F_rgb and
                // its bottom half F_Initial, the color the selection had when entered.
                // M_mouse_down chooses between the two halves.
                AL4_object.Object_assign_hard(ref rect_79_17,C_Geometry.St_rect.New().Obj);
                AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)rect_79_17.Obj.write).f_Loc,C_Geometry.M_Pt(((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Obj).Do.M_Width() * 0.75,0).Obj);
                ((C_Geometry.St_rect)rect_79_17.Obj).f_Loc.Ref_dec_hard();
                ((C_Geometry.St_rect)rect_79_17.Obj.write).f_Width=((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Obj).Do.M_Width() * 0.25;
                ((C_Geometry.St_rect)rect_79_17.Obj.write).f_Height=((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Obj).Do.M_Height();
                AL4_object.Object_assign_hard(ref rect_79_17,C_Geometry.M_Inflate(rect_79_17,- ((C_Geometry.St_rect)rect_79_17.Obj).f_Width * 0.1,- ((C_Geometry.St_rect)rect_79_17.Obj).f_Height * 0.1).Obj);
                rect_79_17.Ref_dec_hard();
                ((C_Setup_colors)THIS.hard_link.Obj.write).F_drawn.Add(((Structure_any)((Structure_any)rect_79_17.Obj).Clone().Obj).Clone());
                {long 
                    temp_127_17 = THIS.Do.M_from_rgb();
                    long saved_back_128_33 = ((C_Canvas)canv_47_17.Obj).F_Background;
                    try {
                        ((C_Canvas)canv_47_17.Obj.write).F_Background=THIS.Do.M_themed_fore(temp_127_17);
                        long saved_fore_131_49 = ((C_Canvas)canv_47_17.Obj).F_Foreground;
                        try {
                            ((C_Canvas)canv_47_17.Obj.write).F_Foreground=((C_Canvas)canv_47_17.Obj).F_Background;
                            AL4_object.Object_assign_hard(ref rect_134_21,C_Geometry.St_rect.New().Obj);
                            AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)rect_134_21.Obj.write).f_Loc,((Structure_any)((C_Geometry.St_rect)rect_79_17.Obj).f_Loc.Obj).Clone().Obj);
                            ((C_Geometry.St_rect)rect_134_21.Obj).f_Loc.Ref_dec_hard();
                            ((C_Geometry.St_rect)rect_134_21.Obj.write).f_Width=((C_Geometry.St_rect)rect_79_17.Obj).f_Width;
                            ((C_Geometry.St_rect)rect_134_21.Obj.write).f_Height=AL4_system.Safe_div(((C_Geometry.St_rect)rect_79_17.Obj).f_Height,2);
                            ((C_Canvas)canv_47_17.Obj).Do.M_Rect(rect_134_21);
                        } finally {
                            ((C_Canvas)canv_47_17.Obj.write).F_Foreground=saved_fore_131_49;
                        }
                    } finally {
                        ((C_Canvas)canv_47_17.Obj.write).F_Background=saved_back_128_33;
                    }
                }
                {long 
                    saved_back_137_40 = ((C_Canvas)canv_47_17.Obj).F_Background;
                    // The saved background is restored after the lower half is drawn in the themed
                    // F_Initial color, so the canvas leaves this method with its earlier colors.
                    try {
                        ((C_Canvas)canv_47_17.Obj.write).F_Background=THIS.Do.M_themed_fore(((C_Setup_colors)THIS.hard_link.Obj).F_Initial);
                        long saved_fore_140_41 = ((C_Canvas)canv_47_17.Obj).F_Foreground;
                        try {
                            ((C_Canvas)canv_47_17.Obj.write).F_Foreground=((C_Canvas)canv_47_17.Obj).F_Background;
                            AL4_object.Object_assign_hard(ref rect_137_21,C_Geometry.St_rect.New().Obj);
                            AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)rect_137_21.Obj.write).f_Loc,C_Geometry.M_Pt(C_Geometry.M_Left(rect_79_17),C_Geometry.M_Top(rect_79_17) + AL4_system.Safe_div(((C_Geometry.St_rect)rect_79_17.Obj).f_Height,2)).Obj);
                            ((C_Geometry.St_rect)rect_137_21.Obj).f_Loc.Ref_dec_hard();
                            ((C_Geometry.St_rect)rect_137_21.Obj.write).f_Width=((C_Geometry.St_rect)rect_79_17.Obj).f_Width;
                            ((C_Geometry.St_rect)rect_137_21.Obj.write).f_Height=AL4_system.Safe_div(((C_Geometry.St_rect)rect_79_17.Obj).f_Height,2);
                            ((C_Canvas)canv_47_17.Obj).Do.M_Rect(rect_137_21);
                        } finally {
                            ((C_Canvas)canv_47_17.Obj.write).F_Foreground=saved_fore_140_41;
                        }
                    } finally {
                        ((C_Canvas)canv_47_17.Obj.write).F_Background=saved_back_137_40;
                    }
                }
            } catch (OutOfMemoryException unhandled_ex_180_17) {
                AL4_system.Any_exception(unhandled_ex_180_17); if (AL4_system.Recursion_counter > 1) throw; else return;
            } catch (TooDeepRecursionException unhandled_ex_180_17) {
                AL4_system.Any_exception(unhandled_ex_180_17); if (AL4_system.Recursion_counter > 1) throw; else return;
            } finally {
                AL4_system.Recursion_counter--;
                canv_47_17.Ref_dec_hard();
                pt_48_17.Discard_struct();
                pt1_57_25.Discard_struct();
                rect_79_17.Discard_struct();
                points_82_17.Clear();
                pt_100_21.Discard_struct();
                pt_103_21.Discard_struct();
                pt_108_21.Discard_struct();
                rect_134_21.Discard_struct();
                rect_137_21.Discard_struct();
                AL4.ArrayAny.release_temp_lists(list_temps);
            }
        }//M_paint///
        /// <summary>
        /// Handles mouse button 1 only. The pointer is made relative to F_Edit_color by subtracting
        /// its left and top, then tested against F_drawn indexes 0 to 3, the rectangles from the
        /// last paint of F_Edit_color. A press on a bar starts a channel drag, and index 3 is the
        /// swatch. A press on no drawn rectangle and on no child control starts M_Start_move.
        /// </summary>
        public override void M_mouse_down() {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            long int_20_21 = 0; //local direct or null object
            Ref_obj point_22_21 = C_Geometry.St_point.New(); //local object
            Ref_obj bounds_23_21 = C_Geometry.St_rect.New(); //local object
            Ref_obj bounds_24_21 = C_Geometry.St_rect.New(); //local object
            Ref_obj point_25_21 = C_Geometry.St_point.New(); //local object
            Ref_obj pos_29_29 = C_Geometry.St_point.New(); //local object
            Ref_obj rect_30_29 = C_Geometry.St_rect.New(); //local object
            Ref_obj bounds_31_29 = C_Geometry.St_rect.New(); //local object
            Ref_obj point1_32_29 = C_Geometry.St_point.New(); //local object
            bool bool_38_29 = false; //local direct or null object
            Ref_obj ctrl_46_25 = C_Control.NoneObj_C_Control.hard_link; //local object
            Ref_obj bounds_49_25 = C_Geometry.St_rect.New(); //local object
            Ref_obj point_51_25 = C_Geometry.St_point.New(); //local object
            try {
                if (THIS.Do.M_mouse_button()!=1) {
                    return;
                }
                {long 
                    tempbool_to_24_21 = 3;
                    for (int_20_21=0; int_20_21<=tempbool_to_24_21; int_20_21++) {
                        AL4_object.Object_assign_hard(ref point_22_21,THIS.Do.M_mouse().Obj);
                        point_22_21.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref bounds_23_21,((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Obj).Do.M_Bounds().Obj);
                        bounds_23_21.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref bounds_24_21,((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Obj).Do.M_Bounds().Obj);
                        bounds_24_21.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref point_25_21,C_Geometry.M_Offset_pt(point_22_21,- C_Geometry.M_Left(bounds_23_21),- C_Geometry.M_Top(bounds_24_21)).Obj);
                        point_25_21.Ref_dec_hard();
                        if (C_Geometry.M_Contains(((C_Setup_colors)THIS.hard_link.Obj).F_drawn.get_obj((int)(int_20_21)),point_25_21)) {
                            // A press on a bar only records the channel in F_down_in and makes it
                            // the current channel. The value itself changes in M_mouse_move.
                            if (int_20_21 < 3) {
                                ((C_Setup_colors)THIS.hard_link.Obj.write).F_down_in=int_20_21;
                                ((C_Setup_colors)THIS.hard_link.Obj.write).F_current_ch=((C_Setup_colors)THIS.hard_link.Obj).F_down_in;
                                return;
                            }
                            AL4_object.Object_assign_hard(ref pos_29_29,THIS.Do.M_mouse().Obj);
                            pos_29_29.Ref_dec_hard();
                            AL4_object.Object_assign_hard(ref rect_30_29,((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Obj).Do.M_Bounds().Obj);
                            rect_30_29.Ref_dec_hard();
                            AL4_object.Object_assign_hard(ref bounds_31_29,((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Obj).Do.M_Bounds().Obj);
                            bounds_31_29.Ref_dec_hard();
                            // For the swatch, the point is also made relative to F_drawn[3]. The
                            // lower half shows F_Initial, and M_enter_slot reloads the stored
                            // color there, dropping unsaved edits. The upper half commits through
                            // M_leave_slot; for the directory entry, F_Dir is set again and the
                            // entry re-entered, so F_Initial takes the committed color. A slot
                            // stays in F_Cur after its commit.
                            AL4_object.Object_assign_hard(ref point1_32_29,C_Geometry.M_Offset_pt(pos_29_29,- C_Geometry.M_Left(rect_30_29) - C_Geometry.M_Left(((C_Setup_colors)THIS.hard_link.Obj).F_drawn.get_obj(3)),- C_Geometry.M_Top(bounds_31_29) - C_Geometry.M_Top(((C_Setup_colors)THIS.hard_link.Obj).F_drawn.get_obj(3))).Obj);
                            point1_32_29.Ref_dec_hard();
                            if (((C_Geometry.St_point)point1_32_29.Obj).f_Y > AL4_system.Safe_div(((C_Geometry.St_rect)((C_Setup_colors)THIS.hard_link.Obj).F_drawn.get_obj(3).Obj).f_Height,2)) {
                                THIS.Do.M_enter_slot();
                            }
                            else {
                                bool_38_29=((C_Setup_colors)THIS.hard_link.Obj).F_Dir;
                                THIS.Do.M_leave_slot(((C_Setup_colors)THIS.hard_link.Obj).F_Cur);
                                if (bool_38_29) {
                                    ((C_Setup_colors)THIS.hard_link.Obj.write).F_Dir=true;
                                }
                                if (bool_38_29) {
                                    THIS.Do.M_enter_slot();
                                }
                            }
                            return;
                        }
                    }}
                {int 
                    tempbool_to_81_21 = ((C_Setup_colors)THIS.hard_link.Obj).F_Child.Count;
                    // A press inside any child's bounds returns without starting a move.
                    for (long child_47_17 = 0; child_47_17 < tempbool_to_81_21; child_47_17++) {
                        AL4_object.Object_assign_hard(ref ctrl_46_25,((C_Setup_colors)THIS.hard_link.Obj).F_Child.get_obj((int)(child_47_17)).Obj);
                        AL4_object.Object_assign_hard(ref bounds_49_25,((C_Control)ctrl_46_25.Obj).Do.M_Bounds().Obj);
                        bounds_49_25.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref point_51_25,THIS.Do.M_mouse().Obj);
                        point_51_25.Ref_dec_hard();
                        if (C_Geometry.M_Contains(bounds_49_25,point_51_25)) {
                            return;
                        }}
                }
                THIS.Do.M_Start_move();
            } catch (TooDeepRecursionException unhandled_ex_24_44) {
                AL4_system.Any_exception(unhandled_ex_24_44); if (AL4_system.Recursion_counter > 1) throw; else return;
            } finally {
                AL4_system.Recursion_counter--;
                point_22_21.Discard_struct();
                bounds_23_21.Discard_struct();
                bounds_24_21.Discard_struct();
                point_25_21.Discard_struct();
                pos_29_29.Discard_struct();
                rect_30_29.Discard_struct();
                bounds_31_29.Discard_struct();
                point1_32_29.Discard_struct();
                ctrl_46_25.Ref_dec_hard();
                bounds_49_25.Discard_struct();
                point_51_25.Discard_struct();
            }
        }
        /// <summary>Method overridden for getting mouse movement events</summary>
        public override void M_mouse_move() {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            Ref_obj pt_16_17 = C_Geometry.St_point.New(); //local object
            Ref_obj pos_17_17 = C_Geometry.St_point.New(); //local object
            Ref_obj bounds_18_17 = C_Geometry.St_rect.New(); //local object
            Ref_obj bounds_19_17 = C_Geometry.St_rect.New(); //local object
            try {
                // A drag is active only while F_down_in names a pressed bar. The pointer's x
                // inside that bar's F_drawn rectangle, divided by the bar's width, becomes the
                // channel value, clamped to 0..1. At 45 pixels into a 150-wide bar the value is
                // 0.3, and left of the bar it is 0.
                if (((C_Setup_colors)THIS.hard_link.Obj).F_down_in < 0) {
                    return;
                }
                AL4_object.Object_assign_hard(ref pos_17_17,THIS.Do.M_mouse().Obj);
                pos_17_17.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref bounds_18_17,((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Obj).Do.M_Bounds().Obj);
                bounds_18_17.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref bounds_19_17,((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Obj).Do.M_Bounds().Obj);
                bounds_19_17.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref pt_16_17,C_Geometry.M_Offset_pt(pos_17_17,- C_Geometry.M_Left(bounds_18_17) - C_Geometry.M_Left(((C_Setup_colors)THIS.hard_link.Obj).F_drawn.get_obj((int)(((C_Setup_colors)THIS.hard_link.Obj).F_down_in))),- C_Geometry.M_Top(bounds_19_17) - C_Geometry.M_Top(((C_Setup_colors)THIS.hard_link.Obj).F_drawn.get_obj((int)(((C_Setup_colors)THIS.hard_link.Obj).F_down_in)))).Obj);
                pt_16_17.Ref_dec_hard();
                ((C_Setup_colors)THIS.hard_link.Obj.write).F_rgb.set_real((int)(((C_Setup_colors)THIS.hard_link.Obj).F_down_in),C_Sorting.M_Maximum_of_two_values(C_Sorting.M_Minimum_of_two_values(AL4_system.Safe_div(((C_Geometry.St_point)pt_16_17.Obj).f_X,((C_Geometry.St_rect)((C_Setup_colors)THIS.hard_link.Obj).F_drawn.get_obj((int)(((C_Setup_colors)THIS.hard_link.Obj).F_down_in)).Obj).f_Width),1),0));
                THIS.Do.M_update_hex();
                ((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Obj).Do.M_Invalidate_all();
            } catch (TooDeepRecursionException unhandled_ex_16_44) {
                AL4_system.Any_exception(unhandled_ex_16_44); if (AL4_system.Recursion_counter > 1) throw; else return;
            } finally {
                AL4_system.Recursion_counter--;
                pt_16_17.Discard_struct();
                pos_17_17.Discard_struct();
                bounds_18_17.Discard_struct();
                bounds_19_17.Discard_struct();
            }
        }//M_mouse_move///
        /// <summary>
        /// Writes "0x" plus M_from_rgb in 8 hex digits to F_Edit_hex. F_updating_hex is saved, set
        /// true around the write and restored even if the write throws, so M_value_change ignores
        /// this text. Restoring the saved value instead of clearing the flag keeps a nested call
        /// from ending an outer call's guard.
        /// </summary>
        public virtual void M_update_hex() {
            long int_10_17 = 0; //local direct or null object
            bool temp_11_17 = ((C_Setup_colors)THIS.hard_link.Obj).F_updating_hex; //local direct or null object
            try {
                ((C_Setup_colors)THIS.hard_link.Obj.write).F_updating_hex=true;
                int_10_17=THIS.Do.M_from_rgb();
                ((C_Edit)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_hex.Obj).Do.M_Set_text("0x" + C_String_functions.M_Hex(int_10_17,8));
            } finally {
                ((C_Setup_colors)THIS.hard_link.Obj.write).F_updating_hex=temp_11_17;
            }
        }
        /// <summary>
        /// Releasing a button ends any channel drag by setting F_down_in to -1, the value at which
        /// M_mouse_move returns at once.
        /// </summary>
        public override void M_mouse_up() {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            try {
                ((C_Setup_colors)THIS.hard_link.Obj.write).F_down_in=-1;
            } catch (TooDeepRecursionException unhandled_ex_14_45) {
                AL4_system.Any_exception(unhandled_ex_14_45); if (AL4_system.Recursion_counter > 1) throw; else return;
            } finally { AL4_system.Recursion_counter--; }
        }
        /// <summary>Method overridden for reacting to pressing key</summary>
        public override byte M_key_down() {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            byte fres = 0;
            bool bool_11_17 = false; //local direct or null object
            long case_18_17;
            try {
                // With Ctrl, keys 40 and 38, Down and Up as named in the Alt comments below, move
                // the channel marker forward or back among the three channels; forward from
                // channel 2 gives Safe_rest(3, 3) = 0. Keys 37 and 39 lower and raise the current
                // channel by 0.05, clamped to 0..1, and refresh the hex text. F_Edit_color is
                // repainted after any Ctrl key.
                if (((C_Form.St_key_info)((C_Setup_colors)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl) {
                    case_18_17=((C_Form.St_key_info)((C_Setup_colors)THIS.hard_link.Obj).F_Key.Obj).f_Special;
                    switch (case_18_17) { 
                        case 40 :
                            ((C_Setup_colors)THIS.hard_link.Obj.write).F_current_ch=AL4_system.Safe_rest(((C_Setup_colors)THIS.hard_link.Obj).F_current_ch + 1,3);
                            break;
                        case 38 :
                            ((C_Setup_colors)THIS.hard_link.Obj.write).F_current_ch=AL4_system.Safe_rest(((C_Setup_colors)THIS.hard_link.Obj).F_current_ch - 1,3);
                            break;
                        case 37 :
                            ((C_Setup_colors)THIS.hard_link.Obj.write).F_rgb.set_real((int)(((C_Setup_colors)THIS.hard_link.Obj).F_current_ch),C_Sorting.M_Maximum_of_two_values(C_Sorting.M_Minimum_of_two_values(((C_Setup_colors)THIS.hard_link.Obj).F_rgb.get_real((int)(((C_Setup_colors)THIS.hard_link.Obj).F_current_ch)) - 0.05,1),0));
                            THIS.Do.M_update_hex();
                            break;
                        case 39 :
                            ((C_Setup_colors)THIS.hard_link.Obj.write).F_rgb.set_real((int)(((C_Setup_colors)THIS.hard_link.Obj).F_current_ch),C_Sorting.M_Maximum_of_two_values(C_Sorting.M_Minimum_of_two_values(((C_Setup_colors)THIS.hard_link.Obj).F_rgb.get_real((int)(((C_Setup_colors)THIS.hard_link.Obj).F_current_ch)) + 0.05,1),0));
                            THIS.Do.M_update_hex();
                            break;
                    } 
                    ((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Obj).Do.M_Invalidate_all();
                }
                else if (((C_Form.St_key_info)((C_Setup_colors)THIS.hard_link.Obj).F_Key.Obj).f_Alt) {
                    case_18_17=((C_Form.St_key_info)((C_Setup_colors)THIS.hard_link.Obj).F_Key.Obj).f_Special;
                    switch (case_18_17) { 
                        // Alt+Down moves from the directory to slot 0, or to the next slot,
                        // wrapping around after the last one. A slot hidden on leaving keeps its
                        // place, so the index is advanced past it as well.
                        case 40 :
                            if (((C_Setup_colors)THIS.hard_link.Obj).F_Dir) {
                                // M_leave_slot(-1) skips the slot part and, with F_Dir set,
                                // returns true. F_Cur then stays at the 0 set next instead of
                                // advancing. From a slot, the result is not kept and F_Cur steps
                                // on: with three slots, slot 2 goes to Safe_rest(3, 3) = 0. With
                                // nothing selected, F_Cur -1 steps to 0.
                                bool_11_17=THIS.Do.M_leave_slot(-1);
                                ((C_Setup_colors)THIS.hard_link.Obj.write).F_Dir=false;
                                ((C_Setup_colors)THIS.hard_link.Obj.write).F_Cur=0;
                            }
                            else if (((C_Setup_colors)THIS.hard_link.Obj).F_Cur >= 0) {
                                THIS.Do.M_leave_slot(((C_Setup_colors)THIS.hard_link.Obj).F_Cur);
                            }
                            if (!bool_11_17) {
                                ((C_Setup_colors)THIS.hard_link.Obj.write).F_Cur=AL4_system.Safe_rest(((C_Setup_colors)THIS.hard_link.Obj).F_Cur + 1,((C_Setup_colors)THIS.hard_link.Obj).F_Labels.Count);
                            }
                            THIS.Do.M_enter_slot();
                            break;
                        // Alt+Up from slot 0 goes to the directory entry, and steps back no further.
                        // With nothing selected it starts at 0 and steps back from there. A slot
                        // hidden on leaving keeps its place, so the index steps back past it.
                        case 38 :
                            if (((C_Setup_colors)THIS.hard_link.Obj).F_Cur == 0) {
                                // After this branch F_Cur is -1, so the step back below is skipped
                                // and M_enter_slot loads the directory entry.
                                bool_11_17=THIS.Do.M_leave_slot(0);
                                ((C_Setup_colors)THIS.hard_link.Obj.write).F_Cur=-1;
                                ((C_Setup_colors)THIS.hard_link.Obj.write).F_Dir=true;
                            }
                            else if (((C_Setup_colors)THIS.hard_link.Obj).F_Cur < 0) {
                                ((C_Setup_colors)THIS.hard_link.Obj.write).F_Cur=0;
                            }
                            else {
                                THIS.Do.M_leave_slot(((C_Setup_colors)THIS.hard_link.Obj).F_Cur);
                            }
                            if (!bool_11_17 && ((C_Setup_colors)THIS.hard_link.Obj).F_Cur >= 0) {
                                ((C_Setup_colors)THIS.hard_link.Obj.write).F_Cur=AL4_system.Safe_rest(((C_Setup_colors)THIS.hard_link.Obj).F_Cur - 1,((C_Setup_colors)THIS.hard_link.Obj).F_Labels.Count);
                            }
                            THIS.Do.M_enter_slot();
                            break;
                    } 
                    ((C_Paintbox)((C_Setup_colors)THIS.hard_link.Obj).F_Edit_color.Obj).Do.M_Invalidate_all();
                }
                // fres stays 0 on every path.
                return fres;
            } catch (TooDeepRecursionException unhandled_ex_11_44) {
                AL4_system.Any_exception(unhandled_ex_11_44); if (AL4_system.Recursion_counter > 1) throw; else return 0;
            } finally { AL4_system.Recursion_counter--; }
        }
        /// <summary>Method overridden by pressing mouse wheel</summary>
        public override bool M_mouse_wheel() {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            bool result = false;
            try {
                // The wheel acts only with Ctrl held. The vertical wheel value goes to the main
                // window's M_Mouse_wheel1, whose result is returned, and M_adjust_scale then
                // resizes this dialog's labels for the main window's F_Scale. Without Ctrl the
                // method returns false.
                if (!((C_Form.St_key_info)((C_Setup_colors)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl) {
                    return result;
                }
                result = ((C_Color_commander)((C_Setup_colors)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Mouse_wheel1(THIS.Do.M_vertical_wheel());
                THIS.Do.M_adjust_scale();
                return result;
            } catch (TooDeepRecursionException unhandled_ex_25_44) {
                AL4_system.Any_exception(unhandled_ex_25_44); if (AL4_system.Recursion_counter > 1) throw; else return false;
            } finally { AL4_system.Recursion_counter--; }
        }
        /// <summary>Method overridden for making hidden control</summary>
        public override bool M_hidden_control() {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            bool result = false;
            try {
                // Only slot labels, whose aliases start with lowercase "c", can be hidden. One
                // whose text is empty, as M_leave_slot leaves a slot emptied of extensions,
                // reports true.
                if ("c".Equals(AL4_system.Single_symbol(THIS.Do.M_sender_alias(),0))) {
                    result = "".Equals(((C_Label)AL4_system.As_obj(THIS.Do.M_sender(),C_Label.NoneObj_C_Label.hard_link).Obj).Do.M_Text());
                }
                return result;
            } catch (TooDeepRecursionException unhandled_ex_15_44) {
                AL4_system.Any_exception(unhandled_ex_15_44); if (AL4_system.Recursion_counter > 1) throw; else return false;
            } finally { AL4_system.Recursion_counter--; }
        }
        /// <summary>
        /// Drops this dialog's references before base.DESTRUCT. The weak link to the main window
        /// and every hard control field listed are pointed at their type's none object, and
        /// F_Labels, F_rgb and F_drawn are emptied. All of this sits in the finally of an empty
        /// try.
        /// </summary>
        public override void DESTRUCT() {
            try {} finally {
                AL4_object.Object_assign_weak(ref THIS.F_Main_,C_Color_commander.NoneObj_C_Color_commander);
                AL4_object.Object_assign_hard(ref THIS.F_Label_d,C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Paintbox_d,C_Paintbox.NoneObj_C_Paintbox);
                AL4_object.Object_assign_hard(ref THIS.F_Button_ok,C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_Button_save,C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_Button_load,C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_Memo_ext,C_Memo.NoneObj_C_Memo);
                AL4_object.Object_assign_hard(ref THIS.F_Edit_color,C_Paintbox.NoneObj_C_Paintbox);
                AL4_object.Object_assign_hard(ref THIS.F_Button_apply,C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_Dialog_save,C_Dialog_file.NoneObj_C_Dialog_file);
                AL4_object.Object_assign_hard(ref THIS.F_Dialog_load,C_Dialog_file.NoneObj_C_Dialog_file);
                AL4_object.Object_assign_hard(ref THIS.F_Bold_dir,C_Checkbox.NoneObj_C_Checkbox);
                AL4_object.Object_assign_hard(ref THIS.F_Label_t,C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Label_text_ext,C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Edit_dir_ext,C_Edit.NoneObj_C_Edit);
                AL4_object.Object_assign_hard(ref THIS.F_Label_1,C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_List_fonts,C_Combo.NoneObj_C_Combo);
                AL4_object.Object_assign_hard(ref THIS.F_All_bold,C_Checkbox.NoneObj_C_Checkbox);
                AL4_object.Object_assign_hard(ref THIS.F_Label_font,C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Edit_hex,C_Edit.NoneObj_C_Edit);
                THIS.F_Labels.Clear();
                THIS.F_rgb.Clear();
                THIS.F_drawn.Clear();
                // base.DESTRUCT runs last, after this class has released its own fields.
                base.DESTRUCT();
            }
        } //Setup_colors_destruct//
    } //class
} //namespace
