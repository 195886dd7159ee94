using System;
using AL4;

namespace EvviTor
{
	/// <summary>
	/// The progress window of a long operation done synchronously by a form: it shows up when the work lasts,
	/// keeps the windows answering (the message loop runs inside M_Indicate), and offers pause and cancel.
	/// </summary>
	public class Methods_C_Long_operation : Methods_C_Form
	{
		public new C_Long_operation THIS { get { if (This_obj == null) return C_Long_operation.NoneObj_C_Long_operation; else return (C_Long_operation)This_obj; } }
		public Methods_C_Long_operation(C_Long_operation obj_this) { This_obj = obj_this; }
		public Methods_C_Long_operation() { }

		/// <summary>The window is shown only after the work has lasted this long (ms).</summary>
		const double Show_after_ms = 500;
		/// <summary>The display and the message loop are served at most this often (ms).</summary>
		const double Update_every_ms = 100;
		double started_ms;

		static double Now_ms() { return Math.Round(DateTime.Now.ToOADate() * 86400000.0); }

		public override void CONSTRUCT()
		{
			base.CONSTRUCT();
			C_Long_operation w = THIS.Write;
			bool save_construct = THIS.F_in_construct;
			Ref_obj sizes = C_Form.M_DEFAULT_SIZES();
			Ref_obj buttons = C_Form.M_DEFAULT_SIZES();
			try
			{
				w.F_in_construct = true;
				THIS.Do.M_new_column("", 0, sizes);
				AL4_object.Object_assign_hard(ref w.F_description, C_Label.M_New_label(THIS.hard_link, THIS.F_Sender_alias).Obj);
				THIS.F_description.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref w.F_stage_details, C_Label.M_New_label(THIS.hard_link, "").Obj);
				THIS.F_stage_details.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref w.F_progress, C_Progress.M_New_progress(THIS.hard_link, "PROGRESS").Obj);
				THIS.F_progress.Ref_dec_hard();
				THIS.Do.M_new_column("COL_BUTTONS", C_Form.Enum_form_col_halign.Center, buttons);
				THIS.Do.M_Set_column_controls_layout(4);
				AL4_object.Object_assign_hard(ref w.F_pause, C_Button.M_New_button(THIS.hard_link, "PAUSE", C_Long_operation.M_pause_continue(true)).Obj);
				THIS.F_pause.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref w.F_cancel_operation, C_Button.M_New_button(THIS.hard_link, "CANCEL",
					AL4_system.Localize_str[1 + C_Long_operation.First_localize_item_C_Long_operation]).Obj);
				THIS.F_cancel_operation.Ref_dec_hard();
				THIS.Do.M_Set_size(400, 0, 0);
				THIS.Do.M_Set_caption(AL4_system.Localize_str[0 + C_Long_operation.First_localize_item_C_Long_operation]);
				THIS.Do.M_Auto_height();
			}
			finally
			{
				w.F_in_construct = save_construct;
				sizes.Discard_struct();
				buttons.Discard_struct();
			}
		}

		/// <summary>
		/// Called by the working form now and then. X_Working true: the work goes on (the window appears once
		/// it lasts, the progress moves, the windows are served, and a pause holds here); false: the work is
		/// over and the window goes away.
		/// </summary>
		public virtual void M_Indicate(bool X_Working)
		{
			C_Long_operation w = THIS.Write;
			double now = Now_ms();
			if (!X_Working)
			{
				w.F_Finished = true;
				w.F_activity_count = 0;
				started_ms = 0;
				THIS.Do.M_Hide();
				return;
			}
			C_Date_time.St_date_time last = (C_Date_time.St_date_time)THIS.F_last_indic.Obj;
			if (w.F_activity_count == 0 || THIS.F_Finished) { started_ms = now; w.F_Finished = false; w.F_Cancelled = false; w.F_Paused = false; }
			w.F_activity_count = THIS.F_activity_count + 1;
			if (now - last.f_Ms < Update_every_ms) return;
			((C_Date_time.St_date_time)THIS.F_last_indic.Obj.write).f_Ms = now;
			if (!THIS.Do.M_Visible() && now - started_ms >= Show_after_ms) THIS.Do.M_Show();
			if (THIS.Do.M_Visible())
				((C_Progress)THIS.F_progress.Obj).Do.M_Set_progress((THIS.F_activity_count * 5) % 101);
			THIS.Do.M_Process();
			while (THIS.F_Paused && !THIS.F_Cancelled && THIS.Do.M_Visible())
			{
				THIS.Do.M_Process();
				System.Threading.Thread.Sleep(20);
			}
		}

		/// <summary>PAUSE holds the work in M_Indicate until pressed again; CANCEL marks the operation cancelled.</summary>
		public override void M_click()
		{
			C_Long_operation w = THIS.Write;
			switch (THIS.Do.M_sender_alias())
			{
				case "PAUSE":
					w.F_Paused = !THIS.F_Paused;
					((C_Button)THIS.F_pause.Obj).Do.M_Set_text(C_Long_operation.M_pause_continue(!THIS.F_Paused));
					break;
				case "CANCEL":
					w.F_Cancelled = true;
					w.F_Paused = false;
					break;
			}
		}

		/// <summary>Closing the window cancels the operation; the window only hides.</summary>
		public override byte M_closing()
		{
			THIS.Write.F_Cancelled = true;
			THIS.Write.F_Paused = false;
			THIS.Do.M_Hide();
			return 1;
		}

		public override void DESTRUCT()
		{
			try { }
			finally
			{
				AL4_object.Object_assign_hard(ref THIS.F_description, C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_stage_details, C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_progress, C_Progress.NoneObj_C_Progress);
				AL4_object.Object_assign_hard(ref THIS.F_pause, C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_cancel_operation, C_Button.NoneObj_C_Button);
				THIS.F_last_indic.Discard_struct();
				base.DESTRUCT();
			}
		}
	}

	public class Noneclass_C_Long_operation : Methods_C_Long_operation
	{
		public Noneclass_C_Long_operation(C_Long_operation obj_this) : base(obj_this) { }
		public override void Erase() { }
		public override void CONSTRUCT() { }
		public override void M_Indicate(bool X_Working) { }
		public override void M_click() { }
		public override byte M_closing() { return 0; }
	}
}
