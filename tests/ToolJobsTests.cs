using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using AL4;
using EvviTor;
using Xunit;
using WF = System.Windows.Forms;

// The tool jobs from the main window (issue 13, jobs.md §2 B 17-21 and D 31-34): find, the folder
// tree, catalog to text, attributes and colours, each started by the main form's own key or menu
// handler on a tab that shows a folder the test makes.
public class ToolJobsTests : IDisposable
{
    static readonly char S = Path.DirectorySeparatorChar;
    readonly string dir, home;

    public ToolJobsTests()
    {
        Program_start.Init_classes();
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
        try { Directory.Delete(Path.GetDirectoryName(dir.TrimEnd(S)), true); } catch (Exception) { }
    }

    static void Run_ui(Action X_Body)
    {
        Exception error = null;
        Thread t = new Thread(() => { try { X_Body(); } catch (Exception e) { error = e; } });
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        t.Join();
        if (error != null) throw new Exception("UI thread failed", error);
    }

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
        Ref_obj screen = C_Screen.NoneObj_C_Screen.hard_link, main = C_Color_commander.NoneObj_C_Color_commander.hard_link;
        AL4_object.Object_assign_hard(ref screen, C_Screen.New().Obj);
        ((C_Screen)screen.Obj).Do.CONSTRUCT();
        AL4_object.Object_assign_hard(ref main, C_Color_commander.New().Obj);
        AL4_object.Object_assign_weak(ref ((C_Color_commander)main.Obj.write).F_Screen_, screen.Obj);
        C_Color_commander m = (C_Color_commander)main.Obj;
        m.Do.CONSTRUCT();
        m.Do.M_Show();
        Menu(m, "OPENDISK " + X_Path);
        C_Directory d = Current(m);
        Assert.Equal(X_Path, d.F_Path);
        Assert.True(Pump(() => { d.Do.M_Refresh(); return d.F_finished_1; }));
        return m;
    }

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
        k.f_Special = (long)X_Code; k.f_Ctrl = X_Ctrl; k.f_Shift = false; k.f_Alt = false; k.f_Char = "";
        X_M.Do.M_do_key_down();
    }

    static void Select(C_Directory X_D, string X_Name)
    {
        X_D.Do.M_Want_select(X_Name);
        X_D.Do.M_apply_wanted();
    }

    static void Click(Ref_obj X_Button) { ((WF.Button)((C_Button)X_Button.Obj).Native).PerformClick(); }

    [Fact]
    public void Scratch()
    {
        Run_ui(() =>
        {
            C_Color_commander m = Main_window(dir);
            for (int i = 0; i < 5; i++) { var w = Stopwatch.StartNew(); WF.Application.DoEvents(); Console.WriteLine("DBG doevents " + w.ElapsedMilliseconds); Thread.Sleep(100); }
            Console.WriteLine("DBG OK");
        });
    }

    [Fact]
    public void Find_files_finds_a_file_by_pattern_two_folders_down()
    {
        string deep = dir + "a" + S + "b" + S;
        Directory.CreateDirectory(deep);
        File.WriteAllText(deep + "deep.txt", "found");
        File.WriteAllText(dir + "other.doc", "not this");
        Run_ui(() =>
        {
            C_Color_commander m = Main_window(dir);
            Menu(m, "FIND_FILES");
            C_Find f = (C_Find)m.F_Find.Obj;
            Assert.True(f.Do.M_Visible());
            Assert.Equal(dir, ((C_Edit)f.F_Path_search_in.Obj).Do.M_Get_text());
            ((C_Edit)f.F_File_name_pattern.Obj).Native.Text = "*.txt";
            Console.WriteLine("DBG in=" + ((C_Combo)f.F_Search_in.Obj).Do.M_Current() + " path=" + ((C_Edit)f.F_Path_search_in.Obj).Do.M_Text());
            Click(f.F_Button_search);
            Pump(() => { Console.WriteLine("DBG " + f.F_Status_text); return !f.F_in_search; });
            Assert.True(Pump(() => f.F_Results.Count > 0 && !f.F_in_search));
            Assert.Equal(1, f.F_Results.Count);
            C_Find.St_row row = (C_Find.St_row)f.F_Results.get_obj(0).Obj;
            Assert.Equal("deep.txt", row.f_Name);
            Assert.Equal(deep, C_String_functions.M_Trailing_slash(row.f_Path));
        });
    }
}
