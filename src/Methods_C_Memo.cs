using System;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>Method set of C_Memo (reached as obj.Do.M_*).</summary>
public class Methods_C_Memo : Methods_C_Control {
public new C_Memo THIS { get { if (This_obj == null) return C_Memo.NoneObj_C_Memo; return (C_Memo)This_obj; } }
public Methods_C_Memo(C_Memo obj_this) { This_obj = obj_this; }
public Methods_C_Memo() { }
public override void M_create_control() {
    TextBox t = new TextBox();
    t.Multiline = true; t.ScrollBars = ScrollBars.Vertical; t.WordWrap = true; t.AcceptsReturn = true;
    long lines = THIS.F_Lines > 0 ? THIS.F_Lines : 1;
    t.Height = (int)(lines * t.Font.Height + 8);
    THIS.Write.F_Can_anchor_bottom = true;
    C_Memo c = THIS;
    t.TextChanged += (s, e) => C_Control.M_Fire(c, "value_change");
    THIS.Do.M_attach(t);
}
/// <summary>Appends a line: the text gets a line break before it unless it is empty.</summary>
public virtual void M_Add_line(string X_Line) {
    string t = THIS.Do.M_Get_text();
    THIS.Do.M_Set_text(t == "" ? X_Line : t + "\r\n" + X_Line);
}
}
/// <summary>Method set of the NONE and dummy objects: every call does nothing and returns a neutral value.</summary>
public class Noneclass_C_Memo : Methods_C_Memo {
public Noneclass_C_Memo(C_Memo obj_this) : base(obj_this) { }
public override void Erase() { }
public override void CONSTRUCT() { }
public override void M_create_control() { }
public override void M_Add_line(string X_Line) { }
}
}
