using AL4;

namespace EvviTor
{
  /// <summary>
  /// The method set of the NONE change attributes dialog: every method does nothing and every query
  /// answers 0, false or "", so calls on a change attributes dialog that is not there have no effect.
  /// </summary>
  public class Noneclass_C_Change_attributes : Methods_C_Change_attributes
  {
    public Noneclass_C_Change_attributes(C_Change_attributes obj_this) : base(obj_this) { }
    public override void Erase() { }
    public override void M_before_CONSTRUCT() { }
    public override void M_after_CONSTRUCT() { }
    public override void M_shown() { }
    public override void M_refresh_info() { }
    public override void M_click() { }
    public override bool M_disabled() { return false; }
    public override void M_become_owner(bool X_grant_access) { }
    public override bool M_hidden_control() { return false; }
  }
}
