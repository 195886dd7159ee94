using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>Method set of C_Checkbox (reached as obj.Do.M_*).</summary>
public class Methods_C_Checkbox : Methods_C_Control {
public new C_Checkbox THIS { get { if (This_obj == null) return C_Checkbox.NoneObj_C_Checkbox; return (C_Checkbox)This_obj; } }
public Methods_C_Checkbox(C_Checkbox obj_this) { This_obj = obj_this; }
public Methods_C_Checkbox() { }
public override void M_create_control() {
    CheckBox b = new CheckBox();
    b.Text = THIS.F_local_caption;
    b.AutoSize = true;
    C_Checkbox c = THIS;
    b.CheckedChanged += (s, e) => {
        if (b.Checked && c.F_Radio_group != 0) c.Do.M_uncheck_group();
        C_Control.M_Fire(c, "value_change");
    };
    THIS.Do.M_attach(b);
}
public virtual bool M_Checked() { CheckBox b = THIS.Native as CheckBox; return b != null && b.Checked; }
public virtual void M_Set_check(bool X_Value) { CheckBox b = THIS.Native as CheckBox; if (b != null) b.Checked = X_Value; }
/// <summary>Boxes of one group (same form, same number other than 0) exclude each other.</summary>
public virtual void M_Set_radio_group(long X_Group) { THIS.Write.F_Radio_group = X_Group; }
/// <summary>Unchecks the other boxes of this box's group.</summary>
public virtual void M_uncheck_group() {
    if (THIS.Native == null || THIS.Native.Parent == null) return;
    foreach (Control n in THIS.Native.Parent.Controls) {
        C_Checkbox other = n.Tag as C_Checkbox;
        if (other != null && other != THIS && other.F_Radio_group == THIS.F_Radio_group && ((CheckBox)n).Checked) ((CheckBox)n).Checked = false;
    }
}
}
/// <summary>Method set of the NONE and dummy objects: every call does nothing and returns a neutral value.</summary>
public class Noneclass_C_Checkbox : Methods_C_Checkbox {
public Noneclass_C_Checkbox(C_Checkbox obj_this) : base(obj_this) { }
public override void Erase() { }
public override void CONSTRUCT() { }
public override void M_create_control() { }
public override bool M_Checked() { return false; }
public override void M_Set_check(bool X_Value) { }
public override void M_Set_radio_group(long X_Group) { }
public override void M_uncheck_group() { }
}
}
