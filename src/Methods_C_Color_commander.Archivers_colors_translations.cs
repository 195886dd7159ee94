/*
 * Manages archiver settings, directory background colours, key translations and a few panel
 * helpers for the main commander object. Archiver records are read from the "ZIP" config section
 * into the shared list F_archiver and written back from it. Every lookup indexes that list through
 * M_Find_archiver_setup, so M_Load_archivers_setup must have run first. Colours come from two
 * places: the static DATA lines ahead of the first line starting with "=", which are parsed once
 * into the F_Web_colors cache, and the numbered entries of the "DirColors" section. M_Unique_color
 * combines both, and M_Set_special_dir_color edits the section.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
    /////////////////////////////////////////////////////////////////////////

    public partial class Methods_C_Color_commander: Methods_C_Form_common
    {
        ///////////////////////////////////////////////////


        ///////////////////////////////////////////////////

        public virtual string M_Archiver_path(string X_A, bool X_Quote_sp)
        {
            string Result = "";
            long //C_Setup_zip.St_archiver_setup
            A_ = 0L;

            // The returned index is used without a range check, so a name with no loaded record
            // depends on how get_obj treats that index.
            A_ = THIS.Do.M_Find_archiver_setup(X_A);
            Result = ((C_Setup_zip.St_archiver_setup) ((C_Color_commander) THIS.hard_link.Obj).F_archiver.get_obj((int) (A_)).Obj).f_Path;
            // A stored path is used whenever it is non-empty. Otherwise the code falls through to
            // the bare tool name below.
            if (!"".Equals(Result))
            {
                // Quoting is added only on request and only when the path has a space and is not
                // already quoted, so a plain path is returned as it stands.
                if (X_Quote_sp 
                 && !"\"".Equals(AL4_system.Single_symbol(Result, 0))
                 && " ".Length > 0 
                 && Result.IndexOf(" ") >= 0)
                {
                    // Example: with X_Quote_sp true, C:\Tools\My Zip\z.exe becomes "C:\Tools\My
                    // Zip\z.exe" with quotes added, while C:\z.exe is returned unquoted.
                    Result = '"' + Result + '"';
                }
                return Result;
            }
            // With no stored path, a bare command name is returned so the tool can still be found
            // by name.
            switch (X_A)
            {
                case "zip": Result = "unzip"; break;
                case "7z": Result = "7z"; break;
                case "rar": Result = "unrar"; break;
                // Any other name, including "tar", leaves Result empty.
                default: break;
            }
            return Result;
        }

        /// <summary>
        /// Returns the stored open setting as it is, with no fallback. M_Load_archivers_setup
        /// leaves it empty when the matching path key is absent from the config.
        /// </summary>
        public virtual string M_Archiver_how_open(string X_A)
        {
            string Result = "";
            long //C_Setup_zip.St_archiver_setup
            A_ = 0L;

            A_ = THIS.Do.M_Find_archiver_setup(X_A);
            Result = ((C_Setup_zip.St_archiver_setup) ((C_Color_commander) THIS.hard_link.Obj).F_archiver.get_obj((int) (A_)).Obj).f_How_open;
            return Result;
        }

        /// <summary>
        /// Rebuilds F_archiver from the "ZIP" config section as four records in a fixed order: zip,
        /// 7z, rar, tar. Anything previously in the list is cleared first.
        /// </summary>
        public virtual void M_Load_archivers_setup()
        {
            Ref_obj //C_Config
            C_1 = C_Config.NoneObj_C_Config.hard_link;
            Ref_obj //C_Setup_zip.St_archiver_setup
            A = C_Setup_zip.St_archiver_setup.New();
            Ref_obj //C_Setup_zip.St_archiver_setup
            A1 = C_Setup_zip.St_archiver_setup.New();
            Ref_obj //C_Setup_zip.St_archiver_setup
            A2 = C_Setup_zip.St_archiver_setup.New();
            Ref_obj //C_Setup_zip.St_archiver_setup
            A3 = C_Setup_zip.St_archiver_setup.New();

            try
            {
                ((C_Color_commander) THIS.hard_link.Obj).F_archiver.Clear();
                // C_1 stays bound to this read config for all four records and is released again
                // in the finally block.
                AL4_object.Object_assign_hard(ref C_1, C_Config.M_New_read_config(THIS.Do.M_App(), 0, "ZIP").Obj);
                C_1.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref A, C_Setup_zip.St_archiver_setup.New().Obj);
                ((C_Setup_zip.St_archiver_setup) A.Obj.write).f_Path = ((C_Config) C_1.Obj).Do.M_Str("Zip");
                ((C_Setup_zip.St_archiver_setup) A.Obj.write).f_Archiver = "zip";
                // The open setting is read only when the path key itself is present. A config with
                // "ZIP_open" but no "Zip" key therefore leaves f_How_open empty.
                if (((C_Config) C_1.Obj).Do.M_Present("Zip")) 
                {
                    ((C_Setup_zip.St_archiver_setup) A.Obj.write).f_How_open
                     = ((C_Config) C_1.Obj).Do.M_Str("ZIP_open");
                }
                ((C_Color_commander) THIS.hard_link.Obj.write).F_archiver.Add(((Structure_any)((Structure_any) A.Obj).Clone().Obj).Clone());
                AL4_object.Object_assign_hard(ref A1, C_Setup_zip.St_archiver_setup.New().Obj);
                ((C_Setup_zip.St_archiver_setup) A1.Obj.write).f_Path = ((C_Config) C_1.Obj).Do.M_Str("7z");
                ((C_Setup_zip.St_archiver_setup) A1.Obj.write).f_Archiver = "7z";
                if (((C_Config) C_1.Obj).Do.M_Present("7z")) 
                {
                    ((C_Setup_zip.St_archiver_setup) A1.Obj.write).f_How_open
                     = ((C_Config) C_1.Obj).Do.M_Str("7z_open");
                }
                ((C_Color_commander) THIS.hard_link.Obj.write).F_archiver.Add(((Structure_any)((Structure_any) A1.Obj).Clone().Obj).Clone());
                AL4_object.Object_assign_hard(ref A2, C_Setup_zip.St_archiver_setup.New().Obj);
                ((C_Setup_zip.St_archiver_setup) A2.Obj.write).f_Path = ((C_Config) C_1.Obj).Do.M_Str("Rar");
                ((C_Setup_zip.St_archiver_setup) A2.Obj.write).f_Archiver = "rar";
                if (((C_Config) C_1.Obj).Do.M_Present("Rar")) 
                {
                    ((C_Setup_zip.St_archiver_setup) A2.Obj.write).f_How_open
                     = ((C_Config) C_1.Obj).Do.M_Str("RAR_open");
                }
                ((C_Color_commander) THIS.hard_link.Obj.write).F_archiver.Add(((Structure_any)((Structure_any) A2.Obj).Clone().Obj).Clone());
                // The tar record gets an archiver name but no path, so M_Archiver_path returns an
                // empty string for "tar".
                AL4_object.Object_assign_hard(ref A3, C_Setup_zip.St_archiver_setup.New().Obj);
                ((C_Setup_zip.St_archiver_setup) A3.Obj.write).f_Archiver = "tar";
                if (((C_Config) C_1.Obj).Do.M_Present("Tar")) 
                {
                    ((C_Setup_zip.St_archiver_setup) A3.Obj.write).f_How_open
                     = ((C_Config) C_1.Obj).Do.M_Str("TAR_open");
                }
                ((C_Color_commander) THIS.hard_link.Obj.write).F_archiver.Add(((Structure_any)((Structure_any) A3.Obj).Clone().Obj).Clone());
            }
            catch (OutOfMemoryException On_exception)
            {
                // An out-of-memory failure is reported. It is rethrown only when this call is
                // nested inside a recursion-counted call; at the outermost level it is swallowed,
                // and F_archiver may be left partly filled.
                AL4_system.Any_exception(On_exception);
                if (AL4_system.Recursion_counter > 1) { throw ; }
            }
            finally
            {
                // The config reference and all four scratch records are released here on every
                // exit path, including the exception path.
                C_1.Ref_dec_hard();
                A.Discard_struct();
                A1.Discard_struct();
                A2.Discard_struct();
                A3.Discard_struct();
            }
        }

        /// <summary>
        /// Writes the path and open setting of each of the four records back to the "ZIP" section,
        /// using the same key names that the load reads. Any exception propagates, because there is
        /// no catch; only the config reference is released.
        /// </summary>
        public virtual void M_Save_archivers_setup()
        {
            Ref_obj //C_Config
            C_1 = C_Config.NoneObj_C_Config.hard_link;
            long //C_Setup_zip.St_archiver_setup
            A = 0L;

            try
            {
                AL4_object.Object_assign_hard(ref C_1, C_Config.M_New_write_config(THIS.Do.M_App(), 0, "ZIP").Obj);
                C_1.Ref_dec_hard();
                // Each lookup reuses A as an index into F_archiver, so all four records must be
                // present, as M_Load_archivers_setup leaves them.
                A = THIS.Do.M_Find_archiver_setup("zip");
                ((C_Config) C_1.Obj).Do.M_Set_s("Zip"
                , ((C_Setup_zip.St_archiver_setup) ((C_Color_commander) THIS.hard_link.Obj).F_archiver.get_obj((int) (A)).Obj).f_Path);
                ((C_Config) C_1.Obj).Do.M_Set_s("ZIP_open"
                , ((C_Setup_zip.St_archiver_setup) ((C_Color_commander) THIS.hard_link.Obj).F_archiver.get_obj((int) (A)).Obj).f_How_open);
                A = THIS.Do.M_Find_archiver_setup("7z");
                ((C_Config) C_1.Obj).Do.M_Set_s("7z"
                , ((C_Setup_zip.St_archiver_setup) ((C_Color_commander) THIS.hard_link.Obj).F_archiver.get_obj((int) (A)).Obj).f_Path);
                ((C_Config) C_1.Obj).Do.M_Set_s("7z_open"
                , ((C_Setup_zip.St_archiver_setup) ((C_Color_commander) THIS.hard_link.Obj).F_archiver.get_obj((int) (A)).Obj).f_How_open);
                A = THIS.Do.M_Find_archiver_setup("rar");
                ((C_Config) C_1.Obj).Do.M_Set_s("Rar"
                , ((C_Setup_zip.St_archiver_setup) ((C_Color_commander) THIS.hard_link.Obj).F_archiver.get_obj((int) (A)).Obj).f_Path);
                ((C_Config) C_1.Obj).Do.M_Set_s("RAR_open"
                , ((C_Setup_zip.St_archiver_setup) ((C_Color_commander) THIS.hard_link.Obj).F_archiver.get_obj((int) (A)).Obj).f_How_open);
                // The tar path is written under "Tar" even though it is only ever set through
                // M_Update_archiver_setup.
                A = THIS.Do.M_Find_archiver_setup("tar");
                ((C_Config) C_1.Obj).Do.M_Set_s("Tar"
                , ((C_Setup_zip.St_archiver_setup) ((C_Color_commander) THIS.hard_link.Obj).F_archiver.get_obj((int) (A)).Obj).f_Path);
                ((C_Config) C_1.Obj).Do.M_Set_s("TAR_open"
                , ((C_Setup_zip.St_archiver_setup) ((C_Color_commander) THIS.hard_link.Obj).F_archiver.get_obj((int) (A)).Obj).f_How_open);
            }
            finally
            {
                C_1.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Shows the archiver setup dialog modally, creating it on first use. It then drops every
        /// zip preview from F_All_preview, so none is kept once the dialog has closed.
        /// </summary>
        public virtual void M_Show_setup_zip()
        {
            Ref_obj //C_Preview
            A = C_Preview.NoneObj_C_Preview.hard_link;
            int I_low_, I_high_;

            try
            {
                // The dialog is built once and kept in F_Setup_zip. Its weak links to this object
                // and to the screen must be set before CONSTRUCT.
                if (AL4_system.Is_none(((C_Color_commander) THIS.hard_link.Obj).F_Setup_zip))
                {
                    AL4_object.Object_assign_hard(ref ((C_Color_commander) THIS.hard_link.Obj.write).F_Setup_zip, C_Setup_zip.New().Obj);
                    AL4_object.Object_assign_weak(ref ((C_Setup_zip) ((C_Color_commander) THIS.hard_link.Obj).F_Setup_zip.Obj.write).F_Main_, THIS.hard_link.Obj);
                    AL4_object.Object_assign_weak(ref ((C_Setup_zip) ((C_Color_commander) THIS.hard_link.Obj).F_Setup_zip.Obj.write).F_Screen_, ((C_Color_commander) THIS.hard_link.Obj).F_Screen_.Obj);
                    ((C_Setup_zip) ((C_Color_commander) THIS.hard_link.Obj).F_Setup_zip.Obj).Do.CONSTRUCT();
                }
                ((C_Setup_zip) ((C_Color_commander) THIS.hard_link.Obj).F_Setup_zip.Obj).Do.M_Show_modal(THIS.hard_link);
                // imin of the same value twice is just Count-1. On an empty list this is -1, and
                // the loop below does not run.
                I_low_ = (int) AL4_system.imin(((C_Color_commander) THIS.hard_link.Obj).F_All_preview.Count - 1, ((C_Color_commander) THIS.hard_link.Obj).F_All_preview.Count - 1);
                I_high_ = 0;
                // The walk runs from the end toward index 0, so Delete(i) only shifts entries that
                // have already been visited.
                for (int i = I_low_; i >= I_high_; --i)
                {
                    AL4_object.Object_assign_hard(ref A, ((C_Color_commander) THIS.hard_link.Obj).F_All_preview.get_obj(i).Obj);
                    if (! AL4_system.Is_none(AL4_system.As_obj(A, C_Preview_zip.NoneObj_C_Preview_zip.hard_link)))
                    {
                        ((C_Color_commander) THIS.hard_link.Obj).F_All_preview.Delete(i);
                    }
                }
            }
            finally
            {
                A.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Changes only the in-memory record; nothing reaches the config until
        /// M_Save_archivers_setup runs.
        /// </summary>
        public virtual void M_Update_archiver_setup(string X_A, string X_Path, string X_How)
        {
            long //C_Setup_zip.St_archiver_setup
            A = 0L;

            A = THIS.Do.M_Find_archiver_setup(X_A);
            ((C_Setup_zip.St_archiver_setup) ((C_Color_commander) THIS.hard_link.Obj).F_archiver.get_obj((int) (A)).Obj.write).f_Path = X_Path;
            ((C_Setup_zip.St_archiver_setup) ((C_Color_commander) THIS.hard_link.Obj).F_archiver.get_obj((int) (A)).Obj.write).f_How_open = X_How;
        }

        /// <summary>
        /// Returns the point produced by M_mouse, replacing the freshly made St_point in Result.
        /// </summary>
        public virtual Ref_obj //C_Geometry.St_point
        M_Mouse_position()
        {
            Ref_obj Result = C_Geometry.St_point.New();//return value

            AL4_object.Object_assign_hard(ref Result, THIS.Do.M_mouse().Obj);
            Result.Ref_dec_hard();
            return Result;
        }

        /// <summary>
        /// Creates the catalog-to-text window on first use and keeps it in F_catalog_to_text. Each
        /// call then retargets it to X_Path and shows it.
        /// </summary>
        public virtual void M_List_cat(string X_Path)
        {
            if (AL4_system.Is_none(((C_Color_commander) THIS.hard_link.Obj).F_catalog_to_text))
            {
                AL4_object.Object_assign_hard(ref ((C_Color_commander) THIS.hard_link.Obj.write).F_catalog_to_text, C_Catalog_to_text.New().Obj);
                AL4_object.Object_assign_weak(ref ((C_Catalog_to_text) ((C_Color_commander) THIS.hard_link.Obj).F_catalog_to_text.Obj.write).F_Screen_, ((C_Color_commander) THIS.hard_link.Obj).F_Screen_.Obj);
                ((C_Catalog_to_text) ((C_Color_commander) THIS.hard_link.Obj).F_catalog_to_text.Obj).Do.CONSTRUCT();
            }
            ((C_Catalog_to_text) ((C_Color_commander) THIS.hard_link.Obj).F_catalog_to_text.Obj.write).F_Path = X_Path;
            ((C_Catalog_to_text) ((C_Color_commander) THIS.hard_link.Obj).F_catalog_to_text.Obj).Do.M_Show();
        }

        /// <summary>
        /// Refreshes the attributes panel only while it is visible, so a hidden panel is never
        /// updated.
        /// </summary>
        public virtual void M_Refresh_attr()
        {
            if (! (((C_Attributes) ((C_Color_commander) THIS.hard_link.Obj).F_Attributes.Obj).Do.M_Visible()))
            {
                return ;
            }
            // Only a single selection names one file. With no selection or several selected items,
            // the panel is given an empty file name.
            if (((C_Directory) AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Selected.Count != 1)
            {
                ((C_Attributes) ((C_Color_commander) THIS.hard_link.Obj).F_Attributes.Obj.write).F_File = "";
            }
            else {
                ((C_Attributes) ((C_Color_commander) THIS.hard_link.Obj).F_Attributes.Obj.write).F_File = ((C_Directory) AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Path + ((C_Directory) AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Cat.get_str((int) (((C_Directory) AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Selected.get_int(0)));
            }
            ((C_Attributes) ((C_Color_commander) THIS.hard_link.Obj).F_Attributes.Obj).Do.M_Refresh();
        }

        /// <summary>
        /// Appends to X_Hist the non-blank DATA lines that start at the first line beginning with
        /// "=". That marker line is included.
        /// </summary>
        public virtual void M_Get_hist(ArrayStr X_Hist)
        {
            string A = "";
            long I_Part = 0L;

            try
            {
                int I_low__, I_high__;
                I_low__ = 0;
                I_high__ = C_Color_commander.DATA.Count;
                for (int i = I_low__; i < I_high__; ++i)
                {
                    A = C_Color_commander.DATA.get_str(i);
                    if ("=".Equals(AL4_system.Single_symbol(A, 0)))
                    {
                        // If no line starts with "=", I_Part stays 0 and every non-blank line of
                        // DATA is added.
                        I_Part = i;
                        break;
                    }
                }
                long I_low_, I_high_;
                I_low_ = AL4_system.imax(I_Part, 0L);
                I_high_ = C_Color_commander.DATA.Count - 1;
                for (long i = I_low_; i <= I_high_; ++i)
                {
                    A = C_Color_commander.DATA.get_str((int) (i));
                    if (! ("".Equals(C_String_functions.M_Trim(A))))
                    {
                        X_Hist.Add(A);
                    }
                }
            }
            catch (OutOfMemoryException On_exception)
            {
                AL4_system.Any_exception(On_exception);
                if (AL4_system.Recursion_counter > 1) { throw ; }
            }
        }

        public virtual void M_View_as_tree(string X_Path)
        {
            if (AL4_system.Is_none(((C_Color_commander) THIS.hard_link.Obj).F_Show_tree))
            {
                AL4_object.Object_assign_hard(ref ((C_Color_commander) THIS.hard_link.Obj.write).F_Show_tree, C_Show_tree.New().Obj);
                AL4_object.Object_assign_weak(ref ((C_Show_tree) ((C_Color_commander) THIS.hard_link.Obj).F_Show_tree.Obj.write).F_Screen_, ((C_Color_commander) THIS.hard_link.Obj).F_Screen_.Obj);
                AL4_object.Object_assign_weak(ref ((C_Show_tree) ((C_Color_commander) THIS.hard_link.Obj).F_Show_tree.Obj.write).F_Main_, THIS.hard_link.Obj);
                ((C_Show_tree) ((C_Color_commander) THIS.hard_link.Obj).F_Show_tree.Obj).Do.CONSTRUCT();
            }
            ((C_Show_tree) ((C_Color_commander) THIS.hard_link.Obj).F_Show_tree.Obj).Do.M_Switch_to(X_Path);
        }

        /// <summary>
        /// Picks a background colour for a directory. A configured special colour wins; otherwise a
        /// colour is drawn from the web colour table with a seed built from the path. The result is
        /// then themed, and in light mode it is mixed with white.
        /// </summary>
        public virtual long //Color
        M_Unique_color(string X_Path)
        {
            long Result = 0L;//return value
            string A = "", B = "";
            long I_Gr = 0L, I_Result = 0L;
            DynAStr S_Dirs = new DynAStr();
            Ref_obj //C_Random_soft
            A_Random = C_Random_soft.NoneObj_C_Random_soft.hard_link;
            Ref_obj //C_Random_soft.St_seed
            St_Seed = C_Random_soft.St_seed.New();

            try
            {
                // F_Web_colors is filled once, from the lines before the first "=" line, and
                // reused afterwards. It is refilled only while it is still empty.
                if (((C_Color_commander) THIS.hard_link.Obj).F_Web_colors.Count == 0)
                {
                    int I_low__, I_high__;
                    I_low__ = 0;
                    I_high__ = C_Color_commander.DATA.Count;
                    for (int i = I_low__; i < I_high__; ++i)
                    {
                        A = C_Color_commander.DATA.get_str(i);
                        if ("=".Equals(AL4_system.Single_symbol(A, 0)))
                        {
                            break;
                        }
                        if (! ("".Equals(C_String_functions.M_Trim(A))))
                        {
                            B = C_String_functions.M_After(A, "#");
                            // The three hex bytes after "#" are reordered with the first and last
                            // swapped. Example: #FF8000 is 0xFF8000 and becomes 0x0080FF: the low
                            // byte 00 moves to bits 16-23, the high byte FF moves to bits 0-7, and
                            // 80 stays in the middle.
                            I_Gr = (C_String_functions.M_From_hex(B) & 255L) << 16;
                            I_Gr = I_Gr | (AL4_system.ShiftRight(C_String_functions.M_From_hex(B), 16) & 255L);
                            I_Gr = I_Gr | (C_String_functions.M_From_hex(B) & 65280L);
                            // unchecked((int)0xFF000000) is a negative int, so widening it to long
                            // sign-extends it. This sets bit 24 and every bit above it in I_Gr.
                            I_Gr = I_Gr | unchecked((int)0xFF000000);
                            ((C_Color_commander) THIS.hard_link.Obj.write).F_Web_colors.Add(I_Gr);
                        }
                    }
                }
                // A value of 0 or more from the config is a position in the colour table, and
                // M_Color_web resolves it. -1 means no special entry matches.
                I_Result = THIS.Do.M_Special_dir_color(X_Path);
                if (I_Result >= 0L)
                {
                    Result = THIS.Do.M_Color_web(I_Result);
                }
                else {
                    // The split list is emptied first, so the split result holds only parts of
                    // this path.
                    S_Dirs.Delete_range(0, 2147483647L);
                    C_String_functions.M_Split(S_Dirs, C_String_functions.M_Remove_trailing(X_Path, C_String_functions.M_Path_sep()), C_String_functions.M_Path_sep());
                    AL4_object.Object_assign_hard(ref A_Random, C_Random_soft.New().Obj);
                    ((C_Random_soft) A_Random.Obj).Do.CONSTRUCT();
                    // The seed depends only on the path: the low half is the code of the first
                    // character of the last path part, and the high half is the CRC of the whole
                    // path. The trailing separator is removed first so that the last part is the
                    // directory name.
                    AL4_object.Object_assign_hard(ref St_Seed, C_Random_soft.St_seed.New().Obj);
                    ((C_Random_soft.St_seed) St_Seed.Obj.write).f_Low = C_String_functions.M_Ord(AL4_system.Single_symbol(S_Dirs.get_str(S_Dirs.Count - 1), 0));
                    ((C_Random_soft.St_seed) St_Seed.Obj.write).f_High = C_Directory.M_Calc_crc_of_str(X_Path, 32L);
                    ((C_Random_soft) A_Random.Obj).Do.M_Set_seed(St_Seed);
                    // M_Next is given the table size as its bound, and its result is used as the
                    // index into the cached colour list.
                    Result = ((C_Color_commander) THIS.hard_link.Obj).F_Web_colors.get_int((int) (((C_Random_soft) A_Random.Obj).Do.M_Next(((C_Color_commander) THIS.hard_link.Obj).F_Web_colors.Count)));
                }
                Result = THIS.Do.M_Themed_back(Result);
                if (! (((C_Color_commander) THIS.hard_link.Obj).F_Dark))
                {
                    // In light mode the themed colour is mixed with 0xFFFFFFFF before it is
                    // returned.
                    Result = C_Canvas.M_Mix(Result, unchecked((long)0xFFFFFFFFL));
                }
                return Result;
            }
            catch (OutOfMemoryException On_exception)
            {
                // After an out-of-memory failure that is not rethrown, the caller receives colour
                // 0.
                AL4_system.Any_exception(On_exception);
                if (AL4_system.Recursion_counter > 1) { throw ; }
                return 0L;
            }
            finally
            {
                S_Dirs.Clear();
                A_Random.Ref_dec_hard();
                St_Seed.Discard_struct();
            }
        }

        /// <summary>
        /// Lists the colour names from the DATA table, one per line, each followed by CR LF. Only
        /// lines before the first "=" line count, blank lines are skipped, and each name is the
        /// trimmed part of the line ahead of its "#".
        /// </summary>
        public virtual string M_List_web_colors()
        {
            string Result = "";
            string A = "";

            int I_low_, I_high_;
            I_low_ = 0;
            I_high_ = C_Color_commander.DATA.Count;
            for (int i = I_low_; i < I_high_; ++i)
            {
                A = C_Color_commander.DATA.get_str(i);
                if ("=".Equals(AL4_system.Single_symbol(A, 0)))
                {
                    break;
                }
                if (! ("".Equals(C_String_functions.M_Trim(A))))
                {
                    Result = Result + C_String_functions.M_Trim(AL4_system.Substring(A, 0, A.IndexOf("#") - 1)) + '\r' + '\n';
                }
            }
            return Result;
        }

        /// <summary>
        /// Returns the colour on the X_I-th non-blank line of the DATA colour table, counting from
        /// 1, converted the same way as in M_Unique_color.
        /// </summary>
        public virtual long //Color
        M_Color_web(long X_I)
        {
            long Result = 0L;//return value
            long I_first_ = 0L;
            string A = "", B = "";

            I_first_ = X_I;
            int I_low__, I_high__;
            I_low__ = 0;
            I_high__ = C_Color_commander.DATA.Count;
            for (int i = I_low__; i < I_high__; ++i)
            {
                A = C_Color_commander.DATA.get_str(i);
                if ("=".Equals(AL4_system.Single_symbol(A, 0)))
                {
                    break;
                }
                if (! ("".Equals(C_String_functions.M_Trim(A))))
                {
                    // Example: with X_I = 3, the counter reaches 0 on the third non-blank line,
                    // and that line is converted. X_I of 0 or 1 both select the first line.
                    I_first_ = I_first_ - 1;
                    if (I_first_ <= 0L)
                    {
                        B = C_String_functions.M_After(A, "#");
                        Result = (C_String_functions.M_From_hex(B) & 255L) << 16;
                        Result = Result | (AL4_system.ShiftRight(C_String_functions.M_From_hex(B), 16) & 255L);
                        Result = Result | (C_String_functions.M_From_hex(B) & 65280L);
                        Result = Result | unchecked((int)0xFF000000);
                        return Result;
                    }
                }
            }
            // If X_I is larger than the number of colour lines, the loop ends at the "=" line or
            // the end of DATA, and 0 is returned.
            return Result;
        }

        /// <summary>
        /// Looks X_Path up in the numbered "DirColors" entries and returns the stored Color value
        /// of the first matching entry, or -1 when none matches.
        /// </summary>
        public virtual long M_Special_dir_color(string X_Path)
        {
            long Result = 0L;//return value
            Ref_obj //C_Config
            C_1 = C_Config.NoneObj_C_Config.hard_link;

            try
            {
                AL4_object.Object_assign_hard(ref C_1, C_Config.NoneObj_C_Config.hard_link.Obj);
                AL4_object.Object_assign_hard(ref C_1, C_Config.M_New_read_config(THIS.Do.M_App(), 0, "DirColors").Obj);
                C_1.Ref_dec_hard();
                long I_low__, I_high__;
                I_low__ = 0;
                I_high__ = 999;
                // Entries are numbered from Dir0 and must be contiguous, because the scan stops at
                // the first missing DirN. At most 1000 entries are read.
                for (long i = I_low__; i <= I_high__; ++i)
                {
                    if (! (((C_Config) C_1.Obj).Do.M_Present("Dir" + AL4_system.Str(i))))
                    {
                        break;
                    }
                    // An exact path match takes the entry's colour at once.
                    if (X_Path.Equals(((C_Config) C_1.Obj).Do.M_Str("Dir" + AL4_system.Str(i))))
                    {
                        Result = ((C_Config) C_1.Obj).Do.M_Int("Color" + AL4_system.Str(i));
                        return Result;
                    }
                    // An entry with SubdirN set also matches any path that starts with its DirN.
                    // Because the first match wins, such an entry placed before an exact entry for
                    // a deeper path hides that exact entry.
                    if (((C_Config) C_1.Obj).Do.M_Bool("Subdir" + AL4_system.Str(i)) 
                    && C_String_functions.M_Starting(X_Path, ((C_Config) C_1.Obj).Do.M_Str("Dir" + AL4_system.Str(i))))
                    {
                        Result = ((C_Config) C_1.Obj).Do.M_Int("Color" + AL4_system.Str(i));
                        return Result;
                    }
                }
                Result = -1L;
                return Result;
            }
            finally
            {
                C_1.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Sets, changes or removes (when X_I is -1) the colour entry for the current directory's
        /// path in the "DirColors" section. X_Subdir controls whether subdirectories inherit it.
        /// </summary>
        public virtual void M_Set_special_dir_color(long X_I, bool X_Subdir)
        {
            Ref_obj //C_Config
            C_1 = C_Config.NoneObj_C_Config.hard_link;
            long I_Free = 0L, I_first__ = 0L;
            string S1 = "";
            long I_last_ = 0L;

            // The editor is invalidated before any config change, including on the paths that
            // return early.
            try
            {
                ((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).Do.M_Invalidate_all();
                AL4_object.Object_assign_hard(ref C_1, C_Config.NoneObj_C_Config.hard_link.Obj);
                AL4_object.Object_assign_hard(ref C_1, C_Config.M_New_write_config(THIS.Do.M_App(), 0, "DirColors").Obj);
                C_1.Ref_dec_hard();
                // I_Free records the slot of the entry to remove; -1 means no matching entry was
                // found.
                I_Free = -1L;
                long I_low__, I_high__;
                I_low__ = 0;
                I_high__ = 999;
                for (long i = I_low__; i <= I_high__; ++i)
                {
                    if (! (((C_Config) C_1.Obj).Do.M_Present("Dir" + AL4_system.Str(i))))
                    {
                        break;
                    }
                    if (((C_Directory) AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Path.Equals(((C_Config) C_1.Obj).Do.M_Str("Dir" + AL4_system.Str(i))))
                    {
                        // In removal mode the scan continues past the match, so that I_last_ ends
                        // up as the count of existing entries.
                        if (X_I == -1L)
                        {
                            I_Free = i;
                            I_last_ = i + 1L;
                            continue;
                        }
                        ((C_Config) C_1.Obj).Do.M_Set_i("Color" + AL4_system.Str(i), X_I);
                        ((C_Config) C_1.Obj).Do.M_Set_b("Subdir" + AL4_system.Str(i), X_Subdir);
                        return;
                    }
                    // After the loop, I_last_ is the number of contiguous entries, which is the
                    // first free slot.
                    I_last_ = i + 1L;
                }
                // Removal keeps the numbering contiguous by moving the last entry into the freed
                // slot. Example: with entries 0 to 4 and entry 1 removed, Dir4 and Color4 are
                // copied into slot 1 and Dir4 is deleted, so the next scan stops at 4. If the
                // freed slot is itself the last entry, it copies onto itself and is then deleted.
                if (X_I == -1L)
                {
                    if (I_Free < 0L)
                    {
                        return;
                    }
                    I_last_ = I_last_ - 1;
                    S1 = ((C_Config) C_1.Obj).Do.M_Str("Dir" + AL4_system.Str(I_last_));
                    I_first__ = ((C_Config) C_1.Obj).Do.M_Int("Color" + AL4_system.Str(I_last_));
                    ((C_Config) C_1.Obj).Do.M_Set_s("Dir" + AL4_system.Str(I_Free), S1);
                    ((C_Config) C_1.Obj).Do.M_Set_i("Color" + AL4_system.Str(I_Free), I_first__);
                    ((C_Config) C_1.Obj).Do.M_Delete_value("Dir" + AL4_system.Str(I_last_));
                    return;
                }
                // All 1000 slots are in use, so a message is shown and nothing is written.
                if (I_last_ > 999L)
                {
                    THIS.Do.M_message(AL4_system.Localize_str[94 + C_Color_commander.First_localize_item_C_Color_commander]);
                    return;
                }
                ((C_Config) C_1.Obj).Do.M_Set_s("Dir" + AL4_system.Str(I_last_), ((C_Directory) AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Path);
                ((C_Config) C_1.Obj).Do.M_Set_i("Color" + AL4_system.Str(I_last_), X_I);
                ((C_Config) C_1.Obj).Do.M_Set_b("Subdir" + AL4_system.Str(I_last_), X_Subdir);
            }
            finally
            {
                C_1.Ref_dec_hard();
            }
        }

        ///////////////////////////////////////////////////
        //message_dialog callback.
        ///////////////////////////////////////////////////

        public override void M_decorate_ask_message_dialog(Ref_obj X_d)
        {
            // Recursion guard: it refuses entry beyond Max_recursion_deep, and the finally block
            // decrements the counter however the call ends.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter += 1;
            try
            {
                THIS.Do.M_Decorate_ask_message_dialog1(X_d);
            }
            catch (TooDeepRecursionException On_exception)
            {
                // A too-deep failure is reported and rethrown only when this call is itself
                // nested. At the outermost level the dialog is simply left undecorated.
                AL4_system.Any_exception(On_exception);
                if (AL4_system.Recursion_counter > 1) { throw ; }
            }
            finally
            {
                AL4_system.Recursion_counter -= 1;
            }
        }

        /// <summary>
        /// Applies the commander's custom foreground and background colours to the dialog.
        /// </summary>
        public virtual void M_Decorate_ask_message_dialog1(Ref_obj X_D)
        {
            ((C_Dialog_common) X_D.Obj).Do.M_Set_colors(((C_Color_commander) THIS.hard_link.Obj).F_Custom_foreground, ((C_Color_commander) THIS.hard_link.Obj).F_Custom_background);
        }

        /// <summary>
        /// Loads the space-separated "Translations" value from the "Find" config into
        /// F_Translations, once per object.
        /// </summary>
        public virtual void M_Provide_translations()
        {
            Ref_obj //C_Config
            C_1 = C_Config.NoneObj_C_Config.hard_link;

            try
            {
                if (((C_Color_commander) THIS.hard_link.Obj).F_Translations_loaded)
                {
                    return ;
                }
                AL4_object.Object_assign_hard(ref C_1, C_Config.M_New_read_config(THIS.Do.M_App(), 0, "Find").Obj);
                C_1.Ref_dec_hard();
                // The loaded flag is set only after the split, so a failure before that point lets
                // a later call try again.
                C_String_functions.M_Split(((C_Color_commander) THIS.hard_link.Obj).F_Translations, ((C_Config) C_1.Obj).Do.M_Str("Translations"), " ");
                ((C_Color_commander) THIS.hard_link.Obj.write).F_Translations_loaded = true;
            }
            finally
            {
                C_1.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Maps a character through F_Translations. Each entry's first symbol is the result, and
        /// the rest of the entry lists the uppercase characters that map to it.
        /// </summary>
        public virtual string M_Translate_key(string X_Char)
        {
            string Result = "";//return value
            string S0 = "", S1 = "", AA1 = "";

            S0 = C_String_functions.M_Upper(X_Char);
            int __low_a, __high_a;
            __low_a = 0;
            __high_a = ((C_Color_commander) THIS.hard_link.Obj).F_Translations.Count;
            for (int a = __low_a; a < __high_a; ++a)
            {
                AA1 = ((C_Color_commander) THIS.hard_link.Obj).F_Translations.get_str(a);
                // Example: for the entry "QXY", input "x" becomes "X", which is found in "XY". The
                // result is "Q", and it is lowered to "q" because "x" differs from its uppercase
                // form. An empty input never matches.
                if ((S0.Length > 0) && (AL4_system.Substring(AA1, 1, AA1.Length - 1).IndexOf(S0) >= 0))
                {
                    Result = AL4_system.Single_symbol(AA1, 0);
                    if (! X_Char.Equals(C_String_functions.M_Upper(X_Char)))
                    {
                        Result = C_String_functions.M_Lower(Result);
                    }
                    return Result;
                }
            }
            // With no matching entry, the input is returned unchanged, in its original case.
            Result = X_Char;
            return Result;
        }

        /// <summary>
        /// Pauses every audio preview except X_P. A preview showing the same F_Path as X_P is also
        /// left playing, so duplicates of the same file are not paused.
        /// </summary>
        public virtual void M_Silent_all_except(Ref_obj X_P)
        {
            Ref_obj //C_Preview
            A = C_Preview.NoneObj_C_Preview.hard_link;

            try
            {
                int I_low_, I_high_;
                I_low_ = 0;
                I_high_ = ((C_Color_commander) THIS.hard_link.Obj).F_All_preview.Count;
                for (int i = I_low_; i < I_high_; ++i)
                {
                    AL4_object.Object_assign_hard(ref A, ((C_Color_commander) THIS.hard_link.Obj).F_All_preview.get_obj(i).Obj);
                    if (! (ReferenceEquals(A.Obj, X_P.Obj)) && ! (((C_Preview) X_P.Obj).F_Path.Equals(((C_Preview) A.Obj).F_Path)) 
                     && ! AL4_system.Is_none(AL4_system.As_obj(A, C_Preview_audio.NoneObj_C_Preview_audio.hard_link)))
                    {
                        ((C_Preview_audio) AL4_system.As_obj(A, C_Preview_audio.NoneObj_C_Preview_audio.hard_link).Obj).Do.M_Pause();
                    }
                }
            }
            finally
            {
                A.Ref_dec_hard();
            }
        }
    }

} // end of namespace EvviTor
