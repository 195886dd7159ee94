/*
 * Runs a directory panel's delete, target-selection, copy-progress and shortcut commands, and
 * places progress windows. Windows owned by F_Main_ (delete progress, copy progress, target
 * picker, age dialog) are created lazily: each is hard-assigned, weakly linked back to the screen
 * and main object, then CONSTRUCTed. M_calc_progress_bounds positions progress windows relative to
 * the main window and its monitor; the delete and copy paths then nudge that rectangle away from
 * other visible progress windows. Widths computed on first use are kept in F_Main_ and reused on
 * later calls.
 */
using System;
using System.Collections.Generic;
using AL4;

namespace EvviTor
{
public partial class Methods_C_Directory : Methods_C_Prototype
{

/// <summary>
/// Finds the selection range, builds a confirmation question for the command, queues the selected
/// names in the shared delete window with a flag string, marks each entry and moves the cursor past
/// the deleted block. Returns early for DEL_OLD and when the user answers no.
/// </summary>
public virtual void M_delete_selected( string X_Command) {
// The temporary lists back the FixAStr view of nice passed to M_Add, so they are released only in
// the outer finally, after the queueing call.
List<ArrayAny> tmp=ArrayAny.allocate_list_temps();try{
long i = 0;
long j = 0;
long k = 0;
var bounds = C_Geometry.St_rect.New();
var bounds_screen = C_Geometry.St_rect.New();
var bounds_m = C_Geometry.St_rect.New();
var bounds_c = C_Geometry.St_rect.New();
var bounds_mo = C_Geometry.St_rect.New();
var nice = new DynAStr();
double total_size = 0;
bool include_dir = false;
long ki = 0;
bool any_dialog = false;
string ask = "";
bool wipe = false;
bool proceed = false;
bool perm_del_no_ask = false;
var x_dtls = C_File_path.St_file_detail.New();
long last_deleted = 0;
try
{
(THIS).F_Disable_preview=true;
// i starts one past the last catalogue index and k at 0, so the loop leaves the lowest and highest
// selected index. Example: selection {3,7,5} gives i=3, k=7.
i = ((long)((THIS).F_Cat.Count)) + 1;
int sel_count1, sel_pos1;for(sel_count1 = (THIS).F_Selected.Count,sel_pos1 = 0;sel_pos1 < sel_count1;sel_pos1++){
j = (long)((THIS).F_Selected.get_int(sel_pos1));
k = C_Sorting.M_Max1(k,j);
i = C_Sorting.M_Min1(i,j);
}
if(AL4_system.Is_none((THIS).F_Main_.Obj.F_Delete_progress))
{AL4_object.Object_assign_hard(ref ((C_Color_commander)(THIS).F_Main_.Obj.write).F_Delete_progress,C_Delete.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Delete)(THIS).F_Main_.Obj.F_Delete_progress.Obj.write).F_Screen_,(THIS).F_Main_.Obj.F_Screen_.Obj);
AL4_object.Object_assign_weak(ref ((C_Delete)(THIS).F_Main_.Obj.F_Delete_progress.Obj.write).F_Main_,(THIS).F_Main_.Obj);
(THIS).F_Main_.Obj.F_Delete_progress.Obj.Do.CONSTRUCT();}
AL4_object.Object_assign_hard(ref bounds_screen,(THIS).F_Main_.Obj.F_Delete_progress.Obj.Do.M_Bounds().Obj);bounds_screen.Ref_dec_hard();
// Width is 60 percent of the main window width; the rectangle is then shifted right by 0.3 of that
// width, e.g. 300 for a 1000-wide main window.
AL4_object.Object_assign_hard(ref bounds,THIS.Do.M_calc_progress_bounds(bounds_screen,60).Obj);bounds.Ref_dec_hard();
AL4_object.Object_assign_hard(ref bounds_m,(THIS).F_Main_.Obj.Do.M_Bounds().Obj);bounds_m.Ref_dec_hard();
AL4_object.Object_assign_hard(ref bounds,C_Geometry.M_Offset_rectangle_or_point(bounds,((C_Geometry.St_rect)(bounds_m.Obj)).f_Width*0.3,0).Obj);bounds.Ref_dec_hard();
AL4_object.Object_assign_hard(ref bounds_c,(THIS).F_Main_.Obj.F_Copy_progress.Obj.Do.M_Bounds().Obj);bounds_c.Ref_dec_hard();
// The copy and move checks run in sequence, so overlapping both windows shifts the rectangle
// twice, 40 by 40 in total.
if((THIS).F_Main_.Obj.F_Copy_progress.Obj.Do.M_Visible()&&(C_Geometry.M_Intersect(bounds_c,bounds)))
{AL4_object.Object_assign_hard(ref bounds,C_Geometry.M_Offset_rect(bounds,20,20).Obj);bounds.Ref_dec_hard();}
AL4_object.Object_assign_hard(ref bounds_mo,(THIS).F_Main_.Obj.F_Move_progress.Obj.Do.M_Bounds().Obj);bounds_mo.Ref_dec_hard();
if((THIS).F_Main_.Obj.F_Move_progress.Obj.Do.M_Visible()&&(C_Geometry.M_Intersect(bounds_mo,bounds)))
{AL4_object.Object_assign_hard(ref bounds,C_Geometry.M_Offset_rect(bounds,20,20).Obj);bounds.Ref_dec_hard();}
// The first computed width is stored in F_Main_; every later call overrides the computed width
// with the stored one.
if((THIS).F_Main_.Obj.F_Delete_progress_width<=0)
{(THIS).F_Main_.Obj.write.F_Delete_progress_width=((C_Geometry.St_rect)(bounds.Obj)).f_Width;
}
else
{((C_Geometry.St_rect)(bounds.Obj.write)).f_Width=(THIS).F_Main_.Obj.F_Delete_progress_width;
}
// 2147483647 is the largest int, so this range empties nice.
nice.Delete_range(0,2147483647);
total_size=0;
include_dir=false;
// Collects the selected names for the question and queue, sums their sizes and sets include_dir if
// any name ends with the path separator.
int sel_count2, sel_pos2;for(sel_count2 = (THIS).F_Selected.Count,sel_pos2 = 0;sel_pos2 < sel_count2;sel_pos2++){
j = (long)((THIS).F_Selected.get_int(sel_pos2));
nice.Add((THIS).F_Cat.get_str((int)j));
total_size+=((C_File_path.St_file_detail)(((THIS).F_Det.get_obj((int)j)).Obj)).f_Size;
if(!(include_dir))
{if(C_String_functions.M_Ending((THIS).F_Cat.get_str((int)j),C_String_functions.M_Path_sep()))
{include_dir=true;}
}
}
int cmd_index = -1;
string cmd = X_Command;
// Appending a zero char makes an empty command yield a zero first char instead of an index error;
// it matches no case and cmd_index stays -1.
char first_char = (cmd + '\0')[0];
switch(first_char)
{
case 'D':
if(cmd == "DEL_OLD")
{cmd_index = 0;}
break;
case 'N':
if(cmd == "NULLIFY")
{cmd_index = 1;}
break;
case 'W':
if(cmd == "WIPE")
{cmd_index = 2;}
break;
case 'U':
if(cmd == "UNFINISHED")
{cmd_index = 3;}
break;
case 'E':
if(cmd == "EMPTY")
{cmd_index = 4;}
break;
case 'P':
if(cmd == "PERMANENT_DEL_NO_ASK")
{cmd_index = 5;}
else if(cmd == "PERMANENT_DEL")
{cmd_index = 6;}
break;
case 'O':
break;
case 'V':
break;
}
int cmd_case = cmd_index;
// EMPTY (4), the O and V prefixes and unknown commands have no branch here, so they set neither
// proceed nor any_dialog and reach M_Add without a question.
switch(cmd_case)
{
case 0:
// DEL_OLD hands full paths (F_Path plus name) to the age dialog and returns without touching the
// delete queue.
if(AL4_system.Is_none((THIS).F_Main_.Obj.F_Dialog_del_by_age))
{AL4_object.Object_assign_hard(ref ((C_Color_commander)(THIS).F_Main_.Obj.write).F_Dialog_del_by_age,C_Select_age.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Select_age)(THIS).F_Main_.Obj.F_Dialog_del_by_age.Obj.write).F_Screen_,(THIS).F_Main_.Obj.F_Screen_.Obj);
AL4_object.Object_assign_weak(ref ((C_Select_age)(THIS).F_Main_.Obj.F_Dialog_del_by_age.Obj.write).F_Main_,(THIS).F_Main_.Obj);
(THIS).F_Main_.Obj.F_Dialog_del_by_age.Obj.Do.CONSTRUCT();}
int sel_count3, sel_pos3;for(sel_count3 = (THIS).F_Selected.Count,sel_pos3 = 0;sel_pos3 < sel_count3;sel_pos3++){
ki = (long)((THIS).F_Selected.get_int(sel_pos3));
(THIS).F_Main_.Obj.F_Dialog_del_by_age.Obj.write.F_Files.Add((THIS).F_Path+(THIS).F_Cat.get_str((int)ki));
}
(THIS).F_Main_.Obj.F_Dialog_del_by_age.Obj.Do.M_Show_modal(THIS.F_Main_);
return ;
case 1:
any_dialog=true;
// Localized items 95 to 97 form the NULLIFY question; item 96 is inserted only when more than one
// entry is selected, followed by the count in parentheses.
ask=AL4_system.Localize_str[95+C_Directory.First_localize_item_C_Directory];
ask=ask+C_String_functions.M_if((nice.Count>1),AL4_system.Localize_str[96+C_Directory.First_localize_item_C_Directory])+" ("+AL4_system.Str(nice.Count)+") "+AL4_system.Localize_str[97+C_Directory.First_localize_item_C_Directory]+".";
break;
case 2:
wipe=true;
proceed=true;
break;
case 3:
proceed=true;
break;
case 5:
proceed=true;
perm_del_no_ask=true;
break;
case 6:
proceed=true;
break;
}
// UNFINISHED and PERMANENT_DEL_NO_ASK skip this, leaving ask empty. A single entry picks item 98
// when it ends with a separator, otherwise 99; several entries append items 100 and 101 around the
// count.
if((proceed)&&(!(perm_del_no_ask))&&(!(("UNFINISHED").Equals(X_Command))))
{if(nice.Count==1)
{if(C_String_functions.M_Ending(nice.get_str(0),C_String_functions.M_Path_sep()))
{ask=AL4_system.Localize_str[98+C_Directory.First_localize_item_C_Directory]+" "+nice.get_str(0);}
else
{ask=AL4_system.Localize_str[99+C_Directory.First_localize_item_C_Directory]+" "+nice.get_str(0);}
}
else
{ask=ask+AL4_system.Localize_str[100+C_Directory.First_localize_item_C_Directory]+" "+AL4_system.Str(nice.Count)+" "+AL4_system.Localize_str[101+C_Directory.First_localize_item_C_Directory];}
ask=ask+" ";
// The wipe warning is fixed English text; other commands end with localized item 102.
if(wipe)
{ask=ask+("will be WIPED and deleted PERMANENTLY."+'\r'+'\n'+'\r'+'\n');
ask=ask+("(WARNING: Wiping does not garantee that files could not "+'\r'+'\n'+"be restored using some special equipment!)"+'\r'+'\n'+'\r'+'\n');}
else
{ask=ask+AL4_system.Localize_str[102+C_Directory.First_localize_item_C_Directory];}
}
// No question is asked when ask is empty, e.g. for UNFINISHED, or for PERMANENT_DEL_NO_ASK;
// answering no returns before anything is queued or marked.
if((proceed)||(any_dialog))
{if((!(perm_del_no_ask))&&(!(("").Equals(ask)))&&(!(((C_Color_commander)((THIS).F_Main_.Obj)).Do.M_Ask_yes_no(ask+" "+AL4_system.Localize_str[103+C_Directory.First_localize_item_C_Directory]))))
{return ;}
}
(THIS).F_Main_.Obj.F_Delete_progress.Obj.Do.M_Add(C_String_functions.M_Trailing_slash((THIS).F_Path),FixAStr.new_FixAStr(tmp,nice,0,nice.Count-1),C_Directory.M_or_space_char(""+C_String_functions.M_if(any_dialog,"-")+C_String_functions.M_if(wipe,"#")+C_String_functions.M_if(C_String_functions.M_Starting(X_Command,"PERM"),"*")+C_String_functions.M_if(("UNFINISHED").Equals(X_Command),"@")+C_String_functions.M_if(("EMPTY").Equals(X_Command),"?")));
if(!((THIS).F_Main_.Obj.F_Delete_progress.Obj.Do.M_Visible()))
{(THIS).F_Main_.Obj.F_Delete_progress.Obj.Do.M_Show();}
(THIS).F_Disable_preview=true;
// Each selected detail is cloned, has bit 8 of f_Attrib set and is stored back as a clone, so the
// stored record is not shared with x_dtls.
int sel_count4, sel_pos4;for(sel_count4 = (THIS).F_Selected.Count,sel_pos4 = 0;sel_pos4 < sel_count4;sel_pos4++){
ki = (long)((THIS).F_Selected.get_int(sel_pos4));
AL4_object.Object_assign_hard(ref x_dtls,((AL4.Structure_any)(((THIS).F_Det.get_obj((int)ki)).Obj)).Clone().Obj);x_dtls.Ref_dec_hard();
((C_File_path.St_file_detail)(x_dtls.Obj.write)).f_Attrib=((C_File_path.St_file_detail)(x_dtls.Obj)).f_Attrib|8;
(THIS).F_Det.set_obj((int)ki,((AL4.Structure_any)(((AL4.Structure_any)(x_dtls.Obj)).Clone().Obj)).Clone());
}
// Example: selection 3 to 7 moves the cursor to filtered index 8, or to 2 if 8 is not listed; if
// neither is listed the cursor stays.
last_deleted=(THIS).F_Filtered.IndexOf(k+1);
if(last_deleted<0)
{last_deleted=(THIS).F_Filtered.IndexOf(i-1);
}
if(last_deleted>=0)
{(THIS).F_Edit_.Obj.Do.M_Set_current_line(last_deleted);}
(THIS).F_delete_in_progress=true;
// The refresh time, delete flag, M_Adjust and full invalidate are set only after the queue has
// been filled.
AL4_object.Object_assign_hard(ref (THIS).F_Need_refresh,C_Date_time.M_Now().Obj);(THIS).F_Need_refresh.Ref_dec_hard();
THIS.Do.M_Adjust();
(THIS).F_Edit_.Obj.Do.M_Invalidate_all();
}
catch(OutOfMemoryException __ex__)
{AL4_system.Any_exception(__ex__);
// Out-of-memory is reported and swallowed at the outermost level, but rethrown while
// Recursion_counter is above 1.
if(AL4_system.Recursion_counter>1)
{throw ;}
return ;}
finally
{bounds.Discard_struct();bounds_screen.Discard_struct();bounds_m.Discard_struct();bounds_c.Discard_struct();bounds_mo.Discard_struct();nice.Clear();x_dtls.Discard_struct();}
;}
finally{ArrayAny.release_temp_lists(tmp);}
;}
/// <summary>
/// Returns true only when the target dialog closes with "OK". The three target fields are joined
/// with CRLF, trimmed at both ends and split into X_Dest, which is appended to rather than cleared;
/// "&lt;&lt;PAUSED&gt;&gt;" is added last when the start-paused box is checked.
/// </summary>
public virtual bool M_select_target( string X_Op,ArrayStr X_Dest) {
bool resu = false;
string temp = "";
try{
if(AL4_system.Is_none((THIS).F_Main_.Obj.F_Select_target))
{AL4_object.Object_assign_hard(ref ((C_Color_commander)(THIS).F_Main_.Obj.write).F_Select_target,C_Target.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Target)(THIS).F_Main_.Obj.F_Select_target.Obj.write).F_Screen_,(THIS).F_Main_.Obj.F_Screen_.Obj);
AL4_object.Object_assign_weak(ref ((C_Target)(THIS).F_Main_.Obj.F_Select_target.Obj.write).F_Main_,(THIS).F_Main_.Obj);
(THIS).F_Main_.Obj.F_Select_target.Obj.Do.CONSTRUCT();}
(THIS).F_Main_.Obj.F_Select_target.Obj.write.F_Operation=X_Op;
if(("OK").Equals(((C_Target)((THIS).F_Main_.Obj.F_Select_target.Obj)).Do.M_Show_modal(THIS.F_Main_)))
{temp=((C_Target)((THIS).F_Main_.Obj.F_Select_target.Obj)).F_Target_1.Obj.Do.M_Text()+'\r'+'\n'+((C_Target)((THIS).F_Main_.Obj.F_Select_target.Obj)).F_Target_2.Obj.Do.M_Text()+'\r'+'\n'+((C_Target)((THIS).F_Main_.Obj.F_Select_target.Obj)).F_Target_3.Obj.Do.M_Text();
C_String_functions.M_Split(X_Dest,C_String_functions.M_Trim(temp),""+'\r'+'\n');
if(((C_Target)((THIS).F_Main_.Obj.F_Select_target.Obj)).F_Start_paused.Obj.Do.M_Checked())
{X_Dest.Add("<<PAUSED>>");}
resu=true;
}
return resu;}
catch(OutOfMemoryException __ex__)
{AL4_system.Any_exception(__ex__);
if(AL4_system.Recursion_counter>1)
{throw ;}
return false;}
;}
/// <summary>
/// Creates the copy window with operation "COPY" set before CONSTRUCT, refreshes its skip-temp
/// setting on every call and computes a rectangle 80 percent of the main window width.
/// </summary>
public virtual void M_provide_copy_progress() {
var bounds = C_Geometry.St_rect.New();
var bounds_screen = C_Geometry.St_rect.New();
var bounds_mo = C_Geometry.St_rect.New();
var bounds_c = C_Geometry.St_rect.New();
try
{
if(AL4_system.Is_none((THIS).F_Main_.Obj.F_Copy_progress))
{AL4_object.Object_assign_hard(ref ((C_Color_commander)(THIS).F_Main_.Obj.write).F_Copy_progress,C_Copy_move.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Copy_move)(THIS).F_Main_.Obj.F_Copy_progress.Obj.write).F_Screen_,(THIS).F_Main_.Obj.F_Screen_.Obj);
AL4_object.Object_assign_weak(ref ((C_Copy_move)(THIS).F_Main_.Obj.F_Copy_progress.Obj.write).F_Main_,(THIS).F_Main_.Obj);
(THIS).F_Main_.Obj.F_Copy_progress.Obj.write.F_Operation="COPY";
(THIS).F_Main_.Obj.F_Copy_progress.Obj.Do.CONSTRUCT();}
(THIS).F_Main_.Obj.F_Copy_progress.Obj.write.F_Skip_temp_files=(THIS).F_Main_.Obj.F_Skip_temp;
AL4_object.Object_assign_hard(ref bounds_screen,(THIS).F_Main_.Obj.F_Copy_progress.Obj.Do.M_Bounds().Obj);bounds_screen.Ref_dec_hard();
AL4_object.Object_assign_hard(ref bounds,THIS.Do.M_calc_progress_bounds(bounds_screen,80).Obj);bounds.Ref_dec_hard();
AL4_object.Object_assign_hard(ref bounds_mo,(THIS).F_Main_.Obj.F_Move_progress.Obj.Do.M_Bounds().Obj);bounds_mo.Ref_dec_hard();
// Unlike the delete path, an overlap places the rectangle 20 by 20 off the move window's own
// bounds, not off the computed one.
if((THIS).F_Main_.Obj.F_Move_progress.Obj.Do.M_Visible()&&(C_Geometry.M_Intersect(bounds_mo,bounds)))
{AL4_object.Object_assign_hard(ref bounds_c,(THIS).F_Main_.Obj.F_Move_progress.Obj.Do.M_Bounds().Obj);bounds_c.Ref_dec_hard();
AL4_object.Object_assign_hard(ref bounds,C_Geometry.M_Offset_rect(bounds_c,20,20).Obj);bounds.Ref_dec_hard();}
if((THIS).F_Main_.Obj.F_Copy_progress_width<=0)
{(THIS).F_Main_.Obj.write.F_Copy_progress_width=((C_Geometry.St_rect)(bounds.Obj)).f_Width;
}
else
{((C_Geometry.St_rect)(bounds.Obj.write)).f_Width=(THIS).F_Main_.Obj.F_Copy_progress_width;
}
(THIS).F_Main_.Obj.F_Copy_progress.Obj.Do.M_Set_want_width_height(0,0);
}
finally{bounds.Discard_struct();bounds_screen.Discard_struct();bounds_mo.Discard_struct();bounds_c.Discard_struct();}
;}
/// <summary>
/// Follows the first selected entry if its extension matches ".lnk": opens the target's folder,
/// then selects the target's file name only when the now-current panel's path equals that folder
/// exactly.
/// </summary>
public virtual void M_goto_link() {
string path = "";
string target = "";
var src = C_Directory.NoneObj_C_Directory.hard_link;
try
{
path=C_String_functions.M_Trailing_slash((THIS).F_Path)+(THIS).F_Cat.get_str((int)((THIS).F_Selected.get_int(0)));
if(!(AL4_system.like_str(C_File_path.M_Ext(path),".lnk")))
{return ;}
target=C_Shortcut_info.M_Resolve_link(path);
(THIS).F_Main_.Obj.Do.M_Open_dir(C_File_path.M_Extract_path(target),true);
AL4_object.Object_assign_hard(ref src,AL4_system.As_obj(THIS.F_Main_.Obj.Do.M_Current_proto(),C_Directory.NoneObj_C_Directory.hard_link).Obj);
if(C_File_path.M_Extract_path(target).Equals(((C_Directory)(src.Obj)).F_Path))
{((C_Directory)(src.Obj)).Do.M_Want_select(C_File_path.M_Extract_file_name(target));
}
;}
finally{src.Ref_dec_hard();}
;}
/// <summary>
/// Example: "b.txt" in the current folder gives "b.lnk" beside it. An existing link is never
/// overwritten, but it is still selected; the new link's working folder is the item's own folder.
/// </summary>
public virtual void M_make_link() {
string path = "";
string link = "";
path=C_String_functions.M_Trailing_slash((THIS).F_Path)+(THIS).F_Cat.get_str((int)((THIS).F_Selected.get_int(0)));
link=C_File_path.M_Change_ext(path,".lnk");
if(!(C_File_path.M_Exists(link)))
{C_Shortcut_info.M_Create_link(link,path,"",C_File_path.M_Extract_path(path));}
THIS.Do.M_Want_select(C_File_path.M_Extract_file_name(link));
;}
/// <summary>
/// X_WP is a percent of the main window width. Returns a clone of X_B unchanged when no monitor
/// contains the main window's top-left corner.
/// </summary>
public virtual Ref_obj M_calc_progress_bounds( Ref_obj X_B,double X_WP) {
var resu = C_Geometry.St_rect.New();
var bounds = C_Geometry.St_rect.New();
var bounds_new = C_Geometry.St_rect.New();
long i = 0;
var bounds_i = C_Geometry.St_rect.New();
var bounds_screen = C_Geometry.St_rect.New();
var bounds_cd = C_Geometry.St_rect.New();
try
{
AL4_object.Object_assign_hard(ref bounds,(THIS).F_Main_.Obj.Do.M_Bounds().Obj);bounds.Ref_dec_hard();
AL4_object.Object_assign_hard(ref bounds_new,((AL4.Structure_any)(X_B.Obj)).Clone().Obj);bounds_new.Ref_dec_hard();
C_Screen.M_List_monitors();
long first_monitor = 0;
// The -1 and +1 cancel, so the loop covers every monitor and stops at the first containing the
// main window's corner.
long monitor_end = C_Screen.M_Count_monitors()-1+1;
for(i=first_monitor;i < monitor_end;i++){
AL4_object.Object_assign_hard(ref bounds_i,C_Screen.M_Monitor(i).Obj);bounds_i.Ref_dec_hard();
if(C_Geometry.M_Contains(bounds_i,((C_Geometry.St_rect)(bounds.Obj)).f_Loc))
{AL4_object.Object_assign_hard(ref bounds_new,C_Geometry.St_rect.New().Obj);
// The new rectangle starts 10 to the right of the main window's left edge, on its bottom edge,
// with X_B's height; e.g. width 1000 and X_WP 60 give width 600.
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(bounds_new.Obj.write)).f_Loc,C_Geometry.M_Pt(C_Geometry.M_Left(bounds)+10,C_Geometry.M_Bottom(bounds)).Obj);((C_Geometry.St_rect)(bounds_new.Obj)).f_Loc.Ref_dec_hard();
AL4_object.Object_assign_hard(ref bounds_screen,(THIS).F_Main_.Obj.Do.M_Bounds().Obj);bounds_screen.Ref_dec_hard();
((C_Geometry.St_rect)(bounds_new.Obj.write)).f_Width=AL4_system.Safe_div(((C_Geometry.St_rect)(bounds_screen.Obj)).f_Width*X_WP,100.0);
((C_Geometry.St_rect)(bounds_new.Obj.write)).f_Height=((C_Geometry.St_rect)(X_B.Obj)).f_Height;
// If it would reach the monitor bottom, it moves above the main window, but never above the
// monitor's top.
if(C_Geometry.M_Bottom(bounds_new)>=C_Geometry.M_Bottom(bounds_i))
{AL4_object.Object_assign_hard(ref bounds_cd,(THIS).F_Main_.Obj.Do.M_Bounds().Obj);bounds_cd.Ref_dec_hard();
((C_Geometry.St_point)(((C_Geometry.St_rect)(bounds_new.Obj)).f_Loc.Obj.write)).f_Y=C_Sorting.M_Maximum_of_two_values(C_Geometry.M_Top(bounds_cd)-((C_Geometry.St_rect)(bounds_new.Obj)).f_Height,C_Geometry.M_Top(bounds_i));
}
break;
}
}
AL4_object.Object_assign_hard(ref resu,((AL4.Structure_any)(bounds_new.Obj)).Clone().Obj);resu.Ref_dec_hard();
return resu;}
finally
{bounds.Discard_struct();bounds_new.Discard_struct();bounds_i.Discard_struct();bounds_screen.Discard_struct();bounds_cd.Discard_struct();}
;}
}
// class Methods_C_Directory
} // namespace EvviTor
