/*
 * Provides static arithmetic on 64-bit values held in St_long structures, plus the usual AL4 class
 * plumbing for C_Long_int itself. Callers pass and receive Ref_obj handles. v unwraps the f_Value
 * of a St_long, and make builds a new St_long around a value, so every result is a new structure
 * and the inputs are left unchanged. The conversion, equality, addition and division methods are
 * thin wrappers over these two helpers. St_long keeps its own NONE and dummy objects, set up by
 * init_class_St_long, but it has no method set.
 */
using System;
using AL4;

namespace EvviTor
{
/// <summary>
/// 64-bit whole numbers held in St_long structures, as stream sizes and positions are.
/// </summary>
public class C_Long_int : AL4_object
{
  public static int First_localize_item_C_Long_int = 0;
  public static C_Long_int NoneObj_C_Long_int;
  public static C_Long_int DummyObj_C_Long_int;

  public static FixAStr DATA = new FixAStr(new string[] { "" });
  public override int RTTI_object_type() { return 68; }
  public override int RTTI_object_field_count() { return 1; }
  public override string RTTI_object_field_name(int index) { switch (index) { case 0: return "DATA"; default: return ""; } }
  public override int RTTI_object_info_field(int index, int What) { switch (index) { case 0: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; } return 0; }
  public override string RTTI_object_get_string(int index, int Index_in_array) { switch (index) {  default: return ""; } }
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { switch (index) {  default: return false; } }
  public C_Long_int Write { get { return (C_Long_int)write; } set { write = value; } }
  public static Ref_obj New() { C_Long_int Result = new C_Long_int(); Result.hard_link = new Ref_obj(Result, 0); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
  public static void Do_init_fields_simple(C_Long_int Result) {  }
  public static void Do_init_fields_not_simple(C_Long_int Result) {  }
  public static Ref_obj New_nofields() { C_Long_int Result = new C_Long_int(); Result.hard_link = new Ref_obj(Result, 2); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; return Result.hard_link; }
  public static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
  /// <summary>
  /// Makes the shared NONE object (count -1, writes go to the dummy) and the dummy; both get the
  /// do-nothing method set.
  /// </summary>
  public static void init_class_C_Long_int() { NoneObj_C_Long_int = (C_Long_int)New_nofields().Obj; NoneObj_C_Long_int.hard_link.Count = -1; NoneObj_C_Long_int.Is_NONE_object = true; DummyObj_C_Long_int = (C_Long_int)New_nofields().Obj; NoneObj_C_Long_int.write = DummyObj_C_Long_int; NoneObj_C_Long_int.DO = new Noneclass_C_Long_int(NoneObj_C_Long_int); DummyObj_C_Long_int.DO = new Noneclass_C_Long_int(DummyObj_C_Long_int); }
  public override AL4_object NONE_base_obj() { return null; }
  public override Ref_obj NONE_obj_instance() { return NoneObj_C_Long_int.hard_link; }
  public Methods_C_Long_int Do { get { return (Methods_C_Long_int)DO; } }
  public C_Long_int() { DO = new Methods_C_Long_int(this); }
  /// <summary>
  /// The cast requires X.Obj to be a St_long. Any other object type raises InvalidCastException.
  /// </summary>
  static long v(Ref_obj X) { return ((St_long)X.Obj).f_Value; }
  /// <summary>
  /// Each call allocates a new structure, so a result never shares storage with an input. For
  /// example, make(8) returns a St_long whose f_Value is 8.
  /// </summary>
  static Ref_obj make(long X) { Ref_obj R = St_long.New(); ((St_long)R.Obj).f_Value = X; return R; }
  public static Ref_obj M_To_long_from_int(long X_Value) { return make(X_Value); }
  public static long M_To_int(Ref_obj X_L) { return v(X_L); }
  /// <summary>
  /// The long converts implicitly to double, which is exact up to 2^53 in magnitude and rounds
  /// beyond that.
  /// </summary>
  public static double M_To_real(Ref_obj X_L) { return v(X_L); }
  /// <summary>
  /// Compares the stored values, not the references, so two distinct structures that both hold 5
  /// are equal.
  /// </summary>
  public static bool M_Equal_to(Ref_obj X_A, Ref_obj X_B) { return v(X_A) == v(X_B); }
  /// <summary>
  /// Adds in 64 bits and returns a new structure. For example, A holding 5 with X_B of 3 gives a
  /// St_long holding 8.
  /// </summary>
  public static Ref_obj M__Plus1(Ref_obj X_A, long X_B) { return make(v(X_A) + X_B); }
  /// <summary>Whole-number division; a divisor of 0 gives 0.</summary>
  public static Ref_obj M__Divide1(Ref_obj X_A, long X_B) { return make(X_B == 0 ? 0 : v(X_A) / X_B); }
  /// <summary>A 64-bit whole number.</summary>
  public class St_long : Structure_any
  {
    public long f_Value;
    public static St_long NoneObj_St_long;
    public static St_long DummyObj_St_long;
    public St_long Write { get { return (St_long)write; } set { write = value; } }
    /// <summary>
    /// Clone copies f_Value into a new structure rather than sharing this one, so changing the copy
    /// leaves the original intact.
    /// </summary>
    public override Ref_obj Clone() { St_long Result = new St_long(); Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.f_Value = f_Value; return Result.hard_link; }
    /// <summary>
    /// Structures pass 1 for both links in every factory, unlike the classes in these files, which
    /// use 0 or 2 for the hard link.
    /// </summary>
    public static Ref_obj New() { St_long Result = new St_long(); Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
    public static void Do_init_fields_simple(St_long Result) { Result.f_Value = 0; }
    public static void Do_init_fields_not_simple(St_long Result) { }
    public static Ref_obj New_nofields() { St_long Result = new St_long(); Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; return Result.hard_link; }
    /// <summary>
    /// Unlike the class initializers, this one gives neither object a method set, because St_long
    /// has no Do.
    /// </summary>
    public static void init_class_St_long() { NoneObj_St_long = (St_long)New_nofields().Obj; NoneObj_St_long.hard_link.Count = -1; NoneObj_St_long.Is_NONE_object = true; DummyObj_St_long = (St_long)New_nofields().Obj; NoneObj_St_long.write = DummyObj_St_long; }
    public override AL4_object NONE_base_obj() { return null; }
    public override Ref_obj NONE_obj_instance() { return NoneObj_St_long.hard_link; }
  }
}
public class Methods_C_Long_int : Methods_AL4_object
{
  /// <summary>
  /// A method set built without an object answers with the NONE C_Long_int.
  /// </summary>
  public new C_Long_int THIS { get { if (This_obj == null) return C_Long_int.NoneObj_C_Long_int; return (C_Long_int)This_obj; } }
  public Methods_C_Long_int(C_Long_int obj_this) { This_obj = obj_this; }
  public Methods_C_Long_int() { }
}

/// <summary>
/// Method set of the NONE and dummy C_Long_int objects: Erase does nothing.
/// </summary>
public class Noneclass_C_Long_int : Methods_C_Long_int
{
  public Noneclass_C_Long_int(C_Long_int obj_this) : base(obj_this) { }
  public override void Erase() { }
}
}
