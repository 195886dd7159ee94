using AL4;

namespace EvviTor
{
  /// <summary>
  /// The method set of the NONE dialog of extensions of unfinished files: every method does nothing and every query
  /// answers 0, false or "", so calls on a dialog of extensions of unfinished files that is not there have no effect.
  /// </summary>
  public class Noneclass_C_Extensions_unfinished_files : Methods_C_Extensions_unfinished_files
  {
    public Noneclass_C_Extensions_unfinished_files(C_Extensions_unfinished_files obj_this) : base(obj_this) { }
    public override void Erase() { }
    public override void M_before_CONSTRUCT() { }
    public override void M_after_CONSTRUCT() { }
    public override void M_click() { }
  }
}
