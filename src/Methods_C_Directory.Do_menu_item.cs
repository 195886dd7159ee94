/*
 * Dispatches one context-menu command string to the directory panel's actions. Before any command
 * it clears the highlight on every tab and marks the popup menu as closed. Commands with an
 * argument after a prefix (OPEN, COPY, MOVE, PERMANENT_COPY, PERMANENT_MOVE) are handled first.
 * Each of those returns at once, except a PERMANENT_MOVE whose name finds no match. Other strings
 * map to a numeric case that works on the panel's shared state: catalog, filtered rows, selection,
 * marker lists, and the main window's queued and launched process records. Strings in neither
 * table are tried as view commands, and a finally block releases every temporary the method took,
 * including on early returns.
 */
using System;
using System.Collections.Generic;
using AL4;
namespace EvviTor
{
   public partial class Methods_C_Directory : Methods_C_Prototype
   {
    /// <summary>
    /// Runs the command named by X_Item against this panel; the exact-match tables below are
    /// compared with C# string switches, so case and spacing must match an entry exactly.
    /// </summary>
    public virtual void M_do_Menu_item (string X_Item)
    {
     // Temporary list pool that FixAStr.new_FixAStr draws from; release_temp_lists hands it back
     // in the finally block, so every exit path must pass through that block.
     List<ArrayAny> v_s3=ArrayAny.allocate_list_temps();
     Int64 I=0L;
     // Starts as the none config object and is replaced only in the PERMANENT_ branches; the
     // finally block decrements it in every case.
     Ref_obj v_cfg=C_Config.NoneObj_C_Config.hard_link;
     DynAStr v_dv=new DynAStr();
     // Reused as a config value name in the PERMANENT_ branches and as the empty parameter string
     // passed to C_Process.M_Create in OPEN_NEW.
     String v_reopen="";
     DynAStr v_tar=new DynAStr();
     Int64 v_mup=0L;
     String v_pp="";
     Int64 v_ind_of_i=0L;
     String v_run_fp="";
     Ref_obj v_fp_point=C_Geometry.St_point.New(); //flying point
     Boolean v_b=false;
     String v_run_pm="";
     // Holds the process created by OPEN_NEW until it is stored on the main window; the finally
     // block decrements it whether or not one was created.
     Ref_obj v_process=C_Process.NoneObj_C_Process.hard_link; //process opened by run
     Int64 v_ii=0L;
     Int64 v_new_mark=0L;
     Int64 v_j=0L;
     Ref_obj v_preview=C_Preview.NoneObj_C_Preview.hard_link;
     // Holds a clone of a process record in cases 38 to 40, so the main window's own record can be
     // reset while the copy is launched; it is discarded in the finally block.
     Ref_obj v_lp=C_Directory.St_launch_process.New();
     Boolean v_notes_saved=false;
     double v_cn=0d;
     try
      {
       // Count-1 gives the last tab index; with no tabs stop910 is -1 and the loop body never
       // runs. This reset and repaint run before every command, including those that return early
       // below.
       Int64 stop910=((C_Paint_tabs)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).Do.M_Count()-1L;
       for(I=0L;I<=stop910;I++)
        {
         ((C_Paint_tabs)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj.write).F_Highlight.set_bool((int)I,false);
        }
       ((C_Paint_tabs)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).Do.M_Invalidate_all();
       ((C_Directory)(object)THIS.hard_link.Obj.write).F_popped_menu=false;

       // Prefixes are tested before the exact-match table, so "COPY " followed by an argument
       // takes this path while a bare "COPY" falls through to case 7; the trailing space in each
       // prefix is what tells them apart.
       if(C_String_functions.M_Starting(X_Item,"OPEN "))
        {
         // OPEN with an argument only reports that it is not implemented.
         THIS.Do.M_not_implemented();
         return;
        }
       if(C_String_functions.M_Starting(X_Item,"COPY "))
        {
         // The text after the five-character prefix has ">" mapped back to ":" and "?" to ","; for
         // example "COPY D>\backup" passes "D:\backup" to M_copy_to with the paused flag false.
         THIS.Do.M_copy_to(C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(AL4_system.Substring(X_Item,"COPY ".Length,X_Item.Length-1),">",":"),"?",","),false);
         return;
        }
       if(C_String_functions.M_Starting(X_Item,"MOVE "))
        {
         // Skips the prefix by "COPY ".Length, which has the same five characters as "MOVE ", then
         // applies the same character mapping before calling M_move_to.
         THIS.Do.M_move_to(C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(AL4_system.Substring(X_Item,"COPY ".Length,X_Item.Length-1),">",":"),"?",","),false);
         return;
        }
       if(C_String_functions.M_Starting(X_Item,"PERMANENT_COPY "))
        {
         // Reads the COPY_TARGETS section of the application config; the newly created object is
         // assigned and then decremented once, the same pairing used for each freshly created
         // object in this method.
         AL4_object.Object_assign_hard(ref v_cfg,C_Config.M_New_read_config(((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_App(),0,"COPY_TARGETS").Obj);
         v_cfg.Ref_dec_hard();
         // Deleting up to Int32.MaxValue entries empties the list before M_List_values appends the
         // section's value names.
         v_dv.Delete_range(0,2147483647L);
         ((C_Config)(object)v_cfg.Obj).Do.M_List_values(v_dv);
         // The text after the prefix is parsed as an integer index into the value-name list, so
         // "PERMANENT_COPY 2" picks the third name; that name is then used to read its stored
         // string.
         v_reopen=v_dv.get_str(AL4_system.Int(AL4_system.Substring(X_Item,"PERMANENT_COPY ".Length,X_Item.Length-1)));
         v_tar.Delete_range(0,2147483647L);
         // The stored string is split on double-quote characters into v_tar.
         C_String_functions.M_Split(v_tar,((C_Config)(object)v_cfg.Obj).Do.M_Str(v_reopen),"\"");
         // The pieces are joined with CR LF into one multi-line target string and copied with the
         // paused flag false.
         THIS.Do.M_copy_to(C_String_functions.M_Merge1(FixAStr.new_FixAStr(v_s3,v_tar,0,v_tar.Count-1),"\r"+"\n"),false);
         return;
        }
       if(C_String_functions.M_Starting(X_Item,"PERMANENT_MOVE "))
        {
         AL4_object.Object_assign_hard(ref v_cfg,C_Config.M_New_read_config(((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_App(),0,"MOVE_TARGETS").Obj);
         v_cfg.Ref_dec_hard();
         ((C_Config)(object)v_cfg.Obj).Do.M_List_values(v_dv);
         for(int v_idx_of_i=v_dv.Count,v_k=0;v_k<v_idx_of_i;v_k++)
          {
           v_reopen=v_dv.get_str(v_k);
           // Compares the argument after the prefix with each value name; the first exact match
           // moves the selection to that value's stored target and returns.
           if(0==AL4_system.CompareSubstrWithStr(X_Item,"PERMANENT_MOVE ".Length,X_Item.Length-1,v_reopen))
            {
             THIS.Do.M_move_to(((C_Config)(object)v_cfg.Obj).Do.M_Str(v_reopen),false);
             return;
            }
          }
        }

       // Unknown text keeps item_case at -1 and reaches the default branch; a PERMANENT_MOVE whose
       // name matched nothing also ends there and returns without action.
       long item_case=-1L;string item_text=X_Item;
       switch(item_text){
        case "IGNORE_ION":item_case=0L;break;
        case "OPEN_NEW":item_case=1L;break;
        case "SHOW_TREE":item_case=2L;break;
        case "OPENWITH":item_case=3L;break;
        case "RUN":item_case=4L;break;
        case "LISTCAT":item_case=5L;break;
        case "COPYPATH":item_case=6L;break;
        case "COPY":item_case=7L;break;
        case "CUT":item_case=8L;break;
        case "PASTE":item_case=9L;break;
        case "MKDIR":item_case=10L;break;
        case "MKFILE":item_case=11L;break;
        case "MYCOMP":item_case=12L;break;
        case "CONSOLE":item_case=13L;break;
        case "EXPLORE":item_case=14L;break;
        // DEL_OLD, PERMANENT_DEL, WIPE, NULLIFY and RECYCLE all share case 15, which passes the
        // original text on so M_delete_selected can tell the modes apart.
        case "DEL_OLD":item_case=15L;break;
        case "PERMANENT_DEL":item_case=15L;break;
        case "WIPE":item_case=15L;break;
        case "NULLIFY":item_case=15L;break;
        case "RECYCLE":item_case=15L;break;
        case "DEL_UNFINISHED":item_case=16L;break;
        case "DEL_EMPTY_SUBIRS":item_case=17L;break;
        case "GOTO_LINK":item_case=18L;break;
        case "MAKE_LINK":item_case=19L;break;
        case "MARK":item_case=20L;break;
        case "SETCOLOR":item_case=21L;break;
        case "FIND":item_case=22L;break;
        case "RENAME":item_case=23L;break;
        case "SELALL":item_case=24L;break;
        case "SEL_NO":item_case=25L;break;
        case "SELINV":item_case=26L;break;
        case "SELALLMARKERED":item_case=27L;break;
        case "SEL1MARKERED":item_case=28L;break;
        case "SEL2MARKERED":item_case=29L;break;
        case "SEL3MARKERED":item_case=30L;break;
        case "RESETMARKED":item_case=31L;break;
        case "CLEARALL":item_case=32L;break;
        case "SHOW_LOG_MESSAGES":item_case=33L;break;
        case "EJECT":item_case=34L;break;
        case "SKIPTEMP":item_case=35L;break;
        case "PROCESS_TERMINATE":item_case=36L;break;
        case "REMOVE_FROM_QUEUE":item_case=37L;break;
        case "LAUNCH_QUEUED":item_case=38L;break;
        case "PROCESS_STOP_WAITING":item_case=39L;break;
        case "LAUNCH_PROCESS":item_case=40L;break;
        case "QUEUE_PROCESS":item_case=41L;break;
        case "COPY_TO_SEL":item_case=42L;break;
        case "MOVE_TO_SEL":item_case=43L;break;
       }

       switch(item_case){
        // Toggles the main window's ignore-description flag and clears every cached preview, so
        // none built under the old setting remains.
        case 0L:
         ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj.write).F_Ignore_descript_ion=!((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Ignore_descript_ion;
         ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_All_preview.Clear();
         break;

        case 1L:
         // OPEN_NEW works on the row where the mouse was released, not on the first selected
         // entry.
         v_mup=((C_Directory)(object)THIS.hard_link.Obj).F_mouse_up_y;
         ((C_Directory)(object)THIS.hard_link.Obj.write).F_Top_line_on_doub=((C_Paint_table)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Editor.Obj).Do.M_Top_line();
         v_run_fp=((C_Directory)(object)THIS.hard_link.Obj).F_Path;
         // On a non-Windows system an empty panel path is replaced with the path separator, so
         // joined paths below still start from the root.
         if("".Equals(v_run_fp)&&!((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Is_windows())
          {v_run_fp=C_String_functions.M_Path_sep();}
         // A row below 0 or at or beyond the filtered count, such as a click beneath the last
         // entry, ends the command.
         if((v_mup<0L)||(v_mup>=((C_Directory)(object)THIS.hard_link.Obj).F_Filtered.Count))
          {return;}
         // Converts the visible row to an index into F_Cat, because filtering hides some catalog
         // entries.
         v_ind_of_i=((C_Directory)(object)THIS.hard_link.Obj).F_Filtered.get_int((int)v_mup);
         if(((C_Directory)(object)THIS.hard_link.Obj).F_Selected.Count>0)
          {
           // The open-command buttons are rebuilt when none exist or when the cached build no
           // longer fits the selection: F_boc_Count differs from the selected count, or F_boc_1st
           // does not match the extension of the first selected entry. For example, buttons built
           // for two selected entries are rebuilt once three are selected.
           if(((C_Directory)(object)THIS.hard_link.Obj).F_Open_commands.Count>0&&(((C_Directory)(object)THIS.hard_link.Obj).F_boc_Count!=((C_Directory)(object)THIS.hard_link.Obj).F_Selected.Count||!AL4_system.like_str(((C_Directory)(object)THIS.hard_link.Obj).F_boc_1st,C_File_path.M_Ext(((C_Directory)(object)THIS.hard_link.Obj).F_Cat.get_str((int)((C_Directory)(object)THIS.hard_link.Obj).F_Selected.get_int(0)))))||((C_Directory)(object)THIS.hard_link.Obj).F_Open_commands.Count==0)
            {
             AL4_object.Object_assign_hard(ref v_fp_point,C_Geometry.M_Pt(0d,0d).Obj); //flying point inside prot rectangle
             v_fp_point.Ref_dec_hard();
             THIS.Do.M_build_open_commands(C_Canvas.NoneObj_C_Canvas.hard_link,v_fp_point,true,true);
            }
          }
         // A single selected entry whose name ends with the path separator is a directory, and the
         // command navigates into it instead of opening it.
         if(((C_Directory)(object)THIS.hard_link.Obj).F_Selected.Count==1&&C_String_functions.M_Ending(((C_Directory)(object)THIS.hard_link.Obj).F_Cat.get_str((int)v_ind_of_i),C_String_functions.M_Path_sep()))
          {
           // When the main window's current prototype is another panel, the subdirectory name is
           // joined to that panel's path; otherwise it is joined to v_run_fp, which already has
           // the root fallback.
           if((object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Current_proto().Obj!=(object)THIS.hard_link.Obj)
            {
             ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Go_to_subdirectory(C_String_functions.M_Trailing_slash(((C_Prototype)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Current_proto().Obj).F_Path)+((C_Directory)(object)THIS.hard_link.Obj).F_Cat.get_str((int)v_ind_of_i),true,THIS.Do.M_Columns_compact_view());
            }
           else
            {
             ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Go_to_subdirectory(C_String_functions.M_Trailing_slash(v_run_fp)+((C_Directory)(object)THIS.hard_link.Obj).F_Cat.get_str((int)v_ind_of_i),true,THIS.Do.M_Columns_compact_view());
            }
          }
         else if(((C_Open_by.St_application_assoc)(object)((C_Directory.St_open_with_button)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Open_commands.get_obj(0).Obj).f_App.Obj).f_Default)
          {
           // When the first open command's application is the default, the creation time is
           // recorded and that application is run.
           THIS.Do.M_set_time_creation(v_ind_of_i);
           THIS.Do.M_Run_command(((C_Directory.St_open_with_button)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Open_commands.get_obj(0).Obj).f_App);
           v_b=true;
          }
         else
          {
           // Saves the process working directory so the branches below can restore it after
           // launching.
           v_pp=C_System_functions.M_Get_working_dir();
           // An entry whose full path equals the queued process path is refused with a message;
           // this return comes before the working directory is changed, so nothing needs
           // restoring.
           if((C_String_functions.M_Trailing_slash(((C_Directory)(object)THIS.hard_link.Obj).F_Path)+((C_Directory)(object)THIS.hard_link.Obj).F_Cat.get_str((int)v_ind_of_i)).Equals(((C_Directory.St_launch_process)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Queued_process.Obj).f_Path))
            {
             ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Fire("Already queued",4278190335L,3L);
             return;
            }
           C_System_functions.M_Set_working_dir(v_run_fp);
           // The configured extension list is padded with spaces and searched for the lower-cased
           // extension padded the same way, so only whole words match: with the list "part tmp",
           // an extension "part" becomes " part " and matches, while "par" would not. A match also
           // needs at least one open command, and that first command is then pressed instead of
           // launching the file.
           if(!"".Equals(((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Handle_unfinished_torrent_files)&&!"".Equals(C_File_path.M_Ext(((C_Directory)(object)THIS.hard_link.Obj).F_Cat.get_str((int)v_ind_of_i)))&&(" "+((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Handle_unfinished_torrent_files+" ").IndexOf(" "+C_String_functions.M_Lower(C_File_path.M_Ext(((C_Directory)(object)THIS.hard_link.Obj).F_Cat.get_str((int)v_ind_of_i)))+" ")>=0&&0<((C_Directory)(object)THIS.hard_link.Obj).F_Open_commands.Count)
            {THIS.Do.M_press_command(0L);C_System_functions.M_Set_working_dir(v_pp);v_b=true;}
           // v_b is still false when neither the default application nor an extension rule handled
           // the entry, so the file itself is started as a process with empty parameters.
           if(!v_b)
            {
             v_run_pm=C_String_functions.M_Trailing_slash(((C_Directory)(object)THIS.hard_link.Obj).F_Path)+((C_Directory)(object)THIS.hard_link.Obj).F_Cat.get_str((int)v_ind_of_i);
             v_reopen="";
             AL4_object.Object_assign_hard(ref v_process,C_Process.M_Create(v_run_pm,v_reopen,true).Obj);
             v_process.Ref_dec_hard();
             // Restores the working directory right after the process is created, before the
             // bookkeeping below.
             C_System_functions.M_Set_working_dir(v_pp);
             THIS.Do.M_set_time_creation(v_ind_of_i);
             // A fresh launch record replaces the previous one and gets the full path with status
             // 0. The created process object is stored alongside it, and the invalidate timer is
             // switched on.
             AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj.write).F_Launched_process,C_Directory.St_launch_process.New().Obj);
             ((C_Directory.St_launch_process)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Launched_process.Obj.write).f_Path=C_String_functions.M_Trailing_slash(((C_Directory)(object)THIS.hard_link.Obj).F_Path)+((C_Directory)(object)THIS.hard_link.Obj).F_Cat.get_str((int)v_ind_of_i);
             ((C_Directory.St_launch_process)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Launched_process.Obj.write).f_Status=0;
             AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj.write).F_Launched_process_obj,v_process.Obj);
             ((C_Timer)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Timer_invalidate.Obj).Do.M_Set_active(true);
             v_b=true;
            }
          }
         break;

        case 2L:
         THIS.Do.M_view_as_tree();
         break;

        case 3L:
         THIS.Do.M_open_with();
         break;

        case 4L:
         THIS.Do.M_run_with_parameters();
         break;

        // Lists the panel path joined with the selected names merged by ";".
        case 5L:
         ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_List_cat(C_String_functions.M_Trailing_slash(((C_Directory)(object)THIS.hard_link.Obj).F_Path)+THIS.Do.M_merge_selected_cat(";"));
         break;

        case 6L:
         // Uses the first selected entry and puts its full path on the clipboard as text.
         v_run_fp=C_String_functions.M_Trailing_slash(((C_Directory)(object)THIS.hard_link.Obj).F_Path)+((C_Directory)(object)THIS.hard_link.Obj).F_Cat.get_str((int)((C_Directory)(object)THIS.hard_link.Obj).F_Selected.get_int(0));
         if("".Equals(v_run_fp)&&!((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Is_windows())
          {v_run_fp=C_String_functions.M_Path_sep();}
         C_Clipboard.M_Text_to_clipboard(v_run_fp);
         break;

        case 7L:
         // false copies the selection to the clipboard; case 8 passes true to cut it instead.
         THIS.Do.M_copy_selected_to_clipboard(false);
         break;

        case 8L:
         THIS.Do.M_copy_selected_to_clipboard(true);
         break;

        case 9L:
         THIS.Do.M_paste_files();
         break;

        case 10L:
         // false makes a directory; case 11 passes true to make a file.
         THIS.Do.M_make_dir_file(false);
         break;

        case 11L:
         THIS.Do.M_make_dir_file(true);
         break;

        case 12L:
         THIS.Do.M_open_my_computer();
         break;

        case 13L:
         THIS.Do.M_show_terminal();
         break;

        case 14L:
         // With nothing selected only the directory is opened in the explorer; otherwise the first
         // selected entry's full path is passed as well.
         if(((C_Directory)(object)THIS.hard_link.Obj).F_Selected.Count==0)
          {((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Explore_dir(((C_Directory)(object)THIS.hard_link.Obj).F_Path,"");}
         else
          {
           ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Explore_dir(((C_Directory)(object)THIS.hard_link.Obj).F_Path,C_String_functions.M_Trailing_slash(((C_Directory)(object)THIS.hard_link.Obj).F_Path)+((C_Directory)(object)THIS.hard_link.Obj).F_Cat.get_str((int)((C_Directory)(object)THIS.hard_link.Obj).F_Selected.get_int(0)));
          }
         break;

        case 15L:
         // Passes the item text unchanged so the five deletion modes stay distinct.
         THIS.Do.M_delete_selected(X_Item);
         break;

        case 16L:
         THIS.Do.M_delete_unfinished();
         break;

        case 17L:
         THIS.Do.M_delete_empty();
         break;

        case 18L:
         THIS.Do.M_goto_link();
         break;

        case 19L:
         THIS.Do.M_make_link();
         break;

        // Shows a fixed localized message whose table index is offset by this class's first
        // localized-item position.
        case 20L:
         ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Message_OK(AL4_system.Localize_str[92+C_Directory.First_localize_item_C_Directory]);
         break;

        case 21L:
         THIS.Do.M_select_color_for_ext();
         break;

        case 22L:
         ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Find_files();
         break;

        case 23L:
         THIS.Do.M_rename_selected();
         break;

        // SELALL rebuilds the selection from the filtered rows only, so entries hidden by the
        // filter stay unselected; the table is then repainted and the main window told of the
        // change.
        case 24L:
         ((C_Directory)(object)THIS.hard_link.Obj).F_Selected.Clear();
         // Each filtered row holds a catalog index, which is what M_select_item takes.
         for(int v_syi=((C_Directory)(object)THIS.hard_link.Obj).F_Filtered.Count,v_y=0;v_y<v_syi;v_y++)
          {
           v_ii=((C_Directory)(object)THIS.hard_link.Obj).F_Filtered.get_int(v_y);
           THIS.Do.M_select_item(v_ii);
          }
         ((C_Paint_table)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
         ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Any_change();
         break;

        case 25L:
         ((C_Directory)(object)THIS.hard_link.Obj).F_Selected.Clear();
         ((C_Paint_table)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
         ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Any_change();
         break;

        case 26L:
         THIS.Do.M_invert_sel();
         break;

        // F_Markered holds entry names and F_Marker_counted holds a count at the same index;
        // SELALLMARKERED selects each visible entry whose name appears in F_Markered, whatever its
        // count.
        case 27L:
         ((C_Directory)(object)THIS.hard_link.Obj).F_Selected.Clear();
         for(int v_syi=((C_Directory)(object)THIS.hard_link.Obj).F_Filtered.Count,v_yz=0;v_yz<v_syi;v_yz++)
          {
           v_ii=((C_Directory)(object)THIS.hard_link.Obj).F_Filtered.get_int(v_yz);
           if(((C_Directory)(object)THIS.hard_link.Obj).F_Markered.IndexOf(((C_Directory)(object)THIS.hard_link.Obj).F_Cat.get_str((int)v_ii))>=0)
            {THIS.Do.M_select_item(v_ii);}
          }
         // Old marker entries are pruned only after the selection pass, so the lookups above still
         // see them.
         THIS.Do.M_remove_old_markered();
         ((C_Paint_table)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
         ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Any_change();
         break;

        case 28L:
         ((C_Directory)(object)THIS.hard_link.Obj).F_Selected.Clear();
         for(int v_syi=((C_Directory)(object)THIS.hard_link.Obj).F_Filtered.Count,v_yz=0;v_yz<v_syi;v_yz++)
          {
           v_ii=((C_Directory)(object)THIS.hard_link.Obj).F_Filtered.get_int(v_yz);
           v_new_mark=((C_Directory)(object)THIS.hard_link.Obj).F_Markered.IndexOf(((C_Directory)(object)THIS.hard_link.Obj).F_Cat.get_str((int)v_ii));
           // Selects entries whose marker count is exactly 1; cases 29 and 30 repeat this for
           // counts 2 and 3, so an entry with count 2 is chosen only by SEL2MARKERED.
           if(v_new_mark>=0L&&((C_Directory)(object)THIS.hard_link.Obj).F_Marker_counted.get_int((int)v_new_mark)==1L)
            {THIS.Do.M_select_item(v_ii);}
          }
         THIS.Do.M_remove_old_markered();
         ((C_Paint_table)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
         ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Any_change();
         break;

        case 29L:
         ((C_Directory)(object)THIS.hard_link.Obj).F_Selected.Clear();
         for(int v_syi=((C_Directory)(object)THIS.hard_link.Obj).F_Filtered.Count,v_yz=0;v_yz<v_syi;v_yz++)
          {
           v_ii=((C_Directory)(object)THIS.hard_link.Obj).F_Filtered.get_int(v_yz);
           v_new_mark=((C_Directory)(object)THIS.hard_link.Obj).F_Markered.IndexOf(((C_Directory)(object)THIS.hard_link.Obj).F_Cat.get_str((int)v_ii));
           if(v_new_mark>=0L&&((C_Directory)(object)THIS.hard_link.Obj).F_Marker_counted.get_int((int)v_new_mark)==2L)
            {THIS.Do.M_select_item(v_ii);}
          }
         THIS.Do.M_remove_old_markered();
         ((C_Paint_table)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
         ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Any_change();
         break;

        case 30L:
         ((C_Directory)(object)THIS.hard_link.Obj).F_Selected.Clear();
         for(int v_syi=((C_Directory)(object)THIS.hard_link.Obj).F_Filtered.Count,v_z=0;v_z<v_syi;v_z++)
          {
           v_ii=((C_Directory)(object)THIS.hard_link.Obj).F_Filtered.get_int(v_z);
           v_new_mark=((C_Directory)(object)THIS.hard_link.Obj).F_Markered.IndexOf(((C_Directory)(object)THIS.hard_link.Obj).F_Cat.get_str((int)v_ii));
           if(v_new_mark>=0L&&((C_Directory)(object)THIS.hard_link.Obj).F_Marker_counted.get_int((int)v_new_mark)==3L)
            {THIS.Do.M_select_item(v_ii);}
          }
         THIS.Do.M_remove_old_markered();
         ((C_Paint_table)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
         ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Any_change();
         break;

        // RESETMARKED empties both parallel marker lists together, which keeps their indexes
        // aligned.
        case 31L:
         ((C_Directory)(object)THIS.hard_link.Obj).F_Markered.Clear();
         ((C_Directory)(object)THIS.hard_link.Obj).F_Marker_counted.Clear();
         ((C_Paint_table)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
         ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Any_change();
         break;

        // CLEARALL selects every catalog entry by index, including entries hidden by the filter,
        // and recycles them all.
        case 32L:
         {
          ((C_Directory)(object)THIS.hard_link.Obj).F_Selected.Clear();
          Int64 v_last_cat=((C_Directory)(object)THIS.hard_link.Obj).F_Cat.Count-1L;
          for(v_j=0L;v_j<=v_last_cat;v_j++)
           {THIS.Do.M_select_item(v_j);}
          THIS.Do.M_delete_selected("RECYCLE");
          // Both arguments are the same value, so v_last_preview is the last preview index, or -1
          // when there are no previews.
          int v_last_preview=(int)AL4_system.imin(((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_All_preview.Count-1,((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_All_preview.Count-1);
          // Walks backward so that Delete(v_k) shifts only entries already visited.
          for(int v_k=v_last_preview;v_k>-1;v_k--)
           {
            AL4_object.Object_assign_hard(ref v_preview,((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_All_preview.get_obj(v_k).Obj);
            // Only directory previews whose path starts with this panel's path are affected, and
            // each one's scanner is stopped before the preview is removed; with a panel path
            // "/data", a preview of "/data/sub" is removed.
            if(!AL4_system.Is_none(AL4_system.As_obj(v_preview,C_Preview_dir.NoneObj_C_Preview_dir.hard_link))&&C_String_functions.M_Starting(((C_Preview)(object)v_preview.Obj).F_Path,((C_Directory)(object)THIS.hard_link.Obj).F_Path))
             {
              ((C_Scan_cat)(object)((C_Preview_dir)(object)AL4_system.As_obj(v_preview,C_Preview_dir.NoneObj_C_Preview_dir.hard_link).Obj).F_Scanner.Obj).Do.M_Stop_scanning();
              ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_All_preview.Delete(v_k);
             }
           }
          ((C_Paint_table)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
         }
         break;

        case 33L:
         // A new messages window replaces the previous one. Its screen and main fields are set as
         // weak links to the main window's objects before CONSTRUCT and then M_Show are called.
         AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj.write).F_Show_last_messages,C_Show_last_messages.New().Obj);
         AL4_object.Object_assign_weak(ref ((C_Show_last_messages)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Show_last_messages.Obj.write).F_Screen_,((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Screen_.Obj);
         AL4_object.Object_assign_weak(ref ((C_Show_last_messages)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Show_last_messages.Obj.write).F_Main_,((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj);
         ((C_Show_last_messages)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Show_last_messages.Obj).Do.CONSTRUCT();
         ((C_Show_last_messages)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Show_last_messages.Obj).Do.M_Show();
         break;

        case 34L:
         // Unmounts any ISO first, then ejects the drive holding the panel path.
         THIS.Do.M_Unmount_iso();
         C_Hardware.M_Eject_drive(((C_Directory)(object)THIS.hard_link.Obj).F_Path);
         break;

        // Toggles skip-temp on the main window and copies the new value to both the copy and the
        // move progress objects, so all three agree.
        case 35L:
         ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj.write).F_Skip_temp=!((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Skip_temp;
         ((C_Copy_move)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Copy_progress.Obj.write).F_Skip_temp_files=((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Skip_temp;
         ((C_Copy_move)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Move_progress.Obj.write).F_Skip_temp_files=((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Skip_temp;
         break;

        case 36L:
         C_Process.M_Terminate(((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Launched_process_obj); //possibly does nothing
         break;

        case 37L:
         // Replacing the queued record with a fresh one empties the queue; cases 38 and 39 treat
         // an empty f_Path as nothing queued.
         AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj.write).F_Queued_process,C_Directory.St_launch_process.New().Obj);
         ((C_Paint_table)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
         break;

        case 38L:
         // Launches the queued record from a clone, so the main window's queue can be reset while
         // the copy starts; nothing happens when the clone's path is empty.
         AL4_object.Object_assign_hard(ref v_lp,((Structure_any)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Queued_process.Obj).Clone().Obj);
         v_lp.Ref_dec_hard();
         if(!"".Equals(((C_Directory.St_launch_process)(object)v_lp.Obj).f_Path))
          {
           v_run_fp=C_System_functions.M_Get_working_dir();
           // The process starts with the panel path as working directory, and the previous
           // directory is restored right after.
           C_System_functions.M_Set_working_dir(((C_Directory)(object)THIS.hard_link.Obj).F_Path);
           AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj.write).F_Launched_process_obj,C_Process.M_Create(((C_Directory.St_launch_process)(object)v_lp.Obj).f_Path,((C_Directory.St_launch_process)(object)v_lp.Obj).f_Param,true).Obj);
           ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Launched_process_obj.Ref_dec_hard();
           C_System_functions.M_Set_working_dir(v_run_fp);
           // Only when a process object was created is the queue emptied and the clone, with
           // status 0, stored as the launched record; a failed start leaves the queue and the
           // launched record as they were.
           if(!AL4_system.Is_none(((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Launched_process_obj))
            {
             AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj.write).F_Queued_process,C_Directory.St_launch_process.New().Obj);
             ((C_Directory.St_launch_process)(object)v_lp.Obj.write).f_Status=0;
             AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj.write).F_Launched_process,((Structure_any)(object)v_lp.Obj).Clone().Obj);
             ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Launched_process.Ref_dec_hard();
             ((C_Paint_table)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
            }
          }
         break;

        case 39L:
         // Clears the launched record even if nothing is queued, then starts the queued entry the
         // same way as case 38; the table is repainted whether or not anything started.
         AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj.write).F_Launched_process,C_Directory.St_launch_process.New().Obj);
         if(!"".Equals(((C_Directory.St_launch_process)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Queued_process.Obj).f_Path))
          {
           AL4_object.Object_assign_hard(ref v_lp,((Structure_any)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Queued_process.Obj).Clone().Obj);
           v_lp.Ref_dec_hard();
           if(!"".Equals(((C_Directory.St_launch_process)(object)v_lp.Obj).f_Path))
            {
             v_run_fp=C_System_functions.M_Get_working_dir();
             C_System_functions.M_Set_working_dir(((C_Directory)(object)THIS.hard_link.Obj).F_Path);
             AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj.write).F_Launched_process_obj,C_Process.M_Create(((C_Directory.St_launch_process)(object)v_lp.Obj).f_Path,((C_Directory.St_launch_process)(object)v_lp.Obj).f_Param,true).Obj);
             ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Launched_process_obj.Ref_dec_hard();
             C_System_functions.M_Set_working_dir(v_run_fp);
             if(!AL4_system.Is_none(((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Launched_process_obj))
              {
               AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj.write).F_Queued_process,C_Directory.St_launch_process.New().Obj);
               ((C_Directory.St_launch_process)(object)v_lp.Obj.write).f_Status=0;
               AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj.write).F_Launched_process,((Structure_any)(object)v_lp.Obj).Clone().Obj);
               ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Launched_process.Ref_dec_hard();
               ((C_Paint_table)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
              }
            }
          }
         ((C_Paint_table)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
         break;

        case 40L:
         // Launches a clone of F_Possible_process the same way as case 38; a successful start also
         // empties the queue.
         AL4_object.Object_assign_hard(ref v_lp,((Structure_any)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Possible_process.Obj).Clone().Obj);
         v_lp.Ref_dec_hard();
         if(!"".Equals(((C_Directory.St_launch_process)(object)v_lp.Obj).f_Path))
          {
           v_run_fp=C_System_functions.M_Get_working_dir();
           C_System_functions.M_Set_working_dir(((C_Directory)(object)THIS.hard_link.Obj).F_Path);
           AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj.write).F_Launched_process_obj,C_Process.M_Create(((C_Directory.St_launch_process)(object)v_lp.Obj).f_Path,((C_Directory.St_launch_process)(object)v_lp.Obj).f_Param,true).Obj);
           ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Launched_process_obj.Ref_dec_hard();
           C_System_functions.M_Set_working_dir(v_run_fp);
           if(!AL4_system.Is_none(((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Launched_process_obj))
            {
             AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj.write).F_Queued_process,C_Directory.St_launch_process.New().Obj);
             ((C_Directory.St_launch_process)(object)v_lp.Obj.write).f_Status=0;
             AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj.write).F_Launched_process,((Structure_any)(object)v_lp.Obj).Clone().Obj);
             ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Launched_process.Ref_dec_hard();
             ((C_Paint_table)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
            }
          }
         break;

        case 41L:
         // Queues a clone of F_Possible_process with status 1, whereas launched records are given
         // status 0.
         AL4_object.Object_assign_hard(ref ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj.write).F_Queued_process,((Structure_any)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Possible_process.Obj).Clone().Obj);
         ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Queued_process.Ref_dec_hard();
         ((C_Directory.St_launch_process)(object)((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).F_Queued_process.Obj.write).f_Status=1;
         ((C_Paint_table)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
         break;

        case 42L:
         // Empties v_tar before M_select_target fills it; a true return means a target was chosen.
         v_tar.Delete_range(0,2147483647L);
         if(THIS.Do.M_select_target("COPY",v_tar))
          {
           // A trailing "<<PAUSED>>" entry is a marker rather than a target: it sets the paused
           // flag and is removed before the remaining targets are joined with CR LF.
           if("<<PAUSED>>".Equals(v_tar.get_str(v_tar.Count-1)))
            {v_b=true;
             v_tar.Remove("<<PAUSED>>");}
           THIS.Do.M_copy_to(C_String_functions.M_Merge1(FixAStr.new_FixAStr(v_s3,v_tar,0,v_tar.Count-1),"\r"+"\n"),v_b);
          }
         break;

        case 43L:
         // v_tar is still empty here, because only the PERMANENT_COPY branch and case 42 fill it,
         // and neither leads to this case.
         if(THIS.Do.M_select_target("MOVE",v_tar))
          {
           if("<<PAUSED>>".Equals(v_tar.get_str(v_tar.Count-1)))
            {v_b=true;
             v_tar.Remove("<<PAUSED>>");}
           // Only the first chosen target is used for the move.
           THIS.Do.M_move_to(v_tar.get_str(0),v_b);
          }
         break;

        default:
         {
          // Text that matched neither table is tried as a view command.
          long view_case=-1L;string view_item=X_Item;
          switch(view_item){
           case "DETAILED":view_case=0L;break;
           case "COMPACT":view_case=1L;break;
           case "INC_COL":view_case=2L;break;
           case "DEC_COL":view_case=3L;break;
          }

          switch(view_case){
           case 0L:
            // F_switching is set for the whole switch to detailed view and restored in the finally
            // block even if a step throws; the session is saved after that restore.
            v_notes_saved=((C_Directory)(object)THIS.hard_link.Obj).F_switching;
            try
             {
              ((C_Directory)(object)THIS.hard_link.Obj.write).F_switching=true;
              ((C_Paint_table)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Set_show_header(true);
              ((C_Directory)(object)THIS.hard_link.Obj.write).F_Compact_view=false;
              ((C_Paint_table)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Edit_.Obj).F_Column.Clear();
              // The columns were cleared just before, so M_Adjust lays them out anew; any saved
              // detailed widths are then applied by column index.
              THIS.Do.M_Adjust();
              if(((C_Directory)(object)THIS.hard_link.Obj).F_Save_detailed_col.Count>0)
               {
                for(int v_idx_of_i=((C_Directory)(object)THIS.hard_link.Obj).F_Save_detailed_col.Count,v_k=0;v_k<v_idx_of_i;v_k++)
                 {
                  v_cn=((C_Directory)(object)THIS.hard_link.Obj).F_Save_detailed_col.get_real(v_k);
                  ((C_Paint_table)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Set_column_width(v_k,v_cn);
                 }
               }
             }
            finally
             {
              ((C_Directory)(object)THIS.hard_link.Obj.write).F_switching=v_notes_saved;
             }
            ((C_Color_commander)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Main_.Obj).Do.M_save_session();
            break;

           case 1L:
            THIS.Do.M_To_compact();
            break;

           // INC_COL adds one column with no upper bound.
           case 2L:
            ((C_Directory)(object)THIS.hard_link.Obj.write).F_Columns=((C_Directory)(object)THIS.hard_link.Obj).F_Columns+1L;
            THIS.Do.M_Adjust();
            break;

           case 3L:
            // DEC_COL never goes below 1: 3 becomes 2, 1 stays 1, and 0 or a negative count
            // becomes 1.
            if(((C_Directory)(object)THIS.hard_link.Obj).F_Columns<=1L)
             {((C_Directory)(object)THIS.hard_link.Obj.write).F_Columns=1L;}
            else
             {((C_Directory)(object)THIS.hard_link.Obj.write).F_Columns=((C_Directory)(object)THIS.hard_link.Obj).F_Columns-1L;}
            THIS.Do.M_Adjust();
            break;

           default:
            // Unknown text returns here without the repaint below.
            return;
          }
          ((C_Paint_table)(object)((C_Directory)(object)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
          break;
         }
       }
      }
    finally
      {
       // Runs on every exit, including the early returns. It releases the config, process and
       // preview references, discards both structs, clears the string lists and returns the temp
       // list pool.
       v_cfg.Ref_dec_hard();
       v_dv.Clear();
       v_tar.Clear();
       v_fp_point.Discard_struct();
       v_process.Ref_dec_hard();
       v_preview.Ref_dec_hard();
       v_lp.Discard_struct();
       ArrayAny.release_temp_lists(v_s3);
      }
    }

   }
}
