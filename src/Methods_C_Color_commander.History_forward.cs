/*
 * Moves a Color_commander tab one step forward in its navigation history. M_history_forward takes
 * the newest entry of the current prototype's F_History_forw and splits it on CR LF into tokens.
 * If the path token is "/" or empty, it builds a C_Computer; if it names a directory, it builds a
 * C_Directory; otherwise nothing is navigated. The new object gets the old object's back history
 * and all but the last forward entry. It then takes the old object's place in F_All and in the
 * current tab, and records a back entry describing the view it left. A linked split pane is moved
 * along the same path change, and a finally block releases every local link.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AL4;

using st_tim = AL4.Ref_obj;     //St_date_time

namespace EvviTor
{
    public partial class Methods_C_Color_commander:Methods_C_Form_common
    {
        /// <summary>
        /// Needs a non-empty F_History_forw on the current prototype, because the last entry is
        /// read without a count check. Token 0 is used as the path, token 1 as a line number, token
        /// 2 as a selection and token 3 as a filter. These match the first fields of the entry that
        /// each branch appends to F_History_back.
        /// </summary>
        public virtual void M_history_forward()
        {
            // Holds the CR LF-separated fields of the forward entry being followed. It is cleared
            // in finally.
            DynAStr tokens= new DynAStr();
            // The prototype being left. Its histories and view state are copied to the new object,
            // and it is then removed from F_All.
            Ref_obj old_prot= C_Prototype.NoneObj_C_Prototype.hard_link;
            // Editor top line captured before anything changes, so the back entry records where
            // the old view was scrolled.
            long top_lin= 0;
            // Holds the new C_Computer in the root branch. It stays a none object in the directory
            // branch.
            Ref_obj old_dir= C_Prototype.NoneObj_C_Prototype.hard_link;
            // The freshly constructed C_Computer. Each local starts as a NoneObj placeholder
            // rather than null, so calls like Ref_dec_hard in finally work on every path.
            Ref_obj computer= C_Computer.NoneObj_C_Computer.hard_link;
            // Set on both branches, since either one replaces old_prot, which then leaves F_All.
            bool is_new= false;
            // The object stored in the current tab's data slot. Its F_Splitted_ decides whether a
            // split pane must follow the move.
            Ref_obj old_splitted= C_Prototype.NoneObj_C_Prototype.hard_link;
            // path is the old tab object's path and path_2 is the new object's path. Comparing
            // them gives the address for the split pane.
            string path= "", path_2= "";
            // The replacement split-pane directory, created only when a split address can be
            // derived.
            Ref_obj old_splitted_2= C_Directory.NoneObj_C_Directory.hard_link;
            // Stays "" unless one path is a prefix of the other, and an empty value skips creating
            // a split pane.
            string addr_splitted= "";
            // Target editor line height: 24 times F_Scale for the computer view and 14 times
            // F_Scale for a directory. For example, F_Scale 1.5 gives 36 and 21.
            double par1= 0;
            string dir_word= "";
            // Holds the new C_Directory in the directory branch. It stays a none object in the
            // root branch.
            Ref_obj directory= C_Directory.NoneObj_C_Directory.hard_link;
            
            try 
            {
                // When the current directory's last preview is an audio preview,
                // M_Silent_all_except is called before the view is replaced. Any other preview, or
                // none, skips the call.
                if (!AL4_system.Is_none(AL4_system.As_obj(((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Last_preview_,C_Preview_audio.NoneObj_C_Preview_audio.hard_link))) 
                {
                    THIS.Do.M_Silent_all_except(C_Preview.NoneObj_C_Preview.hard_link);
                }
                // 2147483647 is Int32.MaxValue, so the whole token list is emptied before
                // splitting.
                tokens.Delete_range(0,2147483647 );
                // Splits the newest forward entry on CR LF. For example,
                // "C:\a\r\n12\r\nfile.txt\r\n*.txt" gives tokens "C:\a", "12", "file.txt" and
                // "*.txt".
                C_String_functions.M_Split(tokens, ((C_Prototype)THIS.Do.M_Current_proto().Obj).F_History_forw.get_str(((C_Prototype)THIS.Do.M_Current_proto().Obj).F_History_forw.Count-1 ) , ""+(char)(13)+""+(char)(10)+"" );
                // Holds a hard link to the current prototype for the rest of the method, because
                // the current proto changes once the tab is replaced.
                AL4.AL4_object.Object_assign_hard(ref old_prot,THIS.Do.M_Current_proto().Obj );
                old_prot.Ref_dec_hard();
                // Read before M_Set_line_height or M_Set_top_line can alter it.
                top_lin= ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj). F_Editor.Obj).Do.M_Top_line() ;
                // A path of "/" or "" selects the computer root view instead of a directory.
                if ((AL4_system.ArrayContains(new string[] { "/", "" }, (tokens.get_str(0 )) ))) 
                {
                    ((C_Prototype)old_prot.Obj.write). F_No_more= true;
                    // Builds the root view object and wires it to this commander and its main
                    // editor, both as weak links, before CONSTRUCT runs. It is then added to
                    // F_All.
                    AL4.AL4_object.Object_assign_hard(ref computer,C_Computer.New().Obj );
                    AL4.AL4_object.Object_assign_weak(ref ((C_Computer)computer.Obj.write). F_Main_,THIS.hard_link.Obj );
                    AL4.AL4_object.Object_assign_weak(ref ((C_Computer)computer.Obj.write). F_Edit_,((C_Color_commander)THIS.hard_link.Obj). F_Editor.Obj );
                    ((C_Computer)computer.Obj). Do.CONSTRUCT() ;
                    ((C_Color_commander)THIS.hard_link.Obj). F_All.Add(computer ) ;
                    // old_dir takes its own hard link to the computer object, and the later steps
                    // address it through old_dir.
                    AL4.AL4_object.Object_assign_hard(ref old_dir,computer.Obj );
                    // Forces the removal of old_prot from F_All further down.
                    is_new= true;
                    // Both links are reset to none objects before the tab object is fetched, so
                    // stale values from earlier in the method are never used.
                    AL4.AL4_object.Object_assign_hard(ref old_splitted,C_Prototype.NoneObj_C_Prototype.hard_link.Obj );
                    AL4.AL4_object.Object_assign_hard(ref directory,C_Directory.NoneObj_C_Directory.hard_link.Obj );
                    // Line height is changed only when M_Near reports a real difference, which
                    // avoids a reset for a tiny floating-point mismatch.
                    par1= 24*((C_Color_commander)THIS.hard_link.Obj). F_Scale ;
                    if (!C_Mathematics.M_Near(((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj). F_Editor.Obj). F_Line_height ,par1 )) 
                    {
                        ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj). F_Editor.Obj). Do.M_Set_line_height(par1 ) ;
                    }
                    // As_obj yields the prototype none object when the tab's data entry is not a
                    // C_Prototype. The split-pane test below then fails.
                    AL4.AL4_object.Object_assign_hard(ref old_splitted,AL4_system.As_obj(((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj). F_Tabs.Obj). F_Data_.get_obj((int)((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj). F_Tabs.Obj). Do.M_Current() ),C_Prototype.NoneObj_C_Prototype.hard_link).Obj );
                    // Copies the whole back history in order, so the new object can step back past
                    // the old one.
                    int Limit__integrator= ((C_Prototype)old_prot.Obj). F_History_back.Count;
                    for (int Integrator__integer= 0;Integrator__integer<Limit__integrator;Integrator__integer++) 
                    {
                        // Entries are appended one at a time, keeping index order.
                        dir_word= ((C_Prototype)old_prot.Obj). F_History_back.get_str(Integrator__integer );
                        ((C_Prototype)old_dir.Obj.write). F_History_back.Add(dir_word ) ;
                    }
                    // Copies forward entries 0 to Count-2, because the loop bound Count-1-1+1
                    // equals Count-1. For example, with 3 entries, indexes 0 and 1 are copied and
                    // the entry being followed (index 2) is dropped.
                    int Limit_Integrator__integer= 0;
                    int Limit_Integrator__integer_2= (((C_Prototype)old_prot.Obj). F_History_forw.Count-1-1+1);
                    for (int Integrator__integer= Limit_Integrator__integer;Integrator__integer<Limit_Integrator__integer_2;Integrator__integer++) 
                    {
                        dir_word= ((C_Prototype)old_prot.Obj). F_History_forw.get_str(Integrator__integer );
                        ((C_Prototype)old_dir.Obj.write). F_History_forw.Add(dir_word ) ;
                    }
                    // Always true in this branch, so the old prototype is removed from F_All.
                    if (is_new) 
                    {
                        ((C_Color_commander)THIS.hard_link.Obj). F_All.Remove(old_prot ) ;
                    }
                    // Runs only when the old tab object has a split partner and the new object
                    // also reads as a C_Directory. Otherwise As_obj returns the directory none
                    // object and the whole block is skipped.
                    if ((!AL4_system.Is_none(((C_Directory)AL4_system.As_obj(old_splitted,C_Directory.NoneObj_C_Directory.hard_link).Obj). F_Splitted_) )&&(!AL4_system.Is_none(AL4_system.As_obj(old_dir,C_Directory.NoneObj_C_Directory.hard_link)) )) 
                    {
                        // Both paths are read from the C_Directory view of each object.
                        path= ((C_Directory)AL4_system.As_obj(old_splitted,C_Directory.NoneObj_C_Directory.hard_link).Obj). F_Path ;
                        path_2= ((C_Directory)AL4_system.As_obj(old_dir,C_Directory.NoneObj_C_Directory.hard_link).Obj). F_Path ;
                        // Moving to an ancestor. Here path is the longer string, so the tail taken
                        // runs from index path_2.Length to path.Length-1. For example, lengths 10
                        // and 4 give characters 4 to 9, and M_Remove_ending takes that tail off
                        // the split pane's path.
                        if (C_String_functions.M_Starting(path ,path_2 )) 
                        {
                            addr_splitted= ((C_Directory)((C_Directory)AL4_system.As_obj(old_splitted,C_Directory.NoneObj_C_Directory.hard_link).Obj). F_Splitted_.Obj). F_Path ;
                            // The substring end index is path.Length-1, the last character of
                            // path.
                            addr_splitted= C_String_functions.M_Remove_ending(addr_splitted ,(AL4_system.Substring((path ),path_2.Length,path.Length-1 )) ) ;
                        }
                        else if (C_String_functions.M_Starting(path_2 ,path )) 
                        {
                            // Moving into a subfolder, the mirror case. The extra part of path_2
                            // beyond path.Length, with any leading separator removed, is appended
                            // to the split pane's path after a trailing separator is ensured.
                            addr_splitted= C_String_functions.M_Trailing_slash(((C_Directory)((C_Directory)AL4_system.As_obj(old_splitted,C_Directory.NoneObj_C_Directory.hard_link).Obj). F_Splitted_.Obj). F_Path );
                            addr_splitted= (addr_splitted)+C_String_functions.M_Remove_starting((AL4_system.Substring((path_2 ),path.Length,path_2.Length-1 )) ,C_String_functions.M_Path_sep()) ;
                        }
                        // When neither path is a prefix of the other, addr_splitted stays "". No
                        // new split pane is made, but the old partner is still removed from F_All
                        // below.
                        if (!("".Equals(addr_splitted )))  
                        {
                            // Creates the new split directory, keeps it in F_All, and binds it to
                            // the second editor. It is linked weakly as the new object's
                            // F_Splitted_, and address box 2 and editor 2 are updated to show it.
                            AL4.AL4_object.Object_assign_hard(ref old_splitted_2,C_Directory.M_New_dir(THIS.hard_link,addr_splitted ).Obj );
                            ((C_Color_commander)THIS.hard_link.Obj). F_All.Add(old_splitted_2 ) ;
                            // Called after F_All.Add, while the local link is still kept until the
                            // finally block.
                            old_splitted_2.Ref_dec_hard();
                            AL4.AL4_object.Object_assign_weak(ref ((C_Directory)old_splitted_2.Obj.write). F_Edit_,((C_Color_commander)THIS.hard_link.Obj). F_Editor_2.Obj );
                            AL4.AL4_object.Object_assign_weak(ref ((C_Directory)AL4_system.As_obj(old_dir,C_Directory.NoneObj_C_Directory.hard_link).Obj.write). F_Splitted_,old_splitted_2.Obj );
                            ((C_Edit)((C_Color_commander)THIS.hard_link.Obj). F_Address_2.Obj). Do.M_Set_text(addr_splitted ) ;
                            ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj). F_Editor_2.Obj). Do.M_Invalidate_all() ;
                            // Saves the current F_Time_mouse_up so it can be restored after the
                            // refresh.
                            st_tim last= C_Date_time.St_date_time.NoneObj_St_date_time.hard_link;
                            // The saved link is held with a hard reference, so the value restored
                            // in finally is still valid.
                            AL4.AL4_object.Object_assign_hard(ref last,((C_Color_commander)THIS.hard_link.Obj). F_Time_mouse_up.Obj );
                            try 
                            {
                                // F_Time_mouse_up is set to a fresh timestamp only while the new
                                // split pane runs M_Refresh and M_Adjust. The finally restores the
                                // saved value even if either call throws.
                                AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write). F_Time_mouse_up,C_Date_time.St_date_time.New().Obj );
                                ((C_Directory)old_splitted_2.Obj). Do.M_Refresh();
                                ((C_Directory)old_splitted_2.Obj). Do.M_Adjust();
                            }
                            finally 
                            {
                                // Restores the saved timestamp.
                                AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write). F_Time_mouse_up,last.Obj );
                            }
                        }
                        ((C_Color_commander)THIS.hard_link.Obj). F_All.Remove(((C_Directory)AL4_system.As_obj(old_splitted,C_Directory.NoneObj_C_Directory.hard_link).Obj). F_Splitted_ ) ;
                    }
                    ((C_Prototype)old_dir.Obj). Do.M_Adjust();
                    ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj). F_Editor.Obj). Do.M_Set_current_line(AL4_system.Int(tokens.get_str(1 ))) ;
                    ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj). F_Editor.Obj). Do.M_Set_top_line(AL4_system.Int(tokens.get_str(1 ))) ;
                    ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj). F_Editor.Obj). Do.M_Invalidate_all() ;
                    // Stamps F_Need_refresh on the current proto's directory view with the current
                    // time, then releases the extra count from M_Now and refreshes that proto.
                    AL4.AL4_object.Object_assign_hard(ref ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj.write). F_Need_refresh,C_Date_time.M_Now().Obj );
                    ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj). F_Need_refresh.Ref_dec_hard();
                    ((C_Prototype)THIS.Do.M_Current_proto().Obj). Do.M_Refresh() ;
                    ((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj). F_Tabs.Obj). Do.M_Replace_tab(((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj). F_Tabs.Obj). Do.M_Current(),C_Color_commander.M_Computer_word(),old_dir ) ;
                    // Column layout for the current tab is restored only when the new object's
                    // class name differs from the old tab object's. Switching between the computer
                    // and directory views triggers it, while directory to directory does not.
                    if (!((C_Prototype)old_dir.Obj). Do.M_Class_name().Equals(((C_Prototype)old_splitted.Obj). Do.M_Class_name() )) 
                    {
                        // The current tab index is passed so the matching saved column layout is
                        // used.
                        THIS.Do.M_restore_columns( ((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj). F_Tabs.Obj). Do.M_Current() ) ;
                    }
                    // F_updating_addr is raised only for the M_Set_address call and then restored
                    // to its earlier value in finally, so an outer caller's setting survives even
                    // on an exception.
                    bool updat_add= ((C_Color_commander)THIS.hard_link.Obj). F_updating_addr;
                    try 
                    {
                        ((C_Color_commander)THIS.hard_link.Obj.write). F_updating_addr= true;
                        // The computer view shows an empty address.
                        THIS.Do.M_Set_address("" ) ;
                    }
                    finally 
                    {
                        ((C_Color_commander)THIS.hard_link.Obj.write). F_updating_addr= updat_add;
                    }
                    ((C_Prototype)old_dir.Obj.write). F_History_back.Add(((C_Prototype)old_prot.Obj). Do.M_Path_fix()+""+(char)(13)+""+(char)(10)+""+AL4_system.Str(top_lin)+""+(char)(13)+""+(char)(10)+""+((C_Prototype)old_prot.Obj). Do.M_S_selection()+""+(char)(13)+""+(char)(10)+""+((C_Prototype)old_prot.Obj). Do.M_S_filters()+""+(char)(13)+""+(char)(10)+""+C_Prototype.Names_E_sort_order[(int)((C_Prototype)old_prot.Obj). F_Order_by]+""+(char)(13)+""+(char)(10)+""+C_String_functions.M_if(((C_Prototype)old_prot.Obj). F_Descendant ,"desc" )+""+(char)(13)+""+(char)(10)+""+AL4_system.Str(((C_Directory)AL4_system.As_obj(old_prot,C_Directory.NoneObj_C_Directory.hard_link).Obj). Do.M_Columns_compact_view() ) ) ;
                }
                else if (C_Path_is_dir.M_Path_is_dir(tokens.get_str(0 ))) 
                {
                    ((C_Prototype)old_prot.Obj.write). F_No_more= true;
                    // Same steps as the root branch, but for an existing directory path. Line
                    // height here is 14 times F_Scale.
                    is_new= true;
                    par1= 14*((C_Color_commander)THIS.hard_link.Obj). F_Scale ;
                    // Creates the directory for token 0 and keeps it in F_All.
                    AL4.AL4_object.Object_assign_hard(ref directory,C_Directory.M_New_dir(THIS.hard_link,tokens.get_str(0 )).Obj );
                    ((C_Color_commander)THIS.hard_link.Obj). F_All.Add(directory ) ;
                    directory.Ref_dec_hard();
                    if (!C_Mathematics.M_Near(((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj). F_Editor.Obj). F_Line_height ,par1 )) 
                    {
                        ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj). F_Editor.Obj). Do.M_Set_line_height(par1 ) ;
                    }
                    // The old tab object is read before M_Replace_tab swaps it, so the split-pane
                    // paths still reflect the view being left.
                    AL4.AL4_object.Object_assign_hard(ref old_splitted,AL4_system.As_obj(((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj). F_Tabs.Obj). F_Data_.get_obj((int)((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj). F_Tabs.Obj). Do.M_Current() ),C_Prototype.NoneObj_C_Prototype.hard_link).Obj );
                    // Back history is copied in full and the forward history without its last
                    // entry, exactly as in the root branch.
                    int Limit__integrator= ((C_Prototype)old_prot.Obj). F_History_back.Count;
                    for (int Integrator__integer= 0;Integrator__integer<Limit__integrator;Integrator__integer++) 
                    {
                        dir_word= ((C_Prototype)old_prot.Obj). F_History_back.get_str(Integrator__integer );
                        ((C_Directory)directory.Obj.write). F_History_back.Add(dir_word ) ;
                    }
                    int Limit_Integrator__integer= 0;
                    // Count-1 entries are copied, dropping the entry now being visited.
                    int Limit_Integrator__integer_2= (((C_Prototype)old_prot.Obj). F_History_forw.Count-1-1+1);
                    for (int Integrator__integer= Limit_Integrator__integer;Integrator__integer<Limit_Integrator__integer_2;Integrator__integer++) 
                    {
                        dir_word= ((C_Prototype)old_prot.Obj). F_History_forw.get_str(Integrator__integer );
                        ((C_Directory)directory.Obj.write). F_History_forw.Add(dir_word ) ;
                    }
                    // Always true here as well.
                    if (is_new) 
                    {
                        ((C_Color_commander)THIS.hard_link.Obj). F_All.Remove(old_prot ) ;
                    }
                    // Split-pane handling identical to the root branch, with directory as the new
                    // object.
                    if ((!AL4_system.Is_none(((C_Directory)AL4_system.As_obj(old_splitted,C_Directory.NoneObj_C_Directory.hard_link).Obj). F_Splitted_) )&&(!AL4_system.Is_none(AL4_system.As_obj(directory,C_Directory.NoneObj_C_Directory.hard_link)) )) 
                    {
                        path= ((C_Directory)AL4_system.As_obj(old_splitted,C_Directory.NoneObj_C_Directory.hard_link).Obj). F_Path ;
                        path_2= ((C_Directory)AL4_system.As_obj(directory,C_Directory.NoneObj_C_Directory.hard_link).Obj). F_Path ;
                        // Ancestor case: the tail of path after path_2.Length is passed to
                        // M_Remove_ending for the split pane's path.
                        if (C_String_functions.M_Starting(path ,path_2 )) 
                        {
                            addr_splitted= ((C_Directory)((C_Directory)AL4_system.As_obj(old_splitted,C_Directory.NoneObj_C_Directory.hard_link).Obj). F_Splitted_.Obj). F_Path ;
                            addr_splitted= C_String_functions.M_Remove_ending(addr_splitted ,(AL4_system.Substring((path ),path_2.Length,path.Length-1 )) ) ;
                        }
                        else if (C_String_functions.M_Starting(path_2 ,path )) 
                        {
                            // Subfolder case: the extra part of path_2 after path.Length, stripped
                            // of a leading separator, is appended to the split pane's path.
                            addr_splitted= C_String_functions.M_Trailing_slash(((C_Directory)((C_Directory)AL4_system.As_obj(old_splitted,C_Directory.NoneObj_C_Directory.hard_link).Obj). F_Splitted_.Obj). F_Path );
                            addr_splitted= (addr_splitted)+C_String_functions.M_Remove_starting((AL4_system.Substring((path_2 ),path.Length,path_2.Length-1 )) ,C_String_functions.M_Path_sep()) ;
                        }
                        // Skipped when the paths share no prefix relation.
                        if (!("".Equals(addr_splitted )))  
                        {
                            // New split directory is bound to F_Editor_2 and becomes the new
                            // directory's weak F_Splitted_.
                            AL4.AL4_object.Object_assign_hard(ref old_splitted_2,C_Directory.M_New_dir(THIS.hard_link,addr_splitted ).Obj );
                            ((C_Color_commander)THIS.hard_link.Obj). F_All.Add(old_splitted_2 ) ;
                            old_splitted_2.Ref_dec_hard();
                            AL4.AL4_object.Object_assign_weak(ref ((C_Directory)old_splitted_2.Obj.write). F_Edit_,((C_Color_commander)THIS.hard_link.Obj). F_Editor_2.Obj );
                            AL4.AL4_object.Object_assign_weak(ref ((C_Directory)AL4_system.As_obj(directory,C_Directory.NoneObj_C_Directory.hard_link).Obj.write). F_Splitted_,old_splitted_2.Obj );
                            ((C_Edit)((C_Color_commander)THIS.hard_link.Obj). F_Address_2.Obj). Do.M_Set_text(addr_splitted ) ;
                            ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj). F_Editor_2.Obj). Do.M_Invalidate_all() ;
                            // Timestamp is swapped only for the split pane's M_Refresh and
                            // M_Adjust, then restored in finally.
                            st_tim last= C_Date_time.St_date_time.NoneObj_St_date_time.hard_link;
                            AL4.AL4_object.Object_assign_hard(ref last,((C_Color_commander)THIS.hard_link.Obj). F_Time_mouse_up.Obj );
                            try 
                            {
                                AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write). F_Time_mouse_up,C_Date_time.St_date_time.New().Obj );
                                ((C_Directory)old_splitted_2.Obj). Do.M_Refresh();
                                ((C_Directory)old_splitted_2.Obj). Do.M_Adjust();
                            }
                            finally 
                            {
                                AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write). F_Time_mouse_up,last.Obj );
                            }
                        }
                        ((C_Color_commander)THIS.hard_link.Obj). F_All.Remove(((C_Directory)AL4_system.As_obj(old_splitted,C_Directory.NoneObj_C_Directory.hard_link).Obj). F_Splitted_ ) ;
                    }
                    ((C_Directory)directory.Obj). Do.M_Adjust();
                    ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj). F_Editor.Obj). Do.M_Set_current_line(AL4_system.Int(tokens.get_str(1 ) ) ) ;
                    ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj). F_Editor.Obj). Do.M_Set_top_line(AL4_system.Int(tokens.get_str(1 ) ) ) ;
                    ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj). F_Editor.Obj). Do.M_Invalidate_all() ;
                    // Marks the current proto for refresh with the current time before M_Refresh
                    // and M_Replace_tab. The tab label then comes from the new directory's
                    // M_Label.
                    AL4.AL4_object.Object_assign_hard(ref ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj.write). F_Need_refresh,C_Date_time.M_Now().Obj );
                    ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj). F_Need_refresh.Ref_dec_hard();
                    ((C_Prototype)THIS.Do.M_Current_proto().Obj). Do.M_Refresh() ;
                    ((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj). F_Tabs.Obj). Do.M_Replace_tab(((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj). F_Tabs.Obj). Do.M_Current(),((C_Directory)directory.Obj). Do.M_Label(),directory ) ;
                    // Address is set to token 0 with a trailing slash while F_updating_addr is
                    // raised, and the previous flag value is restored in finally.
                    bool updat_add= ((C_Color_commander)THIS.hard_link.Obj). F_updating_addr;
                    try 
                    {
                        ((C_Color_commander)THIS.hard_link.Obj.write). F_updating_addr= true;
                        THIS.Do.M_Set_address(C_String_functions.M_Trailing_slash(tokens.get_str(0 )) ) ;
                    }
                    finally 
                    {
                        ((C_Color_commander)THIS.hard_link.Obj.write). F_updating_addr= updat_add;
                    }
                    // Runs before the directory's own refresh and sort.
                    THIS.Do.M_set_interval() ;
                    ((C_Directory)directory.Obj). Do.M_Refresh() ;
                    ((C_Directory)directory.Obj). Do.M_Sort_now() ;
                    // Access time is stored only when F_Store_time_used is set.
                    if (((C_Color_commander)THIS.hard_link.Obj). F_Store_time_used) 
                    {
                        ((C_Directory)directory.Obj). Do.M_Do_store_access_time_for_dir() ;
                    }
                    ((C_Directory)directory.Obj.write). F_Want_top= AL4_system.Int(tokens.get_str(1 ) );
                    ((C_Directory)directory.Obj). Do.M_Want_select(tokens.get_str(2 )) ;
                    ((C_Directory)directory.Obj.write). F_Want_filter= tokens.get_str(3 );
                    // The wanted top line, selection and filter from tokens 1 to 3 are stored just
                    // above. This second stamp and M_Refresh come after them, and the back entry
                    // records the old view's path, top line, selection, filters, sort order,
                    // "desc" flag and compact columns.
                    AL4.AL4_object.Object_assign_hard(ref ((C_Directory)directory.Obj.write). F_Need_refresh,C_Date_time.M_Now().Obj );
                    ((C_Directory)directory.Obj). F_Need_refresh.Ref_dec_hard();
                    ((C_Directory)directory.Obj). Do.M_Refresh() ;
                    ((C_Directory)directory.Obj.write). F_History_back.Add(((C_Prototype)old_prot.Obj). Do.M_Path_fix()+""+(char)(13)+""+(char)(10)+""+AL4_system.Str(top_lin)+""+(char)(13)+""+(char)(10)+""+((C_Prototype)old_prot.Obj). Do.M_S_selection()+""+(char)(13)+""+(char)(10)+""+((C_Prototype)old_prot.Obj). Do.M_S_filters()+""+(char)(13)+""+(char)(10)+""+C_Prototype.Names_E_sort_order[(int)((C_Prototype)old_prot.Obj). F_Order_by]+""+(char)(13)+""+(char)(10)+""+C_String_functions.M_if(((C_Prototype)old_prot.Obj). F_Descendant ,"desc" )+""+(char)(13)+""+(char)(10)+""+AL4_system.Str(((C_Directory)AL4_system.As_obj(old_prot,C_Directory.NoneObj_C_Directory.hard_link).Obj). Do.M_Columns_compact_view() ) ) ;
                }
                // old_prot has just left F_All, so F_Last_active is moved to the current proto
                // instead of staying on the object that was left.
                if (object.ReferenceEquals(((C_Color_commander)THIS.hard_link.Obj). F_Last_active.Obj,old_prot.Obj)) 
                {
                    // The extra count from M_Current_proto is released right after the assignment.
                    AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write). F_Last_active,THIS.Do.M_Current_proto().Obj );
                    ((C_Color_commander)THIS.hard_link.Obj). F_Last_active.Ref_dec_hard();
                }
            }
            catch (System.OutOfMemoryException ex) 
            {
                // Only OutOfMemoryException is caught. Any other exception passes through after
                // the finally block runs.
                AL4_system.Any_exception(ex );
                // The exception is rethrown when Recursion_counter is above 1; at the outermost
                // level it is reported by Any_exception and swallowed.
                if (AL4_system.Recursion_counter>1) 
                {
                    throw;
                }
            }
            finally 
            {
                // Runs on success, on an early exit and on an exception. It empties the token list
                // and calls Ref_dec_hard on every object local, including those never used in the
                // branch taken.
                tokens.Clear();
                old_prot.Ref_dec_hard();
                old_dir.Ref_dec_hard();
                computer.Ref_dec_hard();
                old_splitted.Ref_dec_hard();
                old_splitted_2.Ref_dec_hard();
                directory.Ref_dec_hard();
            }
        }
    }
}
