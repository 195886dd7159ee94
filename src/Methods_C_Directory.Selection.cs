/*
 * Manages which entries of a directory list are selected, filtered and scrolled into view in a
 * virtual table editor. A selection request is a string of names separated by double-quote
 * characters. M_Want_select stores it with a timestamp, and M_apply_wanted later uses
 * M_Select_items to match it against F_Cat and record the matching indices in F_Selected.
 * M_do_filters rebuilds F_Filtered, which holds the indices of F_Cat that pass the active filters,
 * then resizes the editor and calls M_Adjust to lay out the columns and correct the top line. All
 * scrolling goes through M_set_top. The guarded methods share AL4_system.Recursion_counter,
 * raising it on entry and lowering it in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
	public partial class Methods_C_Directory : Methods_C_Prototype
	{
		/// <summary>
		/// Consumes the pending selection request and does nothing while it is empty. If every name
		/// is now selected, or the request is more than 3000 ms old, the names that were found are
		/// dropped from the request. It then applies the pending show-selection, filter and
		/// top-line requests and refilters. Otherwise the request stays untouched and is retried on
		/// a later call.
		/// </summary>
		public virtual void M_apply_wanted()
		{
			// The temporary lists taken from the pool are handed back in finally.
			List<ArrayAny> a = ArrayAny.allocate_list_temps();
			Ref_obj date_time = C_Date_time.St_date_time.New();
			DynAStr select = new DynAStr();
			long item = 0L;
			long filtered = 0L;
			try
			{
				if("".Equals(THIS.hard_link.Obj.F_want_select))
				{
					return ;
				}
				AL4_object.Object_assign_hard(ref date_time,C_Date_time.M_Now().Obj);
				date_time.Ref_dec_hard();
				// M_Select_items returns true only when every requested name was found and
				// selected. The age test lets a request that can never be fully met still be
				// processed.
				if(THIS.Do.M_Select_items(THIS.hard_link.Obj.F_want_select) || C_Date_time.M_Milliseconds_diff(date_time,THIS.hard_link.Obj.F_Time_wanted) > 3000)
				{
					// Deleting up to 2147483647 empties the list whatever its length, so the split
					// starts fresh.
					select.Delete_range(0L,2147483647L);
					C_String_functions.M_Split(select,THIS.hard_link.Obj.F_want_select,""+'"');
					// After this loop only the names still missing remain. For example, with a
					// request of a"b"c and with a and c selected, only b is left.
					for(int repeat_count = THIS.hard_link.Obj.F_Selected.Count, i = 0; i < repeat_count; i++)
					{
						item = THIS.hard_link.Obj.F_Selected.get_int(i);
						select.Remove(THIS.hard_link.Obj.F_Cat.get_str((int)item));
					}
					// Once F_finished_1 is set, the unmatched names are dropped, so the request
					// ends even if they never appear.
					if(THIS.hard_link.Obj.F_finished_1)
					{
						select.Clear();
					}
					if(select.Count == 0)
					{
						THIS.hard_link.Obj.write.F_want_select = "";
					}
					else
					{
						// The remaining names are rejoined with the same separator, so the next
						// call can split them again.
						THIS.hard_link.Obj.write.F_want_select = C_String_functions.M_Merge1(FixAStr.new_FixAStr( a,select,0L,select.Count-1),""+'"');
					}
					if(THIS.hard_link.Obj.F_want_show_sel)
					{
						THIS.hard_link.Obj.write.F_want_show_sel = false;
						for(int repeat_count = THIS.hard_link.Obj.F_Filtered.Count, i = 0; i < repeat_count; i++)
						{
							filtered = THIS.hard_link.Obj.F_Filtered.get_int(i);
							// This scrolls so that the last requested name sits mid-view: its
							// filtered index minus half the visible lines. For example, index 40
							// with 20 visible lines gives top 30. When the remainder is empty,
							// nothing is matched.
							if(select.Count > 0 && select.get_str(select.Count-1).Equals(THIS.hard_link.Obj.F_Cat.get_str((int)filtered)))
							{
								THIS.hard_link.Obj.write.F_Want_top = i-AL4_system.Safe_div_int(THIS.hard_link.Obj.F_Main_.Obj.F_Editor.Obj.Do.M_Lines_visible(),2L);
								break;
							}
						}
					}
					// The filter request is applied once and then cleared. The filters are rebuilt
					// before the named filter is activated.
					if(!"".Equals(THIS.hard_link.Obj.F_Want_filter))
					{
						THIS.Do.M_Rebuild_filters(true);
						THIS.Do.M_Activate_filters(THIS.hard_link.Obj.F_Want_filter);
						THIS.hard_link.Obj.write.F_Want_filter = "";
					}
					// -1 means no top line was requested. A requested top is applied only if it
					// lies in 0..F_Filtered.Count-1, differs from the current top and no wheel
					// scroll has just happened.
					if(THIS.hard_link.Obj.F_Want_top != THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line() && 0L <= THIS.hard_link.Obj.F_Want_top && THIS.hard_link.Obj.F_Want_top < THIS.hard_link.Obj.F_Filtered.Count && !THIS.hard_link.Obj.F_after_wheel)
					{
						THIS.Do.M_set_top(THIS.hard_link.Obj.F_Want_top,false);
					}
					THIS.hard_link.Obj.write.F_Want_top = -1L;
					THIS.Do.M_do_filters();
				}
			}
			finally
			{
				date_time.Discard_struct();
				select.Clear();
				ArrayAny.release_temp_lists(a);
			}
		}
		/// <summary>
		/// Walks every index of F_Cat, adds each passing index that is missing from F_Filtered and
		/// removes each failing one. F_changed_filtered is set on either change. Because indices
		/// are added only when absent, F_Filtered holds no duplicates. An empty result returns
		/// before the editor is resized or adjusted.
		/// </summary>
		public virtual void M_do_filters()
		{
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;	////Patch-178_en
			Ref_obj date_time = C_Date_time.St_date_time.New();
			long n = 0L;
			long m = 0L;
			try
			{
				try
				{
					// One timestamp is taken for the whole pass, so every entry is tested against
					// the same moment.
					AL4_object.Object_assign_hard(ref date_time,C_Date_time.M_Now().Obj);
					date_time.Ref_dec_hard();
					for(int repeat_count = THIS.hard_link.Obj.F_Cat.Count, i = 0; i < repeat_count; i++)
					{
						THIS.hard_link.Obj.F_Cat.get_str(i);
						if(THIS.Do.M_satisfying_to_filter(i,date_time))
						{
							if(THIS.hard_link.Obj.F_Filtered.IndexOf(i) < 0)
							{
								THIS.hard_link.Obj.write.F_changed_filtered = true;
								THIS.hard_link.Obj.write.F_Filtered.Add(i);
							}
						}
						else
						{
							n = THIS.hard_link.Obj.F_Filtered.IndexOf(i);
							if(n >= 0)
							{
								THIS.hard_link.Obj.write.F_changed_filtered = true;
								THIS.hard_link.Obj.F_Filtered.Delete((int)n);
							}
						}
					}
					if(THIS.hard_link.Obj.F_Filtered.Count == 0)
					{
						return ;
					}
					// Compact view shows M_Lines_p()+1 rows, while detailed view shows one row per
					// filtered entry.
					if(THIS.hard_link.Obj.F_Compact_view)
					{
						m = THIS.Do.M_Lines_p()+1;
					}
					else
					{
						m = THIS.hard_link.Obj.F_Filtered.Count;
					}
					if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Count() != m)
					{
						THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_lines_count(m);
					}
					if(THIS.hard_link.Obj.F_changed_filtered)
					{
						// The list is re-sorted only when its membership changed.
						THIS.Do.M_Data_sort(THIS.hard_link.Obj.F_Filtered.Count);
					}
					// After a wheel scroll the user's position is left alone. Otherwise a
					// right-button sort with nothing selected jumps to the start or the end
					// depending on the sort direction. A list that fits the view goes to the top.
					if(!THIS.hard_link.Obj.F_after_wheel)
					{
						if(THIS.hard_link.Obj.F_sort_by_rmb && THIS.hard_link.Obj.F_Selected.Count == 0)
						{
							if(THIS.Do.M_Sort_descendant())
							{
								THIS.Do.M_set_top(0L,true);
							}
							else
							{
								THIS.Do.M_set_top(THIS.hard_link.Obj.F_Edit_.Obj.F_Lines_count-THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible()-1,true);
							}
						}
						else if(THIS.Do.M_Lines_p() <= THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible() && THIS.hard_link.Obj.F_Selected.Count == 0)
						{
							THIS.Do.M_set_top(0L,true);
						}
						else if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line()+THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible()-1 > THIS.Do.M_Lines_p())
						{
							THIS.Do.M_set_top(C_Sorting.M_Max1(THIS.Do.M_Lines_p()-THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible()+1,0),true);
						}
					}
					// M_Adjust calls back into this method, but its F_adjusting flag makes that
					// inner M_Adjust call return early.
					THIS.Do.M_Adjust();
				}
				catch(OutOfMemoryException e)
				{
					// The exception is reported and rethrown only when another guarded call is on
					// the stack, that is, when the counter including this call exceeds 1. At the
					// outermost level it is swallowed.
					AL4_system.Any_exception(e);	////Patch-179_en
					if(AL4_system.Recursion_counter > 1)	////Patch-180_en
					{
						throw;	////Patch-181_en
					}
					return ;	////Patch-8183_en
				}
				catch(TooDeepRecursionException e)
				{
					AL4_system.Any_exception(e);	////Patch-182_en
					if(AL4_system.Recursion_counter > 1)	////Patch-183_en
					{
						throw;	////Patch-184_en
					}
					return ;	////Patch-8190_en
				}
			}
			finally
			{
				// Decrementing in finally keeps the counter balanced on early returns and on
				// exceptions.
				AL4_system.Recursion_counter--;	////Patch-185_en
				date_time.Discard_struct();
			}
		}
		/// <summary>
		/// Returns true, wrapped in the same recursion-counter guard as the other overrides.
		/// </summary>
		public override bool M_Show_filters()
		{
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;	////Patch-186_en
			bool Result = false;
			try
			{
				Result = true;	////Patch-187_en
				return Result;	////Patch-188_en
			}
			catch(TooDeepRecursionException e)
			{
				AL4_system.Any_exception(e);	////Patch-189_en
				if(AL4_system.Recursion_counter > 1)	////Patch-190_en
				{
					throw;	////Patch-191_en
				}
				return false;	////Patch-8192_en
			}
			finally
			{
				AL4_system.Recursion_counter--;	////Patch-193_en
			}
		}
		/// <summary>
		/// Returns at once when the top already equals X_Value. Unless X_ignore_time is set, calls
		/// within 100 ms of the previous successful set are ignored, which throttles repeated
		/// scrolling. It sets both the top line and the current line, then repaints.
		/// </summary>
		public virtual void M_set_top(long X_Value, bool X_ignore_time)
		{
			Ref_obj now = C_Date_time.St_date_time.New();
			try
			{
				if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line() == X_Value)
				{
					return ;
				}
				AL4_object.Object_assign_hard(ref now,C_Date_time.M_Now().Obj);
				now.Ref_dec_hard();
				if(!X_ignore_time && C_Date_time.M_Milliseconds_diff(now,THIS.hard_link.Obj.F_Time_set_top) < 100)
				{
					return ;
				}
				THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_top_line(AL4_system.Safe_rest(X_Value,THIS.Do.M_Lines_p()));
				THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_current_line(AL4_system.Safe_rest(X_Value,THIS.Do.M_Lines_p()));
				THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
				// M_Adjust also reads this timestamp and skips its own scroll corrections for 5
				// seconds afterwards.
				AL4_object.Object_assign_hard(ref ((C_Directory)THIS.hard_link.Obj.write).F_Time_set_top,C_Date_time.M_Now().Obj);
				THIS.hard_link.Obj.F_Time_set_top.Ref_dec_hard();
			}
			finally
			{
				now.Discard_struct();
			}
		}
		/// <summary>
		/// Stores the request and its time. M_apply_wanted treats the request as expired once it is
		/// more than 3000 ms old.
		/// </summary>
		public virtual void M_Want_select(string X_What)
		{
			THIS.hard_link.Obj.write.F_want_select = X_What;
			AL4_object.Object_assign_hard(ref ((C_Directory)THIS.hard_link.Obj.write).F_Time_wanted,C_Date_time.M_Now().Obj);
			THIS.hard_link.Obj.F_Time_wanted.Ref_dec_hard();
		}
		/// <summary>
		/// M_apply_wanted consumes this flag once, scrolling to the last requested name.
		/// </summary>
		public virtual void M_Want_show_sel()
		{
			THIS.hard_link.Obj.write.F_want_show_sel = true;
		}
		/// <summary>
		/// Adds the index only if it is absent, so F_Selected holds no duplicates. Out-of-memory
		/// errors are swallowed at the outermost level.
		/// </summary>
		public virtual void M_select_item(long X_item)
		{
			try
			{
				if(THIS.hard_link.Obj.F_Selected.IndexOf(X_item) >= 0)
				{
					return ;
				}
				THIS.hard_link.Obj.write.F_Selected.Add(X_item);
			}
			catch(OutOfMemoryException e)
			{
				AL4_system.Any_exception(e);	////Patch-8212_en
				if(AL4_system.Recursion_counter > 1)	////Patch-8213_en
				{
					throw;	////Patch-8214_en
				}
			}
		}
		/// <summary>
		/// While a scan is still running and the catalog is empty, the request is deferred through
		/// M_Want_select and false is returned. Otherwise each entry of F_Cat whose name appears in
		/// the request is selected. The old selection is cleared only on the first match, so a
		/// request that matches nothing leaves the previous selection intact.
		/// </summary>
		public override bool M_Select_items(string X_Item)
		{
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;	////Patch-194_en
			bool Result = false;
			DynAStr temp = new DynAStr();
			bool clear = false;
			string cat_name = "";
			try
			{
				if(THIS.hard_link.Obj.F_Cat.Count == 0 && THIS.hard_link.Obj.F_Is_scanning)
				{
					THIS.Do.M_Want_select(X_Item);
					return Result;	////Patch-195_en
				}
				temp.Delete_range(0L,2147483647L);
				C_String_functions.M_Split(temp,X_Item,""+'"');
				clear = true;
				int repeat_count = THIS.hard_link.Obj.F_Cat.Count;
				int i = 0;
				while(i < repeat_count)
				{
					cat_name = THIS.hard_link.Obj.F_Cat.get_str(i);
					if(temp.IndexOf(cat_name) >= 0)
					{
						if(clear)
						{
							clear = false;
							THIS.hard_link.Obj.F_Selected.Clear();
						}
						Result = true;	////Patch-196_en
						THIS.Do.M_select_item(i);
					}
					i++;
				}
				// The result counts as success only when the selection count equals the number of
				// requested names. For example, a request of a"b with only a present gives 1
				// against 2, so the result is false.
				if(Result && THIS.hard_link.Obj.F_Selected.Count != temp.Count)
				{
					Result = false;	////Patch-8221_en
				}
				THIS.hard_link.Obj.F_Main_.Obj.F_Editor.Obj.Do.M_Invalidate_all();
				if(THIS.hard_link.Obj.F_Selected.Count == 0)
				{
					return Result;	////Patch-197_en
				}
				// M_make_selected_visible reads F_Selected at position 0, so it is reached only
				// when something is selected.
				THIS.Do.M_make_selected_visible();
				return Result;	////Patch-198_en
			}
			catch(TooDeepRecursionException e)
			{
				AL4_system.Any_exception(e);	////Patch-199_en
				if(AL4_system.Recursion_counter > 1)	////Patch-200_en
				{
					throw;	////Patch-201_en
				}
				return false;	////Patch-8222_en
			}
			finally
			{
				AL4_system.Recursion_counter--;	////Patch-202_en
				temp.Clear();
			}
		}
		/// <summary>
		/// Finds the row of the first selected index in F_Filtered and makes it the current line.
		/// It scrolls just enough to show it. For example, with i = 45, top 10 and 20 visible
		/// lines, 10+20 &lt; 45 gives a top of max(45-20+1,0) = 26.
		/// </summary>
		public virtual void M_make_selected_visible()
		{
			long filtered = 0L;
			for(int repeat_count = THIS.hard_link.Obj.F_Filtered.Count, i = 0; i < repeat_count; i++)
			{
				filtered = THIS.hard_link.Obj.F_Filtered.get_int(i);
				if(filtered == THIS.hard_link.Obj.F_Selected.get_int(0))
				{
					THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_current_line(AL4_system.Safe_rest(i,THIS.Do.M_Lines_p()));
					if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line() > i)
					{
						THIS.Do.M_set_top(i,false);
						return ;
					}
					else if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line()+THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible() < i)
					{
						THIS.Do.M_set_top(C_Sorting.M_Max1(i-THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible()+1,0),false);
						return ;
					}
					return ;
				}
			}
			// If the entry is hidden by filters, all active filters are cleared, the list is
			// refiltered and the search is repeated once.
			if(THIS.hard_link.Obj.F_Active_filters.Count > 0)
			{
				THIS.hard_link.Obj.F_Active_filters.Clear();
				THIS.Do.M_do_filters();
				for(int repeat_count = THIS.hard_link.Obj.F_Filtered.Count, i = 0; i < repeat_count; i++)
				{
					filtered = THIS.hard_link.Obj.F_Filtered.get_int(i);
					if(filtered == THIS.hard_link.Obj.F_Selected.get_int(0))
					{
						THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_current_line(AL4_system.Safe_rest(i,THIS.Do.M_Lines_p()));
						if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line() > i)
						{
							THIS.Do.M_set_top(i,false);
							return ;
						}
						else if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line()+THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible() < i)
						{
							THIS.Do.M_set_top(C_Sorting.M_Max1(i-THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible()+1,0),false);
							return ;
						}
						return ;
					}
				}
			}
		}
		/// <summary>
		/// Keeps the line height at 14 points times F_Scale and lays out the columns for detailed
		/// or compact view. F_adjusting makes nested calls return after the line-height check only.
		/// </summary>
		public override void M_Adjust()
		{
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;	////Patch-203_en
			bool is_virtual = false;
			double w = 0;
			long lines_total = 0L;
			double col_w = 0;
			long column = 0L;
			Ref_obj now = C_Date_time.St_date_time.New();
			Ref_obj rect = C_Geometry.St_rect.New();
			Ref_obj p = C_Geometry.St_point.New();
			try
			{
				try
				{
					if(!C_Mathematics.M_Near(THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height,C_AL4_form.M_Pixels(C_AL4_form.M_Points(14*THIS.hard_link.Obj.F_Main_.Obj.F_Scale))))
					{
						THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_line_height(C_AL4_form.M_Pixels(C_AL4_form.M_Points(14*THIS.hard_link.Obj.F_Main_.Obj.F_Scale)));	////Patch-205_en
						////Patch-204_en
					}
					if(THIS.hard_link.Obj.F_adjusting)
					{
						return ;	////Patch-8223_en
					}
					{
						bool was_adjusting = THIS.hard_link.Obj.F_adjusting;
						try
						{
							THIS.hard_link.Obj.write.F_adjusting = true;
							THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_show_header(!THIS.hard_link.Obj.F_Compact_view);
							THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_virtual(true);
							if(!THIS.hard_link.Obj.F_Compact_view)
							{
								// Detailed view needs four columns. A first caption of "0" marks
								// columns left over from the compact layout, whose captions are
								// column numbers starting at 0.
								if(THIS.hard_link.Obj.F_Edit_.Obj.F_Column.Count != 4 || "0".Equals(((C_Paint_table.St_column)THIS.hard_link.Obj.F_Edit_.Obj.F_Column.get_obj(0).Obj).f_Caption))
								{
									{
										bool was_switching = THIS.hard_link.Obj.F_switching;
										try
										{
											THIS.hard_link.Obj.write.F_switching = true;
											THIS.hard_link.Obj.F_Edit_.Obj.F_Column.Clear();
											THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Add_column(" "+AL4_system.Localize_str[C_Directory.First_localize_item_C_Directory],0L,170);
											THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Add_column(AL4_system.Localize_str[1+C_Directory.First_localize_item_C_Directory],1L,20);
											THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Add_column(AL4_system.Localize_str[2+C_Directory.First_localize_item_C_Directory]+" ",2L,70);
											THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Add_column(" "+AL4_system.Localize_str[3+C_Directory.First_localize_item_C_Directory],0L,90);
											is_virtual = true;
											THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
										}
										finally
										{
											THIS.hard_link.Obj.write.F_switching = was_switching;
										}
									}
								}
								// Saved widths are restored only right after a rebuild. The widths
								// are then saved again by M_save_detailed_col.
								if(is_virtual && THIS.hard_link.Obj.F_Save_detailed_col.Count > 0)
								{
									int repeat_count = THIS.hard_link.Obj.F_Save_detailed_col.Count;
									int i = 0;
									while(i < repeat_count)
									{
										w = THIS.hard_link.Obj.F_Save_detailed_col.get_real(i);
										THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_column_width(i,w);
										i++;
									}
								}
								THIS.Do.M_save_detailed_col();
								if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Count() != THIS.hard_link.Obj.F_Filtered.Count)
								{
									THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_lines_count(THIS.hard_link.Obj.F_Filtered.Count);
								}
								lines_total = THIS.hard_link.Obj.F_Filtered.Count;
							}
							else
							{
								lines_total = THIS.Do.M_Lines_p()+1;
								if(THIS.hard_link.Obj.F_Edit_.Obj.F_Column.Count != THIS.hard_link.Obj.F_Columns)
								{
									THIS.hard_link.Obj.F_Edit_.Obj.F_Column.Clear();
									// Each compact column takes an equal share of the actual width
									// minus 120. For example, 900 wide with 6 columns gives 130.
									// If the share falls below 30, the client width is split
									// instead.
									col_w = AL4_system.Safe_div(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Actual_width()-120,THIS.hard_link.Obj.F_Columns);
									if(col_w < 30)
									{
										col_w = AL4_system.Safe_div(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Client_width(),THIS.hard_link.Obj.F_Columns);
									}
									long column_count = THIS.hard_link.Obj.F_Columns-1;
									column_count++;
									column = 0L;
									while(column < column_count)
									{
										THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Add_column(AL4_system.Str((double) column) ?? "",0L,col_w);
										column++;
									}
									if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Count() != lines_total)
									{
										THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_lines_count(lines_total);
									}
									THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
								}
							}
							if(!C_Mathematics.M_Near(THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height,C_AL4_form.M_Pixels(C_AL4_form.M_Points(14*THIS.hard_link.Obj.F_Main_.Obj.F_Scale))))
							{
								THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_line_height(C_AL4_form.M_Pixels(C_AL4_form.M_Points(14*THIS.hard_link.Obj.F_Main_.Obj.F_Scale)));
							}
							AL4_object.Object_assign_hard(ref now,C_Date_time.M_Now().Obj);
							now.Ref_dec_hard();
							// These corrections run only once 5 seconds have passed since the last
							// M_set_top. They keep the current line inside the view and pull back
							// a top that lies past the end while the mouse pointer is within the
							// screen bounds.
							if(C_Date_time.M_Seconds_diff(now,THIS.hard_link.Obj.F_Time_set_top) >= 5)
							{
								if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current() >= 0)
								{
									if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line() > THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current())
									{
										THIS.Do.M_set_top(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current(),false);
									}
									else if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current() >= THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line()+THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible())
									{
										THIS.Do.M_set_top(C_Sorting.M_Max1(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Current()-THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible()+1,0),false);
									}
								}
								AL4_object.Object_assign_hard(ref rect,C_Screen.M_Bounds().Obj);
								rect.Ref_dec_hard();
								AL4_object.Object_assign_hard(ref p,C_Form.M_Mouse_cur().Obj);
								p.Ref_dec_hard();
								if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line() > THIS.hard_link.Obj.F_Filtered.Count-THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible()+1 && C_Geometry.M_Contains(rect,p))
								{
									THIS.Do.M_set_top(C_Sorting.M_Max1(THIS.Do.M_Lines_p()-THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible()+1,0),false);
								}
							}
							// M_do_filters calls M_Adjust again, and that call stops at the
							// F_adjusting check.
							THIS.Do.M_do_filters();
							if(!C_Mathematics.M_Near(THIS.hard_link.Obj.F_Edit_.Obj.F_Caret_offset,-4))
							{
								THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_caret_offset(-4);
							}
							// When every row fits in the view, the top is reset to 0.
							if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible() >= lines_total && THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line() > 0)
							{
								THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_top_line(0L);
							}
						}
						finally
						{
							// The previous flag value is restored in finally, so later calls can
							// adjust again even after an exception.
							THIS.hard_link.Obj.write.F_adjusting = was_adjusting;
						}
					}
				}
				catch(TooDeepRecursionException e)
				{
					AL4_system.Any_exception(e);	////Patch-206_en
					if(AL4_system.Recursion_counter > 1)	////Patch-207_en
					{
						throw;	////Patch-208_en
					}
					return ;	////Patch-8231_en
				}
			}
			finally
			{
				AL4_system.Recursion_counter--;	////Patch-209_en
				now.Discard_struct();
				rect.Discard_struct();
				p.Discard_struct();
			}
		}
	}
}
