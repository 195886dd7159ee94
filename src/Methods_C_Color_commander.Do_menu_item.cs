/*
 * Runs the menu command named by F_menu_alias on the main form. Aliases with a parameter (TAB,
 * session, FAV_, LANG_, OPENDISK) are matched by prefix first, and most of these return at once.
 * Exact aliases are then mapped to an index by one switch, and a second switch on that index runs
 * the action. Any case that ends in break falls through to the end of the method, which passes the
 * same alias on to the current tab's prototype or to its split partner. The finally block releases
 * every local reference and temporary list, whichever path was taken.
 */
using System;
using System.Collections.Generic;
using AL4;

namespace EvviTor
{

public partial class Methods_C_Color_commander: Methods_C_Form_common
{
/// <summary>
/// Reads the alias from F_menu_alias rather than from a parameter, so the caller must set that
/// field before calling. An OutOfMemoryException is passed to AL4_system.Any_exception and is
/// rethrown only when Recursion_counter is above 1; otherwise the method just returns.
/// </summary>
public virtual void  M_do_menu_item()
{
// Pooled temporary lists back the FixAStr/FixAInt views built for the favorites sort and the
// web-color list. They are returned to the pool in the finally block.
List<ArrayAny> temp_lists = ArrayAny.allocate_list_temps();
int do_item = 0;
long number = 0;
string new_path = "";
// Every reference local starts as its type's None object, so the finally block can call
// Ref_dec_hard on each of them whichever branch ran.
Ref_obj dir_obj = C_Directory.NoneObj_C_Directory.hard_link;
Ref_obj text_file = C_Text_file.NoneObj_C_Text_file.hard_link;
DynAStr buf = new DynAStr();
string line = "";
Ref_obj detail_source = C_File_path.St_file_detail.New();
Ref_obj detail_localized = C_File_path.St_file_detail.New();
Ref_obj datetime_source = C_Date_time.St_date_time.New();
Ref_obj datetime_localized = C_Date_time.St_date_time.New();
Ref_obj form_name = C_Name_session.NoneObj_C_Name_session.hard_link;
string new_name = "";
Ref_obj form_journal = C_Journal.NoneObj_C_Journal.hard_link;
Ref_obj form_adjusting = C_Adjust_hlight.NoneObj_C_Adjust_hlight.hard_link;
double spinned = 0.0;
double newscale = 0.0;
Ref_obj form_config = C_Preview_config.NoneObj_C_Preview_config.hard_link;
Ref_obj form_max_size = C_Set_max_size_image.NoneObj_C_Set_max_size_image.hard_link;
Ref_obj preview_img = C_Preview.NoneObj_C_Preview.hard_link;
Ref_obj form_hlight = C_Set_dir_color.NoneObj_C_Set_dir_color.hard_link;
long cl_num = 0;
Ref_obj form_discard = C_Extensions_unfinished_files.NoneObj_C_Extensions_unfinished_files.hard_link;
Ref_obj ini_file = C_Config.NoneObj_C_Config.hard_link;
string new_dir = "";
Ref_obj splitted = C_Directory.NoneObj_C_Directory.hard_link;
Ref_obj about_frm = C_About.NoneObj_C_About.hard_link;
Ref_obj comp = C_Computer.NoneObj_C_Computer.hard_link;
Ref_obj dir2 = C_Directory.NoneObj_C_Directory.hard_link;
try
{
try 
{
// Example: alias "TAB3" gives M_After "3", Int gives 3, and tab 3 is selected.
if (C_String_functions.M_Starting(THIS.hard_link.Obj.expr<C_Color_commander>().F_menu_alias, "TAB"))
{
number = AL4_system.Int(C_String_functions.M_After(THIS.hard_link.Obj.expr<C_Color_commander>().F_menu_alias, "TAB"));
THIS.Do.M_Select_tab(number);
return;
};
// Starts a separate Color_cat process from the program's start directory. The ".exe" suffix is
// added only off Linux, and the alias text after "session " is passed as "/session:<name>".
if (C_String_functions.M_Starting(THIS.hard_link.Obj.expr<C_Color_commander>().F_menu_alias, "session "))
{
new_path = "Color_cat";
if (!THIS.Do.M_Is_linux())
{
new_path+= ".exe";
};
C_System_functions.M_Start_program(C_System_functions.M_Start_dir()+new_path, "/session:"+C_String_functions.M_After(THIS.hard_link.Obj.expr<C_Color_commander>().F_menu_alias, "session "));
return;
};
// The number after "FAV_" indexes F_favorites1, which ADD_TO_FAV keeps sorted. If an open tab
// already shows that path, it is selected instead of opening a duplicate.
if (C_String_functions.M_Starting(THIS.hard_link.Obj.expr<C_Color_commander>().F_menu_alias, "FAV_"))
{
new_path = THIS.hard_link.Obj.expr<C_Color_commander>().F_favorites1.get_str((int)(AL4_system.Int(C_String_functions.M_After(THIS.hard_link.Obj.expr<C_Color_commander>().F_menu_alias, "FAV_"))));
for (long tl2 = 0, fin2 = THIS.hard_link.Obj.expr<C_Color_commander>().F_Tabs.Obj.expr<C_Paint_tabs>().F_Data_.Count - 1; tl2 <= fin2; tl2++)
{
// As_obj turns each tab's data into a directory, or into the directory None object when the tab is
// not a directory, before its F_Path is compared.
if (new_path.Equals(AL4_system.As_obj(THIS.hard_link.Obj.expr<C_Color_commander>().F_Tabs.Obj.expr<C_Paint_tabs>().F_Data_.get_obj((int)(tl2)), C_Directory.NoneObj_C_Directory.hard_link).Obj.expr<C_Directory>().F_Path))
{
THIS.Do.M_Select_tab(tl2);
return;
};
};
// A newly opened directory is registered in F_All before it becomes a tab. The OPENDISK, SPLITVIEW
// and RESTORE branches follow the same pattern.
AL4_object.Object_assign_hard(ref dir_obj, C_Directory.M_New_dir(THIS.hard_link, new_path).Obj);
THIS.hard_link.Obj.expr<C_Color_commander>().F_All.Add(dir_obj);
dir_obj.Ref_dec_hard();
THIS.Do.M_Add_tab(dir_obj);
return;
};
// Unlike the other prefix branches, this one does not return. The alias goes on through the switch
// below, lands in the default case (it is not "RESTORE ..."), and is then passed to the current
// prototype's M_Menu_item.
if (C_String_functions.M_Starting(THIS.hard_link.Obj.expr<C_Color_commander>().F_menu_alias, "LANG_"))
{
THIS.Do.M_switch_language(C_String_functions.M_After(THIS.hard_link.Obj.expr<C_Color_commander>().F_menu_alias, "LANG_"));
}
else if (C_String_functions.M_Starting(THIS.hard_link.Obj.expr<C_Color_commander>().F_menu_alias, "OPENDISK"))
{
// The drive path is the text after the first space, with '%' standing in for ':'. Example:
// "OPENDISK C%" becomes "C:".
new_path = C_String_functions.M_After(THIS.hard_link.Obj.expr<C_Color_commander>().F_menu_alias, " ");
new_path = C_String_functions.M_Replace(new_path, "%", ":");
AL4_object.Object_assign_hard(ref dir_obj, C_Directory.M_New_dir(THIS.hard_link, new_path).Obj);
THIS.hard_link.Obj.expr<C_Color_commander>().F_All.Add(dir_obj);
dir_obj.Ref_dec_hard();
THIS.Do.M_Add_tab(dir_obj);
return;
};
// -1 means the alias matched no named command. It then reaches the default case, which handles
// RESTORE aliases and otherwise breaks.
do_item = -1;

// The first switch only converts the alias string to an index; the second switch acts on that
// index. An empty alias maps to 44, which does nothing here but is still forwarded at the end.
switch (THIS.hard_link.Obj.expr<C_Color_commander>().F_menu_alias)
{
case "MULTILINE":
do_item = 0;
break;
case "CIRCLE":
do_item = 1;
break;
case "SHOW_ATTR":
do_item = 2;
break;
case "MOUNT_ISO":
do_item = 3;
break;
case "CHG_ATTR":
do_item = 4;
break;
case "APPLY_LANG_FILE":
do_item = 5;
break;
case "SETUP_ZIP":
do_item = 6;
break;
case "R_BIN":
do_item = 7;
break;
case "W_DIR":
do_item = 8;
break;
case "A_START":
do_item = 9;
break;
case "SEPSESSION":
do_item = 10;
break;
case "NAMESESSION":
do_item = 11;
break;
case "ADD_TO_FAV":
do_item = 12;
break;
case "DEL_FAV":
do_item = 13;
break;
case "DUP":
do_item = 14;
break;
case "MOVE_L":
do_item = 15;
break;
case "MOVE_R":
do_item = 16;
break;
case "CLOSE":
do_item = 17;
break;
case "CLOSE_LEFT":
do_item = 18;
break;
case "CLOSE_RIGHT":
do_item = 19;
break;
case "JOURNAL":
do_item = 20;
break;
case "FIND_FILES":
do_item = 21;
break;
case "LIGHT":
do_item = 22;
break;
case "DARK":
do_item = 23;
break;
case "THEME_COLORED":
do_item = 24;
break;
case "THEME_GRAYSCALE_BACK":
do_item = 25;
break;
case "THEME_GRAYSCALE_ALL":
do_item = 26;
break;
case "HIDDEN":
do_item = 27;
break;
case "SYSTEM":
do_item = 28;
break;
case "STORE_TIME":
do_item = 29;
break;
case "ZOOM_IN":
do_item = 30;
break;
case "ZOOM_OUT":
do_item = 31;
break;
case "PREVIEW":
do_item = 32;
break;
case "MAX_SIZE_IMG_TO_PREVIEW":
do_item = 33;
break;
case "SET_DIR_COLOR":
do_item = 34;
break;
case "IGNORE_1ST_SQUARE_BRACKETS":
do_item = 35;
break;
case "USE_HIEROGLYPHS":
do_item = 36;
break;
case "HANDLE_UNFINISHED_TORRENT_FILES":
do_item = 37;
break;
case "SETUP_FFMPEG":
do_item = 38;
break;
case "SPLITVIEW":
do_item = 39;
break;
case "MONITOR_DISK":
do_item = 40;
break;
case "COLLECT_DESCR":
do_item = 41;
break;
case "SEARCH_DUPES":
do_item = 42;
break;
case "ABOUT":
do_item = 43;
break;
case "":
do_item = 44;
break;
} switch (do_item)
{
case 0:
// Toggles like this one flip a flag, repaint what shows it and persist the change with
// M_save_session. The method then continues to the forwarding step at the end.
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_Filters_multiline = !THIS.hard_link.Obj.expr<C_Color_commander>().F_Filters_multiline;
THIS.hard_link.Obj.expr<C_Color_commander>().F_Filters_panel.Obj.expr<C_Paintbox>().Do.M_Invalidate_all();
THIS.Do.M_save_session();
break;
case 1:
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_circle_tabs = !THIS.hard_link.Obj.expr<C_Color_commander>().F_circle_tabs;
THIS.Do.M_save_session();
break;
case 2:
// Cases 2 to 4 expect a directory tab. For any other tab, As_obj gives the directory None object,
// whose method is then called.
AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.expr<C_Directory>().Do.M_Show_attr();
break;
case 3:
AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.expr<C_Directory>().Do.M_Mount_iso();
break;
case 4:
AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.expr<C_Directory>().Do.M_Change_attr();
break;
case 5:
// Imports a language file. The file is chosen in the dialog, loaded with encoding 2, trimmed line
// by line and written into a "ColorCommander" folder under special directory 26. Cancelling the
// dialog returns at once, so nothing is forwarded.
if (!THIS.hard_link.Obj.expr<C_Color_commander>().F_Language_file.Obj.expr<C_Dialog_file>().Do.M_Select_file())
{
return;
};
AL4_object.Object_assign_hard(ref text_file, C_Text_file.New().Obj);
text_file.Obj.write.expr<C_Text_file>().F_Path = THIS.hard_link.Obj.expr<C_Color_commander>().F_Language_file.Obj.expr<C_Dialog_file>().F_Filename;
text_file.Obj.write.expr<C_Text_file>().F_Encoding = 2;
// Deleting the range 0 to int.MaxValue empties the buffer, so M_Load starts from no lines.
buf.Delete_range(0, 2147483647);
text_file.Obj.expr<C_Text_file>().Do.M_Load(buf);
for (int tl1 = 0, fin1 = (int)(buf.Count - 1); tl1 <= fin1; tl1++)
{
line = buf.get_str(tl1);
buf.set_str(tl1, C_String_functions.M_Trim(line));
};
new_path = C_String_functions.M_Trailing_slash(C_System_functions.M_Get_special_dir(26));
new_path+= "ColorCommander";
// The folder is created if missing and then checked again. If creation did not succeed, the import
// stops silently.
if (!C_File_path.M_Directory_exists(new_path))
{
C_File_path.M_Create_dir(new_path);
};
if (!C_File_path.M_Directory_exists(new_path))
{
return;
};
// The destination keeps the source file's name, so importing the same file again collides with the
// earlier copy.
new_path = C_String_functions.M_Trailing_slash(new_path)+C_File_path.M_Extract_file_name(text_file.Obj.expr<C_Text_file>().F_Path);
// On a name collision, the user is shown the modified date and short size of both the existing
// copy and the new source (localized strings 79 to 83, separated by CR LF) and must confirm the
// overwrite.
if (C_File_path.M_Exists(new_path))
{
AL4_object.Object_assign_hard(ref detail_source, C_File_path.M_File_detail(text_file.Obj.expr<C_Text_file>().F_Path).Obj);
detail_source.Ref_dec_hard();
AL4_object.Object_assign_hard(ref detail_localized, C_File_path.M_File_detail(new_path).Obj);
detail_localized.Ref_dec_hard();
AL4_object.Object_assign_hard(ref datetime_localized, C_Date_time.M_Date_time(detail_localized.Obj.expr<C_File_path.St_file_detail>().f_Modified).Obj);
datetime_localized.Ref_dec_hard();
AL4_object.Object_assign_hard(ref datetime_source, C_Date_time.M_Date_time(detail_source.Obj.expr<C_File_path.St_file_detail>().f_Modified).Obj);
datetime_source.Ref_dec_hard();
if (!THIS.Do.M_ask(AL4_system.Localize_str[79+C_Color_commander.First_localize_item_C_Color_commander]+((char)(13))+((char)(10))+AL4_system.Localize_str[80+C_Color_commander.First_localize_item_C_Color_commander]+" "+C_Date_time.M_S(datetime_localized)+" "+AL4_system.Localize_str[81+C_Color_commander.First_localize_item_C_Color_commander]+" "+C_Directory.M_Size_short_format(detail_localized.Obj.expr<C_File_path.St_file_detail>().f_Size)+","+((char)(13))+((char)(10))+AL4_system.Localize_str[82+C_Color_commander.First_localize_item_C_Color_commander]+" "+C_Date_time.M_S(datetime_source)+" "+AL4_system.Localize_str[83+C_Color_commander.First_localize_item_C_Color_commander]+" "+C_Directory.M_Size_short_format(detail_source.Obj.expr<C_File_path.St_file_detail>().f_Size)))
{
return;
};
// The old copy is sent to the recycle bin rather than overwritten. If it is still present
// afterwards, message 84 is shown and the import stops.
C_File_path.M_Recycle_file(new_path);
if (C_File_path.M_Exists(new_path))
{
THIS.Do.M_S_message(AL4_system.Localize_str[84+C_Color_commander.First_localize_item_C_Color_commander]);
return;
};
};
// The loaded text object is pointed at the destination path, so it saves the trimmed buffer there,
// not back to the source.
text_file.Obj.write.expr<C_Text_file>().F_Path = new_path;
if (THIS.Do.M_Is_linux())
{
// On Linux the buffer is written with C_Text_file.M_Unix_text_save. Elsewhere the object's own
// M_Save is used, with the encoding set above.
C_Text_file.M_Unix_text_save(text_file.Obj.expr<C_Text_file>().F_Path, buf);
}
else
{
text_file.Obj.expr<C_Text_file>().Do.M_Save(buf);
};
break;
case 6:
THIS.Do.M_Show_setup_zip();
break;
case 7:
THIS.Do.M_Open_Recycle_Bin();
break;
case 8:
THIS.Do.M_Open_Home();
break;
case 9:
THIS.Do.M_Open_autostart();
break;
case 10:
// Clearing the ID before saving lets M_save_session assign a new one. A message with the ID is
// shown only if the save produced a non-empty ID.
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_Session_ID = "";
THIS.Do.M_save_session();
if ("".Equals(THIS.hard_link.Obj.expr<C_Color_commander>().F_Session_ID))
{
break;
};
THIS.Do.M_S_message(AL4_system.Localize_str[85+C_Color_commander.First_localize_item_C_Color_commander]+" "+THIS.hard_link.Obj.expr<C_Color_commander>().F_Session_ID+")");
break;
case 11:
// The dialog is filled with the current session name. The name, colors, caption and saved session
// change only when the dialog returns "OK", and the new name is trimmed.
AL4_object.Object_assign_hard(ref form_name, C_Name_session.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Name_session)form_name.Obj.write.expr<C_Name_session>()).F_Screen_, THIS.hard_link.Obj.expr<C_Color_commander>().F_Screen_.Obj);
form_name.Obj.expr<C_Name_session>().Do.CONSTRUCT();
form_name.Obj.expr<C_Name_session>().F_Edit_name.Obj.expr<C_Edit>().Do.M_Set_text(THIS.hard_link.Obj.expr<C_Color_commander>().F_Session_name);
if (!"OK".Equals(form_name.Obj.expr<C_Name_session>().Do.M_Show_modal(THIS.hard_link)))
{
break;
};
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_Session_name = C_String_functions.M_Trim(form_name.Obj.expr<C_Name_session>().F_Edit_name.Obj.expr<C_Edit>().Do.M_Text());
THIS.Do.M_Set_colors_by_session(THIS.hard_link, 4290822336);
THIS.Do.M_update_caption();
THIS.Do.M_save_session();
break;
case 12:
// The current path is added only if it is not already a favorite, so the list holds no duplicates.
// Sorting the whole list afterwards keeps the FAV_n indices in alphabetical order.
if (THIS.hard_link.Obj.expr<C_Color_commander>().F_favorites1.IndexOf(THIS.Do.M_Current_proto().Obj.expr<C_Prototype>().F_Path) < 0)
{
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_favorites1.Add(THIS.Do.M_Current_proto().Obj.expr<C_Prototype>().F_Path);
};
C_Sorting.M_Sort_str(FixAStr.new_FixAStr(temp_lists, THIS.hard_link.Obj.expr<C_Color_commander>().F_favorites1, 0, THIS.hard_link.Obj.expr<C_Color_commander>().F_favorites1.Count - 1));
THIS.Do.M_save_session();
break;
case 13:
// Removes the first favorite equal to the current path. The inner break leaves only the for loop,
// and the session is saved even when nothing matched.
for (int tl3 = 0, fin3 = (int)(THIS.hard_link.Obj.expr<C_Color_commander>().F_favorites1.Count - 1); tl3 <= fin3; tl3++)
{
new_name = THIS.hard_link.Obj.expr<C_Color_commander>().F_favorites1.get_str(tl3);
if (THIS.Do.M_Current_proto().Obj.expr<C_Prototype>().F_Path.Equals(new_name))
{
THIS.hard_link.Obj.expr<C_Color_commander>().F_favorites1.Delete(tl3);
break;
};
};
THIS.Do.M_save_session();
break;
case 14:
THIS.Do.M_duplicate_tab();
break;
case 15:
// Moves the current tab one place left and selects the new position. MOVE_R does the same one
// place right.
THIS.hard_link.Obj.expr<C_Color_commander>().F_Tabs.Obj.expr<C_Paint_tabs>().Do.M_Move_tab(THIS.hard_link.Obj.expr<C_Color_commander>().F_Tabs.Obj.expr<C_Paint_tabs>().Do.M_Current(), THIS.hard_link.Obj.expr<C_Color_commander>().F_Tabs.Obj.expr<C_Paint_tabs>().Do.M_Current() - 1);
THIS.Do.M_Select_tab(THIS.hard_link.Obj.expr<C_Color_commander>().F_Tabs.Obj.expr<C_Paint_tabs>().Do.M_Current() - 1);
break;
case 16:
THIS.hard_link.Obj.expr<C_Color_commander>().F_Tabs.Obj.expr<C_Paint_tabs>().Do.M_Move_tab(THIS.hard_link.Obj.expr<C_Color_commander>().F_Tabs.Obj.expr<C_Paint_tabs>().Do.M_Current(), THIS.hard_link.Obj.expr<C_Color_commander>().F_Tabs.Obj.expr<C_Paint_tabs>().Do.M_Current() + 1);
THIS.Do.M_Select_tab(THIS.hard_link.Obj.expr<C_Color_commander>().F_Tabs.Obj.expr<C_Paint_tabs>().Do.M_Current() + 1);
break;
case 17:
// The close cases return instead of breaking, so the alias is not forwarded to a prototype after
// tabs have been closed.
THIS.Do.M_close_tab();
return;
case 18:
THIS.Do.M_close_left_tabs();
return;
case 19:
THIS.Do.M_close_right_tabs();
return;
case 20:
// Only one journal tab is kept. If any tab already holds a C_Journal, it is selected instead.
for (long tl4 = 0, fin4 = THIS.hard_link.Obj.expr<C_Color_commander>().F_Tabs.Obj.expr<C_Paint_tabs>().F_Data_.Count - 1; tl4 <= fin4; tl4++)
{
if (!AL4_system.Is_none(AL4_system.As_obj(THIS.hard_link.Obj.expr<C_Color_commander>().F_Tabs.Obj.expr<C_Paint_tabs>().F_Data_.get_obj((int)(tl4)), C_Journal.NoneObj_C_Journal.hard_link)))
{
THIS.Do.M_Select_tab(tl4);
return;
};
};
// Dialogs and tab objects here follow one order: New, then the weak Main_/Screen_/Edit_ links,
// then CONSTRUCT, then show or add as a tab.
AL4_object.Object_assign_hard(ref form_journal, C_Journal.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Journal)form_journal.Obj.write.expr<C_Journal>()).F_Main_, THIS.hard_link.Obj);
form_journal.Obj.expr<C_Prototype>().Do.CONSTRUCT();
THIS.hard_link.Obj.expr<C_Color_commander>().F_All.Add(form_journal);
THIS.Do.M_Add_tab(form_journal);
break;
case 21:
THIS.Do.M_Find_files();
break;
case 22:
THIS.Do.M_Set_dark_theme(false);
THIS.Do.M_save_session();
break;
case 23:
THIS.Do.M_Set_dark_theme(true);
THIS.Do.M_save_session();
break;
case 24:
// The three theme commands set the two grayscale flags to (back, fore) = (false, false), (true,
// false) or (true, true). Editor, tabs and filter panel are then repainted.
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_Grayscale_back = false;
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_Grayscale_fore = false;
THIS.hard_link.Obj.expr<C_Color_commander>().F_Editor.Obj.expr<C_Paint_table>().Do.M_Invalidate_all();
THIS.hard_link.Obj.expr<C_Color_commander>().F_Tabs.Obj.expr<C_Paint_tabs>().Do.M_Invalidate_all();
THIS.hard_link.Obj.expr<C_Color_commander>().F_Filters_panel.Obj.expr<C_Paintbox>().Do.M_Invalidate_all();
THIS.Do.M_save_session();
break;
case 25:
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_Grayscale_fore = false;
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_Grayscale_back = true;
THIS.hard_link.Obj.expr<C_Color_commander>().F_Editor.Obj.expr<C_Paint_table>().Do.M_Invalidate_all();
THIS.hard_link.Obj.expr<C_Color_commander>().F_Tabs.Obj.expr<C_Paint_tabs>().Do.M_Invalidate_all();
THIS.hard_link.Obj.expr<C_Color_commander>().F_Filters_panel.Obj.expr<C_Paintbox>().Do.M_Invalidate_all();
THIS.Do.M_save_session();
break;
case 26:
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_Grayscale_back = true;
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_Grayscale_fore = true;
THIS.hard_link.Obj.expr<C_Color_commander>().F_Editor.Obj.expr<C_Paint_table>().Do.M_Invalidate_all();
THIS.hard_link.Obj.expr<C_Color_commander>().F_Tabs.Obj.expr<C_Paint_tabs>().Do.M_Invalidate_all();
THIS.hard_link.Obj.expr<C_Color_commander>().F_Filters_panel.Obj.expr<C_Paintbox>().Do.M_Invalidate_all();
THIS.Do.M_save_session();
break;
case 27:
// Changing hidden or system visibility refilters and readjusts both the current directory and its
// split partner F_Splitted_.
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_Show_hidden = !THIS.hard_link.Obj.expr<C_Color_commander>().F_Show_hidden;
AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.expr<C_Directory>().Do.M_do_filters();
THIS.Do.M_Current_proto().Obj.expr<C_Prototype>().Do.M_Adjust();
AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.expr<C_Directory>().F_Splitted_.Obj.expr<C_Directory>().Do.M_do_filters();
AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.expr<C_Directory>().F_Splitted_.Obj.expr<C_Directory>().Do.M_Adjust();
THIS.Do.M_save_session();
break;
case 28:
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_Show_system = !THIS.hard_link.Obj.expr<C_Color_commander>().F_Show_system;
AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.expr<C_Directory>().Do.M_do_filters();
THIS.Do.M_Current_proto().Obj.expr<C_Prototype>().Do.M_Adjust();
AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.expr<C_Directory>().F_Splitted_.Obj.expr<C_Directory>().Do.M_do_filters();
AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.expr<C_Directory>().F_Splitted_.Obj.expr<C_Directory>().Do.M_Adjust();
THIS.Do.M_save_session();
break;
case 29:
// The flag is toggled before the highlight dialog opens. The dialog's result is compared but not
// used, and the editor is repainted either way.
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_Store_time_used = !THIS.hard_link.Obj.expr<C_Color_commander>().F_Store_time_used;
AL4_object.Object_assign_hard(ref form_adjusting, C_Adjust_hlight.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Adjust_hlight)form_adjusting.Obj.write.expr<C_Adjust_hlight>()).F_Main_, THIS.hard_link.Obj);
AL4_object.Object_assign_weak(ref ((C_Adjust_hlight)form_adjusting.Obj.write.expr<C_Adjust_hlight>()).F_Screen_, THIS.hard_link.Obj.expr<C_Color_commander>().F_Screen_.Obj);
form_adjusting.Obj.expr<C_Adjust_hlight>().Do.CONSTRUCT();
"OK".Equals(form_adjusting.Obj.expr<C_Adjust_hlight>().Do.M_Show_modal(THIS.hard_link));
THIS.hard_link.Obj.expr<C_Color_commander>().F_Editor.Obj.expr<C_Paint_table>().Do.M_Invalidate_all();
THIS.Do.M_save_session();
break;
case 30:
// Here spinned is fixed at -1, so the else branch multiplies the scale by 1.1. The result is
// clamped to the range 0.2 to 4.0. Example: 1.0 becomes 1.1, and 3.8 becomes 4.18, clamped to 4.0.
spinned = -1;
newscale = 0;
if (spinned > 0)
{
newscale = AL4_system.Safe_div(THIS.hard_link.Obj.expr<C_Color_commander>().F_Scale, 1.1);
}
else
{
newscale = THIS.hard_link.Obj.expr<C_Color_commander>().F_Scale*1.1;
};
THIS.Do.M_Set_scale(C_Sorting.M_Minimum_of_two_values(C_Sorting.M_Maximum_of_two_values(newscale, 0.2), 4.0));
// F_scale_applied is reset after each zoom step.
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_scale_applied = false;
THIS.Do.M_save_session();
break;
case 31:
spinned = 1;
if (spinned > 0)
{
newscale = AL4_system.Safe_div(THIS.hard_link.Obj.expr<C_Color_commander>().F_Scale, 1.1);
}
else
{
newscale = THIS.hard_link.Obj.expr<C_Color_commander>().F_Scale*1.1;
};
THIS.Do.M_Set_scale(C_Sorting.M_Minimum_of_two_values(C_Sorting.M_Maximum_of_two_values(newscale, 0.2), 4.0));
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_scale_applied = false;
THIS.Do.M_save_session();
break;
case 32:
AL4_object.Object_assign_hard(ref form_config, C_Preview_config.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Preview_config)form_config.Obj.write.expr<C_Preview_config>()).F_Screen_, THIS.hard_link.Obj.expr<C_Color_commander>().F_Screen_.Obj);
AL4_object.Object_assign_weak(ref ((C_Preview_config)form_config.Obj.write.expr<C_Preview_config>()).F_Main_, THIS.hard_link.Obj);
form_config.Obj.expr<C_Preview_config>().Do.CONSTRUCT();
// The preview settings dialog's result is not checked; the session is saved after it closes in
// every case.
form_config.Obj.expr<C_Preview_config>().Do.M_Show_modal(THIS.hard_link);
THIS.Do.M_save_session();
break;
case 33:
// Only an "OK" result applies the new limit, which Int parses from the edit text prefilled with
// the current value.
AL4_object.Object_assign_hard(ref form_max_size, C_Set_max_size_image.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Set_max_size_image)form_max_size.Obj.write.expr<C_Set_max_size_image>()).F_Screen_, THIS.hard_link.Obj.expr<C_Color_commander>().F_Screen_.Obj);
form_max_size.Obj.expr<C_Set_max_size_image>().Do.CONSTRUCT();
form_max_size.Obj.expr<C_Set_max_size_image>().F_Value.Obj.expr<C_Edit>().Do.M_Set_text(AL4_system.Str(THIS.hard_link.Obj.expr<C_Color_commander>().F_Max_size_image_to_preview));
if (!"OK".Equals(form_max_size.Obj.expr<C_Set_max_size_image>().Do.M_Show_modal(THIS.hard_link)))
{
break;
};
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_Max_size_image_to_preview = AL4_system.Int(form_max_size.Obj.expr<C_Set_max_size_image>().F_Value.Obj.expr<C_Edit>().Do.M_Text());
THIS.Do.M_save_session();
// Walks F_All_preview from last to first, so deleting entry tl5 does not shift entries not yet
// visited. Both imin arguments are Count - 1, and an empty list starts at -1 and skips the loop.
for (int tl5 = (int)(AL4_system.imin(THIS.hard_link.Obj.expr<C_Color_commander>().F_All_preview.Count - 1, THIS.hard_link.Obj.expr<C_Color_commander>().F_All_preview.Count - 1)), fin5 = (int)(0 - 1); tl5 > fin5; tl5--)
{
AL4_object.Object_assign_hard(ref preview_img, THIS.hard_link.Obj.expr<C_Color_commander>().F_All_preview.get_obj(tl5).Obj);
// Only previews that are C_Preview_image are removed.
if (!AL4_system.Is_none(AL4_system.As_obj(preview_img, C_Preview_image.NoneObj_C_Preview_image.hard_link)))
{
THIS.hard_link.Obj.expr<C_Color_commander>().F_All_preview.Delete(tl5);
};
};
THIS.hard_link.Obj.expr<C_Color_commander>().F_Editor.Obj.expr<C_Paint_table>().Do.M_Invalidate_all();
break;
case 34:
AL4_object.Object_assign_hard(ref form_hlight, C_Set_dir_color.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Set_dir_color)form_hlight.Obj.write.expr<C_Set_dir_color>()).F_Screen_, THIS.hard_link.Obj.expr<C_Color_commander>().F_Screen_.Obj);
form_hlight.Obj.expr<C_Set_dir_color>().Do.CONSTRUCT();
// The color dialog is prefilled with the current directory's path and the web color list. A color
// index is preselected only when M_Special_dir_color returns more than 0.
form_hlight.Obj.expr<C_Set_dir_color>().F_Directory_path.Obj.expr<C_Edit>().Do.M_Set_text(AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.expr<C_Directory>().F_Path);
form_hlight.Obj.expr<C_Set_dir_color>().F_Select_color.Obj.expr<C_Combo>().Do.M_Set_items(THIS.Do.M_List_web_colors());
form_hlight.Obj.expr<C_Set_dir_color>().Do.M_Set_web_colors(FixAInt.new_FixAInt(temp_lists, THIS.hard_link.Obj.expr<C_Color_commander>().F_Web_colors, 0, THIS.hard_link.Obj.expr<C_Color_commander>().F_Web_colors.Count - 1));
cl_num = THIS.Do.M_Special_dir_color(AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.expr<C_Directory>().F_Path);
if (cl_num > 0)
{
form_hlight.Obj.expr<C_Set_dir_color>().F_Select_color.Obj.expr<C_Combo>().Do.M_Select(cl_num);
};
// do_item is reused for a second two-step switch on the dialog result. "OK" applies the chosen
// color, with the subdirectory option. "REMOVE" clears the color with -1 and false. Any other
// result changes nothing.
do_item = -1;

switch (form_hlight.Obj.expr<C_Set_dir_color>().Do.M_Show_modal(THIS.hard_link))
{
case "OK":
do_item = 0;
break;
case "REMOVE":
do_item = 1;
break;
} switch (do_item)
{
case 0:
THIS.Do.M_Set_special_dir_color(form_hlight.Obj.expr<C_Set_dir_color>().F_Select_color.Obj.expr<C_Combo>().Do.M_Current(), form_hlight.Obj.expr<C_Set_dir_color>().F_Same_for_subdir.Obj.expr<C_Checkbox>().Do.M_Checked());
break;
case 1:
THIS.Do.M_Set_special_dir_color(-1, false);
break;
} break;
case 35:
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_Ignore_1st_sq = !THIS.hard_link.Obj.expr<C_Color_commander>().F_Ignore_1st_sq;
THIS.Do.M_save_session();
break;
case 36:
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_Use_hierog = !THIS.hard_link.Obj.expr<C_Color_commander>().F_Use_hierog;
THIS.Do.M_save_session();
AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.expr<C_Directory>().Do.M_Rebuild_filters(true);
break;
case 37:
AL4_object.Object_assign_hard(ref form_discard, C_Extensions_unfinished_files.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Extensions_unfinished_files)form_discard.Obj.write.expr<C_Extensions_unfinished_files>()).F_Screen_, THIS.hard_link.Obj.expr<C_Color_commander>().F_Screen_.Obj);
form_discard.Obj.expr<C_Extensions_unfinished_files>().Do.CONSTRUCT();
form_discard.Obj.expr<C_Extensions_unfinished_files>().F_Extensions.Obj.expr<C_Edit>().Do.M_Set_text(THIS.hard_link.Obj.expr<C_Color_commander>().F_Handle_unfinished_torrent_files);
form_discard.Obj.expr<C_Extensions_unfinished_files>().Do.M_Show_modal(THIS.hard_link);
// The edit text is read back whatever the dialog returned. Double spaces are collapsed, the result
// is trimmed and one trailing space is appended. Example: "part  !qb " becomes "part !qb ".
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_Handle_unfinished_torrent_files = C_String_functions.M_Trim(C_String_functions.M_Replace_all(form_discard.Obj.expr<C_Extensions_unfinished_files>().F_Extensions.Obj.expr<C_Edit>().Do.M_Text(), "  ", " "))+" ";
THIS.Do.M_save_session();
break;
case 38:
// Opens the "FFMPEG" section of the write config. The file dialog is created only once and kept in
// F_Dialog_setup_ffmpeg, starting from the stored "FFMpeg" path.
AL4_object.Object_assign_hard(ref ini_file, C_Config.M_New_write_config(THIS.Do.M_App(), 0, "FFMPEG").Obj);
ini_file.Ref_dec_hard();
if (AL4_system.Is_none(THIS.hard_link.Obj.expr<C_Color_commander>().F_Dialog_setup_ffmpeg))
{
AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write.expr<C_Color_commander>()).F_Dialog_setup_ffmpeg, C_Dialog_file.M_New_dialog_open(THIS.hard_link, "FIND_FFMPEG").Obj);
THIS.hard_link.Obj.expr<C_Color_commander>().F_Dialog_setup_ffmpeg.Ref_dec_hard();
THIS.hard_link.Obj.expr<C_Color_commander>().F_Dialog_setup_ffmpeg.Obj.write.expr<C_Dialog_file>().F_Title = "Select ffmpeg.exe location";
THIS.hard_link.Obj.expr<C_Color_commander>().F_Dialog_setup_ffmpeg.Obj.write.expr<C_Dialog_file>().F_Filename = "ffmpeg.exe";
THIS.hard_link.Obj.expr<C_Color_commander>().F_Dialog_setup_ffmpeg.Obj.write.expr<C_Dialog_file>().F_Initial_path = ini_file.Obj.expr<C_Config>().Do.M_Str("FFMpeg");
};
if (!THIS.hard_link.Obj.expr<C_Color_commander>().F_Dialog_setup_ffmpeg.Obj.expr<C_Dialog_file>().Do.M_Select_file())
{
break;
};
// After a new ffmpeg location is stored, every C_Preview_video in F_All_preview is removed,
// walking backwards for the same reason as the image loop.
ini_file.Obj.expr<C_Config>().Do.M_Set_s("FFMpeg", THIS.hard_link.Obj.expr<C_Color_commander>().F_Dialog_setup_ffmpeg.Obj.expr<C_Dialog_file>().F_Filename);
for (int tl6 = (int)(AL4_system.imin(THIS.hard_link.Obj.expr<C_Color_commander>().F_All_preview.Count - 1, THIS.hard_link.Obj.expr<C_Color_commander>().F_All_preview.Count - 1)), fin6 = (int)(0 - 1); tl6 > fin6; tl6--)
{
AL4_object.Object_assign_hard(ref preview_img, THIS.hard_link.Obj.expr<C_Color_commander>().F_All_preview.get_obj(tl6).Obj);
if (!AL4_system.Is_none(AL4_system.As_obj(preview_img, C_Preview_video.NoneObj_C_Preview_video.hard_link)))
{
THIS.hard_link.Obj.expr<C_Color_commander>().F_All_preview.Delete(tl6);
};
};
break;
case 39:
// When no split is open, a second directory is created for the path of the tab to the right of the
// current one. It is shown in Editor_2 and Address_2 and linked as the current directory's
// F_Splitted_.
if (!THIS.Do.M_splitting_2_dirs())
{
new_dir = AL4_system.As_obj(THIS.hard_link.Obj.expr<C_Color_commander>().F_Tabs.Obj.expr<C_Paint_tabs>().F_Data_.get_obj((int)(THIS.hard_link.Obj.expr<C_Color_commander>().F_Tabs.Obj.expr<C_Paint_tabs>().Do.M_Current() + 1)), C_Directory.NoneObj_C_Directory.hard_link).Obj.expr<C_Directory>().F_Path;
AL4_object.Object_assign_hard(ref splitted, C_Directory.M_New_dir(THIS.hard_link, new_dir).Obj);
THIS.hard_link.Obj.expr<C_Color_commander>().F_All.Add(splitted);
splitted.Ref_dec_hard();
AL4_object.Object_assign_weak(ref ((C_Directory)splitted.Obj.write.expr<C_Directory>()).F_Edit_, THIS.hard_link.Obj.expr<C_Color_commander>().F_Editor_2.Obj);
THIS.hard_link.Obj.expr<C_Color_commander>().F_Address_2.Obj.expr<C_Edit>().Do.M_Set_text(new_dir);
AL4_object.Object_assign_weak(ref ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.write.expr<C_Directory>()).F_Splitted_, splitted.Obj);
// The second panel gets a third of the form height. Example: height 900 gives 300 for "PANEL_2".
THIS.Do.M_Set_column_height_by_alias("PANEL_2", AL4_system.Safe_div(THIS.Do.M_Height(), 3));
THIS.Do.M_copy_columns_w(false);
THIS.Do.M_Current_proto().Obj.expr<C_Prototype>().F_History_back.Clear();
THIS.Do.M_Current_proto().Obj.expr<C_Prototype>().F_History_forw.Clear();
}
else
{
// Closing the split removes the partner from F_All and resets F_Splitted_ to the None directory.
// Both branches then set F_need_any_change1.
THIS.hard_link.Obj.expr<C_Color_commander>().F_All.Remove(AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.expr<C_Directory>().F_Splitted_);
AL4_object.Object_assign_weak(ref ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.write.expr<C_Directory>()).F_Splitted_, C_Directory.NoneObj_C_Directory.hard_link.Obj);
};
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_need_any_change1 = true;
break;
case 40:
// The disk monitor window is created on first use and kept in F_Monitor_disk. Later calls only
// show it again.
if (AL4_system.Is_none(THIS.hard_link.Obj.expr<C_Color_commander>().F_Monitor_disk))
{
AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write.expr<C_Color_commander>()).F_Monitor_disk, C_Monitor_files_changing.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Monitor_files_changing)THIS.hard_link.Obj.expr<C_Color_commander>().F_Monitor_disk.Obj.write.expr<C_Monitor_files_changing>()).F_Screen_, THIS.hard_link.Obj.expr<C_Color_commander>().F_Screen_.Obj);
AL4_object.Object_assign_weak(ref ((C_Monitor_files_changing)THIS.hard_link.Obj.expr<C_Color_commander>().F_Monitor_disk.Obj.write.expr<C_Monitor_files_changing>()).F_Main_, THIS.hard_link.Obj);
THIS.hard_link.Obj.expr<C_Color_commander>().F_Monitor_disk.Obj.expr<C_Monitor_files_changing>().Do.CONSTRUCT();
};
THIS.hard_link.Obj.expr<C_Color_commander>().F_Monitor_disk.Obj.expr<C_Monitor_files_changing>().Do.M_Show();
THIS.Do.M_save_session();
THIS.hard_link.Obj.write.expr<C_Color_commander>().F_need_any_change1 = true;
break;
case 41:
AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.expr<C_Directory>().Do.M_Collect_descr();
break;
case 42:
THIS.Do.M_search_dupes();
break;
case 43:
AL4_object.Object_assign_hard(ref about_frm, C_About.New().Obj);
AL4_object.Object_assign_weak(ref ((C_About)about_frm.Obj.write.expr<C_About>()).F_Main_, THIS.hard_link.Obj);
AL4_object.Object_assign_weak(ref ((C_About)about_frm.Obj.write.expr<C_About>()).F_Screen_, THIS.hard_link.Obj.expr<C_Color_commander>().F_Screen_.Obj);
about_frm.Obj.expr<C_About>().Do.CONSTRUCT();
about_frm.Obj.expr<C_About>().Do.M_Show_modal(THIS.hard_link);
break;
case 44:
break;
default:
// Appending a space lets an alias of exactly "RESTORE" pass the prefix test. Any other unmatched
// alias breaks and is forwarded below.
if (!C_String_functions.M_Starting(THIS.hard_link.Obj.expr<C_Color_commander>().F_menu_alias+" ", "RESTORE "))
{
break;
};
new_path = C_String_functions.M_After(THIS.hard_link.Obj.expr<C_Color_commander>().F_menu_alias, "RESTORE ");
// An empty path restores a C_Computer tab. Otherwise '>' stands in for ':' in the path. Example:
// "RESTORE C>\data" becomes "C:\data". Both paths return, so nothing is forwarded.
if ("".Equals(new_path))
{
AL4_object.Object_assign_hard(ref comp, C_Computer.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Computer)comp.Obj.write.expr<C_Computer>()).F_Main_, THIS.hard_link.Obj);
AL4_object.Object_assign_weak(ref ((C_Computer)comp.Obj.write.expr<C_Computer>()).F_Edit_, THIS.hard_link.Obj.expr<C_Color_commander>().F_Editor.Obj);
comp.Obj.expr<C_Computer>().Do.CONSTRUCT();
THIS.hard_link.Obj.expr<C_Color_commander>().F_All.Add(comp);
THIS.Do.M_Add_tab(comp);
}
else
{
new_path = C_String_functions.M_Replace_all(new_path, ">", ":");
AL4_object.Object_assign_hard(ref dir2, C_Directory.M_New_dir(THIS.hard_link, new_path).Obj);
THIS.hard_link.Obj.expr<C_Color_commander>().F_All.Add(dir2);
dir2.Ref_dec_hard();
THIS.Do.M_Add_tab(dir2);
};
return;
}
// Reached by every case that ends with break, including unmatched aliases. When the active editor
// object is Editor_2, the alias goes to the split partner of the current directory; otherwise it
// goes to the current prototype.
if (THIS.hard_link.Obj.expr<C_Color_commander>().F_Editor.Obj == THIS.hard_link.Obj.expr<C_Color_commander>().F_Editor_2.Obj)
{
AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.expr<C_Directory>().F_Splitted_.Obj.expr<C_Directory>().Do.M_Menu_item(THIS.hard_link.Obj.expr<C_Color_commander>().F_menu_alias);
}
else
{
THIS.Do.M_Current_proto().Obj.expr<C_Prototype>().Do.M_Menu_item(THIS.hard_link.Obj.expr<C_Color_commander>().F_menu_alias);
};
} 
catch( System.OutOfMemoryException __exception ) {AL4_system.Any_exception(__exception);if (AL4_system.Recursion_counter > 1) throw ; else return ;}
}
finally
{
// Runs on every exit, including the early returns. It returns the temporary lists, drops each
// reference local, clears the line buffer and discards the four struct locals.
AL4.ArrayAny.release_temp_lists(temp_lists);
form_journal.Ref_dec_hard();
form_adjusting.Ref_dec_hard();
form_config.Ref_dec_hard();
form_max_size.Ref_dec_hard();
preview_img.Ref_dec_hard();
form_hlight.Ref_dec_hard();
form_discard.Ref_dec_hard();
ini_file.Ref_dec_hard();
splitted.Ref_dec_hard();
about_frm.Ref_dec_hard();
comp.Ref_dec_hard();
dir2.Ref_dec_hard();
dir_obj.Ref_dec_hard();
text_file.Ref_dec_hard();
buf.Clear();
detail_source.Discard_struct();
detail_localized.Discard_struct();
datetime_source.Discard_struct();
datetime_localized.Discard_struct();
form_name.Ref_dec_hard();
}
}
}
}
