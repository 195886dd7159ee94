/*
 * Handles clicks on the commander window's controls and carries out the move one folder up.
 * M_click reads the sender alias and dispatches to a case: stopping playback, tracking the last
 * and previous active panels, building popup menus for the address, tabs and favorites, history
 * steps, or M_Do_level_up. M_Do_level_up asks the current panel for its level-up command and
 * builds either a C_Computer view or a new C_Directory for the target. It then carries history and
 * view settings over, keeps a split partner panel in line with the new path, puts the new view
 * into the current tab and saves the session. Both methods share AL4_system.Recursion_counter and
 * rethrow a caught exception only when an outer call is still running.
 */
using System;
using AL4;
using System.Collections.Generic;

namespace EvviTor
{
public partial class Methods_C_Color_commander : Methods_C_Form_common
{

/// <summary>
/// The depth check throws before the counter is incremented, so the finally block decrements only
/// for calls that passed the check. The catch reports the exception and rethrows it only when the
/// counter is above 1, so the outermost click swallows it.
/// </summary>
override public void M_click() { if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); try { ++AL4_system.Recursion_counter;
// st collects the popup menu text line by line, and item holds one favorite while that text is
// built.
string st = ""; string item = "";
// Every case that ends with break falls through to the filters panel repaint and M_Any_change
// after the switch. An unrecognized alias hits default: return and skips both.
try {

// sender="STOP_PLAYER" or "HISTORY_BACK"
switch (THIS.Do.M_sender_alias())
{ case "STOP_PLAYER":
{THIS.Do.M_Silent_all_except(C_Preview.NoneObj_C_Preview.hard_link);
} break; case "LINK_TO_MON":
{((C_Monitor_files_changing)THIS.F_Monitor_disk.Obj).Do.M_Show();

} break; case "STATUS":
{if (THIS.F_Last_active.Obj != THIS.Do.M_Current_proto().Obj)
 { if (THIS.F_Prev_active.Obj != THIS.F_Last_active.Obj) AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Prev_active, THIS.F_Last_active.Obj);
// Last_active moves to the current panel only when the current panel has changed. Its old value is
// first copied into Prev_active unless the two already match, which gives BACK_TO_LAST a different
// panel to activate.
AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Last_active, THIS.Do.M_Current_proto().Obj);
THIS.F_Last_active.Ref_dec_hard();
}
} break; case "BACK_TO_LAST":
{if (THIS.F_Prev_active.Obj != THIS.Do.M_Current_proto().Obj)
{THIS.Do.M_activate_tab_by_obj(THIS.F_Prev_active);} 
} break; case "LABEL_ADDRESS":
{((C_Timer)THIS.F_Timer_refresh.Obj).Do.M_Set_active(false); // INACTIVATE TIMER OF REFRESH CONTENT
// The menu text comes from M_Common_menu and goes straight to the popup, with the refresh timer
// already stopped on the line above.
st=THIS.Do.M_Common_menu();
THIS.Do.M_popup_menu(st);
} break; case "TAB_ADD_CLOSE":
{switch (((C_Paint_turtle)THIS.F_Tab_add_close.Obj).F_Current) // sender="TAB_ADD_CLOSE"
{ case "PLUS_TAB":
{if ("linux".Length > 1 && C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("linux") >= 0) THIS.Do.M_duplicate_tab(); else THIS.Do.M_popup_menu(THIS.Do.M_tabs_to_add());
} break; case "CLOSE_TAB":
{if (((C_Paint_tabs)THIS.F_Tabs.Obj).Do.M_Count() > 1) THIS.Do.M_close_tab(); 
} break; default: break;}
} break; case "HISTORY_BACK":
{THIS.Do.M_history_back();
} break; case "HISTORY_FORWARD":
{THIS.Do.M_history_forward();
} break; case "LEVEL_UP":
{THIS.Do.M_Do_level_up();
} break; case "FAVORITES":
{st+="ADD_TO_FAV"+C_String_functions.M_if(((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Path.Equals(""),",disabled")+":"+AL4_system.Localize_str[86+C_Color_commander.First_localize_item_C_Color_commander]+"\r\n";
// Menu lines take the form ID[,disabled]:caption ending in CRLF. ADD_TO_FAV is disabled when the
// current path is empty, and DEL_FAV is disabled when that path is not in F_favorites1, so
// deleting is offered only for a listed path.
st+="DEL_FAV"+C_String_functions.M_if(THIS.F_favorites1.IndexOf(((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Path)<0,",disabled")+":"+AL4_system.Localize_str[87+C_Color_commander.First_localize_item_C_Color_commander]+"\r\n";
// A line holding only "-" separates the two commands from the favorite entries.
st+="-\r\n";
// Each favorite gets an ID from its position. For example, a third entry "/srv/data/" gives the
// line "FAV_2:/srv/data/".
for (int Forv_counter = THIS.F_favorites1.Count, i = 0; i<Forv_counter; i++) { item = THIS.F_favorites1.get_str(i); st+="FAV_"+AL4_system.Str(i)+":"+item+"\r\n"; }
((C_Timer)THIS.F_Timer_refresh.Obj).Do.M_Set_active(false); // INACTIVATE TIMER OF REFRESH CONTENT
// The refresh timer is stopped before the popup opens, as in the LABEL_ADDRESS case.
THIS.Do.M_popup_menu(st);
} break; default: return;
}; ((C_Paintbox)THIS.F_Filters_panel.Obj).Do.M_Invalidate_all(); THIS.Do.M_Any_change();
} catch (TooDeepRecursionException exception) {AL4_system.Any_exception(exception); if (AL4_system.Recursion_counter > 1) throw; } } finally { --AL4_system.Recursion_counter; } }

/// <summary>
/// command is read by position: [0] is the target path and [1] the editor line. In the directory
/// branch, [2] and [3] also give the selection and the filter. A target of "/" or "" leads to the
/// C_Computer branch. Any other target creates a C_Directory that copies the sort order, direction,
/// columns and compact view from the panel being left.
/// </summary>
public virtual void M_Do_level_up()
{
// replace_q is set to true before it is read, so source is removed from F_All in both branches
// once its history has been copied. source keeps the panel being left so its settings can still be
// read after the tab is replaced.
string parent = ""; DynAStr command = new DynAStr(); bool replace_q = false; Ref_obj source = C_Prototype.NoneObj_C_Prototype.hard_link;
// saver1 holds the editor's top line from before the switch and becomes the second field of the
// history entry pushed onto the new view.
long saver1 = (long)0; string path1 = ""; Ref_obj new_proto = C_Prototype.NoneObj_C_Prototype.hard_link;
Ref_obj computer = C_Computer.NoneObj_C_Computer.hard_link; Ref_obj opened_dir = C_Prototype.NoneObj_C_Prototype.hard_link; string path_m = "";
string path2 = ""; string src = ""; double new_line_height = (double)0; string item = "";
// The Ref_obj locals start as none objects, not null. The finally block releases each of them,
// whichever branch ran.
Ref_obj split_dir = C_Directory.NoneObj_C_Directory.hard_link; Ref_obj dest = C_Directory.NoneObj_C_Directory.hard_link;
try
{


// For example, "/home/user/docs/" loses its ending separator, giving "/home/user/docs". Its last
// name "docs" then gets a trailing slash, giving "docs/". The directory branch selects this name
// at the end.
parent = C_String_functions.M_Trailing_slash(C_File_path.M_Extract_file_name(C_String_functions.M_Remove_ending(((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Path, C_String_functions.M_Path_sep())));

// Playback is silenced only when the current panel is a directory whose last preview is an audio
// preview. As_obj returns the none object for any other type, so Is_none is true and nothing is
// silenced.
if (!AL4_system.Is_none(AL4_system.As_obj(((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Last_preview_, C_Preview_audio.NoneObj_C_Preview_audio.hard_link))) THIS.Do.M_Silent_all_except(C_Preview.NoneObj_C_Preview.hard_link); // silence the player

// The level-up command is taken from the panel being left before any window state changes.
command.Add(((C_Prototype)THIS.Do.M_Current_proto().Obj).Do.M_Level_up()); replace_q=true; AL4_object.Object_assign_hard(ref source,THIS.Do.M_Current_proto().Obj);
source.Ref_dec_hard(); saver1=((C_Paint_table)THIS.F_Editor.Obj).Do.M_Top_line();

// In the root branch, path1 keeps the path being left for M_Select_disk at the end. The new
// computer gets weak links to this window and the main editor before CONSTRUCT runs and before it
// joins F_All.
if ("/".Equals(command.get_str(0)) || "".Equals(command.get_str(0)))
{((C_Prototype)source.Obj.write).F_No_more = true; path1=((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Path; AL4_object.Object_assign_hard(ref computer,C_Computer.New().Obj); AL4_object.Object_assign_weak(ref ((C_Computer)computer.Obj.write).F_Main_,THIS.hard_link.Obj); AL4_object.Object_assign_weak(ref ((C_Computer)computer.Obj.write).F_Edit_,((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj); ((C_Computer)computer.Obj).Do.CONSTRUCT(); ((C_Color_commander)THIS.hard_link.Obj).F_All.Add(computer); AL4_object.Object_assign_hard(ref new_proto,computer.Obj); AL4_object.Object_assign_hard(ref opened_dir,C_Prototype.NoneObj_C_Prototype.hard_link.Obj); AL4_object.Object_assign_hard(ref split_dir,C_Directory.NoneObj_C_Directory.hard_link.Obj); new_line_height=(double)24*(double)((C_Color_commander)THIS.hard_link.Obj).F_Scale;
// The root view uses a line height of 24 times F_Scale, for example 36 at scale 1.5. M_Near skips
// the reset when the height already matches.
if (!C_Mathematics.M_Near(((C_Paint_table)THIS.F_Editor.Obj).F_Line_height, new_line_height)) ((C_Paint_table)THIS.F_Editor.Obj).Do.M_Set_line_height(new_line_height);
// opened_dir is the object held by the current tab before it is replaced. Its split partner and
// its class name are compared further down.
AL4_object.Object_assign_hard(ref opened_dir,AL4_system.As_obj(((C_Paint_tabs)THIS.F_Tabs.Obj).F_Data_.get_obj((int)((C_Paint_tabs)THIS.F_Tabs.Obj).Do.M_Current()),C_Prototype.NoneObj_C_Prototype.hard_link).Obj);
// The back and forward lists are copied item by item, so the new view continues the same trail.
for (int Forv_counter = ((C_Prototype)source.Obj).F_History_back.Count, i = 0; i<Forv_counter; i++) { item = ((C_Prototype)source.Obj).F_History_back.get_str(i); ((C_Prototype)new_proto.Obj.write).F_History_back.Add(item); }
for (int Forv_counter = ((C_Prototype)source.Obj).F_History_forw.Count, i = 0; i<Forv_counter; i++) { item = ((C_Prototype)source.Obj).F_History_forw.get_str(i); ((C_Prototype)new_proto.Obj.write).F_History_forw.Add(item); }
// source is removed from F_All only after its history has been copied, and the local keeps it
// until the finally block.
if (replace_q) THIS.F_All.Remove(source);

// The split partner is realigned only when the old tab had a partner and the new view casts to
// C_Directory. path2 is the old path and path_m the new one.
if (!AL4_system.Is_none(((C_Directory)AL4_system.As_obj(opened_dir, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_) && !AL4_system.Is_none(AL4_system.As_obj(new_proto, C_Directory.NoneObj_C_Directory.hard_link))) { path2=((C_Directory)AL4_system.As_obj(opened_dir, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Path; path_m=((C_Directory)AL4_system.As_obj(new_proto, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Path;
// For example, with path2 "/a/b/c", path_m "/a/b/" and partner "/x/y/c", the tail "c" is cut from
// the partner, giving "/x/y/". If path_m instead extends path2, the extra tail, without its
// leading separator, is appended to the partner after a trailing slash. If neither path starts
// with the other, src stays empty and no new partner is made, but the old partner still leaves
// F_All.
if (C_String_functions.M_Starting(path2, path_m)) { src=((C_Directory)((C_Directory)AL4_system.As_obj(opened_dir, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).F_Path; src=C_String_functions.M_Remove_ending(src, AL4_system.Substring(path2, path_m.Length, path2.Length-1)); } else if (C_String_functions.M_Starting(path_m, path2)) { src=C_String_functions.M_Trailing_slash(((C_Directory)((C_Directory)AL4_system.As_obj(opened_dir, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).F_Path); src+=C_String_functions.M_Remove_starting(AL4_system.Substring(path_m, path2.Length, path_m.Length-1), C_String_functions.M_Path_sep()); } if (! "".Equals(src)) { AL4_object.Object_assign_hard(ref split_dir,C_Directory.M_New_dir(THIS.hard_link, src).Obj); THIS.F_All.Add(split_dir); split_dir.Ref_dec_hard(); AL4_object.Object_assign_weak(ref ((C_Directory)split_dir.Obj.write).F_Edit_,((C_Color_commander)THIS.hard_link.Obj).F_Editor_2.Obj); AL4_object.Object_assign_weak(ref ((C_Directory)AL4_system.As_obj(new_proto, C_Directory.NoneObj_C_Directory.hard_link).Obj.write).F_Splitted_,split_dir.Obj); ((C_Edit)THIS.F_Address_2.Obj).Do.M_Set_text(src);
((C_Paint_table)THIS.F_Editor_2.Obj).Do.M_Invalidate_all();
// F_Time_mouse_up is swapped for a fresh timestamp while the new partner refreshes and adjusts.
// The finally block puts the saved value back even if either call throws.
Ref_obj saved_mouse_up = C_Date_time.St_date_time.NoneObj_St_date_time.hard_link; AL4_object.Object_assign_hard(ref saved_mouse_up,((C_Color_commander)THIS.hard_link.Obj).F_Time_mouse_up.Obj);
try { AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Time_mouse_up,C_Date_time.St_date_time.New().Obj); ((C_Directory)split_dir.Obj).Do.M_Refresh(); ((C_Directory)split_dir.Obj).Do.M_Adjust(); } finally { AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Time_mouse_up,saved_mouse_up.Obj); }} THIS.F_All.Remove(((C_Directory)AL4_system.As_obj(opened_dir, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_); }

((C_Prototype)new_proto.Obj).Do.M_Adjust(); ((C_Paint_table)THIS.F_Editor.Obj).Do.M_Set_current_line(AL4_system.Int(command.get_str(1))); ((C_Paint_table)THIS.F_Editor.Obj).Do.M_Set_top_line(AL4_system.Int(command.get_str(1))); ((C_Paint_table)THIS.F_Editor.Obj).Do.M_Invalidate_all();
// Need_refresh is stamped and M_Refresh is called on whatever M_Current_proto returns, before
// M_Replace_tab runs. Columns are restored only when the new view's class differs from the old
// tab's class.
AL4_object.Object_assign_hard(ref ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj.write).F_Need_refresh,C_Date_time.M_Now().Obj); ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Need_refresh.Ref_dec_hard();
((C_Prototype)THIS.Do.M_Current_proto().Obj).Do.M_Refresh(); ((C_Paint_tabs)THIS.F_Tabs.Obj).Do.M_Replace_tab(((C_Paint_tabs)THIS.F_Tabs.Obj).Do.M_Current(),C_Color_commander.M_Computer_word(), new_proto); if (!((C_Prototype)new_proto.Obj).Do.M_Class_name().Equals(((C_Prototype)opened_dir.Obj).Do.M_Class_name())) THIS.Do.M_restore_columns(((C_Paint_tabs)THIS.F_Tabs.Obj).Do.M_Current());
// F_updating_addr stays true while the address is cleared and is restored even on an exception.
// The history entry pushed next has six CRLF-separated fields: path, top line, selection, filters,
// sort order name, and "desc" or empty.
bool saved_updating = THIS.F_updating_addr; try { ((C_Color_commander)THIS.hard_link.Obj.write).F_updating_addr=true; THIS.Do.M_Set_address("");
} finally { ((C_Color_commander)THIS.hard_link.Obj.write).F_updating_addr = saved_updating; } ((C_Prototype)new_proto.Obj.write).F_History_back.Add(((C_Prototype)source.Obj).Do.M_Path_fix()+"\r\n"+ AL4_system.Str((double)saver1)+"\r\n"+((C_Prototype)source.Obj).Do.M_S_selection()+"\r\n"+((C_Prototype)source.Obj).Do.M_S_filters()+"\r\n"+ C_Prototype.Names_E_sort_order[(int)((C_Prototype)source.Obj).F_Order_by] + "\r\n"+C_String_functions.M_if(((C_Prototype)source.Obj).F_Descendant,"desc"));
((C_Computer)AL4_system.As_obj(new_proto, C_Computer.NoneObj_C_Computer.hard_link).Obj).Do.M_Select_disk(path1); }
else {((C_Prototype)source.Obj.write).F_No_more = true; AL4_object.Object_assign_hard(ref dest,C_Directory.M_New_dir(THIS.hard_link, command.get_str(0)).Obj); ((C_Color_commander)THIS.hard_link.Obj).F_All.Add(dest); dest.Ref_dec_hard(); ((C_Directory)dest.Obj.write).F_Order_by=((C_Prototype)source.Obj).F_Order_by; ((C_Directory)dest.Obj.write).F_Descendant=((C_Prototype)source.Obj).F_Descendant; ((C_Directory)dest.Obj.write).F_Columns=((C_Directory)AL4_system.As_obj(source, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Columns; ((C_Directory)dest.Obj.write).F_Compact_view=((C_Directory)AL4_system.As_obj(source, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Compact_view; new_line_height=14*THIS.F_Scale; if (!C_Mathematics.M_Near(((C_Paint_table)THIS.F_Editor.Obj).F_Line_height, new_line_height)) ((C_Paint_table)THIS.F_Editor.Obj).Do.M_Set_line_height(new_line_height);
// This branch uses a line height of 14 times F_Scale, for example 21 at scale 1.5. opened_dir
// again takes the object held by the current tab before replacement.
AL4_object.Object_assign_hard(ref opened_dir,AL4_system.As_obj(((C_Paint_tabs)THIS.F_Tabs.Obj).F_Data_.get_obj((int)((C_Paint_tabs)THIS.F_Tabs.Obj).Do.M_Current()),C_Prototype.NoneObj_C_Prototype.hard_link).Obj);
// The history lists are copied into dest just as in the root branch.
for (int Forv_counter = ((C_Prototype)source.Obj).F_History_back.Count, i = 0; i<Forv_counter; i++) { item = ((C_Prototype)source.Obj).F_History_back.get_str(i); ((C_Directory)dest.Obj.write).F_History_back.Add(item); }
for (int Forv_counter = ((C_Prototype)source.Obj).F_History_forw.Count, i = 0; i<Forv_counter; i++) { item = ((C_Prototype)source.Obj).F_History_forw.get_str(i); ((C_Directory)dest.Obj.write).F_History_forw.Add(item); }
// source leaves F_All after its history copy, as in the root branch.
if (replace_q) THIS.F_All.Remove(source);
// This split check matches the root branch, with dest as the new view.
if (!AL4_system.Is_none(((C_Directory)AL4_system.As_obj(opened_dir, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_) && !AL4_system.Is_none(AL4_system.As_obj(dest, C_Directory.NoneObj_C_Directory.hard_link))) { path2=((C_Directory)AL4_system.As_obj(opened_dir, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Path; path_m=((C_Directory)AL4_system.As_obj(dest, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Path;
// The path arithmetic is the same as in the root branch. For example, with path2 "/a/", path_m
// "/a/b/" and partner "/x/", src becomes "/x/b/".
if (C_String_functions.M_Starting(path2, path_m)) { src=((C_Directory)((C_Directory)AL4_system.As_obj(opened_dir, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).F_Path; src=C_String_functions.M_Remove_ending(src, AL4_system.Substring(path2, path_m.Length, path2.Length-1)); } else if (C_String_functions.M_Starting(path_m, path2)) { src=C_String_functions.M_Trailing_slash(((C_Directory)((C_Directory)AL4_system.As_obj(opened_dir, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).F_Path); src+=C_String_functions.M_Remove_starting(AL4_system.Substring(path_m, path2.Length, path_m.Length-1), C_String_functions.M_Path_sep()); } if (!"".Equals(src))
{ AL4_object.Object_assign_hard(ref split_dir,C_Directory.M_New_dir(THIS.hard_link, src).Obj); THIS.F_All.Add(split_dir); split_dir.Ref_dec_hard(); AL4_object.Object_assign_weak(ref ((C_Directory)split_dir.Obj.write).F_Edit_,((C_Color_commander)THIS.hard_link.Obj).F_Editor_2.Obj); AL4_object.Object_assign_weak(ref ((C_Directory)AL4_system.As_obj(dest, C_Directory.NoneObj_C_Directory.hard_link).Obj.write).F_Splitted_,split_dir.Obj); ((C_Edit)THIS.F_Address_2.Obj).Do.M_Set_text(src);
((C_Paint_table)THIS.F_Editor_2.Obj).Do.M_Invalidate_all();
// The mouse-up timestamp is swapped and restored around the partner refresh, as in the root
// branch.
Ref_obj saved_mouse_up = C_Date_time.St_date_time.NoneObj_St_date_time.hard_link; AL4_object.Object_assign_hard(ref saved_mouse_up,((C_Color_commander)THIS.hard_link.Obj).F_Time_mouse_up.Obj);
try { AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Time_mouse_up,C_Date_time.St_date_time.New().Obj); ((C_Directory)split_dir.Obj).Do.M_Refresh(); ((C_Directory)split_dir.Obj).Do.M_Adjust(); } finally { AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Time_mouse_up,saved_mouse_up.Obj); }} THIS.F_All.Remove(((C_Directory)AL4_system.As_obj(opened_dir, C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_); }

((C_Directory)dest.Obj).Do.M_Adjust(); ((C_Paint_table)THIS.F_Editor.Obj).Do.M_Set_current_line(AL4_system.Int(command.get_str(1))); ((C_Paint_table)THIS.F_Editor.Obj).Do.M_Set_top_line(AL4_system.Int(command.get_str(1))); ((C_Paint_table)THIS.F_Editor.Obj).Do.M_Invalidate_all();
// The tab takes dest's label, and the address shows command[0] with a trailing slash. dest is then
// refreshed and sorted, and its access time is stored only when F_Store_time_used is set.
AL4_object.Object_assign_hard(ref ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj.write).F_Need_refresh,C_Date_time.M_Now().Obj); ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Need_refresh.Ref_dec_hard();
((C_Prototype)THIS.Do.M_Current_proto().Obj).Do.M_Refresh(); ((C_Paint_tabs)THIS.F_Tabs.Obj).Do.M_Replace_tab(((C_Paint_tabs)THIS.F_Tabs.Obj).Do.M_Current(),((C_Directory)dest.Obj).Do.M_Label(), dest); bool saved_updating = THIS.F_updating_addr; try { ((C_Color_commander)THIS.hard_link.Obj.write).F_updating_addr=true; THIS.Do.M_Set_address(C_String_functions.M_Trailing_slash(command.get_str(0))); } finally { ((C_Color_commander)THIS.hard_link.Obj.write).F_updating_addr = saved_updating; } THIS.Do.M_set_interval(); // restore time interval
((C_Directory)dest.Obj).Do.M_Refresh(); ((C_Directory)dest.Obj).Do.M_Sort_now(); if (THIS.F_Store_time_used) ((C_Directory)dest.Obj).Do.M_Do_store_access_time_for_dir();

((C_Directory)dest.Obj.write).F_Want_top=AL4_system.Int(command.get_str(1)); ((C_Directory)dest.Obj).Do.M_Want_select(command.get_str(2)); ((C_Directory)dest.Obj.write).F_Want_filter = command.get_str(3);
// The wanted top line, selection and filter are set before Need_refresh is stamped. The history
// entry adds a seventh field, the source's compact view value. M_Want_select(parent) runs last, so
// the folder just left is the final selection request.
AL4_object.Object_assign_hard(ref ((C_Directory)dest.Obj.write).F_Need_refresh,C_Date_time.M_Now().Obj); ((C_Directory)dest.Obj).F_Need_refresh.Ref_dec_hard();
((C_Directory)dest.Obj).Do.M_Refresh();
((C_Directory)dest.Obj.write).F_History_back.Add(((C_Prototype)source.Obj).Do.M_Path_fix()+"\r\n"+ AL4_system.Str((double)saver1)+"\r\n"+((C_Prototype)source.Obj).Do.M_S_selection()+"\r\n"+((C_Prototype)source.Obj).Do.M_S_filters()+"\r\n"+ C_Prototype.Names_E_sort_order[(int)((C_Prototype)source.Obj).F_Order_by] + "\r\n"+C_String_functions.M_if(((C_Prototype)source.Obj).F_Descendant,"desc")+"\r\n"+ AL4_system.Str((double)((C_Directory)AL4_system.As_obj(source, C_Directory.NoneObj_C_Directory.hard_link).Obj).Do.M_Columns_compact_view())); ((C_Directory)dest.Obj).Do.M_Want_select(parent); ((C_Directory)dest.Obj).Do.M_Refresh(); }
// Last_active follows the tab only if it pointed at the panel just left. The session is saved
// after either branch. An OutOfMemoryException is reported and rethrown only when nested, and the
// finally block clears command and releases every Ref_obj local.
if (THIS.F_Last_active.Obj == source.Obj)
{ AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Last_active,THIS.Do.M_Current_proto().Obj); ((C_Color_commander)THIS.hard_link.Obj).F_Last_active.Ref_dec_hard(); }THIS.Do.M_save_session(); } catch (OutOfMemoryException exception) {AL4_system.Any_exception(exception); if (AL4_system.Recursion_counter > 1) throw; } finally {command.Clear();source.Ref_dec_hard();new_proto.Ref_dec_hard();computer.Ref_dec_hard();opened_dir.Ref_dec_hard();split_dir.Ref_dec_hard();dest.Ref_dec_hard();} 
}
}
}
