/*
 * Shows a preview of an archive (zip, 7z, rar, tar, gz, bz2) as a list of its top-level entries,
 * drawn inside a framed area. M_Paint calls M_want_cat on every repaint. The first call writes a
 * shell script that runs a listing command into a temporary .out file, starts that script as a
 * process and sets F_Is_preparing. Later calls poll for the matching .ok marker, then hand off to
 * M_load_cat and M_do_load_cat, which fill F_Cat. If the output has no table header,
 * F_detected_no_archiver is set; paint then draws a clickable button, tracked by M_Mouse_move and
 * acted on by M_Mouse_down, with all state kept on the C_Preview_zip object behind THIS.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using AL4;

namespace EvviTor
  {
  public class Methods_C_Preview_zip : Methods_C_Preview
    {
    /// <summary>
    /// Typed access to the preview object; when This_obj is null it yields the shared none
    /// placeholder, so member access through THIS does not hit a null reference.
    /// </summary>
    public C_Preview_zip THIS
      {
      get {if (This_obj == null) return C_Preview_zip.NoneObj_C_Preview_zip;
      return (C_Preview_zip) This_obj; }
      }
    /// <summary>
    /// Binds these methods to one C_Preview_zip instance, which every THIS.hard_link.Obj cast below
    /// refers to.
    /// </summary>
    public Methods_C_Preview_zip(C_Preview_zip obj_this)
      {
      This_obj = obj_this;
      }
    /// <summary>
    /// Leaves This_obj unset, so THIS returns the none placeholder until an object is assigned.
    /// </summary>
    public Methods_C_Preview_zip():base()
      {
      }
    /// <summary>
    /// Returns true whenever the recursion limit is not exceeded; Result_b is overwritten before it
    /// is read.
    /// </summary>
    public override bool M_Ignore_size()
      {
      // The depth check sits before the increment and outside the try, so an over-limit entry
      // throws to the caller without touching the counter, and the finally decrement always
      // matches the increment.
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
      AL4_system.Recursion_counter++;try
        {
        bool Result_b = false;
        Result_b = true;
        return Result_b;
        }
      catch (TooDeepRecursionException Exc)
        {
        AL4_system.Any_exception(Exc);
        if (AL4_system.Recursion_counter > 1) {throw;}
        return false;
        }
      finally
        {AL4_system.Recursion_counter--;}
      }
    /// <summary>
    /// Stops any listing process that is still running, then releases the fields this subclass owns
    /// before the base class tears down the rest.
    /// </summary>
    public override void DESTRUCT()
      {
      // The try/finally makes the field cleanup and base.DESTRUCT run even if terminating the
      // process throws.
      try
        {
        if (AL4.AL4_system.Is_none(((C_Preview_zip)THIS.hard_link.Obj).F_Process) == false) 
          {
          C_Process.M_Terminate(((C_Preview_zip)THIS.hard_link.Obj).F_Process);
          }
        }
      finally
        {
        // Clearing F_Cat frees the entry list; assigning the none object to F_Process drops the
        // reference held on the process object.
        THIS.F_Cat.Clear();
        THIS.F_button_r.Discard_struct();
        THIS.F_last_mouse_pos.Discard_struct();
        AL4.AL4_object.Object_assign_hard(ref THIS.F_Process, C_Process.NoneObj_C_Process);
        THIS.F_start.Discard_struct();
        base.DESTRUCT();
        }
      }
    /// <summary>
    /// Draws the preview into X_Dest on canvas X_C: nothing while a listing is pending, a centered
    /// two-line button when no archiver output was recognized, and otherwise a large extension
    /// label with the entry list over it.
    /// </summary>
    public override void M_Paint(AL4.Ref_obj X_C, AL4.Ref_obj X_Dest)
      {
      // Same recursion guard as in M_Ignore_size; an over-limit call throws before any local is
      // created.
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
      AL4_system.Recursion_counter++;
      string V_str = "";
      string W_str = "";
      Ref_obj V_r1 = C_Geometry.St_rect.New();
      Ref_obj W_r1 = C_Geometry.St_rect.New();
      Ref_obj V_r = C_Geometry.St_rect.New();
      Ref_obj V_p1 = C_Geometry.St_point.New();
      Ref_obj W_p1 = C_Geometry.St_point.New();
      string Temp1_str = "";
      Ref_obj V_r2 = C_Geometry.St_rect.New();
      Ref_obj V_p = C_Geometry.St_point.New();
      Ref_obj W_p = C_Geometry.St_point.New();
      double V_y = 0.0D;
      string V_s = "";
      Ref_obj V_r11 = C_Geometry.St_rect.New();
      Ref_obj V_p2 = C_Geometry.St_point.New();
      // Font face and bold are set here and not restored, so later drawing on this canvas keeps
      // Arial, non-bold, unless changed again.
      try
        {
        ((C_Font) ((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Face= "Arial";
                
        ((C_Font) ((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Bold= false;
        // F_Area keeps its own clone of the destination rectangle, so later changes to X_Dest by
        // the caller do not alter it.
        AL4.AL4_object.Object_assign_hard(ref ((C_Preview) THIS.hard_link.Obj.write).F_Area, ((AL4.Structure_any)X_Dest.Obj).Clone().Obj);
                
        ((C_Preview) THIS.hard_link.Obj).F_Area.Ref_dec_hard();
        // Every repaint goes through M_want_cat, which either starts the listing, polls for its
        // end, or returns at once when F_Cat is already filled.
        THIS.Do.M_want_cat();
        // An empty F_Cat means either the listing is still running or the output had no
        // recognizable table; the no-archiver flag decides which.
        if (((C_Preview_zip)THIS.hard_link.Obj).F_Cat.Count == 0)
          {
          // While waiting for the listing nothing is drawn; the next repaint polls again.
          if (((C_Preview_zip)THIS.hard_link.Obj).F_detected_no_archiver == false) return;
          
          // The two button lines are consecutive localized strings beginning at
          // First_localize_item_C_Preview_zip.
          V_str= AL4.AL4_system.Localize_str[C_Preview_zip.First_localize_item_C_Preview_zip];
                  
          W_str= AL4.AL4_system.Localize_str[1 + C_Preview_zip.First_localize_item_C_Preview_zip];
                  
          // Measures both lines so the text block can be sized: its width is the wider line and
          // its height the sum of both heights.
          AL4.AL4_object.Object_assign_hard(ref V_r1, ((C_Canvas)X_C.Obj).Do.M_Measure(V_str).Obj);
                  
          V_r1.Ref_dec_hard();
          AL4.AL4_object.Object_assign_hard(ref W_r1, ((C_Canvas)X_C.Obj).Do.M_Measure(W_str).Obj);
                  
          W_r1.Ref_dec_hard();
          // The block is centered in X_Dest: left = Left(X_Dest) + (dest width − block width) / 2,
          // top likewise; e.g. dest at x 0 with width 300 and block width 100 gives left 100.
          AL4.AL4_object.Object_assign_hard(ref V_r, C_Geometry.St_rect.New().Obj);
                  
          ((C_Geometry.St_rect)V_r.Obj.write).f_Width= C_Sorting.M_Maximum_of_two_values(((C_Geometry.St_rect)V_r1.Obj).f_Width, ((C_Geometry.St_rect)W_r1.Obj).f_Width);
                  
          ((C_Geometry.St_rect)V_r.Obj.write).f_Height= ((C_Geometry.St_rect)V_r1.Obj).f_Height + ((C_Geometry.St_rect)W_r1.Obj).f_Height;
                  
          AL4.AL4_object.Object_assign_hard(ref V_r, C_Geometry.M_Offset_rectangle_or_point(V_r, C_Geometry.M_Left(X_Dest) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)X_Dest.Obj).f_Width - ((C_Geometry.St_rect)V_r.Obj).f_Width, 2.0D), C_Geometry.M_Top(X_Dest) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)X_Dest.Obj).f_Height - ((C_Geometry.St_rect)V_r.Obj).f_Height, 2.0D)).Obj);
                  
          V_r.Ref_dec_hard();
          // The button rectangle is the text block grown by a tenth of its width and height, e.g.
          // a 100 × 40 block is inflated by 10 and 4; mouse hit tests also use F_button_r.
          AL4.AL4_object.Object_assign_hard(ref ((C_Preview_zip) THIS.hard_link.Obj.write).F_button_r, C_Geometry.M_Inflate(V_r, ((C_Geometry.St_rect)V_r.Obj).f_Width * 0.1D, ((C_Geometry.St_rect)V_r.Obj).f_Height * 0.1D).Obj);
                  
          ((C_Preview_zip)THIS.hard_link.Obj).F_button_r.Ref_dec_hard();
          // The canvas background is saved here and put back in the finally, so the highlight
          // color only affects this rectangle.
          long Temp4_long = ((C_Canvas)X_C.Obj).F_Background;
          try
            {
            ((C_Preview_zip) THIS.hard_link.Obj.write).F_highlighted= false;
            // F_highlighted is recomputed on every paint from the last stored mouse position;
            // M_Mouse_move compares against it to decide whether to repaint.
            if (C_Geometry.M_In(((C_Preview_zip)THIS.hard_link.Obj).F_last_mouse_pos, ((C_Preview_zip)THIS.hard_link.Obj).F_button_r))
              {
              ((C_Preview_zip) THIS.hard_link.Obj.write).F_highlighted= true;
                      
              ((C_Canvas) X_C.Obj.write).F_Background= ((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4278255615L);
              }
            ((C_Canvas)X_C.Obj).Do.M_Rect(((C_Preview_zip)THIS.hard_link.Obj).F_button_r);
            }
          finally
            {((C_Canvas) X_C.Obj.write).F_Background= Temp4_long;}
          // Each line is centered within the block: x = block left + (block width − line width) /
          // 2; the first line sits at the block top.
          AL4.AL4_object.Object_assign_hard(ref V_p1, C_Geometry.M_Pt(C_Geometry.M_Left(V_r) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)V_r.Obj).f_Width - ((C_Geometry.St_rect)V_r1.Obj).f_Width, 2.0D), C_Geometry.M_Top(V_r)).Obj);
                  
          V_p1.Ref_dec_hard();
          ((C_Canvas)X_C.Obj).Do.M_Text(V_p1, V_str);
                  
          // The second line starts one first-line height below the block top.
          AL4.AL4_object.Object_assign_hard(ref W_p1, C_Geometry.M_Pt(C_Geometry.M_Left(V_r) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)V_r.Obj).f_Width - ((C_Geometry.St_rect)W_r1.Obj).f_Width, 2.0D), C_Geometry.M_Top(V_r) + ((C_Geometry.St_rect)V_r1.Obj).f_Height).Obj);
                  
          W_p1.Ref_dec_hard();
          ((C_Canvas)X_C.Obj).Do.M_Text(W_p1, W_str);
          return;
          }
        // The listing frame is X_Dest inset by 2 on each side; it bounds both the extension label
        // and the entry rows.
        AL4.AL4_object.Object_assign_hard(ref V_r, C_Geometry.M_Inflate(X_Dest, -2.0D, -2.0D).Obj);
                
        V_r.Ref_dec_hard();
        ((C_Canvas) X_C.Obj.write).F_Background= 4290822336L;
                
        ((C_Canvas)X_C.Obj).Do.M_Rect(V_r);
                
        // Label text is the file extension uppercased without its dot, e.g. "a.zip" gives "ZIP".
        Temp1_str= C_String_functions.M_Remove_starting(C_String_functions.M_Upper(C_File_path.M_Ext(((C_Preview_zip)THIS.hard_link.Obj).F_Path)), ".");
                
        // Font size, bold state and foreground color are each saved before they change and
        // restored in nested finally blocks in reverse order.
        double V_font_size = ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj).F_Size;
        try
          {
          ((C_Font) ((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Size= AL4.AL4_system.Safe_div(AL4.AL4_system.Safe_div(((C_Geometry.St_rect)V_r.Obj).f_Width, Temp1_str.Length), 2.0D);
                  
          // Bold is saved here and restored in the matching finally once the label is drawn.
          bool V_b2 = ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj).F_Bold;
          try
            {
            ((C_Font) ((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Bold= true;
            long Temp5_long = ((C_Canvas)X_C.Obj).F_Foreground;
            try
              {
              ((C_Canvas) X_C.Obj.write).F_Foreground= ((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4294967295L);
                      
              // The label is measured in the enlarged bold font so it can be right-aligned against
              // the frame.
              AL4.AL4_object.Object_assign_hard(ref V_r2, ((C_Canvas)X_C.Obj).Do.M_Measure(Temp1_str).Obj);
                      
              V_r2.Ref_dec_hard();
              // The label is drawn at the frame's top-right corner.
              AL4.AL4_object.Object_assign_hard(ref V_p, C_Geometry.M_Pt(C_Geometry.M_Right(V_r) - ((C_Geometry.St_rect)V_r2.Obj).f_Width, C_Geometry.M_Top(V_r)).Obj);
                      
              V_p.Ref_dec_hard();
              ((C_Canvas)X_C.Obj).Do.M_Text(V_p, Temp1_str);
                      
              // The label is drawn a second time 2 units to the left of the first.
              AL4.AL4_object.Object_assign_hard(ref W_p, C_Geometry.M_Pt(C_Geometry.M_Right(V_r) - ((C_Geometry.St_rect)V_r2.Obj).f_Width - 2.0D, C_Geometry.M_Top(V_r)).Obj);
                      
              W_p.Ref_dec_hard();
              ((C_Canvas)X_C.Obj).Do.M_Text(W_p, Temp1_str);
              }
            finally
              {((C_Canvas) X_C.Obj.write).F_Foreground= Temp5_long;}
            }
          finally
            {((C_Font) ((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Bold= V_b2;}
          }
        finally
          {((C_Font) ((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Size= V_font_size;}
        // Rows start at the frame top; V_y advances by each row's measured height.
        V_y= C_Geometry.M_Top(V_r);
        // Lists F_Cat in its stored order, stopping once the next row would start at or below the
        // frame bottom.
        for(int ForEndVar5 = ((C_Preview_zip)THIS.hard_link.Obj).F_Cat.Count, Idx6 = 0; Idx6 < ForEndVar5; Idx6++)
          {
          V_s= ((C_Preview_zip)THIS.hard_link.Obj).F_Cat.get_str(Idx6);
          if (V_y >= C_Geometry.M_Bottom(V_r)) break;
          // The row height comes from measuring the raw entry text, before any directory
          // bracketing below.
          AL4.AL4_object.Object_assign_hard(ref V_r11, ((C_Canvas)X_C.Obj).Do.M_Measure(V_s).Obj);
                  
          V_r11.Ref_dec_hard();
          // The current clip is saved so the finally can restore it after each row.
          Ref_obj Temp2_struct = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
          AL4.AL4_object.Object_assign_hard(ref Temp2_struct, ((C_Canvas)X_C.Obj).F_Clip.Obj);
          try
            {
            // The clip is narrowed to one row, the frame width by this entry's height at V_y, so
            // long names are cut off at the frame edge.
            AL4.AL4_object.Object_assign_hard(ref ((C_Canvas) X_C.Obj.write).F_Clip, C_Geometry.St_rect.New().Obj);
                    
            AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) ((C_Canvas)X_C.Obj).F_Clip.Obj.write).f_Loc, C_Geometry.M_Pt(C_Geometry.M_Left(V_r), V_y).Obj);
            
            ((C_Geometry.St_rect) ((C_Canvas)X_C.Obj).F_Clip.Obj).f_Loc.Ref_dec_hard();
            ((C_Geometry.St_rect) ((C_Canvas)X_C.Obj).F_Clip.Obj.write).f_Width= ((C_Geometry.St_rect)V_r.Obj).f_Width;
                    
            ((C_Geometry.St_rect) ((C_Canvas)X_C.Obj).F_Clip.Obj.write).f_Height= ((C_Geometry.St_rect)V_r11.Obj).f_Height;
                    
            // Bold is saved per row so a directory row's bold setting does not carry over to the
            // next row.
            bool V_b1 = ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj).F_Bold;
            try
              {
              // Entries ending in the path separator are directories; they are drawn bold as "[
              // name ]" without the trailing separator.
              if (C_String_functions.M_Ending(V_s, C_String_functions.M_Path_sep()))
                {
                ((C_Font) ((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Bold= true;
                V_s= "[ " + C_String_functions.M_Remove_ending(V_s, C_String_functions.M_Path_sep()) + " ]";
                }
              // Text starts 1 unit right of the frame's left edge.
              AL4.AL4_object.Object_assign_hard(ref V_p2, C_Geometry.M_Pt(C_Geometry.M_Left(V_r) + 1.0D, V_y).Obj);
                      
              V_p2.Ref_dec_hard();
              ((C_Canvas)X_C.Obj).Do.M_Text(V_p2, V_s);
              }
            finally
              {((C_Font) ((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Bold= V_b1;}
                    
            // The clip's bottom equals V_y plus this row's height, which moves V_y down to the
            // next row.
            V_y= C_Geometry.M_Bottom(((C_Canvas)X_C.Obj).F_Clip);
            }
          finally
            {AL4.AL4_object.Object_assign_hard(ref ((C_Canvas) X_C.Obj.write).F_Clip, Temp2_struct.Obj);}
          }
        }
      catch (TooDeepRecursionException Exc)
        {
        // Reports the recursion error; nested calls rethrow so the failure unwinds to the
        // outermost level, which returns quietly.
        AL4_system.Any_exception(Exc);
        if (AL4_system.Recursion_counter > 1) {throw;}
        return;
        }
      finally
        {AL4_system.Recursion_counter--;
        // Discards every temporary geometry struct whether painting finished, returned early or
        // failed.
        V_r1.Discard_struct();
        W_r1.Discard_struct();
        V_r.Discard_struct();
        V_p1.Discard_struct();
        W_p1.Discard_struct();
        V_r2.Discard_struct();
        V_p.Discard_struct();
        W_p.Discard_struct();
        V_r11.Discard_struct();
        V_p2.Discard_struct();}
      }
    /// <summary>
    /// Drives the asynchronous listing. If F_Cat is filled or the no-archiver flag is set, it does
    /// nothing. While preparing, it only checks for the .ok marker. Otherwise it builds and saves a
    /// script for the current OS, starts it and marks the preview as preparing.
    /// </summary>
    public virtual void M_want_cat()
      {
      Ref_obj V_start = C_Date_time.St_date_time.New();
      Ref_obj V_r = C_Random_soft.NoneObj_C_Random_soft.hard_link;
      AL4.DynAStr V_command = new AL4.DynAStr();
      string V_x = "";
      string V_str = "";
      Ref_obj V_o = C_Text_file.NoneObj_C_Text_file.hard_link;
      try
      {
      // A filled F_Cat or a detected missing archiver both mean the listing is final, so no new
      // script is started.
      if (((C_Preview_zip)THIS.hard_link.Obj).F_Cat.Count > 0 || ((C_Preview_zip)THIS.hard_link.Obj).F_detected_no_archiver) return;
      // While a listing runs, each call polls for the marker file that the script writes as its
      // last step.
      if (((C_Preview_zip)THIS.hard_link.Obj).F_Is_preparing)
        {
        // The .ok file sits beside the .out file; because the script writes it only after the
        // redirected listing command, its presence means the output is complete.
        if (C_File_path.M_Exists(C_File_path.M_Change_ext(((C_Preview_zip)THIS.hard_link.Obj).F_waiting_file, ".ok")))
          {
          C_File_path.M_Delete_file(C_File_path.M_Change_ext(((C_Preview_zip)THIS.hard_link.Obj).F_waiting_file, ".ok"));
          THIS.Do.M_load_cat();
          // F_Duration is the milliseconds between F_start, set when the script was launched, and
          // now.
          AL4.AL4_object.Object_assign_hard(ref V_start, C_Date_time.M_Now().Obj);
          V_start.Ref_dec_hard();
          ((C_Preview) THIS.hard_link.Obj.write).F_Duration= C_Date_time.M_Milliseconds_diff(V_start, ((C_Preview_zip)THIS.hard_link.Obj).F_start);
          ((C_Preview) THIS.hard_link.Obj.write).F_Is_preparing= false;
          }
        return;
        }
      
      // F_start records launch time for the F_Duration computation when the listing completes.
      AL4.AL4_object.Object_assign_hard(ref ((C_Preview_zip) THIS.hard_link.Obj.write).F_start, C_Date_time.M_Now().Obj);
                
      ((C_Preview_zip)THIS.hard_link.Obj).F_start.Ref_dec_hard();
      // Output goes to a file in the temp directory named "CCz_" plus a random number from
      // M_Next(1000000) plus ".out"; the .ok, .cmd and .sh names reuse this stem with a changed
      // extension.
      AL4.AL4_object.Object_assign_hard(ref V_r, C_Random_soft.New().Obj);
                
      ((C_Random_soft)V_r.Obj).Do.CONSTRUCT();
      ((C_Preview_zip) THIS.hard_link.Obj.write).F_waiting_file= C_System_functions.M_Get_temp_dir() + "CCz_" + AL4.AL4_system.Str((double)((C_Random_soft)V_r.Obj).Do.M_Next(1000000L)) + ".out";
      // Empties the command list before the script lines are added.
      V_command.Delete_range(0, 2147483647L);
      // The script's first line is "@chcp 65001" on Windows, switching the console code page to
      // UTF-8, and a bash shebang elsewhere.
      if (((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Is_windows()) 
        {
        V_command.Add("@chcp 65001");
        }
      else
        {
        V_command.Add("#!/bin/bash");
        }
      ((C_Preview_zip) THIS.hard_link.Obj.write).F_used_7z= false;
      // F_used_7z is cleared before each build and set only when a 7z command is chosen;
      // M_do_load_cat then also checks attribute columns for directories.
      if (((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Is_windows())
        {
        // The path is wrapped in double quotes with each % doubled, so cmd keeps percent signs
        // literal instead of expanding variables.
        string V_path = '"' + ((C_Preview_zip)THIS.hard_link.Obj).F_Path.Replace("%", "%%") + '"';
        // The lowercased extension picks the archive kind; M_Archiver_how_open then picks the
        // tool: "path" uses the configured program for that kind, "7z" or "rar" use those
        // programs, and any other value falls back to the default command-line tool.
        switch (C_String_functions.M_Lower(C_File_path.M_Ext(((C_Preview_zip)THIS.hard_link.Obj).F_Path)))
          {
          case ".zip":
            switch (((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_how_open("zip"))
              {
              case "path":
                V_command.Add(((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("zip", true) + " -l " + V_path);
                break;
              case "7z":
                ((C_Preview_zip) THIS.hard_link.Obj.write).F_used_7z= true;
                V_command.Add(((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("7z", true) + " l  -y -p " + V_path);
                break;
              case "rar":
                V_command.Add(((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("rar", true) + " l -p- " + V_path);
                break;
              default:
                V_command.Add("unzip  -l " + V_path);
                break;
              }
            break;
          case ".7z":
            switch (((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_how_open("7z"))
              {
              case "path":
                V_command.Add(((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("7z", true) + " l -y -p " + V_path);
                break;
              case "rar":
                V_command.Add(((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("rar", true) + " l -p- " + V_path);
                break;
              default:
                V_command.Add("7z l -y -p " + V_path);
                break;
              }
            break;
          case ".rar":
            switch (((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_how_open("rar"))
              {
              case "path":
                V_command.Add(((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("rar", true) + " l -p- " + V_path);
                break;
              case "7z":
                ((C_Preview_zip) THIS.hard_link.Obj.write).F_used_7z= true;
                V_command.Add(((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("7z", true) + " l  -y -p " + V_path);
                break;
              default:
                V_command.Add("rar l -p- " + V_path);
                break;
              }
            break;
          // For tar and its compressed forms, a flag letter is chosen first: "z" for .gz, "j" for
          // .bz2, none for plain .tar, giving "tar -ztf", "tar -jtf" or "tar -tf".
          case ".tar":
          case ".gz":
          case ".bz2":
            switch (C_String_functions.M_Lower(C_File_path.M_Ext(((C_Preview_zip)THIS.hard_link.Obj).F_Path)))
              {
              case ".gz":
                V_x= "z";
                break;
              case ".bz2":
                V_x= "j";
                break;
              }
            switch (((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_how_open("tar"))
              {
              case "7z":
                ((C_Preview_zip) THIS.hard_link.Obj.write).F_used_7z= true;
                V_command.Add(((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("7z", true) + " l " + V_path);
                break;
              case "rar":
                V_command.Add(((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("rar", true) + " l -p- " + V_path);
                break;
              default:
                // F_tar_used makes M_do_load_cat copy every output line verbatim instead of
                // parsing a table.
                V_command.Add("tar -" + V_x + "tf " + V_path);
                ((C_Preview_zip) THIS.hard_link.Obj.write).F_tar_used= true;
                break;
              }
            break;
          }
        // Redirects the listing command, always the last line added so far, into the quoted .out
        // file.
        V_command.set_str(V_command.Count - 1, V_command.get_str(V_command.Count - 1) + " > " + '"' + ((C_Preview_zip)THIS.hard_link.Obj).F_waiting_file + '"');
        // Runs a single local ping with its output discarded before the remaining lines run.
        V_command.Add("@ping 127.0.0.1 -n 1 >nul");
        // Appends one more line to the .out file; on Windows, M_load_cat splits the content on
        // CRLF.
        V_command.Add("@echo >> " + '"' + ((C_Preview_zip)THIS.hard_link.Obj).F_waiting_file + '"');
        // Writes the completion marker that M_want_cat polls for; this must stay after the listing
        // command so the marker appears only after the output is written.
        V_command.Add("@echo ok > " + '"' + C_File_path.M_Change_ext(((C_Preview_zip)THIS.hard_link.Obj).F_waiting_file, ".ok") + '"');
        V_str= C_File_path.M_Change_ext(((C_Preview_zip)THIS.hard_link.Obj).F_waiting_file, ".cmd");
                
        // With temp clearing on, the script ends by deleting itself.
        if (C_Preview_zip.M_clear_temp())
          {
          V_command.Add("@del " + '"' + V_str + '"' + " /q");
          }
        // The script is saved through C_Text_file with F_Encoding 2 at the .cmd path.
        AL4.AL4_object.Object_assign_hard(ref V_o, C_Text_file.New().Obj);
        ((C_Text_file) V_o.Obj.write).F_Path= V_str;
                
        ((C_Text_file) V_o.Obj.write).F_Encoding= 2;
                
        ((C_Text_file)V_o.Obj).Do.M_Save(V_command);
        }
      else if (((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Is_linux())
        {
        // The path is single-quoted for bash, with each embedded ' written as '\'' so it closes,
        // escapes and reopens the quote.
        string V_path = "'" + ((C_Preview_zip)THIS.hard_link.Obj).F_Path.Replace("'", "'\\''") + "'";
        // Same selection of archive kind and tool as the Windows branch; the command switches
        // differ.
        switch (C_String_functions.M_Lower(C_File_path.M_Ext(((C_Preview_zip)THIS.hard_link.Obj).F_Path)))
          {
          case ".zip":
            switch (((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_how_open("zip"))
              {
              case "path":
                V_command.Add(((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("zip", true) + " -l " + V_path);
                break;
              case "7z":
                ((C_Preview_zip) THIS.hard_link.Obj.write).F_used_7z= true;
                V_command.Add(((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("7z", true) + " l " + V_path);
                break;
              case "rar":
                V_command.Add(((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("rar", true) + " l " + V_path);
                break;
              default:
                V_command.Add("unzip  -l " + V_path);
                break;
              }
            break;
          case ".7z":
            switch (((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_how_open("7z"))
              {
              case "path":
                V_command.Add(((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("7z", true) + " l " + V_path);
                break;
              case "rar":
                V_command.Add(((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("rar", true) + " l " + V_path);
                break;
              default:
                V_command.Add("7z l " + V_path);
                break;
              }
            break;
          case ".rar":
            switch (((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_how_open("rar"))
              {
              case "path":
                V_command.Add(((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("rar", true) + " l " + V_path);
                break;
              case "7z":
                ((C_Preview_zip) THIS.hard_link.Obj.write).F_used_7z= true;
                V_command.Add(((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("7z", true) + " l " + V_path);
                break;
              default:
                V_command.Add("rar l " + V_path);
                break;
              }
            break;
          case ".tar":
          case ".gz":
          case ".bz2":
            switch (C_String_functions.M_Lower(C_File_path.M_Ext(((C_Preview_zip)THIS.hard_link.Obj).F_Path)))
              {
              case ".gz":
                V_x= "z";
                break;
              case ".bz2":
                V_x= "j";
                break;
              }
            switch (((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_how_open("tar"))
              {
              case "7z":
                ((C_Preview_zip) THIS.hard_link.Obj.write).F_used_7z= true;
                V_command.Add(((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("7z", true) + " l " + V_path);
                break;
              case "rar":
                V_command.Add(((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("rar", true) + " l " + V_path);
                break;
              default:
                V_command.Add("tar -" + V_x + "tf " + V_path);
                ((C_Preview_zip) THIS.hard_link.Obj.write).F_tar_used= true;
                break;
              }
            break;
          }
        // Redirects the last command into the .out file, as on Windows.
        V_command.set_str(V_command.Count - 1, V_command.get_str(V_command.Count - 1) + " > " + '"' + ((C_Preview_zip)THIS.hard_link.Obj).F_waiting_file + '"');
        // The marker is written after the listing, so its presence means the output file is
        // complete.
        V_command.Add("echo ok > " + '"' + C_File_path.M_Change_ext(((C_Preview_zip)THIS.hard_link.Obj).F_waiting_file, ".ok") + '"');
        // On Linux the script has a .sh extension and is run by bash below.
        V_str= C_File_path.M_Change_ext(((C_Preview_zip)THIS.hard_link.Obj).F_waiting_file, ".sh");
                
        // With temp clearing on, the script removes itself as its last command.
        if (C_Preview_zip.M_clear_temp())
          {
          V_command.Add("rm " + V_str);
          }
        // Saved as Unix text.
        C_Text_file.M_Unix_text_save(V_str, V_command);
        }
      else
        {
        // On any other OS the path is logged and F_Is_preparing stays false, so the next repaint
        // goes through this whole build again.
        AL4.AL4_system.Write("not implemented: " + ((C_Preview_zip)THIS.hard_link.Obj).F_Path + "\r\n");
        return;
        }
      // A process is started only when none is held; F_Process is kept afterwards so DESTRUCT can
      // terminate it.
      if (AL4.AL4_system.Is_none(((C_Preview_zip)THIS.hard_link.Obj).F_Process))
        {
        // Off Windows the script is passed as an argument to /bin/bash.
        if (((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Is_windows() == false)
          {
          AL4.AL4_object.Object_assign_hard(ref ((C_Preview_zip) THIS.hard_link.Obj.write).F_Process, C_Process.M_Create("/bin/bash", V_str, false).Obj);
                  
          ((C_Preview_zip)THIS.hard_link.Obj).F_Process.Ref_dec_hard();
          }
        else
          {
          // On Windows the .cmd file is started directly with no arguments.
          AL4.AL4_object.Object_assign_hard(ref ((C_Preview_zip) THIS.hard_link.Obj.write).F_Process, C_Process.M_Create(V_str, "", false).Obj);
                  
          ((C_Preview_zip)THIS.hard_link.Obj).F_Process.Ref_dec_hard();
          }
        }
      ((C_Preview) THIS.hard_link.Obj.write).F_Is_preparing= true;
      }
      catch (OutOfMemoryException Exc)
        {
        // Reports the out-of-memory error; nested calls rethrow, the outermost returns without
        // marking the preview as preparing.
        AL4.AL4_system.Any_exception(Exc);
        if (AL4.AL4_system.Recursion_counter > 1)
          {
          throw;
          }
        return;
        }
      finally
      {V_start.Discard_struct();
      // Releases the random generator and text-file references and empties the command list on
      // every exit path.
      V_r.Ref_dec_hard();
      V_command.Clear();
      V_o.Ref_dec_hard();}
      }
    /// <summary>
    /// Reads the finished .out file into lines, removes the marker and, if temp clearing is on, the
    /// output file, then passes the lines to M_do_load_cat.
    /// </summary>
    public virtual void M_load_cat()
      {
      string V_str = "";
      AL4.DynAStr V_command = new AL4.DynAStr();
      Ref_obj V_o = C_Text_file.NoneObj_C_Text_file.hard_link;
      try
      {
      // Windows output is read with M_Oem_file_to_string and split on CRLF; other systems read it
      // through C_Text_file with F_Encoding 2.
      if (((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Is_windows())
        {
        V_str= C_File_path.M_Oem_file_to_string(((C_Preview_zip)THIS.hard_link.Obj).F_waiting_file);
                
        V_command.Delete_range(0, 2147483647L);
        C_String_functions.M_Split(V_command, V_str, "\r\n");
        }
      else
        {
        AL4.AL4_object.Object_assign_hard(ref V_o, C_Text_file.New().Obj);
        ((C_Text_file) V_o.Obj.write).F_Path= ((C_Preview_zip)THIS.hard_link.Obj).F_waiting_file;
                
        ((C_Text_file) V_o.Obj.write).F_Encoding= 2;
                
        ((C_Text_file)V_o.Obj).Do.M_Load(V_command);
        }
      // Deleting the marker means a later poll cannot load the same output twice.
      C_File_path.M_Delete_file(C_File_path.M_Change_ext(((C_Preview_zip)THIS.hard_link.Obj).F_waiting_file, ".ok"));
      if (C_Preview_zip.M_clear_temp())
        {
        C_File_path.M_Delete_file(((C_Preview_zip)THIS.hard_link.Obj).F_waiting_file);
        }
      // Parsing runs only after the files are handled, so a parse failure does not leave a stale
      // marker behind.
      THIS.Do.M_do_load_cat(V_command);
      }
      finally
      {V_command.Clear();
      V_o.Ref_dec_hard();}
      }
    /// <summary>
    /// Turns the listing lines in X_text into F_Cat. Tar output is copied verbatim. Table output is
    /// cut at the name column and reduced to unique top-level entries, with directories given a
    /// trailing separator, then sorted. Output without a dashed header sets the no-archiver flag.
    /// </summary>
    public virtual void M_do_load_cat(AL4.ArrayStr X_text)
      {
      // Temporary lists for the sort are allocated here and released in the finally.
      System.Collections.Generic.List<AL4.ArrayAny> temps2 = AL4.ArrayAny.allocate_list_temps();
      bool V_win8 = false;
      string V_str = "";
      bool V_b = false;
      long V_p1 = 0L;
      long V_i = 0L;
      bool V_s_dir = false;
      try
      {
      // On Windows without .NET, each line goes through M_Oem_to_string before parsing.
      V_win8= ((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Is_windows();
      V_win8= V_win8 && ((C_Color_commander)((C_Preview_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Is_dot_net() == false;
      if (V_win8)
        {
        for(int ForEndVar1 = X_text.Count, Idx2 = 0; Idx2 < ForEndVar1; Idx2++)
          {
          V_str= X_text.get_str(Idx2);
          X_text.set_str(Idx2, C_String_functions.M_Oem_to_string(V_str));
          }
        }
      // V_b becomes true once the dashed header line is seen; lines before it are skipped.
      V_b= false;
      for(int ForEndVar5 = X_text.Count, Idx6 = 0; Idx6 < ForEndVar5; Idx6++)
        {
        V_str= X_text.get_str(Idx6);
                
        // With F_tar_used every line is added as-is, and V_b stays false, so the no-archiver flag
        // below is also set; M_Paint still shows these lines because it checks the entry count
        // first.
        if (((C_Preview_zip)THIS.hard_link.Obj).F_tar_used)
          {
          ((C_Preview_zip) THIS.hard_link.Obj.write).F_Cat.Add(V_str);
          }
        else if (V_b == false)
          {
          // The header separator is a line longer than 4 characters whose right-trimmed text ends
          // in "----"; the column after its last space is taken as the start of the name field.
          if (C_String_functions.M_Ending(C_String_functions.M_TrimR(V_str), "----") && V_str.Length > 4)
            {
            // E.g. in "---------  ----------  ----" the last space is at index 22, so names are
            // read from column 23.
            V_p1= C_String_functions.M_Find_last(V_str, " ") + 1L;
            V_b= true;
            }
          }
        else
          {
          // A later line starting with "---" after trimming is the footer separator, which ends
          // the table.
          if (C_String_functions.M_Starting(C_String_functions.M_Trim(V_str), "---")) break;
          // If the character just left of V_p1 is not a space, V_p1 moves back to just after the
          // nearest space, so a row whose name starts further left is not cut mid-word; V_p1
          // carries over to later rows and only moves left.
          for (V_i = V_p1 - 1L; V_i >= 0L; V_i--)
            {
            if (" ".Equals(AL4.AL4_system.Single_symbol(V_str, (int)V_i)))
              {
              V_p1= V_i + 1L;
              break;
              }
            }
          // Takes the name from V_p1 to the end of the line, turns "/" into the platform separator
          // and trims it.
          V_str= C_String_functions.M_Trim(C_String_functions.M_Replace_all(AL4.AL4_system.Substring(V_str, (int)V_p1, V_str.Length - 1), "/", C_String_functions.M_Path_sep()));
                  
          // Names containing a separator are reduced to their first component, unless they are a
          // single separator at the end, i.e. already a top-level directory.
          if (C_String_functions.M_Path_sep().Length > 0 && V_str.IndexOf(C_String_functions.M_Path_sep()) >= 0)
            {
            // E.g. "docs" + sep + "a.txt" becomes "docs" + sep: the end index of Substring is
            // inclusive, as its to-end use above shows, so the separator is kept.
            if (C_String_functions.M_Count_char(V_str, C_String_functions.M_Path_sep()) > 1L || C_String_functions.M_Path_sep().Equals(AL4.AL4_system.Single_symbol(V_str, V_str.Length - 1)) == false)
              {
              V_str= AL4.AL4_system.Substring(V_str, 0, V_str.IndexOf(C_String_functions.M_Path_sep()));
              }
            }
          // A trailing separator marks a directory.
          V_s_dir= C_String_functions.M_Path_sep().Equals(AL4.AL4_system.Single_symbol(V_str, V_str.Length - 1));
          // For rar archives or 7z output, a "D.." in the attribute text before the name column
          // also marks a directory, for listings that print directories without a trailing
          // separator.
          if (".rar".Equals(C_String_functions.M_Lower(C_File_path.M_Ext(((C_Preview_zip)THIS.hard_link.Obj).F_Path))) || ((C_Preview_zip)THIS.hard_link.Obj).F_used_7z)
            {
            // The attribute test reads the original line in X_text, since V_str now holds only the
            // name.
            V_s_dir= V_s_dir || "D..".Length > 0 && AL4.AL4_system.Substring(X_text.get_str(Idx6), 0, (int)(V_p1 - 1L)).IndexOf("D..") >= 0;
            }
          // Directories get a trailing separator, so the duplicate check and the paint code treat
          // them uniformly.
          if (V_s_dir)
            {
            V_str= C_String_functions.M_Trailing_slash(V_str);
            }
          // Each top-level entry is added once, even when many files inside it were listed.
          if (((C_Preview_zip)THIS.hard_link.Obj).F_Cat.IndexOf(V_str) < 0)
            {
            ((C_Preview_zip) THIS.hard_link.Obj.write).F_Cat.Add(V_str);
            }
          }
        }
      // No header means the output was not a recognized table, e.g. the archiver was not found;
      // paint then shows the setup button.
      if (V_b == false)
        {
        ((C_Preview_zip) THIS.hard_link.Obj.write).F_detected_no_archiver= true;
        return;
        }
      // A table with no entries still gets one empty string, so the non-empty F_Cat stops
      // M_want_cat from starting the listing again.
      if (((C_Preview_zip)THIS.hard_link.Obj).F_Cat.Count == 0)
        {
        ((C_Preview_zip) THIS.hard_link.Obj.write).F_Cat.Add("");
        return;
        }
      // Each directory is rewritten as "!" + name + ">" + name, so the sort compares the
      // "!"-prefixed key while the part after ">" keeps the real name.
      for(int ForEndVar9 = ((C_Preview_zip)THIS.hard_link.Obj).F_Cat.Count, Idx10 = 0; Idx10 < ForEndVar9; Idx10++)
        {
        V_str= ((C_Preview_zip)THIS.hard_link.Obj).F_Cat.get_str(Idx10);
        if (C_String_functions.M_Ending(V_str, C_String_functions.M_Path_sep()))
          {
          ((C_Preview_zip) THIS.hard_link.Obj.write).F_Cat.set_str(Idx10, "!" + V_str + ">" + V_str);
          }
        }
      // Sorts all of F_Cat in place, from index 0 to Count − 1.
      C_Sorting.M_Sort_str(AL4.FixAStr.new_FixAStr(temps2, ((C_Preview_zip)THIS.hard_link.Obj).F_Cat, 0, ((C_Preview_zip)THIS.hard_link.Obj).F_Cat.Count - 1));
      // Strips everything up to and including the first ">", restoring the directory names after
      // sorting.
      for(int ForEndVar11 = ((C_Preview_zip)THIS.hard_link.Obj).F_Cat.Count, Idx12 = 0; Idx12 < ForEndVar11; Idx12++)
        {
        V_str= ((C_Preview_zip)THIS.hard_link.Obj).F_Cat.get_str(Idx12);
        if (">".Length > 0 && V_str.IndexOf(">") >= 0)
          {
          ((C_Preview_zip) THIS.hard_link.Obj.write).F_Cat.set_str(Idx12, AL4.AL4_system.Substring(V_str, V_str.IndexOf(">") + 1, V_str.Length - 1));
          }
        }
      }
      catch (OutOfMemoryException Exc)
        {
        AL4.AL4_system.Any_exception(Exc);
        if (AL4.AL4_system.Recursion_counter > 1)
          {
          throw;
          }
        return;
        }
      finally
      {AL4.ArrayAny.release_temp_lists(temps2);}
      }
    /// <summary>
    /// Stores a copy of the pointer position for M_Paint's highlight test and asks the editor to
    /// repaint only the button area when hover state changes; returns false.
    /// </summary>
    public override bool M_Mouse_move(AL4.Ref_obj X_M, byte X_B)
      {
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
      AL4_system.Recursion_counter++;try
        {
        bool Result_b = false;
        
        // A clone is kept so the caller's point object may change without affecting the stored
        // position.
        AL4.AL4_object.Object_assign_hard(ref ((C_Preview_zip) THIS.hard_link.Obj.write).F_last_mouse_pos, ((AL4.Structure_any)X_M.Obj).Clone().Obj);
                
        ((C_Preview_zip)THIS.hard_link.Obj).F_last_mouse_pos.Ref_dec_hard();
        // F_highlighted holds the state from the last paint; a mismatch means the pointer crossed
        // the button edge, so the button rectangle is invalidated and the next paint recomputes
        // the highlight.
        if (((C_Preview_zip)THIS.hard_link.Obj).F_highlighted != C_Geometry.M_In(X_M, ((C_Preview_zip)THIS.hard_link.Obj).F_button_r))
          {
          ((C_Paint_table)((C_Color_commander)((C_Preview)THIS.hard_link.Obj).F_Main_.Obj).F_Editor.Obj).Do.M_Invalidate_rect(((C_Preview_zip)THIS.hard_link.Obj).F_button_r);
          }
        return Result_b;} catch (TooDeepRecursionException Exc)
        {
        AL4_system.Any_exception(Exc);
        if (AL4_system.Recursion_counter > 1) {throw;}
        return false;
        }
      finally
        {AL4_system.Recursion_counter--;}
      }
    /// <summary>
    /// Opens the archiver setup when the button is clicked while no archiver output was recognized;
    /// returns false in every case.
    /// </summary>
    public override bool M_Mouse_down(AL4.Ref_obj X_M, byte X_B)
      {
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
      AL4_system.Recursion_counter++;try
        {
        bool Result_b = false;
        // Clicks outside the button rectangle are ignored.
        if (C_Geometry.M_In(X_M, ((C_Preview_zip)THIS.hard_link.Obj).F_button_r) == false) return Result_b;
        // F_button_r keeps its last value even while a listing is shown, so this flag check limits
        // the action to the button state.
        if (((C_Preview_zip)THIS.hard_link.Obj).F_detected_no_archiver == false) return Result_b;
                
        ((C_Color_commander)((C_Preview)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Show_setup_zip();
        return Result_b;} catch (TooDeepRecursionException Exc)
        {
        AL4_system.Any_exception(Exc);
        if (AL4_system.Recursion_counter > 1) {throw;}
        return false;
        }
      finally
        {AL4_system.Recursion_counter--;}
      }
    }
  }
