/*
 * Empty methods for the none and dummy date objects, installed by C_Date.init_class_C_Date. Each
 * override does nothing, returns an empty string or false, or hands back the date-time none
 * object.
 */
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
public class Noneclass_C_Date : /* T23: Date -> */ Methods_C_Date
{
    public Noneclass_C_Date(C_Date obj_this): base(obj_this)
    {
    }
    public override void Erase()
    {
    }
    public override void M_create_control()
    {
    }
    public override string M_Get_text()
    {
        return "";
    }
    public override Ref_obj M_Date()
    {
        return C_Date_time.St_date_time.NoneObj_St_date_time.hard_link;
    }
    public override void M_Set_date(Ref_obj X_Value)
    {
    }
    public override bool M_Ok()
    {
        return false;
    }
    public override void M_Set_text(string X_T)
    {
    }
} // end of extend

} // end of namespace
