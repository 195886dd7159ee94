/*
 * Handles the form-level events of a common form. Construction applies custom colors and a minimum
 * size. Mouse, paint and info events pass hints, focus frames and table header styles to
 * class-level helpers on C_Form_common. Key events record which control received the key. Closing
 * hides every form except the screen's main form. Each override wraps its body in the same
 * recursion guard on AL4_system.Recursion_counter, which increments on entry and decrements in
 * finally. M_key_down and M_key_press store the sender in F_on_wh, and M_key_up compares against
 * it. DESTRUCT releases the three object fields this class keeps.
 */
using System;

using AL4;

namespace EvviTor
{
    public class Methods_C_Form_common : Methods_C_Form
    {
        /// <summary>
        /// When no instance is bound, as after the parameterless constructor, this falls back to
        /// the none object of C_Form_common, so the event code never reads through a null THIS.
        /// </summary>
        public C_Form_common THIS { get { return This_obj == null ? C_Form_common.NoneObj_C_Form_common : (C_Form_common)This_obj; } }
        public Methods_C_Form_common(C_Form_common obj_this) { This_obj = obj_this; }
        public Methods_C_Form_common() { }
        /// <summary>
        /// base.CONSTRUCT runs before the recursion guard and outside it, so its depth is not
        /// counted here. The minimum size is applied only when at least one global minimum is
        /// positive. For example, 0 and 0 leave the limit untouched, while 0 and 300 set both, with
        /// 0 converted for the width.
        /// </summary>
        public override void CONSTRUCT() { base.CONSTRUCT();
			// Every override here uses this guard. The check comes before the increment, so a
			// throw at this point leaves the counter unchanged, and no finally runs for this
			// frame. Each enclosing frame catches the exception, reports it through Any_exception,
			// and rethrows while the counter is above 1. The outermost frame sees 1 and returns
			// normally, so a runaway recursion is reported once per level and ends at the top.
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try{
			try{
							// Field writes in this class go through the write view of the object,
							// while reads use THIS.
							C_Form_common.M_Specify_custom_colors(THIS.hard_link);
				((C_Screen)THIS.F_Screen_.Obj.write).F_Custom_messages = true;
                ((C_Form)THIS.write).F_min_w = C_Global_var.M_Get("Min_width_all_forms");
                ((C_Form)THIS.write).F_min_h = C_Global_var.M_Get("Min_height_all_forms");
                if (THIS.F_min_w > 0.0 || THIS.F_min_h > 0.0)
                    THIS.Do.M_Set_size_min(C_AL4_form.M_Points(THIS.F_min_w), 
                    						C_AL4_form.M_Points(THIS.F_min_h));
            }catch(TooDeepRecursionException e){
				AL4_system.Any_exception(e);
				// The check runs before finally decrements, so a counter above 1 means another
				// guarded call is still on the stack and must unwind as well.
				if (AL4_system.Recursion_counter > 1) throw; 
				return; 
			}
			}
			finally{
				AL4_system.Recursion_counter--;
			}
        }

        public override void M_mouse_move() { 
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try{
			try{
							((C_Form_common)THIS.write).F_Hint = C_Form_common.M_Hint_on_control_under_mouse(THIS.hard_link, THIS.F_Hint);
            }catch(TooDeepRecursionException e){
				AL4_system.Any_exception(e);
				if (AL4_system.Recursion_counter > 1) throw; 
				return; 
			}
			}
			finally{
				AL4_system.Recursion_counter--;
			}
        }

        public virtual String M_prefix_text_hint(Ref_obj X_c) 
        {
            String Result = "";
            return Result;
        }

        public override void M_paint() { 
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try{
			try{
							// A sender aliased P_HINTS gets hint painting. Any other sender gets a
							// focus frame only when it converts to C_Paint_lines and is the same
							// object as the active control, so inactive line painters draw no
							// frame.
							if ("P_HINTS".Equals(THIS.Do.M_sender_alias()))
                    C_Form_common.M_Paint_hints(THIS.hard_link,THIS.F_Hint);
                else if (!AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_lines.NoneObj_C_Paint_lines.hard_link))
                          && THIS.Do.M_Get_active().Obj == THIS.Do.M_sender().Obj)
                    C_Form_common.M_Draw_focus_frame(AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_lines.NoneObj_C_Paint_lines.hard_link));
            }catch(TooDeepRecursionException e){
				AL4_system.Any_exception(e);
				if (AL4_system.Recursion_counter > 1) throw; 
				return; 
			}
			}
			finally{
				AL4_system.Recursion_counter--;
			}
        }

        public override void M_paint_item() { 
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try{
			try{
							C_Form_common.M_Common_paint_item(THIS.Do.M_sender());
            }catch(TooDeepRecursionException e){
				AL4_system.Any_exception(e);
				if (AL4_system.Recursion_counter > 1) throw; 
				return; 
			}
			}
			finally{
				AL4_system.Recursion_counter--;
			}
        }

        public override bool M_mouse_wheel() { 
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			// This override has a single try, so the catch returns false while finally still
			// decrements.
			bool Result = false;
			try{
							// The base handler runs first. Its return value is discarded, and the
							// result comes only from M_Do_mouse_wheel.
							base.M_mouse_wheel();
				Result =C_Form_common.M_Do_mouse_wheel(THIS.hard_link);
				return Result;
            }catch(TooDeepRecursionException e){
				AL4_system.Any_exception(e);
				if (AL4_system.Recursion_counter > 1) throw; 
				return false; 
			}
			finally{
				AL4_system.Recursion_counter--;
			}
        }

        public override void M_Get_info() { 
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try{
			try{
            // Header style is applied only when the sender converts to C_Paint_table. Other
            // senders pass through with no effect.
            if (!AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link)))
                C_Form_common.M_Table_header_style(AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link));
            }catch(TooDeepRecursionException e){
				AL4_system.Any_exception(e);
				if (AL4_system.Recursion_counter > 1) throw; 
				return; 
			}
			}
			finally{
				AL4_system.Recursion_counter--;
			}
        }

        public override byte M_key_down() { 
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			byte Result = 0;
			try{
							// Records which control received the key press so M_key_up can compare
							// against it. The decrement releases the count M_sender's result carries:
							// F_on_wh holds the control once, until DESTRUCT.
							AL4_object.Object_assign_hard(ref ((C_Form_common)THIS.write).F_on_wh, THIS.Do.M_sender().Obj);
							THIS.F_on_wh.Ref_dec_hard();
			// pokud ne
			if (! C_Form_common.M_Handle_key(THIS.hard_link))
				Result = base.M_key_down();
				return Result;
            }catch(TooDeepRecursionException e){
				AL4_system.Any_exception(e);
				if (AL4_system.Recursion_counter > 1) throw; 
				return 0; 
			}
			finally{
				AL4_system.Recursion_counter--;
			}
        }

        public override byte M_key_press() { 
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			byte Result = 0;
			try{
							// This records the sender in the same way as M_key_down, so a key that
							// produces a press also updates F_on_wh before M_key_up runs.
							AL4_object.Object_assign_hard(ref ((C_Form_common)THIS.write).F_on_wh, THIS.Do.M_sender().Obj);
							THIS.F_on_wh.Ref_dec_hard();
			Result =base.M_key_press();
				return Result;
            }catch(TooDeepRecursionException e){
				AL4_system.Any_exception(e);
				if (AL4_system.Recursion_counter > 1) throw; 
				return 0; 
			}
			finally{
				AL4_system.Recursion_counter--;
			}
        }

        public override byte M_key_up() { 
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			byte Result = 0;
			// The up event goes straight to base when a different control received the down or
			// press and the key is not an arrow key. Arrow keys skip that test. For example, Down
			// released over a control other than F_on_wh still reaches M_Handle_after_key, and
			// base runs only if that helper returns false. f_Special is compared with the Keys
			// values widened to long.
			try{
							// pokud nebyl klaves dal uz nejaky control nebo
			// neni to naviguje multicolums
			if (THIS.F_on_wh.Obj != THIS.Do.M_sender().Obj
			    && !AL4_system.ArrayContains(new long[] { 
					(long) System.Windows.Forms.Keys.Left,
					(long) System.Windows.Forms.Keys.Right,
					(long) System.Windows.Forms.Keys.Up,
					(long) System.Windows.Forms.Keys.Down
				}, ((C_Form.St_key_info)THIS.F_Key.Obj).f_Special))
			{
				Result = base.M_key_up();
				return Result;
			}
			
			// pokud neni zpracovano klavesou
			if (!C_Form_common.M_Handle_after_key(THIS.hard_link))
				Result = base.M_key_up();
				return Result;
            }catch(TooDeepRecursionException e){
				AL4_system.Any_exception(e);
				if (AL4_system.Recursion_counter > 1) throw; 
				return 0; 
			}
			finally{
				AL4_system.Recursion_counter--;
			}
        }

        public override void M_timer() { 
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try{
			try{
							// The reactivation fields and the sender go to the shared timer
							// helper, and base.M_timer runs after it.
							C_Form_common.M_Common_timer(THIS.F_reactivate, THIS.F_timer_reactivate, THIS.Do.M_sender());
                base.M_timer();
            }catch(TooDeepRecursionException e){
				AL4_system.Any_exception(e);
				if (AL4_system.Recursion_counter > 1) throw; 
				return; 
			}
			}
			finally{
				AL4_system.Recursion_counter--;
			}
        }

        public override void M_mouse_double_click() { 
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try{
			try{
							// The sender is cast to C_Control to call M_Click. That cast happens
							// only after the C_Paint_turtle conversion check has passed.
							if (!AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link)))
                    ((C_Control)THIS.Do.M_sender().Obj).Do.M_Click();
            }catch(TooDeepRecursionException e){
				AL4_system.Any_exception(e);
				if (AL4_system.Recursion_counter > 1) throw; 
				return; 
			}
			}
			finally{
				AL4_system.Recursion_counter--;
			}
        }

        public override void M_enter() { 
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try{
			try{
							C_Form_common.M_enter_focus(THIS.Do.M_sender());
            }catch(TooDeepRecursionException e){
				AL4_system.Any_exception(e);
				if (AL4_system.Recursion_counter > 1) throw; 
				return; 
			}
			}
			finally{
				AL4_system.Recursion_counter--;
			}
        }

        public override void M_leave() { 
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try{
			try{
							C_Form_common.M_leave_focus( THIS.Do.M_sender());
            }catch(TooDeepRecursionException e){
				AL4_system.Any_exception(e);
				if (AL4_system.Recursion_counter > 1) throw; 
				return; 
			}
			}
			finally{
				AL4_system.Recursion_counter--;
			}
        }

        public override void M_activated() { 
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try{
			try{
			// While a modal dialog is recorded in F_current_modal_dialog_, activating this form
			// brings that dialog's window to the foreground.
			if (!AL4_system.Is_none(THIS.F_current_modal_dialog_))
				C_Alien_windows.M_Set_foreground(((C_Form)THIS.F_current_modal_dialog_.Obj).Do.M_Window_handle());
            }catch(TooDeepRecursionException e){
				AL4_system.Any_exception(e);
				if (AL4_system.Recursion_counter > 1) throw; 
				return; 
			}
			}
			finally{
				AL4_system.Recursion_counter--;
			}
        }

        public override byte M_closing() { 
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			byte Result = 0;
			// The screen's main form returns 0 and is not hidden. Any other form is hidden and
			// returns 1.
			try{
								// pokud je to masino okno
			if (((C_Screen)THIS.F_Screen_.Obj).F_Main_form_.Obj == THIS.hard_link.Obj)
			{
				Result = 0;
				return Result;
			}
			
			// uzavre se okno nebo dialog
			Result = 1;
			THIS.Do.M_Hide();
			return Result;
            }catch(TooDeepRecursionException e){
				AL4_system.Any_exception(e);
				if (AL4_system.Recursion_counter > 1) throw; 
				return 0; 
			}
			finally{
				AL4_system.Recursion_counter--;
			}
        }

        /// <summary>
        /// The releases sit in finally, after an empty try. Each field is set back to its class's
        /// none object before base.DESTRUCT runs, and for F_on_wh this drops the hold taken in
        /// M_key_down or M_key_press.
        /// </summary>
        public override void DESTRUCT() { try {
        }
        finally {
			AL4_object.Object_assign_hard(ref THIS.F_on_wh, C_Control.NoneObj_C_Control);
			AL4_object.Object_assign_hard(ref THIS.F_reactivate, C_Control.NoneObj_C_Control);
			AL4_object.Object_assign_hard(ref THIS.F_timer_reactivate, C_Timer.NoneObj_C_Timer);  base.DESTRUCT(); }
        }

    }
}
