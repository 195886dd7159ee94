using AL4;

namespace EvviTor
{
  /// <summary>
  /// The method set of the NONE copy/move target dialog: every method does nothing and every query
  /// answers 0, false or "", so calls on a copy/move target dialog that is not there have no effect.
  /// </summary>
  public class Noneclass_C_Target : Methods_C_Target
  {
    public Noneclass_C_Target(C_Target obj_this) : base(obj_this) { }
    public override void Erase() { }
    public override void M_before_CONSTRUCT() { }
    public override void M_after_CONSTRUCT() { }
    public override bool M_column_hidden(string X_Alias) { return false; }
    public override bool M_disabled() { return false; }
    public override void M_click() { }
    public override string M_localized_operation() { return ""; }
    public override void M_shown() { }
    public override void M_menu_item() { }
    public override void M_decorate_ask_message_dialog(Ref_obj X_d) { }
  }
}
