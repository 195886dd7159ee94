/*
 * Builds and tears down a small dialog: CONSTRUCT lays out a label and an edit box preset to
 * "1024" in two columns, adds OK and Cancel buttons, then sets size and caption; DESTRUCT releases
 * those four child controls before base teardown. Hooks run before and after construction, and a
 * shared recursion counter in AL4_system limits nested construction.
 */
using AL4;

namespace EvviTor
{
	public class Methods_C_Set_max_size_image : Methods_C_Dialog_common 
	{
		/// <summary>
		/// Falls back to the None object of C_Set_max_size_image when nothing is bound, so calls
		/// through THIS never meet a null This_obj.
		/// </summary>
		public C_Set_max_size_image THIS
		{
			get
			{
				if(This_obj == null)
				{
					return C_Set_max_size_image.NoneObj_C_Set_max_size_image;
				}
				return (C_Set_max_size_image)This_obj;
			}
		}
		
		public Methods_C_Set_max_size_image(C_Set_max_size_image obj_this)
		{
			This_obj = obj_this;
		}

		public Methods_C_Set_max_size_image()
		{
		}

		public virtual void M_before_CONSTRUCT()
		{
		}

		public override void CONSTRUCT()
		{
			base.CONSTRUCT();
			if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter + 1;
			// Both column structs exist before the try so the outer finally can discard them even
			// if construction fails part way.
			AL4.Ref_obj col1 = C_Form.St_sizes_col.New();
			AL4.Ref_obj col2 = C_Form.St_sizes_col.New();
			try {
				THIS.Do.M_before_CONSTRUCT();
				// The flag is restored in the inner finally, so a nested construct leaves its
				// caller's value intact.
				bool F_in_construct_saved = THIS.hard_link.Obj.F_in_construct;
				try {
				THIS.hard_link.Obj.write.F_in_construct=true;
				
				// Replaces col1 with a fresh struct whose f_Label is 100 for the first, unnamed
				// column.
				AL4.AL4_object.Object_assign_hard(ref col1, C_Form.St_sizes_col.New().Obj);
				((C_Form.St_sizes_col)col1.Obj.write).f_Label= 100.0d;
				THIS.Do.M_new_column("", 0, col1);
				AL4.AL4_object.Object_assign_hard(ref ((C_Set_max_size_image)THIS.hard_link.Obj.write).F_Label_1,
					C_Label.New().Obj);
				AL4.AL4_object.Object_assign_weak(
					ref ((C_Label)THIS.hard_link.Obj.F_Label_1.Obj.write).F_Form_,
					THIS.hard_link.Obj);
				((C_Label)THIS.hard_link.Obj.F_Label_1.Obj.write).F_Alias=
					"LABEL_1";
				((C_Control)THIS.hard_link.Obj.F_Label_1.Obj).Do.CONSTRUCT();
				
				((C_Label)THIS.hard_link.Obj.F_Label_1.Obj).Do.M_Set_text(
					AL4.AL4_system.Localize_str[
						C_Set_max_size_image.First_localize_item_C_Set_max_size_image
						+0]);
				AL4.AL4_object.Object_assign_hard(ref ((C_Set_max_size_image)THIS.hard_link.Obj.write).F_Value,
					C_Edit.M_New_edit(THIS.hard_link, "VALUE").Obj);
				// The edit and both buttons come from factories given the dialog's hard_link and
				// get one Ref_dec_hard after assignment, unlike the label from C_Label.New.
				THIS.hard_link.Obj.F_Value.Ref_dec_hard();
				
				((C_Edit)THIS.hard_link.Obj.F_Value.Obj).Do.M_Set_text("1024");
				AL4.AL4_object.Object_assign_hard(ref col2, C_Form.M_DEFAULT_SIZES().Obj);
				col2.Ref_dec_hard();
				// The second column takes the form's default sizes; layout mode 4 is set only once
				// both columns exist.
				THIS.Do.M_new_column("COL_1", 4, col2);
				THIS.Do.M_Set_column_controls_layout(4);
				AL4.AL4_object.Object_assign_hard(ref ((C_Set_max_size_image)THIS.hard_link.Obj.write).F_Button_ok,
					C_Button.M_New_button(THIS.hard_link, "OK",
					AL4.AL4_system.Localize_str[
						C_Set_max_size_image.First_localize_item_C_Set_max_size_image
						+1]).Obj);
				THIS.hard_link.Obj.F_Button_ok.Ref_dec_hard();
				((C_Button)THIS.hard_link.Obj.F_Button_ok.Obj).Do.M_Make_default();
				AL4.AL4_object.Object_assign_hard(ref ((C_Set_max_size_image)THIS.hard_link.Obj.write).F_Button_cancel,
					C_Button.M_New_button(THIS.hard_link, "CANCEL",
					AL4.AL4_system.Localize_str[
						C_Set_max_size_image.First_localize_item_C_Set_max_size_image
						+2]).Obj);
				THIS.hard_link.Obj.F_Button_cancel.Ref_dec_hard();
				((C_Button)THIS.hard_link.Obj.F_Button_cancel.Obj).Do.M_Make_cancel();
				THIS.Do.M_Set_size(200.0d, 100.0d, 0);
				THIS.Do.M_Set_caption(AL4.AL4_system.Localize_str[
					C_Set_max_size_image.First_localize_item_C_Set_max_size_image
					+3]);
				THIS.Do.M_after_CONSTRUCT();
				}
				finally {
				THIS.hard_link.Obj.write.F_in_construct=F_in_construct_saved;
				}
			}
			catch (TooDeepRecursionException E) {
				AL4.AL4_system.Any_exception(E);
				// This call's own increment is still in place, so the outermost level sees 1 and
				// swallows the reported exception, while nested levels rethrow.
				if(AL4.AL4_system.Recursion_counter <= 1)
				{
					return;
				}
				throw;
			}
			finally {
				AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter - 1;
				col1.Discard_struct();
				col2.Discard_struct();
			}
		}

		public virtual void M_after_CONSTRUCT()
		{
		}

		public override void DESTRUCT()
		{
			try {
			}
			finally
			{
				// Each child is pointed at its type's None object rather than null before the base
				// teardown.
				AL4.AL4_object.Object_assign_hard(ref this.THIS.F_Label_1,
					C_Label.NoneObj_C_Label);
				AL4.AL4_object.Object_assign_hard(ref this.THIS.F_Value,
					C_Edit.NoneObj_C_Edit);
				AL4.AL4_object.Object_assign_hard(ref this.THIS.F_Button_ok,
					C_Button.NoneObj_C_Button);
				AL4.AL4_object.Object_assign_hard(ref this.THIS.F_Button_cancel,
					C_Button.NoneObj_C_Button);
				base.DESTRUCT();
			}
		}
	}
}
