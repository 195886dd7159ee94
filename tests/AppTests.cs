/*
 * Each test gets a fresh temporary folder, builds the main window on a screen, and opens a folder
 * panel on part of that folder. It then drives the panel's commands and checks the files on disk
 * and the panel's lists. The folder is made in the constructor and removed in Dispose. Every test
 * body runs inside Program_start.Run_ui, and Pump waits for work that finishes only while the
 * message loop is pumped.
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

// The program's own classes through the panel's own commands: a folder panel lists a
// folder and sorts it, copy and move go through the copy/move window (asking about a clash with
// C_Ask_overwrite), and delete goes through the delete window to the trash or for good.
public class AppTests : IDisposable
{
    /// <summary>
    /// Ends with a directory separator, so the tests build paths by plain concatenation. The GUID
    /// gives each test instance its own folder.
    /// </summary>
    readonly string dir;

    public AppTests()
    {
        Program_start.Init_classes();
        dir = Path.Combine(Path.GetTempPath(), "app_test_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(dir);
    }

    public void Dispose()
    {
        // Errors while removing the folder are swallowed, so cleanup never turns a passed test
        // into a failure.
        try { Directory.Delete(dir, true); } catch (Exception) { }
    }

    /// <summary>Lets the windows' timers run until X_Done holds, for at most 20 s.</summary>
    static bool Pump(Func<bool> X_Done)
    {
        // The condition is checked before each round, so one that already holds returns true at
        // once without pumping. A round is DoEvents plus a 10 ms sleep, so the 20000 ms limit
        // allows at most about 2000 rounds. On timeout it returns false, and callers wrap it in
        // Assert.True.
        Stopwatch w = Stopwatch.StartNew();
        while (!X_Done())
        {
            if (w.ElapsedMilliseconds > 20000) return false;
            WF.Application.DoEvents();
            Thread.Sleep(10);
        }
        return true;
    }

    /// <summary>The main window on its screen, as C_Color_commander.M_Main makes it.</summary>
    static C_Color_commander Main_window()
    {
        // Both references start at the NONE objects' hard links and are then reassigned to new
        // objects. The screen is constructed before the main window is given a link to it.
        Ref_obj screen = C_Screen.NoneObj_C_Screen.hard_link, main = C_Color_commander.NoneObj_C_Color_commander.hard_link;
        AL4_object.Object_assign_hard(ref screen, C_Screen.New().Obj);
        ((C_Screen)screen.Obj).Do.CONSTRUCT();
        AL4_object.Object_assign_hard(ref main, C_Color_commander.New().Obj);
        // The main window gets only a weak link to the screen. The hard link stays in the local
        // screen reference.
        AL4_object.Object_assign_weak(ref ((C_Color_commander)main.Obj.write).F_Screen_, screen.Obj);
        return (C_Color_commander)main.Obj;
    }

    /// <summary>A folder panel of X_Main on X_Path, refreshed until the scan is done.</summary>
    static C_Directory Panel(C_Color_commander X_Main, string X_Path)
    {
        C_Directory d = (C_Directory)C_Directory.M_New_dir(X_Main.hard_link, X_Path).Obj;
        // M_Refresh is called again on every round until F_finished_1 reports the scan done. The
        // test fails if that takes more than 20 s.
        Assert.True(Pump(() => { d.Do.M_Refresh(); return d.F_finished_1; }));
        return d;
    }

    static void Select(C_Directory X_D, string X_Name)
    {
        X_D.Do.M_Want_select(X_Name);
        X_D.Do.M_apply_wanted();
        // F_Selected holds indexes into F_Cat. The check passes only when the selection is exactly
        // the one name.
        Assert.Equal(new[] { X_Name }, Enumerable.Range(0, X_D.F_Selected.Count).Select(i => X_D.F_Cat.get_str((int)X_D.F_Selected.get_int(i))).ToArray());
    }

    static string[] Shown(C_Directory X_D)
    {
        // F_Filtered holds F_Cat indexes in display order, so the result reflects the current sort
        // and filter.
        return Enumerable.Range(0, X_D.F_Filtered.Count).Select(i => X_D.F_Cat.get_str((int)X_D.F_Filtered.get_int(i))).ToArray();
    }

    static C_File_path.St_file_detail Detail(C_Directory X_D, string X_Name)
    {
        // F_Det is looked up by the name's position in F_Cat.
        return (C_File_path.St_file_detail)X_D.F_Det.get_obj(X_D.F_Cat.IndexOf(X_Name)).Obj;
    }

    [Fact]
    public void Folder_panel_lists_sizes_and_dates_and_sorts_by_name_and_by_size()
    {
        // Sizes and times are in different orders. Sizes are a=100, c=200, b=300, while write
        // times run a<b<c. So sorting by name gives a,b,c and sorting by size gives a,c,b.
        File.WriteAllBytes(dir + "b.txt", new byte[300]);
        File.WriteAllBytes(dir + "a.txt", new byte[100]);
        File.WriteAllBytes(dir + "c.txt", new byte[200]);
        File.SetLastWriteTime(dir + "a.txt", new DateTime(2001, 5, 1, 12, 0, 0));
        File.SetLastWriteTime(dir + "b.txt", new DateTime(2010, 5, 1, 12, 0, 0));
        File.SetLastWriteTime(dir + "c.txt", new DateTime(2020, 5, 1, 12, 0, 0));
        Program_start.Run_ui(() =>
        {
            C_Directory d = Panel(Main_window(), dir);
            Assert.Equal(100.0, Detail(d, "a.txt").f_Size);
            Assert.Equal(300.0, Detail(d, "b.txt").f_Size);
            Assert.Equal(200.0, Detail(d, "c.txt").f_Size);
            Assert.True(Detail(d, "a.txt").f_Modified < Detail(d, "b.txt").f_Modified);
            Assert.True(Detail(d, "b.txt").f_Modified < Detail(d, "c.txt").f_Modified);
            d.Do.M_Set_sort_order(0); // BY_NAME
            Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, Shown(d));
            d.Do.M_Set_sort_order(2); // BY_SIZE
            Assert.Equal(new[] { "a.txt", "c.txt", "b.txt" }, Shown(d));
        });
    }

    [Fact]
    public void Filter_chips_hold_the_week_band_for_a_file_three_days_old()
    {
        File.WriteAllText(dir + "new.txt", "n");
        File.WriteAllText(dir + "week.txt", "w");
        File.WriteAllText(dir + "month.txt", "m");
        // The files are about 0, 3 and 20 days old.
        File.SetLastWriteTime(dir + "week.txt", DateTime.Now.AddDays(-3));
        File.SetLastWriteTime(dir + "month.txt", DateTime.Now.AddDays(-20));
        Program_start.Run_ui(() =>
        {
            C_Directory d = Panel(Main_window(), dir);
            d.Do.M_Rebuild_filters(true);
            int[] kinds = Enumerable.Range(0, d.F_All_filters.Count).Select(i => (int)((C_Directory.St_filter_drawn)d.F_All_filters.get_obj(i).Obj).f_Kind).ToArray();
            // Only filter kinds of 7 and above are compared, in the order F_All_filters holds
            // them.
            Assert.Equal(new[] { 7, 8, 9 }, kinds.Where(k => k >= 7));
        });
    }

    [Fact]
    public void Copy_move_window_copies_and_moves_and_asks_before_overwriting()
    {
        string from = dir + "from" + Path.DirectorySeparatorChar, to = dir + "to" + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(from + "sub");
        Directory.CreateDirectory(to);
        File.WriteAllText(from + "f.txt", "first");
        File.WriteAllText(from + "sub" + Path.DirectorySeparatorChar + "g.txt", "inner");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window();
            C_Directory d = Panel(m, from);
            // Reads m.F_Copy_progress on every call instead of keeping the object from one moment.
            C_Copy_move copy_window() => (C_Copy_move)m.F_Copy_progress.Obj;

            // A file is copied: it stays in the source and appears in the target.
            Select(d, "f.txt");
            d.Do.M_copy_to(to, false);
            // Waits both for the copied file and for the copy window's queue to be empty before
            // the next step.
            Assert.True(Pump(() => File.Exists(to + "f.txt") && copy_window().F_Queue.Count == 0));
            Assert.Equal("first", File.ReadAllText(to + "f.txt"));
            Assert.True(File.Exists(from + "f.txt"));

            // A folder is moved with what it holds.
            Select(d, "sub" + Path.DirectorySeparatorChar);
            d.Do.M_move_to(to, false);
            // A move counts as done only when the inner file is in the target and the source
            // folder is gone.
            Assert.True(Pump(() => File.Exists(to + "sub" + Path.DirectorySeparatorChar + "g.txt") && !Directory.Exists(from + "sub")));
            Assert.Equal("inner", File.ReadAllText(to + "sub" + Path.DirectorySeparatorChar + "g.txt"));

            // Copying onto an existing file asks through C_Ask_overwrite; OVERWRITE replaces it.
            File.WriteAllText(from + "f.txt", "second");
            Select(d, "f.txt");
            d.Do.M_copy_to(to, false);
            // Waits until the overwrite question exists (not NONE) and is visible.
            Assert.True(Pump(() => !AL4_system.Is_none(m.F_Ask_overwrite) && ((C_Ask_overwrite)m.F_Ask_overwrite.Obj).Do.M_Visible()));
            // While the question is open, the target still holds the old text.
            Assert.Equal("first", File.ReadAllText(to + "f.txt"));
            C_Ask_overwrite ask = (C_Ask_overwrite)m.F_Ask_overwrite.Obj;
            // The OVERWRITE button is found by its alias among the dialog's children.
            C_Button overwrite = Enumerable.Range(0, ask.F_Child.Count).Select(i => ask.F_Child.get_obj(i).Obj as C_Button)
                .First(b => b != null && b.F_Alias == "OVERWRITE");
            ((WF.Button)overwrite.Native).PerformClick();
            // Once OVERWRITE is clicked, the copy goes on and replaces the content.
            Assert.True(Pump(() => File.ReadAllText(to + "f.txt") == "second"));
        });
    }

    [Fact]
    public void Copy_move_window_copies_a_folder_into_its_own_folder_under_a_new_name()
    {
        string from = dir + "from" + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(from + "sub");
        File.WriteAllText(from + "sub" + Path.DirectorySeparatorChar + "g.txt", "inner");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window();
            C_Directory d = Panel(m, from);
            Select(d, "sub" + Path.DirectorySeparatorChar);
            // Copies the folder into the folder it already sits in. The copy is expected under
            // "sub (2)", and the original stays as it was.
            d.Do.M_copy_to(from, false);
            Assert.True(Pump(() => File.Exists(from + "sub (2)" + Path.DirectorySeparatorChar + "g.txt")));
            Assert.Equal("inner", File.ReadAllText(from + "sub (2)" + Path.DirectorySeparatorChar + "g.txt"));
            Assert.Equal("inner", File.ReadAllText(from + "sub" + Path.DirectorySeparatorChar + "g.txt"));
        });
    }

    [Fact]
    public void Delete_window_recycles_to_the_trash_and_deletes_for_good()
    {
        // XDG_DATA_HOME points into the temporary folder, so the trash is created there. The old
        // value is put back in finally.
        string old = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir + "data");
        string files = dir + "files" + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(files);
        File.WriteAllText(files + "r.txt", "recycled");
        File.WriteAllText(files + "p.txt", "permanent");
        try
        {
            Program_start.Run_ui(() =>
            {
                C_Directory d = Panel(Main_window(), files);
                Select(d, "r.txt");
                d.Do.M_delete_selected("RECYCLE");
                Assert.True(Pump(() => !File.Exists(files + "r.txt")));
                // Follows the freedesktop trash layout: the file goes to Trash/files, and a
                // .trashinfo file in Trash/info records its original Path.
                Assert.Equal("recycled", File.ReadAllText(dir + "data/Trash/files/r.txt"));
                Assert.Contains("Path=" + files + "r.txt", File.ReadAllText(dir + "data/Trash/info/r.txt.trashinfo"));

                    Select(d, "p.txt");
                d.Do.M_delete_selected("PERMANENT_DEL_NO_ASK");
                Assert.True(Pump(() => !File.Exists(files + "p.txt")));
                // A permanent delete leaves nothing in the trash.
                Assert.False(File.Exists(dir + "data/Trash/files/p.txt"));
            });
        }
        finally { Environment.SetEnvironmentVariable("XDG_DATA_HOME", old); }
    }
}
