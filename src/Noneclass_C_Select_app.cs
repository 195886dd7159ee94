/*
 * Gives a C_Select_app a behaviour that does nothing: each hook overridden here has an empty body,
 * so erasing, construction, clicks, value changes, showing and double clicks add no extra work.
 */
using System.Windows.Forms;

namespace EvviTor
{
    public class Noneclass_C_Select_app : Methods_C_Select_app
    {
        public Noneclass_C_Select_app(C_Select_app obj_this) : base(obj_this)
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

        public override void M_click()
        {
        }

        public override void M_value_change()
        {
        }

        public override bool M_disabled()
        {
            // Returns false, so this behaviour never marks the control as disabled.
            return false;
        }

        public override void M_shown()
        {
        }

        public override void M_mouse_double_click()
        {
        }
    }
}
