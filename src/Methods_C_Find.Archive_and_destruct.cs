/*
 * Part of the Find window's behaviour. It colours result rows as the found-table paints them,
 * reacts to edits of the search folder and size fields, rescales fonts on activation, and tears
 * down the window's controls and lists. It also decides whether an archive holds the text pattern:
 * it extracts the archive into a fresh temporary folder with an external archiver and runs the
 * plain-file check on each extracted file. Most methods share the global recursion counter in
 * AL4_system. Each one raises it on entry and lowers it in finally, so a too-deep chain is
 * rethrown up to the outermost call, which swallows it.
 */
namespace EvviTor
{
public partial class Methods_C_Find:Methods_C_Form_common
{

/// <summary>
/// Paint hook shared by the window's paint tables; only calls from the PAINT_FOUND table get custom
/// colours, and every other sender falls through to the base painting.
/// </summary>
public override void M_paint_item() //method
{
// Guard first: if the shared counter already exceeds the limit, the call throws before raising it,
// so the finally below never lowers it for this call.
if(AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();AL4.AL4_system.Recursion_counter++;
// tmp is a hard reference to the canvas being painted, released in finally; it starts on the none
// canvas so that release has a target on every path.
AL4.Ref_obj tmp=C_Canvas.NoneObj_C_Canvas.hard_link;
long Item=0;
try{
if("PAINT_FOUND".Equals(THIS.Do.M_sender_alias ())){
AL4.AL4_object.Object_assign_hard(ref tmp,((( THIS.hard_link.Obj as C_Find).F_Paint_found.Obj as C_Paint_table).F_Canvas).Obj );
// Item is the result-row index for this drawing step; -1 marks the "files not found" placeholder
// row.
Item=((((THIS.hard_link.Obj as C_Find).F_Paint_found.Obj as C_Paint_table).F_Drawing.Obj as C_Paint_table.St_drawing_item).f_Item) ;
// The custom colouring only runs on the before-pass for a real row; any other pass or index goes
// to the base painting in the else branch.
if((((THIS.hard_link.Obj as C_Find).F_Paint_found.Obj as C_Paint_table).F_Drawing.Obj as C_Paint_table.St_drawing_item).f_Before&&Item>=0){
( tmp.Obj.write as C_Canvas) .F_Background=((THIS.hard_link.Obj as C_Find).F_Main_.Obj as C_Color_commander) .Do.M_Unique_color( ((THIS.hard_link.Obj as C_Find).F_Results.get_obj ((int)Item).Obj as C_Find.St_row) .f_Path) ;
if(Item>=0){
// A row whose name ends with the path separator is a folder. Folders get a lightened colour
// derived from their full path, for example path "c:\a" plus name "b\" hashes "c:\a\b\". Files are
// coloured by their lowercased extension without its dot.
if(C_String_functions.M_Path_sep().Equals(AL4.AL4_system.Single_symbol(((THIS.hard_link.Obj as C_Find).F_Results.get_obj ((int)Item).Obj as C_Find.St_row).f_Name,((THIS.hard_link.Obj as C_Find).F_Results.get_obj ((int)Item).Obj as C_Find.St_row) .f_Name.Length - 1) )){
( tmp.Obj.write as C_Canvas) .F_Foreground=C_Paintbox.M_Lighten_color( ((THIS.hard_link.Obj as C_Find).F_Main_.Obj as C_Color_commander) .Do.M_Unique_color( C_String_functions.M_Trailing_slash( ((THIS.hard_link.Obj as C_Find).F_Results.get_obj ((int)Item).Obj as C_Find.St_row) .f_Path)+((THIS.hard_link.Obj as C_Find).F_Results.get_obj ((int)Item).Obj as C_Find.St_row) .f_Name)) ;
}
else{
( tmp.Obj.write as C_Canvas) .F_Foreground=((THIS.hard_link.Obj as C_Find).F_Main_.Obj as C_Color_commander) .Do.M_Color_by_ext( C_String_functions.M_Remove_starting( C_String_functions.M_Lower( C_File_path.M_Ext( ((THIS.hard_link.Obj as C_Find).F_Results.get_obj ((int)Item).Obj as C_Find.St_row) .f_Name)),".")) ;
}
}
((tmp.Obj as C_Canvas) .F_Font.Obj.write as C_Font) .F_Bold=false;
// Bold is cleared first on every row, so only the selected row keeps it; its background is mixed
// with a themed colour instead of being replaced.
if(Item== (THIS.hard_link.Obj as C_Find) .F_Selected){
((tmp.Obj as C_Canvas) .F_Font.Obj.write as C_Font) .F_Bold=true;
( tmp.Obj.write as C_Canvas) .F_Background=C_Canvas.M_Mix( ((THIS.hard_link.Obj as C_Find).F_Main_.Obj as C_Color_commander) .Do.M_Themed_back(4278190080L) ,(tmp.Obj as C_Canvas) .F_Background) ;
}
}
else{
// Base painting runs before the tweaks below, so italic and shadow offset are reset each time this
// branch runs. A placeholder row's settings do not carry over to the next row painted here.
base.M_paint_item() ;
((tmp.Obj as C_Canvas) .F_Font.Obj.write as C_Font) .F_Italic=false;
((THIS.hard_link.Obj as C_Find).F_Paint_found.Obj.write as C_Paint_table).F_Offset_shadow=0;
// Placeholder row: themed colours are set, and on the before-pass the row's rectangle is filled.
// After that, italic text with a one-pixel shadow is left set on the canvas and table.
if((((THIS.hard_link.Obj as C_Find) .F_Paint_found.Obj as C_Paint_table) .F_Drawing.Obj as C_Paint_table.St_drawing_item) .f_Item==-1 ){
( tmp.Obj.write as C_Canvas) .F_Background=((THIS.hard_link.Obj as C_Find).F_Main_.Obj as C_Color_commander) .Do.M_Themed_back(4282400832L) ;//FILES_NOT_FOUND
( tmp.Obj.write as C_Canvas) .F_Foreground=((THIS.hard_link.Obj as C_Find).F_Main_.Obj as C_Color_commander) .Do.M_Themed_fore(4278190080L) ;
if((((THIS.hard_link.Obj as C_Find).F_Paint_found.Obj as C_Paint_table).F_Drawing.Obj as C_Paint_table.St_drawing_item).f_Before  ){
( tmp.Obj as C_Canvas).Do.M_Rect((((THIS.hard_link.Obj as C_Find).F_Paint_found.Obj as C_Paint_table).F_Drawing.Obj as C_Paint_table.St_drawing_item).f_Rect) ;
}
((tmp.Obj as C_Canvas) .F_Font.Obj.write as C_Font) .F_Italic=true;
((THIS.hard_link.Obj as C_Find).F_Paint_found.Obj.write as C_Paint_table).F_Offset_shadow=C_Canvas.M_Pixels_to_points(1) ;
((THIS.hard_link.Obj as C_Find).F_Paint_found.Obj.write as C_Paint_table).F_Shadow=((THIS.hard_link.Obj as C_Find).F_Main_.Obj as C_Color_commander) .Do.M_Themed_fore(4294967295L) ;
}
}
}
else{
base.M_paint_item() ;
}
} catch(AL4.TooDeepRecursionException  TooDeepRecursion_){
// The exception is reported, then rethrown while nested inside another guarded call, so only the
// outermost call swallows it.
AL4.AL4_system.Any_exception (TooDeepRecursion_);
if(AL4.AL4_system.Recursion_counter>1) throw;else return ;
} finally {AL4.AL4_system.Recursion_counter--;tmp.Ref_dec_hard();}
}

/// <summary>
/// Reacts to edits: a new search folder recolours the folder swatch, and toggling the size option
/// resets the stored size value to 0.
/// </summary>
public override void M_value_change() //method
{
if(AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();AL4.AL4_system.Recursion_counter++;
try{
switch(THIS.Do.M_sender_alias ()){
case "PATH_SEARCH_IN":
{ 
THIS.Do.M_set_color_by_folder() ;
break ;
}
case "AND_SIZE":  { 
(THIS.hard_link.Obj.write as C_Find) .F_value_size=0;
break ;
}
}
} catch(AL4.TooDeepRecursionException  TooDeepRecursion_){
AL4.AL4_system.Any_exception (TooDeepRecursion_);
if(AL4.AL4_system.Recursion_counter>1) throw;else return ;
} finally {AL4.AL4_system.Recursion_counter--;}
}

public override void M_activated() //method
{
if(AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();AL4.AL4_system.Recursion_counter++;
try{
// Base activation runs before fonts are rescaled.
base.M_activated();
THIS.Do.M_scale_fonts() ;
} catch(AL4.TooDeepRecursionException  TooDeepRecursion_){
AL4.AL4_system.Any_exception (TooDeepRecursion_);
if(AL4.AL4_system.Recursion_counter>1) throw;else return ;
} finally {AL4.AL4_system.Recursion_counter--;}
}

/// <summary>
/// Paints the swatch with the unique colour of the folder text. The trailing slash is added first,
/// so "c:\x" and "c:\x\" give the same colour. The COL_COLOR column margins are then reset.
/// </summary>
public virtual void M_set_color_by_folder() //method
{((THIS.hard_link.Obj as C_Find) .F_Paintbox_color.Obj as C_Paintbox) .Do.M_Set_background( ((THIS.hard_link.Obj as C_Find).F_Main_.Obj as C_Color_commander) .Do.M_Unique_color( C_String_functions.M_Trailing_slash( ((THIS.hard_link.Obj as C_Find).F_Path_search_in.Obj as C_Edit) .Do.M_Text()))) ;
THIS.Do.M_Set_column_margins("COL_COLOR",false) ;
}

/// <summary>
/// Delegates the dialog's decoration to the main window object.
/// </summary>
public override void M_decorate_ask_message_dialog(AL4.Ref_obj X_d) //method
{
if(AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();AL4.AL4_system.Recursion_counter++;
try{
((THIS.hard_link.Obj as C_Find).F_Main_.Obj as C_Color_commander) .Do.M_Decorate_ask_message_dialog1(X_d) ;
} catch(AL4.TooDeepRecursionException  TooDeepRecursion_){
AL4.AL4_system.Any_exception (TooDeepRecursion_);
if(AL4.AL4_system.Recursion_counter>1) throw;else return ;
} finally {AL4.AL4_system.Recursion_counter--;}
}

/// <summary>
/// Returns true once any extracted file matches the pattern. F_Could_not_extract and
/// F_List_could_not report archives that produced no output folder.
/// </summary>
public virtual bool M_archive_contains_patt(string X_path) //method
{bool Result=(false);
string Tmp_dir="";
long Dir_end_num=0;
string Target_dir="";
long I3=0;
string Name_archive="";
string Extra_arch="";
string Extra_exec="";
string Command="";
AL4.DynAStr Present=new AL4.DynAStr();
string Path="";
long I13=0;
try{
(THIS.hard_link.Obj.write as C_Find) .F_Could_not_extract=false;
Tmp_dir=C_String_functions.M_Trailing_slash(C_System_functions.M_Get_temp_dir());
// Up to 101 candidate folder names are tried. For "c:\d\report.zip" these are tmp+"report", then
// "report1", "report2" and so on; the first name not yet on disk wins.
for(Dir_end_num=0; Dir_end_num<=100; Dir_end_num++){
Target_dir=C_File_path.M_Change_ext(C_File_path.M_Extract_file_name(X_path),"");
// The base name is cut at its first space, and trailing dots are stripped.
if(" ".Length>0&&Target_dir.IndexOf(" ")>=0)Target_dir=AL4.AL4_system.Substring(Target_dir,0,Target_dir.IndexOf(" ")-1);
Target_dir=Tmp_dir+Target_dir;
for(I3=Target_dir.Length-1; I3>-1; I3--){
if(!".".Equals(AL4.AL4_system.Single_symbol(Target_dir,(int)I3)))break;
Target_dir=AL4.AL4_system.Substring(Target_dir,0,(int)(I3 - 1));
}
Target_dir=C_String_functions.M_Remove_ending(Target_dir,".");
if(Dir_end_num>0)Target_dir+=AL4.AL4_system.Str(Dir_end_num);
if(!C_File_path.M_Directory_exists(Target_dir))break;
// A taken name is blanked, so if all candidates exist the loop ends with an empty name and the
// method returns false.
Target_dir="";
}
if("".Equals(Target_dir))
 return Result;
Name_archive=C_String_functions.M_Remove_starting(C_String_functions.M_Lower(C_File_path.M_Ext(X_path)),".");
// For the first volume of a split archive such as "data.7z.001", the type is taken from the inner
// extension, "7z".
if("001".Equals(Name_archive))
Name_archive=C_String_functions.M_Remove_starting(C_String_functions.M_Lower(C_File_path.M_Ext(C_File_path.M_Change_ext(X_path,""))),".");
// Any other type is copied into the temp folder under a .zip name and opened as zip, so
// "report.docx" becomes tmp+"report.zip".
if(AL4.AL4_system.ArrayContains(new string[]{"zip","7z","rar"},Name_archive)==false){
Extra_arch=C_File_path.M_Extract_file_name(X_path);
if(" ".Length>0&&Extra_arch.IndexOf(" ")>=0)Extra_arch=AL4.AL4_system.Substring(Extra_arch,0,Extra_arch.IndexOf(" ")-1)+"DOCX";
Extra_arch=C_String_functions.M_Remove_ending(C_File_path.M_Change_ext(Extra_arch,""),".")+".zip";
Extra_arch=C_String_functions.M_Trailing_slash(Tmp_dir)+Extra_arch;
C_File_path.M_Copy_file(X_path,Extra_arch);
Name_archive="zip";
}
// 7z and rar both use the 7z archiver; every other opening type looks up an archiver under the
// archive type itself.
switch(((THIS.hard_link.Obj as C_Find).F_Main_.Obj as C_Color_commander) .Do.M_Archiver_how_open(Name_archive)){
case "7z":
{ 
Extra_exec=((THIS.hard_link.Obj as C_Find).F_Main_.Obj as C_Color_commander) .Do.M_Archiver_path("7z",true) ;
break ;
}
case "rar":
{ 
Extra_exec=((THIS.hard_link.Obj as C_Find).F_Main_.Obj as C_Color_commander) .Do.M_Archiver_path("7z",true) ;
break ;
}
default:
{ 
Extra_exec=((THIS.hard_link.Obj as C_Find).F_Main_.Obj as C_Color_commander) .Do.M_Archiver_path(Name_archive,true) ;
break ;
}
}
// 7-Zip style arguments: x extracts with paths, -y answers yes to prompts, -o names the output
// folder with no space before it.
Command=" x -y -o"+'"'+Target_dir+'"';
// The temporary .zip copy is extracted when one was made, otherwise the original file.
if("".Equals(Extra_arch))Command+=" "+'"'+X_path+'"';else Command+=" "+'"'+Extra_arch+'"';
C_System_functions.M_Execute_program(Extra_exec.Trim().Trim('"'),Command.TrimStart(),8);
if("".Equals(Extra_arch)==false)
C_File_path.M_Delete_file(Extra_arch);
// No output folder means extraction failed; the path is recorded and the method returns false.
if(C_File_path.M_Directory_exists(Target_dir)==false){
(THIS.hard_link.Obj.write as C_Find) .F_List_could_not.Add (X_path);
(THIS.hard_link.Obj.write as C_Find) .F_Could_not_extract=true;
return Result;
}
Present.Delete_range(0,2147483647);
C_Find.M_Collect_files(Present,Target_dir);
for(I13=0; I13<Present.Count; I13++){
Path=Present.get_str((int)I13);
// Inside a .docx only document.xml is checked, and inside an .xlsx only files named like
// "sheet%.xml". The test uses the original file's extension, not the temp copy's.
if(".docx".Equals(C_String_functions.M_Lower(C_File_path.M_Ext(X_path)))&&"document.xml".Equals(C_File_path.M_Extract_file_name(Path))==false)
continue;
if(".xlsx".Equals(C_String_functions.M_Lower(C_File_path.M_Ext(X_path)))&&AL4.AL4_system.like_str(C_File_path.M_Extract_file_name(Path),"sheet%.xml")==false)
continue;
Result=THIS.Do.M_contains_patt(Path);
// On the first match the extracted folder is cleared and the method returns at once.
if(Result){
C_Find.M_clear_dir(Target_dir) ;
return Result;
}
}
C_Find.M_clear_dir(Target_dir) ;
return Result;
} catch(System.OutOfMemoryException  _Mem_){
AL4.AL4_system.Any_exception (_Mem_);
// Out-of-memory is reported, then rethrown when nested, or turned into false at the outermost
// call; Present is emptied in finally either way.
if(AL4.AL4_system.Recursion_counter>1) throw;else return false;
} finally {Present.Clear();}
}

/// <summary>
/// Releases the window's state before base teardown runs last.
/// </summary>
public override void DESTRUCT() //dtor
{
try{
// Each child control's hard reference is swapped for its type's none object.
AL4.AL4_object.Object_assign_hard(ref THIS.F_Search_in, C_Combo.NoneObj_C_Combo);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Browse, C_Button.NoneObj_C_Button);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Path_search_in, C_Edit.NoneObj_C_Edit);
AL4.AL4_object.Object_assign_hard(ref THIS.F_File_name_pattern, C_Edit.NoneObj_C_Edit);
AL4.AL4_object.Object_assign_hard(ref THIS.F_And_date, C_Checkbox.NoneObj_C_Checkbox);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Date_from, C_Combo.NoneObj_C_Combo);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Text_pattern, C_Edit.NoneObj_C_Edit);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Paint_found, C_Paint_table.NoneObj_C_Paint_table);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Button_search, C_Button.NoneObj_C_Button);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Button_stop, C_Button.NoneObj_C_Button);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Containing_text, C_Checkbox.NoneObj_C_Checkbox);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Dialog_dir, C_Dialog_dir.NoneObj_C_Dialog_dir);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Subdirs, C_Checkbox.NoneObj_C_Checkbox);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Progress, C_Progress.NoneObj_C_Progress);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Files_only, C_Checkbox.NoneObj_C_Checkbox);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_3, C_Label.NoneObj_C_Label);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Direction, C_Combo.NoneObj_C_Combo);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_4, C_Label.NoneObj_C_Label);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Timer_start, C_Timer.NoneObj_C_Timer);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Year_select, C_Date.NoneObj_C_Date);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Path_mask, C_Edit.NoneObj_C_Edit);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Dirs_only, C_Checkbox.NoneObj_C_Checkbox);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Button_reset, C_Button.NoneObj_C_Button);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Dir_check_present, C_Edit.NoneObj_C_Edit);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Browse_dir_to_check, C_Paint_turtle.NoneObj_C_Paint_turtle);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Switch_like_unlike, C_Paint_turtle.NoneObj_C_Paint_turtle);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_file_like, C_Label.NoneObj_C_Label);
AL4.AL4_object.Object_assign_hard(ref THIS.F_And_size, C_Checkbox.NoneObj_C_Checkbox);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Paintbox_1, C_Paintbox.NoneObj_C_Paintbox);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Combo_sign, C_Combo.NoneObj_C_Combo);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Size_to_check, C_Combo.NoneObj_C_Combo);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Paintbox_color, C_Paintbox.NoneObj_C_Paintbox);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Timer_enter, C_Timer.NoneObj_C_Timer);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Options, C_Paint_turtle.NoneObj_C_Paint_turtle);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Switch_path_mask, C_Paint_turtle.NoneObj_C_Paint_turtle);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_path_mask, C_Label.NoneObj_C_Label);
AL4.AL4_object.Object_assign_hard(ref THIS.F_P_Hints, C_Paintbox.NoneObj_C_Paintbox);
THIS.F_List_translations.Clear ();
// The main window is held through a weak reference, so it is reset with a weak assignment, unlike
// the hard-held controls.
AL4.AL4_object.Object_assign_weak(ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander);
THIS.F_List_cat.Clear ();
THIS.F_already_handled.Clear ();
THIS.F_next_level.Clear ();
THIS.F_last_process_time.Discard_struct();
THIS.F_patterns.Clear ();
THIS.F_Results.Clear ();
THIS.F_mouse_down.Discard_struct();
THIS.F_present.Clear ();
THIS.F_d_present.Clear ();
THIS.F_List_could_not.Clear ();
// Base teardown runs only after all of this class's references and lists have been released.
base.DESTRUCT();
}finally{
}
}

}
}
