/*
 * Checks the program's localized texts through a real C_Make_dir dialog. Built_dialog constructs
 * the dialog on its own STA thread and returns it after that thread ends. The language test saves
 * the current strings to a temp folder as an English file, edits one line into a second file and
 * loads that language before building another dialog. The finally block loads EN again so that
 * later tests see the original texts.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using AL4;
using EvviTor;
using Xunit;

// The built-in string table through the program's own dialog and language files: C_Make_dir
// takes its texts from AL4_system.Localize_str, and C_Localize_str saves and loads them.
public class StringTableTests
{

    /// <summary>A make-folder dialog built by its own CONSTRUCT on an STA thread, as the program builds it.</summary>
    static C_Make_dir Built_dialog()
    {
        // The classes must be initialised before New or any NoneObj is used.
        Program_start.Init_classes();
        C_Make_dir dialog = null;
        Exception error = null;
        Thread t = new Thread(() =>
        {
            try
            {
                Ref_obj screen = C_Screen.NoneObj_C_Screen.hard_link, d = C_Make_dir.NoneObj_C_Make_dir.hard_link;
                AL4_object.Object_assign_hard(ref screen, C_Screen.New().Obj);
                ((C_Screen)screen.Obj).Do.CONSTRUCT();
                AL4_object.Object_assign_hard(ref d, C_Make_dir.New().Obj);
                dialog = (C_Make_dir)d.Obj;
                AL4_object.Object_assign_weak(ref dialog.F_Screen_, screen.Obj);
                dialog.Do.CONSTRUCT();
            }
            catch (Exception e) { error = e; }
        });
        // WinForms controls need an STA thread; any exception is carried out of the thread and
        // rethrown on the test thread, wrapped.
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        t.Join();
        if (error != null) throw new Exception("UI thread failed", error);
        return dialog;
    }

    static string Text_of(Ref_obj X_Control) { return ((C_Control)X_Control.Obj).Do.M_Text(); }

    [Fact]
    public void A_dialog_shows_the_texts_of_its_labels_and_buttons()
    {
        C_Make_dir d = Built_dialog();
        foreach (Ref_obj c in new[] { d.F_Label_name, d.F_Label_ext, d.F_Focus, d.F_Button_OK, d.F_B_Copy_cur, d.F_Button_cancel })
            Assert.False(string.IsNullOrWhiteSpace(Text_of(c)));
        Assert.Equal("Name:", Text_of(d.F_Label_name));
        Assert.Equal("Cancel", Text_of(d.F_Button_cancel));
    }

    [Fact]
    public void A_language_loaded_over_the_saved_strings_changes_the_next_dialog()
    {
        Program_start.Init_classes();
        string dir = Path.Combine(Path.GetTempPath(), "lang_test_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(dir);
        try
        {
            C_Localize_str.M_Set_directory_lang(dir);
            C_Localize_str.M_Save_untranslated("EN", "English");
            string[] lines = File.ReadAllLines(dir + "English_EN.lng");
            // The saved file has one line per Localize_str entry, so a line index is a
            // string-table index.
            Assert.Equal(AL4_system.Localize_str.Count, lines.Length);
            // First_localize_item_C_Make_dir + 0 is the dialog's first text, which the final
            // assertion reads from F_Label_name.
            lines[C_Make_dir.First_localize_item_C_Make_dir + 0] = "Nom :";
            File.WriteAllLines(dir + "Test_FR.lng", lines);
            Assert.True(C_Localize_str.M_Localize("FR", "", false));
            Assert.Equal("Nom :", Text_of(Built_dialog().F_Label_name));
        }
        finally
        {
            C_Localize_str.M_Localize("EN", "", false);
            Directory.Delete(dir, true);
        }
    }
}
