/*
 * Drives a progress form that deletes, recycles, removes or wipes queued paths in batches. M_Add
 * fills F_Queue with entries made of a one-character mode prefix followed by a path. M_shown
 * starts the 100 ms timer, and M_timer calls M_delete_queue while the form is visible and the
 * queue is not empty. Each M_delete_queue pass moves one group of entries into a local work list
 * and processes them with progress and journal updates. A pass may push directories and their
 * contents back onto F_Queue, and the form hides once the queue stays empty; Pause, Continue and
 * Cancel clicks flip F_Paused and F_Cancelled, which the pass and the timer check.
 */
using System;
using AL4;

namespace EvviTor
{
public class Methods_C_Delete:Methods_C_Form_common
{
	/// <summary>
	/// Falls back to the shared NoneObj_C_Delete when no object is attached, so callers always get
	/// a C_Delete rather than null.
	/// </summary>
	public C_Delete THIS
	{
		 get {
			if(This_obj==null) return C_Delete.NoneObj_C_Delete;
			return (C_Delete)This_obj;
		}
	}

	/// <summary>
	/// Field assignments go through Link_write, while reads and in-place list calls such as Add,
	/// Delete and Clear go through Link_obj.
	/// </summary>
	private C_Delete Link_obj
	{
		get { return (C_Delete)THIS.hard_link.Obj; }
	}

	private C_Delete Link_write
	{
		get { return (C_Delete)THIS.hard_link.Obj.write; }
	}

	/// <summary>
	/// The owning C_Color_commander, reached through the form's F_Main_ reference; DESTRUCT
	/// releases that reference with a weak assignment.
	/// </summary>
	private C_Color_commander Main_obj
	{
		get { return (C_Color_commander)Link_obj.F_Main_.Obj; }
	}

	private C_Color_commander Main_write
	{
		get { return (C_Color_commander)Link_obj.F_Main_.Obj.write; }
	}

	/// <summary>
	/// Binds this methods object to its C_Delete, which THIS and every Link_ property then resolve
	/// through.
	/// </summary>
	public Methods_C_Delete(C_Delete obj_this):base()
	{
		This_obj = obj_this;

	}

	public Methods_C_Delete()
	{
	}

	/// <summary>
	/// Empty hook called first inside CONSTRUCT, before any control exists, so an override can
	/// prepare state the layout code reads.
	/// </summary>
	public virtual void M_before_CONSTRUCT()
	{
	}

	public override void CONSTRUCT()
	{
		// The recursion check comes after the base call and before the try, so an overly deep call
		// throws without touching the counter; once incremented, the outer finally always takes it
		// back down.
		base.CONSTRUCT();
		if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){
			throw new TooDeepRecursionException();
		}
		AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
		// Two scratch size records for the column definitions; the outer finally discards both on
		// every exit path.
		var loc_size = C_Form.St_sizes_col.New();
		var loc_btn = C_Form.St_sizes_col.New();
		try {
			THIS.Do.M_before_CONSTRUCT();
			bool tmp_in_construct;
			// The previous F_in_construct is saved and put back by the inner finally, so nested
			// construction keeps the caller's flag; while the flag is true, M_save_bounds1 ignores
			// the resize and move events that the layout work causes.
			tmp_in_construct = Link_obj.F_in_construct;
			try {
			Link_write.F_in_construct = true;
			THIS.Do.M_Set_size_min(0, 30);
			AL4_object.Object_assign_hard(ref loc_size, C_Form.M_DEFAULT_SIZES().Obj);
			loc_size.Ref_dec_hard();
			THIS.Do.M_new_column("", 0, loc_size);
			// The 100 ms timer is created inactive; M_shown switches it on, so no delete pass can
			// start before the form is shown.
			AL4_object.Object_assign_hard(ref Link_write.F_Timer, C_Timer.M_New_timer(THIS.hard_link, "TIMER", 100).Obj);
			Link_obj.F_Timer.Ref_dec_hard();
			((C_Timer)Link_obj.F_Timer.Obj).Do.M_Set_active(false);
			// The paint box gets a fixed height of 40, which M_paint splits into a text row at y 1
			// and a second row from y 20 on.
			AL4_object.Object_assign_hard(ref Link_write.F_P_Progress, C_Paintbox.M_New_paintbox(THIS.hard_link, "P_PROGRESS", "").Obj);
			Link_obj.F_P_Progress.Ref_dec_hard();
			((C_Paintbox)Link_obj.F_P_Progress.Obj).Do.M_Set_height(40);
			// The button column gets a fixed width of 100 and centred alignment.
			AL4_object.Object_assign_hard(ref loc_btn, C_Form.St_sizes_col.New().Obj);
			((C_Form.St_sizes_col)loc_btn.Obj.write).f_Width = 100;
			THIS.Do.M_new_column("COL_BUTTONS", C_Form.Enum_form_col_halign.Center, loc_btn);
			// PAUSE and CONTINUE are both registered in F_can_hide and both made default;
			// M_hidden_control hides whichever one does not match the current F_Paused state, so
			// only one of them is visible at a time.
			AL4_object.Object_assign_hard(ref Link_write.F_Button_pause, C_Button.M_New_button(THIS.hard_link, "PAUSE", AL4_system.Localize_str[C_Delete.First_localize_item_C_Delete]).Obj);
			Link_obj.F_can_hide.Add(Link_obj.F_Button_pause);
			Link_obj.F_Button_pause.Ref_dec_hard();
			((C_Button)Link_obj.F_Button_pause.Obj).Do.M_Make_default();
			AL4_object.Object_assign_hard(ref Link_write.F_Button_continue, C_Button.M_New_button(THIS.hard_link, "CONTINUE", AL4_system.Localize_str[1+C_Delete.First_localize_item_C_Delete]).Obj);
			Link_obj.F_can_hide.Add(Link_obj.F_Button_continue);
			Link_obj.F_Button_continue.Ref_dec_hard();
			((C_Button)Link_obj.F_Button_continue.Obj).Do.M_Make_default();
			// CANCEL is not added to F_can_hide, so M_hidden_control never hides it.
			AL4_object.Object_assign_hard(ref Link_write.F_Button_cancel, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4_system.Localize_str[2+C_Delete.First_localize_item_C_Delete]).Obj);
			Link_obj.F_Button_cancel.Ref_dec_hard();
			((C_Button)Link_obj.F_Button_cancel.Obj).Do.M_Make_cancel();
			// Only the width of 400 is fixed here; the height is left to M_Auto_height, which runs
			// after M_after_CONSTRUCT has set the caption and restored saved bounds.
			THIS.Do.M_Set_size(400, 0, C_Control.Enum_control_anchors.None);
			THIS.Do.M_after_CONSTRUCT();
			THIS.Do.M_Auto_height();
			}
			finally { Link_write.F_in_construct = tmp_in_construct; }
		}
		catch(System.OutOfMemoryException loc_e0) {
				AL4_system.Any_exception(loc_e0);
				if(AL4_system.Recursion_counter>1) throw;
				return;
		}
		catch(TooDeepRecursionException loc_e0) {
				AL4_system.Any_exception(loc_e0);
				if(AL4_system.Recursion_counter>1) throw;
				return;
		}
	finally {
		AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
		loc_size.Discard_struct();
		loc_btn.Discard_struct();
	}
	} // CONSTRUCT

	/// <summary>
	/// Restores saved bounds under the session ID plus "\Delete", the same key that M_save_bounds1
	/// writes. CONSTRUCT's inner finally later puts back the F_in_construct value it saved, so the
	/// flag's final state is decided there, not by the assignment below.
	/// </summary>
	public virtual void M_after_CONSTRUCT()
	{
		THIS.Do.M_scale_fonts();
		THIS.Do.M_Set_caption(AL4_system.Localize_str[3+C_Delete.First_localize_item_C_Delete]);
		THIS.Do.M_Show_application_button(true);
		THIS.Do.M_Restore_bounds(Main_obj.Do.M_App(), Main_obj.F_Session_ID+"\\Delete", "*");
		Link_write.F_in_construct = false;
	}

	/// <summary>
	/// Appends one queue entry per listed name: the prefix, then X_Path, then the name. Names
	/// ending in the path separator count as directories and are queued only if such a directory
	/// exists; other names are queued only if such a file exists. Example with backslash
	/// separators: X_Path "D:\tmp\", names "old\" and "a.txt", X_Permanently "#" queue
	/// "#D:\tmp\old\" and "#D:\tmp\a.txt" when both exist.
	/// </summary>
	public virtual void M_Add(string X_Path, ArrayStr X_List, string X_Permanently)
	{
		string loc_pre;
		string loc_pre_0=null;
		bool loc_dir;
		try {
		// The prefix is the first symbol of X_Permanently; an empty X_Permanently or an empty
		// first symbol falls back to a space, which M_delete_queue treats as recycling.
		loc_pre = AL4_system.Single_symbol(X_Permanently, 0);
		if("".Equals(X_Permanently)||"".Equals(loc_pre)) {
			loc_pre = " ";
		}
		{//For
			int i__init__1 = 0;
			int i__step__1 = 1;
			int i__limit__1 = X_List.Count;
			for(int i = i__init__1; i < i__limit__1; i += i__step__1)  { 
				loc_pre_0 = X_List.get_str((int)(i));
				// The directory test is made on the bare name before X_Path is prepended, so only
				// the listed name's own ending decides the kind.
				loc_dir = C_String_functions.M_Ending(loc_pre_0, C_String_functions.M_Path_sep());
				loc_pre_0 = X_Path+loc_pre_0;
				// A path whose first character is a backslash bypasses both existence checks;
				// otherwise a directory name needs an existing directory and a file name an
				// existing file.
				if("\\".Equals(AL4_system.Single_symbol(loc_pre_0, 0))||(((!loc_dir)||(C_File_path.M_Directory_exists(loc_pre_0)))&&
				((loc_dir)||(C_File_path.M_Exists(loc_pre_0))))) {
					Link_write.F_Queue.Add(loc_pre+loc_pre_0);
				}
			} 
		}
		}
		catch(System.OutOfMemoryException loc_e0) {
				AL4_system.Any_exception(loc_e0);
				if(AL4_system.Recursion_counter>1) throw;
		}
	} // M_Add

	/// <summary>
	/// Each showing switches the timer on and resets pause, cancel and the painted texts, so a
	/// reused form does not carry over the previous run's state.
	/// </summary>
	public override void M_shown()
	{
		// Same guard as in CONSTRUCT: AL4_system.Recursion_counter counts guarded calls in
		// progress, and the finally always undoes this call's increment.
		if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){
			throw new TooDeepRecursionException();
		}
		AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
		try {
			Main_obj.Do.M_Set_colors_by_session(THIS.hard_link, 0xFF0000FFL);
			((C_Timer)Link_obj.F_Timer.Obj).Do.M_Set_active(true);
			Link_write.F_Cancelled = false;
			Link_write.F_Paused = false;
			Link_write.F_Progress_count = "";
			Link_write.F_Current_file = "";
			base.M_shown();
		}
		catch(TooDeepRecursionException loc_e0) {
				AL4_system.Any_exception(loc_e0);
				if(AL4_system.Recursion_counter>1) throw;
				return;
		}
	finally {
		AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
	}
	} // M_shown

	/// <summary>
	/// Runs one pass over F_Queue. Entries move into loc_children in batches chosen by prefix: '?',
	/// '@' and '#' entries always, then '-' entries only if nothing was taken yet, then '*' entries
	/// only if still nothing, then ' ' entries likewise. Anything not taken stays queued for a
	/// later pass. Blanked slots are then removed, and each gathered entry is handled by its prefix
	/// with progress and journal updates. The pass returns early on pause, on a failed wipe, or
	/// while F_Queue still holds work.
	/// </summary>
	public virtual void M_delete_queue()
	{
		var loc_temp_lists_for_uninit = ArrayAny.allocate_list_temps();
		long loc_last;
		var loc_tmp_dirs = new DynAStr();
		long loc_i;
		var loc_children = new DynAStr ();
		string loc_dir;
		string loc_child;
		long loc_cnt;
		long loc_cnt_0;
		double loc_old_progress;
		string loc_pre;
		bool loc_did = false;
		Ref_obj loc_time = C_Date_time.St_date_time.New();
		string loc_pre_0;
		string loc_file = "";
		bool loc_recycled;
		bool loc_skip;
		bool loc_dirloop;
		bool loc_has_file;
		Ref_obj loc_r = C_File_path.St_file_detail.New();
		Ref_obj loc_fd1 = C_Preview.NoneObj_C_Preview.hard_link;
		long loc_j;
		string loc_fd;
		var loc_tmp_files = new DynAStr();
		bool loc_recursive;
		Ref_obj loc_r1 = C_File_path.St_file_detail.New();
		long loc_i_0;
		try {
		// With nothing queued there is nothing to refresh or hide here; M_timer handles hiding an
		// idle visible form.
		if(Link_obj.F_Queue.Count==0) {
			return;
		}
		((C_Journal_writer)Main_obj.F_Journaller.Obj).Do.M_Flush();
		// loc_last fixes the range of the gathering loops to the queue as it was on entry; those
		// loops only blank slots and never remove them, so the indexes stay valid until the
		// compaction loop.
		loc_last = Link_obj.F_Queue.Count - 1;
		loc_children.Delete_range(0, 2147483647);
		// F_Q_count_before is compared with the queue size after the main loop to detect a pass
		// that made no progress on '?' entries.
		Link_write.F_Q_count_before = Link_obj.F_Queue.Count;
		{//For
			loc_i = 0;
			long i__limit__1 = loc_last + 1;
			for(;loc_i < i__limit__1;loc_i += 1)  { 
				// '?' entries: a non-directory is dropped and an empty directory is deleted at
				// once. Otherwise its subdirectories are taken first and the directory itself
				// last, but the directory only when it holds no files. Example: "?D:\t\" holding
				// "a\" and "b\" yields "?D:\t\a\", "?D:\t\b\", "?D:\t\"; if it also holds "x.txt",
				// only the two subdirectories are taken.
				if((!"".Equals(Link_obj.F_Queue.get_str((int)(loc_i))))&&
				("?".Equals(AL4_system.Single_symbol(Link_obj.F_Queue.get_str((int)(loc_i)), 0)))) {
					if(!C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(Link_obj.F_Queue.get_str((int)(loc_i)), Link_obj.F_Queue.get_str((int)(loc_i)).Length - 1))) {
						Link_write.F_Queue.set_str((int)(loc_i), "");
						continue;
					}
					// Delete_range(0, 2147483647) empties the list whatever its length, since
					// 2147483647 is int.MaxValue.
					loc_tmp_dirs.Delete_range(0, 2147483647);
					C_File_path.M_Get_cat(loc_tmp_dirs, AL4_system.Substring(Link_obj.F_Queue.get_str((int)(loc_i)), 1, Link_obj.F_Queue.get_str((int)(loc_i)).Length - 1));
					if(loc_tmp_dirs.Count==0L) {
						// M_delete_file_forced receives the path without its one-character prefix.
						C_Delete.M_delete_file_forced(AL4_system.Substring(Link_obj.F_Queue.get_str((int)(loc_i)), 1, Link_obj.F_Queue.get_str((int)(loc_i)).Length - 1));
						Link_write.F_Queue.set_str((int)(loc_i), "");
						continue;
					}
					// loc_dir keeps the '?' prefix, so every child entry built from it inherits
					// that prefix.
					loc_dir = Link_obj.F_Queue.get_str((int)(loc_i));
					{//For
						int i__init__3 = 0;
						int i__step__3 = 1;
						int i__limit__3 = loc_tmp_dirs.Count;
						for(int i = i__init__3; i < i__limit__3; i += i__step__3)  { 
							loc_child = loc_tmp_dirs.get_str((int)(i));
							// A file child blanks the queue slot, and the check after the loop
							// relies on that to leave the parent out; subdirectories listed after
							// the file are still collected.
							if(!C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(loc_child, loc_child.Length - 1))) {
								Link_write.F_Queue.set_str((int)(loc_i), "");
								continue;
							}
							loc_children.Add(loc_dir+loc_child);
						} 
					}
					if(!"".Equals(Link_obj.F_Queue.get_str((int)(loc_i)))) {
						loc_children.Add(Link_obj.F_Queue.get_str((int)(loc_i)));
					}
					Link_write.F_Queue.set_str((int)(loc_i), "");
				}
			} 
		}
		{//For
			loc_i = 0;
			long i__limit__5 = loc_last + 1;
			for(;loc_i < i__limit__5;loc_i += 1)  { 
				// '@' entries: directories are always taken. A file needs a lower-cased extension
				// from the listed set, and the same path with its extension changed to empty must
				// exist, unless the path after the prefix starts with a backslash; otherwise it is
				// dropped.
				if((!"".Equals(Link_obj.F_Queue.get_str((int)(loc_i))))&&
				("@".Equals(AL4_system.Single_symbol(Link_obj.F_Queue.get_str((int)(loc_i)), 0)))) {
					if(!C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(Link_obj.F_Queue.get_str((int)(loc_i)), Link_obj.F_Queue.get_str((int)(loc_i)).Length - 1))) {
						if(!AL4_system.ArrayContains(new string[] {".part",".!qb",".!bt",".bt!",".!bc",".bc!",".!ut",".xlx",".crdownload"}, C_String_functions.M_Lower(C_File_path.M_Ext(Link_obj.F_Queue.get_str((int)(loc_i)))))) {
							Link_write.F_Queue.set_str((int)(loc_i), "");
							continue;
						}
					}
					if((!C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(Link_obj.F_Queue.get_str((int)(loc_i)), Link_obj.F_Queue.get_str((int)(loc_i)).Length - 1)))&&
					((!"\\".Equals(AL4_system.Single_symbol(Link_obj.F_Queue.get_str((int)(loc_i)), 1)))&&
					(!C_File_path.M_Exists(C_File_path.M_Change_ext(AL4_system.Substring(Link_obj.F_Queue.get_str((int)(loc_i)), 1, Link_obj.F_Queue.get_str((int)(loc_i)).Length - 1), ""))))) {
						Link_write.F_Queue.set_str((int)(loc_i), "");
					}
					else {
						loc_children.Add(Link_obj.F_Queue.get_str((int)(loc_i)));
						Link_write.F_Queue.set_str((int)(loc_i), "");
					}
				}
			} 
		}
		{//For
			loc_i = 0;
			long i__limit__7 = loc_last + 1;
			for(;loc_i < i__limit__7;loc_i += 1)  { 
				// '#' entries are always taken, in queue order, after the '?' and '@' batches.
				if((!"".Equals(Link_obj.F_Queue.get_str((int)(loc_i))))&&
				("#".Equals(AL4_system.Single_symbol(Link_obj.F_Queue.get_str((int)(loc_i)), 0)))) {
					loc_children.Add(Link_obj.F_Queue.get_str((int)(loc_i)));
					Link_write.F_Queue.set_str((int)(loc_i), "");
				}
			} 
		}
		// The '-', '*' and ' ' batches are each taken only while loc_children is still empty, so a
		// pass handles at most one of them and never mixes it with gathered '?', '@' or '#'
		// entries.
		if(loc_children.Count==0L) {
			{//For
				loc_i = 0;
				long i__limit__9 = loc_last + 1;
				for(;loc_i < i__limit__9;loc_i += 1)  { 
					if((!"".Equals(Link_obj.F_Queue.get_str((int)(loc_i))))&&
					("-".Equals(AL4_system.Single_symbol(Link_obj.F_Queue.get_str((int)(loc_i)), 0)))) {
						loc_children.Add(Link_obj.F_Queue.get_str((int)(loc_i)));
						Link_write.F_Queue.set_str((int)(loc_i), "");
					}
				} 
			}
		}
		if(loc_children.Count==0L) {
			{//For
				loc_i = 0;
				long i__limit__11 = loc_last + 1;
				for(;loc_i < i__limit__11;loc_i += 1)  { 
					if((!"".Equals(Link_obj.F_Queue.get_str((int)(loc_i))))&&
					("*".Equals(AL4_system.Single_symbol(Link_obj.F_Queue.get_str((int)(loc_i)), 0)))) {
						loc_children.Add(Link_obj.F_Queue.get_str((int)(loc_i)));
						Link_write.F_Queue.set_str((int)(loc_i), "");
					}
				} 
			}
		}
		if(loc_children.Count==0L) {
			{//For
				loc_i = 0;
				long i__limit__13 = loc_last + 1;
				for(;loc_i < i__limit__13;loc_i += 1)  { 
					if((!"".Equals(Link_obj.F_Queue.get_str((int)(loc_i))))&&
					(" ".Equals(AL4_system.Single_symbol(Link_obj.F_Queue.get_str((int)(loc_i)), 0)))) {
						loc_children.Add(Link_obj.F_Queue.get_str((int)(loc_i)));
						Link_write.F_Queue.set_str((int)(loc_i), "");
					}
				} 
			}
		}
		{//For
			// Compaction runs from the end so that removing a blank slot never shifts a slot still
			// to be checked.
			loc_i = loc_last;
			long i__limit__15 = 0 - 1;
			for(;loc_i > i__limit__15;loc_i -= 1)  { 
				if("".Equals(Link_obj.F_Queue.get_str((int)(loc_i)))) {
					Link_obj.F_Queue.Delete((int)(loc_i));
				}
			} 
		}
		// From here loc_last indexes loc_children. loc_cnt counts empty '?' directories deleted in
		// this pass, and loc_cnt_0 marks where entries appended during the pass start in F_Queue.
		loc_last = loc_children.Count - 1;
		loc_cnt = 0;
		loc_cnt_0 = Link_obj.F_Queue.Count;
		{//For
			loc_i = 0;
			long i__limit__17 = loc_last + 1;
			for(;loc_i < i__limit__17;loc_i += 1)  { 
				ArrayAny.clear_list_temps(loc_temp_lists_for_uninit);
				if("".Equals(loc_children.get_str((int)(loc_i)))) {
					continue;
				}
				Link_write.F_old_progress = Link_obj.F_progress;
				loc_old_progress = Link_obj.F_progress;
				// F_progress is the share of items still ahead, capped at 100, and the caption and
				// message show 100 minus it. Example with 4 items (loc_last 3): item 0 gives
				// 100*3/4 = 75, shown as 25%; item 3 gives 0, shown as 100%.
				Link_write.F_progress = C_Sorting.M_Min1(AL4_system.Safe_div_int(100 * (loc_last - loc_i), loc_children.Count), 100L);
				if(Link_obj.F_progress<=loc_old_progress) {
					Link_write.F_old_progress = loc_old_progress;
				}
				// The main window's short message is replaced only when it is empty or already a
				// deleting message, so unrelated messages stay on screen.
				if(("".Equals(Main_obj.F_Short_message))||
				(C_String_functions.M_Starting(Main_obj.F_Short_message, C_Delete.M_deleting_t()))) {
					Main_obj.Do.M_Fire(C_Delete.M_deleting_t()+" "+AL4_system.Str(100 - Link_obj.F_progress)+"%", C_Canvas.M_Mix(4278190208L, 4281571839L), 10L);
				}
				loc_pre = AL4_system.Localize_str[5+C_Delete.First_localize_item_C_Delete]+": "+AL4_system.Str(100 - Link_obj.F_progress)+"%";
				AL4_object.Object_assign_hard(ref loc_time, C_Date_time.M_Now().Obj);
				loc_time.Ref_dec_hard();
				// The form refresh runs when the caption percentage changes, or when at least 100
				// ms have passed since F_last_upd and the item differs from F_Current_file.
				if(!THIS.Do.M_Caption().Equals(loc_pre)) {
					THIS.Do.M_Set_caption(loc_pre);
					loc_did = true;
				}
				else if((C_Date_time.M_Milliseconds_diff(loc_time, Link_obj.F_last_upd)>=100)&&
				(!loc_children.get_str((int)(loc_i)).Equals(Link_obj.F_Current_file))) {
					loc_did = true;
				}
				if(loc_did) {
					THIS.Do.M_update_form_progress();
					AL4_object.Object_assign_hard(ref Link_write.F_last_upd, C_Date_time.M_Now().Obj);
					Link_obj.F_last_upd.Ref_dec_hard();
					Link_write.F_Current_file = loc_children.get_str((int)(loc_i));
					((C_Paintbox)Link_obj.F_P_Progress.Obj).Do.M_Invalidate_all();
				}
				// The counter text holds the current index and the item total; the paint box is
				// invalidated only when this text actually changes.
				loc_pre_0 = AL4_system.Localize_str[6+C_Delete.First_localize_item_C_Delete]+" "+AL4_system.Str((double)loc_i)+" "+AL4_system.Localize_str[7+C_Delete.First_localize_item_C_Delete]+" "+AL4_system.Str(loc_children.Count);
				if(!Link_obj.F_Progress_count.Equals(loc_pre_0)) {
					Link_write.F_Progress_count = loc_pre_0;
					((C_Paintbox)Link_obj.F_P_Progress.Obj).Do.M_Invalidate_all();
				}
				// F_Paused and F_Cancelled, which M_click sets, are checked right after M_Process
				// for every item that is not blank.
				THIS.Do.M_Process();
				// On pause every loc_children entry goes back to F_Queue in its order; already
				// processed entries are blank by then, and the next pass's compaction loop removes
				// them.
				if(Link_obj.F_Paused) {
					{//For
						int i__init__18 = 0;
						int i__step__18 = 1;
						int i__limit__18 = loc_children.Count;
						for(int j = i__init__18; j < i__limit__18; j += i__step__18)  { 
							loc_file = loc_children.get_str((int)(j));
							Link_write.F_Queue.Add(loc_file);
						} 
					}
					loc_children.Clear();
					return;
				}
				// On cancel both lists are emptied and the loop ends; with F_Queue empty, the code
				// after the loop refreshes the directory view and hides the form.
				if(Link_obj.F_Cancelled) {
					Link_obj.F_Queue.Clear();
					loc_children.Clear();
					Link_write.F_old_progress = 100;
					break;
				}
				// The item is blanked in loc_children at once; the pause branch and the blank
				// check at the loop's top rely on this.
				loc_file = loc_children.get_str((int)(loc_i));
				loc_children.set_str((int)(loc_i), "");
				loc_skip = false;
				loc_recycled = false;
				loc_dirloop = false;
				// Substring(loc_file, 1, Length - 1) strips the one-character prefix, and every
				// file-system call below uses that bare path.
				AL4_object.Object_assign_hard(ref loc_r, C_File_path.M_File_detail(AL4_system.Substring(loc_file, 1, loc_file.Length - 1)).Obj);
				loc_r.Ref_dec_hard();
				// If attribute bit 1 or bit 4 is set, the attributes are reset through
				// M_Set_file_attr with an empty string before anything is deleted.
				if(((((C_File_path.St_file_detail)loc_r.Obj).f_Attrib&((long)1 | (long)4))!=0)) {
						C_File_path.M_Set_file_attr(AL4_system.Substring(loc_file, 1, loc_file.Length - 1), "");
				}
				{//For
					// Any audio preview whose F_Path equals the bare path is stopped first; As_obj
					// is given NoneObj_C_Preview_audio as its fallback for other preview kinds.
					int i__init__19 = 0;
					int i__step__19 = 1;
					int i__limit__19 = Main_obj.F_All_preview.Count;
					for(int j = i__init__19; j < i__limit__19; j += i__step__19)  { 
						AL4_object.Object_assign_hard(ref loc_fd1, Main_obj.F_All_preview.get_obj((int)(j)).Obj);
						if(AL4_system.CompareSubstrWithStr(loc_file, 1, loc_file.Length - 1, ((C_Preview_audio)AL4_system.As_obj(loc_fd1, C_Preview_audio.NoneObj_C_Preview_audio.hard_link).Obj).F_Path)==0) {
							((C_Preview_audio)AL4_system.As_obj(loc_fd1, C_Preview_audio.NoneObj_C_Preview_audio.hard_link).Obj).Do.M_Stop();
						}
					} 
				}
				// ' ' entries are passed to M_recycle_file and journalled as not permanent; a path
				// that no longer exists is dropped from the list instead.
				if(" ".Equals(AL4_system.Single_symbol(loc_file, 0))) {
					if(!C_Color_commander.M_Any_exists(AL4_system.Substring(loc_file, 1, loc_file.Length - 1))) {
						// The next item shifts into this index, so it is visited next.
						loc_children.Delete((int)(loc_i));
						loc_i -= 1;
						i__limit__17 -= 1;
						continue;
					}
					// Earlier list entries of the same prefix that are files and exist, or start
					// with a backslash, are appended to loc_file with ';' and removed, so one call
					// can receive several paths. The scan stops at once when loc_file ends with a
					// separator, or when it reaches 10000 characters.
					for(loc_j = loc_i - 1;
					loc_j>(0 - 1);
					loc_j -= 1) { 
						if((C_String_functions.M_Ending(loc_file, C_String_functions.M_Path_sep()))||
						(loc_file.Length>=10000)) {
							break;
						}
						loc_fd = loc_children.get_str((int)(loc_j));
						if((!C_String_functions.M_Ending(loc_fd, C_String_functions.M_Path_sep()))&&
						(" ".Equals(AL4_system.Single_symbol(loc_fd, 0)))) {
							if(("\\".Equals(AL4_system.Single_symbol(loc_fd, 1)))||
							(C_File_path.M_Exists(AL4_system.Substring(loc_fd, 1, loc_fd.Length - 1)))) {
								loc_file = loc_file+";"+AL4_system.Substring(loc_fd, 1, loc_fd.Length - 1);
								loc_children.Delete((int)(loc_j));
							}
						}
					} 
					C_Delete.M_recycle_file(AL4_system.Substring(loc_file, 1, loc_file.Length - 1));
					loc_recycled = true;
				}
				else if(((AL4_system.Single_symbol(loc_file, 0).Length>0)&&
				("*@".IndexOf(AL4_system.Single_symbol(loc_file, 0), 0)>-1))) {
					// Same joining for '*' and '@' items, with a limit of 100000 characters; the
					// joined paths go to M_Remove_file and into one journal record marked
					// permanent.
					for(loc_j = loc_i - 1;
					loc_j>(0 - 1);
					loc_j -= 1) { 
						if((C_String_functions.M_Ending(loc_file, C_String_functions.M_Path_sep()))||
						(loc_file.Length>=100000)) {
							break;
						}
						loc_fd = loc_children.get_str((int)(loc_j));
						if((!C_String_functions.M_Ending(loc_fd, C_String_functions.M_Path_sep()))&&
						((AL4_system.Single_symbol(loc_fd, 0).Length>0)&&
						("*@".IndexOf(AL4_system.Single_symbol(loc_fd, 0), 0)>-1))) {
							if(("\\".Equals(AL4_system.Single_symbol(loc_fd, 1)))||
							(C_File_path.M_Exists(AL4_system.Substring(loc_fd, 1, loc_fd.Length - 1)))) {
								loc_file = loc_file+";"+AL4_system.Substring(loc_fd, 1, loc_fd.Length - 1);
								loc_children.Delete((int)(loc_j));
							}
						}
					} 
					C_File_path.M_Remove_file(AL4_system.Substring(loc_file, 1, loc_file.Length - 1));
					THIS.Do.M_add_to_log(AL4_system.Substring(loc_file, 1, loc_file.Length - 1), true);
					loc_skip = true;
				}
				// loc_dirloop stays false, so each recycled item is journalled here as not
				// permanent and skips the directory and file steps below.
				if(loc_recycled && !loc_dirloop) {
					loc_skip = true;
					THIS.Do.M_add_to_log(AL4_system.Substring(loc_file, 1, loc_file.Length - 1), false);
				}
				if(!loc_skip) {
					// A '?' directory met again: if it now holds files it is left alone. If it
					// holds only subdirectories, those and then the directory itself are queued
					// again. If it is empty it is deleted and counted in loc_cnt.
					if("?".Equals(AL4_system.Single_symbol(loc_file, 0))) {
						C_File_path.M_Get_cat(loc_tmp_dirs, AL4_system.Substring(loc_file, 1, loc_file.Length - 1));
						loc_has_file = false;
						{//For
							int i__init__20 = 0;
							int i__step__20 = 1;
							int i__limit__20 = loc_tmp_dirs.Count;
							for(int j = i__init__20; j < i__limit__20; j += i__step__20)  { 
								loc_child = loc_tmp_dirs.get_str((int)(j));
								if(!C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(loc_child, loc_child.Length - 1))) {
									loc_has_file = true;
									break;
								}
							} 
						}
						if(loc_has_file) {
							continue;
						}
						if(loc_tmp_dirs.Count>0L) {
							{//For
								int i__init__21 = 0;
								int i__step__21 = 1;
								int i__limit__21 = loc_tmp_dirs.Count;
								for(int j = i__init__21; j < i__limit__21; j += i__step__21)  { 
									loc_child = loc_tmp_dirs.get_str((int)(j));
									Link_write.F_Queue.Add(loc_file+loc_child);
								} 
							}
							Link_write.F_Queue.Add(loc_file);
						}
						else {
							C_Delete.M_delete_file_forced(AL4_system.Substring(loc_file, 1, loc_file.Length - 1));
							loc_cnt = loc_cnt + 1;
						}
					}
					else if(C_String_functions.M_Ending(loc_file, C_String_functions.M_Path_sep())) {
						loc_dir = AL4_system.Substring(loc_file, 1, loc_file.Length - 1);
						loc_tmp_files.Delete_range(0, 2147483647);
						C_File_path.M_Get_cat(loc_tmp_files, loc_dir);
						loc_recursive = true;
						if(((loc_tmp_files.Count==0L)&&
						(!"-".Equals(AL4_system.Single_symbol(loc_file, 0))))||
						(((AL4_system.Single_symbol(loc_file, 0).Length<=0)||
						("-*#@".IndexOf(AL4_system.Single_symbol(loc_file, 0), 0)<0))&&
						(C_File_path.M_Can_delete_dir_not_empty()))) {
							AL4_object.Object_assign_hard(ref loc_r1, C_File_path.M_File_detail(loc_dir).Obj);
							loc_r1.Ref_dec_hard();
							// Attribute bit 1 is cleared on the directory path without its
							// trailing separator before the forced delete.
							if(((((C_File_path.St_file_detail)loc_r1.Obj).f_Attrib&((long)1))!=0)) {
									C_File_path.M_Set_file_attr(C_String_functions.M_Remove_trailing(loc_dir, C_String_functions.M_Path_sep()), "");
							}
							C_Delete.M_delete_file_forced(loc_dir);
							// The directory counts as done only when it is gone afterwards; for a
							// path starting with a backslash this check is not made, loc_recursive
							// stays true and the item carries on below.
							if(((!"\\".Equals(AL4_system.Single_symbol(loc_dir, 0)))&&
							(!C_File_path.M_Directory_exists(loc_dir)))) {
								loc_skip = true;
								loc_recursive = false;
							}
							if(!loc_recursive) {
								THIS.Do.M_add_to_log(loc_dir, true);
							}
						}
						if(!loc_skip) {
							if(loc_recursive&&
							(loc_tmp_files.Count>0L)) {
								// For '*', '?' and '#' the directory itself is queued again after
								// its contents, so a later pass revisits it; '-' directories are
								// not requeued.
								THIS.Do.M_Add(loc_dir, FixAStr.new_FixAStr(loc_temp_lists_for_uninit, loc_tmp_files, 0, loc_tmp_files.Count - 1), AL4_system.Single_symbol(loc_file, 0));
								if((AL4_system.Single_symbol(loc_file, 0).Length>0)&&
								("*?#".IndexOf(AL4_system.Single_symbol(loc_file, 0), 0)>-1)) {
									Link_write.F_Queue.Add(loc_file);
								}
								continue;
							}
							else if(!loc_recursive) {
								if(!C_Color_commander.M_Any_exists(loc_dir)) {
									continue;
								}
								Link_write.F_Queue.Add(AL4_system.Single_symbol(loc_file, 0)+loc_dir);
								continue;
							}
						}
					}
				}
				// A fresh file detail is read, and bit 1 is cleared again before the '-' and '#'
				// handling.
				AL4_object.Object_assign_hard(ref loc_r1, C_File_path.M_File_detail(AL4_system.Substring(loc_file, 1, loc_file.Length - 1)).Obj);
				loc_r1.Ref_dec_hard();
				if(((((C_File_path.St_file_detail)loc_r1.Obj).f_Attrib&1)!=0)) {
						C_File_path.M_Set_file_attr(C_String_functions.M_Remove_trailing(AL4_system.Substring(loc_file, 1, loc_file.Length - 1), C_String_functions.M_Path_sep()), "");
				}
				if(!loc_skip) {
					// '-' items go to M_Nullify_file, and '#' items to M_Wipe_file followed by a
					// forced delete; both are journalled as permanent.
					if("-".Equals(AL4_system.Single_symbol(loc_file, 0))) {
						C_Delete.M_Nullify_file(AL4_system.Substring(loc_file, 1, loc_file.Length - 1));
						THIS.Do.M_add_to_log(AL4_system.Substring(loc_file, 1, loc_file.Length - 1), true);
					}
					else if("#".Equals(AL4_system.Single_symbol(loc_file, 0))) {
						// A false result from M_Wipe_file returns from the pass at once; the
						// finally then clears loc_children, and the remaining items are not put
						// back on F_Queue.
						if(!C_Delete.M_Wipe_file(AL4_system.Substring(loc_file, 1, loc_file.Length - 1), THIS.hard_link)) {
							return;
						}
						C_Delete.M_delete_file_forced(AL4_system.Substring(loc_file, 1, loc_file.Length - 1));
						THIS.Do.M_add_to_log(AL4_system.Substring(loc_file, 1, loc_file.Length - 1), true);
					}
				}
				// If the path still exists afterwards and the prefix is neither '-' nor '?', the
				// user is told. A single-item pass shows a plain message; otherwise a question
				// appears, and a negative answer sets F_Cancelled, which ends the loop at the next
				// flag check.
				if(C_Color_commander.M_Any_exists(AL4_system.Substring(loc_file, 1, loc_file.Length - 1))) {
					if((AL4_system.Single_symbol(loc_file, 0).Length<=0)||
					("-?".IndexOf(AL4_system.Single_symbol(loc_file, 0), 0)<0)) {
						if(loc_last==0L) {
							THIS.Do.M_message(AL4_system.Localize_str[8+C_Delete.First_localize_item_C_Delete]+" "+AL4_system.Substring(loc_file, 1, loc_file.Length - 1));
						}
						else if(!(THIS.Do.M_ask(AL4_system.Localize_str[9+C_Delete.First_localize_item_C_Delete]+" "+AL4_system.Substring(loc_file, 1, loc_file.Length - 1)+""+'\r'+""+'\n'+""+AL4_system.Localize_str[10+C_Delete.First_localize_item_C_Delete]))) {
							Link_write.F_Cancelled = true;
						}
					}
				}
				((C_Long_operation)THIS.Do.M_Long_operation().Obj).Do.M_Indicate(true);
				C_System_functions.M_Sleep(1L);
			} 
		}
		((C_Journal_writer)Main_obj.F_Journaller.Obj).Do.M_Flush();
		// When the last item was '?', nothing was deleted and the queue size equals its start
		// value, the entries appended during this pass (index loc_cnt_0 and above) are dropped, so
		// the next pass does not repeat the same unchanged work.
		if(Link_obj.F_Queue.Count>0L) {
			if(((("?".Equals(AL4_system.Single_symbol(loc_file, 0)))&&
			(loc_cnt==0L))&&
			(Link_obj.F_Q_count_before==Link_obj.F_Queue.Count))) {
				for(loc_i_0 = Link_obj.F_Queue.Count - 1;
				loc_i_0>(loc_cnt_0 - 1);
				loc_i_0 -= 1) { 
					Link_obj.F_Queue.Delete((int)(loc_i_0));
				} 
			}
			// Remaining work leaves the form open; M_timer starts the next pass on a later tick
			// unless paused.
			if(Link_obj.F_Queue.Count>0L) {
				return;
			}
		}
		// Reached only with an empty queue: the current directory's F_Need_refresh gets the
		// current time and the current prototype is refreshed, then the form hides unless
		// F_Dont_close is set.
		AL4_object.Object_assign_hard(ref ((C_Directory)AL4_system.As_obj(Main_obj.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.write).F_Need_refresh, C_Date_time.M_Now().Obj);
		((C_Directory)AL4_system.As_obj(Main_obj.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Need_refresh.Ref_dec_hard();
		((C_Prototype)Main_obj.Do.M_Current_proto().Obj).Do.M_Refresh();
		if(Link_obj.F_Dont_close) {
			return;
		}
		bool tmp_store_fire;
		// F_Store_fire is forced true only while the completion message is fired, then restored by
		// the finally.
		tmp_store_fire = Main_obj.F_Store_fire;
		try {
		Main_write.F_Store_fire = true;
		Main_obj.Do.M_Fire(AL4_system.Localize_str[11+C_Delete.First_localize_item_C_Delete], C_Canvas.M_Mix(4278190208L, 4281571839L), 8L);
		}
		finally { Main_write.F_Store_fire = tmp_store_fire; }
		THIS.Do.M_before_hide();
		THIS.Do.M_Hide();
		}
		catch(System.OutOfMemoryException loc_e0) {
				AL4_system.Any_exception(loc_e0);
				if(AL4_system.Recursion_counter>1) throw;
				return;
		}
	finally {
		// Every exit, including pause, cancel and a failed wipe, releases the local lists, records
		// and temp lists here.
		loc_tmp_dirs.Clear();
		loc_children.Clear();
		loc_time.Discard_struct();
		loc_r.Discard_struct();
		loc_fd1.Ref_dec_hard();
		loc_tmp_files.Clear();
		loc_r1.Discard_struct();
		ArrayAny.release_temp_lists(loc_temp_lists_for_uninit);
	}
	} // M_delete_queue

	/// <summary>
	/// Sets form progress to 100 - old + (old - new) * F_Single_file_progress / 100, truncated;
	/// when old and new are nearly equal, old is taken as 100. Example: old 75, new 50, single 40
	/// gives 25 + 10 = 35. M_closing passes new 0, old 100, single 0, which gives 0.
	/// </summary>
	public virtual void M_update_form_progress()
	{
		double loc_progress;
		double loc_old_progress;
		loc_progress = Link_obj.F_progress;
		loc_old_progress = Link_obj.F_old_progress;
		if(C_Mathematics.M_Near(loc_old_progress, Link_obj.F_progress)) {
			loc_old_progress = 100;
		}
		THIS.Do.M_Set_form_progress((long)Math.Truncate(100 - loc_old_progress + 0.01*(loc_old_progress - loc_progress)*Link_obj.F_Single_file_progress));
	} // M_update_form_progress

	/// <summary>
	/// Appends a delete record to the main journaller's F_Buffer, holding the current time, the
	/// path and a Dest derived from X_Permanently through M_if. The journaller is created first if
	/// the main object has none.
	/// </summary>
	public virtual void M_add_to_log(string X_Path, bool X_Permanently)
	{
		Ref_obj loc_item = C_Journal_writer.St_journal_item.New();
		try {
		try {
		if(AL4_system.Is_none(Main_obj.F_Journaller)) {
			AL4_object.Object_assign_hard(ref Main_write.F_Journaller, C_Journal_writer.New().Obj);
		}
		AL4_object.Object_assign_hard(ref loc_item, C_Journal_writer.St_journal_item.New().Obj);
		AL4_object.Object_assign_hard(ref ((C_Journal_writer.St_journal_item)loc_item.Obj.write).f_Time, C_Date_time.M_Now().Obj);
		((C_Journal_writer.St_journal_item)loc_item.Obj).f_Time.Ref_dec_hard();
		((C_Journal_writer.St_journal_item)loc_item.Obj.write).f_Operation = C_File_operation.C_Delete;
		((C_Journal_writer.St_journal_item)loc_item.Obj.write).f_Source = X_Path;
		((C_Journal_writer.St_journal_item)loc_item.Obj.write).f_Dest = C_String_functions.M_if(X_Permanently, "PERMANENT");
		((C_Journal_writer)Main_obj.F_Journaller.Obj.write).F_Buffer.Add(((Structure_any)loc_item.Obj).Clone());
		}
		catch(System.OutOfMemoryException loc_e0) {
				AL4_system.Any_exception(loc_e0);
				if(AL4_system.Recursion_counter>1) throw;
				return;
		}
		}
		finally { loc_item.Discard_struct(); }
	} // M_add_to_log

	/// <summary>
	/// On cancel the timer stops and the queue is cleared before M_delete_queue is called, so that
	/// call returns at its empty-queue check. Otherwise a visible form with queued work runs one
	/// pass with the timer off, then turns the timer back on unless paused. A visible form with
	/// nothing left and no F_Dont_close stops the timer and hides.
	/// </summary>
	public override void M_timer()
	{
		if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){
			throw new TooDeepRecursionException();
		}
		AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
		try {
			if(Link_obj.F_Cancelled) {
				((C_Timer)Link_obj.F_Timer.Obj).Do.M_Set_active(false);
				Link_obj.F_Queue.Clear();
				Link_write.F_old_progress = 100;
				THIS.Do.M_delete_queue();
				return;
			}
			if((THIS.Do.M_Visible())&&
			(Link_obj.F_Queue.Count>0)) {
				((C_Timer)Link_obj.F_Timer.Obj).Do.M_Set_active(false);
				THIS.Do.M_delete_queue();
				((C_Timer)Link_obj.F_Timer.Obj).Do.M_Set_active(!Link_obj.F_Paused);
			}
			if(((((THIS.Do.M_Visible())&&
			(Link_obj.F_Queue.Count==0))&&
			(!Link_obj.F_Dont_close)))) {
				((C_Timer)Link_obj.F_Timer.Obj).Do.M_Set_active(false);
				THIS.Do.M_before_hide();
				THIS.Do.M_Hide();
			}
			base.M_timer();
		}
		catch(TooDeepRecursionException loc_e0) {
				AL4_system.Any_exception(loc_e0);
				if(AL4_system.Recursion_counter>1) throw;
				return;
		}
	finally {
		AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
	}
	} // M_timer

	/// <summary>
	/// PAUSE is reported hidden while paused and CONTINUE while running, so one of the two is
	/// always hidden; every other sender gets false. Appending '\0' lets an empty alias reach the
	/// switch without an index error.
	/// </summary>
	public override bool M_hidden_control()
	{
		if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){
			throw new TooDeepRecursionException();
		}
		AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
		bool result__ = false;
		int loc_1;
		string loc_sender;
		try {
			loc_1 = -1;
			loc_sender = THIS.Do.M_sender_alias();
			switch (string.Concat(loc_sender,'\0')[0]) {
						case 'P':if(loc_sender.Equals("PAUSE")){ 
							loc_1 = 0;
							} 
							break;
						case 'C':if(loc_sender.Equals("CONTINUE")){ 
							loc_1 = 1;
							} 
							break;
			}
			switch (loc_1) {
				case 0:
					result__ = Link_obj.F_Paused;
					break;
				case 1:
					result__ = !Link_obj.F_Paused;
					break;
			}
			return result__;
		}
		catch(TooDeepRecursionException loc_e0) {
				AL4_system.Any_exception(loc_e0);
				if(AL4_system.Recursion_counter>1) throw;
				return false;
		}
	finally {
		AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
	}
	} // M_hidden_control

	/// <summary>
	/// PAUSE sets F_Paused and stops the timer. CONTINUE clears F_Paused and CANCEL sets
	/// F_Cancelled; both of these, and any other sender, end by starting the timer, so the next
	/// tick resumes the queue or runs M_timer's cancel branch.
	/// </summary>
	public override void M_click()
	{
		if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){
			throw new TooDeepRecursionException();
		}
		AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
		try {
			int loc_1 = -1;
			var loc_sender = THIS.Do.M_sender_alias();
			switch (string.Concat(loc_sender,'\0')[0]) {
						case 'P':if(loc_sender.Equals("PAUSE")){ 
							loc_1 = 0;
							} 
							break;
						case 'C':if(loc_sender.Equals("CONTINUE")){ 
							loc_1 = 1;
							} 
							else if(loc_sender.Equals("CANCEL")){ 
							loc_1 = 2;
							} 
							break;
			}
			switch (loc_1) {
				case 0:
					Link_write.F_Paused = true;
					((C_Timer)Link_obj.F_Timer.Obj).Do.M_Set_active(false);
					return;
				case 1:
					Link_write.F_Paused = false;
					break;
				case 2:Link_write.F_Cancelled = true;
					break;
			}
			((C_Timer)Link_obj.F_Timer.Obj).Do.M_Set_active(true);
		}
		catch(TooDeepRecursionException loc_e0) {
				AL4_system.Any_exception(loc_e0);
				if(AL4_system.Recursion_counter>1) throw;
				return;
		}
	finally {
		AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
	}
	} // M_click

	/// <summary>
	/// Only P_PROGRESS is drawn here; other senders go to base.M_paint. The bar spans F_progress
	/// percent of the width at full height. When F_Single_file_progress is positive, a second bar
	/// starts at its right edge, 20 units down, covering that percent of the remaining width.
	/// Example: width 300, F_progress 50, single 40 gives a first bar 150 wide and a second at x
	/// 150 that is 60 wide.
	/// </summary>
	public override void M_paint()
	{
		if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){
			throw new TooDeepRecursionException();
		}
		AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
		var loc_t = C_Canvas.NoneObj_C_Canvas.hard_link;
		double loc_w;
		var loc_r1 = C_Geometry.St_rect.New();
		var loc_r2 = C_Geometry.St_rect.New();
		var loc_p1 = C_Geometry.St_point.New();
		var loc_p2 = C_Geometry.St_point.New();
		var loc_r3 = C_Geometry.St_rect.New();
		try {
			int loc_1 = -1;
			var loc_sender = THIS.Do.M_sender_alias();
			switch (string.Concat(loc_sender,'\0')[0]) {
						case 'P':
							if(loc_sender.Equals("P_PROGRESS")){ 
								loc_1 = 0;
							} 
							break;
			}
			switch (loc_1) {
				case 0:
					AL4_object.Object_assign_hard(ref loc_t, ((C_Paintbox)Link_obj.F_P_Progress.Obj).F_Canvas.Obj);
					((C_Canvas)loc_t.Obj.write).F_Background = 4290822336L;
					((C_Canvas)loc_t.Obj.write).F_Foreground = 4278190080L;
					((C_Canvas)loc_t.Obj).Do.M_Erase();
						// Pen style, background and brush are each restored in a finally, so the
						// canvas leaves this method with its previous settings.
						var tmp_pen_style = ((C_Canvas)loc_t.Obj).F_Pen_style;
						try {
							((C_Canvas)loc_t.Obj.write).F_Pen_style = C_Canvas.Enum_canvas_pen_style.Transparent;
							var tmp_background = ((C_Canvas)loc_t.Obj).F_Background;
							try {
								((C_Canvas)loc_t.Obj.write).F_Background = C_Canvas.M_Mix(4278190335L, 4290822336L);
								loc_w = AL4_system.Safe_div(((C_Paintbox)Link_obj.F_P_Progress.Obj).Do.M_Width()*Link_obj.F_progress, 100);
								AL4_object.Object_assign_hard(ref loc_r1, C_Geometry.St_rect.New().Obj);
								((C_Geometry.St_rect)loc_r1.Obj.write).f_Width = loc_w;
								((C_Geometry.St_rect)loc_r1.Obj.write).f_Height = ((C_Paintbox)Link_obj.F_P_Progress.Obj).Do.M_Height();
								((C_Canvas)loc_t.Obj).Do.M_Rect(loc_r1);
								if(Link_obj.F_Single_file_progress>0) {
									AL4_object.Object_assign_hard(ref loc_r2, C_Geometry.St_rect.New().Obj);
									AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)loc_r2.Obj.write).f_Loc, C_Geometry.M_Pt(loc_w, 20).Obj);
									((C_Geometry.St_rect)loc_r2.Obj).f_Loc.Ref_dec_hard();
									((C_Geometry.St_rect)loc_r2.Obj.write).f_Width = AL4_system.Safe_div(Link_obj.F_Single_file_progress*(((C_Paintbox)Link_obj.F_P_Progress.Obj).Do.M_Width() - loc_w), 100);
									((C_Geometry.St_rect)loc_r2.Obj.write).f_Height = ((C_Paintbox)Link_obj.F_P_Progress.Obj).Do.M_Height() - 20;
									((C_Canvas)loc_t.Obj).Do.M_Rect(loc_r2);
								}
							}
							finally { ((C_Canvas)loc_t.Obj.write).F_Background = tmp_background; }
						}
						finally { ((C_Canvas)loc_t.Obj.write).F_Pen_style = tmp_pen_style; }
						// The counter text goes at y 1 and the current file at y 21, which lies in
						// the band where the second bar is drawn from y 20.
						AL4_object.Object_assign_hard(ref loc_p1, C_Geometry.M_Pt(1, 1).Obj);
						loc_p1.Ref_dec_hard();
						((C_Canvas)loc_t.Obj).Do.M_Text(loc_p1, Link_obj.F_Progress_count);
					if(!"".Equals(Link_obj.F_Current_file)) {
						AL4_object.Object_assign_hard(ref loc_p2, C_Geometry.M_Pt(1, 21).Obj);
						loc_p2.Ref_dec_hard();
						((C_Canvas)loc_t.Obj).Do.M_Text(loc_p2, Link_obj.F_Current_file);
					}
						var tmp_brush = ((C_Canvas)loc_t.Obj).F_Brush;
						try {
							((C_Canvas)loc_t.Obj.write).F_Brush = C_Canvas.Enum_canvas_brush_style.Transparent;
							// The border rectangle is one unit smaller than the paint box in both
							// directions and drawn with a transparent brush, so it does not cover
							// the bars.
							AL4_object.Object_assign_hard(ref loc_r3, C_Geometry.St_rect.New().Obj);
							((C_Geometry.St_rect)loc_r3.Obj.write).f_Width = ((C_Paintbox)Link_obj.F_P_Progress.Obj).Do.M_Width() - 1;
							((C_Geometry.St_rect)loc_r3.Obj.write).f_Height = ((C_Paintbox)Link_obj.F_P_Progress.Obj).Do.M_Height() - 1;
							((C_Canvas)loc_t.Obj).Do.M_Rect(loc_r3);
						}
						finally { ((C_Canvas)loc_t.Obj.write).F_Brush = tmp_brush; }
					break;
				default:
					base.M_paint();
					break;
			}
		}
		catch(TooDeepRecursionException loc_e0) {
				AL4_system.Any_exception(loc_e0);
				if(AL4_system.Recursion_counter>1) throw;
				return;
		}
	finally {
		AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
		loc_t.Ref_dec_hard();
		loc_r1.Discard_struct();
		loc_r2.Discard_struct();
		loc_p1.Discard_struct();
		loc_p2.Discard_struct();
		loc_r3.Discard_struct();
	}
	} // M_paint

	/// <summary>
	/// Zeroes the progress values, pushes 0 to the form progress, sets F_Cancelled and returns 1; a
	/// pass still running sees F_Cancelled at its next flag check.
	/// </summary>
	public override byte M_closing()
	{
		if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){
			throw new TooDeepRecursionException();
		}
		AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
		byte result__ = 0;
		try {
			Link_write.F_progress = 0;
			Link_write.F_old_progress = 100;
			Link_write.F_Single_file_progress = 0;
			THIS.Do.M_update_form_progress();
			result__ = 1;
			Link_write.F_Cancelled = true;
			return result__;
		}
		catch(TooDeepRecursionException loc_e0) {
				AL4_system.Any_exception(loc_e0);
				if(AL4_system.Recursion_counter>1) throw;
				return 0;
		}
	finally {
		AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
	}
	} // M_closing

	/// <summary>
	/// Sets every direct child control's font size to 10 times the main object's F_Scale; it runs
	/// after construction and on each activation, so a changed scale shows on the next activation.
	/// </summary>
	public virtual void M_scale_fonts()
	{
		var loc_c = C_Control.NoneObj_C_Control.hard_link;
		try {
		{//For
			int i__init__2 = 0;
			int i__step__2 = 1;
			int i__limit__2 = Link_obj.F_Child.Count;
			for(int i = i__init__2; i < i__limit__2; i += i__step__2)  { 
				AL4_object.Object_assign_hard(ref loc_c, Link_obj.F_Child.get_obj((int)(i)).Obj);
				((C_Control)loc_c.Obj).Do.M_Set_font_size(10*Main_obj.F_Scale);
			} 
		}
		}
		finally { loc_c.Ref_dec_hard(); }
	} // M_scale_fonts

	public override void M_activated()
	{
		if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){
			throw new TooDeepRecursionException();
		}
		AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
		try {
			base.M_activated();
			THIS.Do.M_scale_fonts();
		}
		catch(TooDeepRecursionException loc_e0) {
				AL4_system.Any_exception(loc_e0);
				if(AL4_system.Recursion_counter>1) throw;
				return;
		}
	finally {
		AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
	}
	} // M_activated

	public override void M_decorate_ask_message_dialog(Ref_obj X_d)
	{
		if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){
			throw new TooDeepRecursionException();
		}
		AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
		try {
			// Dialog decoration is handed to the main object unchanged.
			Main_obj.Do.M_Decorate_ask_message_dialog1(X_d);
		}
		catch(TooDeepRecursionException loc_e0) {
				AL4_system.Any_exception(loc_e0);
				if(AL4_system.Recursion_counter>1) throw;
				return;
		}
	finally {
		AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
	}
	} // M_decorate_ask_message_dialog

	public virtual void M_before_hide()
	{
		// Stores the form width in the main object's F_Delete_progress_width before each hide,
		// both from M_delete_queue and from M_timer.
		Main_write.F_Delete_progress_width = THIS.Do.M_Width();
	} // M_before_hide

	public override void M_resize()
	{
		if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){
			throw new TooDeepRecursionException();
		}
		AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
		try {
			// Resize and move both save bounds through M_save_bounds1, which skips the save during
			// construction.
			THIS.Do.M_save_bounds1();
		}
		catch(TooDeepRecursionException loc_e0) {
				AL4_system.Any_exception(loc_e0);
				if(AL4_system.Recursion_counter>1) throw;
				return;
		}
	finally {
		AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
	}
	} // M_resize

	public override void M_moved()
	{
		if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){
			throw new TooDeepRecursionException();
		}
		AL4_system.Recursion_counter = AL4_system.Recursion_counter + 1;
		try {
			THIS.Do.M_save_bounds1();
		}
		catch(TooDeepRecursionException loc_e0) {
				AL4_system.Any_exception(loc_e0);
				if(AL4_system.Recursion_counter>1) throw;
				return;
		}
	finally {
		AL4_system.Recursion_counter = AL4_system.Recursion_counter - 1;
	}
	} // M_moved

	public virtual void M_save_bounds1()
	{
		// Skipped while F_in_construct is set; writes under the same key that M_after_CONSTRUCT
		// restores from.
		if (Link_obj.F_in_construct) return;
		THIS.Do.M_Save_bounds(Main_obj.Do.M_App(), Main_obj.F_Session_ID+"\\Delete", "*");
	} // M_save_bounds1

	public override void DESTRUCT()
	{
		// The main reference is released with a weak assignment and each child control with a hard
		// one; the queue is emptied and F_last_upd discarded before base.DESTRUCT runs.
		AL4_object.Object_assign_weak(ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander);
		AL4_object.Object_assign_hard(ref THIS.F_Timer, C_Timer.NoneObj_C_Timer);
		AL4_object.Object_assign_hard(ref THIS.F_P_Progress, C_Paintbox.NoneObj_C_Paintbox);
		AL4_object.Object_assign_hard(ref THIS.F_Button_pause, C_Button.NoneObj_C_Button);
		AL4_object.Object_assign_hard(ref THIS.F_Button_continue, C_Button.NoneObj_C_Button);
		AL4_object.Object_assign_hard(ref THIS.F_Button_cancel, C_Button.NoneObj_C_Button);
		THIS.F_Queue.Clear();
		THIS.F_last_upd.Discard_struct();
		base.DESTRUCT();
	}

};//Methods_C_Delete
} // namespace EvviTor
