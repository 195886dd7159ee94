/*
 * Supplies a variant of Methods_C_Preview_config in which every override has an empty body, so
 * each hook called on it does nothing.
 */
using System.Windows.Forms;
namespace EvviTor
{
    public class Noneclass_C_Preview_config : Methods_C_Preview_config
    {
        /// <summary>
        /// Only passes obj_this on to the base constructor; this class keeps no state of its own.
        /// </summary>
        public Noneclass_C_Preview_config(C_Preview_config obj_this)
            : base(obj_this) { }

        public override void Erase() { }

        public override void M_before_CONSTRUCT() { }
        public override void M_after_CONSTRUCT() { }

        public override void M_shown() { }

        public override void M_value_change() { }

        public override void M_click() { }

        public override void M_apply_value_change() { }
    }
}
