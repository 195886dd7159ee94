/*
 * Supplies the methods for the NONE and dummy dialogs. Erase and M_create_control do nothing,
 * M_visual and M_Select_file return false, and M_Bounds returns the NONE rectangle's existing hard
 * link.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Runtime.CompilerServices;
using AL4;

namespace EvviTor
{
public class Noneclass_C_Dialog_file : Methods_C_Dialog_file
 {
  public Noneclass_C_Dialog_file( C_Dialog_file obj_this ) : base(obj_this) {}
  public override void Erase()
   { }
  public override bool M_visual()
   { return false; }
  public override void M_create_control()
   { }
  public override bool M_Select_file()
   { return false; }
  public override Ref_obj M_Bounds() 
  {return C_Geometry.St_rect.NoneObj_St_rect.hard_link;}
 }
}
