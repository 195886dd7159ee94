/*
 * Shows the program's journal of file operations (copy, move, delete, rename, new file, make
 * directory) in a five-column virtual table. The records come from an index file and a log file,
 * and an older index pair, when present, is consulted first. M_Refresh sizes the table from the
 * index file lengths. M_Get_line formats and colors each row on demand through M_Read_rec, which
 * decodes one record and keeps a most-recently-used cache whose front slot callers then read.
 * Mouse, wheel and keyboard handlers move the selection stored in the journal object, resize
 * columns by dragging header edges, and open a record's source or destination folder in an
 * existing or new directory tab. Every override except DESTRUCT brackets its work with the shared
 * AL4 recursion counter.
 */
using System;
using System.IO;
using AL4;

namespace EvviTor
{
//BEGIN_CUT
public class Methods_C_Journal : Methods_C_Prototype
{
	/// <summary>
	/// Returns the shared NoneObj_C_Journal instead of null when no journal object is attached; the
	/// handlers below mostly reach the journal through THIS.hard_link.Obj.
	/// </summary>
	public new C_Journal THIS { get { return (This_obj==null)?C_Journal.NoneObj_C_Journal:(C_Journal)This_obj; } }

	/// <summary>
	/// Binds these methods to the journal they act on; the parameterless form leaves This_obj
	/// unset, so THIS yields the none object until it is assigned.
	/// </summary>
	public Methods_C_Journal( C_Journal obj_this ) { This_obj = obj_this; }
	public Methods_C_Journal() {}

/*virtual*/ public override String M_Class_name()
{
// The depth check runs before the counter is raised and outside the try, so a throw here leaves
// the counter unchanged and the finally below never decrements it; every guarded method in this
// class repeats this pattern.
if( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep )
{	throw new AL4.TooDeepRecursionException();
}
	AL4.AL4_system.Recursion_counter++;
	String U_; U_="";
try
{
	// Fixed class name, not localized, unlike M_Label.
	U_="Journal";
	return U_;
}
catch( AL4.TooDeepRecursionException except)
{
	// The error is reported; at the outermost level (counter 1) it is swallowed and a default
	// returned, while deeper frames rethrow so the unwinding reaches the top before anything
	// resumes.
	AL4.AL4_system.Any_exception(except);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return "";
}
finally
{
	AL4.AL4_system.Recursion_counter--;
}
}

/*virtual*/ public override String M_Label()
{
if( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep )
{	throw new AL4.TooDeepRecursionException();
}
	AL4.AL4_system.Recursion_counter++;
	String U_; U_="";
try
{
	// The journal's localized strings start at First_localize_item_C_Journal; this first one is
	// the label, and offsets 1 to 3 are used by the popup menu and the missing-directory message.
	U_= AL4.AL4_system.Localize_str[C_Journal.First_localize_item_C_Journal];
	return U_;
}
catch( AL4.TooDeepRecursionException except)
{
	AL4.AL4_system.Any_exception(except);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return "";
}
finally
{
	AL4.AL4_system.Recursion_counter--;
}
}

/*virtual*/ public override void M_Adjust()
{
if( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep )
{	throw new AL4.TooDeepRecursionException();
}
	AL4.AL4_system.Recursion_counter++;
	// Default widths for the five columns, in the order Date/time, Operation, File, Source path,
	// Destination path.
	AL4.DynAReal widths= new AL4.DynAReal();
	long X_; X_=0;
try
{
	((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Set_show_header( true );
	((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Set_virtual( true );
	widths.Add(90.0 );
	widths.Add(20.0 );
	widths.Add(70.0 );
	widths.Add(250.0 );
	widths.Add(250.0 );
	// Columns are rebuilt only when the table does not hold exactly five; existing widths
	// overwrite the defaults position by position, so any sizing already made survives. Example:
	// three columns of 100, 30 and 80 yield widths 100, 30, 80, 250, 250.
	if( ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Column.Count != (5) )
	{
		for(X_=0; X_<=((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Column.Count-1; X_++ )
		{
			widths.set_real((int)X_, ((C_Paint_table.St_column)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Column.get_obj((int)X_).Obj).f_Width );
		}
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Column.Clear();
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Add_column( " Date/time",0,widths.get_real(0) );
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Add_column( " Operation",0,widths.get_real(1) );
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Add_column( " File",0,widths.get_real(2) );
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Add_column( " Source path",0,widths.get_real(3) );
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Add_column( " Destination path",0,widths.get_real(4) );
	}
	// Line height follows the main window's scale, 14 units times F_Scale (21 at scale 1.5);
	// M_Near keeps tiny differences from triggering a reset on every call.
	if( !C_Mathematics.M_Near( ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Line_height,14.0 * ((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Scale ) )
	{
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Set_line_height( 14.0 * ((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Scale );
	}
}
catch( OutOfMemoryException exc)
{
	AL4.AL4_system.Any_exception(exc);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return;
}
catch( AL4.TooDeepRecursionException except)
{
	AL4.AL4_system.Any_exception(except);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return;
}
finally
{
	AL4.AL4_system.Recursion_counter--;
	// The widths buffer is cleared on every exit path, including the early returns in the catch
	// blocks.
	widths.Clear();
}
}

/*virtual*/ public override long M_Count()
{
if( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep )
{	throw new AL4.TooDeepRecursionException();
}
	AL4.AL4_system.Recursion_counter++;
	long U_; U_=0;
try
{
	// Record count as last computed by M_Refresh; it excludes the extra table line that M_Refresh
	// adds.
	U_= ((C_Journal)THIS.hard_link.Obj).F_count_lines;
	return U_;
}
catch( AL4.TooDeepRecursionException except)
{
	AL4.AL4_system.Any_exception(except);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return 0;
}
finally
{
	AL4.AL4_system.Recursion_counter--;
}
}

/*virtual*/ public override bool M_Refresh()
{
if( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep )
{	throw new AL4.TooDeepRecursionException();
}
	AL4.AL4_system.Recursion_counter++;
	bool U_; U_=false;
	String X_; X_="";
	AL4.Ref_obj file_index=C_File_path.St_file_detail.New();
try
{
	// The journal writer is created here if the main window has none yet, so the log path can
	// always be asked for.
	if( AL4.AL4_system.Is_none(((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Journaller) )
	{
		AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj.write).F_Journaller,C_Journal_writer.New().Obj);
	}
	X_= ((C_Journal_writer)((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Journaller.Obj).Do.M_Path_to_log();
	// An empty log path returns false and leaves the count and cache unchanged.
	if( "".Equals(X_ ) )
	{
		return U_;
	}
	// Index entries are 16 bytes each (M_Read_rec seeks to record number times 16), so the entry
	// count is the file size divided by 16, truncated.
	AL4.AL4_object.Object_assign_hard(ref file_index,C_File_path.M_File_detail(C_File_path.M_Change_ext(X_,".index") ).Obj);
	file_index.Ref_dec_hard();
	// The index file's creation time is kept in F_known; a different time means the index was
	// recreated, and since cached records are keyed only by position, the whole cache is emptied.
	if( !C_Mathematics.M_Near(((C_File_path.St_file_detail)file_index.Obj).f_Creation,((C_Journal)THIS.hard_link.Obj).F_known) )
	{
		((C_Journal)THIS.hard_link.Obj).F_Cache.Clear();
		((C_Journal)THIS.hard_link.Obj.write).F_known=((C_File_path.St_file_detail)file_index.Obj).f_Creation;
	}
	((C_Journal)THIS.hard_link.Obj.write).F_count_lines=  (long)System.Math.Truncate( AL4.AL4_system.Safe_div(((C_File_path.St_file_detail)file_index.Obj).f_Size , 16.0 ) )  ;
	// Entries of the older index, when present, are added to the count, and M_Read_rec numbers
	// them first. Example: 1600 bytes there and 3200 here give 100 + 200 = 300 records.
	X_= C_File_path.M_Change_ext(X_,".old.index");
	if( C_File_path.M_Exists(X_ ) )
	{
		AL4.AL4_object.Object_assign_hard(ref file_index,C_File_path.M_File_detail(X_ ).Obj);
		file_index.Ref_dec_hard();
		((C_Journal)THIS.hard_link.Obj.write).F_count_lines=((C_Journal)THIS.hard_link.Obj).F_count_lines + (long)System.Math.Truncate( AL4.AL4_system.Safe_div(((C_File_path.St_file_detail)file_index.Obj).f_Size , 16.0 ) )  ;
	}
	// The table holds one line more than the journal has records; it is resized and the columns
	// rechecked only when that total or the column count has drifted. With 300 records the table
	// gets 301 lines.
	if( ((C_Journal)THIS.hard_link.Obj).F_count_lines+(1)!=((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Count() || ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Column.Count != (5) )
	{
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Set_virtual( true );
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Set_lines_count( ((C_Journal)THIS.hard_link.Obj).F_count_lines+(1) );
		THIS.Do.M_Adjust();
	}
	// True means the index was examined, whether or not anything changed.
	U_=true;
	return U_;
}
catch( AL4.TooDeepRecursionException except)
{
	AL4.AL4_system.Any_exception(except);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return false;
}
finally
{
	AL4.AL4_system.Recursion_counter--;
	file_index.Discard_struct();
}
}

/*virtual*/ public override void M_Mouse_down( AL4.Ref_obj X_M, byte X_B )
{
if( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep )
{	throw new AL4.TooDeepRecursionException();
}
	AL4.AL4_system.Recursion_counter++;
	AL4.Ref_obj tl=C_Geometry.St_point.New();
	AL4.Ref_obj rect=C_Geometry.St_rect.New();
	AL4.Ref_obj rec_viewport=C_Geometry.St_rect.New();
	double shift_y; shift_y=0.0;
	long i; i=0;
	double pos_left; pos_left=0.0;
	long j; j=0;
	double dy;
try
{
	// Both rectangles come from the same M_Bounds call, so the pointer is made relative to the
	// table's own top-left corner.
	AL4.AL4_object.Object_assign_hard(ref rect,((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Bounds().Obj);
	rect.Ref_dec_hard();
	AL4.AL4_object.Object_assign_hard(ref rec_viewport,((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Bounds().Obj);
	rec_viewport.Ref_dec_hard();
	AL4.AL4_object.Object_assign_hard(ref tl,C_Geometry.M_Offset_pt(X_M , -C_Geometry.M_Left(rect) , -C_Geometry.M_Top(rec_viewport) ).Obj);
	tl.Ref_dec_hard();
	// With a header shown, the first line height belongs to the header and is subtracted before
	// dividing into rows. Example: line height 14 and pointer y 50 give shift_y 36 and row = top
	// line + 2, truncating toward zero.
	if( ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Show_header )
	{
		shift_y= ((C_Geometry.St_point)tl.Obj).f_Y - ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Line_height;
		i= ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Top_line() +(long)System.Math.Truncate( AL4.AL4_system.Safe_div(shift_y , ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Line_height ) )  ;
	}
	else
	{
		i= ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Top_line() +(long)System.Math.Truncate( AL4.AL4_system.Safe_div(((C_Geometry.St_point)tl.Obj).f_Y , ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Line_height ) )  ;
		shift_y= ((C_Geometry.St_point)tl.Obj).f_Y;
	}
	// Clicks below the last record map to -1 and leave the selection as it is.
	if( i >= ((C_Journal)THIS.hard_link.Obj).F_count_lines )
	{
		i=-1;
	}
	// Repaints only when the selection actually changes.
	if( i>=(0) && ((C_Journal)THIS.hard_link.Obj).F_Selected != i )
	{
		((C_Journal)THIS.hard_link.Obj.write).F_Selected=i;
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
	}
	// A negative shift_y with a non-negative y means the pointer is inside the header band;
	// F_down_col records which header column was pressed, and M_Mouse_move only resizes while it
	// is set.
	if( shift_y < 0.0 && ((C_Geometry.St_point)tl.Obj).f_Y >= (0.0) )
	{
		pos_left=0.0;
		((C_Journal)THIS.hard_link.Obj.write).F_down_col=-1;
		for(j=0; j<=((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Column.Count-1; j++ )
		{
			dy=pos_left;
			pos_left+=((C_Paint_table.St_column)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Column.get_obj((int)j).Obj).f_Width;
			// Column j spans from its left edge up to, but not including, its right edge; a press
			// beyond the last column leaves F_down_col at -1.
			if( ((C_Geometry.St_point)tl.Obj).f_X >= (dy) && ((C_Geometry.St_point)tl.Obj).f_X < (pos_left) )
			{
				((C_Journal)THIS.hard_link.Obj.write).F_down_col=j;
				break;
				
			}
		}
	}
}
catch( AL4.TooDeepRecursionException except)
{
	AL4.AL4_system.Any_exception(except);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return;
}
finally
{
	AL4.AL4_system.Recursion_counter--;
	tl.Discard_struct();
	rect.Discard_struct();
	rec_viewport.Discard_struct();
}
}

/*virtual*/ public override void M_Mouse_up( AL4.Ref_obj X_M, byte X_B )
{
if( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep )
{	throw new AL4.TooDeepRecursionException();
}
	AL4.AL4_system.Recursion_counter++;
	AL4.Ref_obj jr_it=C_Journal_writer.St_journal_item.New();
	String txt; txt="";
try
{
	// A finished column drag saves the session before the drag state is cleared below, so the new
	// widths are kept.
	if( ((C_Journal)THIS.hard_link.Obj).F_resizing_col >= (0) )
	{
		((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_save_session();
	}
	((C_Journal)THIS.hard_link.Obj.write).F_down_col=-1;
	((C_Journal)THIS.hard_link.Obj.write).F_resizing_col=-1;
	// Button 2 on a readable selected record opens the context menu. The record is taken from
	// cache slot 0 because a successful M_Read_rec always leaves the requested record there.
	if( X_B == 2 && ((C_Journal)THIS.hard_link.Obj).F_Selected >= (0) && THIS.Do.M_Read_rec(((C_Journal)THIS.hard_link.Obj).F_Selected)==(0) )
	{
		AL4.AL4_object.Object_assign_hard(ref jr_it,((C_Journal_writer.St_journal_item)((C_Journal.St_cached_record)((C_Journal)THIS.hard_link.Obj).F_Cache.get_obj((int)0).Obj).f_Item.Obj).Clone().Obj);
		jr_it.Ref_dec_hard();
		// One menu line per item: ID, optional flags, a colon, the localized caption, a tab and a
		// shortcut label. The IDs match the cases of M_Menu_item, and [1] and [2] match keys 49
		// and 50 in M_Keyboard. OPEN_DST is disabled when the record has no destination or was a
		// delete.
		txt+="OPEN_SRC:"+ AL4.AL4_system.Localize_str[1+C_Journal.First_localize_item_C_Journal] +'\t'+"[1]"+'\r'+'\n'+"OPEN_DST"+ C_String_functions.M_if( "".Equals(((C_Journal_writer.St_journal_item)jr_it.Obj).f_Dest) || ((C_Journal_writer.St_journal_item)jr_it.Obj).f_Operation == C_File_operation.C_Delete,",disabled") +":"+ AL4.AL4_system.Localize_str[2+C_Journal.First_localize_item_C_Journal] +'\t'+"[2]"+'\r'+'\n';
		((C_Journal)THIS.hard_link.Obj.write).F_popped_menu=true;
		((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Popup_menu1(txt );
	}
}
catch( AL4.TooDeepRecursionException except)
{
	AL4.AL4_system.Any_exception(except);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return;
}
finally
{
	AL4.AL4_system.Recursion_counter--;
	// The item clone is released on every exit.
	jr_it.Discard_struct();
}
}

/*virtual*/ public override void M_Menu_item( String X_Item )
{
if( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep )
{	throw new AL4.TooDeepRecursionException();
}
	AL4.AL4_system.Recursion_counter++;
	AL4.Ref_obj jr_it=C_Journal_writer.St_journal_item.New();
	String dir1; dir1="";
	AL4.Ref_obj dir=C_Directory.NoneObj_C_Directory.hard_link;
	long i; i=0;
	String dir2; dir2="";
try
{
	((C_Journal)THIS.hard_link.Obj.write).F_popped_menu=false;
	// Rereads the selected record; if that fails, jr_it stays the empty item made at entry.
	if( THIS.Do.M_Read_rec(((C_Journal)THIS.hard_link.Obj).F_Selected)==(0) )
	{
		AL4.AL4_object.Object_assign_hard(ref jr_it,((C_Journal_writer.St_journal_item)((C_Journal.St_cached_record)((C_Journal)THIS.hard_link.Obj).F_Cache.get_obj((int)0).Obj).f_Item.Obj).Clone().Obj);
		jr_it.Ref_dec_hard();
	}
	// The trailing separator is removed so the source's last component can be split off as a name
	// and its parent found with M_Extract_path.
	dir1= C_String_functions.M_Remove_ending(((C_Journal_writer.St_journal_item)jr_it.Obj).f_Source,C_String_functions.M_Path_sep() );

	switch (X_Item)
	{
	case "OPEN_SRC":
		AL4.AL4_object.Object_assign_hard(ref dir,C_Directory.NoneObj_C_Directory.hard_link.Obj);
		// The containing directory must exist before a tab is sought or opened; otherwise a
		// message names it and nothing else happens.
		if( !C_File_path.M_Directory_exists(C_File_path.M_Extract_path(dir1 ) ) )
		{
			((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Message_OK(AL4.AL4_system.Localize_str[3+C_Journal.First_localize_item_C_Journal]+": "+C_File_path.M_Extract_path(dir1 ) );
			return;
		}
		// Reuses an open tab whose path, given a trailing slash, equals the source's containing
		// path. That tab is told to select the source entry, is made active and readjusted, and
		// the method returns.
		for(i=0; i<=((C_Paint_tabs)((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.Count-1; i++ )
		{
			AL4.AL4_object.Object_assign_hard(ref dir,AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.get_obj((int)i), C_Directory.NoneObj_C_Directory.hard_link).Obj);
			if( C_File_path.M_Extract_path(dir1).Equals(C_String_functions.M_Trailing_slash( ((C_Directory)dir.Obj).F_Path) ) )
			{
				((C_Directory)dir.Obj).Do.M_Want_select( C_File_path.M_Extract_file_name(dir1 ) );
				((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Select_tab( i );
				((C_Directory)dir.Obj).Do.M_Adjust();
				((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
				return;
			}
		}
		// No tab matched, so a new directory object for the containing path is created, registered
		// in the main window's F_All list and shown as a new tab.
		AL4.AL4_object.Object_assign_hard(ref dir,C_Directory.M_New_dir(((C_Journal)THIS.hard_link.Obj).F_Main_, C_File_path.M_Extract_path(dir1)).Obj);
		((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_All.Add(dir);
		dir.Ref_dec_hard();
		((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Add_tab(dir);
		break;
	case "OPEN_DST":
		// When source and destination end in the same name, the destination is the full target
		// path and its parent is used; dir1 then becomes that path followed by the source name.
		// Example: source /a/x.txt and destination /b/x.txt point the tab at the parent of
		// /b/x.txt, with x.txt to be selected.
		dir2=C_String_functions.M_Remove_ending(((C_Journal_writer.St_journal_item)jr_it.Obj).f_Dest, C_String_functions.M_Path_sep() );
		if( C_File_path.M_Extract_file_name(dir1 ).Equals( C_File_path.M_Extract_file_name(dir2 )  ) )
		{
			dir2 = C_File_path.M_Extract_path(dir2);
		}
		dir1=dir2+ C_File_path.M_Extract_file_name(dir1 );
		if( !C_File_path.M_Directory_exists(C_File_path.M_Extract_path(dir1 ) ) )
		{
			((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Message_OK( "Could not find directory: "+C_File_path.M_Extract_path(dir1 ) );
			return;
		}
		// The same tab search as for OPEN_SRC, now against the destination's containing path.
		for(i=0; i<=((C_Paint_tabs)((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.Count-1; i++ )
		{
			AL4.AL4_object.Object_assign_hard(ref dir,AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.get_obj((int)i), C_Directory.NoneObj_C_Directory.hard_link).Obj);
			if( C_File_path.M_Extract_path(dir1).Equals(C_String_functions.M_Trailing_slash( ((C_Directory)dir.Obj).F_Path) ) )
			{
				((C_Directory)dir.Obj).Do.M_Want_select( C_File_path.M_Extract_file_name(dir1 ) );
				((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Select_tab( i );
				((C_Directory)dir.Obj).Do.M_Adjust();
				((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
				return;
			}
		}
		AL4.AL4_object.Object_assign_hard(ref dir,C_Directory.M_New_dir(((C_Journal)THIS.hard_link.Obj).F_Main_, C_File_path.M_Extract_path(dir1)).Obj);
		((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_All.Add(dir);
		dir.Ref_dec_hard();
		((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Add_tab(dir);
		break;
	}
}
catch( OutOfMemoryException exc)
{
	AL4.AL4_system.Any_exception(exc);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return;
}
catch( AL4.TooDeepRecursionException except)
{
	AL4.AL4_system.Any_exception(except);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return;
}
finally
{
	AL4.AL4_system.Recursion_counter--;
	jr_it.Discard_struct();
	// dir is released on every path, including the early returns after a matching tab is found.
	dir.Ref_dec_hard();
}
}

/*virtual*/ public override bool M_Keyboard()
{
if( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep )
{	throw new AL4.TooDeepRecursionException();
}
	AL4.AL4_system.Recursion_counter++;
	bool U_; U_=false;
	long line_cur; line_cur=0;
	AL4.Ref_obj jr_it=C_Journal_writer.St_journal_item.New();
	AL4.Ref_obj dir=C_Directory.NoneObj_C_Directory.hard_link;
	String dir1; dir1="";
	long i; i=0;
	String dir2; dir2="";
	long line_count; line_count=0;
try
{
	// Handled keys return true; only the default case reports the key as not handled.
	U_=true;
	line_cur= ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Current();
	// An existing selection overrides the table's current line as the starting point.
	if( ((C_Journal)THIS.hard_link.Obj).F_Selected >= (0) )
	{
		line_cur=((C_Journal)THIS.hard_link.Obj).F_Selected;
		if( line_cur < (0) )
		{
			line_cur=0;
		}
	}
	// Clamps to the last record. With an empty journal this gives -1, so none of the navigation
	// branches below changes anything.
	line_cur=C_Sorting.M_Min1(line_cur,((C_Journal)THIS.hard_link.Obj).F_count_lines-1 );
	switch (((C_Form.St_key_info)((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Key.Obj).f_Special)
	{
	// Unlisted keys return false at once and skip the scroll-into-view and repaint after the
	// switch.
	default:
		U_=false;
		return U_;
	case 38:	// up
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
		// With the cursor on row 0 and nothing selected, the first press only selects row 0
		// instead of moving.
		if( line_cur> (0) )
		{
			((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Set_current_line(line_cur-1 );
			((C_Journal)THIS.hard_link.Obj.write).F_Selected=((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Current();
		}
		else
		{
			if( ((C_Journal)THIS.hard_link.Obj).F_Selected < 0 && ((C_Journal)THIS.hard_link.Obj).F_count_lines > (0) )
			{
				((C_Journal)THIS.hard_link.Obj.write).F_Selected=0;
			}
		}
		break;
	case 40:	// down
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
		// Down first selects row 0 when nothing is selected; at the last row it can only adopt the
		// table's current line, clamped to the last record.
		if( ((C_Journal)THIS.hard_link.Obj).F_Selected < (0) && line_cur == (0) && ((C_Journal)THIS.hard_link.Obj).F_count_lines > (0) )
		{
			((C_Journal)THIS.hard_link.Obj.write).F_Selected=0;
		}
		else
		{
			if( line_cur < ((C_Journal)THIS.hard_link.Obj).F_count_lines - 1 )
			{
				((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Set_current_line(line_cur+1 );
				((C_Journal)THIS.hard_link.Obj.write).F_Selected=((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Current();
			}
			else
			{
				if( ((C_Journal)THIS.hard_link.Obj).F_Selected < (0) && ((C_Journal)THIS.hard_link.Obj).F_count_lines > (0) && ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Current() >= (0) )
				{
					((C_Journal)THIS.hard_link.Obj.write).F_Selected=C_Sorting.M_Min1( ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Current(),((C_Journal)THIS.hard_link.Obj).F_count_lines-1 );
				}
			}
		}
		break;
	case 33:	// page up
		line_count= C_Sorting.M_Max1( line_cur - ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Lines_visible() ,0);
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
		if( line_cur > (0) )
		{
			((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Set_current_line(line_count );
			((C_Journal)THIS.hard_link.Obj.write).F_Selected=line_count;
		}
		else
		{
			if( ((C_Journal)THIS.hard_link.Obj).F_Selected < (0) && ((C_Journal)THIS.hard_link.Obj).F_count_lines > (0) )
			{
				((C_Journal)THIS.hard_link.Obj.write).F_Selected=0;
			}
		}
		break;
	case 34:	// page down
		line_count= C_Sorting.M_Min1( line_cur + ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Lines_visible() , ((C_Journal)THIS.hard_link.Obj).F_count_lines-1 );
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
		if( ((C_Journal)THIS.hard_link.Obj).F_Selected < (0) && line_cur == (0) && ((C_Journal)THIS.hard_link.Obj).F_count_lines > (0) )
		{
			((C_Journal)THIS.hard_link.Obj.write).F_Selected=0;
		}
		else
		{
			if( line_cur < ((C_Journal)THIS.hard_link.Obj).F_count_lines - 1 )
			{
				((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Set_current_line(line_count );
				((C_Journal)THIS.hard_link.Obj.write).F_Selected=line_count;
			}
			else
			{
				if( ((C_Journal)THIS.hard_link.Obj).F_Selected < (0) && ((C_Journal)THIS.hard_link.Obj).F_count_lines > (0) && ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Current() >= (0) )
				{
					((C_Journal)THIS.hard_link.Obj.write).F_Selected=C_Sorting.M_Min1( ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Current(),((C_Journal)THIS.hard_link.Obj).F_count_lines-1 );
				}
			}
		}
		break;
	case 36:	// home
		// Home targets record 0 and uses the same selection rules as up.
		line_count=0;
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
		if( line_cur > (0) )
		{
			((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Set_current_line(line_count );
			((C_Journal)THIS.hard_link.Obj.write).F_Selected=line_count;
		}
		else
		{
			if( ((C_Journal)THIS.hard_link.Obj).F_Selected < (0) && ((C_Journal)THIS.hard_link.Obj).F_count_lines > (0) )
			{
				((C_Journal)THIS.hard_link.Obj.write).F_Selected=0;
			}
		}
		break;
	case 35:	// end
		// End targets the last record and uses the same selection rules as down.
		line_count=((C_Journal)THIS.hard_link.Obj).F_count_lines - 1;
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
		if( ((C_Journal)THIS.hard_link.Obj).F_Selected < (0) && line_cur == (0) && ((C_Journal)THIS.hard_link.Obj).F_count_lines > (0) )
		{
			((C_Journal)THIS.hard_link.Obj.write).F_Selected=0;
		}
		else
		{
			if( line_cur < ((C_Journal)THIS.hard_link.Obj).F_count_lines - 1 )
			{
				((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Set_current_line(line_count );
				((C_Journal)THIS.hard_link.Obj.write).F_Selected=line_count;
			}
			else
			{
				if( ((C_Journal)THIS.hard_link.Obj).F_Selected < (0) && ((C_Journal)THIS.hard_link.Obj).F_count_lines > (0) && ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Current() >= (0) )
				{
					((C_Journal)THIS.hard_link.Obj.write).F_Selected=C_Sorting.M_Min1( ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Current(),((C_Journal)THIS.hard_link.Obj).F_count_lines-1 );
				}
			}
		}
		break;
	case 49:	// key 1: open source directory
		// Key 1 repeats the OPEN_SRC logic of M_Menu_item, except that the missing-directory
		// message is a fixed English text. jr_it and dir are reset first so no earlier value is
		// used.
		AL4.AL4_object.Object_assign_hard(ref jr_it,C_Journal_writer.St_journal_item.New().Obj);
		AL4.AL4_object.Object_assign_hard(ref dir,C_Directory.NoneObj_C_Directory.hard_link.Obj);
		// Without a selection the key is still reported as handled but does nothing.
		if( ((C_Journal)THIS.hard_link.Obj).F_Selected < 0)
		{
			return U_;
		}
		if( THIS.Do.M_Read_rec(((C_Journal)THIS.hard_link.Obj).F_Selected) == (0) )
		{
			AL4.AL4_object.Object_assign_hard(ref jr_it,((C_Journal_writer.St_journal_item)((C_Journal.St_cached_record)((C_Journal)THIS.hard_link.Obj).F_Cache.get_obj((int)0).Obj).f_Item.Obj).Clone().Obj);
			jr_it.Ref_dec_hard();
		}
		dir1= C_String_functions.M_Remove_ending(((C_Journal_writer.St_journal_item)jr_it.Obj).f_Source,C_String_functions.M_Path_sep() );
		if( !C_File_path.M_Directory_exists(C_File_path.M_Extract_path(dir1 ) ) )
		{
			((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Message_OK( "Could not find directory: "+C_File_path.M_Extract_path(dir1 ) );
			U_=true;
			return U_;
		}
		for(i=0; i<=((C_Paint_tabs)((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.Count-1; i++ )
		{
			AL4.AL4_object.Object_assign_hard(ref dir,AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.get_obj((int)i), C_Directory.NoneObj_C_Directory.hard_link).Obj);
			if( C_File_path.M_Extract_path(dir1).Equals(C_String_functions.M_Trailing_slash( ((C_Directory)dir.Obj).F_Path) ) )
			{
				((C_Directory)dir.Obj).Do.M_Want_select( C_File_path.M_Extract_file_name(dir1 ) );
				((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Select_tab( i );
				((C_Directory)dir.Obj).Do.M_Adjust();
				((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
				U_=true;
				return U_;
			}
		}
		AL4.AL4_object.Object_assign_hard(ref dir,C_Directory.M_New_dir(((C_Journal)THIS.hard_link.Obj).F_Main_, C_File_path.M_Extract_path(dir1)).Obj);
		((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_All.Add(dir);
		dir.Ref_dec_hard();
		((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Add_tab(dir);
		break;
	// Key 2 repeats the OPEN_DST logic of M_Menu_item, including deriving the target path from
	// matching file names.
	case 50:	// key 2: open destination directory
		if( ((C_Journal)THIS.hard_link.Obj).F_Selected < 0)
		{
			return U_;
		}
		if( THIS.Do.M_Read_rec(((C_Journal)THIS.hard_link.Obj).F_Selected) == (0) )
		{
			AL4.AL4_object.Object_assign_hard(ref jr_it,((C_Journal_writer.St_journal_item)((C_Journal.St_cached_record)((C_Journal)THIS.hard_link.Obj).F_Cache.get_obj((int)0).Obj).f_Item.Obj).Clone().Obj);
			jr_it.Ref_dec_hard();
		}
		dir1= C_String_functions.M_Remove_ending(((C_Journal_writer.St_journal_item)jr_it.Obj).f_Source,C_String_functions.M_Path_sep() );
		dir2=C_String_functions.M_Remove_ending(((C_Journal_writer.St_journal_item)jr_it.Obj).f_Dest, C_String_functions.M_Path_sep() );
		if( C_File_path.M_Extract_file_name(dir1 ).Equals( C_File_path.M_Extract_file_name(dir2 )  ) )
		{
			dir2 = C_File_path.M_Extract_path(dir2);
		}
		dir1=dir2+ C_File_path.M_Extract_file_name(dir1 );
		if( !C_File_path.M_Directory_exists(C_File_path.M_Extract_path(dir1 ) ) )
		{
			((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Message_OK( "Could not find directory: "+C_File_path.M_Extract_path(dir1 ) );
			return U_;
		}
		for(i=0; i<=((C_Paint_tabs)((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.Count-1; i++ )
		{
			AL4.AL4_object.Object_assign_hard(ref dir,AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Tabs.Obj).F_Data_.get_obj((int)i), C_Directory.NoneObj_C_Directory.hard_link).Obj);
			if( C_File_path.M_Extract_path(dir1).Equals(C_String_functions.M_Trailing_slash( ((C_Directory)dir.Obj).F_Path) ) )
			{
				((C_Directory)dir.Obj).Do.M_Want_select( C_File_path.M_Extract_file_name(dir1 ) );
				((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Select_tab( i );
				((C_Directory)dir.Obj).Do.M_Adjust();
				((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
				return U_;
			}
		}
		AL4.AL4_object.Object_assign_hard(ref dir,C_Directory.M_New_dir(((C_Journal)THIS.hard_link.Obj).F_Main_, C_File_path.M_Extract_path(dir1)).Obj);
		((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_All.Add(dir);
		dir.Ref_dec_hard();
		((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Add_tab(dir);
		break;
	}
	((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Make_line_visible( ((C_Journal)THIS.hard_link.Obj).F_Selected );
	((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
	return U_;
}
catch( OutOfMemoryException exc)
{
	AL4.AL4_system.Any_exception(exc);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return false;
}
catch( AL4.TooDeepRecursionException except)
{
	AL4.AL4_system.Any_exception(except);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return false;
}
finally
{
	AL4.AL4_system.Recursion_counter--;
	jr_it.Discard_struct();
	dir.Ref_dec_hard();
}
}

/*virtual*/ public override void M_Mouse_move( AL4.Ref_obj X_M )
{
if( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep )
{	throw new AL4.TooDeepRecursionException();
}
	AL4.AL4_system.Recursion_counter++;
	AL4.Ref_obj tl=C_Geometry.St_point.New();
	AL4.Ref_obj rect=C_Geometry.St_rect.New();
	AL4.Ref_obj rec_viewport=C_Geometry.St_rect.New();
	double shift_y; shift_y=0.0;
	double dy; dy=0.0;
	long i; i=0;
	double pos_left; pos_left=0.0;
try
{
	((C_Paintbox)((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Paint_status.Obj).Do.M_Invalidate_all();
	// The status bar was invalidated just above on every move, so M_Paint_status can show the cell
	// now under the pointer. The point below is made relative to the table.
	AL4.AL4_object.Object_assign_hard(ref rect,((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Bounds().Obj);
	rect.Ref_dec_hard();
	AL4.AL4_object.Object_assign_hard(ref rec_viewport,((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Bounds().Obj);
	rec_viewport.Ref_dec_hard();
	AL4.AL4_object.Object_assign_hard(ref tl,C_Geometry.M_Offset_pt(X_M , -C_Geometry.M_Left(rect) , -C_Geometry.M_Top(rec_viewport) ).Obj);
	tl.Ref_dec_hard();
	if( ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Show_header )
	{
		shift_y= ((C_Geometry.St_point)tl.Obj).f_Y - ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Line_height;
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Top_line();
	}
	else
	{
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Top_line();
		shift_y= ((C_Geometry.St_point)tl.Obj).f_Y;
	}
	// Resizing happens only while a header column is pressed, as recorded by M_Mouse_down.
	if( ((C_Journal)THIS.hard_link.Obj).F_down_col < 0 )
		return;
	// The edge to drag is chosen once per press; later moves keep resizing the same column until
	// M_Mouse_up resets F_resizing_col to -1.
	if( ((C_Journal)THIS.hard_link.Obj).F_resizing_col < 0 )
	{
		dy=0.0;
		for(i=0; i<=((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Column.Count-1; i++ )
		{
			pos_left=dy;
			dy+=((C_Paint_table.St_column)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Column.get_obj((int)i).Obj).f_Width;
			// Edge hit test against the table-relative pointer x, within 2 units. Near a column's left edge
			// it resizes the previous column, and near its right edge it resizes this one. Column
			// 0's left edge is never grabbed.
			if( i > (0) && C_Mathematics.M_abs( ( pos_left )- ( ((C_Geometry.St_point)tl.Obj).f_X ) )<=(2) )
			{
				((C_Journal)THIS.hard_link.Obj.write).F_resizing_col=i - 1;
			}
			else
			{
				if( C_Mathematics.M_abs( ( dy )- ( ((C_Geometry.St_point)tl.Obj).f_X ) )<=(2) )
				{
					((C_Journal)THIS.hard_link.Obj.write).F_resizing_col=i;
				}
			}
			if( ((C_Journal)THIS.hard_link.Obj).F_resizing_col >= (0) )
			{
				break;
				
			}
		}
	}
	// No edge within reach: nothing to resize.
	if( ((C_Journal)THIS.hard_link.Obj).F_resizing_col < 0 )
		return;
	dy=0.0;
	for(i=0; i<=((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Column.Count-1; i++ )
	{
		pos_left=dy;
		dy+=((C_Paint_table.St_column)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Column.get_obj((int)i).Obj).f_Width;
		// The new width is the pointer's distance from the column's left edge, at least 10 and at
		// most the table width. Example: column 2 starts at 110 (90 + 20), so a pointer at 150
		// gives 40 and one at 112 gives 10.
		if( i == ((C_Journal)THIS.hard_link.Obj).F_resizing_col )
		{
			((C_Paint_table.St_column)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Column.get_obj((int)i).Obj.write).f_Width= C_Sorting.M_Minimum_of_two_values( C_Sorting.M_Maximum_of_two_values( ((C_Geometry.St_point)tl.Obj).f_X-pos_left,10.0 ),((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Width() );
			break;
			
		}
	}
	// With five columns, M_Adjust keeps them and only rechecks the line height, so the width just
	// set is preserved.
	THIS.Do.M_Adjust();
	((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
}
catch( AL4.TooDeepRecursionException except)
{
	AL4.AL4_system.Any_exception(except);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return;
}
finally
{
	AL4.AL4_system.Recursion_counter--;
	tl.Discard_struct();
	rect.Discard_struct();
	rec_viewport.Discard_struct();
}
}

/*virtual*/ public override void M_Mouse_wheel( double X_Wheel )
{
if( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep )
{	throw new AL4.TooDeepRecursionException();
}
	AL4.AL4_system.Recursion_counter++;
	double shift; shift=0.0;
	long amt; amt=0;
try
{
	// The negated delta is truncated, and a fraction below one still counts as one step in its
	// direction through M_sign. Each step scrolls three lines. Example: a delta of 0.5 scrolls -3
	// lines and a delta of -2 scrolls 6.
	shift=-X_Wheel;
	amt=(long)System.Math.Truncate(shift);
	if( amt == (0) )
	{
		amt= C_Mathematics.M_sign(shift);
	}
	((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Scroll_lines( amt*(3) );
	((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Set_current_line(((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Top_line());
	// The current line follows the new top line before the table is readjusted.
	THIS.Do.M_Adjust();
}
catch( AL4.TooDeepRecursionException except)
{
	AL4.AL4_system.Any_exception(except);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return;
}
finally
{
	AL4.AL4_system.Recursion_counter--;
}
}

/*virtual*/ public override void M_Scrolled()
{
if( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep )
{	throw new AL4.TooDeepRecursionException();
}
	AL4.AL4_system.Recursion_counter++;
// Keeps the table's current line at its top visible line after any scroll.
try
{
	((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Set_current_line(((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Top_line());
}
catch( AL4.TooDeepRecursionException except)
{
	AL4.AL4_system.Any_exception(except);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return;
}
finally
{
	AL4.AL4_system.Recursion_counter--;
}
}

/// <summary>
/// Makes record X_Index available at F_Cache slot 0 and returns 0, or returns -1 when it cannot be
/// read; callers read the record through get_obj(0) right after a 0. Unlike the overrides, it does
/// not touch the recursion counter.
/// </summary>
public virtual long M_Read_rec( long X_Index )
{long U_=0;
	long i=0;
	AL4.Ref_obj cached=C_Journal.St_cached_record.New();
	String file_name="";
	AL4.Ref_obj file_index=C_File_path.St_file_detail.New();
	long txt_num_pairs=0;
	long txt_first_data=0;
	AL4.Ref_obj stream_txt=C_File_stream.NoneObj_C_File_stream.hard_link;
	long val1=0;
	long len=0;
	AL4.Ref_obj datetime=C_Date_time.St_date_time.New();
	AL4.Ref_obj jr_stream=C_File_stream.NoneObj_C_File_stream.hard_link;
	String val_s="";
	AL4.DynAStr fields=new AL4.DynAStr();
	AL4.DynAByte bytes=new AL4.DynAByte();
	byte op=0;
	AL4.Ref_obj p_int=C_Long_int.St_long.New();
	AL4.Ref_obj st=C_Date_time.St_date_time.New();
	AL4.Ref_obj bln=C_Long_int.St_long.New();
	AL4.FixAByte aba=new AL4.FixAByte(0);
	AL4.FixAByte abf=new AL4.FixAByte(0);
	AL4.Ref_obj p_int1=C_Journal.St_cached_record.New();
	AL4.Ref_obj pos=C_Long_int.St_long.New();
	AL4.Ref_obj st1=C_Date_time.St_date_time.New();
	AL4.Ref_obj bln1=C_Long_int.St_long.New();
	AL4.FixAByte aba1=new AL4.FixAByte(0);
	AL4.FixAByte abf1=new AL4.FixAByte(0);
	AL4.Ref_obj p_int2=C_Journal.St_cached_record.New();
	// Failure is the default; only a cache hit or a completed read sets 0.
	U_=-1;
try
{
	// No row is selected (-1): there is no record to read.
	if( X_Index < (0) ) return U_;
	// Linear search by record index. A hit not already in front is cloned, removed and reinserted
	// at slot 0, so the cache stays ordered from most to least recently used.
	for(i=0; i<=((C_Journal)THIS.hard_link.Obj).F_Cache.Count-1; i++ )
	{
		if( ((C_Journal.St_cached_record)((C_Journal)THIS.hard_link.Obj).F_Cache.get_obj((int)i).Obj).f_Index == X_Index )
		{
			if( i > (0) )
			{
				AL4.AL4_object.Object_assign_hard(ref cached,((AL4.Structure_any)((C_Journal)THIS.hard_link.Obj).F_Cache.get_obj((int)i).Obj).Clone().Obj);
				cached.Ref_dec_hard();
				((C_Journal)THIS.hard_link.Obj).F_Cache.Del_struc( (int)i );
				((C_Journal)THIS.hard_link.Obj).F_Cache.Insert(0,((AL4.Structure_any)cached.Obj).Clone() );
			}
			U_=0;
			return U_;
		}
	}
	if( AL4.AL4_system.Is_none(((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Journaller) )
	{
		AL4.AL4_object.Object_assign_hard(ref ((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj.write).F_Journaller,C_Journal_writer.New().Obj);
	}
	// Records are numbered across two index files, the older index's entries first and then the
	// current one's. Example: with 100 older entries, record 130 is entry 30 of the current index.
	file_name= C_File_path.M_Change_ext(((C_Journal_writer)((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Journaller.Obj).Do.M_Path_to_log(), ".old.index" );
	if( C_File_path.M_Exists(file_name ) )
	{
		AL4.AL4_object.Object_assign_hard(ref file_index,C_File_path.M_File_detail(file_name ).Obj);
		file_index.Ref_dec_hard();
		txt_num_pairs=  (long)System.Math.Truncate( AL4.AL4_system.Safe_div(((C_File_path.St_file_detail)file_index.Obj).f_Size , 16.0 ) )  ;
		if( X_Index < txt_num_pairs )
		{
			txt_first_data=X_Index;
			AL4.AL4_object.Object_assign_hard(ref stream_txt,C_File_stream.NoneObj_C_File_stream.hard_link.Obj);
			AL4.AL4_object.Object_assign_hard(ref datetime,C_Date_time.St_date_time.New().Obj);
			AL4.AL4_object.Object_assign_hard(ref jr_stream,C_File_stream.NoneObj_C_File_stream.hard_link.Obj);
			// The field and byte buffers are emptied before reuse.
			fields.Delete_range(0,2147483647);
			bytes.Delete_range(0,2147483647);
			bytes.Clear();
			// file_name is switched to the log name below and put back in the finally.
			String saved_name="";
			try
			{
				saved_name=file_name;
				AL4.AL4_object.Object_assign_hard(ref stream_txt,C_File_stream.M_Read_file_stream(file_name ).Obj);
				stream_txt.Ref_dec_hard();
				// Each entry begins at its number times 16 bytes; if the stream reports its end
				// there, the read fails with -1.
				AL4.AL4_object.Object_assign_hard(ref p_int,C_Long_int.M_To_long_from_int( txt_first_data * 16 ).Obj);
				p_int.Ref_dec_hard();
				((C_File_stream)stream_txt.Obj).Do.M_Set_pos( p_int , /*pp:ENUM*/C_File_stream.C_From_start );
				if( ((C_File_stream)stream_txt.Obj).Do.M_Ended() )
				{
					return U_;
				}
				// An entry is four integers: the record's byte offset in the log, its byte length,
				// one value not used here, and a time value.
				val1=C_Journal.M_Read_int(stream_txt);
				len=C_Journal.M_Read_int(stream_txt);
				C_Journal.M_Read_int(stream_txt);
				AL4.AL4_object.Object_assign_hard(ref st,C_Date_time.M_Date(2000,1,1).Obj);
				st.Ref_dec_hard();
				// The timestamp is the time value times 1000 added to the numeric form of 1
				// January 2000.
				AL4.AL4_object.Object_assign_hard(ref datetime,C_Date_time.M_Date_time( C_Journal.M_Read_int(stream_txt) * 1000.0+ C_Date_time.M_DT(st) ).Obj);
				datetime.Ref_dec_hard();
				// The record text is in the file named like the index but with the .log extension.
				file_name= C_File_path.M_Change_ext(file_name, ".log" );
				AL4.AL4_object.Object_assign_hard(ref jr_stream,C_File_stream.M_Read_file_stream(file_name ).Obj);
				jr_stream.Ref_dec_hard();
				AL4.AL4_object.Object_assign_hard(ref bln,C_Long_int.M_To_long_from_int( val1 ).Obj);
				bln.Ref_dec_hard();
				((C_File_stream)jr_stream.Obj).Do.M_Set_pos( bln , /*pp:ENUM*/C_File_stream.C_From_start );
				// Exactly len bytes are read from the offset into one buffer, decoded as UTF-8 and
				// trimmed on the right.
				bytes.Allocate((int)(len));
				abf.Dispose();
				abf=new AL4.FixAByte((AL4.ArrayByte)bytes , (int)0 , (int)(len-(1)) );
				((C_File_stream)jr_stream.Obj).Do.M_Read_bytes( abf );
				aba.Dispose();
				aba=new AL4.FixAByte((AL4.ArrayByte)bytes , (int)0 , (int)(len-(1)) );
				val_s= C_String_functions.M_Bytes_to_utf8(aba );
				// The text is split on double quotes. Field 0, stripped of single quotes at both
				// ends, names the operation; field 1 is the source and field 2 the destination. An
				// unknown name leaves op at 0.
				C_String_functions.M_Split(fields,C_String_functions.M_TrimR( val_s),'"'.ToString() );
				switch (C_String_functions.M_Remove_ending( C_String_functions.M_Remove_starting(fields.get_str(0),"'" ),"'" ))
				{
				case "COPY":
					op=C_File_operation.C_Copy;
					break;
				case "MOVE":
					op=C_File_operation.C_Move;
					break;
				case "DELETE":
					op=C_File_operation.C_Delete;
					break;
				case "RENAME":
					op=C_File_operation.C_Rename;
					break;
				case "NEW_FILE":
					op=C_File_operation.C_New_file;
					break;
				case "MAKE_DIR":
					op=C_File_operation.C_Make_directory;
					break;
				}
				// The decoded record is stored at the front of the cache, where the caller will
				// look.
				AL4.AL4_object.Object_assign_hard(ref p_int1,C_Journal.St_cached_record.New().Obj);
				((C_Journal.St_cached_record)p_int1.Obj.write).f_Index=X_Index;
				AL4.AL4_object.Object_assign_hard(ref ((C_Journal.St_cached_record)p_int1.Obj.write).f_Item,C_Journal_writer.St_journal_item.New().Obj);
				AL4.AL4_object.Object_assign_hard(ref ((C_Journal_writer.St_journal_item)((C_Journal.St_cached_record)p_int1.Obj).f_Item.Obj.write).f_Time,((AL4.Structure_any)datetime.Obj).Clone().Obj);
				((C_Journal_writer.St_journal_item)((C_Journal.St_cached_record)p_int1.Obj).f_Item.Obj).f_Time.Ref_dec_hard();
				((C_Journal_writer.St_journal_item)((C_Journal.St_cached_record)p_int1.Obj).f_Item.Obj.write).f_Operation=op;
				((C_Journal_writer.St_journal_item)((C_Journal.St_cached_record)p_int1.Obj).f_Item.Obj.write).f_Source=fields.get_str(1);
				((C_Journal_writer.St_journal_item)((C_Journal.St_cached_record)p_int1.Obj).f_Item.Obj.write).f_Dest=fields.get_str(2);
				((C_Journal)THIS.hard_link.Obj).F_Cache.Insert(0,((AL4.Structure_any)p_int1.Obj).Clone() );
				// Trims the cache to the larger of twice the visible line count and 100 entries by
				// dropping entries from the end. Example: 30 visible lines keep 100 entries and 80
				// keep 160; slot 0 is never dropped.
				long num; num=((C_Journal)THIS.hard_link.Obj).F_Cache.Count-1;
				long j; j= C_Sorting.M_Max1( ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Lines_visible()*2,100 )-(1);
				for(i=num; i>j; i-- )
				{
					((C_Journal)THIS.hard_link.Obj).F_Cache.Del_struc( (int)i );
				}
				U_=0;
			}
			finally
			{
			file_name=saved_name;
			}
		}
	}
	// Record found in the older index: done.
	if( U_ == 0 )
	{
return U_;
		
	}
	// Otherwise both the log and the current index must exist.
	file_name= ((C_Journal_writer)((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Journaller.Obj).Do.M_Path_to_log();
	if( !C_File_path.M_Exists(file_name ) )
	{
return U_;
		
	}
	file_name= C_File_path.M_Change_ext(file_name,".index");
	if( !C_File_path.M_Exists(file_name ) )
	{
return U_;
		
	}
	// txt_num_pairs is 0 when no older index exists, so the record number is then used as is.
	txt_first_data=X_Index - txt_num_pairs;
	String saved_name1="";
	try
	{
		saved_name1=file_name;
		AL4.AL4_object.Object_assign_hard(ref stream_txt,C_File_stream.M_Read_file_stream(file_name ).Obj);
		stream_txt.Ref_dec_hard();
		AL4.AL4_object.Object_assign_hard(ref pos,C_Long_int.M_To_long_from_int( txt_first_data * 16 ).Obj);
		pos.Ref_dec_hard();
		((C_File_stream)stream_txt.Obj).Do.M_Set_pos( pos , /*pp:ENUM*/C_File_stream.C_From_start );
		if( ((C_File_stream)stream_txt.Obj).Do.M_Ended() )
		{
			return U_;
		}
		// Same entry decoding as for the older index, reading the current log instead.
		val1=C_Journal.M_Read_int(stream_txt);
		len=C_Journal.M_Read_int(stream_txt);
		C_Journal.M_Read_int(stream_txt);
		AL4.AL4_object.Object_assign_hard(ref st1,C_Date_time.M_Date(2000,1,1).Obj);
		st1.Ref_dec_hard();
		AL4.AL4_object.Object_assign_hard(ref datetime,C_Date_time.M_Date_time( C_Journal.M_Read_int(stream_txt) * 1000.0+ C_Date_time.M_DT(st1) ).Obj);
		datetime.Ref_dec_hard();
		file_name= C_File_path.M_Change_ext(file_name, ".log" );
		AL4.AL4_object.Object_assign_hard(ref jr_stream,C_File_stream.M_Read_file_stream(file_name ).Obj);
		jr_stream.Ref_dec_hard();
		AL4.AL4_object.Object_assign_hard(ref bln1,C_Long_int.M_To_long_from_int( val1 ).Obj);
		bln1.Ref_dec_hard();
		((C_File_stream)jr_stream.Obj).Do.M_Set_pos( bln1 , /*pp:ENUM*/C_File_stream.C_From_start );
		bytes.Allocate((int)(len));
		abf1.Dispose();
		abf1=new AL4.FixAByte((AL4.ArrayByte)bytes , (int)0 , (int)(len-(1)) );
		((C_File_stream)jr_stream.Obj).Do.M_Read_bytes( abf1 );
		aba1.Dispose();
		aba1=new AL4.FixAByte((AL4.ArrayByte)bytes , (int)0 , (int)(len-(1)) );
		val_s= C_String_functions.M_Bytes_to_utf8(aba1 );
		C_String_functions.M_Split(fields,C_String_functions.M_TrimR( val_s),'"'.ToString() );
		switch (C_String_functions.M_Remove_ending( C_String_functions.M_Remove_starting(fields.get_str(0),"'" ),"'" ))
		{
		case "COPY":
			op=C_File_operation.C_Copy;
			break;
		case "MOVE":
			op=C_File_operation.C_Move;
			break;
		case "DELETE":
			op=C_File_operation.C_Delete;
			break;
		case "RENAME":
			op=C_File_operation.C_Rename;
			break;
		case "NEW_FILE":
			op=C_File_operation.C_New_file;
			break;
		case "MAKE_DIR":
			op=C_File_operation.C_Make_directory;
			break;
		}
		AL4.AL4_object.Object_assign_hard(ref p_int2,C_Journal.St_cached_record.New().Obj);
		((C_Journal.St_cached_record)p_int2.Obj.write).f_Index=X_Index;
		AL4.AL4_object.Object_assign_hard(ref ((C_Journal.St_cached_record)p_int2.Obj.write).f_Item,C_Journal_writer.St_journal_item.New().Obj);
		AL4.AL4_object.Object_assign_hard(ref ((C_Journal_writer.St_journal_item)((C_Journal.St_cached_record)p_int2.Obj).f_Item.Obj.write).f_Time,((AL4.Structure_any)datetime.Obj).Clone().Obj);
		((C_Journal_writer.St_journal_item)((C_Journal.St_cached_record)p_int2.Obj).f_Item.Obj).f_Time.Ref_dec_hard();
		((C_Journal_writer.St_journal_item)((C_Journal.St_cached_record)p_int2.Obj).f_Item.Obj.write).f_Operation=op;
		((C_Journal_writer.St_journal_item)((C_Journal.St_cached_record)p_int2.Obj).f_Item.Obj.write).f_Source=fields.get_str(1);
		((C_Journal_writer.St_journal_item)((C_Journal.St_cached_record)p_int2.Obj).f_Item.Obj.write).f_Dest=fields.get_str(2);
		((C_Journal)THIS.hard_link.Obj).F_Cache.Insert(0,((AL4.Structure_any)p_int2.Obj).Clone() );
		long num1; num1=((C_Journal)THIS.hard_link.Obj).F_Cache.Count-1;
		long j1; j1= C_Sorting.M_Max1( ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Lines_visible()*2,100 )-(1);
		for(i=num1; i>j1; i-- )
		{
			((C_Journal)THIS.hard_link.Obj).F_Cache.Del_struc( (int)i );
		}
		U_=0;
	}
	finally
	{
	file_name=saved_name1;
	}
}
catch( OutOfMemoryException exc)
{
	AL4.AL4_system.Any_exception(exc);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return 0;
}
finally
{
	// All locals are released, whatever path left the try.
	cached.Discard_struct();
	file_index.Discard_struct();
	stream_txt.Ref_dec_hard();
	datetime.Discard_struct();
	jr_stream.Ref_dec_hard();
	fields.Clear();
	bytes.Clear();
	p_int.Discard_struct();
	st.Discard_struct();
	bln.Discard_struct();
	aba.Clear();
	abf.Clear();
	p_int1.Discard_struct();
	pos.Discard_struct();
	st1.Discard_struct();
	bln1.Discard_struct();
	aba1.Clear();
	abf1.Clear();
	p_int2.Discard_struct();
}return U_;}

/*virtual*/ public override void M_Get_line()
{
if( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep )
{	throw new AL4.TooDeepRecursionException();
}
	AL4.AL4_system.Recursion_counter++;
	AL4.Ref_obj jr_it=C_Journal_writer.St_journal_item.New();
	String file_name; file_name="";
	bool file_known; file_known=false;
	long color_i; color_i=0;
	long color_orderly; color_orderly=0;
try
{
	// The table asks for each row with its number in F_Drawing.f_Item, using -1 for the header.
	// For the header only colors, an italic bold font, a shadow and the font size are set.
	if( ((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Drawing.Obj).f_Item == -1 )
	{
		((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Foreground=((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore( 0xff000000 );
		((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Background=((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back( 0xFFC0C0C0 );
		((C_Font)((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Italic=true;
		((C_Font)((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Bold=true;
		((C_Font)((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Size= ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Line_height-5;
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Shadow=((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore( 0xffffffff );
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Offset_shadow= -C_AL4_form.M_Pixels(1.0);
		// Returns before the row code, so drawing the header never reads or changes the cache.
		return;
		
	}
	((C_Font)((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Italic=false;
	((C_Font)((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Bold=false;
	((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Current_row.Clear();
	((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Offset_shadow=(0);
	// F_Current_row was cleared above and is rebuilt from scratch; if the record cannot be read,
	// it stays empty and the row shows no cells.
	if( ((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Drawing.Obj).f_Item>=(0) && THIS.Do.M_Read_rec(((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Drawing.Obj).f_Item)==0 )
	{
		AL4.AL4_object.Object_assign_hard(ref jr_it,((C_Journal_writer.St_journal_item)((C_Journal.St_cached_record)((C_Journal)THIS.hard_link.Obj).F_Cache.get_obj((int)0).Obj).f_Item.Obj).Clone().Obj);
		jr_it.Ref_dec_hard();
		// A source ending in a path separator sets file_known; the File cell is the source's last
		// component with any trailing separator removed.
		file_name= C_String_functions.M_Remove_ending( ((C_Journal_writer.St_journal_item)jr_it.Obj).f_Source,C_String_functions.M_Path_sep() );
		file_known= C_String_functions.M_Ending( ((C_Journal_writer.St_journal_item)jr_it.Obj).f_Source,C_String_functions.M_Path_sep() );
		file_name= C_File_path.M_Extract_file_name(file_name );
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Current_row.Add(AL4.AL4_system.Str((double)((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Drawing.Obj).f_Item )+" "+C_Date_time.M_S( ((C_Journal_writer.St_journal_item)jr_it.Obj).f_Time )  );
		// The five cells match the columns built in M_Adjust: number and time (for example "12 "
		// followed by M_S of the time), the operation word, the file name, the source's parent
		// path and the destination.
		switch (((C_Journal_writer.St_journal_item)jr_it.Obj).f_Operation)
		{
		case C_File_operation.C_Copy:
			((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Current_row.Add("Copy");
			break;
		case C_File_operation.C_Move:
			((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Current_row.Add("Move");
			break;
		case C_File_operation.C_Delete:
			((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Current_row.Add("Delete");
			break;
		case C_File_operation.C_Rename:
			((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Current_row.Add("Rename");
			break;
		case C_File_operation.C_New_file:
			((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Current_row.Add("New file");
			break;
		case C_File_operation.C_Make_directory:
			((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Current_row.Add("Make directory");
			break;
		}
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Current_row.Add(file_name );
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Current_row.Add(C_File_path.M_Extract_path( C_String_functions.M_Remove_ending(((C_Journal_writer.St_journal_item)jr_it.Obj).f_Source,C_String_functions.M_Path_sep() ) ) );
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Current_row.Add(((C_Journal_writer.St_journal_item)jr_it.Obj).f_Dest);
	}
	((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Foreground=((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore( 0xff000000 );
	// When file_known is false, the foreground is chosen from the file name's lower-case extension
	// without its dot.
	if( !file_known )
	{
		((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Foreground=((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Color_by_ext( C_String_functions.M_Lower(C_String_functions.M_Remove_starting( C_File_path.M_Ext(file_name ),"." ) ) );
	}
	((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Background=((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back( C_Canvas.M_Mix(0xffffffff , 0xFFC0C0C0 ) );
	// The active panel gets a different background from an inactive one.
	if( ((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj == ((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Get_active().Obj )
	{
		((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Background=((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back( 0xffffffff );
	}
	((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Grid_color= 0xFF404040;
	// The selected row swaps foreground and background and uses a different grid color.
	if( ((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Drawing.Obj).f_Item==((C_Journal)THIS.hard_link.Obj).F_Selected )
	{
		// Both colors are saved before either is overwritten, so the swap is exact.
		color_i=((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj).F_Foreground;
		color_orderly=((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj).F_Background;
		((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Foreground=color_orderly;
		((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Background=color_i;
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Grid_color= 0xFFC0C0C0;
	}
	// Rows whose source ended in a separator are drawn bold, with a one-pixel shadow in the color
	// chosen so far and a fixed themed foreground on top.
	if( file_known )
	{
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Offset_shadow= C_AL4_form.M_Pixels(1.0);
		((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj.write).F_Shadow=((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj).F_Foreground;
		((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj.write).F_Foreground=((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore( 0xFF00FFFF );
	}
	((C_Font)((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Bold=file_known;
	((C_Font)((C_Canvas)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Size= ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Line_height-4;
}
catch( OutOfMemoryException exc)
{
	AL4.AL4_system.Any_exception(exc);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return;
}
catch( AL4.TooDeepRecursionException except)
{
	AL4.AL4_system.Any_exception(except);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return;
}
finally
{
	AL4.AL4_system.Recursion_counter--;
	jr_it.Discard_struct();
}
}

/*virtual*/ public override void M_Paint_content()
{
if( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep )
{	throw new AL4.TooDeepRecursionException();
}
	AL4.AL4_system.Recursion_counter++;
	/*no vars*/
try
{
}
finally
{
	AL4.AL4_system.Recursion_counter--;
}
}

/*virtual*/ public override double M_Paint_status()
{
if( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep )
{	throw new AL4.TooDeepRecursionException();
}
	AL4.AL4_system.Recursion_counter++;
	double U_; U_=0.0;
	AL4.Ref_obj c=C_Canvas.NoneObj_C_Canvas.hard_link;
	AL4.Ref_obj bounds=C_Geometry.St_rect.New();
	AL4.Ref_obj pt=C_Geometry.St_point.New();
	long line; line=0;
	AL4.Ref_obj pt1=C_Geometry.St_point.New();
	AL4.Ref_obj rec1=C_Geometry.St_rect.New();
	long col; col=0;
	AL4.Ref_obj pt2=C_Geometry.St_point.New();
	AL4.Ref_obj rec2=C_Geometry.St_rect.New();
	String txt; txt="";
	AL4.Ref_obj tl=C_Geometry.St_point.New();
	AL4.Ref_obj size0=C_Geometry.St_rect.New();
try
{
	// Paints the status bar with the text of the table cell under the mouse and returns the width
	// used. The bar is erased first, so an early 0 leaves it blank.
	AL4.AL4_object.Object_assign_hard(ref c,((C_Paintbox)((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Paint_status.Obj).F_Canvas.Obj);
	if( ((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Custom_colors )
	{
		((C_Canvas)c.Obj.write).F_Background=((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Custom_background;
	}
	else
	{
		((C_Canvas)c.Obj.write).F_Background=C_Canvas.M_System_color( /*pp:ENUM*/C_System_color.C_Highlight );
	}
	((C_Canvas)c.Obj).Do.M_Erase();
	((C_Font)((C_Canvas)c.Obj).F_Font.Obj.write).F_Face="Arial";
	((C_Font)((C_Canvas)c.Obj).F_Font.Obj.write).F_Size= 10.0 * ((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).F_Scale;
	((C_Font)((C_Canvas)c.Obj).F_Font.Obj.write).F_Bold=(false);
	AL4.AL4_object.Object_assign_hard(ref bounds,((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Bounds().Obj);
	bounds.Ref_dec_hard();
	AL4.AL4_object.Object_assign_hard(ref pt,((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Mouse_position().Obj);
	pt.Ref_dec_hard();
	// Pointer outside the table: the bar stays erased and 0 is returned.
	if( !C_Geometry.M_Contains(bounds , pt ) )
		return U_;
	AL4.AL4_object.Object_assign_hard(ref pt1,((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Mouse_position().Obj);
	pt1.Ref_dec_hard();
	AL4.AL4_object.Object_assign_hard(ref rec2,((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Bounds().Obj);
	rec2.Ref_dec_hard();
	// Row and column are found from the pointer relative to the table's top-left corner; a row of
	// -1 means the header.
	line= ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Line_at( ((C_Geometry.St_point)pt1.Obj).f_Y-C_Geometry.M_Top(rec2) );
	AL4.AL4_object.Object_assign_hard(ref pt2,((C_Color_commander)((C_Journal)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Mouse_position().Obj);
	pt2.Ref_dec_hard();
	AL4.AL4_object.Object_assign_hard(ref rec1,((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Bounds().Obj);
	rec1.Ref_dec_hard();
	col= ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Column_at( ((C_Geometry.St_point)pt2.Obj).f_X-C_Geometry.M_Left(rec1) );
	// No column under the pointer: nothing is drawn.
	if( col < (0) )
		return U_;
	if( line == -1 )
	{
		// On the header, the column caption is shown.
		txt= ((C_Paint_table.St_column)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Column.get_obj((int)col).Obj).f_Caption;
	}
	else
	{
		// For a record row, M_Get_line runs as if painting that row so that F_Current_row holds
		// its cells. f_Item is restored in the finally, so the table's drawing state is not left
		// on the hovered row even if M_Get_line throws.
		long od; od=((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Drawing.Obj).f_Item;
		try
		{
			((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Drawing.Obj.write).f_Item=line;
			THIS.Do.M_Get_line();
			txt= ((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Current_row.get_str((int)col);
		}
		finally
		{
			((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Journal)THIS.hard_link.Obj).F_Edit_.Obj).F_Drawing.Obj.write).f_Item=od;
		}
	}
	AL4.AL4_object.Object_assign_hard(ref tl,C_Geometry.M_Pt(1.0 , 1.0 ).Obj);
	tl.Ref_dec_hard();
	((C_Canvas)c.Obj).Do.M_Text( tl , txt );
	AL4.AL4_object.Object_assign_hard(ref size0,((C_Canvas)c.Obj).Do.M_Measure( txt ).Obj);
	size0.Ref_dec_hard();
	// The returned width is 1 for the left margin plus the measured text width.
	U_= 1.0 + ((C_Geometry.St_rect)size0.Obj).f_Width;
	return U_;
}
catch( AL4.TooDeepRecursionException except)
{
	AL4.AL4_system.Any_exception(except);
	if( AL4.AL4_system.Recursion_counter>1 ) throw;
	return 0.0;
}
finally
{
	AL4.AL4_system.Recursion_counter--;
	c.Ref_dec_hard();
	bounds.Discard_struct();
	pt.Discard_struct();
	pt1.Discard_struct();
	rec1.Discard_struct();
	pt2.Discard_struct();
	rec2.Discard_struct();
	tl.Discard_struct();
	size0.Discard_struct();
}
}

/** Destructor */
/*virtual*/ public override void DESTRUCT()
{
try
{
}
finally
{
	// The record cache is emptied before the base class tears down the rest.
	THIS.F_Cache.Clear();
	base.DESTRUCT();
}
}
}
//END_CUT
}
