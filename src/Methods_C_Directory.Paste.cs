/*
 * Turns clipboard file lists into copy or move jobs for the panel's current or selected directory.
 * It also mounts and unmounts ISO images through PowerShell, opens the attribute windows, appends
 * directory descriptions to a descript.ion file, and supplies layout and animation values for the
 * compact view. Everything works on the shared panel state reached through THIS.hard_link.Obj:
 * F_Path, F_Cat, F_Selected, F_Filtered and the main window. For copy and move, a new task is
 * first appended to the progress window's F_Task list, and each operation is then added to the
 * last entry of that list. Temporary lists and structures are created up front and released in
 * finally blocks.
 */
using AL4;
using System;
using System.Collections.Generic;

namespace EvviTor
{
public partial class Methods_C_Directory : Methods_C_Prototype
{
/// <summary>
/// Does nothing unless the clipboard holds files. The operation code returned with the file list
/// picks the branch: 0 queues a copy and 1 queues a move into the current directory; any other code
/// only runs the cleanup.
/// </summary>
public virtual void M_paste_files()
{List<ArrayAny> old_dim_arr_ = ArrayAny.allocate_list_temps();
DynAStr f_ = new DynAStr(); byte operation = 0; string source_path1_ = ""; Ref_obj task = C_Copy_move.St_copy_move_task.New();
string full_path_item1_ = ""; string long_name_ = ""; Ref_obj operation_task = C_Copy_move.St_copy_move_op.New(); string shift_name1_ = "";
 Ref_obj attempt_task = C_Copy_move.St_copy_move_task.New(); Ref_obj attempt_op = C_Copy_move.St_copy_move_op.New();
 try{

    if (!C_Clipboard.M_Clipboard_has_files()) return;
    // Empties the list across its whole range before it is filled from the clipboard.
    f_.Delete_range(0, 2147483647);
    operation = C_Clipboard.M_Files_from_clipboard(f_);
    if (f_.Count == 0) return;
     switch (operation) 
    {
        case 0: 
            // Copy into a new task.
            THIS.Do.M_provide_copy_progress();
            AL4_object.Object_assign_hard(ref task, C_Copy_move.St_copy_move_task.New().Obj);
            // The clone is added before the loop because each operation below is attached to the
            // last F_Task entry (Count - 1), which must be this new task.
            THIS.hard_link.Obj.F_Main_.Obj.F_Copy_progress.Obj.write.F_Task.Add(task.Obj.Clone());
            // The overwrite-all flag takes the Shift key state at the moment of pasting.
            THIS.hard_link.Obj.F_Main_.Obj.F_Copy_progress.Obj.write.F_Overwrite_all = THIS.hard_link.Obj.F_Main_.Obj.F_Key.Obj.f_Shift;
            for (int ci__ = 0, ci_lim__ = f_.Count; ci__ < ci_lim__; ci__++)
            {
                full_path_item1_ = f_.get_str(ci__);
                source_path1_ = C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path);
                long_name_ = "";
                // Pasting into the directory the item comes from: a unique name is needed.
                if (THIS.hard_link.Obj.F_Path.Equals(C_File_path.M_Extract_path(C_String_functions.M_Remove_trailing(full_path_item1_, C_String_functions.M_Path_sep()))))
                {
                    // A trailing path separator marks the item as a directory; a file takes the
                    // first branch. Either way only the name part of the unique path is kept.
                    if (!C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(full_path_item1_, full_path_item1_.Length - 1)))
                    {
                        long_name_ = C_File_path.M_Extract_file_name(C_Directory.M_make_unique_in_dir(source_path1_ + C_File_path.M_Extract_file_name(full_path_item1_)));
                    }
                    else
                    {
                        // For a directory such as "C:\a\sub\", the separator is removed to get
                        // "sub", a unique path is made for "<dest>sub\", its separator is stripped
                        // again so the name can be extracted, and then it is put back so the name
                        // still marks a directory.
                        long_name_ = C_String_functions.M_Trailing_slash(C_File_path.M_Extract_file_name(C_String_functions.M_Remove_trailing(
                            C_Directory.M_make_unique_in_dir(source_path1_ +
                            C_File_path.M_Extract_file_name(C_String_functions.M_Remove_trailing(full_path_item1_, 
                            C_String_functions.M_Path_sep())) + C_String_functions.M_Path_sep()), C_String_functions.M_Path_sep())));
                    }
                }
                // A new operation object is made for every item, and only a clone of it goes into
                // the task's list.
                AL4_object.Object_assign_hard(ref operation_task, C_Copy_move.St_copy_move_op.New().Obj);
                operation_task.Obj.write.f_Source = full_path_item1_;
                operation_task.Obj.write.f_Dest = source_path1_;
                // long_name_ is reset for every item and only set when the source directory
                // matches.
                operation_task.Obj.write.f_Name_dest = long_name_;
                operation_task.Obj.write.f_Unit = 1;
                
                // Appends to the task added before the loop, found as the last entry of F_Task.
                THIS.hard_link.Obj.F_Main_.Obj.F_Copy_progress.Obj.F_Task.get_obj(THIS.hard_link.Obj.F_Main_.Obj.F_Copy_progress.Obj.F_Task.Count - 1).Obj.write.f_Operations.Add(operation_task.Obj.Clone());
            }
            // Shows the progress window only when it is not already visible.
            if (!THIS.hard_link.Obj.F_Main_.Obj.F_Copy_progress.Obj.Do.M_Visible()) 
                THIS.hard_link.Obj.F_Main_.Obj.F_Copy_progress.Obj.Do.M_Show();
            // Select the pasted files and directories by their names.
            for (int ci_ = 0, ci_lim_ = f_.Count; ci_ < ci_lim_; ci_++)
            {
                // Rewrites f_ in place to bare names: "C:\x\docs\" becomes "docs\" and
                // "C:\x\a.txt" becomes "a.txt". These are the source names, not the unique names
                // computed above.
                shift_name1_ = f_.get_str(ci_);
                if (C_String_functions.M_Ending(shift_name1_, C_String_functions.M_Path_sep()))
                {
                    shift_name1_ = C_String_functions.M_Trailing_slash(C_File_path.M_Extract_file_name(C_String_functions.M_Remove_ending(shift_name1_, C_String_functions.M_Path_sep())));
                }
                else
                {
                    shift_name1_ = C_File_path.M_Extract_file_name(shift_name1_);
                }
                f_.set_str(ci_, shift_name1_);
            }
            // The FixAStr covers indexes 0 to Count-1, so every rewritten name is passed, joined
            // by M_Merge1 with a double-quote argument.
            THIS.Do.M_Want_select(C_String_functions.M_Merge1(
                FixAStr.new_FixAStr(old_dim_arr_, f_, 0, f_.Count - 1), "\""));
            break;
        // The move branch sets no f_Name_dest, so no unique names are computed, even when an item
        // already sits in the current directory.
        case 1:
            // Moving selected files and directories into
            // current directory.
            THIS.Do.M_provide_move_progress();
            AL4.AL4_object.Object_assign_hard(ref attempt_task, C_Copy_move.St_copy_move_task.New().Obj);
            THIS.hard_link.Obj.F_Main_.Obj.F_Move_progress.Obj.write.F_Task.Add(attempt_task.Obj.Clone());
            for (int ci__ = 0, ci_lim__ = f_.Count; ci__ < ci_lim__; ci__++)
            {
                full_path_item1_ = f_.get_str(ci__);
                source_path1_ = C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path);
                AL4_object.Object_assign_hard(ref attempt_op, C_Copy_move.St_copy_move_op.New().Obj);
                attempt_op.Obj.write.f_Source = full_path_item1_;
                attempt_op.Obj.write.f_Dest = source_path1_;
                attempt_op.Obj.write.f_Unit =  1;
                // As in the copy branch, operations go to the last F_Move_progress task, the one
                // added just before the loop.
                THIS.hard_link.Obj.F_Main_.Obj.F_Move_progress.Obj.F_Task.get_obj(THIS.hard_link.Obj.F_Main_.Obj.F_Move_progress.Obj.F_Task.Count - 1).Obj.write.f_Operations.Add(attempt_op.Obj.Clone());
            }
            if (!THIS.hard_link.Obj.F_Main_.Obj.F_Move_progress.Obj.Do.M_Visible()) 
                THIS.hard_link.Obj.F_Main_.Obj.F_Move_progress.Obj.Do.M_Show();
            // Replaces the clipboard contents with empty text once the move is queued.
            C_Clipboard.M_Text_to_clipboard("");
            // Select the moved files and directories by their names.
            for (int ci_ = 0, ci_lim_ = f_.Count; ci_ < ci_lim_; ci_++)
            {
                shift_name1_ = f_.get_str(ci_);
                if (C_String_functions.M_Ending(shift_name1_, C_String_functions.M_Path_sep()))
                {
                    shift_name1_ = C_String_functions.M_Trailing_slash(C_File_path.M_Extract_file_name(C_String_functions.M_Remove_ending(shift_name1_, C_String_functions.M_Path_sep())));
                }
                else
                {
                    shift_name1_ = C_File_path.M_Extract_file_name(shift_name1_);
                }
                f_.set_str(ci_, shift_name1_);
            }
            THIS.Do.M_Want_select(C_String_functions.M_Merge1(
                FixAStr.new_FixAStr(old_dim_arr_, f_, 0, f_.Count - 1), "\""));
            break;
    }

 }
 catch(OutOfMemoryException  except_)
 {AL4_system.Any_exception(except_);
  // Out-of-memory is reported, then rethrown only when nested (Recursion_counter above 1) and
  // swallowed otherwise. Other exceptions propagate, and the finally block still runs.
  if (AL4_system.Recursion_counter > 1) throw;
  return;
 }
 finally
 {f_.Clear();
  // All four structures were created at declaration, so each is discarded whichever branch ran.
  task.Discard_struct();
  operation_task.Discard_struct();
  attempt_task.Discard_struct();
  attempt_op.Discard_struct();

  ArrayAny.release_temp_lists(old_dim_arr_); }
}
/// <summary>
/// Moves the clipboard files into the one selected directory. The clipboard's operation code is
/// ignored here, so the files are moved even if they were placed for copying.
/// </summary>
public virtual void M_move_into_selected_dir()
{DynAStr f_ = new DynAStr(); string source_path_ = ""; Ref_obj task = C_Copy_move.St_copy_move_task.New(); string shift_name_ = "";
Ref_obj operation_task = C_Copy_move.St_copy_move_op.New();
 try{

    // Exactly one entry must be selected; with none or several, nothing happens.
    if (THIS.hard_link.Obj.F_Selected.Count != 1)
    { return;
    }

    // Check if selection is a directory.
    if (!C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(THIS.hard_link.Obj.F_Cat.get_str((int) THIS.hard_link.Obj.F_Selected.get_int(0)), THIS.hard_link.Obj.F_Cat.get_str((int) THIS.hard_link.Obj.F_Selected.get_int(0)).Length - 1)))
    {
        return;
    }

    if (!C_Clipboard.M_Clipboard_has_files())
        return;
    f_.Delete_range(0, 2147483647);
    C_Clipboard.M_Files_from_clipboard(f_);
    if (f_.Count == 0)
        return;
    // Moving selected files and directories
    // into selected directory.
    THIS.Do.M_provide_move_progress();
    AL4.AL4_object.Object_assign_hard(ref task, C_Copy_move.St_copy_move_task.New().Obj);
    THIS.hard_link.Obj.F_Main_.Obj.F_Move_progress.Obj.write.F_Task.Add(task.Obj.Clone());
    for (int ci__ = 0, ci_lim__ = f_.Count; ci__ < ci_lim__; ci__++)
    {
        shift_name_ = f_.get_str(ci__);
        source_path_ = C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path);
        AL4_object.Object_assign_hard(ref operation_task, C_Copy_move.St_copy_move_op.New().Obj);
        operation_task.Obj.write.f_Source = shift_name_;
        // The destination is the current path plus the selected name, which already ends with a
        // separator.
        operation_task.Obj.write.f_Dest = source_path_ +
            THIS.hard_link.Obj.F_Cat.get_str((int) THIS.hard_link.Obj.F_Selected.get_int(0));
        operation_task.Obj.write.f_Unit = 1;
        THIS.hard_link.Obj.F_Main_.Obj.F_Move_progress.Obj.F_Task.get_obj(THIS.hard_link.Obj.F_Main_.Obj.F_Move_progress.Obj.F_Task.Count - 1).Obj.write.f_Operations.Add(operation_task.Obj.Clone());
    }
    if (!THIS.hard_link.Obj.F_Main_.Obj.F_Move_progress.Obj.Do.M_Visible()) 
        THIS.hard_link.Obj.F_Main_.Obj.F_Move_progress.Obj.Do.M_Show();
    // As in the paste move, the clipboard text is emptied after queuing.
    C_Clipboard.M_Text_to_clipboard("");
    
 }
 catch(OutOfMemoryException  except_)
 {AL4_system.Any_exception(except_);
  if (AL4_system.Recursion_counter > 1) throw;
  return;
 }
 finally{f_.Clear();task.Discard_struct();operation_task.Discard_struct();}
}
public virtual void M_Mount_iso()
{string file_ = ""; string command_ = ""; string result_ = ""; DynAStr lines_ = new DynAStr(); string one_line_ = "";
 // Uses the first selected entry. The path is built with M_Trailing_slash, so it works whether or
 // not F_Path ends with a separator.
 try{file_ = C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path) +
        THIS.hard_link.Obj.F_Cat.get_str((int) THIS.hard_link.Obj.F_Selected.get_int(0));
    // The extension check lowers the whole path first, so ".ISO" also passes.
    if (!C_File_path.M_Exists(file_) || !C_String_functions.M_Ending(C_String_functions.M_Lower(file_), ".iso"))
    {
        THIS.hard_link.Obj.F_Main_.Obj.Do.M_Message_OK("Iso image did not found: " + file_);
        return;
    }
    // The path goes inside a PowerShell single-quoted string, where an embedded single quote is
    // doubled; for example C:\it's.iso becomes 'C:\it''s.iso'. The outer double quotes keep it one
    // argument.
    command_ = "Mount-DiskImage -ImagePath " + '"' + "'" + file_.Replace("'", "''") + "'" + '"';
    result_ = C_System_functions.M_Execute_program("PowerShell.exe", command_, 9);
    lines_.Delete_range(0, 2147483647);
    C_String_functions.M_Split(lines_, result_, "\n");
    for (int ci__ = 0, ci_lim__ = lines_.Count; ci__ < ci_lim__; ci__++)
    {
        one_line_ = lines_.get_str(ci__);
        // The % signs in the pattern are wildcards, so a line such as "Attached : True" counts as
        // success and returns silently. Otherwise the whole output is shown to the user.
        if (AL4_system.like_str(one_line_, "%Attached%:%True%"))
            return;
    }
    THIS.hard_link.Obj.F_Main_.Obj.Do.M_Message_OK(result_);
 }
 finally{lines_.Clear();}
}
public virtual void M_Unmount_iso()
{string drive_ = ""; string command_ = ""; string result_ = ""; DynAStr lines_ = new DynAStr(); string one_line_ = "";
 // The drive letter is the first character of the current path, for example 'E' for "E:\data\".
 try{drive_ = AL4_system.Single_symbol(THIS.hard_link.Obj.F_Path, 0);
    // The pipeline finds the disk image behind that volume and dismounts it.
    command_ = "Get-Volume -DriveLetter '" + drive_ + "' | Get-DiskImage | Dismount-DiskImage";
    result_ = C_System_functions.M_Execute_program("PowerShell.exe", command_, 9);
    lines_.Delete_range(0, 2147483647);
    C_String_functions.M_Split(lines_, result_, "\n");
    // The output is scanned, but neither outcome shows anything to the user.
    for (int ci__ = 0, ci_lim__ = lines_.Count; ci__ < ci_lim__; ci__++)
    {
        one_line_ = lines_.get_str(ci__);
        if (AL4_system.like_str(one_line_, "%Attached%:%True%"))
            return;
    }
 }
 finally{lines_.Clear();}
}
/// <summary>
/// Creates the attributes window on first use and reuses it after that.
/// </summary>
public virtual void M_Show_attr()
{ if (AL4_system.Is_none(THIS.hard_link.Obj.F_Main_.Obj.F_Attributes))
    {
        // The main window holds the hard reference; the window's links back to main and screen are
        // weak. CONSTRUCT runs only after those links are set.
        AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj.write).F_Attributes, C_Attributes.New().Obj);
        AL4_object.Object_assign_weak(ref ((C_Attributes)THIS.hard_link.Obj.F_Main_.Obj.F_Attributes.Obj.write).F_Main_, THIS.hard_link.Obj.F_Main_.Obj);
        AL4_object.Object_assign_weak(ref ((C_Attributes)THIS.hard_link.Obj.F_Main_.Obj.F_Attributes.Obj.write).F_Screen_, THIS.hard_link.Obj.F_Main_.Obj.F_Screen_.Obj);
        THIS.hard_link.Obj.F_Main_.Obj.F_Attributes.Obj.Do.CONSTRUCT();
    }
    // The window shows a file only when exactly one entry is selected; otherwise F_File is empty.
    // Here the path is joined without M_Trailing_slash.
    if (THIS.hard_link.Obj.F_Selected.Count != 1)
        THIS.hard_link.Obj.F_Main_.Obj.F_Attributes.Obj.write.F_File = "";
    else
        THIS.hard_link.Obj.F_Main_.Obj.F_Attributes.Obj.write.F_File = THIS.hard_link.Obj.F_Path + THIS.hard_link.Obj.F_Cat.get_str((int) THIS.hard_link.Obj.F_Selected.get_int(0));
    THIS.hard_link.Obj.F_Main_.Obj.F_Attributes.Obj.Do.M_Show();
    THIS.hard_link.Obj.F_Main_.Obj.F_Attributes.Obj.Do.M_Refresh();
}
/// <summary>
/// Opens a new modal attribute dialog for every selected entry.
/// </summary>
public virtual void M_Change_attr()
{
    Ref_obj v__form = C_Change_attributes.NoneObj_C_Change_attributes.hard_link;
    long fi__ = 0;
    try
    {
        AL4_object.Object_assign_hard(ref v__form, C_Change_attributes.New().Obj);
        AL4_object.Object_assign_weak(ref ((C_Change_attributes)v__form.Obj.write).F_Main_, THIS.hard_link.Obj.F_Main_.Obj);
        AL4_object.Object_assign_weak(ref ((C_Change_attributes)v__form.Obj.write).F_Screen_, THIS.hard_link.Obj.F_Main_.Obj.F_Screen_.Obj);
        v__form.Obj.Do.CONSTRUCT();
        for (int ci__ = 0, ci_lim__ = THIS.hard_link.Obj.F_Selected.Count; ci__ < ci_lim__; ci__++)
        {fi__ = THIS.hard_link.Obj.F_Selected.get_int(ci__);
            v__form.Obj.write.F_Files.Add(THIS.hard_link.Obj.F_Path + THIS.hard_link.Obj.F_Cat.get_str((int) fi__));
        }
        // Blocks until the dialog closes; the hard reference taken on creation is released in
        // finally.
        v__form.Obj.Do.M_Show_modal(THIS.hard_link.Obj.F_Main_);
    }
    catch (OutOfMemoryException e)
    {
        AL4_system.Any_exception(e);
        if (AL4_system.Recursion_counter > 1) throw;
        return;
    }
    finally
    {
        v__form.Ref_dec_hard();
    }
}
/// <summary>
/// Appends entries for the selected directories to the current directory's description file. Each
/// entry comes from a .txt file and a .jpg image found inside that directory.
/// </summary>
public virtual void M_Collect_descr()
{string description_full_path_ = ""; string description_ext_full_path_ = ""; DynAStr existing_lines_ = new DynAStr(); long i__ = 0; string full_path_  = ""; DynAStr parts_of_directory_ = new DynAStr(); string comment_file_name_ = ""; string image_file_name_  = "";
 string short_name_  = ""; string item_ = ""; string name_without_ext_ = ""; DynAStr description_file_lines_ = new DynAStr(); string file_line_ = ""; bool updated_ = false;
 // If descript.ion is missing and a language other than EN is set, description.<lang> is used when
 // it exists. When neither file exists, the result is written to descript.ion.
 try{description_full_path_ = THIS.hard_link.Obj.F_Path + "descript.ion";
    // description.ru
    if (!C_File_path.M_Exists(description_full_path_) &&
        !THIS.hard_link.Obj.F_Main_.Obj.F_Current_lang.Equals("") &&
        !"EN".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Current_lang))
    {description_ext_full_path_ = THIS.hard_link.Obj.F_Path + "description." + THIS.hard_link.Obj.F_Main_.Obj.F_Current_lang;
        if (C_File_path.M_Exists(description_ext_full_path_))
            description_full_path_ = description_ext_full_path_;
    }
    if (C_File_path.M_Exists(description_full_path_))
    {existing_lines_.Delete_range(0, 2147483647);
        // Existing lines are loaded first, so the file is later rewritten with its old entries
        // plus the new ones.
        C_Text_file.M_From_text_file(existing_lines_, description_full_path_, 2);
    }
    for (int ci__ = 0, ci_lim__ = THIS.hard_link.Obj.F_Selected.Count; ci__ < ci_lim__; ci__++)
    {i__ = THIS.hard_link.Obj.F_Selected.get_int(ci__);
        // Entries already named in the file are skipped, and so are files: only names ending with
        // a separator go on.
        if (C_Directory.M_already_present(THIS.hard_link.Obj.F_Cat.get_str((int) i__), existing_lines_)) continue;
        full_path_ = THIS.hard_link.Obj.F_Path + THIS.hard_link.Obj.F_Cat.get_str((int) i__);
        if (!C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(full_path_, full_path_.Length - 1)))
        continue;
        parts_of_directory_.Delete_range(0, 2147483647);
        C_File_path.M_Get_cat(parts_of_directory_, full_path_);
        THIS.hard_link.Obj.F_Main_.Obj.Do.M_Long_operation().Obj.Do.M_Indicate(true);
        comment_file_name_ = "";
        image_file_name_ = "";
        // The name without its trailing separator is matched against the directory contents.
        short_name_ = C_String_functions.M_Remove_ending(THIS.hard_link.Obj.F_Cat.get_str((int) i__), C_String_functions.M_Path_sep());
        for (int cj__ = 0, cj_lim__ = parts_of_directory_.Count; cj__ < cj_lim__; cj__++)
        {item_ = parts_of_directory_.get_str(cj__);
            name_without_ext_ = C_File_path.M_Change_ext(item_, "");
            // A .txt file matches when the first 9 characters of its name, trimmed, fit the same
            // slice of the directory name. For example, "Holiday pics.txt" gives "Holiday p",
            // which matches the directory "Holiday photos 2010"; the first matching .txt file
            // wins.
            if ("".Equals(comment_file_name_) && AL4_system.like_str(C_File_path.M_Ext(item_), ".txt") && AL4_system.like_str(C_String_functions.M_Trim(AL4_system.Substring(name_without_ext_, 0, 9)), C_String_functions.M_Trim(AL4_system.Substring(short_name_, 0, 9))))
            {comment_file_name_ = full_path_ + item_;
            }
            // The image search continues while none has been found or the found name contains
            // "thumb", so a later matching .jpg can replace a thumbnail.
            if ("".Equals(image_file_name_) || "thumb".Length > 0 && C_String_functions.M_Lower(image_file_name_).IndexOf("thumb") >= 0)
            {
                if (AL4_system.like_str(C_File_path.M_Ext(item_), ".jpg") && AL4_system.like_str(C_String_functions.M_Trim(AL4_system.Substring(name_without_ext_, 0, 9)), C_String_functions.M_Trim(AL4_system.Substring(short_name_, 0, 9))))
                {image_file_name_ = item_;
                }
            }
            // The scan stops as soon as both names are set, which also ends any chance of
            // replacing a thumbnail.
            if (!"".Equals(comment_file_name_) && !"".Equals(image_file_name_)) break;
        }
        // Directories with neither a text file nor an image add nothing.
        if ("".Equals(comment_file_name_) && "".Equals(image_file_name_)) continue;
        if (!"".Equals(comment_file_name_))
        {
            description_file_lines_.Delete_range(0, 2147483647);
            C_Text_file.M_From_text_file(description_file_lines_, comment_file_name_, 2);
        }
        else
        {description_file_lines_.Clear();
        }
        short_name_ = C_String_functions.M_Remove_ending(THIS.hard_link.Obj.F_Cat.get_str((int) i__), C_String_functions.M_Path_sep());
        // Names containing a space are written in double quotes so the description line keeps the
        // whole name.
        if (" ".Length > 0 && short_name_.IndexOf(" ") >= 0)
        {
            short_name_ = '"' + short_name_ + '"';
        }
        // Each entry is a blank line followed by "name = first text line". The remaining non-empty
        // lines are trimmed and indented by one space, starting from index 1.
        existing_lines_.Add("");
        existing_lines_.Add(short_name_ + " = " + description_file_lines_.get_str(0));
        for (int ck__ = (int) AL4_system.imax(1, 0), ck_lim__ = description_file_lines_.Count; ck__ < ck_lim__; ck__++)
        {file_line_ = description_file_lines_.get_str(ck__);
            if (!"".Equals(C_String_functions.M_Trim(file_line_)))
                existing_lines_.Add(" " + C_String_functions.M_Trim(file_line_));
        }
        if (!"".Equals(image_file_name_))
        {
            // The image line is two tabs, the directory name with its separator and then the image
            // name, for example "\t\tHoliday photos 2010\cover.jpg".
            existing_lines_.Add('\t' + "" + '\t' + C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Cat.get_str((int) i__)) + image_file_name_);
        }
        updated_ = true;
    }
    // The file is written only when at least one entry was added, with the same format argument
    // used for reading.
    if (updated_)
    {
        C_Text_file.M_To_text_file(existing_lines_, description_full_path_, 2);
    }
 }
 catch(OutOfMemoryException except_)
 {AL4_system.Any_exception(except_);
  if (AL4_system.Recursion_counter > 1) throw;
  return;
 }
 finally{existing_lines_.Clear();parts_of_directory_.Clear();description_file_lines_.Clear();}
}
/// <summary>
/// In compact view, returns the number of columns; in detailed view it returns 0.
/// </summary>
public virtual long M_Columns_compact_view()
{long R_ = 0;
    if (!THIS.hard_link.Obj.F_Compact_view)
        return R_;
    R_ = THIS.hard_link.Obj.F_Columns;
    return R_;
}
/// <summary>
/// Compact view fills columns, so the row count rounds up: 10 items in 3 columns give (10 + 2) / 3
/// = 4 rows. Detailed view has one row per filtered item.
/// </summary>
public virtual long M_Lines_p()
{long R_ = 0;
 if (THIS.hard_link.Obj.F_Compact_view)
    R_ = AL4_system.Safe_div_int(THIS.hard_link.Obj.F_Filtered.Count + THIS.hard_link.Obj.F_Columns - 1, THIS.hard_link.Obj.F_Columns);
 else
    R_ = THIS.hard_link.Obj.F_Filtered.Count;
 return R_;
}
public virtual void M_save_detailed_col()
{long ci__ = 0;
 // When there are no columns, or the first column is 4 wide or narrower, the previous save is kept
 // rather than overwritten.
 try{if (THIS.hard_link.Obj.F_Edit_.Obj.F_Column.Count == 0 || THIS.hard_link.Obj.F_Edit_.Obj.F_Column.get_obj(0).Obj.f_Width <= 4)
 return;
    THIS.hard_link.Obj.F_Save_detailed_col.Clear();
    THIS.hard_link.Obj.F_Save_cap.Clear();
    // Widths and captions go into two parallel lists that share the same index.
    for (ci__ = 0; ci__ < THIS.hard_link.Obj.F_Edit_.Obj.F_Column.Count; ci__++)
    {
        THIS.hard_link.Obj.write.F_Save_detailed_col.Add(THIS.hard_link.Obj.F_Edit_.Obj.F_Column.get_obj((int) ci__).Obj.f_Width);
        THIS.hard_link.Obj.write.F_Save_cap.Add(THIS.hard_link.Obj.F_Edit_.Obj.F_Column.get_obj((int) ci__).Obj.f_Caption);
    }
 }
 catch(OutOfMemoryException except_)
 {AL4_system.Any_exception(except_);
  if (AL4_system.Recursion_counter > 1) throw;
 }
}
/// <summary>
/// Saves the detailed columns only when really leaving detailed view and not during a directory
/// switch.
/// </summary>
public virtual void M_To_compact()
{// 10.02.2011 When switching between directories in
    // different view mode this lead the press in F5 or F6 button before the
    // directories had been loaded to lead to wrong restoration from save_column.
    if (!THIS.hard_link.Obj.F_switching && !THIS.hard_link.Obj.F_Compact_view)
        THIS.Do.M_save_detailed_col();
    // The compact flag is set before the column reset, layout and filter calls, so all of them run
    // with it on.
    THIS.hard_link.Obj.write.F_Compact_view = true;
    THIS.hard_link.Obj.F_Edit_.Obj.F_Column.Clear();
    THIS.Do.M_Adjust();
    THIS.Do.M_do_filters();
    THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_show_header(false);
    THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
    THIS.hard_link.Obj.F_Main_.Obj.Do.M_save_session();
}
/// <summary>
/// Returns the F_Cat name of the first selected entry, so at least one entry must be selected.
/// </summary>
public virtual string M_Current_file_name()
{string ci_var_str__ = "";
 long shift_ = 0;
    shift_ = THIS.hard_link.Obj.F_Selected.get_int(0);
    ci_var_str__ = THIS.hard_link.Obj.F_Cat.get_str((int) shift_);
    return ci_var_str__;
}
/// <summary>
/// Advances the animation phase F_Last_amp by one step per 30 ms since the previous call and wraps
/// it by 100. For example, 90 plus 450 ms gives 105, which becomes 5. A gap of 9000 ms gives 390,
/// then 290, which is above 200 and resets to 0.
/// </summary>
public virtual double M_calc_offset()
{double R_ = 0;
 Ref_obj now_ = C_Date_time.St_date_time.New();
 try{AL4.AL4_object.Object_assign_hard(ref now_, C_Date_time.M_Now().Obj);
    now_.Ref_dec_hard();
    THIS.hard_link.Obj.write.F_Last_amp = THIS.hard_link.Obj.F_Last_amp + AL4_system.Safe_div(C_Date_time.M_Milliseconds_diff(now_, THIS.hard_link.Obj.F_Time_calc_amp), 30);
    if (THIS.hard_link.Obj.F_Last_amp >= 100)
        THIS.hard_link.Obj.write.F_Last_amp = THIS.hard_link.Obj.F_Last_amp - 100;
    if (THIS.hard_link.Obj.F_Last_amp < 0 || THIS.hard_link.Obj.F_Last_amp > 200)
        THIS.hard_link.Obj.write.F_Last_amp = 0;
    // The timestamp is stored after the update, so the next call measures only the time since this
    // one.
    AL4.AL4_object.Object_assign_hard(ref ((C_Directory)THIS.hard_link.Obj.write).F_Time_calc_amp, C_Date_time.M_Now().Obj);
    THIS.hard_link.Obj.F_Time_calc_amp.Ref_dec_hard();
    R_ = THIS.hard_link.Obj.F_Last_amp;
    return R_;
 }
 finally{now_.Discard_struct();}
}
}
}
