/*
 * Calls the library classes directly, without windows. C_Sorted_files and C_Sort_find sort lists
 * built in the test. C_File_path and C_Text_file work on files in a temp folder that C_File_path
 * itself creates, and C_Date_time formats a fixed moment. The constructor makes the folder with a
 * "sub" folder inside, and Dispose removes the whole folder through M_Delete_file.
 */
using System;
using System.IO;
using System.Reflection;
using AL4;
using EvviTor;
using Xunit;

// The library classes through the program's own callers: the sorters of the find and
// duplicate lists, the file operations, the text files and the date formats.
public class LibraryTests : IDisposable
{
    readonly string dir;

    public LibraryTests()
    {
        Program_start.Init_classes();
        // The folder path ends in M_Path_sep, so names are appended to it directly.
        dir = Path.Combine(Path.GetTempPath(), "lib_test_" + Guid.NewGuid().ToString("N")) + C_String_functions.M_Path_sep();
        // "sub" exists before any file is made, so M_Get_cat later lists it ahead of a.txt.
        Assert.True(C_File_path.M_Create_dir(dir + "sub"));
    }

    public void Dispose() { C_File_path.M_Delete_file(dir); }

    /// <summary>
    /// A St_file with only its path and size set.
    /// </summary>
    static Ref_obj Sorted_file(string path, long size)
    {
        Ref_obj f = C_Sorted_files.St_file.New();
        ((C_Sorted_files.St_file)f.Obj).f_Path = path;
        ((C_Sorted_files.St_file)f.Obj).f_Size = size;
        return f;
    }

    [Fact]
    public void Sorted_files_order_by_size_folder_and_name()
    {
        Ref_obj s = C_Sorted_files.New();
        var o = (C_Sorted_files)s.Obj;
        // Expected order: /a/x.txt comes first with size 5. Of the three files of size 10, folder
        // /a comes before /b, and b.txt before y.txt within /a.
        o.F_Files.Add(Sorted_file("/b/z.txt", 10));
        o.F_Files.Add(Sorted_file("/a/y.txt", 10));
        o.F_Files.Add(Sorted_file("/a/x.txt", 5));
        o.F_Files.Add(Sorted_file("/a/b.txt", 10));
        o.Do.M_Sort();
        string got = "";
        for (int i = 0; i < o.F_Files.Count; i++) got += ((C_Sorted_files.St_file)o.F_Files.get_obj(i).Obj).f_Path + " ";
        Assert.Equal("/a/x.txt /a/b.txt /a/y.txt /b/z.txt ", got);

        // With F_Sort_by_names, only the file name counts: b, x, y, z, whatever the folder or
        // size.
        o.F_Sort_by_names = true;
        o.Do.M_Sort();
        got = "";
        for (int i = 0; i < o.F_Files.Count; i++) got += C_File_path.M_Extract_file_name(((C_Sorted_files.St_file)o.F_Files.get_obj(i).Obj).f_Path) + " ";
        Assert.Equal("b.txt x.txt y.txt z.txt ", got);
    }

    [Fact]
    public void Sorted_files_sorts_many_equal_sizes()
    {
        var rnd = new Random(7);
        var o = (C_Sorted_files)C_Sorted_files.New().Obj;
        // 200 entries drawn from 30 names and sizes 0 to 2 give many ties. The fixed seed 7
        // repeats the list on every run, and every adjacent pair must compare at most 0.
        for (int i = 0; i < 200; i++) o.F_Files.Add(Sorted_file("/d/f" + rnd.Next(30) + ".txt", rnd.Next(3)));
        o.Do.M_Sort();
        for (int i = 1; i < o.F_Files.Count; i++) Assert.True(o.Do.M_data_compare(i - 1, i) <= 0);
    }

    [Fact]
    public void Sort_find_orders_results_by_date()
    {
        Ref_obj find = C_Find.New();
        var f = (C_Find)find.Obj;
        // Day counts are turned into milliseconds by multiplying by 86400000. With F_Sort_by 3 the
        // rows are expected in rising order: 44000.25, 45000.5, 46000.75.
        double[] days = { 45000.5, 44000.25, 46000.75 };
        foreach (double d in days)
        {
            Ref_obj r = C_Find.St_row.New();
            ((C_Find.St_row)r.Obj).f_Name = "n" + d;
            ((C_Find.St_row)r.Obj).f_Modified = d * 86400000.0;
            f.F_Results.Add(r);
        }
        f.F_Sort_by = 3;
        Ref_obj sort = C_Sort_find.NoneObj_C_Sort_find.hard_link;
        AL4_object.Object_assign_hard(ref sort, C_Sort_find.New().Obj);
        // The sorter reaches the find object through the weak F_Find_ link, and M_Data_sort is
        // given the row count.
        AL4_object.Object_assign_weak(ref ((C_Sort_find)sort.Obj.write).F_Find_, f);
        ((C_Sort_find)sort.Obj).Do.M_Data_sort(f.F_Results.Count);
        Assert.Equal("n44000.25", ((C_Find.St_row)f.F_Results.get_obj(0).Obj).f_Name);
        Assert.Equal("n45000.5", ((C_Find.St_row)f.F_Results.get_obj(1).Obj).f_Name);
        Assert.Equal("n46000.75", ((C_Find.St_row)f.F_Results.get_obj(2).Obj).f_Name);
    }

    [Fact]
    public void File_path_creates_renames_moves_and_removes()
    {
        var lines = new DynAStr();
        lines.Add("one");
        Assert.True(C_Text_file.M_Save_to(lines, dir + "a.txt"));
        var cat = new DynAStr();
        C_File_path.M_Get_cat(cat, dir);
        // The folder comes first and carries a trailing separator; the file follows.
        Assert.Equal(new[] { "sub" + C_String_functions.M_Path_sep(), "a.txt" }, new[] { cat.get_str(0), cat.get_str(1) });

        Assert.True(C_File_path.M_Rename(dir + "a.txt", dir + "b.txt"));
        Assert.False(C_File_path.M_Exists(dir + "a.txt"));
        Assert.True(C_File_path.M_Move_file(dir + "b.txt", dir + "sub" + C_String_functions.M_Path_sep() + "b.txt"));
        Ref_obj d = C_File_path.M_File_detail(dir + "sub/b.txt");
        // The size is compared to 3 decimal places. The modification time must lie within 60 s of
        // now.
        Assert.Equal(4.0, ((C_File_path.St_file_detail)d.Obj).f_Size, 3);
        Assert.True(Math.Abs(C_Date_time.M_Seconds_diff(C_Date_time.M_Now(), C_Date_time.M_Date_time(((C_File_path.St_file_detail)d.Obj).f_Modified))) < 60);
        Assert.True(C_File_path.M_Directory_exists(dir + "sub/"));

        Assert.True(C_File_path.M_Delete_file(dir + "sub/b.txt"));
        Assert.False(C_File_path.M_Exists(dir + "sub/b.txt"));
        // For a missing file, M_File_detail gives f_Modified 0.
        Assert.Equal(0.0, ((C_File_path.St_file_detail)C_File_path.M_File_detail(dir + "sub/b.txt").Obj).f_Modified);
    }

    [Fact]
    public void File_path_recycle_moves_to_the_trash_with_its_info()
    {
        string old = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir + "data");
        try
        {
            File.WriteAllText(dir + "gone.txt", "x");
            Assert.True(C_File_path.M_Recycle_file(dir + "gone.txt"));
            Assert.False(C_File_path.M_Exists(dir + "gone.txt"));
            Assert.True(File.Exists(dir + "data/Trash/files/gone.txt"));
            Assert.Contains("Path=" + dir + "gone.txt", File.ReadAllText(dir + "data/Trash/info/gone.txt.trashinfo"));
        }
        finally { Environment.SetEnvironmentVariable("XDG_DATA_HOME", old); }
    }

    [Theory]
    [InlineData(0)]
    [InlineData(2)]
    [InlineData(3)]
    public void Text_file_reads_back_what_it_saved(long encoding)
    {
        var lines = new DynAStr();
        lines.Add("Grüße");
        lines.Add("");
        lines.Add("Ende");
        Ref_obj t = C_Text_file.New();
        ((C_Text_file)t.Obj.write).F_Path = dir + "t.txt";
        ((C_Text_file)t.Obj.write).F_Encoding = encoding;
        Assert.True(((C_Text_file)t.Obj).Do.M_Save(lines));
        var back = new DynAStr();
        Assert.True(((C_Text_file)t.Obj).Do.M_Load(back));
        Assert.Equal(3, back.Count);
        Assert.Equal("Grüße", back.get_str(0));
        Assert.Equal("Ende", back.get_str(2));
        // Detection (as descript.ion files are read) finds the same text again.
        ((C_Text_file)t.Obj.write).F_Encoding = C_File_path.En_encoding.File_hyper_code;
        Assert.True(((C_Text_file)t.Obj).Do.M_Load(back));
        Assert.Equal("Grüße", back.get_str(0));
    }

    [Fact]
    public void Text_file_unix_save_ends_lines_with_lf()
    {
        var lines = new DynAStr();
        lines.Add("#!/bin/bash");
        lines.Add("echo ok");
        C_Text_file.M_Unix_text_save(dir + "s.sh", lines);
        // Every line, the last one included, ends in \n.
        Assert.Equal("#!/bin/bash\necho ok\n", File.ReadAllText(dir + "s.sh"));
    }

    [Fact]
    public void Date_time_formats_with_the_programs_patterns()
    {
        // The moment built here is 2024-03-05 14:07:09.042, by adding hours, minutes, seconds and
        // milliseconds in turn.
        Ref_obj t = C_Date_time.M_Add_millisec(C_Date_time.M_Add_seconds(C_Date_time.M_Add_minutes(C_Date_time.M_Add_hours(C_Date_time.M_Date(2024, 3, 5), 14), 7), 9), 42);
        // Square brackets do not appear in the output. In the last pattern, hh aaaa yields the
        // 12-hour "02 PM" for 14 h.
        Assert.Equal("20240305140709", C_Date_time.M_Format(t, "[YYYYMMDDHHmmss]"));
        Assert.Equal("2024-03-05", C_Date_time.M_Format(t, "[YYYY-MM-DD"));
        Assert.Equal("2024-03-05 14:07:09", C_Date_time.M_Format(t, "YYYY-MM-DD HH:mm:ss"));
        Assert.Equal("14:07:09.042", C_Date_time.M_Format(t, "HH:mm:ss.nnn"));
        Assert.Equal(" 02 PM:07:09", C_Date_time.M_Format(t, " [hh aaaa:mm:ss]"));
    }

    [Fact]
    public void Session_time_saved_today_reads_as_today()
    {
        // A session's "Time" is saved with M_Format(now, "YYYY-MM-DD HH:mm:ss") and shown through
        // M_date_time_friendly, which compares its date with M_Format(now, "[YYYY-MM-DD").
        string saved = C_Date_time.M_Format(C_Date_time.M_Now(), "YYYY-MM-DD HH:mm:ss");
        // Index 11 skips "YYYY-MM-DD ", so today's time is expected behind M_Today().
        Assert.Equal(C_Color_commander.M_Today() + " " + saved.Substring(11), C_Color_commander.M_date_time_friendly(saved));
        string old = C_Date_time.M_Format(C_Date_time.M_Date(2001, 2, 3), "YYYY-MM-DD HH:mm:ss");
        // A date long past is expected back unchanged.
        Assert.Equal(old, C_Color_commander.M_date_time_friendly(old));
    }
}
