/*
 * Turns date-times, each a St_date_time holding one double of milliseconds, into calendar parts,
 * text and new date-times. Each function either converts the stored milliseconds to a .NET
 * DateTime through to_dt or works on the raw milliseconds. Each date-time it returns is built by
 * make, so every call yields a new St_date_time and no function shown changes its argument. The
 * class keeps no state of its own besides the static NONE and dummy objects and DATA.
 * init_class_C_Date_time must run before NoneObj_C_Date_time or DummyObj_C_Date_time is read.
 */
using System;
using AL4;

namespace EvviTor
{
/// <summary>
/// The static date-time library over St_date_time.
/// </summary>
public class C_Date_time : AL4_object
{
  public static int First_localize_item_C_Date_time = 0;
  public static C_Date_time NoneObj_C_Date_time;
  public static C_Date_time DummyObj_C_Date_time;

  /// <summary>
  /// A single empty string. RTTI_object_info_field reports its Count, which is 1.
  /// </summary>
  public static FixAStr DATA = new FixAStr(new string[] { "" });
  public override int RTTI_object_type() { return 58; }
  public override int RTTI_object_field_count() { return 1; }
  public override string RTTI_object_field_name(int index) { switch (index) { case 0: return "DATA"; default: return ""; } }
  /// <summary>
  /// Only index 0, DATA, has information. Any other index, or a What value not listed, falls
  /// through to 0, and What 4 gives the number of strings in DATA.
  /// </summary>
  public override int RTTI_object_info_field(int index, int What) { switch (index) { case 0: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; } return 0; }
  /// <summary>
  /// This class has no field readable or settable as a value, so the getter always returns "" and
  /// each setter below always returns false.
  /// </summary>
  public override string RTTI_object_get_string(int index, int Index_in_array) { switch (index) {  default: return ""; } }
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { switch (index) {  default: return false; } }
  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { switch (index) {  default: return false; } }
  /// <summary>
  /// Typed view of write. init_class_C_Date_time points the NONE object's write at the dummy, so a
  /// store through Write on NONE lands on the dummy and the shared NONE keeps its values.
  /// </summary>
  public C_Date_time Write { get { return (C_Date_time)write; } set { write = value; } }
  /// <summary>
  /// Both links are made before Write and Do.This_obj are set, because This_obj is taken from
  /// weak_link. The two field initializers called afterwards are empty for this class.
  /// </summary>
  public static Ref_obj New() { C_Date_time Result = new C_Date_time(); Result.hard_link = new Ref_obj(Result, 0); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
  public static void Do_init_fields_simple(C_Date_time Result) {  }
  public static void Do_init_fields_not_simple(C_Date_time Result) {  }
  /// <summary>
  /// Like New but without the field initializers. init_class_C_Date_time builds the NONE and dummy
  /// objects this way.
  /// </summary>
  public static Ref_obj New_nofields() { C_Date_time Result = new C_Date_time(); Result.hard_link = new Ref_obj(Result, 2); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj; return Result.hard_link; }
  /// <summary>
  /// Builds the object as New does, then registers owner as its owner through Owned_by.
  /// </summary>
  public static Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
  /// <summary>
  /// Makes the shared NONE object (count -1, writes go to the dummy) and the dummy; both get the
  /// do-nothing method set.
  /// </summary>
  public static void init_class_C_Date_time() { NoneObj_C_Date_time = (C_Date_time)New_nofields().Obj; NoneObj_C_Date_time.hard_link.Count = -1; NoneObj_C_Date_time.Is_NONE_object = true; DummyObj_C_Date_time = (C_Date_time)New_nofields().Obj; NoneObj_C_Date_time.write = DummyObj_C_Date_time; NoneObj_C_Date_time.DO = new Noneclass_C_Date_time(NoneObj_C_Date_time); DummyObj_C_Date_time.DO = new Noneclass_C_Date_time(DummyObj_C_Date_time); }
  /// <summary>
  /// There is no base-class NONE object, since the class derives directly from AL4_object.
  /// </summary>
  public override AL4_object NONE_base_obj() { return null; }
  public override Ref_obj NONE_obj_instance() { return NoneObj_C_Date_time.hard_link; }
  public Methods_C_Date_time Do { get { return (Methods_C_Date_time)DO; } }
  /// <summary>
  /// Each instance starts with the ordinary method set. init_class_C_Date_time replaces it with
  /// Noneclass_C_Date_time on the NONE and dummy objects.
  /// </summary>
  public C_Date_time() { DO = new Methods_C_Date_time(this); }
  // A date-time is kept as milliseconds since 30 Dec 1899 0:00 local time, the unit the folder
  // scan writes into St_file_detail (OLE days times 86,400,000); St_date_time.New() is that zero.
  const double MS_PER_DAY = 86400000.0;
  /// <summary>
  /// Milliseconds become OLE Automation days (ms / 86,400,000); for example 129,600,000 ms is day
  /// 1.5, 31 Dec 1899 12:00. FromOADate throws ArgumentException outside its range, and the result
  /// is then clamped to DateTime.MinValue for a negative value and to MaxValue otherwise, so the
  /// part readers do not throw on huge values.
  /// </summary>
  static DateTime to_dt(Ref_obj X) { double ms = ((St_date_time)X.Obj).f_Ms; try { return DateTime.FromOADate(ms / MS_PER_DAY); } catch (ArgumentException) { return ms < 0 ? DateTime.MinValue : DateTime.MaxValue; } }
  /// <summary>
  /// The inverse of to_dt, rounded to whole milliseconds, so any sub-millisecond ticks of the
  /// DateTime are dropped.
  /// </summary>
  static double to_ms(DateTime d) { return Math.Round(d.ToOADate() * MS_PER_DAY); }
  /// <summary>
  /// Every date-time result passes through here, so callers always get a fresh structure with its
  /// own hard link, never a shared one.
  /// </summary>
  static Ref_obj make(double ms) { Ref_obj R = St_date_time.New(); ((St_date_time)R.Obj).f_Ms = ms; return R; }
  static Ref_obj make(DateTime d) { return make(to_ms(d)); }
  /// <summary>
  /// Local clock time, matching the local-time zero point of the stored milliseconds.
  /// </summary>
  public static Ref_obj M_Now() { return make(DateTime.Now); }
  /// <summary>The date-time of a real number of milliseconds, as St_file_detail holds them.</summary>
  public static Ref_obj M_Date_time(double X_Ms) { return make(X_Ms); }
  /// <summary>The milliseconds number of a date-time; the reverse of M_Date_time.</summary>
  public static double M_DT(Ref_obj X_T) { return ((St_date_time)X_T.Obj).f_Ms; }
  /// <summary>
  /// Year, month and day are cast to int. Any combination DateTime rejects, such as month 13 or 30
  /// February, yields the zero date through make(0) instead of an exception. For example, (2024, 3,
  /// 5) gives 5 March 2024 at 0:00.
  /// </summary>
  public static Ref_obj M_Date(long X_Year, long X_Month, long X_Day) { try { return make(new DateTime((int)X_Year, (int)X_Month, (int)X_Day)); } catch (ArgumentException) { return make(0); } }
  /// <summary>
  /// Keeps the calendar day and sets the clock to 0:00, so 5 March 2024 14:07:09 becomes 5 March
  /// 2024 0:00.
  /// </summary>
  public static Ref_obj M_Only_date(Ref_obj X_T) { return make(to_dt(X_T).Date); }
  /// <summary>
  /// The part readers all go through to_dt, so a value outside the DateTime range reports the parts
  /// of DateTime.MinValue or MaxValue.
  /// </summary>
  public static long M_Year(Ref_obj X_T) { return to_dt(X_T).Year; }
  public static long M_Month(Ref_obj X_T) { return to_dt(X_T).Month; }
  public static long M_Hour(Ref_obj X_T) { return to_dt(X_T).Hour; }
  public static long M_Minute(Ref_obj X_T) { return to_dt(X_T).Minute; }
  public static long M_Second(Ref_obj X_T) { return to_dt(X_T).Second; }
  public static long M_Millisec(Ref_obj X_T) { return to_dt(X_T).Millisecond; }
  /// <summary>
  /// The add functions work on the raw milliseconds: N is scaled to milliseconds and added. A
  /// negative N moves back, and a fractional N is kept, so M_Add_hours(T, 1.5) adds 5,400,000.
  /// </summary>
  public static Ref_obj M_Add_millisec(Ref_obj X_T, double X_N) { return make(M_DT(X_T) + X_N); }
  public static Ref_obj M_Add_seconds(Ref_obj X_T, double X_N) { return make(M_DT(X_T) + X_N * 1000.0); }
  public static Ref_obj M_Add_minutes(Ref_obj X_T, double X_N) { return make(M_DT(X_T) + X_N * 60000.0); }
  public static Ref_obj M_Add_hours(Ref_obj X_T, double X_N) { return make(M_DT(X_T) + X_N * 3600000.0); }
  /// <summary>
  /// A day always adds exactly 86,400,000 ms; no calendar or clock change is consulted, unlike
  /// M_Add_months, which goes through DateTime.
  /// </summary>
  public static Ref_obj M_Add_days(Ref_obj X_T, double X_N) { return make(M_DT(X_T) + X_N * MS_PER_DAY); }
  /// <summary>Adds calendar months; the day is cut to the last day of a shorter month.</summary>
  public static Ref_obj M_Add_months(Ref_obj X_T, long X_N) { try { return make(to_dt(X_T).AddMonths((int)X_N)); } catch (ArgumentException) { return make(M_DT(X_T)); } }
  /// <summary>X_A minus X_B in days: below 0 when X_A is earlier, 0 when equal.</summary>
  public static double M_Compare(Ref_obj X_A, Ref_obj X_B) { return (M_DT(X_A) - M_DT(X_B)) / MS_PER_DAY; }
  /// <summary>X_A minus X_B in hours (the directory colouring clamps it at 100 hours).</summary>
  public static double M_Difference(Ref_obj X_A, Ref_obj X_B) { return (M_DT(X_A) - M_DT(X_B)) / 3600000.0; }
  /// <summary>
  /// Same formula as M_Difference. With A at 12:00 and B at 10:30 on the same day, this gives 1.5,
  /// M_Seconds_diff gives 5400 and M_Milliseconds_diff gives 5,400,000; swapping A and B flips each
  /// sign.
  /// </summary>
  public static double M_Hours_diff(Ref_obj X_A, Ref_obj X_B) { return (M_DT(X_A) - M_DT(X_B)) / 3600000.0; }
  public static double M_Seconds_diff(Ref_obj X_A, Ref_obj X_B) { return (M_DT(X_A) - M_DT(X_B)) / 1000.0; }
  public static double M_Milliseconds_diff(Ref_obj X_A, Ref_obj X_B) { return M_DT(X_A) - M_DT(X_B); }
  /// <summary>The plain text form "YYYY-MM-DD HH:mm:ss".</summary>
  public static string M_S(Ref_obj X_T) { return M_Format(X_T, "YYYY-MM-DD HH:mm:ss"); }
  /// <summary>
  /// Formats by pattern: YYYY year, YY two-digit year, MM month, DD day, HH hour 0-23, hh hour 1-12,
  /// mm minute, ss second, nnn milliseconds, aaaa (or a) AM/PM; the brackets "[" and "]" only mark
  /// the pattern and are left out; every other character is copied. "[YYYY-MM-DD HH:mm:ss]" gives
  /// "2024-03-05 14:07:09".
  /// </summary>
  public static string M_Format(Ref_obj X_T, string X_Format)
  {
    // The instant is converted once, with to_dt's clamping, so every token reads the same
    // DateTime.
    DateTime d = to_dt(X_T);
    var sb = new System.Text.StringBuilder();
    string f = X_Format;
    // i advances by the length of whatever token or single character matched, so each pass
    // consumes at least one character and the loop ends.
    for (int i = 0; i < f.Length; )
    {
      // Longer tokens are tried before their prefixes, and matching is ordinal, so case separates
      // MM (month) from mm (minute) and HH from hh. "YYY" gives the two-digit year followed by a
      // literal Y, and a lone D, H or n is copied unchanged. Any 'a', even inside literal text,
      // becomes AM or PM: "Day" gives "DAMy" or "DPMy", and a run such as "aaaa" is consumed
      // whole.
      if (string.CompareOrdinal(f, i, "YYYY", 0, 4) == 0) { sb.Append(d.Year.ToString("0000")); i += 4; }
      else if (string.CompareOrdinal(f, i, "YY", 0, 2) == 0) { sb.Append((d.Year % 100).ToString("00")); i += 2; }
      else if (string.CompareOrdinal(f, i, "MM", 0, 2) == 0) { sb.Append(d.Month.ToString("00")); i += 2; }
      else if (string.CompareOrdinal(f, i, "DD", 0, 2) == 0) { sb.Append(d.Day.ToString("00")); i += 2; }
      else if (string.CompareOrdinal(f, i, "HH", 0, 2) == 0) { sb.Append(d.Hour.ToString("00")); i += 2; }
      else if (string.CompareOrdinal(f, i, "hh", 0, 2) == 0) { sb.Append((d.Hour % 12 == 0 ? 12 : d.Hour % 12).ToString("00")); i += 2; }
      else if (string.CompareOrdinal(f, i, "mm", 0, 2) == 0) { sb.Append(d.Minute.ToString("00")); i += 2; }
      else if (string.CompareOrdinal(f, i, "ss", 0, 2) == 0) { sb.Append(d.Second.ToString("00")); i += 2; }
      else if (string.CompareOrdinal(f, i, "nnn", 0, 3) == 0) { sb.Append(d.Millisecond.ToString("000")); i += 3; }
      else if (f[i] == 'a') { sb.Append(d.Hour < 12 ? "AM" : "PM"); while (i < f.Length && f[i] == 'a') i++; }
      else { if (f[i] != '[' && f[i] != ']') sb.Append(f[i]); i++; }
    }
    // An empty pattern yields an empty string.
    return sb.ToString();
  }
  /// <summary>A point in time: milliseconds since 30 Dec 1899 0:00, local time.</summary>
  public class St_date_time : Structure_any
  {
    /// <summary>
    /// Milliseconds from the zero date. M_Date_time and the add functions store whatever sum they
    /// get, so the value may be negative or fractional.
    /// </summary>
    public double f_Ms;
    public static St_date_time NoneObj_St_date_time;
    public static St_date_time DummyObj_St_date_time;
    public St_date_time Write { get { return (St_date_time)write; } set { write = value; } }
    /// <summary>
    /// The copy gets its own links, so changing f_Ms on one structure never changes the other.
    /// </summary>
    public override Ref_obj Clone() { St_date_time Result = new St_date_time(); Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Result.f_Ms = f_Ms; return Result.hard_link; }
    /// <summary>
    /// Starts at 0 ms, the zero date; C_Directory's date-time fields begin from this value.
    /// </summary>
    public static Ref_obj New() { St_date_time Result = new St_date_time(); Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
    public static void Do_init_fields_simple(St_date_time Result) { Result.f_Ms = 0; }
    public static void Do_init_fields_not_simple(St_date_time Result) { }
    public static Ref_obj New_nofields() { St_date_time Result = new St_date_time(); Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1); Result.Write = Result; return Result.hard_link; }
    /// <summary>
    /// Unlike the class NONE objects, this structure NONE gets no method set. Its hard count is set
    /// to -1, and its writes still go to the dummy.
    /// </summary>
    public static void init_class_St_date_time() { NoneObj_St_date_time = (St_date_time)New_nofields().Obj; NoneObj_St_date_time.hard_link.Count = -1; NoneObj_St_date_time.Is_NONE_object = true; DummyObj_St_date_time = (St_date_time)New_nofields().Obj; NoneObj_St_date_time.write = DummyObj_St_date_time; }
    public override AL4_object NONE_base_obj() { return null; }
    public override Ref_obj NONE_obj_instance() { return NoneObj_St_date_time.hard_link; }
  }
}

/// <summary>
/// Method set of the NONE and dummy C_Date_time objects: Erase does nothing.
/// </summary>
public class Noneclass_C_Date_time : Methods_C_Date_time
{
  public Noneclass_C_Date_time(C_Date_time obj_this) : base(obj_this) { }
  /// <summary>
  /// Erase is empty here, so calling it on the NONE or dummy object has no effect.
  /// </summary>
  public override void Erase() { }
}
}
