using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>Method set of C_Separator (reached as obj.Do.M_*).</summary>
public class Methods_C_Separator : Methods_C_Control {
public new C_Separator THIS { get { if (This_obj == null) return C_Separator.NoneObj_C_Separator; return (C_Separator)This_obj; } }
public Methods_C_Separator(C_Separator obj_this) { This_obj = obj_this; }
public Methods_C_Separator() { }
public override void M_create_control() {
    Label l = new Label();
    l.BorderStyle = BorderStyle.Fixed3D;
    l.AutoSize = false;
    if (THIS.F_Direction == 0) l.Height = 2; else l.Width = 2;
    THIS.Do.M_attach(l);
}
}
/// <summary>Method set of the NONE and dummy objects: every call does nothing and returns a neutral value.</summary>
public class Noneclass_C_Separator : Methods_C_Separator {
public Noneclass_C_Separator(C_Separator obj_this) : base(obj_this) { }
public override void Erase() { }
public override void CONSTRUCT() { }
public override void M_create_control() { }
}
}
