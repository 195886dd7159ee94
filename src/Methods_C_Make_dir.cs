/*
 * Builds and runs a dialog that creates either an empty file or a directory inside F_Target,
 * chosen by the F_Create_file flag. CONSTRUCT lays out a column of name and extension labels and
 * edits plus a checkbox, then a button column with OK, copy-current and cancel. M_shown resets
 * caption, OK text and name on each display, while M_hidden_control and M_disabled answer
 * per-control queries keyed by sender alias. M_click and M_key_down route to M_do_create or
 * M_ready. M_do_create validates and creates the item, then M_add_to_j records it in the main
 * window's journaller.
 */
using System;
using System.IO;

namespace EvviTor {
	public class Methods_C_Make_dir : Methods_C_Dialog {
		#region ODDMENTS
		/// <summary>
		/// Falls back to the NoneObj_C_Make_dir placeholder when no object is bound, so the
		/// THIS.hard_link.Obj chains below do not start from null.
		/// </summary>
		public C_Make_dir THIS {
			get {if (This_obj == null) { return C_Make_dir.NoneObj_C_Make_dir; } else { return (C_Make_dir) This_obj; }}
		}
		public Methods_C_Make_dir (C_Make_dir obj_this) {
			This_obj = obj_this;
		}
		public Methods_C_Make_dir () {}
		#endregion ODDMENTS
		/// <summary>
		/// Hook run first inside CONSTRUCT, before any control exists; empty here so that
		/// subclasses can override it.
		/// </summary>
		public virtual void M_before_CONSTRUCT () {
		}
		public override void CONSTRUCT () {
			#region CONSTANTS
			// Nothing
			#endregion CONSTANTS
			base.CONSTRUCT ();
			// The depth check comes before the increment and outside the try, so a throw here
			// leaves the counter unchanged and skips the decrement in finally.
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw new AL4.TooDeepRecursionException (); }
			AL4.AL4_system.Recursion_counter++;
			// Temporary column-size holders; whatever they point to at exit is released by
			// Discard_struct in the outer finally.
			AL4.Ref_obj TEMP_COLS = C_Form.St_sizes_col.New ();
			AL4.Ref_obj TEMP_COLB = C_Form.St_sizes_col.New ();
			try {
				THIS.Do.M_before_CONSTRUCT ();
				// The previous F_in_construct value is saved and restored in the inner finally, so
				// a nested construction does not clear an outer one's flag.
				bool SAVE_in_const = THIS.hard_link.Obj.F_in_construct;
				try {
					THIS.hard_link.Obj.write.F_in_construct = true;
					AL4.AL4_object.Object_assign_hard (ref TEMP_COLS, C_Form.St_sizes_col.New ().Obj);
					// Width 70 for the label part of the first column.
					TEMP_COLS.Obj.write.f_Label = 70D;
					THIS.Do.M_new_column ("", 0, TEMP_COLS);
					AL4.AL4_object.Object_assign_hard (ref ((C_Make_dir)THIS.hard_link.Obj.write).F_Label_name, C_Label.New ().Obj);
					// The label gets a weak back-link to this form, while the form holds the label
					// through the hard assignment above.
					AL4.AL4_object.Object_assign_weak (ref ((C_Label)THIS.hard_link.Obj.F_Label_name.Obj.write).F_Form_, THIS.hard_link.Obj);
					THIS.hard_link.Obj.F_Label_name.Obj.write.F_Alias = "LABEL_NAME";
					THIS.hard_link.Obj.F_Label_name.Obj.Do.CONSTRUCT ();
					// Localized strings are indexed from First_localize_item_C_Make_dir: offsets 0
					// to 5 label the controls built here, 6 to 9 are used by M_shown and 10 to 14
					// by M_do_create.
					THIS.hard_link.Obj.F_Label_name.Obj.Do.M_Set_text (AL4.AL4_system.Localize_str [C_Make_dir.First_localize_item_C_Make_dir + 0]);
					AL4.AL4_object.Object_assign_hard (ref ((C_Make_dir)THIS.hard_link.Obj.write).F_Edit_name, C_Edit.M_New_edit (THIS.hard_link, "EDIT_NAME").Obj);
					// Each control made by an M_New_* factory gets Ref_dec_hard once stored in its
					// field. The C_Label.New results do not.
					THIS.hard_link.Obj.F_Edit_name.Ref_dec_hard ();
					AL4.AL4_object.Object_assign_hard (ref ((C_Make_dir)THIS.hard_link.Obj.write).F_Label_ext, C_Label.New ().Obj);
					AL4.AL4_object.Object_assign_weak (ref ((C_Label)THIS.hard_link.Obj.F_Label_ext.Obj.write).F_Form_, THIS.hard_link.Obj);
					THIS.hard_link.Obj.F_Label_ext.Obj.write.F_Alias = "LABEL_EXT";
					THIS.hard_link.Obj.F_Label_ext.Obj.Do.CONSTRUCT ();
					// Both extension controls go into F_can_hide, so M_hidden_control is consulted
					// for them.
					THIS.hard_link.Obj.F_can_hide.Add (THIS.hard_link.Obj.F_Label_ext);
					THIS.hard_link.Obj.F_Label_ext.Obj.Do.M_Set_text (AL4.AL4_system.Localize_str [C_Make_dir.First_localize_item_C_Make_dir + 1]);
					AL4.AL4_object.Object_assign_hard (ref ((C_Make_dir)THIS.hard_link.Obj.write).F_Edit_ext, C_Edit.M_New_edit (THIS.hard_link, "EDIT_EXT").Obj);
					THIS.hard_link.Obj.F_can_hide.Add (THIS.hard_link.Obj.F_Edit_ext);
					THIS.hard_link.Obj.F_Edit_ext.Ref_dec_hard ();
					AL4.AL4_object.Object_assign_hard (ref ((C_Make_dir)THIS.hard_link.Obj.write).F_Focus, C_Checkbox.M_New_checkbox (THIS.hard_link, "FOCUS", AL4.AL4_system.Localize_str [C_Make_dir.First_localize_item_C_Make_dir + 2]).Obj);
					THIS.hard_link.Obj.F_Focus.Ref_dec_hard ();
					// The checkbox starts checked.
					THIS.hard_link.Obj.F_Focus.Obj.Do.M_Set_check (true);
					// Buttons
					AL4.AL4_object.Object_assign_hard (ref TEMP_COLB, C_Form.M_DEFAULT_SIZES ().Obj);
					TEMP_COLB.Ref_dec_hard ();
					// Second column, aliased COL_BUTTONS, holds the three buttons in the order
					// created below.
					THIS.Do.M_new_column ("COL_BUTTONS", 4, TEMP_COLB);
					THIS.Do.M_Set_column_controls_layout (4);
					AL4.AL4_object.Object_assign_hard (ref ((C_Make_dir)THIS.hard_link.Obj.write).F_Button_OK, C_Button.M_New_button (THIS.hard_link, "OK", AL4.AL4_system.Localize_str [C_Make_dir.First_localize_item_C_Make_dir + 3]).Obj);
					// OK is the only control added to F_grayable, which is how M_disabled's rule
					// reaches it.
					THIS.hard_link.Obj.F_grayable.Add (THIS.hard_link.Obj.F_Button_OK);
					THIS.hard_link.Obj.F_Button_OK.Ref_dec_hard ();
					// OK is made the default button, and cancel the cancel button below.
					THIS.hard_link.Obj.F_Button_OK.Obj.Do.M_Make_default ();
					AL4.AL4_object.Object_assign_hard (ref ((C_Make_dir)THIS.hard_link.Obj.write).F_B_Copy_cur, C_Button.M_New_button (THIS.hard_link, "B_COPY_CUR", AL4.AL4_system.Localize_str [C_Make_dir.First_localize_item_C_Make_dir + 4]).Obj);
					THIS.hard_link.Obj.F_B_Copy_cur.Ref_dec_hard ();
					AL4.AL4_object.Object_assign_hard (ref ((C_Make_dir)THIS.hard_link.Obj.write).F_Button_cancel, C_Button.M_New_button (THIS.hard_link, "CANCEL", AL4.AL4_system.Localize_str [C_Make_dir.First_localize_item_C_Make_dir + 5]).Obj);
					THIS.hard_link.Obj.F_Button_cancel.Ref_dec_hard ();
					THIS.hard_link.Obj.F_Button_cancel.Obj.Do.M_Make_cancel ();
					// Size & position
					THIS.Do.M_Set_size (300, 100, 0);
					THIS.Do.M_after_CONSTRUCT ();
				} finally {
					THIS.hard_link.Obj.write.F_in_construct = SAVE_in_const;
				}
			} catch (OutOfMemoryException E) {
				// Out-of-memory and too-deep errors are reported through Any_exception. They are
				// rethrown only when the counter, which still includes this call, shows an
				// enclosing guarded call, and are swallowed at the outermost level.
				AL4.AL4_system.Any_exception (E); if (AL4.AL4_system.Recursion_counter > 1) { throw; }
			} catch (AL4.TooDeepRecursionException E) {
				AL4.AL4_system.Any_exception (E); if (AL4.AL4_system.Recursion_counter > 1) { throw; }
			} finally {
				AL4.AL4_system.Recursion_counter--; TEMP_COLS.Discard_struct (); TEMP_COLB.Discard_struct ();
			}
		}
		public virtual void M_after_CONSTRUCT () {
		}
		/// <summary>
		/// Runs on every display, so the caption and OK text follow the current F_Create_file and
		/// F_Target. Example: file mode gives the offset-6 prompt, a space, then the target path.
		/// </summary>
		public override void M_shown () {
			#region CONSTANTS
			// Nothing
			#endregion CONSTANTS
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw new AL4.TooDeepRecursionException (); }
			AL4.AL4_system.Recursion_counter++;
			string Prompt = "";
			try {
				if (THIS.hard_link.Obj.F_Create_file) {
					Prompt = AL4.AL4_system.Localize_str [C_Make_dir.First_localize_item_C_Make_dir + 6];
				} else {
					Prompt = AL4.AL4_system.Localize_str [C_Make_dir.First_localize_item_C_Make_dir + 7];
				}
				THIS.Do.M_Set_caption (Prompt + " " + THIS.hard_link.Obj.F_Target);
				if (THIS.hard_link.Obj.F_Create_file) {
					THIS.hard_link.Obj.F_Button_OK.Obj.Do.M_Set_text (AL4.AL4_system.Localize_str [C_Make_dir.First_localize_item_C_Make_dir + 8]);
					// The default extension is filled in only when the field is empty, so an
					// extension typed earlier survives later displays.
					if ("".Equals (THIS.hard_link.Obj.F_Edit_ext.Obj.Do.M_Text ())) {
						// No set extension
						THIS.hard_link.Obj.F_Edit_ext.Obj.Do.M_Set_text ("txt");
					}
				} else {
					// Make directory
					THIS.hard_link.Obj.F_Button_OK.Obj.Do.M_Set_text (AL4.AL4_system.Localize_str [C_Make_dir.First_localize_item_C_Make_dir + 9]);
				}
				// The name is cleared on each display and focus is put on it.
				THIS.hard_link.Obj.F_Edit_name.Obj.Do.M_Set_text ("");
				THIS.Do.M_Set_active (THIS.hard_link.Obj.F_Edit_name);
				base.M_shown ();
			} catch (AL4.TooDeepRecursionException E) {
				AL4.AL4_system.Any_exception (E); if (AL4.AL4_system.Recursion_counter > 1) { throw; }
			} finally {
				AL4.AL4_system.Recursion_counter--;
			}
		}
		public override bool M_hidden_control () {
			#region CONSTANTS
			// Nothing
			#endregion CONSTANTS
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw new AL4.TooDeepRecursionException (); }
			AL4.AL4_system.Recursion_counter++;
			bool Result = false;
			try {
				// Hidden only in directory mode and only for senders whose alias contains EXT.
				// Example: EDIT_EXT with F_Create_file false is hidden, while EDIT_NAME never is.
				Result = (THIS.hard_link.Obj.F_Create_file == false) && (("EXT".Length > 0) && (! (THIS.Do.M_sender_alias ().IndexOf ("EXT", 0) < 0)));
				return Result;
			} catch (AL4.TooDeepRecursionException E) {
				AL4.AL4_system.Any_exception (E); if (AL4.AL4_system.Recursion_counter > 1) { throw; }
				return Result;
			} finally {
				AL4.AL4_system.Recursion_counter--;
			}
		}
		public override bool M_disabled () {
			#region CONSTANTS
			// Nothing
			#endregion CONSTANTS
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw new AL4.TooDeepRecursionException (); }
			AL4.AL4_system.Recursion_counter++;
			bool Result = false;
			try {
				// OK is disabled while the name edit is exactly empty. A name of spaces keeps OK
				// enabled and is handled by the trim prompt in M_do_create.
				Result = ("OK".Equals (THIS.Do.M_sender_alias ())) && ("".Equals (THIS.hard_link.Obj.F_Edit_name.Obj.Do.M_Text ()));
				return Result;
			} catch (AL4.TooDeepRecursionException E) {
				AL4.AL4_system.Any_exception (E); if (AL4.AL4_system.Recursion_counter > 1) { throw; }
				return Result;
			} finally {
				AL4.AL4_system.Recursion_counter--;
			}
		}
		public override void M_click () {
			#region CONSTANTS
			// Nothing
			#endregion CONSTANTS
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw new AL4.TooDeepRecursionException (); }
			AL4.AL4_system.Recursion_counter++;
			string S = "";
			try {
				int ACASE = -1;
				// Aliases are mapped to case numbers first. Any other sender stays at -1 and does
				// nothing.
				switch (THIS.Do.M_sender_alias ()) {
					case "B_COPY_CUR": {ACASE = 0; break;}
					case "CANCEL": {ACASE = 1; break;}
					case "OK": {ACASE = 2; break;}
				}
				switch (ACASE) {
					case -1:
					default: {
						break;
					}
					// Copy-current takes the file name under the cursor in the main window's
					// current panel, cast to C_Directory with the NoneObj_C_Directory fallback.
					case 0: {
						// Copy name
						S = AL4.AL4_system.As_obj (THIS.hard_link.Obj.F_Main_.Obj.Do.M_Current_proto (), C_Directory.NoneObj_C_Directory.hard_link).Obj.Do.M_Current_file_name ();
						// Remove extension
						if (THIS.hard_link.Obj.F_Create_file) {
							// In file mode the extension of the copied name is changed to empty,
							// since the extension has its own field.
							S = C_File_path.M_Change_ext (S, "");
						}
						// The copied name is appended to whatever the name edit already holds
						// rather than replacing it.
						THIS.hard_link.Obj.F_Edit_name.Obj.Do.M_Set_text (THIS.hard_link.Obj.F_Edit_name.Obj.Do.M_Text () + S);
						break;
					}
					case 1: {
						THIS.Do.M_ready ("Cancel");
						break;
					}
					case 2: {
						// Create
						THIS.Do.M_do_create ();
						break;
					}
				}
			} catch (AL4.TooDeepRecursionException E) {
				AL4.AL4_system.Any_exception (E); if (AL4.AL4_system.Recursion_counter > 1) { throw; }
			} finally {
				AL4.AL4_system.Recursion_counter--;
			}
		}
		public virtual void M_do_create () {
			#region CONSTANTS
			// Nothing
			#endregion CONSTANTS
			string Path = "";
			long II = 0;
			AL4.DynAStr V_file = new AL4.DynAStr ();
			try {
				// If either field differs from its trimmed form, the user is asked, and a refusal
				// aborts without creating anything.
				if ((! (THIS.hard_link.Obj.F_Edit_name.Obj.Do.M_Text ().Equals (C_String_functions.M_Trim (THIS.hard_link.Obj.F_Edit_name.Obj.Do.M_Text ())))) || (! (THIS.hard_link.Obj.F_Edit_ext.Obj.Do.M_Text ().Equals (C_String_functions.M_Trim (THIS.hard_link.Obj.F_Edit_ext.Obj.Do.M_Text ()))))) {
					if (! THIS.Do.M_ask ("There are leading/trailing spaces in the name/extension . Continue ?"))
					{
						return;
					}
				}
				// Names
				Path = THIS.hard_link.Obj.F_Edit_name.Obj.Do.M_Text ();
				// Extension
				if ((THIS.hard_link.Obj.F_Create_file) && (! ("".Equals (THIS.hard_link.Obj.F_Edit_ext.Obj.Do.M_Text ())))) {
					// The extension joins only in file mode and only when non-empty. Example: name
					// a and extension txt give a.txt, while directory mode ignores the extension.
					Path = Path + "." + THIS.hard_link.Obj.F_Edit_ext.Obj.Do.M_Text ();
				}
				// F_Created_name is set before validation, so it holds the attempted name even
				// when a later check aborts.
				THIS.hard_link.Obj.write.F_Created_name = Path;
				// Check
				for (II = 0; II < Path.Length; ++II)
				{
					// Each character is tested against the set <*>:?/|\ and the double quote. The
					// first match aborts with the offset-10 message followed by that character in
					// parentheses.
					if ((AL4.AL4_system.Single_symbol (Path, (int) II).Length > 0) && (! ("<*>:?/|\\\"".IndexOf (AL4.AL4_system.Single_symbol (Path, (int) II), 0) < 0))) {
						THIS.Do.M_message (AL4.AL4_system.Localize_str [C_Make_dir.First_localize_item_C_Make_dir + 10] + " (" + AL4.AL4_system.Single_symbol (Path, (int) II) + ")");
						return;
					}
				}
				// The target folder is joined with the name through M_Trailing_slash, so the
				// target may be given with or without an ending separator.
				Path = C_String_functions.M_Trailing_slash (THIS.hard_link.Obj.F_Target) + Path;
				if (THIS.hard_link.Obj.F_Create_file) {
					// Make file
					if (C_File_path.M_Exists (Path)) {
						THIS.Do.M_message (AL4.AL4_system.Localize_str [C_Make_dir.First_localize_item_C_Make_dir + 11]);
						return;
					}
					// Deleting the widest range leaves V_file empty, so the saved file has no
					// content.
					V_file.Delete_range (0, 2147483647L);
					C_Text_file.M_Save_to (V_file, Path);
					// Success is judged by checking existence again after saving, because the save
					// call returns nothing here.
					if (! C_File_path.M_Exists (Path)) {
						THIS.Do.M_message (AL4.AL4_system.Localize_str [C_Make_dir.First_localize_item_C_Make_dir + 12]);
						return;
					}
					// Journal operation code 4 marks a created file; code 5 below marks a
					// directory.
					THIS.Do.M_add_to_j (4, Path);
					THIS.Do.M_ready ("ok");
				} else {
					// Make dir
					if (C_File_path.M_Directory_exists (Path)) {
						THIS.Do.M_message (AL4.AL4_system.Localize_str [C_Make_dir.First_localize_item_C_Make_dir + 13]);
						return;
					}
					C_File_path.M_Create_dir (Path);
					if (! C_File_path.M_Directory_exists (Path)) {
						THIS.Do.M_message (AL4.AL4_system.Localize_str [C_Make_dir.First_localize_item_C_Make_dir + 14]);
						return;
					}
					THIS.Do.M_add_to_j (5, Path);
					THIS.Do.M_ready ("ok");
				}
			} finally {
				// V_file is cleared on every exit, including the early returns.
				V_file.Clear ();
			}
		}
		/// <summary>
		/// Records one journal entry, with the current time, operation code and path, in the main
		/// window's journaller, creating the journaller first if it is still the none object.
		/// </summary>
		public virtual void M_add_to_j (byte X_Op, string X_Path) {
			#region CONSTANTS
			// Nothing
			#endregion CONSTANTS
			AL4.Ref_obj NEW_ITEM = C_Journal_writer.St_journal_item.New ();
			try {
				if ((AL4.AL4_system.Is_none (THIS.hard_link.Obj.F_Main_.Obj.F_Journaller))) {
					AL4.AL4_object.Object_assign_hard (ref ((C_Color_commander)THIS.hard_link.Obj.F_Main_.Obj.write).F_Journaller, C_Journal_writer.New ().Obj);
				}
				AL4.AL4_object.Object_assign_hard (ref NEW_ITEM, C_Journal_writer.St_journal_item.New ().Obj);
				AL4.AL4_object.Object_assign_hard (ref ((C_Journal_writer.St_journal_item)NEW_ITEM.Obj.write).f_Time, C_Date_time.M_Now ().Obj);
				// The time object returned by M_Now gets Ref_dec_hard once stored, the same
				// pattern as the factory-made controls.
				NEW_ITEM.Obj.f_Time.Ref_dec_hard ();
				NEW_ITEM.Obj.write.f_Operation = X_Op;
				NEW_ITEM.Obj.write.f_Source = X_Path;
				// A clone goes into the buffer rather than NEW_ITEM itself, which is discarded in
				// finally.
				THIS.hard_link.Obj.F_Main_.Obj.F_Journaller.Obj.write.F_Buffer.Add (NEW_ITEM.Obj.Clone ());
			} catch (OutOfMemoryException E) {
				// This method does not raise the counter, so the nesting test here refers only to
				// its callers' increments.
				AL4.AL4_system.Any_exception (E); if (AL4.AL4_system.Recursion_counter > 1) { throw; }
			} finally {
				NEW_ITEM.Discard_struct ();
			}
		}
		public override byte M_key_down () {
			#region CONSTANTS
			// Nothing
			#endregion CONSTANTS
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw new AL4.TooDeepRecursionException (); }
			AL4.AL4_system.Recursion_counter++;
			byte Result = 0;
			try {
				// Enter (13) creates only when the sender alias is empty and OK is enabled, so it
				// follows the same empty-name rule as M_disabled. Escape (27) closes with cancel,
				// and the result is always 0.
				switch ((long)THIS.hard_link.Obj.F_Key.Obj.f_Special)
				{
					case 13: {
						if (("".Equals (THIS.Do.M_sender_alias ()))) {
							if (THIS.hard_link.Obj.F_Button_OK.Obj.Do.M_Enabled ()) {
								THIS.Do.M_do_create ();
							}
						}
						break;
					}
					case 27: {
						THIS.Do.M_ready ("cancel");
						break;
					}
				}
				return Result;
			} catch (AL4.TooDeepRecursionException E) {
				AL4.AL4_system.Any_exception (E); if (AL4.AL4_system.Recursion_counter > 1) { throw; }
				return 0;
			} finally {
				AL4.AL4_system.Recursion_counter--;
			}
		}
		/// <summary>
		/// Moves the weak main-window link and every hard control field to their NoneObj
		/// placeholders, then runs base.DESTRUCT last.
		/// </summary>
		public override void DESTRUCT () {
			#region CONSTANTS
			// Nothing
			#endregion CONSTANTS
			try {
				// Nothing
			} finally {
				// move_weak F_Main_ -> NoneObj_C_Color_commander
				AL4.AL4_object.Object_assign_weak (ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander);
				// move_hard F_Label_name -> NoneObj_C_Label
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Label_name, C_Label.NoneObj_C_Label);
				// move_hard F_Label_ext -> NoneObj_C_Label
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Label_ext, C_Label.NoneObj_C_Label);
				// move_hard F_Button_OK -> NoneObj_C_Button
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Button_OK, C_Button.NoneObj_C_Button);
				// move_hard F_Button_cancel -> NoneObj_C_Button
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Button_cancel, C_Button.NoneObj_C_Button);
				// move_hard F_Edit_ext -> NoneObj_C_Edit
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Edit_ext, C_Edit.NoneObj_C_Edit);
				// move_hard F_Edit_name -> NoneObj_C_Edit
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Edit_name, C_Edit.NoneObj_C_Edit);
				// move_hard F_B_Copy_cur -> NoneObj_C_Button
				AL4.AL4_object.Object_assign_hard (ref THIS.F_B_Copy_cur, C_Button.NoneObj_C_Button);
				// move_hard F_Focus -> NoneObj_C_Checkbox
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Focus, C_Checkbox.NoneObj_C_Checkbox);
				base.DESTRUCT ();
			}
		}
		#region REPLACE
		// Nothing
		#endregion REPLACE
	} // class Methods_C_Make_dir
} // namespace EvviTor
