/*
 * Wraps System.Math and double parsing as static methods, alongside the usual per-class plumbing.
 * RTTI reports one DATA field, and New and New_nofields link an instance to itself. The NONE
 * object made by init_class_C_Mathematics backs THIS when a method set has no object.
 */
using System;
using AL4;

namespace EvviTor
{
/// <summary>
/// Numeric helpers.
/// </summary>
public class C_Mathematics : AL4_object
{
  public static int First_localize_item_C_Mathematics = 0;
  public static C_Mathematics NoneObj_C_Mathematics;
  public static C_Mathematics DummyObj_C_Mathematics;

  public static FixAStr DATA = new FixAStr(new string[] { "" });
  public override int RTTI_object_type() { return 60; }
  public override int RTTI_object_field_count() { return 1; }
  public override string RTTI_object_field_name(int index) { switch (index) { case 0: return "DATA"; default: return ""; } }
  /// <summary>
  /// Index 0 is DATA: What 0 gives 5, What 1 to 3 give 1, What 4 gives the table's count, and
  /// anything else gives 0.
  /// </summary>
  public override int RTTI_object_info_field(int index, int What) { switch (index) { case 0: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; } return 0; }
  /// <summary>
  /// There are no settable fields, so the getter returns an empty string and every setter reports
  /// false.
  /// </summary>
  public override string RTTI_object_get_string(int index, int Index_in_array) { switch (index) {  default: return ""; } }
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { switch (index) {  default: return false; } }
  public C_Mathematics Write { get { return (C_Mathematics)write; } set { write = value; } }
  /// <summary>
  /// Order matters: the constructor creates DO before Do.This_obj is set, and both links exist
  /// before the initialisers run; callers keep the hard link.
  /// </summary>
  public static Ref_obj New() { C_Mathematics Result = new C_Mathematics(); Result.hard_link = new Ref_obj(Result, 0); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
  public static void Do_init_fields_simple(C_Mathematics Result) {  }
  public static void Do_init_fields_not_simple(C_Mathematics Result) {  }
  public static Ref_obj New_nofields() { C_Mathematics Result = new C_Mathematics(); Result.hard_link = new Ref_obj(Result, 2); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; return Result.hard_link; }
  public static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
  /// <summary>
  /// Makes the shared NONE object (count -1, writes go to the dummy) and the dummy; both get the
  /// do-nothing method set.
  /// </summary>
  public static void init_class_C_Mathematics() { NoneObj_C_Mathematics = (C_Mathematics)New_nofields().Obj; NoneObj_C_Mathematics.hard_link.Count = -1; NoneObj_C_Mathematics.Is_NONE_object = true; DummyObj_C_Mathematics = (C_Mathematics)New_nofields().Obj; NoneObj_C_Mathematics.write = DummyObj_C_Mathematics; NoneObj_C_Mathematics.DO = new Noneclass_C_Mathematics(NoneObj_C_Mathematics); DummyObj_C_Mathematics.DO = new Noneclass_C_Mathematics(DummyObj_C_Mathematics); }
  public override AL4_object NONE_base_obj() { return null; }
  public override Ref_obj NONE_obj_instance() { return NoneObj_C_Mathematics.hard_link; }
  public Methods_C_Mathematics Do { get { return (Methods_C_Mathematics)DO; } }
  public C_Mathematics() { DO = new Methods_C_Mathematics(this); }
  public static double M_abs(double X) { return Math.Abs(X); }
  /// <summary>-1, 0 or 1.</summary>
  public static long M_sign(double X) { return Math.Sign(X); }
  /// <summary>
  /// Same result as M_sign; Math.Sign throws ArithmeticException for NaN, so both methods do too.
  /// </summary>
  public static long M_Sign_of_number(double X) { return Math.Sign(X); }
  /// <summary>
  /// M_sqrt(-4) gives NaN rather than an error, and NaN arguments stay NaN.
  /// </summary>
  public static double M_sqrt(double X) { return Math.Sqrt(X); }
  public static double M_Pow(double X, double Y) { return Math.Pow(X, Y); }
  /// <summary>Equal up to rounding noise: a difference of at most 1e-6, or 1e-12 of the larger value.</summary>
  public static bool M_Near(double X, double Y) { return Math.Abs(X - Y) <= 1e-6 + 1e-12 * Math.Max(Math.Abs(X), Math.Abs(Y)); }
  /// <summary>The number written in X_S ("2.5", "-3", "1e3"); a comma also counts as the decimal point; 0 when it is not a number.</summary>
  public static double M_Real(string X_S) { double r; return double.TryParse((X_S ?? "").Trim().Replace(',', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out r) ? r : 0; }
}
public class Methods_C_Mathematics : Methods_AL4_object
{
  /// <summary>
  /// Falls back to the NONE object when no object is attached; that object exists only after
  /// init_class_C_Mathematics has run.
  /// </summary>
  public new C_Mathematics THIS { get { if (This_obj == null) return C_Mathematics.NoneObj_C_Mathematics; return (C_Mathematics)This_obj; } }
  public Methods_C_Mathematics(C_Mathematics obj_this) { This_obj = obj_this; }
  public Methods_C_Mathematics() { }
}

/// <summary>
/// Method set of the NONE and dummy C_Mathematics objects: Erase does nothing.
/// </summary>
public class Noneclass_C_Mathematics : Methods_C_Mathematics
{
  public Noneclass_C_Mathematics(C_Mathematics obj_this) : base(obj_this) { }
  public override void Erase() { }
}
}
