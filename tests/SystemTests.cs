/*
 * Exercises the program's system classes against the real host and checks the results on disk, in
 * the settings store or in shared static tables. Every constructor runs Program_start.Init_classes
 * before any class is used, then makes a fresh temp folder with a "sub" child. Each instance also
 * gets its own settings key name. Dispose removes both the folder and the key, so the tests can
 * run in any order. The localisation test restores the shared string table itself, and the
 * clipboard calls run on a separate STA thread through In_sta.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using AL4;
using EvviTor;
using Microsoft.Win32;
using Xunit;

// The system library and the host stand-ins of stubs/: the settings store,
// the language files, field access by name, the clipboard, the folder listing and the rename
// fallback, through the program's own callers.
public class SystemTests : IDisposable
{
    /// <summary>
    /// dir ends with a directory separator, so tests build paths by plain concatenation such as dir
    /// + "a.txt".
    /// </summary>
    readonly string dir;
    /// <summary>
    /// A fresh key name per instance keeps settings written by one test out of another's reads;
    /// xUnit makes a new instance for each test.
    /// </summary>
    readonly string app = "Color_cat_test_" + Guid.NewGuid().ToString("N");

    public SystemTests()
    {
        Program_start.Init_classes();
        dir = Path.Combine(Path.GetTempPath(), "sys_test_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        // Creating dir + "sub" creates dir as well; the listing and clipboard tests expect this
        // child folder to exist.
        Directory.CreateDirectory(dir + "sub");
    }

    public void Dispose()
    {
        // The recursive delete removes whatever the tests wrote; passing false to DeleteSubKeyTree
        // keeps a test that never wrote settings from throwing here.
        Directory.Delete(dir, true);
        Registry.CurrentUser.DeleteSubKeyTree("Software\\" + app, false);
    }

    [Fact]
    public void Config_writes_and_reads_back_values_and_subkeys()
    {
        // The writer creates Session1\FORM under the test's key, and the factory's result is
        // unwrapped through Obj.
        var w = (C_Config)C_Config.M_New_write_config(app, 0, "Session1\\FORM").Obj;
        w.Do.M_Set_s("Caption", "two panels");
        w.Do.M_Set_i("Width", 640);
        w.Do.M_Set_b("Maximized", true);

        // The reader is opened one level up, so it reaches the value through the relative name
        // FORM\Caption; value names may carry a subkey path.
        var r = (C_Config)C_Config.M_New_read_config(app, 0, "Session1").Obj;
        Assert.Equal("two panels", r.Do.M_Str("FORM\\Caption"));
        Assert.Equal(640, ((C_Config)C_Config.M_New_read_config(app, 0, "Session1\\FORM").Obj).Do.M_Int("Width"));
        Assert.True(((C_Config)C_Config.M_New_read_config(app, 0, "Session1\\FORM").Obj).Do.M_Bool("Maximized"));
        // An absent value reads as an empty string rather than failing.
        Assert.Equal("", r.Do.M_Str("Missing"));

        // An empty path opens the test key itself, whose only child is Session1.
        var root = (C_Config)C_Config.M_New_write_config(app, 0, "").Obj;
        var keys = new DynAStr();
        root.Do.M_List_subkeys(keys);
        Assert.Equal(1, keys.Count);
        // Lower-cased before comparing so the check holds whatever case the store reports for the
        // key name.
        Assert.Equal("session1", keys.get_str(0).ToLowerInvariant());
        root.Do.M_Delete_subkey("Session1");
        // Delete_range from 0 with int.MaxValue empties the list, so the second listing starts
        // from nothing.
        keys.Delete_range(0, int.MaxValue);
        root.Do.M_List_subkeys(keys);
        Assert.Equal(0, keys.Count);
        // Deleting the subkey removes its values too, so the old caption now reads as empty.
        Assert.Equal("", ((C_Config)C_Config.M_New_read_config(app, 0, "Session1\\FORM").Obj).Do.M_Str("Caption"));
    }

    [Fact]
    public void Localize_saves_the_built_in_strings_and_loads_a_language_file()
    {
        // The last entry of the table is the one changed; AL4_system.Localize_str is static, so
        // every test sees the same table.
        int last = AL4_system.Localize_str.Count - 1;
        string built_in = AL4_system.Localize_str[last];
        C_Localize_str.M_Set_directory_lang(dir);
        // Saves the built-in table as English_EN.lng with one line per string, so line i of the
        // file is table entry i.
        C_Localize_str.M_Save_untranslated("EN", "English");
        string[] lines = File.ReadAllLines(dir + "English_EN.lng");
        Assert.Equal(AL4_system.Localize_str.Count, lines.Length);

        lines[last] = "translated";
        // The file name carries the language code TT that M_Localize is asked for next.
        File.WriteAllLines(dir + "Test_TT.lng", lines);
        try
        {
            // Loading TT replaces the table entries with the file's lines, including the edited
            // last one.
            Assert.True(C_Localize_str.M_Localize("TT", "", true));
            Assert.Equal("translated", AL4_system.Localize_str[last]);
            // A code with no file returns false and leaves the loaded strings as they were.
            Assert.False(C_Localize_str.M_Localize("XX", "", false));
            Assert.Equal("translated", AL4_system.Localize_str[last]);
        }
        finally
        {
            // Switching back to EN runs even when an assertion fails, so later tests see the
            // built-in strings again.
            Assert.True(C_Localize_str.M_Localize("EN", "English", false));
        }
        Assert.Equal(built_in, AL4_system.Localize_str[last]);
    }

    [Fact]
    public void Rtti_reads_and_sets_a_field_by_name()
    {
        Ref_obj config = C_Config.New();
        long index = -1;
        // The field is found by walking the field count and comparing names; index stays -1 if no
        // field is named Path.
        for (long i = 0; i < C_NATIVE_RTTI.M_RTTI_object_field_count(config); i++)
            if (C_NATIVE_RTTI.M_RTTI_object_field_name(config, i) == "Path") index = i;
        Assert.True(index >= 0);
        ((C_Config)config.Obj).F_Path = "Common";
        // Reading through the index returns what was set directly on the object, and setting
        // through it below writes the same field.
        Assert.Equal("Common", C_NATIVE_RTTI.M_RTTI_get_str(config, index, 0));
        C_NATIVE_RTTI.M_RTTI_set_str(config, index, "ZIP", 0);
        Assert.Equal("ZIP", ((C_Config)config.Obj).F_Path);
    }

    /// <summary>
    /// Runs a on a new single-threaded apartment thread, which the Windows Forms clipboard needs,
    /// and waits for it to end.
    /// </summary>
    static void In_sta(Action a)
    {
        Exception failed = null;
        var t = new Thread(() => { try { a(); } catch (Exception e) { failed = e; } });
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        t.Join();
        // An exception on the worker thread would not reach xUnit, so it is captured and rethrown
        // here, wrapped, with the original as its inner exception.
        if (failed != null) throw new Exception("clipboard", failed);
    }

    [Fact]
    public void Clipboard_round_trips_text_and_a_cut_file_list()
    {
        In_sta(() =>
        {
            // Text round trip first; the path is only text here and need not exist.
            C_Clipboard.M_Text_to_clipboard("/home/user/notes.txt");
            Assert.Equal("/home/user/notes.txt", C_Clipboard.M_Text_from_clipboard());

            var paths = new DynAStr();
            paths.Add(dir + "a.txt");
            paths.Add(dir + "sub");
            // Flag 1 marks the list as cut; M_Files_from_clipboard returns that flag and fills got
            // with the paths in their order.
            C_Clipboard.M_Files_to_clipboard(paths, 1);
            Assert.True(C_Clipboard.M_Clipboard_has_files());
            var got = new DynAStr();
            Assert.Equal(1, C_Clipboard.M_Files_from_clipboard(got));
            Assert.Equal(new[] { dir + "a.txt", dir + "sub" }, new[] { got.get_str(0), got.get_str(1) });

            // The same list with flag 0 reads back as 0, so the flag is carried rather than fixed.
            C_Clipboard.M_Files_to_clipboard(paths, 0);
            got.Delete_range(0, int.MaxValue);
            Assert.Equal(0, C_Clipboard.M_Files_from_clipboard(got));
        });
    }

    [Fact]
    public void Cached_dir_lists_a_folder_with_sizes_and_times()
    {
        // Five bytes, so the listed size must be exactly 5.
        File.WriteAllText(dir + "five.txt", "12345");
        var mtime = new DateTime(2021, 3, 4, 5, 6, 7, DateTimeKind.Local);
        File.SetLastWriteTime(dir + "five.txt", mtime);

        // cd starts at the class's empty object link and then takes a hard link to a new instance.
        Ref_obj cd = C_Cached_dir.NoneObj_C_Cached_dir.hard_link;
        AL4_object.Object_assign_hard(ref cd, C_Cached_dir.New().Obj);
        var cached = (C_Cached_dir)cd.Obj;
        cached.F_Path = dir;
        cached.Do.M_Begin_scan();
        // M_Work advances the scan one step at a time; at most 100 steps run before the checks,
        // finished or not.
        for (int i = 0; i < 100 && !((C_Scan_cat)cached.F_Scanner.Obj).F_Finished; i++) cached.Do.M_Work();

        // Folders are listed with a trailing separator, so "sub" appears as "sub" plus M_Path_sep.
        Assert.True(cached.F_Cat.IndexOf("sub" + C_String_functions.M_Path_sep()) >= 0);
        int k = cached.F_Cat.IndexOf("five.txt");
        Assert.True(k >= 0);
        // F_Det runs parallel to F_Cat: entry k holds the size and time of name k.
        var detail = (C_File_path.St_file_detail)cached.F_Det.get_obj(k).Obj;
        Assert.Equal(5.0, detail.f_Size);
        // f_Modified is in milliseconds on the OLE Automation date scale: ToOADate gives days,
        // times 86,400,000 ms per day, and a gap under 1000 ms is accepted.
        Assert.True(Math.Abs(mtime.ToOADate() * 86400000.0 - detail.f_Modified) < 1000);
        // No "." entry for the folder itself is listed.
        Assert.Equal(-1, cached.F_Cat.IndexOf("."));
    }

    [Fact]
    public void Cached_dir_lists_the_size_of_a_file_past_4_GiB()
    {
        // SetLength makes a 5 GiB file without writing data: 5 << 30 is 5,368,709,120 bytes, above
        // the 4,294,967,296 that a 32-bit count can hold.
        using (var f = new FileStream(dir + "big.bin", FileMode.Create)) f.SetLength(5L << 30);

        Ref_obj cd = C_Cached_dir.NoneObj_C_Cached_dir.hard_link;
        AL4_object.Object_assign_hard(ref cd, C_Cached_dir.New().Obj);
        var cached = (C_Cached_dir)cd.Obj;
        cached.F_Path = dir;
        cached.Do.M_Begin_scan();
        for (int i = 0; i < 100 && !((C_Scan_cat)cached.F_Scanner.Obj).F_Finished; i++) cached.Do.M_Work();

        int k = cached.F_Cat.IndexOf("big.bin");
        Assert.True(k >= 0);
        // The size is a double, so the full value must come through without wrapping.
        Assert.Equal((double)(5L << 30), ((C_File_path.St_file_detail)cached.F_Det.get_obj(k).Obj).f_Size);
    }

    [Fact]
    public void Cached_dir_lists_a_network_style_path_through_the_shell()
    {
        File.WriteAllText(dir + "five.txt", "12345");

        // A path that starts with "//" is listed as a network folder: a script lists it and marks
        // it ready, and M_Work reads the list once the mark is there.
        Ref_obj cd = C_Cached_dir.NoneObj_C_Cached_dir.hard_link;
        AL4_object.Object_assign_hard(ref cd, C_Cached_dir.New().Obj);
        var cached = (C_Cached_dir)cd.Obj;
        // dir is absolute and begins with the separator here, so one extra slash gives the path
        // its leading "//".
        cached.F_Path = "/" + dir;
        // M_Begin_scan is not called here. M_Work is polled with 100 ms pauses, for up to about
        // ten seconds, until the script's list has been read.
        for (int i = 0; i < 100 && cached.F_Cat.IndexOf("five.txt") < 0; i++) { cached.Do.M_Work(); Thread.Sleep(100); }

        Assert.True(cached.F_Cat.IndexOf("five.txt") >= 0);
        // The network listing also marks folders with a trailing separator.
        Assert.True(cached.F_Cat.IndexOf("sub" + C_String_functions.M_Path_sep()) >= 0);
    }

    [Fact]
    public void Rename_retry_through_the_short_path_renames_without_throwing()
    {
        File.WriteAllText(dir + "old name.txt", "x");
        // The panel's rename retries with the short form of the old path (Methods_C_Directory.Copy_move_rename.cs).
        C_File_path.M_Rename(C_System_functions.M_Short_path(dir + "old name.txt"), dir + "new name.txt");
        // Afterwards only the new name exists, so the short form named the same file.
        Assert.True(File.Exists(dir + "new name.txt"));
        Assert.False(File.Exists(dir + "old name.txt"));
    }

    [Fact]
    public void A_launched_process_reads_as_ended_once_terminated()
    {
        // As LAUNCH_PROCESS starts it, PROCESS_TERMINATE ends it and the refresh tick asks M_Ended.
        Ref_obj p = C_Process.M_Create("/bin/sleep", "30", true);
        // Thirty seconds of sleep keeps the process running well past this first check.
        Assert.False(C_Process.M_Ended(p));
        C_Process.M_Terminate(p);
        // Ending may lag the terminate call, so M_Ended is polled for up to about five seconds.
        for (int i = 0; i < 50 && !C_Process.M_Ended(p); i++) Thread.Sleep(100);
        Assert.True(C_Process.M_Ended(p));
    }

    /// <summary>
    /// The captured output is compared whole, final line break included.
    /// </summary>
    [Fact]
    public void Cmd_exe_slash_c_runs_through_the_shell()
    {
        // As archive settings' Test runs a program (Methods_C_Setup_zip.cs M_Test_running).
        Assert.Equal("hi\n", C_System_functions.M_Execute_program("cmd.exe", "/c echo hi", 1));
    }
}
