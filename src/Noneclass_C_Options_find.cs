/*
 * Gives Methods_C_Options_find a variant whose overridden hooks all do nothing, so calling them
 * through it has no effect.
 */
using System.Windows.Forms;

namespace EvviTor
{
    public class Noneclass_C_Options_find : Methods_C_Options_find
    {
        /// <summary>
        /// Only passes obj_this to the base constructor.
        /// </summary>
        public Noneclass_C_Options_find(C_Options_find obj_this) : base(obj_this) { }
        public override void Erase() { }
        public override void M_before_CONSTRUCT() { }
        public override void M_after_CONSTRUCT() { }
        public override void M_shown() { }
        public override void M_value_change() { }
    }
}
