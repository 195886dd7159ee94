/*
 * Keeps a cache of directory listings and handles this form's timer ticks and its close event.
 * `M_Cache_dir` and `M_Get_cached_dir` share `F_Cached_dirs`, a list of at most 50 path-keyed
 * records with the oldest at index 0. `M_timer` runs a few checks on every tick: it clears an
 * expired status message, and it can cycle tabs and refresh the current directory. It then picks
 * the work to do from the sender's alias or, for the refresh timer, from the sender's identity,
 * and passes any other sender to the base class. `M_closed` writes a closed flag and a timestamp
 * to the session config before handing on to the base class.
 */
using System;
using System.Windows.Forms;
using AL4;

namespace EvviTor {
	public partial class Methods_C_Color_commander : Methods_C_Form_common {
/// <summary>Caching dirs for suppress duplicate requests</summary>
/// <param name="X_Path">full directory path</param>
/// <param name="X_Value_cat">needed to save catalog</param>
/// <param name="X_Value_det">needed to save detailed</param>
		public virtual void M_Cache_dir(String X_Path, AL4.ArrayStr X_Value_cat, AL4.ArrayObjHard X_Value_det) {
				// `Lo_c` starts as the none-object link, so the `Ref_dec_hard` in the finally
				// block has something valid to release even if the record is never created.
				long Li = 0; Ref_obj Lo_c = C_Cached_dir.NoneObj_C_Cached_dir.hard_link;  try {
			try {
				// Removes the existing record for this path before adding a new one. Since every
				// insert goes through this step, a path is held at most once, and `break` stops at
				// that single match.
				for (Li = 0; Li < ((C_Color_commander) THIS.hard_link.Obj).F_Cached_dirs.Count; Li++ ) { /*simple*/
					if (X_Path.Equals(((C_Cached_dir) ((C_Color_commander) THIS.hard_link.Obj).F_Cached_dirs.get_obj((int)Li).Obj).F_Path)) { /*simple*/
						((C_Color_commander) THIS.hard_link.Obj).F_Cached_dirs.Delete((int)Li);
						break;
					}
				} /*endsimple*/
				// The new record is held by `Lo_c` while it is filled in and added to the list;
				// the local reference is dropped in the finally block.
				AL4_object.Object_assign_hard(ref Lo_c, C_Cached_dir.New().Obj);
				((C_Cached_dir) Lo_c.Obj.write).F_Path = X_Path;
				// The back link to the owning commander is a weak assignment rather than a hard
				// one.
				AL4_object.Object_assign_weak(ref ((C_Cached_dir) Lo_c.Obj.write).F_Main_, THIS.hard_link.Obj);
				((C_Color_commander) THIS.hard_link.Obj).F_Cached_dirs.Add(Lo_c);
				((C_Cached_dir) Lo_c.Obj).Do.M_Set(X_Value_cat, X_Value_det);
				// Caps the cache at 50 entries. Re-caching a known path deletes its record and
				// appends it again, so the count stays the same and the record moves to the end.
				// Caching a new path when 50 are held gives 51, and index 0, the record added or
				// refreshed longest ago, is deleted.
				if (((C_Color_commander) THIS.hard_link.Obj).F_Cached_dirs.Count > 50) { /*simple*/
					((C_Color_commander) THIS.hard_link.Obj).F_Cached_dirs.Delete(0);
				} /*endsimple*/
				}
			catch(System.OutOfMemoryException E) {
				// Out-of-memory is reported. It is rethrown only when this call is nested inside
				// other counted calls; otherwise it is swallowed and the cache may be left without
				// the new record.
				AL4_system.Any_exception(E);
				if (AL4_system.Recursion_counter > 1) { throw; }
				return;
				}
			}
			finally {
				Lo_c.Ref_dec_hard();
				}
		}
		
/// <summary>Is there in cached dir list?</summary>
/// <param name="X_Path">full directory path</param>
/// <returns>cached value</returns>
		public virtual AL4.Ref_obj M_Get_cached_dir(String X_Path) {
			// `R` defaults to the none-object link, so a miss returns that value; callers test the
			// result with `Is_none` rather than for null.
			AL4.Ref_obj R = C_Cached_dir.NoneObj_C_Cached_dir.hard_link; long Li = 0;
			
			for (Li = 0; Li < ((C_Color_commander) THIS.hard_link.Obj).F_Cached_dirs.Count; Li++ ) { /*simple*/
				if (X_Path.Equals(((C_Cached_dir) ((C_Color_commander) THIS.hard_link.Obj).F_Cached_dirs.get_obj((int)Li).Obj).F_Path)) { /*simple*/
					// Returns the first record whose `F_Path` equals `X_Path` exactly. The
					// comparison is ordinal and case-sensitive, so paths differing only in letter
					// case are separate entries.
					AL4_object.Object_assign_hard(ref R, ((C_Color_commander) THIS.hard_link.Obj).F_Cached_dirs.get_obj((int)Li).Obj);
					return R;
				}
			} /*endsimple*/
			
			return R;
		}
		
		public override void M_timer() {
			// Depth guard shared with other counted methods; the counter raised on the next line
			// is lowered in the finally block on every exit path.
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); }
			AL4_system.Recursion_counter++;
			
			Ref_obj Lt_ = C_Date_time.St_date_time.New();  Ref_obj Lt_now = C_Date_time.St_date_time.New();  Ref_obj Lt_min = C_Geometry.St_rect.New();  Ref_obj Lt_mp = C_Geometry.St_point.New();  String Lt_pth = "";  Ref_obj Lt_ran = C_Random_soft.NoneObj_C_Random_soft.hard_link;  Ref_obj Lt_rnt = C_Date_time.St_date_time.New();  Ref_obj Lt_rnd = C_Random_soft.St_seed.New();  String Lt_fn = "";  AL4.DynAStr Lt_dat = new AL4.DynAStr();  String Lt_fp = "";  Ref_obj Lt_dr = C_Directory.NoneObj_C_Directory.hard_link;  Ref_obj Lt_pve1 = C_Preview.NoneObj_C_Preview.hard_link;  Ref_obj Lt_pve2 = C_Preview.NoneObj_C_Preview.hard_link;  Ref_obj Lt_pve = C_Preview.NoneObj_C_Preview.hard_link;  Ref_obj Lt_n3 = C_Date_time.St_date_time.New();  Ref_obj Lt_mn = C_Geometry.St_rect.New();  Ref_obj Lt_m = C_Geometry.St_point.New();  bool Lt_changed = false;
			try { try {
			AL4_object.Object_assign_hard(ref Lt_, C_Date_time.M_Now().Obj);
			Lt_.Ref_dec_hard();
			
			// Runs on every tick, whatever the sender. A non-empty short message is cleared once
			// `F_Seconds_fire` seconds have passed since `F_Time_fire`, and the status bar is
			// repainted.
			if ( (!"".Equals(((C_Color_commander) THIS.hard_link.Obj).F_Short_message)) && ( (C_Date_time.M_Seconds_diff(Lt_ , ((C_Color_commander) THIS.hard_link.Obj).F_Time_fire) >= ((C_Color_commander) THIS.hard_link.Obj).F_Seconds_fire) ) ) { /*simple*/
				((C_Color_commander) THIS.hard_link.Obj.write).F_Short_message = "";
				((C_Paintbox) ((C_Color_commander) THIS.hard_link.Obj).F_Paint_status.Obj).Do.M_Invalidate_all();
			} /*endsimple*/
			
			AL4_object.Object_assign_hard(ref Lt_now, C_Date_time.M_Now().Obj);
			Lt_now.Ref_dec_hard();
			
			AL4_object.Object_assign_hard(ref Lt_min, THIS.Do.M_Bounds().Obj);
			Lt_min.Ref_dec_hard();
			AL4_object.Object_assign_hard(ref Lt_mp, C_Form.M_Mouse_cur().Obj);
			Lt_mp.Ref_dec_hard();
			
			// Tab cycling runs only when `F_circle_tabs` is set, at least 30 seconds have passed
			// since `F_last_circle`, and the mouse is outside the form's bounds.
			if ( (((C_Color_commander) THIS.hard_link.Obj).F_circle_tabs) && ( (C_Date_time.M_Seconds_diff(Lt_now , ((C_Color_commander) THIS.hard_link.Obj).F_last_circle) >= 30.0) ) && ( (!C_Geometry.M_Contains(Lt_min, Lt_mp)) ) ) { /*simple*/
				// Wraps round. With 3 tabs and current index 2 (equal to Count - 1), tab 0 is
				// selected; with current 1, tab 2 is selected.
				if ((((C_Paint_tabs) ((C_Color_commander) THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current() >= (((C_Paint_tabs) ((C_Color_commander) THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Count() - 1))) { /*simple*/ 
					((C_Paint_tabs) ((C_Color_commander) THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Select(0);}
				else { /*simple*/
					((C_Paint_tabs) ((C_Color_commander) THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Select(((C_Paint_tabs) ((C_Color_commander) THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current() + 1);
				} /*endsimple*/
				
				
				// The temporary-file step runs only when the current prototype is a directory.
				if (!AL4_system.Is_none( AL4_system.As_obj( THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link))) { /*simple*/
					Lt_pth = ((C_Directory) AL4_system.As_obj( THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Path;
					
					
					// A path that does not start with a backslash and no longer exists ends the
					// whole tick. This skips the refresh, the `F_last_circle` stamp and the sender
					// dispatch, so the cycle is tried again on the next tick.
					if ( (!"\\".Equals(AL4_system.Single_symbol(Lt_pth,0))) && ( (!C_File_path.M_Directory_exists(Lt_pth)) ) ) { /*simple*/
						return;
					} /*endsimple*/
					
					// A fresh generator is seeded from the truncated numeric value of the current
					// date-time, giving a new seed on later ticks.
					AL4_object.Object_assign_hard(ref Lt_ran, C_Random_soft.New().Obj);
					((C_Random_soft) Lt_ran.Obj).Do.CONSTRUCT();
					AL4_object.Object_assign_hard(ref Lt_rnd, C_Random_soft.St_seed.New().Obj);
					AL4_object.Object_assign_hard(ref Lt_rnt, C_Date_time.M_Now().Obj);
					Lt_rnt.Ref_dec_hard();
					((C_Random_soft.St_seed) Lt_rnd.Obj.write).f_Low = (long)Math.Truncate(C_Date_time.M_DT(Lt_rnt));
					((C_Random_soft) Lt_ran.Obj).Do.M_Set_seed(Lt_rnd);
					
					Lt_fn = C_String_functions.M_Trailing_slash(Lt_pth);
					// The name is the directory path followed by "t", a number below 1000000 and
					// ".temporary". For example, a draw of 4821 gives "t4821.temporary" inside the
					// current directory.
					Lt_fn = (Lt_fn + "t" + AL4.AL4_system.Str(((C_Random_soft) Lt_ran.Obj).Do.M_Next(1000000) ) + ".temporary");
					
					// Empties `Lt_dat`, so the file written is empty; the file is then deleted
					// after a short sleep.
					Lt_dat.Delete_range(0,2147483647);
					C_Text_file.M_To_text_file(Lt_dat, Lt_fn, 2);
					
					C_System_functions.M_Sleep(1);
					C_File_path.M_Delete_file(Lt_fn);
					
					((C_Color_commander) THIS.hard_link.Obj.write).F_temporary.Add(Lt_fn);
					//remove nonexistent and old temporary files
					{ int Lt_Final4 = (int)AL4.AL4_system.imin( (int)(((C_Color_commander) THIS.hard_link.Obj).F_temporary.Count - 1),(int)(((C_Color_commander) THIS.hard_link.Obj).F_temporary.Count - 1));
					int Lt_Final5 = (int)((-1));
					for (int Lt_i = Lt_Final4; Lt_i > Lt_Final5; Lt_i-- ) { /*simple*/
						Lt_fp = ((C_Color_commander) THIS.hard_link.Obj).F_temporary.get_str( Lt_i);
						
						// Entries whose file is already gone are removed from `F_temporary`. A
						// file that still exists is deleted but kept in the list, so it is removed
						// on a later tick once the file is confirmed gone.
						if ( ( (!C_File_path.M_Exists(Lt_fp)) ) ) { /*simple*/
							((C_Color_commander) THIS.hard_link.Obj).F_temporary.Delete((int) Lt_i);
							continue;
						} /*endsimple*/
						
						C_File_path.M_Delete_file(Lt_fp);
					} }
				} /*endsimple*/
				
				// Stamps `F_Need_refresh` with the current time before `M_Refresh`.
				// `F_last_circle` is then set, so the next cycle waits another 30 seconds.
				AL4_object.Object_assign_hard(ref ((C_Directory) AL4_system.As_obj( THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj.write).F_Need_refresh, C_Date_time.M_Now().Obj);
				((C_Directory) AL4_system.As_obj( THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Need_refresh.Ref_dec_hard();
				((C_Prototype) THIS.Do.M_Current_proto().Obj).Do.M_Refresh();
				
				AL4_object.Object_assign_hard(ref ((C_Color_commander) THIS.hard_link.Obj.write).F_last_circle, C_Date_time.M_Now().Obj);
				((C_Color_commander) THIS.hard_link.Obj).F_last_circle.Ref_dec_hard();
			} /*endsimple*/
			
			// `Lt_n` stays -1 for any alias not listed, and the switch then does nothing.
			int Lt_n = -1; String Lt_cmd = THIS.Do.M_sender_alias();
			// Appending "\0" makes index 0 safe for an empty alias: "" becomes "\0", whose first
			// character is not 'T'. The check also skips the string comparisons for aliases not
			// starting with 'T'.
			if ('T' == (Lt_cmd + "\0")[0]) {
				if ("TIMER_CHECK_PREVIEW" == Lt_cmd) { Lt_n = 0;} else
				if ("TIMER_INVALIDATE" == Lt_cmd) { Lt_n = 1;} else
				if ("TIMER_REFRESH" == Lt_cmd) { Lt_n = 2;} else
				if ("TIMER_MENU" == Lt_cmd) { Lt_n = 3;} else
				if ("TIMER_HINT" == Lt_cmd) { Lt_n = 4;}
			}
			switch(Lt_n) {
				// Polls the preview of the first selected entry. The timer is stopped when that
				// preview is not an image preview while `F_Preview_images` is set, or once its
				// `F_Image` is filled in, in which case the editor is also repainted.
				case 0:
					AL4_object.Object_assign_hard(ref Lt_dr, AL4.AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj);
					Lt_pth = C_String_functions.M_Trailing_slash(((C_Directory) Lt_dr.Obj).F_Path);
					
					
					AL4_object.Object_assign_hard(ref Lt_pve1, C_Preview.NoneObj_C_Preview.hard_link.Obj);
					AL4_object.Object_assign_hard(ref Lt_pve1, THIS.Do.M_Is_preview_in_list((Lt_pth + ((C_Directory) Lt_dr.Obj).F_Cat.get_str( (int)((C_Directory) Lt_dr.Obj).F_Selected.get_int(0)))).Obj);
					Lt_pve1.Ref_dec_hard();
					
					
					if ((AL4_system.Is_none( AL4_system.As_obj( Lt_pve1, C_Preview_image.NoneObj_C_Preview_image.hard_link) )) && ( (((C_Color_commander) THIS.hard_link.Obj).F_Preview_images) )) { /*simple*/
						((C_Timer) ((C_Color_commander) THIS.hard_link.Obj).F_Timer_check_preview.Obj).Do.M_Set_active(false);
						return;
					} /*endsimple*/
					
					((C_Preview_image) AL4.AL4_system.As_obj(Lt_pve1, C_Preview_image.NoneObj_C_Preview_image.hard_link).Obj).Do.M_Call_want_image();
					
					if (!AL4_system.Is_none( ((C_Preview_image) AL4.AL4_system.As_obj(Lt_pve1, C_Preview_image.NoneObj_C_Preview_image.hard_link).Obj).F_Image)) { /*simple*/
						((C_Timer) ((C_Color_commander) THIS.hard_link.Obj).F_Timer_check_preview.Obj).Do.M_Set_active(false);
						((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).Do.M_Invalidate_all();
					} /*endsimple*/
					break;
				// One-shot repaint: the invalidate timer turns itself off and then repaints the
				// editor.
				case 1:
					((C_Timer) ((C_Color_commander) THIS.hard_link.Obj).F_Timer_invalidate.Obj).Do.M_Set_active(false);
					((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).Do.M_Invalidate_all();
					break;
				case 2:
					
					// State 1 ends the tick here, skipping the preview ticks, the refresh-timer
					// branch and the base handler.
					if ( (THIS.Do.M_State() == 1) ) { /*simple*/
						return;
					} /*endsimple*/
					
					{ int Lt_Final2 = (int)(((C_Color_commander) THIS.hard_link.Obj).F_All_preview.Count);
					for (int Lt_j = 0; Lt_j < Lt_Final2; Lt_j++ ) { /*simple*/
						AL4_object.Object_assign_hard(ref Lt_pve2, ((C_Color_commander) THIS.hard_link.Obj).F_All_preview.get_obj( Lt_j).Obj);
						((C_Preview) Lt_pve2.Obj).Do.M_Timer_event();
					}}
					AL4_object.Object_assign_hard(ref Lt_dr, AL4.AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj);
					
					// Only the last selected entry is checked. If its extension is audio and it
					// has a preview in the list, just that preview's area is repainted.
					if ( (C_Color_commander.M_Is_audio(C_File_path.M_Ext(((C_Directory) Lt_dr.Obj).F_Cat.get_str( (int)((C_Directory) Lt_dr.Obj).F_Selected.get_int((int)(((C_Directory) Lt_dr.Obj).F_Selected.Count - 1)))))) ) { /*simple*/
						AL4_object.Object_assign_hard(ref Lt_pve, THIS.Do.M_Is_preview_in_list((C_String_functions.M_Trailing_slash(((C_Directory) Lt_dr.Obj).F_Path) + ((C_Directory) Lt_dr.Obj).F_Cat.get_str( (int)((C_Directory) Lt_dr.Obj).F_Selected.get_int((int)(((C_Directory) Lt_dr.Obj).F_Selected.Count - 1))))).Obj);
						Lt_pve.Ref_dec_hard();
						
						
						if (!AL4_system.Is_none( Lt_pve)) { /*simple*/
							((C_Paint_table) ((C_Color_commander) THIS.hard_link.Obj).F_Editor.Obj).Do.M_Invalidate_rect(((C_Preview) Lt_pve.Obj).F_Area);
						} /*endsimple*/
					} /*endsimple*/
					
					
					AL4_object.Object_assign_hard(ref Lt_n3, C_Date_time.M_Now().Obj);
					Lt_n3.Ref_dec_hard();
					
					// Within 500 ms of the last mouse-up the tick ends here. Bounds restore and
					// the filter-panel repaint are put off to a later tick.
					if ( (C_Date_time.M_Milliseconds_diff(Lt_n3 , ((C_Color_commander) THIS.hard_link.Obj).F_Time_mouse_up) < 500.0) ) { /*simple*/
						return;
					} /*endsimple*/
					
					
					// Bounds are restored once, on the first tick that passes the checks above
					// while a session ID is set, and `F_want_restore_bounds` is cleared first so
					// this does not repeat.
					if ( (((C_Color_commander) THIS.hard_link.Obj).F_want_restore_bounds) && ( (!"".Equals(((C_Color_commander) THIS.hard_link.Obj).F_Session_ID)) ) ) { /*simple*/
						((C_Color_commander) THIS.hard_link.Obj.write).F_want_restore_bounds = false;
						THIS.Do.M_Restore_bounds("ColorCommander", ((C_Color_commander) THIS.hard_link.Obj).F_Session_ID + "\\FORM", "*");
					} /*endsimple*/
					
					
					if (((C_Color_commander) THIS.hard_link.Obj).F_Highlighted_filters) { /*simple*/
						((C_Paintbox) ((C_Color_commander) THIS.hard_link.Obj).F_Filters_panel.Obj).Do.M_Invalidate_all();
					} /*endsimple*/
					break;
				// One-shot delay: the menu timer is stopped before the pending menu item runs, and
				// the tick ends without reaching the base handler.
				case 3:
					((C_Timer) ((C_Color_commander) THIS.hard_link.Obj).F_Timer_menu.Obj).Do.M_Set_active(false);
					THIS.Do.M_execute_menu_item();
					return;
				case 4:
					AL4_object.Object_assign_hard(ref Lt_mn, THIS.Do.M_Bounds().Obj);
					Lt_mn.Ref_dec_hard();
					AL4_object.Object_assign_hard(ref Lt_m, C_Form.M_Mouse_cur().Obj);
					Lt_m.Ref_dec_hard();
					
					// A hint is cleared when the mouse leaves the form. While the mouse stays
					// inside, `F_hint_skip` grows by 1 per tick only if `F_hint_scroll` is set;
					// otherwise nothing is repainted.
					if ( (!"".Equals(((C_Color_commander) THIS.hard_link.Obj).F_Hint)) && ( (!C_Geometry.M_Contains(Lt_mn, Lt_m)) ) ) { /*simple*/
						((C_Form_common) THIS.hard_link.Obj.write).F_Hint = "";}
					else { /*simple*/
						
						if ( ("".Equals(((C_Color_commander) THIS.hard_link.Obj).F_Hint)) || ( (!((C_Color_commander) THIS.hard_link.Obj).F_hint_scroll) ) ) { /*simple*/
							return;
						} /*endsimple*/
						
						((C_Color_commander) THIS.hard_link.Obj.write).F_hint_skip = ((C_Color_commander) THIS.hard_link.Obj).F_hint_skip + 1;
					} /*endsimple*/
					
					((C_Paintbox) ((C_Color_commander) THIS.hard_link.Obj).F_Paint_status.Obj).Do.M_Invalidate_all();
					return;
			}
			
			
			// The refresh timer is matched by object identity, not by alias. It is switched off
			// during the refresh and switched back on after `M_set_interval`, so a slow refresh
			// cannot overlap the next tick.
			if ( ((object)THIS.Do.M_sender().Obj == (object)((C_Color_commander) THIS.hard_link.Obj).F_Timer_refresh.Obj) ) { /*simple*/
				((C_Timer) ((C_Color_commander) THIS.hard_link.Obj).F_Timer_refresh.Obj).Do.M_Set_active(false);
				
				Lt_changed = ((C_Prototype) THIS.Do.M_Current_proto().Obj).Do.M_Refresh();
				// Both refreshes always run. `Lt_changed` ends up true if either one reports a
				// change, and `M_Update_status` then runs once.
				if (((C_Directory) ((C_Directory) AL4_system.As_obj( THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).Do.M_Refresh()) { 
					Lt_changed = true;
					}
				
				
				if (Lt_changed) { /*simple*/ 
					THIS.Do.M_Update_status();
				} /*endsimple*/
				THIS.Do.M_set_interval();
				((C_Timer) ((C_Color_commander) THIS.hard_link.Obj).F_Timer_refresh.Obj).Do.M_Set_active(true);
				
				
				// Pending bounds are saved only while `M_State()` is 0; otherwise the flag stays
				// set and the save is tried on a later refresh tick.
				if ( (((C_Color_commander) THIS.hard_link.Obj).F_need_save_bounds) && ( (THIS.Do.M_State() == 0) ) ) { /*simple*/
					((C_Color_commander) THIS.hard_link.Obj.write).F_need_save_bounds = false;
					THIS.Do.M_Save_bounds("ColorCommander", ((C_Color_commander) THIS.hard_link.Obj).F_Session_ID + "\\FORM", "*");
				} /*endsimple*/
				
				
				if (((C_Color_commander) THIS.hard_link.Obj).F_need_any_change1) { /*simple*/
					((C_Color_commander) THIS.hard_link.Obj.write).F_need_any_change1 = false;
					THIS.Do.M_Any_change();
				} /*endsimple*/
				return;
			} /*endsimple*/
			
			// Cases 0, 1 and 2 and unknown senders that are not the refresh timer reach the base
			// handler.
			base.M_timer();
				}
			catch(System.OutOfMemoryException E) {
				AL4_system.Any_exception(E);
				// Both caught exception types are reported. They are rethrown only when this call
				// is nested in other counted calls; at the outermost level the tick ends quietly.
				if (AL4_system.Recursion_counter > 1) { throw; }
				return;
				} catch(TooDeepRecursionException E) {
				AL4_system.Any_exception(E);
				if (AL4_system.Recursion_counter > 1) { throw; }
				return;
				}
			}
			finally {
				// The finally block lowers the depth counter and releases every local reference
				// and struct. This includes the early returns inside the switch and the directory
				// check.
				AL4_system.Recursion_counter--;
				Lt_.Discard_struct();
				Lt_now.Discard_struct();
				Lt_min.Discard_struct();
				Lt_mp.Discard_struct();
				Lt_ran.Ref_dec_hard();
				Lt_rnt.Discard_struct();
				Lt_rnd.Discard_struct();
				Lt_dat.Clear();
				Lt_dr.Ref_dec_hard();
				Lt_pve1.Ref_dec_hard();
				Lt_pve2.Ref_dec_hard();
				Lt_pve.Ref_dec_hard();
				Lt_n3.Discard_struct();
				Lt_mn.Discard_struct();
				Lt_m.Discard_struct();
				}
			
		}
		
		public override void M_closed() {
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); }
			AL4_system.Recursion_counter++;
			Ref_obj Lt_Config = C_Config.NoneObj_C_Config.hard_link;  Ref_obj Lt_ = C_Date_time.St_date_time.New();  
			try { try {
			// Opens the session's config for writing under `F_Session_ID`. `Closed` is set to 1
			// and `Time` to the current time in the given format, for example "2000-01-31
			// 14:05:09" in that pattern.
			AL4_object.Object_assign_hard(ref Lt_Config, C_Config.M_New_write_config(THIS.Do.M_App() , 0 , ((C_Color_commander) THIS.hard_link.Obj).F_Session_ID).Obj);
			Lt_Config.Ref_dec_hard();
			
			((C_Config) Lt_Config.Obj).Do.M_Set_i("Closed", 1);
			
			AL4_object.Object_assign_hard(ref Lt_, C_Date_time.M_Now().Obj);
			Lt_.Ref_dec_hard();
			((C_Config) Lt_Config.Obj).Do.M_Set_s("Time", C_Date_time.M_Format(Lt_, "YYYY-MM-DD HH:mm:ss"));
			
			// The global `App_closed` flag is set before `base.M_closed` runs, so code reached
			// from the base close can already see it.
			C_Global_var.M_Set("App_closed", 1);
			
			base.M_closed();
				}
			catch(TooDeepRecursionException E) {
				AL4_system.Any_exception(E);
				// Only a too-deep recursion is caught here. It is reported, and rethrown only when
				// the call is nested.
				if (AL4_system.Recursion_counter > 1) { throw; }
				return;
				}
			}
			finally {
				AL4_system.Recursion_counter--;
				Lt_Config.Ref_dec_hard();
				Lt_.Discard_struct();
				}
			
		}
	}
}
