using System;
using AL4;

namespace EvviTor
{
/// <summary>
/// In-place sorter over element indices (subclasses compare and swap), plus static min/max and
/// array sorts.
/// </summary>
public class C_Sorting : AL4_object
{
  public static int First_localize_item_C_Sorting = 0;
  public static C_Sorting NoneObj_C_Sorting;
  public static C_Sorting DummyObj_C_Sorting;
  public DynAInt F_levels_stack;
  public static FixAStr DATA = new FixAStr(new string[] { "" });
  public override int RTTI_object_type() { return 61; }
  public override int RTTI_object_field_count() { return 2; }
  public override string RTTI_object_field_name(int index) { switch (index) { case 0: return "levels_stack"; case 1: return "DATA"; default: return ""; } }
  public override int RTTI_object_info_field(int index, int What) { switch (index) { case 0: switch (What) { case 0: return 3; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_levels_stack.Count; } break; case 1: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; } return 0; }
  public override string RTTI_object_get_string(int index, int Index_in_array) { switch (index) {  default: return ""; } }
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { switch (index) {  default: return false; } }
  public C_Sorting Write { get { return (C_Sorting)write; } set { write = value; } }
  public static Ref_obj New() { C_Sorting Result = new C_Sorting(); Result.hard_link = new Ref_obj(Result, 0); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
  public static void Do_init_fields_simple(C_Sorting Result) {  }
  public static void Do_init_fields_not_simple(C_Sorting Result) { Result.F_levels_stack = new DynAInt(); }
  public static Ref_obj New_nofields() { C_Sorting Result = new C_Sorting(); Result.hard_link = new Ref_obj(Result, 2); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; return Result.hard_link; }
  public static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
  /// <summary>
  /// Makes the shared NONE object (count -1, writes go to the dummy) and the dummy; both get the
  /// do-nothing method set.
  /// </summary>
  public static void init_class_C_Sorting() { NoneObj_C_Sorting = (C_Sorting)New_nofields().Obj; NoneObj_C_Sorting.hard_link.Count = -1; NoneObj_C_Sorting.Is_NONE_object = true; DummyObj_C_Sorting = (C_Sorting)New_nofields().Obj; NoneObj_C_Sorting.write = DummyObj_C_Sorting; NoneObj_C_Sorting.DO = new Noneclass_C_Sorting(NoneObj_C_Sorting); DummyObj_C_Sorting.DO = new Noneclass_C_Sorting(DummyObj_C_Sorting); }
  public override AL4_object NONE_base_obj() { return null; }
  public override Ref_obj NONE_obj_instance() { return NoneObj_C_Sorting.hard_link; }
  public Methods_C_Sorting Do { get { return (Methods_C_Sorting)DO; } }
  public C_Sorting() { DO = new Methods_C_Sorting(this); }
  public static long M_Max1(long X_A, long X_B) { return Math.Max(X_A, X_B); }
  public static double M_Max1(double X_A, double X_B) { return Math.Max(X_A, X_B); }
  public static long M_Min1(long X_A, long X_B) { return Math.Min(X_A, X_B); }
  public static double M_Min1(double X_A, double X_B) { return Math.Min(X_A, X_B); }
  public static long M_Maximum_of_two_values(long X_A, long X_B) { return Math.Max(X_A, X_B); }
  public static double M_Maximum_of_two_values(double X_A, double X_B) { return Math.Max(X_A, X_B); }
  public static long M_Minimum_of_two_values(long X_A, long X_B) { return Math.Min(X_A, X_B); }
  public static double M_Minimum_of_two_values(double X_A, double X_B) { return Math.Min(X_A, X_B); }
  /// <summary>Sorts the strings in place, ordinal (character code) order.</summary>
  public static void M_Sort_str(ArrayStr X_A) { string[] a = new string[X_A.Count]; for (int i = 0; i < a.Length; i++) a[i] = X_A.get_str(i); Array.Sort(a, StringComparer.Ordinal); for (int i = 0; i < a.Length; i++) X_A.set_str(i, a[i]); }
  /// <summary>Sorts the numbers in place, smallest first.</summary>
  public static void M_Sort_int(ArrayInt X_A) { long[] a = new long[X_A.Count]; for (int i = 0; i < a.Length; i++) a[i] = X_A.get_int(i); Array.Sort(a); for (int i = 0; i < a.Length; i++) X_A.set_int(i, a[i]); }
  /// <summary>
  /// One step of the in-place quicksort of M_Data_sort: pops a range (start, then length on top) from
  /// F_levels_stack, orders it around a median-of-three pivot through the object's M_data_compare and
  /// M_data_swap, and pushes the part below and the part above the pivot (items equal to the pivot
  /// stay in place between them). Ranges of up to three items are finished at once.
  /// </summary>
  public static void M_data_sort_helper(Ref_obj X_Obj)
  {
    C_Sorting o = (C_Sorting)X_Obj.Obj;
    Methods_C_Sorting m = o.Do;
    DynAInt st = o.F_levels_stack;
    long n = st.get_int(st.Count - 1), k0 = st.get_int(st.Count - 2);
    st.Delete(st.Count - 1); st.Delete(st.Count - 1);
    if (n == 2 && m.M_data_compare(k0, k0 + 1) > 0) m.M_data_swap(k0, k0 + 1);
    if (n <= 2) return;
    long k2 = k0 + n - 1, k1 = k0 + n / 2;
    // Median of three to k0 (the pivot); the largest of the three goes to k2.
    if (m.M_data_compare(k1, k2) > 0) m.M_data_swap(k1, k2);
    if (m.M_data_compare(k1, k0) > 0) m.M_data_swap(k1, k0);
    else if (m.M_data_compare(k0, k2) > 0) m.M_data_swap(k0, k2);
    if (n == 3) { m.M_data_swap(k0, k1); return; }
    // Three-way partition of k0+1 .. k2 around the pivot at k0: [less | equal | greater].
    long lt = k0 + 1, i = k0 + 1, gt = k2;
    while (i <= gt)
    {
      long r = m.M_data_compare(i, k0);
      if (r < 0) { if (i != lt) m.M_data_swap(i, lt); lt++; i++; }
      else if (r > 0) { m.M_data_swap(i, gt); gt--; }
      else i++;
    }
    // The pivot goes after the smaller items: [less | pivot, equal | greater].
    lt--; if (lt != k0) m.M_data_swap(k0, lt);
    st.Add(k0); st.Add(lt - k0);
    st.Add(gt + 1); st.Add(k2 - gt);
  }
}
}
