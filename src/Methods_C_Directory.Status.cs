/*
 * Builds the status-bar text for a directory listing and draws it, and provides the counts, sizes
 * and string forms of the selection and filters used around it. File entries and directory entries
 * are told apart by whether the name in F_Cat ends with the path separator. F_Filtered and
 * F_Selected hold indices into F_Cat, with F_Det holding the detail record at the same index.
 * M_S_filters and M_Activate_filters write and read the same '"'-separated token format, so
 * filters can be saved as text and restored. The selection can also go to the clipboard or to the
 * extension color dialog.
 */
using AL4;
using System;
using System.Collections.Generic;
namespace EvviTor
{
 public partial class Methods_C_Directory : Methods_C_Prototype
 {


  /// <summary>
  /// Walks only the filtered entries, counting directories and files and summing file sizes. It
  /// joins the non-zero parts with ", ". For example, 3 files of 1000 bytes, 2 directories and 10
  /// entries in total give the file part, the directory part, the formatted size, and then a note
  /// citing the total of 10.
  /// </summary>
  public virtual string M_Get_status_files()
  {
   string St = ""; long I_F = 0; long Idx = 0; long Cnt_d = 0; long Cnt_f = 0; long Sum_z = 0; long Cnt = 0;
   for (I_F = 0, Cnt = THIS.F_Filtered.Count; I_F < Cnt; I_F++)
   {
    Idx = THIS.F_Filtered.get_int((int)I_F);
    // A trailing path separator marks a directory entry, so its size is never added.
    if (C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(THIS.F_Cat.get_str((int)Idx),
    THIS.F_Cat.get_str((int)Idx).Length - 1)))
     Cnt_d++;
    else
    {
     // The size is truncated to a whole number before summing, so fractional parts are dropped for
     // each file.
     Cnt_f++; Sum_z += (long)Math.Truncate(((C_File_path.St_file_detail)THIS.F_Det.get_obj((int)Idx).Obj).f_Size);
    }
   }
   if (Cnt_f > 0) St = AL4_system.Str(Cnt_f) + " " + AL4_system.Localize_str[112 + C_Directory.First_localize_item_C_Directory];
   if (Cnt_d > 0)
   {
    // The separator is added only when a file part came before, so a listing with only directories
    // has no leading comma.
    if (!"".Equals(St)) St += ", ";
    St += AL4_system.Str(Cnt_d) + " " + AL4_system.Localize_str[113 + C_Directory.First_localize_item_C_Directory];
   }
   if (Sum_z > 0)
   {
    if (!"".Equals(St)) St += ", ";
    St += C_File_path.M_Format_size(Sum_z);
   }
   // The total note appears only when filtering has hidden some entries.
   if (THIS.F_Filtered.Count < THIS.F_Cat.Count)
   {
    St += " " + AL4_system.Localize_str[114 + C_Directory.First_localize_item_C_Directory] + " " + AL4_system.Str(THIS.F_Cat.Count) + " ";
    St += AL4_system.Localize_str[115 + C_Directory.First_localize_item_C_Directory];
   }
   return St;

  }


  /// <summary>
  /// Repaints the status panel and returns the x coordinate where the drawn text ends. Left-side
  /// open commands come first, then bold status text, then plain text. Each item starts at the x
  /// position where the previous one ended.
  /// </summary>
  public override double M_Paint_status()
  {
   // Recursion guard: the counter is raised here and always lowered in the finally block. A
   // too-deep exception is rethrown unless this is the outermost level, where the method returns
   // 0.0.
   if (
    AL4_system.Recursion_counter > AL4_system.Max_recursion_deep
   )
    throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   Ref_obj Cv = C_Canvas.NoneObj_C_Canvas.hard_link; double X_pos = 0; Ref_obj Origin = C_Geometry.St_point.New(); string S = "";
   Ref_obj Text_rect = C_Geometry.St_rect.New();
   Ref_obj Bold_pt = C_Geometry.St_point.New();
   Ref_obj Text_pt = C_Geometry.St_point.New();
   try
   {

    AL4_object.Object_assign_hard(ref Cv, THIS.F_Main_.Dereference().F_Paint_status.Dereference().F_Canvas.Obj);
    if (THIS.F_Main_.Dereference().F_Custom_colors)
    {
     Cv.Dereference().write.F_Background = THIS.F_Main_.Dereference().F_Custom_background;
    }
    else
    {
     Cv.Dereference().write.F_Background = THIS.F_Main_.Dereference().Do.M_Themed_back(C_Canvas.M_System_color(4));
    }

    Cv.Dereference().write.F_Foreground = THIS.F_Main_.Dereference().Do.M_Themed_fore(C_Canvas.M_System_color(5));

    // The erase runs after both colors are set, so the panel is cleared with the chosen
    // background.
    Cv.Dereference().Do.M_Erase();
    Cv.Dereference().F_Font.Dereference().write.F_Face = "Arial";
    Cv.Dereference().F_Font.Dereference().write.F_Size = 10 * THIS.F_Main_.Dereference().F_Scale;
    Cv.Dereference().F_Font.Dereference().write.F_Bold = false;
    // Open commands are drawn on the left only when they are not placed on the right. Their width
    // moves the text start along.
    if (THIS.Do.M_Right_commands() == false)
    {
     double Old_size = Cv.Dereference().F_Font.Dereference().F_Size;

     // The font is shrunk to 80% for the commands, and the finally block restores the size even if
     // drawing throws. The status text below then uses the full size.
     try
     {
      Cv.Dereference().F_Font.Dereference().write.F_Size = Cv.Dereference().F_Font.Dereference().F_Size * 0.8;
      AL4_object.Object_assign_hard(ref Origin, C_Geometry.M_Pt(0, 0).Obj); Origin.Ref_dec_hard();
      X_pos = THIS.Do.M_build_open_commands(Cv, Origin, THIS.Do.M_Right_commands(), false);


     }
     finally
     {
      Cv.Dereference().F_Font.Dereference().write.F_Size = Old_size;

     }
    }




    // With no split partner, the status text is shown as a bold part followed by a plain part.
    if (AL4_system.Is_none(THIS.F_Splitted_))
    {
     S = THIS.Do.M_Get_status_text(true);
     if ("".Equals(S) == false)
     {
      bool Old_bold = Cv.Dereference().F_Font.Dereference().F_Bold;

      try
      {
       Cv.Dereference().F_Font.Dereference().write.F_Bold = true;
       AL4_object.Object_assign_hard(ref Text_rect, Cv.Dereference().Do.M_Measure(S).Obj); Text_rect.Ref_dec_hard();
       // The y coordinate is the panel height minus the text height, so the text sits on the
       // bottom edge of the panel.
       AL4_object.Object_assign_hard(ref Bold_pt, C_Geometry.M_Pt(X_pos,
       THIS.F_Main_.Dereference().F_Paint_status.Dereference().Do.M_Height() - ((C_Geometry.St_rect)Text_rect.Dereference()).f_Height).Obj); Bold_pt.Ref_dec_hard();
       Cv.Dereference().Do.M_Text(Bold_pt, S);
       // The plain text that follows starts where the bold text ended.
       X_pos += ((C_Geometry.St_rect)Text_rect.Dereference()).f_Width;

      }
      finally
      {
       Cv.Dereference().F_Font.Dereference().write.F_Bold = Old_bold;

      }
     }
     S = THIS.Do.M_Get_status_text(false);

    }
    else
    {
     // In split view, both panels' file summaries are shown side by side, separated by a wide bar.
     S = AL4_system.Localize_str[121 + C_Directory.First_localize_item_C_Directory] + " " + THIS.Do.M_Get_status_files() + "     |     ";
     S += AL4_system.Localize_str[122 + C_Directory.First_localize_item_C_Directory] + " " + ((C_Directory)THIS.F_Splitted_.Dereference()).Do.M_Get_status_files();

    }



    AL4_object.Object_assign_hard(ref Text_rect, Cv.Dereference().Do.M_Measure(S).Obj); Text_rect.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref Text_pt, C_Geometry.M_Pt(X_pos,
    THIS.F_Main_.Dereference().F_Paint_status.Dereference().Do.M_Height() - ((C_Geometry.St_rect)Text_rect.Dereference()).f_Height).Obj); Text_pt.Ref_dec_hard();
    Cv.Dereference().Do.M_Text(Text_pt, S);

    // Returns the right edge of the last text drawn, which is the start x plus the measured width.
    return X_pos + ((C_Geometry.St_rect)Text_rect.Dereference()).f_Width;

   }
   catch (TooDeepRecursionException anyException1)
   {
    AL4_system.Any_exception(anyException1);
    if (AL4_system.Recursion_counter > 1) throw;
   }
   finally
   {
    // Releases the canvas reference and discards the temporary geometry structs on every exit
    // path, including after an exception.
    AL4_system.Recursion_counter--;
    Cv.Ref_dec_hard();
    Origin.Discard_struct();
    Text_rect.Discard_struct();
    Bold_pt.Discard_struct();
    Text_pt.Discard_struct();
   }
   return 0.0;

  }

  /// <summary>
  /// Counts non-directory entries among the selected entries when X_selected is true. Otherwise it
  /// counts them among the filtered ones. It returns 0 when the chosen list is empty.
  /// </summary>
  public virtual long M_count_files(bool X_selected)
  {
   long n = 0; long i = 0;
   if (X_selected)
   {
    for (long iLItem = 0, loopStop1 = THIS.F_Selected.Count; iLItem < loopStop1; iLItem++)
    {
     i = THIS.F_Selected.get_int((int)iLItem);
     if (C_String_functions.M_Ending(THIS.F_Cat.get_str((int)i), C_String_functions.M_Path_sep()) == false) n++;
    }
    return n;
   }
   for (long iLItem = 0, loopStop1 = THIS.F_Filtered.Count; iLItem < loopStop1; iLItem++)
   {
    i = THIS.F_Filtered.get_int((int)iLItem);
    if (C_String_functions.M_Ending(THIS.F_Cat.get_str((int)i), C_String_functions.M_Path_sep()) == false) n++;
   }
   return n;

  }

  /// <summary>
  /// Same selection rule as M_count_files, but sums the F_Det sizes as a double, with no
  /// truncation, so fractional sizes are kept.
  /// </summary>
  public virtual double M_count_size(bool X_selected)
  {
   double r = 0; long i = 0;
   if (X_selected)
   {
    for (long iLItem = 0, loopStop1 = THIS.F_Selected.Count; iLItem < loopStop1; iLItem++)
    {
     i = THIS.F_Selected.get_int((int)iLItem);
     if (C_String_functions.M_Ending(THIS.F_Cat.get_str((int)i), C_String_functions.M_Path_sep()) == false) r += ((C_File_path.St_file_detail)THIS.F_Det.get_obj((int)i).Obj).f_Size;
    }
    return r;
   }
   for (long iLItem = 0, loopStop1 = THIS.F_Filtered.Count; iLItem < loopStop1; iLItem++)
   {
    i = THIS.F_Filtered.get_int((int)iLItem);
    if (C_String_functions.M_Ending(THIS.F_Cat.get_str((int)i), C_String_functions.M_Path_sep()) == false) r += ((C_File_path.St_file_detail)THIS.F_Det.get_obj((int)i).Obj).f_Size;
   }
   return r;

  }

  /// <summary>
  /// Sums file sizes over every entry in F_Cat, ignoring both the filter and the selection.
  /// </summary>
  public virtual double M_count_size_total()
  {
   double r = 0; long i = 0;
   long loopStop1 = THIS.F_Cat.Count - 1;
   for (long iLItem = 0; iLItem <= loopStop1; iLItem++)
   {
    i = iLItem;
    if (C_String_functions.M_Ending(THIS.F_Cat.get_str((int)i), C_String_functions.M_Path_sep()) == false) r += ((C_File_path.St_file_detail)THIS.F_Det.get_obj((int)i).Obj).f_Size;
   }
   return r;
  }

  /// <summary>
  /// Joins the selected names, each followed by a '"' character. For example, names a and bc build
  /// the buffer a"bc" before the final cut. Uses the same recursion guard as M_Paint_status.
  /// </summary>
  public override string M_S_selection()
  {
   if (
    AL4_system.Recursion_counter > AL4_system.Max_recursion_deep
   )
    throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   string Rz = ""; long KI_1 = 0;
   try
   {

    for (long IE = 0, loopStop1 = THIS.F_Selected.Count; IE < loopStop1; IE++)
    {
     KI_1 = THIS.F_Selected.get_int((int)IE);
     Rz += THIS.F_Cat.get_str((int)KI_1) + '"';
    }
    // Cuts the buffer with an end index of Length-2 to handle the trailing separator.
    Rz = AL4_system.Substring(Rz, 0, Rz.Length - 1 - 1);
    return Rz;

   }
   catch (TooDeepRecursionException anyException1)
   {
    AL4_system.Any_exception(anyException1);
    if (AL4_system.Recursion_counter > 1) throw;
   }
   finally
   {
    AL4_system.Recursion_counter--;
   }
   return "";

  }

  /// <summary>
  /// Serializes the active filters into the token form that M_Activate_filters parses. Kinds
  /// outside 0..10 produce no token.
  /// </summary>
  public override string M_S_filters()
  {
   if (
    AL4_system.Recursion_counter > AL4_system.Max_recursion_deep
   )
    throw new TooDeepRecursionException();
   AL4_system.Recursion_counter++;
   string Rz = "";long I = 0, loopStop1 = THIS.F_Active_filters.Count - 1;
   try
   {

    for (I = 0; I <= loopStop1; I++)
    {
     // Kind 1 is a single character written as is, and kind 2 is an extension written with a
     // leading dot. Kinds 3-6 are the S/M/L/H markers, and kinds 7-10 are the t/w/m/y date
     // markers.
     switch (((C_Directory.St_filter_drawn)THIS.F_Active_filters.get_obj((int)I).Obj).f_Kind)
     {
      case 1:
      {
       Rz += ((C_Directory.St_filter_drawn)THIS.F_Active_filters.get_obj((int)I).Obj).f_Value + '"';
      }
      break;

      case 2:
      {
       Rz += "." + ((C_Directory.St_filter_drawn)THIS.F_Active_filters.get_obj((int)I).Obj).f_Value;
       // When the date filter is inverted, extension tokens get a "<->" suffix, and the date
       // markers become, for example, "<t->".
       Rz += C_String_functions.M_if(THIS.F_Invert_date_filter, "<->") + '"';
      }
      break;

      case 0:
      {
       Rz += "<>" + '"';
      }
      break;

      case 3:
      {
       Rz += "<S>" + '"';
      }
      break;

      case 4:
      {
       Rz += "<M>" + '"';
      }
      break;

      case 5:
      {
       Rz += "<L>" + '"';
      }
      break;

      case 6:
      {
       Rz += "<H>" + '"';
      }
      break;

      case 7:
      {
       Rz += "<t" + C_String_functions.M_if(THIS.F_Invert_date_filter, "-") + ">" + '"';
      }
      break;

      case 8:
      {
       Rz += "<w" + C_String_functions.M_if(THIS.F_Invert_date_filter, "-") + ">" + '"';
      }
      break;

      case 9:
      {
       Rz += "<m" + C_String_functions.M_if(THIS.F_Invert_date_filter, "-") + ">" + '"';
      }
      break;

      case 10:
      {
       Rz += "<y" + C_String_functions.M_if(THIS.F_Invert_date_filter, "-") + ">" + '"';
      }
      break;

     }
    }
    // Trims the trailing separator in the same way as M_S_selection.
    Rz = AL4_system.Substring(Rz, 0, Rz.Length - 1 - 1);
    return Rz;

   }
   catch (TooDeepRecursionException anyException1)
   {
    AL4_system.Any_exception(anyException1);
    if (AL4_system.Recursion_counter > 1) throw;
   }
   finally
   {
    AL4_system.Recursion_counter--;
   }
   return "";

  }

  /// <summary>
  /// Replaces the active filters with those parsed from a token string. Markers become kinds 0 and
  /// 3-10, a leading dot gives kind 2, and a single character gives kind 1. Only tokens that
  /// M_index_of_filter accepts are kept. Filtering is rerun only if at least one was kept.
  /// </summary>
  public virtual void M_Activate_filters(string X_Not_spl)
  {
   DynAStr Parts = new DynAStr(); Ref_obj Filter = C_Directory.St_filter_drawn.New(); string B = "";
   long N = 0; bool K = false;
   try
   {
    Parts.Delete_range(0, int.MaxValue);
    // Splits the trimmed input on the '"' character, which is the separator M_S_filters writes.
    C_String_functions.M_Split(Parts, C_String_functions.M_Trim(X_Not_spl), string.Concat((object)'"'));
    AL4_object.Object_assign_hard(ref Filter, C_Directory.St_filter_drawn.New().Obj);
    // The old filters are cleared before parsing, so an input with no valid tokens leaves no
    // filters active.
    THIS.F_Active_filters.Clear();
    for (long iL_Item = 0, loopStop1 = Parts.Count; iL_Item < loopStop1; iL_Item++)
    {
     B = Parts.get_str((int)iL_Item);
     // The value is reset for each token. An unrecognized token keeps an empty value and is
     // skipped at the check below.
     Filter.Dereference().write.f_Value = "";
     switch (B)
     {
      case "<>":
      {
       AL4_object.Object_assign_hard(ref Filter, C_Directory.St_filter_drawn.New().Obj);
       Filter.Dereference().write.f_Kind = 0;
       Filter.Dereference().write.f_Value = "<>";
      }
      break;
      case "<S>":
      {
       AL4_object.Object_assign_hard(ref Filter, C_Directory.St_filter_drawn.New().Obj);
       Filter.Dereference().write.f_Kind = 3;
       Filter.Dereference().write.f_Value = "+";
      }
      break;
      case "<M>":
      {
       AL4_object.Object_assign_hard(ref Filter, C_Directory.St_filter_drawn.New().Obj);
       Filter.Dereference().write.f_Kind = 4;
       Filter.Dereference().write.f_Value = "+";
      }
      break;
      case "<L>":
      {
       AL4_object.Object_assign_hard(ref Filter, C_Directory.St_filter_drawn.New().Obj);
       Filter.Dereference().write.f_Kind = 5;
       Filter.Dereference().write.f_Value = "+";
      }
      break;
      case "<H>":
      {
       AL4_object.Object_assign_hard(ref Filter, C_Directory.St_filter_drawn.New().Obj);
       Filter.Dereference().write.f_Kind = 6;
       Filter.Dereference().write.f_Value = "+";
      }
      break;
      case "<t>":
      {
       AL4_object.Object_assign_hard(ref Filter, C_Directory.St_filter_drawn.New().Obj);
       Filter.Dereference().write.f_Kind = 7;
       Filter.Dereference().write.f_Value = "+";
      }
      break;
      case "<t->":
      {
       AL4_object.Object_assign_hard(ref Filter, C_Directory.St_filter_drawn.New().Obj);
       Filter.Dereference().write.f_Kind = 7;
       Filter.Dereference().write.f_Value = "-";
      }
      break;
      case "<w>":
      {
       AL4_object.Object_assign_hard(ref Filter, C_Directory.St_filter_drawn.New().Obj);
       Filter.Dereference().write.f_Kind = 8;
       Filter.Dereference().write.f_Value = "+";
      }
      break;
      case "<w->":
      {
       AL4_object.Object_assign_hard(ref Filter, C_Directory.St_filter_drawn.New().Obj);
       Filter.Dereference().write.f_Kind = 8;
       Filter.Dereference().write.f_Value = "-";
      }
      break;
      case "<m>":
      {
       AL4_object.Object_assign_hard(ref Filter, C_Directory.St_filter_drawn.New().Obj);
       Filter.Dereference().write.f_Kind = 9;
       Filter.Dereference().write.f_Value = "+";
      }
      break;
      case "<m->":
      {
       AL4_object.Object_assign_hard(ref Filter, C_Directory.St_filter_drawn.New().Obj);
       Filter.Dereference().write.f_Kind = 9;
       Filter.Dereference().write.f_Value = "-";
      }
      break;
      case "<y>":
      {
       AL4_object.Object_assign_hard(ref Filter, C_Directory.St_filter_drawn.New().Obj);
       Filter.Dereference().write.f_Kind = 10;
       Filter.Dereference().write.f_Value = "+";
      }
      break;
      case "<y->":
      {
       AL4_object.Object_assign_hard(ref Filter, C_Directory.St_filter_drawn.New().Obj);
       Filter.Dereference().write.f_Kind = 10;
       Filter.Dereference().write.f_Value = "-";
      }
      break;
      default:
      {
       // A leading dot marks an extension filter. The dot is stripped, and a "<->" suffix is
       // removed and turns date inversion on.
       if (".".Equals(AL4_system.Single_symbol(B, 0)))
       {
        AL4_object.Object_assign_hard(ref Filter, C_Directory.St_filter_drawn.New().Obj);
        Filter.Dereference().write.f_Kind = 2;
        Filter.Dereference().write.f_Value = AL4_system.Substring(B, 1, B.Length - 1);
        if (C_String_functions.M_Ending(Filter.Dereference().f_Value, "<->"))
        {
         Filter.Dereference().write.f_Value = C_String_functions.M_Remove_ending(Filter.Dereference().f_Value, "<->");
         ((C_Directory)THIS.hard_link.Obj.write).F_Invert_date_filter = true;
        }

       }
       else if (B.Length == 1)
       {
        // Any other one-character token becomes a kind 1 filter. Longer unknown tokens are
        // ignored.
        AL4_object.Object_assign_hard(ref Filter, C_Directory.St_filter_drawn.New().Obj);
        Filter.Dereference().write.f_Kind = 1;
        Filter.Dereference().write.f_Value = B;
       }
      }
      break;
     }
     if ("".Equals(Filter.Dereference().f_Value) == false)
     {
      // A negative index means the filter is not one the directory offers, so it is not added.
      N = THIS.Do.M_index_of_filter(Filter);
      if (N >= 0)
      {
       K = true;
       // The "+" or "-" values only carry the inversion state. They set F_Invert_date_filter and
       // are then cleared, so the last "+"/"-" token decides the flag. For example, "<t->"
       // followed by "<M>" ends with the flag false.
       if ("-".Equals(Filter.Dereference().f_Value))
       {
        ((C_Directory)THIS.hard_link.Obj.write).F_Invert_date_filter = true;
        Filter.Dereference().write.f_Value = "";
       }
       else if ("+".Equals(Filter.Dereference().f_Value))
       {
        ((C_Directory)THIS.hard_link.Obj.write).F_Invert_date_filter = false;
        Filter.Dereference().write.f_Value = "";
       }
       else if (Filter.Dereference().f_Kind == 0)
       {
        ((C_Directory)THIS.hard_link.Obj.write).F_Invert_date_filter = false;
       }
       ((C_Directory)THIS.hard_link.Obj.write).F_Active_filters.Add(((Structure_any)((Structure_any)Filter.Obj).Clone().Obj).Clone());
      }
     }
    }
    // The filters are applied and the filter panel is redrawn only when something was added.
    if (K)
    {
     THIS.Do.M_do_filters();
     THIS.F_Main_.Dereference().F_Filters_panel.Dereference().Do.M_Invalidate_all();
    }

   }
   catch (System.OutOfMemoryException anyException2)
   {
    AL4_system.Any_exception(anyException2);
    if (AL4_system.Recursion_counter > 1) throw;
   }
   finally
   {
    Parts.Clear();
    Filter.Discard_struct();
   }

  }

  /// <summary>
  /// Opens the color setup dialog, passing the extensions of the selected files.
  /// </summary>
  public virtual void M_select_color_for_ext()
  {
   List<ArrayAny> Temps = ArrayAny.allocate_list_temps();
   DynAStr Exts = new DynAStr(); long Ni = 0; Ref_obj Setup = C_Setup_colors.NoneObj_C_Setup_colors.hard_link;
   try
   {
    Exts.Delete_range(0, int.MaxValue);
    for (long iL_Item = 0, loopStop1 = THIS.F_Selected.Count; iL_Item < loopStop1; iL_Item++)
    {
     Ni = THIS.F_Selected.get_int((int)iL_Item);
     // Extensions are lowercased, stripped of their leading dot and stored once each, and
     // directories are skipped. For example, A.TXT and b.txt both give txt.
     if (C_String_functions.M_Ending(THIS.F_Cat.get_str((int)Ni), C_String_functions.M_Path_sep()) == false && Exts.IndexOf(C_String_functions.M_Remove_starting(C_String_functions.M_Lower(C_File_path.M_Ext(THIS.F_Cat.get_str((int)Ni))), ".")) < 0)
      Exts.Add(C_String_functions.M_Remove_starting(C_String_functions.M_Lower(C_File_path.M_Ext(THIS.F_Cat.get_str((int)Ni))), "."));
    }
    AL4_object.Object_assign_hard(ref Setup, C_Setup_colors.New().Obj);
    AL4_object.Object_assign_weak(ref ((C_Setup_colors)Setup.Dereference().write).F_Main_, THIS.F_Main_.Obj);
    AL4_object.Object_assign_weak(ref ((C_Setup_colors)Setup.Dereference().write).F_Screen_, THIS.F_Main_.Dereference().F_Screen_.Obj);
    // The extensions are passed as one comma-joined string. The fields are set before CONSTRUCT,
    // and the dialog is shown modally over the main window.
    Setup.Dereference().write.F_Extensions_now = C_String_functions.M_Merge1(FixAStr.new_FixAStr(Temps, Exts, 0, Exts.Count - 1), ",");
    Setup.Dereference().Do.CONSTRUCT();
    Setup.Dereference().Do.M_Show_modal(THIS.F_Main_);

   }
   catch (System.OutOfMemoryException anyException1)
   {
    AL4_system.Any_exception(anyException1);
    if (AL4_system.Recursion_counter > 1) throw;
   }
   finally
   {
    Exts.Clear();
    Setup.Ref_dec_hard();
    ArrayAny.release_temp_lists(Temps);
   }

  }

  /// <summary>
  /// Puts the selected entries on the clipboard as files, in cut mode when X_cut is true and copy
  /// mode otherwise. It then reads the clipboard back and reports success or failure through
  /// M_Fire.
  /// </summary>
  public virtual void M_copy_selected_to_clipboard(bool X_cut)
  {
   List<ArrayAny> Temps = ArrayAny.allocate_list_temps();
   DynAStr Paths = new DynAStr(); long Idx = 0; byte Mode = 0; DynAStr Clip_files = new DynAStr();
   try
   {
    // Nothing is placed on the clipboard and no message is shown when nothing is selected.
    if (THIS.F_Selected.Count == 0)
     return;
    Paths.Delete_range(0, int.MaxValue);
    for (long iL_Item = 0, loopStop1 = THIS.F_Selected.Count; iL_Item < loopStop1; iL_Item++)
    {
     Idx = THIS.F_Selected.get_int((int)iL_Item);
     // Each entry becomes a full path: the directory path with a trailing slash, followed by the
     // entry name.
     Paths.Add(C_String_functions.M_Trailing_slash(THIS.F_Path) + THIS.F_Cat.get_str((int)Idx));
    }
    if (X_cut)
     Mode = 1;
    else
     Mode = 0;
    C_Clipboard.M_Files_to_clipboard(FixAStr.new_FixAStr(Temps, Paths, 0, Paths.Count - 1), Mode);
    if (C_Clipboard.M_Clipboard_has_files())
    {
     Clip_files.Delete_range(0, int.MaxValue);
     // The read-back counts as failed if the mode found does not match the requested cut or copy,
     // or if the file count differs from the selection count. Either case shows the matching
     // failure message.
     if ((C_Clipboard.M_Files_from_clipboard(Clip_files) == 1) != X_cut || Clip_files.Count != THIS.F_Selected.Count)
     {
      if (X_cut) THIS.F_Main_.Dereference().Do.M_Fire(AL4_system.Localize_str[123 + C_Directory.First_localize_item_C_Directory], C_Canvas.M_Mix(0xFF000080, 0xFF0000FF), 5);
      else THIS.F_Main_.Dereference().Do.M_Fire(AL4_system.Localize_str[124 + C_Directory.First_localize_item_C_Directory], C_Canvas.M_Mix(0xFF000080, 0xFF0000FF), 5);
      return;
     }
     // The success message includes the count only when more than one path was placed. If the
     // clipboard reports no files after writing, no message is shown at all.
     if (X_cut) THIS.F_Main_.Dereference().Do.M_Fire(C_String_functions.M_if_else(Paths.Count > 1, AL4_system.Localize_str[125 + C_Directory.First_localize_item_C_Directory] + ": " + AL4_system.Str(Paths.Count), AL4_system.Localize_str[126 + C_Directory.First_localize_item_C_Directory]), C_Canvas.M_Mix(0xFFFF0000, 0xFF800000), 3);
     else THIS.F_Main_.Dereference().Do.M_Fire(C_String_functions.M_if_else(Paths.Count > 1, AL4_system.Localize_str[127 + C_Directory.First_localize_item_C_Directory] + ": " + AL4_system.Str(Paths.Count), AL4_system.Localize_str[128 + C_Directory.First_localize_item_C_Directory]), 0xFF008000, 3);

    }

   }
   catch (System.OutOfMemoryException anyException1)
   {
    AL4_system.Any_exception(anyException1);
    if (AL4_system.Recursion_counter > 1) throw;
   }
   finally
   {
    Paths.Clear();
    Clip_files.Clear();
    ArrayAny.release_temp_lists(Temps);
   }

  }


 }


}
