/*
 * Runs a dialog for choosing an application. CONSTRUCT lays out a folder column (browse button,
 * directory dialog, path edit), a list column and an OK/Cancel column. M_shown fills the list from
 * F_Open_with_.F_All_app as "name <full path>" entries. When the sender is EDIT_DIR,
 * M_value_change relists that folder's runnable files, picking them by extension on Windows and
 * elsewhere by running a generated bash script. M_click stores the chosen path in F_Path and calls
 * M_ready with the button alias, and every handler shares the recursion guard in
 * AL4_system.Recursion_counter.
 */
using System;
using System.Text;
using AL4;
namespace EvviTor
{
public class Methods_C_Select_app : Methods_C_Dialog_common
{
/// <summary>
/// Falls back to the shared C_Select_app.NoneObj_C_Select_app when no object is bound, so callers
/// get a non-null object even after the parameterless constructor.
/// </summary>
public C_Select_app THIS { get {
			if (This_obj==null) return C_Select_app.NoneObj_C_Select_app;
			return (C_Select_app)This_obj;
}}
public
Methods_C_Select_app(C_Select_app obj_this)
{
	This_obj = obj_this;
}
public
Methods_C_Select_app()
{
}
public virtual void M_before_CONSTRUCT()
{
}
public override void CONSTRUCT()
{
	base.CONSTRUCT();
	// The recursion guard is checked before incrementing, so this throw leaves the counter
	// unchanged; the matching decrement sits in the outer finally.
	if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
	AL4.AL4_system.Recursion_counter++;
	// Scratch size structs for the three columns are created before the try, so the finally can
	// discard them whatever step fails.
	AL4.Ref_obj oC_Form_ST_SIZES_COL_4 = C_Form.St_sizes_col.New();
	AL4.Ref_obj oC_Form_ST_SIZES_COL_3 = C_Form.St_sizes_col.New();
	AL4.Ref_obj oC_Form_ST_SIZES_COL_5 = C_Form.St_sizes_col.New();
	// Out-of-memory and recursion errors are reported through Any_exception, rethrown while the
	// counter shows an enclosing counted call (above 1), and swallowed at the outermost level.
	try {
	THIS.Do.M_before_CONSTRUCT();
	// F_in_construct is set while building and restored in the inner finally even if a step
	// throws, so a nested construct leaves the outer value intact.
	bool old_in_construct=((C_Select_app)THIS.hard_link.Obj).F_in_construct;
	try {
	((C_Select_app)THIS.hard_link.Obj.write).F_in_construct=true;
	//J default_column "COL_FOLDER"
	AL4.AL4_object.Object_assign_hard(ref oC_Form_ST_SIZES_COL_4, C_Form.M_DEFAULT_SIZES().Obj);
	oC_Form_ST_SIZES_COL_4.Ref_dec_hard();
	// Controls are created between the M_new_column calls: the folder controls after COL_FOLDER,
	// the list after COL_1 and the buttons after COL_BUTTONS.
	THIS.Do.M_new_column("COL_FOLDER", 3, oC_Form_ST_SIZES_COL_4);
	// Button captions come from Localize_str at First_localize_item_C_Select_app plus 0, 1 and 2,
	// for Browse, OK and Cancel in that order.
	AL4.AL4_object.Object_assign_hard(ref /*%C_Button%*/((C_Select_app)THIS.hard_link.Obj.write).F_Browse_dir, C_Button.M_New_button(THIS.hard_link, "BROWSE_DIR", AL4.AL4_system.Localize_str[C_Select_app.First_localize_item_C_Select_app]).Obj);
	((C_Select_app)THIS.hard_link.Obj).F_Browse_dir.Ref_dec_hard();
	AL4.AL4_object.Object_assign_hard(ref /*%C_Dialog_dir%*/((C_Select_app)THIS.hard_link.Obj.write).F_Dialog_dir, C_Dialog_dir.M_New_dialog_dir(THIS.hard_link, "DIALOG_DIR").Obj);
	((C_Select_app)THIS.hard_link.Obj).F_Dialog_dir.Ref_dec_hard();
	AL4.AL4_object.Object_assign_hard(ref /*%C_Edit%*/((C_Select_app)THIS.hard_link.Obj.write).F_Edit_dir, C_Edit.M_New_edit(THIS.hard_link, "EDIT_DIR").Obj);
	((C_Select_app)THIS.hard_link.Obj).F_Edit_dir.Ref_dec_hard();
	//J                                 anchor bottom
	((C_Edit)((C_Select_app)THIS.hard_link.Obj).F_Edit_dir.Obj).Do.M_Set_anchor_bottom(true);
	//J new_column "COL_1"
	AL4.AL4_object.Object_assign_hard(ref oC_Form_ST_SIZES_COL_3, C_Form.M_DEFAULT_SIZES().Obj);
	oC_Form_ST_SIZES_COL_3.Ref_dec_hard();
	THIS.Do.M_new_column("COL_1", 0, oC_Form_ST_SIZES_COL_3);
	AL4.AL4_object.Object_assign_hard(ref /*%C_Listbox%*/((C_Select_app)THIS.hard_link.Obj.write).F_List_files, C_Listbox.M_New_listbox(THIS.hard_link, "LIST_FILES", false).Obj);
	((C_Select_app)THIS.hard_link.Obj).F_List_files.Ref_dec_hard();
	//J                                 anchor bottom
	((C_Listbox)((C_Select_app)THIS.hard_link.Obj).F_List_files.Obj).Do.M_Set_anchor_bottom(true);
	//J new_column "COL_BUTTONS"
	AL4.AL4_object.Object_assign_hard(ref oC_Form_ST_SIZES_COL_5, C_Form.M_DEFAULT_SIZES().Obj);
	oC_Form_ST_SIZES_COL_5.Ref_dec_hard();
	THIS.Do.M_new_column("COL_BUTTONS", 4, oC_Form_ST_SIZES_COL_5);
	THIS.Do.M_Set_column_controls_layout(2);
	// OK is registered in F_grayable and made the default button; M_disabled below answers for the
	// OK alias.
	AL4.AL4_object.Object_assign_hard(ref /*%C_Button%*/((C_Select_app)THIS.hard_link.Obj.write).F_Button_ok, C_Button.M_New_button(THIS.hard_link, "OK", AL4.AL4_system.Localize_str[1+C_Select_app.First_localize_item_C_Select_app]).Obj);
	((C_Select_app)THIS.hard_link.Obj).F_grayable.Add(((C_Select_app)THIS.hard_link.Obj).F_Button_ok);
	((C_Select_app)THIS.hard_link.Obj).F_Button_ok.Ref_dec_hard();
	((C_Button)((C_Select_app)THIS.hard_link.Obj).F_Button_ok.Obj).Do.M_Make_default();
	//J add_grayable F_Button_ok
	AL4.AL4_object.Object_assign_hard(ref /*%C_Button%*/((C_Select_app)THIS.hard_link.Obj.write).F_Button_cancel, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4.AL4_system.Localize_str[2+C_Select_app.First_localize_item_C_Select_app]).Obj);
	((C_Select_app)THIS.hard_link.Obj).F_Button_cancel.Ref_dec_hard();
	((C_Button)((C_Select_app)THIS.hard_link.Obj).F_Button_cancel.Obj).Do.M_Make_cancel();
	//J caption "Select application"
	THIS.Do.M_Set_caption("Select application");
	// M_after_CONSTRUCT runs last, still inside the in-construct window, and sets F_Alias to
	// SELECT_APP; it and M_before_CONSTRUCT are virtual hooks.
	THIS.Do.M_after_CONSTRUCT();
	}
	finally {
	((C_Select_app)THIS.hard_link.Obj.write).F_in_construct=old_in_construct;
	}
	} catch(System.OutOfMemoryException e) { AL4.AL4_system.Any_exception(e); if (AL4.AL4_system.Recursion_counter>1) throw; return;}
	catch(TooDeepRecursionException e) { AL4.AL4_system.Any_exception(e); if (AL4.AL4_system.Recursion_counter>1) throw; return;}
	finally { AL4.AL4_system.Recursion_counter--;
	// Discarding here releases the structs on every exit path, including the returns from the
	// catch clauses.
	oC_Form_ST_SIZES_COL_4.Discard_struct();
	oC_Form_ST_SIZES_COL_3.Discard_struct();
	oC_Form_ST_SIZES_COL_5.Discard_struct();
	}
}
public virtual void M_after_CONSTRUCT()
{
	((C_Form)THIS.hard_link.Obj.write).F_Alias="SELECT_APP";
}
public override void M_click()
{
	if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
	AL4.AL4_system.Recursion_counter++;
	string st_name = "";
	try {
	// The selected row's column 0 is read before dispatch because both the BROWSE_DIR branch and
	// the OK/CANCEL branch parse it.
	st_name = ((C_Listbox)((C_Select_app)THIS.hard_link.Obj).F_List_files.Obj).Do.M_Get_item(((C_Listbox)((C_Select_app)THIS.hard_link.Obj).F_List_files.Obj).Do.M_Get_sel(),0);
	int switch_var_1=-1;
	// Maps the sender to a branch: 0 for BROWSE_DIR, 1 for OK and CANCEL alike, and -1 for
	// anything else, which falls to base.M_click.
	switch(THIS.Do.M_sender_alias()){
	case "BROWSE_DIR"	:switch_var_1=0; break;
	case "OK"	:
	case "CANCEL"	:switch_var_1=1; break;
	}
	switch(switch_var_1){
	case 0	:
	// The dialog's start folder is picked in priority order: the edit's text, else the stored
	// F_Path, else the folder of the selected entry's bracketed path. If all are empty,
	// F_Initial_path keeps its previous value.
	if (!"".Equals(/*%C_Edit%*/((C_Edit)((C_Select_app)THIS.hard_link.Obj).F_Edit_dir.Obj).Do.M_Text())) /*%C_Dialog_dir%*/((C_Dialog_dir)((C_Select_app)THIS.hard_link.Obj).F_Dialog_dir.Obj.write).F_Initial_path=C_System_functions.M_Absolute_path(/*%C_Edit%*/((C_Edit)((C_Select_app)THIS.hard_link.Obj).F_Edit_dir.Obj).Do.M_Text());
	else
	if (!"".Equals(((C_Select_app)THIS.hard_link.Obj).F_Path)) /*%C_Dialog_dir%*/((C_Dialog_dir)((C_Select_app)THIS.hard_link.Obj).F_Dialog_dir.Obj.write).F_Initial_path=C_System_functions.M_Absolute_path(((C_Select_app)THIS.hard_link.Obj).F_Path);
	else
	if ("<".Length>0 && st_name.IndexOf("<")>=0) {st_name=AL4.AL4_system.Substring(st_name,st_name.IndexOf("<")+1,st_name.Length-1-1);
	/*%C_Dialog_dir%*/((C_Dialog_dir)((C_Select_app)THIS.hard_link.Obj).F_Dialog_dir.Obj.write).F_Initial_path=C_System_functions.M_Absolute_path(C_File_path.M_Extract_path(st_name));
	}
	// The edit receives the dialog's F_Path only when M_Select_dir returns true; otherwise the
	// edit is unchanged.
	if (/*%C_Dialog_dir%*/((C_Dialog_dir)((C_Select_app)THIS.hard_link.Obj).F_Dialog_dir.Obj).Do.M_Select_dir())
	{
		//J edit_set F_Edit_dir F_Dialog_dir.F_Path
		((C_Edit)((C_Select_app)THIS.hard_link.Obj).F_Edit_dir.Obj).Do.M_Set_text(/*%C_Dialog_dir%*/((C_Dialog_dir)((C_Select_app)THIS.hard_link.Obj).F_Dialog_dir.Obj).F_Path);
	}
	break;
	case 1	:
	// OK and Cancel both store a path: the bracketed full path for entries from M_shown, otherwise
	// the edit's folder with a trailing slash followed by the listed file name.
	if ("<".Length>0 && st_name.IndexOf("<")>=0) ((C_Select_app)THIS.hard_link.Obj.write).F_Path=AL4.AL4_system.Substring(st_name,st_name.IndexOf("<")+1,st_name.Length-1-1);
	else ((C_Select_app)THIS.hard_link.Obj.write).F_Path=C_String_functions.M_Trailing_slash(/*%C_Edit%*/((C_Edit)((C_Select_app)THIS.hard_link.Obj).F_Edit_dir.Obj).Do.M_Text())+st_name;
	// M_ready gets the sender alias, so callers tell OK from CANCEL by it rather than by F_Path,
	// which is set in both cases.
	THIS.Do.M_ready(THIS.Do.M_sender_alias());
	break;
	default	:
	base.M_click();
	break;
	}
	} catch(TooDeepRecursionException e) { AL4.AL4_system.Any_exception(e); if (AL4.AL4_system.Recursion_counter>1) throw; return;}
	finally { AL4.AL4_system.Recursion_counter--;}
}
public override void M_value_change()
{
	System.Collections.Generic.List<AL4.ArrayAny> tempLists = ArrayAny.allocate_list_temps();
	if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
	AL4.AL4_system.Recursion_counter++;
	string st_name = "";
	AL4.DynAStr at_file_list = new AL4.DynAStr();
	string st_file = "";
	AL4.Ref_obj oC_Random_soft_litle_R=C_Random_soft.NoneObj_C_Random_soft.hard_link;
	string filename = "";
	AL4.DynAStr at_file = new AL4.DynAStr();
	bool delete_file = false;
	string p = "";
	AL4.Ref_obj oC_Array_str_a = C_Array_str.NoneObj_C_Array_str.hard_link;
	long j = 0;
	try {
	// Only edits of the folder field refresh the list. This return, like the one below, still
	// passes through the finally that decrements the counter and frees the temporaries.
	if (!"EDIT_DIR".Equals(THIS.Do.M_sender_alias())) return;
	((C_Listbox)((C_Select_app)THIS.hard_link.Obj).F_List_files.Obj).Do.M_Clear();
	st_name=C_String_functions.M_Trailing_slash(/*%C_Edit%*/((C_Edit)((C_Select_app)THIS.hard_link.Obj).F_Edit_dir.Obj).Do.M_Text());
	// A folder that does not exist leaves the list empty, since it was cleared just above.
	if (!C_File_path.M_Directory_exists(st_name)) return;
	//J get_catalog "atFileList" "stName"
	at_file_list.Delete_range(0,Int32.MaxValue);
	C_File_path.M_Get_cat(at_file_list,st_name);
	if (((C_Color_commander)((C_Select_app)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Is_windows()) {
		//J for "i" "atFileList.Count-1" ">=" "0"
		int from_5 = (int)AL4.AL4_system.imin(at_file_list.Count-1,at_file_list.Count-1);
		int to_5 = 0;
		to_5--;
		for (int i=from_5; i>to_5; i--){
		st_file=at_file_list.get_str(i);
		// Extensions are lower-cased before the comparison, so letter case in the file name does
		// not matter.
		if (!AL4.AL4_system.ArrayContains(new string[]{".exe", ".cmd", ".bat"},C_String_functions.M_Lower(C_File_path.M_Ext(st_file)))) {
		//J remove_item "atFileList" "i"
		at_file_list.Delete(i);
		}
		}
	} else {
	AL4.AL4_object.Object_assign_hard(ref oC_Random_soft_litle_R,C_Random_soft.New().Obj);
	((C_Random_soft)oC_Random_soft_litle_R.Obj).Do.CONSTRUCT();
	// The script is named CC_ followed by the random number and .sh, and it is placed in the temp
	// directory further below.
	filename="CC_"+AL4.AL4_system.Str(((C_Random_soft)oC_Random_soft_litle_R.Obj).Do.M_Next(100000))+".sh";
	//J append "atFile" "#!/bin/bash"
	at_file.Add("#!/bin/bash");
	// The script first changes into the folder, so each later -x test and echo uses the bare file
	// name relative to it.
	at_file.Add(new StringBuilder().Append("cd ").Append(Shell_quote(st_name)).ToString());
	int to_6 = (int)at_file_list.Count;
	for (int i=0; i<to_6; i++){
	st_file=at_file_list.get_str(i);
	//J if_is_not_directory st_name~stFile
	if (!C_File_path.M_Directory_exists(st_name+st_file)) {
	// For each file, the script prints the name only if bash finds it executable; Shell_quote
	// keeps spaces and quotes in names literal.
	at_file.Add(new StringBuilder().Append("if [[ -x ").Append(Shell_quote(st_file)).Append(" ]]; then").ToString());
	at_file.Add(new StringBuilder().Append('\t').Append("echo ").Append(Shell_quote(st_file)).ToString());
	//J append "atFile" "fi"
	at_file.Add("fi");
	}
	}
	filename=C_String_functions.M_Trailing_slash(C_System_functions.M_Get_temp_dir())+filename;
	//J unix_save_text filename atFile
	C_Text_file.M_Unix_text_save(filename,at_file);
	delete_file=true;
	// The script's standard output becomes the new name list, one name per line; blank lines are
	// dropped later by the trim check.
	p=C_System_functions.M_Execute_program("/bin/bash", filename, 1);
	//J split_lines "atFileList" p
	C_String_functions.M_Split(at_file_list,p,new StringBuilder().Append('\n').ToString());
	if (delete_file) { C_File_path.M_Delete_file(filename);}
	}
	// Both branches meet here. The remaining names are copied into a C_Array_str, sorted
	// case-insensitively and added to the list, skipping names that are blank after trimming. The
	// untrimmed text is what gets added.
	AL4.AL4_object.Object_assign_hard(ref oC_Array_str_a,C_Array_str.M_New_array_s(AL4.FixAStr.new_FixAStr(tempLists, at_file_list,0,at_file_list.Count-1)).Obj);
	oC_Array_str_a.Ref_dec_hard();
	((C_Array_str)oC_Array_str_a.Obj).Do.M_Sort_no_case();
	{ j=0;
	long to_7 = ((C_Array_str)oC_Array_str_a.Obj).Do.M_Count()-1;
	// to_7 is brought back up to the count, so j walks from 0 to count-1.
	to_7++;
	for(; j<to_7; j+=1)
	{st_name=((C_Array_str)oC_Array_str_a.Obj).Do.M_(j);
	//J ignore_trim stName
	if (!"".Equals(C_String_functions.M_Trim(st_name))) {
	((C_Listbox)((C_Select_app)THIS.hard_link.Obj).F_List_files.Obj).Do.M_Add_item(((C_Array_str)oC_Array_str_a.Obj).Do.M_(j));
	}
	}
	}
	} catch(System.OutOfMemoryException e) { AL4.AL4_system.Any_exception(e); if (AL4.AL4_system.Recursion_counter>1) throw; return;}
	catch(TooDeepRecursionException e) { AL4.AL4_system.Any_exception(e); if (AL4.AL4_system.Recursion_counter>1) throw; return;}
	finally { AL4.AL4_system.Recursion_counter--;
	// Runs on every exit, including the early returns, releasing the arrays, the held references
	// and the lists from allocate_list_temps.
	at_file_list.Clear();
	oC_Random_soft_litle_R.Ref_dec_hard();
	at_file.Clear();
	oC_Array_str_a.Ref_dec_hard();
	ArrayAny.release_temp_lists(tempLists);
	}
}
public override bool M_disabled()
{
	if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
	AL4.AL4_system.Recursion_counter++;
	bool result = false;
	try {
	// Only the OK button is reported disabled, and only while the list has no selection (index
	// below 0); every other sender gets false.
	if ("OK".Equals(THIS.Do.M_sender_alias())) result=((C_Listbox)((C_Select_app)THIS.hard_link.Obj).F_List_files.Obj).Do.M_Get_sel()<0;
	return result;
	} catch(TooDeepRecursionException e) { AL4.AL4_system.Any_exception(e); if (AL4.AL4_system.Recursion_counter>1) throw; return false;}
	finally { AL4.AL4_system.Recursion_counter--;}
}
public override void M_shown()
{
	if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
	AL4.AL4_system.Recursion_counter++;
	string st_name = "";
	try {
	((C_Listbox)((C_Select_app)THIS.hard_link.Obj).F_List_files.Obj).Do.M_Clear();
	// The list is rebuilt on each showing. Each entry is the file name followed by the full path
	// in angle brackets, which is the form M_click parses; "/usr/bin/tool" becomes "tool
	// </usr/bin/tool>".
	int to_8 = /*%C_Open_by%*/((C_Open_by)((C_Select_app)THIS.hard_link.Obj).F_Open_with_.Obj).F_All_app.Count;
	for (int i=0; i<to_8; i++){
	st_name=/*%C_Open_by%*/((C_Open_by)((C_Select_app)THIS.hard_link.Obj).F_Open_with_.Obj).F_All_app.get_str(i);
	((C_Listbox)((C_Select_app)THIS.hard_link.Obj).F_List_files.Obj).Do.M_Add_item(C_File_path.M_Extract_file_name(st_name)+" <"+st_name+">");
	}
	base.M_shown();
	} catch(TooDeepRecursionException e) { AL4.AL4_system.Any_exception(e); if (AL4.AL4_system.Recursion_counter>1) throw; return;}
	finally { AL4.AL4_system.Recursion_counter--;}
}
public override void M_mouse_double_click()
{
	if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
	AL4.AL4_system.Recursion_counter++;
	try {
	// A double click on the file list acts as pressing OK, but only while OK is enabled; other
	// double clicks go to the base class.
	if ((object)THIS.Do.M_sender().Obj==(object)((C_Select_app)THIS.hard_link.Obj).F_List_files.Obj && ((C_Button)((C_Select_app)THIS.hard_link.Obj).F_Button_ok.Obj).Do.M_Enabled())
	((C_Button)((C_Select_app)THIS.hard_link.Obj).F_Button_ok.Obj).Do.M_Click();
	else
	base.M_mouse_double_click();
	} catch(TooDeepRecursionException e) { AL4.AL4_system.Any_exception(e); if (AL4.AL4_system.Recursion_counter>1) throw; return;}
	finally { AL4.AL4_system.Recursion_counter--;}
}
public override void DESTRUCT()
{
// The try body holds no statements. The finally resets each control field to its None object with
// a hard assignment, clears F_Open_with_ and F_Main_ with weak assignments, and then runs
// base.DESTRUCT.
try {
//J delete "F_Edit_dir"
//J delete "F_List_files"
//J delete "F_Button_ok"
//J delete "F_Button_cancel"
//J delete "F_Dialog_dir"
//J delete "F_Browse_dir"
//J ignore "F_Open_with_"
//J ignore "F_Main_"
} finally {
AL4.AL4_object.Object_assign_hard(ref THIS.F_Edit_dir, C_Edit.NoneObj_C_Edit);
AL4.AL4_object.Object_assign_hard(ref THIS.F_List_files, C_Listbox.NoneObj_C_Listbox);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Button_ok, C_Button.NoneObj_C_Button);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Button_cancel, C_Button.NoneObj_C_Button);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Dialog_dir, C_Dialog_dir.NoneObj_C_Dialog_dir);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Browse_dir, C_Button.NoneObj_C_Button);
AL4.AL4_object.Object_assign_weak(ref THIS.F_Open_with_, C_Open_by.NoneObj_C_Open_by);
AL4.AL4_object.Object_assign_weak(ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander);
base.DESTRUCT();
}
}
private static string Shell_quote(string value)
{
	if (value==null) value="";
	// Wraps the value in single quotes for bash and turns each embedded quote into '\'' (close,
	// escaped quote, reopen), so "it's" becomes 'it'\''s'. A null value becomes ''.
	return "'"+value.Replace("'", "'\\''")+"'";
}
}
}
