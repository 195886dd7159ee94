/*
 * Builds the filter entries for a directory listing, picks sample colors for them, handles
 * dragging of the filter strip, and paints a diagonal-stripe pattern. M_Rebuild_filters reads the
 * names in F_Cat, where directories end in the path separator, and the matching details in F_Det.
 * From them it refills F_All_filters with kind 0 for directories, 1 for first letters, 2 for
 * extensions, and 3 to 10 for size and age bands. It then drops entries of F_Active_filters that
 * no longer apply, using M_index_of_filter for the band kinds. M_index_of_filter and
 * M_is_filter_active match filters by both kind and value. The color methods sample the first
 * entry that fits a letter or size band, and the mouse handlers keep the press point and offset
 * that drive horizontal scrolling of the strip.
 */
namespace EvviTor {
  using System.Collections.Generic;
  using AL4;
  using EvviTor;
  public partial class Methods_C_Directory : Methods_C_Prototype {
    public virtual void M_draw_diagonals(bool X_Forw) {
      // Each canvas property changed below is saved first and restored in its own finally block,
      // so the canvas leaves this method as it came in, even if drawing throws.
      Ref_obj v_cv = C_Canvas.NoneObj_C_Canvas.hard_link;
      Ref_obj v_cliprect = C_Geometry.St_rect.New();
      double v_x = 0.0;
      long v_i = 0L;
      Ref_obj v_a = C_Geometry.St_point.New();
      Ref_obj v_b = C_Geometry.St_point.New();
      Ref_obj v_c = C_Geometry.St_point.New();
      Ref_obj v_d = C_Geometry.St_point.New();
      try {
        AL4_object.Object_assign_hard(ref v_cv,THIS.hard_link.Obj.F_Edit_.Obj.F_Canvas.Obj);
        // A clone is taken so that the clip rectangle and the drawing's own rectangle stay
        // separate objects.
        AL4_object.Object_assign_hard(ref v_cliprect,THIS.hard_link.Obj.F_Edit_.Obj.F_Drawing.Obj.f_Rect.Obj.Clone().Obj);
        v_cliprect.Ref_dec_hard();
        v_x = 0.0;
        Ref_obj v_old_clip = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        // The previous clip is kept here and put back in the outermost finally.
        AL4_object.Object_assign_hard(ref v_old_clip,v_cv.Obj.F_Clip.Obj);
        try {
          AL4_object.Object_assign_hard(ref ((C_Canvas)v_cv.Obj.write).F_Clip,v_cliprect.Obj.Clone().Obj);
          v_cv.Obj.F_Clip.Ref_dec_hard();
          long v_old_bg = v_cv.Obj.F_Background;
          try {
            // Foreground is set to the same color as the background, so M_Rect draws the whole
            // rectangle in F_diagonal_bends.
            v_cv.Obj.write.F_Background = THIS.hard_link.Obj.F_diagonal_bends;
            long v_old_fg = v_cv.Obj.F_Foreground;
            try {
              v_cv.Obj.write.F_Foreground = v_cv.Obj.F_Background;
              v_cv.Obj.Do.M_Rect(v_cliprect);
            } finally {
              v_cv.Obj.write.F_Foreground = v_old_fg;
            }
          } finally {
            v_cv.Obj.write.F_Background = v_old_bg;
          }
          // Inflating by minus one pixel on each side shrinks the clip, so the stripes stay inside
          // the one-pixel edge of the filled rectangle. Their ends, which overshoot top and bottom
          // by 3, are cut off here.
          AL4_object.Object_assign_hard(ref ((C_Canvas)v_cv.Obj.write).F_Clip,C_Geometry.M_Inflate(v_cliprect,-C_AL4_form.M_Pixels(1.0),-C_AL4_form.M_Pixels(1.0)).Obj);
          v_cv.Obj.F_Clip.Ref_dec_hard();
          long v_old_fg_000 = v_cv.Obj.F_Foreground;
          try {
            v_cv.Obj.write.F_Foreground = THIS.hard_link.Obj.F_diagonal_lines;
            double v_old_w = v_cv.Obj.F_Pen_width;
            try {
              v_cv.Obj.write.F_Pen_width = 3.0;
              byte v_old_s = v_cv.Obj.F_Pen_style;
              try {
                v_cv.Obj.write.F_Pen_style = 0;
                v_x = C_Geometry.M_Left(v_cliprect);
                long v_from = 0L;
                // Stripes are 10 apart, and 16 is added so the slant still covers the right edge.
                // For a width of 100: (100 + 16) / 10 = 11.6, truncated to 11, plus 1 gives 12
                // lines at left + 0 through left + 110.
                long v_t1_000 = (long)System.Math.Truncate(AL4_system.Safe_div((v_cliprect.Obj as C_Geometry.St_rect).f_Width + 16.0, 10.0));
                v_t1_000++;
                v_i = v_from;
                for (; v_i < v_t1_000; v_i++) {
                  // A forward stripe runs from x at the top to x - 12 at the bottom. A backward
                  // stripe runs from x - 15 at the top to x + 3 at the bottom, so it leans the
                  // other way. Both extend 3 past the clip vertically.
                  if (X_Forw) {
                    AL4_object.Object_assign_hard(ref v_a,C_Geometry.M_Pt(v_x,C_Geometry.M_Top(v_cliprect) - 3.0).Obj);
                    v_a.Ref_dec_hard();
                    AL4_object.Object_assign_hard(ref v_b,C_Geometry.M_Pt(v_x - 12.0,C_Geometry.M_Bottom(v_cliprect) + 3.0).Obj);
                    v_b.Ref_dec_hard();
                    v_cv.Obj.Do.M_Line(v_a,v_b);
                  } else {
                    AL4_object.Object_assign_hard(ref v_c,C_Geometry.M_Pt(v_x - 12.0 - 3.0,C_Geometry.M_Top(v_cliprect) - 3.0).Obj);
                    v_c.Ref_dec_hard();
                    AL4_object.Object_assign_hard(ref v_d,C_Geometry.M_Pt(v_x + 3.0,C_Geometry.M_Bottom(v_cliprect) + 3.0).Obj);
                    v_d.Ref_dec_hard();
                    v_cv.Obj.Do.M_Line(v_c,v_d);
                  }
                  v_x+=10.0;
                }
              } finally {
                v_cv.Obj.write.F_Pen_style = v_old_s;
              }
            } finally {
              v_cv.Obj.write.F_Pen_width = v_old_w;
            }
          } finally {
            v_cv.Obj.write.F_Foreground = v_old_fg_000;
          }
        } finally {
          AL4_object.Object_assign_hard(ref ((C_Canvas)v_cv.Obj.write).F_Clip,v_old_clip.Obj);
        }
        // These flags on the drawing are cleared only after the clip has been restored, and only
        // if drawing did not throw.
        THIS.hard_link.Obj.F_Edit_.Obj.F_Drawing.Obj.write.f_Erase_r = false;
        THIS.hard_link.Obj.F_Edit_.Obj.F_Drawing.Obj.write.f_Fill = false;
        // The condition reduces to: compact view, or column 3 or higher. For example, a
        // non-compact view at column 2 keeps F_highlight_recent as it is.
        if (THIS.hard_link.Obj.F_Compact_view || !THIS.hard_link.Obj.F_Compact_view && THIS.hard_link.Obj.F_Edit_.Obj.F_Drawing.Obj.f_Column >= 3L) {
          THIS.hard_link.Obj.write.F_highlight_recent = false;
        }
      } finally {
        v_cv.Ref_dec_hard();
        v_cliprect.Discard_struct();
        v_a.Discard_struct();
        v_b.Discard_struct();
        v_c.Discard_struct();
        v_d.Discard_struct();
      }
    }
    /// <summary>
    /// Returns the color of the first entry in F_Cat whose upper-cased name has first letter
    /// X_Letter. X_Letter is compared exactly, so it has to be in the form M_first_letter returns
    /// for an upper-case name.
    /// </summary>
    public virtual long M_color_first_file_starting(string X_Letter) {
      long v_color = 0L;
      string v_n = "";
      string v_fchars = "";
      long v_count = THIS.hard_link.Obj.F_Cat.Count;
      long v_i = 0;
      for (; v_i < v_count; v_i++) {
        v_n = THIS.hard_link.Obj.F_Cat.get_str(checked((int)(v_i)));
        v_n = C_String_functions.M_Upper(v_n);
        v_fchars = THIS.Do.M_first_letter(v_n);
        if (X_Letter.Equals(v_fchars)) {
          // F_if_first_dir_starting is written only when a match is found. If no entry matches, it
          // keeps the value from an earlier call.
          THIS.hard_link.Obj.write.F_if_first_dir_starting = C_String_functions.M_Ending(v_n,C_String_functions.M_Path_sep());
          if (THIS.hard_link.Obj.F_if_first_dir_starting) {
            v_color = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(THIS.hard_link.Obj.F_Main_.Obj.F_Highlight_dir);
            return v_color;
          }
          // The color key is the lower-cased extension without its leading dot. For example,
          // "NOTES.TXT" gives "txt".
          v_color = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Color_by_ext(C_String_functions.M_Remove_starting(C_String_functions.M_Lower(C_File_path.M_Ext(v_n)),"."));
          return v_color;
        }
      }
      // With no match, a fixed default color is passed through the theme.
      v_color = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(4278190080L);
      return v_color;
    }
    /// <summary>
    /// X_K is a size band kind from 3 to 6. The method returns the extension color of the first
    /// entry with a positive size below that band's upper limit: 102400, 10485760 or 1073741824
    /// bytes, or any positive size for kind 6. The band has no lower bound here, so for kind 4 a
    /// 50,000-byte file also qualifies.
    /// </summary>
    public virtual long M_color_first_file_size(byte X_K) {
      long v_color = 0L;
      string v_n = "";
      double v_sz = 0.0;
      long v_count = THIS.hard_link.Obj.F_Cat.Count;
      long v_i = 0;
      for (; v_i < v_count; v_i++) {
        v_n = THIS.hard_link.Obj.F_Cat.get_str(checked((int)(v_i)));
        v_sz = (THIS.hard_link.Obj.F_Det.get_obj(checked((int)(v_i))).Obj as C_File_path.St_file_detail).f_Size;
        // Entries whose size is 0 or less never supply a color.
        if (!(v_sz <= 0.0)) {
          if (v_sz < 102400.0 && X_K == 3) {
            v_color = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Color_by_ext(C_String_functions.M_Remove_starting(C_String_functions.M_Lower(C_File_path.M_Ext(v_n)),"."));
            return v_color;
          }
          if (v_sz < 1.048576e7 && X_K == 4) {
            v_color = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Color_by_ext(C_String_functions.M_Remove_starting(C_String_functions.M_Lower(C_File_path.M_Ext(v_n)),"."));
            return v_color;
          }
          if (v_sz < 1.073741824e9 && X_K == 5) {
            v_color = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Color_by_ext(C_String_functions.M_Remove_starting(C_String_functions.M_Lower(C_File_path.M_Ext(v_n)),"."));
            return v_color;
          }
          if (X_K == 6) {
            v_color = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Color_by_ext(C_String_functions.M_Remove_starting(C_String_functions.M_Lower(C_File_path.M_Ext(v_n)),"."));
            return v_color;
          }
        }
      }
      v_color = THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(4278190080L);
      return v_color;
    }
    public virtual void M_Rebuild_filters(bool X_Anyway) {
      // Temporary arrays borrowed here are returned in the finally block.
      List<ArrayAny> temps = ArrayAny.allocate_list_temps();
      string v_fpir = "";
      var v_fp = new DynAStr();
      // Eleven flags, indexed by filter kind 0 to 10. This method sets only 3 to 10, recording
      // which size and age bands occur.
      var v_ff = new FixABool(11);
      Ref_obj v_date = C_Date_time.St_date_time.New();
      long v_l = 0L;
      long v_j = 0L;
      var v_old_filters = new DynAObjHard(C_Directory.St_filter_drawn.NoneObj_St_filter_drawn.hard_link);
      string v_n = "";
      bool v_if = false;
      double v_sz = 0.0;
      Ref_obj v_mtime = C_Date_time.St_date_time.New();
      Ref_obj v_modpop = C_Date_time.St_date_time.New();
      Ref_obj v_mMon1 = C_Date_time.St_date_time.New();
      Ref_obj v_mMon12 = C_Date_time.St_date_time.New();
      string v_eg = "";
      string v_fch = "";
      string v_fstr = "";
      long v_from = 0L;
      long v_k = 0L;
      Ref_obj v_fr = C_Directory.St_filter_drawn.New();
      Ref_obj v_fn = C_Directory.St_filter_drawn.New();
      string v_field = "";
      Ref_obj v_filter_drawn = C_Directory.St_filter_drawn.New();
      byte v_m = 0;
      Ref_obj v_fm = C_Directory.St_filter_drawn.New();
      bool v_b = false;
      bool v_e = false;
      try {
        THIS.hard_link.Obj.F_Main_.Obj.Do.M_Provide_translations();
        v_fpir = "";
        v_fp.Delete_range(0,2147483647L);
        // The current time is read once, so every file's age is measured against the same instant.
        AL4_object.Object_assign_hard(ref v_date,C_Date_time.M_Now().Obj);
        v_date.Ref_dec_hard();
        // The number of active filters before the rebuild, used at the end to detect that all of
        // them were removed.
        v_l = THIS.hard_link.Obj.F_Active_filters.Count;
        v_from = 0;
        long v_t1_000 = THIS.hard_link.Obj.F_All_filters.Count - 1;
        v_t1_000++;
        v_j = v_from;
        // A snapshot of the previous F_All_filters, compared with the new list to decide whether
        // the filters panel needs repainting.
        for (; v_j < v_t1_000; v_j++) {
          v_old_filters.Add(((THIS.hard_link.Obj.F_All_filters.get_obj(checked((int)(v_j))).Obj as Structure_any).Clone().Obj as Structure_any).Clone());
        }
        long v_t1_000_000 = THIS.hard_link.Obj.F_Cat.Count;
        long v_t2_000 = 0;
        for (; v_t2_000 < v_t1_000_000; v_t2_000++) {
          v_n = THIS.hard_link.Obj.F_Cat.get_str(checked((int)(v_t2_000)));
          if (C_String_functions.M_Ending(v_n,C_String_functions.M_Path_sep())) {
            v_if = true;
          }
          // Only non-directory entries contribute size bands, age bands and extensions.
          // Directories only set v_if.
          if (!C_String_functions.M_Ending(v_n,C_String_functions.M_Path_sep())) {
            v_sz = (THIS.hard_link.Obj.F_Det.get_obj(checked((int)(v_t2_000))).Obj as C_File_path.St_file_detail).f_Size;
            // Example: 5,000,000 bytes is not below 102400 but is below 10485760, so kind 4 is
            // set.
            if (v_sz < 102400.0) {
              v_ff.set_bool(3,true);
            } else if (v_sz < 1.048576e7) {
              v_ff.set_bool(4,true);
            } else if (v_sz < 1.073741824e9) {
              v_ff.set_bool(5,true);
            } else {
              v_ff.set_bool(6,true);
            }
            AL4_object.Object_assign_hard(ref v_mtime,C_Date_time.M_Date_time((THIS.hard_link.Obj.F_Det.get_obj(checked((int)(v_t2_000))).Obj as C_File_path.St_file_detail).f_Modified).Obj);
            v_mtime.Ref_dec_hard();
            // The cutoffs are formed by adding a week, one month and twelve months to the file's
            // time. "Now is not later than that sum" means the file is younger than the period.
            AL4_object.Object_assign_hard(ref v_modpop,C_Date_time.M_Add_days(v_mtime,7.0).Obj);
            v_modpop.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref v_mMon1,C_Date_time.M_Add_months(v_mtime,1L).Obj);
            v_mMon1.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref v_mMon12,C_Date_time.M_Add_months(v_mtime,12L).Obj);
            v_mMon12.Ref_dec_hard();
            // Age bands relative to now: within 24 hours is kind 7, within a week kind 8, within
            // a month kind 9, within a year kind 10. Older files set no flag.
            if (C_Date_time.M_Hours_diff(v_date,v_mtime) <= 24.0) {
              v_ff.set_bool(7,true);
            } else if (C_Date_time.M_DT(v_date) <= C_Date_time.M_DT(v_modpop)) {
              v_ff.set_bool(8,true);
            } else if (C_Date_time.M_DT(v_date) <= C_Date_time.M_DT(v_mMon1)) {
              v_ff.set_bool(9,true);
            } else if (C_Date_time.M_DT(v_date) <= C_Date_time.M_DT(v_mMon12)) {
              v_ff.set_bool(10,true);
            }
            v_eg = C_String_functions.M_Remove_starting(C_String_functions.M_Lower(C_File_path.M_Ext(v_n)),".");
            // An extension is collected once, and only if it is at most 12 characters long.
            if (v_eg.Length <= 12 && v_fp.IndexOf(v_eg) < 0) {
              v_fp.Add(v_eg);
            }
          }
          v_fch = THIS.Do.M_first_letter(v_n);
          // Each distinct first letter is appended once. An empty letter adds nothing to the
          // string.
          if (v_fch.Length <= 0 || v_fpir.IndexOf(v_fch) < 0) {
            v_fpir+=v_fch;
          }
        }
        v_fstr = "";
        v_from = 0L;
        long v_t1_000_000_000 = v_fpir.Length - 1;
        v_t1_000_000_000++;
        v_k = v_from;
        // A selection sort over the collected letters. Each pass takes the smallest remaining
        // character into v_fstr and cuts it out of v_fpir, so "CAB" becomes "ABC" after three
        // passes.
        for (; v_k < v_t1_000_000_000; v_k++) {
          long v_q = C_Directory.M_find_smallest_char(v_fpir);
          v_fstr+=AL4_system.Single_symbol(v_fpir,checked((int)(v_q)));
          long v_t1_000_000_000_000 = v_q - 1;
          long v_t2_000_000_000 = v_q + 1;
          v_fpir = AL4_system.Substring(v_fpir,0,checked((int)(v_t1_000_000_000_000))) + AL4_system.Substring(v_fpir,checked((int)(v_t2_000_000_000)),v_fpir.Length - 1);
        }
        C_Sorting.M_Sort_str(FixAStr.new_FixAStr(temps,v_fp,0,v_fp.Count - 1));
        // F_All_filters is cleared before this early return. With one entry or none, and X_Anyway
        // false, the list stays empty, the active filters are untouched and F_Need_rebuild_filters
        // is not reset.
        THIS.hard_link.Obj.F_All_filters.Clear();
        if (!X_Anyway && THIS.hard_link.Obj.F_Cat.Count <= 1) {
          return;
        }
        // The directory filter comes first, with value "<>" and kind 0.
        if (v_if) {
          AL4_object.Object_assign_hard(ref v_fr,C_Directory.St_filter_drawn.New().Obj);
          (v_fr.Obj.write as C_Directory.St_filter_drawn).f_Value = "<>";
          (v_fr.Obj.write as C_Directory.St_filter_drawn).f_Kind = 0;
          THIS.hard_link.Obj.write.F_All_filters.Add((v_fr.Obj as Structure_any).Clone());
        }
        // Letter filters are added only when at least two distinct first letters exist, since a
        // single letter would match every entry.
        if (v_fstr.Length > 1) {
          v_from = 0L;
          v_t1_000 = v_fstr.Length - 1;
          v_t1_000++;
          v_j = v_from;
          for (; v_j < v_t1_000; v_j++) {
            AL4_object.Object_assign_hard(ref v_fn,C_Directory.St_filter_drawn.New().Obj);
            (v_fn.Obj.write as C_Directory.St_filter_drawn).f_Value = AL4_system.Single_symbol(v_fstr,checked((int)(v_j)));
            (v_fn.Obj.write as C_Directory.St_filter_drawn).f_Kind = 1;
            THIS.hard_link.Obj.write.F_All_filters.Add((v_fn.Obj as Structure_any).Clone());
          }
        }
        long v_t1_000_000_000_000_000 = v_fp.Count;
        long v_t2_000_000_000_000 = 0;
        for (; v_t2_000_000_000_000 < v_t1_000_000_000_000_000; v_t2_000_000_000_000++) {
          v_field = v_fp.get_str(checked((int)(v_t2_000_000_000_000)));
          AL4_object.Object_assign_hard(ref v_filter_drawn,C_Directory.St_filter_drawn.New().Obj);
          (v_filter_drawn.Obj.write as C_Directory.St_filter_drawn).f_Value = v_field;
          (v_filter_drawn.Obj.write as C_Directory.St_filter_drawn).f_Kind = 2;
          THIS.hard_link.Obj.write.F_All_filters.Add((v_filter_drawn.Obj as Structure_any).Clone());
        }
        // A band group is offered only if at least two of its bands occur. For example, if every
        // file is under 102400 bytes, flag 3 is cleared and no size filter appears.
        if (C_Directory.M_b2int(v_ff.get_bool(3)) + C_Directory.M_b2int(v_ff.get_bool(4)) + C_Directory.M_b2int(v_ff.get_bool(5)) + C_Directory.M_b2int(v_ff.get_bool(6)) <= 1L) {
          v_ff.set_bool(3,false);
          v_ff.set_bool(4,false);
          v_ff.set_bool(5,false);
          v_ff.set_bool(6,false);
        }
        if (C_Directory.M_b2int(v_ff.get_bool(7)) + C_Directory.M_b2int(v_ff.get_bool(8)) + C_Directory.M_b2int(v_ff.get_bool(9)) + C_Directory.M_b2int(v_ff.get_bool(10)) <= 1L) {
          v_ff.set_bool(7,false);
          v_ff.set_bool(8,false);
          v_ff.set_bool(9,false);
          v_ff.set_bool(10,false);
        }
        // Flags 0 to 10 are scanned in order, but only 3 to 10 can be set, so size bands follow
        // the extensions and age bands come last.
        v_from = 0L;
        v_t1_000 = 10;
        v_t1_000++;
        v_m = (byte) v_from;
        for (; v_m < (byte) v_t1_000; v_m++) {
          if (v_ff.get_bool(v_m)) {
            AL4_object.Object_assign_hard(ref v_fm,C_Directory.St_filter_drawn.New().Obj);
            (v_fm.Obj.write as C_Directory.St_filter_drawn).f_Kind = v_m;
            THIS.hard_link.Obj.write.F_All_filters.Add((v_fm.Obj as Structure_any).Clone());
          }
        }
        // The active filters are walked from the end, so deleting index j does not shift entries
        // that have not yet been checked.
        v_t2_000 = THIS.hard_link.Obj.F_Active_filters.Count - 1;
        v_t1_000 = 0;
        v_t1_000--;
        v_j = v_t2_000;
        for (; v_j > v_t1_000; v_j--) {
          switch ((THIS.hard_link.Obj.F_Active_filters.get_obj(checked((int)(v_j))).Obj as C_Directory.St_filter_drawn).f_Kind) {
            case 1: {
              // A letter filter survives only if its value is non-empty and still occurs among the
              // sorted first letters.
              v_b = (THIS.hard_link.Obj.F_Active_filters.get_obj(checked((int)(v_j))).Obj as C_Directory.St_filter_drawn).f_Value.Length > 0 && !(v_fstr.IndexOf((THIS.hard_link.Obj.F_Active_filters.get_obj(checked((int)(v_j))).Obj as C_Directory.St_filter_drawn).f_Value) < 0);
            } break;
            case 2: {
              v_b = v_fp.IndexOf((THIS.hard_link.Obj.F_Active_filters.get_obj(checked((int)(v_j))).Obj as C_Directory.St_filter_drawn).f_Value) >= 0;
            } break;
            case 0: {
              // v_e is true when either the first or the last name in F_Cat is a directory.
              v_e = C_String_functions.M_Ending(THIS.hard_link.Obj.F_Cat.get_str(0),C_String_functions.M_Path_sep());
              v_e = v_e || C_String_functions.M_Ending(THIS.hard_link.Obj.F_Cat.get_str(THIS.hard_link.Obj.F_Cat.Count - 1),C_String_functions.M_Path_sep());
              // When F_Invert_date_filter is false, the loop below stops at once and the filter
              // survives exactly when v_e is true. When it is true, v_b starts false and becomes
              // true as soon as any non-directory entry is found.
              v_b = !THIS.hard_link.Obj.F_Invert_date_filter && v_e;
              long v_t1_000_000_000_000_000_000 = THIS.hard_link.Obj.F_Cat.Count;
              long v_t2_000_000_000_000_000 = 0;
              for (; v_t2_000_000_000_000_000 < v_t1_000_000_000_000_000_000; v_t2_000_000_000_000_000++) {
                v_n = THIS.hard_link.Obj.F_Cat.get_str(checked((int)(v_t2_000_000_000_000_000)));
                if (!THIS.hard_link.Obj.F_Invert_date_filter) {
                  break;
                }
                if (!C_String_functions.M_Ending(v_n,C_String_functions.M_Path_sep())) {
                  v_b = true;
                }
                if (v_b) {
                  break;
                }
              }
            } break;
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10: {
              // Band filters survive only if the same kind is still present in the rebuilt
              // F_All_filters.
              v_b = THIS.Do.M_index_of_filter(THIS.hard_link.Obj.F_Active_filters.get_obj(checked((int)(v_j)))) >= 0;
            } break;
          }
          if (!v_b) {
            THIS.hard_link.Obj.F_Active_filters.Del_struc(checked((int)(v_j)));
          }
        }
        // The panel is repainted when the count changed, or when any position differs in kind or
        // value from the snapshot.
        if (THIS.hard_link.Obj.F_All_filters.Count != v_old_filters.Count) {
          THIS.hard_link.Obj.F_Main_.Obj.F_Filters_panel.Obj.Do.M_Invalidate_all();
        } else {
          long v_t1_000_000_000_000_000_000_000 = THIS.hard_link.Obj.F_All_filters.Count - 1;
          long v_t2_000_000_000_000_000_000 = 0;
          v_t1_000_000_000_000_000_000_000++;
          v_j = v_t2_000_000_000_000_000_000;
          for (; v_j < v_t1_000_000_000_000_000_000_000; v_j++) {
            if ((THIS.hard_link.Obj.F_All_filters.get_obj(checked((int)(v_j))).Obj as C_Directory.St_filter_drawn).f_Kind != (v_old_filters.get_obj(checked((int)(v_j))).Obj as C_Directory.St_filter_drawn).f_Kind || !(v_old_filters.get_obj(checked((int)(v_j))).Obj as C_Directory.St_filter_drawn).f_Value.Equals((THIS.hard_link.Obj.F_All_filters.get_obj(checked((int)(v_j))).Obj as C_Directory.St_filter_drawn).f_Value)) {
              THIS.hard_link.Obj.F_Main_.Obj.F_Filters_panel.Obj.Do.M_Invalidate_all();
              break;
            }
          }
        }
        THIS.hard_link.Obj.write.F_Need_rebuild_filters = false;
        // If the rebuild removed every filter that was active before, filtering is reapplied, the
        // layout is adjusted, and both the editor and the filters panel are repainted.
        if (THIS.hard_link.Obj.F_Active_filters.Count == 0 && 0L < v_l) {
          THIS.Do.M_do_filters();
          THIS.Do.M_Adjust();
          THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
          THIS.hard_link.Obj.F_Main_.Obj.F_Filters_panel.Obj.Do.M_Invalidate_all();
          THIS.hard_link.Obj.write.F_Want_repaint_filters = true;
        }
      } catch (System.OutOfMemoryException anyex) {
        // Only out-of-memory is caught. It is reported, and then rethrown when Recursion_counter
        // is above 1, otherwise the method simply returns.
        AL4_system.Any_exception(anyex);
        if (AL4_system.Recursion_counter > 1) throw;
        return;
      } finally {
        v_fp.Clear();
        v_ff.Clear();
        v_date.Discard_struct();
        v_old_filters.Clear();
        v_mtime.Discard_struct();
        v_modpop.Discard_struct();
        v_mMon1.Discard_struct();
        v_mMon12.Discard_struct();
        v_fr.Discard_struct();
        v_fn.Discard_struct();
        v_filter_drawn.Discard_struct();
        v_fm.Discard_struct();
        ArrayAny.release_temp_lists(temps);
      }
    }
    /// <summary>
    /// Linear search of F_Active_filters for an entry with the same kind and the same value as X_f.
    /// Each entry is compared through a clone.
    /// </summary>
    public virtual bool M_is_filter_active(Ref_obj X_f) {
      bool v_result = false;
      long v_k = 0L;
      Ref_obj v_f = C_Directory.St_filter_drawn.New();
      try {
        long v_from = 0L;
        long v_t1_000 = THIS.hard_link.Obj.F_Active_filters.Count - 1;
        v_t1_000++;
        v_k = v_from;
        for (; v_k < v_t1_000; v_k++) {
          AL4_object.Object_assign_hard(ref v_f,(THIS.hard_link.Obj.F_Active_filters.get_obj(checked((int)(v_k))).Obj as Structure_any).Clone().Obj);
          v_f.Ref_dec_hard();
          if ((v_f.Obj as C_Directory.St_filter_drawn).f_Kind == (X_f.Obj as C_Directory.St_filter_drawn).f_Kind && (X_f.Obj as C_Directory.St_filter_drawn).f_Value.Equals((v_f.Obj as C_Directory.St_filter_drawn).f_Value)) {
            v_result = true;
            return v_result;
          }
        }
        return v_result;
      } finally {
        v_f.Discard_struct();
      }
    }
    /// <summary>
    /// Returns the position in F_All_filters of the first entry equal to X_f in kind and value, or
    /// -1. M_Rebuild_filters uses it to keep band filters.
    /// </summary>
    public virtual long M_index_of_filter(Ref_obj X_f) {
      long v_result = -1L;
      long v_k = 0L;
      Ref_obj v_f = C_Directory.St_filter_drawn.New();
      try {
        long v_from = 0L;
        long v_t1_000 = THIS.hard_link.Obj.F_All_filters.Count - 1;
        v_t1_000++;
        v_k = v_from;
        for (; v_k < v_t1_000; v_k++) {
          AL4_object.Object_assign_hard(ref v_f,(THIS.hard_link.Obj.F_All_filters.get_obj(checked((int)(v_k))).Obj as Structure_any).Clone().Obj);
          v_f.Ref_dec_hard();
          if ((v_f.Obj as C_Directory.St_filter_drawn).f_Kind == (X_f.Obj as C_Directory.St_filter_drawn).f_Kind && (X_f.Obj as C_Directory.St_filter_drawn).f_Value.Equals((v_f.Obj as C_Directory.St_filter_drawn).f_Value)) {
            v_result = v_k;
            return v_result;
          }
        }
        return v_result;
      } finally {
        v_f.Discard_struct();
      }
    }
    public virtual void M_filters_mouse_down(Ref_obj X_M, byte X_B) {
      THIS.hard_link.Obj.write.F_down_in_filters = true;
      // The press point and the current offset are stored together as the drag origin used by
      // M_filters_mouse_move.
      AL4_object.Object_assign_hard(ref ((C_Directory)THIS.hard_link.Obj.write).F_f_down_pos,(X_M.Obj as Structure_any).Clone().Obj);
      THIS.hard_link.Obj.F_f_down_pos.Ref_dec_hard();
      THIS.hard_link.Obj.write.F_filters_x0 = THIS.hard_link.Obj.F_filters_x_off;
    }
    public virtual void M_filters_mouse_move(Ref_obj X_M) {
      AL4_object.Object_assign_hard(ref ((C_Directory)THIS.hard_link.Obj.write).F_filters_m,THIS.hard_link.Obj.F_Main_.Obj.Do.M_Mouse_position().Obj);
      THIS.hard_link.Obj.F_filters_m.Ref_dec_hard();
      if (THIS.hard_link.Obj.F_down_in_filters && !THIS.hard_link.Obj.F_Main_.Obj.F_Filters_multiline) {
        // The offset is the origin plus the horizontal distance moved since the press. For
        // example, x0 = -40, pressed at 200 and now at 150 gives -90. Dragging applies only when
        // the panel is not multiline.
        THIS.hard_link.Obj.write.F_filters_x_off = THIS.hard_link.Obj.F_filters_x0 + (X_M.Obj as C_Geometry.St_point).f_X - (THIS.hard_link.Obj.F_f_down_pos.Obj as C_Geometry.St_point).f_X;
        THIS.hard_link.Obj.write.F_filters_dragged = true;
      }
      // The panel is repainted on every move, pressed or not, because F_filters_m has changed.
      THIS.hard_link.Obj.F_Main_.Obj.F_Filters_panel.Obj.Do.M_Invalidate_all();
    }
  }
}
