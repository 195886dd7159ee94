/*
 * Drives the main window's tab-strip popup menu from start to finish. The constructor makes two
 * empty folders under a fresh temp folder and points the settings at it. The test opens tabs on
 * both folders, closes the current one, and starts a 50 ms timer before firing a right-button
 * mouse-up on the tabs. Once m.Popup exists, the timer clicks the restore item and then the
 * submenu entry for the closed folder. A polling loop then waits for that folder's tab to become
 * current.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using AL4;
using EvviTor;
using Xunit;
using WF = System.Windows.Forms;

// A popup menu as the program opens it: the main window's tab-strip menu, from a right-button
// mouse-up on the tabs, through M_popup_menu; a click on "Restore closed tab" opens its submenu, and the
// closed folder chosen there comes back as a tab.
public class PopupMenuTests : IDisposable
{
    /// <summary>
    /// S is used so that every folder path ends with the platform separator, which is the form
    /// F_Path is compared against.
    /// </summary>
    static readonly char S = Path.DirectorySeparatorChar;
    readonly string dir;

    public PopupMenuTests()
    {
        Program_start.Init_classes();
        // The Guid keeps repeated or parallel runs apart, and the trailing S lets dir + "a" name a
        // child folder.
        dir = Path.Combine(Path.GetTempPath(), "popup_" + Guid.NewGuid().ToString("N")) + S;
        Directory.CreateDirectory(dir + "a");
        Directory.CreateDirectory(dir + "b");
        // Settings written during the test land inside the temp folder, so Dispose removes them
        // with everything else.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir + ".config");
    }

    public void Dispose()
    {
        // A failed delete is swallowed so that cleanup never turns a passing test into a failure.
        try { Directory.Delete(dir, true); } catch (Exception) { }
    }

    [Fact]
    public void Tab_strip_menu_restores_a_closed_tab_chosen_in_its_submenu()
    {
        Program_start.Run_ui(() =>
        {
            string a = dir + "a" + S, b = dir + "b" + S;
            C_Color_commander m = FileJobsTests.Main_window(a, b);
            // The window has tabs on a and b with b current, so closing the current tab leaves a
            // current and puts b on the restore list.
            m.Do.M_close_tab();
            Func<string> current = () => ((C_Prototype)m.Do.M_Current_proto().Obj).F_Path;
            Assert.Equal(a, current());

            WF.Timer pick = new WF.Timer { Interval = 50 };
            pick.Tick += (s, e) =>
            {
                // Ticks that come before the popup is shown do nothing, so the timer keeps
                // polling.
                if (m.Popup == null) return;
                // The timer is stopped before clicking, so a later tick cannot click the same
                // items again while the submenu is open.
                pick.Stop();
                WF.ToolStripMenuItem restore = (WF.ToolStripMenuItem)m.Popup.Items["RESTORE"];
                restore.PerformClick();
                // The submenu entry's key is "RESTORE " followed by the closed folder's path,
                // which is the same alias later checked in F_item_menu; it is only clicked while
                // the popup is still shown.
                if (m.Popup != null && m.Popup.Visible) restore.DropDownItems["RESTORE " + b].PerformClick();
            };
            pick.Start();
            C_Control tabs = (C_Control)m.F_Tabs.Obj;
            // The cursor is placed 5 pixels into the tab strip, converted to screen coordinates,
            // so the menu handler sees the mouse over the tabs.
            WF.Cursor.Position = tabs.Native.PointToScreen(new System.Drawing.Point(5, 5));
            C_Control.Mouse_button = 2;
            C_Control.M_Fire(tabs, "mouse_up");
            pick.Dispose();
            Stopwatch w = Stopwatch.StartNew();
            // DoEvents lets queued UI work run; the 10-second cap makes a missing restore fail on
            // the asserts instead of hanging.
            while (current() != b && w.ElapsedMilliseconds < 10000) { WF.Application.DoEvents(); Thread.Sleep(10); }
            Assert.Equal("RESTORE " + b, m.F_item_menu);
            Assert.Equal(b, current());
        });
    }
}
