/*
 * Handles a double-click in a directory listing. It maps the mouse point to a listing row,
 * accounting for a header line and for a compact layout that packs rows into side-by-side columns.
 * The click then goes one of four ways: to an open preview under the pointer, into a subdirectory,
 * to the default open command, or to a new process launched for the file. Helper methods set a
 * file's or directory's creation time to the current moment, and cache whether the platform info
 * mentions C#.
 */
using System;
using System.Linq;
using AL4;

namespace EvviTor // Methods_C_Directory
{
  public partial class Methods_C_Directory : Methods_C_Prototype
  {
  /// <summary>
  /// Returns true only when a command was run, an open button was pressed or a process was
  /// launched. Clicks on the header, outside the rows, on a preview or into a subdirectory return
  /// false.
  /// </summary>
  public override bool M_Mouse_double_click(Ref_obj X_M /* C_Geometry.St_point */, byte X_B)
  {
// Guards against runaway recursion; the counter raised here is lowered again in the finally block
// on every exit path.
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
bool T = false;
long idx = 0;
Ref_obj i2 = C_Geometry.St_point.New();
Ref_obj b = C_Geometry.St_rect.New();
Ref_obj e = C_Geometry.St_rect.New();
Ref_obj i3 = C_Geometry.St_point.New();
Ref_obj b1 = C_Geometry.St_rect.New();
Ref_obj e1 = C_Geometry.St_rect.New();
Ref_obj d = C_Preview.NoneObj_C_Preview.hard_link;
Ref_obj ppt = C_Geometry.St_point.New();
Ref_obj proc = C_Process.NoneObj_C_Process.hard_link;
try{
// Stores the double-click moment and clears the stored button and left-button-down flag before the
// row is worked out.
AL4_object.Object_assign_hard(ref ((C_Directory)THIS.hard_link.Obj.write).F_time_double_click,C_Date_time.M_Now().Obj);
THIS.hard_link.Obj.F_time_double_click.Ref_dec_hard();
THIS.hard_link.Obj.write.F_button = 0;
THIS.hard_link.Obj.write.F_down_lmb = false;
THIS.Do.M_Want_select("");
AL4_object.Object_assign_hard(ref b, THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Bounds().Obj);
b.Ref_dec_hard();
AL4_object.Object_assign_hard(ref e, THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Bounds().Obj);
e.Ref_dec_hard();
// Converts the screen point into editor-local coordinates by subtracting the left and top of the
// editor bounds.
AL4_object.Object_assign_hard(ref i2, C_Geometry.M_Offset_pt(X_M, - C_Geometry.M_Left(b), - C_Geometry.M_Top(e)).Obj);
i2.Ref_dec_hard();

double Yy = 0.0;
if (THIS.hard_link.Obj.F_Edit_.Obj.F_Show_header)
{
 // With a header shown, the first line height belongs to the header. For example, with line height
 // 20 and local Y 50, Yy is 30 and idx is top line + 1; with Y 10, Yy is -10 and idx becomes -1.
 Yy = ((C_Geometry.St_point) i2.Obj).f_Y - THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height;
 idx = THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line() + (long) System.Math.Truncate(AL4_system.Safe_div(Yy, THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height));
 if (Yy < 0) idx = -1;
}
else
{
 idx = THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line() + (long) System.Math.Truncate(AL4_system.Safe_div(((C_Geometry.St_point) i2.Obj).f_Y, THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height));
 Yy = ((C_Geometry.St_point) i2.Obj).f_Y;
}
// In compact view each column holds M_Lines_p rows, so every column left of the pointer adds that
// many rows. With widths 100 and 120, 30 rows per column and X 150, the loop adds 30 once and
// stops in the second column.
if (THIS.hard_link.Obj.F_Compact_view)
{
double Xx = 0.0;
long Ww = 0;
Ww = THIS.Do.M_Lines_p();
for (long II = (long) 0; II < THIS.hard_link.Obj.F_Columns; II++)
{
 if (((C_Geometry.St_point) i2.Obj).f_X < Xx + ((C_Paint_table.St_column) THIS.hard_link.Obj.F_Edit_.Obj.F_Column.get_obj((int) II).Obj).f_Width) break; // Column found
 Xx = Xx + ((C_Paint_table.St_column) THIS.hard_link.Obj.F_Edit_.Obj.F_Column.get_obj((int) II).Obj).f_Width;
 idx = idx + Ww;
}

}

// A point below the last filtered row, or right of every column, yields no row.
if (idx >= THIS.hard_link.Obj.F_Filtered.Count)
 idx = -1;


AL4_object.Object_assign_hard(ref ((C_Directory)THIS.hard_link.Obj.write).F_last_double_click_time,C_Date_time.M_Now().Obj);
THIS.hard_link.Obj.F_last_double_click_time.Ref_dec_hard();

// If a preview is open for the last selected entry and contains the point, the double-click is
// forwarded to it and nothing else happens.
if (THIS.hard_link.Obj.F_Selected.Count > 0)
{
 AL4_object.Object_assign_hard(ref b1, THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Bounds().Obj);
 b1.Ref_dec_hard();
 AL4_object.Object_assign_hard(ref e1, THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Bounds().Obj);
 e1.Ref_dec_hard();
 AL4_object.Object_assign_hard(ref i3, C_Geometry.M_Offset_pt(X_M,- C_Geometry.M_Left(b1), - C_Geometry.M_Top(e1)).Obj);
 i3.Ref_dec_hard();

 AL4_object.Object_assign_hard(ref d, THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_preview_in_list(C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path) + THIS.hard_link.Obj.F_Cat.get_str((int) THIS.hard_link.Obj.F_Selected.get_int(THIS.hard_link.Obj.F_Selected.Count - 1))).Obj);
 d.Ref_dec_hard();

 if (!AL4_system.Is_none(d))
 {
  if (C_Geometry.M_Contains(((C_Preview) d.Obj).F_Area, i3))
  {
   ((C_Preview) d.Obj).Do.M_Mouse_double_click(i3, X_B);
   return T;
  }
 }
}

// Remembers the main editor's top line at the moment of the double-click.
THIS.hard_link.Obj.write.F_Top_line_on_doub = THIS.hard_link.Obj.F_Main_.Obj.F_Editor.Obj.Do.M_Top_line();
string PP = THIS.hard_link.Obj.F_Path;
// An empty path on a non-Windows system means the root, written as the path separator.
if ("".Equals(PP) && !THIS.hard_link.Obj.F_Main_.Obj.Do.M_Is_windows()) PP = C_String_functions.M_Path_sep();

if ( (idx < 0) || (idx >= THIS.hard_link.Obj.F_Filtered.Count) ) return T;
// idx is a position in the filtered view; F_Filtered maps it to the index used in F_Cat and F_Det.
long i = THIS.hard_link.Obj.F_Filtered.get_int((int) idx); // i is the selected line

if (THIS.hard_link.Obj.F_Selected.Count > 0)
{
// The open-command buttons are rebuilt when none exist, when the selection count changed, or when
// the first selected entry's extension differs from the one they were built for.
if ((THIS.hard_link.Obj.F_Open_commands.Count > 0) && ((THIS.hard_link.Obj.F_boc_Count != THIS.hard_link.Obj.F_Selected.Count) || !AL4_system.like_str(THIS.hard_link.Obj.F_boc_1st, C_File_path.M_Ext(THIS.hard_link.Obj.F_Cat.get_str((int) THIS.hard_link.Obj.F_Selected.get_int(0)))))
|| (THIS.hard_link.Obj.F_Open_commands.Count == 0))
{
 AL4_object.Object_assign_hard(ref ppt, C_Geometry.M_Pt(0.0, 0.0).Obj);
 ppt.Ref_dec_hard();
  THIS.Do.M_build_open_commands(C_Canvas.NoneObj_C_Canvas.hard_link, ppt, false, true);
}
}


// A single selected entry whose name ends with the path separator is a directory. The new path is
// built on the current view's path when the main window's current view is another directory view.
if ((THIS.hard_link.Obj.F_Selected.Count == 1) && C_String_functions.M_Ending(THIS.hard_link.Obj.F_Cat.get_str((int) i), C_String_functions.M_Path_sep()))
{
 if (THIS.hard_link.Obj.F_Main_.Obj.Do.M_Current_proto().Obj != THIS.hard_link.Obj) // not the same dir view
  THIS.hard_link.Obj.F_Main_.Obj.Do.M_Go_to_subdirectory(C_String_functions.M_Trailing_slash(((C_Color_commander) THIS.hard_link.Obj.F_Main_.Obj).Do.M_Current_proto().Obj.F_Path) + THIS.hard_link.Obj.F_Cat.get_str((int) i), false, THIS.Do.M_Columns_compact_view() );
 else // same dir view
  THIS.hard_link.Obj.F_Main_.Obj.Do.M_Go_to_subdirectory(C_String_functions.M_Trailing_slash(PP) + THIS.hard_link.Obj.F_Cat.get_str((int) i), false, THIS.Do.M_Columns_compact_view() );
}
 else
  if ( ((C_Open_by.St_application_assoc) ((C_Directory.St_open_with_button) THIS.hard_link.Obj.F_Open_commands.get_obj(0).Obj).f_App.Obj).f_Default)
  {
   // Records the use before running the default application of the first open button.
   THIS.Do.M_set_time_creation(i);
   THIS.Do.M_Run_command(((C_Directory.St_open_with_button) THIS.hard_link.Obj.F_Open_commands.get_obj(0).Obj).f_App);
   T = true;
  }
 else
 {

  // The working directory is changed to the listed folder for launching; the saved value is
  // restored on each path that changes it.
  string Wd = C_System_functions.M_Get_working_dir();
   // The same full path as the queued process is rejected with a message, before the working
   // directory is touched.
   if ((C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path) + THIS.hard_link.Obj.F_Cat.get_str((int) i)).Equals(((C_Directory.St_launch_process) THIS.hard_link.Obj.F_Main_.Obj.F_Queued_process.Obj).f_Path))
     {
      THIS.hard_link.Obj.F_Main_.Obj.Do.M_Fire("Already queued",4278190335L,3);
      return T;
     }
   C_System_functions.M_Set_working_dir(PP);
   if (!"".Equals(THIS.hard_link.Obj.F_Main_.Obj.F_Handle_unfinished_torrent_files))
   {
    // The extension list is matched as space-separated words. For example, list "abc xyz" and
    // extension "XYZ" give " abc xyz " containing " xyz ". Only the extension is lowercased, not
    // the list.
    if (!"".Equals(C_File_path.M_Ext(THIS.hard_link.Obj.F_Cat.get_str( (int) i))) && (" " + THIS.hard_link.Obj.F_Main_.Obj.F_Handle_unfinished_torrent_files + " ").IndexOf(" " + C_String_functions.M_Lower(C_File_path.M_Ext(THIS.hard_link.Obj.F_Cat.get_str( (int) i))) + " ") >= 0)
    if (0 < THIS.hard_link.Obj.F_Open_commands.Count)
    {
     THIS.Do.M_press_command( 0 );  // Press first button which is usually the default
     C_System_functions.M_Set_working_dir(Wd);
     T = true;
    }
   }
   // A matching extension with no open buttons also falls through to a plain launch.
   if (!T)  // Run the file since it was not handled as a torrent file
   {
    string fname1 = C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path) + THIS.hard_link.Obj.F_Cat.get_str((int) i);
    string cargs = ""; // Args for the command if any

    // The process is created while the working directory is still the listed folder, with no
    // arguments.
    AL4_object.Object_assign_hard(ref proc, C_Process.M_Create(fname1, cargs, true).Obj);
    proc.Ref_dec_hard();

    C_System_functions.M_Set_working_dir(Wd);
    THIS.Do.M_set_time_creation((int) i);
    // Publishes the launched file's path, a status of 0 and the process object on the main window,
    // then activates its invalidate timer.
    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj.write).F_Launched_process,C_Directory.St_launch_process.New().Obj);
    ((C_Directory.St_launch_process) THIS.hard_link.Obj.F_Main_.Obj.F_Launched_process.Obj.write).f_Path = C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path) + THIS.hard_link.Obj.F_Cat.get_str((int) i);
    ((C_Directory.St_launch_process) THIS.hard_link.Obj.F_Main_.Obj.F_Launched_process.Obj.write).f_Status = 0;
    AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj.write).F_Launched_process_obj,proc.Obj);
    ((C_Timer) THIS.hard_link.Obj.F_Main_.Obj.F_Timer_invalidate.Obj).Do.M_Set_active(true);
    T = true;

   }
 }


return T;
}
catch(TooDeepRecursionException ex)
{
AL4_system.Any_exception(ex);
// Checked before the finally block lowers the counter: nested calls rethrow so outer handlers
// unwind, while the outermost call returns false.
if (AL4_system.Recursion_counter > 1) throw;
return false; // This may happen in each handler
}
finally
{
AL4_system.Recursion_counter--;
// Structs are discarded, while the preview and process references only drop the hold taken by this
// method.
i2.Discard_struct();
b.Discard_struct();
e.Discard_struct();
i3.Discard_struct();
b1.Discard_struct();
e1.Discard_struct();
d.Ref_dec_hard();
ppt.Discard_struct();
proc.Ref_dec_hard();
}
} // end of procedure

/// <summary>
/// Sets the chosen entry's creation time, in the cached details and on disk, to now, unless storing
/// use time is off or the path is a network address.
/// </summary>
public virtual void M_set_time_creation(long X_i) // long idx
{
Ref_obj o = C_Date_time.St_date_time.New();
Ref_obj o1 = C_Date_time.St_date_time.New();
try{

if (!THIS.hard_link.Obj.F_Main_.Obj.F_Store_time_used) return;
 if (THIS.hard_link.Obj.F_scan_dir.Obj.Do.M_Is_network_addr(THIS.hard_link.Obj.F_Path))
  return;
   if (THIS.hard_link.Obj.F_scan_dir.Obj.Do.M_Is_network_addr(THIS.hard_link.Obj.F_Path))
    return;

AL4_object.Object_assign_hard(ref o, C_Date_time.M_Now().Obj);
o.Ref_dec_hard();
((C_File_path.St_file_detail) THIS.hard_link.Obj.F_Det.get_obj((int) X_i).Obj.write).f_Creation = C_Date_time.M_DT(o);
// A second clock read is used for the disk write, so the cached and on-disk times can differ
// slightly.
AL4_object.Object_assign_hard(ref o1, C_Date_time.M_Now().Obj);
o1.Ref_dec_hard();
C_File_path.M_Set_file_creation_time(C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Path) + THIS.hard_link.Obj.F_Cat.get_str((int) X_i), o1);
THIS.Do.M_Reset_minimal_time();
}
finally
{
o.Discard_struct();
o1.Discard_struct();
}
} // end of procedure


/// <summary>
/// Sets the directory's own creation time to now, skipping network paths and paths matching "?:\\".
/// </summary>
public virtual void M_Do_store_access_time_for_dir()
{
long I = 0;
Ref_obj o = C_Date_time.St_date_time.New();
Ref_obj o1 = C_File_path.St_file_detail.New();
Ref_obj o2 = C_Date_time.St_date_time.New();
try{
if (THIS.hard_link.Obj.F_scan_dir.Obj.Do.M_Is_network_addr(THIS.hard_link.Obj.F_Path) || AL4_system.like_str(THIS.hard_link.Obj.F_Path, "?:\\")) return;

// Makes up to three attempts, re-reading the file details each time. It stops once the stored time
// is within 2 seconds of the time written; for example, 12:00:00 written and 12:00:01 read back
// ends the loop.
for (I = 1; I < 3 + 1; I++)
{
AL4_object.Object_assign_hard(ref o, C_Date_time.M_Now().Obj);
o.Ref_dec_hard();
C_File_path.M_Set_file_creation_time(THIS.hard_link.Obj.F_Path, o);
AL4_object.Object_assign_hard(ref o1, C_File_path.M_File_detail(THIS.hard_link.Obj.F_Path).Obj);
o1.Ref_dec_hard();
AL4_object.Object_assign_hard(ref o2, C_Date_time.M_Date_time(((C_File_path.St_file_detail) o1.Obj).f_Creation).Obj);
o2.Ref_dec_hard();
if (C_Mathematics.M_abs(C_Date_time.M_Seconds_diff(o2, o)) <= 2.0) return;
}
}
finally
{
o.Discard_struct();
o1.Discard_struct();
o2.Discard_struct();
}
} // end of procedure


public virtual bool M_sharp()
{
bool b = false;
// A negative F_c_sharp triggers a check of the uppercased platform info for "C#", storing 1 when
// found and -1 otherwise.
if (THIS.hard_link.Obj.F_c_sharp < 0L)
{
if ("C#".Length > 0 && C_String_functions.M_Upper(C_System_functions.M_Platform_info()).IndexOf("C#") >= 0)
 THIS.hard_link.Obj.write.F_c_sharp = (0L + 1);
else
 THIS.hard_link.Obj.write.F_c_sharp = (0L - 1);
}
return b;
} // end of function


}; // Class
} // NameSpace
