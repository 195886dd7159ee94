/*
 * Runs the main window's file commands end to end against real folders under a fresh temp root,
 * which the constructor makes and Dispose removes. Most tests write their files first. Then,
 * inside Program_start.Run_ui, they build the window with Main_window, press keys through Key, and
 * let WinForms timers answer the dialogs those keys open, since a modal dialog keeps Key from
 * returning. Work that finishes later is awaited with Pump, which keeps the message loop turning
 * until a condition holds or 20 s pass.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using AL4;
using EvviTor;
using Xunit;
using WF = System.Windows.Forms;

// The file operations from the main window: F5 copy and F6 move
// to the other tab through the target chooser (a clash asked with C_Ask_overwrite), Del to the trash and
// Shift+Del for good, F2 rename and F7 make a folder, each by the main form's own key handler on tabs
// that show folders the test makes, the dialogs answered as a person would.
public class FileJobsTests : IDisposable
{
    /// <summary>
    /// Wherever a folder is meant, its name ends in this separator, both in the paths built here
    /// and for folder entries selected by name, as in "sub" + S.
    /// </summary>
    static readonly char S = Path.DirectorySeparatorChar;
    /// <summary>
    /// Each of root, from and to ends with a separator, so a file name is appended by plain
    /// concatenation; from and to are the folders the two tabs show.
    /// </summary>
    readonly string root, from, to;
    /// <summary>
    /// The environment values as they were before the constructor changed them, put back by
    /// Dispose; null when the variable was not set.
    /// </summary>
    readonly string old_data, old_config;

    /// <summary>
    /// xUnit makes a new instance for every test, so each test gets its own root named with a fresh
    /// Guid in its 32-digit "N" form, and no folder is shared between tests.
    /// </summary>
    public FileJobsTests()
    {
        Program_start.Init_classes();
        root = Path.Combine(Path.GetTempPath(), "file_jobs_" + Guid.NewGuid().ToString("N")) + S;
        from = root + "from" + S;
        to = root + "to" + S;
        Directory.CreateDirectory(from);
        Directory.CreateDirectory(to);
        // The settings folder and the trash go to the temp folder.
        old_data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        old_config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        // Later checks rely on these exact places: the trash under root + "data/Trash/" and the
        // associations file under root + "config".
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", root + "data");
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", root + "config");
    }

    /// <summary>
    /// Setting a variable to null removes it, so a variable that was absent before the test is
    /// absent again; a failure to delete the root is ignored so cleanup never fails a test.
    /// </summary>
    public void Dispose()
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", old_data);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old_config);
        try { Directory.Delete(root, true); } catch (Exception) { }
    }

    /// <summary>
    /// X_Done is checked before each round, so a condition that is already true returns at once.
    /// Otherwise each round processes pending window messages and sleeps 10 ms, giving up with
    /// false after 20 s. Callers that only need a delay pass an elapsed-time check and ignore the
    /// result.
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

    /// <summary>The main window as C_Color_commander.M_Main makes it and shows it, with a tab on each of X_Paths
    /// opened through the OPENDISK menu item (the last one current) and its scan done.</summary>
    internal static C_Color_commander Main_window(params string[] X_Paths)
    {
        // Both references start as the none links and are then given new objects. The screen is
        // constructed and weakly linked as the main window's F_Screen_ before the main window's
        // own CONSTRUCT runs, the same order the other windows built in these tests keep.
        Ref_obj screen = C_Screen.NoneObj_C_Screen.hard_link, main = C_Color_commander.NoneObj_C_Color_commander.hard_link;
        AL4_object.Object_assign_hard(ref screen, C_Screen.New().Obj);
        ((C_Screen)screen.Obj).Do.CONSTRUCT();
        AL4_object.Object_assign_hard(ref main, C_Color_commander.New().Obj);
        AL4_object.Object_assign_weak(ref ((C_Color_commander)main.Obj.write).F_Screen_, screen.Obj);
        C_Color_commander m = (C_Color_commander)main.Obj;
        m.Do.CONSTRUCT();
        m.Do.M_Show();
        // Each path is opened as its own tab through the menu alias "OPENDISK " followed by the
        // path. The tab opened last is current, which the assert below checks, so X_Paths needs at
        // least one entry.
        foreach (string p in X_Paths)
        {
            m.Write.F_menu_alias = "OPENDISK " + p;
            m.Do.M_do_menu_item();
        }
        C_Directory d = Current(m);
        Assert.Equal(X_Paths[X_Paths.Length - 1], d.F_Path);
        // M_Refresh is called on every round until F_finished_1 reports the scan done.
        Assert.True(Pump(() => { d.Do.M_Refresh(); return d.F_finished_1; }));
        return m;
    }

    /// <summary>
    /// The current tab's object, taken as a folder view; in every test the current tab shows a
    /// folder the test made.
    /// </summary>
    static C_Directory Current(C_Color_commander X_M) { return (C_Directory)X_M.Do.M_Current_proto().Obj; }

    /// <summary>A key as the form hands it on: F_Key set, then M_do_key_down.</summary>
    static void Key(C_Color_commander X_M, WF.Keys X_Code, bool X_Shift = false, bool X_Ctrl = false)
    {
        // The key record is the form's own F_Key object, overwritten in place. The key code goes
        // in f_Special, Alt is always off and f_Char is empty, so only the key-down path sees a
        // key and no character is typed.
        C_Form.St_key_info k = (C_Form.St_key_info)X_M.F_Key.Obj;
        k.f_Special = (long)X_Code; k.f_Ctrl = X_Ctrl; k.f_Shift = X_Shift; k.f_Alt = false; k.f_Char = "";
        X_M.Do.M_do_key_down();
    }

    /// <summary>
    /// Selection goes through the same wanted-selection path the program uses, and exactly one
    /// entry must end up selected; tests that select two entries call the same methods with the
    /// names joined by a double quote.
    /// </summary>
    static void Select(C_Directory X_D, string X_Name)
    {
        X_D.Do.M_Want_select(X_Name);
        X_D.Do.M_apply_wanted();
        Assert.Equal(1, X_D.F_Selected.Count);
    }

    static void Click(Ref_obj X_Button) { ((WF.Button)((C_Button)X_Button.Obj).Native).PerformClick(); }

    /// <summary>Presses X_Key while a timer answers the modal dialog in X_Dialog once it shows, as a
    /// person would (X_Answer), and cancels it should it stay open 10 s, so the test ends.</summary>
    static void Key_with_dialog(C_Color_commander X_M, WF.Keys X_Key, Func<Ref_obj> X_Dialog, Action<C_Form> X_Answer, Func<C_Form, Ref_obj> X_Cancel, bool X_Shift = false)
    {
        // A WinForms timer ticks on the UI thread, so its ticks arrive through the modal dialog's
        // own message loop while Key is still inside the key handler. shown stays null until the
        // dialog is first seen visible, and X_Answer runs on that tick only. If the dialog is
        // still open 10 s later, its cancel button is clicked on every later tick.
        WF.Timer t = new WF.Timer { Interval = 50 };
        Stopwatch shown = null;
        t.Tick += (s, e) =>
        {
            Ref_obj r = X_Dialog();
            if (AL4_system.Is_none(r) || !((C_Form)r.Obj).Do.M_Visible()) return;
            if (shown == null) { shown = Stopwatch.StartNew(); X_Answer((C_Form)r.Obj); }
            else if (shown.ElapsedMilliseconds > 10000) Click(X_Cancel((C_Form)r.Obj));
        };
        t.Start();
        // The timer is stopped even when the key handler throws, and the assert then proves the
        // dialog showed at all.
        try { Key(X_M, X_Key, X_Shift); } finally { t.Stop(); }
        Assert.NotNull(shown);
    }

    /// <summary>Picks the other tab's folder X_Path in the first target line and presses OK.</summary>
    static void Choose_target(C_Form X_Target, string X_Path)
    {
        // If X_Path is not among the combo's items, IndexOf gives -1, and setting SelectedIndex to
        // -1 leaves nothing chosen before OK is pressed.
        C_Target t = (C_Target)X_Target;
        WF.ComboBox combo = (WF.ComboBox)((C_Combo)t.F_Target_1.Obj).Native;
        combo.SelectedIndex = combo.Items.IndexOf(X_Path);
        Click(t.F_Button_OK);
    }

    /// <summary>
    /// With Main_window(to, from), the from tab is current and to is the other tab. g.txt has no
    /// clash, so it is copied and also stays in from. f.txt exists in both folders, so the
    /// overwrite question must appear, and until OVERWRITE is clicked the target still holds "old".
    /// </summary>
    [Fact]
    public void F5_copies_to_the_other_tab_and_overwrites_a_clash_when_told()
    {
        File.WriteAllText(from + "f.txt", "new");
        File.WriteAllText(to + "f.txt", "old");
        File.WriteAllText(from + "g.txt", "other");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(to, from);
            C_Directory d = Current(m);
            Select(d, "g.txt");
            Key_with_dialog(m, WF.Keys.F5, () => m.F_Select_target, f => Choose_target(f, to), f => ((C_Target)f).F_Button_cancel);
            Assert.True(Pump(() => File.Exists(to + "g.txt")));
            Assert.Equal("other", File.ReadAllText(to + "g.txt"));
            Assert.True(File.Exists(from + "g.txt"));

            Select(d, "f.txt");
            Key_with_dialog(m, WF.Keys.F5, () => m.F_Select_target, f => Choose_target(f, to), f => ((C_Target)f).F_Button_cancel);
            // The question shows after Key_with_dialog has returned, so it is awaited by polling
            // its visibility.
            Assert.True(Pump(() => !AL4_system.Is_none(m.F_Ask_overwrite) && ((C_Ask_overwrite)m.F_Ask_overwrite.Obj).Do.M_Visible()));
            Assert.Equal("old", File.ReadAllText(to + "f.txt"));
            C_Ask_overwrite ask = (C_Ask_overwrite)m.F_Ask_overwrite.Obj;
            // The OVERWRITE button is found among the question window's children by its alias;
            // First throws if no child button carries it.
            C_Button overwrite = Enumerable.Range(0, ask.F_Child.Count).Select(i => ask.F_Child.get_obj(i).Obj as C_Button)
                .First(b => b != null && b.F_Alias == "OVERWRITE");
            ((WF.Button)overwrite.Native).PerformClick();
            Assert.True(Pump(() => File.ReadAllText(to + "f.txt") == "new"));
        });
    }

    /// <summary>
    /// to is the only tab, so it is current. The clipboard holds a.txt, which already lives in to,
    /// and b.txt from the other folder: the paste must name a.txt's copy "a (2).txt" and keep
    /// b.txt's own name.
    /// </summary>
    [Fact]
    public void Ctrl_V_pastes_a_copy_beside_its_original_and_a_file_from_another_folder_under_its_own_name()
    {
        File.WriteAllText(to + "a.txt", "a");
        File.WriteAllText(from + "b.txt", "b");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(to);
            DynAStr files = new DynAStr();
            files.Add(to + "a.txt");
            files.Add(from + "b.txt");
            C_Clipboard.M_Files_to_clipboard(files, 0);
            // V with Ctrl held and without Shift.
            Key(m, WF.Keys.V, false, true);
            Assert.True(Pump(() => File.Exists(to + "a (2).txt") && File.Exists(to + "b.txt")));
            Assert.Equal("a", File.ReadAllText(to + "a (2).txt"));
            Assert.Equal("b", File.ReadAllText(to + "b.txt"));
        });
    }

    /// <summary>
    /// The copy window is made up front through M_provide_copy_progress, so "BELL" can be added to
    /// its F_on_end list before F5 starts the copy.
    /// </summary>
    [Fact]
    public void Ring_a_bell_message_made_at_the_end_of_a_copy_stays_until_OK()
    {
        File.WriteAllText(from + "g.txt", "other");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(to, from);
            C_Directory d = Current(m);
            d.Do.M_provide_copy_progress();
            C_Copy_move copy = (C_Copy_move)m.F_Copy_progress.Obj;
            copy.F_on_end.Add("BELL");
            Select(d, "g.txt");
            Key_with_dialog(m, WF.Keys.F5, () => m.F_Select_target, f => Choose_target(f, to), f => ((C_Target)f).F_Button_cancel);
            // M_handle_tick hides the copy window, then shows the message it holds in a local only.
            Assert.True(Pump(() => File.Exists(to + "g.txt") && !copy.Do.M_Visible()));
            // About 200 ms of message processing, 20 rounds of 10 ms, lets the message appear
            // after the copy window has gone.
            for (int i = 0; i < 20; i++) { WF.Application.DoEvents(); Thread.Sleep(10); }
            // The message is found among the open native windows by its owner object; Single fails
            // when there is none or more than one.
            C_Non_modal_message bell = WF.Application.OpenForms.OfType<C_Form.Native_window>().Select(f => f.Owner_obj).OfType<C_Non_modal_message>().Single();
            Assert.True(bell.Do.M_Visible() && !bell.Erased);
            Click(bell.F_Button_ok);
            // Only the OK click closes it; the assert above has already seen it still up after the
            // copy ended.
            Assert.True(Pump(() => bell.Erased));
        });
    }

    /// <summary>
    /// A message with F_Max_show_time 1 is placed under the cursor. After 2 s of pumping it must
    /// still be visible, and once the cursor moves 50 px past its bottom-right corner it must
    /// close.
    /// </summary>
    [Fact]
    public void End_message_whose_time_ran_out_under_the_mouse_closes_once_the_mouse_leaves()
    {
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(from);
            Ref_obj r = C_Non_modal_message.NoneObj_C_Non_modal_message.hard_link;
            AL4_object.Object_assign_hard(ref r, C_Non_modal_message.New().Obj);
            C_Non_modal_message msg = (C_Non_modal_message)r.Obj;
            msg.F_Text = "Operation finished";
            AL4_object.Object_assign_weak(ref msg.F_Screen_, m.F_Screen_.Obj);
            msg.F_Max_show_time = 1;
            msg.Do.CONSTRUCT();
            msg.Do.M_Show();
            WF.Form w = msg.native_;
            // This moves the real mouse cursor to the centre of the message window.
            WF.Cursor.Position = new System.Drawing.Point(w.Left + w.Width / 2, w.Top + w.Height / 2);
            Stopwatch t = Stopwatch.StartNew();
            // Used as a 2 s wait; the result is not checked.
            Pump(() => t.ElapsedMilliseconds > 2000);
            Assert.True(msg.Do.M_Visible());
            WF.Cursor.Position = new System.Drawing.Point(w.Right + 50, w.Bottom + 50);
            Assert.True(Pump(() => !msg.Do.M_Visible()));
        });
    }

    /// <summary>
    /// One hundred files sit in one folder, which is copied by selecting the folder entry. The
    /// report is found the same way as in the bell test, and only the start of its text is
    /// compared.
    /// </summary>
    [Fact]
    public void Copy_of_a_hundred_files_ends_with_the_done_report()
    {
        Directory.CreateDirectory(from + "many");
        for (int i = 0; i < 100; i++) File.WriteAllText(from + "many" + S + i + ".txt", "x");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(to, from);
            C_Directory d = Current(m);
            d.Do.M_provide_copy_progress();
            C_Copy_move copy = (C_Copy_move)m.F_Copy_progress.Obj;
            Select(d, "many" + S);
            Key_with_dialog(m, WF.Keys.F5, () => m.F_Select_target, f => Choose_target(f, to), f => ((C_Target)f).F_Button_cancel);
            Assert.True(Pump(() => File.Exists(to + "many" + S + "99.txt") && !copy.Do.M_Visible()));
            for (int i = 0; i < 20; i++) { WF.Application.DoEvents(); Thread.Sleep(10); }
            C_Non_modal_message report = WF.Application.OpenForms.OfType<C_Form.Native_window>().Select(f => f.Owner_obj).OfType<C_Non_modal_message>().Single();
            Assert.StartsWith("Done. 10", report.F_Text);
        });
    }

    /// <summary>
    /// The folder entry is selected by name with its trailing separator. The move counts as done
    /// once the file sits under to and the source folder no longer exists.
    /// </summary>
    [Fact]
    public void F6_moves_a_folder_to_the_other_tab()
    {
        Directory.CreateDirectory(from + "sub");
        File.WriteAllText(from + "sub" + S + "g.txt", "inner");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(to, from);
            Select(Current(m), "sub" + S);
            Key_with_dialog(m, WF.Keys.F6, () => m.F_Select_target, f => Choose_target(f, to), f => ((C_Target)f).F_Button_cancel);
            Assert.True(Pump(() => File.Exists(to + "sub" + S + "g.txt") && !Directory.Exists(from + "sub")));
            Assert.Equal("inner", File.ReadAllText(to + "sub" + S + "g.txt"));
        });
    }

    [Fact]
    public void Copy_over_a_leftover_part_of_another_file_starts_from_the_first_byte()
    {
        // The bytes run 0, 1, …, 250, 0, … Since 1048576 = 251 × 4177 + 149, the byte at one MiB
        // is 149, not 0. The 1 MiB leftover is all 0x55, so a copy that kept or shifted any part
        // of it would not equal data.
        byte[] data = Enumerable.Range(0, 3 * 1048576).Select(i => (byte)(i % 251)).ToArray();
        File.WriteAllBytes(from + "big.bin", data);
        File.WriteAllBytes(to + "big.bin.part", Enumerable.Repeat((byte)0x55, 1048576).ToArray());
        Program_start.Run_ui(() =>
        {
            // The copy worker as C_Copy_move joins it: the leftover cannot be continued, the user
            // agrees to copy from the start.
            Ref_obj copy = C_Copy_in_thread.NoneObj_C_Copy_in_thread.hard_link;
            AL4_object.Object_assign_hard(ref copy, C_Copy_in_thread.New().Obj);
            C_Copy_in_thread w = (C_Copy_in_thread)copy.Obj;
            w.F_Source = from + "big.bin";
            w.F_Dest = to + "big.bin";
            w.Do.CONSTRUCT();
            // Given the none stream, M_Can_continue must give none; M_do_copy must then report
            // true and write the whole source.
            Assert.True(AL4_system.Is_none(w.Do.M_Can_continue(C_Stream.NoneObj_C_Stream.hard_link)));
            Assert.True(w.Do.M_do_copy());
            Assert.Equal(data, File.ReadAllBytes(to + "big.bin"));
        });
    }

    /// <summary>
    /// Del must move r.txt into the trash in the freedesktop layout: the content under Trash/files,
    /// and a .trashinfo under Trash/info whose Path= line names the original file. Shift+Del on
    /// p.txt must leave nothing in the trash.
    /// </summary>
    [Fact]
    public void Del_puts_a_file_in_the_trash_and_shift_del_deletes_for_good()
    {
        File.WriteAllText(from + "r.txt", "recycled");
        File.WriteAllText(from + "p.txt", "permanent");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(from);
            C_Directory d = Current(m);
            Select(d, "r.txt");
            Key(m, WF.Keys.Delete);
            Assert.True(Pump(() => !File.Exists(from + "r.txt")));
            Assert.Equal("recycled", File.ReadAllText(root + "data/Trash/files/r.txt"));
            Assert.Contains("Path=" + from + "r.txt", File.ReadAllText(root + "data/Trash/info/r.txt.trashinfo"));

            // The listing is refreshed until r.txt has left F_Cat, so p.txt is selected from a
            // listing that no longer shows the deleted file.
            Assert.True(Pump(() => { d.Do.M_Refresh(); return d.F_finished_1 && d.F_Cat.IndexOf("r.txt") < 0; }));
            Select(d, "p.txt");
            Key(m, WF.Keys.Delete, true);
            Assert.True(Pump(() => !File.Exists(from + "p.txt")));
            Assert.False(File.Exists(root + "data/Trash/files/p.txt"));
        });
    }

    /// <summary>
    /// Both names are selected at once, joined by a double quote. b.txt is removed by the test
    /// right after the key, so the run meets one missing item and must still delete a.txt before
    /// its window hides.
    /// </summary>
    [Fact]
    public void Del_of_two_files_one_gone_meanwhile_still_trashes_the_other()
    {
        File.WriteAllText(from + "a.txt", "a");
        File.WriteAllText(from + "b.txt", "b");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(from);
            C_Directory d = Current(m);
            d.Do.M_Want_select("a.txt\"b.txt");
            d.Do.M_apply_wanted();
            Key(m, WF.Keys.Delete);
            // The selection is queued last first: b.txt, which goes meanwhile, then a.txt.
            File.Delete(from + "b.txt");
            // The Del key handler has made the delete window by this point.
            C_Delete w = (C_Delete)m.F_Delete_progress.Obj;
            Assert.True(Pump(() => !w.Do.M_Visible()));
            Assert.False(File.Exists(from + "a.txt"));
        });
    }

    /// <summary>
    /// The delete run is stepped by hand: M_timer is called directly instead of waiting for the
    /// window's timer.
    /// </summary>
    [Fact]
    public void Pause_in_a_delete_run_keeps_the_timer_off_until_continue()
    {
        File.WriteAllText(from + "a.txt", "a");
        File.WriteAllText(from + "b.txt", "b");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(from);
            C_Directory d = Current(m);
            d.Do.M_Want_select("a.txt\"b.txt");
            d.Do.M_apply_wanted();
            Key(m, WF.Keys.Delete);
            C_Delete w = (C_Delete)m.F_Delete_progress.Obj;
            // Pause is clicked while the run's first item is under way.
            w.Native.BeginInvoke((Action)(() => Click(w.F_Button_pause)));
            w.Do.M_timer();
            Assert.True(w.F_Paused);
            // While the run is paused its timer must be off; Continue then lets the run delete
            // both files.
            Assert.False(((C_Timer)w.F_Timer.Obj).Do.M_Active());
            Click(w.F_Button_continue);
            Assert.True(Pump(() => !File.Exists(from + "a.txt") && !File.Exists(from + "b.txt")));
        });
    }

    /// <summary>
    /// The new name is put into the memo's native text box before OK is clicked.
    /// </summary>
    [Fact]
    public void F2_renames_the_selected_file()
    {
        File.WriteAllText(from + "a.txt", "text");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(from);
            Select(Current(m), "a.txt");
            Key_with_dialog(m, WF.Keys.F2, () => m.F_Rename, f =>
            {
                C_Rename r = (C_Rename)f;
                ((C_Memo)r.F_Memo.Obj).Native.Text = "b.txt";
                Click(r.F_Button_ok);
            }, f => ((C_Rename)f).F_Button_cancel);
            Assert.True(File.Exists(from + "b.txt"));
            Assert.False(File.Exists(from + "a.txt"));
            Assert.Equal("text", File.ReadAllText(from + "b.txt"));
        });
    }

    [Fact]
    public void Rename_name_hash_tells_apart_names_that_end_alike()
    {
        // The two names differ only in their first character.
        Assert.NotEqual(C_Rename.M_hash_12("a.txt"), C_Rename.M_hash_12("b.txt"));
    }

    /// <summary>
    /// Same pattern as F2: the name is written into the native edit and OK is clicked, after which
    /// the folder must exist under from.
    /// </summary>
    [Fact]
    public void F7_makes_the_folder_typed_in()
    {
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(from);
            Key_with_dialog(m, WF.Keys.F7, () => m.F_Make_dir, f =>
            {
                C_Make_dir md = (C_Make_dir)f;
                ((C_Edit)md.F_Edit_name.Obj).Native.Text = "made";
                Click(md.F_Button_OK);
            }, f => ((C_Make_dir)f).F_Button_cancel);
            Assert.True(Directory.Exists(from + "made"));
        });
    }

    /// <summary>A timer that presses the default button (Yes, OK) of each question or message M_ask and
    /// M_message show, as a person answers them; with X_No, the cancel button (No) instead.</summary>
    static WF.Timer Answer_questions(bool X_No = false)
    {
        // Each tick walks a copy of the open-forms list, because a click can close a form while
        // the list is being walked. Only visible dialogs of the C_Dialog_common kind that have an
        // accept button are answered. The timer runs until the caller stops it, and every caller
        // does so in a finally block.
        WF.Timer t = new WF.Timer { Interval = 50 };
        t.Tick += (o, e) =>
        {
            foreach (C_Form.Native_window f in WF.Application.OpenForms.OfType<C_Form.Native_window>().ToList())
                if (f.Visible && f.Owner_obj is C_Dialog_common && f.AcceptButton != null) ((WF.Button)(X_No ? f.CancelButton : f.AcceptButton)).PerformClick();
        };
        t.Start();
        return t;
    }

    /// <summary>
    /// M_copy_to starts the copy without the target dialog, so the copy window is up when M_Close
    /// is called. With No answered the window must stay open; with Yes it must close, which is
    /// awaited through Pump.
    /// </summary>
    [Fact]
    public void Closing_the_main_window_during_a_copy_stays_open_on_No_and_closes_on_Yes()
    {
        File.WriteAllText(from + "g.txt", "other");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(to, from);
            C_Directory d = Current(m);
            Select(d, "g.txt");
            d.Do.M_copy_to(to, true);
            Assert.True(m.F_Copy_progress.Obj.Do.M_Visible());
            WF.Timer t = Answer_questions(true);
            try { m.Do.M_Close(); } finally { t.Stop(); }
            Assert.False(m.F_is_closed);
            t = Answer_questions();
            try { m.Do.M_Close(); Assert.True(Pump(() => m.F_is_closed)); } finally { t.Stop(); }
        });
    }

    /// <summary>
    /// Two folders are selected together, one empty and one holding a file; the menu alias is used
    /// exactly as spelled, and every question is answered Yes.
    /// </summary>
    [Fact]
    public void Delete_empty_subdirectories_removes_the_empty_one_and_keeps_the_full_one()
    {
        Directory.CreateDirectory(from + "empty");
        Directory.CreateDirectory(from + "full");
        File.WriteAllText(from + "full" + S + "x.txt", "x");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(from);
            C_Directory d = Current(m);
            d.Do.M_Want_select("empty" + S + "\"" + "full" + S);
            d.Do.M_apply_wanted();
            Assert.Equal(2, d.F_Selected.Count);
            WF.Timer t = Answer_questions();
            try { d.Do.M_Menu_item("DEL_EMPTY_SUBIRS"); Assert.True(Pump(() => !Directory.Exists(from + "empty"))); }
            finally { t.Stop(); }
            Assert.True(File.Exists(from + "full" + S + "x.txt"));
        });
    }

    [Fact]
    public void Delete_older_files_without_recursion_keeps_the_files_in_subfolders()
    {
        Directory.CreateDirectory(from + "top" + S + "sub");
        File.WriteAllText(from + "top" + S + "a.old", "a");
        File.WriteAllText(from + "top" + S + "sub" + S + "b.old", "b");
        // Both files get a last-write time far in the past, so both count as old; with Recursive
        // off, only the one directly inside top may go.
        File.SetLastWriteTime(from + "top" + S + "a.old", new DateTime(2000, 1, 1));
        File.SetLastWriteTime(from + "top" + S + "sub" + S + "b.old", new DateTime(2000, 1, 1));
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(from);
            C_Directory d = Current(m);
            Select(d, "top" + S);
            // The "Files elder..." dialog answered as a person does: Recursive unchecked, then Start.
            WF.Timer t = new WF.Timer { Interval = 50 };
            // The tick stops its own timer before acting, so the dialog is answered exactly once:
            // Recursive cleared, then Start.
            t.Tick += (o, e) =>
            {
                if (AL4_system.Is_none(m.F_Dialog_del_by_age)) return;
                C_Select_age a = (C_Select_age)m.F_Dialog_del_by_age.Obj;
                if (!a.Do.M_Visible()) return;
                t.Stop();
                ((WF.CheckBox)((C_Checkbox)a.F_Recursive.Obj).Native).Checked = false;
                Click(a.F_B_Start);
            };
            WF.Timer q = Answer_questions();
            t.Start();
            try
            {
                d.Do.M_Menu_item("DEL_OLD");
                // Read after M_Menu_item has returned, by which time the dialog object has been
                // made.
                C_Select_age a = (C_Select_age)m.F_Dialog_del_by_age.Obj;
                Assert.True(Pump(() => !a.Do.M_Visible() && !File.Exists(from + "top" + S + "a.old")));
                // The delete window has had its time for whatever the scan queued.
                Stopwatch w = Stopwatch.StartNew();
                // A further 2 s of message processing, with the result ignored, so any deletion
                // queued for the subfolder would have happened before the check below.
                Pump(() => w.ElapsedMilliseconds > 2000);
            }
            finally { t.Stop(); q.Stop(); }
            Assert.True(File.Exists(from + "top" + S + "sub" + S + "b.old"), "b.old in the subfolder was deleted");
        });
    }

    /// <summary>Options > Search duplicates... with its folder list as it opens, run to the end.</summary>
    static C_Search_dupes Search_dupes(C_Color_commander X_M)
    {
        // The dialog opens through the SEARCH_DUPES menu alias with its default folder list, and
        // Start is clicked with questions answered. The helper returns only after F_finished is
        // set, so callers read F_found as the finished result.
        X_M.Write.F_menu_alias = "SEARCH_DUPES";
        X_M.Do.M_do_menu_item();
        C_Search_dupes s = (C_Search_dupes)X_M.F_Search_dupes_dlg.Obj;
        WF.Timer t = Answer_questions();
        try { Click(s.F_B_Start); Assert.True(Pump(() => s.F_finished)); }
        finally { t.Stop(); }
        return s;
    }

    [Fact]
    public void Search_duplicates_by_size_and_content_lists_the_identical_pair()
    {
        // A seeded Random gives the same bytes on every run. three.bin has the same size as the
        // pair but differs in the lowest bit of its first byte, so only the content comparison can
        // leave it out.
        byte[] data = new byte[3000];
        new Random(1).NextBytes(data);
        File.WriteAllBytes(from + "one.bin", data);
        File.WriteAllBytes(from + "two.bin", data);
        data[0] ^= 1;
        File.WriteAllBytes(from + "three.bin", data);
        Program_start.Run_ui(() =>
        {
            C_Search_dupes s = Search_dupes(Main_window(from));
            var found = Enumerable.Range(0, s.F_found.Count).Select(i => ((C_Sorted_files.St_file)s.F_found.get_obj(i).Obj).f_Path).ToList();
            Assert.Contains(from + "one.bin", found);
            Assert.Contains(from + "two.bin", found);
            Assert.DoesNotContain(from + "three.bin", found);
        });
    }

    [Fact]
    public void Delete_on_a_clicked_duplicates_row_moves_that_file_to_the_trash()
    {
        // Two zero-filled files of equal size are duplicates of each other.
        byte[] data = new byte[3000];
        File.WriteAllBytes(from + "one.bin", data);
        File.WriteAllBytes(from + "two.bin", data);
        Program_start.Run_ui(() =>
        {
            C_Search_dupes s = Search_dupes(Main_window(from));
            // A left click on two.bin's row as the table takes it, then Delete as the dialog's keys go.
            C_Paint_table table = (C_Paint_table)s.F_Table_found.Obj;
            int row = Enumerable.Range(0, s.F_found.Count).First(i => ((C_Sorted_files.St_file)s.F_found.get_obj(i).Obj).f_Path == from + "two.bin");
            // The click lands in the middle of the row: the row index, plus one when a header line
            // is shown, times the line height, plus half a line. With a 20 px line, a header and
            // row 1, y = (1 + 1) × 20 + 10 = 50.
            int lh = table.Do.M_line_px(), y = (row + (table.F_Show_header ? 1 : 0)) * lh + lh / 2;
            // OnMouseDown is protected, so it is reached through reflection on Control, with the
            // table's native control as the target.
            typeof(WF.Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(table.Native, new object[] { new WF.MouseEventArgs(WF.MouseButtons.Left, 1, 50, y, 0) });
            // Delete goes straight to the dialog's key handler as a key-down event, with no sender
            // object.
            s.Do.On_key(new WF.KeyEventArgs(WF.Keys.Delete), null, C_Form.Ev.key_down);
            Assert.False(File.Exists(from + "two.bin"));
            Assert.True(File.Exists(from + "one.bin"));
            // The deleted file's bytes must turn up unchanged in the trash under its own name.
            Assert.Equal(data, File.ReadAllBytes(root + "data/Trash/files/two.bin"));
        });
    }

    [Fact]
    public void Long_operation_window_goes_once_the_duplicates_search_has_returned()
    {
        // Identical files compared byte by byte, each step short: the search lasts past the half second the
        // window waits for (about 2 s here).
        byte[] data = new byte[64 << 10];
        // 40 identical files of 64 KiB (65536 bytes) each, placed directly in from.
        for (int i = 0; i < 40; i++) File.WriteAllBytes(from + i + ".bin", data);
        Program_start.Run_ui(() =>
        {
            C_Search_dupes s = Search_dupes(Main_window(from));
            Assert.Equal(41, s.F_found.Count);
            // Search_dupes returns only once the search has finished, so by then the
            // long-operation window must be hidden.
            Assert.False(((C_Long_operation)s.Long_op.Obj).Do.M_Visible());
        });
    }

    /// <summary>
    /// With Shift, F7 opens the same dialog with F_Create_file set, which the first assert checks.
    /// </summary>
    [Fact]
    public void Shift_F7_dialog_grows_to_hold_its_controls_apart()
    {
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(from);
            string bad = null;
            Key_with_dialog(m, WF.Keys.F7, () => m.F_Make_dir, f =>
            {
                WF.Application.DoEvents();
                // DoEvents first lets the dialog lay out. Then every visible control's bounds are
                // taken, and a control is listed when it pokes out of the client area or overlaps
                // any other; the dialog is then cancelled.
                System.Drawing.Rectangle[] r = f.Native.Controls.Cast<WF.Control>().Where(n => n.Visible).Select(n => n.Bounds).ToArray();
                bad = string.Join(" ", r.Where((b, i) => !f.Native.ClientRectangle.Contains(b) || r.Where((o, j) => j != i && o.IntersectsWith(b)).Any()));
                Click(((C_Make_dir)f).F_Button_cancel);
            }, f => ((C_Make_dir)f).F_Button_cancel, true);
            Assert.True(((C_Make_dir)m.F_Make_dir.Obj).F_Create_file);
            // An empty string means no control was listed; bad stays null only if the answer never
            // ran, which Key_with_dialog's own assert reports first.
            Assert.Equal("", bad);
        });
    }

    [Fact]
    public void Open_by_keeps_every_command_when_one_is_made_default()
    {
        File.WriteAllText(from + "a.txt", "text");
        // The associations file is written before the window starts, listing three commands for
        // txt in the order zed, mid, abc.
        string ini = root + "config" + S + "ColorCommander" + S + "Associations.ini";
        Directory.CreateDirectory(Path.GetDirectoryName(ini));
        File.WriteAllText(ini, "[txt]\r\n(zed)=true\r\n(mid)=true\r\n(abc)=true\r\n");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window(from);
            C_Directory d = Current(m);
            Select(d, "a.txt");
            // The open-by dialog shows the three commands; the second is clicked and made the default,
            // saved, and the dialog cancelled.
            WF.Timer t = new WF.Timer { Interval = 50 };
            bool answered = false;
            t.Tick += (o, e) =>
            {
                C_Open_by ob = WF.Application.OpenForms.OfType<C_Form.Native_window>().Select(f => f.Owner_obj).OfType<C_Open_by>().FirstOrDefault();
                // answered keeps later ticks from acting a second time once the dialog has been
                // handled.
                if (ob == null || answered || !ob.Do.M_Visible()) return;
                answered = true;
                ((C_Paint_table)ob.F_View.Obj).Do.M_Set_current_line(1);
                ((WF.CheckBox)((C_Checkbox)ob.F_Default.Obj).Native).Checked = true;
                Click(ob.F_Button_save);
                Click(ob.F_Button_cancel);
            };
            t.Start();
            try { d.Do.M_open_with(); } finally { t.Stop(); }
            Assert.True(answered);
        });
        // Read after Run_ui has returned. The saved file must keep all three commands: the starred
        // default (mid) first, then the others in name order, abc before zed, with their values
        // now quoted.
        string[] lines = File.ReadAllLines(ini).Select(l => l.Trim()).Where(l => l != "").ToArray();
        Assert.Equal(new[] { "[txt]", "*(mid)=\"true\"", "(abc)=\"true\"", "(zed)=\"true\"" }, lines);
    }
}
