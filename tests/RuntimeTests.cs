/*
 * Checks the AL4 runtime directly, with no window. A static constructor initialises the classes
 * used, and each test builds objects through New, New_nofields or the NONE links, then inspects
 * counts, Erased flags and where writes go. As the assertions show, a link's Count rises by two
 * for each hard holder and is untouched by weak ones. Only the limit test touches shared static
 * lists, and it clears them before and after.
 */
using System;
using System.Collections.Generic;
using AL4;
using EvviTor;
using Xunit;

// The AL4 runtime rules the generated classes rest on: counted links, NONE objects, arrays, strings, limits.
public class RuntimeTests
{
    static RuntimeTests()
    {
        // These init calls must run before any New or NoneObj use in the tests; the nested St_file
        // needs its own call beside C_Sorted_files.
        AL4_object.init_class_AL4_object();
        C_Keyboard.init_class_C_Keyboard();
        C_Sorting.init_class_C_Sorting();
        C_Sorted_files.init_class_C_Sorted_files();
        C_Sorted_files.St_file.init_class_St_file();
    }

    static Ref_obj File_entry(string path, long size)
    {
        Ref_obj f = C_Sorted_files.St_file.New();
        // On a real object .write is the object itself (as checked further down), so these
        // assignments set its own fields.
        f.Obj.write.f_Path = path;
        f.Obj.write.f_Size = size;
        return f;
    }

    [Fact]
    public void Clone_of_a_structure_is_a_separate_copy_with_one_holder()
    {
        Ref_obj a = File_entry(@"c:\a.txt", 10);
        // Clone gives a new object held once (Count 1); changing the copy's size to 20 leaves the
        // original at 10.
        Ref_obj b = ((Structure_any)a.Obj).Clone();
        Assert.Equal(1, b.Count);
        Assert.NotSame(a.Obj, b.Obj);
        Assert.Equal(@"c:\a.txt", b.Obj.f_Path);
        b.Obj.write.f_Size = 20;
        Assert.Equal(10L, a.Obj.f_Size);
    }

    [Fact]
    public void Sorted_files_swap_leaves_each_slot_its_own_copy()
    {
        Ref_obj list = C_Sorted_files.New();
        C_Sorted_files s = (C_Sorted_files)list.Obj;
        Ref_obj first = File_entry("a", 1), second = File_entry("b", 2);
        s.F_Files.Add(first);
        s.F_Files.Add(second);
        // Swapping slots 0 and 1 leaves slot 0 holding a copy of second rather than the same
        // object. Recursion_counter is back at 0 after the call.
        s.Do.M_data_swap(0, 1);
        Assert.Equal("b", s.F_Files.get_obj(0).Obj.f_Path);
        Assert.Equal("a", s.F_Files.get_obj(1).Obj.f_Path);
        Assert.NotSame(second.Obj, s.F_Files.get_obj(0).Obj);
        Assert.Equal(0, AL4_system.Recursion_counter);
    }

    [Fact]
    public void Writes_through_a_none_structure_go_to_its_dummy()
    {
        Ref_obj none = C_Sorted_files.St_file.NoneObj_St_file.hard_link;
        // Writes through the NONE structure go to DummyObj, so NONE keeps its own value and still
        // reads as none.
        none.Obj.write.f_Path = "written";
        Assert.Equal("written", C_Sorted_files.St_file.DummyObj_St_file.f_Path);
        Assert.NotEqual("written", C_Sorted_files.St_file.NoneObj_St_file.f_Path);
        Assert.True(AL4_system.Is_none(none));
    }

    [Fact]
    public void Hard_links_count_by_two_and_the_last_release_erases_the_object()
    {
        Ref_obj made = C_Keyboard.New();
        // A fresh object has Count 0 until a hard link holds it: two hard holders give 4, and a
        // weak assignment leaves it at 4.
        Assert.Equal(0, made.Count);
        Ref_obj a = C_Keyboard.NoneObj_C_Keyboard.hard_link;
        Ref_obj b = C_Keyboard.NoneObj_C_Keyboard.hard_link;
        AL4_object.Object_assign_hard(ref a, made.Obj);
        AL4_object.Object_assign_hard(ref b, a.Obj);
        Assert.Equal(4, made.Count);
        C_Keyboard k = (C_Keyboard)made.Obj;
        Ref_obj weak = C_Keyboard.NoneObj_C_Keyboard.hard_link;
        AL4_object.Object_assign_weak(ref weak, k);
        Assert.Equal(4, made.Count);

        // Releasing a drops the count to 2, so the object stays alive and the weak link still
        // points at it.
        a.Ref_dec_hard();
        Assert.False(k.Erased);
        Assert.Same(k, weak.Obj);
        // Reassigning the last holder releases the object it held.
        AL4_object.Object_assign_hard(ref b, C_Keyboard.NoneObj_C_Keyboard);
        Assert.True(k.Erased);
        Assert.True(AL4_system.Is_none(weak));
        // After the last release, b is the NONE hard link itself, not a copy.
        Assert.Same(C_Keyboard.NoneObj_C_Keyboard.hard_link, b);
    }

    [Fact]
    public void None_object_is_never_counted_or_freed_and_its_writes_go_to_the_dummy()
    {
        C_Keyboard none = C_Keyboard.NoneObj_C_Keyboard;
        Ref_obj r = none.hard_link;
        // The NONE object's count stays at -1 through an assign, a release and Discard_struct, so
        // it is never erased.
        AL4_object.Object_assign_hard(ref r, none);
        r.Ref_dec_hard();
        r.Discard_struct();
        Assert.Equal(-1, none.hard_link.Count);
        Assert.False(none.Erased);
        Assert.True(none.Is_NONE_object);
        // NONE redirects writes to its dummy, while a real object's write target is itself.
        Assert.Same(C_Keyboard.DummyObj_C_Keyboard, none.hard_link.Obj.write);
        Assert.Same(C_Keyboard.DummyObj_C_Keyboard, none.Write);
        Ref_obj fresh = C_Keyboard.New();
        Assert.Same(fresh.Obj, fresh.Obj.write);
    }

    [Fact]
    public void Objects_of_unrelated_classes_compare_by_identity_through_dynamic()
    {
        // Through dynamic, operator == is chosen at run time: objects of unrelated classes compare
        // false, and the same reference compares true.
        dynamic key = C_Keyboard.New().Obj, list = C_Sorted_files.New().Obj, same = key;
        Assert.False(key == list);
        Assert.True(key != list);
        Assert.True(key == same);
        Assert.False(list == C_Keyboard.NoneObj_C_Keyboard);
    }

    [Fact]
    public void New_nofields_starts_with_one_hard_holder()
    {
        // New_nofields starts with one hard holder (Count 2) and a weak count of 1, so a single
        // Ref_dec_hard erases the object.
        Ref_obj r = C_Keyboard.New_nofields();
        Assert.Equal(2, r.Count);
        Assert.Equal(1, ((C_Keyboard)r.Obj).weak_link.Count);
        r.Ref_dec_hard();
        Assert.True(((C_Keyboard)r.Obj).Erased);
    }

    [Fact]
    public void As_obj_gives_the_link_for_its_class_and_the_none_link_otherwise()
    {
        Ref_obj k = C_Keyboard.New();
        // As_obj returns the given link when its object is of the class, and the supplied NONE
        // link otherwise; a plain AL4_object is not a C_Keyboard.
        Assert.Same(k, AL4_system.As_obj(k, C_Keyboard.NoneObj_C_Keyboard.hard_link));
        Ref_obj plain = AL4_object.New();
        Assert.Same(C_Keyboard.NoneObj_C_Keyboard.hard_link, AL4_system.As_obj(plain, C_Keyboard.NoneObj_C_Keyboard.hard_link));
    }

    [Fact]
    public void Hard_object_array_holds_its_elements_and_releases_deleted_ones()
    {
        // The array is given the NONE link that it returns for indexes out of range, as get_obj(7)
        // on three elements shows.
        DynAObjHard arr = new DynAObjHard(C_Keyboard.NoneObj_C_Keyboard.hard_link);
        Ref_obj x = C_Keyboard.New(), y = C_Keyboard.New(), z = C_Keyboard.New();
        arr.Add(x);
        arr.Add(z);
        arr.Insert(1, y);
        Assert.Equal(3, arr.Count);
        Assert.Same(y, arr.get_obj(1));
        // Adding x takes its count from 0 to 2.
        Assert.Equal(2, x.Count);
        Assert.Same(C_Keyboard.NoneObj_C_Keyboard.hard_link, arr.get_obj(7));

        // The array [x, y, z] becomes [z, y, z]: x loses its only holder and is erased, and z is
        // now held twice (Count 4).
        arr.set_obj(0, z);
        Assert.True(((C_Keyboard)x.Obj).Erased);
        Assert.Equal(4, z.Count);
        // Deleting from index 1 with MaxLongint as the end removes y and the second z, leaving [z]
        // with z still alive.
        arr.Delete_range(1, AL4_system.MaxLongint);
        Assert.Equal(1, arr.Count);
        Assert.True(((C_Keyboard)y.Obj).Erased);
        Assert.False(((C_Keyboard)z.Obj).Erased);
        arr.Clear();
        Assert.True(((C_Keyboard)z.Obj).Erased);
    }

    [Fact]
    public void String_array_add_insert_delete_and_index()
    {
        DynAStr s = new DynAStr();
        // Traced: a,c,d; inserting at 1 gives a,b,c,d; Delete(0) gives b,c,d; set_str(1) gives
        // b,C,d. Index 10 is out of range and reads as "", and a range end of 5 past Count is cut
        // to the last element.
        s.Add("a"); s.Add("c"); s.Add("d");
        s.Insert(1, "b");
        Assert.Equal(1, s.IndexOf("b"));
        Assert.Equal(-1, s.IndexOf("x"));
        s.Delete(0);
        Assert.Equal("b", s.get_str(0));
        s.set_str(1, "C");
        Assert.Equal("C", s[1]);
        Assert.Equal("", s.get_str(10));
        s.Delete_range(1, 5);
        Assert.Equal(1, s.Count);
        Assert.True(s.Remove("b"));
        Assert.Equal(0, s.Count);
    }

    [Fact]
    public void Slices_are_inclusive_views_released_with_the_temp_list()
    {
        DynAStr src = new DynAStr();
        foreach (string v in new[] { "a", "b", "c", "d", "e" }) src.Add(v);
        List<ArrayAny> temps = ArrayAny.allocate_list_temps();
        // The view has inclusive ends, so 1..3 gives b,c,d with Count 3; writes go through to src,
        // and the range 0..-1 is empty.
        FixAStr mid = FixAStr.new_FixAStr(temps, src, 1, 3);
        Assert.Equal(3, mid.Count);
        Assert.Equal("b", mid.get_str(0));
        Assert.Equal("d", mid.get_str(2));
        Assert.Equal(2, mid.IndexOf("d"));
        mid.set_str(0, "B");
        Assert.Equal("B", src.get_str(1));
        Assert.Equal(0, new FixAStr(src, 0, -1).Count);
        // Releasing the temp list empties the view, while src keeps its 5 elements.
        ArrayAny.release_temp_lists(temps);
        Assert.Equal(0, mid.Count);
        Assert.Equal(5, src.Count);

        DynAInt n = new DynAInt();
        // Traced: 5,7; inserting 3 at 0 gives 3,5,7, so 7 is at index 2; set_int(1) gives 3,9,7,
        // so a view from 1 to 2 starts with 9.
        n.Add(5); n.Add(7);
        n.Insert(0, 3);
        Assert.Equal(2, n.IndexOf(7));
        n.set_int(1, 9);
        Assert.Equal(9L, new FixAInt(n, 1, 2).get_int(0));
    }

    [Fact]
    public void Substring_end_is_inclusive_and_cut_to_the_string()
    {
        // The end index is inclusive: (1,3) gives "bcd", an end past the string is cut to its
        // length, and a start after the end gives "". Single_symbol past the last character gives
        // "".
        Assert.Equal("bcd", AL4_system.Substring("abcdef", 1, 3));
        Assert.Equal("def", AL4_system.Substring("abcdef", 3, 5));
        Assert.Equal("def", AL4_system.Substring("abcdef", 3, 99));
        Assert.Equal("", AL4_system.Substring("abcdef", 4, 3));
        Assert.Equal("c", AL4_system.Single_symbol("abc", 2));
        Assert.Equal("", AL4_system.Single_symbol("abc", 3));
        Assert.Equal(0, AL4_system.CompareSubstrWithStr(@"\\server", 0, 1, @"\\"));
    }

    [Fact]
    public void Like_matches_percent_and_underscore()
    {
        // Matching ignores case; % matches any run of characters and _ matches exactly one, so
        // "abcd" fails against "a_c".
        Assert.True(AL4_system.like_str(".LNK", ".lnk"));
        Assert.True(AL4_system.like_str("report_2020.txt", "report%.txt"));
        Assert.True(AL4_system.like_str("abc", "a_c"));
        Assert.False(AL4_system.like_str("abcd", "a_c"));
        Assert.False(AL4_system.like_str("x.exe", "%.bat"));
    }

    [Fact]
    public void Limit_handler_raises_E_Limit_exceeded_for_a_passed_limit()
    {
        // The three parallel lists are cleared first so that entries left by other code cannot
        // change the result.
        AL4_system.id_limits.Clear(); AL4_system.kind_limits.Clear(); AL4_system.value_limits.Clear();
        try
        {
            AL4_system.id_limits.Add(7);
            AL4_system.kind_limits.Add(AL4_system.Restriction.FUNC);
            AL4_system.value_limits.Add(10);
            AL4_system.total_func = 10;
            // A total of 10 equals the limit of 10 and passes; 11 exceeds it and throws with the
            // limit's id, 7.
            new Limit_handler().Handler();
            AL4_system.total_func = 11;
            E_Limit_exceeded e = Assert.Throws<E_Limit_exceeded>(() => new Limit_handler().Handler());
            Assert.Equal(7, e.id);
        }
        finally
        {
            // The lists and total_func are reset even on failure, since they are static and shared
            // with other tests.
            AL4_system.id_limits.Clear(); AL4_system.kind_limits.Clear(); AL4_system.value_limits.Clear();
            AL4_system.total_func = 0;
        }
    }
}
