/*
 * Gives C_Monitor_files_changing a do-nothing set of method overrides. Each member shown has an
 * empty body, and the ones with a return value give a fixed false or zero. Calls on an object
 * using these methods therefore change no state, draw nothing and play no sounds. Any flag or key
 * result a caller reads back comes out as false or zero.
 */
using AL4;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Runtime.Versioning;
using System.Media;
using System.Runtime.InteropServices.ComTypes;
using static AL4.Ref_T;
using static AL4.Int_function;
using static AL4.AL4_system;
using static AL4.AL4_object;

#pragma warning disable CS0164 // This label has not been referenced
#pragma warning disable CS0219 // The variable is assigned but its value is never used
#pragma warning disable CS0162 // Unreachable code detected

#region C_Monitor_files_changing

namespace EvviTor
{
    /// <summary>
    /// The constructor only passes the monitored object on to the base methods class.
    /// </summary>
    public class Noneclass_C_Monitor_files_changing : Methods_C_Monitor_files_changing
    {
        public Noneclass_C_Monitor_files_changing(C_Monitor_files_changing obj_this) : base(obj_this) { }
        /// <summary>
        /// Erase is empty, so there is nothing to release.
        /// </summary>
        public override void Erase() { }
        public override void M_before_CONSTRUCT() { }
        public override void M_after_CONSTRUCT() { }
        /// <summary>
        /// Reports false whatever the platform, so any caller that branches on this result always
        /// takes its non-Linux path.
        /// </summary>
        public override bool M_is_linux() { return false; }
        public override void M_Changed(byte X_Op, string X_Path) { }
        public override void M_Handle_change(byte X_Op, string X_Path) { }
        /// <summary>
        /// Returns zero, the same fixed value as M_key_down.
        /// </summary>
        public override byte M_closing() { return 0; }
        public override void M_timer() { }
        public override void M_paint() { }
        public override void M_draw_graph(long X_i, long X_m) { }
        public override void M_moved() { }
        public override void M_resize() { }
        public override void M_save_log_height() { }
        public override void M_mouse_up() { }
        public override void M_mouse_down() { }
        public override void M_Get_info() { }
        public override void M_shown() { }
        public override void M_apply_scale() { }
        public override void M_mouse_move() { }
        public override void M_mouse_double_click() { }
        public override byte M_key_down() { return 0; }
        public override void M_change_widht_1(bool X_increase) { }
        /// <summary>
        /// Returns false, so this override never reports the wheel event as handled.
        /// </summary>
        public override bool M_mouse_wheel() { return false; }
        public override void M_click() { }
        public override void M_save_alerts() { }
        public override void M_load_alerts() { }
        public override void M_do_alerts(string X_Op, string X_Dir, string X_File) { }
        public override void M_Stop_all_sounds() { }
        /// <summary>
        /// Alerts are dropped here, as are sound stopping and flashes.
        /// </summary>
        public override void M_fire_alert(long X_A, string X_Op, string X_File_path) { }
        public override void M_handle_wanted_sounds() { }
        public override void M_do_flashes() { }
        public override void M_menu_item() { }
        /// <summary>
        /// Log updates do nothing.
        /// </summary>
        public override void M_update_log() { }
    }
}
#endregion
