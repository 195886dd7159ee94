/*
 * Decides whether a found file or folder passes the find form's date, size and path-mask filters,
 * and handles drawing, scrolling and clicks for the results table. The tests read their settings
 * from the form's controls through THIS.hard_link and return true as soon as a filter is switched
 * off or does not apply. The size test caches its threshold and comparison mode on the form on
 * first use. Path matching can retry on a symbol-translated, upper-cased copy built by
 * M_Translated. M_Get_info fills one table row per call from F_Results, and the mouse handlers
 * move the top line or F_Selected before repainting.
 */
using System.Windows.Forms;
using AL4;
namespace EvviTor
{
    public partial class Methods_C_Find : Methods_C_Form_common
    {
        /// <summary>
        /// Returns whether the timestamp X_d falls in the period chosen in F_Date_from. Each period
        /// is a half-open range [start, end) of M_DT values, built from the current moment or from
        /// the date picked in F_Year_select. Every branch uses its own set of date structures, and
        /// all of them are released in the finally block.
        /// </summary>
        public virtual bool M_date_satisfy(double X_d, string X_path)
        {
            // Starts false, so a combo index outside 0 to 6 rejects every entry.
            bool o_Result = false;
            // Every date structure is created up front, even those a branch never touches, so the
            // finally block can discard all of them unconditionally.
            Ref_obj v_today = C_Date_time.St_date_time.New();
            Ref_obj v_Today_only = C_Date_time.St_date_time.New();
            Ref_obj v_compare_from = C_Date_time.St_date_time.New();
            Ref_obj v_today1 = C_Date_time.St_date_time.New();
            Ref_obj v_Today_only1 = C_Date_time.St_date_time.New();
            Ref_obj v_yesterday = C_Date_time.St_date_time.New();
            Ref_obj v_today2 = C_Date_time.St_date_time.New();
            Ref_obj v_Today_only2 = C_Date_time.St_date_time.New();
            Ref_obj v_Today = C_Date_time.St_date_time.New();
            Ref_obj v_Today_only3 = C_Date_time.St_date_time.New();
            Ref_obj v_today3 = C_Date_time.St_date_time.New();
            Ref_obj v_Today_only4 = C_Date_time.St_date_time.New();
            Ref_obj v_this_week_first_day = C_Date_time.St_date_time.New();
            Ref_obj v_info_date = C_Date_time.St_date_time.New();
            Ref_obj v_this_week_first_day1 = C_Date_time.St_date_time.New();
            Ref_obj v_this_week_last_day = C_Date_time.St_date_time.New();
            Ref_obj v_today4 = C_Date_time.St_date_time.New();
            Ref_obj v_Today_only5 = C_Date_time.St_date_time.New();
            Ref_obj v_next_week_first_day = C_Date_time.St_date_time.New();
            Ref_obj v_today5 = C_Date_time.St_date_time.New();
            Ref_obj v_Today_only6 = C_Date_time.St_date_time.New();
            Ref_obj v_this_month_first_day = C_Date_time.St_date_time.New();
            Ref_obj v_current_day = C_Date_time.St_date_time.New();
            Ref_obj v_first_day_this_month = C_Date_time.St_date_time.New();
            Ref_obj v_first_day1_this_year = C_Date_time.St_date_time.New();
            Ref_obj v_first_day1_next_year = C_Date_time.St_date_time.New();
            long v_the_year = 0L;
            Ref_obj v_date = C_Date_time.St_date_time.New();
            Ref_obj v_date1_first_day = C_Date_time.St_date_time.New();
            try
            {
                // With the date checkbox cleared the date filter is off and every entry passes.
                if (!((C_Checkbox) ((C_Find) THIS.hard_link.Obj).F_And_date.Obj).Do.M_Checked())
                {
                    o_Result = true;
                    return o_Result;
                }
                // The end of each range is exclusive, so an entry stamped exactly at the next
                // midnight belongs to the following period.
                switch ((long) ((C_Combo) ((C_Find) THIS.hard_link.Obj).F_Date_from.Obj).Do.M_Selected())
                {
                    case 0L: // All days. 
                        o_Result = true;
                        break;
                    case 1L: // Today. 
                        // Takes the current moment and strips its time part to get today's
                        // midnight, the inclusive start of the range.
                        AL4_object.Object_assign_hard(ref v_today, C_Date_time.M_Now().Obj);
                        v_today.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref v_Today_only, C_Date_time.M_Only_date(v_today).Obj);
                        v_Today_only.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref v_today1, C_Date_time.M_Now().Obj);
                        v_today1.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref v_Today_only1, C_Date_time.M_Only_date(v_today1).Obj);
                        v_Today_only1.Ref_dec_hard();
                        // Despite its name, v_yesterday holds the midnight one day after today, so
                        // the range covers exactly today from 00:00 up to, but not including, the
                        // next midnight.
                        AL4_object.Object_assign_hard(ref v_yesterday, C_Date_time.M_Add_days(v_Today_only1,
                                                                                              1d).Obj);
                        v_yesterday.Ref_dec_hard();
                        o_Result = (C_Date_time.M_DT(v_Today_only) <= X_d && X_d < C_Date_time.M_DT(v_yesterday));
                        break;
                    case 2L: // Yesterday. 
                        AL4_object.Object_assign_hard(ref v_today2, C_Date_time.M_Now().Obj);
                        v_today2.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref v_Today_only2, C_Date_time.M_Only_date(v_today2).Obj);
                        v_Today_only2.Ref_dec_hard();
                        // Goes back one day from today's midnight to get the start of the range.
                        // The end, v_Today_only3, is today's midnight, so the range covers the
                        // whole previous day.
                        AL4_object.Object_assign_hard(ref v_compare_from, C_Date_time.M_Add_days(v_Today_only2,
                                                                                                 -1d).Obj);
                        v_compare_from.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref v_Today, C_Date_time.M_Now().Obj);
                        v_Today.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref v_Today_only3, C_Date_time.M_Only_date(v_Today).Obj);
                        v_Today_only3.Ref_dec_hard();
                        o_Result = (C_Date_time.M_DT(v_compare_from) <= X_d && X_d < C_Date_time.M_DT(v_Today_only3));
                        break;
                    case 3L: // This week (last 7 days). 
                        AL4_object.Object_assign_hard(ref v_today3, C_Date_time.M_Now().Obj);
                        v_today3.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref v_Today_only4, C_Date_time.M_Only_date(v_today3).Obj);
                        v_Today_only4.Ref_dec_hard();
                        // Going back 6 days from today's midnight, and ending at the midnight
                        // after today, covers 7 calendar days with today included. A file from 7
                        // days ago at noon is therefore rejected.
                        AL4_object.Object_assign_hard(ref v_this_week_first_day, C_Date_time.M_Add_days(v_Today_only4,
                                                                                                        -( 6d ))
                                                      .Obj);
                        v_this_week_first_day.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref v_info_date, C_Date_time.M_Now().Obj);
                        v_info_date.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref v_this_week_first_day1, C_Date_time.M_Only_date(v_info_date)
                                                      .Obj);
                        v_this_week_first_day1.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref v_this_week_last_day, C_Date_time.M_Add_days(v_this_week_first_day1,
                                                                                                       1d).Obj);
                        v_this_week_last_day.Ref_dec_hard();
                        o_Result = (C_Date_time.M_DT(v_this_week_first_day) <= X_d && X_d < C_Date_time.M_DT(v_this_week_last_day));
                        break;
                    case 4L: // Current month. 
                        AL4_object.Object_assign_hard(ref v_today4, C_Date_time.M_Now().Obj);
                        v_today4.Ref_dec_hard();
                        // Builds day 1 of the current year and month. The next assignment rebuilds
                        // the same date into v_this_month_first_day, which serves as the base for
                        // adding a month.
                        AL4_object.Object_assign_hard(ref v_Today_only5, C_Date_time.M_Date(C_Date_time.M_Year(v_today4)
                                                                                     , C_Date_time.M_Month(v_today4),
                                                                                     1L).Obj);
                        v_Today_only5.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref v_this_month_first_day, C_Date_time.M_Date(C_Date_time.M_Year(
                                                                                                           v_Today_only5)
                                                                                                     , C_Date_time.M_Month(v_Today_only5)
                                                                                                     , 1L).Obj);
                        v_this_month_first_day.Ref_dec_hard();
                        // Adding one month to the first day gives the exclusive end of the range.
                        // Despite its name, v_next_week_first_day holds the first day of next
                        // month, so month lengths are handled by M_Add_months.
                        AL4_object.Object_assign_hard(ref v_next_week_first_day, C_Date_time.M_Add_months(v_this_month_first_day
                                                                                                           , 1L).Obj);
                        v_next_week_first_day.Ref_dec_hard();
                        o_Result = (C_Date_time.M_DT(v_Today_only5) <= X_d && X_d < C_Date_time.M_DT(
                                                                                                                    v_next_week_first_day));
                        break;
                    case 5L: // Current year. 
                        AL4_object.Object_assign_hard(ref v_today5, C_Date_time.M_Now().Obj);
                        v_today5.Ref_dec_hard();
                        // Builds the first day of the current year (month 1, day 1). That date is
                        // built again below as the base for adding 12 months.
                        AL4_object.Object_assign_hard(ref v_Today_only6, C_Date_time.M_Date(C_Date_time.M_Year(v_today5)
                                                                                     , 1L, 1L).Obj);
                        v_Today_only6.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref v_current_day, C_Date_time.M_Date(C_Date_time.M_Year(
                                                                                                 v_Today_only6), 1L,
                                                                                     1L).Obj);
                        v_current_day.Ref_dec_hard();
                        // Adding 12 months to the first day of the year gives the first day of the
                        // next year, the exclusive end of the range.
                        AL4_object.Object_assign_hard(ref v_first_day_this_month, C_Date_time.M_Add_months(v_current_day
                                                                                                           , 12L).Obj);
                        v_first_day_this_month.Ref_dec_hard();
                        o_Result = (C_Date_time.M_DT(v_Today_only6) <= X_d && X_d < C_Date_time.M_DT(
                                                                                                             v_first_day_this_month));
                        break;
                    case 6L: // Selected. 
                        // Only the year of the picked date is used. A date in any month selects
                        // the whole calendar year from its first day up to the first day of the
                        // following year.
                        AL4_object.Object_assign_hard(ref v_date, ((C_Date) ((C_Find) THIS.hard_link.Obj).F_Year_select.Obj).Do.M_Date().Obj);
                        v_date.Ref_dec_hard();
                        v_the_year = C_Date_time.M_Year(v_date);
                        AL4_object.Object_assign_hard(ref v_first_day1_this_year, C_Date_time.M_Date(v_the_year, 1L
                                                                                                  , 1L).Obj);
                        v_first_day1_this_year.Ref_dec_hard();
                        AL4_object.Object_assign_hard(ref v_date1_first_day, C_Date_time.M_Date(v_the_year, 1L
                                                                                             , 1L).Obj);
                        v_date1_first_day.Ref_dec_hard();
                        // The end is the first day of the year after the picked one, so the range
                        // is one full calendar year.
                        AL4_object.Object_assign_hard(ref v_first_day1_next_year, C_Date_time.M_Add_months(
                                                                                                              v_date1_first_day
                                                                                                              , 12L).Obj);
                        v_first_day1_next_year.Ref_dec_hard();
                        o_Result = (C_Date_time.M_DT(v_first_day1_this_year) <= X_d && X_d < C_Date_time.M_DT(
                                                                                                                     v_first_day1_next_year));
                        break;
                }
                // Returned from inside the try, so the finally block still releases every date
                // structure.
                return o_Result;
            }
            finally
            {
                // Each structure allocated at the top is discarded here on every exit path,
                // including the early return for a cleared checkbox.
                v_today.Discard_struct();
                v_Today_only.Discard_struct();
                v_compare_from.Discard_struct();
                v_today1.Discard_struct();
                v_Today_only1.Discard_struct();
                v_yesterday.Discard_struct();
                v_today2.Discard_struct();
                v_Today_only2.Discard_struct();
                v_Today.Discard_struct();
                v_Today_only3.Discard_struct();
                v_today3.Discard_struct();
                v_Today_only4.Discard_struct();
                v_this_week_first_day.Discard_struct();
                v_info_date.Discard_struct();
                v_this_week_first_day1.Discard_struct();
                v_this_week_last_day.Discard_struct();
                v_today4.Discard_struct();
                v_Today_only5.Discard_struct();
                v_this_month_first_day.Discard_struct();
                v_next_week_first_day.Discard_struct();
                v_current_day.Discard_struct();
                v_first_day_this_month.Discard_struct();
                v_today5.Discard_struct();
                v_Today_only6.Discard_struct();
                v_first_day1_this_year.Discard_struct();
                v_first_day1_next_year.Discard_struct();
                v_date.Discard_struct();
                v_date1_first_day.Discard_struct();
            }
        }

        /// <summary>
        /// Returns whether X_size passes the size filter. The threshold and comparison mode are
        /// read from the form's combos on the first call and stored in F_value_size and
        /// F_sign_recognized. They are recomputed only while F_value_size is zero or negative, so a
        /// changed combo takes effect only after that field is set back to zero or below.
        /// </summary>
        public virtual bool M_size_satisfy(double X_size, string X_path)
        {
            bool o_Result = false;
            long v_cmp = 0L;
            // The size filter is skipped when its checkbox is cleared, and also for entries whose
            // path ends in the path separator, which are folders and have no size to compare.
            if (!((C_Checkbox) ((C_Find) THIS.hard_link.Obj).F_And_size.Obj).Do.M_Checked() || C_String_functions.M_Path_sep()
                                                                .Equals(AL4_system.Single_symbol(X_path,
                                                                           ( X_path.Length - 1 ))))
            {
                o_Result = true;
                return o_Result;
            }
            // Lazy initialisation: the base value is the number from the combo text times 1024, so
            // text with no unit is treated as kilobytes. If Int yields 0, the field stays 0 and
            // this block runs again on the next call.
            if (((C_Find) THIS.hard_link.Obj).F_value_size <= 0d)
            {
                ((C_Find) THIS.hard_link.Obj.write).F_value_size = AL4_system.Int(((C_Combo) ((C_Find) THIS.hard_link.Obj).F_Size_to_check.Obj).Do.M_Text())*1024d;
                // The unit checks run in order MB, GB, TB, and only the first match applies. For
                // example, if Int yields 5 and the text contains MB, the threshold becomes
                // 5×1024×1024 = 5242880.
                if ("MB".Length > 0 && ((C_Combo) ((C_Find) THIS.hard_link.Obj).F_Size_to_check.Obj).Do.M_Text().IndexOf("MB") >= 0)
                {
                    ((C_Find) THIS.hard_link.Obj.write).F_value_size = ((C_Find) THIS.hard_link.Obj).F_value_size*1024d;
                }
                else if("GB".Length > 0 && ((C_Combo) ((C_Find) THIS.hard_link.Obj).F_Size_to_check.Obj).Do.M_Text().IndexOf("GB") >= 0)
                {
                    ((C_Find) THIS.hard_link.Obj.write).F_value_size = ((C_Find) THIS.hard_link.Obj).F_value_size*1024d*1024d;
                }
                else if("TB".Length > 0 && ((C_Combo) ((C_Find) THIS.hard_link.Obj).F_Size_to_check.Obj).Do.M_Text().IndexOf("TB") >= 0)
                {
                    ((C_Find) THIS.hard_link.Obj.write).F_value_size = ((C_Find) THIS.hard_link.Obj).F_value_size*1024d*1024d*1024d;
                }
                ((C_Find) THIS.hard_link.Obj.write).F_sign_recognized = ((C_Combo) ((C_Find) THIS.hard_link.Obj).F_Combo_sign.Obj).Do.M_Current();
            }
            // M_sign yields a positive value when the entry is larger than the threshold, zero
            // when equal, and negative when smaller.
            v_cmp = C_Mathematics.M_sign(X_size - ((C_Find) THIS.hard_link.Obj).F_value_size);
            // Index 0 keeps only strictly larger entries; index 1 keeps equal or smaller ones. Any
            // other index leaves the result false and rejects everything.
            switch ((long) ((C_Find) THIS.hard_link.Obj).F_sign_recognized)
            {
                case 0L:
                    o_Result = ( v_cmp > 0L ); // Bigger. 
                    break;
                case 1L:
                    o_Result = ( v_cmp <= 0L ); // Not bigger. 
                    break;
            }
            return o_Result;
        }

        /// <summary>
        /// Returns whether X_Path passes the path mask in F_Path_mask, using wildcard matching
        /// through C_Find.M_name_equal_wildcarded. When F_Is_path_mask is false, the mask works as
        /// an exclusion, so each match result is inverted. Up to four attempts are made: the name
        /// as given, a folder name with one more separator appended, and the same two forms after
        /// translation. The first attempt that yields true ends the search.
        /// </summary>
        public virtual bool M_path_satisfy(string X_Path)
        {
            bool o_Result = false;
            bool v_is_path = false;
            string v_x_name = "";
            // A blank or whitespace-only mask disables path filtering.
            if (C_String_functions.M_Trim(((C_Edit) ((C_Find) THIS.hard_link.Obj).F_Path_mask.Obj).Do.M_Text()).Equals(""))
            {
                o_Result = true;
                return o_Result;
            }
            // A trailing separator marks a folder entry.
            if (C_String_functions.M_Ending(X_Path, C_String_functions.M_Path_sep()))
            {
                // Folders pass automatically when the mask contains no path separator, because
                // such a mask addresses file names only and should not hide the folders
                // themselves.
                if (C_String_functions.M_Path_sep().Length <= 0 || ((C_Edit) ((C_Find) THIS.hard_link.Obj).F_Path_mask.Obj).Do
                                                                        .M_Text()
                                                                        .IndexOf(C_String_functions.M_Path_sep()) < 0)
                {
                    o_Result = true;
                    return o_Result;
                }
                // Marks the folder case so the extra attempts with an appended separator are made
                // later.
                v_is_path = true;
                v_x_name = X_Path;
            }
            else
            {
                v_x_name = X_Path;
            }
            // First attempt: the name exactly as given, matched against the current mask text.
            o_Result = ( C_Find.M_name_equal_wildcarded(v_x_name, ((C_Edit) ((C_Find) THIS.hard_link.Obj).F_Path_mask.Obj).Do.M_Text()));
            // In exclusion mode a match rejects the entry. Because each attempt is inverted before
            // the early return, any single attempt that fails to match accepts the entry.
            if (!((C_Find) THIS.hard_link.Obj).F_Is_path_mask)
            {
                o_Result = ( !o_Result );
            }
            if (o_Result)
            {
                return o_Result;
            }
            // For folders, a second attempt matches with one more separator appended, so masks
            // written with a doubled trailing separator can also match.
            if (v_is_path)
            {
                // The name is saved and restored in finally, so the translation step below starts
                // from the untouched name.
                string t_v_x_name = v_x_name;
                try
                {
                    v_x_name = v_x_name + C_String_functions.M_Path_sep();
                    o_Result = ( C_Find.M_name_equal_wildcarded(v_x_name, ((C_Edit) ((C_Find) THIS.hard_link.Obj).F_Path_mask.Obj).Do.M_Text()));
                    if (!((C_Find) THIS.hard_link.Obj).F_Is_path_mask)
                    {
                        o_Result = ( !o_Result );
                    }
                }
                finally
                {
                    v_x_name = t_v_x_name;
                }
            }
            if (o_Result)
            {
                return o_Result;
            }
            // Translation is tried only when it is enabled and F_Translations is not empty.
            // Otherwise the result of the plain attempts stands.
            if (!((C_Find) THIS.hard_link.Obj).F_Use_translations || "".Equals(((C_Find) THIS.hard_link.Obj).F_Translations))
            {
                return o_Result;
            }
            // The name is upper-cased and has its symbols mapped through the translation list,
            // then goes through the same match-and-invert steps as the plain name.
            v_x_name = THIS.Do.M_Translated(v_x_name, true);
            o_Result = ( C_Find.M_name_equal_wildcarded(v_x_name, ((C_Edit) ((C_Find) THIS.hard_link.Obj).F_Path_mask.Obj).Do.M_Text()));
            if (!((C_Find) THIS.hard_link.Obj).F_Is_path_mask)
            {
                o_Result = ( !o_Result );
            }
            if (o_Result)
            {
                return o_Result;
            }
            // Repeats the appended-separator attempt for the translated folder name, again
            // restoring the name afterwards.
            if (v_is_path)
            {
                string t_v_x_name = v_x_name;
                try
                {
                    v_x_name = v_x_name + C_String_functions.M_Path_sep();
                    o_Result = ( C_Find.M_name_equal_wildcarded(v_x_name, ((C_Edit) ((C_Find) THIS.hard_link.Obj).F_Path_mask.Obj).Do.M_Text()));
                    if (!((C_Find) THIS.hard_link.Obj).F_Is_path_mask)
                    {
                        o_Result = ( !o_Result );
                    }
                }
                finally
                {
                    v_x_name = t_v_x_name;
                }
            }
            return o_Result;
        }

        /// <summary>
        /// Returns X_S, optionally upper-cased, with every symbol listed in F_List_translations
        /// replaced by the target symbol of its entry. In each entry, the first symbol is the
        /// replacement and the remaining symbols are the ones it replaces. For example, an entry
        /// "xyz" turns every y or z into x, while x itself is left alone. F_count_tr is incremented
        /// once per replaced symbol.
        /// </summary>
        public virtual string M_Translated(string X_S, bool X_Do_uppering)
        {
            string o_Result = "";
            string v_tr = "";
            string v_symbols = "";
            long v_pos = 0L;
            string v_s = "";
            // Upper-casing happens before the lookup, so only source symbols that can appear in
            // upper-cased text will ever match when X_Do_uppering is true.
            o_Result = X_S;
            if (X_Do_uppering)
            {
                o_Result = C_String_functions.M_Upper(o_Result);
            }
            // Joins the source symbols of all entries into one string, so each position can be
            // checked cheaply before the entries are scanned one by one.
            for (int FOR_1 = ((C_Find) THIS.hard_link.Obj).F_List_translations.Count, v_i = 0; v_i < FOR_1; v_i++)
            {
                v_tr = ((C_Find) THIS.hard_link.Obj).F_List_translations.get_str(v_i);
                v_symbols = v_symbols + AL4_system.Substring(v_tr, 1, ( v_tr.Length - 1 ));
            }
            // Walks positions by the length of X_S. Each replacement changes one symbol in place,
            // so positions stay aligned with o_Result.
            for (long FOR_1 = (long) ( ( X_S.Length - 1 ) + 1L ), v_pos1 = 0L;
                 v_pos1 < FOR_1;
                 v_pos1++)
            {
                v_pos = v_pos1;
                v_s = AL4_system.Single_symbol(o_Result, (int) ( v_pos ));
                // Positions whose symbol is not in the combined source set are left as they are.
                if (v_s.Length > 0 && v_symbols.IndexOf(v_s) >= 0)
                {
                    // Entries are scanned in list order and the first entry containing the symbol
                    // wins. A symbol listed in two entries always maps to the earlier entry's
                    // target.
                    for (int FOR_2 = ((C_Find) THIS.hard_link.Obj).F_List_translations.Count, v_i = 0; v_i < FOR_2; v_i++)
                    {
                        v_tr = ((C_Find) THIS.hard_link.Obj).F_List_translations.get_str(v_i);
                        if (v_s.Length > 0 && AL4_system.Substring(v_tr, 1, ( v_tr.Length - 1 ))
                                                        .IndexOf(v_s) >= 0)
                        {
                            ((C_Find) THIS.hard_link.Obj.write).F_count_tr = ((C_Find) THIS.hard_link.Obj).F_count_tr + 1L;
                            // Replaces the symbol at v_pos with the first symbol of the matching
                            // entry.
                            o_Result = AL4_system.Change_single_symbol(o_Result, (int) ( v_pos ),
                                                                       AL4_system.Single_symbol(v_tr, 0));
                            break;
                        }
                    }
                    // Every 10000th position, counted only when that position held a translatable
                    // symbol, the long-operation indicator is refreshed so the interface stays
                    // responsive during very long strings.
                    if (AL4_system.Safe_rest(v_pos, 10000L) == 0L)
                    {
                        ((C_Long_operation) THIS.Do.M_Long_operation().Obj).Do.M_Indicate(true);
                        // If the search has been stopped, the partly translated string is returned
                        // at once.
                        if (!((C_Find) THIS.hard_link.Obj).F_in_search)
                        {
                            return o_Result;
                        }
                    }
                }
            }
            return o_Result;
        }

        /// <summary>
        /// Fills F_Current_row of the results table with the cells for the row being drawn: name,
        /// path, modified date and size. It also sets the canvas colours for that row when
        /// F_painting_status is false. The row index comes from the table's drawing item, and -1
        /// stands for a row that gets only a colour and no cells. A recursion counter guards
        /// against runaway nesting and is incremented only after the depth check passes, which is
        /// why a throw from the check needs no decrement.
        /// </summary>
        public override void M_Get_info()
        {
            // Checked before the increment, so the finally block never decrements for a call that
            // was refused.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter = unchecked ( AL4_system.Recursion_counter + 1 );
            long v_i = 0L;
            Ref_obj v_date = C_Date_time.St_date_time.New();
            try
            {
                ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj.write).F_Current_row.Clear();
                // The row is cleared first, so any early return leaves it empty. Outside painting
                // status, only requests sent by the results table are served.
                if (!((C_Find) THIS.hard_link.Obj).F_painting_status && THIS.Do.M_sender().Obj != ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj)
                {
                    return;
                }
                // Index of the item being drawn, used to pick the result entry from F_Results.
                v_i = ((C_Paint_table.St_drawing_item) ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj).F_Drawing.Obj).f_Item;
                // Sets the foreground to a themed colour and keeps the background as it is, then
                // adjusts both for the special rows below.
                if (!((C_Find) THIS.hard_link.Obj).F_painting_status)
                {
                    ((C_Canvas) ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj).F_Canvas.Obj.write).F_Foreground =
                        ((C_Color_commander) ((C_Find) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(0xFF000000L);
                    ((C_Canvas) ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj).F_Canvas.Obj.write).F_Background =
                        ((C_Canvas) ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj).F_Canvas.Obj).F_Background;
                    // Row -1 gets a different themed foreground and no cells.
                    if (v_i == -1L)
                    {
                        ((C_Canvas) ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj).F_Canvas.Obj.write).F_Foreground =
                            ((C_Color_commander) ((C_Find) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(0xFFFFFFFFL);
                        return;
                    }
                    // The selected row is drawn inverted: the old foreground becomes the
                    // background, and F_Custom_background becomes the text colour.
                    if (v_i == ((C_Find) THIS.hard_link.Obj).F_Selected)
                    {
                        ((C_Canvas) ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj).F_Canvas.Obj.write).F_Background =
                            ((C_Canvas) ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj).F_Canvas.Obj).F_Foreground;
                        ((C_Canvas) ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj).F_Canvas.Obj.write).F_Foreground =
                            ((C_Find) THIS.hard_link.Obj).F_Custom_background;
                    }
                }
                ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj.write).F_Current_row.Add(
                    ((C_Find.St_row) ((C_Find) THIS.hard_link.Obj).F_Results.get_obj((int) ( v_i )).Obj).f_Name);
                ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj.write).F_Current_row.Add(
                    ((C_Find.St_row) ((C_Find) THIS.hard_link.Obj).F_Results.get_obj((int) ( v_i )).Obj).f_Path);
                // The modified time is converted to a date structure and added as text after the
                // name and path cells, so cells are always added in the order name, path,
                // modified, size.
                AL4_object.Object_assign_hard(ref v_date, C_Date_time.M_Date_time(
                    ((C_Find.St_row) ((C_Find) THIS.hard_link.Obj).F_Results.get_obj((int) ( v_i )).Obj).f_Modified).Obj);
                v_date.Ref_dec_hard();
                ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj.write).F_Current_row.Add(C_Date_time.M_S(v_date));
                // Folders, whose names end in the separator, get an empty size cell so every row
                // still has four cells.
                if (!C_String_functions.M_Ending(((C_Find.St_row) ((C_Find) THIS.hard_link.Obj).F_Results.get_obj((int) ( v_i )).Obj).f_Name
                                               , C_String_functions.M_Path_sep()))
                {
                    ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj.write).F_Current_row.Add(C_Directory.M_Size_short_format(
                        ((C_Find.St_row) ((C_Find) THIS.hard_link.Obj).F_Results.get_obj((int) ( v_i )).Obj).f_Size));
                }
                else
                {
                    ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj.write).F_Current_row.Add("");
                }
            }
            catch (System.OutOfMemoryException e_ex0)
            {
                // The error is reported through Any_exception and rethrown only when nested. At
                // the outermost level it is swallowed, so drawing continues with whatever cells
                // were already added.
                AL4_system.Any_exception(e_ex0);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
            }
            catch (TooDeepRecursionException e_ex)
            {
                AL4_system.Any_exception(e_ex);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
            }
            finally
            {
                // Runs on every exit after a successful depth check, keeping the shared recursion
                // counter balanced.
                AL4_system.Recursion_counter = unchecked ( AL4_system.Recursion_counter - 1 );
                v_date.Discard_struct();
            }
        }

        /// <summary>
        /// Scrolls the results table by the vertical wheel amount. The step is limited to one
        /// screen less a line, and the top line is kept within the list. The return value is false
        /// on every path shown.
        /// </summary>
        public override bool M_mouse_wheel()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter = unchecked ( AL4_system.Recursion_counter + 1 );
            bool o_Result = false;
            Ref_obj v_paint_table = C_Paint_table.NoneObj_C_Paint_table.hard_link;
            double v_dw = 0d;
            long v_wi = 0L;
            long v_latest_top_line = 0L;
            try
            {
                AL4_object.Object_assign_hard(ref v_paint_table, ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj);
                // The sign is flipped so the wheel direction maps onto a change in the top line
                // index. Each wheel unit is worth 12 lines.
                v_dw = -THIS.Do.M_vertical_wheel();
                // For example, a wheel value of 0.5 gives 6 lines after the flip and truncation
                // toward zero.
                v_wi = (long) ( v_dw*12d );
                // Small wheel amounts that truncate to zero still move one line in the matching
                // direction.
                if (v_wi == 0L)
                {
                    if (v_dw > 0d)
                    {
                        v_wi = 1L;
                    }
                    else
                    {
                        v_wi = -1L;
                    }
                }
                else if (v_wi >= C_Sorting.M_Max1(((C_Paint_table) v_paint_table.Obj).Do.M_Lines_visible(), 2L) - 1L)
                {
                    v_wi = C_Sorting.M_Max1(((C_Paint_table) v_paint_table.Obj).Do.M_Lines_visible(), 2L) - 1L;
                }
                else if (v_wi <= -( C_Sorting.M_Max1(((C_Paint_table) v_paint_table.Obj).Do.M_Lines_visible(), 2L) - 1L ))
                {
                    v_wi = -( C_Sorting.M_Max1(((C_Paint_table) v_paint_table.Obj).Do.M_Lines_visible(), 2L) - 1L );
                }
                // Example of the step limit above: with 4 lines visible, max(4,2)-1 = 3, so a
                // 6-line step becomes 3. Using max(...,2) keeps the step at 1 or more even when
                // the visible count is smaller.
                v_latest_top_line = ((C_Paint_table) v_paint_table.Obj).Do.M_Top_line() + v_wi;
                // The largest top line is count - visible + 1. For example, 100 items with 20
                // visible gives 81.
                if (v_latest_top_line > ((C_Paint_table) v_paint_table.Obj).Do.M_Count()
                                        - ((C_Paint_table) v_paint_table.Obj).Do.M_Lines_visible() + 1L)
                {
                    v_latest_top_line = ((C_Paint_table) v_paint_table.Obj).Do.M_Count()
                                        - ((C_Paint_table) v_paint_table.Obj).Do.M_Lines_visible() + 1L;
                }
                if (v_latest_top_line < 0L)
                {
                    v_latest_top_line = 0L;
                }
                // The table is changed and repainted only when the top line actually moves. The
                // current line is placed at the new top.
                if (v_latest_top_line != ((C_Paint_table) v_paint_table.Obj).Do.M_Top_line())
                {
                    ((C_Paint_table) v_paint_table.Obj).Do.M_Set_top_line(v_latest_top_line);
                    ((C_Paint_table) v_paint_table.Obj).Do.M_Invalidate_all();
                    ((C_Paint_table) v_paint_table.Obj).Do
                                  .M_Set_current_line(((C_Paint_table) v_paint_table.Obj).Do.M_Top_line());
                }
                // Brings this form to the front if another window has the focus, so scrolling over
                // it also activates it.
                if (C_Alien_windows.M_Window_foreground() != THIS.Do.M_Window_handle())
                {
                    THIS.Do.M_Show();
                }
                // o_Result is never set, so this returns false.
                return o_Result;
            }
            catch (TooDeepRecursionException e_ex)
            {
                // At the outermost level the recursion error is reported and the handler returns
                // false. In nested calls it is rethrown.
                AL4_system.Any_exception(e_ex);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                return false;
            }
            finally
            {
                AL4_system.Recursion_counter = unchecked ( AL4_system.Recursion_counter - 1 );
                v_paint_table.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Handles a mouse press on the form. A press from the control aliased STOP ends the
        /// running search. Otherwise the press position is stored, and a click on the results table
        /// either records the header column hit in F_column_clicked or selects the clicked data
        /// row. Row and column are derived from the mouse offset, the line height, the top line and
        /// the summed column widths.
        /// </summary>
        public override void M_mouse_down()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter = unchecked ( AL4_system.Recursion_counter + 1 );
            Ref_obj v_p = C_Geometry.St_point.New();
            Ref_obj v_p1 = C_Geometry.St_point.New();
            Ref_obj v_r = C_Geometry.St_rect.New();
            double v_y = 0d;
            Ref_obj v_p2 = C_Geometry.St_point.New();
            Ref_obj v_r1 = C_Geometry.St_rect.New();
            long v_line_i = 0L;
            double v_X = 0d;
            Ref_obj v_p3 = C_Geometry.St_point.New();
            Ref_obj v_r2 = C_Geometry.St_rect.New();
            double v_k = 0d;
            long v_j = 0L;
            bool v_is_at_least_one = false;
            try
            {
                // Stopping resets the progress fields and repaints the progress box. F_in_search
                // going false is what makes long loops such as M_Translated return early.
                if ("STOP".Equals(THIS.Do.M_sender_alias()))
                {
                    ((C_Find) THIS.hard_link.Obj.write).F_in_search = false;
                    ((C_Find) THIS.hard_link.Obj.write).F_level_progress = 0L;
                    ((C_Find) THIS.hard_link.Obj.write).F_progress_line = 0d;
                    ((C_Paintbox) ((C_Find) THIS.hard_link.Obj).F_Paintbox_color.Obj).Do.M_Invalidate_all();
                    return;
                }
                // The press point is stored as a clone in F_mouse_down. F_column_clicked is reset
                // to -1 so that only a header hit below sets it again.
                AL4_object.Object_assign_hard(ref v_p, THIS.Do.M_mouse().Obj);
                v_p.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref ((C_Find) THIS.hard_link.Obj.write).F_mouse_down, ( (AL4.Structure_any) v_p.Obj )
                                                        .Clone().Obj);
                ((C_Find) THIS.hard_link.Obj).F_mouse_down.Ref_dec_hard();
                ((C_Find) THIS.hard_link.Obj.write).F_column_clicked = -1L;
                // Recolouring is done for every sender except a combo box.
                if (AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_sender(), C_Combo.NoneObj_C_Combo.hard_link)))
                {
                    THIS.Do.M_call_re_color();
                }
                AL4_object.Object_assign_hard(ref v_p1, THIS.Do.M_mouse().Obj);
                v_p1.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref v_r, ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj).Do.M_Bounds().Obj);
                v_r.Ref_dec_hard();
                // Presses above the table's top edge have nothing more to handle.
                if (((C_Geometry.St_point) v_p1.Obj ).f_Y < C_Geometry.M_Top(v_r))
                {
                    return;
                }
                AL4_object.Object_assign_hard(ref v_p2, THIS.Do.M_mouse().Obj);
                v_p2.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref v_r1, ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj).Do.M_Bounds().Obj);
                v_r1.Ref_dec_hard();
                // Vertical offset of the press inside the table.
                v_y = ( (C_Geometry.St_point) v_p2.Obj ).f_Y - C_Geometry.M_Top(v_r1);
                // The first line-height band is the header, so one is subtracted. For example,
                // with a line height of 20 and an offset of 50, the band is 2 and the row is 1
                // plus the top line; an offset of 10 gives -1, the header.
                v_line_i = (long) ( AL4_system.Safe_div(v_y, ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj).F_Line_height) ) - 1L;
                if (v_line_i >= 0L)
                {
                    v_line_i = ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj).Do.M_Top_line() + v_line_i;
                }
                AL4_object.Object_assign_hard(ref v_p3, THIS.Do.M_mouse().Obj);
                v_p3.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref v_r2, ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj).Do.M_Bounds().Obj);
                v_r2.Ref_dec_hard();
                v_X = ( (C_Geometry.St_point) v_p3.Obj ).f_X - C_Geometry.M_Left(v_r2);
                // On the header, the column whose right edge, as a running total of widths, first
                // exceeds the x offset is recorded. A press past the last column records nothing.
                if (v_line_i < 0L)
                {
                    v_k = 0d;
                    // Iterates over every column index from 0 to the column count minus one.
                    for (long FORBY_1 = 1L, FOR_1 =
                                                (long) ( (long) ( ( (long) ( ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj)
                                                                                       .F_Column.Count ) - 1L ) +
                                                                  1L ) ), v_j1 = 0L; v_j1 < FOR_1;
                         v_j1 = (long) ( v_j1 + FORBY_1 ))
                    {
                        v_j = v_j1;
                        v_k = (double) ( v_k + ( (double) ((C_Paint_table.St_column) ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj)
                                                                    .F_Column.get_obj((int) ( v_j )).Obj).f_Width ) );
                        if (v_X < v_k)
                        {
                            ((C_Find) THIS.hard_link.Obj.write).F_column_clicked = (long) v_j;
                            return;
                        }
                    }
                    // Header presses never change the selection.
                    return;
                }
                // For data rows the same width walk only checks that the press lands inside some
                // column.
                v_k = 0d;
                for (long FORBY_1 = 1L, FOR_1 =
                                            (long) ( (long) ( (long) ( ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj).F_Column.Count ) -
                                                              1L ) + 1L ), v_j1 = 0L; v_j1 < FOR_1;
                     v_j1 = (long) ( v_j1 + FORBY_1 ))
                {
                    v_j = v_j1;
                    v_k = (double) ( v_k + ( (double) ((C_Paint_table.St_column) ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj)
                                                       .F_Column.get_obj((int) ( v_j )).Obj).f_Width ) );
                    if (v_X < v_k)
                    {
                        v_is_at_least_one = true;
                        break;
                    }
                }
                // Presses past the last column, or below the last result, leave the selection
                // unchanged.
                if (!v_is_at_least_one || v_line_i >= ((C_Find) THIS.hard_link.Obj).F_Results.Count)
                {
                    return;
                }
                // Clicking the row that is already selected skips the repaint.
                if (((C_Find) THIS.hard_link.Obj).F_Selected == v_line_i)
                {
                    return;
                }
                ((C_Find) THIS.hard_link.Obj.write).F_Selected = (long) v_line_i;
                ((C_Paint_table) ((C_Find) THIS.hard_link.Obj).F_Paint_found.Obj).Do.M_Invalidate_all();
            }
            catch (TooDeepRecursionException e_ex)
            {
                AL4_system.Any_exception(e_ex);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
            }
            finally
            {
                // Releases every point and rectangle structure and rebalances the recursion
                // counter on all exits, including the early returns.
                AL4_system.Recursion_counter = unchecked ( AL4_system.Recursion_counter - 1 );
                v_p.Discard_struct();
                v_p1.Discard_struct();
                v_r.Discard_struct();
                v_p2.Discard_struct();
                v_r1.Discard_struct();
                v_p3.Discard_struct();
                v_r2.Discard_struct();
            }
        }
    }
}
