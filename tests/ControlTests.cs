using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using AL4;
using EvviTor;
using Xunit;
using WF = System.Windows.Forms;

// The control classes inside a form of the program: the make-folder dialog's edit box and
// buttons, and an owner-drawn table on it filled as the "open with" dialog fills its list.
// Windows Forms under Mono takes one UI thread at a time: test classes that open windows share this collection.
public class ControlTests
{

	/// <summary>Builds and shows the make-folder dialog on an STA thread, runs the body, rethrows its failure.</summary>
	static void With_make_dir(Action<C_Make_dir, Ref_obj> X_Body)
	{
		Program_start.Init_classes();
		Exception error = null;
		Thread t = new Thread(() =>
		{
			try
			{
				Ref_obj screen = C_Screen.NoneObj_C_Screen.hard_link, dialog = C_Make_dir.NoneObj_C_Make_dir.hard_link;
				AL4_object.Object_assign_hard(ref screen, C_Screen.New().Obj);
				((C_Screen)screen.Obj).Do.CONSTRUCT();
				AL4_object.Object_assign_hard(ref dialog, C_Make_dir.New().Obj);
				C_Make_dir d = (C_Make_dir)dialog.Obj;
				AL4_object.Object_assign_weak(ref d.F_Screen_, screen.Obj);
				d.Do.CONSTRUCT();
				X_Body(d, dialog);
			}
			catch (Exception e) { error = e; }
		});
		t.SetApartmentState(ApartmentState.STA);
		t.Start();
		t.Join();
		if (error != null) throw new Exception("UI thread failed", error);
	}

	[Fact]
	public void Make_dir_edit_keeps_its_text_and_a_button_click_reaches_the_forms_M_click()
	{
		With_make_dir((d, dialog) =>
		{
			d.Do.M_Show();
			WF.Application.DoEvents();
			C_Edit name = (C_Edit)d.F_Edit_name.Obj;
			name.Do.M_Set_text("Reports 2024");
			Assert.Equal("Reports 2024", name.Native.Text);
			// What the user types is what the dialog reads.
			name.Native.Text = "Docs";
			Assert.Equal("Docs", name.Do.M_Text());
			// CANCEL reaches Methods_C_Make_dir.M_click with its alias, which answers "Cancel".
			((WF.Button)((C_Button)d.F_Button_cancel.Obj).Native).PerformClick();
			Assert.Equal("Cancel", d.F_Answer);
		});
	}

	/// <summary>Whether a band of rows holds more than one colour (text drawn on its background).</summary>
	static bool Has_text(Bitmap X_B, int X_From, int X_To)
	{
		Color first = X_B.GetPixel(0, X_From);
		for (int y = X_From; y < Math.Min(X_To, X_B.Height); y++)
			for (int x = 0; x < X_B.Width; x++)
				if (X_B.GetPixel(x, y) != first) return true;
		return false;
	}

	[Fact]
	public void Paint_table_paints_its_rows_and_tells_the_row_under_a_click()
	{
		With_make_dir((d, dialog) =>
		{
			Ref_obj t = C_Paint_table.NoneObj_C_Paint_table.hard_link;
			AL4_object.Object_assign_hard(ref t, C_Paint_table.M_New_paint_table(dialog, "VIEW", "VF").Obj);
			t.Ref_dec_hard();
			C_Paint_table table = (C_Paint_table)t.Obj;
			table.Do.M_Set_columns_from_text("Applications:150" + "\r\n" + "Path_app");
			table.Do.M_Set_show_header(false);
			foreach (string app in new[] { "gimp", "inkscape", "krita" })
				table.Do.M_Write(app + "\r\n" + "/usr/bin/" + app);
			table.Do.M_Set_size(C_Control.M_Units(320), C_Control.M_Units(160));
			d.Do.M_Show();
			WF.Application.DoEvents();
			Assert.Equal(3, table.Do.M_Count());
			Assert.Equal("/usr/bin/krita", table.Do.M_(2, 1));

			WF.Control native = table.Native;
			int lh = table.Do.M_line_px();
			Assert.True(native.ClientSize.Height >= 5 * lh, "table too low: " + native.ClientSize);
			using (Bitmap b = new Bitmap(native.ClientSize.Width, native.ClientSize.Height))
			using (Graphics g = Graphics.FromImage(b))
			{
				MethodInfo on_paint = typeof(WF.Control).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic);
				on_paint.Invoke(native, new object[] { new WF.PaintEventArgs(g, new Rectangle(Point.Empty, b.Size)) });
				Assert.True(Has_text(b, 0, lh));
				Assert.True(Has_text(b, 2 * lh, 3 * lh));
				Assert.False(Has_text(b, 3 * lh + 1, 5 * lh));
			}

			Assert.Equal(1, table.Do.M_Line_at(C_Control.M_Units(lh * 1.5)));
			Assert.Equal(-1, table.Do.M_Line_at(C_Control.M_Units(lh * 3.5)));
			MethodInfo on_down = typeof(WF.Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
			on_down.Invoke(native, new object[] { new WF.MouseEventArgs(WF.MouseButtons.Left, 1, 20, lh * 2 + lh / 2, 0) });
			Assert.Equal(2, table.Do.M_Current());
		});
	}

	[Fact]
	public void Progress_bar_shows_a_value_of_its_range_as_the_percent_it_reaches()
	{
		With_make_dir((d, dialog) =>
		{
			C_Progress bar = (C_Progress)C_Progress.M_New_progress(dialog, "PROGRESS").Obj;
			bar.Do.M_Set_range(200, 600);
			Assert.Equal(0, bar.Do.M_Progress());
			bar.Do.M_Set_progress(300);
			Assert.Equal(25, bar.Do.M_Progress());
		});
	}
}
