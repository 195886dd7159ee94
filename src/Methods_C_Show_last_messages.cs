/*
 * Shows entries from the main window's log in a two-column virtual paint table, with the newest
 * entry first. CONSTRUCT creates the table, the form size and the localized caption, then
 * M_after_CONSTRUCT switches the table to virtual mode with localized headers. M_shown, which
 * M_activated also calls, pushes the log length and a scaled font size into the table. M_Get_info
 * fills each requested row, M_resize stretches the second column, and M_closing hides the form.
 * Each overridden method except DESTRUCT guards AL4_system.Recursion_counter, throwing
 * TooDeepRecursionException past Max_recursion_deep and decrementing the counter in finally.
 */
using System;
using AL4;


namespace EvviTor {
public class Methods_C_Show_last_messages : Methods_C_Form_common {
	public new C_Show_last_messages THIS { get {
		if (This_obj == null) return C_Show_last_messages.NoneObj_C_Show_last_messages;
		else return (C_Show_last_messages) This_obj; }}
	public Methods_C_Show_last_messages(C_Show_last_messages obj_this) {
		This_obj = obj_this;
	}
	public Methods_C_Show_last_messages() {
	}
	public virtual void M_before_CONSTRUCT() {
	}
	public override void CONSTRUCT() {
		base.CONSTRUCT();
		// If TooDeepRecursionException is caught, it is reported through Any_exception, rethrown
		// while still nested (counter above 1), and swallowed only at the outermost level.
		if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new  TooDeepRecursionException();
		AL4_system.Recursion_counter++;
		// Locals is a scratch St_sizes_col that is discarded in the outer finally on every exit
		// path.
		Ref_obj Locals = C_Form.St_sizes_col.New();
		try {
			THIS.Do.M_before_CONSTRUCT();
			// The old F_in_construct value is saved and restored in finally, even if a step
			// throws, so a nested construct leaves the outer flag intact.
			bool Old_in_construct = ((C_Show_last_messages)THIS.hard_link.Obj).F_in_construct;
			try {
				((C_Show_last_messages)THIS.hard_link.Obj.write).F_in_construct = true;
				// The hard assignment is followed by Ref_dec_hard, the same pairing used for
				// F_Messages below.
				AL4_object.Object_assign_hard (ref Locals , C_Form.M_DEFAULT_SIZES().Obj);
				Locals.Ref_dec_hard ();
				THIS.Do.M_new_column ("" , 0 , Locals);
				AL4_object.Object_assign_hard (ref ((C_Show_last_messages)THIS.hard_link.Obj.write).F_Messages , C_Paint_table.M_New_paint_table(THIS.hard_link , "PAINT_TABLE" , "").Obj);
				((C_Show_last_messages)THIS.hard_link.Obj).F_Messages.Ref_dec_hard ();
				((C_Paint_table)((C_Show_last_messages)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_anchor_bottom (true);
				((C_Paint_table)((C_Show_last_messages)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_columns_from_text ("Time:60" + "\r" + "\n" + "Message:300");
				// Initial size is 600 by 300, and the caption is localized string
				// First_localize_item + 0.
				THIS.Do.M_Set_size (600d , 300d , 0);
				THIS.Do.M_Set_caption (AL4_system.Localize_str[ C_Show_last_messages.First_localize_item_C_Show_last_messages + (0)]);
				// This runs while F_in_construct is still true and replaces the literal column
				// text set above with localized headers from items +1 and +2.
				THIS.Do.M_after_CONSTRUCT();
			}
			finally {
				((C_Show_last_messages)THIS.hard_link.Obj.write).F_in_construct = Old_in_construct;;
			}
		}

		catch (TooDeepRecursionException e) {
			AL4_system.Any_exception(e);
			if (AL4_system.Recursion_counter > 1) throw;
			return;
		}
		finally {
			AL4_system.Recursion_counter--;
			Locals.Discard_struct ();
		}
	}
	public virtual void M_after_CONSTRUCT() {
		((C_Paint_table)((C_Show_last_messages)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_virtual (true);
		((C_Paint_table)((C_Show_last_messages)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_columns_from_text (AL4_system.Localize_str[ 1 + C_Show_last_messages.First_localize_item_C_Show_last_messages + (0)] + "\r" + "\n" + AL4_system.Localize_str[ 2 + C_Show_last_messages.First_localize_item_C_Show_last_messages + (0)]);
	}
	public override void M_Get_info() {
		if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new  TooDeepRecursionException();
		AL4_system.Recursion_counter++;
		long I = 0;
		try {
			base.M_Get_info();
			// Only requests from the messages table with a non-negative f_Item are answered, and
			// anything else returns without adding cells.
			if (THIS.Do.M_sender().Obj != ((C_Show_last_messages)THIS.hard_link.Obj).F_Messages.Obj || ((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Show_last_messages)THIS.hard_link.Obj).F_Messages.Obj).F_Drawing.Obj).f_Item < 0) return;
			// Rows are reversed: with 5 log entries, row 0 maps to I = 5 - 1 - 0 = 4, the latest
			// entry. The two cells added are the time as HH:mm:ss and the text with CR LF replaced
			// by " | ", so each entry stays on one line.
			I = ((C_Color_commander)((C_Show_last_messages)THIS.hard_link.Obj).F_Main_.Obj).F_Log_rep.Count - 1 - ((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Show_last_messages)THIS.hard_link.Obj).F_Messages.Obj).F_Drawing.Obj).f_Item;
			((C_Paint_table)((C_Show_last_messages)THIS.hard_link.Obj).F_Messages.Obj.write).F_Current_row.Add (C_Date_time.M_Format(((C_Color_commander.St_log_reports)((C_Color_commander)((C_Show_last_messages)THIS.hard_link.Obj).F_Main_.Obj).F_Log_rep.get_obj((int)(I)).Obj).f_Time , "HH:mm:ss"));
			((C_Paint_table)((C_Show_last_messages)THIS.hard_link.Obj).F_Messages.Obj.write).F_Current_row.Add (C_String_functions.M_Replace_all(((C_Color_commander.St_log_reports)((C_Color_commander)((C_Show_last_messages)THIS.hard_link.Obj).F_Main_.Obj).F_Log_rep.get_obj((int)(I)).Obj).f_Text , '\r' + "\n" , " | "));
		}

		catch (OutOfMemoryException e) {
			// OutOfMemoryException gets the same report, rethrow-if-nested and swallow handling as
			// the recursion guard.
			AL4_system.Any_exception(e);
			if (AL4_system.Recursion_counter > 1) throw;
			return;
		}
		catch (TooDeepRecursionException e) {
			AL4_system.Any_exception(e);
			if (AL4_system.Recursion_counter > 1) throw;
			return;
		}
		finally {
			AL4_system.Recursion_counter--;
		}
	}
	/// <summary>
	/// Hides the form and returns 1, and the recursion catch returns 0 instead.
	/// </summary>
	public override byte M_closing() {
		if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new  TooDeepRecursionException();
		AL4_system.Recursion_counter++;
		byte Result = 0;
		try {
			Result = 1;
			THIS.Do.M_Hide();
			return Result;
		}

		catch (TooDeepRecursionException e) {
			AL4_system.Any_exception(e);
			if (AL4_system.Recursion_counter > 1) throw;
			return 0;
		}
		finally {
			AL4_system.Recursion_counter--;
		}
	}
	/// <summary>
	/// The row count follows the log's current length, and the font size is 12 times F_Scale, so
	/// F_Scale 1.5 gives 18.
	/// </summary>
	public override void M_shown() {
		if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new  TooDeepRecursionException();
		AL4_system.Recursion_counter++;
		try {
			((C_Paint_table)((C_Show_last_messages)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_count (((C_Color_commander)((C_Show_last_messages)THIS.hard_link.Obj).F_Main_.Obj).F_Log_rep.Count);
			((C_Paint_table)((C_Show_last_messages)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_font_size (((C_Color_commander)((C_Show_last_messages)THIS.hard_link.Obj).F_Main_.Obj).F_Scale * (12));
		}

		catch (TooDeepRecursionException e) {
			AL4_system.Any_exception(e);
			if (AL4_system.Recursion_counter > 1) throw;
			return;
		}
		finally {
			AL4_system.Recursion_counter--;
		}
	}
	/// <summary>
	/// M_shown runs again on every activation, so the table picks up entries logged since the form
	/// was last shown.
	/// </summary>
	public override void M_activated() {
		if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new  TooDeepRecursionException();
		AL4_system.Recursion_counter++;
		try {
			base.M_activated();
			THIS.Do.M_shown();
		}

		catch (TooDeepRecursionException e) {
			AL4_system.Any_exception(e);
			if (AL4_system.Recursion_counter > 1) throw;
			return;
		}
		finally {
			AL4_system.Recursion_counter--;
		}
	}
	/// <summary>
	/// Column 1 gets the table width minus 18 minus column 0's width, so a 400-wide table with a
	/// 60-wide first column gives 322.
	/// </summary>
	public override void M_resize() {
		if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new  TooDeepRecursionException();
		AL4_system.Recursion_counter++;
		try {
			((C_Paint_table)((C_Show_last_messages)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_column_width (1 , ((C_Paint_table)((C_Show_last_messages)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Width() - (18) - ((C_Paint_table.St_column)((C_Paint_table)((C_Show_last_messages)THIS.hard_link.Obj).F_Messages.Obj).F_Column.get_obj(0).Obj).f_Width);
		}

		catch (TooDeepRecursionException e) {
			AL4_system.Any_exception(e);
			if (AL4_system.Recursion_counter > 1) throw;
			return;
		}
		finally {
			AL4_system.Recursion_counter--;
		}
	}
	/// <summary>
	/// Releases the table's hard reference and the main window's weak reference by pointing both at
	/// their NONE objects before base DESTRUCT runs.
	/// </summary>
	public override void DESTRUCT() {
		try {
		}
		finally {
			AL4_object.Object_assign_hard (ref THIS.F_Messages , C_Paint_table.NoneObj_C_Paint_table);
			AL4_object.Object_assign_weak (ref THIS.F_Main_ , C_Color_commander.NoneObj_C_Color_commander);
			base.DESTRUCT();
		}
	}
} // end of class C_Show_last_messages

} // end of project namespace EvviTor
