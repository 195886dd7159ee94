/*
 * Exercises the main window's start-up and navigation inside Program_start.Run_ui. The constructor
 * makes a unique temp tree, with files/ holding a.txt and sub/inner.txt and an empty config/ used
 * as XDG_CONFIG_HOME, and deletes the settings key under the current user. Dispose restores the
 * variable and deletes the tree. The helpers build the window as the program does, open tabs
 * through menu aliases, feed keys through F_Key and M_do_key_down, and select entries by name.
 * Pump runs the message loop until a condition holds, so scans, child processes and saves can
 * finish.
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

// The start and navigation from the main window: the window opens
// on the drive list and later on the last closed session's folder, Enter opens a folder and Backspace /
// LEVEL_UP go back, tabs switch, a saved session comes back and the session menu starts an instance on
// it, the journal lists the operations log, About shows its dialog; each through the main form's own
// handlers on folders the test makes.
public class StartTests : IDisposable
{
    static readonly char S = Path.DirectorySeparatorChar;
    /// <summary>
    /// root and config sit side by side under one top folder that is unique to each test.
    /// </summary>
    readonly string root, config;
    /// <summary>
    /// XDG_CONFIG_HOME is process-wide, so its previous value is kept for Dispose to put back.
    /// </summary>
    readonly string old_config;

    public StartTests()
    {
        Program_start.Init_classes();
        string top = Path.Combine(Path.GetTempPath(), "start_jobs_" + Guid.NewGuid().ToString("N")) + S;
        root = top + "files" + S;
        config = top + "config" + S;
        Directory.CreateDirectory(root + "sub");
        File.WriteAllText(root + "a.txt", "hello");
        File.WriteAllText(root + "sub" + S + "inner.txt", "x");
        // The settings folder goes to the temp folder.
        old_config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
        // Each test starts on an empty settings store, as a first start does.
        Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\ColorCommander", false);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old_config);
        // root ends with the separator, so the first GetDirectoryName gives .../files and the
        // second gives the top folder.
        try { Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(root)), true); } catch (Exception) { }
    }

    /// <summary>
    /// Pump returns false after 20 seconds so that callers can assert on it; DoEvents runs queued
    /// UI messages and timers, and Sleep keeps the loop from spinning.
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

    /// <summary>The main window as C_Color_commander.M_Main makes it (CONSTRUCT restores the last
    /// closed session), with a tab on each of X_Paths opened through the OPENDISK menu item.</summary>
    static C_Color_commander Main_window(params string[] X_Paths)
    {
        // Both links start as NONE hard links so that Object_assign_hard has a holder to replace.
        // The screen is constructed before the window gets its weak F_Screen_ link and runs its
        // own CONSTRUCT.
        Ref_obj screen = C_Screen.NoneObj_C_Screen.hard_link, main = C_Color_commander.NoneObj_C_Color_commander.hard_link;
        AL4_object.Object_assign_hard(ref screen, C_Screen.New().Obj);
        ((C_Screen)screen.Obj).Do.CONSTRUCT();
        AL4_object.Object_assign_hard(ref main, C_Color_commander.New().Obj);
        AL4_object.Object_assign_weak(ref ((C_Color_commander)main.Obj.write).F_Screen_, screen.Obj);
        C_Color_commander m = (C_Color_commander)main.Obj;
        m.Do.CONSTRUCT();
        m.Do.M_Show();
        // Each path opens a new tab, and the last one becomes current, so Scanned waits only for
        // that last tab.
        foreach (string p in X_Paths) Menu(m, "OPENDISK " + p);
        if (X_Paths.Length > 0) Scanned(m);
        return m;
    }

    static void Menu(C_Color_commander X_M, string X_Alias)
    {
        // M_do_menu_item acts on F_menu_alias, so the alias must be set first.
        X_M.Write.F_menu_alias = X_Alias;
        X_M.Do.M_do_menu_item();
    }

    static C_Prototype Current(C_Color_commander X_M) { return (C_Prototype)X_M.Do.M_Current_proto().Obj; }

    static void Scanned(C_Color_commander X_M)
    {
        C_Directory d = (C_Directory)Current(X_M);
        // M_Refresh is called on every pass until the directory reports F_finished_1.
        Assert.True(Pump(() => { d.Do.M_Refresh(); return d.F_finished_1; }));
    }

    /// <summary>A key as the form hands it on: F_Key set, then M_do_key_down.</summary>
    static void Key(C_Color_commander X_M, WF.Keys X_Code, bool X_Ctrl = false)
    {
        C_Form.St_key_info k = (C_Form.St_key_info)X_M.F_Key.Obj;
        // Every modifier and F_Char are reset, so nothing carries over from a previous key.
        k.f_Special = (long)X_Code; k.f_Ctrl = X_Ctrl; k.f_Shift = false; k.f_Alt = false; k.f_Char = "";
        X_M.Do.M_do_key_down();
    }

    static void Select(C_Directory X_D, string X_Name)
    {
        // Folder names are given with a trailing separator, as in "sub" + S; the count check makes
        // a name that was not found fail here rather than at the key press.
        X_D.Do.M_Want_select(X_Name);
        X_D.Do.M_apply_wanted();
        Assert.Equal(1, X_D.F_Selected.Count);
    }

    [Fact]
    public void Enter_opens_a_folder_and_backspace_and_level_up_go_back()
    {
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(root);
            Select((C_Directory)Current(m), "sub" + S);
            Key(m, WF.Keys.Return);
            Assert.Equal(root + "sub" + S, Current(m).F_Path);
            // Each folder is scanned before the next key, so the key acts on a loaded listing.
            Scanned(m);
            Key(m, WF.Keys.Back);
            Assert.Equal(root, Current(m).F_Path);
            Scanned(m);
            Select((C_Directory)Current(m), "sub" + S);
            Key(m, WF.Keys.Return);
            Assert.Equal(root + "sub" + S, Current(m).F_Path);
            C_Control.M_Fire((C_Control)m.F_Level_up.Obj, "click");
            Assert.Equal(root, Current(m).F_Path);
        });
    }

    /// <summary>A fake xdg-open first on PATH, as the ui-runs use, that adds its arguments to the
    /// log file it answers.</summary>
    string Fake_xdg_open()
    {
        // The script lives under config, so Dispose removes it. Each call appends its arguments as
        // one line to the log, the mode makes it executable, and putting its folder first on PATH
        // makes it run instead of any other xdg-open.
        string bin = config + "fakebin" + S;
        Directory.CreateDirectory(bin);
        File.WriteAllText(bin + "xdg-open", "#!/bin/sh\necho \"$*\" >> " + config + "xdg-open.log\n");
        C_File_path.M_Set_file_attr(bin + "xdg-open", "RWX|RX|RX");
        Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
        return config + "xdg-open.log";
    }

    [Fact]
    public void Enter_on_a_document_hands_it_to_xdg_open()
    {
        string log = Fake_xdg_open();
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(root);
            Select((C_Directory)Current(m), "a.txt");
            Key(m, WF.Keys.Return);
            Assert.True(Pump(() => File.Exists(log)));
            // Exactly one call is expected, with the document's full path as its only argument.
            Assert.Equal(root + "a.txt\n", File.ReadAllText(log));
        });
    }

    [Fact]
    public void Recycle_bin_goes_to_xdg_open_and_autostart_opens_a_tab_on_its_folder()
    {
        string log = Fake_xdg_open();
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(root);
            // Ctrl+B hands the trash folder under HOME to xdg-open; A_START then opens a tab on
            // the autostart folder inside the settings folder.
            Key(m, WF.Keys.B, true);
            Assert.True(Pump(() => File.Exists(log)));
            Assert.Equal(Environment.GetEnvironmentVariable("HOME") + "/.local/share/Trash\n", File.ReadAllText(log));
            Menu(m, "A_START");
            Assert.Equal(config + "autostart", Current(m).F_Path);
        });
    }

    [Fact]
    public void Closing_saves_the_session_and_the_next_start_opens_its_folder()
    {
        Program_start.Run_ui(() =>
        {
            // A first start creates the settings folder and shows the drive list.
            C_Color_commander first = Main_window();
            // With an empty settings store, the window creates its settings folder and shows the
            // drive list as the current tab.
            Assert.True(Directory.Exists(config + "ColorCommander"));
            Assert.IsType<C_Computer>(Current(first));
            Menu(first, "OPENDISK " + root);
            Scanned(first);
            first.Do.M_Close();
            // The session is saved as part of closing, so the next window is built only after
            // F_is_closed is set.
            Assert.True(Pump(() => first.F_is_closed));
            // The next start restores the last closed session: its current tab, with its files and sizes.
            C_Color_commander next = Main_window();
            Assert.Equal(root, Current(next).F_Path);
            Scanned(next);
            C_Directory d = (C_Directory)Current(next);
            // The size 5.0 is the length of "hello" in a.txt, showing the restored tab was
            // rescanned.
            Assert.Equal(5.0, ((C_File_path.St_file_detail)d.F_Det.get_obj(d.F_Cat.IndexOf("a.txt")).Obj).f_Size);
        });
    }

    [Fact]
    public void Tab_menu_items_switch_tabs()
    {
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(root, root + "sub" + S);
            Assert.Equal(root + "sub" + S, Current(m).F_Path);
            // The two opened tabs are the last ones, at n-2 (root) and n-1 (sub); switching
            // through the TAB alias also updates the address box.
            long n = ((C_Paint_tabs)m.F_Tabs.Obj).Do.M_Count();
            Menu(m, "TAB" + (n - 2));
            Assert.Equal(root, Current(m).F_Path);
            Assert.Equal(root, ((C_Edit)m.F_Address.Obj).Do.M_Text());
            Menu(m, "TAB" + (n - 1));
            Assert.Equal(root + "sub" + S, Current(m).F_Path);
        });
    }

    [Fact]
    public void Ctrl_brackets_move_the_current_tab()
    {
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(root, root + "sub" + S);
            C_Paint_tabs tabs = (C_Paint_tabs)m.F_Tabs.Obj;
            long n = tabs.Do.M_Count();
            // Ctrl+[ moves the current tab one place left, so sub moves to n-2 and root to n-1
            // while sub stays current; Ctrl+] moves it back to n-1.
            m.Do.On_key(new WF.KeyEventArgs(WF.Keys.Control | WF.Keys.OemOpenBrackets), null, C_Form.Ev.key_down);
            Assert.Equal(n - 2, tabs.Do.M_Current());
            Assert.Equal(root + "sub" + S, Current(m).F_Path);
            Assert.Equal(root, ((C_Prototype)tabs.F_Data_.get_obj((int)n - 1).Obj).F_Path);
            m.Do.On_key(new WF.KeyEventArgs(WF.Keys.Control | WF.Keys.OemCloseBrackets), null, C_Form.Ev.key_down);
            Assert.Equal(n - 1, tabs.Do.M_Current());
            Assert.Equal(root + "sub" + S, Current(m).F_Path);
        });
    }

    [Fact]
    public void Session_is_saved_with_its_tabs_and_loads_in_another_window()
    {
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(root, root + "sub" + S);
            string id = m.F_Session_ID;
            // A window with opened tabs already has a session id.
            Assert.NotEqual("", id);
            // M_load_session is what a window started by the "session <id>" menu item runs.
            C_Color_commander other = Main_window();
            other.Do.M_load_session(id);
            Assert.Equal(id, other.F_Session_ID);
            // The tabs after the first must be the two opened folders in their order.
            Assert.Equal(new[] { root, root + "sub" + S }, Enumerable.Range(0, (int)((C_Paint_tabs)other.F_Tabs.Obj).Do.M_Count())
                .Select(i => ((C_Prototype)((C_Paint_tabs)other.F_Tabs.Obj).F_Data_.get_obj(i).Obj).F_Path).Skip(1).ToArray());
            Assert.Equal(root + "sub" + S, Current(other).F_Path);
        });
    }

    [Fact]
    public void Saving_a_session_keeps_the_ten_newest_and_drops_the_oldest()
    {
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(root);
            string id = m.F_Session_ID;
            // Ten sessions that other windows saved on 1 to 10 January 2001, each with its section
            // and its entry in the root index; by name the newest comes first.
            C_Config index = (C_Config)C_Config.M_New_write_config(m.Do.M_App(), 0, "").Obj;
            for (int day = 1; day <= 10; day++)
            {
                ((C_Config)C_Config.M_New_write_config(m.Do.M_App(), 0, "old_" + (20 - day)).Obj).Do.M_Set_s("Name", "old " + day);
                index.Do.M_Set_s("session old_" + (20 - day), "2001-01-" + day.ToString("00") + " 10:00:00");
            }
            m.Do.M_save_session();
            // Eleven sessions: the one of 1 January (old_19) goes with its section, the others stay.
            C_Config saved = (C_Config)C_Config.M_New_read_config(m.Do.M_App(), 0, "").Obj;
            // A missing index entry reads as "", and the dropped section no longer appears among
            // the subkeys.
            Assert.Equal("", saved.Do.M_Str("session old_19"));
            DynAStr sections = new DynAStr();
            saved.Do.M_List_subkeys(sections);
            Assert.DoesNotContain("old_19", Enumerable.Range(0, sections.Count).Select(i => sections.get_str(i)));
            Assert.NotEqual("", saved.Do.M_Str("session " + id));
            for (int day = 2; day <= 10; day++) Assert.NotEqual("", saved.Do.M_Str("session old_" + (20 - day)));
        });
    }

    [Fact]
    public void Journal_tab_lists_a_copy_from_the_operations_log()
    {
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(root);
            C_Directory d = (C_Directory)Current(m);
            Select(d, "a.txt");
            // The false argument is passed through as given. The operations index file appearing
            // under the settings folder shows the copy was logged before the journal is opened.
            d.Do.M_copy_to(root + "sub" + S, false);
            Assert.True(Pump(() => File.Exists(config + "ColorCommander" + S + "Operations.index")));
            Menu(m, "JOURNAL");
            C_Journal j = Assert.IsType<C_Journal>(Current(m));
            Assert.True(Pump(() => { j.Do.M_Refresh(); return j.F_count_lines > 0; }));
            // Reading the last line returns 0 and leaves that record in cache slot 0, whose item
            // names a.txt as the source of a copy.
            Assert.Equal(0, j.Do.M_Read_rec(j.F_count_lines - 1));
            C_Journal_writer.St_journal_item item = (C_Journal_writer.St_journal_item)((C_Journal.St_cached_record)j.F_Cache.get_obj(0).Obj).f_Item.Obj;
            Assert.Equal(root + "a.txt", item.f_Source);
            Assert.Equal(C_File_operation.C_Copy, item.f_Operation);
        });
    }

    [Fact]
    public void About_shows_its_dialog_and_ok_closes_it()
    {
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(root);
            C_About about = null;
            string caption = "";
            // The timer finds the visible C_About among the open forms, reads its caption and
            // clicks OK. Menu(m, "ABOUT") returns with the dialog already hidden, which the last
            // assertion checks.
            WF.Timer t = new WF.Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                about = WF.Application.OpenForms.OfType<C_Form.Native_window>().Select(f => f.Owner_obj).OfType<C_About>().FirstOrDefault(a => a.Do.M_Visible());
                if (about == null) return;
                t.Stop();
                caption = about.Do.M_Caption();
                C_Control.M_Fire((C_Control)about.F_Button_ok.Obj, "click");
            };
            t.Start();
            Menu(m, "ABOUT");
            t.Stop();
            Assert.NotNull(about);
            Assert.NotEqual("", caption);
            Assert.False(about.Do.M_Visible());
        });
    }
}

