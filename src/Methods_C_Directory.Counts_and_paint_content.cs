/*
 * Counting queries over a directory listing. Each method walks one list of the C_Directory reached
 * through THIS.hard_link, either the name strings in F_Cat or the detail records in F_Det, and
 * returns how many entries pass one filter: leading letter, extension or attribute bit, size
 * ceiling, or modification age. M_count_by_1st_letter also reads the owning C_Color_commander's
 * translation table and F_Use_hierog flag, and it refreshes that table before it scans. The two
 * overrides only keep AL4's shared recursion counter balanced: M_Virtual reports true and
 * M_Paint_content draws nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AL4;
using System.Runtime.CompilerServices;


namespace EvviTor
{
    public partial class Methods_C_Directory : Methods_C_Prototype
    {

        /// <summary>
        /// A name counts when its first character equals X_Letter, or when a translation entry maps
        /// that character to the letter. It also counts when a later character of the upper-cased
        /// name matches after leading neutral characters are skipped. For example, with "A", the
        /// name "_abc" fails at position 0, the scan passes "_" and counts "A", while "1abc" stops
        /// at the digit and is not counted.
        /// </summary>
        public virtual long M_count_by_1st_letter(string X_Letter)
        {
            long Result = 0;
            string s = "";
            string s_t = "";
            string M_cat = "";
            string M_Cat = "";

            long jp;

            ((C_Color_commander)((C_Prototype)(THIS.hard_link.Obj)).F_Main_.Obj).Do.M_Provide_translations();
            int tv13 = ((C_Directory)(THIS.hard_link.Obj)).F_Cat.Count;
            for (int js0 = 0; js0 < tv13; js0++)
            {
                s = ((C_Directory)(THIS.hard_link.Obj)).F_Cat.get_str(js0);
                // This fast path uses the raw first character, not the upper-cased one, so a
                // lower-case first letter only matches through the scan below.
                if (X_Letter.Equals(AL4_system.Single_symbol(s, 0)) == true)
                {
                    Result++;
                    continue;
                }

                int tv14 = (((C_Color_commander)((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Translations.Count;
                for (int js12 = 0; js12 < tv14; js12++)
                {
                    s_t = (((C_Color_commander)((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Translations.get_str(js12);
                    // A translation entry holds the target letter at character 0 and the source
                    // character at character 1, compared with like_str. The goto leaves both loops
                    // at once, so a name is counted at most once.
                    if (AL4_system.like_str(AL4_system.Single_symbol(s, 0), AL4_system.Single_symbol(s_t, 1)) == true && 
                        X_Letter.Equals(AL4_system.Single_symbol(s_t, 0)) == true)
                    {
                        Result++;
                        goto Bat_exit;
                    }
                } 

                            // Only M_cat is searched for the letter; M_Cat, the lower-case copy,
                            // serves only to detect characters that have case.
                            M_cat = C_String_functions.M_Upper(s);
                M_Cat = C_String_functions.M_Lower(s);
                long tv15 = 0;
                long tv16 = s.Length - 1;
                tv16 = tv16 + 1;
                jp = tv15;
                for (; jp < tv16; jp++)
                {
                    if (X_Letter.Equals(AL4_system.Single_symbol(M_cat, (int)(jp))) == true)
                    {
                        Result++;
                        break;
                    }

                    int tv17 = (((C_Color_commander)((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Translations.Count;
                    for (int jp0 = 0; jp0 < tv17; jp0++)
                    {
                        s_t = (((C_Color_commander)((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Translations.get_str(jp0);
                        if (AL4_system.like_str(AL4_system.Single_symbol(M_cat, (int)(jp)), AL4_system.Single_symbol(s_t, 1)) == true && 
                            X_Letter.Equals(AL4_system.Single_symbol(s_t, 0)) == true)
                        {
                            Result++;
                            goto Bat_exit;
                        }
                    } 

                                        // && binds tighter than ||, so the scan stops at a code
                                        // point of 1280 or more (only when F_Use_hierog is on), at
                                        // any character whose upper and lower forms differ, or at
                                        // a digit. Other characters, such as punctuation or
                                        // spaces, are skipped. The Length > 0 test matters because
                                        // IndexOf of an empty string returns 0.
                                        if ((((C_Color_commander)((C_Directory)(THIS.hard_link.Obj)).F_Main_.Obj)).F_Use_hierog == true && 
                        C_String_functions.M_Ord(AL4_system.Single_symbol(M_cat, (int)(jp))) >= 1280L || 
                        (AL4_system.Single_symbol(M_Cat, (int)(jp))).Equals(AL4_system.Single_symbol(M_cat, (int)(jp))) == false || 
                        AL4_system.Single_symbol(s, (int)(jp)).Length > 0 && "0123456789".IndexOf(AL4_system.Single_symbol(s, (int)(jp))) >= 0)
                        break;
                }

                // Shared exit for both translation matches; it ends work on the current name.
                Bat_exit:;
            }

            return Result;
        }

        public virtual long M_count_by_ext(string X_Ext)
        {
            long Result = 0;
            long jk = 0;
            string M_cat_d = "";
            string M_ext = "";

            // "<>" counts F_Det records whose attribute has the bit of value 16 set. Any other
            // value is an extension pattern checked against the names in F_Cat, so the two
            // branches count different lists.
            if ("<>".Equals(X_Ext) == true)
            {
                long tv18 = 0;
                long tv19 = (((C_Directory)(THIS.hard_link.Obj)).F_Det.Count) - 1;
                tv19 = tv19 + 1;
                jk = tv18;
                for (; jk < tv19; jk++)
                {
                    if (unchecked((((C_File_path.St_file_detail)((((C_Directory)(THIS.hard_link.Obj)).F_Det.get_obj((int)(jk))).Obj)).f_Attrib & 16L)) != 0)
                        Result++;
                }

                return Result;
            }

            int tv20 = ((C_Directory)(THIS.hard_link.Obj)).F_Cat.Count;
            for (int js0 = 0; js0 < tv20; js0++)
            {
                M_cat_d = ((C_Directory)(THIS.hard_link.Obj)).F_Cat.get_str(js0);
                M_ext = C_File_path.M_Ext(M_cat_d);
                // The extension from M_Ext is cut with AL4_system.Substring at start 1 and one
                // character shorter, then used as the text that like_str matches against X_Ext.
                if (AL4_system.like_str(AL4_system.Substring(M_ext, 1, M_ext.Length - 1), X_Ext) == true)
                {
                    Result++;
                }
            }

            return Result;
        }

        /// <summary>
        /// The bound is inclusive: a record counts when f_Size is at most X_up, so X_up = 0 counts
        /// records of size 0.
        /// </summary>
        public virtual long M_count_by_size(double X_up)
        {
            long Result = 0;
            long jk = 0;

            long tv21 = 0;
            long tv22 = (((C_Directory)(THIS.hard_link.Obj)).F_Det.Count) - 1;
            tv22 = tv22 + 1;
            jk = tv21;
            for (; jk < tv22; jk++)
            {
                if ((((C_File_path.St_file_detail)((((C_Directory)(THIS.hard_link.Obj)).F_Det.get_obj((int)(jk))).Obj)).f_Size <= X_up) == true)
                    Result++;
            }

            return Result;
        }

        /// <summary>
        /// The window is chosen by name from C_Directory.Names_E_filter_kind[X_Kind]. Today means
        /// M_Hours_diff from now is at most 24. Week, month and year add 7 days, 1 month or 12
        /// months to each record's own modification time, and the record counts while
        /// M_Seconds_diff from now to that end is at most zero. A name outside the four leaves jp_r
        /// at -1, and nothing is counted.
        /// </summary>
        public virtual long M_count_by_date(byte X_Kind)
        {
            long Result = 0;
            Ref_obj M_now = C_Date_time.St_date_time.New();

            long jk = 0;
            Ref_obj M_date = C_Date_time.St_date_time.New();
            Ref_obj M_next = C_Date_time.St_date_time.New(), M_next_1 = C_Date_time.St_date_time.New(), M_next_2 = C_Date_time.St_date_time.New();

            int jp_r;

            try
            {
                // The current time is read once, so every record is measured against the same
                // instant.
                AL4_object.Object_assign_hard(ref M_now, ((C_Date_time.M_Now())).Obj);
                M_now.Ref_dec_hard();

                long tv23 = 0;
                long tv24 = (((C_Directory)(THIS.hard_link.Obj)).F_Det.Count) - 1;
                tv24 = tv24 + 1;
                jk = tv23;
                for (; jk < tv24; jk++)
                {
                    AL4_object.Object_assign_hard(ref M_date, ((C_Date_time.M_Date_time((((C_File_path.St_file_detail)((((C_Directory)(THIS.hard_link.Obj)).F_Det.get_obj((int)(jk))).Obj)).f_Modified)))).Obj);
                    M_date.Ref_dec_hard();
                    jp_r = -1;

                    // The lookup runs inside the loop, so an X_Kind past the end of the array
                    // throws IndexOutOfRangeException only when F_Det has records.
                    string jl_f = C_Directory.Names_E_filter_kind[(int)(X_Kind)];
                    // Appending '\0' makes index 0 valid even for an empty name; only names that
                    // start with a quote reach the string comparisons.
                    switch (((string)(jl_f + '\0'))[0])
                    {
                        case '\'':
                            if (jl_f == "'FILTER_TODAY'")
                            {
                                jp_r = 0;
                            }
                            else if (jl_f == "'FILTER_THIS_WEEK'")
                            {
                                jp_r = 1;
                            }
                            else if (jl_f == "'FILTER_THIS_MONTH'")
                            {
                                jp_r = 2;
                            }
                            else if (jl_f == "'FILTER_THIS_YEAR'")
                            {
                                jp_r = 3;
                            }
                            break;
                    }

                    switch (jp_r)
                    {
                        case 0:
                            if (((C_Date_time.M_Hours_diff(M_now, M_date))) <= 24)
                            {
                                Result++;
                            }
                            continue;
                        case 1:
                            AL4_object.Object_assign_hard(ref M_next, ((C_Date_time.M_Add_days(M_date, 7))).Obj);
                            M_next.Ref_dec_hard();
                            if (((C_Date_time.M_Seconds_diff(M_now, M_next))) <= 0)
                            {
                                Result++;
                            }
                            continue;
                        case 2:
                            AL4_object.Object_assign_hard(ref M_next_1, ((C_Date_time.M_Add_months(M_date, 1))).Obj);
                            M_next_1.Ref_dec_hard();
                            if (((C_Date_time.M_Seconds_diff(M_now, M_next_1))) <= 0)
                            {
                                Result++;
                            }
                            continue;
                        case 3:
                            AL4_object.Object_assign_hard(ref M_next_2, ((C_Date_time.M_Add_months(M_date, 12))).Obj);
                            M_next_2.Ref_dec_hard();
                            if (((C_Date_time.M_Seconds_diff(M_now, M_next_2))) <= 0)
                            {
                                Result++;
                            }
                            continue;
                    }
                }

                return Result;
            }
            finally
            {
                // Runs on both return and exception, discarding all five date structs.
                M_now.Discard_struct();
                M_date.Discard_struct();
                M_next.Discard_struct();
                M_next_1.Discard_struct();
                M_next_2.Discard_struct();
            }
        }

        /// <summary>
        /// Throws TooDeepRecursionException before incrementing when the counter already exceeds
        /// Max_recursion_deep. The finally block decrements, so the shared counter stays balanced.
        /// </summary>
        public override bool M_Virtual()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new AL4.TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            bool Result_gr = false;
            try
            {
                Result_gr = true;
                return Result_gr;
            }
            catch (AL4.TooDeepRecursionException jl)
            {
                // A nested call rethrows so the outer frames unwind as well; only the outermost
                // call swallows the exception and returns false.
                AL4_system.Any_exception(jl);
                if ((AL4_system.Recursion_counter > 1) == true)
                    throw;

                return false;
            }
            finally { AL4_system.Recursion_counter--; }
        }

        /// <summary>
        /// The same recursion guard wraps an empty body, so this override paints no content of its
        /// own.
        /// </summary>
        public override void M_Paint_content()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new AL4.TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            try
            {
            }
            finally { AL4_system.Recursion_counter--; }
        }

    }
}
