/*
 * Sorts a list of file records, either by size, then directory, then file name, or by file name
 * alone. C_Sorted_files owns the list in F_Files and the switch F_Sort_by_names.
 * Methods_C_Sorted_files overrides the compare and swap hooks of C_Sorting, and M_Sort runs a sort
 * over the whole list. St_file is the record type, holding path, size, hash and group, and Clone
 * copies it field by field. When no instance is bound, a NONE object with a no-op method set
 * stands in once init_class_C_Sorted_files has run.
 */
using System;
using AL4;

namespace EvviTor
{
public class Methods_C_Sorted_files : Methods_C_Sorting
{
public C_Sorted_files THIS { get { if (This_obj == null) return C_Sorted_files.NoneObj_C_Sorted_files; else return (C_Sorted_files)This_obj; } }
/// <summary>
/// Returns -1, 0 or 1 for records X_E1 and X_E2. With F_Sort_by_names false, the size sign decides
/// first and then the lower-cased directory. In both modes the lower-cased name without its
/// extension decides next, then the full lower-cased name, then the index order.
/// </summary>
public override long M_data_compare (long X_E1, long X_E2)
   {
   // A throw here happens before the try, so the counter stays unchanged and this method's finally
   // does not run.
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } ; AL4_system.Recursion_counter++;
   long V_Result = 0;
   string V_Base_1 = "";
   string V_Base_2 = "";
   try {
   if (! (((C_Sorted_files)THIS.hard_link.Obj).F_Sort_by_names))
      {
      // For example, sizes 2048 and 4096 give -1, so the smaller file sorts first. The early
      // return still runs the finally.
      V_Result = C_Mathematics.M_Sign_of_number (((C_Sorted_files.St_file)((C_Sorted_files)THIS.hard_link.Obj).F_Files.get_obj ((int)(X_E1)).Obj).f_Size - ((C_Sorted_files.St_file)((C_Sorted_files)THIS.hard_link.Obj).F_Files.get_obj ((int)(X_E2)).Obj).f_Size);
      if (V_Result != 0)
         {
         return V_Result;
         }
      // Lower-casing first makes Docs and docs compare equal, so the decision passes on to the
      // file name.
      V_Base_1 = C_String_functions.M_Lower (C_File_path.M_Extract_path (((C_Sorted_files.St_file)((C_Sorted_files)THIS.hard_link.Obj).F_Files.get_obj ((int)(X_E1)).Obj).f_Path));
      V_Base_2 = C_String_functions.M_Lower (C_File_path.M_Extract_path (((C_Sorted_files.St_file)((C_Sorted_files)THIS.hard_link.Obj).F_Files.get_obj ((int)(X_E2)).Obj).f_Path));
      if (V_Base_1.CompareTo(V_Base_2) < 0)
         {
         V_Result = -1;
         return V_Result;
         }
      else if (V_Base_1.CompareTo(V_Base_2) > 0)
         {
         V_Result = 1;
         return V_Result;
         }
      }
   V_Base_1 = C_String_functions.M_Lower (C_File_path.M_Extract_file_name (((C_Sorted_files.St_file)((C_Sorted_files)THIS.hard_link.Obj).F_Files.get_obj ((int)(X_E1)).Obj).f_Path));
   V_Base_2 = C_String_functions.M_Lower (C_File_path.M_Extract_file_name (((C_Sorted_files.St_file)((C_Sorted_files)THIS.hard_link.Obj).F_Files.get_obj ((int)(X_E2)).Obj).f_Path));
   // The reserved copies and finally blocks put each extension back after the stem comparison, so
   // the next comparison sees full names. For example, a.txt and a.doc share the stem a, and the
   // restored names then put a.doc first.
   string V_Base_1_reserved_ = V_Base_1;
   try {
   // Giving M_Change_ext an empty extension leaves only the stem, so files with the same stem stay
   // next to each other.
   V_Base_1 = C_File_path.M_Change_ext(V_Base_1, "");
   string V_Base_2_reserved_ = V_Base_2;
   try {
   V_Base_2 = C_File_path.M_Change_ext(V_Base_2, "");
   if (V_Base_1.CompareTo(V_Base_2) < 0)
      {
      V_Result = -1;
      return V_Result;
      }
   else if (V_Base_1.CompareTo(V_Base_2) > 0)
      {
      V_Result = 1;
      return V_Result;
      }
   }
   finally
   {
   V_Base_2 = V_Base_2_reserved_;
   }
   }
   finally
   {
   V_Base_1 = V_Base_1_reserved_;
   }
   if (V_Base_1.CompareTo(V_Base_2) < 0)
      {
      V_Result = -1;
      return V_Result;
      }
   else if (V_Base_1.CompareTo(V_Base_2) > 0)
      {
      V_Result = 1;
      return V_Result;
      }
   // Every key matched, so the sign of X_E1 - X_E2 decides: the lower index sorts first, and the
   // same index gives 0.
   if (V_Result == 0)
      {
      V_Result = C_Mathematics.M_Sign_of_number (X_E1 - X_E2);
      }
   return V_Result;
   } catch(TooDeepRecursionException loc_exception_)
     { AL4_system.Any_exception(loc_exception_);
       // Rethrows while an outer guarded call is active (counter above 1); the outermost call
       // returns 0.
       if (AL4_system.Recursion_counter > 1) { throw; }
       return (long)(0);}
   finally
   {
   // Undoes the entry increment on every exit path, including the early returns above.
   AL4_system.Recursion_counter--;
   }
   }
/// <summary>
/// Clones both records before writing either slot, so the second write still sees the original
/// first record. Writes go through the write link, which New points at the object itself and
/// init_class points at the dummy for the NONE object.
/// </summary>
public override void M_data_swap (long X_E1, long X_E2)
   {
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } ; AL4_system.Recursion_counter++;
   Ref_obj V_Item_1 = C_Sorted_files.St_file.New();
   Ref_obj V_Item_2 = C_Sorted_files.St_file.New();
   try {
   AL4_object.Object_assign_hard (ref V_Item_1, ((Structure_any)((C_Sorted_files)THIS.hard_link.Obj).F_Files.get_obj ((int)(X_E1)).Obj).Clone().Obj);
   V_Item_1.Ref_dec_hard();
   AL4_object.Object_assign_hard (ref V_Item_2, ((Structure_any)((C_Sorted_files)THIS.hard_link.Obj).F_Files.get_obj ((int)(X_E2)).Obj).Clone().Obj);
   V_Item_2.Ref_dec_hard();
   ((C_Sorted_files)((C_Sorted_files)THIS.hard_link.Obj).write).F_Files.set_obj ((int)(X_E1), ((Structure_any)((Structure_any)V_Item_2.Obj).Clone().Obj).Clone());
   ((C_Sorted_files)((C_Sorted_files)THIS.hard_link.Obj).write).F_Files.set_obj ((int)(X_E2), ((Structure_any)((Structure_any)V_Item_1.Obj).Clone().Obj).Clone());
   } catch(TooDeepRecursionException loc_exception_)
     { AL4_system.Any_exception(loc_exception_);
       if (AL4_system.Recursion_counter > 1) { throw; }
       return ;}
   finally
   {
   // Restores the counter and discards both record copies on every exit path.
   AL4_system.Recursion_counter--;
   V_Item_1.Discard_struct();
   V_Item_2.Discard_struct();
   }
   }
/// <summary>
/// Passes the current length of F_Files to M_Data_sort, so an empty list passes 0.
/// </summary>
public virtual void M_Sort ()
   {
   THIS.Do.M_Data_sort ((long)(((C_Sorted_files)THIS.hard_link.Obj).F_Files.Count));
   }
/// <summary>
/// F_Files is emptied before the base teardown; both steps sit in the finally of an empty try.
/// </summary>
public override void DESTRUCT ()
   {
   try{
   }
   finally
   {
   THIS.F_Files.Clear ();
   base.DESTRUCT ();
   }
   }
   public Methods_C_Sorted_files(C_Sorted_files obj_this) {This_obj = obj_this;}
   public Methods_C_Sorted_files(){}
}

/// <summary>
/// RTTI describes five fields, and only Sort_by_names can be set through it.
/// </summary>
public class C_Sorted_files : C_Sorting
{
public static int First_localize_item_C_Sorted_files = 0;
public static C_Sorted_files NoneObj_C_Sorted_files;
public static C_Sorted_files DummyObj_C_Sorted_files;
/// <summary>
/// Records of type St_file, addressed by index in compare and swap. The list is built with the
/// St_file NONE link as its constructor argument.
/// </summary>
public DynAObjHard F_Files;
/// <summary>
/// false orders by size, then directory, then name; true orders by name only. Defaults to false and
/// can be set through RTTI_object_set_bool index 3.
/// </summary>
public bool F_Sort_by_names;
public static FixAStr DATA;
public override int RTTI_object_type ()
   {
   return (int)(132);
   }
public override int RTTI_object_field_count ()
   {
   return (int)(5);
   }
public override string RTTI_object_field_name (int index)
   {
   switch(index)
      {
      case 0: return "levels_stack";
      case 1: return "DATA";
      case 2: return "Files";
      case 3: return "Sort_by_names";
      case 4: return "DATA";
      default: return "";}
   }
/// <summary>
/// For query What 4 it gives the live counts of levels_stack, DATA and Files, and 0 for
/// Sort_by_names. An unknown index or query gives 0.
/// </summary>
public override int RTTI_object_info_field (int index, int What)
   {
   switch(index)
      {
      case 0:
         switch(What)
            {
            case 0: return (int)(3);
            case 1: return (int)(1);
            case 2: return (int)(0);
            case 3: return (int)(0);
            case 4: return (int)(F_levels_stack.Count);
            }
         break;
      case 1:
         switch(What)
            {
            case 0: return (int)(5);
            case 1: return (int)(1);
            case 2: return (int)(1);
            case 3: return (int)(1);
            case 4: return (int)(DATA.Count);
            }
         break;
      case 2:
         switch(What)
            {
            case 0: return (int)(281);
            case 1: return (int)(1);
            case 2: return (int)(0);
            case 3: return (int)(1);
            case 4: return (int)(F_Files.Count);
            }
         break;
      case 3:
         switch(What)
            {
            case 0: return (int)(179);
            case 1: return (int)(0);
            case 2: return (int)(0);
            case 3: return (int)(1);
            case 4: return (int)(0);
            }
         break;
      case 4:
         switch(What)
            {
            case 0: return (int)(5);
            case 1: return (int)(1);
            case 2: return (int)(1);
            case 3: return (int)(1);
            case 4: return (int)(DATA.Count);
            }
         break;
      default: break; }
   return 0;}
public override string RTTI_object_get_string (int index, int Index_in_array)
   {
   switch(index)
      {
      case 0:
         return "";
      case 1:
         return "";
      case 2:
         return "";
      case 3:
         return "";
      case 4:
         return "";
      default:
         return "";
      }
   }
/// <summary>
/// Only index 3 is accepted: it stores Value into F_Sort_by_names and returns true.
/// </summary>
public override bool RTTI_object_set_bool (int index, bool Value, int Index_in_array)
   {
   switch(index)
      {
      case 0:
         return false;
      case 1:
         return false;
      case 2:
         return false;
      case 3:
         F_Sort_by_names = Value;
         return true;
      case 4:
         return false;
      default:
         return false;
      }
   }
/// <summary>
/// No field accepts an integer; the real and string setters below likewise return false for every
/// index.
/// </summary>
public override bool RTTI_object_set_int (int index, long Value, int Index_in_array)
   {
   switch(index)
      {
      case 0:
         return false;
      case 1:
         return false;
      case 2:
         return false;
      case 3:
         return false;
      case 4:
         return false;
      default:
         return false;
      }
   }
public override bool RTTI_object_set_real (int index, double Value, int Index_in_array)
   {
   switch(index)
      {
      case 0:
         return false;
      case 1:
         return false;
      case 2:
         return false;
      case 3:
         return false;
      case 4:
         return false;
      default:
         return false;
      }
   }
public override bool RTTI_object_set_string (int index, string Value, int Index_in_array)
   {
   switch(index)
      {
      case 0:
         return false;
      case 1:
         return false;
      case 2:
         return false;
      case 3:
         return false;
      case 4:
         return false;
      default:
         return false;
      }
   }
public C_Sorted_files Write { get { return (C_Sorted_files)write; } set { write = value; } }
/// <summary>
/// Creates both links, points write at the object itself, binds the method set through the weak
/// link, initialises the fields, and returns the hard link.
/// </summary>
public static Ref_obj New ()
   {
   C_Sorted_files Result = new C_Sorted_files();
   Result.hard_link = new Ref_obj(Result, (int)(0));
   Result.weak_link = new Ref_obj(Result, (int)(1));
   Result.Write = Result;
   Result.Do.This_obj = (AL4_object)Result.weak_link.Obj;
   Do_init_fields_simple (Result);
   Do_init_fields_not_simple (Result);
   return Result.hard_link;
   }
public static void Do_init_fields_simple (C_Sorted_files Result)
   {
   Result.F_Sort_by_names = false;
   }
public static void Do_init_fields_not_simple (C_Sorted_files Result)
   {
   Result.F_levels_stack = new DynAInt();
   // The list starts fresh, with the St_file NONE link passed to its constructor.
   Result.F_Files = new DynAObjHard(St_file.NoneObj_St_file.hard_link);
   }
public static Ref_obj New_nofields ()
   {
   C_Sorted_files Result = new C_Sorted_files();
   Result.hard_link = new Ref_obj(Result, (int)(2));
   Result.weak_link = new Ref_obj(Result, (int)(1));
   Result.Write = Result;
   Result.Do.This_obj = (AL4_object)Result.weak_link.Obj;
   return Result.hard_link;
   }
public static Ref_obj New_owned (Ref_obj owner)
   {
   Ref_obj V_Result = New();
   V_Result.Obj.Owned_by (owner);
   return V_Result  ;
   }
/// <summary>
/// Builds the NONE object with a hard count of -1 and a separate dummy as its write target. Both
/// get the Noneclass method set, whose compare, swap and M_Sort do nothing.
/// </summary>
public static void init_class_C_Sorted_files ()
   {
   NoneObj_C_Sorted_files = (C_Sorted_files)New_nofields().Obj;
   NoneObj_C_Sorted_files.hard_link.Count = -1;
   NoneObj_C_Sorted_files.Is_NONE_object = true;
   DummyObj_C_Sorted_files = (C_Sorted_files)New_nofields().Obj;
   NoneObj_C_Sorted_files.write = DummyObj_C_Sorted_files;
   NoneObj_C_Sorted_files.DO = new Noneclass_C_Sorted_files(NoneObj_C_Sorted_files);
   DummyObj_C_Sorted_files.DO = new Noneclass_C_Sorted_files(DummyObj_C_Sorted_files);
   }
public override AL4_object NONE_base_obj ()
   {
   return C_Sorting.NoneObj_C_Sorting;
   }
public override Ref_obj NONE_obj_instance ()
   {
   return NoneObj_C_Sorted_files.hard_link;
   }
public Methods_C_Sorted_files Do { get { return (Methods_C_Sorted_files)DO; } }
public C_Sorted_files() { DO= new Methods_C_Sorted_files(this); }
static C_Sorted_files()
{
 string[] C_Sorted_files_DATA = {""};
 DATA = new FixAStr( C_Sorted_files_DATA);
}
/// <summary>
/// The comparison in this file reads only f_Path and f_Size.
/// </summary>
public class St_file : Structure_any
{
public string f_Path;
public long f_Size;
public long f_Hash;
public long f_Group;
public static St_file NoneObj_St_file;
public static St_file DummyObj_St_file;
/// <summary>
/// Copies all four fields into a new record, so writes to the copy's fields leave the original
/// unchanged.
/// </summary>
public override Ref_obj Clone ()
   {
   St_file Result = new St_file();
   Result.hard_link = new Ref_obj(Result, 1);
   Result.weak_link = new Ref_obj(Result, 1);
   Result.Write = Result;
   Result.f_Path = f_Path;
   Result.f_Size = f_Size;
   Result.f_Hash = f_Hash;
   Result.f_Group = f_Group;
   return Result.hard_link;
   }
public St_file Write { get { return (St_file)write; } set { write = value; } }
public static Ref_obj New ()
   {
   St_file Result = new St_file();
   Result.hard_link = new Ref_obj(Result, (int)(1));
   Result.weak_link = new Ref_obj(Result, (int)(1));
   Result.Write = Result;
   Do_init_fields_simple (Result);
   Do_init_fields_not_simple (Result);
   return Result.hard_link;
   }
public static void Do_init_fields_simple (St_file Result)
   {
   Result.f_Path = "";
   Result.f_Size = 0;
   Result.f_Hash = 0;
   Result.f_Group = 0;
   }
public static void Do_init_fields_not_simple (St_file Result)
   {
   }
public static Ref_obj New_nofields ()
   {
   St_file Result = new St_file();
   Result.hard_link = new Ref_obj(Result, (int)(1));
   Result.weak_link = new Ref_obj(Result, (int)(1));
   Result.Write = Result;
   return Result.hard_link;
   }
public static Ref_obj New_owned (Ref_obj owner)
   {
   Ref_obj V_Result = New();
   V_Result.Obj.Owned_by (owner);
   return V_Result  ;
   }
/// <summary>
/// Builds the NONE record and its dummy write target; unlike the sorting classes, no method set is
/// attached.
/// </summary>
public static void init_class_St_file ()
   {
   NoneObj_St_file = (St_file)New_nofields().Obj;
   NoneObj_St_file.hard_link.Count = -1;
   NoneObj_St_file.Is_NONE_object = true;
   DummyObj_St_file = (St_file)New_nofields().Obj;
   NoneObj_St_file.write = DummyObj_St_file;
   }
/// <summary>
/// A record type has no parent NONE object, so this returns null.
/// </summary>
public override AL4_object NONE_base_obj ()
   {
   return null;
   }
public override Ref_obj NONE_obj_instance ()
   {
   return NoneObj_St_file.hard_link;
   }
/// <summary>
/// Sets f_Path to an empty string, so a record built without New still has a non-null path.
/// </summary>
public St_file() { f_Path = ""; }
}
}
}
