using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>Method set of C_Edit (reached as obj.Do.M_*).</summary>
public class Methods_C_Edit : Methods_C_Control {
public new C_Edit THIS { get { if (This_obj == null) return C_Edit.NoneObj_C_Edit; return (C_Edit)This_obj; } }
public Methods_C_Edit(C_Edit obj_this) { This_obj = obj_this; }
public Methods_C_Edit() { }
public override void M_create_control() {
    TextBox t = new TextBox();
    t.ReadOnly = THIS.F_Read_only;
    C_Edit c = THIS;
    if (THIS.F_Kind == "N") t.KeyPress += (s, e) => { if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true; };
    t.TextChanged += (s, e) => C_Control.M_Fire(c, "value_change");
    t.Enter += (s, e) => t.Modified = false;   // typed in since it took the focus
    THIS.Do.M_attach(t);
}
public virtual void M_Select_all() { TextBox t = THIS.Native as TextBox; if (t != null) { t.SelectAll(); t.Focus(); } }
/// <summary>First selected character (0-based) and the selection's length; the caret when nothing is selected.</summary>
public virtual long M_Get_selection_start() { TextBox t = THIS.Native as TextBox; return t == null ? 0 : t.SelectionStart; }
public virtual long M_Get_selection_length() { TextBox t = THIS.Native as TextBox; return t == null ? 0 : t.SelectionLength; }
public virtual void M_Set_selection_range(long X_Start, long X_Length) {
    TextBox t = THIS.Native as TextBox;
    if (t == null) return;
    int st = (int)Math.Max(0, Math.Min(t.TextLength, X_Start));
    t.Select(st, (int)Math.Max(0, Math.Min(t.TextLength - st, X_Length)));
}
}
/// <summary>Method set of the NONE and dummy objects: every call does nothing and returns a neutral value.</summary>
public class Noneclass_C_Edit : Methods_C_Edit {
public Noneclass_C_Edit(C_Edit obj_this) : base(obj_this) { }
public override void Erase() { }
public override void CONSTRUCT() { }
public override void M_create_control() { }
public override void M_Select_all() { }
public override void M_Set_selection_range(long X_Start, long X_Length) { }
}
}
