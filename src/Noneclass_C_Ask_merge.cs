/*
 * Supplies no-op handlers for a C_Ask_merge object: the constructor passes the object to the base
 * class, every override has an empty body, and the two byte-returning overrides always return 0.
 */
using System;
using System.Windows.Forms;

namespace EvviTor
{
    public class Noneclass_C_Ask_merge : Methods_C_Ask_merge
    {
        /// <summary>
        /// Hands obj_this to the base constructor unchanged and adds no setup of its own.
        /// </summary>
        public Noneclass_C_Ask_merge(C_Ask_merge obj_this) : base(obj_this)
        {

        }

        public override void Erase()
        {
          
        }

        public override void M_before_CONSTRUCT()
        {
            

        }

        public override void M_after_CONSTRUCT()
        {
            
        }

        public override void M_shown()
        {
            
        }

        public override void M_click()
        {
            
        }

        public override System.Byte M_key_down()
        {


            // Returns 0 without reading any key or form state.
            return 0;
        }

        public override void M_Ready_now(string X_Result)
        {
        }

        public override System.Byte M_closing()
        {
          
            // Returns 0 without doing any work first.
            return 0;
        }
    }
}
