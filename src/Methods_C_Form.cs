using System;
using System.Collections.Generic;
using System.Drawing;
using AL4;
using WF = System.Windows.Forms;

namespace EvviTor
{
	/// <summary>
	/// The behaviour of C_Form: column layout, show/hide/modal, bounds, menus, and the dispatch of Windows
	/// Forms events to the M_* virtuals the forms override (the seam with the controls is described at the
	/// top of C_Form.cs).
	/// </summary>
	public class Methods_C_Form : Methods_AL4_object
	{
		public C_Form THIS { get { if (This_obj == null) return C_Form.NoneObj_C_Form; else return (C_Form)This_obj; } }
		public Methods_C_Form(C_Form obj_this) { This_obj = obj_this; }
		public Methods_C_Form() { }

		/// <summary>Makes the window (C_Form.Native); the default font (C_Form.M_Set_default_font) is given on first show.</summary>
		public override void CONSTRUCT()
		{
			base.CONSTRUCT();
			_ = THIS.Native;
		}

		bool font_given;
		/// <summary>Before the window first shows: the default font set by then, if any.</summary>
		public void Give_default_font()
		{
			if (font_given || THIS.native_ == null || C_Form.Default_font_face == "") return;
			font_given = true;
			THIS.native_.Font = new Font(C_Form.Default_font_face, (float)(C_Form.Default_font_size > 0 ? C_Form.Default_font_size : 10));
		}

		// ======================= events =======================
		/// <summary>
		/// Makes X_Sender the sender (NONE control for null) and calls the virtual of the event kind; returns its
		/// result (bool as 0/1, byte, 0 for void). After a user event the form re-evaluates M_Any_change and the
		/// disabled/hidden states of its controls.
		/// </summary>
		public virtual long Fire(Ref_obj X_Sender, C_Form.Ev X_Kind)
		{
			C_Form f = THIS;
			if (f.Is_NONE_object) return 0;
			C_Form w = f.Write;
			Ref_obj save_sender = f.F_sender_;
			byte save_kind = f.F_Current_event;
			string save_alias = f.F_Alias_current_event;
			bool long_op_idle = Long_op_idle(f);
			AL4_object s = X_Sender == null ? C_Control.NoneObj_C_Control : (AL4_object)X_Sender.Obj;
			AL4_object.Object_assign_weak(ref w.F_sender_, s);
			w.F_Current_event = (byte)X_Kind;
			w.F_Alias_current_event = s.Is_NONE_object || !(s is C_Control) ? "" : ((C_Control)s).F_Alias ?? "";
			w.F_level_event = f.F_level_event + 1;
			long r = 0;
			try
			{
				switch (X_Kind)
				{
					case C_Form.Ev.click: THIS.Do.M_click(); break;
					case C_Form.Ev.double_click: THIS.Do.M_mouse_double_click(); break;
					case C_Form.Ev.mouse_down: THIS.Do.M_mouse_down(); break;
					case C_Form.Ev.mouse_up: THIS.Do.M_mouse_up(); break;
					case C_Form.Ev.mouse_move: THIS.Do.M_mouse_move(); break;
					case C_Form.Ev.mouse_wheel: r = THIS.Do.M_mouse_wheel() ? 1 : 0; break;
					case C_Form.Ev.key_down: r = THIS.Do.M_key_down(); break;
					case C_Form.Ev.key_press: r = THIS.Do.M_key_press(); break;
					case C_Form.Ev.key_up: r = THIS.Do.M_key_up(); break;
					case C_Form.Ev.enter: THIS.Do.M_enter(); break;
					case C_Form.Ev.leave: THIS.Do.M_leave(); break;
					case C_Form.Ev.value_change: THIS.Do.M_value_change(); break;
					case C_Form.Ev.selection_change: THIS.Do.M_selection_change(); break;
					case C_Form.Ev.paint: THIS.Do.M_paint(); break;
					case C_Form.Ev.paint_item: THIS.Do.M_paint_item(); break;
					case C_Form.Ev.get_info: THIS.Do.M_Get_info(); break;
					case C_Form.Ev.timer: THIS.Do.M_timer(); break;
					case C_Form.Ev.resize: THIS.Do.M_resize(); break;
					case C_Form.Ev.moved: THIS.Do.M_moved(); break;
					case C_Form.Ev.scrolled: THIS.Do.M_scrolled(); break;
					case C_Form.Ev.shown: THIS.Do.M_shown(); break;
					case C_Form.Ev.activated: THIS.Do.M_activated(); break;
					case C_Form.Ev.closing: r = THIS.Do.M_closing(); break;
					case C_Form.Ev.closed: THIS.Do.M_closed(); break;
					case C_Form.Ev.menu_item: THIS.Do.M_menu_item(); break;
					case C_Form.Ev.disabled: r = THIS.Do.M_disabled() ? 1 : 0; break;
					case C_Form.Ev.hidden_control: r = THIS.Do.M_hidden_control() ? 1 : 0; break;
				}
			}
			catch (Exception e)
			{
				if (f.F_level_event > 1 || AL4_system.Recursion_counter > 0) throw;
				AL4_system.Any_exception(e);
			}
			finally
			{
				if (save_sender == null || save_sender.Obj == null) AL4_object.Object_assign_weak(ref w.F_sender_, C_Control.NoneObj_C_Control);
				else AL4_object.Object_assign_weak(ref w.F_sender_, save_sender.Obj);
				w.F_Current_event = save_kind;
				w.F_Alias_current_event = save_alias;
				w.F_level_event = f.F_level_event - 1;
				// The long operation is the event that began it: its window goes when that handler returns (most work
				// says no M_Indicate(false)); handlers run inside it (M_Indicate serves the windows) leave it.
				if (long_op_idle && !Long_op_idle(f)) ((C_Long_operation)f.Long_op.Obj).Do.M_Indicate(false);
			}
			if (f.F_level_event == 0 && !f.F_any_change_handling && (X_Kind == C_Form.Ev.click || X_Kind == C_Form.Ev.value_change
				|| X_Kind == C_Form.Ev.selection_change || X_Kind == C_Form.Ev.menu_item || X_Kind == C_Form.Ev.key_up))
			{
				w.F_any_change_handling = true;
				try { THIS.Do.M_Any_change(); } finally { w.F_any_change_handling = false; }
			}
			return r;
		}

		/// <summary>X_F's long-operation window is at no work (none made yet, or its work said M_Indicate(false)).</summary>
		static bool Long_op_idle(C_Form X_F)
		{
			C_Long_operation l = X_F.Long_op == null ? null : X_F.Long_op.Obj as C_Long_operation;
			return l == null || l.F_Finished || l.F_activity_count == 0;
		}

		/// <summary>Enables/disables the F_grayable controls by M_disabled and shows/hides the F_can_hide ones by M_hidden_control;
		/// lays the form out again when a control or a column is shown or hidden.</summary>
		public virtual void Update_states()
		{
			C_Form f = THIS;
			if (f.native_ == null) return;
			bool changed = false;
			for (int i = 0; i < f.F_grayable.Count; i++)
			{
				Ref_obj c = f.F_grayable.get_obj(i);
				WF.Control n = ((C_Control)c.Obj).Native;
				if (n != null) n.Enabled = !((C_Control)c.Obj).F_local_disabled && Fire(c, C_Form.Ev.disabled) == 0;
			}
			for (int i = 0; i < f.F_can_hide.Count; i++)
			{
				Ref_obj c = f.F_can_hide.get_obj(i);
				WF.Control n = ((C_Control)c.Obj).Native;
				if (n == null) continue;
				bool hide = Fire(c, C_Form.Ev.hidden_control) != 0;
				if (hide != Hidden.Contains(n)) changed = true;
				if (hide) Hidden.Add(n); else Hidden.Remove(n);
				n.Visible = !hide && !((C_Control)c.Obj).F_local_hidden && !Col_off.Contains(n);
			}
			// A column shown or hidden (M_column_hidden) since the last layout.
			foreach (C_Form.Column c in f.Columns) if (Col_hidden(c) == Col_rects.ContainsKey(c.Alias)) changed = true;
			if (changed) Relayout();
		}
		HashSet<WF.Control> Hidden = new HashSet<WF.Control>();

		/// <summary>
		/// A key of the form (KeyPreview) to its key virtuals: F_Key holds the key, the modifiers and the character
		/// the key types (KeyDown too: Ctrl+[ reads "["); the sender is the focused control, but Enter in a form shown
		/// modal is the dialog's own key (no sender). A handled key is kept from the control, bar a text box's caret keys.
		/// </summary>
		public void On_key(WF.KeyEventArgs e, WF.KeyPressEventArgs p, C_Form.Ev X_Kind)
		{
			C_Form f = THIS;
			C_Form.St_key_info k = (C_Form.St_key_info)f.F_Key.Obj;
			if (e != null)
			{
				k.f_Special = (long)e.KeyCode; k.f_Ctrl = e.Control; k.f_Shift = e.Shift; k.f_Alt = e.Alt; k.f_Char = Key_char(e);
			}
			else k.f_Char = p.KeyChar.ToString();
			Ref_obj s = M_Get_active();
			C_Form parent = f.F_parent_form_ == null ? null : f.F_parent_form_.Obj as C_Form;
			if (e != null && e.KeyCode == WF.Keys.Enter && parent != null && parent.F_current_modal_dialog_ != null && parent.F_current_modal_dialog_.Obj == (object)f) s = null;
			long r = Fire(s, X_Kind);
			if (r != 0 && !(e != null && s != null && ((C_Control)s.Obj).Native is WF.TextBoxBase && Array.IndexOf(Caret_keys, e.KeyCode) >= 0))
			{
				if (e != null) { e.Handled = true; e.SuppressKeyPress = true; } else p.Handled = true;
			}
		}

		static readonly WF.Keys[] Caret_keys = { WF.Keys.Home, WF.Keys.End, WF.Keys.Left, WF.Keys.Right, WF.Keys.Back, WF.Keys.Delete };

		/// <summary>The character a key types on a US keyboard, whatever Ctrl or Alt ("" for none).</summary>
		static string Key_char(WF.KeyEventArgs e)
		{
			int c = (int)e.KeyCode;
			if (c >= 65 && c <= 90) return ((char)(e.Shift ? c : c + 32)).ToString();
			if (c >= 48 && c <= 57) return (e.Shift ? ")!@#$%^&*(" : "0123456789")[c - 48].ToString();
			if (c >= 186 && c <= 192) return (e.Shift ? ":+<_>?~" : ";=,-./`")[c - 186].ToString();
			if (c >= 219 && c <= 222) return (e.Shift ? "{|}\"" : "[\\]'")[c - 219].ToString();
			return c == 32 ? " " : c == 107 ? "+" : c == 109 ? "-" : "";
		}

		public void On_closing(WF.FormClosingEventArgs e)
		{
			C_Form f = THIS;
			f.Write.F_reason_closing = (byte)e.CloseReason;
			if (e.CloseReason == WF.CloseReason.ApplicationExitCall || e.CloseReason == WF.CloseReason.WindowsShutDown) return;
			if (Fire(null, C_Form.Ev.closing) != 0) { e.Cancel = true; return; }
			C_Screen scr = f.F_Screen_ == null ? null : f.F_Screen_.Obj as C_Screen;
			if (scr != null && !scr.Is_NONE_object && scr.F_Main_form_ != null && scr.F_Main_form_.Obj == (object)f) return;
			// Other windows are kept for the next M_Show: they hide instead of being disposed.
			e.Cancel = true;
			f.native_.Hide();
			f.Write.F_is_closed = true;
			Fire(null, C_Form.Ev.closed);
		}

		// ======================= columns and layout =======================
		C_Form.Column Current_col()
		{
			C_Form f = THIS;
			C_Form.Column c = Find_col(f.F_Current_column);
			if (c == null) { c = new C_Form.Column { Alias = f.F_Current_column }; f.Columns.Add(c); }
			return c;
		}

		C_Form.Column Find_col(string X_Alias)
		{
			foreach (C_Form.Column c in THIS.Columns) if (c.Alias == X_Alias) return c;
			return null;
		}

		/// <summary>Starts a new column (a band of the form) where the next controls go.</summary>
		public virtual void M_new_column(string X_Alias, byte X_Halign, Ref_obj X_Sizes)
		{
			C_Form f = THIS;
			C_Form.St_sizes_col s = (C_Form.St_sizes_col)X_Sizes.Obj;
			C_Form.Column c = new C_Form.Column { Alias = X_Alias, Halign = X_Halign, Label = s.f_Label, Width = s.f_Width, Align_right = s.f_Align_right, Nested_in = s.f_Nested_in ?? "" };
			f.Columns.Add(c);
			f.F_aliases.Add(X_Alias);
			f.F_aligns.Add(s.f_Align_right);
			f.F_columns.Add((long)X_Halign);
			f.Write.F_Current_column = X_Alias;
		}

		/// <summary>The controls of the current column get this font (face, size in points, style letters).</summary>
		public virtual void M_Set_column_font(string X_Face, double X_Size, string X_Styles)
		{
			C_Form.Column c = Current_col();
			c.Font_face = X_Face; c.Font_size = X_Size; c.Font_styles = X_Styles;
			Relayout();
		}

		public virtual void M_Set_current_column(string X_Alias) { THIS.Write.F_Current_column = X_Alias; }
		public virtual void M_Set_column_controls_layout(byte X_Layout) { Current_col().Layout = X_Layout; Relayout(); }
		public virtual void M_Set_column_height(double X_H) { Current_col().Height = X_H; Relayout(); }
		public virtual void M_Set_column_height_by_alias(string X_Alias, double X_H) { C_Form.Column c = Find_col(X_Alias); if (c != null) { c.Height = X_H; Relayout(); } }
		public virtual void M_Set_column_margins(string X_Alias, bool X_On) { C_Form.Column c = Find_col(X_Alias); if (c != null) { c.Margins = X_On; Relayout(); } }
		public virtual byte M_Column_layout(string X_Alias) { C_Form.Column c = Find_col(X_Alias); return c == null ? (byte)0 : c.Layout; }
		public virtual double M_Column_width(string X_Alias) { Rectangle r; return Col_rects.TryGetValue(X_Alias, out r) ? C_Control.M_Units(r.Width) : 0; }
		public virtual double M_Column_height(string X_Alias) { Rectangle r; return Col_rects.TryGetValue(X_Alias, out r) ? C_Control.M_Units(r.Height) : 0; }
		public virtual void M_Suspend_layout() { THIS.Write.F_suspended_count = THIS.F_suspended_count + 1; }
		public virtual void M_resume_layout() { if (THIS.F_suspended_count > 0) THIS.Write.F_suspended_count = THIS.F_suspended_count - 1; Relayout(); }

		/// <summary>Sets the client height to what the columns need.</summary>
		public virtual void M_Auto_height()
		{
			WF.Form nf = THIS.Native;
			if (nf == null) return;
			int h = 0;
			Auto_sized = true;
			foreach (C_Form.Column c in Top_columns()) h += Natural_height(c, nf.ClientSize.Width);
			nf.ClientSize = new Size(nf.ClientSize.Width, Math.Max(h, 20));
			Relayout();
		}
		/// <summary>Whether M_Auto_height sized the window.</summary>
		bool Auto_sized;

		/// <summary>Makes the window as high as its columns need (Need_h) when it is lower, moved up as far as the
		/// screen needs.</summary>
		void Grow()
		{
			WF.Form nf = THIS.native_;
			if (nf == null || nf.IsDisposed || Need_h <= nf.ClientSize.Height) return;
			nf.ClientSize = new Size(nf.ClientSize.Width, Need_h);
			Rectangle a = WF.Screen.FromControl(nf).WorkingArea;
			if (nf.Bottom > a.Bottom) nf.Top = Math.Max(a.Top, a.Bottom - nf.Height);
		}
		/// <summary>The client height the visible columns need, from the last layout; a lower window grows once the
		/// current event is done (the form's own handlers may still set column heights).</summary>
		int Need_h;
		bool grow_pending;

		/// <summary>Where the last layout put each column (pixels).</summary>
		Dictionary<string, Rectangle> Col_rects = new Dictionary<string, Rectangle>();
		/// <summary>Heights of the bottom-anchored controls before the layout grew them.</summary>
		Dictionary<WF.Control, int> Base_h = new Dictionary<WF.Control, int>();
		bool in_layout;
		const int Gap = 4;

		List<C_Form.Column> Top_columns()
		{
			List<C_Form.Column> l = new List<C_Form.Column>();
			foreach (C_Form.Column c in THIS.Columns)
				if (c.Nested_in == "" && !Col_hidden(c)) l.Add(c);
			return l;
		}

		List<C_Form.Column> Nested(C_Form.Column p)
		{
			List<C_Form.Column> l = new List<C_Form.Column>();
			foreach (C_Form.Column c in THIS.Columns) if (c != p && c.Nested_in != "" && c.Nested_in == p.Alias && !Col_hidden(c)) l.Add(c);
			return l;
		}

		bool Col_hidden(C_Form.Column c) { return c.Alias != "" && THIS.Do.M_column_hidden(c.Alias); }

		/// <summary>The shown native controls of the column, in creation order.</summary>
		List<WF.Control> Visible_natives(C_Form.Column c)
		{
			C_Form f = THIS;
			List<WF.Control> l = new List<WF.Control>();
			for (int i = 0; i < f.F_Child.Count; i++)
			{
				C_Control k = f.F_Child.get_obj(i).Obj as C_Control;
				if (k == null || k.Native == null || k.Native.Parent != f.native_ || k.F_local_hidden || Hidden.Contains(k.Native)) continue;
				if ((k.F_Parent_column ?? "") == c.Alias) l.Add(k.Native);
			}
			return l;
		}

		static C_Control Ctl(WF.Control n) { return n.Tag as C_Control; }
		static void Place(WF.Control n, int x, int y, int w, int h) { if (Ctl(n) != null) C_Control.M_Set_bounds_px(Ctl(n), x, y, w, h); else n.SetBounds(x, y, w, h); }
		static bool Anchored(WF.Control n) { return Ctl(n) != null && Ctl(n).F_Anchor_bottom; }
		static bool Stretch(WF.Control n) { return Ctl(n) == null || Ctl(n).F_last_set_w <= 0; }
		int Height_of(WF.Control n)
		{
			if (!Anchored(n)) return n.Height;
			int h;
			// A bare drawing box (0 high until given a height) that fills its column is at least as high as a panel,
			// bar one in a column of a set width (drawn as a square of that width, e.g. the catalog's clock), one after the
			// bottom-anchored control that fills its column (C_Copy_details' hint box under its filter field) or one in a
			// window as high as its columns need (M_Auto_height: it takes only what is left).
			C_Form.Column c = Find_col(Ctl(n).F_Parent_column ?? "");
			if (!Base_h.TryGetValue(n, out h)) Base_h[n] = h = n.Height;
			return Ctl(n).F_last_set_h > 0 ? C_Control.M_Px(Ctl(n).F_last_set_h) : h > 0 || Auto_sized || c != null && (c.Width > 0 || Visible_natives(c).Find(Anchored) != n) ? h : 100;
		}

		/// <summary>Layouts 2, 4 and 5 put the controls in a row (2: equal widths, 5: the first control that stretches,
		/// else the last one of a line, fills), and so does a column set lower than a line of controls (a bar, e.g. the
		/// main window's status row) or a stretched column (Halign Stretch), unless a bottom-anchored control in it
		/// follows another control than its label or check box (C_Select_app's folder edit lies under Browse, C_Setup_zip's
		/// path edit beside its label, C_Find's text edit beside "Containing text"); the others stack them.</summary>
		static bool Horizontal(C_Form.Column c) { return c.Layout == 2 || c.Layout == 4 || c.Layout == 5; }
		bool Row(C_Form.Column c)
		{
			List<WF.Control> l = Visible_natives(c);
			int a = l.FindIndex(Anchored);
			return Horizontal(c) || c.Height > 0 && c.Height < 20 || c.Halign == C_Form.Enum_form_col_halign.Stretch && (a <= 0 || l[a - 1] is WF.Label || l[a - 1] is WF.CheckBox);
		}
		/// <summary>With a label part (f_Label) a label and the control after it share a row.</summary>
		static bool Pairs(C_Form.Column c, List<WF.Control> l, int i) { return c.Label > 0 && l[i] is WF.Label && i + 1 < l.Count && !(l[i + 1] is WF.Label); }

		/// <summary>The controls by line for the inner width X_W: a row takes on a line what fits (a label with its
		/// control), a stack one control a line (a label beside its control).</summary>
		List<List<WF.Control>> Lines(C_Form.Column c, List<WF.Control> l, int X_W, bool X_Row)
		{
			List<List<WF.Control>> lines = new List<List<WF.Control>>();
			int used = 0;
			bool has = false;
			for (int i = 0; i < l.Count; i++)
			{
				bool pair = Pairs(c, l, i);
				// In layout 5 a control that stretches counts at a small width (it takes what the others leave), so a
				// label, an edit and its button stay on one line; a second one on a line needs a new line.
				bool s = c.Layout == 5 && Fills(l[pair ? i + 1 : i]);
				int lw = pair ? C_Control.M_Px(c.Label) + Gap : 0, kw = Item_w(l[pair ? i + 1 : i]), w = lw + (s ? (has ? X_W : Math.Min(kw, Min_w)) : kw);
				// A row breaks where the next control does not fit, while a set height holds one more line.
				bool room = c.Height <= 0 || lines.Count > 0 && Lines_height(lines, 0) + 2 + Height_of(l[i]) <= C_Control.M_Px(c.Height) - (c.Margins ? 2 * Gap : 0);
				if (lines.Count == 0 || !X_Row || c.Layout != 2 && used > 0 && used + Gap + w > X_W && room) { lines.Add(new List<WF.Control>()); used = -Gap; has = false; w = lw + (s ? Math.Min(kw, Min_w) : kw); }
				lines[lines.Count - 1].Add(l[i]);
				if (pair) lines[lines.Count - 1].Add(l[++i]);
				used += Gap + w;
				has |= s;
			}
			return lines;
		}

		/// <summary>A field or drawing area without a set width stretches (not a label or a button, which keep their own
		/// width): in layout 5 Lines counts it at Min_w at most, and another one begins a new line.</summary>
		static bool Fills(WF.Control n) { return Stretch(n) && !(n is WF.Label || n is WF.ButtonBase || Ctl(n) is C_Paint_turtle); }
		const int Min_w = 24;
		/// <summary>The width of a control in a row: its set width, else its own (a control that fills a row: its own before
		/// it filled one).</summary>
		int Item_w(WF.Control n) { int w; return !Stretch(n) ? C_Control.M_Px(Ctl(n).F_last_set_w) : Base_w.TryGetValue(n, out w) ? w : n.Width; }
		Dictionary<WF.Control, int> Base_w = new Dictionary<WF.Control, int>();
		int Line_height(List<WF.Control> X_Line) { int h = 0; foreach (WF.Control n in X_Line) h = Math.Max(h, Height_of(n)); return h; }
		int Lines_height(List<List<WF.Control>> X_Lines, int h) { foreach (List<WF.Control> line in X_Lines) h += Line_height(line) + (h > 0 ? 2 : 0); return h; }

		/// <summary>The height the column needs at the width X_W: a row its set height, so does a stack with a bottom-anchored
		/// control (that one takes what is left), another stack at least that.</summary>
		int Natural_height(C_Form.Column c, int X_W)
		{
			if (c.Height > 0 && (Row(c) || Visible_natives(c).Exists(Anchored))) return C_Control.M_Px(c.Height);
			int m = c.Margins ? Gap : 0;
			List<WF.Control> l = Visible_natives(c);
			int h = Lines_height(Lines(c, l, X_W - 2 * m, Row(c)), 0);
			foreach (C_Form.Column n in Nested(c)) h = Math.Max(h, Natural_height(n, n.Width > 0 ? C_Control.M_Px(n.Width) : X_W) - 2 * m);
			return Math.Max(h == 0 ? 0 : h + 2 * m, C_Control.M_Px(c.Height));
		}

		/// <summary>Gives each control of a column with a font (M_Set_column_font) that font, once.</summary>
		void Apply_column_fonts()
		{
			C_Form f = THIS;
			for (int i = 0; i < f.F_Child.Count; i++)
			{
				C_Control k = f.F_Child.get_obj(i).Obj as C_Control;
				if (k == null || k.Native == null || Fonted.Contains(k.Native)) continue;
				C_Form.Column c = Find_col(k.F_Parent_column ?? "");
				if (c == null || c.Font_face == "") continue;
				Fonted.Add(k.Native);
				if (k.F_local_font_face == "") k.Do.M_Set_font_face(c.Font_face);
				if (k.F_local_font_size <= 0) k.Do.M_Set_font_size(c.Font_size);
				if (k.F_local_font_styles == "") k.Do.M_Set_font_style(c.Font_styles);
			}
		}
		HashSet<WF.Control> Fonted = new HashSet<WF.Control>();

		/// <summary>Places the columns top to bottom and their controls inside them (a right column, Halign Right, is a
		/// band too: its controls of a set width lie at the right); the first stack with a bottom-anchored control, else
		/// the last row with one (else the first column with nested columns) takes the height left over. A window lower
		/// than its columns need grows; the controls of a column that is not placed (hidden) are hidden.</summary>
		public virtual void Relayout()
		{
			C_Form f = THIS;
			WF.Form nf = f.native_;
			if (nf == null || f.F_suspended_count > 0 || in_layout) return;
			in_layout = true;
			nf.SuspendLayout();
			try
			{
				Apply_column_fonts();
				Size cs = nf.ClientSize;
				List<C_Form.Column> tops = Top_columns();
				int[] h = new int[tops.Count];
				int sum = 0, stretch = -1, stack = -1;
				for (int i = 0; i < tops.Count; i++)
				{
					h[i] = Natural_height(tops[i], cs.Width);
					sum += h[i];
					if (tops[i].Height <= 0 && Visible_natives(tops[i]).Exists(Anchored)) { stretch = i; if (stack < 0 && !Row(tops[i])) stack = i; }
				}
				if (stack >= 0) stretch = stack;
				Need_h = sum;
				if (Need_h > cs.Height && !grow_pending && nf.IsHandleCreated) { grow_pending = true; nf.BeginInvoke((Action)(() => { grow_pending = false; Grow(); })); }
				if (stretch < 0) for (int i = 0; i < tops.Count; i++) if (tops[i].Height <= 0 && Nested(tops[i]).Count > 0) { stretch = i; break; }
				if (stretch >= 0 && cs.Height > sum) h[stretch] += cs.Height - sum;
				int y = 0;
				Col_rects.Clear();
				// After the column that takes the leftover height come the columns shown since a layout found them hidden,
				// the last made first (the split bar between the two panels, the status row lowest), then the others in their
				// order (the monitor window's button row under its drive list).
				List<int> order = new List<int>(System.Linq.Enumerable.Range(0, tops.Count));
				List<int> later = order.FindAll(i => stretch >= 0 && i > stretch && Was_hidden.Contains(tops[i].Alias));
				later.Reverse();
				order.RemoveAll(later.Contains);
				order.InsertRange(stretch + 1, later);
				foreach (C_Form.Column c in f.Columns) if (Col_hidden(c)) Was_hidden.Add(c.Alias);
				foreach (int i in order) { Place_column(tops[i], new Rectangle(0, y, cs.Width, h[i])); y += h[i]; }
				for (int i = 0; i < f.F_Child.Count; i++)
				{
					C_Control k = f.F_Child.get_obj(i).Obj as C_Control;
					if (k == null || k.Native == null || k.Native.Parent != nf || Find_col(k.F_Parent_column ?? "") == null) continue;
					bool off = !Col_rects.ContainsKey(k.F_Parent_column ?? "");
					if (off) { k.Native.Visible = false; Col_off.Add(k.Native); }
					else if (Col_off.Remove(k.Native)) k.Native.Visible = !k.F_local_hidden && !Hidden.Contains(k.Native);
				}
			}
			finally { nf.ResumeLayout(); in_layout = false; }
		}
		/// <summary>The aliases of the columns a layout found hidden.</summary>
		HashSet<string> Was_hidden = new HashSet<string>();
		/// <summary>The controls hidden with their column.</summary>
		HashSet<WF.Control> Col_off = new HashSet<WF.Control>();

		void Place_column(C_Form.Column c, Rectangle r)
		{
			Col_rects[c.Alias] = r;
			List<C_Form.Column> nested = Nested(c);
			if (nested.Count == 0) { Place_controls(c, r); return; }
			int set = 0;
			foreach (C_Form.Column n in nested) set += n.Width > 0 ? C_Control.M_Px(n.Width) : 0;
			int own = Visible_natives(c).Count == 0 ? 0 : c.Width > 0 ? C_Control.M_Px(c.Width) : set > 0 ? r.Width - set : r.Width / (nested.Count + 1);
			Place_controls(c, new Rectangle(r.X, r.Y, own, r.Height));
			int x = r.X + own;
			for (int i = 0; i < nested.Count; i++)
			{
				int w = i == nested.Count - 1 ? r.Right - x : nested[i].Width > 0 ? C_Control.M_Px(nested[i].Width) : (r.Right - x) / (nested.Count - i);
				Place_column(nested[i], new Rectangle(x, r.Y, w, r.Height));
				x += w;
			}
		}

		/// <summary>Places the column's controls by line (Lines): in a stretched column's row a bottom-anchored control
		/// fills what is left; f_Align_right aligns the labels' text to the right.</summary>
		void Place_controls(C_Form.Column c, Rectangle r)
		{
			int m = c.Margins ? Gap : 0;
			r.Inflate(-m, -m);
			List<WF.Control> l = Visible_natives(c);
			if (l.Count == 0) return;
			bool center = c.Halign == C_Form.Enum_form_col_halign.Center, right = c.Halign == C_Form.Enum_form_col_halign.Right, row = Row(c);
			List<List<WF.Control>> lines = Lines(c, l, r.Width, row);
			int extra = Math.Max(0, r.Height - Lines_height(lines, 0));
			int y = r.Y;
			foreach (List<WF.Control> line in lines)
			{
				int lh = lines.Count == 1 ? r.Height : Line_height(line);
				int[] w = new int[line.Count];
				int f = line.FindIndex(Fills), total = Gap * (line.Count - 1), fill = c.Layout == 5 ? (f >= 0 ? f : line.Count - 1) : Horizontal(c) ? -1 : line.FindIndex(Anchored);
				for (int i = 0; i < line.Count; i++)
				{
					w[i] = c.Layout == 2 && row ? Math.Max(1, (r.Width - Gap * (line.Count - 1)) / line.Count) : Pairs(c, line, i) ? C_Control.M_Px(c.Label) : Item_w(line[i]);
					// A drawn button with no size yet (e.g. a small switch) in a row is as wide as its line is high.
					if (row && w[i] <= 0 && Ctl(line[i]) is C_Paint_turtle) w[i] = Line_height(line);
					total += w[i];
				}
				if (!row)
				{
					// A stack: the control after a label takes the rest of the line.
					int x0 = r.X;
					if (line.Count == 2) { Place(line[0], x0, y, w[0], line[0].Height); x0 += w[0]; Align_label(c, line[0]); }
					WF.Control n = line[line.Count - 1];
					int nh = Height_of(n), cw = r.Right - x0;
					if (Anchored(n) && extra > 0) { nh += extra; extra = 0; }
					int nw = Stretch(n) ? Math.Max(1, cw) : n.Width;
					if (!Stretch(n) && center) x0 += (cw - nw) / 2;
					else if (!Stretch(n) && right) x0 += cw - nw;
					Place(n, x0, y, nw, nh);
					y += Math.Max(line.Count == 2 ? line[0].Height : 0, nh) + 2;
					continue;
				}
				// The line whose filling control is bottom-anchored (a list under its address line) takes the height left.
				if (lines.Count > 1 && extra > 0 && fill >= 0 && Anchored(line[fill])) { lh += extra; extra = 0; }
				if (fill >= 0) { if (Stretch(line[fill]) && !Base_w.ContainsKey(line[fill])) Base_w[line[fill]] = w[fill]; w[fill] = Math.Max(1, w[fill] + r.Width - total); total = r.Width; }
				int x = Math.Max(r.X, center ? r.X + (r.Width - total) / 2 : right ? r.Right - total : r.X);
				for (int i = 0; i < line.Count; i++)
				{
					if (Pairs(c, line, i)) Align_label(c, line[i]);
					int hh = Anchored(line[i]) ? Math.Max(1, lh) : line[i].Height <= 0 && Ctl(line[i]) is C_Paint_turtle ? Line_height(line) : line[i].Height;
					Place(line[i], x, y + Math.Max(0, (lh - hh) / 2), w[i], hh);
					if (line[i].Height < hh) line[i].Top = y + (lh - line[i].Height) / 2;
					x += w[i] + Gap;
				}
				y += lh + 2;
			}
		}

		static void Align_label(C_Form.Column c, WF.Control n) { if (c.Align_right) ((WF.Label)n).TextAlign = ContentAlignment.MiddleRight; }

		// ======================= window =======================
		public virtual void M_Show()
		{
			WF.Form nf = THIS.Native;
			if (nf == null) return;
			THIS.Write.F_is_closed = false;
			if (nf.Visible) { Update_states(); THIS.Do.M_shown(); }
			else nf.Show();
			nf.BringToFront();
		}

		public virtual void M_Hide() { if (THIS.native_ != null) THIS.native_.Hide(); }
		public virtual bool M_Visible() { return THIS.native_ != null && THIS.native_.Visible; }
		public virtual void M_Close() { if (THIS.native_ != null) THIS.native_.Close(); }

		/// <summary>The control of X_F's current mouse event (else the form) lets go of the mouse, so a menu or dialog
		/// opened from that event gets its clicks.</summary>
		static void Release_mouse(C_Form X_F)
		{
			C_Control snd = X_F.F_sender_ == null ? null : X_F.F_sender_.Obj as C_Control;
			WF.Control n = snd != null && snd.Native != null ? snd.Native : X_F.native_;
			if (n != null) n.Capture = false;
		}

		/// <summary>Shows the form modal to X_Parent until M_ready or hiding; returns F_Answer.</summary>
		public virtual string M_Show_modal(Ref_obj X_Parent)
		{
			C_Form f = THIS;
			WF.Form nf = f.Native;
			if (nf == null) return "";
			C_Form p = X_Parent == null ? null : X_Parent.Obj as C_Form;
			if (p != null && p.Is_NONE_object) p = null;
			f.Write.F_Ready = false;
			f.Write.F_Answer = "";
			if (p != null)
			{
				AL4_object.Object_assign_weak(ref f.Write.F_parent_form_, p);
				AL4_object.Object_assign_weak(ref p.Write.F_current_modal_dialog_, f);
			}
			WF.Form pn = p == null ? null : p.native_;
			try
			{
				if (pn != null) pn.Enabled = false;
				C_Dialog d = f as C_Dialog;
				if (d != null && d.F_Center)
				{
					Rectangle a = pn != null && pn.Visible ? pn.Bounds : WF.Screen.PrimaryScreen.WorkingArea;
					nf.Location = new Point(a.X + (a.Width - nf.Width) / 2, a.Y + (a.Height - nf.Height) / 2);
				}
				if (p != null) Release_mouse(p);
				M_Show();
				nf.Activate();
				while (nf.Visible && !f.F_Ready && !nf.IsDisposed)
				{
					WF.Application.DoEvents();
					System.Threading.Thread.Sleep(5);
				}
			}
			finally
			{
				if (pn != null) { pn.Enabled = true; pn.Activate(); }
				if (p != null) AL4_object.Object_assign_weak(ref p.Write.F_current_modal_dialog_, C_Form.NoneObj_C_Form);
				if (!nf.IsDisposed) nf.Hide();
			}
			return f.F_Answer;
		}

		/// <summary>Ends the form with an answer: stores it, marks the form ready and hides it.</summary>
		public virtual void M_ready(string X_Answer)
		{
			THIS.Write.F_Answer = X_Answer;
			THIS.Write.F_Ready = true;
			THIS.Do.M_Hide();
		}

		public virtual void M_Set_caption(string X_Caption)
		{
			THIS.Write.F_local_caption = X_Caption;
			if (THIS.Native != null) M_Set_form_progress(THIS.Form_progress);
		}
		public virtual string M_Caption() { return THIS.F_local_caption; }

		public virtual void M_Set_colors(long X_Fore, long X_Back)
		{
			if (X_Fore == 0 && X_Back == 0) return;   // 0/0: no colours (those of a window that was given none): the defaults stay
			C_Form w = THIS.Write;
			w.F_Custom_colors = true; w.F_Custom_foreground = X_Fore; w.F_Custom_background = X_Back;
			if (THIS.Native == null) return;
			THIS.Native.ForeColor = C_Control.M_Color(X_Fore);
			THIS.Native.BackColor = Color.FromArgb(255, C_Control.M_Color(X_Back)); // nothing lies behind a window
		}

		public virtual void M_Set_no_borders(bool X_No)
		{
			THIS.Write.F_No_borders = X_No;
			if (THIS.Native != null) THIS.Native.FormBorderStyle = X_No ? WF.FormBorderStyle.None : WF.FormBorderStyle.Sizable;
		}

		public virtual void M_Show_application_button(bool X_Show) { if (THIS.Native != null) THIS.Native.ShowInTaskbar = X_Show; }

		public virtual void M_Set_size(double X_W, double X_H, long X_Mode = 0)
		{
			WF.Form nf = THIS.Native;
			THIS.Write.F_want_width = X_W; THIS.Write.F_want_height = X_H;
			if (nf == null) return;
			nf.Size = new Size(X_W > 0 ? C_Control.M_Px(X_W) : nf.Width, X_H > 0 ? C_Control.M_Px(X_H) : nf.Height);
		}

		/// <summary>The size the window asks for; 0 leaves that side to the layout (M_Auto_height) or as it is.</summary>
		public virtual void M_Set_want_width_height(double X_W, double X_H)
		{
			THIS.Write.F_want_width = X_W; THIS.Write.F_want_height = X_H;
			if ((X_W > 0 || X_H > 0) && THIS.Native != null) M_Set_size(X_W, X_H, 0);
		}

		/// <summary>Shows the progress (0..100) of the window's work after its caption; outside 0..100 only the caption.</summary>
		public virtual void M_Set_form_progress(long X_Percent)
		{
			C_Form f = THIS;
			f.Form_progress = X_Percent;
			if (f.Native == null) return;
			f.Native.Text = X_Percent >= 0 && X_Percent <= 100 ? f.F_local_caption + " (" + X_Percent + "%)" : f.F_local_caption;
		}

		public virtual void M_Set_client_size(double X_W, double X_H, long X_Mode)
		{
			WF.Form nf = THIS.Native;
			if (nf == null) return;
			nf.ClientSize = new Size(X_W > 0 ? C_Control.M_Px(X_W) : nf.ClientSize.Width, X_H > 0 ? C_Control.M_Px(X_H) : nf.ClientSize.Height);
		}

		public virtual void M_Set_size_min(double X_W, double X_H)
		{
			THIS.Write.F_min_w = X_W; THIS.Write.F_min_h = X_H;
			if (THIS.Native != null) THIS.Native.MinimumSize = new Size(C_Control.M_Px(X_W), C_Control.M_Px(X_H));
		}

		public virtual void M_Set_position(double X_X, double X_Y, long X_Mode)
		{
			if (THIS.Native != null) THIS.Native.Location = new Point(C_Control.M_Px(X_X), C_Control.M_Px(X_Y));
		}

		public virtual double M_Left() { return THIS.native_ == null ? 0 : C_Control.M_Units(THIS.native_.Left); }
		public virtual double M_Top() { return THIS.native_ == null ? 0 : C_Control.M_Units(THIS.native_.Top); }
		public virtual double M_Width() { return THIS.native_ == null ? 0 : C_Control.M_Units(THIS.native_.Width); }
		public virtual double M_Height() { return THIS.native_ == null ? 0 : C_Control.M_Units(THIS.native_.Height); }
		public virtual double M_Client_width() { return THIS.native_ == null ? 0 : C_Control.M_Units(THIS.native_.ClientSize.Width); }

		/// <summary>The window bounds in screen pixels.</summary>
		public virtual Ref_obj M_Bounds()
		{
			Rectangle b = THIS.native_ == null ? Rectangle.Empty : THIS.native_.Bounds;
			return C_Geometry.Rect(C_Control.M_Units(b.X), C_Control.M_Units(b.Y), C_Control.M_Units(b.Width), C_Control.M_Units(b.Height));
		}

		/// <summary>The screen position of the client area's top left corner.</summary>
		public virtual Ref_obj M_Client_pos()
		{
			Point p = THIS.native_ == null ? Point.Empty : THIS.native_.PointToScreen(Point.Empty);
			return C_Geometry.M_Pt(C_Control.M_Units(p.X), C_Control.M_Units(p.Y));
		}

		/// <summary>0 normal, 1 maximized, 2 minimized (C_Form_base.E_State).</summary>
		public virtual byte M_State()
		{
			if (THIS.native_ == null) return 0;
			return THIS.native_.WindowState == WF.FormWindowState.Maximized ? (byte)1 : THIS.native_.WindowState == WF.FormWindowState.Minimized ? (byte)2 : (byte)0;
		}

		public virtual long M_Window_handle() { return THIS.Native == null ? 0 : (long)THIS.Native.Handle; }

		/// <summary>Lets the window follow the mouse while the left button is held (borderless windows).</summary>
		public virtual void M_Start_move()
		{
			WF.Form nf = THIS.Native;
			if (nf == null) return;
			Point m0 = WF.Control.MousePosition, l0 = nf.Location;
			while (WF.Control.MouseButtons == WF.MouseButtons.Left && !nf.IsDisposed)
			{
				Point m = WF.Control.MousePosition;
				nf.Location = new Point(l0.X + m.X - m0.X, l0.Y + m.Y - m0.Y);
				WF.Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		/// <summary>Writes the window bounds under X_App\X_Path of the settings (X_Which "*": plain value names).</summary>
		public virtual void M_Save_bounds(string X_App, string X_Path, string X_Which)
		{
			WF.Form nf = THIS.Native;
			if (nf == null) return;
			string p = X_Which == "*" || X_Which == "" ? "" : X_Which + "_";
			Rectangle b = nf.WindowState == WF.FormWindowState.Normal ? nf.Bounds : nf.RestoreBounds;
			Ref_obj cfg = C_Config.M_New_write_config(X_App, 0, X_Path);
			try
			{
				C_Config c = (C_Config)cfg.Obj;
				c.Do.M_Set_i(p + "Left", b.X);
				c.Do.M_Set_i(p + "Top", b.Y);
				c.Do.M_Set_i(p + "Width", b.Width);
				c.Do.M_Set_i(p + "Height", b.Height);
				c.Do.M_Set_i(p + "State", M_State() == 1 ? 1 : 0);
			}
			finally { cfg.Ref_dec_hard(); }
		}

		/// <summary>Reads bounds saved by M_Save_bounds; a window that would be off every screen keeps its place.</summary>
		public virtual void M_Restore_bounds(string X_App, string X_Path, string X_Which)
		{
			WF.Form nf = THIS.Native;
			if (nf == null) return;
			string p = X_Which == "*" || X_Which == "" ? "" : X_Which + "_";
			Ref_obj cfg = C_Config.M_New_read_config(X_App, 0, X_Path);
			try
			{
				C_Config c = (C_Config)cfg.Obj;
				if (!c.Do.M_Present(p + "Width")) return;
				Rectangle b = new Rectangle((int)c.Do.M_Int(p + "Left"), (int)c.Do.M_Int(p + "Top"), (int)c.Do.M_Int(p + "Width"), (int)c.Do.M_Int(p + "Height"));
				if (b.Width <= 0 || b.Height <= 0) return;
				bool on_screen = false;
				foreach (WF.Screen s in WF.Screen.AllScreens) if (s.Bounds.IntersectsWith(b)) on_screen = true;
				if (on_screen) nf.Location = b.Location;
				nf.Size = b.Size;
				if (c.Do.M_Int(p + "State") == 1) nf.WindowState = WF.FormWindowState.Maximized;
				THIS.Write.F_loaded_bounds = true;
			}
			finally { cfg.Ref_dec_hard(); }
		}

		/// <summary>Shows X_Text in a modal message dialog with an OK button.</summary>
		public virtual void M_message(string X_Text) { Ask_dialog(X_Text, false); }

		/// <summary>Asks a yes/no question in a modal dialog; true for Yes.</summary>
		public virtual bool M_ask(string X_Text) { return Ask_dialog(X_Text, true) == "YES"; }

		/// <summary>
		/// The dialog of M_ask and M_message: the text over a row of buttons, titled F_Ask_caption (else the
		/// form's caption), F_Ask_size wide and high when set; the form decorates it (M_decorate_ask_message_dialog)
		/// before it shows modal. Returns the alias of the button pressed ("" when closed).
		/// </summary>
		string Ask_dialog(string X_Text, bool X_Yes_no)
		{
			C_Form f = THIS;
			if (f.Is_NONE_object) return "";
			Ref_obj d = C_Dialog_common.NoneObj_C_Dialog_common.hard_link, text = C_Label.NoneObj_C_Label.hard_link;
			Ref_obj yes = C_Button.NoneObj_C_Button.hard_link, no = C_Button.NoneObj_C_Button.hard_link;
			Ref_obj sizes = C_Form.M_DEFAULT_SIZES(), buttons = C_Form.M_DEFAULT_SIZES();
			try
			{
				AL4_object.Object_assign_hard(ref d, C_Dialog_common.New().Obj);
				C_Dialog_common dlg = (C_Dialog_common)d.Obj;
				AL4_object.Object_assign_weak(ref dlg.Write.F_Screen_, f.F_Screen_.Obj);
				dlg.Write.F_Center = true;
				dlg.Do.CONSTRUCT();
				dlg.Do.M_new_column("", 0, sizes);
				AL4_object.Object_assign_hard(ref text, C_Label.M_New_label(d, X_Text).Obj);
				text.Ref_dec_hard();
				((C_Label)text.Obj).Do.M_Set_height(20 * X_Text.Split('\n').Length + 8);
				dlg.Do.M_new_column("COL_BUTTONS", C_Form.Enum_form_col_halign.Center, buttons);
				dlg.Do.M_Set_column_controls_layout(4);
				AL4_object.Object_assign_hard(ref yes, C_Button.M_New_button(d, X_Yes_no ? "YES" : "OK", X_Yes_no ? "Yes" : "OK").Obj);
				yes.Ref_dec_hard();
				((C_Button)yes.Obj).Do.M_Make_default();
				if (X_Yes_no)
				{
					AL4_object.Object_assign_hard(ref no, C_Button.M_New_button(d, "NO", "No").Obj);
					no.Ref_dec_hard();
					((C_Button)no.Obj).Do.M_Make_cancel();
				}
				else ((C_Button)yes.Obj).Do.M_Make_cancel();
				dlg.Do.M_Set_caption(f.F_Ask_caption != "" ? f.F_Ask_caption : f.F_local_caption);
				C_Geometry.St_point size = (C_Geometry.St_point)f.F_Ask_size.Obj;
				dlg.Do.M_Set_size(size.f_X > 0 ? size.f_X : 400, size.f_Y, 0);
				if (size.f_Y <= 0) dlg.Do.M_Auto_height();
				THIS.Do.M_decorate_ask_message_dialog(d);
				return dlg.Do.M_Show_modal(f.hard_link);
			}
			finally
			{
				sizes.Discard_struct();
				buttons.Discard_struct();
				text.Ref_dec_hard();
				yes.Ref_dec_hard();
				no.Ref_dec_hard();
				d.Ref_dec_hard();
			}
		}

		// ======================= menus =======================
		/// <summary>
		/// Builds a popup menu from the menu text: lines "ALIAS[,checked|,disabled]:caption[\tshortcut]", "-" a
		/// separator, a caption line followed by "(" opens a submenu, ")" closes it.
		/// </summary>
		public static WF.ContextMenuStrip Build_menu(string X_Menu, Action<string> X_Chosen)
		{
			WF.ContextMenuStrip menu = new WF.ContextMenuStrip();
			Stack<WF.ToolStripItemCollection> levels = new Stack<WF.ToolStripItemCollection>();
			WF.ToolStripItemCollection items = menu.Items;
			WF.ToolStripMenuItem last = null;
			foreach (string raw in X_Menu.Split('\n'))
			{
				string line = raw.TrimEnd('\r');
				if (line.Trim() == "") continue;
				if (line.Trim() == "-") { items.Add(new WF.ToolStripSeparator()); continue; }
				if (line.Trim() == "(") { if (last != null) { levels.Push(items); items = last.DropDownItems; } continue; }
				if (line.Trim() == ")") { if (levels.Count > 0) items = levels.Pop(); continue; }
				int colon = line.IndexOf(':');
				string head = colon < 0 ? "" : line.Substring(0, colon);
				string caption = colon < 0 ? line : line.Substring(colon + 1);
				string[] parts = head.Split(',');
				string alias = parts[0];
				WF.ToolStripMenuItem it = new WF.ToolStripMenuItem();
				int tab = caption.IndexOf('\t');
				if (tab >= 0) { it.ShortcutKeyDisplayString = caption.Substring(tab + 1); caption = caption.Substring(0, tab); }
				it.Text = caption;
				it.Name = alias;
				for (int i = 1; i < parts.Length; i++)
				{
					if (parts[i].Trim() == "checked") it.Checked = true;
					if (parts[i].Trim() == "disabled") it.Enabled = false;
				}
				if (alias != "")
					it.Click += (s, e) => { if (it.HasDropDownItems) return; X_Chosen(alias); menu.Close(); };
				items.Add(it);
				last = it;
			}
			return menu;
		}

		/// <summary>
		/// Shows a popup menu at the mouse and waits for it; a chosen item goes to M_menu_item through F_menu_alias.
		/// The control of the mouse event that opens it lets go of the mouse, so the menu gets its clicks.
		/// </summary>
		public virtual void M_popup_menu(string X_Menu)
		{
			C_Form f = THIS;
			if (f.Native == null) return;
			string chosen = null;
			bool closed = false;
			WF.ContextMenuStrip menu = Build_menu(X_Menu, a => chosen = a);
			if (f.F_tracking_menu_sel)
				foreach (WF.ToolStripItem it in All_items(menu.Items))
					it.MouseEnter += (s, e) => f.Write.F_menu_alias = ((WF.ToolStripItem)s).Name;
			menu.Closed += (s, e) => closed = true;
			f.Popup = menu;
			Release_mouse(f);
			Menu_loop keys = new Menu_loop { Menu = menu };
			WF.Application.AddMessageFilter(keys);
			try
			{
				menu.Show(WF.Control.MousePosition);
				while (!closed && menu.Visible)
				{
					WF.Application.DoEvents();
					System.Threading.Thread.Sleep(5);
				}
			}
			finally
			{
				WF.Application.RemoveMessageFilter(keys);
				// A menu closed by Close() (not by Mono's Dismiss) would stay the target of the keys in Mono's loop.
				System.Reflection.PropertyInfo capture = typeof(WF.Application).GetProperty("KeyboardCapture", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
				if (capture != null) capture.SetValue(null, null, null);
				f.Popup = null;
				menu.Dispose();
			}
			if (keys.Closing != null) { keys.Closing.Close(); return; }
			if (chosen == null) return;
			f.Write.F_menu_alias = chosen;
			Fire(null, C_Form.Ev.menu_item);
		}

		/// <summary>
		/// What Mono's Application.Run loop does for an open menu and Application.DoEvents does not: the keys go to
		/// the innermost open level of the menu (and no further), a press outside the menu or a window's close closes it.
		/// </summary>
		class Menu_loop : WF.IMessageFilter
		{
			public WF.ContextMenuStrip Menu;
			/// <summary>A window asked to close (WM_CLOSE) closes after the menu, once DoEvents no longer runs: it would take the WM_QUIT that ends the program.</summary>
			public WF.Form Closing;
			public bool PreFilterMessage(ref WF.Message m)
			{
				if (m.Msg == 0x10 && WF.Control.FromHandle(m.HWnd) is WF.Form) { Closing = (WF.Form)WF.Control.FromHandle(m.HWnd); Menu.Close(); return true; }
				if ((m.Msg == 0x201 || m.Msg == 0x204 || m.Msg == 0x207) && !(WF.Control.FromHandle(m.HWnd) is WF.ToolStripDropDown)) Menu.Close();
				if (m.Msg < 0x100 || m.Msg > 0x106) return false;	// WM_KEYDOWN .. WM_SYSCHAR go to the menu
				WF.ToolStripDropDown d = Menu;
				for (WF.ToolStripDropDown sub = d; sub != null; )
				{
					d = sub; sub = null;
					foreach (WF.ToolStripItem it in d.Items)
						if (it is WF.ToolStripMenuItem && ((WF.ToolStripMenuItem)it).HasDropDownItems && ((WF.ToolStripMenuItem)it).DropDown.Visible)
							sub = ((WF.ToolStripMenuItem)it).DropDown;
				}
				WF.Message k = WF.Message.Create(d.Handle, m.Msg, m.WParam, m.LParam);
				d.PreProcessMessage(ref k);
				return m.Msg != 0x101 && m.Msg != 0x105;	// a key's release reaches the form too: its F_Key keeps the modifiers held
			}
		}

		static IEnumerable<WF.ToolStripItem> All_items(WF.ToolStripItemCollection items)
		{
			foreach (WF.ToolStripItem it in items)
			{
				yield return it;
				WF.ToolStripMenuItem mi = it as WF.ToolStripMenuItem;
				if (mi != null) foreach (WF.ToolStripItem sub in All_items(mi.DropDownItems)) yield return sub;
			}
		}

		/// <summary>While on, pointing at a popup item already stores its alias in F_menu_alias.</summary>
		public virtual void M_Track_submenu_items_select(bool X_On) { THIS.Write.F_tracking_menu_sel = X_On; }

		// ======================= event data =======================
		/// <summary>The control of the event as a function result (Ref_obj.As_result): the key handlers hold it in
		/// F_on_wh by `Object_assign_hard(ref F_on_wh, M_sender().Obj); F_on_wh.Ref_dec_hard();`.</summary>
		public virtual Ref_obj M_sender() { return (THIS.F_sender_ == null ? C_Control.NoneObj_C_Control : (AL4_object)THIS.F_sender_.Obj).hard_link.As_result(); }
		public virtual string M_sender_alias()
		{
			C_Control s = THIS.F_sender_ == null ? null : THIS.F_sender_.Obj as C_Control;
			return s == null || s.Is_NONE_object ? "" : s.F_Alias ?? "";
		}
		/// <summary>The mouse position in form client units.</summary>
		public virtual Ref_obj M_mouse()
		{
			System.Drawing.Point p = WF.Control.MousePosition;
			if (THIS.native_ != null && THIS.native_.IsHandleCreated) p = THIS.native_.PointToClient(p);
			return C_Geometry.M_Pt(C_Control.M_Units(p.X), C_Control.M_Units(p.Y));
		}
		/// <summary>1 left, 2 right, 3 middle, 0 none (the button of the last mouse event).</summary>
		public virtual byte M_mouse_button() { return (byte)C_Control.Mouse_button; }
		public virtual double M_vertical_wheel() { return THIS.F_r_vertical_wheel; }

		/// <summary>The control that has the focus (NONE control when none of the form's has it).</summary>
		public virtual Ref_obj M_Get_active()
		{
			WF.Control a = THIS.native_ == null ? null : THIS.native_.ActiveControl;
			for (; a != null; a = a.Parent)
				if (Ctl(a) != null) return Ctl(a).hard_link;
			return C_Control.NoneObj_C_Control.hard_link;
		}

		public virtual void M_Set_active(Ref_obj X_Control)
		{
			C_Control c = X_Control == null ? null : X_Control.Obj as C_Control;
			if (c == null || c.Native == null || THIS.native_ == null) return;
			if (c.Native.CanFocus) c.Native.Focus(); else THIS.native_.ActiveControl = c.Native;
		}

		/// <summary>Lets the message loop run (progress display inside long work).</summary>
		public virtual void M_Process()
		{
			THIS.Write.F_in_process_count = THIS.F_in_process_count + 1;
			try { WF.Application.DoEvents(); } finally { THIS.Write.F_in_process_count = THIS.F_in_process_count - 1; }
		}

		/// <summary>The progress window of this form's long operation (made on first use).</summary>
		public virtual Ref_obj M_Long_operation()
		{
			C_Form f = THIS;
			Ref_obj r = C_Long_operation.M_do_long_operation_synchronously(f.hard_link, f.Long_op ?? C_Long_operation.NoneObj_C_Long_operation.hard_link);
			if (f.Long_op == null || AL4_system.Is_none(f.Long_op)) f.Long_op = r;
			return r;
		}

		// ======================= virtuals the forms override =======================
		public virtual void M_activated() { }
		/// <summary>Something changed: the disabled/hidden states of the controls are asked again.</summary>
		public virtual void M_Any_change() { Update_states(); }
		/// <summary>The default and cancel buttons end the form with their alias as answer.</summary>
		public virtual void M_click()
		{
			C_Form f = THIS;
			object s = f.F_sender_ == null ? null : (object)f.F_sender_.Obj;
			if (s == null || ((AL4_object)s).Is_NONE_object) return;
			if (s == (object)f.F_Default_button.Obj || s == (object)f.F_Cancel_button.Obj) THIS.Do.M_ready(M_sender_alias());
		}
		public virtual void M_closed() { }
		public virtual byte M_closing() { return 0; }
		public virtual bool M_column_hidden(string X_Alias) { return false; }
		public virtual void M_decorate_ask_message_dialog(Ref_obj X_d) { }
		public virtual bool M_disabled() { return false; }
		public virtual void M_enter() { }
		public virtual void M_Get_info() { }
		public virtual bool M_hidden_control() { return false; }
		public virtual byte M_key_down() { return 0; }
		public virtual byte M_key_press() { return 0; }
		public virtual byte M_key_up() { return 0; }
		public virtual void M_leave() { }
		public virtual void M_menu_item() { }
		public virtual void M_mouse_double_click() { }
		public virtual void M_mouse_down() { }
		public virtual void M_mouse_move() { }
		public virtual void M_mouse_up() { }
		public virtual bool M_mouse_wheel() { return false; }
		public virtual void M_moved() { }
		public virtual void M_paint() { }
		public virtual void M_paint_item() { }
		public virtual void M_resize() { }
		public virtual void M_scrolled() { }
		public virtual void M_selection_change() { }
		public virtual void M_shown() { }
		public virtual void M_timer() { }
		public virtual void M_value_change() { }

		public override void DESTRUCT()
		{
			try
			{
				if (THIS.F_Handle != 0) C_Control.M_Release_native(THIS.F_Handle);
				if (THIS.native_ != null && !THIS.native_.IsDisposed) THIS.native_.Dispose();
			}
			finally { base.DESTRUCT(); }
		}
	}
}
