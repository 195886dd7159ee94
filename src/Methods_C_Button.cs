using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>Method set of C_Button (reached as obj.Do.M_*).</summary>
public class Methods_C_Button : Methods_C_Control {
public new C_Button THIS { get { if (This_obj == null) return C_Button.NoneObj_C_Button; return (C_Button)This_obj; } }
public Methods_C_Button(C_Button obj_this) { This_obj = obj_this; }
public Methods_C_Button() { }
/// <summary>Native button; the caption is the one the factory set.</summary>
public override void M_create_control() {
    Button b = new Button();
    b.Text = THIS.F_local_caption;
    b.Height = C_Control.M_Px(C_Control.M_Units(25));
    b.UseVisualStyleBackColor = true;
    C_Button c = THIS;
    b.Click += (s, e) => C_Control.M_Fire(c, "click");
    THIS.Do.M_attach(b);
}
/// <summary>The button Enter presses on the form.</summary>
public virtual void M_Make_default() {
    C_Form form = THIS.F_Form_.Obj as C_Form;
    if (form == null || form.Is_NONE_object) return;
    AL4_object.Object_assign_weak(ref ((C_Form)form.write).F_Default_button, THIS);
    Form f = C_Control.M_Native(form.F_Handle) as Form;
    if (f != null && THIS.Native is IButtonControl) f.AcceptButton = (IButtonControl)THIS.Native;
}
/// <summary>The button Escape presses on the form.</summary>
public virtual void M_Make_cancel() {
    C_Form form = THIS.F_Form_.Obj as C_Form;
    if (form == null || form.Is_NONE_object) return;
    AL4_object.Object_assign_weak(ref ((C_Form)form.write).F_Cancel_button, THIS);
    Form f = C_Control.M_Native(form.F_Handle) as Form;
    if (f != null && THIS.Native is IButtonControl) f.CancelButton = (IButtonControl)THIS.Native;
}
}
/// <summary>Method set of the NONE and dummy objects: every call does nothing and returns a neutral value.</summary>
public class Noneclass_C_Button : Methods_C_Button {
public Noneclass_C_Button(C_Button obj_this) : base(obj_this) { }
public override void Erase() { }
public override void CONSTRUCT() { }
public override void M_create_control() { }
public override void M_Make_default() { }
public override void M_Make_cancel() { }
}
}
