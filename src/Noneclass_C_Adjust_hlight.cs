using AL4;

namespace EvviTor
{
  /// <summary>
  /// The method set of the NONE highlight adjusting dialog: every method does nothing and every query
  /// answers 0, false or "", so calls on a highlight adjusting dialog that is not there have no effect.
  /// </summary>
  public class Noneclass_C_Adjust_hlight : Methods_C_Adjust_hlight
  {
    public Noneclass_C_Adjust_hlight(C_Adjust_hlight obj_this) : base(obj_this) { }
    public override void Erase() { }
    public override void M_before_CONSTRUCT() { }
    public override void M_after_CONSTRUCT() { }
    public override void M_paint() { }
    public override void M_mouse_move() { }
    public override void M_mouse_down() { }
    public override void M_mouse_up() { }
    public override void M_value_change() { }
    public override void M_shown() { }
    public override byte M_key_down() { return 0; }
  }
}
