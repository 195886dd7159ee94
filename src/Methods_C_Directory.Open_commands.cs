/*
 * Lays out and paints the "open with" command buttons for the current selection of a directory
 * view, and records each button in F_Open_commands. M_build_open_commands first turns the
 * selection into one extension key and loads the associations on first use. It finds the
 * association matching that key and the multiselect flag, then draws one button per allowed
 * command through M_draw_button, skipping any that M_already_button_added reports. In
 * top-to-bottom mode it adds one or two extra buttons, then draws boxes for the launched process
 * and the queued or possible process and stores their rectangles. Every canvas property it changes
 * is restored in a finally block.
 */
using System;
using AL4;
namespace EvviTor
{
	public partial class Methods_C_Directory : Methods_C_Prototype
	{
	   /// <summary>
	   /// Paints onto canvas X_c starting at X_Top_left. X_From_top_to_bottom stacks buttons down
	   /// the y axis; otherwise they run along x. X_Want_draw_header asks for a bold italic label
	   /// before the first list of buttons, drawn at most once per call. The result starts at the
	   /// top-left y (vertical) or x (horizontal) and only grows, taking the largest value returned
	   /// by M_draw_button or the y below a process box. The method returns that start value at
	   /// once when nothing is selected, and 0 after a handled out-of-memory error.
	   /// </summary>
	   public virtual double M_build_open_commands(AL4.Ref_obj X_c, AL4.Ref_obj X_Top_left, bool X_From_top_to_bottom, bool X_Want_draw_header)
	   {
	      double Result = 0;
	      // Holds the space-separated entries of F_Handle_unfinished_torrent_files. It stays empty
	      // when that setting is empty, and then the double-extension rule below can never match.
	      DynAStr ar_unfinished_torrents = new DynAStr();
	      bool draw_header = false;
	      double y = 0;
	      double x = 0;
	      // One pixel in form units. It offsets the header shadow and the process-box bevel, and
	      // shortens every button by one pixel.
	      double cmd_inc = 0;
	      bool just_paste = false;
	      bool multiselect = false;
	      string boc_selected_ext = "";
	      long ifnd = 0;
	      string File_assoc_filename = "";
	      string open_with_label = "";
	      AL4.Ref_obj Curli_open = C_Directory.St_open_with_button.New();
	      long pen_thick = 0;
	      double title_width = 0;
	      // curli_hei_more (vertical) and title_width (horizontal) are the step taken before each
	      // button. They start at line height + 2 and 0, so the first button sits one step below
	      // the top-left y, or exactly at the top-left x. After each button they become its drawn
	      // height + 3 or its drawn width + 3.
	      double curli_hei_more = 0;
	      string XS_txt = "";
	      AL4.Ref_obj measured = C_Geometry.St_rect.New();
	      // Da_wid is the x at which the process boxes begin. It is first set to the midpoint or
	      // the right end of the free width, and may later be replaced by the current x.
	      double Da_wid = 0;
	      // my_y is the fraction of the remaining client width that a command button takes. With
	      // 0.5 the buttons fill the left half and leave the right half for process boxes; with
	      // 1.0 they use the full width. Later it also decides where the process boxes go.
	      double my_y = 0;
	      AL4.Ref_obj P_text = C_Geometry.St_point.New();
	      AL4.Ref_obj tmpr = C_Geometry.St_rect.New();
	      AL4.Ref_obj P1 = C_Geometry.St_point.New();
	      AL4.Ref_obj P1b = C_Geometry.St_point.New();
	      AL4.Ref_obj r = C_Geometry.St_rect.New();
	      AL4.Ref_obj r1 = C_Geometry.St_rect.New();
	      string my_txt = "";
	      AL4.Ref_obj my_size = C_Geometry.St_rect.New();
	      double boc_duplicate_wid = 0;
	      AL4.Ref_obj r4 = C_Geometry.St_rect.New();
	      string duplicate_txt = "";
	      AL4.Ref_obj duplicate_txt_siz = C_Geometry.St_rect.New();
	      double marked_for_pasting_wid = 0;
	      AL4.Ref_obj r5 = C_Geometry.St_rect.New();
	      string May_exist = "";
	      long cmd_i = 0;
	      // The process boxes share four values. cmd_i counts the boxes drawn. XsolidX marks the
	      // queued or possible box. A marked box that is also the first box gets double height.
	      // not_clear_lys turns on the small two-square marker drawn in a box's corner.
	      bool not_clear_lys = false;
	      bool XsolidX = false;
	      AL4.Ref_obj r0 = C_Geometry.St_rect.New();
	      AL4.Ref_obj r0_1 = C_Geometry.St_rect.New();
	      AL4.Ref_obj r0_2 = C_Geometry.St_rect.New();
	      AL4.Ref_obj r0_3 = C_Geometry.St_rect.New();
	      AL4.Ref_obj next_process = C_Directory.St_launch_process.New();
	      // True when the second box shows the queued process. Its rectangle then goes to
	      // F_Queued_process instead of F_Possible_process.
	      bool Y_possible_selected = false;
	      AL4.Ref_obj zoov2 = C_Geometry.St_rect.New();
	      AL4.Ref_obj zoov3 = C_Geometry.St_rect.New();
	      AL4.Ref_obj zoov4 = C_Geometry.St_rect.New();
	      AL4.Ref_obj zoov5 = C_Geometry.St_point.New();
	      
	      try
	      {
	         // F_boc_Count and F_boc_1st are written before any early return, so they always
	         // describe this selection. F_Selected holds indexes into F_Cat. F_boc_1st is the
	         // lowercased M_Ext of the first selected name, or "" when nothing is selected.
	         THIS.hard_link.Obj.write.F_boc_Count=THIS.hard_link.Obj.F_Selected.Count;
	         THIS.hard_link.Obj.write.F_boc_1st=(THIS.hard_link.Obj.F_Selected.Count > 0) ? C_String_functions.M_Lower(C_File_path.M_Ext(THIS.hard_link.Obj.F_Cat.get_str(((int)(THIS.hard_link.Obj.F_Selected.get_int(0)))))) : "";
	         if (!"".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Handle_unfinished_torrent_files))
	         {
	            // The list is emptied and refilled from the setting, splitting on single spaces.
	            ar_unfinished_torrents.Delete_range(0, (long)(2147483647L));
	            C_String_functions.M_Split(ar_unfinished_torrents, THIS.hard_link.Obj.F_Main_.Obj.F_Handle_unfinished_torrent_files, " ");
	         }
	         // Double-extension rule. The first selected name must have its extension listed in
	         // ar_unfinished_torrents and contain more than one dot. Its extension is then
	         // recomputed from the name with its last extension changed to "", so a name a.b.c
	         // with a listed extension yields the extension of a.b. A name such as x.c keeps its
	         // extension, because its dot count is only one. The recomputed value is not
	         // lowercased, unlike the first assignment.
	         if ((THIS.hard_link.Obj.F_Selected.Count > 0) && (ar_unfinished_torrents.IndexOf(THIS.hard_link.Obj.F_boc_1st) >= 0) && C_String_functions.M_Count_char(THIS.hard_link.Obj.F_Cat.get_str(((int)(THIS.hard_link.Obj.F_Selected.get_int(0)))), ".") > 1L)
	         {
	            THIS.hard_link.Obj.write.F_boc_1st=C_File_path.M_Ext(C_File_path.M_Change_ext(THIS.hard_link.Obj.F_Cat.get_str(((int)(THIS.hard_link.Obj.F_Selected.get_int(0)))), ""));
	         }
	         
	         draw_header=X_Want_draw_header;
	         
	         // The button list is rebuilt from empty on every call. Button labels are numbered
	         // from its running count, so it must be cleared before any button is added.
	         THIS.hard_link.Obj.F_Open_commands.Clear();
	         y=X_Top_left.Obj.f_Y;
	         x=X_Top_left.Obj.f_X;
	         // The start value of the result is the coordinate along the stacking direction.
	         if (X_From_top_to_bottom)
	         {
	            Result=y;
	         }
	         else
	         {
	            Result=x;
	         }
	         
	         cmd_inc=C_AL4_form.M_Pixels(1.0);
	         // Empty selection: nothing is drawn, F_Open_commands stays empty, and the launched,
	         // queued and possible process records are left untouched.
	         if (THIS.hard_link.Obj.F_Selected.Count == 0)
	         {
	            just_paste=true;
	            return Result;
	         }
	         
	         // The selection becomes one key. A single file gives its lowercase extension with the
	         // leading dot removed, so "Photo.JPG" gives "jpg". A single name ending in the path
	         // separator is treated as a folder.
	         if ((THIS.hard_link.Obj.F_Selected.Count == 1) && !C_String_functions.M_Ending(THIS.hard_link.Obj.F_Cat.get_str(((int)(THIS.hard_link.Obj.F_Selected.get_int(0)))), C_String_functions.M_Path_sep()))
	         {
	            multiselect = false;
	            boc_selected_ext = C_String_functions.M_Lower(C_String_functions.M_Remove_starting(THIS.hard_link.Obj.F_boc_1st, "."));
	         }
	         else if ((THIS.hard_link.Obj.F_Selected.Count == 1) && C_String_functions.M_Ending(THIS.hard_link.Obj.F_Cat.get_str(((int)(THIS.hard_link.Obj.F_Selected.get_int(0)))), C_String_functions.M_Path_sep()))
	         {
	            // A single folder uses the path separator itself as its key, with multiselect left
	            // false. In the first search it can therefore only match an association whose
	            // f_Ext is that separator.
	            boc_selected_ext = C_String_functions.M_Path_sep();
	         }
	         else if (THIS.hard_link.Obj.F_Selected.Count > 1)
	         {
	            // With several entries the key is the first entry's extension. The loop compares
	            // every other entry's lowercase, dot-stripped extension and falls back to "*" at
	            // the first mismatch. For example, a.TXT plus b.txt gives "txt", while a.txt plus
	            // b.png gives "*".
	            multiselect = true;
	            boc_selected_ext = C_String_functions.M_Lower(C_String_functions.M_Remove_starting(THIS.hard_link.Obj.F_boc_1st, "."));
	            for (long for_end = THIS.hard_link.Obj.F_Selected.Count - 1, idx = (long)(1); idx <= for_end; idx++)
	            {
	               ifnd = THIS.hard_link.Obj.F_Selected.get_int(((int)(idx)));
	               if (!boc_selected_ext.Equals(C_String_functions.M_Lower(C_String_functions.M_Remove_starting(C_File_path.M_Ext(THIS.hard_link.Obj.F_Cat.get_str(((int)(ifnd)))), "."))))
	               {
	                  boc_selected_ext="*";
	                  break;
	               }
	               
	            }
	         }
	         else
	         {
	            just_paste=true;
	         }
	         
	         if (just_paste)
	         {
	            return Result;
	         }
	         
	         // Associations are loaded only while the list is still empty. The file name is built
	         // from special directory 26, a fixed subfolder and "Associations.ini". When that
	         // subfolder does not exist, an empty name is passed to M_Load_assoc.
	         if (THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.Count == 0)
	         {
	            File_assoc_filename=C_String_functions.M_Trailing_slash(C_System_functions.M_Get_special_dir(26));
	            File_assoc_filename=File_assoc_filename+"ColorCommander";
	            if (!C_File_path.M_Directory_exists(File_assoc_filename))
	            {
	               File_assoc_filename="";
	            }
	            else
	            {
	               File_assoc_filename=C_String_functions.M_Trailing_slash(File_assoc_filename)+"Associations.ini";
	            }
	            
	            C_Open_by.M_Load_assoc(THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc, File_assoc_filename);
	         }
	         
	         // Finds the first association whose f_Ext equals the key and whose f_Multiselect
	         // equals the selection mode; -1 means none. Only this single match feeds the first
	         // pass of buttons.
	         ifnd=-1L;
	         for (long for_end = THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.Count - 1, idx = (long)(0); idx <= for_end; idx++)
	         {
	            if (boc_selected_ext.Equals(THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(idx))).Obj.f_Ext) && (THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(idx))).Obj.f_Multiselect) == multiselect)
	            {
	               ifnd=idx;
	               break;
	            }
	            
	         }
	         
	         AL4.AL4_object.Object_assign_hard(ref Curli_open, C_Directory.St_open_with_button.New().Obj);
	         // The header label comes from localized item 14, or from item 15 in compact view.
	         open_with_label=AL4.AL4_system.Localize_str[C_Directory.First_localize_item_C_Directory + 14];
	         if (THIS.hard_link.Obj.F_Compact_view)
	         {
	            open_with_label=AL4.AL4_system.Localize_str[C_Directory.First_localize_item_C_Directory + 15];
	         }
	         
	         curli_hei_more=THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height + 2.0;
	         title_width=0.0;
	         AL4.AL4_object.Object_assign_hard(ref measured, C_Geometry.St_rect.New().Obj);
	         // F_launch_bottom is set when fewer than 100 units remain between x and the edit
	         // control's actual width. Da_wid then sits at x plus the whole remaining client width
	         // rather than half of it, with at least 20 added in both cases. For example, with
	         // client width 800 and x 40, Da_wid is 420 normally and 800 at the bottom.
	         THIS.hard_link.Obj.write.F_launch_bottom=THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Actual_width() - x < 100.0;
	         if (!THIS.hard_link.Obj.F_launch_bottom)
	         {
	            Da_wid=x + C_Sorting.M_Maximum_of_two_values(AL4.AL4_system.Safe_div(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Client_width() - x, 2.0), 20.0);
	         }
	         else
	         {
	            Da_wid=x + C_Sorting.M_Maximum_of_two_values(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Client_width() - x, 20.0);
	         }
	         
	         my_y=1.0;
	         if (!THIS.hard_link.Obj.F_launch_bottom)
	         {
	            // Because && binds tighter than ||, this reads: a launched path is set, or a
	            // queued path is set, or exactly one non-folder entry is selected. Any of these
	            // halves the button width, making room for a process box on the right.
	            if (!"".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Launched_process.Obj.f_Path) || !"".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Queued_process.Obj.f_Path) || (THIS.hard_link.Obj.F_Selected.Count == 1) && !C_String_functions.M_Ending(THIS.hard_link.Obj.F_Cat.get_str(((int)(THIS.hard_link.Obj.F_Selected.get_int(0)))), C_String_functions.M_Path_sep()))
	            {
	               my_y=0.5;
	            }
	            
	         }
	         
	         if (ifnd >= 0)
	         {
	            // The header is drawn once, and draw_header is cleared first so the second pass
	            // does not repeat it. Bold, italic, background and foreground are each saved and
	            // restored in nested finally blocks, so the canvas is left unchanged even if a
	            // draw call throws.
	            if (draw_header)
	            {
	               draw_header=false;
	               bool bold_effect23=(X_c.Obj.F_Font.Obj.F_Bold);
	               try
	               {
	                  X_c.Obj.F_Font.Obj.write.F_Bold=true;
	                  bool italic_effect24=(X_c.Obj.F_Font.Obj.F_Italic);
	                  try
	                  {
	                     X_c.Obj.F_Font.Obj.write.F_Italic=true;
	                     // The header is always drawn at y 0, whatever the top-left y is. The
	                     // label is drawn at x+25, then a 300-wide strip one line tall is drawn
	                     // from x. The label is then drawn twice more, offset by cmd_inc and in
	                     // the two themed colours. With x 0 and cmd_inc 1, the three labels land
	                     // at (25,0), (25,0) and (24,-1).
	                     AL4.AL4_object.Object_assign_hard(ref P_text, C_Geometry.M_Pt(x + 25.0, 0.0).Obj);
	                     P_text.Ref_dec_hard();
	                     X_c.Obj.Do.M_Text(P_text, open_with_label);
	                     long old_b8=X_c.Obj.F_Background;
	                     try
	                     {
	                        X_c.Obj.write.F_Background=C_Paintbox.M_Lighten_color(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Unique_color(THIS.hard_link.Obj.F_Path));
	                        long old_f9=X_c.Obj.F_Foreground;
	                        try
	                        {
	                           X_c.Obj.write.F_Foreground=THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(4294967295L);
	                           AL4.AL4_object.Object_assign_hard(ref tmpr, C_Geometry.St_rect.New().Obj);
	                           AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)tmpr.Obj.write).f_Loc, C_Geometry.M_Pt(x, 0.0).Obj);
	                           tmpr.Obj.f_Loc.Ref_dec_hard();
	                           tmpr.Obj.write.f_Width=300.0;
	                           tmpr.Obj.write.f_Height=THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height;
	                           X_c.Obj.Do.M_Rect(tmpr);
	                           long old_f10=X_c.Obj.F_Foreground;
	                           try
	                           {
	                              X_c.Obj.write.F_Foreground=THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(4278190080L);
	                              AL4.AL4_object.Object_assign_hard(ref P1, C_Geometry.M_Pt(x + 26.0 - cmd_inc, 1.0 - cmd_inc).Obj);
	                              P1.Ref_dec_hard();
	                              X_c.Obj.Do.M_Text(P1, open_with_label);
	                           }
	                           finally
	                           {
	                              X_c.Obj.write.F_Foreground=old_f10;
	                           }
	                           AL4.AL4_object.Object_assign_hard(ref P1b, C_Geometry.M_Pt(x + 25.0 - cmd_inc, 0.0 - cmd_inc).Obj);
	                           P1b.Ref_dec_hard();
	                           X_c.Obj.Do.M_Text(P1b, open_with_label);
	                        }
	                        finally
	                        {
	                           X_c.Obj.write.F_Foreground=old_f9;
	                        }
	                     }
	                     finally
	                     {
	                        X_c.Obj.write.F_Background=old_b8;
	                     }
	                  }
	                  finally
	                  {
	                     X_c.Obj.F_Font.Obj.write.F_Italic=italic_effect24;
	                  }
	               }
	               finally
	               {
	                  X_c.Obj.F_Font.Obj.write.F_Bold=bold_effect23;
	               }
	            }
	            
	            // Bold is forced off before the buttons. Each button then saves this state and
	            // sets bold again only for a default command.
	            X_c.Obj.F_Font.Obj.write.F_Bold=false;
	            for (long for_end = THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(ifnd))).Obj.f_Command.Count - 1, idx = (long)(0); idx <= for_end; idx++)
	            {
	               // Multiselect associations apply each command's f_Min_files. f_Max_files
	               // applies to every association, and a value of 0 or less means no upper limit.
	               // For example, with min 2 and max 3, selections of 2 or 3 entries show the
	               // command, while 1 or 4 do not.
	               if (!THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(ifnd))).Obj.f_Multiselect || (THIS.hard_link.Obj.F_Selected.Count >= THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(ifnd))).Obj.f_Command.get_obj(((int)(idx))).Obj.f_Min_files))
	               {
	                  if ((THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(ifnd))).Obj.f_Command.get_obj(((int)(idx))).Obj.f_Max_files <= 0) || (THIS.hard_link.Obj.F_Selected.Count <= THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(ifnd))).Obj.f_Command.get_obj(((int)(idx))).Obj.f_Max_files))
	                  {
	                     // Commands that M_already_button_added reports as present are skipped.
	                     // The step advance, the numbering and the list entry all happen only for
	                     // buttons that are actually added.
	                     if (!THIS.Do.M_already_button_added(THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(ifnd))).Obj.f_Command.get_obj(((int)(idx)))))
	                     {
	                        // The step is taken before the button is built, so the first button is
	                        // offset by the initial curli_hei_more vertically but by a zero
	                        // title_width horizontally.
	                        if (X_From_top_to_bottom)
	                        {
	                           y=y + curli_hei_more;
	                        }
	                        else
	                        {
	                           x=x + title_width;
	                        }
	                        
	                        // This repeats the half-width test made before the loop. In bottom
	                        // mode buttons always get the full width.
	                        if (!THIS.hard_link.Obj.F_launch_bottom)
	                        {
	                           if (!"".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Launched_process.Obj.f_Path) || !"".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Queued_process.Obj.f_Path) || (THIS.hard_link.Obj.F_Selected.Count == 1) && !C_String_functions.M_Ending(THIS.hard_link.Obj.F_Cat.get_str(((int)(THIS.hard_link.Obj.F_Selected.get_int(0)))), C_String_functions.M_Path_sep()))
	                           {
	                              my_y=0.5;
	                           }
	                           else
	                           {
	                              my_y=1.0;
	                           }
	                           
	                        }
	                        else
	                        {
	                           my_y=1.0;
	                        }
	                        
	                        AL4.AL4_object.Object_assign_hard(ref Curli_open, C_Directory.St_open_with_button.New().Obj);
	                        AL4.AL4_object.Object_assign_hard(ref r, C_Geometry.St_rect.New().Obj);
	                        AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r.Obj.write).f_Loc, C_Geometry.M_Pt(x, y).Obj);
	                        r.Obj.f_Loc.Ref_dec_hard();
	                        // The rectangle starts at (x, y) with width max((client width - x) *
	                        // my_y, 20) and one pixel less than a line in height. For example,
	                        // with client width 800, x 0 and my_y 0.5 it is 400 wide. f_Drawn is
	                        // this rectangle inflated by -2 horizontally.
	                        r.Obj.write.f_Width=C_Sorting.M_Maximum_of_two_values((THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Client_width() - x) * my_y, 20.0);
	                        r.Obj.write.f_Height=THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height - cmd_inc;
	                        AL4.AL4_object.Object_assign_hard(ref ((C_Directory.St_open_with_button)Curli_open.Obj.write).f_Drawn, C_Geometry.M_Inflate(r, -2.0, 0.0).Obj);
	                        Curli_open.Obj.f_Drawn.Ref_dec_hard();
	                        // The button carries a clone of the association command. Its label is
	                        // the command's f_Name, or else the file name of its f_App, with a
	                        // trailing ".exe" removed.
	                        AL4.AL4_object.Object_assign_hard(ref ((C_Directory.St_open_with_button)Curli_open.Obj.write).f_App, THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(ifnd))).Obj.f_Command.get_obj(((int)(idx))).Obj.Clone().Obj);
	                        Curli_open.Obj.f_App.Ref_dec_hard();
	                        XS_txt=Curli_open.Obj.f_App.Obj.f_Name;
	                        if ("".Equals(XS_txt))
	                        {
	                           XS_txt=C_File_path.M_Extract_file_name(Curli_open.Obj.f_App.Obj.f_App);
	                        }
	                        
	                        XS_txt=C_String_functions.M_Remove_ending(XS_txt, ".exe");
	                        // Labels are numbered from the count of buttons already in
	                        // F_Open_commands. A second button built from a command with an empty
	                        // name and app "tools\viewer.exe" is labelled "2: viewer".
	                        XS_txt=AL4.AL4_system.Str(THIS.hard_link.Obj.F_Open_commands.Count + 1) + ": " + XS_txt;
	                        AL4.AL4_object.Object_assign_hard(ref measured, X_c.Obj.Do.M_Measure(XS_txt).Obj);
	                        measured.Ref_dec_hard();
	                        // Vertical mode only updates the next step. Horizontal mode resizes
	                        // the button to the measured text width + 6, makes the next step that
	                        // width + 3, sets the height to the status bar height - 2, and moves
	                        // it down by cmd_inc.
	                        if (X_From_top_to_bottom)
	                        {
	                           curli_hei_more=Curli_open.Obj.f_Drawn.Obj.f_Height + 3.0;
	                        }
	                        else
	                        {
	                           Curli_open.Obj.f_Drawn.Obj.write.f_Width=measured.Obj.f_Width + 6.0;
	                           title_width=Curli_open.Obj.f_Drawn.Obj.f_Width + 3.0;
	                           Curli_open.Obj.f_Drawn.Obj.write.f_Height=THIS.hard_link.Obj.F_Main_.Obj.F_Paint_status.Obj.Do.M_Height() - 2.0;
	                           Curli_open.Obj.f_Drawn.Obj.f_Loc.Obj.write.f_Y=Curli_open.Obj.f_Drawn.Obj.f_Loc.Obj.f_Y + cmd_inc;
	                        }
	                        
	                        // The button is added before it is drawn. The list count that numbers
	                        // the next label therefore already includes it.
	                        THIS.hard_link.Obj.write.F_Open_commands.Add(Curli_open.Obj.Clone().Obj.Clone());
	                        bool old_b25=(X_c.Obj.F_Font.Obj.F_Bold);
	                        try
	                        {
	                           if ((THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(ifnd))).Obj.f_Command.get_obj(((int)(idx))).Obj.f_Default))
	                           {
	                              X_c.Obj.F_Font.Obj.write.F_Bold=true;
	                           }
	                           
	                           // A command flagged f_Default is drawn in bold. The result keeps
	                           // the largest value returned by M_draw_button.
	                           Result=C_Sorting.M_Maximum_of_two_values(Result, THIS.Do.M_draw_button(X_c, Curli_open, XS_txt, X_From_top_to_bottom));
	                        }
	                        finally
	                        {
	                           X_c.Obj.F_Font.Obj.write.F_Bold=old_b25;
	                        }
	                     }
	                  }
	               }
	            }
	         }
	         
	         // A second pass runs when no exact match was found, or when the match was not a
	         // multiselect association. It walks every association whose f_Ext is "*" or equals
	         // the key, ignoring f_Multiselect, and appends their commands after the first pass's.
	         // Commands reported by M_already_button_added are skipped here as well.
	         if (ifnd < 0 || !THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(ifnd))).Obj.f_Multiselect)
	         {
	            for (long for_end_assoc = THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.Count - 1, assoc_idx = (long)(0); assoc_idx <= for_end_assoc; assoc_idx++)
	            {
	               if ("*".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(assoc_idx))).Obj.f_Ext) || boc_selected_ext.Equals(THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(assoc_idx))).Obj.f_Ext))
	               {
	                  ifnd=assoc_idx;
	                  if (ifnd >= 0)
	                  {
	                     // This header draws the same layout as the first pass. It appears here
	                     // only when the first pass found no association, because the first pass
	                     // clears draw_header.
	                     if (draw_header)
	                     {
	                        draw_header=false;
	                        bool bold_effect26=(X_c.Obj.F_Font.Obj.F_Bold);
	                        try
	                        {
	                           X_c.Obj.F_Font.Obj.write.F_Bold=true;
	                           bool italic_effect27=(X_c.Obj.F_Font.Obj.F_Italic);
	                           try
	                           {
	                              X_c.Obj.F_Font.Obj.write.F_Italic=true;
	                              AL4.AL4_object.Object_assign_hard(ref P_text, C_Geometry.M_Pt(x + 25.0, 0.0).Obj);
	                              P_text.Ref_dec_hard();
	                              X_c.Obj.Do.M_Text(P_text, open_with_label);
	                              long old_b28=X_c.Obj.F_Background;
	                              try
	                              {
	                                 X_c.Obj.write.F_Background=C_Paintbox.M_Lighten_color(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Unique_color(THIS.hard_link.Obj.F_Path));
	                                 long old_f29=X_c.Obj.F_Foreground;
	                                 try
	                                 {
	                                    X_c.Obj.write.F_Foreground=THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(4294967295L);
	                                    AL4.AL4_object.Object_assign_hard(ref r0_1, C_Geometry.St_rect.New().Obj);
	                                    AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r0_1.Obj.write).f_Loc, C_Geometry.M_Pt(x, 0.0).Obj);
	                                    r0_1.Obj.f_Loc.Ref_dec_hard();
	                                    r0_1.Obj.write.f_Width=300.0;
	                                    r0_1.Obj.write.f_Height=THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height;
	                                    X_c.Obj.Do.M_Rect(r0_1);
	                                    long old_f30=X_c.Obj.F_Foreground;
	                                    try
	                                    {
	                                       X_c.Obj.write.F_Foreground=THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(4278190080L);
	                                       AL4.AL4_object.Object_assign_hard(ref zoov4, C_Geometry.M_Pt(x + 26.0 - cmd_inc, 1.0 - cmd_inc).Obj);
	                                       zoov4.Ref_dec_hard();
	                                       X_c.Obj.Do.M_Text(zoov4, open_with_label);
	                                    }
	                                    finally
	                                    {
	                                       X_c.Obj.write.F_Foreground=old_f30;
	                                    }
	                                    AL4.AL4_object.Object_assign_hard(ref zoov5, C_Geometry.M_Pt(x + 25.0 - cmd_inc, 0.0 - cmd_inc).Obj);
	                                    zoov5.Ref_dec_hard();
	                                    X_c.Obj.Do.M_Text(zoov5, open_with_label);
	                                 }
	                                 finally
	                                 {
	                                    X_c.Obj.write.F_Foreground=old_f29;
	                                 }
	                              }
	                              finally
	                              {
	                                 X_c.Obj.write.F_Background=old_b28;
	                              }
	                           }
	                           finally
	                           {
	                              X_c.Obj.F_Font.Obj.write.F_Italic=italic_effect27;
	                           }
	                        }
	                        finally
	                        {
	                           X_c.Obj.F_Font.Obj.write.F_Bold=bold_effect26;
	                        }
	                     }
	                     
	                     X_c.Obj.F_Font.Obj.write.F_Bold=false;
	                     for (long for_end = THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(ifnd))).Obj.f_Command.Count - 1, idx = (long)(0); idx <= for_end; idx++)
	                     {
	                        // The same min/max file-count filter applies, using the f_Multiselect
	                        // of the association being walked.
	                        if (!THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(ifnd))).Obj.f_Multiselect || (THIS.hard_link.Obj.F_Selected.Count >= THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(ifnd))).Obj.f_Command.get_obj(((int)(idx))).Obj.f_Min_files))
	                        {
	                           if ((THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(ifnd))).Obj.f_Command.get_obj(((int)(idx))).Obj.f_Max_files <= 0) || (THIS.hard_link.Obj.F_Selected.Count <= THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(ifnd))).Obj.f_Command.get_obj(((int)(idx))).Obj.f_Max_files))
	                           {
	                              if (!THIS.Do.M_already_button_added(THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(ifnd))).Obj.f_Command.get_obj(((int)(idx)))))
	                              {
	                                 if (X_From_top_to_bottom)
	                                 {
	                                    y=y + curli_hei_more;
	                                 }
	                                 else
	                                 {
	                                    x=x + title_width;
	                                 }
	                                 
	                                 if (!THIS.hard_link.Obj.F_launch_bottom)
	                                 {
	                                    if (!"".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Launched_process.Obj.f_Path) || !"".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Queued_process.Obj.f_Path) || (THIS.hard_link.Obj.F_Selected.Count == 1) && !C_String_functions.M_Ending(THIS.hard_link.Obj.F_Cat.get_str(((int)(THIS.hard_link.Obj.F_Selected.get_int(0)))), C_String_functions.M_Path_sep()))
	                                    {
	                                       my_y=0.5;
	                                    }
	                                    else
	                                    {
	                                       my_y=1.0;
	                                    }
	                                    
	                                 }
	                                 else
	                                 {
	                                    my_y=1.0;
	                                 }
	                                 
	                                 // This button is built in the same way as in the first pass,
	                                 // so numbering continues from the first pass's count.
	                                 AL4.AL4_object.Object_assign_hard(ref Curli_open, C_Directory.St_open_with_button.New().Obj);
	                                 AL4.AL4_object.Object_assign_hard(ref r0_2, C_Geometry.St_rect.New().Obj);
	                                 AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r0_2.Obj.write).f_Loc, C_Geometry.M_Pt(x, y).Obj);
	                                 r0_2.Obj.f_Loc.Ref_dec_hard();
	                                 r0_2.Obj.write.f_Width=C_Sorting.M_Maximum_of_two_values((THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Client_width() - x) * my_y, 20.0);
	                                 r0_2.Obj.write.f_Height=THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height - cmd_inc;
	                                 AL4.AL4_object.Object_assign_hard(ref ((C_Directory.St_open_with_button)Curli_open.Obj.write).f_Drawn, C_Geometry.M_Inflate(r0_2, -2.0, 0.0).Obj);
	                                 Curli_open.Obj.f_Drawn.Ref_dec_hard();
	                                 AL4.AL4_object.Object_assign_hard(ref ((C_Directory.St_open_with_button)Curli_open.Obj.write).f_App, THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(ifnd))).Obj.f_Command.get_obj(((int)(idx))).Obj.Clone().Obj);
	                                 Curli_open.Obj.f_App.Ref_dec_hard();
	                                 XS_txt=Curli_open.Obj.f_App.Obj.f_Name;
	                                 if ("".Equals(XS_txt))
	                                 {
	                                    XS_txt=C_File_path.M_Extract_file_name(Curli_open.Obj.f_App.Obj.f_App);
	                                 }
	                                 
	                                 XS_txt=C_String_functions.M_Remove_ending(XS_txt, ".exe");
	                                 XS_txt=AL4.AL4_system.Str(THIS.hard_link.Obj.F_Open_commands.Count + 1) + ": " + XS_txt;
	                                 AL4.AL4_object.Object_assign_hard(ref measured, X_c.Obj.Do.M_Measure(XS_txt).Obj);
	                                 measured.Ref_dec_hard();
	                                 if (X_From_top_to_bottom)
	                                 {
	                                    curli_hei_more=Curli_open.Obj.f_Drawn.Obj.f_Height + 3.0;
	                                 }
	                                 else
	                                 {
	                                    Curli_open.Obj.f_Drawn.Obj.write.f_Width=measured.Obj.f_Width + 6.0;
	                                    title_width=Curli_open.Obj.f_Drawn.Obj.f_Width + 3.0;
	                                    Curli_open.Obj.f_Drawn.Obj.write.f_Height=THIS.hard_link.Obj.F_Main_.Obj.F_Paint_status.Obj.Do.M_Height() - 2.0;
	                                    Curli_open.Obj.f_Drawn.Obj.f_Loc.Obj.write.f_Y=Curli_open.Obj.f_Drawn.Obj.f_Loc.Obj.f_Y + cmd_inc;
	                                 }
	                                 
	                                 THIS.hard_link.Obj.write.F_Open_commands.Add(Curli_open.Obj.Clone().Obj.Clone());
	                                 bool old_b31=(X_c.Obj.F_Font.Obj.F_Bold);
	                                 try
	                                 {
	                                    if ((THIS.hard_link.Obj.F_Main_.Obj.F_File_assoc.get_obj(((int)(ifnd))).Obj.f_Command.get_obj(((int)(idx))).Obj.f_Default))
	                                    {
	                                       X_c.Obj.F_Font.Obj.write.F_Bold=true;
	                                    }
	                                    
	                                    Result=C_Sorting.M_Maximum_of_two_values(Result, THIS.Do.M_draw_button(X_c, Curli_open, XS_txt, X_From_top_to_bottom));
	                                 }
	                                 finally
	                                 {
	                                    X_c.Obj.F_Font.Obj.write.F_Bold=old_b31;
	                                 }
	                              }
	                           }
	                        }
	                     }
	                  }
	                  
	               }
	               
	            }
	            
	         }
	         
	         // Vertical mode only: after one more step, a button labelled with localized item 16
	         // is added below the command buttons.
	         if (X_From_top_to_bottom)
	         {
	            y=y + curli_hei_more;
	            my_txt=AL4.AL4_system.Localize_str[C_Directory.First_localize_item_C_Directory + 16];
	            AL4.AL4_object.Object_assign_hard(ref my_size, X_c.Obj.Do.M_Measure(my_txt).Obj);
	            my_size.Ref_dec_hard();
	            // Its width is half of a command button's width. If that is narrower than the text
	            // width + 12, it widens to the text width + 12 but never beyond the full button
	            // width. For example, a full width of 400 gives 200, and text 250 wide gives
	            // min(262, 400) = 262.
	            boc_duplicate_wid=AL4.AL4_system.Safe_div(C_Sorting.M_Maximum_of_two_values((THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Client_width() - x) * my_y, 20.0), 2.0);
	            if (boc_duplicate_wid < my_size.Obj.f_Width + 12.0)
	            {
	               boc_duplicate_wid=C_Sorting.M_Minimum_of_two_values(my_size.Obj.f_Width + 12.0, boc_duplicate_wid * 2.0);
	            }
	            
	            AL4.AL4_object.Object_assign_hard(ref Curli_open, C_Directory.St_open_with_button.New().Obj);
	            AL4.AL4_object.Object_assign_hard(ref r4, C_Geometry.St_rect.New().Obj);
	            AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r4.Obj.write).f_Loc, C_Geometry.M_Pt(x, y).Obj);
	            r4.Obj.f_Loc.Ref_dec_hard();
	            r4.Obj.write.f_Width=boc_duplicate_wid;
	            r4.Obj.write.f_Height=THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height - cmd_inc;
	            AL4.AL4_object.Object_assign_hard(ref ((C_Directory.St_open_with_button)Curli_open.Obj.write).f_Drawn, C_Geometry.M_Inflate(r4, -2.0, 0.0).Obj);
	            Curli_open.Obj.f_Drawn.Ref_dec_hard();
	            AL4.AL4_object.Object_assign_hard(ref ((C_Directory.St_open_with_button)Curli_open.Obj.write).f_App, C_Open_by.St_application_assoc.New().Obj);
	            Curli_open.Obj.f_App.Obj.write.f_Name=my_txt;
	            Curli_open.Obj.f_App.Obj.write.f_Run_on_finish="\u0001";
	            THIS.hard_link.Obj.write.F_Open_commands.Add(Curli_open.Obj.Clone().Obj.Clone());
	            Result=C_Sorting.M_Maximum_of_two_values(Result, THIS.Do.M_draw_button(X_c, Curli_open, Curli_open.Obj.f_App.Obj.f_Name, true));
	            // The second button appears only when one folder is selected and
	            // C_Directory.M_Clipboard_has_files_except is true for that folder's full path.
	            // The path is built from F_Path with a trailing separator plus the folder name.
	            if ((THIS.hard_link.Obj.F_Selected.Count == 1) && (C_String_functions.M_Path_sep().Equals(AL4.AL4_system.Single_symbol(THIS.hard_link.Obj.F_Cat.get_str(((int)(THIS.hard_link.Obj.F_Selected.get_int(0)))), THIS.hard_link.Obj.F_Cat.get_str(((int)(THIS.hard_link.Obj.F_Selected.get_int(0)))).Length - 1))) && (C_Directory.M_Clipboard_has_files_except(C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path) + THIS.hard_link.Obj.F_Cat.get_str(((int)(THIS.hard_link.Obj.F_Selected.get_int(0)))))))
	            {
	               duplicate_txt=AL4.AL4_system.Localize_str[C_Directory.First_localize_item_C_Directory + 17];
	               AL4.AL4_object.Object_assign_hard(ref duplicate_txt_siz, X_c.Obj.Do.M_Measure(duplicate_txt).Obj);
	               duplicate_txt_siz.Ref_dec_hard();
	               marked_for_pasting_wid=boc_duplicate_wid - 2.0;
	               AL4.AL4_object.Object_assign_hard(ref Curli_open, C_Directory.St_open_with_button.New().Obj);
	               AL4.AL4_object.Object_assign_hard(ref r5, C_Geometry.St_rect.New().Obj);
	               // The button sits 2 units right of the first, with width boc_duplicate_wid - 2.
	               // For example, with x 0 and width 300 it spans 302 to 600 before inflation.
	               AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r5.Obj.write).f_Loc, C_Geometry.M_Pt(x + boc_duplicate_wid + 2.0, y).Obj);
	               r5.Obj.f_Loc.Ref_dec_hard();
	               r5.Obj.write.f_Width=marked_for_pasting_wid;
	               r5.Obj.write.f_Height=THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height - cmd_inc;
	               AL4.AL4_object.Object_assign_hard(ref ((C_Directory.St_open_with_button)Curli_open.Obj.write).f_Drawn, C_Geometry.M_Inflate(r5, -2.0, 0.0).Obj);
	               Curli_open.Obj.f_Drawn.Ref_dec_hard();
	               AL4.AL4_object.Object_assign_hard(ref ((C_Directory.St_open_with_button)Curli_open.Obj.write).f_App, C_Open_by.St_application_assoc.New().Obj);
	               Curli_open.Obj.f_App.Obj.write.f_Name=duplicate_txt;
	               Curli_open.Obj.f_App.Obj.write.f_Run_on_finish="\u0002";
	               // If the right edge passes the editor width minus 10, the button wraps to the
	               // next line at x+2. Its width is then copied from the last list entry, the
	               // button just added above it.
	               if (C_Geometry.M_Right(Curli_open.Obj.f_Drawn) > THIS.hard_link.Obj.F_Main_.Obj.F_Editor.Obj.Do.M_Width() - 10.0)
	               {
	                  AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Curli_open.Obj.f_Drawn.Obj.write).f_Loc, C_Geometry.M_Pt(x + 2.0, y + THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height + 2.0).Obj);
	                  Curli_open.Obj.f_Drawn.Obj.f_Loc.Ref_dec_hard();
	                  Curli_open.Obj.f_Drawn.Obj.write.f_Width=THIS.hard_link.Obj.F_Open_commands.get_obj(THIS.hard_link.Obj.F_Open_commands.Count - 1).Obj.f_Drawn.Obj.f_Width;
	               }
	               
	               THIS.hard_link.Obj.write.F_Open_commands.Add(Curli_open.Obj.Clone().Obj.Clone());
	               Result=C_Sorting.M_Maximum_of_two_values(Result, THIS.Do.M_draw_button(X_c, Curli_open, Curli_open.Obj.f_App.Obj.f_Name, true));
	            }
	            
	         }
	         
	         // Full-width buttons leave no right half free, so the process boxes start at the
	         // current x. In vertical mode that x is unchanged from the top-left x.
	         if (my_y >= 0.99)
	         {
	            Da_wid=x;
	         }
	         
	         // Da_wid gets a 5-unit margin. Boxes are drawn only when Da_wid - 10 still lies
	         // within the client width. F_launch_y is reset to -1 and later takes the y of the
	         // first box drawn.
	         Da_wid=Da_wid + 5.0;
	         if (Da_wid - 10.0 <= THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Client_width())
	         {
	            THIS.hard_link.Obj.write.F_launch_y=-1.0;
	            if (my_y > 0.99)
	            {
	               y=C_Sorting.M_Maximum_of_two_values(y, THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Height() - THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height * 4.0) - 4.0;
	            }
	            else
	            {
	               y=X_Top_left.Obj.f_Y + THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height + 3.0;
	            }
	            
	            // Draws the box for the running process. Its stored rectangle is first replaced by
	            // an empty one and receives r0 only after drawing completes.
	            if (!"".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Launched_process.Obj.f_Path))
	            {
	               AL4.AL4_object.Object_assign_hard(ref r0, C_Geometry.St_rect.New().Obj);
	               AL4.AL4_object.Object_assign_hard(ref ((C_Directory.St_launch_process)THIS.hard_link.Obj.F_Main_.Obj.F_Launched_process.Obj.write).f_Drawn, r0.Obj.Clone().Obj);
	               THIS.hard_link.Obj.F_Main_.Obj.F_Launched_process.Obj.f_Drawn.Ref_dec_hard();
	               XsolidX=false;
	               cmd_i=0;
	               not_clear_lys=true;
	               May_exist=THIS.hard_link.Obj.F_Main_.Obj.F_Launched_process.Obj.f_Path;
	               AL4.AL4_object.Object_assign_hard(ref r1, C_Geometry.St_rect.New().Obj);
	               cmd_i++;
	               if (THIS.hard_link.Obj.F_launch_y < 0.0)
	               {
	                  THIS.hard_link.Obj.write.F_launch_y=y;
	               }
	               
	               AL4.AL4_object.Object_assign_hard(ref r0, C_Geometry.St_rect.New().Obj);
	               AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r0.Obj.write).f_Loc, C_Geometry.M_Pt(Da_wid, y).Obj);
	               r0.Obj.f_Loc.Ref_dec_hard();
	               // The box runs from Da_wid to 2 units short of the client width and is two
	               // lines tall. For example, client width 800 and Da_wid 425 give 373 wide.
	               r0.Obj.write.f_Width=THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Client_width() - Da_wid - 2.0;
	               r0.Obj.write.f_Height=THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height * 2.0;
	               if (XsolidX && (cmd_i == 1))
	               {
	                  not_clear_lys=false;
	                  r0.Obj.write.f_Height=r0.Obj.f_Height * 2.0;
	               }
	               
	               // Bevel: rectangles offset by -cmd_inc and +cmd_inc are drawn in the two themed
	               // colours, then r0 itself in the fixed fill colour on top. pen_thick is a local
	               // multiplier set to 1 for this step.
	               long old_b32=X_c.Obj.F_Background;
	               try
	               {
	                  X_c.Obj.write.F_Background=4290822336L;
	                  long old_f33=pen_thick;
	                  try
	                  {
	                     pen_thick=1;
	                     long old_f34=X_c.Obj.F_Foreground;
	                     try
	                     {
	                        X_c.Obj.write.F_Foreground=THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(4294967295L);
	                        AL4.AL4_object.Object_assign_hard(ref r0_1, C_Geometry.M_Offset_rect(r0, -cmd_inc * pen_thick, -cmd_inc * pen_thick).Obj);
	                        r0_1.Ref_dec_hard();
	                        X_c.Obj.Do.M_Rect(r0_1);
	                     }
	                     finally
	                     {
	                        X_c.Obj.write.F_Foreground=old_f34;
	                     }
	                     long old_f35=X_c.Obj.F_Foreground;
	                     try
	                     {
	                        X_c.Obj.write.F_Foreground=THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(4278190080L);
	                        AL4.AL4_object.Object_assign_hard(ref r0_2, C_Geometry.M_Offset_rect(r0, cmd_inc * pen_thick, cmd_inc * pen_thick).Obj);
	                        r0_2.Ref_dec_hard();
	                        X_c.Obj.Do.M_Rect(r0_2);
	                     }
	                     finally
	                     {
	                        X_c.Obj.write.F_Foreground=old_f35;
	                     }
	                     long old_f36=X_c.Obj.F_Foreground;
	                     try
	                     {
	                        X_c.Obj.write.F_Foreground=4290822336L;
	                        X_c.Obj.Do.M_Rect(r0);
	                     }
	                     finally
	                     {
	                        X_c.Obj.write.F_Foreground=old_f36;
	                     }
	                  }
	                  finally
	                  {
	                     pen_thick=old_f33;
	                  }
	               }
	               finally
	               {
	                  X_c.Obj.write.F_Background=old_b32;
	               }
	               // Only the file name part of the process path is shown in the box.
	               May_exist=C_File_path.M_Extract_file_name(May_exist);
	               AL4.Ref_obj old_clip37=C_Geometry.St_rect.NoneObj_St_rect.hard_link;
	               // The old clip is saved, and the canvas is clipped to the box while the text is
	               // drawn, so long names cannot spill out. The clip, font face, background and
	               // foreground are restored in reverse order by the finally blocks.
	               AL4.AL4_object.Object_assign_hard(ref old_clip37, X_c.Obj.F_Clip.Obj);
	               try
	               {
	                  AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)X_c.Obj.write).F_Clip, r0.Obj.Clone().Obj);
	                  X_c.Obj.F_Clip.Ref_dec_hard();
	                  string old_face37=X_c.Obj.F_Font.Obj.F_Face;
	                  try
	                  {
	                     X_c.Obj.F_Font.Obj.write.F_Face="Arial";
	                     long old_b38=X_c.Obj.F_Background;
	                     try
	                     {
	                        // The background is mixed with a themed colour and the box is hatched.
	                        // The name is drawn at -1 and +1 pixel offsets in two themed colours
	                        // for a shadow.
	                        X_c.Obj.write.F_Background=C_Canvas.M_Mix(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_back(4294967295L), X_c.Obj.F_Background);
	                        THIS.Do.M_draw_hatch(r0);
	                        long old_f39=X_c.Obj.F_Foreground;
	                        try
	                        {
	                           X_c.Obj.write.F_Foreground=THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_back(4278190080L);
	                           AL4.AL4_object.Object_assign_hard(ref zoov2, C_Geometry.M_Offset_rectangle_or_point(r0, C_AL4_form.M_Pixels(-1.0), C_AL4_form.M_Pixels(-1.0)).Obj);
	                           zoov2.Ref_dec_hard();
	                           THIS.Do.M_text_in_button(May_exist, zoov2);
	                           X_c.Obj.write.F_Foreground=THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_back(4294967295L);
	                           AL4.AL4_object.Object_assign_hard(ref zoov3, C_Geometry.M_Offset_rectangle_or_point(r0, C_AL4_form.M_Pixels(1.0), C_AL4_form.M_Pixels(1.0)).Obj);
	                           zoov3.Ref_dec_hard();
	                           THIS.Do.M_text_in_button(May_exist, zoov3);
	                           // A name that contains a dot and does not end in the separator is
	                           // drawn a third time, unshifted, in the colour M_Color_by_ext gives
	                           // for its lowercase extension.
	                           if (!C_String_functions.M_Path_sep().Equals(AL4.AL4_system.Single_symbol(May_exist, May_exist.Length - 1)) && ".".Length > 0 && May_exist.IndexOf(".") >= 0)
	                           {
	                              X_c.Obj.write.F_Foreground=THIS.hard_link.Obj.F_Main_.Obj.Do.M_Color_by_ext(C_String_functions.M_Lower(C_String_functions.M_After(C_File_path.M_Ext(May_exist), ".")));
	                              THIS.Do.M_text_in_button(May_exist, r0);
	                           }
	                           
	                        }
	                        finally
	                        {
	                           X_c.Obj.write.F_Foreground=old_f39;
	                        }
	                     }
	                     finally
	                     {
	                        X_c.Obj.write.F_Background=old_b38;
	                     }
	                  }
	                  finally
	                  {
	                     X_c.Obj.F_Font.Obj.write.F_Face=old_face37;
	                  }
	               }
	               finally
	               {
	                  AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)X_c.Obj.write).F_Clip, old_clip37.Obj);
	               }
	               // The next box starts 3 units after this one, along the stacking direction.
	               if (X_From_top_to_bottom)
	               {
	                  y=y + r0.Obj.f_Height + 3.0;
	               }
	               else
	               {
	                  Da_wid=Da_wid + r0.Obj.f_Width + 3.0;
	               }
	               
	               // In vertical mode without bottom placement, the result also covers the bottom
	               // of the box.
	               if (X_From_top_to_bottom && !THIS.hard_link.Obj.F_launch_bottom)
	               {
	                  Result=C_Sorting.M_Maximum_of_two_values(Result, y);
	               }
	               
	               // Corner marker: a 6x10 square is drawn 2 units inside the box's top-left
	               // corner. It is then halved to 3x5 and drawn twice side by side, at +2 and at
	               // +5 across.
	               if (not_clear_lys)
	               {
	                  AL4.AL4_object.Object_assign_hard(ref r1, C_Geometry.St_rect.New().Obj);
	                  AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r1.Obj.write).f_Loc, C_Geometry.M_Offset(r0.Obj.f_Loc, 2.0, 2.0).Obj);
	                  r1.Obj.f_Loc.Ref_dec_hard();
	                  r1.Obj.write.f_Width=6.0;
	                  r1.Obj.write.f_Height=10.0;
	                  long old_f40=X_c.Obj.F_Foreground;
	                  try
	                  {
	                     X_c.Obj.write.F_Foreground=THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(4278190080L);
	                     double old_f41=X_c.Obj.F_Pen_width;
	                     try
	                     {
	                        X_c.Obj.write.F_Pen_width=1.4;
	                        long old_b42=X_c.Obj.F_Background;
	                        try
	                        {
	                           X_c.Obj.write.F_Background=THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_back(C_Canvas.M_System_color(4));
	                           X_c.Obj.Do.M_Rect(r1);
	                           r1.Obj.write.f_Width=AL4.AL4_system.Safe_div(r1.Obj.f_Width, 2.0);
	                           r1.Obj.write.f_Height=AL4.AL4_system.Safe_div(r1.Obj.f_Height, 2.0);
	                           long old_b43=X_c.Obj.F_Background;
	                           try
	                           {
	                              X_c.Obj.write.F_Background=4278222848L;
	                              X_c.Obj.Do.M_Rect(r1);
	                              r1.Obj.f_Loc.Obj.write.f_X=r1.Obj.f_Loc.Obj.f_X + r1.Obj.f_Width;
	                              X_c.Obj.Do.M_Rect(r1);
	                           }
	                           finally
	                           {
	                              X_c.Obj.write.F_Background=old_b43;
	                           }
	                        }
	                        finally
	                        {
	                           X_c.Obj.write.F_Background=old_b42;
	                        }
	                     }
	                     finally
	                     {
	                        X_c.Obj.write.F_Pen_width=old_f41;
	                     }
	                  }
	                  finally
	                  {
	                     X_c.Obj.write.F_Foreground=old_f40;
	                  }
	               }
	               
	               not_clear_lys=false;
	               AL4.AL4_object.Object_assign_hard(ref ((C_Directory.St_launch_process)THIS.hard_link.Obj.F_Main_.Obj.F_Launched_process.Obj.write).f_Drawn, r0.Obj.Clone().Obj);
	               THIS.hard_link.Obj.F_Main_.Obj.F_Launched_process.Obj.f_Drawn.Ref_dec_hard();
	            }
	            
	            // Status 1 on the queued process means it is shown and gets its rectangle stored.
	            // Otherwise, a single selected non-folder file with nothing launched and nothing
	            // queued becomes a possible launch with status 2. In every other case both next_process and
	            // F_Possible_process are reset to empty.
	            if (!"".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Queued_process.Obj.f_Path) && (THIS.hard_link.Obj.F_Main_.Obj.F_Queued_process.Obj.f_Status == 1L))
	            {
	               // A clone of the queued process is what gets drawn. Its rectangle is written
	               // back to F_Queued_process afterwards.
	               AL4.AL4_object.Object_assign_hard(ref next_process, THIS.hard_link.Obj.F_Main_.Obj.F_Queued_process.Obj.Clone().Obj);
	               next_process.Ref_dec_hard();
	               Y_possible_selected=true;
	            }
	            else if ((THIS.hard_link.Obj.F_Main_.Obj.F_Launched_process.Obj.f_Status == 0L) && (THIS.hard_link.Obj.F_Selected.Count == 1) && !C_String_functions.M_Ending(THIS.hard_link.Obj.F_Cat.get_str(((int)(THIS.hard_link.Obj.F_Selected.get_int(0)))), C_String_functions.M_Path_sep()) && "".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Queued_process.Obj.f_Path))
	            {
	               // The possible launch gets the full path: F_Path with a trailing separator plus
	               // the selected name.
	               AL4.AL4_object.Object_assign_hard(ref ((C_Directory)THIS.hard_link.Obj.write).F_Possible_process, C_Directory.St_launch_process.New().Obj);
	               THIS.hard_link.Obj.F_Possible_process.Obj.write.f_Path=C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path) + THIS.hard_link.Obj.F_Cat.get_str(((int)(THIS.hard_link.Obj.F_Selected.get_int(0))));
	               THIS.hard_link.Obj.F_Possible_process.Obj.write.f_Status=2L;
	               AL4.AL4_object.Object_assign_hard(ref next_process, THIS.hard_link.Obj.F_Possible_process.Obj.Clone().Obj);
	               next_process.Ref_dec_hard();
	            }
	            else
	            {
	               AL4.AL4_object.Object_assign_hard(ref next_process, C_Directory.St_launch_process.New().Obj);
	               AL4.AL4_object.Object_assign_hard(ref ((C_Directory)THIS.hard_link.Obj.write).F_Possible_process, C_Directory.St_launch_process.New().Obj);
	            }
	            
	            // Draws the second box, for the queued process or the possible launch.
	            if (!"".Equals(next_process.Obj.f_Path))
	            {
	               May_exist=next_process.Obj.f_Path;
	               XsolidX=true;
	               cmd_i++;
	               if (THIS.hard_link.Obj.F_launch_y < 0.0)
	               {
	                  THIS.hard_link.Obj.write.F_launch_y=y;
	               }
	               
	               AL4.AL4_object.Object_assign_hard(ref r0_1, C_Geometry.St_rect.New().Obj);
	               AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r0_1.Obj.write).f_Loc, C_Geometry.M_Pt(Da_wid, y).Obj);
	               r0_1.Obj.f_Loc.Ref_dec_hard();
	               r0_1.Obj.write.f_Width=THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Client_width() - Da_wid - 2.0;
	               r0_1.Obj.write.f_Height=THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height * 2.0;
	               // As the first box, it gets double height, four lines in all. For example, with
	               // a line of 18 it is 72 tall when no launched box precedes it, and 36 when one
	               // does, because cmd_i is then 2.
	               if (XsolidX && (cmd_i == 1))
	               {
	                  not_clear_lys=false;
	                  r0_1.Obj.write.f_Height=r0_1.Obj.f_Height * 2.0;
	               }
	               
	               long old_b44=X_c.Obj.F_Background;
	               try
	               {
	                  X_c.Obj.write.F_Background=4290822336L;
	                  long old_f45=pen_thick;
	                  try
	                  {
	                     pen_thick=1;
	                     long old_f46=X_c.Obj.F_Foreground;
	                     try
	                     {
	                        X_c.Obj.write.F_Foreground=THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(4294967295L);
	                        AL4.AL4_object.Object_assign_hard(ref r0_2, C_Geometry.M_Offset_rect(r0_1, -cmd_inc * pen_thick, -cmd_inc * pen_thick).Obj);
	                        r0_2.Ref_dec_hard();
	                        X_c.Obj.Do.M_Rect(r0_2);
	                     }
	                     finally
	                     {
	                        X_c.Obj.write.F_Foreground=old_f46;
	                     }
	                     long old_f47=X_c.Obj.F_Foreground;
	                     try
	                     {
	                        X_c.Obj.write.F_Foreground=THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(4278190080L);
	                        AL4.AL4_object.Object_assign_hard(ref r0_3, C_Geometry.M_Offset_rect(r0_1, cmd_inc * pen_thick, cmd_inc * pen_thick).Obj);
	                        r0_3.Ref_dec_hard();
	                        X_c.Obj.Do.M_Rect(r0_3);
	                     }
	                     finally
	                     {
	                        X_c.Obj.write.F_Foreground=old_f47;
	                     }
	                     long old_f48=X_c.Obj.F_Foreground;
	                     try
	                     {
	                        X_c.Obj.write.F_Foreground=4290822336L;
	                        X_c.Obj.Do.M_Rect(r0_1);
	                     }
	                     finally
	                     {
	                        X_c.Obj.write.F_Foreground=old_f48;
	                     }
	                  }
	                  finally
	                  {
	                     pen_thick=old_f45;
	                  }
	               }
	               finally
	               {
	                  X_c.Obj.write.F_Background=old_b44;
	               }
	               May_exist=C_File_path.M_Extract_file_name(May_exist);
	               AL4.Ref_obj old_clip49=C_Geometry.St_rect.NoneObj_St_rect.hard_link;
	               AL4.AL4_object.Object_assign_hard(ref old_clip49, X_c.Obj.F_Clip.Obj);
	               try
	               {
	                  AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)X_c.Obj.write).F_Clip, r0_1.Obj.Clone().Obj);
	                  X_c.Obj.F_Clip.Ref_dec_hard();
	                  string old_face49=X_c.Obj.F_Font.Obj.F_Face;
	                  try
	                  {
	                     X_c.Obj.F_Font.Obj.write.F_Face="Arial";
	                     long old_b50=X_c.Obj.F_Background;
	                     try
	                     {
	                        X_c.Obj.write.F_Background=C_Canvas.M_Mix(THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_back(4294967295L), X_c.Obj.F_Background);
	                        // The background is filled by M_draw_back_process, which receives the
	                        // process record, instead of the hatch used for the launched box.
	                        THIS.Do.M_draw_back_process(next_process, r0_1);
	                        long old_f51=X_c.Obj.F_Foreground;
	                        try
	                        {
	                           X_c.Obj.write.F_Foreground=THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_back(4278190080L);
	                           AL4.AL4_object.Object_assign_hard(ref zoov3, C_Geometry.M_Offset_rectangle_or_point(r0_1, C_AL4_form.M_Pixels(-1.0), C_AL4_form.M_Pixels(-1.0)).Obj);
	                           zoov3.Ref_dec_hard();
	                           THIS.Do.M_text_in_button(May_exist, zoov3);
	                           X_c.Obj.write.F_Foreground=THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_back(4294967295L);
	                           AL4.AL4_object.Object_assign_hard(ref zoov4, C_Geometry.M_Offset_rectangle_or_point(r0_1, C_AL4_form.M_Pixels(1.0), C_AL4_form.M_Pixels(1.0)).Obj);
	                           zoov4.Ref_dec_hard();
	                           THIS.Do.M_text_in_button(May_exist, zoov4);
	                           if (!C_String_functions.M_Path_sep().Equals(AL4.AL4_system.Single_symbol(May_exist, May_exist.Length - 1)) && ".".Length > 0 && May_exist.IndexOf(".") >= 0)
	                           {
	                              X_c.Obj.write.F_Foreground=THIS.hard_link.Obj.F_Main_.Obj.Do.M_Color_by_ext(C_String_functions.M_Lower(C_String_functions.M_After(C_File_path.M_Ext(May_exist), ".")));
	                              THIS.Do.M_text_in_button(May_exist, r0_1);
	                           }
	                           
	                        }
	                        finally
	                        {
	                           X_c.Obj.write.F_Foreground=old_f51;
	                        }
	                     }
	                     finally
	                     {
	                        X_c.Obj.write.F_Background=old_b50;
	                     }
	                  }
	                  finally
	                  {
	                     X_c.Obj.F_Font.Obj.write.F_Face=old_face49;
	                  }
	               }
	               finally
	               {
	                  AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)X_c.Obj.write).F_Clip, old_clip49.Obj);
	               }
	               if (X_From_top_to_bottom)
	               {
	                  y=y + r0_1.Obj.f_Height + 3.0;
	               }
	               else
	               {
	                  Da_wid=Da_wid + r0_1.Obj.f_Width + 3.0;
	               }
	               
	               if (X_From_top_to_bottom && !THIS.hard_link.Obj.F_launch_bottom)
	               {
	                  Result=C_Sorting.M_Maximum_of_two_values(Result, y);
	               }
	               
	               if (not_clear_lys)
	               {
	                  AL4.AL4_object.Object_assign_hard(ref r1, C_Geometry.St_rect.New().Obj);
	                  AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r1.Obj.write).f_Loc, C_Geometry.M_Offset(r0_1.Obj.f_Loc, 2.0, 2.0).Obj);
	                  r1.Obj.f_Loc.Ref_dec_hard();
	                  r1.Obj.write.f_Width=6.0;
	                  r1.Obj.write.f_Height=10.0;
	                  long old_f52=X_c.Obj.F_Foreground;
	                  try
	                  {
	                     X_c.Obj.write.F_Foreground=THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_fore(4278190080L);
	                     double old_f53=X_c.Obj.F_Pen_width;
	                     try
	                     {
	                        X_c.Obj.write.F_Pen_width=1.4;
	                        long old_b54=X_c.Obj.F_Background;
	                        try
	                        {
	                           X_c.Obj.write.F_Background=THIS.hard_link.Obj.F_Main_.Obj.Do.M_Themed_back(C_Canvas.M_System_color(4));
	                           X_c.Obj.Do.M_Rect(r1);
	                           r1.Obj.write.f_Width=AL4.AL4_system.Safe_div(r1.Obj.f_Width, 2.0);
	                           r1.Obj.write.f_Height=AL4.AL4_system.Safe_div(r1.Obj.f_Height, 2.0);
	                           long old_b55=X_c.Obj.F_Background;
	                           try
	                           {
	                              X_c.Obj.write.F_Background=4278222848L;
	                              X_c.Obj.Do.M_Rect(r1);
	                              r1.Obj.f_Loc.Obj.write.f_X=r1.Obj.f_Loc.Obj.f_X + r1.Obj.f_Width;
	                              X_c.Obj.Do.M_Rect(r1);
	                           }
	                           finally
	                           {
	                              X_c.Obj.write.F_Background=old_b55;
	                           }
	                        }
	                        finally
	                        {
	                           X_c.Obj.write.F_Background=old_b54;
	                        }
	                     }
	                     finally
	                     {
	                        X_c.Obj.write.F_Pen_width=old_f53;
	                     }
	                  }
	                  finally
	                  {
	                     X_c.Obj.write.F_Foreground=old_f52;
	                  }
	               }
	               
	               // The rectangle drawn is stored on the record that was shown: the queued
	               // process or the possible process.
	               if (Y_possible_selected)
	               {
	                  AL4.AL4_object.Object_assign_hard(ref ((C_Directory.St_launch_process)THIS.hard_link.Obj.F_Main_.Obj.F_Queued_process.Obj.write).f_Drawn, r0_1.Obj.Clone().Obj);
	                  THIS.hard_link.Obj.F_Main_.Obj.F_Queued_process.Obj.f_Drawn.Ref_dec_hard();
	               }
	               else
	               {
	                  AL4.AL4_object.Object_assign_hard(ref ((C_Directory.St_launch_process)THIS.hard_link.Obj.F_Possible_process.Obj.write).f_Drawn, r0_1.Obj.Clone().Obj);
	                  THIS.hard_link.Obj.F_Possible_process.Obj.f_Drawn.Ref_dec_hard();
	               }
	               
	            }
	            
	         }
	         
	         return Result;
	      }
	      catch (System.OutOfMemoryException except)
	      {
	         
	         // Only out-of-memory is caught here. It is reported through Any_exception and
	         // rethrown when Recursion_counter exceeds 1; otherwise the method returns 0. Other
	         // exceptions propagate after the finally block.
	         AL4.AL4_system.Any_exception(except);
	         if (AL4.AL4_system.Recursion_counter > 1)
	         {
	            throw;
	         }
	         
	         return 0.0;
	      }
	      finally
	      {
	         // Every local struct created at entry is released here on all exits, including the
	         // early returns.
	         ar_unfinished_torrents.Clear();
	         Curli_open.Discard_struct();
	         measured.Discard_struct();
	         P_text.Discard_struct();
	         tmpr.Discard_struct();
	         P1.Discard_struct();
	         P1b.Discard_struct();
	         r.Discard_struct();
	         r1.Discard_struct();
	         my_size.Discard_struct();
	         r4.Discard_struct();
	         duplicate_txt_siz.Discard_struct();
	         r5.Discard_struct();
	         r0.Discard_struct();
	         r0_1.Discard_struct();
	         r0_2.Discard_struct();
	         r0_3.Discard_struct();
	         next_process.Discard_struct();
	         zoov2.Discard_struct();
	         zoov3.Discard_struct();
	         zoov4.Discard_struct();
	         zoov5.Discard_struct();
	      }

	   }
	}
}
