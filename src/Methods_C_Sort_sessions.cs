/*
 * Compare and swap hooks for a sort over the sessions of the linked C_Color_commander. Items are
 * ranked by their F_Times_sessions strings. Each swap moves entries in F_List_sessions and
 * F_Times_sessions together, so the two parallel lists stay aligned. Both hooks use the global
 * recursion-counter guard, and DESTRUCT drops the commander link.
 */
namespace EvviTor
{
  using AL4;
  public class Methods_C_Sort_sessions : Methods_C_Sorting
  {
    public new C_Sort_sessions THIS
    {
      get
      {
        // With no bound object, falls back to the NONE sort object.
        if (This_obj == null) return C_Sort_sessions.NoneObj_C_Sort_sessions;
        return (C_Sort_sessions)This_obj;
      }
    }

    public Methods_C_Sort_sessions(C_Sort_sessions obj_this)
    {
      This_obj = obj_this;
    }
    public Methods_C_Sort_sessions()
    {
    }
    #region Interfaced_methods

    /// <summary>
    /// Ranks items X_E1 and X_E2 by their F_Times_sessions strings, with the sign reversed from
    /// CompareTo. For example, "a" against "b" makes CompareTo negative, so this returns 1, and
    /// equal strings give 0. The long indices are cast to int.
    /// </summary>
    public override long M_data_compare(long X_E1, long X_E2)
    {
      // The depth check comes before the try, so this exception reaches the caller without this
      // call touching the counter.
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
        throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      try
      {
        long Result_item_to_use = 0;
        string Str1 = "", Str2 = "";
        Str1 = ((C_Color_commander)((C_Sort_sessions)THIS.hard_link.Obj).F_Color_commander_.Obj).F_Times_sessions.get_str((int)X_E1);
        Str2 = ((C_Color_commander)((C_Sort_sessions)THIS.hard_link.Obj).F_Color_commander_.Obj).F_Times_sessions.get_str((int)X_E2);
        if (Str1.CompareTo(Str2) < 0)
          Result_item_to_use = 1;
        else if (Str1.CompareTo(Str2) > 0)
          Result_item_to_use = -1;
        return Result_item_to_use;
      }
      catch (TooDeepRecursionException TDREx)
      {
        AL4_system.Any_exception(TDREx);
        // The counter still includes this call at this point. A value above 1 means an outer
        // guarded call exists, and it receives the exception. The outermost call reports the
        // exception and returns 0.
        if (AL4_system.Recursion_counter > 1)
          throw;
      }
      finally
      {
        AL4_system.Recursion_counter--;
      }
      return 0;
    }

    public override void M_data_swap(long X_E1, long X_E2)
    {
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
        throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      try
      {
        string Temp1 = "", Temp2 = "";
        // Both values are read before either write, so neither is lost. Reads go through Obj and
        // writes go through its write target.
        Temp1 = ((C_Color_commander)((C_Sort_sessions)THIS.hard_link.Obj).F_Color_commander_.Obj).F_List_sessions.get_str((int)X_E1);
        Temp2 = ((C_Color_commander)((C_Sort_sessions)THIS.hard_link.Obj).F_Color_commander_.Obj).F_List_sessions.get_str((int)X_E2);
        ((C_Color_commander)((C_Sort_sessions)THIS.hard_link.Obj).F_Color_commander_.Obj.write).F_List_sessions.set_str((int)X_E1, Temp2);
        ((C_Color_commander)((C_Sort_sessions)THIS.hard_link.Obj).F_Color_commander_.Obj.write).F_List_sessions.set_str((int)X_E2, Temp1);
        // The same swap on F_Times_sessions keeps each time paired with its session at the same
        // index.
        Temp1 = ((C_Color_commander)((C_Sort_sessions)THIS.hard_link.Obj).F_Color_commander_.Obj).F_Times_sessions.get_str((int)X_E1);
        Temp2 = ((C_Color_commander)((C_Sort_sessions)THIS.hard_link.Obj).F_Color_commander_.Obj).F_Times_sessions.get_str((int)X_E2);
        ((C_Color_commander)((C_Sort_sessions)THIS.hard_link.Obj).F_Color_commander_.Obj.write).F_Times_sessions.set_str((int)X_E1, Temp2);
        ((C_Color_commander)((C_Sort_sessions)THIS.hard_link.Obj).F_Color_commander_.Obj.write).F_Times_sessions.set_str((int)X_E2, Temp1);
      }
      catch (TooDeepRecursionException TDREx)
      {
        AL4_system.Any_exception(TDREx);
        if (AL4_system.Recursion_counter > 1)
          throw;
      }
      finally
      {
        AL4_system.Recursion_counter--;
      }
    }

    #endregion
    #region Destroy_methods

    public override void DESTRUCT()
    {
      try
      {
      }
      finally
      {
        // Replaces the commander link with the NONE commander before base.DESTRUCT runs.
        AL4_object.Object_assign_weak(ref THIS.F_Color_commander_, C_Color_commander.NoneObj_C_Color_commander);
        base.DESTRUCT();
      }
    }

    #endregion
  }
}
