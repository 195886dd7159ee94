using AL4;

namespace EvviTor
{
  public class Methods_C_Progress : Methods_C_Control
  {
    public C_Progress THIS { get { return This_obj == null ? C_Progress.NoneObj_C_Progress : (C_Progress) This_obj; } }
    public Methods_C_Progress(C_Progress obj_this) { This_obj = obj_this; }
    public Methods_C_Progress() {}

    // Sets initial values
    public override void M_create_control()
    {
      // Guards against runaway recursion: the counter goes up here and back down in finally on
      // every path.
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter += 1;
      try
      {
        THIS.Write.F_Handle = C_AL4_form.M_Create_progress_bar(THIS.hard_link);
        // Bottom anchoring is allowed only when the parent column's layout code is 3 or 4.
        THIS.Write.F_Can_anchor_bottom = AL4_system.ArrayContains(new byte[] {3, 4}, ((C_Form) THIS.F_Form_.Obj).Do.M_Column_layout(THIS.F_Parent_column));
        // The native maximum is set to 100 so that a value set with no range maps one to one onto
        // percent.
        THIS.Do.M_Set_maximum(100);
      }
      catch (TooDeepRecursionException e)
      {
        AL4_system.Any_exception(e);
        // An outer call only logs the error; a nested call rethrows it so it reaches the outermost
        // control creation.
        if (AL4_system.Recursion_counter > 1) throw;
      }
      finally { AL4_system.Recursion_counter -= 1; }
    }

    // Returns current value
    public virtual double M_Progress()
    {
      double Result = 0;
      Result = C_AL4_form.M_Get_progress_bar_value(THIS.F_Handle);
      return Result;
    }

    // Set new value
    public virtual void M_Set_progress(double X_Value)
    {
      double temp=0;

      // Maps X_Value linearly from the range onto the bar's 0 to 100, e.g. 300 with range 200..600
      // gives (300-200)/400*100 = 25; an empty or reversed range passes the value through
      // unchanged.
      if (THIS.F_Range_min < THIS.F_Range_max) temp = AL4_system.Safe_div(X_Value - THIS.F_Range_min, THIS.F_Range_max - THIS.F_Range_min) * 100; // Interval 0..100
      else temp = X_Value;

      C_AL4_form.M_Set_progress_bar_value(THIS.F_Handle, temp);
    }

    // Returns max value
    public virtual double M_Maximum()
    {
      double Result = 0;
      Result = C_AL4_form.M_Get_progress_bar_maximum(THIS.F_Handle);
      return Result;
    }

    // Sets new max value
    public virtual void M_Set_maximum(double X_Value)
    {
      C_AL4_form.M_Set_progress_bar_maximum(THIS.F_Handle, X_Value);
    }

    /// <summary>
    /// Stores the range that M_Set_progress maps onto percents and moves the bar to its start; the
    /// native maximum is not changed here.
    /// </summary>
    public virtual void M_Set_range(double X_From, double X_To)
    {
      THIS.Write.F_Range_min = X_From;
      THIS.Write.F_Range_max = X_To;
      THIS.Do.M_Set_progress(X_From);
    }
  }
}
