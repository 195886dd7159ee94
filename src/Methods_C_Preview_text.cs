/*
 * Shows a text file as a preview inside a rectangle, with scrolling and selection, and copies the
 * selected text to the clipboard. M_Paint clips the canvas to the target area and calls
 * M_paint_clipped. That method loads the lines once through M_want_text, may draw a companion
 * image in the bottom-right corner, lays out rows with wrapping, and records every painted row in
 * F_Lines. The mouse handlers hit-test against F_Lines, F_letter_w, F_scrollbar and F_thumb, so
 * they act on the layout of the most recent paint. Selection state lives in F_start_sel,
 * F_ending_sel and F_sel_started. A successful copy stamps F_time_copy, and for two seconds after
 * that paint overlays a message and keeps the selection visible.
 */
using System;
using System.Collections.Generic;

namespace EvviTor {
/// <summary>
/// Holds the behavior of a C_Preview_text object. Every method reads the object's state through
/// THIS.hard_link.Obj and changes it through the .write accessor of the same link.
/// </summary>
public class Methods_C_Preview_text : Methods_C_Preview {
    // system routines
    public C_Preview_text THIS { get {
        // Without a bound object this returns the shared none instance instead of null, so THIS
        // can be dereferenced before a real object is attached.
        if (This_obj == null) { return C_Preview_text.NoneObj_C_Preview_text; }
        return (C_Preview_text)This_obj;
    } }
    /// <summary>
    /// Binds these methods to the given preview object. The parameterless constructor below leaves
    /// This_obj unset, so THIS falls back to the none instance.
    /// </summary>
    public Methods_C_Preview_text(C_Preview_text obj_this) { This_obj = obj_this; }
    public Methods_C_Preview_text() {}

    // methods ...
    /// <summary>Want_text.
    /// 
    /// Method.</summary>
    public virtual void M_want_text() {
        #region // Body (C# code non-generated)
        // Loads F_Text from the file at F_Path at most once. It splits the file into lines,
        // right-trims each line and replaces tabs. It also records in the base F_Duration how many
        // milliseconds the load took. M_paint_clipped calls it on every paint, so the guards below
        // make repeat calls return immediately.
        AL4.Ref_obj T_Started = C_Date_time.St_date_time.New();
        string St_dd = "";
        string St_ff = "";
        AL4.Ref_obj T_Finished = C_Date_time.St_date_time.New();
        try {
            // Text is already loaded, so there is nothing to do. This check is what makes the load
            // happen once per object.
            if (((C_Preview_text)THIS.hard_link.Obj).F_Text.Count > 0) {
                return;
            }
            // A load is already in progress on this object, so a nested call from inside the load
            // returns instead of reading the file again.
            if (((C_Preview_text)THIS.hard_link.Obj).F_Is_preparing) {
                return;
            }
            // Paths containing "?" and files that do not exist are skipped. F_Text stays empty, so
            // M_paint_clipped draws nothing, and the check runs again on the next paint.
            if ((((C_Preview_text)THIS.hard_link.Obj).F_Path.IndexOf("?") >= 0)
                    || (C_File_path.M_Exists(((C_Preview_text)THIS.hard_link.Obj).F_Path) == false)) {
                return;
            }
            // The start time is taken only after the guards pass, so F_Duration measures just the
            // read and split, not the early returns.
            AL4.AL4_object.Object_assign_hard(ref T_Started, C_Date_time.M_Now().Obj);
            T_Started.Ref_dec_hard();
            // The previous flag value is kept and put back in the finally block, so an exception
            // while reading cannot leave F_Is_preparing set and block every later load.
            bool V_was_preparing = ((C_Preview_text)THIS.hard_link.Obj).F_Is_preparing;
            try {
                ((C_Preview_text)THIS.hard_link.Obj.write).F_Is_preparing = true;
                // The whole file is read into one string before splitting.
                St_dd = C_File_path.M_File_to_string(((C_Preview_text)THIS.hard_link.Obj).F_Path);
                // If the text has any "\n" it is split on "\n". Otherwise it is split on "\r",
                // which covers files that use "\r" alone as the line break.
                if (St_dd.IndexOf("\n") >= 0) {
                    C_String_functions.M_Split(((C_Preview_text)THIS.hard_link.Obj).F_Text, St_dd, "\n");
                }
                else {
                    C_String_functions.M_Split(((C_Preview_text)THIS.hard_link.Obj).F_Text, St_dd, "\r");
                }
                // Each line is right-trimmed and its tabs become two spaces. F_Text.set_str writes
                // the result back in place, so the line count stays the same.
                int V_count = ((C_Preview_text)THIS.hard_link.Obj).F_Text.Count;
                for (int V_index = 0; V_index < V_count; V_index++) {
                    St_ff = ((C_Preview_text)THIS.hard_link.Obj).F_Text.get_str(V_index);
                    ((C_Preview_text)THIS.hard_link.Obj.write).F_Text.set_str(V_index, C_String_functions.M_Replace_all(C_String_functions.M_TrimR(St_ff), new string(new char[]{'\t'}), "  ")); // in most cases that is .md files, four white symbols are not needed
                }
                // If splitting produced no lines, one empty line is added. This makes the Count
                // check at the top stop the load from running on every paint. M_paint_clipped
                // treats a single empty line as nothing to draw.
                if (((C_Preview_text)THIS.hard_link.Obj).F_Text.Count == 0) {
                    ((C_Preview_text)THIS.hard_link.Obj.write).F_Text.Add("");
                }
            }
            finally {
                ((C_Preview_text)THIS.hard_link.Obj.write).F_Is_preparing = V_was_preparing;
            }
            // The finish time is taken after the flag has been restored. F_Duration is the
            // millisecond difference between finish and start.
            AL4.AL4_object.Object_assign_hard(ref T_Finished, C_Date_time.M_Now().Obj);
            T_Finished.Ref_dec_hard();
            ((C_Preview)THIS.hard_link.Obj.write).F_Duration = C_Date_time.M_Milliseconds_diff(T_Finished, T_Started);
            return;
        }
        catch (OutOfMemoryException ex) {
            // Out-of-memory during the load is reported through Any_exception. It is rethrown only
            // while another guarded call is still on the stack (Recursion_counter above 1);
            // otherwise the method returns normally.
            AL4.AL4_system.Any_exception(ex);
            if (AL4.AL4_system.Recursion_counter > 1) {
                throw;
            }
        }
        finally {
            // Both timestamp structures are discarded on every exit path, including the early
            // returns inside the try.
            T_Started.Discard_struct();
            T_Finished.Discard_struct();
        }
        #endregion // Body
    }
    /// <summary>Font_face.
    /// 
    /// Method.</summary>
    public virtual string M_font_face() {
        // Returns the face that M_paint_clipped puts on the canvas. The column math there and in
        // the mouse handlers assumes every character is as wide as a measured "Q", which holds for
        // a fixed-pitch face such as this one. A subclass that overrides this keeps that
        // arithmetic correct only with another fixed-pitch face.
        string Result_ = "";
        #region // Body (C# code non-generated)
        Result_ = "Courier New";
        #endregion // Body
        return Result_;
    }
    /// <summary>Font_bold.
    /// 
    /// Method.</summary>
    public virtual bool M_font_bold() {
        // Returns the bold flag that M_paint_clipped applies before measuring. It is virtual, so a
        // subclass can turn bold on. Because "Q" is measured after this flag is set, the cell size
        // follows it.
        bool Result_ = false;
        #region // Body (C# code non-generated)
        Result_ = false;
        #endregion // Body
        return Result_;
    }
    /// <summary>Paint.
    /// 
    /// Method.</summary>
    public override void M_Paint(AL4.Ref_obj X_C, AL4.Ref_obj X_Dest) {
        // The depth check runs before the counter is incremented and before the try, so a refused
        // call throws without changing Recursion_counter. Any call that passes is decremented
        // again in the finally block.
        if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {throw new AL4.TooDeepRecursionException();}
        AL4.AL4_system.Recursion_counter++;
        try {
            #region // Body (C# code non-generated)
            // F_Area keeps its own clone of the destination rectangle. The mouse handlers pass
            // F_Area to M_Invalidate_rect, so they repaint exactly the area that was last painted.
            AL4.AL4_object.Object_assign_hard(ref ((C_Preview)THIS.hard_link.Obj.write).F_Area, ((C_Geometry.St_rect)X_Dest.Obj).Clone().Obj);
            ((C_Preview)THIS.hard_link.Obj).F_Area.Ref_dec_hard();
            // The canvas's current clip is saved here so the finally block can put it back,
            // whether M_paint_clipped returns normally or throws.
            AL4.Ref_obj T_Prev_clip = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
            AL4.AL4_object.Object_assign_hard(ref T_Prev_clip, ((C_Canvas)X_C.Obj).F_Clip.Obj);
            try {
                // The clip is narrowed to a clone of F_Area. Rows, the wrap arrows and the image
                // that would reach past the destination are therefore cut at its edge rather than
                // drawn over neighbouring content.
                AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)X_C.Obj.write).F_Clip, ((C_Geometry.St_rect)((C_Preview_text)THIS.hard_link.Obj).F_Area.Obj).Clone().Obj);
                ((C_Canvas)X_C.Obj).F_Clip.Ref_dec_hard();
                // The actual drawing goes through THIS.Do rather than a direct call, with the
                // original destination passed on as X_D.
                THIS.Do.M_paint_clipped(X_C, X_Dest);
                return;
            }
            finally {
                // The saved clip is restored on every path out of the inner try.
                AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)X_C.Obj.write).F_Clip, T_Prev_clip.Obj);
            }
            #endregion // Body
        }
        catch (AL4.TooDeepRecursionException ex) {
            // A too-deep recursion is reported. It is passed up only when an outer guarded call
            // exists; at the outermost level the paint is silently abandoned.
            AL4.AL4_system.Any_exception(ex);
            if (AL4.AL4_system.Recursion_counter > 1) {
                throw;
            }
        }
        finally {
            // This balances the increment made after the depth check.
            AL4.AL4_system.Recursion_counter--;
        }
    }

    /// <summary>Paint_clipped.
    /// 
    /// Method.</summary>
    public virtual void M_paint_clipped(AL4.Ref_obj X_C, AL4.Ref_obj X_D) {
        // The temporaries declared below are all released in the finally block at the end of this
        // method. Temp_list collects the temporary arrays built for each wrap arrow and is cleared
        // on every continuation row.
        List<AL4.ArrayAny> Temp_list = AL4.ArrayAny.allocate_list_temps();
        string St_ff = "";
        string St_rr = "";
        AL4.Ref_obj T_Image_rect = C_Geometry.St_rect.New();
        double Q_scale = 0;
        AL4.Ref_obj T_Message_size = C_Geometry.St_rect.New();
        long V_Letters_per_line = 0;
        long V_Letters_per_short_line = 0;
        double F_y = 0;
        AL4.Ref_obj T_Selection_start = C_Preview_text.St_coord.New();
        AL4.Ref_obj T_Selection_end = C_Preview_text.St_coord.New();
        AL4.Ref_obj T_Now = C_Date_time.St_date_time.New();
        long Lp_last_visible_line = 0;
        long V_selection_start_position = 0;
        long V_selection_end_position = 0;
        AL4.Ref_obj T_Letter_at_start_sel = C_Geometry.St_point.New();
        AL4.Ref_obj T_Line = C_Preview_text.St_line.New();
        AL4.Ref_obj T_As = C_Geometry.St_rect.New();
        AL4.Ref_obj T_At_start_sel = C_Geometry.St_point.New();
        AL4.Ref_obj T_Head_at = C_Geometry.St_point.New();
        AL4.Ref_obj T_Head_size = C_Geometry.St_rect.New();
        AL4.Ref_obj T_At_start_sel_head = C_Geometry.St_point.New();
        long V_Letters_used = 0;
        long V_additional_lines_counter = 0;
        AL4.DynAObjHard Za_lines_shape = new AL4.DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link);
        AL4.Ref_obj T_Arrow_top = C_Geometry.St_point.New();
        AL4.Ref_obj T_Arrow_bottom = C_Geometry.St_point.New();
        AL4.Ref_obj T_Arrow_tip = C_Geometry.St_point.New();
        AL4.Ref_obj T_Tail_at = C_Geometry.St_point.New();
        AL4.Ref_obj T_Tail_size = C_Geometry.St_rect.New();
        AL4.Ref_obj T_At_start_sel_tail = C_Geometry.St_point.New();
        AL4.Ref_obj T_Now_copied = C_Date_time.St_date_time.New();
        string St_message = "";
        AL4.Ref_obj T_Rect_message_at = C_Geometry.St_rect.New();
        AL4.Ref_obj T_Message_measured = C_Geometry.St_rect.New();
        AL4.Ref_obj T_Frame = C_Geometry.St_rect.New();
        try {
            // Loads the file text on the first paint. The load guards make later calls cheap.
            THIS.Do.M_want_text();
            // Nothing is drawn when the file gave no lines or only one empty line. That second
            // case is the placeholder M_want_text adds for an empty file.
            if ((((C_Preview_text)THIS.hard_link.Obj).F_Text.Count == 0) 
                    || ((((C_Preview_text)THIS.hard_link.Obj).F_Text.Count == 1) 
                    && ("".Equals(((C_Preview_text)THIS.hard_link.Obj).F_Text.get_str(0))))) {
                return;
            }
            ((C_Canvas)X_C.Obj.write).F_Foreground = ((C_Color_commander)((C_Preview_text)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278190080);
            ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Face = THIS.Do.M_font_face();
            ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Bold = THIS.Do.M_font_bold();
            // When F_Font is set, M_Set_font applies it. The canvas's previous F_Size is then
            // written back in the finally, so the size from F_Font never takes effect. Anything
            // else that M_Set_font changes stays in effect.
            double V_prev_size;
            if ((AL4.AL4_system.Is_none(((C_Preview_text)THIS.hard_link.Obj).F_Font) == false)) {
                V_prev_size = ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj).F_Size;
                try {
                    ((C_Canvas)X_C.Obj).Do.M_Set_font(((C_Preview_text)THIS.hard_link.Obj).F_Font);
                }
                finally {
                    ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Size = V_prev_size;
                }
            }
            int V_last = (int)AL4.AL4_system.imin(((C_Preview_text)THIS.hard_link.Obj).F_Text.Count - 1, ((C_Preview_text)THIS.hard_link.Obj).F_Text.Count - 1);
            int V_stop = 0;
            V_stop--;
            // Walks backward from the last line and deletes lines that are blank after trimming,
            // stopping at the first line with content. The deletion acts on F_Text itself, so the
            // removed lines are also gone for later paints, for the scrollbar count and for the
            // mouse handlers.
            for (int V_index = V_last; V_index > V_stop; V_index--) {
                St_ff = ((C_Preview_text)THIS.hard_link.Obj).F_Text.get_str(V_index);
                if (string.Equals("", C_String_functions.M_Trim(St_ff))) {
                    ((C_Preview_text)THIS.hard_link.Obj).F_Text.Delete(V_index);
                }
                else {
                    break;
                }
            }
            // V_show_image decides whether a companion image is drawn in the bottom-right corner.
            // A descriptor-based check runs first, then a check for image files next to F_Path.
            bool V_show_image = false;
            if (string.Equals("", ((C_Preview_text)THIS.hard_link.Obj).F_From_descr) == false) {
                string[] Image_extensions = new string[5];
                Image_extensions[0] = ".jpg";
                Image_extensions[1] = ".jpeg";
                Image_extensions[2] = ".gif";
                Image_extensions[3] = ".png";
                Image_extensions[4] = ".webp";
                // With F_From_descr set, the trimmed last line counts as an image name in two
                // cases. Its lower-cased extension must be one of the five listed, and the file
                // must exist either at that path or after the folder of F_From_descr. For that
                // second form, M_Extract_path's result is joined directly to the name.
                if (AL4.AL4_system.ArrayContains(Image_extensions, C_String_functions.M_Lower(C_File_path.M_Ext(C_String_functions.M_Trim(((C_Preview_text)THIS.hard_link.Obj).F_Text.get_str(((C_Preview_text)THIS.hard_link.Obj).F_Text.Count - 1)))))
                        && ((C_Preview_text.M_exists_img(C_String_functions.M_Trim(((C_Preview_text)THIS.hard_link.Obj).F_Text.get_str(((C_Preview_text)THIS.hard_link.Obj).F_Text.Count - 1))))
                        || (C_Preview_text.M_exists_img(C_File_path.M_Extract_path(((C_Preview_text)THIS.hard_link.Obj).F_From_descr) + C_String_functions.M_Trim(((C_Preview_text)THIS.hard_link.Obj).F_Text.get_str(((C_Preview_text)THIS.hard_link.Obj).F_Text.Count - 1)))))) {
                    V_show_image = true;
                }
            }
            // Without a descriptor match, an image with the same base name as F_Path still enables
            // the image. For example, notes.txt counts when notes.jpg, notes.gif, notes.png or
            // notes.webp exists.
            if (V_show_image == false) {
                V_show_image = C_File_path.M_Exists(C_File_path.M_Change_ext(((C_Preview_text)THIS.hard_link.Obj).F_Path, ".jpg")) 
                        || C_File_path.M_Exists(C_File_path.M_Change_ext(((C_Preview_text)THIS.hard_link.Obj).F_Path, ".gif")) 
                        || C_File_path.M_Exists(C_File_path.M_Change_ext(((C_Preview_text)THIS.hard_link.Obj).F_Path, ".png")) 
                        || C_File_path.M_Exists(C_File_path.M_Change_ext(((C_Preview_text)THIS.hard_link.Obj).F_Path, ".webp"));
            }
            // V_show_image can be true with no image loaded. Loading happens only when F_Back_im
            // is still none and F_Preview_images is set on F_Main_, so a decoded bitmap is cached
            // and reused on later paints.
            if (V_show_image) {
                if (AL4.AL4_system.Is_none(((C_Preview_text)THIS.hard_link.Obj).F_Back_im) && ((C_Color_commander)((C_Preview_text)THIS.hard_link.Obj).F_Main_.Obj).F_Preview_images) {
                    // The search for the image file starts from the trimmed last text line, even
                    // when V_show_image was set by the sibling check alone.
                    St_rr = C_String_functions.M_Trim(((C_Preview_text)THIS.hard_link.Obj).F_Text.get_str(((C_Preview_text)THIS.hard_link.Obj).F_Text.Count - 1));
                    // If the name does not exist and like_str matches its extension to .jpg, the
                    // .jpeg spelling is tried, and the other way round. For example, a missing
                    // photo.jpg becomes photo.jpeg before the folder-based attempts.
                    if ((!C_File_path.M_Exists(St_rr) && AL4.AL4_system.like_str(C_File_path.M_Ext(St_rr), ".jpg"))) {
                        St_rr = C_File_path.M_Change_ext(St_rr, ".jpeg");
                    }
                    else if ((!C_File_path.M_Exists(St_rr) && AL4.AL4_system.like_str(C_File_path.M_Ext(St_rr), ".jpeg"))) {
                        St_rr = C_File_path.M_Change_ext(St_rr, ".jpg");
                    }
                    // Fallback order: the last line as given, then relative to the descriptor's
                    // folder, then sibling .gif, .png, .jpg and .webp. An empty string means
                    // nothing was found.
                    if ((C_File_path.M_Exists(St_rr) == false)) {
                        St_rr = C_File_path.M_Extract_path(((C_Preview_text)THIS.hard_link.Obj).F_From_descr) + C_String_functions.M_Trim(((C_Preview_text)THIS.hard_link.Obj).F_Text.get_str(((C_Preview_text)THIS.hard_link.Obj).F_Text.Count - 1));
                    }
                    if ((C_File_path.M_Exists(St_rr) == false)) {
                        St_rr = C_File_path.M_Change_ext(((C_Preview_text)THIS.hard_link.Obj).F_Path, ".gif");
                    }
                    if ((C_File_path.M_Exists(St_rr) == false)) {
                        St_rr = C_File_path.M_Change_ext(((C_Preview_text)THIS.hard_link.Obj).F_Path, ".png");
                    }
                    if ((C_File_path.M_Exists(St_rr) == false)) {
                        St_rr = C_File_path.M_Change_ext(((C_Preview_text)THIS.hard_link.Obj).F_Path, ".jpg");
                    }
                    if ((C_File_path.M_Exists(St_rr) == false)) {
                        St_rr = C_File_path.M_Change_ext(((C_Preview_text)THIS.hard_link.Obj).F_Path, ".webp");
                    }
                    if ((C_File_path.M_Exists(St_rr) == false)) {
                        St_rr = "";
                    }
                    if ((C_File_path.M_Exists(St_rr) == false)) {
                        St_rr = C_File_path.M_Extract_path(((C_Preview_text)THIS.hard_link.Obj).F_From_descr) + St_rr;
                        if ((!C_File_path.M_Exists(St_rr) && AL4.AL4_system.like_str(C_File_path.M_Ext(St_rr), ".jpg"))) {
                            St_rr = C_File_path.M_Change_ext(St_rr, ".jpeg");
                        }
                        else if ((!C_File_path.M_Exists(St_rr) && AL4.AL4_system.like_str(C_File_path.M_Ext(St_rr), ".jpeg"))) {
                            St_rr = C_File_path.M_Change_ext(St_rr, ".jpg");
                        }
                        if ((C_File_path.M_Exists(St_rr) == false)) {
                            St_rr = C_File_path.M_Extract_path(((C_Preview_text)THIS.hard_link.Obj).F_From_descr) + C_String_functions.M_Trim(((C_Preview_text)THIS.hard_link.Obj).F_Text.get_str(((C_Preview_text)THIS.hard_link.Obj).F_Text.Count - 1));
                        }
                        if ((C_File_path.M_Exists(St_rr) == false)) {
                            St_rr = C_File_path.M_Change_ext(((C_Preview_text)THIS.hard_link.Obj).F_Path, ".gif");
                        }
                        if ((C_File_path.M_Exists(St_rr) == false)) {
                            St_rr = C_File_path.M_Change_ext(((C_Preview_text)THIS.hard_link.Obj).F_Path, ".png");
                        }
                        if ((C_File_path.M_Exists(St_rr) == false)) {
                            St_rr = "";
                        }
                    }
                    
                    // Picks a decoder from the lower-cased extension of the file found. Both .jpg
                    // and .jpeg map to kind 0. Any other extension, including the empty one left
                    // when nothing was found, stays at -1, so F_Back_im remains none and the
                    // search runs again on the next paint.
                    int V_image_kind = -1;
                    string St_ext = C_String_functions.M_Lower(C_File_path.M_Ext(St_rr));
                    if (St_ext == ".jpeg") {
                        V_image_kind = 0;
                    }
                    else if (St_ext == ".jpg") {
                        V_image_kind = 0;
                    }
                    else if (St_ext == ".png") {
                        V_image_kind = 1;
                    }
                    else if (St_ext == ".gif") {
                        V_image_kind = 2;
                    }
                    else if (St_ext == ".webp") {
                        V_image_kind = 3;
                    }
                    // Each case stores the decoded bitmap in F_Back_im. GIF goes through
                    // C_Gif.M_Load and then M_Bitmap, while the other formats use their
                    // M_From_file. Every assignment is followed by Ref_dec_hard on the stored
                    // link, the same pairing used after every factory call in this file.
                    switch (V_image_kind) {
                        case 0:
                            AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text)THIS.hard_link.Obj.write).F_Back_im, C_Jpeg.M_From_file(St_rr, 0).Obj);
                            ((C_Preview_text)THIS.hard_link.Obj).F_Back_im.Ref_dec_hard();
                            break;
                        case 1:
                            AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text)THIS.hard_link.Obj.write).F_Back_im, C_Png.M_From_file(St_rr, 0).Obj);
                            ((C_Preview_text)THIS.hard_link.Obj).F_Back_im.Ref_dec_hard();
                            break;
                        case 2:
                            AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text)THIS.hard_link.Obj.write).F_Back_im, ((C_Gif)(C_Gif.M_Load(St_rr).Obj)).Do.M_Bitmap().Obj);
                            ((C_Preview_text)THIS.hard_link.Obj).F_Back_im.Ref_dec_hard();
                            break;
                        case 3:
                            AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text)THIS.hard_link.Obj.write).F_Back_im, C_WebP.M_From_file(St_rr).Obj);
                            ((C_Preview_text)THIS.hard_link.Obj).F_Back_im.Ref_dec_hard();
                            break;
                        default:
                            break;
                    }
                }
                // The drawing step checks only that a bitmap is cached, so an image loaded on an
                // earlier paint is drawn without checking the loading conditions again.
                if ((AL4.AL4_system.Is_none(((C_Preview_text)THIS.hard_link.Obj).F_Back_im) == false)) {
                    // The image size is converted from pixels to points so that it can be compared
                    // with X_D, which is in canvas units.
                    AL4.AL4_object.Object_assign_hard(ref T_Image_rect, C_Geometry.St_rect.New().Obj);
                    ((C_Geometry.St_rect)T_Image_rect.Obj.write).f_Width = C_Canvas.M_Pixels_to_points(((C_Bitmap)((C_Preview_text)THIS.hard_link.Obj).F_Back_im.Obj).F_Width);
                    ((C_Geometry.St_rect)T_Image_rect.Obj.write).f_Height = C_Canvas.M_Pixels_to_points(((C_Bitmap)((C_Preview_text)THIS.hard_link.Obj).F_Back_im.Obj).F_Height);
                    // Images that fit are drawn at natural size. Larger images are scaled down by
                    // one factor for both sides, which keeps the aspect ratio. Smaller images are
                    // never enlarged.
                    if ((((C_Geometry.St_rect)T_Image_rect.Obj).f_Width > ((C_Geometry.St_rect)X_D.Obj).f_Width) || (((C_Geometry.St_rect)T_Image_rect.Obj).f_Height > ((C_Geometry.St_rect)X_D.Obj).f_Height)) {
                        // The factor is the smaller of the two ratios. For example, an 800x600
                        // image in a 400x400 area gives min(0.5, 0.667) = 0.5, so it is drawn at
                        // 400x300.
                        Q_scale = C_Sorting.M_Minimum_of_two_values(AL4.AL4_system.Safe_div(((C_Geometry.St_rect)X_D.Obj).f_Width, ((C_Geometry.St_rect)T_Image_rect.Obj).f_Width), AL4.AL4_system.Safe_div(((C_Geometry.St_rect)X_D.Obj).f_Height, ((C_Geometry.St_rect)T_Image_rect.Obj).f_Height));
                        ((C_Geometry.St_rect)T_Image_rect.Obj.write).f_Width = ((C_Geometry.St_rect)T_Image_rect.Obj).f_Width * Q_scale;
                        ((C_Geometry.St_rect)T_Image_rect.Obj.write).f_Height = ((C_Geometry.St_rect)T_Image_rect.Obj).f_Height * Q_scale;
                    }
                    // The image is anchored to the bottom-right corner: left = Right(X_D) - width
                    // and top = Bottom(X_D) - height. For the 400x300 example that is 400 and 300
                    // back from the right and bottom edges. The text is painted afterwards, on top
                    // of the image.
                    AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)T_Image_rect.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.M_Right(X_D)) - ((C_Geometry.St_rect)T_Image_rect.Obj).f_Width), ((C_Geometry.M_Bottom(X_D)) - ((C_Geometry.St_rect)T_Image_rect.Obj).f_Height)).Obj);
                    ((C_Geometry.St_rect)T_Image_rect.Obj).f_Loc.Ref_dec_hard();
                    ((C_Bitmap)((C_Preview_text)THIS.hard_link.Obj).F_Back_im.Obj).Do.M_Stretch_draw(X_C, T_Image_rect);
                }
            }
            
            // The size of one "Q" in the current font serves as the character cell. Its width and
            // height are stored in F_letter_w and F_letter_h for the column arithmetic in the
            // mouse handlers and the selection highlight.
            AL4.AL4_object.Object_assign_hard(ref T_Message_size, ((C_Canvas)X_C.Obj).Do.M_Measure("Q").Obj);
            T_Message_size.Ref_dec_hard();
            ((C_Preview_text)THIS.hard_link.Obj.write).F_letter_w = ((C_Geometry.St_rect)T_Message_size.Obj).f_Width;
            ((C_Preview_text)THIS.hard_link.Obj.write).F_letter_h = ((C_Geometry.St_rect)T_Message_size.Obj).f_Height;
            // Characters per full row is the area width divided by the cell width, truncated, and
            // paired with 1 through M_Max1. For example, a width of 400 with an 8 by 16 cell gives
            // trunc(400/8) = 50.
            V_Letters_per_line = C_Sorting.M_Max1((long)Math.Truncate(AL4.AL4_system.Safe_div(((C_Geometry.St_rect)X_D.Obj).f_Width, ((C_Geometry.St_rect)T_Message_size.Obj).f_Width)), 1);
            // Continuation rows are indented by half a cell height to leave room for the wrap
            // arrow, so they hold fewer characters. With the same numbers, trunc((400 - 16/2)/8) =
            // trunc(49) = 49.
            V_Letters_per_short_line = C_Sorting.M_Max1((long)Math.Truncate(AL4.AL4_system.Safe_div(((C_Geometry.St_rect)X_D.Obj).f_Width - AL4.AL4_system.Safe_div(((C_Geometry.St_rect)T_Message_size.Obj).f_Height, 2), ((C_Geometry.St_rect)T_Message_size.Obj).f_Width)), 1);
            // F_y starts one row above the top because every painted row adds one row height
            // before drawing. The first row therefore lands exactly on Top(X_D).
            F_y = C_Geometry.M_Top(X_D) - ((C_Geometry.St_rect)T_Message_size.Obj).f_Height;
            ((C_Preview_text)THIS.hard_link.Obj).F_Lines.Clear();
            // f_Y = -1 marks "no ordered selection". It stays that way unless selecting is allowed
            // and a drag is in progress or a copy happened at most two seconds ago.
            AL4.AL4_object.Object_assign_hard(ref T_Selection_start, C_Preview_text.St_coord.New().Obj);
            ((C_Preview_text.St_coord)T_Selection_start.Obj.write).f_Y = -1;
            AL4.AL4_object.Object_assign_hard(ref T_Selection_end, C_Preview_text.St_coord.New().Obj);
            ((C_Preview_text.St_coord)T_Selection_end.Obj.write).f_Y = -1;
            // F_Lines was cleared just above and is refilled row by row below. Mouse hit-testing
            // therefore always matches what this paint drew.
            if ((((C_Preview_text)THIS.hard_link.Obj).F_Allow_select)) {
                AL4.AL4_object.Object_assign_hard(ref T_Now, C_Date_time.M_Now().Obj);
                T_Now.Ref_dec_hard();
                // The selection stays visible while the button is held (F_sel_started) and for up
                // to two seconds after the last copy, matching how long the overlay message is
                // shown.
                if ((((C_Preview_text)THIS.hard_link.Obj).F_sel_started) || (C_Date_time.M_Seconds_diff(T_Now, ((C_Preview_text)THIS.hard_link.Obj).F_time_copy) <= 2)) {
                    // The anchor and the moving end are ordered by line and then by column, so
                    // T_Selection_start never comes after T_Selection_end. For example, a drag
                    // from (5,10) back to (3,2) is painted from (3,2) to (5,10).
                    if (((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).f_Y < ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj).f_Y || (((((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).f_Y == ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj).f_Y) && (((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).f_X < ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj).f_X)))) {
                        AL4.AL4_object.Object_assign_hard(ref T_Selection_start, ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).Clone().Obj);
                        T_Selection_start.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref T_Selection_end, ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj).Clone().Obj);
                        T_Selection_end.Ref_dec_hard();
                    }
                    else {
                        AL4.AL4_object.Object_assign_hard(ref T_Selection_start, ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj).Clone().Obj);
                        T_Selection_start.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref T_Selection_end, ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).Clone().Obj);
                        T_Selection_end.Ref_dec_hard();
                    }
                }
            }
            // Painting starts at F_Top_line, raised to 0 if negative, and may run to the last text
            // line.
            long V_first_line = (long)(AL4.AL4_system.imax(((C_Preview_text)THIS.hard_link.Obj).F_Top_line, 0));
            long V_line_end = ((C_Preview_text)THIS.hard_link.Obj).F_Text.Count - 1;
            V_line_end++;
            bool V_out_of_space = false;
            long V_line_index = 0;
            // Each pass handles one text line. That line can produce one row, several wrapped
            // rows, or a half-height gap when it is blank.
            for (V_line_index = V_first_line; V_line_index < V_line_end; V_line_index = V_line_index + 1) {
                St_ff = ((C_Preview_text)THIS.hard_link.Obj).F_Text.get_str((int)(V_line_index));
                // A row is started only while its top edge is still inside the area, so a last row
                // can hang partly below Bottom(X_D). The clip set in M_Paint cuts off the
                // overflow.
                if ((F_y + ((C_Geometry.St_rect)T_Message_size.Obj).f_Height) > C_Geometry.M_Bottom(X_D)) {
                    break;
                }
                // This remembers the last text line whose first row was painted. The scrollbar
                // size and the F_Visible_lines value used by M_Mouse_move come from it.
                Lp_last_visible_line = V_line_index;
                F_y = F_y + ((C_Geometry.St_rect)T_Message_size.Obj).f_Height;
                // A blank line takes only half a row and adds no entry to F_Lines, so it cannot be
                // hit by the mouse and can only be inside a selection, never an endpoint of one.
                if (string.Equals("", C_String_functions.M_Trim(St_ff))) {
                    F_y = F_y - (((C_Geometry.St_rect)T_Message_size.Obj).f_Height * 0.5);
                }
                else {
                    // Any tab left in the line is widened to four spaces before layout, so that
                    // character columns and the measured widths use the same text.
                    St_ff = C_String_functions.M_Replace_all(St_ff, new String(new Char[] {(char)(9)}), new String(new Char[] {((char)(' ')), ((char)(' ')), ((char)(' ')), ((char)(' '))}));
                    // -1 in both positions means the current row has no highlight. Each branch
                    // below sets them to column indices into St_ff.
                    V_selection_start_position = -1;
                    V_selection_end_position = -1;
                    // When selecting is turned off, the highlight comes straight from F_start_sel
                    // and F_ending_sel, as stored by M_Set_selection. These are used without
                    // reordering, so a line inside that range is highlighted from the start column
                    // to the end column.
                    if (((((C_Preview_text)THIS.hard_link.Obj).F_Allow_select) == false) && (((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).f_Y <= V_line_index) && (V_line_index <= ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj).f_Y)) {
                        // Lines after the start line begin their highlight at column 0. Only the
                        // start line itself uses f_X of F_start_sel.
                        if ((((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).f_Y < V_line_index) && (V_line_index <= ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj).f_Y)) {
                            V_selection_start_position = 0;
                        }
                        else {
                            V_selection_start_position = ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).f_X;
                        }
                        // Lines before the end line are highlighted to their last character
                        // (Length - 1). Only the end line stops at f_X of F_ending_sel.
                        if ((((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).f_Y <= V_line_index) && (V_line_index < ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj).f_Y)) {
                            V_selection_end_position = St_ff.Length - 1;
                        }
                        else {
                            V_selection_end_position = ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj).f_X;
                        }
                    }
                    else if (((C_Preview_text.St_coord)T_Selection_start.Obj).f_Y >= 0) {
                        // A line strictly between the start and end lines is highlighted in full,
                        // from column 0 to Length - 1.
                        if ((V_line_index > ((C_Preview_text.St_coord)T_Selection_start.Obj).f_Y) && (V_line_index < ((C_Preview_text.St_coord)T_Selection_end.Obj).f_Y)) {
                            V_selection_start_position = 0;
                            V_selection_end_position = St_ff.Length - 1;
                        }
                        else if ((V_line_index == ((C_Preview_text.St_coord)T_Selection_start.Obj).f_Y) && (V_line_index < ((C_Preview_text.St_coord)T_Selection_end.Obj).f_Y)) {
                            V_selection_start_position = ((C_Preview_text.St_coord)T_Selection_start.Obj).f_X;
                            V_selection_end_position = St_ff.Length - 1;
                        }
                        else if ((V_line_index == ((C_Preview_text.St_coord)T_Selection_end.Obj).f_Y) && (V_line_index > ((C_Preview_text.St_coord)T_Selection_start.Obj).f_Y)) {
                            V_selection_start_position = 0;
                            V_selection_end_position = ((C_Preview_text.St_coord)T_Selection_end.Obj).f_X;
                        }
                        else if ((V_line_index == ((C_Preview_text.St_coord)T_Selection_start.Obj).f_Y) && (V_line_index == ((C_Preview_text.St_coord)T_Selection_end.Obj).f_Y)) {
                            V_selection_start_position = ((C_Preview_text.St_coord)T_Selection_start.Obj).f_X;
                            V_selection_end_position = ((C_Preview_text.St_coord)T_Selection_end.Obj).f_X;
                        }
                    }
                    // The line fits on one row, so it is painted at the left edge without
                    // wrapping.
                    if (St_ff.Length <= V_Letters_per_line) {
                        // The row's top-left corner is the left edge of the area at the current
                        // F_y.
                        AL4.AL4_object.Object_assign_hard(ref T_Letter_at_start_sel, C_Geometry.M_Pt(C_Geometry.M_Left(X_D), F_y).Obj);
                        T_Letter_at_start_sel.Ref_dec_hard();
                        C_Preview_text.M_paint_text(X_C, T_Letter_at_start_sel, St_ff);
                        // A fresh St_line records this row: f_Portion is the measured text
                        // rectangle moved to the row's position, f_Line is the index in F_Text,
                        // and f_Start_x..f_End_x is the character range shown. A clone is added so
                        // the T_Line reused on later rows does not change the stored entry.
                        AL4.AL4_object.Object_assign_hard(ref T_Line, C_Preview_text.St_line.New().Obj);
                        AL4.AL4_object.Object_assign_hard(ref T_As, ((C_Canvas)X_C.Obj).Do.M_Measure(St_ff).Obj);
                        T_As.Ref_dec_hard();
                        // f_Portion takes the measured size of the row's text offset to
                        // (Left(X_D), F_y). Its edges are the bounds the mouse handlers test
                        // against.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text.St_line)T_Line.Obj.write).f_Portion, C_Geometry.M_Offset_rectangle_or_point(T_As, C_Geometry.M_Left(X_D), F_y).Obj);
                        ((C_Preview_text.St_line)T_Line.Obj).f_Portion.Ref_dec_hard();
                        ((C_Preview_text.St_line)T_Line.Obj.write).f_Line = V_line_index;
                        ((C_Preview_text.St_line)T_Line.Obj.write).f_Start_x = 0;
                        ((C_Preview_text.St_line)T_Line.Obj.write).f_End_x = St_ff.Length - 1;
                        ((C_Preview_text)THIS.hard_link.Obj.write).F_Lines.Add(((AL4.Structure_any)((C_Preview_text.St_line)T_Line.Obj).Clone().Obj).Clone());
                        // The highlight is placed at Left(X_D) + start * F_letter_w. This
                        // column-based x only matches the text for a fixed-pitch font. AL4
                        // Substring is given the last character index, just as f_End_x is.
                        if (V_selection_start_position >= 0) {
                            AL4.AL4_object.Object_assign_hard(ref T_At_start_sel, C_Geometry.M_Pt(C_Geometry.M_Left(X_D) + (V_selection_start_position * ((C_Preview_text)THIS.hard_link.Obj).F_letter_w), F_y).Obj);
                            T_At_start_sel.Ref_dec_hard();
                            THIS.Do.M_filled_text(X_C, T_At_start_sel, AL4.AL4_system.Substring(St_ff, (int)V_selection_start_position, (int)V_selection_end_position));
                        }
                    }
                    else {
                        // The line is longer than a row. The first V_Letters_per_line characters
                        // go on a head row at the left edge, and the rest goes on indented
                        // continuation rows.
                        AL4.AL4_object.Object_assign_hard(ref T_Head_at, C_Geometry.M_Pt(C_Geometry.M_Left(X_D), F_y).Obj);
                        T_Head_at.Ref_dec_hard();
                        // The head row shows indices 0 to V_Letters_per_line - 1, for example
                        // 0..49 with 50 characters per row, and the St_line below records the same
                        // range.
                        C_Preview_text.M_paint_text(X_C, T_Head_at, AL4.AL4_system.Substring(St_ff, 0, (int)(V_Letters_per_line - 1)));
                        AL4.AL4_object.Object_assign_hard(ref T_Line, C_Preview_text.St_line.New().Obj);
                        AL4.AL4_object.Object_assign_hard(ref T_Head_size, ((C_Canvas)X_C.Obj).Do.M_Measure(AL4.AL4_system.Substring(St_ff, 0, (int)(V_Letters_per_line - 1))).Obj);
                        T_Head_size.Ref_dec_hard();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text.St_line)T_Line.Obj.write).f_Portion, C_Geometry.M_Offset_rectangle_or_point(T_Head_size, C_Geometry.M_Left(X_D), F_y).Obj);
                        ((C_Preview_text.St_line)T_Line.Obj).f_Portion.Ref_dec_hard();
                        ((C_Preview_text.St_line)T_Line.Obj.write).f_Line = V_line_index;
                        ((C_Preview_text.St_line)T_Line.Obj.write).f_Start_x = 0;
                        ((C_Preview_text.St_line)T_Line.Obj.write).f_End_x = V_Letters_per_line - 1;
                        ((C_Preview_text)THIS.hard_link.Obj.write).F_Lines.Add(((AL4.Structure_any)((C_Preview_text.St_line)T_Line.Obj).Clone().Obj).Clone());
                        // The head row's highlight is capped at the head's last column,
                        // V_Letters_per_line - 1, so it never runs onto the continuation rows.
                        if (V_selection_start_position >= 0) {
                            AL4.AL4_object.Object_assign_hard(ref T_At_start_sel_head, C_Geometry.M_Pt(C_Geometry.M_Left(X_D) + (((C_Preview_text)THIS.hard_link.Obj).F_letter_w * V_selection_start_position), F_y).Obj);
                            T_At_start_sel_head.Ref_dec_hard();
                            THIS.Do.M_filled_text(X_C, T_At_start_sel_head, AL4.AL4_system.Substring(St_ff, (int)V_selection_start_position, (int)C_Sorting.M_Min1(V_selection_end_position, V_Letters_per_line - 1)));
                            // Both positions are shifted left by one head row so they index the
                            // remainder. For example, with 50 per row, a selection 45..60
                            // highlights 45..49 here, becomes -5..10, and is then clamped to 0..10
                            // for the first continuation row.
                            V_selection_start_position = V_selection_start_position - V_Letters_per_line;
                            V_selection_end_position = V_selection_end_position - V_Letters_per_line;
                            // If the selection began on this row but continues past it, the next
                            // row's highlight starts at column 0. If both ends are now negative,
                            // start stays below zero and no further rows are highlighted.
                            if ((V_selection_start_position < 0) && (V_selection_end_position >= 0)) {
                                V_selection_start_position = 0;
                            }
                        }
                        // St_ff becomes the unpainted remainder of the line, from index
                        // V_Letters_per_line to the end.
                        St_ff = AL4.AL4_system.Substring(St_ff, (int)V_Letters_per_line, St_ff.Length - 1);
                        // V_Letters_used is the original column of the remainder's first
                        // character. f_Start_x and f_End_x of continuation rows use it, so mouse
                        // columns map back into the full line.
                        V_Letters_used = V_Letters_per_line;
                        // The bound of Length + 1 passes only ensure the loop ends. The real exits
                        // are an empty remainder or the bottom edge being reached.
                        long V_additional_end = St_ff.Length;
                        V_additional_end++;
                        // Each pass paints one continuation row. Example with 120 characters, 50
                        // per head row and 49 per continuation row: rows cover 0..49, 50..98 and
                        // 99..119, and the next pass finds an empty remainder.
                        for (V_additional_lines_counter = 0; V_additional_lines_counter < V_additional_end; V_additional_lines_counter = V_additional_lines_counter + 1) {
                            AL4.ArrayAny.clear_list_temps(Temp_list);
                            // Out of room: the flag also stops the outer line loop after this
                            // inner loop exits, so no later text line is started below a cut-off
                            // wrap.
                            if ((F_y + ((C_Geometry.St_rect)T_Message_size.Obj).f_Height) > C_Geometry.M_Bottom(X_D)) {
                                V_out_of_space = true;
                                break;
                            }
                            // The remainder has run out, so wrapping for this line is finished.
                            if (string.Equals("", St_ff)) {
                                break;
                            }
                            // Continuation rows advance F_y by a full row, just like head rows.
                            F_y = F_y + ((C_Geometry.St_rect)T_Message_size.Obj).f_Height;
                            // The canvas colors are switched to themed arrow colors and restored
                            // in reverse order by the nested finally blocks, so the text drawn
                            // next uses the normal colors again.
                            long V_prev_fore = ((C_Canvas)X_C.Obj).F_Foreground;
                            try {
                                ((C_Canvas)X_C.Obj.write).F_Foreground = ((C_Color_commander)((C_Preview_text)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4294901760);
                                long V_prev_back = ((C_Canvas)X_C.Obj).F_Background;
                                try {
                                    ((C_Canvas)X_C.Obj.write).F_Background = ((C_Color_commander)((C_Preview_text)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4294967040);
                                    // The shape list is emptied before the three arrow points are
                                    // added. Za_lines_shape is reused for every continuation row.
                                    Za_lines_shape.Delete_range_struc(0, 2147483647);
                                    Za_lines_shape.Clear();
                                    // The arrow's back edge is a vertical segment one unit in from
                                    // the left edge, from a quarter to three quarters of the row
                                    // height.
                                    AL4.AL4_object.Object_assign_hard(ref T_Arrow_top, C_Geometry.M_Pt(C_Geometry.M_Left(X_D) + 1, F_y + (((C_Geometry.St_rect)T_Message_size.Obj).f_Height * 0.25)).Obj);
                                    T_Arrow_top.Ref_dec_hard();
                                    Za_lines_shape.Add(((C_Geometry.St_point)T_Arrow_top.Obj).Clone());
                                    AL4.AL4_object.Object_assign_hard(ref T_Arrow_bottom, C_Geometry.M_Pt(C_Geometry.M_Left(X_D) + 1, F_y + (((C_Geometry.St_rect)T_Message_size.Obj).f_Height * 0.75)).Obj);
                                    T_Arrow_bottom.Ref_dec_hard();
                                    Za_lines_shape.Add(((C_Geometry.St_point)T_Arrow_bottom.Obj).Clone());
                                    // The arrow tip lies height * 1.71 / 4 to the right of that
                                    // edge, at half the row height. The closed polygon is drawn
                                    // with the themed colors set above.
                                    AL4.AL4_object.Object_assign_hard(ref T_Arrow_tip, C_Geometry.M_Pt(C_Geometry.M_Left(X_D) + 1 + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)T_Message_size.Obj).f_Height * 1.71, 4), F_y + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)T_Message_size.Obj).f_Height, 2)).Obj);
                                    T_Arrow_tip.Ref_dec_hard();
                                    Za_lines_shape.Add(((C_Geometry.St_point)T_Arrow_tip.Obj).Clone());
                                    ((C_Canvas)X_C.Obj).Do.M_Poly(AL4.FixAObj.new_FixAObj(Temp_list, Za_lines_shape, 0, Za_lines_shape.Count - 1), true);
                                }
                                finally {
                                    ((C_Canvas)X_C.Obj.write).F_Background = V_prev_back;
                                }
                            }
                            finally {
                                ((C_Canvas)X_C.Obj.write).F_Foreground = V_prev_fore;
                            }
                            // Continuation text starts half a row height to the right of the left
                            // edge. That is the indent already subtracted in
                            // V_Letters_per_short_line.
                            AL4.AL4_object.Object_assign_hard(ref T_Tail_at, C_Geometry.M_Pt(C_Geometry.M_Left(X_D) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)T_Message_size.Obj).f_Height, 2), F_y).Obj);
                            T_Tail_at.Ref_dec_hard();
                            // At most V_Letters_per_short_line characters of the remainder are
                            // painted on this row.
                            C_Preview_text.M_paint_text(X_C, T_Tail_at, AL4.AL4_system.Substring(St_ff, 0, (int)(V_Letters_per_short_line - 1)));
                            AL4.AL4_object.Object_assign_hard(ref T_Line, C_Preview_text.St_line.New().Obj);
                            AL4.AL4_object.Object_assign_hard(ref T_Tail_size, ((C_Canvas)X_C.Obj).Do.M_Measure(AL4.AL4_system.Substring(St_ff, 0, (int)(V_Letters_per_short_line - 1))).Obj);
                            T_Tail_size.Ref_dec_hard();
                            // The row's hit rectangle uses the same indented left edge as the
                            // text. f_End_x is V_Letters_used + V_Letters_per_short_line - 1 even
                            // on a last, shorter piece. For example, the piece 99..119 above is
                            // recorded as 99..147.
                            AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text.St_line)T_Line.Obj.write).f_Portion, C_Geometry.M_Offset_rectangle_or_point(T_Tail_size, C_Geometry.M_Left(X_D) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)T_Message_size.Obj).f_Height, 2), F_y).Obj);
                            ((C_Preview_text.St_line)T_Line.Obj).f_Portion.Ref_dec_hard();
                            ((C_Preview_text.St_line)T_Line.Obj.write).f_Line = V_line_index;
                            ((C_Preview_text.St_line)T_Line.Obj.write).f_Start_x = V_Letters_used;
                            ((C_Preview_text.St_line)T_Line.Obj.write).f_End_x = V_Letters_used + V_Letters_per_short_line - 1;
                            ((C_Preview_text)THIS.hard_link.Obj.write).F_Lines.Add(((AL4.Structure_any)((C_Preview_text.St_line)T_Line.Obj).Clone().Obj).Clone());
                            // The highlight is placed from the indented edge and capped at this
                            // row's last column. The positions are then shifted by one
                            // continuation row, the same way as after the head row.
                            if (V_selection_start_position >= 0) {
                                AL4.AL4_object.Object_assign_hard(ref T_At_start_sel_tail, C_Geometry.M_Pt(C_Geometry.M_Left(X_D) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)T_Message_size.Obj).f_Height, 2) + (((C_Preview_text)THIS.hard_link.Obj).F_letter_w * V_selection_start_position), F_y).Obj);
                                T_At_start_sel_tail.Ref_dec_hard();
                                THIS.Do.M_filled_text(X_C, T_At_start_sel_tail, AL4.AL4_system.Substring(St_ff, (int)V_selection_start_position, (int)C_Sorting.M_Min1(V_selection_end_position, V_Letters_per_short_line - 1)));
                                V_selection_start_position = V_selection_start_position - V_Letters_per_short_line;
                                V_selection_end_position = V_selection_end_position - V_Letters_per_short_line;
                                if ((V_selection_start_position < 0) && (V_selection_end_position >= 0)) {
                                    V_selection_start_position = 0;
                                }
                            }
                            // V_Letters_used and the remainder advance together by one
                            // continuation row, so the two stay in step.
                            V_Letters_used = V_Letters_used + V_Letters_per_short_line;
                            St_ff = AL4.AL4_system.Substring(St_ff, (int)V_Letters_per_short_line, St_ff.Length - 1);
                        }
                        // This ends the outer loop as well, because the inner loop could not
                        // finish the line.
                        if (V_out_of_space) {
                            break;
                        }
                    }
                }
            }
            ((C_Preview_text)THIS.hard_link.Obj.write).F_Visible_lines = Lp_last_visible_line - ((C_Preview_text)THIS.hard_link.Obj).F_Top_line + 1;
            // F_Visible_lines counts text lines from F_Top_line through the last one started. The
            // scrollbar is drawn only when this is less than the line count. For example, top 50
            // and last visible 89 gives 40 visible lines.
            if ((((C_Preview_text)THIS.hard_link.Obj).F_Visible_lines < ((C_Preview_text)THIS.hard_link.Obj).F_Text.Count)) {
                // The scrollbar rectangle sits one unit in from the left edge and 10 units above
                // the bottom, is 9 high and is 2 narrower than the area. It is stored in
                // F_scrollbar for M_Mouse_move.
                AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text)THIS.hard_link.Obj.write).F_scrollbar, C_Geometry.St_rect.New().Obj);
                AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Preview_text)THIS.hard_link.Obj).F_scrollbar.Obj.write).f_Loc, C_Geometry.M_Pt(C_Geometry.M_Left(X_D) + 1, C_Geometry.M_Bottom(X_D) - 10).Obj);
                ((C_Geometry.St_rect)((C_Preview_text)THIS.hard_link.Obj).F_scrollbar.Obj).f_Loc.Ref_dec_hard();
                ((C_Geometry.St_rect)((C_Preview_text)THIS.hard_link.Obj).F_scrollbar.Obj.write).f_Width = ((C_Geometry.St_rect)X_D.Obj).f_Width - 2;
                ((C_Geometry.St_rect)((C_Preview_text)THIS.hard_link.Obj).F_scrollbar.Obj.write).f_Height = 9;
                // The track is drawn with whatever background the canvas already has. Only the
                // thumb gets the fixed background value, and the original background is restored
                // in the finally.
                long V_prev_back = ((C_Canvas)X_C.Obj).F_Background;
                try {
                    ((C_Canvas)X_C.Obj).Do.M_Rect(((C_Preview_text)THIS.hard_link.Obj).F_scrollbar);
                    ((C_Canvas)X_C.Obj.write).F_Background = 4290822336;
                    AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text)THIS.hard_link.Obj.write).F_thumb, C_Geometry.St_rect.New().Obj);
                    // The thumb's left edge is Top_line / Count of the track width from the
                    // track's left. Its width is Visible_lines / Count of the track width. For
                    // example, Count 200, top 50, 40 visible and a width of 398 give an offset of
                    // 99.5 and a width of 79.6.
                    AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Preview_text)THIS.hard_link.Obj).F_thumb.Obj.write).f_Loc, C_Geometry.M_Pt(C_Geometry.M_Left(((C_Preview_text)THIS.hard_link.Obj).F_scrollbar) + (AL4.AL4_system.Safe_div(((C_Preview_text)THIS.hard_link.Obj).F_Top_line * 1.0, ((C_Preview_text)THIS.hard_link.Obj).F_Text.Count) * ((C_Geometry.St_rect)((C_Preview_text)THIS.hard_link.Obj).F_scrollbar.Obj).f_Width), C_Geometry.M_Top(((C_Preview_text)THIS.hard_link.Obj).F_scrollbar) - 10).Obj);
                    ((C_Geometry.St_rect)((C_Preview_text)THIS.hard_link.Obj).F_thumb.Obj).f_Loc.Ref_dec_hard();
                    ((C_Geometry.St_rect)((C_Preview_text)THIS.hard_link.Obj).F_thumb.Obj.write).f_Width = AL4.AL4_system.Safe_div(((C_Preview_text)THIS.hard_link.Obj).F_Visible_lines * 1.0, ((C_Preview_text)THIS.hard_link.Obj).F_Text.Count) * ((C_Geometry.St_rect)((C_Preview_text)THIS.hard_link.Obj).F_scrollbar.Obj).f_Width;
                    ((C_Geometry.St_rect)((C_Preview_text)THIS.hard_link.Obj).F_thumb.Obj.write).f_Height = 19;
                    // A thumb narrower than 10 is inflated horizontally by 5 minus half its width,
                    // so it stays easy to grab. For example, a width of 4 is inflated by 3.
                    if (((C_Geometry.St_rect)((C_Preview_text)THIS.hard_link.Obj).F_thumb.Obj).f_Width < 10) {
                        // The thumb starts 10 above the track and is 19 high, so it rises above
                        // the track. M_Mouse_move starts a scroll drag for any y at or below the
                        // thumb's top.
                        AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text)THIS.hard_link.Obj.write).F_thumb, C_Geometry.M_Inflate(((C_Preview_text)THIS.hard_link.Obj).F_thumb, ((5 - AL4.AL4_system.Safe_div(((C_Geometry.St_rect)((C_Preview_text)THIS.hard_link.Obj).F_thumb.Obj).f_Width, 2)) * 1.0), 0).Obj);
                        ((C_Preview_text)THIS.hard_link.Obj).F_thumb.Ref_dec_hard();
                    }
                    ((C_Canvas)X_C.Obj).Do.M_Rect(((C_Preview_text)THIS.hard_link.Obj).F_thumb);
                }
                finally {
                    ((C_Canvas)X_C.Obj.write).F_Background = V_prev_back;
                }
            }
            // Everything after this point draws the copy overlay. It only runs when the last copy
            // was at most two seconds ago.
            AL4.AL4_object.Object_assign_hard(ref T_Now_copied, C_Date_time.M_Now().Obj);
            T_Now_copied.Ref_dec_hard();
            if ((C_Date_time.M_Seconds_diff(T_Now_copied, ((C_Preview_text)THIS.hard_link.Obj).F_time_copy) > 2)) {
                return;
            }
            // The face and bold settings are swapped for the overlay and restored in reverse order
            // by nested finally blocks. The next paint therefore starts from the canvas's original
            // font.
            string St_prev_face = ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj).F_Face;
            try {
                ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Face = "Arial";
                bool V_prev_bold = ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj).F_Bold;
                try {
                    ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Bold = true;
                    ((C_Preview_text)THIS.hard_link.Obj.write).F_shown_COPIED = true;
                    // F_shown_COPIED tells M_Mouse_move to invalidate once the two seconds have
                    // passed, so the overlay disappears. The text is the localized string at index
                    // First_localize_item_C_Preview_text.
                    St_message = AL4.AL4_system.Localize_str[C_Preview_text.First_localize_item_C_Preview_text];
                    AL4.AL4_object.Object_assign_hard(ref T_Message_measured, ((C_Canvas)X_C.Obj).Do.M_Measure(St_message).Obj);
                    T_Message_measured.Ref_dec_hard();
                    // The measured message is first moved to the top-left corner of X_D.
                    AL4.AL4_object.Object_assign_hard(ref T_Rect_message_at, C_Geometry.M_Offset_rectangle_or_point(T_Message_measured, C_Geometry.M_Left(X_D), C_Geometry.M_Top(X_D)).Obj);
                    T_Rect_message_at.Ref_dec_hard();
                    // It is then moved by half the leftover space on each axis, which centers it.
                    // For example, a 400x300 area and an 80x20 message give an offset of (160,
                    // 140).
                    AL4.AL4_object.Object_assign_hard(ref T_Rect_message_at, C_Geometry.M_Offset_rectangle_or_point(T_Rect_message_at, (AL4.AL4_system.Safe_div(((C_Geometry.St_rect)X_D.Obj).f_Width - ((C_Geometry.St_rect)T_Rect_message_at.Obj).f_Width, 2)), (AL4.AL4_system.Safe_div(((C_Geometry.St_rect)X_D.Obj).f_Height - ((C_Geometry.St_rect)T_Rect_message_at.Obj).f_Height, 2))).Obj);
                    T_Rect_message_at.Ref_dec_hard();
                    long V_prev_back = ((C_Canvas)X_C.Obj).F_Background;
                    try {
                        ((C_Canvas)X_C.Obj.write).F_Background = ((C_Color_commander)((C_Preview_text)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(C_Canvas.M_Mix(4278190335L, 4294967295L));
                        // The frame is the message rectangle grown by 10% of its own width and
                        // height, drawn with the themed background before the text.
                        AL4.AL4_object.Object_assign_hard(ref T_Frame, C_Geometry.M_Inflate(T_Rect_message_at, ((C_Geometry.St_rect)T_Rect_message_at.Obj).f_Width * 0.1, ((C_Geometry.St_rect)T_Rect_message_at.Obj).f_Height * 0.1).Obj);
                        T_Frame.Ref_dec_hard();
                        ((C_Canvas)X_C.Obj).Do.M_Rect(T_Frame);
                        ((C_Canvas)X_C.Obj).Do.M_Text(((C_Geometry.St_rect)T_Rect_message_at.Obj).f_Loc, St_message);
                    }
                    finally {
                        ((C_Canvas)X_C.Obj.write).F_Background = V_prev_back;
                    }
                }
                finally {
                    ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Bold = V_prev_bold;
                }
            }
            finally {
                ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Face = St_prev_face;
            }
            return;
        }
        catch (OutOfMemoryException ex) {
            AL4.AL4_system.Any_exception(ex);
            if (AL4.AL4_system.Recursion_counter > 1) {
                throw;
            }
        }
        finally {
            // Every temporary structure is discarded here on all exit paths, including the early
            // returns for empty text or no recent copy.
            T_Image_rect.Discard_struct();
            T_Message_size.Discard_struct();
            T_Selection_start.Discard_struct();
            T_Selection_end.Discard_struct();
            T_Now.Discard_struct();
            T_Letter_at_start_sel.Discard_struct();
            T_Line.Discard_struct();
            T_As.Discard_struct();
            T_At_start_sel.Discard_struct();
            T_Head_at.Discard_struct();
            T_Head_size.Discard_struct();
            T_At_start_sel_head.Discard_struct();
            Za_lines_shape.Clear();
            T_Arrow_top.Discard_struct();
            T_Arrow_bottom.Discard_struct();
            T_Arrow_tip.Discard_struct();
            T_Tail_at.Discard_struct();
            T_Tail_size.Discard_struct();
            T_At_start_sel_tail.Discard_struct();
            T_Now_copied.Discard_struct();
            T_Rect_message_at.Discard_struct();
            T_Message_measured.Discard_struct();
            T_Frame.Discard_struct();
            // This returns the temporary lists taken at the start of the method.
            AL4.ArrayAny.release_temp_lists(Temp_list);
        }
    }

    /// <summary>Filled_text.
    /// 
    /// Method.</summary>
    public virtual void M_filled_text(AL4.Ref_obj X_C, AL4.Ref_obj X_At, string X_S) {
        // Paints X_S at X_At on a highlighted background. The row and wrap logic of
        // M_paint_clipped uses it for the selected part of each row. Canvas colors are changed
        // only inside nested try/finally blocks, so the caller's foreground and background
        // survive.
        AL4.Ref_obj T_R = C_Geometry.St_rect.New();
        AL4.Ref_obj T_Text_size = C_Geometry.St_rect.New();
        #region // Body (C# code non-generated)
        try {
            // The highlight rectangle is the measured size of X_S placed at X_At, so it covers
            // only the selected characters.
            AL4.AL4_object.Object_assign_hard(ref T_Text_size, ((C_Canvas)X_C.Obj).Do.M_Measure(X_S).Obj);
            T_Text_size.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard(ref T_R, C_Geometry.M_Offset_rectangle_or_point(T_Text_size, ((C_Geometry.St_point)X_At.Obj).f_X, ((C_Geometry.St_point)X_At.Obj).f_Y).Obj);
            T_R.Ref_dec_hard();
            // Background and foreground are set to themed values, and each is restored by its own
            // finally in reverse order.
            long V_prev_back = ((C_Canvas)X_C.Obj).F_Background;
            try {
                ((C_Canvas)X_C.Obj.write).F_Background = ((C_Color_commander)((C_Preview_text)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(4278190080);
                long V_prev_fore = ((C_Canvas)X_C.Obj).F_Foreground;
                try {
                    ((C_Canvas)X_C.Obj.write).F_Foreground = ((C_Color_commander)((C_Preview_text)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4294967295);
                    // For the rectangle only, the foreground is set equal to the background, so
                    // M_Rect gets a single color. The themed foreground comes back before the text
                    // is painted.
                    long V_prev_pen = ((C_Canvas)X_C.Obj).F_Foreground;
                    try {
                        ((C_Canvas)X_C.Obj.write).F_Foreground = ((C_Canvas)X_C.Obj).F_Background;
                        ((C_Canvas)X_C.Obj).Do.M_Rect(T_R);
                    }
                    finally {
                        ((C_Canvas)X_C.Obj.write).F_Foreground = V_prev_pen;
                    }
                    // The text is painted over the rectangle with the themed foreground.
                    C_Preview_text.M_paint_text(X_C, X_At, X_S);
                }
                finally {
                    ((C_Canvas)X_C.Obj.write).F_Foreground = V_prev_fore;
                }
            }
            finally {
                ((C_Canvas)X_C.Obj.write).F_Background = V_prev_back;
            }
        }
        finally {
            T_R.Discard_struct();
            T_Text_size.Discard_struct();
        }
        #endregion // Body
    }
    /// <summary>Set_selection.
    /// 
    /// Method.</summary>
    public virtual void M_Set_selection(AL4.Ref_obj X_Start, AL4.Ref_obj X_End) {
        #region // Body (C# code non-generated)
        // Stores clones of both coordinates, so later changes to the caller's structures do not
        // move the selection. Neither F_sel_started nor the order of the ends is touched. When
        // F_Allow_select is false, M_paint_clipped draws these values as they are, from start line
        // to end line.
        AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text)THIS.hard_link.Obj.write).F_start_sel, ((C_Preview_text.St_coord)X_Start.Obj).Clone().Obj);
        ((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text)THIS.hard_link.Obj.write).F_ending_sel, ((C_Preview_text.St_coord)X_End.Obj).Clone().Obj);
        ((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Ref_dec_hard();
        #endregion // Body
    }
    /// <summary>Mouse_move.
    /// 
    /// Method.</summary>
    public override bool M_Mouse_move(AL4.Ref_obj X_M, byte X_B) {
        // Handles a pointer move with button code X_B. It clears an expired copy overlay, scrolls
        // when button 1 is on the scrollbar, or else extends a selection. It returns true only
        // when the move was used for scrolling.
        if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {throw new AL4.TooDeepRecursionException();}
        AL4.AL4_system.Recursion_counter++;
        bool Result_ = false;
        AL4.Ref_obj T_Stnow = C_Date_time.St_date_time.New();
        long V_new = 0;
        long V_symb_line = 0;
        long V_position = 0;
        long V_line_no = 0;
        long V_symb_letter = 0;
        try {
            #region // Body (C# code non-generated)
            // The current time is compared with F_time_copy so that the overlay can be removed
            // once two seconds have passed.
            AL4.AL4_object.Object_assign_hard(ref T_Stnow, C_Date_time.M_Now().Obj);
            T_Stnow.Ref_dec_hard();
            // The overlay is only cleared when copying is allowed, a message was shown and at
            // least two seconds have passed. The area is then invalidated so the next paint, which
            // skips the overlay after two seconds, removes it.
            if (((C_Preview_text)THIS.hard_link.Obj).F_Allow_copy && (((C_Preview_text)THIS.hard_link.Obj).F_shown_COPIED) && (C_Date_time.M_Seconds_diff(T_Stnow, ((C_Preview_text)THIS.hard_link.Obj).F_time_copy) >= 2)) {
                ((C_Preview_text)THIS.hard_link.Obj.write).F_shown_COPIED = false;
                ((C_Paint_table)((C_Color_commander)((C_Preview)THIS.hard_link.Obj).F_Main_.Obj).F_Editor.Obj).Do.M_Invalidate_rect(((C_Preview_text)THIS.hard_link.Obj).F_Area);
            }
            // Moves without button 1 are not handled further. Scrolling and selecting both need
            // button 1 held.
            if (X_B != 1) {
                return Result_;
            }
            // Scrolling happens only when not every line fits and the pointer is at or below the
            // top of the thumb. F_thumb and F_scrollbar must come from a paint that drew a
            // scrollbar.
            if ((((C_Preview_text)THIS.hard_link.Obj).F_Visible_lines < ((C_Preview_text)THIS.hard_link.Obj).F_Text.Count) && (((C_Geometry.St_point)X_M.Obj).f_Y >= C_Geometry.M_Top(((C_Preview_text)THIS.hard_link.Obj).F_thumb))) {
                Result_ = true;
                // The new top line comes from the pointer's share of the track width times Count +
                // 1. For example, Count 100, width 200 and x 100 from the left give trunc(0.5 *
                // 101) = 50.
                V_new = (long)Math.Truncate((AL4.AL4_system.Safe_div(((C_Geometry.St_point)X_M.Obj).f_X - C_Geometry.M_Left(((C_Preview_text)THIS.hard_link.Obj).F_scrollbar), ((C_Geometry.St_rect)((C_Preview_text)THIS.hard_link.Obj).F_scrollbar.Obj).f_Width)) * (((C_Preview_text)THIS.hard_link.Obj).F_Text.Count + 1));
                V_symb_line = ((C_Preview_text)THIS.hard_link.Obj).F_Visible_lines;
                // The top line is limited so the last page is not scrolled past. For example,
                // Count 100 with 30 visible turns a result of 95 into 100 - 30 + 1 = 71.
                if ((V_new + V_symb_line) > ((C_Preview_text)THIS.hard_link.Obj).F_Text.Count) {
                    V_new = ((C_Preview_text)THIS.hard_link.Obj).F_Text.Count - V_symb_line + 1;
                }
                // These two checks keep the result within 0 to Count - 1 whatever the pointer
                // position, including left of the track.
                if (V_new >= ((C_Preview_text)THIS.hard_link.Obj).F_Text.Count) {
                    V_new = ((C_Preview_text)THIS.hard_link.Obj).F_Text.Count - 1;
                }
                if (V_new < 0) {
                    V_new = 0;
                }
                // If the top line did not change, nothing is invalidated, which avoids a repaint.
                if (V_new == ((C_Preview_text)THIS.hard_link.Obj).F_Top_line) { //no change
                    return Result_;
                }
                ((C_Preview_text)THIS.hard_link.Obj.write).F_Top_line = V_new;
                // Repaint is requested only when F_In_main is set. Otherwise F_Top_line changes
                // and is picked up at the next paint.
                if (((C_Preview_text)THIS.hard_link.Obj).F_In_main) {
                    ((C_Paint_table)((C_Color_commander)((C_Preview)THIS.hard_link.Obj).F_Main_.Obj).F_Editor.Obj).Do.M_Invalidate_rect(((C_Preview_text)THIS.hard_link.Obj).F_Area);
                }
                return Result_;
            }
            // Selection by dragging needs F_Allow_select. Otherwise the move is ignored.
            if (((C_Preview_text)THIS.hard_link.Obj).F_Allow_select == false) {
                return Result_;
            }
            // V_position stays -1 unless the pointer lies within the vertical range of some
            // painted row.
            V_position = -1;
            long V_lines_end = ((C_Preview_text)THIS.hard_link.Obj).F_Lines.Count - 1;
            V_lines_end++;
            // Rows are searched in paint order and the first whose f_Portion covers the pointer's
            // y wins. Blank lines have no row, so a pointer over one of those gaps selects
            // nothing.
            for (V_line_no = 0; V_line_no < V_lines_end; V_line_no++) {
                // The pointer counts as inside a row when its y is within the row's top and bottom
                // edges, both included.
                if (((((C_Geometry.St_point)X_M.Obj).f_Y < C_Geometry.M_Top(((C_Preview_text.St_line)((C_Preview_text)THIS.hard_link.Obj).F_Lines.get_obj((int)(V_line_no)).Obj).f_Portion)) == false) 
                        && ((((C_Geometry.St_point)X_M.Obj).f_Y > C_Geometry.M_Bottom(((C_Preview_text.St_line)((C_Preview_text)THIS.hard_link.Obj).F_Lines.get_obj((int)(V_line_no)).Obj).f_Portion)) == false))
                        {
                    V_position = ((C_Preview_text.St_line)((C_Preview_text)THIS.hard_link.Obj).F_Lines.get_obj((int)(V_line_no)).Obj).f_Line;
                    // Left of the row's text, the pointer snaps to the row's first column,
                    // f_Start_x.
                    if (((C_Geometry.St_point)X_M.Obj).f_X < C_Geometry.M_Left(((C_Preview_text.St_line)((C_Preview_text)THIS.hard_link.Obj).F_Lines.get_obj((int)(V_line_no)).Obj).f_Portion)) {
                        V_symb_letter = ((C_Preview_text.St_line)((C_Preview_text)THIS.hard_link.Obj).F_Lines.get_obj((int)(V_line_no)).Obj).f_Start_x;
                        break;
                    }
                    if (((C_Geometry.St_point)X_M.Obj).f_X > C_Geometry.M_Right(((C_Preview_text.St_line)((C_Preview_text)THIS.hard_link.Obj).F_Lines.get_obj((int)(V_line_no)).Obj).f_Portion)) {
                        V_symb_letter = ((C_Preview_text.St_line)((C_Preview_text)THIS.hard_link.Obj).F_Lines.get_obj((int)(V_line_no)).Obj).f_End_x;
                        break;
                    }
                    V_symb_letter = ((C_Preview_text.St_line)((C_Preview_text)THIS.hard_link.Obj).F_Lines.get_obj((int)(V_line_no)).Obj).f_Start_x;
                    // Inside the row, the column is f_Start_x plus the offset from the row's left
                    // edge divided by F_letter_w, truncated. For example, left 10, x 45 and a
                    // width of 8 give f_Start_x + 4.
                    V_symb_letter = V_symb_letter + (long)Math.Truncate((AL4.AL4_system.Safe_div(((C_Geometry.St_point)X_M.Obj).f_X - C_Geometry.M_Left(((C_Preview_text.St_line)((C_Preview_text)THIS.hard_link.Obj).F_Lines.get_obj((int)(V_line_no)).Obj).f_Portion), ((C_Preview_text)THIS.hard_link.Obj).F_letter_w)));
                    break;
                }
            }
            // The pointer is not over any painted text row, so the selection is left unchanged.
            if (V_position < 0) {
                return Result_;
            }
            // The first hit while button 1 is held anchors the selection. F_start_sel and
            // F_ending_sel both become that point, and F_sel_started marks the drag.
            if ((((C_Preview_text)THIS.hard_link.Obj).F_sel_started == false)) {
                ((C_Preview_text)THIS.hard_link.Obj.write).F_sel_started = true;
                AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text)THIS.hard_link.Obj.write).F_start_sel, C_Preview_text.St_coord.New().Obj);
                ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj.write).f_Y = V_position;
                ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj.write).f_X = V_symb_letter;
                AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text)THIS.hard_link.Obj.write).F_ending_sel, ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).Clone().Obj);
                ((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Ref_dec_hard();
            }
            else {
                // Later moves only replace the moving end. The anchor stays, and M_paint_clipped
                // and M_Mouse_up order the two ends.
                AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text)THIS.hard_link.Obj.write).F_ending_sel, C_Preview_text.St_coord.New().Obj);
                ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj.write).f_Y = V_position;
                ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj.write).f_X = V_symb_letter;
            }
            // The area is repainted when F_In_main is set, so the highlight follows the pointer.
            if (((C_Preview_text)THIS.hard_link.Obj).F_In_main) {
                ((C_Paint_table)((C_Color_commander)((C_Preview)THIS.hard_link.Obj).F_Main_.Obj).F_Editor.Obj).Do.M_Invalidate_rect(((C_Preview_text)THIS.hard_link.Obj).F_Area);
            }
            return Result_;
            #endregion // Body
        }
        catch (AL4.TooDeepRecursionException ex) {
            // After reporting, false is returned at the outermost level. With an outer guarded
            // call on the stack, the exception is passed up instead.
            AL4.AL4_system.Any_exception(ex);
            if (AL4.AL4_system.Recursion_counter > 1) {
                throw;
            }
            return false;
        }
        finally {
            // The decrement balances the increment. The timestamp used for the overlay check is
            // released here on every path.
            AL4.AL4_system.Recursion_counter--;
            T_Stnow.Discard_struct();
        }
    }
    /// <summary>Mouse_up.
    /// 
    /// Method.</summary>
    public override void M_Mouse_up(AL4.Ref_obj X_M, byte X_B) {
        // Finishes a drag. When copying and selecting are both allowed, the selected text is
        // copied, and F_time_copy is stamped only if the clipboard reads back the same text.
        if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {throw new AL4.TooDeepRecursionException();}
        AL4.AL4_system.Recursion_counter++;
        AL4.Ref_obj T_Old_start = C_Preview_text.St_coord.New();
        AL4.Ref_obj T_Old_end = C_Preview_text.St_coord.New();
        try {
            #region // Body (C# code non-generated)
            // If no drag was in progress or copying or selecting is disallowed, nothing is copied.
            // F_sel_started is cleared in every case.
            if (((((C_Preview_text)THIS.hard_link.Obj).F_sel_started) == false) 
                    || ((((C_Preview_text)THIS.hard_link.Obj).F_Allow_copy) == false)
                    || ((((C_Preview_text)THIS.hard_link.Obj).F_Allow_select) == false)
                    ) {
                // A drag that ends without copying still invalidates when F_In_main is set, so the
                // temporary highlight is removed.
                if (((C_Preview_text)THIS.hard_link.Obj).F_sel_started && ((C_Preview_text)THIS.hard_link.Obj).F_In_main) {
                    ((C_Paint_table)((C_Color_commander)((C_Preview)THIS.hard_link.Obj).F_Main_.Obj).F_Editor.Obj).Do.M_Invalidate_rect(((C_Preview_text)THIS.hard_link.Obj).F_Area);
                }
                ((C_Preview_text)THIS.hard_link.Obj.write).F_sel_started = false;
                return;
            }
            ((C_Preview_text)THIS.hard_link.Obj.write).F_sel_started = false;
            // If the moving end lies before the anchor, the two stored ends are swapped through
            // clones. From here on F_start_sel is never after F_ending_sel.
            if ((((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).f_Y > ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj).f_Y) 
                    || ((((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).f_Y == ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj).f_Y) 
                    && (((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).f_X > ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj).f_X)))
                    {
                AL4.AL4_object.Object_assign_hard(ref T_Old_start, ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).Clone().Obj);
                T_Old_start.Ref_dec_hard();
                AL4.AL4_object.Object_assign_hard(ref T_Old_end, ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj).Clone().Obj);
                T_Old_end.Ref_dec_hard();
                AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text)THIS.hard_link.Obj.write).F_start_sel, ((C_Preview_text.St_coord)T_Old_end.Obj).Clone().Obj);
                ((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Ref_dec_hard();
                AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text)THIS.hard_link.Obj.write).F_ending_sel, ((C_Preview_text.St_coord)T_Old_start.Obj).Clone().Obj);
                ((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Ref_dec_hard();
            }
            // Builds the copied text from the stored selection. Column ranges are passed to AL4
            // Substring as first and last index, so the character at f_X of the end is included.
            string V_selected_text = "";
            // V_last_symb_addition starts on the first line. "\r\n" is therefore added only in
            // front of each later line, never in front of the first.
            long V_last_symb_addition = ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).f_Y;
            long V_next_symb_addition = 0;
            long V_first = ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).f_Y;
            long V_end = ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj).f_Y;
            V_end++;
            // The loop runs from the start line through the end line inclusive, using the indices
            // of F_Text itself.
            for (V_next_symb_addition = V_first; V_next_symb_addition < V_end; V_next_symb_addition = V_next_symb_addition + 1) {
                // A one-line selection copies f_X of the start through f_X of the end and stops.
                // For example, "preview" with columns 0..2 gives "pre".
                if ((V_next_symb_addition == ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).f_Y)
                        && (V_next_symb_addition == ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj).f_Y)) {
                    V_selected_text = AL4.AL4_system.Substring(((C_Preview_text)THIS.hard_link.Obj).F_Text.get_str((int)(V_next_symb_addition)), (int)((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).f_X, (int)((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj).f_X);
                    break;
                }
                // The first line of a multi-line selection contributes from the start column to
                // its last character.
                if (V_next_symb_addition == ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).f_Y) {
                    V_selected_text = AL4.AL4_system.Substring(((C_Preview_text)THIS.hard_link.Obj).F_Text.get_str((int)(V_next_symb_addition)), (int)((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj).f_X, ((C_Preview_text)THIS.hard_link.Obj).F_Text.get_str((int)(V_next_symb_addition)).Length - 1);
                }
                else if (V_next_symb_addition == ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj).f_Y) {
                    // The end line is added after a line break, from column 0 through the end
                    // column.
                    if (V_last_symb_addition < V_next_symb_addition) {
                        V_last_symb_addition = V_next_symb_addition;
                        V_selected_text = V_selected_text + new String(new char[] {'\r', '\n'});
                        // if many lines are selected - not the final \r\n is put
                    }
                    V_selected_text = V_selected_text + AL4.AL4_system.Substring(((C_Preview_text)THIS.hard_link.Obj).F_Text.get_str((int)(V_next_symb_addition)), 0, (int)((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj).f_X);
                }
                else {
                    // A fully covered middle line is added whole after a line break.
                    if (V_last_symb_addition < V_next_symb_addition) {
                        V_last_symb_addition = V_next_symb_addition;
                        V_selected_text = V_selected_text + new String(new char[] {'\r', '\n'});
                    }
                    V_selected_text = V_selected_text + ((C_Preview_text)THIS.hard_link.Obj).F_Text.get_str((int)(V_next_symb_addition));
                }
            }
            // The text is written to the clipboard and then read back. Only an exact match counts
            // as a copy.
            C_Clipboard.M_Text_to_clipboard(V_selected_text);
            // If the read-back differs, the copy is treated as failed: F_time_copy is not stamped
            // and no overlay or extended highlight appears.
            if ((V_selected_text.Equals(C_Clipboard.M_Text_from_clipboard()) == false)) {
                return;
            }
            // The stamp starts the two-second window during which paint shows the overlay and
            // keeps the selection visible.
            AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text)THIS.hard_link.Obj.write).F_time_copy, C_Date_time.M_Now().Obj);
            ((C_Preview_text)THIS.hard_link.Obj).F_time_copy.Ref_dec_hard();
            // The repaint draws the overlay right away when F_In_main is set.
            if (((C_Preview_text)THIS.hard_link.Obj).F_In_main) {
                ((C_Paint_table)((C_Color_commander)((C_Preview)THIS.hard_link.Obj).F_Main_.Obj).F_Editor.Obj).Do.M_Invalidate_rect(((C_Preview_text)THIS.hard_link.Obj).F_Area);
            }
            #endregion // Body
        }
        catch (AL4.TooDeepRecursionException ex) {
            // The exception is passed up only when an outer guarded call exists. Otherwise it is
            // reported and the mouse-up is dropped.
            AL4.AL4_system.Any_exception(ex);
            if (AL4.AL4_system.Recursion_counter > 1) {
                throw;
            }
        }
        finally {
            AL4.AL4_system.Recursion_counter--;
            T_Old_start.Discard_struct();
            T_Old_end.Discard_struct();
        }
    }
    /// <summary>Mouse_double_click.
    /// 
    /// Method.</summary>
    public override void M_Mouse_double_click(AL4.Ref_obj X_M, byte X_B) {
        // On a double click with button 1, selects and copies the word under the pointer, where a
        // word is a run of digits, underscores or letters with case.
        if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {throw new AL4.TooDeepRecursionException();}
        AL4.AL4_system.Recursion_counter++;
        long V_pos = 0;
        long V_line_no = 0;
        long V_symb = 0;
        string St_v = "";
        long V_begin = 0;
        long V_scan = 0;
        long V_end = 0;
        try {
            #region // Body (C# code non-generated)
            ((C_Preview_text)THIS.hard_link.Obj.write).F_sel_started = false;
            // Any drag state has already been cleared above. Only button 1 goes on to select a
            // word.
            if (X_B != 1) {
                return;
            }
            // Word selection needs both copying and selecting to be allowed.
            if ((((C_Preview_text)THIS.hard_link.Obj).F_Allow_copy == false) || (((C_Preview_text)THIS.hard_link.Obj).F_Allow_select == false)) {
                return;
            }
            // The row hit-test is the same as in M_Mouse_move, with the same snapping to f_Start_x
            // and f_End_x.
            V_pos = -1;
            long V_lines_end = ((C_Preview_text)THIS.hard_link.Obj).F_Lines.Count - 1;
            V_lines_end++;
            // The first row whose vertical range contains the pointer decides the line and column.
            for (V_line_no = 0; V_line_no < V_lines_end; V_line_no++) {
                if (((((C_Geometry.St_point)X_M.Obj).f_Y < C_Geometry.M_Top(((C_Preview_text.St_line)((C_Preview_text)THIS.hard_link.Obj).F_Lines.get_obj((int)(V_line_no)).Obj).f_Portion)) == false) 
                        && ((((C_Geometry.St_point)X_M.Obj).f_Y > C_Geometry.M_Bottom(((C_Preview_text.St_line)((C_Preview_text)THIS.hard_link.Obj).F_Lines.get_obj((int)(V_line_no)).Obj).f_Portion)) == false))
                        {
                    V_pos = ((C_Preview_text.St_line)((C_Preview_text)THIS.hard_link.Obj).F_Lines.get_obj((int)(V_line_no)).Obj).f_Line;
                    if (((C_Geometry.St_point)X_M.Obj).f_X < C_Geometry.M_Left(((C_Preview_text.St_line)((C_Preview_text)THIS.hard_link.Obj).F_Lines.get_obj((int)(V_line_no)).Obj).f_Portion)) {
                        V_symb = ((C_Preview_text.St_line)((C_Preview_text)THIS.hard_link.Obj).F_Lines.get_obj((int)(V_line_no)).Obj).f_Start_x;
                        break;
                    }
                    if (((C_Geometry.St_point)X_M.Obj).f_X > C_Geometry.M_Right(((C_Preview_text.St_line)((C_Preview_text)THIS.hard_link.Obj).F_Lines.get_obj((int)(V_line_no)).Obj).f_Portion)) {
                        V_symb = ((C_Preview_text.St_line)((C_Preview_text)THIS.hard_link.Obj).F_Lines.get_obj((int)(V_line_no)).Obj).f_End_x;
                        break;
                    }
                    V_symb = ((C_Preview_text.St_line)((C_Preview_text)THIS.hard_link.Obj).F_Lines.get_obj((int)(V_line_no)).Obj).f_Start_x;
                    V_symb = V_symb + (long)Math.Truncate((AL4.AL4_system.Safe_div(((C_Geometry.St_point)X_M.Obj).f_X - C_Geometry.M_Left(((C_Preview_text.St_line)((C_Preview_text)THIS.hard_link.Obj).F_Lines.get_obj((int)(V_line_no)).Obj).f_Portion), ((C_Preview_text)THIS.hard_link.Obj).F_letter_w)));
                    break;
                }
            }
            // Double clicks outside every painted row do nothing.
            if (V_pos < 0) {
                return;
            }
            // Boundaries are searched in the full text line, not in one wrapped row, so a word cut
            // by wrapping is still selected whole.
            St_v = ((C_Preview_text)THIS.hard_link.Obj).F_Text.get_str((int)(V_pos));
            // Both ends start at the clicked column and only move while the neighbouring
            // characters are word characters.
            V_begin = V_symb;
            long V_scan_first = V_symb;
            V_scan_first--;
            long V_scan_stop = 0;
            V_scan_stop--;
            // Scans left from the column before the click and stops at index 0 or at the first
            // character that is not a word character.
            for (V_scan = V_scan_first; V_scan > V_scan_stop; V_scan--) {
                // A character ends the word when it is empty or not a digit or underscore and also
                // has no case, that is, lower and upper forms are equal. For example, "(" and a
                // space stop the scan, while "_" and "b" do not.
                if (((AL4.AL4_system.Single_symbol(St_v, (int)V_scan).Length <= 0)
                        || ("0123456789_".IndexOf(AL4.AL4_system.Single_symbol(St_v, (int)V_scan)) < 0))
                        && (C_String_functions.M_Lower(AL4.AL4_system.Single_symbol(St_v, (int)V_scan)).Equals(C_String_functions.M_Upper(AL4.AL4_system.Single_symbol(St_v, (int)V_scan))))) {
                    break;
                }
                V_begin = V_scan;
            }
            // The scan to the right uses the same test, up to the last index of the line.
            V_end = V_symb;
            long V_scan_next = V_symb;
            V_scan_next++;
            long V_scan_end = St_v.Length - 1;
            V_scan_end++;
            // Example: in "foo_bar(1)" a click at column 2 gives begin 0 and end 6. The "(" at 7
            // stops the scan, so the selected word is "foo_bar".
            for (V_scan = V_scan_next; V_scan < V_scan_end; V_scan++) {
                if (((AL4.AL4_system.Single_symbol(St_v, (int)V_scan).Length <= 0)
                        || ("0123456789_".IndexOf(AL4.AL4_system.Single_symbol(St_v, (int)V_scan)) < 0))
                        && (C_String_functions.M_Lower(AL4.AL4_system.Single_symbol(St_v, (int)V_scan)).Equals(C_String_functions.M_Upper(AL4.AL4_system.Single_symbol(St_v, (int)V_scan)))))
                        {
                    break;
                }
                V_end = V_scan;
            }
            // The selection becomes exactly the word on this line. F_sel_started stays false, so
            // only the copy window keeps the highlight visible.
            AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text)THIS.hard_link.Obj.write).F_start_sel, C_Preview_text.St_coord.New().Obj);
            ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj.write).f_Y = V_pos;
            ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_start_sel.Obj.write).f_X = V_begin;
            AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text)THIS.hard_link.Obj.write).F_ending_sel, C_Preview_text.St_coord.New().Obj);
            ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj.write).f_Y = V_pos;
            ((C_Preview_text.St_coord)((C_Preview_text)THIS.hard_link.Obj).F_ending_sel.Obj.write).f_X = V_end;
            // The word from V_begin through V_end, both included, is what gets copied.
            St_v = AL4.AL4_system.Substring(St_v, (int)V_begin, (int)V_end);
            // As in M_Mouse_up, the copy counts only if the clipboard reads back the same string.
            C_Clipboard.M_Text_to_clipboard(St_v);
            if ((St_v.Equals(C_Clipboard.M_Text_from_clipboard()) == false)) {
                return;
            }
            // Stamping F_time_copy starts the two-second overlay and highlight, and the repaint
            // below shows them when F_In_main is set.
            AL4.AL4_object.Object_assign_hard(ref ((C_Preview_text)THIS.hard_link.Obj.write).F_time_copy, C_Date_time.M_Now().Obj);
            ((C_Preview_text)THIS.hard_link.Obj).F_time_copy.Ref_dec_hard();
            if (((C_Preview_text)THIS.hard_link.Obj).F_In_main) {
                ((C_Paint_table)((C_Color_commander)((C_Preview)THIS.hard_link.Obj).F_Main_.Obj).F_Editor.Obj).Do.M_Invalidate_rect(((C_Preview_text)THIS.hard_link.Obj).F_Area);
            }
            #endregion // Body
        }
        catch (AL4.TooDeepRecursionException ex) {
            // The exception is passed up only while an outer guarded call remains. Otherwise the
            // double click is dropped after reporting.
            AL4.AL4_system.Any_exception(ex);
            if (AL4.AL4_system.Recursion_counter > 1) {
                throw;
            }
        }
        finally {
            // This balances the increment made after the depth check at entry.
            AL4.AL4_system.Recursion_counter--;
        }
    }

    // destructor
    public override void DESTRUCT() {
        #region // Body (C# code non-generated)
        // Releases everything this object holds: the text and row lists are cleared, the stored
        // rectangles, selection coordinates and copy time are discarded, and the font and bitmap
        // links are reset to their none objects.
        THIS.F_Text.Clear();
        THIS.F_scrollbar.Discard_struct();
        THIS.F_thumb.Discard_struct();
        // The font and bitmap are reset to the none objects rather than discarded.
        AL4.AL4_object.Object_assign_hard(ref THIS.F_Font, C_Font.NoneObj_C_Font);
        THIS.F_Lines.Clear();
        AL4.AL4_object.Object_assign_hard(ref THIS.F_Back_im, C_Bitmap.NoneObj_C_Bitmap);
        THIS.F_start_sel.Discard_struct();
        THIS.F_ending_sel.Discard_struct();
        THIS.F_time_copy.Discard_struct();
        // The base class cleanup runs last, after this class's own fields are released.
        base.DESTRUCT();
        #endregion // Body
    }
}
} // endns
