/*
 * Builds a form that lists a folder path, or a ';'-separated list of entries, as indented text
 * lines and sends them to the clipboard or to a text file. CONSTRUCT creates the option
 * checkboxes, a combo that picks what to list, a progress paintbox and three buttons. M_click
 * configures a C_Tree_dir from those options, starts it through M_Run, records the start time and
 * enables a polling timer. M_timer waits until the scan thread reports ended, then builds the
 * lines through the recursive M_get_text_catalog and copies or saves them, while M_paint draws a
 * dial from the elapsed time. The handlers share state only through the form's fields, so the
 * timer must not run before M_click has assigned F_scanning, F_tree and F_Time_start.
 */
namespace EvviTor
{
    using AL4;
    using static AL4.AL4_system;
    using O = AL4.AL4_object;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Holds the method bodies for a C_Catalog_to_text form object. All state lives on that object
    /// and is reached through THIS or THIS.hard_link.Obj, with .write used on the path whenever a
    /// field is assigned.
    /// </summary>
    public class Methods_C_Catalog_to_text : EvviTor.Methods_C_Form_common 
    {
        /// <summary>
        /// Never returns null: when no form object is bound, it returns the shared
        /// NoneObj_C_Catalog_to_text placeholder, so calls on an unbound instance reach that
        /// placeholder instead of raising NullReferenceException.
        /// </summary>
        public new C_Catalog_to_text THIS
        {
            get
            {
                if(This_obj == null)
                    return C_Catalog_to_text.NoneObj_C_Catalog_to_text;
                return (C_Catalog_to_text)This_obj;
            }
        }
        /// <summary>
        /// Binds this method set to one form object; THIS and every field access below go through
        /// it.
        /// </summary>
        public Methods_C_Catalog_to_text(C_Catalog_to_text obj_this){
            This_obj = obj_this;
        }
        /// <summary>
        /// Leaves This_obj unset, so THIS yields the placeholder object until This_obj is assigned.
        /// </summary>
        public Methods_C_Catalog_to_text(){
        }
        /// <summary>
        /// Empty hook that CONSTRUCT calls first, through THIS.Do, before any control exists; an
        /// override can prepare state that control creation depends on.
        /// </summary>
        public virtual new void M_before_CONSTRUCT( ){
        }
        /// <summary>
        /// Creates the controls in a fixed order: the options column at index 0 and its controls,
        /// then the progress column at index 2 and the paintbox, then the buttons column at index 4
        /// and the buttons. Each control is created directly after the M_new_column call it
        /// follows.
        /// </summary>
        override public void CONSTRUCT(){base.CONSTRUCT();
            // Recursion guard used by most handlers here. The check runs before the increment and
            // outside the try, so a throw at this point leaves the counter unchanged and the
            // finally does not decrement it. With the counter at 0 on entry it is 1 inside; a
            // TooDeepRecursionException caught at 1 is reported and swallowed, while at 2 or more
            // it is rethrown to the enclosing guarded call.
            if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            // Three temporary size structures for the M_new_column calls; the outer finally
            // releases them with Discard_struct whether construction succeeds or not.
            Ref_obj oCols1 = C_Form.St_sizes_col.New( ),oCols2 = C_Form.St_sizes_col.New( ),oCols3 = C_Form.St_sizes_col.New( );
            try 
            {
                try 
                {
                    THIS.Do.M_before_CONSTRUCT( );
                    // The flag is saved, forced true while controls are created, and then restored
                    // to the saved value rather than to false, so a construction nested inside
                    // another one leaves the outer flag set.
                    bool oWas_in_construct = ((C_Catalog_to_text)THIS.hard_link.Obj).F_in_construct;
                    try
                    {
                        ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_in_construct=true;
                        O.Object_assign_hard(ref oCols1,C_Form.M_DEFAULT_SIZES( ).Obj);
                        oCols1.Ref_dec_hard( );
                        THIS.Do.
                        M_new_column("COL_OPTIONS",0,oCols1);
                        // The save dialog is set up with a .txt filter and a txt default
                        // extension; M_timer opens it only when the file button started the scan.
                        O.Object_assign_hard(ref ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_Dialog_save_text,
                        C_Dialog_file.M_New_dialog_save(THIS.hard_link,"").Obj);
                        ((C_Catalog_to_text)THIS.hard_link.Obj).F_Dialog_save_text.Ref_dec_hard( );
                        ((C_Dialog_file)((C_Catalog_to_text)THIS.hard_link.Obj).F_Dialog_save_text.Obj.write).F_Filter=
                        "Text file (*.txt)|*.txt";
                        ((C_Dialog_file)((C_Catalog_to_text)THIS.hard_link.Obj).F_Dialog_save_text.Obj.write).F_Default_ext=
                        "txt";
                        // Polling timer with alias TIMER_CHECK and argument 20. It starts inactive
                        // and only M_click switches it on, after the scan has started, because
                        // M_timer and M_paint read F_scanning and F_Time_start, which M_click
                        // sets.
                        O.Object_assign_hard(ref ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_Timer_check,
                        C_Timer.M_New_timer(THIS.hard_link,"TIMER_CHECK",20L).Obj);
                        ((C_Catalog_to_text)THIS.hard_link.Obj).F_Timer_check.Ref_dec_hard( );
                        ((C_Timer)((C_Catalog_to_text)THIS.hard_link.Obj).F_Timer_check.Obj).Do.
                        M_Set_active(false);
                        // Captions come from consecutive Localize_str entries counted from
                        // First_localize_item_C_Catalog_to_text: offset 0 COMPACT, 1 RECURSIVE, 2
                        // SORTED, 3 DIRS1ST, 4 INCLUDE_TOP, 5 QUOTATIONS, and 6 to 8 for the
                        // buttons. The other methods use offsets up to 19.
                        O.Object_assign_hard(ref ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_Compact,
                        C_Checkbox.M_New_checkbox(THIS.hard_link,"COMPACT",
                        Localize_str[C_Catalog_to_text.First_localize_item_C_Catalog_to_text]).Obj);
                        ((C_Catalog_to_text)THIS.hard_link.Obj).F_Compact.Ref_dec_hard( );
                        // Recursive starts checked, so by default subfolders are descended into
                        // and folder lines carry a size column.
                        O.Object_assign_hard(ref ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_Recursive,
                        C_Checkbox.M_New_checkbox(THIS.hard_link,"RECURSIVE",
                        Localize_str[(1 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]).Obj);
                        ((C_Catalog_to_text)THIS.hard_link.Obj).F_Recursive.Ref_dec_hard( );
                        ((C_Checkbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_Recursive.Obj).Do.
                        M_Set_check(true);
                        O.Object_assign_hard(ref ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_Sorted,
                        C_Checkbox.M_New_checkbox(THIS.hard_link,"SORTED",
                        Localize_str[(2 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]).Obj);
                        ((C_Catalog_to_text)THIS.hard_link.Obj).F_Sorted.Ref_dec_hard( );
                        ((C_Checkbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_Sorted.Obj).Do.
                        M_Set_check(true);
                        // Like Compact, Dirs1st gets no M_Set_check call here, while Recursive,
                        // Sorted, Include_top and Quotations are set checked.
                        O.Object_assign_hard(ref ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_Dirs1st,
                        C_Checkbox.M_New_checkbox(THIS.hard_link,"DIRS1ST",
                        Localize_str[(3 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]).Obj);
                        ((C_Catalog_to_text)THIS.hard_link.Obj).F_Dirs1st.Ref_dec_hard( );
                        O.Object_assign_hard(ref ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_Include_top,
                        C_Checkbox.M_New_checkbox(THIS.hard_link,"INCLUDE_TOP",
                        Localize_str[(4 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]).Obj);
                        ((C_Catalog_to_text)THIS.hard_link.Obj).F_Include_top.Ref_dec_hard( );
                        ((C_Checkbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_Include_top.Obj).Do.
                        M_Set_check(true);
                        O.Object_assign_hard(ref ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_Quotations,
                        C_Checkbox.M_New_checkbox(THIS.hard_link,"QUOTATIONS",
                        Localize_str[(5 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]).Obj);
                        ((C_Catalog_to_text)THIS.hard_link.Obj).F_Quotations.Ref_dec_hard( );
                        ((C_Checkbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_Quotations.Obj).Do.
                        M_Set_check(true);
                        // M_after_CONSTRUCT replaces these three items with localized texts at
                        // offsets 9 to 11. The code relies only on their order: index 0 for both,
                        // 1 for directories only and 2 for files only, which M_click and
                        // M_get_text_catalog test by number.
                        O.Object_assign_hard(ref ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_What,
                        C_Combo.M_New_combo(THIS.hard_link,"WHAT","Both dirs and files -----------------"+"\r\n"+"Directories only --------------------"+"\r\n"+"Files only ----------------------------").Obj);
                        ((C_Catalog_to_text)THIS.hard_link.Obj).F_What.Ref_dec_hard( );
                        // The progress column gets a fresh size structure with only its width set
                        // to 60, instead of the default sizes the other two columns use.
                        O.Object_assign_hard(ref oCols2,C_Form.St_sizes_col.New( ).Obj);
                        ((C_Form.St_sizes_col)oCols2.Obj.write).f_Width=60;
                        THIS.Do.M_new_column("COL_PROGRESS",2,oCols2);
                        // Anchored to the bottom; M_paint draws it when the sender alias is
                        // P_PROGRESS.
                        O.Object_assign_hard(ref ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_P_Progress,
                        C_Paintbox.M_New_paintbox(THIS.hard_link,"P_PROGRESS","").Obj);
                        ((C_Catalog_to_text)THIS.hard_link.Obj).F_P_Progress.Ref_dec_hard( );
                        ((C_Paintbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_P_Progress.Obj).Do.
                        M_Set_anchor_bottom(true);
                        // The buttons column uses the default sizes, and column controls layout 4
                        // is applied to it before the buttons are added.
                        O.Object_assign_hard(ref oCols3,C_Form.M_DEFAULT_SIZES( ).Obj);
                        oCols3.Ref_dec_hard( );
                        THIS.Do.
                        M_new_column("COL_BUTTONS",4,oCols3);
                        THIS.Do.M_Set_column_controls_layout(4);
                        O.Object_assign_hard(ref ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_To_clipboard,
                        C_Button.M_New_button(THIS.hard_link,"TO_CLIPBOARD",
                        Localize_str[(6 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]).Obj);
                        ((C_Catalog_to_text)THIS.hard_link.Obj).F_To_clipboard.Ref_dec_hard( );
                        O.Object_assign_hard(ref ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_To_file,
                        C_Button.M_New_button(THIS.hard_link,"TO_FILE",
                        Localize_str[(7 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]).Obj);
                        ((C_Catalog_to_text)THIS.hard_link.Obj).F_To_file.Ref_dec_hard( );
                        // M_Make_cancel marks this as the cancel button; its click reaches M_click
                        // with the alias CANCEL.
                        O.Object_assign_hard(ref ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_cancel_b,
                        C_Button.M_New_button(THIS.hard_link,"CANCEL",
                        Localize_str[(8 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]).Obj);
                        ((C_Catalog_to_text)THIS.hard_link.Obj).F_cancel_b.Ref_dec_hard( );
                        ((C_Button)((C_Catalog_to_text)THIS.hard_link.Obj).F_cancel_b.Obj).Do.
                        M_Make_cancel( );
                        // The form is sized 300 by 220. M_after_CONSTRUCT runs last but still
                        // inside the window where F_in_construct is true, so the combo is filled
                        // while that flag is set.
                        THIS.Do.M_Set_size(300,220,0);
                        THIS.Do.M_after_CONSTRUCT( );
                    }
                    finally
                    {
                        ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_in_construct=oWas_in_construct;
                    }
                }
                catch(TooDeepRecursionException e2)
                {
                    AL4_system.Any_exception(e2);
                    if(AL4_system.Recursion_counter > 1)throw;
                    return;
                }
            }
            finally
            {
                // Runs on every exit path, including the early return from the catch, so the
                // counter always returns to its entry value.
                AL4_system.Recursion_counter--;
                oCols1.Discard_struct( );
                oCols2.Discard_struct( );
                oCols3.Discard_struct( );
            }
        }
        /// <summary>
        /// Loads the localized texts at offsets 9, 10 and 11 in the same CRLF-separated form as the
        /// placeholder list, then selects index 0, so a fresh form lists both folders and files.
        /// </summary>
        public virtual new void M_after_CONSTRUCT( ){
            ((C_Combo)((C_Catalog_to_text)THIS.hard_link.Obj).F_What.Obj).Do.
            M_Set_items(Localize_str[(9 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]+"\r\n"+Localize_str[(10 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]+"\r\n"+Localize_str[(11 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]);
            ((C_Combo)((C_Catalog_to_text)THIS.hard_link.Obj).F_What.Obj).Do.
            M_Select(0L);
        }
        /// <summary>
        /// Both output buttons share one path. They only choose the destination in F_to_clipboard1
        /// and then leave the switch to start the scan; the output itself is produced later in
        /// M_timer, once the scan thread has ended.
        /// </summary>
        public override void M_click(){
            // Temporary list that holds the FixAStr views used for sorting and merging; it is
            // released in the finally.
            List<ArrayAny> allocated_al42_1 = ArrayAny.allocate_list_temps( );
            if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            DynAStr X_T = new DynAStr(  );
            string oDir = "";
            string S = "";
            try 
            {
                try
                {
                    // Any sender other than the three buttons, such as the option checkboxes or
                    // the combo, returns at default, so only the buttons start or abort a scan.
                    switch(THIS.Do.M_sender_alias( ))
                    {
                    case "TO_CLIPBOARD":
                        // Вывод таблицы в буфер обмена.
                        ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_to_clipboard1=
                        true;
                        break;
                    case "TO_FILE":
                        // Вывод таблицы в файл.
                        ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_to_clipboard1=
                        false;
                        break;
                    // The timer is stopped before the form is hidden, so M_timer never delivers
                    // output for a scan that is still running, and M_paint draws only the erased
                    // background.
                    case "CANCEL":
                        // Выход по кнопке Отмена.
                        ((C_Timer)((C_Catalog_to_text)THIS.hard_link.Obj).F_Timer_check.Obj).Do.
                        M_Set_active(false);
                        THIS.Do.
                        M_message(Localize_str[(12 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]);
                        THIS.Do.
                        M_Hide( );
                        // Returning from inside the try still runs the finally, which releases the
                        // counter, X_T and the temporary lists.
                        return;
                    default:
                        return;
                    }

                    // ";".Length > 0 is always true, so the test reduces to: F_Path contains ';'
                    // and Sorted is checked. In that form the first entry is a full path and the
                    // rest are bare names that lie in its folder.
                    if(";".Length > 0&&((C_Catalog_to_text)THIS.hard_link.Obj).F_Path.IndexOf(";")>= 0&&((C_Checkbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_Sorted.Obj).Do.
                    M_Checked( ))
                    {
                        X_T.Delete_range(0,2147483647L);
                        C_String_functions.M_Split(X_T,((C_Catalog_to_text)THIS.hard_link.Obj).F_Path,";");
                        // oDir is the folder part of the first entry after trailing path
                        // separators are removed, so a first entry that ends with a separator
                        // still yields its parent folder.
                        oDir=
                        C_File_path.M_Extract_path(
C_String_functions.M_Remove_trailing(X_T.get_str(0),C_String_functions.M_Path_sep( )));
                        // imax(1,0) is 1 and io2 ends at Count, so the loop covers indexes 1 to
                        // Count-1; with a single entry it does nothing.
                        int io1= (int)imax(1L,0L);
                        int io2= X_T.Count - 1;io2++;
                        for(int I=io1;I<io2;I++)
                        {
                            S=X_T.get_str(I);
                            // Each later entry gets the first entry's folder as a prefix, so all
                            // entries are full paths and sort on a common prefix.
                            X_T.set_str(I,oDir+S);
                        }

                        // Example with folder prefix P: the entries P+"b" and "a" become P+"b" and
                        // P+"a", sort to P+"a" and P+"b", and the next loop reduces them to P+"a"
                        // and "b", which are joined as P+"a" + ";" + "b".
                        C_Sorting.M_Sort_str(FixAStr.new_FixAStr(allocated_al42_1,X_T,0,X_T.Count - 1));
                        io1= (int)imax(1L,0L);
                        io2= X_T.Count - 1;io2++;
                        // Entries from index 1 onward are cut back to their file names, so after
                        // sorting index 0 is again the only full path, the same format F_Path had
                        // on entry.
                        for(int I=io1;I<io2;I++)
                        {
                            S=X_T.get_str(I);
                            X_T.set_str(I,
C_File_path.M_Extract_file_name(
C_String_functions.M_Remove_trailing(S,C_String_functions.M_Path_sep( ))));
                        }

                        ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_Path=
                        C_String_functions.M_Merge1(FixAStr.new_FixAStr(allocated_al42_1,X_T,0,X_T.Count - 1),";");
                    }

                    // A new C_Tree_dir replaces any earlier one and takes its settings from the
                    // current controls. Need_files is false only for combo index 1, Need_details
                    // is the inverse of Compact, and the level limit is 1000 before CONSTRUCT.
                    O.Object_assign_hard(ref ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_tree,
                    C_Tree_dir.New( ).Obj);
                    ((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj.write).F_Path=((C_Catalog_to_text)THIS.hard_link.Obj).F_Path;
                    ((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj.write).F_Need_files=
                    !(((C_Combo)((C_Catalog_to_text)THIS.hard_link.Obj).F_What.Obj).Do.
                    M_Current( ) == 1L);
                    ((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj.write).F_Need_sort=
                    ((C_Checkbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_Sorted.Obj).Do.
                    M_Checked( );
                    ((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj.write).F_Dirs_1st=
                    ((C_Checkbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_Dirs1st.Obj).Do.
                    M_Checked( );
                    ((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj.write).F_Recursive=
                    ((C_Checkbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_Recursive.Obj).Do.
                    M_Checked( );
                    ((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj.write).F_Max_level=
                    1000L;
                    ((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj.write).F_Need_details=
                    !((C_Checkbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_Compact.Obj).Do.
                    M_Checked( );
                    ((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj).Do.
                    CONSTRUCT( );
                    // The level limit is adjusted after the tree's CONSTRUCT, so CONSTRUCT still
                    // sees 1000. Results: 1001 for recursive with top, 1000 for recursive alone, 1
                    // for non-recursive, and 2 for non-recursive with top.
                    if(!((C_Checkbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_Recursive.Obj).Do.
                    M_Checked( ))
                    {
                        ((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj.write).F_Max_level=
                        1L;
                    }

                    if(((C_Checkbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_Include_top.Obj).Do.
                    M_Checked( ))
                    {
                        ((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj.write).F_Max_level=
                        ((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj).F_Max_level+ 1L;
                    }

                    // The M_Run result is kept in F_scanning, and M_timer reads it as a C_Thread.
                    // This handler returns without waiting for the scan to finish.
                    O.Object_assign_hard(ref ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_scanning,
                    ((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj).Do.
                    M_Run( ).Obj);
                    ((C_Catalog_to_text)THIS.hard_link.Obj).F_scanning.Ref_dec_hard( );
                    // The start time is stored before the timer is switched on. M_paint measures
                    // the elapsed time from it, and M_timer uses it for its one-second message
                    // threshold.
                    O.Object_assign_hard(ref ((C_Catalog_to_text)THIS.hard_link.Obj.write).F_Time_start,
                    C_Date_time.M_Now( ).Obj);
                    ((C_Catalog_to_text)THIS.hard_link.Obj).F_Time_start.Ref_dec_hard( );
                    ((C_Timer)((C_Catalog_to_text)THIS.hard_link.Obj).F_Timer_check.Obj).Do.
                    M_Set_active(true);
                }
                catch(TooDeepRecursionException e2)
                {
                    AL4_system.Any_exception(e2);
                    if(AL4_system.Recursion_counter > 1)throw;
                    return;
                }
            }
            finally
            {
                // X_T is cleared and the temporary lists are released on every exit, including the
                // CANCEL and default returns.
                AL4_system.Recursion_counter--;
                X_T.Clear();
                ArrayAny.release_temp_lists(allocated_al42_1);
            }
        }
        /// <summary>
        /// Hides the form and returns 1. The catch returns 0 only when a recursion exception is
        /// swallowed at the outermost level.
        /// </summary>
        public override byte M_closing(){
            if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            byte Result=0;
            try 
            {
                Result=1;
                THIS.Do.M_Hide();
                return Result;
            }
            catch(TooDeepRecursionException e2)
            {
                AL4_system.Any_exception(e2);
                if(AL4_system.Recursion_counter > 1)throw;
                return 0;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }
        /// <summary>
        /// Wraps a name in double quotes only when it contains a space and Quotations is checked:
        /// My Docs becomes "My Docs", while readme.txt and an empty string come back unchanged.
        /// </summary>
        public virtual string M_q(string X_S){
            string Result="";
            if(" ".Length > 0&&X_S.IndexOf(" ")>= 0&&((C_Checkbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_Quotations.Obj).Do.
            M_Checked( ))
            { 
                Result="\""+X_S+"\"";
            }

            else
            { 
                Result=X_S;
            }
            return Result;
        }
        /// <summary>
        /// Polls for the end of the scan that M_click started. The first tick that finds the thread
        /// ended stops the timer before anything else, so the lines are built and delivered once
        /// per scan.
        /// </summary>
        public override void M_timer( ){
            // Temporary list for the FixAStr view used when joining lines for the clipboard.
            List<ArrayAny> allocated_al42_1 = ArrayAny.allocate_list_temps( );
            if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            DynAStr X_Path_1 = new DynAStr( );
            long oRoot = 0L;
            long I = 0L;
            long oLevel = 0L;
            string X_Text = "";
            // X_All_dt starts as a fresh structure and X_dr as the placeholder text file's link;
            // the finally releases both whether or not a file was written.
            Ref_obj X_All_dt = C_Date_time.St_date_time.New( );
            Ref_obj X_dr = C_Text_file.NoneObj_C_Text_file.hard_link;
            try 
            {
                try 
                {
                    if(THIS.Do.M_sender_alias( )== "TIMER_CHECK" )
                    {
                        // When the scan has not ended, or F_tree has been reset to its
                        // placeholder, the tick only invalidates the progress paintbox so the dial
                        // is redrawn. The timer is active only after M_click has assigned
                        // F_scanning, so the thread checked here belongs to the current scan.
                        if(((C_Thread)((C_Catalog_to_text)THIS.hard_link.Obj).F_scanning.Obj).Do.
                        M_Ended( )&&!Is_none( ((C_Catalog_to_text)THIS.hard_link.Obj).F_tree ))
                        {
                            ((C_Timer)((C_Catalog_to_text)THIS.hard_link.Obj).F_Timer_check.Obj).Do.
                            M_Set_active(false);
                            // Removes the lines of any earlier run; 2147483647 is int.MaxValue,
                            // used as an open upper bound.
                            X_Path_1.Delete_range(0,2147483647L);
                            // A single top line is written only for a single path, meaning no ';'.
                            // It holds the quoted last path component, plus the localized suffix
                            // at offset 13 when Compact is off. oRoot becomes 1, so everything
                            // below is indented one step.
                            if(((C_Checkbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_Include_top.Obj).Do.
                            M_Checked( )&&(";".Length <= 0||((C_Catalog_to_text)THIS.hard_link.Obj).F_Path.IndexOf(";")< 0))
                            {
                                X_Path_1.Add(
THIS.Do.M_q(
C_File_path.M_Extract_file_name(
C_String_functions.M_Remove_trailing(((C_Catalog_to_text)THIS.hard_link.Obj).F_Path,C_String_functions.M_Path_sep( )))));
                                if(!((C_Checkbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_Compact.Obj).Do.
                                M_Checked( ))
                                {
                                    X_Path_1.set_str(X_Path_1.Count - 1,
X_Path_1.get_str(X_Path_1.Count - 1)+Localize_str[(13 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]);
                                }

                                oRoot=1L;
                            }

                            else if(";".Length > 0&&((C_Catalog_to_text)THIS.hard_link.Obj).F_Path.IndexOf(";")>= 0)
                            { 
                                // With several entries there is no combined top line. Each root
                                // gets its own line in the loop below, and oRoot is still 1, so
                                // their contents are indented one step.
                                oRoot=1L;
                            }

                            // Nodes whose f_Parent is negative are roots, and each is expanded in
                            // node order. Example for a single path with Include_top: the top line
                            // at level 0, its children at 4 spaces and grandchildren at 8; without
                            // Include_top the children start unindented.
                            long io1= 0L;
                            long io2= ((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj).F_Nodes.Count - 1;io2++;
                            for(I=io1;I<io2;I++)
                            {
                                if(((C_Tree_dir.St_node)((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj).F_Nodes.get_obj((int)I).Obj).f_Parent < 0L)
                                {
                                    // Only with several entries does each root get a line of its
                                    // own: the name alone in Compact mode, otherwise the name, a
                                    // tab and the localized text at offset 14. With a single path
                                    // the root's name is not written here.
                                    if(";".Length > 0&&((C_Catalog_to_text)THIS.hard_link.Obj).F_Path.IndexOf(";")>= 0&&((C_Checkbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_Compact.Obj).Do.
                                    M_Checked( ))
                                    {
                                        X_Path_1.Add(
THIS.Do.M_q(((C_Tree_dir.St_node)((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj).F_Nodes.get_obj((int)I).Obj).f_Name));
                                    }

                                    else if(";".Length > 0&&((C_Catalog_to_text)THIS.hard_link.Obj).F_Path.IndexOf(";")>= 0)
                                    { 
                                        X_Path_1.Add(
THIS.Do.M_q(((C_Tree_dir.St_node)((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj).F_Nodes.get_obj((int)I).Obj).f_Name)+"\t"+Localize_str[(14 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]);
                                    }
                                    // oLevel holds the node index, not a depth: it becomes X_node
                                    // in M_get_text_catalog, while oRoot becomes X_Level, the
                                    // starting indent.
                                    oLevel=I;
                                    THIS.Do.M_get_text_catalog(X_Path_1,oLevel,oRoot);
                                }

                            }

                            // When nothing was listed, the timer is already off, the localized
                            // message at offset 15 is shown and the form stays open.
                            if(X_Path_1.Count==0)
                            {
                                THIS.Do.M_message(Localize_str[(15 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]);
                                return;
                            }

                            // For clipboard output the lines are joined with CRLF and no trailing
                            // line break, then the form is hidden.
                            if(((C_Catalog_to_text)THIS.hard_link.Obj).F_to_clipboard1)
                            { 
                                X_Text=C_String_functions.M_Merge1(FixAStr.new_FixAStr(allocated_al42_1,X_Path_1,0,X_Path_1.Count - 1),
"\r\n");
                                C_Clipboard.M_Text_to_clipboard(
X_Text);
                                O.Object_assign_hard(ref X_All_dt,C_Date_time.M_Now( ).Obj);
                                X_All_dt.Ref_dec_hard( );
                                // The summary appears only when the run took more than one second
                                // since F_Time_start; faster runs hide silently. Example: 120
                                // lines totalling 4300 characters append " (120 lines, 4300
                                // chars)" to the localized text at offset 16.
                                if(C_Date_time.M_Seconds_diff(X_All_dt,((C_Catalog_to_text)THIS.hard_link.Obj).F_Time_start)> 1)
                                {
                                    THIS.Do.
                                    M_message(Localize_str[(16 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]+" ("+Str(X_Path_1.Count)+" lines, "+Str(X_Text.Length)+" chars)");
                                }

                                THIS.Do.
                                M_Hide( );
                                return;
                            }

                            // File output: when the save dialog is cancelled nothing is written
                            // and the form stays visible with the timer off, so clicking a button
                            // again starts a new scan.
                            if(((C_Dialog_file)((C_Catalog_to_text)THIS.hard_link.Obj).F_Dialog_save_text.Obj).Do.
                            M_Select_file( ))
                            { 
                                // A new text file object takes the chosen file name and encoding
                                // code 2, then saves every collected line before the form is
                                // hidden.
                                O.Object_assign_hard(ref X_dr,
                                C_Text_file.New( ).Obj);
                                ((C_Text_file)X_dr.Obj.write).F_Path=((C_Dialog_file)((C_Catalog_to_text)THIS.hard_link.Obj).F_Dialog_save_text.Obj).F_Filename;
                                ((C_Text_file)X_dr.Obj.write).F_Encoding=
                                2;
                                ((C_Text_file)X_dr.Obj).Do.
                                M_Save(X_Path_1);
                                THIS.Do.
                                M_Hide( );
                            }

                        }

                        ((C_Paintbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_P_Progress.Obj).Do.
                        M_Invalidate_all( );
                    }

                    else
                    { 
                        // Timers with other aliases go to the base handler.
                        base.M_timer( );
                    }
                }
                catch(OutOfMemoryException e1)
                {
                    // Running out of memory while building or joining lines is reported; at the
                    // outermost level it is then swallowed and the handler returns with no output.
                    AL4_system.Any_exception(e1);
                    if(AL4_system.Recursion_counter > 1)throw;
                    return;
                }
                catch(TooDeepRecursionException e2)
                {
                    AL4_system.Any_exception(e2);
                    if(AL4_system.Recursion_counter > 1)throw;
                    return;
                }
            }
            finally
            {
                AL4_system.Recursion_counter--;
                X_Path_1.Clear();
                X_All_dt.Discard_struct( );
                X_dr.Ref_dec_hard( );
                ArrayAny.release_temp_lists(allocated_al42_1);
            }
        }
        /// <summary>
        /// Depth-first walk that appends one line per listed child of X_node to X_r, following
        /// f_Child order. X_Level is the indent depth at four spaces per level, and a folder's line
        /// comes before its contents.
        /// </summary>
        public virtual void M_get_text_catalog(ArrayStr X_r,long X_node,long X_Level){
            if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            long J = 0L;
            bool F = false;
            string X_r1 = "";
            Ref_obj X_modified_dt = C_Date_time.St_date_time.New( );
            try 
            {
                try 
                {
                    // The child count is read once before the loop and bounds the index I.
                    int io2= ((C_Tree_dir.St_node)((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj).F_Nodes.get_obj((int)X_node).Obj).f_Child.Count;
                    for(int I=0;I<io2;I++)
                    {
                        J=
((C_Tree_dir.St_node)((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj).F_Nodes.get_obj((int)X_node).Obj).f_Child.get_int(I);
                        F=((C_Tree_dir.St_node)((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj).F_Nodes.get_obj((int)J).Obj).f_Is_file;
                        // The mode is read again for each child: 0 lists both folders and files, 1
                        // lists directories only, and any other value lists files only.
                        long oWhat= ((C_Combo)((C_Catalog_to_text)THIS.hard_link.Obj).F_What.Obj).Do.
                        M_Current( );
                        // In directories-only mode files are skipped, and folders continue below
                        // to be written and descended into.
                        if(oWhat == 1L)
                        {
                            if(F)
                            continue;
                        }

                        else if(oWhat != 0L)
                        {
                            // In files-only mode a folder gets no line, but its files are still
                            // reached at X_Level+1. Starting at level 0, a file inside sub/sub2 is
                            // written at level 2, with 8 spaces, under no visible parent line.
                            if(!F)
                            {
                                THIS.Do.
                                M_get_text_catalog(X_r,J,X_Level+ 1L);
                                continue;
                            }
                        }

                        // M_Repeat puts X_Level copies of four spaces in front: level 2 gives 8
                        // spaces and level 0 none.
                        X_r1=
C_String_functions.M_Repeat("    ",X_Level);
                        // The node name loses its trailing path separator before M_q decides
                        // whether to quote it.
                        X_r1=(X_r1+
THIS.Do.M_q(
C_String_functions.M_Remove_ending( ((C_Tree_dir.St_node)((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj).F_Nodes.get_obj((int)J).Obj).f_Name,C_String_functions.M_Path_sep( ) )));
                        if(!((C_Checkbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_Compact.Obj).Do.
                        M_Checked( ))
                        {
                            // Detailed lines are tab-separated: name, type (localized for folders,
                            // empty for files), size, and modified time. Files leave the type
                            // column empty, which keeps the columns aligned.
                            X_r1=(X_r1+"\t");
                            if(!F)
                            { 
                                X_r1=(X_r1+
Localize_str[(17 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]);
                            }

                            else
                            { 
                                X_r1=(X_r1+"");
                            }

                            // A size column is added for files, and for folders only when
                            // Recursive is checked. For a folder without Recursive, the size and
                            // its tab are left out, so the modified time follows the type column
                            // directly.
                            if(((C_Checkbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_Recursive.Obj).Do.
                            M_Checked( )||F)
                            {
                                X_r1=(X_r1+
"\t"+C_Directory.M_Size_short_format(((C_Tree_dir.St_node)((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj).F_Nodes.get_obj((int)J).Obj).f_Size));
                            }

                            // f_Modified is converted to a date-time structure and formatted by
                            // M_S as the last column.
                            O.Object_assign_hard(ref X_modified_dt,
                            C_Date_time.M_Date_time(((C_Tree_dir.St_node)((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj).F_Nodes.get_obj((int)J).Obj).f_Modified).Obj);
                            X_modified_dt.Ref_dec_hard( );
                            X_r1=(X_r1+"\t"+C_Date_time.M_S(X_modified_dt));
                        }

                        // The line is added before any recursion, so in both and directories-only
                        // modes a folder precedes its contents.
                        X_r.Add(X_r1);
                        // Every folder that reaches this point is descended into one level deeper;
                        // files-only folders were already handled by the earlier continue.
                        if(!((C_Tree_dir.St_node)((C_Tree_dir)((C_Catalog_to_text)THIS.hard_link.Obj).F_tree.Obj).F_Nodes.get_obj((int)J).Obj).f_Is_file)
                        {
                            THIS.Do.
                            M_get_text_catalog(X_r,J,X_Level+ 1L);
                        }

                    }
                }
                catch(OutOfMemoryException e1)
                {
                    // Once the counter exceeds Max_recursion_deep the guard throws; every nested
                    // frame passes the exception to Any_exception and rethrows while the counter
                    // is above 1, so it climbs back through M_timer.
                    AL4_system.Any_exception(e1);
                    if(AL4_system.Recursion_counter > 1)throw;
                    return;
                }
                catch(TooDeepRecursionException e2)
                {
                    AL4_system.Any_exception(e2);
                    if(AL4_system.Recursion_counter > 1)throw;
                    return;
                }
            }
            finally
            {
                AL4_system.Recursion_counter--;
                X_modified_dt.Discard_struct( );
            }
        }
        /// <summary>
        /// Sets the caption to the localized text at offset 18, F_Path and the text at offset 19,
        /// separated by spaces, before the base handler runs.
        /// </summary>
        public override void M_shown( ){
            if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            try 
            {
                try 
                {
                    THIS.Do.
                    M_Set_caption(Localize_str[(18 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]+" "+((C_Catalog_to_text)THIS.hard_link.Obj).F_Path+" "+Localize_str[(19 + C_Catalog_to_text.First_localize_item_C_Catalog_to_text)]);
                    base.M_shown( );
                }
                catch(TooDeepRecursionException e2)
                {
                    AL4_system.Any_exception(e2);
                    if(AL4_system.Recursion_counter > 1)throw;
                    return;
                }
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }
        /// <summary>
        /// Draws the elapsed-time dial for the P_PROGRESS paintbox; other paint senders go to the
        /// base handler.
        /// </summary>
        public override void M_paint( ){
            if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            long X_K = 0L;
            Ref_obj X_C = C_Date_time.St_date_time.New( );
            Ref_obj X_P = C_Canvas.NoneObj_C_Canvas.hard_link;
            Ref_obj X_E = C_Geometry.St_rect.New( );
            Ref_obj X_pt = C_Geometry.St_point.New( );
            long X_W = 0L;
            Ref_obj X_S = C_Geometry.St_rect.New( );
            try 
            {
                try 
                {
                    if(THIS.Do.M_sender_alias( )== "P_PROGRESS" )
                    {
                        O.Object_assign_hard(ref X_C,
                        C_Date_time.M_Now( ).Obj);
                        X_C.Ref_dec_hard( );
                        // X_K is the whole number of milliseconds since the scan started.
                        X_K=(long)
System.Math.Truncate(C_Date_time.M_Milliseconds_diff(X_C,((C_Catalog_to_text)THIS.hard_link.Obj).F_Time_start));
                        O.Object_assign_hard(ref X_P,
((C_Paintbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_P_Progress.Obj).F_Canvas.Obj);
                        ((C_Canvas)X_P.Obj.write).F_Background=C_Canvas.M_System_color(4);
                        ((C_Canvas)X_P.Obj).Do.
                        M_Erase( );
                        // The background is erased first, so once the timer is inactive the box is
                        // left blank.
                        if(!((C_Timer)((C_Catalog_to_text)THIS.hard_link.Obj).F_Timer_check.Obj).Do.
                        M_Active( ))
                        {
                            return;
                        }

                        ((C_Canvas)X_P.Obj.write).F_Foreground=0xFF000000L;
                        // Both width and height take the paintbox width, so the shape is a circle
                        // that fits a square as wide as the box, then inflated by -4 on both axes.
                        O.Object_assign_hard(ref X_E,
                        C_Geometry.St_rect.New( ).Obj);
                        ((C_Geometry.St_rect)X_E.Obj.write).f_Width=((C_Paintbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_P_Progress.Obj).Do.
                        M_Width( );
                        ((C_Geometry.St_rect)X_E.Obj.write).f_Height=((C_Paintbox)((C_Catalog_to_text)THIS.hard_link.Obj).F_P_Progress.Obj).Do.
                        M_Width( );
                        O.Object_assign_hard(ref X_E,
                        C_Geometry.M_Inflate(X_E,-4,-4).Obj);
                        X_E.Ref_dec_hard( );
                        ((C_Canvas)X_P.Obj).Do.
                        M_Ellipse(X_E);
                        // The background is saved and restored in the finally, so the colour used
                        // for the arc does not stay on the canvas for later drawing.
                        long oBackground = ((C_Canvas)X_P.Obj).F_Background;
                        try
                        {
                            ((C_Canvas)X_P.Obj.write).F_Background=C_Canvas.M_Mix(0xFFFFFF00L,0xFFC0C0C0L);
                            // The arc runs from 270 to 270 plus the fraction of the current minute
                            // times 360. X_K 15000 gives an end of 360, and X_K 75000 also gives
                            // 360 because the remainder restarts every 60000 ms, so the arc
                            // completes one sweep per minute.
                            O.Object_assign_hard(ref X_pt,
                            C_Geometry.M_Pt(270,270+ Safe_div(Safe_rest(X_K,60000L),60000d)* 360).Obj);
                            X_pt.Ref_dec_hard( );
                            ((C_Canvas)X_P.Obj).Do.
                            M_Arc(X_E,X_pt,true);
                        }

                        finally{((C_Canvas)X_P.Obj.write).F_Background=oBackground;}

                        // After the first minute the current minute number is drawn in Arial 20:
                        // X_K 75000 gives 75000/60000 = 1, plus 1 = 2.
                        if(X_K> 60000L)
                        {
                            ((C_Font)((C_Canvas)X_P.Obj).F_Font.Obj.write).F_Face="Arial";
                            ((C_Font)((C_Canvas)X_P.Obj).F_Font.Obj.write).F_Size=20;
                            X_W=
Safe_div_int(X_K,60000L)+ 1L;
                            O.Object_assign_hard(ref X_S,
                            ((C_Canvas)X_P.Obj).Do.
                            M_Measure(Str((double)X_W)).Obj);
                            X_S.Ref_dec_hard( );
                            // Centres the measured text inside X_E: the rectangle moves to X_E's
                            // left plus half the width difference, and to its top plus half the
                            // height difference.
                            O.Object_assign_hard(ref X_S,
                            C_Geometry.M_Offset_rectangle_or_point(X_S,C_Geometry.M_Left(X_E)+Safe_div(((C_Geometry.St_rect)X_E.Obj).f_Width-((C_Geometry.St_rect)X_S.Obj).f_Width,2d),C_Geometry.M_Top(X_E)+Safe_div(((C_Geometry.St_rect)X_E.Obj).f_Height-((C_Geometry.St_rect)X_S.Obj).f_Height,2d)).Obj);
                            X_S.Ref_dec_hard( );
                            ((C_Canvas)X_P.Obj).Do.
                            M_Text(((C_Geometry.St_rect)X_S.Obj).f_Loc,Str((double)X_W));
                        }
                    }

                    else
                    { 
                        base.M_paint( );
                    }
                }
                catch(TooDeepRecursionException e2)
                {
                    AL4_system.Any_exception(e2);
                    if(AL4_system.Recursion_counter > 1)throw;
                    return;
                }
            }
            finally
            {
                AL4_system.Recursion_counter--;
                X_C.Discard_struct( );
                X_P.Ref_dec_hard( );
                X_E.Discard_struct( );
                X_pt.Discard_struct( );
                X_S.Discard_struct( );
            }
        }
        /// <summary>
        /// The try is empty, so the finally is the whole body. Each owned field is set to its
        /// type's placeholder object through Object_assign_hard, the start time is discarded, and
        /// base.DESTRUCT runs last.
        /// </summary>
        public override void DESTRUCT(){try
        {
        }

        finally{
              O.Object_assign_hard(ref THIS.F_Recursive,
              C_Checkbox.NoneObj_C_Checkbox);
              O.Object_assign_hard(ref THIS.F_To_clipboard,
              C_Button.NoneObj_C_Button);
              O.Object_assign_hard(ref THIS.F_Timer_check,
              C_Timer.NoneObj_C_Timer);
              O.Object_assign_hard(ref THIS.F_Dialog_save_text,
              C_Dialog_file.NoneObj_C_Dialog_file);
              O.Object_assign_hard(ref THIS.F_Compact,
              C_Checkbox.NoneObj_C_Checkbox);
              O.Object_assign_hard(ref THIS.F_To_file,
              C_Button.NoneObj_C_Button);
              O.Object_assign_hard(ref THIS.F_cancel_b,
              C_Button.NoneObj_C_Button);
              O.Object_assign_hard(ref THIS.F_P_Progress,
              C_Paintbox.NoneObj_C_Paintbox);
              O.Object_assign_hard(ref THIS.F_Sorted,
              C_Checkbox.NoneObj_C_Checkbox);
              O.Object_assign_hard(ref THIS.F_Include_top,
              C_Checkbox.NoneObj_C_Checkbox);
              O.Object_assign_hard(ref THIS.F_Quotations,
              C_Checkbox.NoneObj_C_Checkbox);
              O.Object_assign_hard(ref THIS.F_What,
              C_Combo.NoneObj_C_Combo);
              O.Object_assign_hard(ref THIS.F_Dirs1st,
              C_Checkbox.NoneObj_C_Checkbox);
              // Once F_tree holds the placeholder, the Is_none test in M_timer stops any later
              // tick from reading the old tree.
              O.Object_assign_hard(ref THIS.F_tree,
              C_Tree_dir.NoneObj_C_Tree_dir);
              O.Object_assign_hard(ref THIS.F_scanning,
              C_Thread.NoneObj_C_Thread);
             // The start time is a structure, so Discard_struct releases it instead of a
             // placeholder assignment.
             THIS.F_Time_start.Discard_struct( );
              
              // Base destruction runs after this form's own fields are released.
              base.DESTRUCT( );
            }
        }
    }
}
