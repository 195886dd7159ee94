/*
 * Routes mouse double-clicks, mouse-wheel turns, tab closing and menu choices for a form with two
 * editor tables and a tab strip. Clicks and wheel turns go to the current prototype, to the split
 * pane of the current directory, or to the tab strip, chosen by sender alias or by which control's
 * bounds hold the mouse. M_menu_item only records the chosen alias and starts a menu timer.
 * M_execute_menu_item runs the stored item with the active editor swapped in, then restores the
 * fields it changed. Most entry points share AL4_system.Recursion_counter, raising it on entry and
 * lowering it in finally.
 */
using System;
using System.Windows.Forms;

using AL4;

namespace EvviTor
{
	public partial class Methods_C_Color_commander: Methods_C_Form_common
	{

		public override void M_mouse_double_click()
		{
			// The shared counter is checked before it is raised, so the call that would pass
			// Max_recursion_deep throws without changing the count.
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();

			AL4_system.Recursion_counter++;
			// Both points are allocated before the try so the finally can discard them whichever
			// branch ran.
			Ref_obj point= C_Geometry.St_point.New();
			Ref_obj point_1= C_Geometry.St_point.New();

			try
			{
				try
				{
					// assignment1
					AL4_object.Object_assign_hard(ref ((C_Color_commander) THIS.write).F_Time_mouse_up, C_Date_time.St_date_time.New().Obj);
					// "EDITOR" goes to the current prototype and "EDITOR_2" to the split pane of
					// the current directory; any other alias falls back to the base handler.
					switch (THIS.Do.M_sender_alias())
					{
						case "EDITOR":
							AL4_object.Object_assign_hard(ref point, THIS.Do.M_mouse().Obj);
							point.Ref_dec_hard();
							((C_Prototype) THIS.Do.M_Current_proto().Obj).Do.M_Mouse_double_click(point, THIS.Do.M_mouse_button());
							break;
						case "EDITOR_2":
							AL4_object.Object_assign_hard(ref point_1, THIS.Do.M_mouse().Obj);
							point_1.Ref_dec_hard();
							((C_Directory) ((C_Directory) AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).Do.M_Mouse_double_click(point_1, THIS.Do.M_mouse_button());
							break;
						default:
							base.M_mouse_double_click();
							break;
					}
				}
				catch (TooDeepRecursionException e1)
				{
					// raise2
					AL4_system.Any_exception(e1);
					// filter3
					if (AL4_system.Recursion_counter > 1)
						throw;
					// Only the outermost call, with the counter at 1, swallows the reported
					// exception; nested calls rethrow so it unwinds to the top.
					return;
				}
			}
			finally
			{
				// finally3
				AL4_system.Recursion_counter--;
				point.Discard_struct();
				point_1.Discard_struct();
			}
		}

		public override bool M_mouse_wheel()
		{
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();

			AL4_system.Recursion_counter++;
			bool Result = false;

			try
			{
				// assignment1
				Result = THIS.Do.M_Mouse_wheel1(THIS.Do.M_vertical_wheel());
				THIS.Do.M_Show();
				return Result;
			}
			catch (TooDeepRecursionException e1)
			{
				// raise2
				AL4_system.Any_exception(e1);
				// filter3
				if (AL4_system.Recursion_counter > 1)
					throw;
				return false;
			}
			finally
			{
				// finally3
				AL4_system.Recursion_counter--;
			}
		}

		/// <summary>
		/// Returns true only when the turn was passed to a prototype or a split pane; zooming and
		/// tab switching return false.
		/// </summary>
		public virtual bool M_Mouse_wheel1(double X_V)
		{
			bool Result = false;
			double scale= 0;
			Ref_obj rect= C_Geometry.St_rect.New();
			Ref_obj point= C_Geometry.St_point.New();
			long delta= 0;
			long index= 0;
			Ref_obj rect_1= C_Geometry.St_rect.New();
			Ref_obj point_1= C_Geometry.St_point.New();
			Ref_obj rect_2= C_Geometry.St_rect.New();
			Ref_obj point_2= C_Geometry.St_point.New();
			Ref_obj rect_3= C_Geometry.St_rect.New();
			Ref_obj point_3= C_Geometry.St_point.New();

			try
			{
				// Ctrl plus wheel zooms: a positive X_V divides the scale by 1.1 and any other
				// value multiplies it, then the result is clamped to 0.2..4. For example, 3.8
				// times 1.1 gives 4.18, which becomes 4.
				if (((C_Form.St_key_info) THIS.F_Key.Obj).f_Ctrl)
				{
					// Zoom is skipped while F_scale_applied is false, and each zoom clears it
					// again.
					if (!THIS.F_scale_applied)
						return Result;

					scale= 0;

					if (X_V > 0)
						scale= AL4_system.Safe_div(THIS.F_Scale, 1.1);
					else
						scale= THIS.F_Scale * 1.1;

					THIS.Do.M_Set_scale(C_Sorting.M_Minimum_of_two_values(C_Sorting.M_Maximum_of_two_values(scale, 0.2), 4));
					((C_Color_commander) THIS.write).F_scale_applied= false;
					THIS.Do.M_save_session();
					return Result;
				}

				// assignment1
				AL4_object.Object_assign_hard(ref rect, ((C_Paint_tabs) THIS.F_Tabs.Obj).Do.M_Bounds().Obj);
				rect.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref point, THIS.Do.M_mouse().Obj);
				point.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref rect_1, ((C_Paint_table) THIS.F_Editor.Obj).Do.M_Bounds().Obj);
				rect_1.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref point_1, THIS.Do.M_mouse().Obj);
				point_1.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref rect_2, ((C_Paintbox) THIS.F_Paint_status.Obj).Do.M_Bounds().Obj);
				rect_2.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref point_2, THIS.Do.M_mouse().Obj);
				point_2.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref rect_3, ((C_Paint_table) THIS.F_Editor_2.Obj).Do.M_Bounds().Obj);
				rect_3.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref point_3, THIS.Do.M_mouse().Obj);
				point_3.Ref_dec_hard();

				// Over the tab strip, a negative X_V moves to the next tab and any other value to
				// the previous one. The index is clamped to 0..Count-1, so at tab 0 a move back
				// gives -1 and becomes 0.
				if (C_Geometry.M_Contains(rect, point))
				{
					if (X_V < 0)
						delta= 1;
					else
						delta= -1;

					index= C_Sorting.M_Max1(C_Sorting.M_Min1((long) (((C_Paint_tabs) THIS.F_Tabs.Obj).Do.M_Current() + delta), (long) (((C_Paint_tabs) THIS.F_Tabs.Obj).Do.M_Count() - 1)), 0);
					((C_Paint_tabs) THIS.F_Tabs.Obj).Do.M_Select(index);
					THIS.Do.M_Select_tab(index);
				}
				else if (C_Geometry.M_Contains(rect_1, point_1) || (! THIS.Do.M_splitting_2_dirs() && C_Geometry.M_Contains(rect_2, point_2)))
				{
					// The status box counts as part of the first editor only when
					// M_splitting_2_dirs is false.
					Result= true;
					((C_Prototype) THIS.Do.M_Current_proto().Obj).Do.M_Mouse_wheel(THIS.Do.M_vertical_wheel());
				}
				else if (C_Geometry.M_Contains(rect_3, point_3))
				{
					Result= true;
					((C_Directory) ((C_Directory) AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).Do.M_Mouse_wheel(THIS.Do.M_vertical_wheel());
				}

				return Result;
			}
			finally
			{
				rect.Discard_struct();
				point.Discard_struct();
				rect_1.Discard_struct();
				point_1.Discard_struct();
				rect_2.Discard_struct();
				point_2.Discard_struct();
				rect_3.Discard_struct();
				point_3.Discard_struct();
			}
		}

		/// <summary>
		/// Closing a tab remembers its path, drops the prototype from the active history, deletes
		/// the tab and selects the tab now at the same index.
		/// </summary>
		public virtual void M_close_tab()
		{
			string path= "";
			long index_curr= 0;
			Ref_obj proto_curr= C_Prototype.NoneObj_C_Prototype.hard_link;
			long i= 0;

			try
			{
				try
				{
					// assignment1
					path= ((C_Prototype) THIS.Do.M_Current_proto().Obj).F_Path;
					// Removing before adding moves a path that is already listed to the end; past
					// 10 entries, the oldest at index 0 is dropped.
					THIS.F_closed_list.Remove(path);
					((C_Color_commander) THIS.write).F_closed_list.Add(path);

					if (THIS.F_closed_list.Count > 10)
						THIS.F_closed_list.Delete(0);

					((C_Color_commander) THIS.write).F_Previous_tab= -1;
					// The index is saved before deletion so the neighbour that slides into its
					// place gets selected.
					index_curr= ((C_Paint_tabs) THIS.F_Tabs.Obj).Do.M_Current();

					// assignment3
					AL4_object.Object_assign_hard(ref proto_curr, AL4_system.As_obj(((C_Paint_tabs) THIS.F_Tabs.Obj).F_Data_.get_obj((int) ((C_Paint_tabs) THIS.F_Tabs.Obj).Do.M_Current()), C_Prototype.NoneObj_C_Prototype.hard_link).Obj);


					// foreach()
					i= THIS.F_History_active.Count - 1; // downward0
					// The loop walks from the last history entry down to index 0, so a deletion
					// never shifts entries still to be checked.
					long step= 0;
					step-= 1;

					while (i > step)
					{
						if (THIS.F_History_active.get_obj((int) i).Obj == proto_curr.Obj)
							THIS.F_History_active.Delete((int) i);

						i--;
					}

					((C_Paint_tabs) THIS.F_Tabs.Obj).Do.M_Delete_tab(((C_Paint_tabs) THIS.F_Tabs.Obj).Do.M_Current());
					THIS.Do.M_update_caption();

					// If the closed tab was the last one, the new last tab is chosen; with no tabs
					// left the index becomes -1.
					if (((C_Paint_tabs) THIS.F_Tabs.Obj).Do.M_Count() <= index_curr)
						index_curr= ((C_Paint_tabs) THIS.F_Tabs.Obj).Do.M_Count() - 1;

					((C_Paint_tabs) THIS.F_Tabs.Obj).Do.M_Select(index_curr);
					THIS.Do.M_Select_tab(index_curr);
				}
				// Exception handling3
				catch (OutOfMemoryException e3)
				{
					// raise4
					AL4_system.Any_exception(e3);
					// filter5
					if (AL4_system.Recursion_counter > 1)
						throw;
					return;
				}
			}
			finally
			{
				// finally5
				proto_curr.Ref_dec_hard();
			}
		}

		/// <summary>
		/// The item is not run here: the alias is copied into F_item_menu and the menu timer is
		/// started.
		/// </summary>
		public override void M_menu_item()
		{
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();

			AL4_system.Recursion_counter++;

			try
			{
				try
				{
					// assignment1
					((C_Color_commander) THIS.write).F_Menu_active= false;
					((C_Color_commander) THIS.write).F_item_menu= THIS.F_menu_alias;
					((C_Timer) THIS.F_Timer_menu.Obj).Do.M_Set_active(true);
				}
				catch (TooDeepRecursionException e1)
				{
					// raise2
					AL4_system.Any_exception(e1);
					// filter3
					if (AL4_system.Recursion_counter > 1)
						throw;
					return;
				}
			}
			finally
			{
				// finally3
				AL4_system.Recursion_counter--;
			}
		}

		public virtual void M_execute_menu_item()
		{
			// Reentry guard: a call made while an item is running returns at once.
			if (THIS.F_executing_menu_item)
				return;

			bool PREV1= THIS.F_executing_menu_item;

			try
			{
				// assignment1
				((C_Color_commander) THIS.write).F_executing_menu_item= true;
				string PREV2= THIS.F_menu_alias;

				try
				{
					// assignment1
					((C_Color_commander) THIS.write).F_menu_alias= THIS.F_item_menu;
					// F_Editor is saved and, if the second editor is active, replaced by it so
					// M_do_menu_item acts on that editor; the finally blocks put back the editor,
					// the alias and the flag.
					Ref_obj table= C_Paint_table.NoneObj_C_Paint_table.hard_link;

					// assignment3
					AL4_object.Object_assign_hard(ref table, THIS.F_Editor.Obj);

					try
					{
						if (THIS.Do.M_Get_active().Obj == THIS.F_Editor_2.Obj)
							AL4_object.Object_assign_hard(ref ((C_Color_commander) THIS.write).F_Editor, THIS.F_Editor_2.Obj);

						THIS.Do.M_do_menu_item();
					}
					finally
					{
						AL4_object.Object_assign_hard(ref ((C_Color_commander) THIS.write).F_Editor, table.Obj); // last
					}
				}
				finally
				{
					((C_Color_commander) THIS.write).F_menu_alias= PREV2; // last
				}
			}
			finally
			{
				((C_Color_commander) THIS.write).F_executing_menu_item= PREV1; // last
			}

			((C_Timer) THIS.F_Timer_refresh.Obj).Do.M_Set_active(true);
		}
	}
}
