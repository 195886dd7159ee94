/*
 * Gives Methods_C_Open_by an implementation in which every override is empty or returns a neutral
 * value (false, or 0), so nothing here reacts to events or answers yes to a query.
 */
using System.Windows.Forms;
using AL4;

#pragma warning disable IDE1006 


namespace EvviTor {
  public class Noneclass_C_Open_by : Methods_C_Open_by {

    /// <summary>
    /// Hands the owning object straight to the base constructor and keeps no state of its own.
    /// </summary>
    public Noneclass_C_Open_by(C_Open_by obj_this) : base(obj_this) { }

    public override void Erase() {
    }

    public override void M_before_CONSTRUCT() { }
    public override void M_after_CONSTRUCT() { }
    public override long M_Current_ext() { return 0; }
    public override void M_Same_for_entire_color() { }
    /// <summary>
    /// Returns false whatever X_aa holds, without reading it.
    /// </summary>
    public override bool M_such_command_present(AL4.Ref_obj X_aa) {
      return false;
    }
    public override void M_click() { }
    public override void M_only_one_can_be_default() { }
    public override bool M_disabled() { return false; }
    /// <summary>
    /// Treats no column as hidden, for any alias, including null.
    /// </summary>
    public override bool M_column_hidden(string X_Alias) {
      return false;
    }
    public override void M_value_change() { }
    public override void M_mouse_down() { }
    public override bool M_hidden_control() {
      return false;
    }
    public override void M_shown() { }
    public override void M_mouse_double_click() { }
    public override void M_selection_change() { }
    public override void M_app_selected() { }
  }
}
