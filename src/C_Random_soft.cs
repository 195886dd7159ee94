/*
 * Steps a 64-bit linear congruential generator whose state is kept as two 32-bit halves, Low and
 * High, in the St_seed structure that F_Seed points to. M_get_Next is static and keeps no state of
 * its own for the caller: it takes both halves, advances them once, stores the new halves in
 * thread-static fields and returns a number below X_Max. To carry the state forward, a caller
 * calls M_get_Next and then M_get_Seed_low and M_get_Seed_high on the same thread, before any
 * other M_get_Next call on that thread. The NONE and dummy objects answer every method with 0 or
 * do nothing.
 */
using System;
using AL4;

namespace EvviTor
{
/// <summary>
/// A seeded pseudo-random generator (64-bit linear congruential) whose state is F_Seed.
/// </summary>
public class C_Random_soft : AL4_object
{
  public static int First_localize_item_C_Random_soft = 0;
  public static C_Random_soft NoneObj_C_Random_soft;
  public static C_Random_soft DummyObj_C_Random_soft;

  /// <summary>
  /// Do_init_fields_not_simple creates this as a new St_seed with both halves 0. Objects made by
  /// New_nofields, such as the NONE and dummy ones, leave it null.
  /// </summary>
  public Ref_obj F_Seed;
  public static FixAStr DATA = new FixAStr(new string[] { "" });
  public override int RTTI_object_type() { return 64; }
  public override int RTTI_object_field_count() { return 1; }
  /// <summary>
  /// The RTTI accessors list only DATA, so F_Seed cannot be reached through them, and every setter
  /// below returns false.
  /// </summary>
  public override string RTTI_object_field_name(int index) { switch (index) { case 0: return "DATA"; default: return ""; } }
  public override int RTTI_object_info_field(int index, int What) { switch (index) { case 0: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; } return 0; }
  public override string RTTI_object_get_string(int index, int Index_in_array) { switch (index) {  default: return ""; } }
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { switch (index) {  default: return false; } }
  public C_Random_soft Write { get { return (C_Random_soft)write; } set { write = value; } }
  public static Ref_obj New() { C_Random_soft Result = new C_Random_soft(); Result.hard_link = new Ref_obj(Result, 0); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
  public static void Do_init_fields_simple(C_Random_soft Result) {  }
  public static void Do_init_fields_not_simple(C_Random_soft Result) { Result.F_Seed = St_seed.New(); }
  public static Ref_obj New_nofields() { C_Random_soft Result = new C_Random_soft(); Result.hard_link = new Ref_obj(Result, 2); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; return Result.hard_link; }
  public static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
  /// <summary>
  /// Makes the shared NONE object (count -1, writes go to the dummy) and the dummy; both get the
  /// do-nothing method set.
  /// </summary>
  public static void init_class_C_Random_soft() { NoneObj_C_Random_soft = (C_Random_soft)New_nofields().Obj; NoneObj_C_Random_soft.hard_link.Count = -1; NoneObj_C_Random_soft.Is_NONE_object = true; DummyObj_C_Random_soft = (C_Random_soft)New_nofields().Obj; NoneObj_C_Random_soft.write = DummyObj_C_Random_soft; NoneObj_C_Random_soft.DO = new Noneclass_C_Random_soft(NoneObj_C_Random_soft); DummyObj_C_Random_soft.DO = new Noneclass_C_Random_soft(DummyObj_C_Random_soft); }
  public override AL4_object NONE_base_obj() { return null; }
  public override Ref_obj NONE_obj_instance() { return NoneObj_C_Random_soft.hard_link; }
  public Methods_C_Random_soft Do { get { return (Methods_C_Random_soft)DO; } }
  public C_Random_soft() { DO = new Methods_C_Random_soft(this); }
  /// <summary>
  /// These fields are thread-static, so each thread sees only the halves its own last M_get_Next
  /// call left. On a thread that never called it, both read 0.
  /// </summary>
  [ThreadStatic] static long seed_low, seed_high;
  /// <summary>
  /// The next number of the generator whose state is the seed (X_Low, X_High): from 0 to X_Max-1
  /// (0 when X_Max is not above 0). The state after the step is then read with M_get_Seed_low and
  /// M_get_Seed_high.
  /// </summary>
  public static long M_get_Next(long X_Low, long X_High, long X_Max)
  {
    // Packs the halves into one 64-bit value and keeps only the low 32 bits of each: X_High 1 and
    // X_Low 2 give 4294967298, and X_Low -1 counts as 4294967295.
    ulong s = ((ulong)(uint)X_High << 32) | (uint)X_Low;
    // Multiplies and adds modulo 2^64, wrapping in C#'s default unchecked context. From state 0
    // the next state is 1442695040888963407.
    s = s * 6364136223846793005UL + 1442695040888963407UL;
    // Each stored half lies between 0 and 4294967295, so passing the halves back into M_get_Next
    // restores exactly this state.
    seed_low = (long)(uint)s; seed_high = (long)(uint)(s >> 32);
    // Drops the 16 lowest bits, whose periods are short in a power-of-two generator, then reduces
    // the rest: X_Max 6 gives 0 to 5. The state still advances when X_Max is 0 or negative.
    return X_Max <= 0 ? 0 : (long)((s >> 16) % (ulong)X_Max);
  }
  public static long M_get_Seed_low() { return seed_low; }
  public static long M_get_Seed_high() { return seed_high; }
  /// <summary>The state of the generator, two 32-bit halves.</summary>
  public class St_seed : Structure_any
  {
    public long f_Low;
    public long f_High;
    public static St_seed NoneObj_St_seed;
    public static St_seed DummyObj_St_seed;
    public St_seed Write { get { return (St_seed)write; } set { write = value; } }
    /// <summary>
    /// Copies both halves into a new St_seed, so stepping the copy leaves this one unchanged.
    /// </summary>
    public override Ref_obj Clone() { St_seed Result = new St_seed(); Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.f_Low = f_Low; Result.f_High = f_High; return Result.hard_link; }
    public static Ref_obj New() { St_seed Result = new St_seed(); Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
    public static void Do_init_fields_simple(St_seed Result) { Result.f_Low = 0; Result.f_High = 0; }
    public static void Do_init_fields_not_simple(St_seed Result) { }
    public static Ref_obj New_nofields() { St_seed Result = new St_seed(); Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; return Result.hard_link; }
    public static void init_class_St_seed() { NoneObj_St_seed = (St_seed)New_nofields().Obj; NoneObj_St_seed.hard_link.Count = -1; NoneObj_St_seed.Is_NONE_object = true; DummyObj_St_seed = (St_seed)New_nofields().Obj; NoneObj_St_seed.write = DummyObj_St_seed; }
    public override AL4_object NONE_base_obj() { return null; }
    public override Ref_obj NONE_obj_instance() { return NoneObj_St_seed.hard_link; }
  }
}

/// <summary>
/// Method set of the NONE and dummy C_Random_soft objects: Erase does nothing.
/// </summary>
public class Noneclass_C_Random_soft : Methods_C_Random_soft
{
  public Noneclass_C_Random_soft(C_Random_soft obj_this) : base(obj_this) { }
  public override void Erase() { }
  /// <summary>
  /// M_Set_seed ignores its argument, and M_Next and M_Probable give 0 whatever the bound, so any
  /// code that reaches the NONE object gets a fixed 0.
  /// </summary>
  public override void M_Set_seed(Ref_obj X_Value) { }
  public override long M_Next(long X_Max) { return 0; }
  public override double M_Probable() { return 0; }
}
}
