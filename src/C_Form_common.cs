namespace EvviTor
{
	using System;
	using AL4;
	using WF = System.Windows.Forms;

	public class C_Form_common : C_Form
	{
		public static int First_localize_item_C_Form_common = 0;
		public static C_Form_common NoneObj_C_Form_common;
		public static C_Form_common DummyObj_C_Form_common;
		public string F_Hint = "";
		public Ref_obj F_on_wh;
		public Ref_obj F_reactivate;
		public Ref_obj F_timer_reactivate;
		public static FixAStr DATA = new FixAStr(new[] { "" });
		public override int RTTI_object_type() { return 73; }

		// ---- helpers shared by C_Form_common and C_Dialog_common ----
		static WF.Control Native_of(Ref_obj X_Control)
		{
			C_Control c = X_Control == null ? null : X_Control.Obj as C_Control;
			return c == null || c.Is_NONE_object ? null : c.Native;
		}

		/// <summary>A form that asked for custom colours gets them applied to its window.</summary>
		public static void M_Specify_custom_colors(Ref_obj X_Form)
		{
			C_Form f = (C_Form)X_Form.Obj;
			if (f.F_Custom_colors) f.Do.M_Set_colors(f.F_Custom_foreground, f.F_Custom_background);
		}

		/// <summary>Tables of the common forms keep the header the table draws itself (C_Paint_table paints it).</summary>
		public static void M_Table_header_style(Ref_obj X_Table) { }

		/// <summary>Paints the hint text into the hint box (the sender of the paint event).</summary>
		public static void M_Paint_hints(Ref_obj X_Form, string X_Hint)
		{
			Ref_obj box = ((C_Form)X_Form.Obj).Do.M_sender();
			Ref_obj canvas = ((C_Paintbox)box.Obj).F_Canvas;
			Ref_obj p = C_Geometry.M_Pt(2, 2);
			try { ((C_Canvas)canvas.Obj).Do.M_Erase(); ((C_Canvas)canvas.Obj).Do.M_Text(p, X_Hint); }
			finally { p.Discard_struct(); }
		}

		/// <summary>Draws a frame inside the visible area of a focused line list.</summary>
		public static void M_Draw_focus_frame(Ref_obj X_Lines)
		{
			if (AL4_system.Is_none(X_Lines)) return;
			Ref_obj r = ((C_Paint_lines)X_Lines.Obj).Do.M_Visible_area();
			try
			{
				Ref_obj inner = C_Geometry.M_Inflate(r, -1, -1);
				try { ((C_Canvas)((C_Paint_lines)X_Lines.Obj).F_Canvas.Obj).Do.M_Rect(inner); } finally { inner.Discard_struct(); }
			}
			finally { r.Discard_struct(); }
		}

		/// <summary>Items of the common forms' lists are painted by the lists themselves.</summary>
		public static void M_Common_paint_item(Ref_obj X_Sender) { }

		/// <summary>
		/// The hint for the control under the mouse (the form's M_prefix_text_hint of it); when it changes, the
		/// hint box (alias P_HINTS) is repainted. Away from every control the hint stays.
		/// </summary>
		public static string M_Hint_on_control_under_mouse(Ref_obj X_Form, string X_Hint)
		{
			C_Form f = (C_Form)X_Form.Obj;
			if (f.native_ == null) return X_Hint;
			WF.Control under = f.native_.GetChildAtPoint(f.native_.PointToClient(WF.Control.MousePosition));
			C_Control c = under == null ? null : under.Tag as C_Control;
			if (c == null) return X_Hint;
			Methods_C_Form_common fc = f.DO as Methods_C_Form_common;
			Methods_C_Dialog_common dc = f.DO as Methods_C_Dialog_common;
			string hint = fc != null ? fc.M_prefix_text_hint(c.hard_link) : dc != null ? dc.M_prefix_text_hint(c.hard_link) : X_Hint;
			if (hint != X_Hint)
				for (int i = 0; i < f.F_Child.Count; i++)
				{
					C_Control k = f.F_Child.get_obj(i).Obj as C_Control;
					if (k != null && k.F_Alias == "P_HINTS" && k.Native != null) k.Native.Invalidate();
				}
			return hint;
		}

		/// <summary>The wheel scrolls the focused scrollable control when the sender does not take it.</summary>
		public static bool M_Do_mouse_wheel(Ref_obj X_Form)
		{
			C_Form f = (C_Form)X_Form.Obj;
			WF.ScrollableControl s = f.native_ == null ? null : f.native_.ActiveControl as WF.ScrollableControl;
			if (s == null || !s.AutoScroll) return false;
			int y = -s.AutoScrollPosition.Y - (int)(f.F_r_vertical_wheel * 40);
			s.AutoScrollPosition = new System.Drawing.Point(-s.AutoScrollPosition.X, Math.Max(0, y));
			return true;
		}

		/// <summary>Keys the common forms take before the form: none; the form's own handler decides.</summary>
		public static bool M_Handle_key(Ref_obj X_Form) { return false; }

		/// <summary>Up/Down arrows move the focus between the controls outside text and list boxes.</summary>
		public static bool M_Handle_after_key(Ref_obj X_Form)
		{
			C_Form f = (C_Form)X_Form.Obj;
			C_Form.St_key_info k = (C_Form.St_key_info)f.F_Key.Obj;
			if (f.native_ == null || k.f_Ctrl || k.f_Alt) return false;
			WF.Control a = f.native_.ActiveControl;
			if (a is WF.TextBoxBase || a is WF.ListBox || a is WF.ComboBox) return false;
			if (k.f_Special != (long)WF.Keys.Up && k.f_Special != (long)WF.Keys.Down) return false;
			return f.native_.SelectNextControl(a, k.f_Special == (long)WF.Keys.Down, true, true, true);
		}

		/// <summary>When the reactivation timer fires, the control to reactivate gets the focus and the timer stops.</summary>
		public static void M_Common_timer(Ref_obj X_Reactivate, Ref_obj X_Timer, Ref_obj X_Sender)
		{
			if (AL4_system.Is_none(X_Timer) || X_Sender.Obj != X_Timer.Obj) return;
			((C_Timer)X_Timer.Obj).Do.M_Set_active(false);
			if (AL4_system.Is_none(X_Reactivate)) return;
			WF.Control n = Native_of(X_Reactivate);
			if (n != null && n.CanFocus) n.Focus();
		}

		/// <summary>A control that gets or loses the focus is repainted (its focus frame).</summary>
		public static void M_enter_focus(Ref_obj X_Sender) { WF.Control n = Native_of(X_Sender); if (n != null) n.Invalidate(); }
		public static void M_leave_focus(Ref_obj X_Sender) { WF.Control n = Native_of(X_Sender); if (n != null) n.Invalidate(); }

		new public C_Form_common Write { get { return (C_Form_common)write; } set { write = value; } }
		new public Methods_C_Form_common Do { get { return (Methods_C_Form_common)DO; } }

		new public static Ref_obj New()
		{
			C_Form_common Result = new C_Form_common();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}

		public static void Do_init_fields_simple(C_Form_common Result)
		{
			C_Form.Do_init_fields_simple(Result);
			Result.F_Hint = "";
		}

		public static void Do_init_fields_not_simple(C_Form_common Result)
		{
			C_Form.Do_init_fields_not_simple(Result);
			Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
			Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
			Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
		}

		new public static Ref_obj New_nofields()
		{
			C_Form_common Result = new C_Form_common();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}

		new public static Ref_obj New_owned(Ref_obj owner)
		{
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}

		public static void init_class_C_Form_common()
		{
			NoneObj_C_Form_common = (C_Form_common)New_nofields().Obj;
			NoneObj_C_Form_common.hard_link.Count = -1;
			NoneObj_C_Form_common.Is_NONE_object = true;
			DummyObj_C_Form_common = (C_Form_common)New_nofields().Obj;
			NoneObj_C_Form_common.write = DummyObj_C_Form_common;
			NoneObj_C_Form_common.DO = new Noneclass_C_Form_common(NoneObj_C_Form_common);
			DummyObj_C_Form_common.DO = new Noneclass_C_Form_common(DummyObj_C_Form_common);
		}

		public override AL4_object NONE_base_obj() { return C_Form.NoneObj_C_Form; }
		public override Ref_obj NONE_obj_instance() { return NoneObj_C_Form_common.hard_link; }

		public C_Form_common() { DO = new Methods_C_Form_common(this); }
	}

	public class Noneclass_C_Form_common : Methods_C_Form_common
	{
		public Noneclass_C_Form_common(C_Form_common obj_this) : base(obj_this) { }
		public override void Erase() { }
	}
}
