/*
 * Holds the date control's behaviour and turns each call into a C_AL4_form call on the control's
 * F_Handle. M_create_control fills F_Handle by creating the picker, so it must run before
 * M_Get_text, M_Date, M_Set_date or M_Ok read the handle. The overridden methods share a depth
 * guard on AL4_system.Recursion_counter.
 */
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
public class Methods_C_Date : /* T24: Date -> */ Methods_C_Control
{
    public new C_Date THIS
    {
        get
        {
            // With no target set, this falls back to the shared none instance, which stays null
            // until C_Date.init_class_C_Date runs.
            if (This_obj == null)
                return C_Date.NoneObj_C_Date;
            else
                return (C_Date)this.This_obj;
        }
    }
    public Methods_C_Date(C_Date obj_this)
    {
        This_obj = obj_this;
    }
    public Methods_C_Date(): base()
    {
    }
    public override void M_create_control()
    {
        // The depth check throws before the counter is raised. That frame's finally is never
        // entered, so the count stays balanced.
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) 
            throw new TooDeepRecursionException();
        AL4_system.Recursion_counter++;
        try
        {
            ((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_Create_date_picker(THIS.hard_link);
        }
        catch (TooDeepRecursionException Exc)
        {
            AL4_system.Any_exception(Exc);
            // The counter still includes this frame here, because finally runs after catch. A
            // value above 1 means an outer guarded frame exists, so the exception is rethrown; at
            // 1 this is the outermost frame, which logs it and returns.
            if (AL4_system.Recursion_counter > 1) 
                throw;
            return;
        }
        finally
        {
            AL4_system.Recursion_counter--;
        }
    }
    public override string M_Get_text()
    {
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) 
            throw new TooDeepRecursionException();
        AL4_system.Recursion_counter++;
        string Result = "";
        try
        {
            Result = C_AL4_form.M_Get_date_picker_text(THIS.F_Handle);
            return Result;
        }
        catch (TooDeepRecursionException Exc)
        {
            AL4_system.Any_exception(Exc);
            if (AL4_system.Recursion_counter > 1) 
                throw;
            return "";
        }
        finally
        {
            AL4_system.Recursion_counter--;
        }
    }
    /// <summary>
    /// Result starts as a new St_date_time, and Object_assign_hard replaces it with the picker's
    /// date for F_Handle. Ref_dec_hard is then called on Result before it is returned.
    /// </summary>
    public virtual Ref_obj M_Date()
    {
        Ref_obj Result = C_Date_time.St_date_time.New()
        ;
        AL4_object.Object_assign_hard(ref Result, C_AL4_form.M_Get_date_picker_date(THIS.F_Handle).Obj);
        Result.Ref_dec_hard();
        return Result;
    }
    public virtual void M_Set_date(Ref_obj X_Value)
    {
        C_AL4_form.M_Set_date_picker_date(THIS.F_Handle, X_Value);
    }
    public virtual bool M_Ok()
    {
        bool Result = false;
        Result = C_AL4_form.M_Get_date_picker_OK(THIS.F_Handle);
        return Result;
    }
    public override void M_Set_text(string X_T)
    {
        if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) 
            throw new TooDeepRecursionException();
        AL4_system.Recursion_counter++;
        try
        {
        }
        finally
        {
            AL4_system.Recursion_counter--;
        }
    }
} // end of extend

} // end of namespace
