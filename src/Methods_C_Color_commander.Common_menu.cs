/*
 * Builds the text of the program's main menu and returns it as one string. Each line is a command
 * (KEY, optional ",checked" or ",disabled" flags, a colon, a localized label and sometimes a tab
 * plus a shortcut), a "-" separator, or a submenu title whose lines are wrapped in "(" and ")".
 * Before writing anything, the method reloads the saved session list from the config and fills
 * F_Times_sessions in step with F_List_sessions. It then runs the session sorter, so the session
 * submenu follows the sorted list. Checkmarks and optional entries reflect the commander's flags
 * and current tab at the moment of the call.
 */
using System;
using AL4;
namespace EvviTor {
public partial class Methods_C_Color_commander : Methods_C_Form_common {
	/// <summary>
	/// On OutOfMemoryException this returns an empty string, or rethrows when the recursion counter
	/// is above 1. No other exception is caught, so any other exception propagates to the caller
	/// after the finally block runs.
	/// </summary>
	public virtual String M_Common_menu() {
			String result = "";
			// cfg is reused for the list read and for every per-session read, so only the last
			// config is still held when the finally block releases it.
			Ref_obj cfg = C_Config.NoneObj_C_Config.hard_link;
			String str = "";
			Ref_obj cfg3 = C_Config.NoneObj_C_Config.hard_link;
			Ref_obj obj = C_Sort_sessions.NoneObj_C_Sort_sessions.hard_link;
			String txt = "";
			// Set once " ..." has been appended for the current session; after that no more tab
			// names are listed for it, but tabs are still counted.
			bool short_suggested = false;
			long n_tabs = 0;
			long i = 0;
			String tab = "";
			String tx = "";
			try {
				// The config opened with an empty name supplies the session list. F_Times_sessions
				// is cleared so the loop below rebuilds it from scratch rather than appending to
				// old times.
				AL4_object.Object_assign_hard(ref cfg, C_Config.M_New_read_config(THIS.Do.M_App(), 0, "").Obj);
				cfg.Ref_dec_hard();
				((C_Config)cfg.Obj).Do.M_List_values(((C_Color_commander)THIS.hard_link.Obj).F_List_sessions);
				((C_Color_commander)THIS.hard_link.Obj).F_Times_sessions.Clear();
				// Adds one time for every list entry, so index k of F_Times_sessions always
				// belongs to index k of F_List_sessions when the sorter runs.
				for (int session_i = 0; session_i < ((C_Color_commander)THIS.hard_link.Obj).F_List_sessions.Count; ) {
					str = ((C_Color_commander)THIS.hard_link.Obj).F_List_sessions.get_str(session_i);
					str = C_String_functions.M_After(str, "session ");
					// The text after "session " names that session's own config, whose "Time"
					// value is collected.
					AL4_object.Object_assign_hard(ref cfg3, C_Config.M_New_read_config(THIS.Do.M_App(), 0, str).Obj);
					cfg3.Ref_dec_hard();
					((C_Color_commander)THIS.hard_link.Obj.write).F_Times_sessions.Add(((C_Config)cfg3.Obj).Do.M_Str("Time"));
				
					session_i++;
				}
				// The sorter gets a weak link back to this commander and the number of sessions;
				// it runs only after both lists are filled.
				AL4_object.Object_assign_hard(ref obj, C_Sort_sessions.New().Obj);
				AL4_object.Object_assign_weak(ref ((C_Sort_sessions)obj.Obj.write).F_Color_commander_, THIS.hard_link.Obj);
				((C_Sort_sessions)obj.Obj).Do.M_Data_sort(((C_Color_commander)THIS.hard_link.Obj).F_List_sessions.Count);
				// Opens the session submenu: localized title line, then "(".
				result = AL4_system.Localize_str[12 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n' + "(" + '\r' + '\n';
				for (int session_number_i = 0; session_number_i < ((C_Color_commander)THIS.hard_link.Obj).F_List_sessions.Count; ) {
					str = ((C_Color_commander)THIS.hard_link.Obj).F_List_sessions.get_str(session_number_i);
					// Entries without the "session " prefix produce no menu line.
					if (C_String_functions.M_Starting(str, "session ")) {
						AL4_object.Object_assign_hard(ref cfg, C_Config.M_New_read_config(THIS.Do.M_App(), 0, C_String_functions.M_After(str, "session ")).Obj);
						cfg.Ref_dec_hard();
						// A session config with no "Tab_0" key is skipped entirely, so sessions
						// without tabs never appear.
						if (((C_Config)cfg.Obj).Do.M_Present("Tab_0")) {
							// The menu key is the whole list entry, such as "session X", followed
							// by the session's Name and its friendly-formatted Time.
							result = result + str + ":" + ((C_Config)cfg.Obj).Do.M_Str("Name") + " ";
							result += C_Color_commander.M_date_time_friendly(((C_Config)cfg.Obj).Do.M_Str("Time"));
							txt = "";
							short_suggested = false;
							n_tabs = 0;
							// Counts tabs "Tab_0", "Tab_1", … until the first missing key, at most
							// 9001 of them; the counting continues after the listing stops.
							for (i = 0; i < 9000 + 1; i = i + 1) {
								if (!((C_Config)cfg.Obj).Do.M_Present("Tab_" + AL4_system.Str(i))) {
									break;
								}
								n_tabs = n_tabs + 1;
								// Only tabs 0 to 9 can be listed. Tabs beyond that are counted
								// silently, without a " ..." marker.
								if (i <= 9 && !short_suggested) {
									// Once the listed text reaches 150 characters, " ..." ends the
									// list. For example, with 40 characters per tab, txt is 160
									// after tabs 0–3, so tab 4 gets " ..." instead of its name.
									// Tab 0 is always listed.
									if (i > 0 && txt.Length >= 150) {
										result += " ...";
										short_suggested = true;
									}

									if (!short_suggested) {
										tab = ((C_Config)cfg.Obj).Do.M_Str("Tab_" + AL4_system.Str(i));
										// Tabs without ":" are counted but not shown.
										if (":".Length > 0 && tab.IndexOf(":") >= 0) {
											tx = " " + AL4_system.Substring(tab, 0, tab.IndexOf(":")) + "..";
											// Example: with "\" as the path separator, tab
											// "C:\Users\docs\" gives " C" from the text before
											// ":", then "..", then "docs" once the trailing
											// separator is removed. The result is " C..docs".
											tx += C_File_path.M_Extract_file_name(C_String_functions.M_Remove_ending(tab, C_String_functions.M_Path_sep()));
											result += tx;
											txt = txt + tx;
										}
									}
						
								}
					
							}
							// The tab count is shown only when there are two or more tabs.
							if (n_tabs > 1) {
								result = result + " [" + C_Color_commander.M_Tabs_text() + " " + AL4_system.Str(n_tabs) + "]";
							}

							result = result + '\r' + '\n';
						}

					}
				
					session_number_i++;
				}
				// Closes the session submenu; the next lines are fixed commands of the top level.
				result = result + ")" + '\r' + '\n';
				result = result + "SEPSESSION:" + AL4_system.Localize_str[13 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "NAMESESSION:" + AL4_system.Localize_str[14 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "JOURNAL:" + AL4_system.Localize_str[15 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				// Each "\t" separates a label from the shortcut text shown beside it.
				result = result + "FIND_FILES:" + AL4_system.Localize_str[16 + C_Color_commander.First_localize_item_C_Color_commander] + '\t' + "F3/Ctrl-F" + '\r' + '\n';
				// Starts the view submenu: detailed and compact modes and column count, with their
				// Alt shortcuts.
				result = result + "-" + '\r' + '\n' + AL4_system.Localize_str[17 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n' + "(" + '\r' + '\n' + "DETAILED:" + AL4_system.Localize_str[18 + C_Color_commander.First_localize_item_C_Color_commander] + "   Alt-0" + '\r' + '\n' + "COMPACT:" + AL4_system.Localize_str[19 + C_Color_commander.First_localize_item_C_Color_commander] + "   Alt-1...Alt-9" + '\r' + '\n' + "INC_COL:" + AL4_system.Localize_str[20 + C_Color_commander.First_localize_item_C_Color_commander] + "   ALT-+" + '\r' + '\n' + "DEC_COL:" + AL4_system.Localize_str[21 + C_Color_commander.First_localize_item_C_Color_commander] + "   ALT--" + '\r' + '\n';
				// The hidden and system file toggles are offered only when the current tab holds a
				// C_Directory.
				if (!AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link))) {
					result += "-" + '\r' + '\n';
					result = result + "HIDDEN" + C_String_functions.M_if(((C_Color_commander)THIS.hard_link.Obj).F_Show_hidden, ",checked");
					result = result + ":" + AL4_system.Localize_str[22 + C_Color_commander.First_localize_item_C_Color_commander] + '\t' + "Ctrl-H" + '\r' + '\n';
					result = result + "SYSTEM" + C_String_functions.M_if(((C_Color_commander)THIS.hard_link.Obj).F_Show_system, ",checked");
					result = result + ":" + AL4_system.Localize_str[23 + C_Color_commander.First_localize_item_C_Color_commander] + '\t' + "Ctrl-S" + '\r' + '\n';
				}

				result = result + ")" + '\r' + '\n';
				result = result + AL4_system.Localize_str[24 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "(" + '\r' + '\n';
				result = result + "LIGHT" + C_String_functions.M_if(!((C_Color_commander)THIS.hard_link.Obj).F_Dark, ",checked");
				result = result + ":" + AL4_system.Localize_str[25 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "DARK" + C_String_functions.M_if(((C_Color_commander)THIS.hard_link.Obj).F_Dark, ",checked");
				result = result + ":" + AL4_system.Localize_str[26 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "-" + '\r' + '\n';
				// The three theme lines make exactly one checked: colored when neither grayscale
				// flag is set, background-only when just F_Grayscale_back is set, and
				// all-grayscale whenever F_Grayscale_fore is set, whatever the background flag.
				result = result + "THEME_COLORED" + C_String_functions.M_if(!((C_Color_commander)THIS.hard_link.Obj).F_Grayscale_back && !((C_Color_commander)THIS.hard_link.Obj).F_Grayscale_fore, ",checked") + ":";
				result = result + AL4_system.Localize_str[27 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "THEME_GRAYSCALE_BACK" + C_String_functions.M_if(((C_Color_commander)THIS.hard_link.Obj).F_Grayscale_back && !((C_Color_commander)THIS.hard_link.Obj).F_Grayscale_fore, ",checked") + ":";
				result = result + AL4_system.Localize_str[28 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "THEME_GRAYSCALE_ALL" + C_String_functions.M_if(((C_Color_commander)THIS.hard_link.Obj).F_Grayscale_fore, ",checked") + ":";
				result = result + AL4_system.Localize_str[29 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + ")" + '\r' + '\n';
				result = result + AL4_system.Localize_str[30 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "(" + '\r' + '\n';
				// Opens the submenu whose items each bind a Ctrl shortcut; CONSOLE follows a
				// separator.
				result = result + "R_BIN:" + AL4_system.Localize_str[31 + C_Color_commander.First_localize_item_C_Color_commander] + '\t' + "Ctrl-B" + '\r' + '\n';
				result = result + "W_DIR:" + AL4_system.Localize_str[32 + C_Color_commander.First_localize_item_C_Color_commander] + '\t' + "Ctrl-Alt-H" + '\r' + '\n';
				result = result + "A_START:" + AL4_system.Localize_str[33 + C_Color_commander.First_localize_item_C_Color_commander] + '\t' + "Ctrl-Alt-A" + '\r' + '\n';
				result = result + "-" + '\r' + '\n' + "CONSOLE:" + AL4_system.Localize_str[34 + C_Color_commander.First_localize_item_C_Color_commander] + '\t' + "Ctrl-T" + '\r' + '\n';
				result = result + ")" + '\r' + '\n';
				result = result + "-" + '\r' + '\n';
				result = result + AL4_system.Localize_str[35 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "(" + '\r' + '\n';
				// The language list text comes whole from M_list_lang and is placed inside this
				// submenu before the apply-file item.
				result = result + C_Color_commander.M_list_lang() + '\r' + '\n';
				result = result + "-" + '\r' + '\n';
				result = result + "APPLY_LANG_FILE:" + AL4_system.Localize_str[36 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + ")" + '\r' + '\n';
				result = result + AL4_system.Localize_str[37 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "(" + '\r' + '\n';
				// For zoom, the shortcut text is itself localized, taken from the next string
				// index.
				result = result + "ZOOM_IN:" + AL4_system.Localize_str[38 + C_Color_commander.First_localize_item_C_Color_commander] + '\t' + AL4_system.Localize_str[39 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "ZOOM_OUT:" + AL4_system.Localize_str[40 + C_Color_commander.First_localize_item_C_Color_commander] + '\t' + AL4_system.Localize_str[41 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "STORE_TIME" + C_String_functions.M_if(((C_Color_commander)THIS.hard_link.Obj).F_Store_time_used, ",checked") + ":";
				result = result + AL4_system.Localize_str[42 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "IGNORE_1ST_SQUARE_BRACKETS" + C_String_functions.M_if(((C_Color_commander)THIS.hard_link.Obj).F_Ignore_1st_sq, ",checked") + ":";
				result = result + AL4_system.Localize_str[43 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "-" + '\r' + '\n';
				result = result + "MULTILINE" + C_String_functions.M_if(((C_Color_commander)THIS.hard_link.Obj).F_Filters_multiline, ",checked") + ":";
				result = result + AL4_system.Localize_str[44 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "USE_HIEROGLYPHS" + C_String_functions.M_if(((C_Color_commander)THIS.hard_link.Obj).F_Use_hierog, ",checked") + ":";
				result = result + AL4_system.Localize_str[45 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "-" + '\r' + '\n';
				result += "HANDLE_UNFINISHED_TORRENT_FILES";
				// Checked when the torrent-handling setting is not blank after trimming.
				result = result + C_String_functions.M_if(!"".Equals(C_String_functions.M_Trim(((C_Color_commander)THIS.hard_link.Obj).F_Handle_unfinished_torrent_files)), ",checked") + ":";
				result = result + AL4_system.Localize_str[46 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "SETUP_ZIP:" + AL4_system.Localize_str[47 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "SETUP_FFMPEG:" + AL4_system.Localize_str[48 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				// Split view is disabled unless both the current tab and the tab after it hold a
				// C_Directory. It is checked separately when M_splitting_2_dirs reports a split,
				// so both flags can appear together.
				result = result + "SPLITVIEW" + C_String_functions.M_if(AL4_system.Is_none(AL4_system.As_obj(((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj((int)((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current()), C_Directory.NoneObj_C_Directory.hard_link)) || AL4_system.Is_none(AL4_system.As_obj(((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj((int)(((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current() + 1)), C_Directory.NoneObj_C_Directory.hard_link)), ",disabled") + C_String_functions.M_if(THIS.Do.M_splitting_2_dirs(), ",checked") + ":";
				result = result + AL4_system.Localize_str[49 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				result = result + "CIRCLE" + C_String_functions.M_if(((C_Color_commander)THIS.hard_link.Obj).F_circle_tabs, ",checked") + ":";
				result = result + AL4_system.Localize_str[50 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				// Disk monitoring is offered only when the lowered platform info contains "c#";
				// its checkmark follows the monitor's visibility.
				if ("c#".Length > 0 && C_System_functions.M_platform_info_lowered().IndexOf("c#") >= 0) {
					result = result + "MONITOR_DISK" + C_String_functions.M_if(((C_Monitor_files_changing)((C_Color_commander)THIS.hard_link.Obj).F_Monitor_disk.Obj).Do.M_Visible(), ",checked") + ":";
					result = result + AL4_system.Localize_str[51 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				}

				// Duplicate search appears only for a directory tab with at least one entry in
				// F_Cat.
				if (!AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link)) && ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Cat.Count > 0) {
					result = result + "SEARCH_DUPES:" + AL4_system.Localize_str[52 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				}

				// Collecting descriptions requires a selection whose first selected F_Cat entry
				// ends with the path separator.
				if (!AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link)) && ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Selected.Count > 0 && C_String_functions.M_Ending(((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Cat.get_str((int)((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Selected.get_int(0)), C_String_functions.M_Path_sep())) {
					result = result + "COLLECT_DESCR:" + AL4_system.Localize_str[53 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				}

				// Closes the options submenu; ABOUT is the last top-level item.
				result = result + ")" + '\r' + '\n';
				result = result + "ABOUT:" + AL4_system.Localize_str[54 + C_Color_commander.First_localize_item_C_Color_commander] + '\r' + '\n';
				return result;
			} catch (System.OutOfMemoryException ex) {
				AL4_system.Any_exception(ex); if (AL4_system.Recursion_counter > 1) throw; return "";
			} finally {
				// The links held at exit are released on every path out of the try, including the
				// return and the rethrow.
				cfg.Ref_dec_hard();
				cfg3.Ref_dec_hard();
				obj.Ref_dec_hard();
			}
		}

}
}
