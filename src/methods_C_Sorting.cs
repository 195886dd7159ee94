/*
 * Sorts through a stack of ranges. M_Data_sort seeds F_levels_stack with 0 and X_Count, then calls
 * C_Sorting.M_data_sort_helper until the stack empties or X_Count + 1 calls have run; for example,
 * X_Count 4 allows at most 5 calls. M_data_compare and M_data_swap return 0 and do nothing here.
 */
using System;
using AL4;
namespace EvviTor {
public class Methods_C_Sorting: Methods_AL4_object {
public C_Sorting THIS {
get{if (This_obj == null) return C_Sorting.NoneObj_C_Sorting;
return (C_Sorting)(object)This_obj;}
}
public Methods_C_Sorting(C_Sorting obj_this) { This_obj =obj_this; }
public Methods_C_Sorting() { }
public virtual void M_Data_sort(long X_Count) {
    try {
    long LV_Cc = (long)(0);
    ((C_Sorting)(object)THIS.hard_link.Obj).F_levels_stack.Clear();
    ((C_Sorting)(object)THIS.hard_link.Obj.write).F_levels_stack.Add((long)(0));
    ((C_Sorting)(object)THIS.hard_link.Obj.write).F_levels_stack.Add(X_Count);
    long LI_2b = (long)(0);long LI_2e = X_Count;LI_2e++;for(LV_Cc=(long)(LI_2b);LV_Cc < LI_2e;LV_Cc++) {
    if((((C_Sorting)(object)THIS.hard_link.Obj).F_levels_stack.Count==(long)(0)) ) break;
    C_Sorting.M_data_sort_helper(THIS.hard_link);
    }
    // An out-of-memory error is reported and swallowed, unless Recursion_counter is above 1, in
    // which case it is rethrown.
    ;return; }catch(System.OutOfMemoryException e){AL4_system.Any_exception(e);
            if(AL4_system.Recursion_counter>1) throw; return;
}
    }
public virtual long M_data_compare(long X_E1,long X_E2) {
    long LR_D = (long)(0);
    return LR_D;
    }
public virtual void M_data_swap(long X_E1,long X_E2) {
    }
public override void DESTRUCT() {
    THIS.F_levels_stack.Clear();
    base.DESTRUCT();
    }
}
}
