using AL4;

namespace EvviTor
{
  /// <summary>
  /// The method set of the NONE make folder dialog: every method does nothing and every query
  /// answers 0, false or "", so calls on a make folder dialog that is not there have no effect.
  /// </summary>
  public class Noneclass_C_Make_dir : Methods_C_Make_dir
  {
    public Noneclass_C_Make_dir(C_Make_dir obj_this) : base(obj_this) { }
    public override void Erase() { }
    public override void M_before_CONSTRUCT() { }
    public override void M_after_CONSTRUCT() { }
    public override void M_shown() { }
    public override bool M_hidden_control() { return false; }
    public override bool M_disabled() { return false; }
    public override void M_click() { }
    public override void M_do_create() { }
    public override void M_add_to_j(byte X_Op, string X_Path) { }
    public override byte M_key_down() { return 0; }
  }
}
