/*
 * Implements the string-array operations behind the string array's Do. These cover insertion of
 * native strings, item read and write checked against M_Count, and guarded overrides of
 * Methods_C_Array for swap, delete, separate, collapse, view creation, sort and compare. It adds
 * M_Sort_no_case, which prefixes every item with an uppercase sort key, runs the ordinary M_Sort,
 * and then cuts the key off again. Objects are reached through THIS, read through hard_link.Obj
 * and written through .write, and a missing This_obj falls back to the string NONE instance.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AL4;
namespace EvviTor
{
public class Methods_C_Array_str : Methods_C_Array
{
   public C_Array_str THIS { get { return This_obj == null ? C_Array_str.NoneObj_C_Array_str : (C_Array_str)This_obj; } }
   public Methods_C_Array_str(C_Array_str obj_this) { This_obj = obj_this; }
   public Methods_C_Array_str() {}
      /// <summary>
      /// Only a base array without ranges_ accepts items, and empty input is ignored. A position
      /// past M_Count is clamped so the items are appended; for example, with 2 items X_At 7
      /// inserts at 2. The count is computed before the native insert and written after it.
      /// </summary>
      public virtual void M_Insert(long X_At, ArrayStr X_A) {
         long v_new_result = 0, v_new_count = 0;
         if (((C_Array_str)THIS.hard_link.Obj).F_base_.Obj != THIS.hard_link.Obj || ((C_Array_str)THIS.hard_link.Obj).F_ranges_.Count>0 || X_A.Count==0)
            return;
         if (X_At > THIS.Do.M_Count())
            v_new_result = THIS.Do.M_Count();
         else
            v_new_result = X_At;
         v_new_count = ((C_Array_str)THIS.hard_link.Obj).F_count + X_A.Count;
         C_Native_arrays_str.M_Native_insert_array_str(THIS.hard_link, v_new_result, X_A);

         ((C_Array)THIS.hard_link.Obj.write).F_count = v_new_count;
      }
      /// <summary>
      /// Indices at or past M_Count read as an empty string rather than failing.
      /// </summary>
      public virtual string M_(long X_Index) {
         string v_new_result = "";
         if (X_Index >= THIS.Do.M_Count())
            ;
         else
            v_new_result = ((C_Array_str)THIS.hard_link.Obj).F_items_s.get_str((int)(X_Index));
         return v_new_result;
      }
      /// <summary>
      /// Writes at or past M_Count are dropped silently.
      /// </summary>
      public virtual void M_set_item_s(long X_Index, string X_Value) {
         if (X_Index >= THIS.Do.M_Count())
            return;
         ((C_Array)THIS.hard_link.Obj.write).F_items_s.set_str((int)(X_Index), X_Value);
      }
      public override void M_data_swap(long X_E1, long X_E2) {
       // Same guard as the other overrides: the outermost guarded call reports and swallows
       // TooDeepRecursionException, and inner ones rethrow it.
       if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4_system.Recursion_counter++; try { 
         string v_x = "", v_y = "";
         v_x = ((C_Array_str)THIS.hard_link.Obj).F_items_s.get_str((int)(X_E1));
         v_y = ((C_Array_str)THIS.hard_link.Obj).F_items_s.get_str((int)(X_E2));
         ((C_Array)THIS.hard_link.Obj.write).F_items_s.set_str((int)(X_E1), v_y);
         ((C_Array)THIS.hard_link.Obj.write).F_items_s.set_str((int)(X_E2), v_x);
       } catch (TooDeepRecursionException ee) { AL4_system.Any_exception(ee); if (AL4_system.Recursion_counter > 1) throw; return; } finally { AL4_system.Recursion_counter--; }
      }
      /// <summary>
      /// Native storage is trimmed first; the inherited M_do_delete then runs with the same range.
      /// </summary>
      public override void M_do_delete(long X_From, long X_Count_del) {
       if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4_system.Recursion_counter++; try { 
         C_Native_arrays_str.M_Native_delete_array_str(THIS.hard_link, X_From, X_Count_del);
         base.M_do_delete(X_From, X_Count_del);
       } catch (TooDeepRecursionException ee) { AL4_system.Any_exception(ee); if (AL4_system.Recursion_counter > 1) throw; return; } finally { AL4_system.Recursion_counter--; }
      }
      public override void M_do_separate(long X_From, long X_Count_sep, Ref_obj X_To_arr) {
       if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4_system.Recursion_counter++; try { 
         // The target goes through As_obj with the string NONE link as the second argument, while
         // the inherited step receives the original X_To_arr.
         C_Native_arrays_str.M_Native_separate_array_str(THIS.hard_link, X_From, X_Count_sep, AL4_system.As_obj(X_To_arr, C_Array_str.NoneObj_C_Array_str.hard_link));
         base.M_do_separate(X_From, X_Count_sep, X_To_arr);
       } catch (TooDeepRecursionException ee) { AL4_system.Any_exception(ee); if (AL4_system.Recursion_counter > 1) throw; return; } finally { AL4_system.Recursion_counter--; }
      }
      /// <summary>
      /// Builds a string array whose base_ weakly references this one. The temporary hard reference
      /// in v_ar is released in finally, and the caller keeps the one in v_new_arr.
      /// </summary>
      public override Ref_obj M_make_array() {
       if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4_system.Recursion_counter++;
       Ref_obj v_new_arr = C_Array.NoneObj_C_Array.hard_link, v_ar = C_Array_str.NoneObj_C_Array_str.hard_link;
       try { 
         AL4_object.Object_assign_hard(ref v_ar, C_Array_str.New().Obj);
         AL4_object.Object_assign_weak(ref ((C_Array_str)v_ar.Obj.write).F_base_, THIS.hard_link.Obj);
         ((C_Thread)v_ar.Obj).Do.CONSTRUCT();
         AL4_object.Object_assign_hard(ref v_new_arr, v_ar.Obj);
         return v_new_arr;
       } catch (TooDeepRecursionException ee) { AL4_system.Any_exception(ee); if (AL4_system.Recursion_counter > 1) throw; return C_Array.NoneObj_C_Array.hard_link; } finally { AL4_system.Recursion_counter--; v_ar.Ref_dec_hard(); }
      }
      public override void M_do_collapse() {
       if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4_system.Recursion_counter++; try { 
         C_Native_arrays_str.M_Native_collapse_array_str(THIS.hard_link);
         base.M_do_collapse();
       } catch (TooDeepRecursionException ee) { AL4_system.Any_exception(ee); if (AL4_system.Recursion_counter > 1) throw; return; } finally { AL4_system.Recursion_counter--; }
      }
      public override void M_Sort() {
       if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4_system.Recursion_counter++; try { 
         // Sorts items_s directly with C_Sorting.M_Sort_str, without going through M_data_compare.
         C_Sorting.M_Sort_str(((C_Array_str)THIS.hard_link.Obj).F_items_s);
       } catch (TooDeepRecursionException ee) { AL4_system.Any_exception(ee); if (AL4_system.Recursion_counter > 1) throw; return; } finally { AL4_system.Recursion_counter--; }
      }
      /// <summary>
      /// Case-insensitive sort built on the ordinary M_Sort. Each item becomes key plus original
      /// text, where the key is M_Upper of the item padded with spaces to the longest length w.
      /// Items with equal keys are then ordered by their original text.
      /// </summary>
      public virtual void M_Sort_no_case() {
         long v_w_width = 0;
         string v_s = "";
         v_w_width = 0;
         // First pass finds w, the longest item length; an empty array leaves w at 0 and every
         // loop is skipped.
         for (int n1 = ((C_Array_str)THIS.hard_link.Obj).F_items_s.Count, i1 = 0; i1 < n1; i1++) {
            v_s = ((C_Array_str)THIS.hard_link.Obj).F_items_s.get_str(i1);
            v_w_width = C_Sorting.M_Max1(v_w_width, v_s.Length);
         }
         // Pads each key with w minus the item's length spaces. For items of lengths 1 and 2, w is
         // 2, so the shorter item gets one space and the longer none. If M_Upper keeps the length,
         // every key spans exactly w characters and the original text starts at offset w in each
         // entry.
         for (int n2 = ((C_Array_str)THIS.hard_link.Obj).F_items_s.Count, i2 = 0; i2 < n2; i2++) {
            v_s = ((C_Array_str)THIS.hard_link.Obj).F_items_s.get_str(i2);
            ((C_Array)THIS.hard_link.Obj.write).F_items_s.set_str(i2, C_String_functions.M_Upper(v_s)+C_String_functions.M_Repeat(" ", v_w_width - v_s.Length)+v_s);
         }
         // Calls through Do so whichever M_Sort the behaviour object provides is the one that
         // runs.
         THIS.Do.M_Sort();
         // Third pass calls AL4_system.Substring from offset w to v_s.Length - 1 to cut the
         // w-character key off, leaving the original item in its sorted place.
         for (int n3 = ((C_Array_str)THIS.hard_link.Obj).F_items_s.Count, i3 = 0; i3 < n3; i3++) {
            v_s = ((C_Array_str)THIS.hard_link.Obj).F_items_s.get_str(i3);
            ((C_Array)THIS.hard_link.Obj.write).F_items_s.set_str(i3, AL4_system.Substring(v_s , (int)(v_w_width), v_s.Length -1));

         }
      }
      /// <summary>
      /// Unlike the integer version, this reduces the result to -1, 0 or 1. It uses
      /// String.CompareTo, which compares by the current culture.
      /// </summary>
      public override long M_data_compare(long X_E1, long X_E2) {
       if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4_system.Recursion_counter++; try { 
         long v_new_result = 0;
         if (((C_Array_str)THIS.hard_link.Obj).F_items_s.get_str((int)(X_E1)).CompareTo(((C_Array_str)THIS.hard_link.Obj).F_items_s.get_str((int)(X_E2))) < 0)
            v_new_result = -1;
         else if (((C_Array_str)THIS.hard_link.Obj).F_items_s.get_str((int)(X_E1)).CompareTo(((C_Array_str)THIS.hard_link.Obj).F_items_s.get_str((int)(X_E2))) > 0)
            v_new_result = 1;
         return v_new_result; 
       } catch (TooDeepRecursionException ee) { AL4_system.Any_exception(ee); if (AL4_system.Recursion_counter > 1) throw; return 0; } finally { AL4_system.Recursion_counter--; }
      }

}
}
