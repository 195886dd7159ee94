using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using AL4;
using EvviTor;
using Xunit;
using WF = System.Windows.Forms;

// Three slips, checked through the jobs they broke: the Make folder dialog keeps the controls its
// CONSTRUCT assigns by ref, Find descends into subfolders, and the delete window gets back the
// bounds it saved.
public class SlipsTests : IDisposable
{
    readonly string dir;

    public SlipsTests()
    {
        Program_start.Init_classes();
        dir = Path.Combine(Path.GetTempPath(), "slips_test_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(dir);
    }

    public void Dispose()
    {
        try { Directory.Delete(dir, true); } catch (Exception) { }
    }

    /// <summary>Lets the windows' timers run until X_Done holds, for at most 20 s.</summary>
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

    /// <summary>The main window on its screen, as C_Color_commander.M_Main makes it.</summary>
    static C_Color_commander Main_window()
    {
        Ref_obj screen = C_Screen.NoneObj_C_Screen.hard_link, main = C_Color_commander.NoneObj_C_Color_commander.hard_link;
        AL4_object.Object_assign_hard(ref screen, C_Screen.New().Obj);
        ((C_Screen)screen.Obj).Do.CONSTRUCT();
        AL4_object.Object_assign_hard(ref main, C_Color_commander.New().Obj);
        AL4_object.Object_assign_weak(ref ((C_Color_commander)main.Obj.write).F_Screen_, screen.Obj);
        return (C_Color_commander)main.Obj;
    }

    [Fact]
    public void Make_folder_dialog_creates_the_folder_typed_in_it()
    {
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window();
            C_Directory d = (C_Directory)C_Directory.M_New_dir(m.hard_link, dir).Obj;
            Assert.True(Pump(() => { d.Do.M_Refresh(); return d.F_finished_1; }));
            // The dialog is modal: a timer types the name into its edit and presses its OK button
            // (and, should the dialog stay, its Cancel button after 10 s, so the test ends).
            WF.Timer t = new WF.Timer { Interval = 50 };
            Stopwatch shown = null;
            t.Tick += (s, e) =>
            {
                if (AL4_system.Is_none(m.F_Make_dir) || !((C_Make_dir)m.F_Make_dir.Obj).Do.M_Visible()) return;
                C_Make_dir md = (C_Make_dir)m.F_Make_dir.Obj;
                if (shown == null)
                {
                    shown = Stopwatch.StartNew();
                    ((C_Edit)md.F_Edit_name.Obj).Native.Text = "made";
                    ((WF.Button)((C_Button)md.F_Button_OK.Obj).Native).PerformClick();
                }
                else if (shown.ElapsedMilliseconds > 10000) ((WF.Button)((C_Button)md.F_Button_cancel.Obj).Native).PerformClick();
            };
            t.Start();
            d.Do.M_make_dir_file(false);
            t.Stop();
            Assert.True(Directory.Exists(dir + "made"));
        });
    }

    [Fact]
    public void Find_lists_a_file_two_folders_down()
    {
        string deep = dir + "a" + Path.DirectorySeparatorChar + "b" + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(deep);
        File.WriteAllText(deep + "deep.txt", "found");
        Program_start.Run_ui(() =>
        {
            C_Color_commander m = Main_window();
            // The find window as C_Color_commander.M_Find_files makes it.
            AL4_object.Object_assign_hard(ref ((C_Color_commander)m.write).F_Find, C_Find.New().Obj);
            C_Find f = (C_Find)m.F_Find.Obj;
            AL4_object.Object_assign_weak(ref ((C_Find)f.write).F_Main_, m);
            AL4_object.Object_assign_weak(ref ((C_Find)f.write).F_Screen_, m.F_Screen_.Obj);
            f.Do.CONSTRUCT();
            ((C_Combo)f.F_Search_in.Obj).Do.M_Select(0);
            ((C_Edit)f.F_Path_search_in.Obj).Do.M_Set_text(dir);
            ((C_Edit)f.F_File_name_pattern.Obj).Native.Text = "deep.txt";
            f.Do.M_Show();
            ((WF.Button)((C_Button)f.F_Button_search.Obj).Native).PerformClick();
            Assert.True(Pump(() => f.F_Results.Count > 0 && !f.F_in_search));
            C_Find.St_row row = (C_Find.St_row)f.F_Results.get_obj(0).Obj;
            Assert.Equal("deep.txt", row.f_Name);
            Assert.Equal(deep, C_String_functions.M_Trailing_slash(row.f_Path));
        });
    }

    [Fact]
    public void Delete_window_gets_back_the_bounds_it_saved()
    {
        string session = "slips_" + Guid.NewGuid().ToString("N");
        Rectangle saved = new Rectangle(30, 40, 320, 210);
        Program_start.Run_ui(() =>
        {
            // The delete window as C_Directory.M_delete_selected makes it, on a main window of a session.
            C_Delete Delete_window()
            {
                C_Color_commander m = Main_window();
                m.F_Session_ID = session;
                AL4_object.Object_assign_hard(ref ((C_Color_commander)m.write).F_Delete_progress, C_Delete.New().Obj);
                C_Delete w = (C_Delete)m.F_Delete_progress.Obj;
                AL4_object.Object_assign_weak(ref ((C_Delete)w.write).F_Screen_, m.F_Screen_.Obj);
                AL4_object.Object_assign_weak(ref ((C_Delete)w.write).F_Main_, m);
                w.Do.CONSTRUCT();
                return w;
            }
            C_Delete first = Delete_window();
            first.Do.M_Show();
            first.Native.Bounds = saved;
            first.Do.M_moved();
            first.Do.M_Hide();
            // The height is the window's own (M_Auto_height); place and width come back.
            Rectangle back = Delete_window().Native.Bounds;
            Assert.Equal(saved.Location, back.Location);
            Assert.Equal(saved.Width, back.Width);
        });
    }
}
