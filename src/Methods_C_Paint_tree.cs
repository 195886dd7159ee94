using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AL4;
namespace EvviTor {
/// <summary>Method set of C_Paint_tree (reached as obj.Do.M_*).</summary>
public class Methods_C_Paint_tree : Methods_C_Paintbox {
public new C_Paint_tree THIS { get { if (This_obj == null) return C_Paint_tree.NoneObj_C_Paint_tree; return (C_Paint_tree)This_obj; } }
public Methods_C_Paint_tree(C_Paint_tree obj_this) { This_obj = obj_this; }
public Methods_C_Paint_tree() { }
}
/// <summary>Method set of the NONE and dummy objects: every call does nothing and returns a neutral value.</summary>
public class Noneclass_C_Paint_tree : Methods_C_Paint_tree {
public Noneclass_C_Paint_tree(C_Paint_tree obj_this) : base(obj_this) { }
public override void Erase() { }
public override void CONSTRUCT() { }
public override void M_create_control() { }
public override void M_paint_content() { }
public override void M_Invalidate_all() { }
}
}
