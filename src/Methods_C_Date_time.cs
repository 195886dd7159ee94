/*
 * Methods object for date-time values with no operations of its own. It binds to a C_Date_time,
 * and its THIS falls back to that class's none instance when unbound.
 */
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
public class Methods_C_Date_time : /* T34: Date_time -> */Methods_AL4_object
{
    public C_Date_time THIS
    {
        get
        {
            if (This_obj == null)
                return C_Date_time.NoneObj_C_Date_time;
            else
                return (C_Date_time)this.This_obj;
        }
    }
    public Methods_C_Date_time(C_Date_time obj_this)
    {
        This_obj = obj_this;
    }
    public Methods_C_Date_time(): base()
    {
    }
} // end of extend

} // end of namespace
