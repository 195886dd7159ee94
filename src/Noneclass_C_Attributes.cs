using AL4;

namespace EvviTor
{
  /// <summary>
  /// The method set of the NONE attributes dialog: every method does nothing and every query
  /// answers 0, false or "", so calls on a attributes dialog that is not there have no effect.
  /// </summary>
  public class Noneclass_C_Attributes : Methods_C_Attributes
  {
    public Noneclass_C_Attributes(C_Attributes obj_this) : base(obj_this) { }
    public override void Erase() { }
    public override void M_before_CONSTRUCT() { }
    public override void M_after_CONSTRUCT() { }
    public override byte M_closing() { return 0; }
    public override void M_shown() { }
    public override void M_Refresh() { }
    public override void M_value_change() { }
    public override void M_click() { }
    public override bool M_disabled() { return false; }
  }
}
