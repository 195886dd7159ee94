/*
 * Drives the copy/move progress window's events: painting its label and progress boxes, closing,
 * menu commands, key handling, activation, resizing and moving, plus a chunked byte-by-byte file
 * comparison. Most handlers share one guard: they throw TooDeepRecursionException when
 * AL4_system.Recursion_counter passes its limit, increment the counter, and decrement it in
 * finally. When the exception is caught, it is reported and rethrown only while an outer guarded
 * call is still active. M_paint sends progress boxes to M_paint_progress. M_files_equal sets
 * F_comparing and updates F_Progress_value_s, so during a comparison the source box repaints with
 * a different bar colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
using EvviTor;
using static AL4.AL4_object;
using static AL4.AL4_system;
using static AL4.File_stream;
using static AL4.Regex_tools;
using static AL4.Long_int;
using static AL4.String_tools;
using static AL4.Text_file;
namespace EvviTor
  { 
  public partial class Methods_C_Copy_move : Methods_C_Form_common
      // ******************** = ******************** //
      {
      // ---------------------------------------- //
      public override void M_paint () {
        // The limit check runs before the increment and outside the try, so a throw here leaves
        // the counter unchanged and the finally's decrement is never reached.
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
          throw new TooDeepRecursionException();}
        AL4_system.Recursion_counter ++;
        // outer_ starts as the None canvas link, so the finally always has an object to release
        // even when no case assigns a real canvas.
        Ref_obj outer_ = C_Canvas.NoneObj_C_Canvas.hard_link;
        Ref_obj t1 = C_Geometry.St_point.New();
        // Here starts the manual code part of the method. }
        try{
        // Dispatch is on the alias of the control that raised the paint event; any alias not
        // listed falls to default and paints as the base form does.
        switch (Convert.ToString(THIS.Do.M_sender_alias())) {
          case "LABEL_ELAPSED": {
          // The elapsed label is erased and redrawn at its top-left corner with a font size scaled
          // by the main window's F_Scale; a scale of 1.5 gives size 15.
          AL4_object.Object_assign_hard (ref outer_, ((C_Paintbox)((C_Copy_move)THIS.hard_link.Obj).F_Label_elapsed.Obj).F_Canvas.Obj); 
          ((C_Canvas)outer_.Obj).Do.M_Erase  (); 
          ((C_Font)((C_Canvas)outer_.Obj).F_Font.Obj.write).F_Size  = 10.0 * ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Scale; 
          // Assigning a freshly returned geometry value and then calling Ref_dec_hard on the same
          // reference is a pairing used throughout this class; keep each pair together when
          // editing.
          AL4_object.Object_assign_hard (ref t1, (C_Geometry.M_Pt (0.0, 0.0)).Obj); // left, top 
          t1.Ref_dec_hard  (); 
          ((C_Canvas)outer_.Obj).Do.M_Text  (t1, ((C_Copy_move)THIS.hard_link.Obj).F_Label_elapsed_text);
            } break;
          // These two paintboxes need nothing beyond the inherited painting.
          case "PAINTBOX_UP": case "PAINTBOX_SPACE":
            { base.M_paint  ();} break;
          // The count box passes an empty second text, so M_paint_progress draws a single text
          // line.
          case "P_COUNT":
            { THIS.Do.M_paint_progress  (((C_Copy_move)THIS.hard_link.Obj).F_P_Count, ((C_Copy_move)THIS.hard_link.Obj).F_Progress_count, ((C_Copy_move)THIS.hard_link.Obj).F_Count_text, "");} break;
          // The source/destination box shows the source text on the first line and the destination
          // text on the second.
          case "P_PROGRESS_S":
            { THIS.Do.M_paint_progress  (((C_Copy_move)THIS.hard_link.Obj).F_P_Progress_s, ((C_Copy_move)THIS.hard_link.Obj).F_Progress_value_s, ((C_Copy_move)THIS.hard_link.Obj).F_Source_text, ((C_Copy_move)THIS.hard_link.Obj).F_Dest_text);} break; 
          default:
            { base.M_paint  ();} break;
          } // End of switch
        // Here ends the manual code part of the method. }
        }
        catch (TooDeepRecursionException e) 
          {AL4_system.Any_exception (e); 
          // The counter still includes this call because the finally has not run yet, so a value
          // above 1 means an outer guarded call exists. The outermost call (counter 1) reports the
          // error and returns instead of rethrowing.
          if (AL4_system.Recursion_counter > 1) {
            throw;}
          return;}
        finally {
          // Undoes the increment and releases the canvas and point, on every path out of the try.
          AL4_system.Recursion_counter --; 
          outer_.Ref_dec_hard (); 
          t1.Discard_struct ();} }
      /// <summary>
      /// Draws a progress box on X_Box's canvas. It erases the box, fills a bar X_Value percent
      /// wide, and for the count box overlays a second bar for skipped files. It then writes one or
      /// two text lines and draws a frame. Pen style, background and brush are each restored in
      /// their own finally, so a failure while drawing does not leave the shared canvas changed.
      /// </summary>
      public virtual void M_paint_progress (Ref_obj X_Box, double X_Value, string X_Text1, string X_Text2) {
        Ref_obj outer_ = C_Canvas.NoneObj_C_Canvas.hard_link;
        Ref_obj LOC3_rect = C_Geometry.St_rect.New();
        double LOC4_perc = 0.0;
        Ref_obj LOC5_rect = C_Geometry.St_rect.New();
        Ref_obj LOC6_pt = C_Geometry.St_point.New();
        Ref_obj LOC7_pt = C_Geometry.St_point.New();
        Ref_obj LOC8_rect = C_Geometry.St_rect.New();
        // Here starts the manual code part of the method. }
        try{
        // The canvas is reset to fixed background and foreground colours before erasing, so each
        // repaint starts from the same state.
        AL4_object.Object_assign_hard (ref outer_, ((C_Paintbox)X_Box.Obj).F_Canvas.Obj); 
        ((C_Canvas)outer_.Obj.write).F_Background = 4290822336;
        ((C_Canvas)outer_.Obj.write).F_Foreground = 4278190080;
        ((C_Canvas)outer_.Obj).Do.M_Erase  (); 
        // Pen style 1 is used only for the filled bars and is put back before the text and frame
        // are drawn.
        byte LOC1_save0 = ((C_Canvas)outer_.Obj).F_Pen_style;
        try {
          ((C_Canvas)outer_.Obj.write).F_Pen_style = 1;
          // The saved background is restored after the bars, so the text and frame do not inherit
          // the bar colour.
          long LOC2_save1 = ((C_Canvas)outer_.Obj).F_Background;
          try {
            ((C_Canvas)outer_.Obj.write).F_Background  = C_Canvas.M_Mix (4294967040, 4290822336);
            // While M_files_equal is comparing, the source box's bar uses a different mix, which
            // marks comparison apart from copying.
            if ((THIS.Do.M_sender().Obj == ((C_Copy_move)THIS.hard_link.Obj).F_P_Progress_s.Obj) 
                && ((C_Copy_move)THIS.hard_link.Obj).F_comparing) {
              ((C_Canvas)outer_.Obj.write).F_Background = C_Canvas.M_Mix (4278255615, 4290822336);}
            // Bar width is box width times X_Value over 100; a 200-wide box at 37.5 gives a
            // 75-wide bar, at full box height.
            AL4_object.Object_assign_hard (ref LOC3_rect, (C_Geometry.St_rect.New()).Obj);
            ((C_Geometry.St_rect)LOC3_rect.Obj.write).f_Width = AL4_system.Safe_div (((C_Paintbox)X_Box.Obj).Do.M_Width() * X_Value, 100);
            ((C_Geometry.St_rect)LOC3_rect.Obj.write).f_Height = ((C_Paintbox)X_Box.Obj).Do.M_Height();
            ((C_Canvas)outer_.Obj).Do.M_Rect  (LOC3_rect); 
            // The skipped overlay is drawn only on the count box and only when something was
            // skipped.
            if ((THIS.Do.M_sender().Obj == ((C_Copy_move)THIS.hard_link.Obj).F_P_Count.Obj)
                && ((C_Copy_move)THIS.hard_link.Obj).F_skept_count > 0) {
              // A nested save restores the first bar's colour after the overlay.
              long LOC9_save2 = ((C_Canvas)outer_.Obj).F_Background;
              try {
                ((C_Canvas)outer_.Obj.write).F_Background = C_Canvas.M_Mix (4278255615, 4290822336);
                // The skipped share is a percentage of queued plus already-processed items: 5
                // skipped against 10 queued and 40 total_queued gives 10, so a 200-wide box gets a
                // 20-wide overlay.
                LOC4_perc = AL4_system.Safe_div (((C_Copy_move)THIS.hard_link.Obj).F_skept_count * 100.0, ((C_Copy_move)THIS.hard_link.Obj).F_Queue.Count + ((C_Copy_move)THIS.hard_link.Obj).F_total_queued);
                AL4_object.Object_assign_hard (ref LOC5_rect, (C_Geometry.St_rect.New()).Obj);
                ((C_Geometry.St_rect)LOC5_rect.Obj.write).f_Width = AL4_system.Safe_div (((C_Paintbox)X_Box.Obj).Do.M_Width() * LOC4_perc, 100);
                ((C_Geometry.St_rect)LOC5_rect.Obj.write).f_Height = ((C_Paintbox)X_Box.Obj).Do.M_Height();
                ((C_Canvas)outer_.Obj).Do.M_Rect  (LOC5_rect);}
              finally { ((C_Canvas)outer_.Obj.write).F_Background = LOC9_save2;}}}
            finally { ((C_Canvas)outer_.Obj.write).F_Background = LOC2_save1;}}
          finally { ((C_Canvas)outer_.Obj.write).F_Pen_style = LOC1_save0;}
        // The first text line starts one unit inside the top-left corner, and the optional second
        // line sits 20 units lower.
        AL4_object.Object_assign_hard (ref LOC6_pt, (C_Geometry.M_Pt (1.0, 1.0)).Obj);
        LOC6_pt.Ref_dec_hard  (); 
        ((C_Canvas)outer_.Obj).Do.M_Text  (LOC6_pt, X_Text1);
        if (!"".Equals(X_Text2)) { 
          AL4_object.Object_assign_hard (ref LOC7_pt, (C_Geometry.M_Pt (1.0, 21.0)).Obj);
          LOC7_pt.Ref_dec_hard  (); 
          ((C_Canvas)outer_.Obj).Do.M_Text  (LOC7_pt, X_Text2);}
        // The frame is drawn with brush style 1, and the brush is restored afterwards.
        byte LOC11_save3 = ((C_Canvas)outer_.Obj).F_Brush;
        try {
          ((C_Canvas)outer_.Obj.write).F_Brush = 1;
          // Width and height are reduced by one so the frame's right and bottom edges stay inside
          // the box.
          AL4_object.Object_assign_hard (ref LOC8_rect, (C_Geometry.St_rect.New()).Obj);
          ((C_Geometry.St_rect)LOC8_rect.Obj.write).f_Width = ((C_Paintbox)X_Box.Obj).Do.M_Width() - 1;
          ((C_Geometry.St_rect)LOC8_rect.Obj.write).f_Height = ((C_Paintbox)X_Box.Obj).Do.M_Height() - 1;
          ((C_Canvas)outer_.Obj).Do.M_Rect  (LOC8_rect); 
          // Background color is not important, Brush style is. }
        } finally { ((C_Canvas)outer_.Obj.write).F_Brush = LOC11_save3;}
        // Here ends the manual code part of the method. }
        }
        finally { 
          // Every struct is discarded here, including LOC7_pt when no second line was drawn.
          outer_.Ref_dec_hard (); 
          LOC3_rect.Discard_struct ();
          LOC5_rect.Discard_struct ();
          LOC6_pt.Discard_struct ();
          LOC7_pt.Discard_struct ();
          LOC8_rect.Discard_struct ();} }
      /// <summary>
      /// On every path that is not an exception, the result is 1. When the copy was cancelled or
      /// the timer is still active, the method returns before hiding anything, so the window, its
      /// saved width and the progress totals stay as they are. The result is 0 only when a
      /// recursion error is swallowed at the outermost level.
      /// </summary>
      public override byte M_closing () {
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
          throw new TooDeepRecursionException();}
        AL4_system.Recursion_counter ++;
        byte result_ = 0;
        // Here starts the manual code part of the method. }
        try{
        result_ = 1; 
        if (((C_Copy_move)THIS.hard_link.Obj).F_Cancelled || ((C_Timer)((C_Copy_move)THIS.hard_link.Obj).F_Timer.Obj).Do.M_Active()) {
          return result_;}
        // The width is stored by M_before_hide before M_Hide runs; reversing the order would
        // record the size of a window that is already hidden.
        THIS.Do.M_before_hide  (); 
        ((C_Copy_move)THIS.hard_link.Obj.write).F_total_progress_prev = 0;
        ((C_Copy_move)THIS.hard_link.Obj.write).F_total_progress = 0;
        // After hiding, both progress totals start from zero for the next operation, and the
        // details window is hidden along with this one.
        THIS.Do.M_Hide  (); 
        ((C_Copy_details)((C_Copy_move)THIS.hard_link.Obj).F_Details_form.Obj).Do.M_Hide  (); 
        // Here ends the manual code part of the method. }
        return result_;}
        catch (TooDeepRecursionException e) 
          {AL4_system.Any_exception (e); 
          if (AL4_system.Recursion_counter > 1) {
            throw;}
          return 0;}
        finally {AL4_system.Recursion_counter --;} }
      /// <summary>
      /// Applies the menu command named in F_menu_alias to this operation's settings. Unknown
      /// aliases do nothing.
      /// </summary>
      public override void M_menu_item () {
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
          throw new TooDeepRecursionException();}
        AL4_system.Recursion_counter ++;
        // outer_ only holds a real dialog in the RUN_APP branch; otherwise the finally releases
        // the None placeholder.
        Ref_obj outer_ = C_Select_app.NoneObj_C_Select_app.hard_link;
          // Here starts the manual code part of the method. }
        try{
        switch (Convert.ToString(((C_Copy_move)THIS.hard_link.Obj).F_menu_alias)) {
          // The four 5-minute pause aliases are stored as they are, the other three are written as
          // literals, and NO_PAUSE stores an empty string.
          case "5+5": case "5-10": case "5-20": case "5-30":
            { ((C_Copy_move)THIS.hard_link.Obj.write).F_Auto_pause = ((C_Copy_move)THIS.hard_link.Obj).F_menu_alias; 
              } break;
          case "10+5":
            { ((C_Copy_move)THIS.hard_link.Obj.write).F_Auto_pause = "10+5";
              } break;
          case "20+5":
            { ((C_Copy_move)THIS.hard_link.Obj.write).F_Auto_pause = "20+5"; 
             } break;
          case "30+5":
            { ((C_Copy_move)THIS.hard_link.Obj.write).F_Auto_pause = "30+5"; 
              } break;
          case "NO_PAUSE":
            { ((C_Copy_move)THIS.hard_link.Obj.write).F_Auto_pause = "";
              } break;
          // Each of these three commands flips its flag, so choosing it twice restores the
          // original value.
          case "SKIP_TEMP":
            { ((C_Copy_move)THIS.hard_link.Obj.write).F_Skip_temp_files = !((C_Copy_move)THIS.hard_link.Obj).F_Skip_temp_files;
              } break;
          case "SHORTEN_LONG":
            { ((C_Copy_move)THIS.hard_link.Obj.write).F_Shorten_long = !((C_Copy_move)THIS.hard_link.Obj).F_Shorten_long;
              } break;
          case "SILENT":
            { ((C_Copy_move)THIS.hard_link.Obj.write).F_Silent_total = !((C_Copy_move)THIS.hard_link.Obj).F_Silent_total; 
              } break;
          // Stopping is set and Cancelled cleared. M_files_equal returns false at its next check
          // of either flag.
          case "STOP_BUT_CURRENT":
            { 
              ((C_Copy_move)THIS.hard_link.Obj.write).F_Stopping = true;
              ((C_Copy_move)THIS.hard_link.Obj.write).F_Cancelled = false;} break;
          // The details window is created only on the first request. Its weak links to the screen
          // and to this form are set before CONSTRUCT, and later requests only show it again.
          case "DETAILS":
            if (AL4_system.Is_none(((C_Copy_move)THIS.hard_link.Obj).F_Details_form)) {
              AL4_object.Object_assign_hard (ref ((C_Copy_move)THIS.hard_link.Obj.write).F_Details_form, (C_Copy_details.New()).Obj);
              AL4_object.Object_assign_weak (ref ((C_Copy_details)((C_Copy_move)THIS.hard_link.Obj).F_Details_form.Obj.write).F_Screen_, ((C_Copy_move)THIS.hard_link.Obj).F_Screen_.Obj);
              AL4_object.Object_assign_weak (ref ((C_Copy_details)((C_Copy_move)THIS.hard_link.Obj).F_Details_form.Obj.write).F_Copy_move_, THIS.hard_link.Obj);
              ((C_Copy_details)((C_Copy_move)THIS.hard_link.Obj).F_Details_form.Obj).Do.CONSTRUCT  ();}
            ((C_Copy_details)((C_Copy_move)THIS.hard_link.Obj).F_Details_form.Obj).Do.M_Show  ();
            break;
          // Shutdown replaces every earlier end action with the program name followed by its
          // argument string.
          case "SHUTDOWN":
            { ((C_Copy_move)THIS.hard_link.Obj).F_on_end.Clear();
              ((C_Copy_move)THIS.hard_link.Obj.write).F_on_end.Add("shutdown.exe");
              ((C_Copy_move)THIS.hard_link.Obj.write).F_on_end.Add("/f /s");
              } break;
          // The bell entry is appended without clearing, so it adds to whatever end actions are
          // already listed.
          case "BELL_SOUND":
            { ((C_Copy_move)THIS.hard_link.Obj.write).F_on_end.Add("BELL");
              } break;
          case "RUN_APP":
            { 
              // The application picker gets weak links to the main window and screen and no
              // open-with target, and is shown modally over this form.
              AL4_object.Object_assign_hard (ref outer_, (C_Select_app.New()).Obj);
              AL4_object.Object_assign_weak (ref ((C_Select_app)outer_.Obj.write).F_Open_with_, C_Open_by.NoneObj_C_Open_by.hard_link.Obj);
              AL4_object.Object_assign_weak (ref ((C_Select_app)outer_.Obj.write).F_Main_, ((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj);
              AL4_object.Object_assign_weak (ref ((C_Select_app)outer_.Obj.write).F_Screen_, ((C_Copy_move)THIS.hard_link.Obj).F_Screen_.Obj);
              ((C_Select_app)outer_.Obj).Do.CONSTRUCT  ();
              // Any answer other than "OK" leaves F_on_end unchanged; the finally still releases
              // the picker.
              if (!"OK".Equals(((C_Select_app)outer_.Obj).Do.M_Show_modal  (THIS.hard_link))) {
                return;}
              ((C_Copy_move)THIS.hard_link.Obj.write).F_on_end.Add(((C_Select_app)outer_.Obj).F_Path);
              ((C_Copy_move)THIS.hard_link.Obj.write).F_on_end.Add("");
              } break;
          case "RESET_ONEND":
            { ((C_Copy_move)THIS.hard_link.Obj).F_on_end.Clear();
              } break;
          default:
          {} break;
          } // End of switch
        return;
        } 
        // Here ends the manual code part of the method. }
        catch (OutOfMemoryException e) {AL4_system.Any_exception (e); 
          // Out-of-memory and recursion errors are handled the same way: report, rethrow only when
          // nested, otherwise return.
          if (AL4_system.Recursion_counter > 1) {
            throw;}
          return;}
        catch (TooDeepRecursionException e) {AL4_system.Any_exception (e); 
          if (AL4_system.Recursion_counter > 1) {
            throw;}
          return;}
        finally {
          AL4_system.Recursion_counter --; 
          // Releases either the picker or the None placeholder held by outer_.
          outer_.Ref_dec_hard ();} }
      // New tool method for COPY-MOVE. }
      public virtual bool M_files_equal (string X_f1, string X_f2) {
        // Returns true when both files opened, have equal size and match in every chunk read, or
        // when the user answers SKIP or cancels during the comparison. Returns false when a file
        // fails to open, the sizes differ, a read comes back short, a byte differs, stopping or
        // cancelling is seen before a read, or the pass limit runs out.
        bool result_ = false;
        Ref_obj LOC3_f1_stream = C_File_stream.NoneObj_C_File_stream.hard_link;
        Ref_obj LOC4_f2_stream = C_File_stream.NoneObj_C_File_stream.hard_link;
        Ref_obj LOC5_fsize1 = C_Long_int.St_long.New();
        Ref_obj LOC6_fsize2 = C_Long_int.St_long.New();
        long LOC7_length = 0;
        Ref_obj LOC8_fsize3 = C_Long_int.St_long.New();
        Ref_obj LOC9_ffs1_size = C_Long_int.St_long.New();
        AL4.DynAByte LOC10_buff1 = new AL4.DynAByte();
        AL4.DynAByte LOC11_buff2 = new AL4.DynAByte();
        Ref_obj LOC12_temp = C_Long_int.St_long.New();
        Ref_obj LOC13_temp = C_Long_int.St_long.New();
        long LOC14_i = 0;
        Ref_obj LOC15_temp = C_Long_int.St_long.New();
        Ref_obj LOC16_temp = C_Long_int.St_long.New();
        long LOC17_done = 0;
        AL4.FixAByte LOC18_farray1 = new AL4.FixAByte(0);
        AL4.FixAByte LOC19_farray2 = new AL4.FixAByte(0);
        byte LOC20_b1 = 0;
        // Here starts the manual code part of the method. }
        try{
        // The previous F_comparing value is restored in the inner finally, so painting returns to
        // normal on every exit, including the early returns.
        bool save1_ = ((C_Copy_move)THIS.hard_link.Obj).F_comparing;
        try {
          ((C_Copy_move)THIS.hard_link.Obj.write).F_comparing = true;
          AL4_object.Object_assign_hard (ref LOC3_f1_stream, (C_File_stream.M_Anyway_read_file_stream (X_f1)).Obj);
          LOC3_f1_stream.Ref_dec_hard  (); 
          AL4_object.Object_assign_hard (ref LOC4_f2_stream, (C_File_stream.M_Anyway_read_file_stream (X_f2)).Obj);
          LOC4_f2_stream.Ref_dec_hard  (); 
          AL4_object.Object_assign_hard (ref LOC5_fsize1, ((C_File_stream)LOC3_f1_stream.Obj).Do.M_Size().Obj);
          LOC5_fsize1.Ref_dec_hard  (); 
          AL4_object.Object_assign_hard (ref LOC6_fsize2, ((C_File_stream)LOC4_f2_stream.Obj).Do.M_Size().Obj);
          LOC6_fsize2.Ref_dec_hard  (); 
          // A zero handle on either stream, or a size mismatch, ends the method with false before
          // any buffers are allocated.
          if ((((C_File_stream)LOC3_f1_stream.Obj).F_Handle == 0) ||
              (((C_File_stream)LOC4_f2_stream.Obj).F_Handle == 0) ||
              !C_Long_int.M_Equal_to (LOC5_fsize1, LOC6_fsize2)) {
            return result_;}
          // Chunks are 1 MiB; a smaller file sets the chunk to its own size, so a 300-byte file
          // gets 300-byte buffers.
          LOC7_length = 1024*1024;
          AL4_object.Object_assign_hard (ref LOC8_fsize3, ((C_File_stream)LOC3_f1_stream.Obj).Do.M_Size().Obj);
          LOC8_fsize3.Ref_dec_hard  (); 
          if (C_Long_int.M_To_int (LOC8_fsize3) < LOC7_length) {
            AL4_object.Object_assign_hard (ref LOC9_ffs1_size, ((C_File_stream)LOC3_f1_stream.Obj).Do.M_Size().Obj);
            LOC9_ffs1_size.Ref_dec_hard  (); 
            LOC7_length = C_Long_int.M_To_int (LOC9_ffs1_size);}
          // Each buffer is emptied and then sized to the chunk, so the first reads ask for exactly
          // LOC7_length bytes.
          LOC10_buff1.Delete_range (0, 2147483647);
          LOC10_buff1.Allocate  (((int )(LOC7_length)));
          LOC11_buff2.Delete_range (0, 2147483647);
          LOC11_buff2.Allocate  (((int )(LOC7_length)));
          AL4_object.Object_assign_hard (ref LOC13_temp, ((C_File_stream)LOC3_f1_stream.Obj).Do.M_Size().Obj);
          LOC13_temp.Ref_dec_hard  (); 
          // The pass limit is (size + 1 MiB) / 1 MiB, plus one; a 3 MiB file allows 5 passes,
          // which leaves room for a last pass that only detects the end of both streams.
          AL4_object.Object_assign_hard (ref LOC12_temp, C_Long_int.M__Plus1 (LOC13_temp, 1024*1024).Obj);
          LOC12_temp.Ref_dec_hard  (); 
          AL4_object.Object_assign_hard (ref LOC12_temp, C_Long_int.M__Divide1 (LOC12_temp, 1024*1024).Obj);
          LOC12_temp.Ref_dec_hard  (); 
          long LOC21_for = 0;
          LOC21_for = ((int )(((long) 0)));
          long LOC22_forend = 0;
          LOC22_forend = ((int )(C_Long_int.M_To_int (LOC12_temp)));
          LOC22_forend++;
          for (LOC14_i = LOC21_for; LOC14_i < LOC22_forend; LOC14_i ++) {
            // Only both streams being at their end means the files matched; this check runs at the
            // start of a pass, so the pass after the last chunk returns true.
            if (((C_File_stream)LOC3_f1_stream.Obj).Do.M_Ended()
                && ((C_File_stream)LOC4_f2_stream.Obj).Do.M_Ended()) {
              result_ = true; 
              return result_;}
            // Progress is the first stream's position times 100 over its size; for example, 512
            // KiB into 2 MiB gives 25. The source box is then invalidated, so it repaints with the
            // comparison colour.
            AL4_object.Object_assign_hard (ref LOC15_temp, ((C_File_stream)LOC3_f1_stream.Obj).Do.M_Position().Obj);
            LOC15_temp.Ref_dec_hard  (); 
            AL4_object.Object_assign_hard (ref LOC16_temp, ((C_File_stream)LOC3_f1_stream.Obj).Do.M_Size().Obj);
            LOC16_temp.Ref_dec_hard  (); 
            ((C_Copy_move)THIS.hard_link.Obj.write).F_Progress_value_s = AL4_system.Safe_div (C_Long_int.M_To_real (LOC15_temp) * 100, C_Long_int.M_To_real (LOC16_temp));
            ((C_Paintbox)((C_Copy_move)THIS.hard_link.Obj).F_P_Progress_s.Obj).Do.M_Invalidate_all  ();
            THIS.Do.M_update_form_progress  (); 
            THIS.Do.M_Process  (); 
            // The flags are read after M_Process, so a stop or cancel that arrives during
            // processing ends the comparison with false.
            if (((C_Copy_move)THIS.hard_link.Obj).F_Cancelled || ((C_Copy_move)THIS.hard_link.Obj).F_Stopping) {
              return result_;}
            // The read request covers the whole buffer. LOC17_done is then replaced by the count
            // actually read, and the second file must return exactly that many bytes.
            LOC17_done = LOC10_buff1.Count;
            LOC18_farray1.Dispose  (); 
            LOC18_farray1 = new FixAByte (LOC10_buff1, 0, (int)(LOC17_done - 1));
            LOC17_done = ((C_File_stream)LOC3_f1_stream.Obj).Do.M_Read_bytes  (LOC18_farray1);
            LOC19_farray2.Dispose  (); 
            LOC19_farray2 = new FixAByte (LOC11_buff2, 0, (int)(LOC17_done - 1));
            if (((C_File_stream)LOC4_f2_stream.Obj).Do.M_Read_bytes  (LOC19_farray2) != (LOC17_done)) {
              return result_;}
            int LOC23_for = 0;
            LOC23_for = ((int )(0));
            int LOC24_forend = 0;
            LOC24_forend = ((int )(LOC17_done - 1));
            LOC24_forend++;
            // Only the bytes just read are compared, indices 0 through LOC17_done - 1; the first
            // difference returns false.
            for (int LOC25_j = LOC23_for; LOC25_j < LOC24_forend; LOC25_j++) {
              LOC20_b1 = LOC10_buff1.get_byte (LOC25_j);
              if (LOC20_b1 != LOC11_buff2.get_byte (LOC25_j)) {
                return result_;}}
            // After a matching chunk, pending answers are handled; a SKIP answer or a cancel ends
            // the comparison early, with the files treated as equal.
            THIS.Do.M_do_answers  (); 
            if ("SKIP".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Last_answer_over) 
                || "SKIP".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Overwrite) 
                || ((C_Copy_move)THIS.hard_link.Obj).F_Cancelled) {
              result_ = true; 
              return result_;}}
          }
        finally {
          ((C_Copy_move)THIS.hard_link.Obj.write).F_comparing = save1_;}
        // Reached only when the pass limit runs out before both streams report their end.
        return result_;
        // Here ends the manual code part of the method. }
        }
        finally { 
          // Releases both streams and clears every buffer and temporary, whichever return was
          // taken.
          LOC3_f1_stream.Ref_dec_hard (); 
          LOC4_f2_stream.Ref_dec_hard (); 
          LOC5_fsize1.Discard_struct ();
          LOC6_fsize2.Discard_struct ();
          LOC8_fsize3.Discard_struct ();
          LOC9_ffs1_size.Discard_struct ();
          LOC10_buff1.Clear ();
          LOC11_buff2.Clear ();
          LOC12_temp.Discard_struct ();
          LOC13_temp.Discard_struct ();
          LOC15_temp.Discard_struct ();
          LOC16_temp.Discard_struct ();
          LOC18_farray1.Clear ();
          LOC19_farray2.Clear ();} }
      public override void M_activated () {
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
          throw new TooDeepRecursionException();}
        AL4_system.Recursion_counter ++;
        // Here starts the manual code part of the method. }
        try{
        // Fonts are rescaled after the inherited activation handling has run.
        base.M_activated  (); 
        THIS.Do.M_scale_fonts  (); 
        // Here ends the manual code part of the method. }
        }
        catch (TooDeepRecursionException e) 
          {AL4_system.Any_exception (e); 
          if (AL4_system.Recursion_counter > 1) {
            throw;}
          return;}
        finally {AL4_system.Recursion_counter --;} }
      public override void M_decorate_ask_message_dialog (Ref_obj X_d) {
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
          throw new TooDeepRecursionException();}
        AL4_system.Recursion_counter ++;
        // Here starts the manual code part of the method. }
        try{
        ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Decorate_ask_message_dialog1  (X_d);
        // Here ends the manual code part of the method. }
        }
        catch (TooDeepRecursionException e) 
          {AL4_system.Any_exception (e); 
          if (AL4_system.Recursion_counter > 1) {
            throw;}
          return;}
        finally {AL4_system.Recursion_counter --;} }
      /// <summary>
      /// Records this window's width in the main window slot that refers to it, either the copy or
      /// the move width. If neither slot holds this form, nothing is stored.
      /// </summary>
      public virtual void M_before_hide () {
        // Here starts the manual code part of the method. }
        if (((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Copy_progress.Obj == THIS.hard_link.Obj) {
          ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj.write).F_Copy_progress_width = THIS.Do.M_Width();
          } else 
          if (((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Move_progress.Obj == THIS.hard_link.Obj) {
          ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj.write).F_Move_progress_width = THIS.Do.M_Width();
          }
        // Here ends the manual code part of the method. }
      }
      // ------------------------------- 8< ------------------------------- }
      public override byte M_key_press () {
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
          throw new TooDeepRecursionException();}
        AL4_system.Recursion_counter ++;
        byte result_ = 0;
        // Here starts the manual code part of the method. }
        try{
        // F_ignore_cancel is set before the inherited key handling runs, and only when special key
        // code 32 comes from the cancel button.
        if ((((C_Form.St_key_info)((C_Copy_move)THIS.hard_link.Obj).F_Key.Obj).f_Special == 32)
            && (THIS.Do.M_sender().Obj == ((C_Copy_move)THIS.hard_link.Obj).F_Button_cancel.Obj)) {
          ((C_Copy_move)THIS.hard_link.Obj.write).F_ignore_cancel = true;}
        result_ = base.M_key_press  (); 
        return result_;
        // Here ends the manual code part of the method. }
        }
        catch (TooDeepRecursionException e) 
          {AL4_system.Any_exception (e); 
          if (AL4_system.Recursion_counter > 1) {
            throw;}
          return 0;}
        finally {AL4_system.Recursion_counter --;} }
      public override byte M_key_up () {
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
          throw new TooDeepRecursionException();}
        AL4_system.Recursion_counter ++;
        byte result_ = 0;
        // Here starts the manual code part of the method. }
        try{
        // Unlike key press, this uses the active control rather than the sender. When the
        // condition holds, the main window also fires a localized message with a themed colour and
        // the value 5.
        if ((((C_Form.St_key_info)((C_Copy_move)THIS.hard_link.Obj).F_Key.Obj).f_Special == 32) 
            && (THIS.Do.M_Get_active().Obj == ((C_Copy_move)THIS.hard_link.Obj).F_Button_cancel.Obj)) {
          ((C_Copy_move)THIS.hard_link.Obj.write).F_ignore_cancel = true;
          ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Fire  (AL4_system.Localize_str[87 + C_Copy_move.First_localize_item_C_Copy_move], ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back  (4283453600), 5);}
        result_ = base.M_key_up  (); 
        return result_;
        // Here ends the manual code part of the method. }
        }
        catch (TooDeepRecursionException e) 
          {AL4_system.Any_exception (e); 
          if (AL4_system.Recursion_counter > 1) {
            throw;}
          return 0;}
        finally {AL4_system.Recursion_counter --;} }
      public override void M_resize () {
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
          throw new TooDeepRecursionException();}
        AL4_system.Recursion_counter ++;
        // Here starts the manual code part of the method. }
        try{
        // Resizing and moving both save the bounds through the same method.
        THIS.Do.M_save_bounds1  (); 
        // Here ends the manual code part of the method. }
        }
        catch (TooDeepRecursionException e) 
          {AL4_system.Any_exception (e); 
          if (AL4_system.Recursion_counter > 1) {
            throw;}
          return;}
        finally {AL4_system.Recursion_counter --;} }
      public override void M_moved () {
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
          throw new TooDeepRecursionException();}
        AL4_system.Recursion_counter ++;
        // Here starts the manual code part of the method. }
        try{
        THIS.Do.M_save_bounds1  (); 
        // Here ends the manual code part of the method. }
        }
        catch (TooDeepRecursionException e) 
          {AL4_system.Any_exception (e); 
          if (AL4_system.Recursion_counter > 1) {
            throw;}
          return;}
        finally {AL4_system.Recursion_counter --;} }
      /// <summary>
      /// Nothing is saved while F_in_construct is set, so the initial layout does not overwrite
      /// stored bounds. The key joins the session ID and the operation with a backslash: session
      /// "S1" and operation "COPY" give "S1\COPY".
      /// </summary>
      public virtual void M_save_bounds1 () {
        // Here starts the manual code part of the method. }
        if (((C_Copy_move)THIS.hard_link.Obj).F_in_construct) {
          return;}
        THIS.Do.M_Save_bounds  (((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).Do.M_App(), ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Session_ID + "\\" + ((C_Copy_move)THIS.hard_link.Obj).F_Operation, "*");
        // Here ends the manual code part of the method. }
        }
      }
    }
