/*
 * Draws a preview of a directory by turning the catalog of a scanner object into counts of
 * subdirectories and files, a total size and a per-extension tally, all painted onto a canvas.
 * CONSTRUCT builds the scanner over the preview's path, and each timer tick advances it. Catalog
 * entries ending with the path separator count as directories, and all others count as files.
 * M_Paint sets the clip and colour, then calls M_paint_dir_preview, which must call M_Count_files
 * before M_Size_files and M_Show_ext because that call resets and refills F_total_size, F_list_ext
 * and F_count_ext. Counting stops at 1000 catalog entries, and the results are then shown as lower
 * bounds.
 */
namespace EvviTor
{

public class Methods_C_Preview_dir : Methods_C_Preview
{
	// Method C_Preview_dir.Method_constr
	public override
	void
	CONSTRUCT()
	{
		base.CONSTRUCT();
		// The scanner is created and owned here and released in DESTRUCT. Its path and a time
		// limit of 20 are set before its CONSTRUCT runs.
		AL4.AL4_object.Object_assign_hard(ref ((C_Preview_dir)THIS.hard_link.Obj.write).F_Scanner, C_Scan_cat.New().Obj);
		THIS.hard_link.Obj.F_Scanner.Obj.write.F_Path = THIS.hard_link.Obj.F_Path;
		THIS.hard_link.Obj.F_Scanner.Obj.write.F_Time_max = 20;
		THIS.hard_link.Obj.F_Scanner.Obj.Do.CONSTRUCT();
		// Decided once at construction. When it is true, both the timer and the painter skip
		// scanning.
		THIS.hard_link.Obj.write.F_is_network = THIS.hard_link.Obj.F_Main_.Obj.F_Main_cache_dir.Obj.Do.M_Is_network_addr(THIS.hard_link.Obj.F_Path);
	}

	public new
	C_Preview_dir
	THIS
	{
		get {
			// Returns the shared none-object rather than null when no instance is bound.
			if (This_obj == null) {
				return C_Preview_dir.NoneObj_C_Preview_dir;
			}
			return (C_Preview_dir)This_obj;
		}
	}

	public
	Methods_C_Preview_dir(C_Preview_dir obj_this)
	{
		This_obj = obj_this;
	}

	public
	Methods_C_Preview_dir()
	{
	}

	// Method C_Preview_dir.Method_timer
	public override
	void
	M_Timer_event()
	{
		// The throw comes before the increment, so the finally below only undoes an increment that
		// actually took place.
		if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
			throw new AL4.TooDeepRecursionException();
		}
		AL4.AL4_system.Recursion_counter++;
		try {
			try {
				if (THIS.hard_link.Obj.F_is_network) {
					return;
				}
				// Each tick advances the scan. Setting F_scanned_1 afterwards stops
				// M_paint_dir_preview from doing its own pre-scan.
				THIS.hard_link.Obj.F_Scanner.Obj.Do.M_Scan();
				THIS.hard_link.Obj.write.F_scanned_1 = true;
				if (THIS.hard_link.Obj.F_Scanner.Obj.F_Finished) {
					// Repaints only on the first tick that sees the scanner finished, because
					// F_Was_finished is latched to true right after.
					if ( ! THIS.hard_link.Obj.F_Was_finished) {
						THIS.Do.M_Invalidate();
					}
					THIS.hard_link.Obj.write.F_Was_finished = true;
				}
				// Entries added or removed by this scan step also force a repaint, whether or not
				// the scan has finished.
				if ((THIS.hard_link.Obj.F_Scanner.Obj.F_Added.Count + THIS.hard_link.Obj.F_Scanner.Obj.F_Deleted.Count) > 0) {
					THIS.Do.M_Invalidate();
				}
			} catch(AL4.TooDeepRecursionException EXPTEMP_7) {
				// The error is reported. It is passed up only when this call is nested in another
				// guarded call (counter above 1); otherwise the tick ends quietly.
				AL4.AL4_system.Any_exception(EXPTEMP_7);
				// Method C_Preview_dir.Method_timer:
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				} else {
					return;
				}
			}
		} finally {
			AL4.AL4_system.Recursion_counter--;
		}
	}

	// Method C_Preview_dir.Method_paint
	public override
	void
	M_Paint(AL4.Ref_obj X_C, AL4.Ref_obj X_Dest)
	{
		if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
			throw new AL4.TooDeepRecursionException();
		}
		AL4.AL4_system.Recursion_counter++;
		try {
			try {
				// F_Area keeps its own copy of the destination rectangle. As with every fresh
				// Clone or M_Offset result in this file, a Ref_dec_hard follows the assignment.
				AL4.AL4_object.Object_assign_hard(ref ((C_Preview_dir)THIS.hard_link.Obj.write).F_Area, X_Dest.Obj.Clone().Obj);
				THIS.hard_link.Obj.F_Area.Ref_dec_hard();
				AL4.Ref_obj temporaryvar_Ref_obj_4 = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
				AL4.Ref_obj Ex_Clip = temporaryvar_Ref_obj_4;
				// The current clip is held in Ex_Clip and put back in the outer finally, after the
				// inner finally has restored the foreground. The canvas therefore leaves in the
				// state it came in, even if drawing throws.
				AL4.AL4_object.Object_assign_hard(ref Ex_Clip, X_C.Obj.F_Clip.Obj);
				try {
					// A second copy of the area becomes the clip, so drawing stays inside the
					// preview.
					AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)X_C.Obj.write).F_Clip, THIS.hard_link.Obj.F_Area.Obj.Clone().Obj);
					X_C.Obj.F_Clip.Ref_dec_hard();
					long temporaryvar_long_1 = X_C.Obj.F_Foreground;
					long Ex_fc = temporaryvar_long_1;
					try {
						X_C.Obj.write.F_Foreground = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(4278190080L);
						THIS.Do.M_paint_dir_preview(X_C, X_Dest);
					} finally {
						X_C.Obj.write.F_Foreground = Ex_fc;
					}
				} finally {
					AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)X_C.Obj.write).F_Clip, Ex_Clip.Obj);
				}
			} catch(AL4.TooDeepRecursionException EXPTEMP_8) {
				AL4.AL4_system.Any_exception(EXPTEMP_8);
				// Method C_Preview_dir.Method_paint:
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				} else {
					return;
				}
			}
		} finally {
			AL4.AL4_system.Recursion_counter--;
		}
	}

	// Method C_Preview_dir.Method_paint_dir_preview
	public virtual
	void
	M_paint_dir_preview(AL4.Ref_obj X_C, AL4.Ref_obj X_D)
	{
		var At = C_Geometry.St_point.New();
		var st_txt = "";
		var At_next = C_Geometry.St_point.New();
		try {
			X_C.Obj.F_Font.Obj.write.F_Face = "Arial";
			X_C.Obj.F_Font.Obj.write.F_Size = 16;
			X_C.Obj.F_Font.Obj.write.F_Bold = true;
			if (THIS.hard_link.Obj.F_is_network) {
				// For a network path, only a localized message is drawn at the destination
				// location, and the counts are skipped.
				X_C.Obj.Do.M_Text(X_D.Obj.f_Loc, AL4.AL4_system.Localize_str[C_Preview_dir.First_localize_item_C_Preview_dir]);
				// exit:
				return;
			}
			// The flag is set before M_Scan, so a re-entry into this method during the scan skips
			// the pre-scan.
			if ( ! THIS.hard_link.Obj.F_scanned_1) {
				// PROTECTED FROM RECURSION
				THIS.hard_link.Obj.write.F_scanned_1 = true;
				// pre-scan 1
				THIS.hard_link.Obj.F_Scanner.Obj.Do.M_Scan();
			}
			AL4.AL4_object.Object_assign_hard(ref At, C_Geometry.M_Offset(X_D.Obj.f_Loc, 4, 0).Obj);
			At.Ref_dec_hard();
			// The trailing separator is removed first, so the last path component is extracted.
			// For example, with separator "/", the path "/data/docs/" is shown as "[docs]".
			X_C.Obj.Do.M_Text(At, "[" + C_File_path.M_Extract_file_name(C_String_functions.M_Remove_ending(THIS.hard_link.Obj.F_Path, C_String_functions.M_Path_sep())) + "]");
			// dir self name
			string Ex_str_saved_8 = X_C.Obj.F_Font.Obj.F_Face;
			try {
				// A monospaced face is needed because M_Show_ext advances the x position by the
				// character count times the width of "a".
				X_C.Obj.F_Font.Obj.write.F_Face = "Courier New";
				double Ex_fs = X_C.Obj.F_Font.Obj.F_Size;
				try {
					X_C.Obj.F_Font.Obj.write.F_Size = 12;
					At.Obj.write.f_Y = At.Obj.f_Y + 16;
					X_C.Obj.Do.M_Text(At, AL4.AL4_system.Localize_str[1 + (C_Preview_dir.First_localize_item_C_Preview_dir)] + ": " + THIS.Do.M_Count_dir());
					// count dirs
					At.Obj.write.f_Y = At.Obj.f_Y + 12;
					// M_Count_files must run before M_Size_files and M_Show_ext, because it resets
					// F_total_size and rebuilds the extension lists they read.
					st_txt = THIS.Do.M_Count_files();
					st_txt = st_txt + " (" + THIS.Do.M_Size_files() + ")";
					X_C.Obj.Do.M_Text(At, AL4.AL4_system.Localize_str[2 + (C_Preview_dir.First_localize_item_C_Preview_dir)] + ": " + st_txt);
					// count files
					THIS.Do.M_Show_ext(X_C, At);
					// M_Show_ext leaves in F_lines the number of font-size rows it used, so the
					// separator line lands below them. For example, 3 extensions give F_lines 4
					// and a 48-unit shift.
					At.Obj.write.f_Y = At.Obj.f_Y + 12 * THIS.hard_link.Obj.F_lines;
					AL4.AL4_object.Object_assign_hard(ref At_next, C_Geometry.M_Offset(At, X_D.Obj.f_Width, 0).Obj);
					At_next.Ref_dec_hard();
					X_C.Obj.Do.M_Line(At, At_next);
					// line under extensions list
				} finally {
					X_C.Obj.F_Font.Obj.write.F_Size = Ex_fs;
				}
			} finally {
				X_C.Obj.F_Font.Obj.write.F_Face = Ex_str_saved_8;
			}
		} finally {
			// The point structures are discarded on every way out, including the early network
			// return.
			At.Discard_struct();
			At_next.Discard_struct();
		}
	}

	// Method C_Preview_dir.Method_count_dir
	public virtual
	string
	M_Count_dir()
	{
		string Result_ = "";
		long Count_dirs = 0;
		Count_dirs = 0;
		// Entries are strings, and one whose last character is the path separator counts as a
		// directory. With an empty catalog the loop does not run.
		long prescan_to = THIS.hard_link.Obj.F_Scanner.Obj.F_Cat.Obj.Do.M_Count()-1;
		long _00 = 0;

		long _02 = prescan_to;
		for (long F_i = _00; F_i <= _02; F_i++) {
			// protect from heavy dir
			if (F_i >= 1000) {
				// Only the first 1000 entries are examined. At index 1000 a lower bound is
				// returned: 5 directories seen gives "> 4", and 1 or 2 give a localized text.
				if (Count_dirs > 2) {
					Result_ = "> " + AL4.AL4_system.Str(Count_dirs-1);
					return Result_;
				} else if (Count_dirs > 0) {
					Result_ = AL4.AL4_system.Localize_str[3 + (C_Preview_dir.First_localize_item_C_Preview_dir)];
					return Result_;
				} else {
					// shouldn't get here
					Result_ = "?";
					return Result_;
				}
			}
			if (C_String_functions.M_Path_sep() == AL4.AL4_system.Single_symbol(THIS.hard_link.Obj.F_Scanner.Obj.F_Cat.Obj.F_Strings.get_str((int)(F_i)), THIS.hard_link.Obj.F_Scanner.Obj.F_Cat.Obj.F_Strings.get_str((int)(F_i)).Length-1)) {
				Count_dirs++;
			}
		}
		// While the scan is unfinished, the same lower-bound form is used, with a literal text for
		// 1 or 2 directories. Only a finished scan yields the exact count.
		if ( ! THIS.hard_link.Obj.F_Was_finished) {
			if (Count_dirs > 2) {
				Result_ = "> " + AL4.AL4_system.Str(Count_dirs-1);
				return Result_;
			} else if (Count_dirs > 0) {
				Result_ = "1 or more";
				return Result_;
			} else {
				// shouldn't get here?
				Result_ = "?";
				return Result_;
			}
		}
		Result_ = AL4.AL4_system.Str(Count_dirs);
		return Result_;
	}

	// Method C_Preview_dir.Method_count_files
	public virtual
	string
	M_Count_files()
	{
		string Result_ = "";
		long Count_files = 0;
		string ext;
		long pos;
		try {
			Count_files = 0;
			// The total and both extension lists are rebuilt on every call, so repeated paints do
			// not accumulate.
			THIS.hard_link.Obj.write.F_total_size = 0;
			// clear lists
			THIS.hard_link.Obj.F_list_ext.Clear();
			THIS.hard_link.Obj.F_count_ext.Clear();
			long prescan_to = THIS.hard_link.Obj.F_Scanner.Obj.F_Cat.Obj.Do.M_Count()-1;
			long _00 = 0;

			long _02 = prescan_to;
			for (long F_i = _00; F_i <= _02; F_i++) {
				// protect from heavy dir
				if (F_i >= 1000) {
					// When counting is cut off here, F_total_size and the extension lists hold
					// only what the first 1000 entries contributed.
					if (Count_files > 2) {
						Result_ = "> " + AL4.AL4_system.Str(Count_files-1);
						return Result_;
					} else if (Count_files > 0) {
						// shouldn't realy get here
						Result_ = "1 or more";
						return Result_;
					} else {
						// as well as shouldn't get here
						Result_ = "?";
						return Result_;
					}
				}
				// it is a file
				if (C_String_functions.M_Path_sep() != AL4.AL4_system.Single_symbol(THIS.hard_link.Obj.F_Scanner.Obj.F_Cat.Obj.F_Strings.get_str((int)(F_i)), THIS.hard_link.Obj.F_Scanner.Obj.F_Cat.Obj.F_Strings.get_str((int)(F_i)).Length-1)) {
					Count_files++;
					// The file size comes from the scanner's detail list, indexed through the
					// integer tag stored at the same position as the catalog entry.
					THIS.hard_link.Obj.write.F_total_size = THIS.hard_link.Obj.F_total_size + THIS.hard_link.Obj.F_Scanner.Obj.F_Det.get_obj((int)(THIS.hard_link.Obj.F_Scanner.Obj.F_Cat.Obj.F_Tags.get_int((int)(F_i)))).Obj.cast(out AL4.AL4_system.Dummy_cast_st_file_detail).f_Size;
					ext = C_String_functions.M_Lower(C_File_path.M_Ext(THIS.hard_link.Obj.F_Scanner.Obj.F_Cat.Obj.F_Strings.get_str((int)(F_i))));
					// F_list_ext and F_count_ext are parallel lists: count i is the number of
					// files with extension i, and a new extension starts at 1.
					pos = THIS.hard_link.Obj.F_list_ext.IndexOf(ext);
					if (pos < 0) {
						THIS.hard_link.Obj.write.F_list_ext.Add(ext);
						THIS.hard_link.Obj.write.F_count_ext.Add(1);
					} else {
						THIS.hard_link.Obj.write.F_count_ext.set_int((int)pos, THIS.hard_link.Obj.F_count_ext.get_int((int)pos) + 1);
					}
				}
			}
			if ( ! THIS.hard_link.Obj.F_Was_finished) {
				// again wasn't finished counting files
				if (Count_files > 2) {
					Result_ = "> " + AL4.AL4_system.Str(Count_files-1);
					return Result_;
				} else if (Count_files > 0) {
					// shouldn't get here
					Result_ = "1 or more";
					return Result_;
				} else {
					// shouldn't get here
					Result_ = "?";
					return Result_;
				}
			}
			Result_ = AL4.AL4_system.Str(Count_files);
			return Result_;
		} catch(System.OutOfMemoryException EXPTEMP_13) {
			// Running out of memory is reported. The exception is passed on when this call is
			// nested (counter above 1); otherwise an empty count string is returned.
			AL4.AL4_system.Any_exception(EXPTEMP_13);
			// Method C_Preview_dir.Method_count_files:
			if (AL4.AL4_system.Recursion_counter > 1) {
				throw;
			} else {
				return "";
			}
		}
	}

	// Method C_Preview_dir.Method_size_files
	public virtual
	string
	M_Size_files()
	{
		string Result_ = "";
		// At 1000 or more entries, M_Count_files was cut off, so the total is shown as a lower
		// bound. F_total_size itself is reduced by an amount scaled to its size; for example,
		// 2,500,000 becomes 2,499,000 and is shown after "> ".
		if (THIS.hard_link.Obj.F_Scanner.Obj.F_Cat.Obj.Do.M_Count() >= 1000) {
			if (THIS.hard_link.Obj.F_total_size > 1000000000) {
				THIS.hard_link.Obj.write.F_total_size = THIS.hard_link.Obj.F_total_size - 1000000;
			} else if (THIS.hard_link.Obj.F_total_size > 1000000) {
				THIS.hard_link.Obj.write.F_total_size = THIS.hard_link.Obj.F_total_size - 1000;
			} else {
				THIS.hard_link.Obj.write.F_total_size = THIS.hard_link.Obj.F_total_size - 1;
			}
			Result_ = "> " + C_File_path.M_Format_size(THIS.hard_link.Obj.F_total_size);
			return Result_;
		}
		Result_ = C_File_path.M_Format_size(THIS.hard_link.Obj.F_total_size);
		return Result_;
	}

	// Method C_Preview_dir.Method_Show_ext
	public virtual
	void
	M_Show_ext(AL4.Ref_obj X_C, AL4.Ref_obj X_At)
	{
		long index_ = 0;
		long pos_ = 0;
		long max_ext_ = 0;
		var At_next = C_Geometry.St_point.New();
		var B = C_Geometry.St_rect.New();
		var At_ = C_Geometry.St_point.New();
		string ext0;
		string s_num;
		try {
			// Extensions are printed in descending count order by repeatedly selecting the largest
			// remaining count, and the strict comparison keeps the earliest entry on ties. Every
			// count is at least 1 and each pass removes one entry, so pos_ is always found.
			THIS.hard_link.Obj.write.F_lines = 0;
			// iteratrions with limit 5
			long _10 = 0;
			long _11 = THIS.hard_link.Obj.F_list_ext.Count-1;
			for (long _12 = _10; _12 <= _11; _12++) {
				pos_ = -1;
				max_ext_ = 0;
				long _13 = 0;
				long _14 = THIS.hard_link.Obj.F_list_ext.Count-1;
				for (long Max_index_ = _13; Max_index_ <= _14; Max_index_++) {
					if (THIS.hard_link.Obj.F_count_ext.get_int((int)(Max_index_)) > max_ext_) {
						max_ext_ = THIS.hard_link.Obj.F_count_ext.get_int((int)(Max_index_));
						pos_ = Max_index_;
					}
				}
				// F_lines is incremented before drawing, so the first extension sits one font-size
				// step below X_At, the row of the caller's file count.
				THIS.hard_link.Obj.write.F_lines = THIS.hard_link.Obj.F_lines + 1;
				// show
				long old_c = X_C.Obj.F_Foreground;
				try {
					X_C.Obj.write.F_Foreground = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Color_by_ext(AL4.AL4_system.Substring(THIS.hard_link.Obj.F_list_ext.get_str((int)(pos_)), 1, THIS.hard_link.Obj.F_list_ext.get_str((int)(pos_)).Length-1));
					AL4.AL4_object.Object_assign_hard(ref At_next, C_Geometry.M_Offset(X_At, 0, THIS.hard_link.Obj.F_lines * X_C.Obj.F_Font.Obj.F_Size).Obj);
					At_next.Ref_dec_hard();
					X_C.Obj.Do.M_Text(At_next, THIS.hard_link.Obj.F_list_ext.get_str((int)(pos_)) + " ... " + C_String_functions.M_if( ! THIS.hard_link.Obj.F_Was_finished, AL4.AL4_system.Localize_str[4 + (C_Preview_dir.First_localize_item_C_Preview_dir)] + " ") + AL4.AL4_system.Str(max_ext_));
				} finally {
					X_C.Obj.write.F_Foreground = old_c;
				}
				// Printed extensions are removed from both lists together, which keeps them
				// aligned. Because the lists are consumed here, M_Count_files must rebuild them
				// for each paint.
				THIS.hard_link.Obj.write.F_list_ext.Delete((int)(pos_));
				THIS.hard_link.Obj.write.F_count_ext.Delete((int)(pos_));
				// At most five extensions get a row of their own; the rest share the "+" row.
				if (THIS.hard_link.Obj.F_lines >= 5)
					break;
			}
			// One more row is reserved, holding the "+" row when extensions remain. With 7
			// extensions, the "+" row is 6 steps below X_At and F_lines ends at 7.
			THIS.hard_link.Obj.write.F_lines = THIS.hard_link.Obj.F_lines + 1;
			if (THIS.hard_link.Obj.F_list_ext.Count == 0) {
				return;
			}
			// The width of "a" is used as the advance per character, which only holds for the
			// monospaced font set by the caller.
			AL4.AL4_object.Object_assign_hard(ref B, X_C.Obj.Do.M_Measure("a").Obj);
			B.Ref_dec_hard();
			AL4.AL4_object.Object_assign_hard(ref At_, C_Geometry.M_Offset(X_At, 0, THIS.hard_link.Obj.F_lines * X_C.Obj.F_Font.Obj.F_Size).Obj);
			At_.Ref_dec_hard();
			X_C.Obj.Do.M_Text(At_, "+");
			At_.Obj.write.f_X = At_.Obj.f_X + B.Obj.f_Width * 2;
			// show plus
			long temporaryvar_long_5 = THIS.hard_link.Obj.F_list_ext.Count;
			long Max_ext_index_ = temporaryvar_long_5;
			for (long _15 = 0; _15 < Max_ext_index_; _15 += 1) {
				long _16 = _15;
				index_ = _16;
				ext0 = THIS.hard_link.Obj.F_list_ext.get_str((int)(index_));
				long old_c_2 = X_C.Obj.F_Foreground;
				try {
					X_C.Obj.write.F_Foreground = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Color_by_ext(AL4.AL4_system.Substring(ext0, 1, ext0.Length-1));
					// A count in parentheses is appended only when it is above 1. An extension
					// seen 3 times gets "(3)", and one seen once gets nothing.
					s_num = ext0 + C_String_functions.M_if((THIS.hard_link.Obj.F_count_ext.get_int((int)(index_)) > 1), "(" + AL4.AL4_system.Str(THIS.hard_link.Obj.F_count_ext.get_int((int)(index_))) + ")") + " ";
					X_C.Obj.Do.M_Text(At_, s_num);
					At_.Obj.write.f_X = At_.Obj.f_X + s_num.Length * B.Obj.f_Width;
				} finally {
					X_C.Obj.write.F_Foreground = old_c_2;
				}
			}
			THIS.hard_link.Obj.write.F_lines = THIS.hard_link.Obj.F_lines + 1;
		} finally {
			At_next.Discard_struct();
			B.Discard_struct();
			At_.Discard_struct();
		}
	}

	// Destructor destroyer method:
	// Destruktor.
	public override
	void
	DESTRUCT()
	{
		try {
		} finally {
			// Releases the scanner created in CONSTRUCT by pointing the field at the none-object,
			// then clears the extension lists before the base destructor runs.
			AL4.AL4_object.Object_assign_hard(ref THIS.F_Scanner, C_Scan_cat.NoneObj_C_Scan_cat);
			THIS.F_list_ext.Clear();
			THIS.F_count_ext.Clear();
			base.DESTRUCT();
		}
	}
} // End of class Methods_C_Preview_dir

}
