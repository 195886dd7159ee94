/*
 * Decides which directory entries pass the hidden/system/existence checks and the active filters,
 * and fills one row of the directory table with text, font and colours. M_satisfying_to_filter is
 * the entry test: it rejects an entry on its attribute bits, then ANDs every active filter kind
 * over the entry's name, size and modification time. It uses M_first_letter and M_translate, which
 * both read the main object's F_Translations. M_Get_line draws either the header row (item -1) or
 * a data row, mapping table rows to F_Cat indexes through F_Filtered. For a row in the non-compact
 * view it then calls M_set_foreground, M_set_background and M_colors_selected.
 */
namespace EvviTor {
    public partial class Methods_C_Directory : Methods_C_Prototype {
        /// <summary>
        /// Returns whether the F_Cat entry at X_Index is shown; X_now is the reference time for the
        /// date filters. An entry is a directory when its name ends with the path separator.
        /// Filters combine by AND, so one failing filter hides the entry. Unknown filter kinds are
        /// ignored.
        /// </summary>
        public virtual bool M_satisfying_to_filter(long X_Index, AL4.Ref_obj X_now) {
            bool b_Result = false;
            bool b_Is_dir = false;
            long s_i = 0;
            string s_first_letter = "";
            bool b_day = false;
            // Temporary date objects are created up front so that the finally block can discard
            // all seven, even after the early returns.
            AL4.Ref_obj r_date = C_Date_time.St_date_time.New();
            AL4.Ref_obj r_next = C_Date_time.St_date_time.New();
            AL4.Ref_obj r_next_month = C_Date_time.St_date_time.New();
            AL4.Ref_obj r_prev_month = C_Date_time.St_date_time.New();
            AL4.Ref_obj r_next_year = C_Date_time.St_date_time.New();
            AL4.Ref_obj r_prev_year = C_Date_time.St_date_time.New();
            AL4.Ref_obj r_prev_year_1 = C_Date_time.St_date_time.New();
            try {
                b_Is_dir = C_String_functions.M_Ending(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)X_Index), C_String_functions.M_Path_sep());
                // b_Result starts true. Attribute bit 2 replaces it with M_Show_hidden, and bit 4
                // then ANDs in M_Show_system. An entry with attribute 6 is therefore kept only
                // when both options are on.
                b_Result = true;
                if (0 != (((C_File_path.St_file_detail)((C_Directory)THIS.hard_link.Obj).F_Det.get_obj((int)X_Index).Obj).f_Attrib & 2)) {
                    b_Result = THIS.Do.M_Show_hidden();
                }
                if (0 != (((C_File_path.St_file_detail)((C_Directory)THIS.hard_link.Obj).F_Det.get_obj((int)X_Index).Obj).f_Attrib & 4)) {
                    b_Result = b_Result && THIS.Do.M_Show_system();
                }
                if (!b_Result) {
                    return b_Result;
                }
                // For entries with attribute bit 8, the full path (F_Path plus name) is checked
                // again on disk: with M_Path_is_dir for directories and M_Exists for files.
                if (0 != (((C_File_path.St_file_detail)((C_Directory)THIS.hard_link.Obj).F_Det.get_obj((int)X_Index).Obj).f_Attrib & 8)) {
                    if (b_Is_dir) {
                        b_Result = C_Path_is_dir.M_Path_is_dir(((C_Directory)THIS.hard_link.Obj).F_Path + ((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)X_Index));
                    } else {
                        b_Result = C_File_path.M_Exists(((C_Directory)THIS.hard_link.Obj).F_Path + ((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)X_Index));
                    }
                }
                if (!b_Result) {
                    return b_Result;
                }
                ((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Provide_translations();
                for (s_i = 0; s_i <= ((C_Directory)THIS.hard_link.Obj).F_Active_filters.Count - 1; s_i++) {
                    switch (((C_Directory.St_filter_drawn)((C_Directory)THIS.hard_link.Obj).F_Active_filters.get_obj((int)s_i).Obj).f_Kind) {
                        // Kind 1 compares the filter value with the entry's first significant
                        // letter, or with that letter's translation through M_translate.
                        case 1: {
                            s_first_letter = THIS.Do.M_first_letter(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)X_Index));
                            b_Result = b_Result && (((C_Directory.St_filter_drawn)((C_Directory)THIS.hard_link.Obj).F_Active_filters.get_obj((int)s_i).Obj).f_Value.Equals(s_first_letter) || ((C_Directory.St_filter_drawn)((C_Directory)THIS.hard_link.Obj).F_Active_filters.get_obj((int)s_i).Obj).f_Value.Equals(THIS.Do.M_translate(s_first_letter)));
                            break;
                        }
                        // Kind 2 compares the lowercased extension without its leading dot, so
                        // "Photo.JPG" matches the value "jpg". A directory fails this kind at once
                        // and returns false without checking the remaining filters.
                        case 2: {
                            if (!b_Is_dir) {
                                b_Result = b_Result && ((C_Directory.St_filter_drawn)((C_Directory)THIS.hard_link.Obj).F_Active_filters.get_obj((int)s_i).Obj).f_Value.Equals(C_String_functions.M_Remove_starting(C_String_functions.M_Lower(C_File_path.M_Ext(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)X_Index))), "."));
                                // The negation applies to the whole accumulated b_Result, not only
                                // to the extension test.
                                if (((C_Directory)THIS.hard_link.Obj).F_Invert_date_filter) {
                                    b_Result = !b_Result;
                                }
                            } else {
                                b_Result = false;
                                return b_Result;
                            }
                            break;
                        }
                        // Kinds 3 to 6 are size bands that only files are tested against;
                        // directories pass them unchanged. Kind 3 keeps sizes below 102400
                        // (100·1024).
                        case 3: {
                            if (!b_Is_dir) {
                                b_Result = b_Result && ((C_File_path.St_file_detail)((C_Directory)THIS.hard_link.Obj).F_Det.get_obj((int)X_Index).Obj).f_Size < 102400;
                            }
                            break;
                        }
                        case 4: {
                            // Kind 4 keeps sizes in [102400, 10485760).
                            if (!b_Is_dir) {
                                b_Result = b_Result && 10485760 > ((C_File_path.St_file_detail)((C_Directory)THIS.hard_link.Obj).F_Det.get_obj((int)X_Index).Obj).f_Size && ((C_File_path.St_file_detail)((C_Directory)THIS.hard_link.Obj).F_Det.get_obj((int)X_Index).Obj).f_Size >= 102400;
                            }
                            break;
                        }
                        case 5: {
                            // Kind 5 keeps sizes in [10485760, 1073741824).
                            if (!b_Is_dir) {
                                b_Result = b_Result && 1073741824 > ((C_File_path.St_file_detail)((C_Directory)THIS.hard_link.Obj).F_Det.get_obj((int)X_Index).Obj).f_Size && ((C_File_path.St_file_detail)((C_Directory)THIS.hard_link.Obj).F_Det.get_obj((int)X_Index).Obj).f_Size >= 10485760;
                            }
                            break;
                        }
                        case 6: {
                            // Kind 6 keeps sizes of 1073741824 (1024·1024·1024) and above.
                            if (!b_Is_dir) {
                                b_Result = b_Result && ((C_File_path.St_file_detail)((C_Directory)THIS.hard_link.Obj).F_Det.get_obj((int)X_Index).Obj).f_Size >= 1073741824;
                            }
                            break;
                        }
                        // Kinds 7 to 10 test the modification time against X_now. Kind 7 sets
                        // b_day when M_Hours_diff between X_now and the modification time is at
                        // most 24. F_Invert_date_filter flips which side of the test passes.
                        case 7: {
                            // Each date is hard-assigned, and then its extra reference is dropped
                            // with Ref_dec_hard. The same pattern is used in every date case.
                            AL4.AL4_object.Object_assign_hard(ref r_date, C_Date_time.M_Date_time(((C_File_path.St_file_detail)((C_Directory)THIS.hard_link.Obj).F_Det.get_obj((int)X_Index).Obj).f_Modified).Obj);
                            r_date.Ref_dec_hard();
                            b_day = C_Date_time.M_Hours_diff(X_now, r_date) <= 24;
                            if (((C_Directory)THIS.hard_link.Obj).F_Invert_date_filter) {
                                b_Result = b_Result && !b_day;
                            } else {
                                b_Result = b_Result && b_day;
                            }
                            break;
                        }
                        // Kind 8 adds 7 days to the modification time and sets b_day when
                        // M_Seconds_diff from X_now to that moment is at most zero.
                        case 8: {
                            AL4.AL4_object.Object_assign_hard(ref r_prev_year, C_Date_time.M_Date_time(((C_File_path.St_file_detail)((C_Directory)THIS.hard_link.Obj).F_Det.get_obj((int)X_Index).Obj).f_Modified).Obj);
                            r_prev_year.Ref_dec_hard();
                            AL4.AL4_object.Object_assign_hard(ref r_next, C_Date_time.M_Add_days(r_prev_year, 7).Obj);
                            r_next.Ref_dec_hard();
                            b_day = C_Date_time.M_Seconds_diff(X_now, r_next) <= 0;
                            if (((C_Directory)THIS.hard_link.Obj).F_Invert_date_filter) {
                                b_Result = b_Result && !b_day;
                            } else {
                                b_Result = b_Result && b_day;
                            }
                            break;
                        }
                        // Kind 9 works like kind 8, but the window is one month, via M_Add_months.
                        case 9: {
                            AL4.AL4_object.Object_assign_hard(ref r_prev_month, C_Date_time.M_Date_time(((C_File_path.St_file_detail)((C_Directory)THIS.hard_link.Obj).F_Det.get_obj((int)X_Index).Obj).f_Modified).Obj);
                            r_prev_month.Ref_dec_hard();
                            AL4.AL4_object.Object_assign_hard(ref r_next_month, C_Date_time.M_Add_months(r_prev_month, 1).Obj);
                            r_next_month.Ref_dec_hard();
                            b_day = C_Date_time.M_Seconds_diff(X_now, r_next_month) <= 0;
                            if (((C_Directory)THIS.hard_link.Obj).F_Invert_date_filter) {
                                b_Result = b_Result && !b_day;
                            } else {
                                b_Result = b_Result && b_day;
                            }
                            break;
                        }
                        // Kind 10 works like kind 9, but the window is 12 months.
                        case 10: {
                            AL4.AL4_object.Object_assign_hard(ref r_prev_year_1, C_Date_time.M_Date_time(((C_File_path.St_file_detail)((C_Directory)THIS.hard_link.Obj).F_Det.get_obj((int)X_Index).Obj).f_Modified).Obj);
                            r_prev_year_1.Ref_dec_hard();
                            AL4.AL4_object.Object_assign_hard(ref r_next_year, C_Date_time.M_Add_months(r_prev_year_1, 12).Obj);
                            r_next_year.Ref_dec_hard();
                            b_day = C_Date_time.M_Seconds_diff(X_now, r_next_year) <= 0;
                            if (((C_Directory)THIS.hard_link.Obj).F_Invert_date_filter) {
                                b_Result = b_Result && !b_day;
                            } else {
                                b_Result = b_Result && b_day;
                            }
                            break;
                        }
                        // Kind 0 keeps directories. When F_Invert_date_filter is set it keeps
                        // files instead, because b_day is true exactly when b_Is_dir differs from
                        // the invert flag.
                        case 0: {
                            b_day = b_Is_dir != ((C_Directory)THIS.hard_link.Obj).F_Invert_date_filter;
                            b_Result = b_Result && b_day;
                            break;
                        }
                        default: {
                            break;
                        }
                    }
                }
            } finally {
                r_date.Discard_struct();
                r_next.Discard_struct();
                r_next_month.Discard_struct();
                r_prev_month.Discard_struct();
                r_next_year.Discard_struct();
                r_prev_year.Discard_struct();
                r_prev_year_1.Discard_struct();
            }
            return b_Result;
        }
        /// <summary>
        /// Returns the symbol at position 0 of the first F_Translations entry whose symbol at
        /// position 1 equals X_letter. It returns an empty string when no entry matches.
        /// </summary>
        public virtual string M_translate(string X_letter) {
            string s_Result = "";
            string s_s = "";
            // A non-empty X_letter found in this fixed string returns empty at once, without a
            // lookup.
            if (X_letter.Length > 0 && "ABCDEFGHIJKLMNOPQRSTUVW".IndexOf(X_letter) >= 0) {
                return s_Result;
            }
            for (long cnt28 = ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Translations.Count, s_i = 0; s_i < cnt28; s_i++) {
                s_s = ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Translations.get_str((int)s_i);
                if (AL4.AL4_system.Single_symbol(s_s, 1).Equals(X_letter)) {
                    s_Result = AL4.AL4_system.Single_symbol(s_s, 0);
                    return s_Result;
                }
            }
            return s_Result;
        }
        /// <summary>
        /// Returns the upper-case form of the first significant character of X_s, passed through
        /// F_Translations. It returns "-" when no character qualifies.
        /// </summary>
        public virtual string M_first_letter(string X_s) {
            string s_Result = "";
            string s_s = "";
            string s_Upper = "";
            long s_i = 0;
            string s_s1 = "";
            s_s = X_s;
            // With F_Ignore_1st_sq on, a name starting with "[" and containing "]" is cut after
            // the first "]". For example, "[tag] 2a.txt" is then scanned from " 2a.txt".
            if (((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Ignore_1st_sq && "[".Equals(AL4.AL4_system.Single_symbol(s_s, 0)) && "]".Length > 0 && s_s.IndexOf("]") >= 0) {
                s_s = AL4.AL4_system.Substring(s_s, s_s.IndexOf("]") + 1, s_s.Length - 1);
            }
            s_Upper = C_String_functions.M_Upper(s_s);
            s_s = C_String_functions.M_Lower(s_s);
            // A character counts if its lower and upper forms differ (a cased letter), or if it is
            // a digit. With F_Use_hierog on, a character whose code is 1280 or more also counts.
            // Others, such as spaces and punctuation, are skipped. In the example above, the space
            // is skipped and "2" is chosen.
            for (s_i = 0; s_i <= s_Upper.Length - 1; s_i++) {
                if (!AL4.AL4_system.Single_symbol(s_s, (int)s_i).Equals(AL4.AL4_system.Single_symbol(s_Upper, (int)s_i))) {
                    s_Result = AL4.AL4_system.Single_symbol(s_Upper, (int)s_i);
                } else if (1280 <= C_String_functions.M_Ord(AL4.AL4_system.Single_symbol(s_Upper, (int)s_i)) && ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Use_hierog) {
                    s_Result = AL4.AL4_system.Single_symbol(s_Upper, (int)s_i);
                } else if (AL4.AL4_system.Single_symbol(s_Upper, (int)s_i).Length > 0 && "0123456789".IndexOf(AL4.AL4_system.Single_symbol(s_Upper, (int)s_i)) >= 0) {
                    s_Result = AL4.AL4_system.Single_symbol(s_Upper, (int)s_i);
                } else {
                    continue;
                }
                // The first qualifying character ends the scan. If an F_Translations entry has it
                // at position 1, that entry's position 0 is returned; otherwise the character
                // itself is returned.
                for (long cnt29 = ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Translations.Count, s_i1 = 0; s_i1 < cnt29; s_i1++) {
                    s_s1 = ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Translations.get_str((int)s_i1);
                    if (AL4.AL4_system.Single_symbol(s_s1, 1).Equals(s_Result)) {
                        s_Result = AL4.AL4_system.Single_symbol(s_s1, 0);
                        return s_Result;
                    }
                }
                return s_Result;
            }
            s_Result = "-";
            return s_Result;
        }
        /// <summary>
        /// Fills F_Current_row and sets the drawing state for the table item in F_Drawing.f_Item.
        /// Item -1 is the header row; items 0 and up are data rows.
        /// </summary>
        public override void M_Get_line() {
            // The depth check comes before the increment and outside the try, so a throw here
            // leaves Recursion_counter unchanged. Every increment is balanced by the finally
            // block.
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
                throw new AL4.TooDeepRecursionException();
            }
            AL4.AL4_system.Recursion_counter++;
            long s_Files_on_screen = 0;
            long s_i = 0;
            long s_min = 0;
            long s_row = 0;
            long s_i_row = 0;
            string s_n = "";
            bool b_is_dir = false;
            try {
                ((C_Prototype)THIS.hard_link.Obj.write).F_Background_main = -1;
                ((C_Directory)THIS.hard_link.Obj.write).F_highlight_recent = false;
                ((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).F_Drawing.Obj.write).f_Erase_r = true;
                // Header row: sets grid, shadow, canvas and font settings from the F_Dark theme,
                // then returns without filling any cells. The header font is italic, bold and one
                // point smaller than a data row's font.
                if (((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).F_Drawing.Obj).f_Item == -1) {
                    if (((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Dark) {
                        ((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Grid_color = 4294967295;
                        ((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Shadow = 4282400832;
                    } else {
                        ((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Grid_color = 4278190080;
                        ((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Shadow = 4294967295;
                    }
                    ((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Foreground = 4278190080;
                    ((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Background = 4294967295;
                    if (((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Dark) {
                        ((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Foreground = 4294967295;
                        ((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Background = 4282400832;
                    }
                    ((C_Font)((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Italic = true;
                    ((C_Font)((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Bold = true;
                    ((C_Font)((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Size = ((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).F_Line_height - 5;
                    ((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Offset_shadow = -C_AL4_form.M_Pixels(1);
                    return;
                }
                ((C_Font)((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Italic = false;
                ((C_Font)((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Bold = ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_All_bold;
                ((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Current_row.Clear();
                // With an empty F_Cat, only row 0 shows a localized message; the other rows stay
                // empty.
                if (((C_Directory)THIS.hard_link.Obj).F_Cat.Count == 0) {
                    if (((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).F_Drawing.Obj).f_Item == 0) {
                        ((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Current_row.Add(AL4.AL4_system.Localize_str[4 + C_Directory.First_localize_item_C_Directory]);
                    }
                    return;
                }
                ((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Set_show_header(!((C_Directory)THIS.hard_link.Obj).F_Compact_view);
                ((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Offset_shadow = 0;
                ((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Shadow_both_sides = false;
                // s_Files_on_screen is the number of rows per screen. In compact view it is also
                // the stride between columns.
                s_Files_on_screen = THIS.Do.M_Lines_p();
                // A row is drawn when its index is within F_Filtered in the normal view, or below
                // s_Files_on_screen in compact view. Other rows only get a fixed background.
                if (((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).F_Drawing.Obj).f_Item >= 0 && (!((C_Directory)THIS.hard_link.Obj).F_Compact_view && ((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).F_Drawing.Obj).f_Item < ((C_Directory)THIS.hard_link.Obj).F_Filtered.Count || ((C_Directory)THIS.hard_link.Obj).F_Compact_view && ((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).F_Drawing.Obj).f_Item < s_Files_on_screen)) {
                    s_min = ((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).F_Drawing.Obj).f_Item;
                    if (!((C_Directory)THIS.hard_link.Obj).F_Compact_view) {
                        // In the normal view each table row is one filtered entry. F_Filtered maps
                        // row numbers to F_Cat indexes.
                        s_row = s_min;
                        s_i = ((C_Directory)THIS.hard_link.Obj).F_Filtered.get_int((int)s_min);
                        THIS.Do.M_get_line_1(s_i);
                    } else {
                        // In compact view entries are laid out column by column. Row r in column k
                        // shows filtered entry r + k·s_Files_on_screen. With 20 rows and 3
                        // columns, row 3 shows entries 3, 23 and 43. s_row picks the entry in the
                        // column being drawn.
                        s_row = s_min + s_Files_on_screen * ((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).F_Drawing.Obj).f_Column;
                        if (s_row < ((C_Directory)THIS.hard_link.Obj).F_Filtered.Count) {
                            s_i = ((C_Directory)THIS.hard_link.Obj).F_Filtered.get_int((int)s_row);
                        }
                        for (s_i_row = 0; s_i_row <= ((C_Directory)THIS.hard_link.Obj).F_Columns - 1; s_i_row++) {
                            // Positions past the end of F_Filtered get empty cells, so each
                            // compact row always has F_Columns cells.
                            if (s_min + s_i_row * s_Files_on_screen >= ((C_Directory)THIS.hard_link.Obj).F_Filtered.Count) {
                                ((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Current_row.Add("");
                            } else {
                                THIS.Do.M_get_line_1(((C_Directory)THIS.hard_link.Obj).F_Filtered.get_int((int)(s_min + s_i_row * s_Files_on_screen)));
                            }
                        }
                    }
                    // s_i stays 0 when s_row falls past F_Filtered, so s_n then names the first
                    // F_Cat entry.
                    s_n = ((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)s_i);
                    b_is_dir = C_String_functions.M_Ending(s_n, C_String_functions.M_Path_sep());
                } else {
                    ((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Background = 4290822336;
                }
                if (((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Dark) {
                    ((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Grid_color = C_Canvas.M_Mix(4290822336, 4294967295);
                } else {
                    ((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Grid_color = 4282400832;
                }
                // The face in F_Font_files is applied only when it is not the empty string;
                // otherwise the current face is kept.
                if (!"".Equals(((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Font_files)) {
                    ((C_Font)((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Face = ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Font_files;
                }
                // Per-entry colours, bold and percentages are set only in the normal view.
                // Directories are bold when F_Bold_dir is on, and every entry is bold when
                // F_All_bold is on.
                if (!((C_Directory)THIS.hard_link.Obj).F_Compact_view) {
                    THIS.Do.M_set_foreground(s_i, b_is_dir);
                    THIS.Do.M_set_background(s_i);
                    THIS.Do.M_colors_selected(s_i);
                    ((C_Font)((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Bold = b_is_dir && ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Bold_dir || ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_All_bold;
                    THIS.Do.M_calc_percents(s_i);
                }
            } catch (System.OutOfMemoryException err) {
                AL4.AL4_system.Any_exception(err);
                if (AL4.AL4_system.Recursion_counter > 1) {
                    throw;
                }
            } catch (AL4.TooDeepRecursionException err0) {
                AL4.AL4_system.Any_exception(err0);
                if (AL4.AL4_system.Recursion_counter > 1) {
                    throw;
                }
            } finally {
                AL4.AL4_system.Recursion_counter--;
            }
        }
        /// <summary>
        /// Sets the font size one point larger than the header's, and for files sets the foreground
        /// from M_Color_by_ext. The extension is passed without its dot and in lower case.
        /// Directories keep the current foreground.
        /// </summary>
        public virtual void M_set_foreground(long X_i, bool X_is_dir) {
            ((C_Font)((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Size = ((C_Paint_table)((C_Directory)THIS.hard_link.Obj).F_Edit_.Obj).F_Line_height - 4;
            if (!X_is_dir) {
                if (((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Dark) {
                    ((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Foreground = 4294967295;
                } else {
                    ((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Foreground = 4278190080;
                }
                ((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Foreground = ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Color_by_ext(C_String_functions.M_Lower(C_String_functions.M_Remove_starting(C_File_path.M_Ext(((C_Directory)THIS.hard_link.Obj).F_Cat.get_str((int)X_i)), ".")));
            }
        }
        /// <summary>
        /// For X_i of 0 or more, the background is a themed mix of a fixed colour with
        /// M_Unique_color of F_Path, so it depends on the directory's path. For a negative X_i, one
        /// colour is used when F_Path is neither a network nor a root network address and
        /// F_Path_exists is false; another colour is used otherwise.
        /// </summary>
        public virtual void M_set_background(long X_i) {
            if (X_i >= 0) {
                ((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Background = ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(C_Canvas.M_Mix(4294967295, ((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Unique_color(((C_Directory)THIS.hard_link.Obj).F_Path)));
            } else if (!((C_Cached_dir)((C_Directory)THIS.hard_link.Obj).F_scan_dir.Obj).Do.M_Is_network_addr(((C_Directory)THIS.hard_link.Obj).F_Path) && !((C_Cached_dir)((C_Directory)THIS.hard_link.Obj).F_scan_dir.Obj).Do.M_Is_root_network_addr(((C_Directory)THIS.hard_link.Obj).F_Path) && !((C_Directory)THIS.hard_link.Obj).F_Path_exists) {
                ((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Background = 4278255615;
            } else {
                ((C_Canvas)((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Background = 4290822336;
            }
        }
    } // partial class Methods_C_Directory
} // namespace EvviTor
