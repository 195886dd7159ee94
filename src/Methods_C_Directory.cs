/*
 * Holds the methods of a directory panel object: the panel's display label, its parent path, and a
 * refresh pass that merges a background directory scan into the panel's own lists. The names live
 * in F_Cat and their details in F_Det at the same index. F_Filtered and F_Selected hold indexes
 * into F_Cat, so every insert or delete there must be followed by M_correct_filtered and
 * M_correct_selected. M_Refresh creates a C_Cached_dir on first use and advances it on each call,
 * then adds new names, drops vanished ones and rebuilds the filters. Most methods share one
 * recursion counter through a guard wrapper.
 */
using AL4;
using System;
using System.IO;
using System.Windows.Forms;
using c=System.Char;
using en=AL4.Environment_AL4;
using fi=AL4.File_as_Structure_any;
using st=AL4.Structure_any;
namespace EvviTor
{
public partial class Methods_C_Directory : Methods_C_Prototype
{
/// <summary>
/// Returns the NoneObj placeholder when no object is attached, so callers never get null; every
/// method here reads and writes the panel's state through this property.
/// </summary>
public C_Directory THIS{get{if (This_obj==null)return C_Directory.NoneObj_C_Directory;return
(C_Directory)This_obj;}}
public Methods_C_Directory(C_Directory obj_this) : base() { This_obj = obj_this; }
public Methods_C_Directory() : base () { }
public override string M_Class_name()
{
  // This guard is repeated in most methods. It refuses to enter once the shared counter passes the
  // maximum, counts the call, and undoes the count in finally. A too-deep error is reported and
  // rethrown while nested; only the outermost call swallows it and returns the default value.
  if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw
  new
  AL4.TooDeepRecursionException();AL4.AL4_system.Recursion_counter++;try{{string Result = "";
Result="Directory";
return Result;}}
  catch(AL4.TooDeepRecursionException E)
  {AL4.AL4_system.Any_exception(E);if (AL4.AL4_system.Recursion_counter>1) throw;return "";}
finally{AL4.AL4_system.Recursion_counter--;}}
public override void CONSTRUCT()
{
  // The base part is built first, so inherited state is in place before this class sets its
  // timestamps.
  base.CONSTRUCT();
  if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw
  new
  AL4.TooDeepRecursionException();AL4.AL4_system.Recursion_counter++;try{{THIS.Do.M_Reset_minimal_time();
// Setting F_Need_refresh to now makes M_Refresh, during the next 200 ms, skip its mouse-activity
// delay and shorten the refresh timer.
AL4.AL4_object.Object_assign_hard(ref
((C_Directory)THIS.Unconst_ref).F_Need_refresh, C_Date_time.M_Now().Obj);
// Each Object_assign_hard of a freshly made value is followed by Ref_dec_hard on the target; this
// pairing is used for every such assignment in this file.
THIS.Unconst_ref.F_Need_refresh.Ref_dec_hard();
}}
  catch(AL4.TooDeepRecursionException E)
  {AL4.AL4_system.Any_exception(E);if (AL4.AL4_system.Recursion_counter>1) throw;return;}
finally{AL4.AL4_system.Recursion_counter--;}}
public virtual bool M_empty_path()
{
bool Result = false;
  // True when the path is empty or consists only of the path separator.
  Result = "".Equals(THIS.F_Path) || (C_String_functions.M_Path_sep()).Equals(THIS.F_Path);
return Result;
}
public override string M_Path_fix()
{
  if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw
  new
  AL4.TooDeepRecursionException();AL4.AL4_system.Recursion_counter++;try{{string Result = "";
  Result = THIS.F_Path;
return Result;}}
  catch(AL4.TooDeepRecursionException E)
  {AL4.AL4_system.Any_exception(E);if (AL4.AL4_system.Recursion_counter>1) throw;return "";}
finally{AL4.AL4_system.Recursion_counter--;}}
public override string M_Label()
{
  if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw
  new
  AL4.TooDeepRecursionException();AL4.AL4_system.Recursion_counter++;try{{string Result = "";
// The literal here is two backslashes. The label becomes those two backslashes plus the text up to
// the next backslash, and it is returned at once when the path is only that root with a trailing
// slash.
if (C_String_functions.M_Starting(THIS.F_Path,"\\\\" ))
{
Result=C_String_functions.M_Trailing_slash(AL4.AL4_system.Substring(THIS.F_Path,2,THIS.F_Path.Length-1));
Result="\\\\"+AL4.AL4_system.Substring(Result,0,Result.IndexOf("\\"));
if (C_String_functions.M_Trailing_slash(THIS.F_Path).Equals(Result))
{
return Result;}}
else
Result=AL4.AL4_system.Substring(THIS.F_Path,0,THIS.F_Path.IndexOf(":"));
// For paths longer than a drive root, the label gets "..." and then the last component. The
// trailing separator is removed first, so the folder's own name is taken rather than an empty one.
if (THIS.F_Path.Length>3)
{
if (!"".Equals(THIS.F_Path))
Result+="...";
Result+=C_File_path.M_Extract_file_name(C_String_functions.M_Remove_ending(THIS.F_Path,C_String_functions.M_Path_sep()));
}
// If the label without "..." is the whole path, the path itself is shown. If it differs only by a
// trailing separator, the path is shown without that separator.
if (THIS.F_Path.Equals(C_String_functions.M_Replace(Result,"...","" )))
{
Result=THIS.F_Path;}
else
if (THIS.F_Path.Equals(C_String_functions.M_Trailing_slash(C_String_functions.M_Replace(Result,"...","" ))))
Result=C_String_functions.M_Remove_ending(THIS.F_Path,C_String_functions.M_Path_sep());
return Result;}}
  catch(AL4.TooDeepRecursionException E)
  {AL4.AL4_system.Any_exception(E);if (AL4.AL4_system.Recursion_counter>1) throw;return "";}
finally{AL4.AL4_system.Recursion_counter--;}}
public override long M_Count()
{
  if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw
  new
  AL4.TooDeepRecursionException();AL4.AL4_system.Recursion_counter++;try{{long Result = 0;
  // Counts only the filtered entries that are shown, not all of F_Cat.
  Result = THIS.F_Filtered.Count;
return Result;}}
  catch(AL4.TooDeepRecursionException E)
  {AL4.AL4_system.Any_exception(E);if (AL4.AL4_system.Recursion_counter>1) throw;return 0;}
finally{AL4.AL4_system.Recursion_counter--;}}
public override string M_Level_up()
{
  if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw
  new
  AL4.TooDeepRecursionException();AL4.AL4_system.Recursion_counter++;try{{string Result = "";
// The trailing separator is removed so that the parent of the folder is taken, not the folder
// itself.
Result=C_String_functions.M_Remove_ending(THIS.F_Path,C_String_functions.M_Path_sep());
// There is no parent for a drive root (text ending in ":"), an empty path or a network root. Those
// cases return "/" on Linux and "" on other platforms.
if (":".Equals(AL4.AL4_system.Single_symbol(Result,Result.Length-1))||"".Equals(Result)||THIS.F_scan_dir.Unconst.Do.M_Is_root_network_addr(THIS.F_Path)
)
{
if (("linux").Length>0&&C_System_functions.M_platform_info_lowered().IndexOf("linux")>=0)
{
Result ="/";
return Result;}
Result="";
return Result;}
Result=C_File_path.M_Extract_path(Result);
// On Linux, a parent that comes out empty means the filesystem root.
if ("".Equals(Result)&&("linux").Length>0&&C_System_functions.M_platform_info_lowered().IndexOf("linux")>=0)
Result="/";
return Result;}}
  catch(AL4.TooDeepRecursionException E)
  {AL4.AL4_system.Any_exception(E);if (AL4.AL4_system.Recursion_counter>1) throw;return "";}
finally{AL4.AL4_system.Recursion_counter--;}}
public virtual void M_Need_update()
{
// Marks the filtered list as stale and asks the scan cache for a full rescan, so that later
// M_Refresh calls merge everything again.
THIS.Unconst_ref.F_changed_filtered=true;
THIS.Unconst_ref.F_scan_dir.Unconst.Do.M_Need_full_refresh();
}
public virtual void M_check_was_deleted(long X_i,ArrayInt X_to_del)
{
try
{
  // X_i is a row position in F_Filtered. It is mapped to its F_Cat index, and the name is joined
  // to the directory path. If nothing exists there on disk, the F_Cat index, not the row, is
  // queued for removal.
  if (!C_Color_commander.M_Any_exists(C_String_functions.M_Trailing_slash(THIS.F_Path)+THIS.F_Cat.get_str((int)THIS.F_Filtered.get_int((int)X_i))))
  {
X_to_del.Add(THIS.F_Filtered.get_int((int)X_i));}}
catch(System.OutOfMemoryException E)
  {AL4.AL4_system.Any_exception(E);if (AL4.AL4_system.Recursion_counter>1) throw;}
}
public virtual void M_correct_filtered(long X_file_del)
{
long p=0;
// Both arguments are the same, so i is Count-1. An empty list gives -1 and the loop does not run.
long i=( int)AL4.AL4_system.imin( THIS.F_Filtered.Count-1, THIS.F_Filtered.Count-1);
// Walks backwards so that Delete never shifts entries still to be visited. For example, [0,3,5]
// after deleting catalogue index 3 becomes [0,4].
for (int it=( int)i,it2=(0)-1;it>it2;it--)
{
p=THIS.F_Filtered.get_int(it);
if (p==X_file_del)
THIS.F_Filtered.Delete(it);
else
if (p>X_file_del)
THIS.Unconst_ref.F_Filtered.set_int(it,p-1);
}
}
public virtual void M_correct_selected(long X_file_del)
{
long p=0;
// Same backwards fix-up as for F_Filtered, applied to the selection.
long i=( int)AL4.AL4_system.imin( THIS.F_Selected.Count-1, THIS.F_Selected.Count-1);
for (int it=( int)i,it2=(0)-1;it>it2;it--)
{
p=THIS.F_Selected.get_int(it);
if (p==X_file_del)
THIS.F_Selected.Delete(it);
else
if (p>X_file_del)
THIS.Unconst_ref.F_Selected.set_int(it,p-1);
}
}
/// <summary>
/// Makes one refresh pass. The return value is false on every path.
/// </summary>
public override bool M_Refresh()
{
  if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw
  new
  AL4.TooDeepRecursionException();AL4.AL4_system.Recursion_counter++;bool Result = false;
Ref_obj
T=C_Date_time.St_date_time.New(),WR=C_Date_time.St_date_time.New(),WM=C_Date_time.St_date_time.New();
bool
changed=false;DynAInt to_del=new DynAInt();long j=0,i=0,c=0,t=0;Ref_obj
BT=C_Date_time.St_date_time.New(),XT=C_Date_time.St_date_time.New();string old_dir="";Ref_obj
RRect=C_Geometry.St_rect.New();Ref_obj P=C_Geometry.St_point.New();Ref_obj
Preview=C_Preview.NoneObj_C_Preview.hard_link;Ref_obj T1=C_Date_time.St_date_time.New();string
Result_name="";long jj=0;long i_wrong=0;try{{
if (THIS.F_No_more)
return Result;
// Preview is allowed again once the delete progress display is hidden.
if (THIS.F_Disable_preview && !THIS.F_Main_.Unconst.F_Delete_progress.Unconst.Do.M_Visible()
)
THIS.Unconst_ref.F_Disable_preview=false;
// M_apply_wanted may change F_want_select. The saved value is restored in finally, so the pending
// selection survives until the end of the pass.
string SW=THIS.F_want_select;
try{THIS.Do.M_apply_wanted();
}
finally {THIS.Unconst_ref.F_want_select=SW;}AL4.AL4_object.Object_assign_hard(ref
T, C_Date_time.M_Now().Obj);
T.Ref_dec_hard();
// Unless a refresh was requested within the last 200 ms, the whole pass is put off while the user
// has released a mouse button or moved the mouse within the last 500 ms.
if (C_Date_time.M_Milliseconds_diff(T,THIS.F_Need_refresh)>200)
{
AL4.AL4_object.Object_assign_hard(ref WR, C_Date_time.M_Now().Obj);
WR.Ref_dec_hard();
if (C_Date_time.M_Milliseconds_diff(WR,THIS.F_Main_.Unconst.F_Time_mouse_up)
<500)
return Result;
AL4.AL4_object.Object_assign_hard(ref WM, C_Date_time.M_Now().Obj);
WM.Ref_dec_hard();
if (C_Date_time.M_Milliseconds_diff(WM,THIS.F_last_mouse_move_time)
<500)
return Result;}
  to_del.Delete_range(0,(int)2147483647);
// A network root listing skips the on-disk existence checks.
if (!THIS.F_scan_dir.Unconst.Do.M_Is_root_network_addr(THIS.F_Path))
{
j=THIS.F_Edit_.Unconst.Do.M_Top_line();
// c ends up one past the last visible row.
c=THIS.F_Edit_.Unconst.Do.M_Top_line()+THIS.F_Edit_.Unconst.Do.M_Lines_visible()-1;c++;
for (long it=j;it<c;it++)
{
THIS.Do.M_check_was_deleted(it,to_del);
// In compact view, each row also stands for the rows in further columns, M_Lines_p apart. With 3
// columns and M_Lines_p 20, row 5 checks rows 5, 25 and 45.
if (THIS.F_Compact_view)
{
i=it;t=1;jj=THIS.F_Columns-1;jj++;for (long it2=t;it2<jj;it2++)
{
i+=THIS.Do.M_Lines_p();
THIS.Do.M_check_was_deleted(i,to_del);
}}
}
// Deletes the collected indexes from the highest catalogue index down; every deletion also
// fixes the filtered and selected indexes, so these stay in step with F_Cat and F_Det.
i_wrong=( int)AL4.AL4_system.imin( to_del.Count-1, to_del.Count-1);
long prev_del=long.MaxValue;
for (int it=( int)i_wrong,it2=(0)-1;it>it2;it--)
{
// Each pass picks the largest queued index below the last one deleted. This deletes from high to
// low without sorting and skips duplicates. For [4,9,4], the passes delete 9, then 4, and the
// third finds nothing and continues.
i=-1;
for (int kd=0;kd<to_del.Count;kd++)
if (to_del.get_int(kd)<prev_del&&to_del.get_int(kd)>i)
i=to_del.get_int(kd);
if (i<0)
continue;
prev_del=i;
THIS.F_Cat.Delete((int)i);
THIS.F_Det.Del_struc((int)i);
THIS.Do.M_correct_filtered(i);
THIS.Do.M_correct_selected(i);
changed=true;}
}
if (THIS.F_Want_repaint_filters)
{
THIS.Unconst_ref.F_Want_repaint_filters=false;
THIS.F_Main_.Unconst.F_Filters_panel.Unconst.Do.M_Invalidate_all();
}
// The first scan time is recorded only once, while it is still zero.
if (C_Mathematics.M_Near(C_Date_time.M_DT(THIS.F_First_time_scanned), 0))
{
AL4.AL4_object.Object_assign_hard(ref ((C_Directory)THIS.Unconst_ref).F_First_time_scanned,
C_Date_time.M_Now().Obj);
THIS.F_First_time_scanned.Ref_dec_hard();
}
AL4.AL4_object.Object_assign_hard(ref BT, C_Date_time.M_Now().Obj);
BT.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref XT, C_Date_time.M_Now().Obj);
XT.Ref_dec_hard();
// After a gap of more than 2 s, or just after a refresh request, the main timer is set to 100 ms
// and F_Often_refresh is marked.
if (C_Date_time.M_Milliseconds_diff(BT,THIS.F_last_refr)>2000||C_Date_time.M_Milliseconds_diff(XT,THIS.F_Need_refresh)<200
)
{
if (THIS.F_Main_.Unconst.F_Timer_refresh.Unconst.F_Interval!=100)
{
THIS.Unconst_ref.F_Often_refresh=true;
THIS.F_Main_.Unconst.F_Timer_refresh.Unconst.Do.M_Set_interval(100);}
}
if (THIS.F_pressing_command>=0)
{
THIS.Unconst_ref.F_pressing_command=-1;
THIS.F_Edit_.Unconst.Do.M_Invalidate_all();
THIS.F_Main_.Unconst.F_Paint_status.Unconst.Do.M_Invalidate_all();
}
// When a launched program has ended, its run-on-finish command runs with the working directory set
// to the program's folder, and the old directory is restored afterwards. Then the launch record is
// reset and any queued launch starts. While the program runs, the list is repainted on each pass.
if (!"".Equals(THIS.F_Main_.Unconst.F_Launched_process.Unconst.f_Path))
{
if (C_Process.M_Ended(THIS.F_Main_.Unconst.F_Launched_process_obj))
{
if (!"".Equals(THIS.F_Main_.Unconst.F_Launched_process.Unconst.f_Run_on_finish))
{
old_dir=C_System_functions.M_Get_working_dir();
C_System_functions.M_Set_working_dir(C_File_path.M_Extract_path(THIS.F_Main_.Unconst.F_Launched_process.Unconst.f_Path));
C_System_functions.M_Execute_program(THIS.F_Main_.Unconst.F_Launched_process.Unconst.f_Run_on_finish,"",0);
C_System_functions.M_Set_working_dir(old_dir);}
AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.F_Main_.Unconst.Unconst_ref).F_Launched_process,C_Directory.St_launch_process.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.F_Main_.Unconst.Unconst_ref).F_Launched_process_obj,C_Process.NoneObj_C_Process.hard_link.Obj);
THIS.F_Edit_.Unconst.Do.M_Invalidate_all();
if (!"".Equals(THIS.F_Main_.Unconst.F_Queued_process.Unconst.f_Path))
THIS.Do.M_do_Menu_item("LAUNCH_QUEUED" );}
else
THIS.F_Edit_.Unconst.Do.M_Invalidate_all();}
AL4.AL4_object.Object_assign_hard(ref RRect, THIS.F_Main_.Unconst.Do.M_Bounds().Obj);
RRect.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref P, C_Form.M_Mouse_cur().Obj);
P.Ref_dec_hard();
// The hover line is cleared once the mouse is outside the main window's bounds.
if (0<=THIS.F_last_mouse_line&&!C_Geometry.M_Contains(RRect,P))
{
THIS.Unconst_ref.F_last_mouse_line=-1;
THIS.F_Edit_.Unconst.Do.M_Invalidate_all();
}
// While a menu is open, the pass stops before scanning and before F_last_refr is updated.
if (THIS.F_popped_menu)
{
THIS.Do.M_apply_wanted();
return Result;}
AL4.AL4_object.Object_assign_hard(ref ((C_Directory)THIS.Unconst_ref).F_last_refr, C_Date_time.M_Now().Obj);
THIS.F_last_refr.Ref_dec_hard();
// The preview of the last selected item is repainted while it is still being prepared.
if (THIS.F_Selected.Count>0)
{
AL4.AL4_object.Object_assign_hard(ref Preview, THIS.F_Main_.Unconst.Do.M_Is_preview_in_list(C_String_functions.M_Trailing_slash(THIS.F_Path)+THIS.F_Cat.get_str((int)THIS.F_Selected.get_int(THIS.F_Selected.Count-1))).Obj);
Preview.Ref_dec_hard();
if (!AL4.AL4_system.Is_none(Preview) && ((C_Preview)Preview.Unconst).F_Is_preparing)
THIS.F_Edit_.Unconst.Do.M_Invalidate_rect(((C_Preview)Preview.Unconst).F_Area);}
// The scan cache is created on first use with this path and a weak link to the main object, and
// its scan is started. M_Work then advances it on every pass.
if (AL4.AL4_system.Is_none(THIS.F_scan_dir))
{
AL4.AL4_object.Object_assign_hard(ref ((C_Directory)THIS.Unconst_ref).F_scan_dir,C_Cached_dir.New().Obj);
THIS.F_scan_dir.Unconst.Unconst_ref.F_Path=THIS.F_Path;
AL4.AL4_object.Object_assign_weak(ref ((C_Cached_dir)THIS.F_scan_dir.Unconst.Unconst_ref).F_Main_,THIS.F_Main_.Obj);
THIS.F_scan_dir.Unconst.Do.M_Begin_scan();}
THIS.F_scan_dir.Unconst.Do.M_Work();
AL4.AL4_object.Object_assign_hard(ref T1, C_Date_time.M_Now().Obj);
T1.Ref_dec_hard();
// New names are appended to F_Cat with copied details, and they enter F_Filtered if they pass the
// filter at time T1, which clears F_Last_order. Known names get their details replaced in place,
// so existing indexes stay valid.
for (long
n_scanned=THIS.F_scan_dir.Unconst.F_Cat.Count,k=0;k<n_scanned;k++)
{
Result_name=THIS.F_scan_dir.Unconst.F_Cat.get_str((int)k);
t=THIS.F_Cat.IndexOf(Result_name);
if (t<0)
{
THIS.Unconst_ref.F_Cat.Add(Result_name);
THIS.Unconst_ref.F_Det.Add(((st)((st)THIS.F_scan_dir.Unconst.F_Det.get_obj((int)k).Obj).Clone().Obj).Clone());
if (THIS.Do.M_satisfying_to_filter(THIS.F_Cat.Count-1,T1))
{
THIS.Unconst_ref.F_changed_filtered=true;
THIS.Unconst_ref.F_Last_order="";
THIS.Unconst_ref.F_Filtered.Add(THIS.F_Cat.Count-1);}
THIS.Unconst_ref.F_Need_rebuild_filters=true;
changed=true;}
else
THIS.Unconst_ref.F_Det.set_obj((int)t,((st)((st)THIS.F_scan_dir.Unconst.F_Det.get_obj((int)k).Obj).Clone().Obj).Clone());
}
// Only a finished scan gives the full list, so names missing from it are removed only then. The
// walk is backwards, with the same index fix-ups.
if (THIS.F_scan_dir.Unconst.F_Scanner.Unconst.F_Finished)
{
THIS.Unconst_ref.F_finished_1=true;
i_wrong=( int)AL4.AL4_system.imin( THIS.F_Cat.Count-1, THIS.F_Cat.Count-1);
for (int it=( int)i_wrong,it2=(0)-1;it>it2;it--)
{
Result_name=THIS.F_Cat.get_str(it);
c=THIS.F_scan_dir.Unconst.F_Cat.IndexOf(Result_name);
if (c<0)
{
THIS.F_Cat.Delete(it);
THIS.F_Det.Del_struc(it);
THIS.Do.M_correct_filtered(it);
THIS.Do.M_correct_selected(it);
changed=true;
THIS.Unconst_ref.F_Need_rebuild_filters=true;}
}
}
// Having no filters at all forces a rebuild.
if (THIS.F_All_filters.Count==0)
THIS.Unconst_ref.F_Need_rebuild_filters=true;
if (THIS.F_Need_rebuild_filters)
{
THIS.Do.M_Rebuild_filters(true);
THIS.F_Main_.Unconst.Do.M_Update_status();}
if (changed||!"".Equals(THIS.F_want_select))
{
THIS.F_Main_.Unconst.F_Editor.Unconst.Do.M_Invalidate_all();
THIS.Do.M_Reset_minimal_time();}
// Every pass repaints the filters panel, applies the filters again and applies any pending
// selection.
THIS.F_Main_.Unconst.F_Filters_panel.Unconst.Do.M_Invalidate_all();
THIS.Do.M_do_filters();
if (!"".Equals(THIS.F_want_select))
THIS.Do.M_apply_wanted();
return Result;}}
  catch(System.OutOfMemoryException E)
  {AL4.AL4_system.Any_exception(E);if (AL4.AL4_system.Recursion_counter>1) throw;return false;}
  catch(AL4.TooDeepRecursionException E)
  {AL4.AL4_system.Any_exception(E);if (AL4.AL4_system.Recursion_counter>1) throw;return false;}
finally{AL4.AL4_system.Recursion_counter--;T.Discard_struct();WR.Discard_struct();WM.Discard_struct();to_del.Clear();BT.Discard_struct();XT.Discard_struct();RRect.Discard_struct();P.Discard_struct();Preview.Ref_dec_hard();T1.Discard_struct();}}
public virtual void M_Sort_now()
{
THIS.Do.M_Rebuild_filters(true);
// Sorts all filtered entries after the filters are rebuilt.
THIS.Do.M_Data_sort(THIS.F_Filtered.Count);
THIS.F_Edit_.Unconst.Do.M_Invalidate_all();
}
public virtual void M_Reset_minimal_time()
{
// Sets F_minimal_time to the value given by M_Date_time(0).
AL4.AL4_object.Object_assign_hard(ref ((C_Directory)THIS.Unconst_ref).F_minimal_time, C_Date_time.M_Date_time(0).Obj);
THIS.F_minimal_time.Ref_dec_hard();
}
}
}
