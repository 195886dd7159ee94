/*
 * Turns the methods of a C_Paint_turtle into no-ops: each override here has an empty body.
 * Erasing, mouse events, the paint hooks and the border, command, button, ink, fill and foreground
 * setters therefore do nothing and change no state.
 */
using AL4;

namespace EvviTor
{
    public class Noneclass_C_Paint_turtle : Methods_C_Paint_turtle
    {
        public Noneclass_C_Paint_turtle(C_Paint_turtle obj_this) : base(obj_this) { }
        ///////////////////////////////////////////////////////////////////////////////
        public override void Erase() { }
        public override void M_Set_border(byte X_Style) { }
        public override void M_Set_command(string X_S) { }
        public override void M_Set_multi_button(string X_Aliases) { }
        /// <summary>
        /// Mouse down, up and double-click events are all ignored, so clicks never reach the
        /// turtle's handlers.
        /// </summary>
        public override void M_mouse_down() { }
        public override void M_mouse_up() { }
        public override void M_mouse_double_click() { }
        public override void M_Set_normal_color(long X_N) { }
        public override void M_before_paint() { }
        public override void M_after_paint() { }
        public override void M_Set_like_button(bool X_True) { }
        public override void M_Set_ink(long X_New) { }
        public override void M_Set_ink_disabled(long X_New) { }
        public override void M_Set_fill(long X_New) { }
        public override void M_Set_fill_disabled(long X_New) { }
        public override void M_Set_foreground(long X_C) { }
    }
}
