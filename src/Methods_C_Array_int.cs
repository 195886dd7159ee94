/*
 * Implements the integer-array operations behind C_Array_int.Do. These cover insertion of native
 * ints, item read and write checked against M_Count, and the overrides of Methods_C_Array for
 * swap, delete, separate, collapse, view creation, sort and compare. Methods reach their object
 * through THIS, read fields through hard_link.Obj and write them through .write. Each
 * Methods_C_Array override wraps its body in the same recursion guard on
 * AL4_system.Recursion_counter.
 */
using System.Windows.Forms;
using AL4;
namespace EvviTor
{
public class Methods_C_Array_int : Methods_C_Array
{
   /// <summary>
   /// Falls back to the NONE instance when no object is attached, so calls never see a null THIS.
   /// </summary>
   public C_Array_int THIS { get { return This_obj == null ? C_Array_int.NoneObj_C_Array_int : (C_Array_int)This_obj; } }
   public Methods_C_Array_int(C_Array_int obj_this) { This_obj = obj_this; }
   public Methods_C_Array_int() {}
      /// <summary>
      /// Inserts only into a base array with no ranges_. A derived view (base_ pointing elsewhere),
      /// a ranged array or an empty X_A returns with nothing changed. A position past the end is
      /// clamped, so with 5 items X_At 9 appends at 5. The new count is computed before the native
      /// insert and stored after it.
      /// </summary>
      public virtual void M_Insert(long X_At, ArrayInt X_A) {
         long v_new_result = 0, v_new_count = 0;
         if (((C_Array_int)THIS.hard_link.Obj).F_base_.Obj != THIS.hard_link.Obj || ((C_Array_int)THIS.hard_link.Obj).F_ranges_.Count>0 || X_A.Count==0)
            return;
         if (X_At > THIS.Do.M_Count())
            v_new_result = THIS.Do.M_Count();
         else
            v_new_result = X_At;
         v_new_count = ((C_Array_int)THIS.hard_link.Obj).F_count + X_A.Count;
         C_Native_arrays_int.M_Native_insert_array_int(THIS.hard_link, v_new_result, X_A);

         ((C_Array)THIS.hard_link.Obj.write).F_count = v_new_count;
      }
      /// <summary>
      /// Returns the item, or 0 when X_Index is at or past M_Count; for example, with 3 items index
      /// 3 yields 0.
      /// </summary>
      public virtual long M_(long X_Index) {
         long v_new_result = 0;
         if (X_Index >= THIS.Do.M_Count())
            ;
         else
            v_new_result = ((C_Array_int)THIS.hard_link.Obj).F_items_i.get_int((int)(X_Index));
         return v_new_result;
      }
      /// <summary>
      /// Writes at or past M_Count are dropped silently.
      /// </summary>
      public virtual void M_set_item_i(long X_Index, long X_Value) {
         if (X_Index >= THIS.Do.M_Count())
            return;
         ((C_Array)THIS.hard_link.Obj.write).F_items_i.set_int((int)(X_Index), X_Value);
      }
      public override void M_data_swap(long X_E1, long X_E2) {
       // A call beyond Max_recursion_deep throws before incrementing and outside its try, so the
       // caller's catch handles it. The finally has not yet decremented there, so
       // Recursion_counter > 1 means an outer guarded call exists and the exception is rethrown.
       // The outermost call reports it and returns.
       if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4_system.Recursion_counter++; try { 
         // Both values are read before either write, so neither is overwritten before being
         // copied.
         long v_x = 0, v_y = 0;
         v_x = ((C_Array_int)THIS.hard_link.Obj).F_items_i.get_int((int)(X_E1));
         v_y = ((C_Array_int)THIS.hard_link.Obj).F_items_i.get_int((int)(X_E2));
         ((C_Array)THIS.hard_link.Obj.write).F_items_i.set_int((int)(X_E1), v_y);
         ((C_Array)THIS.hard_link.Obj.write).F_items_i.set_int((int)(X_E2), v_x);
       } catch (TooDeepRecursionException ee) { AL4_system.Any_exception(ee); if (AL4_system.Recursion_counter > 1) throw; return; } finally { AL4_system.Recursion_counter--; }
      }
      public override void M_do_delete(long X_From, long X_Count_del) {
       if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4_system.Recursion_counter++; try { 
         // Native storage is trimmed first; the inherited M_do_delete then runs with the same
         // range.
         C_Native_arrays_int.M_Native_delete_array_int(THIS.hard_link, X_From, X_Count_del);
         base.M_do_delete(X_From, X_Count_del);
       } catch (TooDeepRecursionException ee) { AL4_system.Any_exception(ee); if (AL4_system.Recursion_counter > 1) throw; return; } finally { AL4_system.Recursion_counter--; }
      }
      public override void M_do_separate(long X_From, long X_Count_sep, Ref_obj X_To_arr) {
       if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4_system.Recursion_counter++; try { 
         // The target goes through As_obj with this class's NONE link as the second argument,
         // while the inherited step receives the original X_To_arr.
         C_Native_arrays_int.M_Native_separate_array_int(THIS.hard_link, X_From, X_Count_sep, AL4_system.As_obj(X_To_arr, C_Array_int.NoneObj_C_Array_int.hard_link));
         base.M_do_separate(X_From, X_Count_sep, X_To_arr);
       } catch (TooDeepRecursionException ee) { AL4_system.Any_exception(ee); if (AL4_system.Recursion_counter > 1) throw; return; } finally { AL4_system.Recursion_counter--; }
      }
      /// <summary>
      /// Creates a new int array whose base_ weakly references this one and constructs it. The
      /// array is returned through a second hard link; finally releases v_ar's hard reference so
      /// that only v_new_arr's reference leaves with the caller.
      /// </summary>
      public override Ref_obj M_make_array() {
       if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4_system.Recursion_counter++;
       Ref_obj v_new_arr = C_Array.NoneObj_C_Array.hard_link, v_ar = C_Array_int.NoneObj_C_Array_int.hard_link;
       try { 
         AL4_object.Object_assign_hard(ref v_ar, C_Array_int.New().Obj);
         AL4_object.Object_assign_weak(ref ((C_Array_int)v_ar.Obj.write).F_base_, THIS.hard_link.Obj);
         ((C_Thread)v_ar.Obj).Do.CONSTRUCT();
         AL4_object.Object_assign_hard(ref v_new_arr, v_ar.Obj);
         return v_new_arr;
       } catch (TooDeepRecursionException ee) { AL4_system.Any_exception(ee); if (AL4_system.Recursion_counter > 1) throw; return C_Array.NoneObj_C_Array.hard_link; } finally { AL4_system.Recursion_counter--; v_ar.Ref_dec_hard(); }
      }
      public override void M_do_collapse() {
       if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4_system.Recursion_counter++; try { 
         C_Native_arrays_int.M_Native_collapse_array_int(THIS.hard_link);
         base.M_do_collapse();
       } catch (TooDeepRecursionException ee) { AL4_system.Any_exception(ee); if (AL4_system.Recursion_counter > 1) throw; return; } finally { AL4_system.Recursion_counter--; }
      }
      public override void M_Sort() {
       if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4_system.Recursion_counter++; try { 
         // Sorts items_i directly with C_Sorting.M_Sort_int; M_data_compare is not used on this
         // path.
         C_Sorting.M_Sort_int(((C_Array_int)THIS.hard_link.Obj).F_items_i);
       } catch (TooDeepRecursionException ee) { AL4_system.Any_exception(ee); if (AL4_system.Recursion_counter > 1) throw; return; } finally { AL4_system.Recursion_counter--; }
      }
      public override long M_data_compare(long X_E1, long X_E2) {
       if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4_system.Recursion_counter++; try { 
         long v_new_result = 0;
         // The plain difference of the two items: 7 and 3 give 4, 3 and 7 give -4, and equal items
         // give 0.
         v_new_result = ((C_Array_int)THIS.hard_link.Obj).F_items_i.get_int((int)(X_E1)) - ((C_Array_int)THIS.hard_link.Obj).F_items_i.get_int((int)(X_E2));
         return v_new_result; 
       } catch (TooDeepRecursionException ee) { AL4_system.Any_exception(ee); if (AL4_system.Recursion_counter > 1) throw; return 0; } finally { AL4_system.Recursion_counter--; }
      }

}
}
