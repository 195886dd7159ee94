/*
 * Method set for C_Show_tree in which every override does nothing. Where a result is needed it
 * returns a fixed value: 0, an empty string or false. Calls through this set therefore change no
 * state.
 */
using AL4;

namespace EvviTor
{
public class Noneclass_C_Show_tree : Methods_C_Show_tree
{
public override void Erase ()
   {
   }
public override void M_before_CONSTRUCT ()
   {
   }
public override void M_after_CONSTRUCT ()
   {
   }
public override void M_Switch_to (string X_Path)
   {
   }
public override byte M_closing ()
   {
   return 0;
   }
public override void M_paint ()
   {
   }
public override void M_draw_tree (Ref_obj X_C, long X_i_node, Ref_obj X_tree_d, long X_Level)
   {
   }
public override string M_path_of_node (long X_node_i, Ref_obj X_tree_d)
   {
   return "";
   }
public override void M_click ()
   {
   }
public override void M_refresh ()
   {
   }
public override void M_timer ()
   {
   }
public override bool M_Is_scanning ()
   {
   return false;
   }
public override void M_mouse_move ()
   {
   }
public override void M_mouse_down ()
   {
   }
public override bool M_mouse_wheel ()
   {
   return false;
   }
public override void M_zoom (double X_mult)
   {
   }
   /// <summary>
   /// Passes the bound instance on to the base method set.
   /// </summary>
   public Noneclass_C_Show_tree(C_Show_tree obj_this) : base(obj_this) {}
}
}
