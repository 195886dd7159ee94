/*
 * Builds the text of a move-to submenu for a directory tab and a phrase describing the current
 * selection, and guards menu-item dispatch with a recursion counter. M_menu_move_to calls
 * M_amount_selected for its header, then lists targets from the other directory tabs of the main
 * window and from the MOVE_TARGETS config values. Each menu line has the form KEY:label, with '('
 * and ')' enclosing the submenu and '-' lines acting as separators. M_Menu_item raises the global
 * recursion counter around its dispatch and lowers it again on every exit.
 */
using AL4;

namespace EvviTor
{
    public partial class Methods_C_Directory : Methods_C_Prototype
    {
        /// <summary>
        /// Returns the whole submenu as one CRLF-separated string. The references held in tab_ and
        /// config_ and the items list are released in the finally block, whether the build finishes
        /// or throws.
        /// </summary>
        public virtual string M_menu_move_to()
        {
            string R = "";
            long i = 0;
            Ref_obj tab_ = C_Directory.NoneObj_C_Directory.hard_link;
            string path = "";
            Ref_obj config_ = C_Config.NoneObj_C_Config.hard_link;
            DynAStr items = new DynAStr();
            string file_ = "";
            try
            {
                // The '%' in the localized header is replaced by the phrase from
                // M_amount_selected.
                R += "MOVETO:" + C_String_functions.M_Replace(AL4_system.Localize_str[85 + C_Directory.First_localize_item_C_Directory], "%", THIS.Do.M_amount_selected()) + '\r' + '\n' +
                "(" + '\r' + '\n';

                i = 0;
                while(i < (long)(((C_Paint_tabs)((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.Count))
                {
                    // Skips this tab itself and any entry for which As_obj yields the C_Directory
                    // none object.
                    if(((C_Paint_tabs)((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.get_obj((int)(i)).Obj != THIS.hard_link.Obj
                        && !AL4_system.Is_none(AL4_system.As_obj(((C_Paint_tabs)((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.get_obj((int)(i)), C_Directory.NoneObj_C_Directory.hard_link)))
                    {
                        AL4_object.Object_assign_hard(ref tab_, AL4_system.As_obj(((C_Paint_tabs)((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.get_obj((int)(i)), C_Directory.NoneObj_C_Directory.hard_link).Obj);
                        path = ((C_Directory)tab_.Obj).F_Path;
                        // Tabs showing the same folder as this one, or a path that does not exist,
                        // are left out. Two other tabs at the same path each still add a line.
                        if(!path.Equals(((C_Directory)THIS.hard_link.Obj).F_Path)
                            && ((C_Directory)tab_.Obj).F_Path_exists)
                        {
                            // In the key part ':' becomes '>' and ',' becomes '?', since ':'
                            // splits key from label. For example, a tab at C:\Data\ gives 'MOVE
                            // C>\Data\:C:\Data'.
                            R += "MOVE " 
                                + C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(path, ":", ">"), ",", "?")
                                + ":" + C_String_functions.M_Remove_ending(path, C_String_functions.M_Path_sep())
                                + '\r' + '\n';
                        }
                    }
                    i++;
                }

                AL4_object.Object_assign_hard(ref config_, C_Config.M_New_read_config(((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).Do.M_App(), 0, "MOVE_TARGETS").Obj);
                config_.Ref_dec_hard();

                // Empties the list first; the int.MaxValue length covers any count.
                items.Delete_range(0, 2147483647);
                ((C_Config)config_.Obj).Do.M_List_values(items);
                // Permanent targets get their own separated block only when the config has values.
                // Their key holds the list index, not the path, so the first value gives
                // 'PERMANENT_MOVE 0:' followed by that value.
                if(items.Count > 0)
                {
                    R += "-" + '\r' + '\n';
                    int count_ = 0;
                    int int_ = 0;
                    count_ = items.Count;
                    for(int_ = 0;int_ < count_;int_++)
                    {
                        file_ = items.get_str(int_);
                        R += "PERMANENT_MOVE " + AL4_system.Str(int_)
                            + ":" + file_ + '\r' + '\n';
                    }
                }

                // These closing lines are always added, so even with no other tabs and no config
                // values the submenu still offers MOVE_TO_SEL, shown with F6.
                R += "-" + '\r' + '\n'
                    + "MOVE_TO_SEL:" + AL4_system.Localize_str[86 + C_Directory.First_localize_item_C_Directory] + '\t' + "F6" + '\r' + '\n'
                    + ")" + '\r' + '\n';

                return R;
            }
            finally
            {
                tab_.Ref_dec_hard();
                config_.Ref_dec_hard();
                items.Clear();
            }
        }
        /// <summary>
        /// Builds the phrase piece by piece, with a space after each piece. Entries of F_Cat that
        /// end with the path separator count as folders, and all others count as files.
        /// </summary>
        public virtual string M_amount_selected()
        {
            string R = "";
            long i = 0;
            long folders = 0;
            long files = 0;
            R = " ";
            // When at most one entry is selected and it is not a folder, there is no description
            // and the result is a single space. A single selected folder falls through and is
            // described.
            if(((C_Directory)THIS.hard_link.Obj).F_Selected.Count <= 1
                && !C_String_functions.M_Ending(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)(((C_Directory)THIS.hard_link.Obj).F_Selected.get_int(0))), C_String_functions.M_Path_sep()))
            {
                return R;
            }
            int count_ = 0;
            int int_ = 0;
            count_ = ((C_Directory)THIS.hard_link.Obj).F_Selected.Count;
            for(int_ = 0;int_ < count_;int_++)
            {
                i = ((C_Directory)THIS.hard_link.Obj).F_Selected.get_int(int_);
                if(C_String_functions.M_Ending(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)(i)), C_String_functions.M_Path_sep()))
                {
                    folders += 1;
                }
                else
                {
                    files += 1;
                }
            }
            // For example, 2 folders and 3 files give item 88 with '%' set to 2, then item 89,
            // then item 91 with '%' set to 3.
            if(folders == 1)
            {
                R = AL4_system.Localize_str[87 + C_Directory.First_localize_item_C_Directory] + " ";
            }
            else if(folders > 1)
            {
                R = C_String_functions.M_Replace(AL4_system.Localize_str[88 + C_Directory.First_localize_item_C_Directory], "%", AL4_system.Str(folders)) + " ";
            }
            // With folders only, the phrase ends here without the joining item 89.
            if(files == 0)
            {
                return R;
            }
            if(folders > 0)
            {
                R += AL4_system.Localize_str[89 + C_Directory.First_localize_item_C_Directory] + " ";
            }
            if(files == 1)
            {
                R += AL4_system.Localize_str[90 + C_Directory.First_localize_item_C_Directory] + " ";
            }
            else
            {
                R += C_String_functions.M_Replace(AL4_system.Localize_str[91 + C_Directory.First_localize_item_C_Directory], "%", AL4_system.Str(files)) + " ";
            }
            return R;
        }
        /// <summary>
        /// Refuses to dispatch once the counter exceeds Max_recursion_deep, and otherwise counts
        /// this call while M_do_Menu_item runs.
        /// </summary>
        public override void M_Menu_item(string X_Item)
        {
            if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter += 1;
            try
            {
                try
                {
                    THIS.Do.M_do_Menu_item(X_Item);
                }
                catch(TooDeepRecursionException exc_)
                {
                    AL4_system.Any_exception(exc_);
                    // The counter already includes this call, so a value above 1 means it is
                    // nested and must rethrow. Only the outermost call reports the exception and
                    // then swallows it.
                    if(AL4_system.Recursion_counter > 1)
                    {
                        throw;
                    }
                    return;
                }
            }
            finally
            {
                // Runs on every exit, including the rethrow, so the counter goes back to its value
                // before this call.
                AL4_system.Recursion_counter -= 1;
            }
        }
    }
}
