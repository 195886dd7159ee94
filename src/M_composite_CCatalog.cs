/*
 * Lists the immediate subfolders and files of a directory as names in a string array, with folders
 * first and marked by a trailing path separator. A detailed variant also fills a second array with
 * file detail records. It calls M_CCatalog, then strips the separator from each name and asks
 * C_File_path.M_File_detail for a record, cloning it so that entry i of X_Det describes entry i of
 * X_Cat. The rest of the file ties C_CFile_path into the AL4 object runtime.
 * init_class_C_CFile_path must run before the None and Dummy objects are used.
 */
using System;
using System.Linq;
using AL4;

namespace EvviTor
{
    public class Methods_C_CFile_path : Methods_AL4_object
    {
        new public C_CFile_path THIS
        {
            get
            {
                // Falls back to NoneObj_C_CFile_path, which is still null until
                // init_class_C_CFile_path has run.
                if (This_obj == null)
                    return C_CFile_path.NoneObj_C_CFile_path;
                else return (C_CFile_path)This_obj;
            }
        }
        public Methods_C_CFile_path(C_CFile_path obj_this) { This_obj = obj_this; }
        public Methods_C_CFile_path()
        {
        }
    }

    public class C_CFile_path : AL4_object
     {
      #region localization
      public static int First_localize_item_C_CFile_path = 0;
      public static C_CFile_path NoneObj_C_CFile_path;
      public static C_CFile_path DummyObj_C_CFile_path;

      public override int RTTI_object_type() { return 112; }
      public override int RTTI_object_field_count() { return 1; }
      public override string RTTI_object_field_name(int index) { switch (index) { case 0: return "DATA"; default: return ""; } }
      /// <summary>
      /// For field 0 (DATA), What 4 gives the live DATA.Count and What 0 to 3 give fixed values.
      /// Any other field index or What code gives 0.
      /// </summary>
      public override int RTTI_object_info_field(int index, int What) { switch (index) { case 0: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; default: return 0; }; default: return 0; } }
      /// <summary>
      /// DATA's contents are not exposed here: field 0 yields an empty string like any unknown
      /// index.
      /// </summary>
      public override string RTTI_object_get_string(int index, int Index_in_array) { switch (index) { case 0: return ""; default: return ""; } }
      /// <summary>
      /// This setter and the three below accept no field and always return false.
      /// </summary>
      public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { switch (index) { default: return false; } }
      public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) { switch (index) { default: return false; } }
      public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { switch (index) { default: return false; } }
      public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { switch (index) { default: return false; } }
      public C_CFile_path Write { get { return (C_CFile_path)write; } set { this.write = value; } }
      /// <summary>
      /// Builds the hard link with code 0 and the weak link with code 1. It points the method
      /// object at the weak link's object and returns the hard link.
      /// </summary>
      public static new Ref_obj New() { C_CFile_path This = new C_CFile_path(); This.hard_link = new Ref_obj(This, 0); This.weak_link = new Ref_obj(This, 1); This.Write = This; This.Do.This_obj = This.weak_link.Obj; Do_init_fields_simple(This); Do_init_fields_not_simple(This); return This.hard_link; }
      public static void Do_init_fields_simple(C_CFile_path Result) { }
      public static void Do_init_fields_not_simple(C_CFile_path Result) { }
      /// <summary>
      /// Like New, but the hard link gets code 2 and the field initializers are skipped. init_class
      /// uses it for the None and Dummy objects.
      /// </summary>
      public static new Ref_obj New_nofields() { C_CFile_path This = new C_CFile_path(); This.hard_link = new Ref_obj(This, 2); This.weak_link = new Ref_obj(This, 1); This.Write = This; This.Do.This_obj = This.weak_link.Obj; return This.hard_link; }
      public static new Ref_obj New_owned(Ref_obj owner) { Ref_obj This = New(); This.Obj.Owned_by(owner); return This; }
      /// <summary>
      /// The None object gets hard_link.Count = -1 and its write target is redirected to the Dummy.
      /// Writes made through NoneObj.Write therefore land on the Dummy, not the shared placeholder.
      /// Both get Noneclass method sets.
      /// </summary>
      public static new void init_class_C_CFile_path() { NoneObj_C_CFile_path = (C_CFile_path)New_nofields().Obj; NoneObj_C_CFile_path.hard_link.Count = -1; NoneObj_C_CFile_path.Is_NONE_object = true; DummyObj_C_CFile_path = (C_CFile_path)New_nofields().Obj; NoneObj_C_CFile_path.write = DummyObj_C_CFile_path; NoneObj_C_CFile_path.DO = new Noneclass_C_CFile_path(NoneObj_C_CFile_path); DummyObj_C_CFile_path.DO = new Noneclass_C_CFile_path(DummyObj_C_CFile_path); }
      public override AL4_object NONE_base_obj() { return null; }
      public override Ref_obj NONE_obj_instance() { return NoneObj_C_CFile_path.hard_link; }
      #endregion
      public new Methods_C_CFile_path Do
        {
            get
            {
                return (Methods_C_CFile_path)DO;
            }
        }
      public C_CFile_path() { DO = new Methods_C_CFile_path(this); }
      /// <summary>
      /// Static, so one array holding a single empty string is shared by every instance.
      /// </summary>
      public static FixAStr DATA = new FixAStr(new string[] { "" });

      public static void M_CCatalog(string X_Dir, ArrayStr X_Cat)
      {
          string z_dir = "";
          // Cleared first, so a failed listing leaves X_Cat empty rather than stale.
          X_Cat.Clear();
          z_dir = C_String_functions.M_Trailing_slash(X_Dir);
          try
          {
              // Both listings are fetched before anything is added, so a thrown exception leaves
              // X_Cat empty. For a folder "a" and a file "b.txt" the result is ["a" + separator,
              // "b.txt"].
              string[] dlist = System.IO.Directory.GetDirectories(z_dir);
              string[] flist = System.IO.Directory.GetFiles(z_dir, "*.*", System.IO.SearchOption.TopDirectoryOnly);
              // Folders come first and end in the path separator, which tells them apart from
              // files downstream.
              foreach (string x in dlist)
                  X_Cat.Add(System.IO.Path.GetFileName(x) + C_String_functions.M_Path_sep());
              foreach (string x in flist)
                  X_Cat.Add(System.IO.Path.GetFileName(x));
          }
          catch (UnauthorizedAccessException)
          { }
          catch (System.Exception e)
          {
              // Other errors are reported and swallowed, while access denial is ignored silently.
              AL4_system.Any_exception(e);
          }
      }
      public static void M_CCatalog_detailed(string X_Dir, ArrayStr X_Cat, ArrayObjHard X_Det)
      {
          string Dir = "", s = "";
          // Created before the try so the finally block always has an object to discard.
          Ref_obj temp = C_File_path.St_file_detail.New();
          try
          {
              // M_CCatalog clears X_Cat again; clearing X_Det here keeps the two arrays starting
              // in step.
              X_Cat.Clear();
              X_Det.Clear();
              M_CCatalog(X_Dir, X_Cat);
              Dir = C_String_functions.M_Trailing_slash(X_Dir);
              for (int z_LOOP_END = X_Cat.Count, i = 0; i < z_LOOP_END; i++)
              {
                  s = X_Cat.get_str(i);
                  // The separator is removed so a folder entry "a" + separator is looked up as Dir
                  // + "a".
                  AL4_object.Object_assign_hard(ref temp, C_File_path.M_File_detail(Dir + C_String_functions.M_Remove_trailing(s, C_String_functions.M_Path_sep())).Obj);
                  temp.Ref_dec_hard();
                  // Cloned because temp is overwritten on the next pass and discarded at the end.
                  X_Det.Add(((Structure_any)temp.Obj).Clone());
              }
          }
          catch (OutOfMemoryException z)
          {
              // Out-of-memory is rethrown only when Recursion_counter exceeds 1; otherwise the
              // lists are left partly filled. Other exceptions pass out uncaught.
              AL4_system.Any_exception(z);
              if (AL4_system.Recursion_counter > 1)
                  throw;
          }
          finally
          {
              temp.Discard_struct();
          }
      }
 }
}
