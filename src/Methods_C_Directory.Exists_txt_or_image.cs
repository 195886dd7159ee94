/*
 * Looks inside a directory for a text or image file named after the directory itself. It tries the
 * full directory name first, then shorter names cut back at the last space or dot. The first path
 * found is stored in the shared write descriptor before the method returns true. Parents that
 * start with a path separator, or that sit on a drive whose type code is 4, return false without
 * any file check.
 */
using System;
using AL4;
namespace EvviTor {

public partial class Methods_C_Directory: Methods_C_Prototype {
    public virtual bool M_Exists_txt_or_image_under(string X_Parent, string X_Dir) {
        bool
            Result = false;
        string
            Z_Dir;
        DynAStr
            OO_Considered_endings = new DynAStr();
        long
            i, j;
        string
            S_ending;
        long
            Z_idx;
        long
            Z;
        try {
            if ((C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(X_Parent, 0)))
                || (":".Equals(AL4_system.Single_symbol(X_Parent, 1))
                    && (C_Hardware.M_Get_drive_type(AL4_system.Single_symbol(X_Parent, 0))
                        == 4
                    ))
                ) {
                return Result;
            }
            // Dropping the trailing separator lets the name be reused as a file name and cut back
            // at word boundaries.
            Z_Dir = C_String_functions.M_Remove_ending(X_Dir, C_String_functions.
                M_Path_sep());
            OO_Considered_endings.Add("txt");
            OO_Considered_endings.Add("jpg");
            OO_Considered_endings.Add("jpeg");
            OO_Considered_endings.Add("png");
            OO_Considered_endings.Add("gif");
            j = 0;
            Z = Z_Dir.Length;
            Z++;
            // The bound of length plus one is an upper limit only, because each pass either
            // returns or shortens the name.
            for (i=j; i<Z; i++) {
                for (int Z_len = OO_Considered_endings.Count, Z_ = 0; Z_<Z_len; Z_++)
                    {
                    S_ending = OO_Considered_endings.get_str(Z_);
                    if (C_File_path.M_Exists(X_Parent+C_String_functions.
                        M_Trailing_slash(X_Dir)+Z_Dir+"."+S_ending)) {
                        THIS.hard_link.Obj.write.F_File_descripting = X_Parent
                            +C_String_functions.M_Trailing_slash(X_Dir)+Z_Dir+"."+
                            S_ending;
                        Result = true;
                        return Result;
                    }
                }
                // Whichever is later, the last space or the last dot, sets the cut. For "Live 2.1"
                // the dot (7) wins over the space (4).
                Z_idx = C_String_functions.M_Find_last(Z_Dir, " ");
                if (C_String_functions.M_Find_last(Z_Dir, ".")>Z_idx) {
                    Z_idx = C_String_functions.M_Find_last(Z_Dir, ".");
                }
                // If there is no space or dot left, the name cannot be shortened any further, so
                // the search ends with false.
                if (Z_idx<0) {
                    return Result;
                }
                Z_Dir = AL4_system.Substring(Z_Dir, 0, (int)(Z_idx-1));
            }
            return Result;
        } catch (System.OutOfMemoryException e) {
            AL4_system.Any_exception(e);
            // Only nested calls rethrow the error. The outermost call reports it and returns
            // false.
            if (AL4_system.Recursion_counter>1) {
                throw;
            }
            return false;
        } finally {
            /* dispose aux */
            OO_Considered_endings.Clear();
        }
    }
}
}
