/*
 * Builds the program's forms directly inside Program_start.Run_ui and checks them through their
 * native controls and fields. The error dialog is linked to a constructed screen and shown, and
 * its visible buttons are compared before and after a kind change. The popup menu is answered by a
 * timer that clicks an item while M_popup_menu waits. Window bounds are saved and restored under a
 * unique settings key, which the test then deletes.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using AL4;
using EvviTor;
using Xunit;
using WF = System.Windows.Forms;

// The window classes through the program's own forms: the error dialog's buttons and answer,
// the popup menu of the main form, and the window bounds kept in the settings.
public class WindowTests
{

	/// <summary>
	/// Aliases of the visible child buttons, sorted so the check does not depend on child order.
	/// </summary>
	static string[] Shown_buttons(C_Form f)
	{
		return Enumerable.Range(0, f.F_Child.Count).Select(i => f.F_Child.get_obj(i).Obj as C_Button)
			.Where(b => b != null && b.Native != null && b.Native.Visible).Select(b => b.F_Alias).OrderBy(a => a).ToArray();
	}

	[Fact]
	public void Ask_error_shows_its_buttons_and_a_click_gives_the_answer()
	{
		Program_start.Run_ui(() =>
		{
			Ref_obj screen = C_Screen.NoneObj_C_Screen.hard_link, dialog = C_Ask_error.NoneObj_C_Ask_error.hard_link;
			AL4_object.Object_assign_hard(ref screen, C_Screen.New().Obj);
			((C_Screen)screen.Obj).Do.CONSTRUCT();
			AL4_object.Object_assign_hard(ref dialog, C_Ask_error.New().Obj);
			C_Ask_error d = (C_Ask_error)dialog.Obj;
			// The dialog links the screen weakly; the local screen variable holds the hard link.
			AL4_object.Object_assign_weak(ref d.F_Screen_, screen.Obj);
			d.Do.CONSTRUCT();
			d.Do.M_Show();
			// DoEvents lets the shown window settle before visibility is read.
			WF.Application.DoEvents();
			// Kind 0: RETRY and IGNORE are hidden by the dialog's M_hidden_control.
			Assert.Equal(new[] { "CANCEL", "SKIP" }, Shown_buttons(d));
			d.F_Kind = 8;
			// Kind 8 with M_Any_change makes the two hidden buttons visible as well.
			d.Do.M_Any_change();
			Assert.Equal(new[] { "CANCEL", "IGNORE", "RETRY", "SKIP" }, Shown_buttons(d));

			((WF.Button)((C_Button)d.F_Button_skip.Obj).Native).PerformClick();
			// The click records the button's alias as the answer and hides the dialog.
			Assert.Equal("SKIP", d.F_Answer);
			Assert.False(d.Do.M_Visible());
		});
	}

	[Fact]
	public void Popup_menu_reports_the_chosen_alias_to_M_menu_item()
	{
		Program_start.Run_ui(() =>
		{
			Ref_obj main = C_Color_commander.NoneObj_C_Color_commander.hard_link;
			AL4_object.Object_assign_hard(ref main, C_Color_commander.New().Obj);
			C_Color_commander m = (C_Color_commander)main.Obj;
			bool checked_item = false, disabled_item = false;
			WF.Timer pick = new WF.Timer { Interval = 50 };
			pick.Tick += (s, e) =>
			{
				// The menu only exists once M_popup_menu has built it, so earlier ticks do
				// nothing.
				if (m.Popup == null) return;
				pick.Stop();
				// Item 0 is A, item 1 is the "-" separator, and item 2 is "Sub", whose "(" to ")"
				// lines became its drop-down.
				WF.ToolStripMenuItem sub = (WF.ToolStripMenuItem)m.Popup.Items[2];
				WF.ToolStripMenuItem b = (WF.ToolStripMenuItem)sub.DropDownItems["SUB_B"];
				// "SUB_B,checked:Second\tCtrl+B" must give a checked item named SUB_B whose
				// shortcut text is the part after the tab.
				checked_item = b.Checked && b.ShortcutKeyDisplayString == "Ctrl+B";
				disabled_item = !sub.DropDownItems["C"].Enabled;
				// The click chooses SUB_B and ends the popup.
				b.PerformClick();
			};
			pick.Start();
			m.Do.M_popup_menu("A:First\r\n-\r\nSub\r\n(\r\nSUB_B,checked:Second\tCtrl+B\r\nC,disabled:Third\r\n)\r\n");
			// The call has returned after the choice, and the timer is disposed here.
			pick.Dispose();
			Assert.True(checked_item);
			Assert.True(disabled_item);
			// C_Color_commander.M_menu_item keeps the alias for its menu timer.
			Assert.Equal("SUB_B", m.F_item_menu);
		});
	}

	[Fact]
	public void Bounds_saved_in_the_settings_come_back_on_restore()
	{
		Program_start.Run_ui(() =>
		{
			// A unique key per run keeps saved bounds apart from other tests.
			string app = "Color_cat_test_" + Guid.NewGuid().ToString("N");
			Ref_obj a = C_Ask_error.NoneObj_C_Ask_error.hard_link, b = C_Ask_error.NoneObj_C_Ask_error.hard_link;
			AL4_object.Object_assign_hard(ref a, C_Ask_error.New().Obj);
			AL4_object.Object_assign_hard(ref b, C_Ask_error.New().Obj);
			C_Form first = (C_Form)a.Obj, second = (C_Form)b.Obj;
			first.Native.Bounds = new System.Drawing.Rectangle(123, 77, 420, 310);
			// The native bounds are saved under S1\FORM, and second, a separate dialog, restores
			// from the same path.
			first.Do.M_Save_bounds(app, "S1\\FORM", "*");
			second.Do.M_Restore_bounds(app, "S1\\FORM", "*");
			// F_loaded_bounds is set when saved bounds were found; the S2 path below shows it
			// staying false otherwise.
			Assert.True(second.F_loaded_bounds);
			Assert.Equal(new System.Drawing.Rectangle(123, 77, 420, 310), second.Native.Bounds);
			// Nothing saved under another path: the window keeps its place.
			second.Write.F_loaded_bounds = false;
			second.Do.M_Restore_bounds(app, "S2\\FORM", "*");
			Assert.False(second.F_loaded_bounds);
			// The key is deleted inside the UI run, and false keeps a missing key from throwing.
			Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\" + app, false);
		});
	}
}
