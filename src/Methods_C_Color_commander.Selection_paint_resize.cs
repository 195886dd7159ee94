/*
 * Routes selection, paint, item-paint and resize events of the commander form to the right pane,
 * using the sender alias to choose between the main editor, the second (split) editor, the tab
 * strip, the status bar, the filters panel and the address box. The main editor shows the current
 * prototype and the second editor shows that prototype's F_Splitted_ directory; when the user
 * selects a file in one pane, the other pane selects the same name. Switching tabs saves the old
 * tab's view state, restores the new one's and updates history and addresses. Several handlers
 * briefly point F_Editor (and F_Address) at the second pane's controls and restore them in finally
 * blocks, so code that reads those fields acts on the second pane.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
	/// <summary>
	/// The virtual methods class for the C_Color_commander class.
	/// </summary>
	public partial class Methods_C_Color_commander : Methods_C_Form_common
	{

		/// <summary>
		/// Called on changing selection. Sender is in Object.Do.M_Sender_alias().
		/// Especially needed to a) reselect path, when selected file was replaced
		/// and b) correct tabs content when a file gets (de)selected.
		/// </summary>
		public override void M_selection_change()
		{
			// Re-entry guard shared with the other handlers: the global counter is checked before
			// it is incremented, and each exit path decrements it in the finally block.
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;
			// Reference holders start as the None objects so the finally block can release each
			// one unconditionally, whether or not it was reassigned.
			Ref_obj File = C_Directory.NoneObj_C_Directory.hard_link;
			string Filename = "";
			Ref_obj Prev_proto = C_Prototype.NoneObj_C_Prototype.hard_link;
			Ref_obj New_State = C_Prototype.St_editor_state.New();
			Ref_obj New_proto = C_Prototype.NoneObj_C_Prototype.hard_link;
			Ref_obj Pa = C_Prototype.NoneObj_C_Prototype.hard_link;
			 try
			 {
			int sender_case = -1;
			string sender_alias = THIS.Do.M_sender_alias();
			// The alias, with a terminating '\0' appended, is mapped to a case number; an unknown
			// alias leaves -1 and falls to the default branch.
			switch (sender_alias + '\0')
			{
			case "EDITOR\0":
				sender_case = 0;
				break;
			
			case "EDITOR_2\0":
				sender_case = 1;
				break;
			
			case "TABS\0":
				sender_case = 2;
				break;
			
			case "ADDRESS\0":
				sender_case = 3;
				break;
			}
			switch (sender_case)
			{
				// Main editor: the event is forwarded to the current prototype, then mirrored into
				// the split directory, if there is one.
				case 0:
					((C_Prototype)THIS.Do.M_Current_proto().Obj).Do.M_Selection_change(THIS.Do.M_sender_alias());
					if (AL4_system.Is_none(((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_))
					{
						{
							// nothing to do
						}
					}
					else
					{
						// F_selecting_by_splitted stops ping-pong: selecting in the other pane can
						// raise a selection change from that pane, which returns here instead of
						// mirroring back. A return skips M_Update_status, but the finally block
						// still runs.
						if (((C_Color_commander)THIS.hard_link.Obj).F_selecting_by_splitted)
						{
							return;
						}
						{ bool old_selecting = ((C_Color_commander)THIS.hard_link.Obj).F_selecting_by_splitted; try {
							((C_Color_commander)THIS.hard_link.Obj.write).F_selecting_by_splitted = true;
							AL4_object.Object_assign_hard(ref File, AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj); 
							// The editor's current row is an index into F_Filtered, whose value is
							// in turn an index into F_Cat; this gives the file name shown on that
							// row.
							Filename = ((C_Directory)File.Obj).F_Cat.get_str((int)((C_Directory)File.Obj).F_Filtered.get_int((int)((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Current()));
							((C_Directory)((C_Directory)File.Obj).F_Splitted_.Obj).Do.M_Want_select(Filename);
							((C_Directory)((C_Directory)File.Obj).F_Splitted_.Obj).Do.M_apply_wanted();
							((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor_2.Obj).Do.M_Invalidate_all();
						} finally { ((C_Color_commander)THIS.hard_link.Obj.write).F_selecting_by_splitted = old_selecting; } }
					}
					break;
				// Second editor: the mirror image of case 0, reading the name from the split
				// directory and selecting it in the main directory.
				case 1:
					((C_Directory)((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).Do.M_Selection_change(THIS.Do.M_sender_alias());
					if (((C_Color_commander)THIS.hard_link.Obj).F_selecting_by_splitted)
					{
						return;
					}
					{ bool old_selecting = ((C_Color_commander)THIS.hard_link.Obj).F_selecting_by_splitted; try {
						((C_Color_commander)THIS.hard_link.Obj.write).F_selecting_by_splitted = true;
						AL4_object.Object_assign_hard(ref File, AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj); 
						Filename = ((C_Directory)((C_Directory)File.Obj).F_Splitted_.Obj).F_Cat.get_str((int)((C_Directory)((C_Directory)File.Obj).F_Splitted_.Obj).F_Filtered.get_int((int)((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor_2.Obj).Do.M_Current()));
						((C_Directory)File.Obj).Do.M_Want_select(Filename);
						((C_Directory)File.Obj).Do.M_apply_wanted();
						((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Invalidate_all();
					} finally { ((C_Color_commander)THIS.hard_link.Obj.write).F_selecting_by_splitted = old_selecting; } }
					break;
				// Tab switch. F_Was_prev keeps the old tab index so the end of this branch can
				// tell whether the tab actually changed.
				case 2:
					((C_Color_commander)THIS.hard_link.Obj.write).F_Was_prev = ((C_Color_commander)THIS.hard_link.Obj).F_Previous_tab;
					if (((C_Color_commander)THIS.hard_link.Obj).F_Previous_tab >= 0)
					{
						// A negative F_Previous_tab means no earlier tab, so nothing is saved for
						// it.
						AL4_object.Object_assign_hard(ref Prev_proto, AL4_system.As_obj(((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj((int)((C_Color_commander)THIS.hard_link.Obj).F_Previous_tab), C_Prototype.NoneObj_C_Prototype.hard_link).Obj);
						// The leaving prototype is appended to history only if it is not already
						// the last entry, so repeated switches away from the same tab add no
						// duplicates.
						if ((((C_Color_commander)THIS.hard_link.Obj).F_History_active.get_obj(((C_Color_commander)THIS.hard_link.Obj).F_History_active.Count - 1).Obj != Prev_proto.Obj))
						{
							((C_Color_commander)THIS.hard_link.Obj.write).F_History_active.Add(Prev_proto);
						}
						// History is capped: once it reaches 100 entries the oldest (index 0) is
						// dropped.
						if (((C_Color_commander)THIS.hard_link.Obj).F_History_active.Count >= 100)
						{
							((C_Color_commander)THIS.hard_link.Obj).F_History_active.Delete(0);
						}
						// A fresh editor state is stored on the leaving prototype, recording
						// scroll, cursor, content size, caret offset and sort order so they can be
						// restored when its tab is shown again.
						AL4_object.Object_assign_hard(ref ((C_Prototype)Prev_proto.Obj.write).F_Saved_editor, C_Prototype.St_editor_state.New().Obj);
						((C_Prototype.St_editor_state)((C_Prototype)Prev_proto.Obj).F_Saved_editor.Obj.write).f_Saved = true;
						((C_Prototype.St_editor_state)((C_Prototype)Prev_proto.Obj).F_Saved_editor.Obj.write).f_Top_line = ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Top_line();
						((C_Prototype.St_editor_state)((C_Prototype)Prev_proto.Obj).F_Saved_editor.Obj.write).f_Cur_line = ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Current();
						((C_Prototype.St_editor_state)((C_Prototype)Prev_proto.Obj).F_Saved_editor.Obj.write).f_Content_w = ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).F_Content_width;
						((C_Prototype.St_editor_state)((C_Prototype)Prev_proto.Obj).F_Saved_editor.Obj.write).f_Content_h = ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).F_Content_height;
						((C_Prototype.St_editor_state)((C_Prototype)Prev_proto.Obj).F_Saved_editor.Obj.write).f_Caret_off = ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).F_Caret_offset;
						((C_Prototype.St_editor_state)((C_Prototype)Prev_proto.Obj).F_Saved_editor.Obj.write).f_Order_by = ((C_Prototype)Prev_proto.Obj).F_Order_by;
						((C_Prototype.St_editor_state)((C_Prototype)Prev_proto.Obj).F_Saved_editor.Obj.write).f_Descendant = ((C_Prototype)Prev_proto.Obj).F_Descendant;
					}
					// The entering prototype's saved state is cloned, so later edits to the
					// prototype's copy do not affect the values applied below.
					AL4_object.Object_assign_hard(ref New_State, ((AL4.Structure_any)((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Saved_editor.Obj).Clone().Obj);
					New_State.Ref_dec_hard();
					// Only a state that was really saved is applied. The row count is set before
					// the current and top lines, which refer to rows of the new prototype.
					if (((C_Prototype.St_editor_state)New_State.Obj).f_Saved)
					{
						((C_Prototype)THIS.Do.M_Current_proto().Obj.write).F_Order_by = ((C_Prototype.St_editor_state)New_State.Obj).f_Order_by;
						((C_Prototype)THIS.Do.M_Current_proto().Obj.write).F_Descendant = ((C_Prototype.St_editor_state)New_State.Obj).f_Descendant;
						((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Set_content_size(((C_Prototype.St_editor_state)New_State.Obj).f_Content_w, ((C_Prototype.St_editor_state)New_State.Obj).f_Content_h);
						((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Set_count(((C_Prototype)THIS.Do.M_Current_proto().Obj).Do.M_Count());
						((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Set_current_line(((C_Prototype.St_editor_state)New_State.Obj).f_Cur_line);
						((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Set_top_line(((C_Prototype.St_editor_state)New_State.Obj).f_Top_line);
						((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Set_caret_offset(((C_Prototype.St_editor_state)New_State.Obj).f_Caret_off);
					}
					// Columns are restored when the class changes between the old and new tab,
					// when the tab index did not change, or always for a Journal tab.
					if (((!((C_Prototype)THIS.Do.M_Current_proto().Obj).Do.M_Class_name().Equals(((C_Prototype)AL4_system.As_obj(((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj((int)((C_Color_commander)THIS.hard_link.Obj).F_Previous_tab), C_Prototype.NoneObj_C_Prototype.hard_link).Obj).Do.M_Class_name()) || ((C_Color_commander)THIS.hard_link.Obj).F_Previous_tab == ((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current()) || "Journal".Equals(((C_Prototype)THIS.Do.M_Current_proto().Obj).Do.M_Class_name())))
					{
						THIS.Do.M_restore_columns(((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current());
					}
					((C_Color_commander)THIS.hard_link.Obj.write).F_Previous_tab = ((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current();
					// The scan timestamp is refreshed to now on every tab activation.
					AL4_object.Object_assign_hard(ref ((C_Prototype)THIS.Do.M_Current_proto().Obj.write).F_First_time_scanned, C_Date_time.M_Now().Obj);
					((C_Prototype)THIS.Do.M_Current_proto().Obj).F_First_time_scanned.Ref_dec_hard();
					// Columns are cleared before M_Adjust so their widths are computed again;
					// Journal tabs keep their columns.
					if (AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Journal.NoneObj_C_Journal.hard_link)))
					{
						((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).F_Column.Clear();
					}
					((C_Prototype)THIS.Do.M_Current_proto().Obj).Do.M_Adjust();
					if (AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Journal.NoneObj_C_Journal.hard_link)))
					{
						((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor_2.Obj).F_Column.Clear();
					}
					((C_Directory)((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).Do.M_Adjust();
					{ bool old_updating = ((C_Color_commander)THIS.hard_link.Obj).F_updating_addr; try {
						((C_Color_commander)THIS.hard_link.Obj.write).F_updating_addr = true;
						// F_updating_addr is raised only while the address text is set and is
						// restored to its earlier value even if that call throws.
						THIS.Do.M_Set_address(((C_Prototype)THIS.Do.M_Current_proto().Obj).F_Path);
					} finally { ((C_Color_commander)THIS.hard_link.Obj.write).F_updating_addr = old_updating; } }
					// With a split partner, F_Editor and F_Address are temporarily pointed at
					// F_Editor_2 and F_Address2, so code reading those fields during M_Set_address
					// writes the second path into the second address box. The nested finally
					// blocks put the original address first, then the original editor.
					if (!AL4_system.Is_none(((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_))
					{
						{ bool old_updating_split = ((C_Color_commander)THIS.hard_link.Obj).F_updating_addr; try {
							((C_Color_commander)THIS.hard_link.Obj.write).F_updating_addr = true;
							Ref_obj old_editor = C_Paint_table.NoneObj_C_Paint_table.hard_link;
							AL4_object.Object_assign_hard(ref old_editor, ((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj);
							try {
								AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Editor, ((C_Color_commander)THIS.hard_link.Obj).F_Editor_2.Obj);
								Ref_obj old_address = C_Edit.NoneObj_C_Edit.hard_link;
								AL4_object.Object_assign_hard(ref old_address, ((C_Color_commander)THIS.hard_link.Obj).F_Address.Obj);
								try {
									AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Address, ((C_Color_commander)THIS.hard_link.Obj).F_Address2.Obj);
									THIS.Do.M_Set_address(((C_Directory)((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).F_Path);
								} finally { AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Address, old_address.Obj); }
							} finally { AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Editor, old_editor.Obj); }
						} finally { ((C_Color_commander)THIS.hard_link.Obj.write).F_updating_addr = old_updating_split; } }
					}
					// The session is saved after the tab and address state have been updated, and
					// then the affected controls are repainted.
					THIS.Do.M_save_session();
					((C_Paintbox)((C_Color_commander)THIS.hard_link.Obj).F_Filters_panel.Obj).Do.M_Invalidate_all();
					((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Invalidate_all();
					((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Invalidate_all();
					// The active-pair rotation runs only when the tab index really changed during
					// this event.
					if ((((C_Color_commander)THIS.hard_link.Obj).F_Was_prev != ((C_Color_commander)THIS.hard_link.Obj).F_Previous_tab))
					{
						AL4_object.Object_assign_hard(ref New_proto, ((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj((int)((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current()).Obj);
						// Switching to the tab that was F_Prev_active swaps the two slots.
						// Example: Prev_active=A and Last_active=B; selecting A gives Pa=B,
						// Last_active=A and Prev_active=B.
						if (New_proto.Obj == ((C_Color_commander)THIS.hard_link.Obj).F_Prev_active.Obj)
						{
							AL4_object.Object_assign_hard(ref Pa, ((C_Color_commander)THIS.hard_link.Obj).F_Last_active.Obj);
							if (AL4_system.Is_none(Pa))
							{
								// When Last_active is None, the fallback reads F_Previous_tab,
								// which already holds the current tab index at this point.
								AL4_object.Object_assign_hard(ref Pa, ((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj((int)((C_Color_commander)THIS.hard_link.Obj).F_Previous_tab).Obj);
							}
							AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Last_active, ((C_Color_commander)THIS.hard_link.Obj).F_Prev_active.Obj);
							AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Prev_active, Pa.Obj);
							THIS.Do.M_Any_change();
						}
					}
					break;
				// Changes in the address box need no pane work; only the status bar is updated
				// below.
				case 3:
					break;
				// Any other sender is forwarded to the current prototype.
				default:
					((C_Prototype)THIS.Do.M_Current_proto().Obj).Do.M_Selection_change(THIS.Do.M_sender_alias());
					break;
			}
			// The status bar is refreshed after every handled case except the early returns in
			// cases 0 and 1.
			THIS.Do.M_Update_status();
			}
			catch (System.OutOfMemoryException ex)
			{
				// The error is reported in every case. A nested call rethrows so the outer handler
				// also unwinds, while the outermost call (counter 1) swallows it and returns.
				AL4_system.Any_exception(ex);
				if (AL4_system.Recursion_counter > 1)
				{
					throw;
				}
				else
				{
					return;
				}
			}
			catch (TooDeepRecursionException ex)
			{
				AL4_system.Any_exception(ex);
				if (AL4_system.Recursion_counter > 1)
				{
					throw;
				}
				else
				{
					return;
				}
			}
			finally
			{
				// The counter is restored first, then every held reference is released; New_State
				// is a structure, so it is discarded rather than dereferenced.
				AL4_system.Recursion_counter--;
				File.Ref_dec_hard();
				Prev_proto.Ref_dec_hard();
				New_State.Discard_struct();
				New_proto.Ref_dec_hard();
				Pa.Ref_dec_hard();
			}
		}

		/// <summary>
		/// User code. Makes the specified X_Line visible in the editor.
		/// </summary>
		/// <param name="X_Line">The x_ line.</param>
		public virtual void M_Make_line_visible(long X_Line)
		{
			if (((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Top_line() > X_Line)
			{
				((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Set_top_line(C_Sorting.M_Max1(C_Sorting.M_Min1(X_Line, ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Count() - ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Lines_visible()), 0));
			}
			else
			 if (((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Top_line() + ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Lines_visible() - 1 < X_Line)
			{
				((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Set_top_line(C_Sorting.M_Max1((X_Line - ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Lines_visible() + 1), 0));
			}
		}

		/// <summary>
		/// User code. Paint only my stuff, base class calls default.
		/// </summary>
		public override void M_paint()
		{
			// Same re-entry guard as in M_selection_change.
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;
			double Old_status_width = 0.0;
			Ref_obj Current = C_Prototype.NoneObj_C_Prototype.hard_link;
			 try
			 {
			int sender_case = -1;
			string sender_alias = THIS.Do.M_sender_alias();
			// Aliases map to paint cases; SIZER maps to 0 and is painted by nothing here, while
			// unknown aliases reach the base painter.
			switch (sender_alias + '\0')
			{
			case "STATUS\0":
				sender_case = 1;
				break;
			
			case "FILTERS\0":
				sender_case = 2;
				break;
			
			case "EDITOR\0":
				sender_case = 3;
				break;
			
			case "EDITOR_2\0":
				sender_case = 4;
				break;
			
			case "SIZER\0":
				sender_case = 0;
				break;
			}
			switch (sender_case)
			{
				case 1:
					// The prototype draws its status and returns the width used; a hint or short
					// message, if either is non-empty, is painted 10 units to the right of it.
					Old_status_width = ((C_Prototype)THIS.Do.M_Current_proto().Obj).Do.M_Paint_status();
					if ((("".Equals(((C_Color_commander)THIS.hard_link.Obj).F_Hint)==false) || ("".Equals(((C_Color_commander)THIS.hard_link.Obj).F_Short_message)==false)))
					{
						THIS.Do.M_paint_hint(Old_status_width + 10);
					}
					break;
				case 2:
					((C_Prototype)THIS.Do.M_Current_proto().Obj).Do.M_Paint_filters();
					break;
				case 3:
					// Virtual prototypes skip content painting, but post-paint always runs.
					// F_scale_applied is set after the main editor has painted.
					AL4_object.Object_assign_hard(ref Current, THIS.Do.M_Current_proto().Obj);
					Current.Ref_dec_hard();
					if ((((C_Prototype)Current.Obj).Do.M_Virtual()==false))
					{
						((C_Prototype)Current.Obj).Do.M_Paint_content();
					}
					((C_Prototype)Current.Obj).Do.M_Post_paint();
					((C_Color_commander)THIS.hard_link.Obj.write).F_scale_applied = true;
					break;
				case 4:
					// The split directory is painted with F_Editor temporarily pointing at
					// F_Editor_2, so its paint code draws into the second editor; the finally
					// block restores the main editor even if painting throws.
					AL4_object.Object_assign_hard(ref Current, ((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj);
					{ Ref_obj old_editor = C_Paint_table.NoneObj_C_Paint_table.hard_link;
					AL4_object.Object_assign_hard(ref old_editor, ((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj);
					try {
						AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Editor, ((C_Color_commander)THIS.hard_link.Obj).F_Editor_2.Obj);
						if ((((C_Prototype)Current.Obj).Do.M_Virtual()==false))
						{
							((C_Prototype)Current.Obj).Do.M_Paint_content();
						}
						((C_Prototype)Current.Obj).Do.M_Post_paint();
					} finally { AL4_object.Object_assign_hard(ref ((C_Color_commander)THIS.hard_link.Obj.write).F_Editor, old_editor.Obj); } }
					break;
				case 0:
					break;
				default:
					base.M_paint();
					break;
			}
			}
			catch (TooDeepRecursionException ex)
			{
				// Only the recursion error is caught here; it is rethrown when nested and
				// swallowed at the outermost level.
				AL4_system.Any_exception(ex);
				if (AL4_system.Recursion_counter > 1)
				{
					throw;
				}
				else
				{
					return;
				}
			}
			finally
			{
				// Current is released here even on error, since it may have been reassigned in
				// case 3 or 4.
				AL4_system.Recursion_counter--;
				Current.Ref_dec_hard();
			}
		}

		/// <summary>
		/// Sends a single item's painting to the prototype that owns the sender's pane, then always
		/// calls the base item painter. Tabs paint through the prototype of the tab being drawn, or
		/// of the current tab when F_Drawing_tab is negative; EDITOR uses the current prototype and
		/// EDITOR_2 its split directory.
		/// </summary>
		public override void M_paint_item()
		{
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;
			 try
			 {
			long Drawing_tab = 0;


			// A negative F_Drawing_tab means no specific tab is being drawn, so the current tab's
			// prototype is used.
			if (("TABS".Equals(THIS.Do.M_sender_alias())))
			{
				Drawing_tab = ((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).F_Drawing_tab;
				if (Drawing_tab<0)
				{
					Drawing_tab = ((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Current();
				}
				((C_Prototype)AL4_system.As_obj(((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).F_Data_.get_obj((int)Drawing_tab), C_Prototype.NoneObj_C_Prototype.hard_link).Obj).Do.M_Paint_item(THIS.Do.M_sender_alias());
			}
			else
				if ("EDITOR".Equals(THIS.Do.M_sender_alias()))
			{
				((C_Prototype)THIS.Do.M_Current_proto().Obj).Do.M_Paint_item(THIS.Do.M_sender_alias());
			}
			else
				if ("EDITOR_2".Equals(THIS.Do.M_sender_alias()))
			{
				((C_Directory)((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).Do.M_Paint_item(THIS.Do.M_sender_alias());
			}
			// Runs for every sender, including ones matched by none of the branches above.
			base.M_paint_item();
			}
			catch (TooDeepRecursionException ex)
			{
				AL4_system.Any_exception(ex);
				if (AL4_system.Recursion_counter > 1)
				{
					throw;
				}
				else
				{
					return;
				}
			}
			finally
			{
				AL4_system.Recursion_counter--;
			}
		}

		/// <summary>
		/// User code. Do resizing here.
		/// </summary>
		public override void M_resize()
		{
			// Same re-entry guard as the other handlers.
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;
			 try
			 {
			// Controls are laid out first, then flags are set so bounds are saved and a change is
			// processed later, and then the base resize runs.
			THIS.Do.M_do_resize();
			((C_Color_commander)THIS.hard_link.Obj.write).F_need_save_bounds = true;
			((C_Color_commander)THIS.hard_link.Obj.write).F_need_any_change1 = true;
			base.M_resize();
			
			// In compact view the layout depends on the width, so columns are rebuilt after every
			// resize.
			if (((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Compact_view)
			{  // call M_adjust to refresh the editor content
				((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).F_Column.Clear();  // clear the columns because their width must be computed again
				((C_Prototype)THIS.Do.M_Current_proto().Obj).Do.M_Adjust();
			}
			}
			catch (TooDeepRecursionException ex)
			{
				AL4_system.Any_exception(ex);
				if (AL4_system.Recursion_counter > 1)
				{
					throw;
				}
				else
				{
					return;
				}
			}
			finally
			{
				AL4_system.Recursion_counter--;
			}
		}

		/// <summary>
		/// User code. Must set width and height of all plugged controls.
		/// </summary>
		public virtual void M_do_resize()
		{
			// Three rectangle structures are allocated up front and always discarded in the
			// finally block.
			Ref_obj Edit_rect = C_Geometry.St_rect.New();
			Ref_obj Label_address_rect = C_Geometry.St_rect.New();
			Ref_obj Address_rect = C_Geometry.St_rect.New();
			try
			{
			// The address box width equals the COL_ADDRESS column minus its left offset, the
			// favorites width and an 8-unit margin. Example: column 600, left 60, favorites 100
			// gives 432.
			AL4_object.Object_assign_hard(ref Edit_rect, ((C_Edit)((C_Color_commander)THIS.hard_link.Obj).F_Address.Obj).Do.M_Bounds().Obj);
			Edit_rect.Ref_dec_hard();
			((C_Edit)((C_Color_commander)THIS.hard_link.Obj).F_Address.Obj).Do.M_Set_width(THIS.Do.M_Column_width("COL_ADDRESS") - C_Geometry.M_Left(Edit_rect) - ((C_Paint_turtle)((C_Color_commander)THIS.hard_link.Obj).F_Favorites.Obj).Do.M_Width() - 8);
			// Below 250 units of form width, the sizer is measured from the address label's right
			// edge instead of the address box's.
			if (THIS.Do.M_Width() < 250)
			{
				AL4_object.Object_assign_hard(ref Label_address_rect, ((C_Button)((C_Color_commander)THIS.hard_link.Obj).F_Label_address.Obj).Do.M_Bounds().Obj);
				Label_address_rect.Ref_dec_hard();
				((C_Paintbox)((C_Color_commander)THIS.hard_link.Obj).F_Sizer.Obj).Do.M_Set_width(THIS.Do.M_Column_width("COL_ADDRESS") - ((C_Paint_turtle)((C_Color_commander)THIS.hard_link.Obj).F_Favorites.Obj).Do.M_Width() - 8 - C_Geometry.M_Right(Label_address_rect));
			}
			else
			{
				// The address bounds are read here after the width set above, so its right edge
				// reflects the new width.
				AL4_object.Object_assign_hard(ref Address_rect, ((C_Edit)((C_Color_commander)THIS.hard_link.Obj).F_Address.Obj).Do.M_Bounds().Obj);
				Address_rect.Ref_dec_hard();
				((C_Paintbox)((C_Color_commander)THIS.hard_link.Obj).F_Sizer.Obj).Do.M_Set_width(THIS.Do.M_Column_width("COL_ADDRESS") - ((C_Paint_turtle)((C_Color_commander)THIS.hard_link.Obj).F_Favorites.Obj).Do.M_Width() - 8 - C_Geometry.M_Right(Address_rect));
			}
			((C_Edit)((C_Color_commander)THIS.hard_link.Obj).F_Address2.Obj).Do.M_Set_width(THIS.Do.M_Column_width("COL_ADDRESS2") - 4);
			((C_Paintbox)((C_Color_commander)THIS.hard_link.Obj).F_Paint_status.Obj).Do.M_Set_width(THIS.Do.M_Column_width("COL_STATUS") - 4);
			((C_Paintbox)((C_Color_commander)THIS.hard_link.Obj).F_Paint_status.Obj).Do.M_Set_height(13 * ((C_Color_commander)THIS.hard_link.Obj).F_Scale);
			((C_Prototype)THIS.Do.M_Current_proto().Obj).Do.M_Adjust();
			((C_Directory)((C_Directory)AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).Do.M_Adjust();
			}
			finally
			{
				// Each rectangle is discarded once, whichever branch filled it.
				Edit_rect.Discard_struct();
				Label_address_rect.Discard_struct();
				Address_rect.Discard_struct();
			}
		}
	}
}
