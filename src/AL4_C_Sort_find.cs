/*
 * Orders the rows of a C_Find result list by plugging into the sorting logic inherited from
 * C_Sorting. C_Sort_find keeps a link to the find object in F_Find_. Methods_C_Sort_find overrides
 * the compare and swap hooks: it reads that object's F_Sort_by to choose a key, and its F_Results
 * to read and rewrite rows by index. Each hook keeps the shared AL4_system recursion counter
 * balanced and releases its temporaries in a finally block. When no instance is bound, a NONE
 * object with a no-op method set takes its place, so init_class_C_Sort_find must run before THIS
 * can fall back to it.
 */
using System;
using AL4;

namespace EvviTor
{
/// <summary>
/// Each hook reaches the data by the same chain: THIS.hard_link.Obj, then F_Find_, then the C_Find
/// rows in F_Results.
/// </summary>
public class Methods_C_Sort_find : Methods_C_Sorting
{
/// <summary>
/// Returns the shared NONE object when This_obj is null; that object exists only after
/// init_class_C_Sort_find has run.
/// </summary>
public C_Sort_find THIS { get { if (This_obj == null) return C_Sort_find.NoneObj_C_Sort_find; else return (C_Sort_find)This_obj; } }
/// <summary>
/// Returns -1 or 1 for rows X_E1 and X_E2, using the key chosen by F_Sort_by. 1 is name then path;
/// 2 is path, a space, then name; 3 is modification time, then name, then path; 4 is size, then
/// name, then path. Any other value leaves both keys empty, so only the indices decide.
/// </summary>
public override long M_data_compare (long X_E1, long X_E2)
   {
   // The depth check runs before the try. A throw here leaves the counter unchanged and skips this
   // method's finally, and the exception goes to the caller's catch.
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } ; AL4_system.Recursion_counter++;
   long V_Result = 0;
   string V_Base_1 = "";
   string V_Base_2 = "";
   bool V_Must_change = false;
   // Date holders are created up front so the finally can discard them on every path, including
   // the cases that never use them.
   Ref_obj V_D1 = C_Date_time.St_date_time.New();
   Ref_obj V_D2 = C_Date_time.St_date_time.New();
   try {
   switch (((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Sort_by)
      {
      case 1:
         // Cases 1 and 2 set V_Must_change, which turns on the case-insensitive comparison below.
         V_Base_1 = ((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E1)).Obj).f_Name + ((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E1)).Obj).f_Path;
         V_Base_2 = ((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E2)).Obj).f_Name + ((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E2)).Obj).f_Path;
         V_Must_change = true;
         break;
      case 2:
         // Because the path comes first, rows sharing a path are ordered by name within it.
         V_Base_1 = ((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E1)).Obj).f_Path + " " + ((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E1)).Obj).f_Name;
         V_Base_2 = ((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E2)).Obj).f_Path + " " + ((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E2)).Obj).f_Name;
         V_Must_change = true;
         break;
      case 3:
         // Each hard assignment of a returned object is followed by Ref_dec_hard, the same pairing
         // that M_data_swap uses.
         AL4_object.Object_assign_hard (ref V_D1, C_Date_time.M_Date_time (((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E1)).Obj).f_Modified).Obj);
         V_D1.Ref_dec_hard();
         // The pattern runs from year down to second, so with fixed-width fields the strings sort
         // in time order. Name and path only separate rows that share a timestamp. V_Must_change
         // stays false here, so only the plain CompareTo applies.
         V_Base_1 = C_Date_time.M_Format (V_D1, "[YYYYMMDDHHmmss]");
         V_Base_1 = V_Base_1 + ((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E1)).Obj).f_Name + ((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E1)).Obj).f_Path;
         AL4_object.Object_assign_hard (ref V_D2, C_Date_time.M_Date_time (((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E2)).Obj).f_Modified).Obj);
         V_D2.Ref_dec_hard();
         V_Base_2 = C_Date_time.M_Format (V_D2, "[YYYYMMDDHHmmss]");
         V_Base_2 = V_Base_2 + ((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E2)).Obj).f_Name + ((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E2)).Obj).f_Path;
         break;
      case 4:
         // Returns the sign of the size difference directly; for example, sizes 300 and 120 give
         // 1. Only equal sizes go on to name and path, with no case-insensitive step. The finally
         // still runs on this early return.
         V_Result = C_Mathematics.M_sign (((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E1)).Obj).f_Size - ((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E2)).Obj).f_Size);
         if (V_Result != 0)
            {
            return V_Result;
            }
         V_Base_1 = V_Base_1 + ((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E1)).Obj).f_Name + ((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E1)).Obj).f_Path;
         V_Base_2 = V_Base_2 + ((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E2)).Obj).f_Name + ((C_Find.St_row)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E2)).Obj).f_Path;
         break;
      default: break; }
   // For cases 1 and 2 the upper-cased keys decide first, so abc sorts before ABD by its letters
   // regardless of case. Only keys that are equal ignoring case reach the plain CompareTo, which
   // then separates them by case.
   if (V_Must_change && C_String_functions.M_Upper (V_Base_1).CompareTo(C_String_functions.M_Upper (V_Base_2)) < 0)
      {
      V_Result = -1;
      }
   else if (V_Must_change && C_String_functions.M_Upper (V_Base_1).CompareTo(C_String_functions.M_Upper (V_Base_2)) > 0)
      {
      V_Result = 1;
      }
   else if (V_Base_1.CompareTo(V_Base_2) < 0)
      {
      V_Result = -1;
      }
   else if (V_Base_1.CompareTo(V_Base_2) > 0)
      {
      V_Result = 1;
      }
   else if (X_E1 < X_E2)
      {
      V_Result = -1;
      }
   else
      {
      V_Result = 1;
      }
   return V_Result;
   } catch(TooDeepRecursionException loc_exception_)
     { AL4_system.Any_exception(loc_exception_);
       // After reporting, the exception is rethrown while an outer guarded call is still active
       // (counter above 1), so it unwinds to the outermost call, which returns 0.
       if (AL4_system.Recursion_counter > 1) { throw; }
       return (long)(0);}
   finally
   {
   // Undoes the entry increment on every exit path, then discards both date holders.
   AL4_system.Recursion_counter--;
   V_D1.Discard_struct();
   V_D2.Discard_struct();
   }
   }
/// <summary>
/// Clones both rows into locals before either slot is written, so the second write still sees the
/// original first row. Writes go through the C_Find object's write link.
/// </summary>
public override void M_data_swap (long X_E1, long X_E2)
   {
   if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); } ; AL4_system.Recursion_counter++;
   Ref_obj V_Item_1 = C_Find.St_row.New();
   Ref_obj V_Item_2 = C_Find.St_row.New();
   try {
   AL4_object.Object_assign_hard (ref V_Item_1, ((Structure_any)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E1)).Obj).Clone().Obj);
   V_Item_1.Ref_dec_hard();
   AL4_object.Object_assign_hard (ref V_Item_2, ((Structure_any)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).F_Results.get_obj ((int)(X_E2)).Obj).Clone().Obj);
   V_Item_2.Ref_dec_hard();
   ((C_Find)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).write).F_Results.set_obj ((int)(X_E1), ((Structure_any)((Structure_any)V_Item_2.Obj).Clone().Obj).Clone());
   ((C_Find)((C_Find)((C_Sort_find)THIS.hard_link.Obj).F_Find_.Obj).write).F_Results.set_obj ((int)(X_E2), ((Structure_any)((Structure_any)V_Item_1.Obj).Clone().Obj).Clone());
   } catch(TooDeepRecursionException loc_exception_)
     { AL4_system.Any_exception(loc_exception_);
       if (AL4_system.Recursion_counter > 1) { throw; }
       return ;}
   finally
   {
   // Restores the counter and discards both row copies on every exit path.
   AL4_system.Recursion_counter--;
   V_Item_1.Discard_struct();
   V_Item_2.Discard_struct();
   }
   }
/// <summary>
/// The empty try means both steps run in the finally: F_Find_ is weak-assigned back to the C_Find
/// NONE object, then the base teardown runs.
/// </summary>
public override void DESTRUCT ()
   {
   try{
   }
   finally
   {
   AL4_object.Object_assign_weak (ref THIS.F_Find_, C_Find.NoneObj_C_Find);
   base.DESTRUCT ();
   }
   }
   /// <summary>
   /// New later sets This_obj to the target of the instance's weak link.
   /// </summary>
   public Methods_C_Sort_find(C_Sort_find obj_this) {This_obj = obj_this;}
   public Methods_C_Sort_find(){}
}

/// <summary>
/// Its only own field is F_Find_; the RTTI tables also describe the inherited levels_stack and the
/// DATA entries.
/// </summary>
public class C_Sort_find : C_Sorting
{
public static int First_localize_item_C_Sort_find = 0;
public static C_Sort_find NoneObj_C_Sort_find;
public static C_Sort_find DummyObj_C_Sort_find;
/// <summary>
/// Starts as the C_Find NONE object's link and is reset to it by DESTRUCT.
/// </summary>
public Ref_obj F_Find_;
public static FixAStr DATA;
public override int RTTI_object_type ()
   {
   return (int)(111);
   }
public override int RTTI_object_field_count ()
   {
   // Four described fields: levels_stack, DATA, Find_ and DATA again, matching the indices used in
   // the other RTTI methods.
   return (int)(4);
   }
public override string RTTI_object_field_name (int index)
   {
   switch(index)
      {
      case 0: return "levels_stack";
      case 1: return "DATA";
      case 2: return "Find_";
      case 3: return "DATA";
      default: return "";}
   }
/// <summary>
/// For query What 4 it gives the live counts of levels_stack and DATA, and 0 for Find_. An unknown
/// index or query gives 0.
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
            case 0: return (int)(15);
            case 1: return (int)(0);
            case 2: return (int)(0);
            case 3: return (int)(1);
            case 4: return (int)(0);
            }
         break;
      case 3:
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
      default:
         return "";
      }
   }
/// <summary>
/// This setter returns false for every index, as do the integer, real and string setters below, so
/// no field can be set through RTTI.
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
         return false;
      default:
         return false;
      }
   }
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
      default:
         return false;
      }
   }
public C_Sort_find Write { get { return (C_Sort_find)write; } set { write = value; } }
/// <summary>
/// Both links are made first and write points at the object itself. The method set is then bound
/// through the weak link, fields are initialised, and the hard link is returned.
/// </summary>
public static Ref_obj New ()
   {
   C_Sort_find Result = new C_Sort_find();
   Result.hard_link = new Ref_obj(Result, (int)(0));
   Result.weak_link = new Ref_obj(Result, (int)(1));
   Result.Write = Result;
   Result.Do.This_obj = (AL4_object)Result.weak_link.Obj;
   Do_init_fields_simple (Result);
   Do_init_fields_not_simple (Result);
   return Result.hard_link;
   }
public static void Do_init_fields_simple (C_Sort_find Result)
   {
   }
public static void Do_init_fields_not_simple (C_Sort_find Result)
   {
   Result.F_levels_stack = new DynAInt();
   Result.F_Find_ = C_Find.NoneObj_C_Find.hard_link;
   }
/// <summary>
/// Skips field initialisation; used to build the NONE and dummy objects.
/// </summary>
public static Ref_obj New_nofields ()
   {
   C_Sort_find Result = new C_Sort_find();
   Result.hard_link = new Ref_obj(Result, (int)(2));
   Result.weak_link = new Ref_obj(Result, (int)(1));
   Result.Write = Result;
   Result.Do.This_obj = (AL4_object)Result.weak_link.Obj;
   return Result.hard_link;
   }
/// <summary>
/// Builds a fully initialised instance, then registers owner as its owner.
/// </summary>
public static Ref_obj New_owned (Ref_obj owner)
   {
   Ref_obj V_Result = New();
   V_Result.Obj.Owned_by (owner);
   return V_Result  ;
   }
/// <summary>
/// Builds the NONE object with a hard count of -1 and points its write link at a separate dummy.
/// Both objects get the Noneclass method set, whose compare returns 0 and whose swap does nothing.
/// </summary>
public static void init_class_C_Sort_find ()
   {
   NoneObj_C_Sort_find = (C_Sort_find)New_nofields().Obj;
   NoneObj_C_Sort_find.hard_link.Count = -1;
   NoneObj_C_Sort_find.Is_NONE_object = true;
   DummyObj_C_Sort_find = (C_Sort_find)New_nofields().Obj;
   NoneObj_C_Sort_find.write = DummyObj_C_Sort_find;
   NoneObj_C_Sort_find.DO = new Noneclass_C_Sort_find(NoneObj_C_Sort_find);
   DummyObj_C_Sort_find.DO = new Noneclass_C_Sort_find(DummyObj_C_Sort_find);
   }
public override AL4_object NONE_base_obj ()
   {
   return C_Sorting.NoneObj_C_Sorting;
   }
public override Ref_obj NONE_obj_instance ()
   {
   return NoneObj_C_Sort_find.hard_link;
   }
public Methods_C_Sort_find Do { get { return (Methods_C_Sort_find)DO; } }
public C_Sort_find() { DO= new Methods_C_Sort_find(this); }
/// <summary>
/// DATA holds a one-element array, so DATA.Count as reported by RTTI is 1.
/// </summary>
static C_Sort_find()
{
 string[] C_Sort_find_DATA = {""};
 DATA = new FixAStr( C_Sort_find_DATA);
}
}
}
