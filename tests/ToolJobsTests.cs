/*
 * Drives the main window's tool windows through the form's own key and menu handlers. Each test
 * gets a fresh folder tree under the temp path, with a GUID in its name. XDG_CONFIG_HOME points at
 * a home inside that tree, so Colors.ccc and the other settings files are written there.
 * Main_window builds the window, opens the test folder with OPENDISK and waits for its scan. Pump
 * keeps the message loop going until a condition holds. Modal windows are answered by timers that
 * must be started before the key or menu call that opens them, because that call does not return
 * until the window closes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using AL4;
using EvviTor;
using Xunit;
using WF = System.Windows.Forms;

// The tool jobs from the main window: find, the folder
// tree, catalog to text, attributes and colours, each started by the main form's own key or menu
// handler on a tab that shows a folder the test makes.
public class ToolJobsTests : IDisposable
{
    /// <summary>
    /// Every folder path is built to end with this separator, because the directory's F_Path is
    /// compared with it exactly (see Main_window).
    /// </summary>
    static readonly char S = Path.DirectorySeparatorChar;
    readonly string dir, home;

    /// <summary>
    /// Init_classes runs its body once per process behind a lock and flag. The GUID root keeps each
    /// test's files apart from every other test.
    /// </summary>
    public ToolJobsTests()
    {
        Program_start.Init_classes();
        // root ends in S. For example, dir "/tmp/tool_jobs_x/files/" trims to ".../files", and
        // Path.GetDirectoryName of that gives back "/tmp/tool_jobs_x", which Dispose deletes
        // whole.
        string root = Path.Combine(Path.GetTempPath(), "tool_jobs_" + Guid.NewGuid().ToString("N")) + S;
        dir = root + "files" + S;
        home = root + "home" + S;
        Directory.CreateDirectory(dir);
        Directory.CreateDirectory(home);
        // The settings folder (special dir 26) goes to the temp home.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home + ".config");
    }

    public void Dispose()
    {
        // Errors are swallowed so that a failed cleanup never replaces the test's own result.
        try { Directory.Delete(Path.GetDirectoryName(dir.TrimEnd(S)), true); } catch (Exception) { }
    }

    /// <summary>
    /// The condition is checked before the first DoEvents, so a state that already holds returns
    /// true at once. After 20 s it returns false, and every caller asserts true on the result.
    /// </summary>
    static bool Pump(Func<bool> X_Done)
    {
        Stopwatch w = Stopwatch.StartNew();
        while (!X_Done())
        {
            if (w.ElapsedMilliseconds > 20000) return false;
            WF.Application.DoEvents();
            Thread.Sleep(10);
        }
        return true;
    }

    /// <summary>The main window as C_Color_commander.M_Main makes it, with a tab on X_Path made
    /// current through the OPENDISK menu item, its scan done.</summary>
    static C_Color_commander Main_window(string X_Path)
    {
        // Both references start as hard links to the NONE objects. The screen is made and
        // constructed first, then the main window gets a weak link to it, then the main window's
        // CONSTRUCT and M_Show run, in that order.
        Ref_obj screen = C_Screen.NoneObj_C_Screen.hard_link, main = C_Color_commander.NoneObj_C_Color_commander.hard_link;
        AL4_object.Object_assign_hard(ref screen, C_Screen.New().Obj);
        ((C_Screen)screen.Obj).Do.CONSTRUCT();
        AL4_object.Object_assign_hard(ref main, C_Color_commander.New().Obj);
        AL4_object.Object_assign_weak(ref ((C_Color_commander)main.Obj.write).F_Screen_, screen.Obj);
        C_Color_commander m = (C_Color_commander)main.Obj;
        m.Do.CONSTRUCT();
        m.Do.M_Show();
        // Opens the folder the same way the OPENDISK menu item does, making it the current tab.
        Menu(m, "OPENDISK " + X_Path);
        C_Directory d = Current(m);
        Assert.Equal(X_Path, d.F_Path);
        // M_Refresh is called on every round until F_finished_1 reports the scan done, so tests
        // start with the listing filled.
        Assert.True(Pump(() => { d.Do.M_Refresh(); return d.F_finished_1; }));
        return m;
    }

    /// <summary>
    /// Read anew each time, since OPENDISK and opening a find result both change which tab is
    /// current.
    /// </summary>
    static C_Directory Current(C_Color_commander X_M) { return (C_Directory)X_M.Do.M_Current_proto().Obj; }

    /// <summary>A menu item as M_execute_menu_item hands it on: F_menu_alias set, then M_do_menu_item.</summary>
    static void Menu(C_Color_commander X_M, string X_Alias)
    {
        X_M.Write.F_menu_alias = X_Alias;
        X_M.Do.M_do_menu_item();
    }

    /// <summary>A key as the form hands it on: F_Key set, then M_do_key_down.</summary>
    static void Key(C_Color_commander X_M, WF.Keys X_Code, bool X_Ctrl = false)
    {
        C_Form.St_key_info k = (C_Form.St_key_info)X_M.F_Key.Obj;
        // F_Key holds one object that the form reuses, so every modifier flag and f_Char is reset
        // here. Otherwise values left by an earlier key would ride along with this one.
        k.f_Special = (long)X_Code; k.f_Ctrl = X_Ctrl; k.f_Shift = false; k.f_Alt = false; k.f_Char = "";
        X_M.Do.M_do_key_down();
    }

    static void Select(C_Directory X_D, string X_Name)
    {
        // The name is recorded first and only takes effect as the selection with M_apply_wanted.
        X_D.Do.M_Want_select(X_Name);
        X_D.Do.M_apply_wanted();
    }

    /// <summary>
    /// PerformClick runs the button's Click handlers as a press by a person would.
    /// </summary>
    static void Click(Ref_obj X_Button) { ((WF.Button)((C_Button)X_Button.Obj).Native).PerformClick(); }

    [Fact]
    public void F3_finds_a_file_by_pattern_two_folders_down()
    {
        // deep is dir/a/b/. other.doc does not match *.txt, so the single result below shows the
        // pattern filtered it out.
        string deep = dir + "a" + S + "b" + S;
        Directory.CreateDirectory(deep);
        File.WriteAllText(deep + "deep.txt", "found");
        File.WriteAllText(dir + "other.doc", "not this");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(dir);
            Key(m, WF.Keys.F3);
            C_Find f = (C_Find)m.F_Find.Obj;
            Assert.True(f.Do.M_Visible());
            // F3 opens the find window with "search in" filled with the current folder.
            Assert.Equal(dir, ((C_Edit)f.F_Path_search_in.Obj).Do.M_Get_text());
            WF.Control e = ((C_Edit)f.F_File_name_pattern.Obj).Native, sw = ((C_Paint_turtle)f.F_Switch_like_unlike.Obj).Native;
            // Layout check: the like/unlike switch sits on the name edit's row, to its right, with
            // the same height.
            Assert.True(sw.Top == e.Top && sw.Left > e.Right && sw.Height == e.Height, "like/unlike switch at " + sw.Bounds + ", name edit at " + e.Bounds);
            WF.Control cb = ((C_Checkbox)f.F_Containing_text.Obj).Native, te = ((C_Edit)f.F_Text_pattern.Obj).Native, dt = ((C_Checkbox)f.F_And_date.Obj).Native;
            Assert.True(te.Left > cb.Right && te.Top < cb.Bottom && te.Bottom <= dt.Top, "text edit at " + te.Bounds + ", its check box at " + cb.Bounds + ", 'And date' at " + dt.Bounds);
            ((C_Edit)f.F_File_name_pattern.Obj).Native.Text = "*.txt";
            Click(f.F_Button_search);
            // Also waiting for F_in_search to clear keeps the count from being read while the
            // search is still adding rows.
            Assert.True(Pump(() => f.F_Results.Count > 0 && !f.F_in_search));
            Assert.Equal(1, f.F_Results.Count);
            C_Find.St_row row = (C_Find.St_row)f.F_Results.get_obj(0).Obj;
            Assert.Equal("deep.txt", row.f_Name);
            // M_Trailing_slash lets the row's folder be compared with deep, which ends in a
            // separator.
            Assert.Equal(deep, C_String_functions.M_Trailing_slash(row.f_Path));
        });
    }

    [Fact]
    public void F3_finds_a_file_by_a_quoted_text_term()
    {
        // Both files match *.txt; only with.txt holds the quoted term.
        File.WriteAllText(dir + "with.txt", "one needle here");
        File.WriteAllText(dir + "without.txt", "only hay");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(dir);
            Key(m, WF.Keys.F3);
            C_Find f = (C_Find)m.F_Find.Obj;
            ((C_Edit)f.F_File_name_pattern.Obj).Native.Text = "*.txt";
            ((C_Checkbox)f.F_Containing_text.Obj).Do.M_Set_check(true);
            ((C_Edit)f.F_Text_pattern.Obj).Native.Text = "\"needle\"";
            Click(f.F_Button_search);
            Assert.True(Pump(() => f.F_Results.Count > 0 && !f.F_in_search));
            // without.txt passes the name pattern but not the text term, which leaves exactly one
            // row.
            Assert.Equal(1, f.F_Results.Count);
            Assert.Equal("with.txt", ((C_Find.St_row)f.F_Results.get_obj(0).Obj).f_Name);
        });
    }

    [Fact]
    public void A_double_click_or_Enter_on_a_find_result_opens_that_rows_folder()
    {
        Directory.CreateDirectory(dir + "a");
        Directory.CreateDirectory(dir + "b");
        File.WriteAllText(dir + "a" + S + "one.log", "1");
        File.WriteAllText(dir + "b" + S + "two.log", "2");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(dir);
            Key(m, WF.Keys.F3);
            C_Find f = (C_Find)m.F_Find.Obj;
            ((C_Edit)f.F_File_name_pattern.Obj).Native.Text = "*.log";
            Click(f.F_Button_search);
            // Exactly two rows, one per folder, each with a different folder to open.
            Assert.True(Pump(() => f.F_Results.Count == 2 && !f.F_in_search));
            C_Paint_table t = (C_Paint_table)f.F_Paint_found.Obj;
            // The line height in pixels, used to aim the mouse at the middle of a row.
            int lh = t.Do.M_line_px();
            Func<int, string> open_at = (k) =>   // the mouse on row k where the table draws it, then the table's own events
            {
                // y walks down in pixels, converted by M_Units, until M_Line_at names row k. The
                // cursor then goes to x 20 and half a line lower. For example, with lh 18 and row
                // 1 found at y 18, the cursor lands at y 27.
                int y = 0;
                while (t.Do.M_Line_at(C_Control.M_Units(y)) != k) y++;
                WF.Cursor.Position = t.Native.PointToScreen(new System.Drawing.Point(20, y + lh / 2));
                C_Control.M_Fire(t, "mouse_down");
                // Returns row k's folder with a trailing separator, to compare against the current
                // tab's path.
                return C_String_functions.M_Trailing_slash(((C_Find.St_row)f.F_Results.get_obj(k).Obj).f_Path);
            };
            string p1 = open_at(1);
            // The double click follows the mouse_down on row 1, so row 1's folder should become
            // the current tab.
            C_Control.M_Fire(t, "mouse_double_click");
            Assert.True(Pump(() => C_String_functions.M_Trailing_slash(Current(m).F_Path) == p1), Current(m).F_Path + " for " + p1);
            string p0 = open_at(0);
            t.Native.Focus();   // Enter as the message loop hands it on: the dialog keys first, then the key down
            // 0x100 is WM_KEYDOWN, with Enter as its wParam.
            WF.Message msg = WF.Message.Create(t.Native.Handle, 0x100, (IntPtr)WF.Keys.Enter, IntPtr.Zero);
            // PreProcessMessage returns true when the dialog-key stage consumed the key. Only
            // otherwise is the protected WndProc reached, through reflection.
            if (!t.Native.PreProcessMessage(ref msg)) typeof(WF.Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(t.Native, new object[] { msg });
            Assert.True(Pump(() => C_String_functions.M_Trailing_slash(Current(m).F_Path) == p0), Current(m).F_Path + " for " + p0);
        });
    }

    [Fact]
    public void Show_tree_scans_the_selected_folder_with_its_sizes()
    {
        Directory.CreateDirectory(dir + "top" + S + "inner");
        // Sizes 1000 and 500 let the tree's sums be checked: inner holds 500, and top holds 1500.
        File.WriteAllBytes(dir + "top" + S + "one.bin", new byte[1000]);
        File.WriteAllBytes(dir + "top" + S + "inner" + S + "two.bin", new byte[500]);
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(dir);
            Select(Current(m), "top" + S);
            Menu(m, "SHOW_TREE");
            C_Show_tree t = (C_Show_tree)m.F_Show_tree.Obj;
            Assert.True(t.Do.M_Visible());
            // Waits for the scan to end and for the current tree to have nodes, so the sizes are
            // final.
            Assert.True(Pump(() => !t.Do.M_Is_scanning() && ((C_Tree_dir)t.F_All_trees.get_obj((int)t.F_Current_tree).Obj).F_Nodes.Count > 0));
            C_Tree_dir tree = (C_Tree_dir)t.F_All_trees.get_obj((int)t.F_Current_tree).Obj;
            Assert.Equal(dir + "top" + S, C_String_functions.M_Trailing_slash(tree.F_Path));
            var nodes = Enumerable.Range(0, tree.F_Nodes.Count).Select(i => (C_Tree_dir.St_node)tree.F_Nodes.get_obj(i).Obj).ToList();
            Assert.Equal(500.0, nodes.Single(n => n.f_Name == "inner").f_Size);
            Assert.Equal(1000.0, nodes.Single(n => n.f_Name == "one.bin").f_Size);
            // nodes[0] is taken to be the scanned folder itself, with 1000 + 500 = 1500 bytes.
            Assert.Equal(1500.0, nodes[0].f_Size);
        });
    }

    /// <summary>Answers the next file dialog (Mono's own save/open window) with X_File, as a person types it and presses Save.</summary>
    static WF.Timer Answer_file_dialog(string X_File)
    {
        // A Windows Forms timer ticks on the UI thread, so it still runs inside the file dialog's
        // modal loop.
        WF.Timer t = new WF.Timer { Interval = 100 };
        t.Tick += (o, e) =>
        {
            foreach (WF.Form f in WF.Application.OpenForms.Cast<WF.Form>().ToList())
            {
                // Skips hidden forms, forms with no accept button and the program's own windows.
                // Only a file dialog can pass this filter.
                if (!f.Visible || f.AcceptButton == null || f is C_Form.Native_window) continue;
                // The file name field is taken as the first visible combo box that can be typed
                // into, meaning not DropDownList.
                WF.Control name = All_controls(f).FirstOrDefault(c => c is WF.ComboBox b && b.DropDownStyle != WF.ComboBoxStyle.DropDownList && b.Visible);
                if (name == null) continue;
                // Stopped before acting, so the dialog is answered once only.
                t.Stop();
                name.Text = X_File;
                ((WF.Button)f.AcceptButton).PerformClick();
                return;
            }
        };
        t.Start();
        return t;
    }

    /// <summary>
    /// Walks depth first, yielding each control before its children.
    /// </summary>
    static System.Collections.Generic.IEnumerable<WF.Control> All_controls(WF.Control X_C)
    {
        foreach (WF.Control c in X_C.Controls)
        {
            yield return c;
            foreach (WF.Control d in All_controls(c)) yield return d;
        }
    }

    [Fact]
    public void Catalog_to_text_writes_the_folder_listing_to_a_file()
    {
        Directory.CreateDirectory(dir + "top" + S + "sub");
        File.WriteAllText(dir + "top" + S + "a.txt", "a");
        File.WriteAllText(dir + "top" + S + "sub" + S + "b.txt", "b");
        // list.txt sits in the root beside files/, so Dispose removes it too.
        string list = Path.GetDirectoryName(dir.TrimEnd(S)) + S + "list.txt";
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(dir);
            Select(Current(m), "top" + S);
            Menu(m, "LISTCAT");
            C_Catalog_to_text c = (C_Catalog_to_text)m.F_catalog_to_text.Obj;
            Assert.True(c.Do.M_Visible());
            // Started before the click, because the click opens the dialog and blocks until the
            // dialog closes.
            WF.Timer answer = Answer_file_dialog(list);
            Click(c.F_To_file);
            Assert.True(Pump(() => File.Exists(list)));
            // Stops the timer in case it never found a dialog to answer.
            answer.Stop();
            string text = File.ReadAllText(list);
            Assert.Contains("a.txt", text);
            Assert.Contains("sub", text);
            Assert.Contains("b.txt", text);
        });
    }

    /// <summary>The permission bits of X_Path, as `stat` prints them (e.g. "644").</summary>
    static string Mode(string X_Path)
    {
        // stat -c %a prints the octal permission bits. The output is read to the end before
        // WaitForExit.
        Process p = Process.Start(new ProcessStartInfo("stat", "-c %a \"" + X_Path + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
        string m = p.StandardOutput.ReadToEnd().Trim();
        p.WaitForExit();
        return m;
    }

    [Fact]
    public void Show_attributes_shows_the_selected_file_size_and_hidden_flag()
    {
        // The leading dot makes the file hidden on Linux. 1234567 bytes gives a size with several
        // digits to check.
        File.WriteAllBytes(dir + ".hid.txt", new byte[1234567]);
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(dir);
            Select(Current(m), ".hid.txt");
            Menu(m, "SHOW_ATTR");
            C_Attributes a = (C_Attributes)m.F_Attributes.Obj;
            Assert.True(a.Do.M_Visible());
            Assert.Equal(dir + ".hid.txt", ((C_Memo)a.F_Name.Obj).Do.M_Text());
            // Only digits are compared, so any grouping or unit text around the number does not
            // matter.
            Assert.Equal("1234567", new string(((C_Edit)a.F_Size.Obj).Do.M_Text().Where(char.IsDigit).ToArray()));
            Assert.True(((C_Checkbox)a.F_Hidden.Obj).Do.M_Checked());
        });
    }

    [Fact]
    public void Change_attributes_sets_a_file_read_only()
    {
        File.WriteAllText(dir + "w.txt", "writable");
        // A first digit of 6 means the owner can read and write, so the change below is visible.
        Assert.Equal('6', Mode(dir + "w.txt")[0]);
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(dir);
            Select(Current(m), "w.txt");
            // The window is modal: a timer presses "set read-only", then closes it.
            bool shown = false;
            // The timer must exist before CHG_ATTR, since that menu call blocks while the modal
            // window is open.
            WF.Timer t = On_modal<C_Change_attributes>(w => { shown = true; Click(w.F_Set_ronly); Click(w.F_Button_10); });
            Menu(m, "CHG_ATTR");
            t.Stop();
            // shown proves the timer really found and worked the window, rather than Menu
            // returning without one.
            Assert.True(shown);
        });
        // Read-only on Linux: no write bit left for anyone.
        Assert.DoesNotContain(Mode(dir + "w.txt"), c => ((c - '0') & 2) != 0);
    }

    /// <summary>A timer that waits for the modal window of type T and acts on it once, as a person would.</summary>
    static WF.Timer On_modal<T>(Action<T> X_Act) where T : C_Form
    {
        WF.Timer t = new WF.Timer { Interval = 100 };
        t.Tick += (o, e) =>
        {
            // Picks the first visible form that is the program's own window and whose owner object
            // is a T.
            T w = WF.Application.OpenForms.Cast<WF.Form>().Where(f => f.Visible).OfType<C_Form.Native_window>().Select(f => f.Owner_obj).OfType<T>().FirstOrDefault();
            if (w == null) return;
            t.Stop();
            X_Act(w);
        };
        t.Start();
        return t;
    }

    [Fact]
    public void F9_colour_setup_saves_the_selected_extension_to_Colors_ccc()
    {
        File.WriteAllText(dir + "x.zzz", "");
        // Colors.ccc under the temp home, where XDG_CONFIG_HOME sends the settings.
        string ccc = home + ".config" + S + "ColorCommander" + S + "Colors.ccc";
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(dir);
            Select(Current(m), "x.zzz");
            bool shown = false;
            WF.Timer t = On_modal<C_Setup_colors>(w => { shown = true; Click(w.F_Button_ok); });
            Key(m, WF.Keys.F9);
            t.Stop();
            Assert.True(shown);
        });
        // The last space-separated field of a line is a comma list of extensions, and "zzz" must
        // be in it.
        Assert.Contains(File.ReadAllLines(ccc), l => l.Split(' ').Last().Split(',').Contains("zzz"));
    }

    [Fact]
    public void F9_colour_setup_before_any_file_colour_is_read_keeps_the_saved_colours()
    {
        // A folder of folders only: no file row is painted, so no colour has been read yet.
        F9_on(new[] { "FF112233 abc" }, w => { });
        // The line given to F9_on must come through the save unchanged.
        Assert.Contains("FF112233 abc", File.ReadAllLines(home + ".config" + S + "ColorCommander" + S + "Colors.ccc"));
    }

    /// <summary>F9 in a folder of folders, Colors.ccc holding the folder colour FF0000FF and X_Colors: X_Act on
    /// the dialog, then OK.</summary>
    C_Color_commander F9_on(string[] X_Colors, Action<C_Setup_colors> X_Act)
    {
        // A folder of folders only, so the list paints no file row.
        Directory.CreateDirectory(dir + "sub");
        Directory.CreateDirectory(home + ".config" + S + "ColorCommander");
        // Written before the main window exists. It holds a header line, the folder colour line
        // marked <DIR>, and then X_Colors.
        File.WriteAllLines(home + ".config" + S + "ColorCommander" + S + "Colors.ccc", new[] { "[Color commander colors]", "FF0000FF True <DIR>" }.Concat(X_Colors));
        // Set on the UI thread. Run_ui joins that thread before returning, so m is assigned by the
        // time it is returned.
        C_Color_commander m = null;
        Program_start.Run_ui(() =>
        {
            m = Main_window(dir);
            WF.Timer t = On_modal<C_Setup_colors>(w => { X_Act(w); Click(w.F_Button_ok); });
            Key(m, WF.Keys.F9);
            t.Stop();
        });
        return m;
    }

    /// <summary>
    /// Clicks the label of colour slot X_I in the dialog's F_Labels.
    /// </summary>
    static void Click_slot(C_Setup_colors X_W, int X_I) { ((C_Control)((C_Setup_colors.St_colored_lab)X_W.F_Labels.get_obj(X_I).Obj).f_Label_.Obj).Do.M_Click(); }

    [Fact]
    public void F9_colour_setup_slot_clicked_after_the_folder_colour_is_the_one_edited()
    {
        string memo = null;
        F9_on(new[] { "FF112233 abc", "FF445566 def" }, w =>
        {
            ((C_Control)w.F_Paintbox_d.Obj).Do.M_Click();
            // Clicking the folder colour and then slot 1 must leave slot 1's extension list, "def
            // ", in the memo.
            Click_slot(w, 1);
            memo = ((C_Memo)w.F_Memo_ext.Obj).Do.M_Get_text();
        });
        Assert.Equal("def ", memo);
    }

    static void Alt_key(C_Setup_colors X_W, WF.Keys X_Code)
    {
        C_Form.St_key_info k = (C_Form.St_key_info)X_W.F_Key.Obj;
        k.f_Special = (long)X_Code; k.f_Alt = true; k.f_Ctrl = false; k.f_Shift = false;
        // The Alt key goes through the dialog's own key_down event, as a key press on it would.
        X_W.Do.Fire(null, C_Form.Ev.key_down);
    }

    [Fact]
    public void F9_colour_setup_Alt_Up_from_the_first_slot_and_back_keeps_the_folder_colour()
    {
        // One colour slot and the entry slot; Alt+Down to slot 0, Alt+Up to the folder entry, Alt+Down again.
        C_Color_commander m = F9_on(new[] { "FF112233 abc" }, w => { Alt_key(w, WF.Keys.Down); Alt_key(w, WF.Keys.Up); Alt_key(w, WF.Keys.Down); });
        // The folder colour FF0000FF keeps 0x0000FF in its low 24 bits after the round trip
        // through the slots.
        Assert.Equal(0x0000FF, m.F_Highlight_dir & 0xFFFFFF);
    }

    [Fact]
    public void F9_colour_setup_Alt_Down_steps_on_from_a_slot_left_without_extensions()
    {
        string memo = null;
        F9_on(new[] { "FF112233 abc", "FF445566 def" }, w =>
        {
            Click_slot(w, 0);
            ((C_Memo)w.F_Memo_ext.Obj).Native.Text = "";
            // Slot 0 is left with no extensions, then Alt+Down should show slot 1's "def ".
            Alt_key(w, WF.Keys.Down);
            memo = ((C_Memo)w.F_Memo_ext.Obj).Do.M_Get_text();
        });
        Assert.Equal("def ", memo);
    }

    [Fact]
    public void Folder_colour_is_saved_under_DirColors()
    {
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(dir);
            // Colour 5 is chosen by its index in the combo.
            WF.Timer t = On_modal<C_Set_dir_color>(w => { ((C_Combo)w.F_Select_color.Obj).Do.M_Select(5); Click(w.F_Button_ok); });
            Menu(m, "SET_DIR_COLOR");
            t.Stop();
            // M_Special_dir_color returns the colour index stored for the folder.
            Assert.Equal(5, m.Do.M_Special_dir_color(dir));
        });
        // Read from disk after the window is gone; the first entry is stored as Dir0 and Color0.
        C_Config c = (C_Config)C_Config.M_New_read_config("ColorCommander", 0, "DirColors").Obj;
        Assert.Equal(dir, c.Do.M_Str("Dir0"));
        Assert.Equal(5, c.Do.M_Int("Color0"));
    }

    [Fact]
    public void Removing_the_last_folder_colour_keeps_the_other_folders_colour()
    {
        Directory.CreateDirectory(dir + "sub");
        string sub = dir + "sub" + S;
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(dir);
            WF.Timer t = On_modal<C_Set_dir_color>(w => { ((C_Combo)w.F_Select_color.Obj).Do.M_Select(5); Click(w.F_Button_ok); });
            Menu(m, "SET_DIR_COLOR");
            t.Stop();
            // sub becomes the shown folder, so the next SET_DIR_COLOR applies to it as a second
            // entry.
            Menu(m, "OPENDISK " + sub);
            Assert.Equal(sub, Current(m).F_Path);
            t = On_modal<C_Set_dir_color>(w => { ((C_Combo)w.F_Select_color.Obj).Do.M_Select(7); Click(w.F_Button_ok); });
            Menu(m, "SET_DIR_COLOR");
            t.Stop();
            Assert.Equal(7, m.Do.M_Special_dir_color(sub));
            // Remove takes the colour of the shown folder, the last entry, and leaves the first.
            t = On_modal<C_Set_dir_color>(w => Click(w.F_Remove_spec));
            Menu(m, "SET_DIR_COLOR");
            t.Stop();
            // -1 means no colour is stored for the folder.
            Assert.Equal(-1, m.Do.M_Special_dir_color(sub));
            Assert.Equal(5, m.Do.M_Special_dir_color(dir));
        });
    }
}
