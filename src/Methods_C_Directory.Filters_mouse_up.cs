/*
 * Handles a mouse release on a directory view's filters panel: a release more than 2 units from
 * the press point counts as a drag and is ignored, button 2 clears every active filter, and any
 * other release hit-tests the drawn filters and toggles the nearest one. Adding a filter first
 * removes the active filters in its group, so each group keeps one entry. Every change ends the
 * same way: repaint the filters panel, reapply filters with M_do_filters, run M_Adjust, then
 * repaint the edit table.
 */
using System;
using AL4;

namespace EvviTor {
public partial class Methods_C_Directory :Methods_C_Prototype {


public virtual void M_filters_mouse_up(Ref_obj X_M, byte X_B) {
	Ref_obj A_P= C_Geometry.St_point.New(); Ref_obj B_R= C_Geometry.St_rect.New(); Ref_obj C_FR= C_Geometry.St_rect.New(); long I=0; Ref_obj C_M_P= C_Geometry.St_point.New(); long D_I_BEST=0 ; Ref_obj C_BEST_P= C_Geometry.St_point.New();
Ref_obj D_D= C_Directory.St_filter_drawn.New(); long J=0 ; Ref_obj E_F= C_Directory.St_filter_drawn.New(); bool B_FOUND= false; try { 
	//empêcher le drag
	((C_Directory)THIS.hard_link.Obj.write).F_down_in_filters= false; 
	// The press flag is cleared before this test, so it is reset even when the release is treated
	// as a drag and the method returns early.
	if ((C_Geometry.M_Distance(((C_Directory)THIS.hard_link.Obj).F_f_down_pos, X_M)
			>(2))) 
	//on a peut-être fait un drag
	return ;
	
	
	 
	if ((X_B == 2)) {
		
		 // Right-click removes all filters 
		((C_Directory)THIS.hard_link.Obj.write).F_filters_x_off= 0; 
		((C_Directory)THIS.hard_link.Obj.write).F_filters_x0= 0; 
		((C_Directory)THIS.hard_link.Obj.write).F_filters_dragged= false; 
		// Clear runs only when the list has entries; the repaint and refilter below still run when
		// it is already empty.
		if ((((C_Directory)THIS.hard_link.Obj).F_Active_filters.Count > 0)) {
			((C_Directory)THIS.hard_link.Obj).F_Active_filters.Clear();
		} 
		((C_Paintbox)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Filters_panel.Obj).Do.M_Invalidate_all();
		// Filters are recomputed after the panel is invalidated and before M_Adjust and the table
		// repaint; the same order is used for every change below.
		THIS.Do.M_do_filters();
		THIS.Do.M_Adjust();
		((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
		return ;
	} 
	
	
	
	Object_assign_hard(ref B_R, 
			((C_Paintbox)((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Filters_panel.Obj).Do.M_Bounds().Obj); 
	B_R.Ref_dec_hard();
	Object_assign_hard(ref C_FR, 
			((C_Paintbox)((C_Color_commander)((C_Directory)THIS.hard_link.Obj).F_Main_.Obj).F_Filters_panel.Obj).Do.M_Bounds().Obj); 
	C_FR.Ref_dec_hard();
	// Makes the release point local to the panel by subtracting the panel's left and top, both
	// taken from M_Bounds, so it can be tested against each filter's f_Draw_rect.
	Object_assign_hard(ref A_P, 
				C_Geometry.M_Offset_pt(X_M,-C_Geometry.M_Left(B_R),-C_Geometry.M_Top(C_FR)).Obj); 
	A_P.Ref_dec_hard();
	
	
	
	// A negative index means no candidate yet; this sentinel also selects which distance rule
	// applies at the test below.
	D_I_BEST= (-1); 
	  //found nothing 
	
	
	Object_assign_hard(ref C_BEST_P, C_Geometry.St_point.New().Obj); 
	{Int64 FORMAL_2_incr=1; for (I= 0 ; I <((C_Directory)THIS.hard_link.Obj).F_All_filters.Count; I += FORMAL_2_incr) {
		Object_assign_hard(ref D_D,((Structure_any)((C_Directory)THIS.hard_link.Obj).F_All_filters.get_obj((int)I).Obj).Clone().Obj); 
		D_D.Ref_dec_hard();
		
		// Only filters whose drawn rectangle contains the point are candidates, measured from the
		// rectangle centre; left 10, width 20, top 0, height 12 gives centre (20, 6).
		if (C_Geometry.M_Contains(((C_Directory.St_filter_drawn)D_D.Obj).f_Draw_rect, A_P)) {
			 // found it 
			Object_assign_hard(ref C_M_P, C_Geometry.M_Pt(
					C_Geometry.M_Left(((C_Directory.St_filter_drawn)D_D.Obj).f_Draw_rect)
					+ Safe_div(((C_Geometry.St_rect)((C_Directory.St_filter_drawn)D_D.Obj).f_Draw_rect.Obj).f_Width,2),
					C_Geometry.M_Top(((C_Directory.St_filter_drawn)D_D.Obj).f_Draw_rect)
					+ Safe_div(((C_Geometry.St_rect)((C_Directory.St_filter_drawn)D_D.Obj).f_Draw_rect.Obj).f_Height,2)).Obj); 
			C_M_P.Ref_dec_hard();
			
			// The first candidate must lie within twice its rectangle height of its centre (24 for
			// height 12). Later candidates skip that limit and replace the best only when strictly
			// closer, so on a tie the lower index wins.
			if (((D_I_BEST < (0) && C_Geometry.M_Distance(A_P, C_M_P)
					<= (((C_Geometry.St_rect)((C_Directory.St_filter_drawn)D_D.Obj).f_Draw_rect.Obj).f_Height * 2)
					)
					|| ((D_I_BEST >= (0)) && (C_Geometry.M_Distance(A_P, C_M_P)
							< C_Geometry.M_Distance(A_P, C_BEST_P))))) {
				
				D_I_BEST= I; 
				Object_assign_hard(ref C_BEST_P, ((Structure_any)C_M_P.Obj).Clone().Obj); 
				C_BEST_P.Ref_dec_hard();
			}
		}
	}}
	
	// No hit leaves the filters unchanged and skips all repainting.
	if ((D_I_BEST < (0))) {
		
		
		return ;  //not found 
	} 
	
	
	Object_assign_hard(ref D_D, ((Structure_any)((C_Directory)THIS.hard_link.Obj).F_All_filters.get_obj((int)D_I_BEST).Obj).Clone().Obj); 
	D_D.Ref_dec_hard();
	if (THIS.Do.M_is_filter_active(D_D)) {
		
		 // filter exists, delete it 
		
		if (ArrayContains(new byte[] {7 , 8 , 9 , 10 , 0 , 2 }, ((C_Directory.St_filter_drawn)D_D.Obj).f_Kind)) {
			
			((C_Directory)THIS.hard_link.Obj.write).F_Invert_date_filter= !((C_Directory)THIS.hard_link.Obj).F_Invert_date_filter; 
			// For kinds 7–10, 0 and 2, a click on an active filter first sets the invert flag and
			// keeps the filter. A second click clears the flag and goes on to remove the filter,
			// so these kinds cycle normal, inverted, removed.
			if (((C_Directory)THIS.hard_link.Obj).F_Invert_date_filter) {
				
				((C_Paintbox)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Filters_panel.Obj).Do.M_Invalidate_all();
				THIS.Do.M_do_filters();
				THIS.Do.M_Adjust();
				((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
				return ;
			} 
		} 
		{Int64 FORMAL_1_incr= -(1); for (J= ((C_Directory)THIS.hard_link.Obj).F_Active_filters.Count-1 ; J > (0-1); J += FORMAL_1_incr) {
			// Scanning from the end, only the first entry matching both kind and f_Value is
			// deleted, because of the break.
			Object_assign_hard(ref E_F, ((Structure_any)((C_Directory)THIS.hard_link.Obj).F_Active_filters.get_obj((int)J).Obj).Clone().Obj); 
			E_F.Ref_dec_hard();
			if ((((C_Directory.St_filter_drawn)E_F.Obj).f_Kind == ((C_Directory.St_filter_drawn)D_D.Obj).f_Kind
					&& ((C_Directory.St_filter_drawn)D_D.Obj).f_Value.Equals(((C_Directory.St_filter_drawn)E_F.Obj).f_Value))) {
				
				((C_Directory)THIS.hard_link.Obj).F_Active_filters.Del_struc((int) J);
				
				break ;
			}
		}}
	} else {
		
		 // here the filter doesn't exist, add it 
		{Int64 FORMAL_0_incr= -(1); for (J= ((C_Directory)THIS.hard_link.Obj).F_Active_filters.Count-1 ; J > (0-1); J += FORMAL_0_incr) {
			
			// The backward scan lets Del_struc remove index J without shifting entries that are
			// still to be visited.
			Object_assign_hard(ref E_F, ((Structure_any)((C_Directory)THIS.hard_link.Obj).F_Active_filters.get_obj((int)J).Obj).Clone().Obj); 
			E_F.Ref_dec_hard();
			//check if E_F to add is grouped with existing filter
			
			switch (((C_Directory.St_filter_drawn)E_F.Obj).f_Kind) {
				
				// String kinds group only with the identical kind. Numeric kinds 3–6 group
				// together as one set, and date kinds 7–10 do the same.
				case 0 : 
				case 1 : 
				case 2 : 
				//string filter
					
					B_FOUND= ((C_Directory.St_filter_drawn)E_F.Obj).f_Kind == ((C_Directory.St_filter_drawn)D_D.Obj).f_Kind; break;
				
				
				case 3 : 
				case 4 : 
				case 5 : 
				case 6 : 
				//numeric filter
					
					B_FOUND= ArrayContains(new byte[] {3 , 4 , 5 , 6 }, ((C_Directory.St_filter_drawn)D_D.Obj).f_Kind); break;
				
				
				case 7 : 
				case 8 : 
				case 9 : 
				case 10 : 
				//date filter
					
					B_FOUND= ArrayContains(new byte[] {7 , 8 , 9 , 10 }, ((C_Directory.St_filter_drawn)D_D.Obj).f_Kind); break;
				
				
				}
			if (B_FOUND) {
				
				//delete kind peers
				((C_Directory)THIS.hard_link.Obj).F_Active_filters.Del_struc((int) J); 
			}
		}}
		
		((C_Directory)THIS.hard_link.Obj.write).F_Active_filters.Add(((Structure_any)((Structure_any)D_D.Obj).Clone().Obj).Clone()); 
	} 
	
	
	
	((C_Paintbox)((C_Color_commander)((C_Prototype)THIS.hard_link.Obj).F_Main_.Obj).F_Filters_panel.Obj).Do.M_Invalidate_all();
	THIS.Do.M_do_filters();
	THIS.Do.M_Adjust();
	((C_Paint_table)((C_Prototype)THIS.hard_link.Obj).F_Edit_.Obj).Do.M_Invalidate_all();
} catch (System.OutOfMemoryException AsEXC_0) {
// Out-of-memory is reported through Any_exception. It is rethrown when Recursion_counter exceeds 1
// and swallowed otherwise.
Any_exception(AsEXC_0); if ((Recursion_counter > 1)) {
		throw;
	} return ;
	
} finally {
// Releases the structures held by every local, on both the early-return and normal paths.
A_P.Discard_struct(); B_R.Discard_struct(); C_FR.Discard_struct(); C_BEST_P.Discard_struct(); D_D.Discard_struct(); C_M_P.Discard_struct(); E_F.Discard_struct(); }}

}
}
