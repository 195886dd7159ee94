/*
 * Sorts a directory listing's filtered view by name, extension, size, modification time or file
 * description. The setters store the chosen order or direction, re-sort the whole filtered list
 * and repaint the table. M_Data_sort copies the settings into F_current_order and F_descandant,
 * which M_data_compare reads, so those snapshots are in place before the base sort runs. Comparing
 * and swapping both work on positions in F_Filtered, whose entries are indices into F_Cat and
 * F_Det; only F_Filtered is reordered, never the underlying lists. Each method carries the same
 * recursion-counter guard.
 */
using System;
using System.Windows.Forms;

using System.IO;

using AL4;

using static AL4.AL4_system;
using static AL4.AL4_object;
using static AL4.AL4_file;
using static AL4.File_time;
using static AL4.G;
using static AL4.HTML;
using static AL4.G_directory;
using static AL4.MD5;
using static AL4.Double_functions;
using static AL4.String_functions;
using static AL4.AL4_env;
using static AL4.Web;
using static AL4.Mathematics;

using Ref_obj = AL4.Ref_obj;

namespace EvviTor
{
    public partial class Methods_C_Directory : Methods_C_Prototype
    {

//-------------------------------------------
#region "declarations of properties"


        #endregion
//-------------------------------------------
#region "the properties!"

//-------------------------------------------
#region "declarations of properties"
        #endregion
//-------------------------------------------

#endregion
//-------------------------------------------
//==========Implementation

        public virtual void M_Set_sort_order(byte X_V)
        {
            ((C_Prototype)THIS.hard_link.Obj.write).F_Order_by = X_V;

            // Passing the full F_Filtered count re-sorts every visible entry. Afterwards the main
            // C_Color_commander is asked to save the session, a step that M_Set_sort_descendant
            // does not take.
            THIS.Do.M_Data_sort(((C_Directory)THIS.hard_link.Obj).F_Filtered.Count);
            ((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
            ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).Do.M_save_session();
        }

        /// <summary>
        /// Returns the stored direction setting F_Descendant. M_Data_sort copies it into
        /// F_descandant, and comparisons read only that copy.
        /// </summary>
        public virtual bool M_Sort_descendant()
        {
            bool R = false;

            R = ((C_Directory)THIS.hard_link.Obj).F_Descendant;

            return R;
        }

        public virtual void M_Set_sort_descendant(bool X_V)
        {
            ((C_Prototype)THIS.hard_link.Obj.write).F_Descendant = X_V;

            // Re-sorts and repaints in the same way as M_Set_sort_order, but without saving the
            // session.
            THIS.Do.M_Data_sort(((C_Directory)THIS.hard_link.Obj).F_Filtered.Count);
            ((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
        }



        public override void M_Data_sort(long X_Count)
        {
            // The counter is checked before it is incremented, and the finally block always
            // decrements it, so every entry that gets past this check is balanced.
            if ((Recursion_counter > Max_recursion_deep))
            {
                throw new TooDeepRecursionException();
            }
            Recursion_counter = Recursion_counter + 1;

            long Vis_row;
            string Path;
            Ref_obj Descript = C_Text_file.NoneObj_C_Text_file.hard_link;
            string Str;
            string S;
            long E;
            try
            {

                ((C_Directory)THIS.hard_link.Obj.write).F_changed_filtered = false;
                // Remembers where the first selected item sits before sorting, so that afterwards
                // the code can tell whether the sort moved it.
                if (((C_Directory)THIS.hard_link.Obj).F_Selected.Count > 0)
                {
                    Vis_row = ((C_Directory)THIS.hard_link.Obj).F_Filtered.IndexOf(((C_Directory)THIS.hard_link.Obj).F_Selected.get_int(0));
                }
                else
                {
                    Vis_row = 0;
                }
                ((C_Directory)THIS.hard_link.Obj.write).F_current_order = THIS.Do.M_Sort_order();
                ((C_Directory)THIS.hard_link.Obj.write).F_Last_order = C_Prototype.Names_E_sort_order[(int)((C_Directory)THIS.hard_link.Obj).F_current_order];
                ((C_Directory)THIS.hard_link.Obj.write).F_descandant = THIS.Do.M_Sort_descendant();
                // The snapshots set just above must exist before the base sort calls the comparer.
                // Order 4 sorts by description, so descriptions are loaded and normalised into
                // F_Cat_d first.
                if ((((C_Directory)THIS.hard_link.Obj).F_current_order == 4))
                {
                    // Prefers "description." plus the current language, falls back to
                    // "descript.ion", and otherwise leaves Path empty.
                    if (C_File_path.M_Exists(((C_Directory)THIS.hard_link.Obj).F_Path + "description." + ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Current_lang))
                    {
                        Path = ((C_Directory)THIS.hard_link.Obj).F_Path + "description." + ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Current_lang;
                    }
                    else
                    {
                        if (C_File_path.M_Exists(((C_Directory)THIS.hard_link.Obj).F_Path + "descript.ion"))
                        {
                            Path = ((C_Directory)THIS.hard_link.Obj).F_Path + "descript.ion";
                        }
                        else
                        {
                            Path = "";
                        }
                    }
                    // A found file is loaded into F_descript_ion with File_hyper_code encoding.
                    // Without a file, the reused list is cleared so that no earlier contents get
                    // parsed.
                    if ("".Equals(Path) == false)
                    {
                        Object_assign_hard(ref Descript, C_Text_file.New().Obj);
                        ((C_Text_file)Descript.Obj.write).F_Path = Path;
                        ((C_Text_file)Descript.Obj.write).F_Encoding = C_File_path.En_encoding.File_hyper_code;
                        ((C_Text_file)Descript.Obj).Do.M_Load(((C_Directory)THIS.hard_link.Obj).F_descript_ion);
                    }
                    else
                    {
                        ((C_Directory)THIS.hard_link.Obj).F_descript_ion.Clear();
                    }
                    ((C_Directory)THIS.hard_link.Obj).F_Cat_d.Clear();
                    ((C_Directory)THIS.hard_link.Obj).F_Cat_d.Allocate(((C_Directory)THIS.hard_link.Obj).F_Cat.Count);
                    // F_Cat_d was just sized to F_Cat's count and is parallel to it by index. Each
                    // description line is parsed into a name (Str) and a description (S).
                    for (int I = 0, pcount = ((C_Directory)THIS.hard_link.Obj).F_descript_ion.Count; I < pcount; I++)
                    {
                        Str = ((C_Directory)THIS.hard_link.Obj).F_descript_ion.get_str(I);
                        // Skips blank lines and lines that begin with a space or a tab.
                        if (("".Equals(C_String_functions.M_Trim(Str)) == false) && (Single_symbol(Str, 0).Length <= 0 || " \t".IndexOf(Single_symbol(Str, 0)) < 0))
                        {
                            // Substring's third argument acts as an end index here. Example: a
                            // line reading "My File.txt" notes loses its first quote, the closing
                            // quote is found at 11, S becomes "notes" and Str becomes My File.txt
                            // (characters 0 to 10).
                            if ("\"".Equals(Single_symbol(Str, 0)))
                            {
                                Str = Substring(Str, 1, Str.Length - 1);
                                S = C_String_functions.M_Trim(Substring(Str, Str.IndexOf("\"") + 1, Str.Length - 1));
                                Str = Substring(Str, 0, Str.IndexOf("\"") - 1);
                            }
                            else
                            {
                                // Tabs become spaces and a trailing space is appended, so a space
                                // is always found. Example: "a.txt hello" becomes "a.txt hello ",
                                // the first space is at 5, S is "hello" and Str is "a.txt". A line
                                // with no description gets an empty S.
                                Str = C_String_functions.M_Replace_all(Str, "\t", " ") + " ";
                                S = C_String_functions.M_Trim(Substring(Str, Str.IndexOf(" "), Str.Length - 1));
                                Str = Substring(Str, 0, Str.IndexOf(" ") - 1);
                            }
                            // Directory entries in F_Cat end with the path separator, hence the
                            // second lookup. Lines naming no listed entry are ignored, and a later
                            // line for the same name overwrites an earlier one.
                            E = ((C_Directory)THIS.hard_link.Obj).F_Cat.IndexOf(Str);
                            if (E < 0)
                            {
                                E = ((C_Directory)THIS.hard_link.Obj).F_Cat.IndexOf(Str + C_String_functions.M_Path_sep());
                            }
                            if (E >= 0)
                            {
                                ((C_Directory)THIS.hard_link.Obj.write).F_Cat_d.set_str((int)E, S);
                            }
                        }
                    }
                    // Entries without a description fall back to their own name, and every slot is
                    // lowercased, so described and undescribed entries sort together.
                    for (int I = 0, pcount2 = ((C_Directory)THIS.hard_link.Obj).F_Cat_d.Count; I < pcount2; I++)
                    {
                        Str = ((C_Directory)THIS.hard_link.Obj).F_Cat_d.get_str(I);
                        if ("".Equals(Str))
                        {
                            ((C_Directory)THIS.hard_link.Obj.write).F_Cat_d.set_str(I, ((C_Directory)THIS.hard_link.Obj).F_Cat.get_str(I));
                        }
                        ((C_Directory)THIS.hard_link.Obj.write).F_Cat_d.set_str(I, C_String_functions.M_Lower(((C_Directory)THIS.hard_link.Obj).F_Cat_d.get_str(I)));
                    }
                }

                // The actual sorting is left to the base implementation. The compare and swap
                // overrides below supply the ordering and move entries within F_Filtered.
                base.M_Data_sort(X_Count);
                if (((C_Directory)THIS.hard_link.Obj).F_Selected.Count > 0)
                {
                    // Scrolls only when the selection actually moved, and never while
                    // F_sort_by_rmb or F_after_wheel is set.
                    if ((((C_Directory)THIS.hard_link.Obj).F_Filtered.IndexOf(((C_Directory)THIS.hard_link.Obj).F_Selected.get_int(0)) != Vis_row) && (((C_Directory)THIS.hard_link.Obj).F_sort_by_rmb == false) && (((C_Directory)THIS.hard_link.Obj).F_after_wheel == false))
                    {
                        THIS.Do.M_make_selected_visible();
                    }
                }


            }
            #region "catch"
            catch (TooDeepRecursionException Inst_TooDeepRecursionException)
            {

                Any_exception(Inst_TooDeepRecursionException);

                // Only a nested call rethrows. The outermost call reports the exception through
                // Any_exception and returns normally.
                if ((Recursion_counter > 1))
                {
                    throw;
                }
            }
            #endregion
            finally
            {
                Recursion_counter = Recursion_counter - 1;
                // Releases the hard reference taken by Object_assign_hard. When no file was
                // loaded, this is still the NoneObj link assigned at the start.
                Descript.Ref_dec_hard();

            }

        }

        /// <summary>
        /// X_E1 and X_E2 are positions in F_Filtered. They are mapped to F_Cat indices before any
        /// comparison. The result is negative, zero or positive.
        /// </summary>
        public override long M_data_compare(long X_E1, long X_E2)
        {
            if ((Recursion_counter > Max_recursion_deep))
            {
                throw new TooDeepRecursionException();
            }
            Recursion_counter = Recursion_counter + 1;

            long R = 0;
            long E_1;
            long E_2;
            long Sq_1;
            long Sq_2;
            bool Is_dir_1;
            bool Is_dir_2;
            string S_1;
            string S_2;
            try
            {

                E_1 = ((C_Directory)THIS.hard_link.Obj).F_Filtered.get_int((int)X_E1);
                E_2 = ((C_Directory)THIS.hard_link.Obj).F_Filtered.get_int((int)X_E2);
                Is_dir_1 = C_String_functions.M_Ending(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)E_1), C_String_functions.M_Path_sep());
                Is_dir_2 = C_String_functions.M_Ending(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)E_2), C_String_functions.M_Path_sep());
                // Directories always come before files. These early returns skip the negation at
                // the end, so directories stay on top even in descending order.
                if ((Is_dir_1) && (Is_dir_2 == false))
                {
                    R = -1;
                    return R;
                }
                else
                {
                    if ((Is_dir_1 == false))
                    {
                        if ((Is_dir_2))
                        {
                            R = 1;
                            return R;
                        }
                    }
                }


                switch (((C_Directory)THIS.hard_link.Obj).F_current_order)
                {
                    case 0:
                        // Order 0 compares names without their extension.
                        S_1 = C_Directory.M_w_o_ext(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)E_1));
                        S_2 = C_Directory.M_w_o_ext(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)E_2));
                        if (((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Ignore_1st_sq)
                        {
                            // With F_Ignore_1st_sq set, a name that starts with "[" and contains
                            // "]" is compared by the text after the first "]", passed through
                            // M_Remove_leading_trashes.
                            if ("[".Equals(Single_symbol(S_1, 0)) && ("]".Length > 0) && (S_1.IndexOf("]") >= 0))
                            {
                                S_1 = C_Directory.M_Remove_leading_trashes(Substring(S_1, S_1.IndexOf("]") + 1, S_1.Length - 1));
                            }
                            if ("[".Equals(Single_symbol(S_2, 0)) && ("]".Length > 0) && (S_2.IndexOf("]") >= 0))
                            {
                                S_2 = C_Directory.M_Remove_leading_trashes(Substring(S_2, S_2.IndexOf("]") + 1, S_2.Length - 1));
                            }
                        }
                        R = C_Directory.M_compare_str(S_1, S_2);
                        // Tie-breaks: first the unstripped names without extension, then the
                        // lowercased full names including extension.
                        if (R == 0)
                        {
                            R = C_Directory.M_compare_str(C_Directory.M_w_o_ext(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)E_1)), C_Directory.M_w_o_ext(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)E_2)));
                        }
                        if (R == 0)
                        {
                            R = C_Directory.M_compare_str(C_String_functions.M_Lower(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)E_1)), C_String_functions.M_Lower(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)E_2)));
                        }
                        break;
                    case 1:
                        R = C_Directory.M_compare_str(C_String_functions.M_Lower(C_File_path.M_Ext(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)E_1))), C_String_functions.M_Lower(C_File_path.M_Ext(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)E_2))));

                        break;
                    case 2:
                        // Orders 2 and 3 reduce the difference of sizes or modification times to
                        // its sign with M_sign.
                        R = C_Mathematics.M_sign(((C_File_path.St_file_detail)((C_Directory)THIS.hard_link.Obj).F_Det.get_obj((int)E_1).Obj).f_Size - ((C_File_path.St_file_detail)((C_Directory)THIS.hard_link.Obj).F_Det.get_obj((int)E_2).Obj).f_Size);

                        break;
                    case 3:
                        R = C_Mathematics.M_sign(((C_File_path.St_file_detail)((C_Directory)THIS.hard_link.Obj).F_Det.get_obj((int)E_1).Obj).f_Modified - ((C_File_path.St_file_detail)((C_Directory)THIS.hard_link.Obj).F_Det.get_obj((int)E_2).Obj).f_Modified);

                        break;
                    case 4:
                        // Compares the lowercased descriptions prepared in M_Data_sort, which is
                        // why F_Cat_d must be filled before sorting in order 4.
                        R = C_Directory.M_compare_str(((C_Directory)THIS.hard_link.Obj).F_Cat_d.get_str((int)E_1), ((C_Directory)THIS.hard_link.Obj).F_Cat_d.get_str((int)E_2));

                        break;
                    // An unknown order leaves R at 0, so only the name tie-break below decides.
                    default:
                        // do nothing
                        break;
                }


                // Any remaining tie, such as equal sizes or equal extensions, is settled by the
                // lowercased full name.
                if (R == 0)
                {
                    R = C_Directory.M_compare_str(C_String_functions.M_Lower(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)E_1)), C_String_functions.M_Lower(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)E_2)));
                }

                // Descending order flips the sign here, after every tie-break, so equal keys still
                // fall in reverse name order.
                if (((C_Directory)THIS.hard_link.Obj).F_descandant)
                {
                    R = -R;
                }

                return R;
            }
            #region "catch"
            catch (TooDeepRecursionException Inst_TooDeepRecursionException)
            {

                Any_exception(Inst_TooDeepRecursionException);

                if ((Recursion_counter > 1))
                {
                    throw;
                }
            }
            #endregion
            finally
            {
                Recursion_counter = Recursion_counter - 1;

            }
            // Reached only when the outermost call swallowed the recursion exception, and then the
            // entries count as equal.
            return default;
        }

        //-------------------------------

        public override void M_data_swap(long X_E1, long X_E2)
        {
            if ((Recursion_counter > Max_recursion_deep))
            {
                throw new TooDeepRecursionException();
            }
            Recursion_counter = Recursion_counter + 1;

            long A_index;
            long B_index;
            try
            {

                // Only the two F_Filtered entries are exchanged. F_Cat, F_Det and F_Cat_d keep
                // their order, which keeps the indices stored in F_Filtered valid.
                A_index = ((C_Directory)THIS.hard_link.Obj).F_Filtered.get_int((int)X_E1);
                B_index = ((C_Directory)THIS.hard_link.Obj).F_Filtered.get_int((int)X_E2);
                ((C_Directory)THIS.hard_link.Obj.write).F_Filtered.set_int((int)X_E1, B_index);
                ((C_Directory)THIS.hard_link.Obj.write).F_Filtered.set_int((int)X_E2, A_index);


            }
            #region "catch"
            catch (TooDeepRecursionException Inst_TooDeepRecursionException)
            {

                Any_exception(Inst_TooDeepRecursionException);

                if ((Recursion_counter > 1))
                {
                    throw;
                }
            }
            #endregion
            finally
            {
                Recursion_counter = Recursion_counter - 1;

            }

        }





        //------------end of class-------
    }
    //-----------END OF FILE--------
}
