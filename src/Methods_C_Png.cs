/*
 * Methods wrapper for C_Png objects, giving typed access to the object it acts on.
 */
using AL4;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace EvviTor
{
    public class Methods_C_Png : Methods_AL4_object
    {
        public new C_Png THIS
        {
            get
            {
                // With no bound object, callers get the NONE object instead of null.
                if (This_obj == null) return C_Png.NoneObj_C_Png;
                return (C_Png)This_obj;
            } //enf of get
        } //end of property


        public Methods_C_Png(C_Png obj_this) { This_obj = obj_this; }
        public Methods_C_Png() { }
    }
}
