/*
 * Builds and drives a modal error prompt: CONSTRUCT lays out a message column and a button column
 * with RETRY, IGNORE, SKIP and CANCEL, M_shown scales fonts and the button row, and M_click stores
 * the pressed button's alias in F_Answer before hiding the form. M_disabled and M_hidden_control
 * answer per sender alias, using F_Retry_not_available and F_Kind. Every guarded method increments
 * AL4_system.Recursion_counter and decrements it in finally. A TooDeepRecursionException is
 * reported and rethrown only when the call is nested inside another guarded call. DESTRUCT
 * releases each control link before calling the base.
 */
using System;
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
	public class Methods_C_Ask_error : Methods_C_Form_common
	{
		/// <summary>
		/// Falls back to the shared none object when no instance is attached, so callers never get
		/// null from THIS.
		/// </summary>
		public C_Ask_error THIS { get { if (This_obj == null) return C_Ask_error.NoneObj_C_Ask_error; else return (C_Ask_error)This_obj; } }

		/// <summary>
		/// Binds the methods to a dialog instance; the parameterless constructor leaves This_obj
		/// unset, so THIS then yields the none object.
		/// </summary>
		public Methods_C_Ask_error (C_Ask_error obj_this)
		{
			This_obj = obj_this;
		}

		public Methods_C_Ask_error ()
		{
		}

		public virtual void M_before_CONSTRUCT ()
		{
		}

		public override void CONSTRUCT ()
		{
			base.CONSTRUCT();
			// The guard sits outside the try, so an over-deep call throws straight to the caller
			// without touching the counter.
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			   throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			// Both size collections are scratch objects owned by this call and discarded in the
			// outer finally, whether or not construction succeeds.
			Ref_obj Buttons_col = C_Form.St_sizes_col.New();
			Ref_obj Sizes_col = C_Form.St_sizes_col.New();
			try
			{
				THIS.Do.M_before_CONSTRUCT();
				//+F_Label_message
				bool save_construct = ((C_Ask_error)THIS.hard_link.Obj).F_in_construct;
				try
				{
					((C_Ask_error)THIS.hard_link.Obj.write).F_in_construct = true;
					//### Column_++++++
					AL4_object.Object_assign_hard(ref Sizes_col, C_Form.M_DEFAULT_SIZES().Obj);
					// Every hard assignment of a freshly created object in this method is followed
					// by one Ref_dec_hard on the same link.
					Sizes_col.Ref_dec_hard();
					// The first column, with an empty alias and 0, holds the three labels created
					// next.
					THIS.Do.M_new_column("", 0, Sizes_col);
					//### Label_++++++++
					AL4_object.Object_assign_hard(ref ((C_Ask_error)THIS.hard_link.Obj.write).F_Label_message, C_Memo.M_New_memo(THIS.hard_link, "LABEL_MESSAGE", 2).Obj);
					((C_Ask_error)THIS.hard_link.Obj).F_Label_message.Ref_dec_hard();
					//### Label_----------
					((C_Memo)((C_Ask_error)THIS.hard_link.Obj).F_Label_message.Obj).Do.M_Set_anchor_bottom(true);
					((C_Memo)((C_Ask_error)THIS.hard_link.Obj).F_Label_message.Obj).Do.M_Set_text(AL4_system.Localize_str[C_Ask_error.First_localize_item_C_Ask_error + 0]);
					//+F_Label_file
					AL4_object.Object_assign_hard(ref ((C_Ask_error)THIS.hard_link.Obj.write).F_Label_file, C_Label.New().Obj);
					// Each label gets a weak back link to the form, then its alias, and is
					// constructed before its text is set.
					AL4_object.Object_assign_weak(ref ((C_Label)((C_Ask_error)THIS.hard_link.Obj).F_Label_file.Obj.write).F_Form_, THIS.hard_link.Obj);
					((C_Label)((C_Ask_error)THIS.hard_link.Obj).F_Label_file.Obj.write).F_Alias = "LABEL_FILE";
					((C_Control)((C_Ask_error)THIS.hard_link.Obj).F_Label_file.Obj).Do.CONSTRUCT();
					((C_Label)((C_Ask_error)THIS.hard_link.Obj).F_Label_file.Obj).Do.M_Set_text("");
					//-F_Label_file
					//+F_Label_dummy
					AL4_object.Object_assign_hard(ref ((C_Ask_error)THIS.hard_link.Obj.write).F_Label_dummy, C_Label.New().Obj);
					AL4_object.Object_assign_weak(ref ((C_Label)((C_Ask_error)THIS.hard_link.Obj).F_Label_dummy.Obj.write).F_Form_, THIS.hard_link.Obj);
					((C_Label)((C_Ask_error)THIS.hard_link.Obj).F_Label_dummy.Obj.write).F_Alias = "LABEL_DUMMY";
					((C_Control)((C_Ask_error)THIS.hard_link.Obj).F_Label_dummy.Obj).Do.CONSTRUCT();
					//-F_Label_dummy
					//### Column_----------
					//### Column_++++++
					AL4_object.Object_assign_hard(ref Buttons_col, C_Form.M_DEFAULT_SIZES().Obj);
					Buttons_col.Ref_dec_hard();
					// The COL_BUTTONS alias is what M_shown later uses to resize this column.
					THIS.Do.M_new_column("COL_BUTTONS", 4, Buttons_col);
					THIS.Do.M_Set_column_controls_layout(4);
					//### Button_++++++++
					AL4_object.Object_assign_hard(ref ((C_Ask_error)THIS.hard_link.Obj.write).F_Button_retry, C_Button.M_New_button(THIS.hard_link, "RETRY", AL4_system.Localize_str[1 + C_Ask_error.First_localize_item_C_Ask_error]).Obj);
					((C_Ask_error)THIS.hard_link.Obj).F_grayable.Add(((C_Ask_error)THIS.hard_link.Obj).F_Button_retry);
					((C_Ask_error)THIS.hard_link.Obj).F_Button_retry.Ref_dec_hard();
					//### Button_----------
					((C_Button)((C_Ask_error)THIS.hard_link.Obj).F_Button_retry.Obj).Do.M_Make_default();
					((C_Form)THIS.hard_link.Obj.write).F_can_hide.Add(((C_Ask_error)THIS.hard_link.Obj).F_Button_retry);
					//### Button_++++++++
					AL4_object.Object_assign_hard(ref ((C_Ask_error)THIS.hard_link.Obj.write).F_Button_ignore, C_Button.M_New_button(THIS.hard_link, "IGNORE", AL4_system.Localize_str[2 + C_Ask_error.First_localize_item_C_Ask_error]).Obj);
					((C_Ask_error)THIS.hard_link.Obj).F_can_hide.Add(((C_Ask_error)THIS.hard_link.Obj).F_Button_ignore);
					((C_Ask_error)THIS.hard_link.Obj).F_Button_ignore.Ref_dec_hard();
					//### Button_----------
					//### Button_++++++++
					AL4_object.Object_assign_hard(ref ((C_Ask_error)THIS.hard_link.Obj.write).F_Button_skip, C_Button.M_New_button(THIS.hard_link, "SKIP", AL4_system.Localize_str[3 + C_Ask_error.First_localize_item_C_Ask_error]).Obj);
					((C_Ask_error)THIS.hard_link.Obj).F_Button_skip.Ref_dec_hard();
					//### Button_----------
					//### Button_++++++++
					AL4_object.Object_assign_hard(ref ((C_Ask_error)THIS.hard_link.Obj.write).F_Button_cancel, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4_system.Localize_str[4 + C_Ask_error.First_localize_item_C_Ask_error]).Obj);
					((C_Ask_error)THIS.hard_link.Obj).F_Button_cancel.Ref_dec_hard();
					//### Button_----------
					((C_Button)((C_Ask_error)THIS.hard_link.Obj).F_Button_cancel.Obj).Do.M_Make_cancel();
					//### Column_----------
					//### Stored_++++++
					THIS.Do.M_Set_size(600, 100, 0);
					// Localized strings sit in a block starting at
					// First_localize_item_C_Ask_error: offset 0 is the message and 1 to 4 are the
					// RETRY, IGNORE, SKIP and CANCEL captions. Offset 5 is the form caption; with
					// a base of 40, the SKIP caption is entry 43.
					THIS.Do.M_Set_caption(AL4_system.Localize_str[5 + C_Ask_error.First_localize_item_C_Ask_error]);
					//### Stored_----------
					THIS.Do.M_after_CONSTRUCT();
					// Auto height runs last so it measures the form after M_after_CONSTRUCT has
					// finished.
					THIS.Do.M_Auto_height();
				}
				finally
				{
					((C_Ask_error)THIS.hard_link.Obj.write).F_in_construct = save_construct;
				}
			}
			catch (OutOfMemoryException trap)
			{
				AL4_system.Any_exception(trap);
				// The counter still includes this call here, so 1 means the outermost guarded
				// call, which swallows the error; any deeper call rethrows it to its caller.
				if (AL4_system.Recursion_counter > 1)
					throw;
				else
				{
					return;
				}
			}
			catch (TooDeepRecursionException trap)
			{
				AL4_system.Any_exception(trap);
				if (AL4_system.Recursion_counter > 1)
					throw;
				else
				{
					return;
				}
			}
			finally
			{
				// The counter drops once for each increment, on every exit path, including the
				// swallowed catch returns.
				AL4_system.Recursion_counter--;
				Buttons_col.Discard_struct();
				Sizes_col.Discard_struct();
			}
		}

		public virtual void M_after_CONSTRUCT ()
		{
			THIS.Do.M_Show_application_button(true);
			// Foreground and background colors are routed through the F_Main_ commander's themed
			// conversions rather than used raw.
			THIS.Do.M_Set_colors(((C_Color_commander)((C_Ask_error)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278190080L), ((C_Color_commander)((C_Ask_error)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_back(C_Canvas.M_Mix(4278190335L, 4290822336L)));
		}

		public override void M_shown ()
		{
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			   throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			// Control starts on the none object's hard link and is released in finally after the
			// loop has reassigned it.
			Ref_obj Control = C_Control.NoneObj_C_Control.hard_link;
			try
			{
				((C_Form)THIS.hard_link.Obj.write).F_Answer = "";
				//+child
				for (int I = ((C_Ask_error)THIS.hard_link.Obj).F_Child.Count, JJ_end = I - 1, JJ = 0; JJ <= JJ_end; JJ++)
				{
					// With n children, JJ runs from 0 to n - 1. With no children, JJ_end is -1 and
					// the loop body is skipped.
					AL4_object.Object_assign_hard(ref Control, ((C_Ask_error)THIS.hard_link.Obj).F_Child.get_obj(JJ).Obj);
					((C_Control)Control.Obj).Do.M_Set_font_size(10 * ((C_Color_commander)((C_Ask_error)THIS.hard_link.Obj).F_Main_.Obj).F_Scale);
				}
				//-child
				THIS.Do.M_Set_column_height_by_alias("COL_BUTTONS", 40 * ((C_Color_commander)((C_Ask_error)THIS.hard_link.Obj).F_Main_.Obj).F_Scale);
				// The base handler runs only after fonts and the button column height have been
				// scaled. With F_Scale 1.5, fonts become 15 and the column becomes 60.
				base.M_shown();
			}
			catch (TooDeepRecursionException trap)
			{
				AL4_system.Any_exception(trap);
				if (AL4_system.Recursion_counter > 1)
					throw;
				else
				{
					return;
				}
			}
			finally
			{
				AL4_system.Recursion_counter--;
				Control.Ref_dec_hard();
			}
		}

		public override void M_click ()
		{
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			   throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try
			{
				int Mswitch1 = -1;
				string Mswitch_string1 = THIS.Do.M_sender_alias();
				// A char 0 is appended to the alias so it can match the case labels, which all end
				// in \0.
				switch (Mswitch_string1 + (char)0)
				{
					case "OK\0":
						// OK goes to the base handler. Any alias not listed leaves Mswitch1 at -1,
						// and the click does nothing.
						Mswitch1 = 0;
					break;
					case "RETRY\0":
						Mswitch1 = 1;
					break;
					case "SKIP\0":
						Mswitch1 = 1;
					break;
					case "CANCEL\0":
						Mswitch1 = 1;
					break;
					case "IGNORE\0":
						Mswitch1 = 1;
					break;
				}
				switch (Mswitch1)
				{
					case 0:
						base.M_click();
						break;
					case 1:
						((C_Form)THIS.hard_link.Obj.write).F_Answer = THIS.Do.M_sender_alias();
						THIS.Do.M_Hide();
					break;
				}
			}
			catch (TooDeepRecursionException trap)
			{
				AL4_system.Any_exception(trap);
				if (AL4_system.Recursion_counter > 1)
					throw;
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

		public virtual void M_Ready_now (string X_Result)
		{
			((C_Form)THIS.hard_link.Obj.write).F_Answer = X_Result;
			// Sets F_Answer before notifying M_ready, so whatever M_ready triggers already sees
			// the same result.
			THIS.Do.M_ready(X_Result);
		}

		public override byte M_closing ()
		{
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			   throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			byte R_ = 0;
			try
			{
				// The try block always yields 1; 0 comes only from the catch path.
				R_ = 1;
				return R_;
			}
			catch (TooDeepRecursionException trap)
			{
				AL4_system.Any_exception(trap);
				if (AL4_system.Recursion_counter > 1)
					throw;
				else
				{
					return 0;
				}
			}
			finally
			{
				AL4_system.Recursion_counter--;
			}
		}

		public override bool M_disabled ()
		{
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			   throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			bool R_ = false;
			try
			{
				int Mswitch1 = -1;
				string Mswitch_string1 = THIS.Do.M_sender_alias();
				switch (Mswitch_string1 + (char)0)
				{
					case "RETRY\0":
						Mswitch1 = 0;
						break;
				}
				switch (Mswitch1)
				{
					case 0:
						// Only RETRY consults F_Retry_not_available; every other alias reports
						// enabled.
						R_ = ((C_Ask_error)THIS.hard_link.Obj).F_Retry_not_available;
					break;
				}
				return R_;
			}
			catch (TooDeepRecursionException trap)
			{
				AL4_system.Any_exception(trap);
				if (AL4_system.Recursion_counter > 1)
					throw;
				else
				{
					return false;
				}
			}
			finally
			{
				AL4_system.Recursion_counter--;
			}
		}

		public override bool M_hidden_control ()
		{
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			   throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			bool R_ = false;
			try
			{
				int Mswitch1 = -1;
				string Mswitch_string1 = THIS.Do.M_sender_alias();
				switch (Mswitch_string1 + (char)0)
				{
					case "RETRY\0":
						Mswitch1 = 0;
					break;
					case "IGNORE\0":
						Mswitch1 = 1;
					break;
				}
				switch (Mswitch1)
				{
					case 0:
						// RETRY and IGNORE are hidden unless F_Kind is 8. Every other alias stays
						// visible.
						R_ = !(((C_Ask_error)THIS.hard_link.Obj).F_Kind == 8);
					break;
					case 1:
						// The IGNORE branch applies the same F_Kind test as RETRY.
						R_ = !(((C_Ask_error)THIS.hard_link.Obj).F_Kind == 8);
					break;
				}
				return R_;
			}
			catch (TooDeepRecursionException trap)
			{
				AL4_system.Any_exception(trap);
				if (AL4_system.Recursion_counter > 1)
					throw;
				else
				{
					return false;
				}
			}
			finally
			{
				AL4_system.Recursion_counter--;
			}
		}

		public override void DESTRUCT ()
		{
			try
			{
			}
			finally
			{
				// Back links to the caller and to F_Main_ are cleared with weak assignment,
				// matching how they are held. Child controls are cleared with hard assignment.
				AL4_object.Object_assign_weak(ref THIS.F_Called_by_, C_Form.NoneObj_C_Form);
				AL4_object.Object_assign_hard(ref THIS.F_Label_message, C_Memo.NoneObj_C_Memo);
				AL4_object.Object_assign_hard(ref THIS.F_Label_file, C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Label_dummy, C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Button_retry, C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Button_skip, C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Button_cancel, C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Button_ignore, C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_weak(ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander);
				// The base destructor runs last, after every link owned by this dialog has been
				// reset to a none object.
				base.DESTRUCT();
			}
		}
	}
}
