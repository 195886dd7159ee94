/*
 * Drives a small non-modal message window. CONSTRUCT builds a memo, one OK/cancel button and a
 * timer. M_shown copies F_Text into the memo and stamps F_start. Each TIMER_1 tick refreshes a
 * countdown caption, may beep, and closes the window once F_Max_show_time seconds have passed,
 * unless the mouse is over it. Clicks on the button or the memo stop the timer and close the
 * window. Every method that calls out guards its depth with the shared
 * AL4_system.Recursion_counter: it checks the limit, increments, and decrements in finally.
 */
using System;
using AL4;


namespace EvviTor
{
#pragma warning disable 109, 162, 219, 414
public class Methods_C_Non_modal_message : Methods_C_Form_common
{
	
	/// <summary>
	/// Falls back to the NoneObj instance when no object is bound, so code reached through THIS
	/// never sees a null This_obj.
	/// </summary>
	public C_Non_modal_message THIS {
		get {
			if (This_obj == null) return C_Non_modal_message.NoneObj_C_Non_modal_message;
			return (C_Non_modal_message) This_obj;
		}
	}
	
	
	public Methods_C_Non_modal_message (C_Non_modal_message obj_this) {
		This_obj = obj_this;
	}
	
	/// <summary>
	/// Leaves This_obj unset, so THIS yields NoneObj until an object is assigned.
	/// </summary>
	public Methods_C_Non_modal_message () {
	}
	
	
	
	/// <summary>
	/// Runs first inside CONSTRUCT's try, after base.CONSTRUCT and before F_in_construct is raised.
	/// </summary>
	public virtual void M_before_CONSTRUCT () {
		 /* empty */
	}
	public override void CONSTRUCT () {
		base.CONSTRUCT();
		// The check comes before the increment and outside the try, so a throw here leaves the
		// counter unchanged and skips the finally below.
		if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
		Ref_obj St_sizes_col_C_Form = C_Form.St_sizes_col.New();
		try {
			THIS.Do.M_before_CONSTRUCT();
			// The previous F_in_construct is saved so the finally can restore it even if creating
			// a child throws, which keeps nested construction state intact.
			bool Old_in_construct_C_Non_modal_message = ((C_Non_modal_message)(THIS.hard_link.Obj)).F_in_construct;
			try {
				((C_Non_modal_message)(THIS.hard_link.Obj.write)).F_in_construct = true;
				AL4_object.Object_assign_hard (ref St_sizes_col_C_Form, C_Form.M_DEFAULT_SIZES().Obj);
				St_sizes_col_C_Form.Ref_dec_hard();
				THIS.Do.M_new_column("", 0, St_sizes_col_C_Form);
				AL4_object.Object_assign_hard(ref ((C_Non_modal_message)(THIS.hard_link.Obj.write)).F_Text_message, C_Memo.M_New_memo(THIS.hard_link, "TEXT_MESSAGE", 7L).Obj);
				((C_Non_modal_message)(THIS.hard_link.Obj)).F_Text_message.Ref_dec_hard();
				((C_Memo)((C_Non_modal_message)(THIS.hard_link.Obj)).F_Text_message.Obj).Do.M_Set_anchor_bottom(true);
				// The single button has the alias CANCEL and is made both the default and the
				// cancel button, matching its caption; M_click matches that alias.
				AL4_object.Object_assign_hard(ref ((C_Non_modal_message)(THIS.hard_link.Obj.write)).F_Button_ok, C_Button.M_New_button(THIS.hard_link, "CANCEL", "OK [ENTER] [ESC]").Obj);
				((C_Non_modal_message)(THIS.hard_link.Obj)).F_Button_ok.Ref_dec_hard();
				((C_Button)((C_Non_modal_message)(THIS.hard_link.Obj)).F_Button_ok.Obj).Do.M_Make_default();
				((C_Button)((C_Non_modal_message)(THIS.hard_link.Obj)).F_Button_ok.Obj).Do.M_Make_cancel();
				// The alias TIMER_1 is the one M_timer tests, and 100 is passed to the factory.
				AL4_object.Object_assign_hard(ref ((C_Non_modal_message)(THIS.hard_link.Obj.write)).F_Timer_1, C_Timer.M_New_timer(THIS.hard_link, "TIMER_1", 100L).Obj);
				((C_Non_modal_message)(THIS.hard_link.Obj)).F_Timer_1.Ref_dec_hard();
				THIS.Do.M_Set_size(200d, 100d, 0);
				THIS.Do.M_Set_caption(AL4_system.Localize_str[C_Non_modal_message.First_localize_item_C_Non_modal_message]);
				// The after hook still runs with F_in_construct true, because the restore happens
				// only in the finally.
				THIS.Do.M_after_CONSTRUCT();
			}
			finally {
				((C_Non_modal_message)(THIS.hard_link.Obj.write)).F_in_construct = Old_in_construct_C_Non_modal_message;
			}
		}


		catch (TooDeepRecursionException e) {AL4_system.Any_exception(e); if (AL4_system.Recursion_counter > 1) throw; return;}
		finally {
			// Runs on every exit. The catch above reports the exception and rethrows only while
			// the counter is above 1, so the outermost call swallows it.
			AL4_system.Recursion_counter--;
			St_sizes_col_C_Form.Discard_struct();
		}
		return;
	}
	public virtual void M_after_CONSTRUCT () {
		 /* empty */
	}
	public override void M_shown () {
		if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
		try {
			base.M_shown();
			((C_Memo)((C_Non_modal_message)(THIS.hard_link.Obj)).F_Text_message.Obj).Do.M_Set_text(((C_Non_modal_message)(THIS.hard_link.Obj)).F_Text);

			// F_start is the zero point that M_timer uses for both the countdown and the
			// auto-close. It is stamped after the memo text is set.
			AL4_object.Object_assign_hard(ref ((C_Non_modal_message)(THIS.hard_link.Obj.write)).F_start, C_Date_time.M_Now().Obj);
			((C_Non_modal_message)(THIS.hard_link.Obj)).F_start.Ref_dec_hard();

		}

		catch (TooDeepRecursionException e) {AL4_system.Any_exception(e); if (AL4_system.Recursion_counter > 1) throw; return;}
		finally {
			AL4_system.Recursion_counter--;
			
		}
		return;
	}
	public override void M_timer () {
		if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
		Ref_obj Now_C_Date_time = C_Date_time.St_date_time.New();Ref_obj Bounds_C_Geometry = C_Geometry.St_rect.New();Ref_obj Mouse_cur_C_Geometry = C_Geometry.St_point.New();
		string S_C_Non_modal_message = "";
		long Time_left_C_Non_modal_message = 0;
		Ref_obj Now_C_Date_time_2 = C_Date_time.St_date_time.New();Ref_obj Now_C_Date_time_3 = C_Date_time.St_date_time.New();
		try {
			// A switch on 0 with one case runs exactly once and lets break leave the block early.
			// Ticks from any sender other than TIMER_1 go to base.M_timer.
			switch (0) {case 0: default: if (THIS.Do.M_sender_alias() == "TIMER_1") {
				AL4_object.Object_assign_hard(ref Now_C_Date_time, C_Date_time.M_Now().Obj);
				Now_C_Date_time.Ref_dec_hard();
				// Both tests are needed, because an F_Max_show_time of zero or less disables the
				// auto-close.
				if (C_Date_time.M_Seconds_diff(Now_C_Date_time, ((C_Non_modal_message)(THIS.hard_link.Obj)).F_start) >= ((C_Non_modal_message)(THIS.hard_link.Obj)).F_Max_show_time && ((C_Non_modal_message)(THIS.hard_link.Obj)).F_Max_show_time > 0) {
					AL4_object.Object_assign_hard(ref Bounds_C_Geometry, THIS.Do.M_Bounds().Obj);
					Bounds_C_Geometry.Ref_dec_hard();
					AL4_object.Object_assign_hard(ref Mouse_cur_C_Geometry, C_Form.M_Mouse_cur().Obj);
					Mouse_cur_C_Geometry.Ref_dec_hard();
					// With the mouse over the window, break skips the close and also the caption
					// and bell updates below for this tick; the timer runs on, so a later tick
					// closes the window once the mouse has left it.
					if (C_Geometry.M_Contains(Bounds_C_Geometry, Mouse_cur_C_Geometry)) break;
					((C_Timer)((C_Non_modal_message)(THIS.hard_link.Obj)).F_Timer_1.Obj).Do.M_Set_active(false);
					// M_Close does not leave the block, so the caption and bell steps below still
					// run on this tick.
					THIS.Do.M_Close();
				}
				S_C_Non_modal_message = AL4_system.Localize_str[1 + C_Non_modal_message.First_localize_item_C_Non_modal_message];
				AL4_object.Object_assign_hard(ref Now_C_Date_time_2, C_Date_time.M_Now().Obj);
				Now_C_Date_time_2.Ref_dec_hard();
				// Example: with F_Max_show_time 10 and 3.7 s elapsed, 6.3 truncates to 6, giving
				// "<text>: 6 <unit>". At 9.2 s elapsed, 0.8 truncates to 0 and no suffix is added.
				Time_left_C_Non_modal_message = (long) Math.Truncate(((C_Non_modal_message)(THIS.hard_link.Obj)).F_Max_show_time - C_Date_time.M_Seconds_diff(Now_C_Date_time_2, ((C_Non_modal_message)(THIS.hard_link.Obj)).F_start));
				if (Time_left_C_Non_modal_message > 0) {
					S_C_Non_modal_message = S_C_Non_modal_message + ": " + AL4_system.Str(Time_left_C_Non_modal_message) + " " + AL4_system.Localize_str[2 + C_Non_modal_message.First_localize_item_C_Non_modal_message];
				}
				// The caption is written only when it changes, so ticks inside the same whole
				// second cause no rewrite.
				if (!THIS.Do.M_Caption().Equals(S_C_Non_modal_message)) THIS.Do.M_Set_caption(S_C_Non_modal_message);
				AL4_object.Object_assign_hard(ref Now_C_Date_time_3, C_Date_time.M_Now().Obj);
				Now_C_Date_time_3.Ref_dec_hard();
				// Beeps at most once per 1000 ms measured from F_last_bell. F_last_bell is updated
				// before the beep.
				if (((C_Non_modal_message)(THIS.hard_link.Obj)).F_Want_bells && C_Date_time.M_Milliseconds_diff(Now_C_Date_time_3, ((C_Non_modal_message)(THIS.hard_link.Obj)).F_last_bell) >= 1000.0) {
					AL4_object.Object_assign_hard(ref ((C_Non_modal_message)(THIS.hard_link.Obj.write)).F_last_bell, C_Date_time.M_Now().Obj);
					((C_Non_modal_message)(THIS.hard_link.Obj)).F_last_bell.Ref_dec_hard();
					C_Sound.M_Beep();
				}
			}
			else base.M_timer();
			break; }
		}


		catch (TooDeepRecursionException e) {AL4_system.Any_exception(e); if (AL4_system.Recursion_counter > 1) throw; return;}
		finally {
			AL4_system.Recursion_counter--;
			Now_C_Date_time.Discard_struct();Bounds_C_Geometry.Discard_struct();Mouse_cur_C_Geometry.Discard_struct();Now_C_Date_time_2.Discard_struct();Now_C_Date_time_3.Discard_struct();
		}
		return;
	}
	public override void M_click () {
		if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
		try {
			// Clicks from any other sender do nothing here and are not passed to base.M_click.
			switch (0) {case 0: default: if (THIS.Do.M_sender_alias() == "CANCEL" || THIS.Do.M_sender_alias() == "TEXT_MESSAGE") {
				((C_Timer)((C_Non_modal_message)(THIS.hard_link.Obj)).F_Timer_1.Obj).Do.M_Set_active(false);
				THIS.Do.M_Close();
			}
			break;
			break; }
		}


		catch (TooDeepRecursionException e) {AL4_system.Any_exception(e); if (AL4_system.Recursion_counter > 1) throw; return;}
		finally {
			AL4_system.Recursion_counter--;
			
		}
		return;
	}
	
	public override void DESTRUCT() {
		try {
			 /* empty */
		}
		finally {
			// Each child reference is replaced with its None object inside finally, so it is
			// released whatever the try does. base.DESTRUCT runs last, after this class's own
			// fields.
			AL4_object.Object_assign_hard (ref THIS.F_Text_message, C_Memo.NoneObj_C_Memo);
			AL4_object.Object_assign_hard (ref THIS.F_Button_ok, C_Button.NoneObj_C_Button);
			AL4_object.Object_assign_hard (ref THIS.F_Timer_1, C_Timer.NoneObj_C_Timer);
			THIS.F_start.Discard_struct();
			THIS.F_last_bell.Discard_struct();
			base.DESTRUCT();
		}
	}
}
}
