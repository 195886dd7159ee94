using AL4;

namespace EvviTor
{
  /// <summary>
  /// The method set of the NONE monitor settings dialog: every method does nothing and every query
  /// answers 0, false or "", so calls on a monitor settings dialog that is not there have no effect.
  /// </summary>
  public class Noneclass_C_Settings_monitor : Methods_C_Settings_monitor
  {
    public Noneclass_C_Settings_monitor(C_Settings_monitor obj_this) : base(obj_this) { }
    public override void Erase() { }
    public override void M_before_CONSTRUCT() { }
    public override void M_after_CONSTRUCT() { }
    public override byte M_closing() { return 0; }
    public override void M_selection_change() { }
    public override void M_shown() { }
    public override void M_Get_info() { }
    public override void M_value_change() { }
    public override void M_paint() { }
    public override void M_draw_op(bool X_Op_on, string X_L, double X_X) { }
    public override void M_mouse_down() { }
    public override void M_click() { }
    public override void M_mouse_move() { }
    public override void M_mouse_up() { }
  }
}
