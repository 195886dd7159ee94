/*
 * Builds and runs a settings dialog that chooses how zip, 7z, rar and tar archives are opened, and
 * keeps those choices in the main object's archiver setup. CONSTRUCT lays out four groups of
 * columns with a combo, a path edit, a browse button and a test button, and M_after_CONSTRUCT then
 * puts in the localized texts. M_shown loads the stored setup into the controls. M_hidden_control
 * and M_disabled answer per-control queries by sender alias from the current combo choices.
 * M_update writes the choices back and saves them, both on closing and on the cancel button. Every
 * override shares one global recursion counter that must be raised and lowered in pairs.
 */
using System;
using System.Windows.Forms;

namespace EvviTor
{
public class Methods_C_Setup_zip : Methods_C_Dialog
{
	/// <summary>
	/// Falls back to the shared None object when no instance is bound, so member access through
	/// THIS never dereferences null.
	/// </summary>
	public new C_Setup_zip THIS { get { return (C_Setup_zip) (This_obj == null ? C_Setup_zip.NoneObj_C_Setup_zip : This_obj); } }

	/// <summary>
	/// Binds this method set to an existing dialog instance; the parameterless constructor leaves
	/// This_obj unset, so THIS yields the None object.
	/// </summary>
	public Methods_C_Setup_zip(C_Setup_zip obj_this) { This_obj = obj_this; }
	public Methods_C_Setup_zip() { }

	/// <summary>
	/// Empty hook that CONSTRUCT calls inside its recursion guard, after base.CONSTRUCT but before
	/// F_in_construct is raised.
	/// </summary>
	public virtual void M_before_CONSTRUCT()
	{
	}

	/// <summary>
	/// The base dialog is built first, and then this dialog's columns and controls are added in the
	/// order they appear below, because each M_new_column call starts the group that the following
	/// creation calls fill.
	/// </summary>
	override public void CONSTRUCT()
	{
		base.CONSTRUCT();

		// The depth check throws before the counter is raised and before the outer try, so the
		// finally that lowers the counter does not run for this throw and the counter stays
		// balanced.
		if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
		++AL4.AL4_system.Recursion_counter;

		// Eight column-size holders are created before the try so that the outer finally can
		// always discard them, including on an early return from a catch.
		AL4.Ref_obj COL_ZIP = C_Form.St_sizes_col.New();
		AL4.Ref_obj COL_1ZIP = C_Form.St_sizes_col.New();
		AL4.Ref_obj COL_7z = C_Form.St_sizes_col.New();
		AL4.Ref_obj COL_1_7Z = C_Form.St_sizes_col.New();
		AL4.Ref_obj COL_RAR = C_Form.St_sizes_col.New();
		AL4.Ref_obj COL_2RAR = C_Form.St_sizes_col.New();
		AL4.Ref_obj COL_TAR = C_Form.St_sizes_col.New();
		AL4.Ref_obj COL_BOTTOM = C_Form.St_sizes_col.New();

		try {

		try
		{

			THIS.Do.M_before_CONSTRUCT();
			// The previous F_in_construct value is saved and restored in the inner finally, so a
			// nested or failing construction leaves the flag as it found it.
			bool BACK_F_in_construct = ((C_Setup_zip)THIS.hard_link.Obj).F_in_construct;
			try
			{
				((C_Setup_zip)THIS.hard_link.Obj).F_in_construct = true;

				// ZIP

				AL4.AL4_object.Object_assign_hard(ref COL_ZIP, C_Form.M_DEFAULT_SIZES().Obj);
				// Each created object is assigned hard and then has Ref_dec_hard called on it; the
				// same pair follows every control below, so a new control should copy both lines
				// together.
				COL_ZIP.Ref_dec_hard();
				// The number passed here is 3 for every archiver column and 4 only for COL_BOTTOM;
				// M_Set_column_controls_layout(0x4) follows only the COL_ZIP, COL_7z and COL_RAR
				// columns.
				THIS.Do.M_new_column("COL_ZIP", 3, COL_ZIP);
				THIS.Do.M_Set_column_controls_layout(0x4);

				// Label_1
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Label_1, C_Label.M_New_label(THIS.hard_link, AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+0]).Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_Label_1.Ref_dec_hard();

				// Open_zip_with
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Open_zip_with, C_Combo.M_New_combo(THIS.hard_link, "OPEN_ZIP_WITH", "Default unzip\r\nSpecify were unzip is located\r\nUse 7z").Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_Open_zip_with.Ref_dec_hard();
				((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_zip_with.Obj).Do.M_Set_anchor_bottom(true);

				// Test_unzip
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Test_unzip, C_Button.M_New_button(THIS.hard_link, "TEST_UNZIP", "Test unzip").Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_Test_unzip.Ref_dec_hard();

				// The second column of each archiver group holds its browse button, which goes
				// into F_can_hide, and its path edit, which goes into F_grayable; those lists tie
				// these controls to M_hidden_control and M_disabled.
				AL4.AL4_object.Object_assign_hard(ref COL_1ZIP, C_Form.M_DEFAULT_SIZES().Obj);
				COL_1ZIP.Ref_dec_hard();
				THIS.Do.M_new_column("COL_1ZIP", 3, COL_1ZIP);

				// Browse_zip
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Browse_zip, C_Button.M_New_button(THIS.hard_link, "BROWSE_ZIP", "Browse").Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_can_hide.Add(((C_Setup_zip)THIS.hard_link.Obj).F_Browse_zip);
				((C_Setup_zip)THIS.hard_link.Obj).F_Browse_zip.Ref_dec_hard();

				// Label_2
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Label_2, C_Label.M_New_label(THIS.hard_link, AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+1]).Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_Label_2.Ref_dec_hard();

				// Path_unzip
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Path_unzip, C_Edit.M_New_edit(THIS.hard_link, "PATH_UNZIP").Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_grayable.Add(((C_Setup_zip)THIS.hard_link.Obj).F_Path_unzip);
				((C_Setup_zip)THIS.hard_link.Obj).F_Path_unzip.Ref_dec_hard();
				((C_Edit)((C_Setup_zip)THIS.hard_link.Obj).F_Path_unzip.Obj).Do.M_Set_anchor_bottom(true);


				// 7z
				AL4.AL4_object.Object_assign_hard(ref COL_7z, C_Form.M_DEFAULT_SIZES().Obj);
				COL_7z.Ref_dec_hard();
				THIS.Do.M_new_column("COL_7z", 3, COL_7z);
				THIS.Do.M_Set_column_controls_layout(0x4);

				// Label_3
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Label_3, C_Label.M_New_label(THIS.hard_link, AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+2]).Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_Label_3.Ref_dec_hard();

				// Open_7z_with
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Open_7z_with, C_Combo.M_New_combo(THIS.hard_link, "OPEN_7Z_WITH", "Default 7z (from system %PATH%)\r\nSpecify where 7z is located").Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_Open_7z_with.Ref_dec_hard();
				((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_7z_with.Obj).Do.M_Set_anchor_bottom(true);

				// Test_7z
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Test_7z, C_Button.M_New_button(THIS.hard_link, "TEST_7Z", "Test 7z").Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_Test_7z.Ref_dec_hard();

				AL4.AL4_object.Object_assign_hard(ref COL_1_7Z, C_Form.M_DEFAULT_SIZES().Obj);
				COL_1_7Z.Ref_dec_hard();
				THIS.Do.M_new_column("COL_1_7Z", 3, COL_1_7Z);

				// Browse_7z
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Browse_7z, C_Button.M_New_button(THIS.hard_link, "BROWSE_7Z", "Browse").Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_can_hide.Add(((C_Setup_zip)THIS.hard_link.Obj).F_Browse_7z);
				((C_Setup_zip)THIS.hard_link.Obj).F_Browse_7z.Ref_dec_hard();

				// Label_4
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Label_4, C_Label.M_New_label(THIS.hard_link, AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+3]).Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_Label_4.Ref_dec_hard();

				// Path_7z
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Path_7z, C_Edit.M_New_edit(THIS.hard_link, "PATH_7Z").Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_grayable.Add(((C_Setup_zip)THIS.hard_link.Obj).F_Path_7z);
				((C_Setup_zip)THIS.hard_link.Obj).F_Path_7z.Ref_dec_hard();
				((C_Edit)((C_Setup_zip)THIS.hard_link.Obj).F_Path_7z.Obj).Do.M_Set_anchor_bottom(true);


				// RAR
				AL4.AL4_object.Object_assign_hard(ref COL_RAR, C_Form.M_DEFAULT_SIZES().Obj);
				COL_RAR.Ref_dec_hard();
				THIS.Do.M_new_column("COL_RAR", 3, COL_RAR);
				THIS.Do.M_Set_column_controls_layout(0x4);

				// Label_5
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Label_5, C_Label.M_New_label(THIS.hard_link, AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+4]).Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_Label_5.Ref_dec_hard();

				// Open_rar_with
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Open_rar_with, C_Combo.M_New_combo(THIS.hard_link, "OPEN_RAR_WITH", "Default unrar (from %PATH%)\r\nSpecify where rar is located\r\nUse 7z").Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_Open_rar_with.Ref_dec_hard();
				((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_rar_with.Obj).Do.M_Set_anchor_bottom(true);

				// Test_unrar
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Test_unrar, C_Button.M_New_button(THIS.hard_link, "TEST_UNRAR", "Test unrar").Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_Test_unrar.Ref_dec_hard();

				AL4.AL4_object.Object_assign_hard(ref COL_2RAR, C_Form.M_DEFAULT_SIZES().Obj);
				COL_2RAR.Ref_dec_hard();
				THIS.Do.M_new_column("COL_2RAR", 3, COL_2RAR);

				// Browse_rar
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Browse_rar, C_Button.M_New_button(THIS.hard_link, "BROWSE_RAR", "Browse").Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_can_hide.Add(((C_Setup_zip)THIS.hard_link.Obj).F_Browse_rar);
				((C_Setup_zip)THIS.hard_link.Obj).F_Browse_rar.Ref_dec_hard();

				// Label_6
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Label_6, C_Label.M_New_label(THIS.hard_link, AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+5]).Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_Label_6.Ref_dec_hard();

				// Path_rar
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Path_rar, C_Edit.M_New_edit(THIS.hard_link, "PATH_RAR").Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_grayable.Add(((C_Setup_zip)THIS.hard_link.Obj).F_Path_rar);
				((C_Setup_zip)THIS.hard_link.Obj).F_Path_rar.Ref_dec_hard();
				((C_Edit)((C_Setup_zip)THIS.hard_link.Obj).F_Path_rar.Obj).Do.M_Set_anchor_bottom(true);


				// TAR
				AL4.AL4_object.Object_assign_hard(ref COL_TAR, C_Form.M_DEFAULT_SIZES().Obj);
				COL_TAR.Ref_dec_hard();
				THIS.Do.M_new_column("COL_TAR", 3, COL_TAR);

				// Label_8
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Label_8, C_Label.M_New_label(THIS.hard_link, AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+6]).Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_Label_8.Ref_dec_hard();

				// Open_tar_with
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Open_tar_with, C_Combo.M_New_combo(THIS.hard_link, "OPEN_TAR_WITH", "Default tar\r\nUse 7z").Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_Open_tar_with.Ref_dec_hard();
				((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_tar_with.Obj).Do.M_Set_anchor_bottom(true);

				// COL_BOTTOM holds the close button, whose alias is "CANCEL" and which
				// M_Make_cancel marks as the cancel button, so M_click reaches the same branch for
				// it as for "CLOSE".
				AL4.AL4_object.Object_assign_hard(ref COL_BOTTOM, C_Form.M_DEFAULT_SIZES().Obj);
				COL_BOTTOM.Ref_dec_hard();
				THIS.Do.M_new_column("COL_BOTTOM", 4, COL_BOTTOM);
				

				// Close
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Close, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+7]).Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_Close.Ref_dec_hard();
				((C_Button)((C_Setup_zip)THIS.hard_link.Obj).F_Close.Obj).Do.M_Make_cancel();


				// Label_error
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Label_error, C_Label.New().Obj);
				// Unlike the other controls, the error label is built by hand: a weak back-link to
				// this form, the alias "LABEL_ERROR", its own CONSTRUCT call, and then membership
				// in F_can_hide so M_hidden_control decides its visibility.
				AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Setup_zip)THIS.hard_link.Obj).F_Label_error.Obj).F_Form_, THIS.hard_link.Obj);
				((C_Label)((C_Setup_zip)THIS.hard_link.Obj).F_Label_error.Obj).F_Alias = "LABEL_ERROR";
				((C_Control)((C_Setup_zip)THIS.hard_link.Obj).F_Label_error.Obj).Do.CONSTRUCT();
				((C_Setup_zip)THIS.hard_link.Obj).F_can_hide.Add(((C_Setup_zip)THIS.hard_link.Obj).F_Label_error);
				((C_Label)((C_Setup_zip)THIS.hard_link.Obj).F_Label_error.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+8]);
				((C_Label)((C_Setup_zip)THIS.hard_link.Obj).F_Label_error.Obj).Do.M_Set_foreground(0xff0000ff);

				// Dialog_sel
				AL4.AL4_object.Object_assign_hard(ref ((C_Setup_zip)THIS.hard_link.Obj).F_Dialog_sel, C_Dialog_file.M_New_dialog_open(THIS.hard_link, "DIALOG_SEL").Obj);
				((C_Setup_zip)THIS.hard_link.Obj).F_Dialog_sel.Ref_dec_hard();

				// position_and_size

				THIS.Do.M_Set_size(500, 0, 0);
				// Runs while F_in_construct is still true, after every control it touches has been
				// created.
				THIS.Do.M_after_CONSTRUCT();
			}
			finally { ((C_Setup_zip)THIS.hard_link.Obj).F_in_construct = BACK_F_in_construct; }
		}
		catch (OutOfMemoryException exc)
		{
      // Out-of-memory and too-deep-recursion failures are reported through Any_exception; a nested
      // call (counter above 1) rethrows so the outer level can unwind, while the outermost call
      // just returns with the dialog partly built.
      AL4.AL4_system.Any_exception(exc);
			if (AL4.AL4_system.Recursion_counter > 1) throw;
			else return;
		}
		catch (AL4.TooDeepRecursionException exc)
		{
      AL4.AL4_system.Any_exception(exc);
			if (AL4.AL4_system.Recursion_counter > 1) throw;
			else return;
		}
		} finally
		{
			// Runs on every exit from the outer try, whether normal, returned or thrown, so the
			// counter raised at the top is lowered exactly once.
			--AL4.AL4_system.Recursion_counter;
      // Each column-size holder is discarded here, including ones that never reached their
      // M_new_column call because construction failed earlier.
      COL_ZIP.Discard_struct();
      COL_1ZIP.Discard_struct();
      COL_7z.Discard_struct();
      COL_1_7Z.Discard_struct();
      COL_RAR.Discard_struct();
      COL_2RAR.Discard_struct();
      COL_TAR.Discard_struct();
      COL_BOTTOM.Discard_struct();
		}
	}

	/// <summary>
	/// Replaces the fixed English texts from CONSTRUCT with localized ones, taken by offset from
	/// First_localize_item_C_Setup_zip (offsets 9 to 24).
	/// </summary>
	public virtual void M_after_CONSTRUCT()
	{
		String s = "";
		((C_Color_commander)((C_Setup_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Set_colors_by_session(THIS.hard_link, 0xFFFFFFFF);
		// The caption comes from offset 9, and offset 10 is read once into s and shared by all
		// three browse buttons.
		THIS.Do.M_Set_caption(AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+9]);
		s = AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+10];
		((C_Button)((C_Setup_zip)THIS.hard_link.Obj).F_Browse_zip.Obj).Do.M_Set_text(s);
		((C_Button)((C_Setup_zip)THIS.hard_link.Obj).F_Browse_7z.Obj).Do.M_Set_text(s);
		((C_Button)((C_Setup_zip)THIS.hard_link.Obj).F_Browse_rar.Obj).Do.M_Set_text(s);
		((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_zip_with.Obj).Do.M_Set_items(AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+11]
			+"\r\n"+AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+12]
			+"\r\n"+AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+13]
			+"\r\n"+AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+14]);
		((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_7z_with.Obj).Do.M_Set_items(AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+15]
			+" "+C_String_functions.M_if(((C_Color_commander)((C_Setup_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Is_windows(), AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+16])
			+"\r\n"+AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+17]
			+"\r\n"+AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+18]);
		((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_rar_with.Obj).Do.M_Set_items(AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+19]
			+"\r\n"+AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+20]
			+"\r\n"+AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+21]);
		((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_tar_with.Obj).Do.M_Set_items(AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+22]
			+"\r\n"+AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+23]
			+"\r\n"+AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+24]);
	}

	/// <summary>
	/// Loads the stored archiver setup before reading it, fills each path edit, and turns each
	/// stored open-mode string into a combo index; base.M_shown runs last, after the controls hold
	/// the stored values.
	/// </summary>
	override public void M_shown()
	{
	if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
	++AL4.AL4_system.Recursion_counter;
	try
	{
		((C_Color_commander)((C_Setup_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Load_archivers_setup();
		((C_Edit)((C_Setup_zip)THIS.hard_link.Obj).F_Path_unzip.Obj).Do.M_Set_text(((C_Color_commander)((C_Setup_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("zip", false));
		// Two steps: the stored mode string maps to i, then i maps to a combo index. For zip,
		// "path"→1, "7z"→2, "rar"→3; any other string leaves i at -1 and selects 0.
		int i = -1;
		switch (((C_Color_commander)((C_Setup_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_how_open("zip"))
		{
		case "path": i = 0; break;
		case "7z": i = 1; break;
		case "rar": i = 2; break;
		}
		switch (i)
		{
		  case 0: /*path*/ ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_zip_with.Obj).Do.M_Select(1); break;
		  case 1: /*7z*/ ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_zip_with.Obj).Do.M_Select(2); break;
		  case 2: /*rar*/ ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_zip_with.Obj).Do.M_Select(3); break;
		  default: ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_zip_with.Obj).Do.M_Select(0); break;
		}
		((C_Edit)((C_Setup_zip)THIS.hard_link.Obj).F_Path_7z.Obj).Do.M_Set_text(((C_Color_commander)((C_Setup_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("7z", false));
		i = -1;
		// For 7z only "path" (index 1) and "rar" (index 2) are mapped, matching the
		// "default/path/rar" order in M_update; any other stored value, including "7z", selects
		// the default entry 0.
		switch (((C_Color_commander)((C_Setup_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_how_open("7z"))
		{
		case "path": i = 0; break;
		case "rar": i = 1; break;
		}
		switch (i)
		{
		  case 0: /*path*/ ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_7z_with.Obj).Do.M_Select(1); break;
		  case 1: /*rar*/ ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_7z_with.Obj).Do.M_Select(2); break;
		  default: ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_7z_with.Obj).Do.M_Select(0); break;
		}
		((C_Edit)((C_Setup_zip)THIS.hard_link.Obj).F_Path_rar.Obj).Do.M_Set_text(((C_Color_commander)((C_Setup_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_path("rar", false));
		i = -1;
		// For rar, "path"→1 and "7z"→2, matching "default/path/7z" in M_update. For example, a
		// stored "7z" gives i=1 and selects index 2.
		switch (((C_Color_commander)((C_Setup_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_how_open("rar"))
		{
		case "path": i = 0; break;
		case "7z": i = 1; break;
		}
		switch (i)
		{
		  case 0: /*path*/ ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_rar_with.Obj).Do.M_Select(1); break;
		  case 1: /*7z*/ ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_rar_with.Obj).Do.M_Select(2); break;
		  default: ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_rar_with.Obj).Do.M_Select(0); break;
		}
		i = -1;
		// Tar has no path edit, so only the combo is set: "7z"→1, "rar"→2, otherwise 0, in the
		// order "default/7z/rar".
		switch (((C_Color_commander)((C_Setup_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Archiver_how_open("tar"))
		{
		case "7z": i = 0; break;
		case "rar": i = 1; break;
		}
		switch (i)
		{
		  case 0: /*7z*/ ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_tar_with.Obj).Do.M_Select(1); break;
		  case 1: /*rar*/ ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_tar_with.Obj).Do.M_Select(2); break;
		  default: ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_tar_with.Obj).Do.M_Select(0); break;
		}
		base.M_shown();
	}
	catch (AL4.TooDeepRecursionException exc)
	{
    AL4.AL4_system.Any_exception(exc);
		if (AL4.AL4_system.Recursion_counter > 1) throw;
		else return;
	}
	finally
	{
		--AL4.AL4_system.Recursion_counter;
	}

	}

	/// <summary>
	/// Answers whether the control named by the sender alias should be hidden; aliases not listed
	/// return false, so those controls stay visible.
	/// </summary>
	override public bool M_hidden_control()
	{
	if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
	++AL4.AL4_system.Recursion_counter;
	bool R = false;
	try
	{
		// A browse button is hidden unless its combo is at index 1, the "path" entry. For example,
		// zip at index 2 gives !(2==1) = true, so BROWSE_ZIP is hidden.
		switch (THIS.Do.M_sender_alias())
		{
		  case "BROWSE_ZIP":
			R = !(((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_zip_with.Obj).Do.M_Selected() == 1);
			break;
		  case "BROWSE_7Z":
			R = !(((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_7z_with.Obj).Do.M_Selected() == 1);
			break;
		  case "BROWSE_RAR":
			R = !(((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_rar_with.Obj).Do.M_Selected() == 1);
			break;
		  // The error label is hidden when M_incorrect_settings finds no conflict, so it appears
		  // only while the combos form a conflicting combination.
		  case "LABEL_ERROR":
			R = !THIS.Do.M_incorrect_settings();
			break;
		}
		return R;
	}
	catch (AL4.TooDeepRecursionException exc)
	{
    AL4.AL4_system.Any_exception(exc);
		if (AL4.AL4_system.Recursion_counter > 1) throw;
		else return false;
	}
	finally
	{
		--AL4.AL4_system.Recursion_counter;
	}
	}

	/// <summary>
	/// Reports a conflict when two archivers are set to hand off to each other, using the same
	/// index orders as M_update: zip→7z (2) with 7z→rar (2), zip→rar (3) with rar→7z (2), or 7z→rar
	/// (2) with rar→7z (2).
	/// </summary>
	public virtual bool M_incorrect_settings()
	{
		bool Incorrect = false;
		// The three checks are chained with else-if, so the first match decides; all three set the
		// same result, so their order does not change the answer.
		if ((((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_zip_with.Obj).Do.M_Selected() == 2
			&& ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_7z_with.Obj).Do.M_Selected() == 2))
	{
		Incorrect = true;
	}
	else if ((((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_zip_with.Obj).Do.M_Selected() == 3
			&& ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_rar_with.Obj).Do.M_Selected() == 2))
	{
		Incorrect = true;
	}
	else if ((((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_7z_with.Obj).Do.M_Selected() == 2
			&& ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_rar_with.Obj).Do.M_Selected() == 2))
	{
		Incorrect = true;
	}
		return Incorrect;
	}

	/// <summary>
	/// Greys out a path edit unless its combo is at index 1, the "path" entry; only the three
	/// aliases that CONSTRUCT adds to F_grayable are handled, and any other alias gives false.
	/// </summary>
	override public bool M_disabled()
	{
	if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
	++AL4.AL4_system.Recursion_counter;
	bool R = false;
	try
	{
		// For example, with OPEN_RAR_WITH at index 0 the PATH_RAR case gives !(0==1) = true, so
		// the rar path edit is disabled.
		switch (THIS.Do.M_sender_alias())
		{
	  case "PATH_UNZIP":
		R = !(((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_zip_with.Obj).Do.M_Selected() == 1);
		break;
	  case "PATH_7Z":
		R = !(((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_7z_with.Obj).Do.M_Selected() == 1);
		break;
	  case "PATH_RAR":
		R = !(((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_rar_with.Obj).Do.M_Selected() == 1);
		break;
		}
		return R;
	}
	catch (AL4.TooDeepRecursionException exc)
	{
    AL4.AL4_system.Any_exception(exc);
		if (AL4.AL4_system.Recursion_counter > 1) throw;
		else return false;
	}
	finally
	{
		--AL4.AL4_system.Recursion_counter;
	}
	}

	/// <summary>
	/// Saves the current choices through M_update whenever the dialog closes, and returns 0 as its
	/// result.
	/// </summary>
	override public Byte M_closing()
	{
	if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
	++AL4.AL4_system.Recursion_counter;
	byte Result = 0;
	try
	{
		THIS.Do.M_update();
		return Result;
	}
	catch (AL4.TooDeepRecursionException exc)
	{
    AL4.AL4_system.Any_exception(exc);
		if (AL4.AL4_system.Recursion_counter > 1) throw;
		else return 0;
	}
	finally
	{
		--AL4.AL4_system.Recursion_counter;
	}
	}

	/// <summary>
	/// Writes each archiver's path and chosen mode name to the main object, picking the name from a
	/// slash-separated list in the same order as the combo indexes. Tar gets an empty path because
	/// it has no edit, and M_Save_archivers_setup runs only after all four updates.
	/// </summary>
	public virtual void M_update()
	{
		((C_Color_commander)((C_Setup_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Update_archiver_setup("zip", ((C_Edit)((C_Setup_zip)THIS.hard_link.Obj).F_Path_unzip.Obj).Do.M_Text(), C_Setup_zip.M_item_of(((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_zip_with.Obj).Do.M_Selected(), "default/path/7z/rar"));
		((C_Color_commander)((C_Setup_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Update_archiver_setup("7z", ((C_Edit)((C_Setup_zip)THIS.hard_link.Obj).F_Path_7z.Obj).Do.M_Text(), C_Setup_zip.M_item_of(((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_7z_with.Obj).Do.M_Selected(), "default/path/rar"));
		((C_Color_commander)((C_Setup_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Update_archiver_setup("rar", ((C_Edit)((C_Setup_zip)THIS.hard_link.Obj).F_Path_rar.Obj).Do.M_Text(), C_Setup_zip.M_item_of(((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_rar_with.Obj).Do.M_Selected(), "default/path/7z"));
		((C_Color_commander)((C_Setup_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Update_archiver_setup("tar", "", C_Setup_zip.M_item_of(((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_tar_with.Obj).Do.M_Selected(), "default/7z/rar"));
		((C_Color_commander)((C_Setup_zip)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Save_archivers_setup();
	}

	/// <summary>
	/// Handles button clicks by sender alias: close or cancel saves and ends the dialog, BROWSE_*
	/// copies a chosen file into the matching path edit, and TEST_* runs a program probe.
	/// </summary>
	override public void M_click()
	{
	if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
	++AL4.AL4_system.Recursion_counter;
	try
	{
		String X_filepath = "";

		switch (THIS.Do.M_sender_alias())
		{
		// This return still passes through the finally below, so the recursion counter is lowered
		// on this path too.
		case "CLOSE":
		case "CANCEL":
			THIS.Do.M_update();
			THIS.Do.M_ready("CLOSE");
			return;
		}

		// Only browse buttons open the file dialog; if the user does not pick a file,
		// M_Select_file returns false and the path edit is left unchanged.
		if (C_String_functions.M_Starting(THIS.Do.M_sender_alias(), "BROWSE_"))
		{
			if (!((C_Dialog_file)((C_Setup_zip)THIS.hard_link.Obj).F_Dialog_sel.Obj).Do.M_Select_file()) return;
			X_filepath = ((C_Dialog_file)((C_Setup_zip)THIS.hard_link.Obj).F_Dialog_sel.Obj).F_Filename;
		}
		else if (!C_String_functions.M_Starting(THIS.Do.M_sender_alias(), "TEST_")) return;

		// The test buttons probe the program names "unzip", "7z" and "unrar"; these are fixed
		// names and not the paths typed into the edits.
		switch (THIS.Do.M_sender_alias())
		{
		case "TEST_UNZIP":
			THIS.Do.M_Test_running("unzip");
			break;
		case "TEST_7Z":
			THIS.Do.M_Test_running("7z");
			break;
		case "TEST_UNRAR":
			THIS.Do.M_Test_running("unrar");
			break;
		case "BROWSE_ZIP":
			((C_Edit)((C_Setup_zip)THIS.hard_link.Obj).F_Path_unzip.Obj).Do.M_Set_text(X_filepath);
			break;
		case "BROWSE_7Z":
			((C_Edit)((C_Setup_zip)THIS.hard_link.Obj).F_Path_7z.Obj).Do.M_Set_text(X_filepath);
			break;
		case "BROWSE_RAR":
			((C_Edit)((C_Setup_zip)THIS.hard_link.Obj).F_Path_rar.Obj).Do.M_Set_text(X_filepath);
			break;
		}
	}
	catch (AL4.TooDeepRecursionException exc)
	{
    AL4.AL4_system.Any_exception(exc);
		if (AL4.AL4_system.Recursion_counter > 1) throw;
		else return;
	}
	finally
	{
		--AL4.AL4_system.Recursion_counter;
	}
	}

	/// <summary>
	/// When a combo changes to its first entry, fills the matching path edit with a fixed program
	/// name: "unzip", "7z" or "unrar".
	/// </summary>
	override public void M_selection_change()
	{
	if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
	++AL4.AL4_system.Recursion_counter;
	try
	{
		int i = -1;
		switch (THIS.Do.M_sender_alias())
		{
		  case "OPEN_ZIP_WITH": i = 0; break;
		  case "OPEN_7Z_WITH": i = 1; break;
		  case "OPEN_RAR_WITH": i = 2; break;
		  case "OPEN_TAR_WITH": i = 3; break;
		}
		// OPEN_TAR_WITH sets i to 3, but no case handles 3, since tar has no path edit to fill.
		switch (i)
		{
		  case 0: /*OPEN_ZIP_WITH*/
		  {
			// This reads M_Current, while the other methods read M_Selected; only the value 0
			// triggers the fill, and other entries leave the user's path as it is.
			long x = ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_zip_with.Obj).Do.M_Current();
			if (x == 0) /* default unzip */ ((C_Edit)((C_Setup_zip)THIS.hard_link.Obj).F_Path_unzip.Obj).Do.M_Set_text("unzip");
			break;
		  }
		  case 1: /*OPEN_7Z_WITH*/
		  {
			long x = ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_7z_with.Obj).Do.M_Current();
			if (x == 0) /* default 7z */ ((C_Edit)((C_Setup_zip)THIS.hard_link.Obj).F_Path_7z.Obj).Do.M_Set_text("7z");
			break;
		  }
		  case 2:/*OPEN_RAR_WITH*/
		  {
			long x = ((C_Combo)((C_Setup_zip)THIS.hard_link.Obj).F_Open_rar_with.Obj).Do.M_Current();
			if (x == 0) /* default unrar */ ((C_Edit)((C_Setup_zip)THIS.hard_link.Obj).F_Path_rar.Obj).Do.M_Set_text("unrar");
			break;
		  }
		}
	}
	catch (AL4.TooDeepRecursionException exc)
	{
    AL4.AL4_system.Any_exception(exc);
		if (AL4.AL4_system.Recursion_counter > 1) throw;
		else return;
	}
	finally
	{
		--AL4.AL4_system.Recursion_counter;
	}
	}

	/// <summary>
	/// Runs two shell commands through cmd.exe and compares their output to decide which message to
	/// show.
	/// </summary>
	public virtual void M_Test_running(String X_Program)
	{
		String Ok_text = "";
		String Result = "";
		// The output for "/c beliberda" is captured with that word removed, so it serves as the
		// shell's reply with no command name in it.
		Ok_text = C_System_functions.M_Execute_program("cmd.exe", "/c beliberda", 1);
		Ok_text = C_String_functions.M_Replace(Ok_text, "beliberda", "");
		// The program's own output has its name removed the same way, so the name alone cannot
		// make the two texts differ.
		Result = C_System_functions.M_Execute_program("cmd.exe", "/c "+X_Program, 1);
		Result = C_String_functions.M_Replace(Result, X_Program, "");
	// If the two outputs are equal, the message is built from items 25 and 26 around the program
	// name; any difference shows item 27.
	if (Result.Equals(Ok_text))
	{
		THIS.Do.M_message(AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+25]+" "+X_Program+" "+AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+26]);
	}
	else
	{
		THIS.Do.M_message(AL4.AL4_system.Localize_str[C_Setup_zip.First_localize_item_C_Setup_zip+27]);
	}
	}

	/// <summary>
	/// Releases every control field by pointing it back at its type's None object, then lets the
	/// base dialog clean up last.
	/// </summary>
	override public void DESTRUCT()
	{
	// Putting the work in a finally after an empty try keeps it from being interrupted partway by
	// a thread abort on the .NET Framework.
	try {}
	finally
	{
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_1, C_Label.NoneObj_C_Label);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_2, C_Label.NoneObj_C_Label);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_3, C_Label.NoneObj_C_Label);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_4, C_Label.NoneObj_C_Label);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Path_unzip, C_Edit.NoneObj_C_Edit);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Path_7z, C_Edit.NoneObj_C_Edit);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_5, C_Label.NoneObj_C_Label);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Close, C_Button.NoneObj_C_Button);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_6, C_Label.NoneObj_C_Label);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Path_rar, C_Edit.NoneObj_C_Edit);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Dialog_sel, C_Dialog_file.NoneObj_C_Dialog_file);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Open_zip_with, C_Combo.NoneObj_C_Combo);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Open_7z_with, C_Combo.NoneObj_C_Combo);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Open_rar_with, C_Combo.NoneObj_C_Combo);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_e, C_Label.NoneObj_C_Label);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_error, C_Label.NoneObj_C_Label);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Open_tar_with, C_Combo.NoneObj_C_Combo);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_8, C_Label.NoneObj_C_Label);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Browse_zip, C_Button.NoneObj_C_Button);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Browse_7z, C_Button.NoneObj_C_Button);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Browse_rar, C_Button.NoneObj_C_Button);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Test_unzip, C_Button.NoneObj_C_Button);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Test_7z, C_Button.NoneObj_C_Button);
		AL4.AL4_object.Object_assign_hard(ref THIS.F_Test_unrar, C_Button.NoneObj_C_Button);
		// F_Main_ is released with a weak assignment, matching a link that this class does not
		// hold hard.
		AL4.AL4_object.Object_assign_weak(ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander);
		// The base DESTRUCT runs after this dialog's own fields have been released.
		base.DESTRUCT();
	}
	}
}

}
