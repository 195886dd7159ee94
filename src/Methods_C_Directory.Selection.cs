using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
	public partial class Methods_C_Directory : Methods_C_Prototype
	{
		public virtual void M_apply_wanted()
		{
			List<ArrayAny> a = ArrayAny.allocate_list_temps();
			Ref_obj r0002_date_time = C_Date_time.St_date_time.New();
			DynAStr r0003_select = new DynAStr();
			long r0004_item = 0L;
			long r0005_filtered = 0L;
			try
			{
				// An empty F_want_select means nothing is pending.
				if("".Equals(THIS.hard_link.Obj.F_want_select))
				{
					return ;
				}
				AL4_object.Object_assign_hard(ref r0002_date_time,C_Date_time.M_Now().Obj);
				r0002_date_time.Ref_dec_hard();
				// The pending selection is applied once M_Select_items reports that every
				// requested name matched. If it never does, it is applied anyway after 3000 ms, so
				// a request that cannot be met does not stay pending forever.
				if(THIS.Do.M_Select_items(THIS.hard_link.Obj.F_want_select) || C_Date_time.M_Milliseconds_diff(r0002_date_time,THIS.hard_link.Obj.F_Time_wanted) > 3000)
				{
					r0003_select.Delete_range(0L,2147483647L);
					// Names in a request are separated by a double-quote character. M_Merge1 below
					// joins them with the same separator.
					C_String_functions.M_Split(r0003_select,THIS.hard_link.Obj.F_want_select,""+'"');
					// Names that are already selected are removed, so only unmatched names remain
					// pending.
					for(int r0008_repeat_count = THIS.hard_link.Obj.F_Selected.Count, r0008_i = 0; r0008_i < r0008_repeat_count; r0008_i++)
					{
						r0004_item = THIS.hard_link.Obj.F_Selected.get_int(r0008_i);
						r0003_select.Remove(THIS.hard_link.Obj.F_Cat.get_str((int)r0004_item));
					}
					// Once F_finished_1 is set, the remainder is dropped rather than retried.
					if(THIS.hard_link.Obj.F_finished_1)
					{
						r0003_select.Clear();
					}
					if(r0003_select.Count == 0)
					{
						THIS.hard_link.Obj.write.F_want_select = "";
					}
					else
					{
						THIS.hard_link.Obj.write.F_want_select = C_String_functions.M_Merge1(FixAStr.new_FixAStr( a,r0003_select,0L,r0003_select.Count-1),""+'"');
					}
					if(THIS.hard_link.Obj.F_want_show_sel)
					{
						THIS.hard_link.Obj.write.F_want_show_sel = false;
						for(int r0010_repeat_count = THIS.hard_link.Obj.F_Filtered.Count, r0010_i = 0; r0010_i < r0010_repeat_count; r0010_i++)
						{
							r0005_filtered = THIS.hard_link.Obj.F_Filtered.get_int(r0010_i);
							// This scrolls so that the last requested name sits mid-view: its
							// filtered index minus half the visible lines. For example, index 40
							// with 20 visible lines gives top 30. When the remainder is empty,
							// nothing is matched.
							if(r0003_select.Count > 0 && r0003_select.get_str(r0003_select.Count-1).Equals(THIS.hard_link.Obj.F_Cat.get_str((int)r0005_filtered)))
							{
								THIS.hard_link.Obj.write.F_Want_top = r0010_i-AL4_system.Safe_div_int(THIS.hard_link.Obj.F_Main_.Obj.F_Editor.Obj.Do.M_Lines_visible(),2L);
								break;
							}
						}
					}
					if(!"".Equals(THIS.hard_link.Obj.F_Want_filter))
					{
						THIS.Do.M_Rebuild_filters(true);
						THIS.Do.M_Activate_filters(THIS.hard_link.Obj.F_Want_filter);
						THIS.hard_link.Obj.write.F_Want_filter = "";
					}
					// The wanted top is applied only if it lies within 0 to the filtered count
					// minus 1, differs from the current top, and no wheel scroll is in progress.
					// It is then reset to -1, which means "none".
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
				r0002_date_time.Discard_struct();
				r0003_select.Clear();
				ArrayAny.release_temp_lists(a);
			}
		}
		public virtual void M_do_filters()
		{
			// The shared recursion counter is incremented on entry and decremented in finally. The
			// depth check therefore sees the true nesting across all guarded methods.
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;	////Patch-178_en
			Ref_obj r0015_date_time = C_Date_time.St_date_time.New();
			long r0016_n = 0L;
			long r0017_m = 0L;
			try
			{
				try
				{
					AL4_object.Object_assign_hard(ref r0015_date_time,C_Date_time.M_Now().Obj);
					r0015_date_time.Ref_dec_hard();
					// F_Filtered is updated in place: passing indices missing from it are
					// appended, and failing ones are deleted. F_changed_filtered is set only on a
					// real change, so the sort is skipped otherwise.
					for(int r0019_repeat_count = THIS.hard_link.Obj.F_Cat.Count, r0019_i = 0; r0019_i < r0019_repeat_count; r0019_i++)
					{
						THIS.hard_link.Obj.F_Cat.get_str(r0019_i);
						if(THIS.Do.M_satisfying_to_filter(r0019_i,r0015_date_time))
						{
							if(THIS.hard_link.Obj.F_Filtered.IndexOf(r0019_i) < 0)
							{
								THIS.hard_link.Obj.write.F_changed_filtered = true;
								THIS.hard_link.Obj.write.F_Filtered.Add(r0019_i);
							}
						}
						else
						{
							r0016_n = THIS.hard_link.Obj.F_Filtered.IndexOf(r0019_i);
							if(r0016_n >= 0)
							{
								THIS.hard_link.Obj.write.F_changed_filtered = true;
								THIS.hard_link.Obj.F_Filtered.Delete((int)r0016_n);
							}
						}
					}
					// When nothing passes the filters, the line count, scroll position and layout
					// are left as they were.
					if(THIS.hard_link.Obj.F_Filtered.Count == 0)
					{
						return ;
					}
					if(THIS.hard_link.Obj.F_Compact_view)
					{
						// In compact view the line count is M_Lines_p()+1. In detailed view there
						// is one line per filtered entry.
						r0017_m = THIS.Do.M_Lines_p()+1;
					}
					else
					{
						r0017_m = THIS.hard_link.Obj.F_Filtered.Count;
					}
					if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Count() != r0017_m)
					{
						THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_lines_count(r0017_m);
					}
					if(THIS.hard_link.Obj.F_changed_filtered)
					{
						THIS.Do.M_Data_sort(THIS.hard_link.Obj.F_Filtered.Count);
					}
					if(!THIS.hard_link.Obj.F_after_wheel)
					{
						// Sorting by the right mouse button with nothing selected jumps to the
						// start for descending order. Otherwise it jumps to the last full page:
						// line count minus visible lines minus 1.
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
					THIS.Do.M_Adjust();
				}
				catch(OutOfMemoryException r0021_e)
				{
					AL4_system.Any_exception(r0021_e);	////Patch-179_en
					// Only the outermost call swallows the error. Nested calls rethrow so callers
					// unwind with their counters intact.
					if(AL4_system.Recursion_counter > 1)	////Patch-180_en
					{
						throw;	////Patch-181_en
					}
					return ;	////Patch-8183_en
				}
				catch(TooDeepRecursionException r0021_e)
				{
					AL4_system.Any_exception(r0021_e);	////Patch-182_en
					if(AL4_system.Recursion_counter > 1)	////Patch-183_en
					{
						throw;	////Patch-184_en
					}
					return ;	////Patch-8190_en
				}
			}
			finally
			{
				AL4_system.Recursion_counter--;	////Patch-185_en
				r0015_date_time.Discard_struct();
			}
		}
		public override bool M_Show_filters()
		{
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;	////Patch-186_en
			bool r0025_Result = false;
			try
			{
				r0025_Result = true;	////Patch-187_en
				return r0025_Result;	////Patch-188_en
			}
			catch(TooDeepRecursionException r0027_e)
			{
				AL4_system.Any_exception(r0027_e);	////Patch-189_en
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
		public virtual void M_set_top(long X_Value, bool X_ignore_time)
		{
			Ref_obj r0029_now = C_Date_time.St_date_time.New();
			try
			{
				// When the top is already at this value, nothing is repainted and the throttle
				// timestamp is not refreshed.
				if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line() == X_Value)
				{
					return ;
				}
				AL4_object.Object_assign_hard(ref r0029_now,C_Date_time.M_Now().Obj);
				r0029_now.Ref_dec_hard();
				// Calls that do not ignore the throttle are dropped if they come within 100 ms of
				// the previous move.
				if(!X_ignore_time && C_Date_time.M_Milliseconds_diff(r0029_now,THIS.hard_link.Obj.F_Time_set_top) < 100)
				{
					return ;
				}
				// Both the top line and the current line are taken modulo M_Lines_p(). Safe_rest
				// presumably guards the zero case.
				THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_top_line(AL4_system.Safe_rest(X_Value,THIS.Do.M_Lines_p()));
				THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_current_line(AL4_system.Safe_rest(X_Value,THIS.Do.M_Lines_p()));
				THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
				AL4_object.Object_assign_hard(ref ((C_Directory)THIS.hard_link.Obj.write).F_Time_set_top,C_Date_time.M_Now().Obj);
				THIS.hard_link.Obj.F_Time_set_top.Ref_dec_hard();
			}
			finally
			{
				r0029_now.Discard_struct();
			}
		}
		public virtual void M_Want_select(string X_What)
		{
			THIS.hard_link.Obj.write.F_want_select = X_What;
			// The time of the request is stamped so that M_apply_wanted can give up retrying after
			// 3000 ms.
			AL4_object.Object_assign_hard(ref ((C_Directory)THIS.hard_link.Obj.write).F_Time_wanted,C_Date_time.M_Now().Obj);
			THIS.hard_link.Obj.F_Time_wanted.Ref_dec_hard();
		}
		public virtual void M_Want_show_sel()
		{
			THIS.hard_link.Obj.write.F_want_show_sel = true;
		}
		public virtual void M_select_item(long X_item)
		{
			try
			{
				// F_Selected never holds an index twice, so its count can be compared with the
				// count of requested names.
				if(THIS.hard_link.Obj.F_Selected.IndexOf(X_item) >= 0)
				{
					return ;
				}
				THIS.hard_link.Obj.write.F_Selected.Add(X_item);
			}
			catch(OutOfMemoryException r0035_e)
			{
				AL4_system.Any_exception(r0035_e);	////Patch-8212_en
				if(AL4_system.Recursion_counter > 1)	////Patch-8213_en
				{
					throw;	////Patch-8214_en
				}
			}
		}
		public override bool M_Select_items(string X_Item)
		{
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;	////Patch-194_en
			bool r0042_Result = false;
			DynAStr r0044_temp = new DynAStr();
			bool r0045_clear = false;
			string r0046_cat_name = "";
			try
			{
				// While the catalogue is still empty during a scan, the request is stored for
				// later and false is returned.
				if(THIS.hard_link.Obj.F_Cat.Count == 0 && THIS.hard_link.Obj.F_Is_scanning)
				{
					THIS.Do.M_Want_select(X_Item);
					return r0042_Result;	////Patch-195_en
				}
				r0044_temp.Delete_range(0L,2147483647L);
				C_String_functions.M_Split(r0044_temp,X_Item,""+'"');
				r0045_clear = true;
				int r0048_repeat_count = THIS.hard_link.Obj.F_Cat.Count;
				int r0048_i = 0;
				while(r0048_i < r0048_repeat_count)
				{
					r0046_cat_name = THIS.hard_link.Obj.F_Cat.get_str(r0048_i);
					if(r0044_temp.IndexOf(r0046_cat_name) >= 0)
					{
						// The previous selection is cleared only when the first match is found. A
						// request that matches nothing leaves the selection untouched.
						if(r0045_clear)
						{
							r0045_clear = false;
							THIS.hard_link.Obj.F_Selected.Clear();
						}
						r0042_Result = true;	////Patch-196_en
						THIS.Do.M_select_item(r0048_i);
					}
					r0048_i++;
				}
				// A partial match returns false, so the caller keeps retrying the unmatched names.
				if(r0042_Result && THIS.hard_link.Obj.F_Selected.Count != r0044_temp.Count)
				{
					r0042_Result = false;	////Patch-8221_en
				}
				THIS.hard_link.Obj.F_Main_.Obj.F_Editor.Obj.Do.M_Invalidate_all();
				if(THIS.hard_link.Obj.F_Selected.Count == 0)
				{
					return r0042_Result;	////Patch-197_en
				}
				THIS.Do.M_make_selected_visible();
				return r0042_Result;	////Patch-198_en
			}
			catch(TooDeepRecursionException r0050_e)
			{
				AL4_system.Any_exception(r0050_e);	////Patch-199_en
				if(AL4_system.Recursion_counter > 1)	////Patch-200_en
				{
					throw;	////Patch-201_en
				}
				return false;	////Patch-8222_en
			}
			finally
			{
				AL4_system.Recursion_counter--;	////Patch-202_en
				r0044_temp.Clear();
			}
		}
		public virtual void M_make_selected_visible()
		{
			long r0051_filtered = 0L;
			for(int r0053_repeat_count = THIS.hard_link.Obj.F_Filtered.Count, r0053_i = 0; r0053_i < r0053_repeat_count; r0053_i++)
			{
				r0051_filtered = THIS.hard_link.Obj.F_Filtered.get_int(r0053_i);
				// Only the first selected entry is brought into view. The current line is set even
				// when the top does not change.
				if(r0051_filtered == THIS.hard_link.Obj.F_Selected.get_int(0))
				{
					THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_current_line(AL4_system.Safe_rest(r0053_i,THIS.Do.M_Lines_p()));
					if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line() > r0053_i)
					{
						THIS.Do.M_set_top(r0053_i,false);
						return ;
					}
					else if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line()+THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible() < r0053_i)
					{
						THIS.Do.M_set_top(C_Sorting.M_Max1(r0053_i-THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible()+1,0),false);
						return ;
					}
					return ;
				}
			}
			// If the selected entry is hidden by the filters, every active filter is cleared and
			// the list is refiltered, then the search runs once more.
			if(THIS.hard_link.Obj.F_Active_filters.Count > 0)
			{
				THIS.hard_link.Obj.F_Active_filters.Clear();
				THIS.Do.M_do_filters();
				for(int r0055_repeat_count = THIS.hard_link.Obj.F_Filtered.Count, r0055_i = 0; r0055_i < r0055_repeat_count; r0055_i++)
				{
					r0051_filtered = THIS.hard_link.Obj.F_Filtered.get_int(r0055_i);
					if(r0051_filtered == THIS.hard_link.Obj.F_Selected.get_int(0))
					{
						THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_current_line(AL4_system.Safe_rest(r0055_i,THIS.Do.M_Lines_p()));
						if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line() > r0055_i)
						{
							THIS.Do.M_set_top(r0055_i,false);
							return ;
						}
						else if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line()+THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible() < r0055_i)
						{
							THIS.Do.M_set_top(C_Sorting.M_Max1(r0055_i-THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible()+1,0),false);
							return ;
						}
						return ;
					}
				}
			}
		}
		public override void M_Adjust()
		{
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;	////Patch-203_en
			bool r0064_is_virtual = false;
			double r0065_w = 0;
			long r0066_lines_total = 0L;
			double r0067_col_w = 0;
			long r0068_repeat_count = 0L;
			Ref_obj r0069_now = C_Date_time.St_date_time.New();
			Ref_obj r0070_rect = C_Geometry.St_rect.New();
			Ref_obj r0071_p = C_Geometry.St_point.New();
			try
			{
				try
				{
					// The row height tracks the display scale: 14 points times F_Scale, converted
					// to pixels. At scale 1.5 that is 21 points. M_Near avoids resetting it over
					// rounding noise.
					if(!C_Mathematics.M_Near(THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height,C_AL4_form.M_Pixels(C_AL4_form.M_Points(14*THIS.hard_link.Obj.F_Main_.Obj.F_Scale))))
					{
						THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_line_height(C_AL4_form.M_Pixels(C_AL4_form.M_Points(14*THIS.hard_link.Obj.F_Main_.Obj.F_Scale)));	////Patch-205_en
						////Patch-204_en
					}
					// Reentry guard. Calls made below, such as M_do_filters, can come back here
					// while F_adjusting is set; they then return before the layout is rebuilt.
					if(THIS.hard_link.Obj.F_adjusting)
					{
						return ;	////Patch-8223_en
					}
					{
						// The previous flag value is restored in the finally block, so an
						// exception part-way through cannot leave the list stuck in adjusting
						// mode.
						bool r0063_b = THIS.hard_link.Obj.F_adjusting;
						try
						{
							THIS.hard_link.Obj.write.F_adjusting = true;
							THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_show_header(!THIS.hard_link.Obj.F_Compact_view);
							THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_virtual(true);
							if(!THIS.hard_link.Obj.F_Compact_view)
							{
								// Detailed layout needs exactly four columns. A first caption of
								// "0" means the compact grid's numbered columns are still in
								// place, so the table is rebuilt.
								if(THIS.hard_link.Obj.F_Edit_.Obj.F_Column.Count != 4 || "0".Equals(((C_Paint_table.St_column)THIS.hard_link.Obj.F_Edit_.Obj.F_Column.get_obj(0).Obj).f_Caption))
								{
									{
										bool r0073_b = THIS.hard_link.Obj.F_switching;
										try
										{
											THIS.hard_link.Obj.write.F_switching = true;
											THIS.hard_link.Obj.F_Edit_.Obj.F_Column.Clear();
											THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Add_column(" "+AL4_system.Localize_str[C_Directory.First_localize_item_C_Directory],0L,170);
											THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Add_column(AL4_system.Localize_str[1+C_Directory.First_localize_item_C_Directory],1L,20);
											THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Add_column(AL4_system.Localize_str[2+C_Directory.First_localize_item_C_Directory]+" ",2L,70);
											THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Add_column(" "+AL4_system.Localize_str[3+C_Directory.First_localize_item_C_Directory],0L,90);
											r0064_is_virtual = true;
											THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
										}
										finally
										{
											THIS.hard_link.Obj.write.F_switching = r0073_b;
										}
									}
								}
								// Saved widths are put back only right after the detailed columns
								// were rebuilt. Otherwise the user's current widths would be
								// overwritten on every adjust.
								if(r0064_is_virtual && THIS.hard_link.Obj.F_Save_detailed_col.Count > 0)
								{
									int r0076_repeat_count = THIS.hard_link.Obj.F_Save_detailed_col.Count;
									int r0076_i = 0;
									while(r0076_i < r0076_repeat_count)
									{
										r0065_w = THIS.hard_link.Obj.F_Save_detailed_col.get_real(r0076_i);
										THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_column_width(r0076_i,r0065_w);
										r0076_i++;
									}
								}
								// This runs after the restore, so the saved set always holds the
								// widths now shown.
								THIS.Do.M_save_detailed_col();
								if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Count() != THIS.hard_link.Obj.F_Filtered.Count)
								{
									THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_lines_count(THIS.hard_link.Obj.F_Filtered.Count);
								}
								r0066_lines_total = THIS.hard_link.Obj.F_Filtered.Count;
							}
							else
							{
								r0066_lines_total = THIS.Do.M_Lines_p()+1;
								if(THIS.hard_link.Obj.F_Edit_.Obj.F_Column.Count != THIS.hard_link.Obj.F_Columns)
								{
									THIS.hard_link.Obj.F_Edit_.Obj.F_Column.Clear();
									// Each compact column gets an equal share of the width less
									// 120 pixels. For example, 720 wide with 4 columns gives 150.
									// If the share drops under 30, the full client width is
									// divided instead.
									r0067_col_w = AL4_system.Safe_div(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Actual_width()-120,THIS.hard_link.Obj.F_Columns);
									if(r0067_col_w < 30)
									{
										r0067_col_w = AL4_system.Safe_div(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Client_width(),THIS.hard_link.Obj.F_Columns);
									}
									long r0080_repeat_count = THIS.hard_link.Obj.F_Columns-1;
									r0080_repeat_count++;
									r0068_repeat_count = 0L;
									while(r0068_repeat_count < r0080_repeat_count)
									{
										// Compact captions are the column numbers "0", "1" and so
										// on. The detailed-layout check above relies on this.
										THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Add_column(AL4_system.Str((double) r0068_repeat_count) ?? "",0L,r0067_col_w);
										r0068_repeat_count++;
									}
									if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Count() != r0066_lines_total)
									{
										THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_lines_count(r0066_lines_total);
									}
									THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Invalidate_all();
								}
							}
							if(!C_Mathematics.M_Near(THIS.hard_link.Obj.F_Edit_.Obj.F_Line_height,C_AL4_form.M_Pixels(C_AL4_form.M_Points(14*THIS.hard_link.Obj.F_Main_.Obj.F_Scale))))
							{
								THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_line_height(C_AL4_form.M_Pixels(C_AL4_form.M_Points(14*THIS.hard_link.Obj.F_Main_.Obj.F_Scale)));
							}
							AL4_object.Object_assign_hard(ref r0069_now,C_Date_time.M_Now().Obj);
							r0069_now.Ref_dec_hard();
							// Corrective scrolling waits until at least 5 seconds have passed
							// since the last programmatic M_set_top, so it does not fight a recent
							// jump.
							if(C_Date_time.M_Seconds_diff(r0069_now,THIS.hard_link.Obj.F_Time_set_top) >= 5)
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
								AL4_object.Object_assign_hard(ref r0070_rect,C_Screen.M_Bounds().Obj);
								r0070_rect.Ref_dec_hard();
								AL4_object.Object_assign_hard(ref r0071_p,C_Form.M_Mouse_cur().Obj);
								r0071_p.Ref_dec_hard();
								// The list is pulled back to its last page only when the mouse is
								// inside the screen bounds.
								if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line() > THIS.hard_link.Obj.F_Filtered.Count-THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible()+1 && C_Geometry.M_Contains(r0070_rect,r0071_p))
								{
									THIS.Do.M_set_top(C_Sorting.M_Max1(THIS.Do.M_Lines_p()-THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible()+1,0),false);
								}
							}
							THIS.Do.M_do_filters();
							if(!C_Mathematics.M_Near(THIS.hard_link.Obj.F_Edit_.Obj.F_Caret_offset,-4))
							{
								THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_caret_offset(-4);
							}
							// When every line fits in view, any nonzero top line would hide rows,
							// so the view is reset to 0.
							if(THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Lines_visible() >= r0066_lines_total && THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Top_line() > 0)
							{
								THIS.hard_link.Obj.F_Edit_.Obj.Do.M_Set_top_line(0L);
							}
						}
						finally
						{
							THIS.hard_link.Obj.write.F_adjusting = r0063_b;
						}
					}
				}
				catch(TooDeepRecursionException r0082_e)
				{
					AL4_system.Any_exception(r0082_e);	////Patch-206_en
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
				r0069_now.Discard_struct();
				r0070_rect.Discard_struct();
				r0071_p.Discard_struct();
			}
		}
	}
}
