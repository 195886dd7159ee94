/*
 * Creates the native Windows Forms controls behind generated controls and reads and writes them by
 * handle. Each M_Create_ method builds the control, hooks its events to C_Control.M_Fire with an
 * event name and wires mouse events through M_Wire_mouse. It then passes the control to Attach,
 * which returns the F_Handle that later calls pass in. Those calls resolve the handle through
 * Native<T>; when the handle does not name a control of the expected kind, they do nothing or
 * return 0, -1 or an empty string. Unit conversion rests on a screen DPI factor computed once and
 * cached.
 */
namespace EvviTor
{
	using System;
	using AL4;
	using WF = System.Windows.Forms;

	/// <summary>
	/// Bridge to the native Windows Forms controls that the generated controls keep by handle (combo box, date
	/// picker, label, progress bar), unit conversion and the installed fonts. A native made here joins its
	/// control and form through C_Control's M_attach (seam note at the top of C_Control.cs); the returned
	/// handle is the control's F_Handle.
	/// </summary>
	public class C_AL4_form : AL4_object
	{
		public static int First_localize_item_C_AL4_form = 0;
		public static C_AL4_form NoneObj_C_AL4_form;
		public static C_AL4_form DummyObj_C_AL4_form;

		public override int RTTI_object_type() { return 110; }
		public C_AL4_form Write { get { return (C_AL4_form)write; } set { write = value; } }
		public Methods_C_AL4_form Do { get { return (Methods_C_AL4_form)DO; } }

		/// <summary>
		/// Only New_nofields is defined here, and init_class_C_AL4_form uses it for the NONE and
		/// dummy objects.
		/// </summary>
		public static Ref_obj New_nofields()
		{
			C_AL4_form Result = new C_AL4_form();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		public static void Do_init_fields_not_simple(C_AL4_form Result) { }
		public static void init_class_C_AL4_form()
		{
			NoneObj_C_AL4_form = (C_AL4_form)New_nofields().Obj;
			NoneObj_C_AL4_form.hard_link.Count = -1;
			NoneObj_C_AL4_form.Is_NONE_object = true;
			DummyObj_C_AL4_form = (C_AL4_form)New_nofields().Obj;
			NoneObj_C_AL4_form.write = DummyObj_C_AL4_form;
			NoneObj_C_AL4_form.DO = new Noneclass_C_AL4_form(NoneObj_C_AL4_form);
			DummyObj_C_AL4_form.DO = new Noneclass_C_AL4_form(DummyObj_C_AL4_form);
		}
		public override AL4_object NONE_base_obj() { return null; }
		public override Ref_obj NONE_obj_instance() { return NoneObj_C_AL4_form.hard_link; }
		public C_AL4_form() { DO = new Methods_C_AL4_form(this); }

		// ---- units: the program's unit is 1/96 inch ----
		static double dpi_scale;
		/// <summary>
		/// dpi_scale stays 0 until the first call and then holds DpiX / 96 for the rest of the run,
		/// so a later DPI change is not seen. At 144 DPI the factor is 1.5, so M_Pixels(150) gives
		/// 100 and M_Points(100) gives 150.
		/// </summary>
		static double Scale()
		{
			if (dpi_scale > 0) return dpi_scale;
			// A zero window handle gives a Graphics for the screen; if it cannot be created, the
			// factor is 1.
			try { using (System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(IntPtr.Zero)) dpi_scale = g.DpiX / 96.0; }
			catch (Exception) { dpi_scale = 1; }
			// This keeps the divisor in M_Pixels above zero even if DpiX came back as 0 or less.
			if (dpi_scale <= 0) dpi_scale = 1;
			return dpi_scale;
		}
		/// <summary>Screen pixels to the program's units.</summary>
		public static double M_Pixels(double X_Px) { return X_Px / Scale(); }
		/// <summary>The program's units to whole screen pixels.</summary>
		public static long M_Points(double X_Units) { return (long)Math.Round(X_Units * Scale()); }

		/// <summary>Lists the installed font families (X_Op: 1 = fixed-pitch only).</summary>
		public static void M_List_fonts_installed(long X_Op, ArrayStr X_Names)
		{
			// The collection is disposed after the loop, and X_Names receives only the family name
			// strings.
			using (System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection())
				foreach (System.Drawing.FontFamily ff in fonts.Families)
				{
					// Any X_Op other than 1 lists every family.
					if (X_Op == 1 && !Fixed_pitch(ff)) continue;
					X_Names.Add(ff.Name);
				}
		}
		static bool Fixed_pitch(System.Drawing.FontFamily ff)
		{
			// A family without a regular style is left out, since building a 10-point font for it
			// with this constructor would throw.
			if (!ff.IsStyleAvailable(System.Drawing.FontStyle.Regular)) return false;
			using (System.Drawing.Font f = new System.Drawing.Font(ff, 10))
				return WF.TextRenderer.MeasureText("iiii", f).Width == WF.TextRenderer.MeasureText("WWWW", f).Width;
		}

		/// <summary>
		/// M_attach joins the native to its control and form, and F_Handle is read after it, so the
		/// caller gets the handle that later calls use with Native.
		/// </summary>
		static long Attach(Ref_obj X_Control, WF.Control X_Native)
		{
			C_Control c = (C_Control)X_Control.Obj;
			c.Do.M_attach(X_Native);
			return c.F_Handle;
		}
		/// <summary>
		/// The as cast yields null both for an unknown handle and for a handle of another control
		/// kind, which is why each accessor below checks for null.
		/// </summary>
		static T Native<T>(long X_Handle) where T : class { return C_Control.M_Native(X_Handle) as T; }

		// ---- combo box ----
		public static long M_Create_combo(Ref_obj X_Control)
		{
			C_Control c = (C_Control)X_Control.Obj;
			WF.ComboBox n = new WF.ComboBox();
			// The lambdas capture the generated control c, so events of this native are reported
			// for that control only.
			n.SelectedIndexChanged += (s, e) => C_Control.M_Fire(c, "selection_change");
			n.TextUpdate += (s, e) => C_Control.M_Fire(c, "value_change");
			// Mono's editable combo drops its selected item (to -1, unreported) on the Enter it types.
			n.KeyPress += (s, e) => { if (e.KeyChar == '\r') e.Handled = true; };
			C_Control.M_Wire_mouse(c, n);
			return Attach(X_Control, n);
		}
		/// <summary>Replaces the items by the lines of X_Items.</summary>
		public static void M_Set_combo_items(long X_Handle, string X_Items)
		{
			WF.ComboBox n = Native<WF.ComboBox>(X_Handle);
			if (n == null) return;
			n.Items.Clear();
			// Without this check, the Split below would add one empty item for an empty string.
			if (X_Items == "") return;
			// CR LF is turned into LF first so that no item keeps a trailing CR. For example, a CR
			// LF b LF c gives a, b and c, and a final line break adds an empty last item.
			foreach (string s in X_Items.Replace("\r\n", "\n").Split('\n')) n.Items.Add(s);
		}
		public static long M_Get_combo_count_items(long X_Handle) { WF.ComboBox n = Native<WF.ComboBox>(X_Handle); return n == null ? 0 : n.Items.Count; }
		public static string M_Combo_get_item(long X_Handle, long X_I)
		{
			WF.ComboBox n = Native<WF.ComboBox>(X_Handle);
			// An index below 0 or past the last item gives an empty string.
			return n == null || X_I < 0 || X_I >= n.Items.Count ? "" : n.Items[(int)X_I].ToString();
		}
		public static void M_Combo_set_item(long X_Handle, long X_I, string X_Value)
		{
			WF.ComboBox n = Native<WF.ComboBox>(X_Handle);
			// Out-of-range indexes are ignored.
			if (n != null && X_I >= 0 && X_I < n.Items.Count) n.Items[(int)X_I] = X_Value;
		}
		/// <summary>The index of the item equal to X_Value, -1 when none is.</summary>
		public static long M_Find_combo_item(long X_Handle, string X_Value)
		{
			WF.ComboBox n = Native<WF.ComboBox>(X_Handle);
			if (n == null) return -1;
			// The first exact, case-sensitive match wins, compared through each item's ToString.
			for (int i = 0; i < n.Items.Count; i++) if (n.Items[i].ToString() == X_Value) return i;
			return -1;
		}
		/// <summary>
		/// Items.Add returns the new item's index; the result is -1 when the handle is not a combo
		/// box.
		/// </summary>
		public static long M_Add_combo_item(long X_Handle, string X_Value) { WF.ComboBox n = Native<WF.ComboBox>(X_Handle); return n == null ? -1 : n.Items.Add(X_Value); }
		public static void M_Insert_combo_item(long X_Handle, long X_I, string X_Value)
		{
			WF.ComboBox n = Native<WF.ComboBox>(X_Handle);
			// The index is clamped to 0..Count, so with 3 items, -5 inserts first and 99 appends.
			if (n != null) n.Items.Insert((int)Math.Max(0, Math.Min(X_I, n.Items.Count)), X_Value);
		}
		public static long M_Get_combo_current_index(long X_Handle) { WF.ComboBox n = Native<WF.ComboBox>(X_Handle); return n == null ? -1 : n.SelectedIndex; }
		public static void M_Set_combo_current_index(long X_Handle, long X_I)
		{
			WF.ComboBox n = Native<WF.ComboBox>(X_Handle);
			// -1 is accepted and clears the selection; any other index outside the items is
			// ignored.
			if (n != null && X_I >= -1 && X_I < n.Items.Count) n.SelectedIndex = (int)X_I;
		}

		// ---- date picker ----
		public static long M_Create_date_picker(Ref_obj X_Control)
		{
			C_Control c = (C_Control)X_Control.Obj;
			WF.DateTimePicker n = new WF.DateTimePicker();
			// M_Get_date_picker_OK reads this check box to tell whether a date is picked.
			n.ShowCheckBox = true;
			n.ValueChanged += (s, e) => C_Control.M_Fire(c, "value_change");
			C_Control.M_Wire_mouse(c, n);
			return Attach(X_Control, n);
		}
		public static string M_Get_date_picker_text(long X_Handle) { WF.DateTimePicker n = Native<WF.DateTimePicker>(X_Handle); return n == null ? "" : n.Text; }
		/// <summary>The picked date as a C_Date_time value.</summary>
		public static Ref_obj M_Get_date_picker_date(long X_Handle)
		{
			WF.DateTimePicker n = Native<WF.DateTimePicker>(X_Handle);
			// Days on the OLE Automation scale are multiplied by 86400000 and rounded, so 2.25
			// becomes 194400000; a missing picker gives 0.
			return C_Date_time.M_Date_time(n == null ? 0 : Math.Round(n.Value.ToOADate() * 86400000.0));
		}
		public static void M_Set_date_picker_date(long X_Handle, Ref_obj X_Date)
		{
			WF.DateTimePicker n = Native<WF.DateTimePicker>(X_Handle);
			if (n == null) return;
			DateTime d;
			// This is the inverse conversion. FromOADate throws ArgumentException for a value
			// outside its range, and the picker then keeps its date.
			try { d = DateTime.FromOADate(C_Date_time.M_DT(X_Date) / 86400000.0); } catch (ArgumentException) { return; }
			// The date is clamped because DateTimePicker.Value throws when set outside
			// MinDate..MaxDate.
			if (d < n.MinDate) d = n.MinDate;
			if (d > n.MaxDate) d = n.MaxDate;
			n.Value = d;
		}
		/// <summary>Whether a date is picked (the picker's check box is on).</summary>
		public static bool M_Get_date_picker_OK(long X_Handle) { WF.DateTimePicker n = Native<WF.DateTimePicker>(X_Handle); return n != null && n.Checked; }

		// ---- label ----
		public static long M_Create_label(Ref_obj X_Control)
		{
			C_Control c = (C_Control)X_Control.Obj;
			WF.Label n = new WF.Label();
			// With AutoSize off, the label keeps the size its layout gives it, and AutoEllipsis
			// ends text that does not fit with an ellipsis.
			n.AutoSize = false;
			n.AutoEllipsis = true;
			n.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			n.Click += (s, e) => C_Control.M_Fire(c, "click");
			C_Control.M_Wire_mouse(c, n);
			return Attach(X_Control, n);
		}
		public static void M_Set_control_caption(Ref_obj X_Control, string X_Text)
		{
			C_Control c = (C_Control)X_Control.Obj;
			// The caption is stored even when no native exists yet; the native text is updated
			// only when there is one.
			c.Write.F_local_caption = X_Text;
			if (c.Native != null) c.Native.Text = X_Text;
		}

		// ---- progress bar ----
		public static long M_Create_progress_bar(Ref_obj X_Control)
		{
			WF.ProgressBar n = new WF.ProgressBar();
			// A progress bar fires no value events here, only the mouse events wired on this line.
			C_Control.M_Wire_mouse((C_Control)X_Control.Obj, n);
			return Attach(X_Control, n);
		}
		public static long M_Get_progress_bar_value(long X_Handle) { WF.ProgressBar n = Native<WF.ProgressBar>(X_Handle); return n == null ? 0 : n.Value; }
		public static void M_Set_progress_bar_value(long X_Handle, double X_Value)
		{
			WF.ProgressBar n = Native<WF.ProgressBar>(X_Handle);
			// Value is rounded and clamped to Minimum..Maximum, since an out-of-range value would
			// throw. With 0..100, 150.4 gives 100 and -3 gives 0.
			if (n != null) n.Value = (int)Math.Max(n.Minimum, Math.Min(n.Maximum, Math.Round(X_Value)));
		}
		public static long M_Get_progress_bar_maximum(long X_Handle) { WF.ProgressBar n = Native<WF.ProgressBar>(X_Handle); return n == null ? 0 : n.Maximum; }
		public static void M_Set_progress_bar_maximum(long X_Handle, double X_Value)
		{
			WF.ProgressBar n = Native<WF.ProgressBar>(X_Handle);
			// The maximum is clamped to int.MaxValue before the cast so the cast cannot overflow,
			// and it is kept at or above Minimum.
			if (n != null) n.Maximum = (int)Math.Max(n.Minimum, Math.Min(int.MaxValue, Math.Round(X_Value)));
		}
	}

	public class Methods_C_AL4_form : Methods_AL4_object
	{
		/// <summary>
		/// THIS gives NoneObj_C_AL4_form when the set has no object.
		/// </summary>
		public C_AL4_form THIS { get { if (This_obj == null) return C_AL4_form.NoneObj_C_AL4_form; else return (C_AL4_form)This_obj; } }
		public Methods_C_AL4_form(C_AL4_form obj_this) { This_obj = obj_this; }
		public Methods_C_AL4_form() { }
	}
}
