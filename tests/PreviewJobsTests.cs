using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using AL4;
using EvviTor;
using Xunit;
using WF = System.Windows.Forms;

// The previews in the right-hand area of the file list and the disk monitor,
// each reached from the main form as a person reaches it: a tab on a folder the test
// makes, the selection moved with keys, then what the form shows.
public class PreviewJobsTests : IDisposable
{
    static readonly char S = Path.DirectorySeparatorChar;
    readonly string dir, home;

    public PreviewJobsTests()
    {
        Program_start.Init_classes();
        string root = Path.Combine(Path.GetTempPath(), "preview_jobs_" + Guid.NewGuid().ToString("N")) + S;
        dir = root + "files" + S;
        home = root + "home" + S;
        Directory.CreateDirectory(dir);
        Directory.CreateDirectory(home);
        // The settings folder (special dir 26) goes to the temp home.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home + ".config");
        File.WriteAllText(dir + "a.txt", "first line of the text\nsecond line\n");
        using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(40, 30))
        {
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b)) g.Clear(System.Drawing.Color.Red);
            b.Save(dir + "b.png", System.Drawing.Imaging.ImageFormat.Png);
        }
        // The zip is made by System.IO.Compression's ZipFile, reached by name since the test
        // project does not reference its assembly.
        Directory.CreateDirectory(root + "zipped");
        File.WriteAllText(root + "zipped" + S + "inner.txt", "inside the zip");
        Type.GetType("System.IO.Compression.ZipFile, System.IO.Compression.FileSystem, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089", true)
            .GetMethod("CreateFromDirectory", new[] { typeof(string), typeof(string) }).Invoke(null, new object[] { root + "zipped", dir + "c.zip" });
    }

    public void Dispose()
    {
        try { Directory.Delete(Path.GetDirectoryName(dir.TrimEnd(S)), true); } catch (Exception) { }
    }

    /// <summary>Runs the body on one STA thread with the main window on the test folder, as the program's
    /// message loop does, closes the window after it, and rethrows its failure.</summary>
    void Run_main(Action<C_Color_commander> X_Body)
    {
        Exception error = null;
        Thread t = new Thread(() =>
        {
            C_Color_commander m = null;
            try { m = Main_window(dir); X_Body(m); }
            catch (Exception e) { error = e; }
            finally { m?.Native.Dispose(); }
        });
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        t.Join();
        if (error != null) throw new Exception("UI thread failed", error);
    }

    /// <summary>Repaints the file list, as the message loop does when it is invalidated, until
    /// X_Done holds, for at most 20 s. (Application.DoEvents does not return while the list keeps
    /// repainting.)</summary>
    static bool Pump(C_Color_commander X_M, Func<bool> X_Done)
    {
        Stopwatch w = Stopwatch.StartNew();
        while (!X_Done())
        {
            if (w.ElapsedMilliseconds > 20000) return false;
            ((C_Control)X_M.F_Editor.Obj).Native.Refresh();
            Thread.Sleep(10);
        }
        return true;
    }

    /// <summary>The main window as C_Color_commander.M_Main makes it, shown, with a tab on X_Path
    /// made current through the OPENDISK menu item, its scan done.</summary>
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
        m.Write.F_menu_alias = "OPENDISK " + X_Path;
        m.Do.M_do_menu_item();
        C_Directory d = Current(m);
        Assert.Equal(X_Path, d.F_Path);
        Assert.True(Pump(m, () => { d.Do.M_Refresh(); return d.F_finished_1; }));
        return m;
    }

    static C_Directory Current(C_Color_commander X_M) { return (C_Directory)X_M.Do.M_Current_proto().Obj; }

    /// <summary>A key as the form hands it on: F_Key set, then M_do_key_down.</summary>
    static void Key(C_Color_commander X_M, WF.Keys X_Code)
    {
        C_Form.St_key_info k = (C_Form.St_key_info)X_M.F_Key.Obj;
        k.f_Special = (long)X_Code; k.f_Ctrl = false; k.f_Shift = false; k.f_Alt = false; k.f_Char = "";
        X_M.Do.M_do_key_down();
    }

    /// <summary>Moves the selection with Home and Down to X_Name, then lets the list paint until
    /// the preview of X_Name is the one the panel shows.</summary>
    static T Preview_of<T>(C_Color_commander X_M, string X_Name) where T : C_Preview
    {
        C_Directory d = Current(X_M);
        Key(X_M, WF.Keys.Home);
        for (int i = 0; i < 10 && d.F_Cat.get_str((int)d.F_Selected.get_int(0)) != X_Name; i++) Key(X_M, WF.Keys.Down);
        Assert.Equal(X_Name, d.F_Cat.get_str((int)d.F_Selected.get_int(0)));
        string path = d.F_Path + X_Name;
        Assert.True(Pump(X_M, () => d.F_Last_preview_.Obj is T p && p.F_Path == path));
        return (T)d.F_Last_preview_.Obj;
    }

    [Fact]
    public void Selected_text_file_shows_its_lines()
    {
        Run_main(m =>
        {
            C_Preview_text p = Preview_of<C_Preview_text>(m, "a.txt");
            Assert.True(Pump(m, () => p.F_Text.Count > 1));
            Assert.Equal("first line of the text", p.F_Text.get_str(0));
            Assert.Equal("second line", p.F_Text.get_str(1));
        });
    }

    [Fact]
    public void Selected_picture_shows_its_bitmap()
    {
        Run_main(m =>
        {
            C_Preview_image p = Preview_of<C_Preview_image>(m, "b.png");
            Assert.False(AL4_system.Is_none(p.F_Image));
            Assert.Equal(40.0, ((C_Bitmap)p.F_Image.Obj).F_Width);
            Assert.Equal(30.0, ((C_Bitmap)p.F_Image.Obj).F_Height);
        });
    }

    [Fact]
    public void Selected_zip_lists_what_it_holds()
    {
        Run_main(m =>
        {
            C_Preview_zip p = Preview_of<C_Preview_zip>(m, "c.zip");
            Assert.True(Pump(m, () => p.F_Cat.Count > 0));
            Assert.Contains("inner.txt", Enumerable.Range(0, p.F_Cat.Count).Select(i => p.F_Cat.get_str(i)));
        });
    }

    [Fact]
    public void Selected_video_shows_its_frames()
    {
        Process.Start("ffmpeg", "-loglevel error -f lavfi -i testsrc=duration=3:size=160x120:rate=10 -pix_fmt yuv420p " + dir + "d.mp4").WaitForExit();
        Run_main(m =>
        {
            // The ffmpeg location as SETUP_FFMPEG stores it.
            ((C_Config)C_Config.M_New_write_config(m.Do.M_App(), 0, "FFMPEG").Obj).Do.M_Set_s("FFMpeg", "/usr/bin/ffmpeg");
            C_Preview_video p = Preview_of<C_Preview_video>(m, "d.mp4");
            Assert.True(Pump(m, () => !AL4_system.Is_none(p.F_Image) && !p.F_waiting));
            Assert.Equal(192.0, ((C_Bitmap)p.F_Image.Obj).F_Height);
        });
    }

    [Fact]
    public void Disk_monitor_lists_a_file_made_in_a_watched_folder()
    {
        Run_main(m =>
        {
            m.Write.F_menu_alias = "MONITOR_DISK";
            m.Do.M_do_menu_item();
            C_Monitor_files_changing mon = (C_Monitor_files_changing)m.F_Monitor_disk.Obj;
            Assert.True(mon.Do.M_Visible());
            File.WriteAllText(dir + "new.txt", "made while watched");
            // The monitor's own timer takes the change into its list; the main window is hidden
            // so the message loop is not kept busy repainting the file list.
            m.Native.Hide();
            Func<bool> listed = () => Enumerable.Range(0, mon.F_All_areas.Count)
                .Select(i => (C_Monitor_files_changing.St_area_monitor)mon.F_All_areas.get_obj(i).Obj)
                .Any(a => Enumerable.Range(0, a.f_Log_ch.Count).Any(i => a.f_Log_ch.get_str(i).EndsWith(" " + dir + "new.txt")));
            Stopwatch w = Stopwatch.StartNew();
            while (!listed() && w.ElapsedMilliseconds < 20000) { WF.Application.DoEvents(); Thread.Sleep(10); }
            Assert.True(listed());
        });
    }
}
