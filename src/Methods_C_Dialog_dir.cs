using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>Method set of C_Dialog_dir (reached as obj.Do.M_*).</summary>
public class Methods_C_Dialog_dir : Methods_C_Control {
public new C_Dialog_dir THIS { get { if (This_obj == null) return C_Dialog_dir.NoneObj_C_Dialog_dir; return (C_Dialog_dir)This_obj; } }
public Methods_C_Dialog_dir(C_Dialog_dir obj_this) { This_obj = obj_this; }
public Methods_C_Dialog_dir() { }
/// <summary>Shows the folder picker; true when a folder was chosen, which is then in F_Path.</summary>
public virtual bool M_Select_dir() {
    string p = C_AL4_dir_dialog.M_Select_dir(THIS.F_Form_, THIS.F_Initial_path, THIS.F_Title);
    if (p == "") return false;
    THIS.Write.F_Path = p;
    return true;
}
public override bool M_visual() { return false; }
}
/// <summary>Method set of the NONE and dummy objects: every call does nothing and returns a neutral value.</summary>
public class Noneclass_C_Dialog_dir : Methods_C_Dialog_dir {
public Noneclass_C_Dialog_dir(C_Dialog_dir obj_this) : base(obj_this) { }
public override void Erase() { }
public override void CONSTRUCT() { }
public override bool M_Select_dir() { return false; }
}
}
