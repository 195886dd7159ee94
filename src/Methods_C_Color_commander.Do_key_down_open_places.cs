/*
 * Handles keyboard input for a tabbed directory view with a main pane and a split pane, and opens
 * special folders as tabs. M_do_key_down works through fixed stages: focus moves between the
 * address fields and editors, then the pane that owns the key may consume it, then modifier
 * shortcuts run, then bracket characters move tabs, and last Alt plus a letter code opens a drive
 * tab. Every handler reads the shared F_Key record, and tab changes go through F_Tabs. The folder
 * openers scan the tabs for an exact path match and select that tab, so an already open path never
 * gets a second tab. Most methods report OutOfMemoryException through AL4_system.Any_exception,
 * rethrow it only when AL4_system.Recursion_counter is above 1, and release their temporary
 * directory links in finally.
 */
using System;
//---------------------------------------------------------------------------
using AL4;
//---------------------------------------------------------------------------

namespace EvviTor
{
    public partial class Methods_C_Color_commander : Methods_C_Form_common
    {

        /// <summary>
        /// Returns 1 in two cases: code 9 moved focus off the editor, or the target pane's
        /// M_Keyboard reported that it handled the key. Every other path returns 0. The stages run
        /// in source order, and the first one that returns ends processing for this key.
        /// </summary>
        public virtual byte M_do_key_down()
        {
            byte Result = 0;
            Ref_obj tmp_prototype = C_Prototype.NoneObj_C_Prototype.hard_link;
            double 
                scale = 0.0;
            string drive_address = "";
            Ref_obj tmp_directory = C_Directory.NoneObj_C_Directory.hard_link;
            int char_case = 0;
            string char_text = "";
            try
            {
                // With Ctrl and code 9, this switches to the F_Last_active tab unless it is
                // already current. It does not return, so the same press still runs through the
                // stages below.
                if ((THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Special == 9) && THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Ctrl)
                {
                    if (THIS.hard_link.Obj.Ref_C_Color_commander().F_Last_active.Obj != THIS.Do.M_Current_proto().Obj)
                        THIS.Do.M_activate_tab_by_obj(THIS.hard_link.Obj.Ref_C_Color_commander().F_Last_active);
                }
                else
	            if ((THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Special == 9) && (THIS.Do.M_Get_active().Obj == THIS.hard_link.Obj.Ref_C_Color_commander().F_Editor.Obj))
                {
                    // Code 9 without Ctrl while the editor is active sends focus to F_Address2 if
                    // that edit is visible, and to F_Address otherwise. Returning 1 here keeps the
                    // stages below from seeing the key.
                    if (THIS.hard_link.Obj.Ref_C_Color_commander().F_Address2.Obj.Ref_C_Edit().Do.M_Visible())
                        THIS.Do.M_Set_active(THIS.hard_link.Obj.Ref_C_Color_commander().F_Address2);
                    else
                        THIS.Do.M_Set_active(THIS.hard_link.Obj.Ref_C_Color_commander().F_Address);
                    Result = 1;
                    return Result;
                }

	            // Codes 13, 40 and 38 arrive with an empty sender alias while the editor is not
	            // active. Focus then moves to the editor and the key goes straight to the current
	            // prototype. This path returns 0 even when the prototype acts on the key.
	            if ((AL4_system.ArrayContains(new long[]{13,40,38}, THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Special)) && ("".Equals(THIS.Do.M_sender_alias())) && (THIS.Do.M_Get_active().Obj != THIS.hard_link.Obj.Ref_C_Color_commander().F_Editor.Obj))
		        {
			        THIS.Do.M_Set_active(THIS.hard_link.Obj.Ref_C_Color_commander().F_Editor);
			        THIS.Do.M_Current_proto().Obj.Ref_C_Prototype().Do.M_Keyboard();
			        return Result;
		        }
	            else
	            if (THIS.Do.M_sender().Obj == THIS.hard_link.Obj.Ref_C_Color_commander().F_Editor_2.Obj)
                    Object_assign_hard(ref tmp_prototype, THIS.Do.M_Current_proto().Obj.As_obj<C_Directory>().Obj.F_Splitted_.Obj);
                else
                {
                    Object_assign_hard(ref tmp_prototype, THIS.Do.M_Current_proto().Obj);
                    tmp_prototype.Ref_dec_hard();
                }

                // When the target pane consumes the key, focus follows whichever editor sent it,
                // unless that editor is already active. The method returns 1, so none of the
                // shortcuts below fire.
                if (tmp_prototype.Obj.Ref_C_Prototype().Do.M_Keyboard())
                {
                    if ((THIS.Do.M_sender().Obj == THIS.hard_link.Obj.Ref_C_Color_commander().F_Editor.Obj) && (THIS.hard_link.Obj.Ref_C_Color_commander().F_Editor.Obj != THIS.Do.M_Get_active().Obj))
                        THIS.Do.M_Set_active(THIS.hard_link.Obj.Ref_C_Color_commander().F_Editor);
                    else 
		            if ((THIS.Do.M_sender().Obj == THIS.hard_link.Obj.Ref_C_Color_commander().F_Editor_2.Obj) && (THIS.hard_link.Obj.Ref_C_Color_commander().F_Editor_2.Obj != THIS.Do.M_Get_active().Obj))
			            THIS.Do.M_Set_active(THIS.hard_link.Obj.Ref_C_Color_commander().F_Editor_2);

                    Result = 1;
		            return Result;
                }

	            // Cases that break fall through to the bracket and drive-letter stages. Cases that
	            // return end the handling.
	            switch ((long)THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Special)
	            {
		            case 8:
			            // Without Ctrl, code 8 inside the address field returns at once and leaves
			            // the key to the edit. Otherwise Shift steps forward in history and no
			            // Shift steps back.
			            if ((!THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Ctrl) && (THIS.Do.M_Get_active().Obj == THIS.hard_link.Obj.Ref_C_Color_commander().F_Address.Obj))
		                    return Result;
			            if (THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Shift)
				            THIS.Do.M_history_forward();
			            else
				            THIS.Do.M_history_back();
		                return Result;
		            case 9:
			            // With Ctrl, code 9 also activates F_Prev_active when it differs from the
			            // current prototype.
			            if ((THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Ctrl) && (THIS.hard_link.Obj.Ref_C_Color_commander().F_Prev_active.Obj != THIS.Do.M_Current_proto().Obj))
				        THIS.Do.M_activate_tab_by_obj(THIS.hard_link.Obj.Ref_C_Color_commander().F_Prev_active);
			        break;
		            case 13:
			            // Applies the address with true, then puts focus back on the editor.
			            THIS.Do.M_do_address_change(true);
			            THIS.Do.M_Set_active(THIS.hard_link.Obj.Ref_C_Color_commander().F_Editor);
		                return Result;
		            case 27:
			            THIS.Do.M_Do_level_up();
		                return Result;
		            case 37: // Left
			            // When the address field is active, the key is left alone so the edit can
			            // move its caret.
			            if ("ADDRESS".Equals(THIS.Do.M_Get_active().Obj.Ref_C_Control().F_Alias))
			            {
		                    return Result;
			            }
			            // Moves one tab left only when one exists. Example: with the current tab
			            // at index 0, nothing changes but the editor still gets focus.
			            if (THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Current() > 0)
					        THIS.Do.M_Select_tab(THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Current() - 1);
					THIS.Do.M_Set_active(THIS.hard_link.Obj.Ref_C_Color_commander().F_Editor);
			        break;
		            case 39: // Right
			            if ("ADDRESS".Equals(THIS.Do.M_Get_active().Obj.Ref_C_Control().F_Alias))
			            {
		                    return Result;
			            }
			            // Example with 3 tabs and the current tab at index 2: 2 < 2 is false, so
			            // no tab is selected and only focus moves.
			            if (THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Current() < THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Count() - 1)
			                THIS.Do.M_Select_tab(THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Current() + 1);
					THIS.Do.M_Set_active(THIS.hard_link.Obj.Ref_C_Color_commander().F_Editor);
			        break;
		            // Opens autostart only with both Ctrl and Alt. With Alt alone the break falls
		            // through, so code 65 reaches the drive-tab stage.
		            case 65:
			            if (!(THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Ctrl && THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Alt))
				            break;
			            THIS.Do.M_Open_autostart();
		                return Result;
		            case 66:
			            // Without Ctrl this breaks, so Alt alone with code 66 can still open a
			            // drive tab below.
			            if (!THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Ctrl)
				            break;
			            THIS.Do.M_Open_Recycle_Bin();
			        break;
		            case 68:
			            if (!THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Ctrl)
				            break;
				        THIS.Do.M_Open_My_Documents();
			        break;
		            case 70:
			            if (!THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Ctrl)
				            break;
				        THIS.Do.M_Find_files();
			        break;
		            // Ctrl plus Alt opens the home folder and breaks. Ctrl alone toggles hidden
		            // files. Anything else breaks with no action.
		            case 72:
			            if ((THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Ctrl) && (THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Alt))
			            {
			                THIS.Do.M_Open_Home();
			                break;
			            }
                        else
                        if (!THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Ctrl)
				            break;
				        // After the flag flips, both the current pane and its split pane are
				        // refiltered and then adjusted, so both views use the new setting.
				        THIS.hard_link.Obj.Ref_C_Color_commander().F_Show_hidden = !THIS.hard_link.Obj.Ref_C_Color_commander().F_Show_hidden;
                        THIS.Do.M_Current_proto().Obj.As_obj<C_Directory>().Obj.Do.M_do_filters();
			        	THIS.Do.M_Current_proto().Obj.Ref_C_Prototype().Do.M_Adjust();
                        THIS.Do.M_Current_proto().Obj.As_obj<C_Directory>().Obj.F_Splitted_.Obj.As_obj<C_Directory>().Obj.Do.M_do_filters();
			        	THIS.Do.M_Current_proto().Obj.As_obj<C_Directory>().Obj.F_Splitted_.Obj.As_obj<C_Directory>().Obj.Do.M_Adjust();
                        // Writes the toggled flag into the session through M_save_session.
                        THIS.Do.M_save_session();
			        break;
		            case 76:
		            case 82:
			            // Codes 76 and 82 share this branch, and the inner switch uses the code to
			            // pick the side to close.
			            if ((THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Ctrl) && (THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Alt))
			            {
			                switch ((long)THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Special)
			                {
			                    case 76:
			    	                THIS.Do.M_close_left_tabs();
		                            return Result;
			                    case 82:
			    	                THIS.Do.M_close_right_tabs();
		                            return Result;
			                }
			            }
		                // Every path for codes 76 and 82 returns, so these codes never reach the
		                // bracket or drive-letter stages.
		                return Result;
		            case 83:
			            if (!THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Ctrl)
				            break;
			            // Same refilter, adjust and save sequence as the hidden-files toggle,
			            // applied to F_Show_system.
			            THIS.hard_link.Obj.Ref_C_Color_commander().F_Show_system = !THIS.hard_link.Obj.Ref_C_Color_commander().F_Show_system;
                        THIS.Do.M_Current_proto().Obj.As_obj<C_Directory>().Obj.Do.M_do_filters();
			        	THIS.Do.M_Current_proto().Obj.Ref_C_Prototype().Do.M_Adjust();
                        THIS.Do.M_Current_proto().Obj.As_obj<C_Directory>().Obj.F_Splitted_.Obj.As_obj<C_Directory>().Obj.Do.M_do_filters();
			        	THIS.Do.M_Current_proto().Obj.As_obj<C_Directory>().Obj.F_Splitted_.Obj.As_obj<C_Directory>().Obj.Do.M_Adjust();
                        THIS.Do.M_save_session();
			        break;
		            // Code 114 opens file search with no modifier check. Ctrl with code 70 reaches
		            // the same call.
		            case 114:
			            THIS.Do.M_Find_files();
			        break;
		            case 115:
			            // Only with Ctrl does code 115 close the current tab.
			            if (!THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Ctrl)
				            break;
				        THIS.Do.M_close_tab();
			        break;

		            case 187: // +
                    case 189:
			            if (THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Ctrl)
			            {
			                // While F_scale_applied is false the press is ignored. The flag is
			                // cleared below after a new scale is requested, so the next zoom step
			                // waits until the flag becomes true again.
			                if (!THIS.hard_link.Obj.Ref_C_Color_commander().F_scale_applied)
			                {
		                        return Result;
			                }

			                // Each step multiplies or divides by 1.1. Example: scale 1.0 becomes
			                // 1.1 with code 187, or about 0.909 with code 189.
			                if (THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Special == 187)
				                scale = THIS.hard_link.Obj.Ref_C_Color_commander().F_Scale * 1.1;
			                else
                                scale = AL4_system.Safe_div(THIS.hard_link.Obj.Ref_C_Color_commander().F_Scale, 1.1);
			                // Clamps the result to 0.2 through 4. Example: 3.8 * 1.1 = 4.18
			                // becomes 4, and 0.21 / 1.1 ≈ 0.19 becomes 0.2.
			                THIS.Do.M_Set_scale(C_Sorting.M_Minimum_of_two_values(C_Sorting.M_Maximum_of_two_values(scale, 0.2), 4));
			                THIS.hard_link.Obj.Ref_C_Color_commander().F_scale_applied = false;

			                THIS.Do.M_save_session();
		                    return Result;
			            }
			        break;

		            default:
			        break;
	            }

	            // A value of -1 means neither bracket matched, so the second switch does nothing.
	            char_case = -1;
	            char_text = THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Char;
                // Appending a NUL char guarantees that index 0 exists. An empty f_Char yields
                // '\0', which matches no case.
                switch ((char_text + (char)0)[0])
	            {
	                case '[':
	                    // The ordinal compare requires the whole text to be exactly the bracket,
	                    // not merely to start with it.
	                    if (0 == string.CompareOrdinal(char_text, "["))
			                char_case = 0;
		            break;
	                case ']':
	                    if (0 == string.CompareOrdinal(char_text, "]"))
			                char_case = 1;
		            break;
	            }
	            switch (char_case)
	            {
	                case 0:
	                    // At the first tab '[' returns at once. Without Ctrl the bracket only
	                    // breaks and has no effect.
	                    if (THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Current() == 0)
	                    {
                            return Result;
	                    }
	                    if (THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Ctrl)
	                    {
			                // Example: with Ctrl and the current tab at index 3, the tab moves
			                // from 3 to 2 and index M_Current() - 1 is then selected.
			                THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Move_tab(THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Current(), THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Current() - 1);
			                THIS.Do.M_Select_tab(THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Current() - 1);
	                    }
		            break;
	                case 1:
	                    // At the last tab ']' returns. Otherwise, with Ctrl, the tab swaps one
	                    // place to the right in the same way.
	                    if (THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Current() >= THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Count() - 1)
	                    {
                            return Result;
	                    }
	                    if (THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Ctrl)
	                    {
			                THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Move_tab(THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Current(), THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Current() + 1);
			                THIS.Do.M_Select_tab(THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Current() + 1);
	                    }
		            break;
	            }
	            // Skipped on Linux. It needs a code in 65..90 with Alt held and Ctrl released.
	            if (!THIS.Do.M_Is_linux())
	            if ((65 <= THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Special) && (THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Special <= 90))
	            {
	                if ((THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Alt) && (!THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Ctrl))
	                {
	                    // The key code is turned into a character by M_Char and joined with ":"
	                    // passed through M_Trailing_slash.
	                    drive_address = C_String_functions.M_Char(THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Special) + C_String_functions.M_Trailing_slash(":");
	                    Object_assign_hard(ref tmp_directory, C_Directory.M_New_dir(THIS.hard_link, drive_address).Obj);
	                    // The new directory is registered in F_All before it is added as a tab.
	                    // Drive tabs skip the check for an already open path.
	                    THIS.hard_link.Obj.Ref_C_Color_commander().F_All.Add(tmp_directory);
	                    tmp_directory.Ref_dec_hard();

	                    THIS.Do.M_Add_tab(tmp_directory);
	                }
	            }

				// Reaching this point means no stage consumed the key.
				Result = 0;
                return Result;

            }
			catch(OutOfMemoryException E)
            {
        		// Returns 0 after reporting the error, unless the call is nested inside another
        		// counted call.
        		AL4_system.Any_exception(E);
		        if (1 < AL4_system.Recursion_counter) throw;
                Result = 0;
                return Result;
            }
            finally
            {
        		// Runs on every return path, including the early returns inside the switch.
        		tmp_prototype.Ref_dec_hard();
                tmp_directory.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Reserves a recursion slot, always returns 0, and frees the slot in finally.
        /// </summary>
        public override byte M_key_up()
        {
            // The depth check runs before the increment, so a rejected call leaves the counter
            // unchanged.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            byte Result = 0;
            try
            {
                Result = 0;
                return Result;

            }
            catch (TooDeepRecursionException E)
            {
                AL4_system.Any_exception(E);
                if (1 < AL4_system.Recursion_counter) throw;
                return 0;
            }
            finally
            {
                // Balances the increment on every path, so the depth count stays consistent across
                // calls.
                AL4_system.Recursion_counter--;
            }
        }


        /// <summary>
        /// Opens the special directory numbered 16. An empty result does nothing.
        /// </summary>
        public virtual void M_Open_Home()
		{
			string 
				new_Path = "";
			long 
				i = 0;
			Ref_obj
				tmp_directory = C_Directory.NoneObj_C_Directory.hard_link;
			try
			{
				new_Path = C_System_functions.M_Get_special_dir(16);
				if ("".Equals(new_Path))
				    return;

				// The path comparison is an exact string match, so a path that differs only by a
				// trailing separator or by case gets a new tab.
				for (i = 0; i <= THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Count() - 1; i++)
						if (new_Path.Equals(THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.F_Data_.get_obj((int)i).As_obj<C_Directory>().Obj.F_Path))
						{
							THIS.Do.M_Select_tab(i);
							return;
						}
				// No tab shows this path, so a directory is created, kept in F_All, and shown as a
				// new tab.
				Object_assign_hard(ref tmp_directory, C_Directory.M_New_dir(THIS.hard_link, new_Path).Obj);
				THIS.hard_link.Obj.Ref_C_Color_commander().F_All.Add(tmp_directory);
				tmp_directory.Ref_dec_hard();

		        THIS.Do.M_Add_tab(tmp_directory);
			}
			catch(OutOfMemoryException E)
	        {
	    		AL4_system.Any_exception(E);
		        if (1 < AL4_system.Recursion_counter) throw;
		        return;
	        }
	        finally
	        {
		        tmp_directory.Ref_dec_hard();
	        }
		}

        /// <summary>
        /// Opens the Documents special directory, selecting an existing tab with the same path when
        /// there is one.
        /// </summary>
        public virtual void M_Open_My_Documents()
		{
			string 
				new_Path = "";
			long 
				i = 0;
			Ref_obj
				tmp_directory = C_Directory.NoneObj_C_Directory.hard_link;
			try
			{
				new_Path = C_System_functions.M_Get_special_dir(5); // Documents

				// Same exact path scan as M_Open_Home.
				for (i = 0; i <= THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Count() - 1; i++)
						if (new_Path.Equals(THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.F_Data_.get_obj((int)i).As_obj<C_Directory>().Obj.F_Path))
						{
							THIS.Do.M_Select_tab(i);
							return;
						}
				Object_assign_hard(ref tmp_directory, C_Directory.M_New_dir(THIS.hard_link, new_Path).Obj);
				THIS.hard_link.Obj.Ref_C_Color_commander().F_All.Add(tmp_directory);
				tmp_directory.Ref_dec_hard();

		        THIS.Do.M_Add_tab(tmp_directory);
			}
			catch(OutOfMemoryException E)
	        {
	    		AL4_system.Any_exception(E);
		        if (1 < AL4_system.Recursion_counter) throw;
		        return;
	        }
	        finally
	        {
		        tmp_directory.Ref_dec_hard();
	        }

        }
        public virtual void M_Open_Recycle_Bin()
        {
		    // On Windows, Explorer is started with the recycle bin shell folder. Otherwise the
		    // trash directory under HOME is explored. If HOME is unset, the null concatenates as
		    // empty and the path starts at "/.local/share/Trash".
		    if(THIS.Do.M_Is_windows()) 
		    	C_System_functions.M_Start_program("explorer.exe", "shell:RecycleBinFolder");
		    else
                THIS.Do.M_Explore_dir(Environment.GetEnvironmentVariable("HOME") + "/.local/share/Trash", "");
        }
        /// <summary>
        /// Opens the autostart special directory. An empty result does nothing, and an open tab
        /// with the same path is reused.
        /// </summary>
        public virtual void M_Open_autostart()
        {
			string 
				new_Path = "";
			long 
				i = 0;
			Ref_obj
				tmp_directory = C_Directory.NoneObj_C_Directory.hard_link;
			try
			{
				new_Path = C_System_functions.M_Get_special_dir(7); // autostart

				if ("".Equals(new_Path))
				    return;

				for (i = 0; i <= THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.Do.M_Count() - 1; i++)
						if (new_Path.Equals(THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.F_Data_.get_obj((int)i).As_obj<C_Directory>().Obj.F_Path))
						{
							THIS.Do.M_Select_tab(i);
							return;
						}
				Object_assign_hard(ref tmp_directory, C_Directory.M_New_dir(THIS.hard_link, new_Path).Obj);
				THIS.hard_link.Obj.Ref_C_Color_commander().F_All.Add(tmp_directory);
				tmp_directory.Ref_dec_hard();

		        THIS.Do.M_Add_tab(tmp_directory);
			}
			catch(OutOfMemoryException E)
	        {
	    		AL4_system.Any_exception(E);
		        if (1 < AL4_system.Recursion_counter) throw;
		        return;
	        }
	        finally
	        {
		        tmp_directory.Ref_dec_hard();
	        }
        }
		/// <summary>
		/// Tries up to three ways to show X_Path before opening a new tab: an exact tab match, then
		/// a tab showing its parent, then a tab showing one of its children. The last two run only
		/// when X_Or_open_subdir is true.
		/// </summary>
		public virtual void M_Open_dir(string X_Path, bool X_Or_open_subdir)
		{
			long 
			    i = 0;
			string 
			    new_path = "";

			Ref_obj
				tmp_directory = C_Directory.NoneObj_C_Directory.hard_link;
			try
			{
				// An exact path match selects the existing tab and stops.
				for (i = 0; i <= THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.F_Data_.Count - 1; i++)
					if (X_Path.Equals(THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.F_Data_.get_obj((int)i).As_obj<C_Directory>().Obj.F_Path))
					{
						THIS.Do.M_Select_tab(i);
						return;
					}

				if (X_Or_open_subdir)
				{
			        // new_path is built from X_Path by removing a trailing separator, applying
			        // M_Extract_path, and adding a trailing slash.
			        new_path = C_String_functions.M_Trailing_slash(C_File_path.M_Extract_path(C_String_functions.M_Remove_ending(X_Path, C_String_functions.M_Path_sep())));

				    for (i = 0; i <= THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.F_Data_.Count - 1; i++)
				        {
						    // Each tab scanned has its sort order and direction reset to the
						    // defaults before the comparison. Tabs up to and including a match are
						    // reset even when no match is found.
						    Object_assign_hard(ref tmp_directory, THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.F_Data_.get_obj((int)i).As_obj<C_Directory>().Obj);
						    tmp_directory.Obj.Ref_C_Directory().Do.M_Set_sort_order(THIS.hard_link.Obj.Ref_C_Color_commander().F_Default_sort_order);
						    tmp_directory.Obj.Ref_C_Directory().Do.M_Set_sort_descendant(THIS.hard_link.Obj.Ref_C_Color_commander().F_Default_sort_desc);
		                    if ((new_path.Equals(tmp_directory.Obj.Ref_C_Directory().F_Path)))
		                    {
						        THIS.Do.M_Select_tab(i);
						        // The matching tab is selected and then navigates into X_Path,
						        // keeping that tab's compact-view setting.
						        THIS.Do.M_Go_to_subdirectory(X_Path, false, tmp_directory.Obj.Ref_C_Directory().Do.M_Columns_compact_view());
						        return;
		                    }
				        }

				    // A tab whose path, with the trailing separator removed and M_Extract_path
				    // applied, equals X_Path sits one level below. Going up a level there shows
				    // X_Path.
				    for (i = 0; i <= THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.F_Data_.Count - 1; i++)
		                    if (X_Path.Equals(C_File_path.M_Extract_path(C_String_functions.M_Remove_ending(THIS.hard_link.Obj.Ref_C_Color_commander().F_Tabs.Obj.F_Data_.get_obj((int)i).As_obj<C_Directory>().Obj.F_Path, C_String_functions.M_Path_sep()))))
		                    {
						        THIS.Do.M_Select_tab(i);
						        THIS.Do.M_Do_level_up();
						        return;
		                    }
				}

				Object_assign_hard(ref tmp_directory, C_Directory.M_New_dir(THIS.hard_link, X_Path).Obj);
				THIS.hard_link.Obj.Ref_C_Color_commander().F_All.Add(tmp_directory);
				tmp_directory.Ref_dec_hard();
				// A new tab starts with the default sort order and direction, like the tabs reset
				// in the scan above.
				tmp_directory.Obj.Ref_C_Directory().Do.M_Set_sort_order(THIS.hard_link.Obj.Ref_C_Color_commander().F_Default_sort_order);
				tmp_directory.Obj.Ref_C_Directory().Do.M_Set_sort_descendant(THIS.hard_link.Obj.Ref_C_Color_commander().F_Default_sort_desc);

		        THIS.Do.M_Add_tab(tmp_directory);
			}
			catch(OutOfMemoryException E)
	        {
	    		AL4_system.Any_exception(E);
		        if (1 < AL4_system.Recursion_counter) throw;
		        return;
	        }
	        finally
	        {
		        tmp_directory.Ref_dec_hard();
	        }
		}
        /// <summary>
        /// Sends a key press to the main pane, copies its filters to the split pane, then sends the
        /// press to the split pane. Returns 1 only for Ctrl plus Alt, which goes to neither pane.
        /// </summary>
        public override byte M_key_press()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            byte Result = 0;
            Ref_obj 
                tmp_directory = C_Directory.NoneObj_C_Directory.hard_link;
	        long
			i = 0;
            try
            {
                if (THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Alt)
                    if (THIS.hard_link.Obj.Ref_C_Color_commander().F_Key.Obj.f_Ctrl)
                    {
				        Result = 1;
                        return Result;
                    }
                THIS.Do.M_Current_proto().Obj.Ref_C_Prototype().Do.M_Key_press();

                // The split pane's filter list is cleared and refilled with entries produced by
                // Clone. This happens after the main pane handles the press, so any filter change
                // from that press is carried over.
                Object_assign_hard(ref tmp_directory, THIS.Do.M_Current_proto().Obj.As_obj<C_Directory>().Obj.F_Splitted_.Obj);
                tmp_directory.Obj.Ref_C_Directory().F_All_filters.Clear();
                for (i = 0; i <= THIS.Do.M_Current_proto().Obj.As_obj<C_Directory>().Obj.F_All_filters.Count - 1; i++)
                    tmp_directory.Obj.Ref_C_Directory().F_All_filters.Add(THIS.Do.M_Current_proto().Obj.As_obj<C_Directory>().Obj.F_All_filters.get_obj((int)i).Obj.Ref_Structure_any().Clone().Obj.Ref_Structure_any().Clone());

                // The split pane receives the press only after its filters match the main pane's.
                THIS.Do.M_Current_proto().Obj.As_obj<C_Directory>().Obj.F_Splitted_.Obj.Ref_C_Directory().Do.M_Key_press();
                return Result;

            }
			catch(OutOfMemoryException E)
            {
        		AL4_system.Any_exception(E);
		        if (1 < AL4_system.Recursion_counter) throw;
                return 0;
            }
            catch (TooDeepRecursionException E)
            {
                AL4_system.Any_exception(E);
                if (1 < AL4_system.Recursion_counter) throw;
                return 0;
            }
            finally
            {
                AL4_system.Recursion_counter--;
                tmp_directory.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Turns the refresh timer off before showing the popup. Nothing in this method turns it
        /// back on.
        /// </summary>
        public virtual void M_Popup_menu1(string X_Menu)
        {
            THIS.hard_link.Obj.Ref_C_Color_commander().F_Timer_refresh.Obj.Ref_C_Timer().Do.M_Set_active(false);
            THIS.Do.M_popup_menu(X_Menu);
        }

        public virtual void M_Message_OK(string X_Text)
        {
            THIS.Do.M_message(X_Text);
        }

        /// <summary>
        /// Returns the result of M_ask for the given text.
        /// </summary>
        public virtual bool M_Ask_yes_no(string X_Answer)
        {
            bool 
                Result = false;

            Result = THIS.Do.M_ask(X_Answer);

            return Result;
        }
    }

}
