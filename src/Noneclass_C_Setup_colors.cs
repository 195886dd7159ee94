/*
 * Null-object subclass of Methods_C_Setup_colors: each override does nothing and returns zero or
 * false, so code holding this object can call any colour-setup operation without first checking
 * for absence. The constructor only passes its C_Setup_colors reference to the base.
 */
using System;

namespace EvviTor
{
    // the class that means "nothing" (polymorphism)
    public class Noneclass_C_Setup_colors : Methods_C_Setup_colors
    {
        // create None object
        public Noneclass_C_Setup_colors(C_Setup_colors obj_this) : base(obj_this) { }

        // methods
        public override void Erase() { }
        public override void M_before_CONSTRUCT() { }
        public override void M_after_CONSTRUCT() { }
        public override void M_adjust_scale() { }
        public override void M_add_empty(String X_E) { }
        /// <summary>
        /// Both themed lookups ignore X_C and give 0.
        /// </summary>
        public override Int64 M_themed_fore(Int64 X_C) { return 0; }
        public override Int64 M_themed_back(Int64 X_C) { return 0; }

        /// <summary>
        /// Reports the control as not disabled.
        /// </summary>
        public override Boolean M_disabled() { return false; }
        public override Boolean M_leave_slot(Int64 X_pos) { return false; }
        public override void M_enter_slot() { }
        public override void M_click() { }
        /// <summary>
        /// Writes nothing, and X_Path is ignored.
        /// </summary>
        public override void M_Save_colors_to_file(String X_Path) { } 
        public override void M_value_change() { }
        /// <summary>
        /// Apply always reports false.
        /// </summary>
        public override Boolean M_apply() { return false; }
        public override Int64 M_from_rgb() { return 0; }
        public override void M_paint() { }
        public override void M_mouse_down() { }
        public override void M_mouse_move() { }
        public override void M_update_hex() { }
        public override void M_mouse_up() { }
        /// <summary>
        /// Key handling returns 0 for every key.
        /// </summary>
        public override Byte M_key_down() { return 0; }
        public override Boolean M_mouse_wheel() { return false; }
        public override Boolean M_hidden_control() { return false; }
    }
}
