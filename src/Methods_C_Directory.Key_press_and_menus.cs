/*
 * Turns key presses in a directory panel into filter and marker changes, and builds the
 * copy-target menu and reacts to picks from it. M_Key_press updates the typed-letter buffers, the
 * active filter list, the date-filter inversion flag or the per-entry marker levels, then reruns
 * M_do_filters and M_Adjust and repaints. Markers live in two parallel lists, F_Markered (entry
 * names) and F_Marker_counted (levels), which are grown, shrunk or pruned together by the same
 * index. M_menu_copy_to writes menu lines whose "COPY " aliases encode a tab path, and
 * M_Selection_change decodes that alias to highlight the matching tab.
 */
using System;
using AL4;

namespace EvviTor {
	public partial class Methods_C_Directory : Methods_C_Prototype {
		/// <summary>
		/// Returns true when the key was consumed and the view refreshed, false for keys it does
		/// not handle; every branch requires Alt and Ctrl to be up, so any Alt or Ctrl combination
		/// ends up returning false.
		/// </summary>
		public override bool M_Key_press() {
			// The depth check runs before the counter is raised and outside the try, so an
			// overflow here leaves the counter unchanged and the finally block is not reached.
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); }
			AL4_system.Recursion_counter++;
			bool result = false;
			long jj = 0;
			// Working structs for the filter scan; the later checks treat an empty f_Value in
			// ltrans or lstyle as "no filter of that kind matched".
			Ref_obj filter = C_Directory.St_filter_drawn.New();
			Ref_obj ltrans = C_Directory.St_filter_drawn.New();
			Ref_obj lstyle = C_Directory.St_filter_drawn.New();
			bool exists = false;
			Ref_obj ext_filter = C_Directory.St_filter_drawn.New();
			long marker = 0;
			string p_cat = "";
			long index = 0;
			try {
				result = true;
				// Letter or digit branch: a character counts as a letter when its lower and upper
				// case forms differ, so punctuation and symbols fall through to the branches
				// below.
				if (THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Alt == false && THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Ctrl == false &&
					(C_String_functions.M_Lower(THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Char).Equals(C_String_functions.M_Upper(THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Char)) == false ||
					(THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Char.Length > 0 && "0123456789".IndexOf(THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Char) >= 0))) {
					// Two buffers are kept in step, one with the typed character upper-cased and
					// one with it passed through M_Translate_key, so filters can match either
					// form.
					THIS.write.F_buffer_letters = THIS.F_buffer_letters + C_String_functions.M_Upper(THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Char);
					THIS.write.F_buffer_ltranslated = THIS.F_buffer_ltranslated + THIS.F_Main_.As<C_Color_commander>().Do.M_Translate_key(C_String_functions.M_Upper(THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Char));
					// Both buffers are capped by cutting from index Length - 20, e.g. a
					// 21-character buffer is cut to start at index 1.
					if (THIS.F_buffer_letters.Length > 20) { THIS.write.F_buffer_letters = AL4_system.Substring(THIS.F_buffer_letters, THIS.F_buffer_letters.Length - 1 - 19, THIS.F_buffer_letters.Length - 1); }
					if (THIS.F_buffer_ltranslated.Length > 20) { THIS.write.F_buffer_ltranslated = AL4_system.Substring(THIS.F_buffer_ltranslated, THIS.F_buffer_ltranslated.Length - 1 - 19, THIS.F_buffer_ltranslated.Length - 1); }
					// Every filter is checked and later matches overwrite earlier ones, so the
					// last matching filter of each kind wins.
					for (jj = 0; jj < THIS.F_All_filters.Count; jj++) {
						AL4_object.Object_assign_hard(ref filter, THIS.F_All_filters.get_obj((int)jj).As<C_Directory.St_filter_drawn>().Clone().Obj);
						filter.Ref_dec_hard();
						// Kind 1 filters match only the last typed symbol of either buffer and go
						// to ltrans; kind 2 filters match when either buffer ends with their
						// upper-cased value and go to lstyle. The else-if chain lets one filter
						// fill at most one of the two.
						if (filter.As<C_Directory.St_filter_drawn>().f_Kind == 1 && AL4_system.Single_symbol(THIS.F_buffer_letters, THIS.F_buffer_letters.Length - 1).Equals(filter.As<C_Directory.St_filter_drawn>().f_Value)) { AL4_object.Object_assign_hard(ref ltrans, filter.As<C_Directory.St_filter_drawn>().Clone().Obj); ltrans.Ref_dec_hard(); } else if (filter.As<C_Directory.St_filter_drawn>().f_Kind == 1 && AL4_system.Single_symbol(THIS.F_buffer_ltranslated, THIS.F_buffer_ltranslated.Length - 1).Equals(filter.As<C_Directory.St_filter_drawn>().f_Value)) { AL4_object.Object_assign_hard(ref ltrans, filter.As<C_Directory.St_filter_drawn>().Clone().Obj); ltrans.Ref_dec_hard(); } else if (filter.As<C_Directory.St_filter_drawn>().f_Kind == 2 && C_String_functions.M_Ending(THIS.F_buffer_letters, C_String_functions.M_Upper(filter.As<C_Directory.St_filter_drawn>().f_Value))) { AL4_object.Object_assign_hard(ref lstyle, filter.As<C_Directory.St_filter_drawn>().Clone().Obj); lstyle.Ref_dec_hard(); } else if (filter.As<C_Directory.St_filter_drawn>().f_Kind == 2 && C_String_functions.M_Ending(THIS.F_buffer_ltranslated, C_String_functions.M_Upper(filter.As<C_Directory.St_filter_drawn>().f_Value))) { AL4_object.Object_assign_hard(ref lstyle, filter.As<C_Directory.St_filter_drawn>().Clone().Obj); lstyle.Ref_dec_hard(); }
					}
					// A matched kind 2 filter takes precedence over kind 1 and is applied only if
					// it is not already active.
					if ("".Equals(lstyle.As<C_Directory.St_filter_drawn>().f_Value) == false && THIS.Do.M_is_filter_active(lstyle) == false) {
						// Without Shift the new filter replaces all active ones; with Shift other
						// filters stay, but the loop below still drops every kind 2 filter, so at
						// most one kind 2 filter is active afterwards.
						if (THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Shift == false) { THIS.F_Active_filters.Clear(); }
						// Walks backwards so Del_struc does not shift the entries still to be
						// visited.
						for (jj = THIS.F_Active_filters.Count - 1; jj > -1; jj--) {
							if (THIS.F_Active_filters.get_obj((int)jj).As<C_Directory.St_filter_drawn>().f_Kind == 2) { THIS.F_Active_filters.Del_struc((int)jj); }
						}
						THIS.write.F_Active_filters.Add(lstyle.As<C_Directory.St_filter_drawn>().Clone().As<C_Directory.St_filter_drawn>().Clone());
					} else if ("".Equals(ltrans.As<C_Directory.St_filter_drawn>().f_Value) == false && THIS.Do.M_is_filter_active(lstyle) == false) {
						// Every active kind 1 filter is removed; if one of them equals the last
						// typed symbol, ltrans is marked with character code 0 so the key toggles
						// that filter off instead of adding it again.
						for (jj = THIS.F_Active_filters.Count - 1; jj > -1; jj--) {
							if (THIS.F_Active_filters.get_obj((int)jj).As<C_Directory.St_filter_drawn>().f_Kind == 1) {
								exists = AL4_system.Single_symbol(THIS.F_buffer_letters, THIS.F_buffer_letters.Length - 1).Equals(THIS.F_Active_filters.get_obj((int)jj).As<C_Directory.St_filter_drawn>().f_Value);
								exists = exists || AL4_system.Single_symbol(THIS.F_buffer_ltranslated, THIS.F_buffer_ltranslated.Length - 1).Equals(THIS.F_Active_filters.get_obj((int)jj).As<C_Directory.St_filter_drawn>().f_Value);
								THIS.F_Active_filters.Del_struc((int)jj);
								if (exists) { ltrans.As<C_Directory.St_filter_drawn>().write.f_Value = ((char)0).ToString(); }
							}
						}
						// Clearing comes after the removal loop, so with Shift only the kind 1 set
						// changes and filters of other kinds stay active.
						if (THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Shift == false) { THIS.F_Active_filters.Clear(); }
						// Adds ltrans unless it was marked with character code 0 above.
						if (((char)0).ToString().Equals(ltrans.As<C_Directory.St_filter_drawn>().f_Value) == false) { THIS.write.F_Active_filters.Add(ltrans.As<C_Directory.St_filter_drawn>().Clone().As<C_Directory.St_filter_drawn>().Clone()); }
					} else {
						// A letter that matches no filter is reported as unhandled, yet both
						// buffers still keep the typed character.
						result = false;
						return result;
					}
				} else if (THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Alt == false && THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Ctrl == false && THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Char.Length > 0 && "/*\\|?".IndexOf(THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Char) >= 0) {
					// Any of / * \ | ? resets both typed buffers and removes every active filter.
					THIS.write.F_buffer_letters = "";
					THIS.write.F_buffer_ltranslated = "";
					THIS.F_Active_filters.Clear();
				} else if (THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Alt == false && THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Ctrl == false && THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Char.Length > 0 && ".,<>".IndexOf(THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Char) >= 0) {
					// Date-filter cycle: the first press replaces the active filters with a kind 0
					// filter, a second press while it is the only active filter sets
					// F_Invert_date_filter, and a third press clears the flag and all filters.
					if (THIS.F_Active_filters.Count == 1 && THIS.F_Active_filters.get_obj(0).As<C_Directory.St_filter_drawn>().f_Kind == 0) {
						if (THIS.F_Invert_date_filter) { THIS.write.F_Invert_date_filter = false; THIS.F_Active_filters.Clear(); } else { THIS.write.F_Invert_date_filter = true; }
					} else {
						THIS.F_Active_filters.Clear();
						// Builds a new kind 0 filter with value "<>" and adds a clone of it;
						// ext_filter itself is discarded in the finally block.
						AL4_object.Object_assign_hard(ref ext_filter, C_Directory.St_filter_drawn.New().Obj); ext_filter.As<C_Directory.St_filter_drawn>().write.f_Kind = 0; ext_filter.As<C_Directory.St_filter_drawn>().write.f_Value = "<>"; THIS.write.F_Active_filters.Add(ext_filter.As<C_Directory.St_filter_drawn>().Clone());
					}
				} else if (THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Alt == false && THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Ctrl == false && THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Char.Length > 0 && "+=".IndexOf(THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Char) >= 0) {
					// F_Selected holds row indexes into F_Cat, so each selected entry is marked by
					// its F_Cat name rather than by its row.
					for (int xx = THIS.F_Selected.Count, xx2 = 0; xx2 < xx; xx2++) {
						marker = THIS.F_Selected.get_int(xx2);
						p_cat = THIS.F_Cat.get_str((int)marker);
						index = THIS.F_Markered.IndexOf(p_cat);
						// A new entry starts at level 1 and an existing one rises by one up to 3,
						// e.g. pressing "+" four times on one entry leaves it at 3.
						if (index < 0) { THIS.write.F_Markered.Add(p_cat); THIS.write.F_Marker_counted.Add(1L); } else if (THIS.F_Marker_counted.get_int((int)index) < 3) { THIS.write.F_Marker_counted.set_int((int)index, THIS.F_Marker_counted.get_int((int)index) + 1); }
					}
					// Drops marker entries whose names are no longer present in F_Cat.
					THIS.Do.M_remove_old_markered();
				} else if (THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Alt == false && THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Ctrl == false && THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Char.Length > 0 && "-_".IndexOf(THIS.F_Main_.As<C_Color_commander>().F_Key.As<C_Form.St_key_info>().f_Char) >= 0) {
					for (int xx = THIS.F_Selected.Count, xx2 = 0; xx2 < xx; xx2++) {
						marker = THIS.F_Selected.get_int(xx2);
						p_cat = THIS.F_Cat.get_str((int)marker);
						index = THIS.F_Markered.IndexOf(p_cat);
						// The level drops by one; at level 1 the entry is removed from both
						// parallel lists at the same index so they stay aligned. Unmarked entries
						// are ignored.
						if (index >= 0) { if (THIS.F_Marker_counted.get_int((int)index) > 1) { THIS.write.F_Marker_counted.set_int((int)index, THIS.F_Marker_counted.get_int((int)index) - 1); } else { THIS.F_Markered.Delete((int)index); THIS.F_Marker_counted.Delete((int)index); } }
					}
					THIS.Do.M_remove_old_markered();
				} else {
					// Any other key is left to the caller.
					result = false;
					return result;
				}
				// Shared tail for every handled key: repaint the filter panel, reapply the
				// filters, adjust, then repaint the table.
				THIS.F_Main_.As<C_Color_commander>().F_Filters_panel.As<C_Paintbox>().Do.M_Invalidate_all();
				THIS.Do.M_do_filters();
				THIS.Do.M_Adjust();
				THIS.F_Edit_.As<C_Paint_table>().Do.M_Invalidate_all();
			} catch (OutOfMemoryException eee1) { AL4_system.Any_exception(eee1); if (AL4_system.Recursion_counter > 1) { throw; } return false; } catch (TooDeepRecursionException eee2) { AL4_system.Any_exception(eee2); if (AL4_system.Recursion_counter > 1) { throw; } return false; } finally {
				// Runs on every exit from the try, including the early returns, so the counter and
				// the four work structs are released once per call.
				AL4_system.Recursion_counter--;
				filter.Discard_struct();
				ltrans.Discard_struct();
				lstyle.Discard_struct();
				ext_filter.Discard_struct();
			}
			return result;
		}
		/// <summary>
		/// Counts how many marked entries sit at level X_Which, e.g. levels [1, 3, 3] with X_Which
		/// 3 give 2; the local named index holds a level, not a position.
		/// </summary>
		public virtual long M_Count_markered(long X_Which) {
			long result = 0;
			long index = 0;
			for (int xx = THIS.F_Marker_counted.Count, xx2 = 0; xx2 < xx; xx2++) {
				index = THIS.F_Marker_counted.get_int(xx2);
				if (index == X_Which) { result++; }
			}
			return result;
		}
		/// <summary>
		/// Scans from the last index down to 0 so deletions do not skip entries, and deletes the
		/// same index from both parallel lists.
		/// </summary>
		public virtual void M_remove_old_markered() {
			string p_cat = "";
			// imin of Count - 1 with itself is just Count - 1; with an empty list x starts at -1
			// and the loop does not run.
			for (int x = (int)AL4_system.imin(THIS.F_Markered.Count - 1, THIS.F_Markered.Count - 1), xd = -1; x > xd; x--) {
				p_cat = THIS.F_Markered.get_str(x);
				if (THIS.F_Cat.IndexOf(p_cat) < 0) { THIS.F_Markered.Delete(x); THIS.F_Marker_counted.Delete(x); }
			}
		}
		/// <summary>
		/// "EDITOR" refreshes attributes and repaints the table; aliases starting with "COPY " or
		/// "MOVE " highlight the tab whose path is the target, and any other alias clears every tab
		/// highlight.
		/// </summary>
		public override void M_Selection_change(string X_Alias) {
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); }
			AL4_system.Recursion_counter++;
			long jj = 0;
			string target_path = "";
			try {
				if ("EDITOR".Equals(X_Alias)) { THIS.F_Main_.As<C_Color_commander>().Do.M_Refresh_attr(); THIS.F_Edit_.As<C_Paint_table>().Do.M_Invalidate_all(); }
				if (C_String_functions.M_Starting(X_Alias, "COPY ") == false && C_String_functions.M_Starting(X_Alias, "MOVE ") == false) {
					for (jj = 0; jj < THIS.F_Main_.As<C_Color_commander>().F_Tabs.As<C_Paint_tabs>().Do.M_Count(); jj++) { THIS.F_Main_.As<C_Color_commander>().F_Tabs.As<C_Paint_tabs>().write.F_Highlight.set_bool((int)jj, false); }
					THIS.F_Main_.As<C_Color_commander>().F_Tabs.As<C_Paint_tabs>().Do.M_Invalidate_all();
					return;
				}
				// Reverses the encoding done in M_menu_copy_to, e.g. "COPY C>\Temp\" gives
				// "C:\Temp\"; the trailing slash is normalised on both sides so paths with and
				// without a final separator compare equal.
				target_path = C_String_functions.M_Trailing_slash(C_String_functions.M_After(X_Alias, "COPY ").Replace(">", ":").Replace("?", ","));
				// Only tabs whose directory path, with trailing slash, equals target_path are
				// highlighted; every other tab is set to false.
				for (jj = 0; jj < THIS.F_Main_.As<C_Color_commander>().F_Tabs.As<C_Paint_tabs>().F_Data_.Count; jj++) { THIS.F_Main_.As<C_Color_commander>().F_Tabs.As<C_Paint_tabs>().write.F_Highlight.set_bool((int)jj, target_path.Equals(C_String_functions.M_Trailing_slash(((C_Directory)AL4_system.As_obj(THIS.F_Main_.As<C_Color_commander>().F_Tabs.As<C_Paint_tabs>().F_Data_.get_obj((int)jj), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Path))); }
				THIS.F_Main_.As<C_Color_commander>().F_Tabs.As<C_Paint_tabs>().Do.M_Invalidate_all();
			} catch (TooDeepRecursionException eee1) { AL4_system.Any_exception(eee1); if (AL4_system.Recursion_counter > 1) { throw; } return; } finally { AL4_system.Recursion_counter--; }
		}
		/// <summary>
		/// Returns an empty string for any X_File.
		/// </summary>
		public virtual string M_menu_open_with(string X_File) {
			string result = "";
			return result;
		}
		/// <summary>
		/// Builds the copy-target menu as text, one item per line with an alias before the colon
		/// and a caption after it, "(" and ")" enclosing the submenu and "-" lines between groups.
		/// </summary>
		public virtual string M_menu_copy_to() {
			string result = "";
			long jj = 0;
			Ref_obj p_target = C_Directory.NoneObj_C_Directory.hard_link;
			string p_path = "";
			Ref_obj perm_copies = C_Config.NoneObj_C_Config.hard_link;
			DynAStr arr = new DynAStr();
			string p_path2 = "";
			try {
				// Sets F_Menu_active on the main form before the text is returned.
				THIS.F_Main_.As<C_Color_commander>().write.F_Menu_active = true;
				// The header caption is a localized string with "%" replaced by the amount
				// selected.
				result = result + "COPYTO:" + C_String_functions.M_Replace(AL4_system.Localize_str[82 + C_Directory.First_localize_item_C_Directory], "%", THIS.Do.M_amount_selected());
				result = result + "\r\n" + "(" + "\r\n";
				for (jj = 0; jj < THIS.F_Main_.As<C_Color_commander>().F_Tabs.As<C_Paint_tabs>().F_Data_.Count; jj++) {
					AL4_object.Object_assign_hard(ref p_target, AL4_system.As_obj(THIS.F_Main_.As<C_Color_commander>().F_Tabs.As<C_Paint_tabs>().F_Data_.get_obj((int)jj), C_Directory.NoneObj_C_Directory.hard_link).Obj);
					p_path = p_target.As<C_Directory>().F_Path;
					if (p_target.As<C_Directory>().F_Path_exists) {
						// Colons and commas in the alias part are swapped for ">" and "?", so the
						// alias holds no ":" to clash with the alias:caption split; the caption
						// drops the final separator, e.g. "C:\Temp\" yields "COPY
						// C>\Temp\:C:\Temp".
						result = result + "COPY " + C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(p_path, ":", ">"), ",", "?") + ":" + C_String_functions.M_Remove_ending(p_path, C_String_functions.M_Path_sep());
						// A tab pointing at this directory, or holding none, gets an extra
						// localized note after its caption.
						if (THIS.F_Main_.As<C_Color_commander>().F_Tabs.As<C_Paint_tabs>().F_Data_.get_obj((int)jj).Obj == THIS.hard_link.Obj || AL4_system.Is_none(AL4_system.As_obj(THIS.F_Main_.As<C_Color_commander>().F_Tabs.As<C_Paint_tabs>().F_Data_.get_obj((int)jj), C_Directory.NoneObj_C_Directory.hard_link)) == true) {
							result = result + " " + AL4_system.Localize_str[83 + C_Directory.First_localize_item_C_Directory];
						}
						result = result + "\r\n";
					}
				}
				// Permanent targets come from the "COPY_TARGETS" config section; arr is emptied
				// first and then filled by M_List_values.
				AL4_object.Object_assign_hard(ref perm_copies, C_Config.M_New_read_config(THIS.F_Main_.As<C_Color_commander>().Do.M_App(), 0, "COPY_TARGETS").Obj);
				perm_copies.Ref_dec_hard();
				arr.Delete_range(0, Int32.MaxValue);
				perm_copies.As<C_Config>().Do.M_List_values(arr);
				// The separator and PERMANENT_COPY items appear only when the config lists at
				// least one value; each alias carries the 0-based position in that list, e.g.
				// "PERMANENT_COPY 0:" for the first.
				if (arr.Count > 0) {
					result = result + "-" + "\r\n";
					for (int xx = arr.Count, xx2 = 0; xx2 < xx; xx2++) {
						p_path2 = arr.get_str(xx2);
						result = result + "PERMANENT_COPY " + AL4_system.Str(xx2) + ":" + p_path2 + "\r\n";
					}
				}
				// The last group always holds the copy-to-selection item with F5 after a tab, then
				// ")" closes the submenu.
				result = result + "-" + "\r\n" + "COPY_TO_SEL:" + AL4_system.Localize_str[84 + C_Directory.First_localize_item_C_Directory] + "\t" + "F5" + "\r\n" + ")" + "\r\n";
			} finally { p_target.Ref_dec_hard(); perm_copies.Ref_dec_hard(); arr.Clear(); }
			return result;
		}
	}
}
