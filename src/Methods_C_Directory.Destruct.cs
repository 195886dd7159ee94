/*
 * Tears down a Methods_C_Directory instance by resetting every field it lists (discarding struct
 * values, clearing collections and swapping object references for their type's NoneObj
 * placeholder) and then handing on to the base class teardown.
 */
using WELREVIK = AL4; namespace EvviTor
{
	public partial class Methods_C_Directory : Methods_C_Prototype
	{
		
		public override void DESTRUCT()
		{
			// The try is empty so that all teardown sits in the finally block; on runtimes with
			// thread aborts, a finally block is not interrupted by one.
			try
			{
			}
			finally
			{
				THIS.F_created_time.Discard_struct();
				// References are set to the NoneObj placeholder instead of null; this one and
				// F_Last_preview_ use the weak assignment, while F_scan_dir and F_temp_b use the
				// hard one.
				WELREVIK.WELREVIK_object.Object_assign_weak( ref THIS.F_Splitted_ , C_Directory.NoneObj_C_Directory );
				THIS.F_from_cache.Discard_struct();
				THIS.F_Cat.Clear();
				THIS.F_Det.Clear();
				THIS.F_Filtered.Clear();
				THIS.F_Selected.Clear();
				THIS.F_was_Selected.Clear();
				WELREVIK.WELREVIK_object.Object_assign_hard( ref THIS.F_scan_dir , C_Cached_dir.NoneObj_C_Cached_dir );
				THIS.F_last_refr.Discard_struct();
				THIS.F_last_time_scanned.Discard_struct();
				THIS.F_Need_refresh.Discard_struct();
				THIS.F_Time_set_top.Discard_struct();
				THIS.F_Time_wanted.Discard_struct();
				THIS.F_minimal_time.Discard_struct();
				THIS.F_maximal_time.Discard_struct();
				THIS.F_last_mouse_p.Discard_struct();
				WELREVIK.WELREVIK_object.Object_assign_hard( ref THIS.F_temp_b , C_Bitmap.NoneObj_C_Bitmap );
				THIS.F_r_expand.Discard_struct();
				THIS.F_top_drawing_rect.Discard_struct();
				THIS.F_All_filters.Clear();
				THIS.F_Active_filters.Clear();
				THIS.F_f_down_pos.Discard_struct();
				THIS.F_filters_m.Discard_struct();
				WELREVIK.WELREVIK_object.Object_assign_weak( ref THIS.F_Last_preview_ , C_Preview.NoneObj_C_Preview );
				THIS.F_Possible_process.Discard_struct();
				THIS.F_Open_commands.Clear();
				THIS.F_last_draw_refr.Discard_struct();
				THIS.F_descript_ion.Clear();
				THIS.F_Cat_d.Clear();
				THIS.F_down_pos.Discard_struct();
				THIS.F_last_double_click_time.Discard_struct();
				THIS.F_time_double_click.Discard_struct();
				THIS.F_last_mouse_move_time.Discard_struct();
				THIS.F_last_point_mouse.Discard_struct();
				THIS.F_last_area_preview.Discard_struct();
				THIS.F_Markered.Clear();
				THIS.F_Marker_counted.Clear();
				THIS.F_Save_detailed_col.Clear();
				THIS.F_Save_cap.Clear();
				THIS.F_Time_calc_amp.Discard_struct();
				
				// Runs last, so this class's fields are released before the base class tears down
				// its own state.
				base.DESTRUCT();
			}
		}
	}
}
